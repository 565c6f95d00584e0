// Stand-in for the host's link to the instruments (IteVirtualLayerClass in IT9000InterfaceDll.dll).
// No instrument can be reached here, so each hardware address is a plain simulated instrument: it
// keeps the SCPI settings it is sent, per channel ("CHAN n;:" prefix) and per side (source or
// load), and answers the queries from them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace IT9000InterfaceDll
{
    public static class IteVirtualLayerClass
    {
        /// <summary>Fixed limits of the simulated instrument: { MIN, MAX } per quantity.</summary>
        private static readonly Dictionary<string, double[]> Limits = new Dictionary<string, double[]>
        {
            { "VOLT", new[] { 0.0, 80.0 } },
            { "CURR", new[] { 0.0, 10.0 } },
            { "RES", new[] { 0.0, 1000.0 } },
            { "POW", new[] { 0.0, 800.0 } },
        };
        private static readonly Dictionary<string, string> FuncNames = new Dictionary<string, string>
        {
            { "VOLT", "VOLTAGE" }, { "CURR", "CURRENT" }, { "RES", "RESISTANCE" }, { "POW", "POWER" },
        };

        private class Side
        {
            public Dictionary<string, double> Set = new Dictionary<string, double> { { "VOLT", 0 }, { "CURR", 0 }, { "RES", 0 }, { "POW", 0 } };
            public string Func = "VOLT";
            public bool On;
        }

        private class Channel
        {
            public Side Source = new Side();
            public Side Load = new Side();
            public bool IsLoad;
        }

        private static readonly Dictionary<string, Channel> Channels = new Dictionary<string, Channel>();

        /// <summary>Sends a command; 1 when the instrument accepts it, 0 otherwise.</summary>
        public static int IteDC_WriteCmd(int iAddr, string sCommand)
        {
            string sAnswer;
            return Execute(iAddr, sCommand, out sAnswer) ? 1 : 0;
        }

        /// <summary>Sends a query; 1 with the reply text in buf, 0 with buf empty.</summary>
        public static int IteDC_ReadCmd(int iAddr, string sCommand, byte[] buf)
        {
            Array.Clear(buf, 0, buf.Length);
            string sAnswer;
            if (!Execute(iAddr, sCommand, out sAnswer) || sAnswer == null)
                return 0;
            byte[] b = Encoding.ASCII.GetBytes(sAnswer);
            Array.Copy(b, buf, Math.Min(b.Length, buf.Length));
            return 1;
        }

        private static string Format(double f)
        {
            return f.ToString("0.######", CultureInfo.InvariantCulture);
        }

        private static bool Execute(int iAddr, string sCommand, out string sAnswer)
        {
            sAnswer = null;
            string cmd = sCommand.Trim().ToUpperInvariant();
            string sChannel = "1";
            if (cmd.StartsWith("CHAN "))
            {
                int end = cmd.IndexOf(";:");
                if (end < 0)
                    return false;
                sChannel = cmd.Substring(5, end - 5).Trim();
                cmd = cmd.Substring(end + 2);
            }
            string[] parts = cmd.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                return false;
            string head = parts[0];
            string arg = parts.Length > 1 ? parts[1].Trim() : "";
            lock (Channels)
            {
                Channel ch;
                // Any address and channel is accepted: an unknown one gets a new channel with zero
                // setpoints, both sides off and source mode, so no call fails for want of a
                // connected instrument.
                if (!Channels.TryGetValue(iAddr + ":" + sChannel, out ch))
                    Channels[iAddr + ":" + sChannel] = ch = new Channel();
                Side side = ch.IsLoad ? ch.Load : ch.Source;
                double v = side.On ? side.Set["VOLT"] : 0;
                double a = side.On ? side.Set["CURR"] : 0;
                switch (head)
                {
                    // Accepted but does nothing; no remote or local state is kept.
                    case "SYST:REM":
                        return true;
                    case "OUTP":
                    case "INP":
                        if (arg != "0" && arg != "1" && arg != "ON" && arg != "OFF")
                            return false;
                        (head == "OUTP" ? ch.Source : ch.Load).On = arg == "1" || arg == "ON";
                        return true;
                    case "OUTP?":
                        sAnswer = ch.Source.On ? "1" : "0";
                        return true;
                    case "INP?":
                        sAnswer = ch.Load.On ? "1" : "0";
                        return true;
                    case "VOLT":
                    case "CURR":
                    case "RES":
                    case "POW":
                        double f;
                        if (!double.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
                            return false;
                        side.Set[head] = f;
                        return true;
                    case "VOLT?":
                    case "CURR?":
                    case "RES?":
                    case "POW?":
                        string q = head.TrimEnd('?');
                        if (arg == "MAX")
                            sAnswer = Format(Limits[q][1]);
                        else if (arg == "MIN")
                            sAnswer = Format(Limits[q][0]);
                        else if (arg == "")
                            sAnswer = Format(side.Set[q]);
                        return sAnswer != null;
                    case "FUNC":
                        if (!FuncNames.ContainsKey(arg))
                            return false;
                        side.Func = arg;
                        return true;
                    case "FUNC?":
                        sAnswer = FuncNames[side.Func];
                        return true;
                    case "SYST:FUNC":
                        if (arg != "SOUR" && arg != "LOAD")
                            return false;
                        ch.IsLoad = arg == "LOAD";
                        return true;
                    case "SYST:FUNC?":
                        sAnswer = ch.IsLoad ? "LOAD" : "SOURCE";
                        return true;
                    // Nothing is measured here, unlike a real instrument. With the active side on,
                    // the answer is its voltage and current setpoints and their product; for
                    // example, 12 and 2 give "12,2,24". With the side off, all three are 0.
                    case "FETC?":
                        sAnswer = Format(v) + "," + Format(a) + "," + Format(v * a);
                        return true;
                    case "FETCH:VOLT?":
                        sAnswer = Format(v);
                        return true;
                    case "FETCH:CURR?":
                        sAnswer = Format(a);
                        return true;
                    case "FETCH:POW?":
                        sAnswer = Format(v * a);
                        return true;
                    // This always answers 0 here, so no questionable condition is ever reported.
                    case "STAT:QUES:COND?":
                        sAnswer = "0";
                        return true;
                    case "STAT:OPER:COND?":
                        sAnswer = side.On ? "64" : "0";
                        return true;
                }
            }
            return false;
        }
    }
}
