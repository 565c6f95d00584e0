/*
 * Wraps a multi-device form for a host through IIT9000MulDevice: Initialize builds the form from
 * the device list and keeps it, and later language and dispose calls go through to it. Before a
 * successful Initialize, those calls do nothing.
 */
namespace MulDevice
{
  using IT9000InterfaceDll;
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;

  public class MulDevice : IIT9000MulDevice
  {
    /// <summary>
    /// Null until Initialize succeeds.
    /// </summary>
    private MulDeviceForm FForm;      

    public string PlugName
    {
      get
      {
        return "MulDeviceForm";
      }
    }

    public string Description
    {
      get
      {
        return "1;MulDevice;0;MulDeviceForm";
      }
    }

    public string Author
    {
      get
      {
        return "Zenrorix";
      }
    }

    public string Version
    {
      get
      {
        return "V1.0";
      }
    }

    public Form Initialize(List<CMulDeviceBaseInformation> lst)
    {
      try
      {
        this.FForm = new MulDeviceForm(lst);
        return FForm;
      }
      catch (System.Exception ex)
      {
        // If the form's constructor throws, the message is shown, null goes back to the host, and
        // FForm keeps its earlier value.
        MessageBox.Show(ex.Message);
        return null;
      }
    }
    public void UpdateUILanguage(string sLanguage)
    {
      if (this.FForm == null)
        return;
      FForm.UpdateUILanguage(sLanguage);
    }

    public void UpdatePlug()
    {
    }

    public void DisposePlug()
    {
      if (this.FForm == null)
        return;
      // FForm stays set after closing.
      this.FForm.CloseForm();      
    }
  }
}
