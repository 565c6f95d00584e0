/*
 * A WinForms control that shows and drives one device by sending text commands through
 * IteVirtualLayerClass to FDeviceBaseInformation.iHardwareAddr. The constructor sets texts and the
 * plot, then calls InitDevice to load setpoints and their limits and ReadData to poll once, then
 * starts the 1000 ms timer that calls ReadData on each tick. ReadData updates the output switch,
 * the V/A/W readouts, three plot channels and the CC/CV LEDs. Edits to the setpoint and switch
 * controls are written back to the device, except while FbFirst is true, which code sets around
 * its own updates of those controls. A hardware address of 0 makes every device method return
 * without any I/O.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data;
using IT9000InterfaceDll;

namespace MulDevice
{
    public partial class PV6500 : UserControl
    {
    /// <summary>
    /// Its iHardwareAddr addresses every command, and btnClose_Click passes it to
    /// FMainWindow.DeleteDevice.
    /// </summary>
    CMulDeviceBaseInformation FDeviceBaseInformation;
    MulDeviceForm FMainWindow;
    /// <summary>
    /// While true, SetOnOff and the three OnChange handlers return without writing to the device.
    /// </summary>
    bool FbFirst;
    /// <summary>
    /// Each query clears the 255-byte buffer first, so a short reply cannot pick up bytes left by
    /// the previous one. A query that does not return 1 leaves its display as it was. Parse errors
    /// are not caught here: they end the whole poll and reach the caller's catch, so a bad voltage
    /// reply also skips the current, power and status queries.
    /// </summary>
    private void ReadData()
    {
      if (FDeviceBaseInformation.iHardwareAddr == 0)
      {
        return;
      }
      byte[] acBuf = new byte[255];
      Array.Clear(acBuf, 0, acBuf.Length);
      if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP?", acBuf) == 1)
      {
        string sVal = System.Text.Encoding.Default.GetString(acBuf, 0, 255).Trim('\0').Trim().ToUpper();
        // Keeps the switch's OnChange from sending OUTP back to the device while it mirrors the
        // device state.
        FbFirst = true;
        if ((sVal == "1") || (sVal == "ON"))
        {
          switchOutputOnOff.Active = true;
        }
        else
        {
          switchOutputOnOff.Active = false;
        }
        FbFirst = false;
      }

      Array.Clear(acBuf, 0, acBuf.Length);
      if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "FETCH:VOLT?", acBuf) == 1)
      {
        string sVal = System.Text.Encoding.Default.GetString(acBuf, 0, 255).Trim('\0').Trim();
        sVal = sVal.Replace(".", PublicClass.DecimalPoint);
        edtMeasureV.Value = Convert.ToDouble(sVal);
        // Voltage, current and power share Y axis 0, whose span only grows. With span 1, a 12.5 V
        // reading raises it to 12.5, and a later 3 A reading leaves it at 12.5.
        if (edtMeasureV.Value > pltVA.get_YAxis(0).Span)
        {
          pltVA.get_YAxis(0).Span = edtMeasureV.Value;
        }
        pltVA.get_Channel(0).AddYElapsedTime(edtMeasureV.Value);
      }

      Array.Clear(acBuf, 0, acBuf.Length);
      if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "FETCH:CURR?", acBuf) == 1)
      {
        string sVal = System.Text.Encoding.Default.GetString(acBuf, 0, 255).Trim('\0').Trim();
        sVal = sVal.Replace(".", PublicClass.DecimalPoint);
        edtMeasureA.Value = Convert.ToDouble(sVal);
        if (edtMeasureA.Value > pltVA.get_YAxis(0).Span)
        {
          pltVA.get_YAxis(0).Span = edtMeasureA.Value;
        }
        pltVA.get_Channel(1).AddYElapsedTime(edtMeasureA.Value);
      }

      Array.Clear(acBuf, 0, acBuf.Length);
      if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "FETCH:POW?", acBuf) == 1)
      {
        string sVal = System.Text.Encoding.Default.GetString(acBuf, 0, 255).Trim('\0').Trim();
        sVal = sVal.Replace(".", PublicClass.DecimalPoint);
        edtMeasureW.Value = Convert.ToDouble(sVal);
        if (edtMeasureW.Value > pltVA.get_YAxis(0).Span)
        {
          pltVA.get_YAxis(0).Span = edtMeasureW.Value;
        }
        pltVA.get_Channel(2).AddYElapsedTime(edtMeasureW.Value);
      }

      Array.Clear(acBuf, 0, acBuf.Length);
      if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "STAT:OPER:COND?", acBuf) == 1)
      {
        string sVal = System.Text.Encoding.Default.GetString(acBuf, 0, 255).Trim('\0');
        // Bit 5 (32) of the condition word lights CC and bit 4 (16) lights CV. A reply of 48
        // (32 + 16) lights both LEDs, and a reply of 16 lights only CV.
        UInt16 wVal = Convert.ToUInt16(sVal);
        ledCC.Active = ((wVal & 32) != 0);
        ledCV.Active = ((wVal & 16) != 0);
      }
    }
    /// <summary>
    /// Puts the device in remote mode, reads the output state, then for voltage and then current
    /// reads MAX, MIN and the setpoint, so each setpoint is assigned after its range is set.
    /// </summary>
    private void InitDevice()
    {
      if (FDeviceBaseInformation.iHardwareAddr == 0)
      {
        return;
      }
			// Setting the controls from the device must not send the values back to it.
			FbFirst = true;
			// Any failure skips the remaining queries; the empty catch lets execution reach the
			// FbFirst reset below.
			try
			{
				byte[] acBuf = new byte[255];

				IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "SYST:REM");

				Array.Clear(acBuf, 0, acBuf.Length);
				if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP?", acBuf) == 1)
				{
					string sVal = System.Text.Encoding.Default.GetString(acBuf, 0, 255).Trim('\0').Trim().ToUpper();
					if ((sVal == "1") || (sVal == "ON"))
					{
						switchOutputOnOff.Active = true;
					}
					else
					{
						switchOutputOnOff.Active = false;
					}
				}

				Array.Clear(acBuf, 0, acBuf.Length);
				if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT? MAX", acBuf) == 1)
				{
					string sVal = System.Text.Encoding.Default.GetString(acBuf, 0, 255).Trim('\0');
					sVal = sVal.Replace(".", PublicClass.DecimalPoint);
					edtVSet.ValueMax = Convert.ToDouble(sVal);
				}
				Array.Clear(acBuf, 0, acBuf.Length);
				if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT? MIN", acBuf) == 1)
				{
					string sVal = System.Text.Encoding.Default.GetString(acBuf, 0, 255).Trim('\0');
					sVal = sVal.Replace(".", PublicClass.DecimalPoint);
					edtVSet.ValueMin = Convert.ToDouble(sVal);
				}
				Array.Clear(acBuf, 0, acBuf.Length);
				if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT?", acBuf) == 1)
				{
					string sVal = System.Text.Encoding.Default.GetString(acBuf, 0, 255).Trim('\0');
					sVal = sVal.Replace(".", PublicClass.DecimalPoint);
					edtVSet.Value = Convert.ToDouble(sVal);
				}

				Array.Clear(acBuf, 0, acBuf.Length);
				if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MAX", acBuf) == 1)
				{
					string sVal = System.Text.Encoding.Default.GetString(acBuf, 0, 255).Trim('\0');
					sVal = sVal.Replace(".", PublicClass.DecimalPoint);
					edtASet.ValueMax = Convert.ToDouble(sVal);
				}
				Array.Clear(acBuf, 0, acBuf.Length);
				if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MIN", acBuf) == 1)
				{
					string sVal = System.Text.Encoding.Default.GetString(acBuf, 0, 255).Trim('\0');
					sVal = sVal.Replace(".", PublicClass.DecimalPoint);
					edtASet.ValueMin = Convert.ToDouble(sVal);
				}
				Array.Clear(acBuf, 0, acBuf.Length);
				if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR?", acBuf) == 1)
				{
					string sVal = System.Text.Encoding.Default.GetString(acBuf, 0, 255).Trim('\0');
					sVal = sVal.Replace(".", PublicClass.DecimalPoint);
					edtASet.Value = Convert.ToDouble(sVal);
				}
			}
			catch
			{ }
			FbFirst = false;
    }
		/// <summary>
		/// InitDevice runs before ReadData so setpoints and ranges are on screen before the first
		/// measurement.
		/// </summary>
		public PV6500(CMulDeviceBaseInformation md, MulDeviceForm fm)
		{
			InitializeComponent();
			try
			{
				FDeviceBaseInformation = md;
				FMainWindow = fm;

				//語言文字
				lblOn.Text = PublicClass.LanguageList["On"];
				lblOff.Text = PublicClass.LanguageList["Off"];
				btnClose.Tooltip = PublicClass.LanguageList["Close"];
				btnMore.Tooltip = PublicClass.LanguageList["Expand"];

				popResume.Text = PublicClass.LanguageList["Resume"];
				popZoomOut.Text = PublicClass.LanguageList["ZoomOut"];
				popZoomIn.Text = PublicClass.LanguageList["ZoomIn"];
				popPartialZoom.Text = PublicClass.LanguageList["PartialZoom"];

				// Y axis starts at 0 to 1 and is widened later by ReadData.
				pltVA.get_YAxis(0).Min = 0;
				pltVA.get_YAxis(0).Span = 1;

				// Resetting the elapsed start time makes each channel's time axis count from
				// construction.
				pltVA.get_Channel(0).ResetElapsedStartTime();
				pltVA.get_Channel(1).ResetElapsedStartTime();
				pltVA.get_Channel(2).ResetElapsedStartTime();

				InitDevice();
				ReadData();
			}
			catch
			{ }
			// The timer runs on the UI thread, so its first tick cannot run before this
			// constructor finishes. It is started even when a step above failed.
			timerReadData.Enabled = true;
		}
		/// <summary>
		/// 讀取介面上資料進行儲存
		/// </summary>
		public CMeasureData GetSaveData()
		{
			// Copies the last displayed readings without querying the device, and names the record
			// with the panel's title.
			CMeasureData md = new CMeasureData();
			md.fVoltage = edtMeasureV.Value;
			md.fCurrent = edtMeasureA.Value;
			md.fPower = edtMeasureW.Value;
			md.sName = panTitle.TitleText;
			return md;
		}
		/// <summary>
		/// 供全部開啟或停止使用
		/// </summary>
		public void SetOnOff(bool bOn)
		{
			// Returns without writing if FbFirst is already set, so it does nothing while another
			// update of the controls is in progress.
			if (FDeviceBaseInformation.iHardwareAddr == 0)
			{
				return;
			}
			if (FbFirst)
			{
				return;
			}
			if (bOn)
			{
				IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP 1");
			}
			else
			{
				IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP 0");
			}
			// The command is sent first; FbFirst then stops the switch's OnChange from sending the
			// same OUTP command a second time.
			FbFirst = true;
			switchOutputOnOff.Active = bOn;
			FbFirst = false;
		}
		/// <summary>
		/// 停止讀取資料
		/// </summary>
		public void CloseForm()
		{
			// Only stops polling; the device output is left as it is.
			timerReadData.Enabled = false;
		}
		#region Event
		private void btnClose_Click(object sender, EventArgs e)
		{
			// The timer is stopped even when the null check below returns early.
			CloseForm();
			try 
			{
				if ((FDeviceBaseInformation == null) || (FMainWindow == null))
				{
					return;
				}
				FMainWindow.DeleteDevice(FDeviceBaseInformation);
			}
			catch
			{ }
		}
		private void btnMore_Click(object sender, EventArgs e)
		{
			try
			{
				// Tag toggles between "0" and "1" and starts at "1". Going to "0" sets height 55,
				// which keeps the 20 px title and the readout row (y 25 plus height 28 ends at 53)
				// but hides the plot at y 61; going to "1" sets height 200.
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
		/// <summary>
		/// Sends the new voltage, waits, then reads back the current limits and current setpoint
		/// and shows them in edtASet.
		/// </summary>
		private void edtVSet_OnChange(object sender, EventArgs e)
		{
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
				string sTemp = edtVSet.Value.ToString();
				// Turns the culture's separator into '.', so 12,5 in a comma-decimal culture is
				// sent as "VOLT 12.5".
				sTemp = sTemp.Replace(PublicClass.DecimalPoint, ".");
				IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "VOLT " + sTemp);
				// Blocks the UI thread for 100 ms before the read-backs.
				System.Threading.Thread.Sleep(100);
				byte[] acBuf = new byte[255];

				Array.Clear(acBuf, 0, acBuf.Length);
				if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MAX", acBuf) == 1)
				{
					sTemp = System.Text.Encoding.Default.GetString(acBuf, 0, 255).Trim('\0');
					sTemp = sTemp.Replace(".", PublicClass.DecimalPoint);
					edtASet.ValueMax = Convert.ToDouble(sTemp);
				}
				Array.Clear(acBuf, 0, acBuf.Length);
				if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR? MIN", acBuf) == 1)
				{
					sTemp = System.Text.Encoding.Default.GetString(acBuf, 0, 255).Trim('\0');
					sTemp = sTemp.Replace(".", PublicClass.DecimalPoint);
					edtASet.ValueMin = Convert.ToDouble(sTemp);
				}
				Array.Clear(acBuf, 0, acBuf.Length);
				if (IteVirtualLayerClass.IteDC_ReadCmd(FDeviceBaseInformation.iHardwareAddr, "CURR?", acBuf) == 1)
				{
					sTemp = System.Text.Encoding.Default.GetString(acBuf, 0, 255).Trim('\0');
					sTemp = sTemp.Replace(".", PublicClass.DecimalPoint);
					// Keeps edtASet_OnChange from writing the value just read back to the device
					// as a CURR command.
					FbFirst = true;
					edtASet.Value = Convert.ToDouble(sTemp);
					FbFirst = false;
				}
			}
			catch
			{ }
		}
		private void edtASet_OnChange(object sender, EventArgs e)
		{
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
				string sTemp = edtASet.Value.ToString();
				sTemp = sTemp.Replace(PublicClass.DecimalPoint, ".");
				IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "CURR " + sTemp);
			}
			catch
			{ }
		}
		private void switchOutputOnOff_OnChange(object sender, EventArgs e)
		{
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
				// Active already holds the new position when OnChange fires, so it picks the
				// command.
				if (switchOutputOnOff.Active)
				{
					IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP 1");
				}
				else
				{
					IteVirtualLayerClass.IteDC_WriteCmd(FDeviceBaseInformation.iHardwareAddr, "OUTP 0");
				}
			}
			catch
			{ }
			
		}
		private void timerReadData_Tick(object sender, EventArgs e)
		{
			try
			{
				// The empty catch keeps a bad reply from escaping the timer event; the next tick
				// polls again.
				ReadData();
			}
			catch
			{ }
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
			// Flips the menu item's check mark and calls the plot toolbar's zoom-box action on
			// every click.
			popPartialZoom.Checked = !popPartialZoom.Checked;
			pltVA.get_ToolBar(0).DoButtonClickZoomBox();
		}
		private void pltVA_OnMouseDown(object sender, AxiPlotLibrary.IiPlotXEvents_OnMouseDownEvent e)
		{
			try 
			{
				// Only button value 2 opens the context menu, at the click position on the plot.
				if (e.button == 2)
				{
					popVoltageMenu.Show(pltVA, e.x, e.y); 
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void PV6500_Resize(object sender, EventArgs e)
		{
			// Keeps the plot 5 px from each side: a width of 906 gives the plot 896 at left 5.
			pltVA.Width = this.Width - 10;
			pltVA.Left = 5;
		}
		#endregion
	}
}
