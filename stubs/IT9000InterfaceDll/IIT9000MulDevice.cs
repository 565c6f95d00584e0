// Stand-in for the host program's interface assembly (IT9000InterfaceDll.dll): the plug-in
// interface the host loads MulDevice through, and the device description it hands in.
using System.Collections.Generic;
using System.Windows.Forms;

namespace IT9000InterfaceDll
{
    public interface IIT9000MulDevice
    {
        string PlugName { get; }
        string Description { get; }
        string Author { get; }
        string Version { get; }
        Form Initialize(List<CMulDeviceBaseInformation> lst);
        void UpdateUILanguage(string sLanguage);
        void UpdatePlug();
        void DisposePlug();
    }

    public class CMulDeviceBaseInformation
    {
        public string DeviceAliasName = "";
        public string DeviceType = "";
        public int iHardwareAddr;
    }
}
