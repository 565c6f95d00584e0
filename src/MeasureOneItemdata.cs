/*
 * Plain data containers with public fields and no methods: one holds a single channel's readings
 * and on/off state, one pairs a device name with two double values, and one groups maximum,
 * minimum and present or set values for each quantity.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using IT9000InterfaceDll;

namespace MulDevice
{
    /// <summary>
    /// 量測的值
    /// </summary>
    public class CMeasureData
    {
        /// <summary>
        /// Starts as an empty string rather than null, so it can be read before assignment; every
        /// numeric field starts at zero.
        /// </summary>
        public string sName = "";
        public Double fVoltage;
        public Double fCurrent;
        public Double fPower;
        public Double fResistance;
        public Double fCapability;
        public Double fSoc;
        public Double fSocVoltage;
        public Double fWh;
        public long iQuesStatus64;
        public ushort iOperStatus;
        public bool bOnOff;
        //iChannelNumber通道号码
        public int iChannelNumber;
    }
    /// <summary>
    /// 电源保存设置值
    /// </summary>
    public class CSaveSetParamter
    {
        public string sDeviceName = "";
        public double fV;
        public double fA;

    }

    public class CMaxMinValue
    {
        /// <summary>
        /// Each line groups a maximum, a minimum and a present value for one quantity.
        /// </summary>
        public double fMaxVoltage, fMinVoltage, fVoltage;
        public double fMaxCurrent, fMinCurrent, fCurrent;
        public double fMaxPower, fMinPower, fPower;
        public double fMaxRes, fMinRes, fRes;

        public double fPowerMaxVoltage, fPowerMinVoltage, fPowerSetVoltage;
        public double fPowerMaxCurrent, fPowerMinCurrent, fPowerSetCurrent;

        public double fSetMaxHighCurrent, fSetMinHighCurrent, fSetHighCurrent;
        public double fSetPowerMaxCurrent, fSetPowerMinCurrent, fSetPowerCurrent;
    }

}
