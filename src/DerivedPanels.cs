using IT9000InterfaceDll;

namespace MulDevice
{
    /// <summary>
    /// Models that take the same commands as PV3100 or PV6000 get that panel under their own name.
    /// </summary>
    public class PV3000 : PV3100
    {
        public PV3000(CMulDeviceBaseInformation md, MulDeviceForm fm) : base(md, fm) { }
    }

    public class PV3200 : PV3100
    {
        public PV3200(CMulDeviceBaseInformation md, MulDeviceForm fm) : base(md, fm) { }
    }

    public class PV6100 : PV6000
    {
        public PV6100(CMulDeviceBaseInformation md, MulDeviceForm fm) : base(md, fm) { }
    }

    public class PV6900 : PV6000
    {
        public PV6900(CMulDeviceBaseInformation md, MulDeviceForm fm) : base(md, fm) { }
    }
}
