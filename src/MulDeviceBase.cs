/*
 * Static lists and lookups are shared process-wide; they start null and must be assigned before
 * being read. Each DeviceControlClass pairs a device's base information with a UserControl.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using IT9000InterfaceDll;


namespace MulDevice
{
    public static class PublicClass
    {
        public static List<CMulDeviceBaseInformation> MulDeviceBaseInformationList =null;
        public static Dictionary<string, string> LanguageList = null;
        public static List<DeviceControlClass> DeviceControlList = null;
        public static string DecimalPoint = ".";
        public static char FsCSV = ',';
     }

    public class DeviceControlClass
    {
        public CMulDeviceBaseInformation DeviceBaseInformation;
        public UserControl obj;
    }
}
