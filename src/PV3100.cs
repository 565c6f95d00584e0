/*
 * Shows and controls one channel of a power supply through IteVirtualLayerClass text commands,
 * each prefixed with a channel selector such as "CHAN 2;:". The constructor takes the channel from
 * the device alias, puts the device in remote mode, loads the setpoint ranges and values through
 * InitDevice, and starts a one-second timer whose ticks run ReadData. ReadData refreshes the
 * output state, the voltage, current and power readings, the trend plot and the status lamps. User
 * edits and calls from the main window write settings back to the device. LockSession keeps device
 * exchanges from overlapping, and FbFirst stops change handlers from sending commands when the
 * code itself updates a control.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IT9000InterfaceDll;

namespace MulDevice
{
    public partial class PV3100 : UserControl
    {
        /// <summary>
        /// Device record supplied by the constructor; an iHardwareAddr of 0 makes the device
        /// methods return without any I/O.
        /// </summary>
        private CMulDeviceBaseInformation FDeviceBaseInformation = null;
        /// <summary>
        /// Prefix put before every command so it reaches this control's channel; the constructor
        /// replaces it when the alias names a channel.
        /// </summary>
        private string FsChannelCommand = "CHAN 1;:";
        private MulDeviceForm FMainWindow = null;
        /// <summary>
        /// Guard flag: while it is true, the switch and setpoint change handlers return at once. It
        /// starts true and is first cleared by ReadData once an OUTP? reply arrives, so those
        /// handlers and SetOnOff do nothing until then. Code that sets a control sets the flag
        /// first, so the device is not sent back the value it just reported.
        /// </summary>
        bool FbFirst = true;
        int FiChannelNumber = 1;
        /// <summary>
        /// Auto-reset event that starts signalled, so it works as a non-reentrant lock: WaitOne
        /// takes it and Set releases it. Each method that waits on it releases it in a finally
        /// block.
        /// </summary>
        EventWaitHandle LockSession = new EventWaitHandle(true, EventResetMode.AutoReset);


        /// <summary>
        /// Polls the channel once with four queries, each of which updates its controls only when
        /// the read returns 1. Every query clears the shared buffer first, so stale bytes from a
        /// longer earlier reply cannot trail a shorter one.
        /// </summary>
        private void ReadData()
        {
            if (FDeviceBaseInformation.iHardwareAddr == 0)
            {
                return;
            }
            byte[] buf = new byte[255];
            try
            {
                LockSession.WaitOne();
                Array.Clear(buf, 0, buf.Length);
                // The output state is written to the switch with FbFirst raised, so
                // switchOutputOnOff_OnChange does not echo it back as an OUTP command.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "OUTP?", buf) == 1)
                {
                    // The whole 255-byte buffer is decoded and trailing NULs are trimmed; the
                    // reply is then normalised so that "1", "on" and "ON" all count as on.
                    string s = Encoding.Default.GetString(buf, 0, 255).Trim('\0').Trim().ToUpper();
                    FbFirst = true;
                    if (s == "1" || s == "ON")
                    {
                        switchOutputOnOff.Active = true;
                    }
                    else
                    {
                        switchOutputOnOff.Active = false;
                    }
                    FbFirst = false;
                }

                Array.Clear(buf, 0, buf.Length);
                // FETC? is expected to return voltage, current and power separated by commas. Any
                // other field count leaves the displays and the plot unchanged for this tick.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "FETC?", buf) == 1)
                {
                    string s = Encoding.Default.GetString(buf, 0, 255).Trim('\0');
                    if (s != "")
                    {
                        string[] sl = s.Split(',');
                        if (sl.Length == 3)
                        {
                            s = sl[0].Replace(".", PublicClass.DecimalPoint);
                            edtMeasureV.Value = Convert.ToDouble(s);
                            // All three traces share Y axis 0, whose span only grows to the
                            // largest reading seen so far and never shrinks. With Min 0 and Span
                            // 1, a reading of 12.5 V raises the span to 12.5, and a later reading
                            // of 3 A leaves it there.
                            if (edtMeasureV.Value > pltVA.get_YAxis(0).Span)
                            {
                                pltVA.get_YAxis(0).Span = edtMeasureV.Value;
                            }
                            pltVA.get_Channel(0).AddYElapsedTime(edtMeasureV.Value);
                            s = sl[1].Replace(".", PublicClass.DecimalPoint);
                            edtMeasureA.Value = Convert.ToDouble(s);
                            if (edtMeasureA.Value > pltVA.get_YAxis(0).Span)
                            {
                                pltVA.get_YAxis(0).Span = edtMeasureA.Value;
                            }
                            pltVA.get_Channel(1).AddYElapsedTime(edtMeasureA.Value);
                            s = sl[2].Replace(".", PublicClass.DecimalPoint);
                            edtMeasureW.Value = Convert.ToDouble(s);
                            if (edtMeasureW.Value > pltVA.get_YAxis(0).Span)
                            {
                                pltVA.get_YAxis(0).Span = edtMeasureW.Value;
                            }
                            pltVA.get_Channel(2).AddYElapsedTime(edtMeasureW.Value);
                        }
                    }
                }
                Array.Clear(buf, 0, buf.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "STAT:QUES:COND?", buf) == 1)
                {
                    string s = Encoding.Default.GetString(buf, 0, 255).Trim('\0');
                    UInt16 i = Convert.ToUInt16(s);
                    // Any of bits 0 to 5 lights the PS lamp, which is the same as (i & 63) != 0.
                    // For example, 40 (32 + 8) lights it, and 64 does not. A reply that is not a
                    // whole number from 0 to 65535 throws, the catch below drops the rest of this
                    // poll, and the finally block still releases the lock.
                    if ((i & 1) == 1 || (i & 2) == 2 || (i & 4) == 4 || (i & 8) == 8 || (i & 16) == 16 || (i & 32) == 32)
                    {
                        ledPS.Active = true;
                    }
                    else
                    {
                        ledPS.Active = false;
                    }
                }
                Array.Clear(buf, 0, buf.Length);
                // Bit 4 (value 16) lights the CV lamp and bit 5 (value 32) lights the CC lamp. A
                // reply of 48 lights both, and 0 lights neither.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "STAT:OPER:COND?", buf) == 1)
                {
                    string s = Encoding.Default.GetString(buf, 0, 255).Trim('\0');
                    UInt16 i = Convert.ToUInt16(s);
                    ledCV.Active = ((i & 16) == 16);
                    ledCC.Active = ((i & 32) == 32);
                }
            }
            catch { }
            finally
            {
                // Releasing here also covers the early exit through the empty catch, which drops
                // the remaining queries after any parse or control error.
                LockSession.Set();
            }
        }

        /// <summary>
        /// Loads the output state, the voltage and current limits and the present setpoints into
        /// the controls. It takes no lock and does not touch FbFirst; it runs from the constructor
        /// before the timer starts, while FbFirst still holds its starting value of true, so the
        /// control updates it makes send nothing back.
        /// </summary>
        private void InitDevice()
        {
            if (FDeviceBaseInformation.iHardwareAddr == 0)
            {
                return;
            }

            try
            {

                byte[] buf = new byte[255];

                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "SYST:REM");

                Array.Clear(buf, 0, buf.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "OUTP?", buf) == 1)
                {
                    string s = Encoding.Default.GetString(buf, 0, 255).Trim('\0').Trim().ToUpper();
                    if (s == "1" || s == "ON")
                    {
                        switchOutputOnOff.Active = true;
                    }
                    else
                    {
                        switchOutputOnOff.Active = false;
                    }
                }
                Array.Clear(buf, 0, buf.Length);
                // For each setpoint control, the maximum and minimum are read before the present
                // value, so the range in place when the value is assigned is the one the device
                // reports.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "VOLT? MAX", buf) == 1)
                {
                    string s = Encoding.Default.GetString(buf, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtVSet.ValueMax = Convert.ToDouble(s);
                }
                Array.Clear(buf, 0, buf.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "VOLT? MIN", buf) == 1)
                {
                    string s = Encoding.Default.GetString(buf, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtVSet.ValueMin = Convert.ToDouble(s);
                }
                Array.Clear(buf, 0, buf.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "VOLT?", buf) == 1)
                {
                    string s = Encoding.Default.GetString(buf, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtVSet.Value = Convert.ToDouble(s);
                }
                Array.Clear(buf, 0, buf.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR? MAX", buf) == 1)
                {
                    string s = Encoding.Default.GetString(buf, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtASet.ValueMax = Convert.ToDouble(s);
                }
                Array.Clear(buf, 0, buf.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR? MIN", buf) == 1)
                {
                    string s = Encoding.Default.GetString(buf, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtASet.ValueMin = Convert.ToDouble(s);
                }
                Array.Clear(buf, 0, buf.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR?", buf) == 1)
                {
                    string s = Encoding.Default.GetString(buf, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtASet.Value = Convert.ToDouble(s);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The steps run in order: the labels are localised, the plot is reset, the channel is
        /// chosen, the device is initialised, a first poll is made, and then the timer starts. Any
        /// exception skips the remaining steps, which leaves polling off.
        /// </summary>
        public PV3100(CMulDeviceBaseInformation md, MulDeviceForm fm)
        {
            InitializeComponent();
            try
            {
                FDeviceBaseInformation = md;
                FMainWindow = fm;
                lblOn.Text = PublicClass.LanguageList["On"];
                lblOff.Text = PublicClass.LanguageList["Off"];
                btnClose.Tooltip = PublicClass.LanguageList["Close"];
                btnMore.Tooltip = PublicClass.LanguageList["Expand"];
                popResume.Text = PublicClass.LanguageList["Resume"];
                popZoomOut.Text = PublicClass.LanguageList["ZoomOut"];
                popZoomIn.Text = PublicClass.LanguageList["ZoomIn"];
                popPartialZoom.Text = PublicClass.LanguageList["PartialZoom"];

                // The Y axis starts at 0 to 1, and ReadData widens it as readings arrive.
                // Resetting the elapsed time puts each trace's time axis at zero when the control
                // is created.
                pltVA.get_YAxis(0).Min = 0;
                pltVA.get_YAxis(0).Span = 1;
                pltVA.get_Channel(0).ResetElapsedStartTime();
                pltVA.get_Channel(1).ResetElapsedStartTime();
                pltVA.get_Channel(2).ResetElapsedStartTime();

                // An alias of the form "name@2" selects channel 2, so the prefix becomes "CHAN
                // 2;:". Without exactly one "@", channel 1 stays in place. The prefix is set
                // before the number is parsed, so a non-numeric suffix changes the prefix but
                // throws before FiChannelNumber is set.
                string[] sl = md.DeviceAliasName.Split('@');

                if (sl.Length == 2)
                {
                    FsChannelCommand = "CHAN " + sl[1] + ";:";
                    FiChannelNumber = System.Convert.ToInt32(sl[1]);
                }
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "SYST:REM");
                InitDevice();
                ReadData();
                timerReadData.Enabled = true;
            }
            catch { }
        }

        /// <summary>
        /// Returns the readings currently shown together with the channel number and the panel
        /// title. No device query is made, so the values are as fresh as the last successful poll.
        /// </summary>
        public CMeasureData GetSaveData()
        {
            CMeasureData md = new CMeasureData();
            md.fVoltage = edtMeasureV.Value;
            md.fCurrent = edtMeasureA.Value;
            md.fPower = edtMeasureW.Value;
            md.iChannelNumber = FiChannelNumber;
            md.sName = panTitle.TitleText;
            return md;
        }

        /// <summary>
        /// Switches the output from outside the control. The switch is then updated with FbFirst
        /// raised, so its change handler does not send a second OUTP command. There is no catch, so
        /// a failed write reaches the caller after the lock is released.
        /// </summary>
        public void SetOnOff(bool bOn)
        {
            if (FDeviceBaseInformation.iHardwareAddr == 0)
            {
                return;
            }
            if (FbFirst == true)
            {
                return;
            }
            try
            {
                LockSession.WaitOne();
                if (bOn)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "OUTP 1");
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "OUTP 0");
                }
                FbFirst = true;
                switchOutputOnOff.Active = bOn;
                FbFirst = false;
            }
            finally
            {
                LockSession.Set();
            }
        }

        /// <summary>
        /// Copies the panel title and the two setpoint values into the caller's variables. Any
        /// exception is swallowed, which leaves the remaining references unchanged.
        /// </summary>
        public void GetVASetValue(ref string sDeviceName, ref double fV, ref double fA)
        {
            try
            {
                sDeviceName = panTitle.TitleText;
                fV = edtVSet.Value;
                fA = edtASet.Value;
            }
            catch
            {
            }
        }

        public string GetDeviceName()
        {
            return panTitle.TitleText;
        }

        /// <summary>
        /// Acts only when sDeviceName matches the panel title after trimming and ignoring case, so
        /// "pv3100@1 " matches "PV3100@1".
        /// </summary>
        public void SetVAValue(string sDeviceName, double fV, double fA)
        {
            if (sDeviceName.ToUpper().Trim() != panTitle.TitleText.ToUpper().Trim())
            {
                return;
            }
            try
            {
                LockSession.WaitOne();

                // fV is formatted in the current culture, and its decimal point is turned back
                // into "." for the device: 3,5 is sent as "VOLT 3.5".
                string s = fV.ToString();
                s = s.Replace(PublicClass.DecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "VOLT " + s);
                // edtVSet_OnChange would wait on LockSession, which this method already holds.
                // Raising FbFirst makes it return first, and it also keeps the voltage from being
                // sent a second time.
                FbFirst = true;
                edtVSet.Value = fV;
                FbFirst = false;
                s = fA.ToString();
                s = s.Replace(PublicClass.DecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR " + s);
                // After the 100 ms pause, the current limits and setpoint are read back and shown,
                // so edtASet reflects what the device accepted instead of the fA that was sent.
                Thread.Sleep(100);
                byte[] buf = new byte[255];
                Array.Clear(buf, 0, buf.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR? MAX", buf) == 1)
                {
                    s = Encoding.Default.GetString(buf, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtASet.ValueMax = Convert.ToDouble(s);
                }
                Array.Clear(buf, 0, buf.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR? MIN", buf) == 1)
                {
                    s = Encoding.Default.GetString(buf, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtASet.ValueMin = Convert.ToDouble(s);
                }
                Array.Clear(buf, 0, buf.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR?", buf) == 1)
                {
                    s = Encoding.Default.GetString(buf, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    FbFirst = true;
                    edtASet.Value = Convert.ToDouble(s);
                    FbFirst = false;
                }
            }
            finally
            {
                LockSession.Set();
            }
        }

        /// <summary>
        /// Stops polling only; the device connection and the controls are left as they are.
        /// </summary>
        public void CloseForm()
        {
            timerReadData.Enabled = false;
        }
        /// <summary>
        /// Polling is stopped before the main window removes the device, so no timer tick can query
        /// a device that has already been removed.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseForm();
            try
            {
                if (FDeviceBaseInformation != null && FMainWindow != null)
                {
                    FMainWindow.DeleteDevice(FDeviceBaseInformation);
                }
            }
            catch { }
        }

        /// <summary>
        /// Sends the new switch position as OUTP 1 or OUTP 0. Updates made by code are filtered out
        /// by FbFirst.
        /// </summary>
        private void switchOutputOnOff_OnChange(object sender, EventArgs e)
        {
            if (FDeviceBaseInformation.iHardwareAddr == 0)
            {
                return;
            }
            if (FbFirst == true)
            {
                return;
            }
            try
            {
                LockSession.WaitOne();
                if (switchOutputOnOff.Active)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "OUTP 1");
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "OUTP 0");
                }
            }
            finally
            {
                LockSession.Set();
            }
        }

        /// <summary>
        /// Writes the new voltage setpoint and then, after 100 ms, refreshes the current control's
        /// limits and value from the device. The current setpoint is assigned under FbFirst so that
        /// edtASet_OnChange sends nothing.
        /// </summary>
        private void edtVSet_OnChange(object sender, EventArgs e)
        {
            if (FDeviceBaseInformation.iHardwareAddr == 0)
            {
                return;
            }
            if (FbFirst == true)
            {
                return;
            }
            try
            {
                LockSession.WaitOne();
                string s = edtVSet.Value.ToString();
                s = s.Replace(PublicClass.DecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "VOLT " + s);
                Thread.Sleep(100);
                byte[] buf = new byte[255];
                Array.Clear(buf, 0, buf.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR? MAX", buf) == 1)
                {
                    s = Encoding.Default.GetString(buf, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtASet.ValueMax = Convert.ToDouble(s);
                }
                Array.Clear(buf, 0, buf.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR? MIN", buf) == 1)
                {
                    s = Encoding.Default.GetString(buf, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtASet.ValueMin = Convert.ToDouble(s);
                }
                Array.Clear(buf, 0, buf.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR?", buf) == 1)
                {
                    s = Encoding.Default.GetString(buf, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    FbFirst = true;
                    edtASet.Value = Convert.ToDouble(s);
                    FbFirst = false;
                }
            }
            finally
            {
                LockSession.Set();
            }
        }

        /// <summary>
        /// Writes the new current setpoint only, with the same decimal point conversion as the
        /// voltage, and reads nothing back.
        /// </summary>
        private void edtASet_OnChange(object sender, EventArgs e)
        {
            if (FDeviceBaseInformation.iHardwareAddr == 0)
            {
                return;
            }
            if (FbFirst == true)
            {
                return;
            }
            try
            {
                LockSession.WaitOne();
                string s = edtASet.Value.ToString();
                s = s.Replace(PublicClass.DecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, FsChannelCommand + "CURR " + s);
            }
            finally
            {
                LockSession.Set();
            }
        }

        private void timerReadData_Tick(object sender, EventArgs e)
        {
            ReadData();
        }

        /// <summary>
        /// btnMore.Tag holds the panel state: "1" means expanded, with the plot showing, and "0"
        /// means collapsed. Because it starts as "1", the first click collapses the control to 55
        /// pixels, and the next click restores a height of 200.
        /// </summary>
        private void btnMore_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnMore.Tag.ToString() == "0")
                {
                    btnMore.Tag = "1";
                    btnMore.Image = global::MulDevice.Properties.Resources.contract;
                    this.Height = 200;
                    btnMore.Tooltip = PublicClass.LanguageList["Contract"];
                }
                else
                {
                    btnMore.Tag = "0";
                    btnMore.Image = global::MulDevice.Properties.Resources.expand;
                    this.Height = 55;
                    btnMore.Tooltip = PublicClass.LanguageList["Expand"];
                }
            }
            catch { }
        }

        /// <summary>
        /// Keeps a 5-pixel margin on each side of the plot: a control 906 pixels wide gives a plot
        /// 896 pixels wide that starts at x = 5.
        /// </summary>
        private void PV3100_Resize(object sender, EventArgs e)
        {
            pltVA.Width = this.Width - 10;
            pltVA.Left = 5;
        }

        private void popZoomOut_Click(object sender, EventArgs e)
        {
            pltVA.get_ToolBar(0).DoButtonClickZoomOut();
        }

        private void popResume_Click(object sender, EventArgs e)
        {
            pltVA.get_ToolBar(0).DoButtonClickResume();
        }

        private void popZoomIn_Click(object sender, EventArgs e)
        {
            pltVA.get_ToolBar(0).DoButtonClickZoomIn();
        }

        /// <summary>
        /// The menu check mark is flipped on every click and does not read the plot's own zoom-box
        /// state, so the two stay in step only when this menu item is the only thing that changes
        /// that state.
        /// </summary>
        private void popPartialZoom_Click(object sender, EventArgs e)
        {
            popPartialZoom.Checked = !popPartialZoom.Checked;
            pltVA.get_ToolBar(0).DoButtonClickZoomBox();
        }

        /// <summary>
        /// Opens the zoom menu at the pointer's position when the plot reports button 2; any error
        /// is shown in a message box.
        /// </summary>
        private void pltVA_OnMouseDown(object sender, AxiPlotLibrary.IiPlotXEvents_OnMouseDownEvent e)
        {
            try
            {
                if (e.button == 2)
                {
                    popVoltageMenu.Show(pltVA, e.x, e.y);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
