/*
 * Drives one instrument through IteVirtualLayerClass text commands and presents it as a panel. The
 * panel has voltage and current set-points, an output switch, V/A/W readouts, status LEDs and a
 * rolling plot of all three measurements. The constructor puts the device in remote mode, loads
 * ranges and settings through InitDevice, polls once with ReadData and then starts the timer that
 * repeats ReadData. User edits reach the instrument through the OnChange handlers, while SetOnOff
 * and SetVAValue let the owning form drive the same device. LockSession serializes the exchanges
 * that take it, and FbFirst mutes the OnChange handlers whenever code rather than the user moves a
 * control.
 */
using System;
using System.Text;
using System.Windows.Forms;
using IT9000InterfaceDll;
using iPlotLibrary;

namespace MulDevice
{
	public partial class PV3900 : UserControl
	{
		/// <summary>
		/// Holds the hardware address used in every command. An address of 0 makes InitDevice,
		/// ReadData, SetOnOff and the OnChange handlers return without touching the device.
		/// </summary>
		private CMulDeviceBaseInformation FDeviceBaseInformation;
		/// <summary>
		/// Owning form, used only to ask it to remove this device when the close button is pressed.
		/// </summary>
		private MulDeviceForm             FMainWindow;
        /// <summary>
        /// While true, the OnChange handlers and SetOnOff return at once. Code raises it around its
        /// own control assignments so those changes are not echoed back to the device. It starts
        /// true and first drops to false after ReadData gets an OUTP? reply or SetVAValue runs.
        /// </summary>
        private Boolean                   FbFirst;
        /// <summary>
        /// An auto-reset event created signaled, so it works as a one-holder lock. WaitOne takes it
        /// and resets it, and Set in each finally block releases it. A second WaitOne while it is
        /// held blocks until the holder calls Set.
        /// </summary>
        private System.Threading.EventWaitHandle LockSession = new System.Threading.EventWaitHandle(true, System.Threading.EventResetMode.AutoReset);

        /// <summary>建構式</summary>
        public PV3900(CMulDeviceBaseInformation md, MulDeviceForm fm)
        {
            // Raised before InitializeComponent so that any OnChange fired while the designer sets
            // up the controls is ignored.
            FbFirst = true;
            InitializeComponent();
            // Any exception skips the remaining steps, but the timer is still started below, so
            // the panel is polled.
            try
            {
                FDeviceBaseInformation = md;
                FMainWindow            = fm;
                lblOn.Text = PublicClass.LanguageList["On"];
                lblOff.Text = PublicClass.LanguageList["Off"];
                btnClose.Tooltip = PublicClass.LanguageList["Close"];
                btnMore.Tooltip = PublicClass.LanguageList["Expand"];
                popResume.Text = PublicClass.LanguageList["Resume"];
                popZoomOut.Text = PublicClass.LanguageList["ZoomOut"];
                popZoomIn.Text = PublicClass.LanguageList["ZoomIn"];
                popPartialZoom.Text = PublicClass.LanguageList["PartialZoom"];
                // The Y axis starts at 0 with span 1, and ReadData widens the span as larger
                // readings arrive. Channels 0, 1 and 2 all share axis 0.
                pltVA.get_YAxis(0).Min = 0;
                pltVA.get_YAxis(0).Span = 1;
                pltVA.get_Channel(0).ResetElapsedStartTime();
                pltVA.get_Channel(1).ResetElapsedStartTime();
                pltVA.get_Channel(2).ResetElapsedStartTime();
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "SYST:REM");
                // InitDevice runs without LockSession because the timer is not yet enabled, and
                // FbFirst is still true, so its control updates send nothing back.
                InitDevice();
                ReadData();
            }
            catch
            { }
            this.timerReadData.Enabled = true;
        }
        /// <summary>
        /// Snapshot of what the readouts currently show plus the panel title. The device is not
        /// queried here, so values are as fresh as the last ReadData.
        /// </summary>
        public CMeasureData GetSaveData()
        {
            CMeasureData cmd = new CMeasureData();
            cmd.fVoltage = edtMeasureV.Value;
            cmd.fCurrent = edtMeasureA.Value;
            cmd.fPower   = edtMeasureW.Value;
            cmd.sName    = panTitle.TitleText;
            return cmd;
        }
        public void SetOnOff(Boolean bOn)
        {
            // The FbFirst check means calls made before the first successful poll are dropped
            // silently.
            if (FDeviceBaseInformation.iHardwareAddr == 0) return;
            if (FbFirst) return;
            try
            {
                LockSession.WaitOne();
                if (bOn)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP 1");
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP 0");
                }
                // If setting Active raises the switch's OnChange here, FbFirst makes that handler
                // return before it calls WaitOne on the lock this method still holds.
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
        /// Fills the ref arguments from the title and set-point controls. If any read throws, the
        /// arguments keep whatever values they had already received.
        /// </summary>
        public void GetVASetValue(ref String sDeviceName, ref double fV, ref double fA)
        {
            try
            {
                sDeviceName = panTitle.TitleText;
                fV   = edtVSet.Value;
                fA   = edtASet.Value;
            }
            catch
            {
            }
        }
        public String GetDeviceName()
        {
            return panTitle.TitleText;
        }

        /// <summary>
        /// Acts only when the name matches the panel title, ignoring case and surrounding spaces.
        /// For example, " psu1 " matches "PSU1".
        /// </summary>
        public void SetVAValue(String sDeviceName, double fV, double fA)
        {
            if (sDeviceName.ToUpper().Trim() != panTitle.TitleText.ToUpper().Trim()) return;
            try
            {
                LockSession.WaitOne();
                // Numbers are sent with '.' as the separator. If PublicClass.DecimalPoint is ",",
                // fV = 2.5 prints "2,5" and is sent as "VOLT 2.5".
                String s = fV.ToString();
                s = s.Replace(PublicClass.DecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT " + s);
                FbFirst = true;
                edtVSet.Value = fV;
                // From here on FbFirst is false, even if it was still true from construction.
                FbFirst = false;
                s = fA.ToString();
                s = s.Replace(PublicClass.DecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "CURR " + s);
                // The current setting shown is not taken from fA; it is re-read after this pause
                // together with the current range, so the control ends up with the value the
                // device reports.
                System.Threading.Thread.Sleep(100);
                // The buffer is cleared before every read so a shorter reply is not followed by
                // leftover bytes from a longer one. Trim('\0') then strips the unused zero bytes.
                Byte[] btrData = new Byte[255];
                System.Array.Clear(btrData, 0, btrData.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MAX", btrData) == 1)
                {
                    s = System.Text.Encoding.Default.GetString(btrData, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtASet.ValueMax = Convert.ToDouble(s);  // 最大電流
                }
                System.Array.Clear(btrData, 0, btrData.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MIN", btrData) == 1)
                {
                    s = System.Text.Encoding.Default.GetString(btrData, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtASet.ValueMin = Convert.ToDouble(s);  // 最小電流
                }
                System.Array.Clear(btrData, 0, btrData.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR?", btrData) == 1)
                {
                    s = System.Text.Encoding.Default.GetString(btrData, 0, 255).Trim('\0');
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
        /// Only stops polling; the device connection and output state are left as they are.
        /// </summary>
        public void CloseForm()
        {
            this.timerReadData.Enabled = false;
        }
        /// <summary>
        /// Called once by the constructor and then on every timer tick. Each query runs only if its
        /// read returns 1. Any exception abandons the rest of the poll, while the lock is still
        /// released.
        /// </summary>
        private void ReadData()
        {
            if (FDeviceBaseInformation.iHardwareAddr == 0) return;
            Byte[] btrData = new Byte[255];
            try
            {
                LockSession.WaitOne();
                System.Array.Clear(btrData, 0, btrData.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP?", btrData) == 1)
                {
                    String outputState = System.Text.Encoding.Default.GetString(btrData, 0, 255).Trim('\0').Trim().ToUpper();
                    // FbFirst is raised so updating the switch from the device's reply does not
                    // send OUTP back. "1" or "ON" in any case counts as on.
                    FbFirst = true;
                    if (outputState == "1" || outputState == "ON")
                    {
                        switchOutputOnOff.Active = true;
                    }
                    else
                    {
                        switchOutputOnOff.Active = false;
                    }
                    FbFirst = false;
                }
                System.Array.Clear(btrData, 0, btrData.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "FETC?", btrData) == 1)
                {
                    String sTemp = System.Text.Encoding.Default.GetString(btrData, 0, 255).Trim('\0');
                    String[] sArrTemp = sTemp.Split(',');
                    // Expects at least three comma-separated fields, taken in order as voltage,
                    // current and power. A shorter reply leaves the readouts and plot unchanged.
                    if (sArrTemp.Length >= 3)
                    {
                        sTemp = sArrTemp[0].Replace(".", PublicClass.DecimalPoint);
                        edtMeasureV.Value = Convert.ToDouble(sTemp);
                        // The shared span only grows, never shrinks. For example, with span 1, a
                        // reading of 12.3 V sets span 12.3, and a later 2 A reading leaves it at
                        // 12.3.
                        if (edtMeasureV.Value > pltVA.get_YAxis(0).Span)
                        {
                            pltVA.get_YAxis(0).Span = edtMeasureV.Value;
                        }
                        pltVA.get_Channel(0).AddYElapsedTime(edtMeasureV.Value);
                        sTemp = sArrTemp[1].Replace(".", PublicClass.DecimalPoint);
                        edtMeasureA.Value = Convert.ToDouble(sTemp);
                        if (edtMeasureA.Value > pltVA.get_YAxis(0).Span)
                        {
                            pltVA.get_YAxis(0).Span = edtMeasureA.Value;
                        }
                        pltVA.get_Channel(1).AddYElapsedTime(edtMeasureA.Value);
                        sTemp = sArrTemp[2].Replace(".", PublicClass.DecimalPoint);
                        edtMeasureW.Value = Convert.ToDouble(sTemp);
                        if (edtMeasureW.Value > pltVA.get_YAxis(0).Span)
                        {
                            pltVA.get_YAxis(0).Span = edtMeasureW.Value;
                        }
                        pltVA.get_Channel(2).AddYElapsedTime(edtMeasureW.Value);
                    }
                }
                System.Array.Clear(btrData, 0, btrData.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "STAT:QUES:COND?", btrData) == 1)
                {
                    String sTemp = System.Text.Encoding.Default.GetString(btrData, 0, 255).Trim('\0');
                    // Convert.ToUInt16 throws for a non-numeric reply or one outside 0 to 65535.
                    // The catch below drops the rest of this poll, and the finally block still
                    // releases the lock.
                    UInt16 u16Data = Convert.ToUInt16(sTemp);
                    // The PS LED lights when any of the low eight bits is set, which is the same
                    // test as (u16Data & 0x00FF) != 0. For example, 0x0004 lights it and 0x0100
                    // does not.
                    if ((u16Data & 0x0001) == 0x0001 || (u16Data & 0x0002) == 0x0002 || (u16Data & 0x0004) == 0x0004 || (u16Data & 0x0008) == 0x0008 ||
                        (u16Data & 0x0010) == 0x0010 || (u16Data & 0x0020) == 0x0020 || (u16Data & 0x0040) == 0x0040 || (u16Data & 0x0080) == 0x0080)
                    {
                        ledPS.Active = true;
                    }
                    else
                    {
                        ledPS.Active = false;
                    }
                }
                System.Array.Clear(btrData, 0, btrData.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "STAT:OPER:COND?", btrData) == 1)
                {
                    String sTemp = System.Text.Encoding.Default.GetString(btrData, 0, 255).Trim('\0');
                    UInt16 u16Data = Convert.ToUInt16(sTemp);
                    // Bit 0x0100 drives the CV LED and bit 0x0080 drives the CC LED. Each is
                    // tested independently, so both can light at once.
                    ledCV.Active = (u16Data & 0x0100) == 0x0100;
                    ledCC.Active = (u16Data & 0x0080) == 0x0080;
                }
            }
            catch
            { }
            finally
            {
                LockSession.Set();
            }
        }
        /// <summary>
        /// For each set-point the maximum and minimum are read before the present setting, so the
        /// range is in place when the value is assigned. A failed read skips that step; an
        /// exception skips everything after it.
        /// </summary>
        private void InitDevice()
        {
            if (FDeviceBaseInformation.iHardwareAddr == 0) return;
            try
            {
                Byte[] btrData = new Byte[255];
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "SYST:REM");
                System.Array.Clear(btrData, 0, btrData.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP?", btrData) == 1)
                {
                    String outputState = System.Text.Encoding.Default.GetString(btrData, 0, 255).Trim('\0').Trim().ToUpper();
                    if (outputState == "1" || outputState == "ON")
                    {
                        switchOutputOnOff.Active = true;
                    }
                    else
                    {
                        switchOutputOnOff.Active = false;
                    }
                }
                //  取得主控電源的電壓設定值
                System.Array.Clear(btrData, 0, btrData.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT? MAX", btrData) == 1)
                {
                    String s = System.Text.Encoding.Default.GetString(btrData, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtVSet.ValueMax = Convert.ToDouble(s);  // 最大電壓
                }
                System.Array.Clear(btrData, 0, btrData.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT? MIN", btrData) == 1)
                {
                    String s = System.Text.Encoding.Default.GetString(btrData, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtVSet.ValueMin = Convert.ToDouble(s);  // 最小電壓
                }
                System.Array.Clear(btrData, 0, btrData.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT?", btrData) == 1)
                {
                    String s = System.Text.Encoding.Default.GetString(btrData, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtVSet.Value = Convert.ToDouble(s);
                }
                System.Array.Clear(btrData, 0, btrData.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MAX", btrData) == 1)
                {
                    String s = System.Text.Encoding.Default.GetString(btrData, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtASet.ValueMax = Convert.ToDouble(s);  // 最大電流
                }
                System.Array.Clear(btrData, 0, btrData.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MIN", btrData) == 1)
                {
                    String s = System.Text.Encoding.Default.GetString(btrData, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtASet.ValueMin = Convert.ToDouble(s);  // 最小電流
                }
                System.Array.Clear(btrData, 0, btrData.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR?", btrData) == 1)
                {
                    String s = System.Text.Encoding.Default.GetString(btrData, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtASet.Value = Convert.ToDouble(s);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Polling is stopped first, so it stays off even if the removal below returns early or
        /// throws.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseForm();
            try
            {
                if (FDeviceBaseInformation == null || FMainWindow == null) return;
                FMainWindow.DeleteDevice(FDeviceBaseInformation);
            }
            catch
            { }
        }

        /// <summary>
        /// A user toggle becomes OUTP 1 or OUTP 0. Changes made by code are filtered out by
        /// FbFirst.
        /// </summary>
        private void switchOutputOnOff_OnChange(object sender, EventArgs e)
        {
            if (FDeviceBaseInformation.iHardwareAddr == 0) return;
            if (FbFirst) return;
            try
            {
                LockSession.WaitOne();
                if (switchOutputOnOff.Active)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP 1");
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP 0");
                }
            }
            finally
            {
                LockSession.Set();
            }
        }

        private void edtVSet_OnChange(object sender, EventArgs e)
        {
            if (FDeviceBaseInformation.iHardwareAddr == 0) return;
            if (FbFirst) return;
            try
            {
                LockSession.WaitOne();
                String s = edtVSet.Value.ToString();
                s = s.Replace(PublicClass.DecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT " + s);
                // After each voltage write, the current range and setting are re-read after a 100
                // ms pause. The new current value is assigned under FbFirst so edtASet_OnChange
                // does not write it back or wait on the held lock.
                System.Threading.Thread.Sleep(100);
                Byte[] btrData = new Byte[255];
                System.Array.Clear(btrData, 0, btrData.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MAX", btrData) == 1)
                {
                    s = System.Text.Encoding.Default.GetString(btrData, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtASet.ValueMax = Convert.ToDouble(s);  // 最大電流
                }
                System.Array.Clear(btrData, 0, btrData.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MIN", btrData) == 1)
                {
                    s = System.Text.Encoding.Default.GetString(btrData, 0, 255).Trim('\0');
                    s = s.Replace(".", PublicClass.DecimalPoint);
                    edtASet.ValueMin = Convert.ToDouble(s);  // 最小電流
                }
                System.Array.Clear(btrData, 0, btrData.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR?", btrData) == 1)
                {
                    s = System.Text.Encoding.Default.GetString(btrData, 0, 255).Trim('\0');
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
        /// Writes the edited current with '.' as separator. Unlike the voltage handler, nothing is
        /// read back.
        /// </summary>
        private void edtASet_OnChange(object sender, EventArgs e)
        {
            if (FDeviceBaseInformation.iHardwareAddr == 0) return;
            if (FbFirst) return;
            try
            {
                LockSession.WaitOne();
                String s = edtASet.Value.ToString();
                s = s.Replace(PublicClass.DecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "CURR " + s);
            }
            finally
            {
                LockSession.Set();
            }
        }

        /// <summary>
        /// WinForms timer, so ReadData runs on the UI thread at the interval set in the designer.
        /// </summary>
        private void timerReadData_Tick(object sender, EventArgs e)
        {
            this.ReadData();
        }

        /// <summary>
        /// Tag "1" means expanded. A click switches to "0", the expand image and height 55; the
        /// next click restores "1", the contract image and height 200. A null Tag throws and is
        /// swallowed.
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
            catch
            { }
        }

        private void PV3900_Resize(object sender, EventArgs e)
        {
            // Keeps a 5-pixel margin on each side. For example, width 906 gives a plot 896 wide
            // starting at x = 5.
            pltVA.Width = this.Width-10;
            pltVA.Left = 5;
        }

        private void popResume_Click(object sender, EventArgs e)
        {
            pltVA.get_ToolBar(0).DoButtonClickResume();
        }

        private void popZoomOut_Click(object sender, EventArgs e)
        {
            pltVA.get_ToolBar(0).DoButtonClickZoomOut();
        }

        private void popZoomIn_Click(object sender, EventArgs e)
        {
            pltVA.get_ToolBar(0).DoButtonClickZoomIn();
        }

        private void popPartialZoom_Click(object sender, EventArgs e)
        {
            // The check mark is toggled locally and never read back from the toolbar. It can drift
            // from the real zoom-box mode if that mode is changed elsewhere.
            popPartialZoom.Checked = !popPartialZoom.Checked;
            pltVA.get_ToolBar(0).DoButtonClickZoomBox();
        }

        private void pltVA_OnMouseDown(object sender, AxiPlotLibrary.IiPlotXEvents_OnMouseDownEvent e)
        {
            try
            {
                // Only e.button equal to 2 opens the plot menu, which is placed at the click
                // position relative to the plot.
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
