// Example host: does the host program's part of loading the MulDevice plug-in and no more.
// Each argument is one instrument, TYPE:ALIAS:ADDRESS, e.g. PV3100:Supply1:1 PV6000:Bidir:2
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IT9000InterfaceDll;

namespace MulDeviceHost
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            List<CMulDeviceBaseInformation> lst = new List<CMulDeviceBaseInformation>();
            foreach (string arg in args)
            {
                string[] sl = arg.Split(':');
                lst.Add(new CMulDeviceBaseInformation { DeviceType = sl[0], DeviceAliasName = sl[1], iHardwareAddr = Convert.ToInt32(sl[2]) });
            }
            IIT9000MulDevice plug = new MulDevice.MulDevice();
            Form fm = plug.Initialize(lst);
            if (fm == null)
                return;
            plug.UpdateUILanguage("English");
            Application.Run(fm);
            plug.DisposePlug();
        }
    }
}
