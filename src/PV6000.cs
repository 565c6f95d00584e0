/*
 * Drives one instrument that can act as either a programmable power source or an electronic load,
 * sending text commands and queries through IteVirtualLayerClass at a hardware address and showing
 * the results in this user control. The constructor localizes captions, records the system decimal
 * and list separators, and calls InitDevice. InitDevice reads ranges and setpoints for both roles,
 * leaves the device in the role it reported, and starts the background poller for that role. Each
 * poller repeatedly queries on/off state, FETC? readings and two status words into FcMeasureData,
 * then marshals updateMeterValue onto the UI thread to refresh meters, LEDs and switches. The
 * pollers and every UI handler that talks to the device hold LockSession while they do so, so
 * their commands and queries do not interleave. FbFirst is raised whenever code rather than the
 * user changes a control, so the change handlers do not send that change back to the device.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using IT9000InterfaceDll;
using AxisDigitalLibrary;
using AxisAnalogLibrary;
using System.Runtime.InteropServices;
using System.Text;
using System.Globalization;

namespace MulDevice
{
    public partial class PV6000 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Supplies iHardwareAddr, the address passed to every device call. For address 0,
        /// InitDevice, both pollers, SetOnOff and the two output-switch handlers return without
        /// touching the device; btnClose_Click hands this object to DeleteDevice.
        /// </summary>
        private CMulDeviceBaseInformation FDeviceBaseInformation;//设备基本信息
        /// <summary>
        /// The main form hosting this control; only btnClose_Click uses it, to ask for this device
        /// to be removed.
        /// </summary>
        private MulDeviceForm FMainWindow;                       //主窗口，用于和主窗口进行交互
        /// <summary>
        /// Poller for the source role. It is non-null from StartPowerDataThread until
        /// ClosePowerDataThread aborts it, and the role-switch handler closes one poller before
        /// starting the other.
        /// </summary>
        private Thread FReadPowerDataThread;                     //读数据线程
        /// <summary>
        /// Poller for the load role, managed by StartLoadDataThread and CloseLoadDataThread in the
        /// same way.
        /// </summary>
        private Thread FReadLoadDataThread;                      //读数据线程
        /// <summary>
        /// While true, the guarded change handlers return without writing to the device. It starts
        /// true, so control changes made during InitializeComponent and InitDevice are not echoed
        /// back, and InitDevice clears it at its end. Code that assigns a control value raises it
        /// around the assignment and lowers it afterwards.
        /// </summary>
        private bool FbFirst = true;                            //第一次，大部分控件变换后的函数会进入，增加判断
        /// <summary>
        /// Latest readings and status words. Whichever poller is running writes them;
        /// updateMeterValue and GetSaveData read them on the UI thread. Both pollers share this
        /// object, so a field that only one role writes, such as fResistance, keeps its last value
        /// after a role switch.
        /// </summary>
        private CMeasureData FcMeasureData = new CMeasureData();
        /// <summary>
        /// Ranges and setpoints read from the device. The fPowerMax/Min/Set fields belong to the
        /// source role and the rest to the load role. btnCV_Click uses the load fields to set
        /// edtLoadSet's range and value, and edtLoadSet_OnChange stores each new load setpoint back
        /// into them.
        /// </summary>
        private CMaxMinValue FcMaxMinValue = new CMaxMinValue();
        /// <summary>
        /// List separator character. It defaults to ',' and the constructor replaces it with the
        /// first character of the locale string it reads; it is public, and within this class only
        /// the constructor writes it.
        /// </summary>
        public char FsCSV = ',';
        /// <summary>
        /// Binary lock over the device session. The handle is created signaled, and AutoReset lets
        /// each WaitOne admit one caller and reset the handle, so the next WaitOne blocks until
        /// that caller calls Set. It is not tied to a thread, so a second WaitOne on the same
        /// thread also blocks.
        /// </summary>
        private EventWaitHandle LockSession = new EventWaitHandle(true, EventResetMode.AutoReset);

        /// <summary>
        /// Win32 GetLocaleInfo writes the requested locale string into lpLCData, up to cchData
        /// characters; the constructor calls it once.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetLocaleInfo")]
        private static extern int GetLocaleInfo(int Locale, int LCType, StringBuilder lpLCData, int cchData);

        /// <summary>
        /// md must be non-null: InitDevice reads md.iHardwareAddr outside any try, so a null md
        /// makes the constructor throw even though the earlier steps are wrapped.
        /// </summary>
        public PV6000(CMulDeviceBaseInformation md, MulDeviceForm fm)
        {
            // Runs outside the try, so a failure while creating the designer controls reaches the
            // caller instead of being swallowed.
            InitializeComponent();
            try
            {
                FDeviceBaseInformation = md;
                FMainWindow = fm;

                // Captions are looked up by key in PublicClass.LanguageList; the power panel
                // reuses the On and Off entries for its own pair of labels.
                lblOn.Text = PublicClass.LanguageList["On"];
                lblOff.Text = PublicClass.LanguageList["Off"];
                btnClose.Tooltip = PublicClass.LanguageList["Close"];

                rdbPowerConfigCV.Text = PublicClass.LanguageList["Voltage"];
                rdbPowerConfigCC.Text = PublicClass.LanguageList["Current"];
                lblPowerOn.Text = PublicClass.LanguageList["On"];
                lblPowerOff.Text = PublicClass.LanguageList["Off"];
                grpPowerPriority.Text = PublicClass.LanguageList["Priority"];

                // OffText and OnText pair with switchPowerOrLoad.Value. False means the load role
                // and true the source role, the meaning InitDevice, SetOnOff and the role-switch
                // handler all rely on.
                switchPowerOrLoad.OffText = PublicClass.LanguageList["LoadTitle"];
                switchPowerOrLoad.OnText = PublicClass.LanguageList["PowerTitle"];

                // This write runs for any address, including 0, because the address-0 check is in
                // InitDevice; InitDevice sends it again for a real address.
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "SYST:REM");//切换为远程模式
                
                #region 获取系统小数点和系列分割符
                PublicClass.DecimalPoint = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                StringBuilder sb = new StringBuilder(255);
                // The first character of the returned string becomes FsCSV. If the call returns
                // nothing, s is empty, s[0] throws, and the catch below leaves FsCSV at ','.
                GetLocaleInfo(0x0400, 0x0C, sb, 255);
                string s = sb.ToString();
                FsCSV = s[0];
                #endregion
            }
            catch { }
            // Any exception above is swallowed, and InitDevice still runs and starts the poller.
            InitDevice();
        }

        /// <summary>
        /// Delegate type used with Invoke so the communication error box is shown on the UI thread.
        /// </summary>
        private delegate void UpdateCommunicationError();

        /// <summary>
        /// A poller calls this through Invoke after giving up on repeated FETC? failures. The box
        /// is modal and Invoke is synchronous, so that poller waits until the user closes it.
        /// </summary>
        private void updateCommunicationError()
        {
            MessageBox.Show(PublicClass.LanguageList["CommunicationError"]);
        }

        /// <summary>
        /// Delegate type for marshalling updateMeterValue; its bool picks the source view (true) or
        /// the load view (false).
        /// </summary>
        private delegate void UpdateMeterValue(bool bPower);
        /// <summary>
        /// Runs on the UI thread and copies FcMeasureData into the visible panel. The poller that
        /// invoked it waits in Invoke until it returns, so that poller does not overwrite
        /// FcMeasureData meanwhile.
        /// </summary>
        private void updateMeterValue(bool bPower)
        {
            if (bPower)
            {
                // Values come straight from the last FETC? reply; if that read failed or had fewer
                // than three fields, the meters keep the previous readings.
                edtMeasureV.Value = FcMeasureData.fVoltage;
                edtMeasureA.Value = FcMeasureData.fCurrent;
                // The PS LED lights when any of the low eight bits (0x01 through 0x80) of the
                // questionable condition word is set, the same as (iQuesStatus64 & 0xFF) != 0.
                // Example: 0x104 has 0x04 set and lights it, while 0x100 alone leaves it dark.
                ledPowerPs.Active = (FcMeasureData.iQuesStatus64 & 1) == 1 || (FcMeasureData.iQuesStatus64 & 2) == 2 || (FcMeasureData.iQuesStatus64 & 4) == 4 || (FcMeasureData.iQuesStatus64 & 8) == 8 || (FcMeasureData.iQuesStatus64 & 0x10) == 0x10 || (FcMeasureData.iQuesStatus64 & 0x20) == 0x20 || (FcMeasureData.iQuesStatus64 & 0x40) == 0x40 || (FcMeasureData.iQuesStatus64 & 0x80) == 0x80;
                // Operation bit 0x100 drives the CV LED and bit 0x80 the CC LED; each is tested
                // separately, so both can be lit or both dark.
                ledCV.Active = (FcMeasureData.iOperStatus & 0x100) == 0x100;
                ledCC.Active = (FcMeasureData.iOperStatus & 0x80) == 0x80;

                // Raised so that setting the switch below does not make
                // switchPowerOutputOnOff_OnChange send OUTP back to the device; it is lowered
                // right after.
                FbFirst = true;
                // The source switch follows operation bit 0x40, not FcMeasureData.bOnOff. It is
                // assigned only when it disagrees, so an unchanged state leads to no assignment.
                if ((FcMeasureData.iOperStatus & 0x40) == 0x40)
                {
                    if (!switchPowerOutputOnOff.Active)
                    {
                        switchPowerOutputOnOff.Active = true;
                    }
                }
                else
                {
                    if (switchPowerOutputOnOff.Active)
                    {
                        switchPowerOutputOnOff.Active = false;
                    }
                }
                FbFirst = false;

            }
            else
            {
                // The load view's PS LED uses questionable bits 0x2, 0x8 and 0x10000. For example,
                // 0x10000 lights it, while 0x4 does not.
                ledLoadPS.Active = (FcMeasureData.iQuesStatus64 & 2) == 2 || (FcMeasureData.iQuesStatus64 & 8) == 8 || (FcMeasureData.iQuesStatus64 & 0x10000) == 0x10000;
                // The load mode is read from whichever mode button is Flat, the marker set by
                // btnCV_Click and InitDevice. If none is Flat, for example after an unrecognized
                // FUNC? reply, edtMeasureValue is left unchanged.
                if (btnCV.ColorTable == DevComponents.DotNetBar.eButtonColor.Flat)
                {
                    edtMeasureValue.Value = FcMeasureData.fVoltage;
                }
                else if (btnCC.ColorTable == DevComponents.DotNetBar.eButtonColor.Flat)
                {
                    edtMeasureValue.Value = FcMeasureData.fCurrent;
                }
                else if (btnCR.ColorTable == DevComponents.DotNetBar.eButtonColor.Flat)
                {
                    // fResistance is not read from the device; ReadLoadDataThread computes it from
                    // voltage and current.
                    edtMeasureValue.Value = FcMeasureData.fResistance;
                }
                else if (btnCW.ColorTable == DevComponents.DotNetBar.eButtonColor.Flat)
                {
                    edtMeasureValue.Value = FcMeasureData.fPower;
                }

                // The load switch follows FcMeasureData.bOnOff from the INP? query, and FbFirst
                // keeps switchLoadOutputOnOff_OnChange from writing INP back.
                FbFirst = true;
                if (FcMeasureData.bOnOff != switchLoadOutputOnOff.Active)
                {
                    switchLoadOutputOnOff.Active = FcMeasureData.bOnOff;
                }
                FbFirst = false;
            }
        }
        //读取电源数据线程
        private void ReadPowerDataThread(object fm)
        {
            //虚拟编号为0时不读取数据
            if (FDeviceBaseInformation.iHardwareAddr == 0)
            {
                // The thread ends at once for address 0, but FReadPowerDataThread stays non-null,
                // so StartPowerDataThread will not create another until ClosePowerDataThread
                // clears it.
                return;
            }

            // One reply buffer serves every query. Replies are decoded from all 255 bytes and only
            // NUL padding is trimmed, so the Array.Clear calls stop bytes from a longer earlier
            // reply trailing a shorter one.
            byte[] state = new byte[255];
            // Set only when the loop stops after repeated FETC? failures; it tells the code after
            // the loop to report a communication error.
            bool bInvokeRequired = false;
            // Counts consecutive failed FETC? reads; each successful FETC? resets it to 0.
            int iError = 0;

            string strCurrent;
            string[] Value;
            string strQuesStatus;
            string strOperStatus;

            // A pass has no wait of its own; the loop ends only through the error break or a
            // ThreadAbortException from ClosePowerDataThread.
            while (true)
            {
                // The lock is taken before the try, so an abort while this thread waits for it
                // does not run the finally and release a lock held by another thread.
                LockSession.WaitOne();//数据采集不需要和其他执行命令重合，正常发送命令理应等待，不过数据读取线程快速执行，造成时间也特别快
                try
                {
                    //读取电源开关状态1
                    Array.Clear(state, 0, state.Length);
                    // OUTP? reports the source output; after trimming NULs and whitespace and
                    // upper-casing, either "1" or "ON" counts as on.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        string strOnOff = sReceiveString.Trim(new Char[] { '\0' }).Trim().ToUpper();
                        // Stored for completeness, but updateMeterValue(true) takes the switch
                        // state from operation bit 0x40; only the load view reads bOnOff.
                        FcMeasureData.bOnOff = strOnOff == "1" || strOnOff == "ON";
                    }
                    //读取电源电压电流2-3
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "FETC?", state) == 1)
                    {
                        // Resetting here means only consecutive FETC? failures lead to the error
                        // exit.
                        iError = 0;
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        strCurrent = sReceiveString.Trim(new Char[] { '\0' });
                        // FETC? replies are comma-separated: voltage, current and power, plus two
                        // more fields that go to fCapability and fWh when at least five are
                        // present. Example: "12.000,1.500,18.000" stores 12, 1.5 and 18 and leaves
                        // fCapability and fWh unchanged.
                        Value = strCurrent.Split(new Char[] { ',' });
                        // With fewer than three fields, nothing is stored and the previous
                        // readings stay.
                        if (Value.Length >= 3)
                        {
                            strCurrent = Value[0].Replace(".", PublicClass.DecimalPoint);
                            FcMeasureData.fVoltage = Convert.ToDouble(strCurrent);

                            strCurrent = Value[1].Replace(".", PublicClass.DecimalPoint);
                            FcMeasureData.fCurrent = Convert.ToDouble(strCurrent);

                            strCurrent = Value[2].Replace(".", PublicClass.DecimalPoint);
                            FcMeasureData.fPower = Convert.ToDouble(strCurrent);
                            if (Value.Length >= 5)
                            {
                                strCurrent = Value[3].Replace(".", PublicClass.DecimalPoint);
                                FcMeasureData.fCapability = Convert.ToDouble(strCurrent);

                                strCurrent = Value[4].Replace(".", PublicClass.DecimalPoint);
                                FcMeasureData.fWh = Convert.ToDouble(strCurrent);
                            }
                        }
                    }
                    else
                    {
                        // Each failed FETC? adds one, and the fourth in a row makes iError 4,
                        // which exceeds 3 and stops polling. The OUTP? result earlier in the pass
                        // never counts.
                        iError++;
                        if (iError > 3)
                        {
                            bInvokeRequired = true;
                            // Breaking out from inside the try still runs the finally, so
                            // LockSession is released before the error box is shown.
                            break;
                        }
                    }
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "STAT:QUES:COND?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        strQuesStatus = sReceiveString.Trim(new Char[] { '\0' });
                        // Parsed as Int64 so that status words wider than 16 bits fit; the load
                        // view tests bit 0x10000 of this word.
                        FcMeasureData.iQuesStatus64 = Convert.ToInt64(strQuesStatus);
                    }
                    Array.Clear(state, 0, state.Length);
                    //读取相关状态
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "STAT:OPER:COND?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        strOperStatus = sReceiveString.Trim(new Char[] { '\0' });
                        // Parsed as UInt16: a negative reply or one above 65535 throws
                        // OverflowException, and iOperStatus keeps its previous value.
                        FcMeasureData.iOperStatus = Convert.ToUInt16(strOperStatus);
                    }
                }
                catch
                {
                    // A reply that does not convert skips the rest of this poll; polling goes on.
                }
                finally
                {
                    LockSession.Set();
                }

                try
                {
                    // InvokeRequired is false while no window handle exists, so the update is
                    // skipped then rather than run on this thread.
                    if (InvokeRequired)
                    {
                        UpdateMeterValue d = new UpdateMeterValue(updateMeterValue);
                        // Invoke is synchronous, so the poller waits here until
                        // updateMeterValue(true) finishes. This happens outside LockSession, so UI
                        // handlers can take the lock meanwhile; any exception is swallowed and
                        // polling continues.
                        this.Invoke(d, new object[] { true });
                    }
                }
                catch { }
            }
            // Reached only after the error break. The thread then ends with FReadPowerDataThread
            // still set, so StartPowerDataThread will not restart polling until
            // ClosePowerDataThread runs.
            if (bInvokeRequired)
            {
                if (this.InvokeRequired)
                {
                    UpdateCommunicationError d = new UpdateCommunicationError(updateCommunicationError);
                    this.Invoke(d);
                }
            }
        }

        //启动电源读取线程
        private void StartPowerDataThread()
        {
            // A new poller is created only when none is recorded, so repeated calls never start a
            // second one.
            if (FReadPowerDataThread == null)
            {
                FReadPowerDataThread = new Thread(ReadPowerDataThread);
                // As a background thread, it does not keep the process alive once the foreground
                // threads end.
                FReadPowerDataThread.IsBackground = true;
                FReadPowerDataThread.Start(this);
            }
        }
        //关闭电源读取线程
        private void ClosePowerDataThread()
        {
            if (FReadPowerDataThread != null)
            {
                // Abort raises ThreadAbortException in the poller; if the poller is inside its
                // locked section, its finally still releases LockSession. Clearing the field lets
                // StartPowerDataThread create a fresh thread later.
                FReadPowerDataThread.Abort();
                FReadPowerDataThread = null;
            }
        }

        //读取负载数据线程
        private void ReadLoadDataThread(object fm)
        {
            //虚拟编号为0时不读取数据
            if (FDeviceBaseInformation.iHardwareAddr == 0)
            {
                // Same address-0 exit as the source poller; FReadLoadDataThread stays set
                // afterwards.
                return;
            }

            byte[] state = new byte[255];
            bool bInvokeRequired = false;
            int iError = 0;

            string strVoltage;
            string strCurrent;
            string[] Value = null;

            string strQuesStatus;
            string strOperStatus;

            while (true)
            {
                // The lock is taken before the try, so an abort while this thread waits for it
                // does not run the finally and release a lock held by another thread.
                LockSession.WaitOne();//数据采集不需要和其他执行命令重合，正常发送命令理应等待，不过数据读取线程快速执行，造成时间也特别快
                try
                {
                    //读取电子负载开关状态
                    Array.Clear(state, 0, state.Length);
                    // INP? gives the load input state. Unlike the source role, this bOnOff is what
                    // updateMeterValue(false) uses to set the load switch.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "INP?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        string strOnOff = sReceiveString.Trim(new Char[] { '\0' }).Trim().ToUpper();

                        FcMeasureData.bOnOff = strOnOff == "1" || strOnOff == "ON";
                    }
                    //读取电子负载电压电流
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "FETC?", state) == 1)
                    {
                        iError = 0;
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        strCurrent = sReceiveString.Trim(new Char[] { '\0' });
                        // An empty reply is ignored without counting as a failure, since the read
                        // itself returned 1.
                        if (strCurrent != "")
                        {
                            Value = strCurrent.Split(new Char[] { ',' });
                            if (Value.Length >= 3)
                            {
                                strVoltage = Value[0].Replace(".", PublicClass.DecimalPoint);
                                strCurrent = Value[1].Replace(".", PublicClass.DecimalPoint);
                                FcMeasureData.fVoltage = Convert.ToDouble(strVoltage);
                                FcMeasureData.fCurrent = Convert.ToDouble(strCurrent);
                                FcMeasureData.fPower = Convert.ToDouble(Value[2].Replace(".", PublicClass.DecimalPoint));
                                // Resistance is voltage over current: 12 V at 0.5 A gives 24. A
                                // current of exactly 0 stores the fixed value 9999999.0 instead of
                                // dividing.
                                if (FcMeasureData.fCurrent != 0)
                                {
                                    FcMeasureData.fResistance = FcMeasureData.fVoltage / FcMeasureData.fCurrent;
                                }
                                else
                                {
                                    FcMeasureData.fResistance = 9999999.000;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same rule as the source poller: the fourth consecutive failed FETC?
                        // stops polling and reports a communication error.
                        iError++;
                        if (iError > 3)
                        {
                            bInvokeRequired = true;
                            break;
                        }
                    }

                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "STAT:QUES:COND?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        strQuesStatus = sReceiveString.Trim(new Char[] { '\0' });
                        // Int64 holds bit 0x10000, which the load PS LED tests.
                        FcMeasureData.iQuesStatus64 = Convert.ToInt64(strQuesStatus);
                    }

                    Array.Clear(state, 0, state.Length);
                    //读取相关状态
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "STAT:OPER:COND?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        strOperStatus = sReceiveString.Trim(new Char[] { '\0' });
                        FcMeasureData.iOperStatus = Convert.ToUInt16(strOperStatus);
                    }
                }
                catch
                {
                    // A reply that does not convert skips the rest of this poll; polling goes on.
                }
                finally
                {
                    LockSession.Set();
                }

                try
                {
                    if (InvokeRequired)
                    {
                        UpdateMeterValue d = new UpdateMeterValue(updateMeterValue);
                        // false selects the load view in updateMeterValue.
                        this.Invoke(d, new object[] { false });
                    }
                }
                catch { }
            }
            if (bInvokeRequired)
            {
                if (this.InvokeRequired)
                {
                    UpdateCommunicationError d = new UpdateCommunicationError(updateCommunicationError);
                    this.Invoke(d);
                }
            }

        }
        //启动读取负载数据线程
        private void StartLoadDataThread()
        {
            if (FReadLoadDataThread == null)
            {
                FReadLoadDataThread = new Thread(ReadLoadDataThread);
                FReadLoadDataThread.IsBackground = true;
                FReadLoadDataThread.Start(this);
            }
        }
        //关闭读取负载数据线程
        private void CloseLoadDataThread()
        {
            // Aborts and clears the load poller, as ClosePowerDataThread does for the source one;
            // it does nothing when none is recorded.
            if (FReadLoadDataThread != null)
            {
                FReadLoadDataThread.Abort();
                FReadLoadDataThread = null;
            }
        }
        //返回有效的保存数据
        public CMeasureData GetSaveData()
        {
            // Returns a new CMeasureData holding the latest voltage, current, power and resistance
            // plus the panel title as its name, so later polls do not change the caller's copy.
            CMeasureData cmd = new CMeasureData();
            cmd.fVoltage = FcMeasureData.fVoltage;
            cmd.fCurrent = FcMeasureData.fCurrent;
            cmd.fPower = FcMeasureData.fPower;
            // In the source role, fResistance is whatever the load poller last computed, or the
            // initial value if the load poller never ran.
            cmd.fResistance = FcMeasureData.fResistance;
            cmd.sName = panTitle.TitleText;
            return cmd;
        }
        
        /// <summary>
        /// Reads the current role and primes both panels. It reads that role's state, ranges and
        /// setpoints, switches the device to the other role with SYST:FUNC to read that role's
        /// values, switches back, and starts the current role's poller. It runs with FbFirst still
        /// true, so its many control assignments are not written back. For address 0 it returns
        /// before FbFirst is cleared at the end, so the FbFirst-guarded handlers keep skipping the
        /// device.
        /// </summary>
        private void InitDevice()
        {
            //虚拟编号为0时不读取数据
            if (FDeviceBaseInformation.iHardwareAddr == 0)
            {
                return;
            }
            try
            {
                byte[] state = new byte[255];
                // Remote mode is requested again before any queries.
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "SYST:REM");//切换为远程模式
                Array.Clear(state, 0, state.Length);
                string sFunc;                //源电源还是负载

                string sOnOff;              //是否开启

                string CurStatus;            //CV和CC定压定流

                string MaxVoltage;           //电压最大值
                string MinVoltage;           //电压最小值
                string Voltage;              //电压

                string MaxCurrent;           //电流最大值
                string MinCurrent;           //电流最小值
                string Current;              //电流

                string MaxPower;             //最大功率
                string MinPower;             //最小功率
                string Power;                //电源功率

                string MaxRes;               //最大电阻
                string MinRes;               //最小电阻
                string Res;                  //电阻

                //读取判断当前是电源还是负载
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "SYST:FUNC?", state) == 1)
                {
                    string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                    // Only the exact reply SOURCE selects the source role; any other reply selects
                    // the load role. If the query fails, neither panel changes and the branch
                    // below follows panPower's existing visibility.
                    sFunc = sReceiveString.Trim(new Char[] { '\0' }).Trim().ToUpper();
                    //设置程控电源控件状态
                    if (sFunc == "SOURCE")
                    {
                        panPower.Visible = true;
                        panLoad.Visible = false; 
                        // Setting Value here does not switch roles, because
                        // switchPowerOrLoad_ValueChanged returns while FbFirst is true.
                        switchPowerOrLoad.Value = true;
                    }
                    else
                    {
                        panPower.Visible = false; 
                        panLoad.Visible = true;
                        switchPowerOrLoad.Value = false;
                    }

                }
                // The branch follows the visibility just set, so each branch reads the current
                // role first and the other role second.
                if (panPower.Visible)
                {
                    //读取程控电源开关状态
                    Array.Clear(state, 0, state.Length);
                    // The source switch is set directly from OUTP?; FbFirst is still true, so
                    // nothing is sent back.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        sOnOff = sReceiveString.Trim(new Char[] { '\0' }).Trim().ToUpper();

                        //设置程控电源控件状态
                        if ((sOnOff == "1") || (sOnOff == "ON"))
                        {
                            switchPowerOutputOnOff.Active = true;
                        }
                        else
                        {
                            switchPowerOutputOnOff.Active = false;
                        }
                    }

                    //获取x-cv和x-cc状态
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "FUNC?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        // A FUNC? reply of VOLTAGE checks the voltage-priority button; any other
                        // reply checks the current-priority one.
                        CurStatus = sReceiveString.Trim(new Char[] { '\0' }).Trim().ToUpper();

                        //设置程控电源控件状态
                        if (CurStatus == "VOLTAGE")
                        {
                            rdbPowerConfigCV.Checked = true;
                        }
                        else
                        {
                            rdbPowerConfigCC.Checked = true;
                        }
                    }

                    //获取程控电源电压最大值
                    Array.Clear(state, 0, state.Length);
                    // In each group the limits are read before the set value, so edtPowerVSet has
                    // the device limits by the time its Value is assigned.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT? MAX", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MaxVoltage = sReceiveString.Trim(new Char[] { '\0' });
                        MaxVoltage = MaxVoltage.Replace(".", PublicClass.DecimalPoint);

                        //存储数据,设置程控电源控件电压最大值
                        FcMaxMinValue.fPowerMaxVoltage = Convert.ToDouble(MaxVoltage);
                        edtPowerVSet.ValueMax = FcMaxMinValue.fPowerMaxVoltage;
                    }

                    //获取程控电源电压最小值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT? MIN", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MinVoltage = sReceiveString.Trim(new Char[] { '\0' });
                        MinVoltage = MinVoltage.Replace(".", PublicClass.DecimalPoint);

                        //存储数据,设置程控电源控件电压最小值
                        FcMaxMinValue.fPowerMinVoltage = Convert.ToDouble(MinVoltage);
                        edtPowerVSet.ValueMin = FcMaxMinValue.fPowerMinVoltage;
                    }

                    //获取当前电压值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        Voltage = sReceiveString.Trim(new Char[] { '\0' });
                        Voltage = Voltage.Replace(".", PublicClass.DecimalPoint);

                        //存储数据,设置控件电压的值
                        FcMaxMinValue.fPowerSetVoltage = Convert.ToDouble(Voltage);
                        //得到电源设置电压值
                        edtPowerVSet.Value = FcMaxMinValue.fPowerSetVoltage;
                    }
                    
                    //获取程控电源电流最大值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MAX", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MaxCurrent = sReceiveString.Trim(new Char[] { '\0' });
                        MaxCurrent = MaxCurrent.Replace(".", PublicClass.DecimalPoint);

                        //存储数据,设置程控电源控件电流最大值
                        FcMaxMinValue.fPowerMaxCurrent = Convert.ToDouble(MaxCurrent);
                        edtPowerASet.ValueMax = FcMaxMinValue.fPowerMaxCurrent;

                    }

                    //获取程控电源电流最小值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MIN", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MinCurrent = sReceiveString.Trim(new Char[] { '\0' });
                        MinCurrent = MinCurrent.Replace(".", PublicClass.DecimalPoint);

                        //存储数据,设置程控电源控件电流最小值
                        FcMaxMinValue.fPowerMinCurrent = Convert.ToDouble(MinCurrent);
                        edtPowerASet.ValueMin = FcMaxMinValue.fPowerMinCurrent;
                    }

                    //获取当前电流值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        Current = sReceiveString.Trim(new Char[] { '\0' });
                        Current = Current.Replace(".", PublicClass.DecimalPoint);

                        //存储数据,设置控件电流的值
                        FcMaxMinValue.fPowerSetCurrent = Convert.ToDouble(Current);
                        edtPowerASet.Value = FcMaxMinValue.fPowerSetCurrent;
                    }

                    //转换显示设备为负载
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "SYST:FUNC Load");

                    //读取判断当前电子负载开关状态
                    Array.Clear(state, 0, state.Length);
                    // The device is now in the load role, so the VOLT?, CURR?, POW? and RES?
                    // queries return load values. These go into the load fields of FcMaxMinValue,
                    // and no edit control changes until FUNC? picks a mode.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "INP?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        sOnOff = sReceiveString.Trim(new Char[] { '\0' }).Trim().ToUpper();
                        if ((sOnOff == "1") || (sOnOff == "ON"))
                        {
                            switchLoadOutputOnOff.Active = true;
                        }
                        else
                        {
                            switchLoadOutputOnOff.Active = false;
                        }
                    }
                    //获取电子负载电压最大值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT? MAX", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MaxVoltage = sReceiveString.Trim(new Char[] { '\0' });
                        MaxVoltage = MaxVoltage.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMaxVoltage = Convert.ToDouble(MaxVoltage);

                    }

                    //获取电子负载电压最小值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT? MIN", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MinVoltage = sReceiveString.Trim(new Char[] { '\0' });
                        MinVoltage = MinVoltage.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMinVoltage = Convert.ToDouble(MinVoltage);
                    }

                    //获取当前电压值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        Voltage = sReceiveString.Trim(new Char[] { '\0' });
                        Voltage = Voltage.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fVoltage = Convert.ToDouble(Voltage);
                    }

                    //获取电子负载电流最大值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MAX", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MaxCurrent = sReceiveString.Trim(new Char[] { '\0' });
                        MaxCurrent = MaxCurrent.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMaxCurrent = Convert.ToDouble(MaxCurrent);
                    }

                    //获取电子负载电流最小值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MIN", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MinCurrent = sReceiveString.Trim(new Char[] { '\0' });
                        MinCurrent = MinCurrent.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMinCurrent = Convert.ToDouble(MinCurrent);
                    }

                    //获取当前电流值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        Current = sReceiveString.Trim(new Char[] { '\0' });
                        Current = Current.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fCurrent = Convert.ToDouble(Current);
                    }

                    //获取电子负载功率最大值
                    Array.Clear(state, 0, state.Length);
                    // Power and resistance limits and setpoints are read only for the load role;
                    // the source panel has no controls for them.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "POW? MAX", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MaxPower = sReceiveString.Trim(new Char[] { '\0' });
                        MaxPower = MaxPower.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMaxPower = Convert.ToDouble(MaxPower);
                    }

                    //获取电子负载功率最小值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "POW? MIN", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MinPower = sReceiveString.Trim(new Char[] { '\0' });
                        MinPower = MinPower.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMinPower = Convert.ToDouble(MinPower);
                    }

                    //获取当前功率值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "POW?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        Power = sReceiveString.Trim(new Char[] { '\0' });
                        Power = Power.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fPower = Convert.ToDouble(Power);
                    }

                    //获取电子负载电阻最大值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "RES? MAX", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MaxRes = sReceiveString.Trim(new Char[] { '\0' });
                        MaxRes = MaxRes.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMaxRes = Convert.ToDouble(MaxRes);
                    }

                    //获取电子负载电阻最小值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "RES? MIN", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MinRes = sReceiveString.Trim(new Char[] { '\0' });
                        MinRes = MinRes.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMinRes = Convert.ToDouble(MinRes);
                    }

                    //获取当前电阻值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "RES?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        Res = sReceiveString.Trim(new Char[] { '\0' });
                        Res = Res.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fRes = Convert.ToDouble(Res);
                    }

                    //获取电子负载当前控制状态
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "FUNC?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        // FUNC? decides which mode button is marked Flat and which load limits and
                        // setpoint edtLoadSet shows. VOLTAGE, CVCC, CVCR or AUTO map to CV,
                        // CURRENT or CRCC to CC, RESISTANCE to CR, and POWER to CW; any other
                        // reply leaves all four unmarked.
                        sFunc = sReceiveString.Trim(new Char[] { '\0' }).Trim().ToUpper();
                        if (sFunc == "VOLTAGE" || sFunc == "CVCC" || sFunc == "CVCR" || sFunc == "AUTO")//CV格式返回都是Voltage，这里保持格式的兼容性
                        {
                            btnCV.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
                            lblMeasureLoadUnit.Text = "V";
                            edtLoadSet.UnitsText = "V";
                            edtLoadSet.ValueMax = FcMaxMinValue.fMaxVoltage;
                            edtLoadSet.ValueMin = FcMaxMinValue.fMinVoltage;
                            edtLoadSet.Value = FcMaxMinValue.fVoltage;
                            // Two decimals for volts, amps and ohms and one for watts, matching
                            // btnCV_Click.
                            edtLoadSet.Precision = 2;
                        }
                        else if (sFunc == "CURRENT" || sFunc == "CRCC")
                        {
                            btnCC.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
                            lblMeasureLoadUnit.Text = "A";
                            edtLoadSet.UnitsText = "A";
                            edtLoadSet.ValueMax = FcMaxMinValue.fMaxCurrent;
                            edtLoadSet.ValueMin = FcMaxMinValue.fMinCurrent;
                            edtLoadSet.Value = FcMaxMinValue.fCurrent;
                            edtLoadSet.Precision = 2;
                        }
                        else if (sFunc == "RESISTANCE")
                        {
                            btnCR.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
                            lblMeasureLoadUnit.Text = "Ω";
                            edtLoadSet.UnitsText = "Ω";
                            edtLoadSet.ValueMax = FcMaxMinValue.fMaxRes;
                            edtLoadSet.ValueMin = FcMaxMinValue.fMinRes;
                            edtLoadSet.Value = FcMaxMinValue.fRes;
                            edtLoadSet.Precision = 2;
                        }
                        else if (sFunc == "POWER")
                        {
                            btnCW.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
                            lblMeasureLoadUnit.Text = "W";
                            edtLoadSet.UnitsText = "W";
                            edtLoadSet.ValueMax = FcMaxMinValue.fMaxPower;
                            edtLoadSet.ValueMin = FcMaxMinValue.fMinPower;
                            edtLoadSet.Value = FcMaxMinValue.fPower;
                            edtLoadSet.Precision = 1;
                        }
                    }

                    //转换为电源
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "SYST:FUNC SOUR");

                    // The source poller starts only after the device is back in SOUR, so its first
                    // OUTP? and FETC? queries address the source role.
                    StartPowerDataThread();

                }
                else
                {
                    //获取电子负载当前开机状态
                    Array.Clear(state, 0, state.Length);
                    // Mirror of the branch above. Load values are read first while the device is
                    // in the load role, then source values after SYST:FUNC SOUR, then the device
                    // returns to Load before the load poller starts.
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "INP?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        sOnOff = sReceiveString.Trim(new Char[] { '\0' }).Trim().ToUpper();

                        //设置程控负载控件状态
                        if ((sOnOff == "1") || (sOnOff == "ON"))
                        {
                            switchLoadOutputOnOff.Active = true;
                        }
                        else
                        {
                            switchLoadOutputOnOff.Active = false;
                        }
                    }
                    //获取电子负载电压最大值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT? MAX", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MaxVoltage = sReceiveString.Trim(new Char[] { '\0' });
                        MaxVoltage = MaxVoltage.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMaxVoltage = Convert.ToDouble(MaxVoltage);
                    }

                    //获取电子负载电压最小值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT? MIN", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MinVoltage = sReceiveString.Trim(new Char[] { '\0' });
                        MinVoltage = MinVoltage.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMinVoltage = Convert.ToDouble(MinVoltage);
                    }

                    //获取当前电压值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        Voltage = sReceiveString.Trim(new Char[] { '\0' });
                        Voltage = Voltage.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fVoltage = Convert.ToDouble(Voltage);
                    }

                    //获取电子负载电流最大值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MAX", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MaxCurrent = sReceiveString.Trim(new Char[] { '\0' });
                        MaxCurrent = MaxCurrent.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMaxCurrent = Convert.ToDouble(MaxCurrent);
                    }

                    //获取电子负载电流最小值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MIN", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MinCurrent = sReceiveString.Trim(new Char[] { '\0' });
                        MinCurrent = MinCurrent.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMinCurrent = Convert.ToDouble(MinCurrent);
                    }

                    //获取当前电流值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        Current = sReceiveString.Trim(new Char[] { '\0' });
                        Current = Current.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fCurrent = Convert.ToDouble(Current);
                    }

                    //获取电子负载功率最大值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "POW? MAX", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MaxPower = sReceiveString.Trim(new Char[] { '\0' });
                        MaxPower = MaxPower.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMaxPower = Convert.ToDouble(MaxPower);
                    }

                    //获取电子负载功率最小值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "POW? MIN", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MinPower = sReceiveString.Trim(new Char[] { '\0' });
                        MinPower = MinPower.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMinPower = Convert.ToDouble(MinPower);
                    }

                    //获取当前功率值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "POW?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        Power = sReceiveString.Trim(new Char[] { '\0' });
                        Power = Power.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fPower = Convert.ToDouble(Power);
                    }

                    //获取电子负载电阻最大值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "RES? MAX", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MaxRes = sReceiveString.Trim(new Char[] { '\0' });
                        MaxRes = MaxRes.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMaxRes = Convert.ToDouble(MaxRes);
                    }

                    //获取电子负载电阻最小值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "RES? MIN", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MinRes = sReceiveString.Trim(new Char[] { '\0' });
                        MinRes = MinRes.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fMinRes = Convert.ToDouble(MinRes);
                    }

                    //获取当前电阻值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "RES?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        Res = sReceiveString.Trim(new Char[] { '\0' });
                        Res = Res.Replace(".", PublicClass.DecimalPoint);
                        FcMaxMinValue.fRes = Convert.ToDouble(Res);
                    }

                    //获取电子负载当前控制状态
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "FUNC?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        sFunc = sReceiveString.Trim(new Char[] { '\0' }).Trim().ToUpper();
                        if (sFunc == "VOLTAGE" || sFunc == "CVCC" || sFunc == "CVCR" || sFunc == "AUTO")//CV格式返回都是Voltage，这里保持格式的兼容性
                        {
                            btnCV.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
                            lblMeasureLoadUnit.Text = "V";
                            edtLoadSet.UnitsText = "V";
                            edtLoadSet.ValueMax = FcMaxMinValue.fMaxVoltage;
                            edtLoadSet.ValueMin = FcMaxMinValue.fMinVoltage;
                            edtLoadSet.Value = FcMaxMinValue.fVoltage;
                        }
                        else if (sFunc == "CURRENT" || sFunc == "CRCC")
                        {
                            btnCC.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
                            lblMeasureLoadUnit.Text = "A";
                            edtLoadSet.UnitsText = "A";
                            edtLoadSet.ValueMax = FcMaxMinValue.fMaxCurrent;
                            edtLoadSet.ValueMin = FcMaxMinValue.fMinCurrent;
                            edtLoadSet.Value = FcMaxMinValue.fCurrent;
                        }
                        else if (sFunc == "RESISTANCE")
                        {
                            btnCR.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
                            lblMeasureLoadUnit.Text = "Ω";
                            edtLoadSet.UnitsText = "Ω";
                            edtLoadSet.ValueMax = FcMaxMinValue.fMaxRes;
                            edtLoadSet.ValueMin = FcMaxMinValue.fMinRes;
                            edtLoadSet.Value = FcMaxMinValue.fRes;
                        }
                        else if (sFunc == "POWER")
                        {
                            btnCW.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
                            lblMeasureLoadUnit.Text = "W";
                            edtLoadSet.UnitsText = "W";
                            edtLoadSet.ValueMax = FcMaxMinValue.fMaxPower;
                            edtLoadSet.ValueMin = FcMaxMinValue.fMinPower;
                            edtLoadSet.Value = FcMaxMinValue.fPower;
                        }
                    }


                    // Switching to SOUR lets the following OUTP?, FUNC?, VOLT? and CURR? queries
                    // read the source role's state and limits into the power panel.
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "SYST:FUNC SOUR");

                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        sOnOff = sReceiveString.Trim(new Char[] { '\0' }).Trim().ToUpper();

                        //设置程控电源控件状态
                        if ((sOnOff == "1") || (sOnOff == "ON"))
                        {
                            switchPowerOutputOnOff.Active = true;
                        }
                        else
                        {
                            switchPowerOutputOnOff.Active = false;
                        }
                    }

                    //获取x-cv和x-cc状态
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "FUNC?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        CurStatus = sReceiveString.Trim(new Char[] { '\0' }).Trim().ToUpper();

                        //设置程控电源控件状态
                        if (CurStatus == "VOLTAGE")
                        {
                            rdbPowerConfigCV.Checked = true;
                        }
                        else
                        {
                            rdbPowerConfigCC.Checked = true;
                        }
                    }

                    //获取程控电源电压最大值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT? MAX", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MaxVoltage = sReceiveString.Trim(new Char[] { '\0' });
                        MaxVoltage = MaxVoltage.Replace(".", PublicClass.DecimalPoint);

                        //存储数据,设置程控电源控件电压最大值
                        FcMaxMinValue.fPowerMaxVoltage = Convert.ToDouble(MaxVoltage);
                        edtPowerVSet.ValueMax = FcMaxMinValue.fPowerMaxVoltage;
                    }

                    //获取程控电源电压最小值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT? MIN", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MinVoltage = sReceiveString.Trim(new Char[] { '\0' });
                        MinVoltage = MinVoltage.Replace(".", PublicClass.DecimalPoint);

                        //存储数据,设置程控电源控件电压最小值
                        FcMaxMinValue.fPowerMinVoltage = Convert.ToDouble(MinVoltage);
                        edtPowerVSet.ValueMin = FcMaxMinValue.fPowerMinVoltage;
                    }

                    //获取当前电压值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        Voltage = sReceiveString.Trim(new Char[] { '\0' });
                        Voltage = Voltage.Replace(".", PublicClass.DecimalPoint);

                        //存储数据,设置控件电压的值
                        FcMaxMinValue.fPowerSetVoltage = Convert.ToDouble(Voltage);
                        //得到电源设置电压值
                        edtPowerVSet.Value = FcMaxMinValue.fPowerSetVoltage;
                    }

                    //获取程控电源电流最大值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MAX", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MaxCurrent = sReceiveString.Trim(new Char[] { '\0' });
                        MaxCurrent = MaxCurrent.Replace(".", PublicClass.DecimalPoint);

                        //存储数据,设置程控电源控件电流最大值
                        FcMaxMinValue.fPowerMaxCurrent = Convert.ToDouble(MaxCurrent);
                        edtPowerASet.ValueMax = FcMaxMinValue.fPowerMaxCurrent;
                    }

                    //获取程控电源电流最小值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MIN", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        MinCurrent = sReceiveString.Trim(new Char[] { '\0' });
                        MinCurrent = MinCurrent.Replace(".", PublicClass.DecimalPoint);

                        //存储数据,设置程控电源控件电流最小值
                        FcMaxMinValue.fPowerMinCurrent = Convert.ToDouble(MinCurrent);
                        edtPowerASet.ValueMin = FcMaxMinValue.fPowerMinCurrent;
                    }

                    //获取当前电流值
                    Array.Clear(state, 0, state.Length);
                    if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR?", state) == 1)
                    {
                        string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                        Current = sReceiveString.Trim(new Char[] { '\0' });
                        Current = Current.Replace(".", PublicClass.DecimalPoint);

                        //存储数据,设置控件电流的值
                        FcMaxMinValue.fPowerSetCurrent = Convert.ToDouble(Current);
                        edtPowerASet.Value = FcMaxMinValue.fPowerSetCurrent;
                    }
                    // The device returns to the load role it reported before the load poller
                    // begins.
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "SYST:FUNC Load");
                    StartLoadDataThread();
                }
            }
            catch (Exception e)
            {
                // Any exception ends the sequence here, skipping the remaining queries, the switch
                // back and the poller start, and its message is shown.
                MessageBox.Show(e.Message);
            }
            // Runs after success or failure, so the change handlers become active either way.
            FbFirst = false;
        }
        
        //设备打开关闭控制
        public void SetOnOff(bool bOn)
        {
            // Public entry for switching the current role's output on or off. It does nothing for
            // address 0 or while FbFirst is true, for example before InitDevice finishes.
            if (FDeviceBaseInformation.iHardwareAddr == 0)
            {
                return;
            }
            if (FbFirst)
            {
                return;
            }

            try
            {
                // Waits until any poll pass holding the session has finished; the finally releases
                // the lock even if a write throws.
                LockSession.WaitOne();
                //当前为电源
                if (switchPowerOrLoad.Value)
                {
                    // switchPowerOrLoad.Value true means the source role, so OUTP is used;
                    // otherwise the load role's INP.
                    if (bOn)
                    {
                        IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP 1");
                    }
                    else
                    {
                        IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP 0");
                    }
                    // If assigning Active raises OnChange, FbFirst makes
                    // switchPowerOutputOnOff_OnChange return before it would send OUTP again or
                    // wait on LockSession, which this method still holds.
                    FbFirst = true;
                    switchPowerOutputOnOff.Active = bOn;
                    FbFirst = false;
                }
                else
                {
                    //当前为负载
                    if (bOn)
                        IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "INP 1");
                    else
                        IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "INP 0");

                    // Same guard for the load switch and switchLoadOutputOnOff_OnChange.
                    FbFirst = true;
                    switchLoadOutputOnOff.Active = bOn;
                    FbFirst = false;
                }

            }
            finally
            {
                LockSession.Set();
            }
        }

        //关闭窗口
        public void CloseForm()
        {
            // Stops both pollers; each Close call does nothing when its poller is not recorded.
            ClosePowerDataThread();
            CloseLoadDataThread();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Polling stops first and runs even when either reference is null; only then is the
            // main window asked to remove this device.
            CloseForm();
            try
            {
                if ((FDeviceBaseInformation == null) || (FMainWindow == null))
                {
                    return;
                }
                // Any exception from DeleteDevice is swallowed.
                FMainWindow.DeleteDevice(FDeviceBaseInformation);
            }
            catch { }
        }
        //程控电源和电子负载切换
        private void switchPowerOrLoad_ValueChanged(object sender, EventArgs e)
        {
            // Ignored while FbFirst is true, which covers InitDevice setting Value to the reported
            // role.
            if (FbFirst)
            {
                return;
            }
            try
            {
                // Because the lock is held, the poller being aborted is either waiting for the
                // lock or outside its locked section. The new poller blocks on WaitOne until the
                // finally releases the lock.
                LockSession.WaitOne();
                if (switchPowerOrLoad.Value)
                {
                    // Source role: stop the load poller, switch the device with SYST:FUNC SOUR,
                    // swap the visible panels, then start the source poller.
                    CloseLoadDataThread();                  //关闭读取电子负载线程
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "SYST:FUNC SOUR");
                    panPower.Visible = true;                //显示程控电源控件
                    panLoad.Visible = false;                //隐藏电子负载控件
                    StartPowerDataThread();                 //开启读取程控电源线程
                    // Refresh repaints the newly shown panel at once.
                    panPower.Refresh();
                }
                else
                {
                    ClosePowerDataThread();                 //关闭读取程控电源线程
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "SYST:FUNC Load");
                    panPower.Visible = false;               //隐藏程控电源控件
                    panLoad.Visible = true;                 //显示电子负载控件
                    StartLoadDataThread();                  //开启读取电子负载线程
                    panLoad.Refresh();
                }
            }
            finally
            {
                LockSession.Set();
            }
        }
        //打开程控电源开关
        private void switchPowerOutputOnOff_OnChange(object sender, EventArgs e)
        {
            // Returns for address 0 or while FbFirst is true, so only user changes to the switch
            // reach the device.
            if ((FDeviceBaseInformation.iHardwareAddr == 0) || (FbFirst))
            {
                return;
            }
            try
            {
                LockSession.WaitOne();
                //switchPowerOutputOnOff.Active == true 电源开启
                if (switchPowerOutputOnOff.Active)
                {
                    // The switch's new state is written as OUTP 1 or OUTP 0.
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP 1");
                }
                else//  开关关闭
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP 0");
                }
            }
            finally
            {
                LockSession.Set();
            }
        }
        //打开电子负载开关
        private void switchLoadOutputOnOff_OnChange(object sender, EventArgs e)
        {
            // Same guards as the source switch: address 0 or FbFirst means nothing is sent.
            if ((FbFirst) || (FDeviceBaseInformation.iHardwareAddr == 0))
            {
                return;
            }
            try
            {
                LockSession.WaitOne();
                //电子负载开关
                if (switchLoadOutputOnOff.Active)
                {
                    // The load input follows the switch as INP 1 or INP 0.
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "INP 1");
                }
                else
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "INP 0");
                }
            }
            finally
            {
                LockSession.Set();
            }
        }
        //CV,CC，CW，CR的选择
        private void btnCV_Click(object sender, EventArgs e)
        {
            //首选反初始化所有按钮的点击状态
            btnCV.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            // Shared Click handler for the CV, CC, CR and CW buttons, which it tells apart by
            // sender. All four are reset before the sender is marked Flat, so exactly one button
            // stays Flat; the load mode is kept only in these ColorTable values.
            btnCC.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnCR.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            btnCW.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;

            try
            {
                LockSession.WaitOne();
                // Keeps edtLoadSet_OnChange from sending the limits and value assigned below as a
                // new setpoint; the FUNC mode command itself is written directly.
                FbFirst = true;
                //再将所传入的设备设置显示点击状态
                if (sender == btnCV)
                {
                    btnCV.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
                    // FUNC VOLT puts the load in CV. edtLoadSet then shows the stored load voltage
                    // limits and the last setpoint kept in FcMaxMinValue, not a fresh reading.
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "FUNC VOLT");
                    lblMeasureLoadUnit.Text = "V";

                    edtLoadSet.UnitsText = "V";
                    edtLoadSet.ValueMax = FcMaxMinValue.fMaxVoltage;
                    edtLoadSet.ValueMin = FcMaxMinValue.fMinVoltage;
                    edtLoadSet.Value = FcMaxMinValue.fVoltage;
                    edtLoadSet.Precision = 2;
                }
                else if (sender == btnCC)
                {
                    btnCC.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "FUNC CURR");
                    lblMeasureLoadUnit.Text = "A";

                    edtLoadSet.UnitsText = "A";
                    edtLoadSet.ValueMax = FcMaxMinValue.fMaxCurrent;
                    edtLoadSet.ValueMin = FcMaxMinValue.fMinCurrent;
                    edtLoadSet.Value = FcMaxMinValue.fCurrent;
                    edtLoadSet.Precision = 2;
                }
                else if (sender == btnCR)
                {
                    btnCR.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "FUNC RES");
                    lblMeasureLoadUnit.Text = "Ω";

                    edtLoadSet.UnitsText = "Ω";
                    edtLoadSet.ValueMax = FcMaxMinValue.fMaxRes;
                    edtLoadSet.ValueMin = FcMaxMinValue.fMinRes;
                    edtLoadSet.Value = FcMaxMinValue.fRes;
                    edtLoadSet.Precision = 2;
                }
                else if (sender == btnCW)
                {
                    btnCW.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "FUNC POW");
                    lblMeasureLoadUnit.Text = "W";

                    edtLoadSet.UnitsText = "W";
                    edtLoadSet.ValueMax = FcMaxMinValue.fMaxPower;
                    edtLoadSet.ValueMin = FcMaxMinValue.fMinPower;
                    edtLoadSet.Value = FcMaxMinValue.fPower;
                    // Watts get one decimal, the other modes two.
                    edtLoadSet.Precision = 1;
                }
                FbFirst = false;
            }
            finally
            {
                LockSession.Set();
            }


        }
        //修改电子负载数值,注意判断点击的状态来判断修改的是CC,CV,CW,CR之中的哪一个
        private void edtLoadSet_OnChange(object sender, EventArgs e)
        {
            // Returns while FbFirst is true, so only user edits are sent as setpoints.
            if (FbFirst)
            {
                return;
            }
            try
            {
                LockSession.WaitOne();
                // The value is formatted in the current culture and its separator swapped for '.':
                // 2.5 formats as "2,5" under a ',' culture and is sent as "2.5".
                string sValue = edtLoadSet.Value.ToString();
                sValue = sValue.Replace(PublicClass.DecimalPoint, ".");

                //电子负载变量，标记着哪一个状态按钮被点击，Flat表示点击状态
                if (btnCV.ColorTable == DevComponents.DotNetBar.eButtonColor.Flat)
                {
                    // The command follows the Flat mode button: VOLT, CURR, RES or POW plus the
                    // value. With no Flat button, nothing is sent.
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT " + sValue);
                    // Parsed with InvariantCulture because sValue already uses '.'. Storing the
                    // value lets btnCV_Click restore it when this mode is chosen again.
                    FcMaxMinValue.fVoltage = Convert.ToDouble(sValue, CultureInfo.InvariantCulture);
                }
                else if (btnCC.ColorTable == DevComponents.DotNetBar.eButtonColor.Flat)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "CURR " + sValue);
                    FcMaxMinValue.fCurrent = Convert.ToDouble(sValue, CultureInfo.InvariantCulture);
                }
                else if (btnCR.ColorTable == DevComponents.DotNetBar.eButtonColor.Flat)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "RES " + sValue);
                    FcMaxMinValue.fRes = Convert.ToDouble(sValue, CultureInfo.InvariantCulture);
                }
                else if (btnCW.ColorTable == DevComponents.DotNetBar.eButtonColor.Flat)
                {
                    IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "POW " + sValue);
                    FcMaxMinValue.fPower = Convert.ToDouble(sValue, CultureInfo.InvariantCulture);
                }
            }
            finally
            {
                LockSession.Set();
            }
        }
        //修改程控电压值
        private void edtPowerVSet_OnChange(object sender, EventArgs e)
        {
            if (FbFirst)
            {
                return;
            }
            try
            {
                LockSession.WaitOne();
                // Sent as VOLT with '.' as separator. fPowerSetVoltage is not updated here, only
                // when InitDevice or a priority click reads it back.
                string sValue = edtPowerVSet.Value.ToString();
                sValue = sValue.Replace(PublicClass.DecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT " + sValue);
            }
            finally
            {
                LockSession.Set();
            }
        }
        //修改程控电流值
        private void edtPowerASet_OnChange(object sender, EventArgs e)
        {
            if (FbFirst)
            {
                return;
            }
            try
            {
                LockSession.WaitOne();
                // Same as edtPowerVSet_OnChange but sends CURR.
                string sValue = edtPowerASet.Value.ToString();
                sValue = sValue.Replace(PublicClass.DecimalPoint, ".");
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "CURR " + sValue);
            }
            finally
            {
                LockSession.Set();
            }
        }
        //当点击优先级的电压按钮时，放回最大最小值 
        private void rdbPowerConfigCV_Click(object sender, EventArgs e)
        {
            // Ignored while FbFirst is true.
            if (FbFirst)
            {
                return;
            }
            byte[] state = new byte[255];
            try
            {
                LockSession.WaitOne();
                // After FUNC VOLT sets voltage priority, the handler reads back the voltage and
                // current limits and setpoints and applies them to edtPowerVSet and edtPowerASet.
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "FUNC VOLT");

                //获取程控电源电压最大值
                Array.Clear(state, 0, state.Length);
                string MaxVoltage;           //电压最大值
                string MinVoltage;           //电压最小值
                string Voltage;              //电压

                string MaxCurrent;           //电流最大值
                string MinCurrent;           //电流最小值
                string Current;              //电流

                // A reply that fails to parse throws out of the try. The finally still releases
                // LockSession, and the exception leaves the Click handler with the remaining reads
                // skipped.
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT? MAX", state) == 1)
                {
                    string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                    MaxVoltage = sReceiveString.Trim(new Char[] { '\0' });
                    MaxVoltage = MaxVoltage.Replace(".", PublicClass.DecimalPoint);

                    //存储数据,设置程控电源控件电压最大值
                    FcMaxMinValue.fPowerMaxVoltage = Convert.ToDouble(MaxVoltage);
                    edtPowerVSet.ValueMax = FcMaxMinValue.fPowerMaxVoltage;
                }

                //获取程控电源电压最小值
                Array.Clear(state, 0, state.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT? MIN", state) == 1)
                {
                    string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                    MinVoltage = sReceiveString.Trim(new Char[] { '\0' });
                    MinVoltage = MinVoltage.Replace(".", PublicClass.DecimalPoint);

                    //存储数据,设置程控电源控件电压最小值
                    FcMaxMinValue.fPowerMinVoltage = Convert.ToDouble(MinVoltage);
                    edtPowerVSet.ValueMin = FcMaxMinValue.fPowerMinVoltage;
                }

                //获取当前电压值
                Array.Clear(state, 0, state.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT?", state) == 1)
                {
                    string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                    Voltage = sReceiveString.Trim(new Char[] { '\0' });
                    Voltage = Voltage.Replace(".", PublicClass.DecimalPoint);

                    //存储数据,设置控件电压的值
                    FcMaxMinValue.fPowerSetVoltage = Convert.ToDouble(Voltage);
                    // FbFirst wraps only the Value assignment, so putting the read setpoint into
                    // the control does not send it back as VOLT.
                    FbFirst = true;
                    //得到电源设置电压值
                    edtPowerVSet.Value = FcMaxMinValue.fPowerSetVoltage;
                    FbFirst = false;
                }

                //获取程控电源电流最大值
                Array.Clear(state, 0, state.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MAX", state) == 1)
                {
                    string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                    MaxCurrent = sReceiveString.Trim(new Char[] { '\0' });
                    MaxCurrent = MaxCurrent.Replace(".", PublicClass.DecimalPoint);

                    //存储数据,设置程控电源控件电流最大值
                    FcMaxMinValue.fPowerMaxCurrent = Convert.ToDouble(MaxCurrent);
                    edtPowerASet.ValueMax = FcMaxMinValue.fPowerMaxCurrent;
                }

                //获取程控电源电流最小值
                Array.Clear(state, 0, state.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MIN", state) == 1)
                {
                    string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                    MinCurrent = sReceiveString.Trim(new Char[] { '\0' });
                    MinCurrent = MinCurrent.Replace(".", PublicClass.DecimalPoint);

                    //存储数据,设置程控电源控件电流最小值
                    FcMaxMinValue.fPowerMinCurrent = Convert.ToDouble(MinCurrent);
                    edtPowerASet.ValueMin = FcMaxMinValue.fPowerMinCurrent;
                }

                //获取当前电流值
                Array.Clear(state, 0, state.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR?", state) == 1)
                {
                    string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                    Current = sReceiveString.Trim(new Char[] { '\0' });
                    Current = Current.Replace(".", PublicClass.DecimalPoint);

                    //存储数据,设置控件电流的值
                    FcMaxMinValue.fPowerSetCurrent = Convert.ToDouble(Current);
                    // Same wrapping for the current setpoint, so edtPowerASet_OnChange does not
                    // send CURR back.
                    FbFirst = true;
                    edtPowerASet.Value = FcMaxMinValue.fPowerSetCurrent;
                    FbFirst = false;
                }
            }
            finally
            {
                LockSession.Set();
            }

        }
        //当点击优先级的电流按钮时，放回最大最小值
        private void rdbPowerConfigCC_Click(object sender, EventArgs e)
        {
            // Works like rdbPowerConfigCV_Click except that FUNC CURR is sent first.
            if (FbFirst)
            {
                return;
            }
            byte[] state = new byte[255];
            try
            {
                LockSession.WaitOne();
                IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "FUNC CURR");

                //获取程控电源电压最大值
                Array.Clear(state, 0, state.Length);
                string MaxVoltage;           //电压最大值
                string MinVoltage;           //电压最小值
                string Voltage;              //电压

                string MaxCurrent;           //电流最大值
                string MinCurrent;           //电流最小值
                string Current;              //电流
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT? MAX", state) == 1)
                {
                    string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                    MaxVoltage = sReceiveString.Trim(new Char[] { '\0' });
                    MaxVoltage = MaxVoltage.Replace(".", PublicClass.DecimalPoint);

                    //存储数据,设置程控电源控件电压最大值
                    FcMaxMinValue.fPowerMaxVoltage = Convert.ToDouble(MaxVoltage);
                    edtPowerVSet.ValueMax = FcMaxMinValue.fPowerMaxVoltage;
                }

                //获取程控电源电压最小值
                Array.Clear(state, 0, state.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT? MIN", state) == 1)
                {
                    string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                    MinVoltage = sReceiveString.Trim(new Char[] { '\0' });
                    MinVoltage = MinVoltage.Replace(".", PublicClass.DecimalPoint);

                    //存储数据,设置程控电源控件电压最小值
                    FcMaxMinValue.fPowerMinVoltage = Convert.ToDouble(MinVoltage);
                    edtPowerVSet.ValueMin = FcMaxMinValue.fPowerMinVoltage;
                }

                //获取当前电压值
                Array.Clear(state, 0, state.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT?", state) == 1)
                {
                    string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                    Voltage = sReceiveString.Trim(new Char[] { '\0' });
                    Voltage = Voltage.Replace(".", PublicClass.DecimalPoint);

                    //存储数据,设置控件电压的值
                    FcMaxMinValue.fPowerSetVoltage = Convert.ToDouble(Voltage);
                    FbFirst = true;
                    //得到电源设置电压值
                    edtPowerVSet.Value = FcMaxMinValue.fPowerSetVoltage;
                    FbFirst = false;
                }

                //获取程控电源电流最大值
                Array.Clear(state, 0, state.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MAX", state) == 1)
                {
                    string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                    MaxCurrent = sReceiveString.Trim(new Char[] { '\0' });
                    MaxCurrent = MaxCurrent.Replace(".", PublicClass.DecimalPoint);

                    //存储数据,设置程控电源控件电流最大值
                    FcMaxMinValue.fPowerMaxCurrent = Convert.ToDouble(MaxCurrent);
                    edtPowerASet.ValueMax = FcMaxMinValue.fPowerMaxCurrent;
                }

                //获取程控电源电流最小值
                Array.Clear(state, 0, state.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MIN", state) == 1)
                {
                    string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                    MinCurrent = sReceiveString.Trim(new Char[] { '\0' });
                    MinCurrent = MinCurrent.Replace(".", PublicClass.DecimalPoint);

                    //存储数据,设置程控电源控件电流最小值
                    FcMaxMinValue.fPowerMinCurrent = Convert.ToDouble(MinCurrent);
                    edtPowerASet.ValueMin = FcMaxMinValue.fPowerMinCurrent;
                }

                //获取当前电流值
                Array.Clear(state, 0, state.Length);
                if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR?", state) == 1)
                {
                    string sReceiveString = System.Text.Encoding.Default.GetString(state, 0, 255);
                    Current = sReceiveString.Trim(new Char[] { '\0' });
                    Current = Current.Replace(".", PublicClass.DecimalPoint);

                    //存储数据,设置控件电流的值
                    FcMaxMinValue.fPowerSetCurrent = Convert.ToDouble(Current);
                    FbFirst = true;
                    edtPowerASet.Value = FcMaxMinValue.fPowerSetCurrent;
                    FbFirst = false;
                }
            }
            finally
            {
                LockSession.Set();
            }


        }
    }
}
