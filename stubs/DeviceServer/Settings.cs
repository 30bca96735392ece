// Stand-in for the middle-machine (中位机) device server: its settings, read from DeviceServer.ini
// beside the program and from the command line (--port N, --ini path).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DeviceServer
{
    public class DeviceSetting
    {
        /// <summary>a plus device type (Common.DevType.type) that takes the plus start sequence 0x203..0x206</summary>
        public byte DevType = (byte)Common.DevType.type.SELNEVEXMini;
        public ushort DevID = 1;
        public int Channels = 8;
        /// <summary>the device's (middle machine's) own IP in the device info; the calibration window leaves out 127.0.0.1</summary>
        public string IP = "127.0.0.1";
        /// <summary>its PLC (Plc.cs) at start: the fixtures' status words and test pressures, and whether it is silent</summary>
        public int[] PlcStatus = new int[0];
        public float[] PlcPressure = new float[0];
        public bool PlcSilent;
        /// <summary>the kind of PLC it reports (a name of Common.Device.PlcType)</summary>
        public Common.Device.PlcType PlcType = Common.Device.PlcType.MiniCell;
    }

    public class Settings
    {
        public int Port = 8001;
        public ushort Version = 2049;
        public string SvrVer = "6.18.90.9(2024.12.03)";
        public string DbUser = "BtsClient";
        public string DbPwd = "BtsClient63";
        public int RtInterval = 1000;
        /// <summary>the server's log folder that "download log" packs (files by their last-write date)</summary>
        public string LogDir = "Log";
        /// <summary>folder of the tests' data files (default Data beside the program)</summary>
        public string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
        /// <summary>instrument stand-ins ([Instruments]): DMM (SCPI) and JY-951 temperature calibrator ports, 0 = not started</summary>
        public int DmmPort;
        public int TempCalibratorPort;
        /// <summary>IGBT fixture (Modbus TCP; the engine connects to 502) and DLB-1000D ammeter ports, 0 = not started</summary>
        public int IgbtToolPort;
        public int DlbPort;
        /// <summary>UDP port of the middle-unit search (the client's Tools > 中位机列表 broadcasts to 9999), 0 = not started</summary>
        public int SearchPort = ZwjSearch.Port;
        public List<DeviceSetting> Devices = new List<DeviceSetting>();

        /// <summary>
        /// Reads the ini ([Server] and one [DeviceN] section per device); a missing file keeps the defaults
        /// with one device.
        /// </summary>
        public static Settings Load(string path)
        {
            var s = new Settings();
            var sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            if (File.Exists(path))
            {
                Dictionary<string, string> cur = null;
                foreach (string raw in File.ReadAllLines(path))
                {
                    string line = raw.Trim();
                    if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
                        continue;
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        cur = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        sections[line.Substring(1, line.Length - 2).Trim()] = cur;
                        continue;
                    }
                    int eq = line.IndexOf('=');
                    if (cur != null && eq > 0)
                        cur[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            Dictionary<string, string> svr;
            if (sections.TryGetValue("Instruments", out svr))
            {
                s.DmmPort = Int(svr, "DmmPort", s.DmmPort);
                s.TempCalibratorPort = Int(svr, "TempCalibratorPort", s.TempCalibratorPort);
                s.IgbtToolPort = Int(svr, "IgbtToolPort", s.IgbtToolPort);
                s.DlbPort = Int(svr, "DlbPort", s.DlbPort);
            }
            if (sections.TryGetValue("Server", out svr))
            {
                s.Port = Int(svr, "Port", s.Port);
                s.Version = (ushort)Int(svr, "Version", s.Version);
                s.RtInterval = Int(svr, "RtInterval", s.RtInterval);
                s.SearchPort = Int(svr, "SearchPort", s.SearchPort);
                string v;
                if (svr.TryGetValue("SvrVer", out v)) s.SvrVer = v;
                if (svr.TryGetValue("DbUser", out v)) s.DbUser = v;
                if (svr.TryGetValue("DbPwd", out v)) s.DbPwd = v;
                if (svr.TryGetValue("LogDir", out v)) s.LogDir = v;
                if (svr.TryGetValue("DataDir", out v) && v.Length > 0) s.DataDir = v;
            }
            for (int i = 1; sections.ContainsKey("Device" + i); i++)
            {
                var sec = sections["Device" + i];
                s.Devices.Add(new DeviceSetting
                {
                    DevType = DevTypeOf(sec),
                    DevID = (ushort)Int(sec, "DevID", i),
                    Channels = Int(sec, "Channels", 8),
                    IP = sec.ContainsKey("IP") ? sec["IP"] : "127.0.0.1",
                    PlcStatus = List(sec, "PlcStatus").Select(v => int.Parse(v, CultureInfo.InvariantCulture)).ToArray(),
                    PlcPressure = List(sec, "PlcPressure").Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray(),
                    PlcSilent = Int(sec, "PlcSilent", 0) != 0,
                    PlcType = sec.ContainsKey("PlcType") ? (Common.Device.PlcType)Enum.Parse(typeof(Common.Device.PlcType), sec["PlcType"]) : Common.Device.PlcType.MiniCell,
                });
            }
            if (s.Devices.Count == 0)
                s.Devices.Add(new DeviceSetting());
            return s;
        }

        /// <summary>
        /// --ini path chooses the settings file (default DeviceServer.ini beside the program), --port N
        /// overrides its port.
        /// </summary>
        public static Settings FromArgs(string[] args)
        {
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceServer.ini");
            int port = -1;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--ini") ini = args[++i];
                else if (args[i] == "--port") port = int.Parse(args[++i], CultureInfo.InvariantCulture);
            }
            var s = Load(ini);
            if (port >= 0)
                s.Port = port;
            return s;
        }

        /// <summary>DevType= a name of Common.DevType.type or its number</summary>
        static byte DevTypeOf(Dictionary<string, string> sec)
        {
            string v;
            if (!sec.TryGetValue("DevType", out v))
                return (byte)Common.DevType.type.SELNEVEXMini;
            return (byte)(Common.DevType.type)Enum.Parse(typeof(Common.DevType.type), v, true);
        }

        /// <summary>a comma separated list (empty when the key is missing)</summary>
        static string[] List(Dictionary<string, string> sec, string key)
        {
            string v;
            return sec.TryGetValue(key, out v) ? v.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries) : new string[0];
        }

        static int Int(Dictionary<string, string> sec, string key, int def)
        {
            string v;
            int n;
            return sec.TryGetValue(key, out v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : def;
        }
    }
}
