/*
 * Loads the editor's settings file into a section/key dictionary and copies the known keys into
 * typed fields, with defaults for missing or non-numeric values. Each Save method sets its keys in
 * that dictionary and rewrites the whole file from it. The file also holds constructors and codec
 * entry points for records exchanged with the client. Their Decode methods go through NbtCodec and
 * turn an exception into a 0 result with the message in strError. SetSMB copies a SetSMBSt before
 * it is encoded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace PridaLix
{
    /// <summary>
    /// 初始化配置: the editor's own settings (device type, channel ranges, parameter units,
    /// language) in Config\nbtInitConf.ini beside the exe. A missing file gives the defaults: a
    /// BTS9 device (129), a 5 V / 10 A channel range, base units, Chinese.
    /// </summary>
    public class nbtInitConf
    {
        public class DevTypeCnt
        {
            public int m_devType = 129;
        }

        public class ChlRange
        {
            public int VolValue;
            public int CurValue;
        }

        /// <summary>
        /// This is only the starting path: loadInitCfg replaces it with the path it is given, and
        /// Save writes to whatever it holds.
        /// </summary>
        public string iniFilePath = Path.Combine(Path.Combine(Application.StartupPath, "Config"), "nbtInitConf.ini");
        public DevTypeCnt TypeCnt = new DevTypeCnt();
        public ChlRange valChlRange = new ChlRange();
        public ChlParamUnitVal valParamUnit = new ChlParamUnitVal(0);
        public multLangMng.EnumLangType valLangType = multLangMng.EnumLangType.eLang_Ch;

        private readonly Dictionary<string, Dictionary<string, string>> m_dictIni = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// Null when the section or key is absent; GetInt then uses its default, as it does for a
        /// text such as "5V".
        /// </summary>
        private string Get(string strSection, string strKey)
        {
            Dictionary<string, string> sec;
            string str;
            if (m_dictIni.TryGetValue(strSection, out sec) && sec.TryGetValue(strKey, out str))
                return str;
            return null;
        }

        private int GetInt(string strSection, string strKey, int nDefault)
        {
            int n;
            return int.TryParse(Get(strSection, strKey), out n) ? n : nDefault;
        }

        private void Set(string strSection, string strKey, string strValue)
        {
            Dictionary<string, string> sec;
            if (!m_dictIni.TryGetValue(strSection, out sec))
            {
                sec = new Dictionary<string, string>();
                m_dictIni[strSection] = sec;
            }
            sec[strKey] = strValue;
        }

        public void loadInitCfg(string strPath)
        {
            iniFilePath = strPath;
            m_dictIni.Clear();
            // A missing file leaves the dictionary empty, so every field takes its default.
            if (File.Exists(strPath))
            {
                string strSection = "";
                foreach (string strRaw in File.ReadAllLines(strPath))
                {
                    string strLine = strRaw.Trim();
                    // Keys before any section header go into section ""; a repeated key keeps its
                    // last value.
                    if (strLine.StartsWith("[") && strLine.EndsWith("]"))
                    {
                        strSection = strLine.Substring(1, strLine.Length - 2);
                        continue;
                    }
                    int nPos = strLine.IndexOf('=');
                    // Lines without '=', or with nothing before it, are not kept.
                    if (nPos > 0)
                        Set(strSection, strLine.Substring(0, nPos).Trim(), strLine.Substring(nPos + 1).Trim());
                }
            }
            TypeCnt.m_devType = GetInt("DevType", "Type", 129);
            valChlRange.VolValue = GetInt("ChlRange", "Volt", 5);
            valChlRange.CurValue = GetInt("ChlRange", "Curr", 10);
            valParamUnit.VolUnit = GetInt("ParamUnit", "Volt", 0);
            valParamUnit.CurUnit = GetInt("ParamUnit", "Curr", 0);
            valParamUnit.CapUnit = GetInt("ParamUnit", "Cap", 0);
            valParamUnit.IRUnit = GetInt("ParamUnit", "IR", 0);
            valParamUnit.PowerUnit = GetInt("ParamUnit", "Power", 0);
            valParamUnit.EngUnit = GetInt("ParamUnit", "Eng", 0);
            // Only a stored 1 gives English; every other number gives Chinese, unlike
            // multLangMng.GetLangTypeFromFile, where any nonzero value means English. The number
            // is cut to a byte first, so 257 also reads as English.
            valLangType = langTypeChange((multLangMng.EnumLangType)(byte)GetInt("Language", "Type", 0)) == 1
                ? multLangMng.EnumLangType.eLang_En : multLangMng.EnumLangType.eLang_Ch;
        }

        private void Save()
        {
            // Creates the Config folder if needed. The file is rebuilt from the dictionary alone,
            // so lines not kept on load are lost. Called before loadInitCfg, it writes only the
            // keys set since then.
            Directory.CreateDirectory(Path.GetDirectoryName(iniFilePath));
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, Dictionary<string, string>> sec in m_dictIni)
            {
                lines.Add("[" + sec.Key + "]");
                foreach (KeyValuePair<string, string> kv in sec.Value)
                    lines.Add(kv.Key + "=" + kv.Value);
            }
            File.WriteAllLines(iniFilePath, lines.ToArray());
        }

        public void SaveDevType(int nType)
        {
            TypeCnt.m_devType = nType;
            Set("DevType", "Type", nType.ToString());
            Save();
        }

        /// <summary>nCount: how many of the values (volt, curr) are written</summary>
        public void SaveChlRangeCfg(int nCount, ChlRange range)
        {
            // nCount 1 writes only the voltage.
            Set("ChlRange", "Volt", range.VolValue.ToString());
            if (nCount > 1)
                Set("ChlRange", "Curr", range.CurValue.ToString());
            Save();
        }

        /// <summary>nCount: how many of the units (volt, curr, cap, IR, power, energy) are written</summary>
        public void SaveChlParamUnitCfg(int nCount, ChlParamUnitVal unit)
        {
            int[] values = { unit.VolUnit, unit.CurUnit, unit.CapUnit, unit.IRUnit, unit.PowerUnit, unit.EngUnit };
            string[] keys = { "Volt", "Curr", "Cap", "IR", "Power", "Eng" };
            // nCount 3 writes Volt, Curr and Cap, and counts above 6 stop at 6. A count of 0 or
            // less writes no unit, but the file is still rewritten.
            for (int i = 0; i < Math.Min(nCount, values.Length); i++)
                Set("ParamUnit", keys[i], values[i].ToString());
            Save();
        }

        public void SaveLangTypeCfg()
        {
            // Stores valLangType as 0 or 1, the codes loadInitCfg reads back.
            Set("Language", "Type", langTypeChange(valLangType).ToString());
            Save();
        }

        /// <summary>the stored language code: 0 Chinese, 1 English</summary>
        public int langTypeChange(multLangMng.EnumLangType eLang)
        {
            return eLang == multLangMng.EnumLangType.eLang_En ? 1 : 0;
        }
    }

    public partial class ChlParamUnitVal
    {
        public ChlParamUnitVal() { }
        public ChlParamUnitVal(int n) { }
    }

    // The channel, unit and test records the client hands over in its shared memory. They are
    // read and written with NbtCodec, as the client writes them from the same classes.
    public partial class ChlInfo
    {
        /// <summary>
        /// All six parts start switched on.
        /// </summary>
        private bool[] m_bEncodeMask = { true, true, true, true, true, true };

        public ChlInfo() : this(0) { }
        public ChlInfo(int n)
        {
            m_ChlRng = new RangeInfo();
            m_barcode = new ChlBarcode(0);
            m_RTDATAS = new RTDATAS();
            m_TestInfo = new TestInfo();
            m_StepTS = new StepInfoTS(0);
        }

        /// <summary>which of the six parts Encode writes: ids, range, barcode, real-time data, steps, test info</summary>
        public void SetEncodeMask(bool bIds, bool bRange, bool bBarcode, bool bRTData, bool bSteps, bool bTestInfo)
        {
            m_bEncodeMask = new bool[] { bIds, bRange, bBarcode, bRTData, bSteps, bTestInfo };
        }

        public int Encode(ref byte[] buf, int nLen, ref string strError, bool bCompress)
        {
            // The bytes are built in memory first, so nothing reaches buf when the result is
            // longer than nLen; in that case 0 comes back with an error.
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryWriter w = new BinaryWriter(ms);
                // Writes the step table (mask index 4) and then the test info (mask index 5) when
                // their flags are set.
                if (m_bEncodeMask[4])
                    m_StepTS.Encode(w, false, ref strError);
                if (m_bEncodeMask[5])
                    m_TestInfo.Encode(w, ref strError);
                if (ms.Length > nLen)
                {
                    strError = "buffer too small";
                    return 0;
                }
                ms.ToArray().CopyTo(buf, 0);
                return (int)ms.Length;
            }
        }

        public int Decode(byte[] buf, int nLen, ref string strError, bool bCompress)
        {
            try
            {
                // Reads at most nLen bytes and never past the end of buf; an exception gives 0
                // with its message in strError.
                return NbtCodec.Decode(this, new BinaryReader(new MemoryStream(buf, 0, Math.Min(nLen, buf.Length))));
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return 0;
            }
        }
    }

    public partial class UNIT_INFO
    {
        public unsafe uint Decode(byte* pData, int nLen, ref string strError, bool bCompress)
        {
            // The nLen bytes at pData are copied into a managed array first, so the pointer must
            // cover that many bytes.
            byte[] buf = new byte[nLen];
            System.Runtime.InteropServices.Marshal.Copy((IntPtr)pData, buf, 0, nLen);
            try
            {
                return (uint)NbtCodec.Decode(this, new BinaryReader(new MemoryStream(buf)));
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return 0;
            }
        }
    }

    public partial class DeviceInfo
    {
        public int Decode(byte[] buf, int nLen, ref string strError)
        {
            try
            {
                return NbtCodec.Decode(this, new BinaryReader(new MemoryStream(buf, 0, Math.Min(nLen, buf.Length))));
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                return 0;
            }
        }
    }

    public partial class TestAssitData
    {
        public int Decode(BinaryReader r, ref string strError)
        {
            try { return NbtCodec.Decode(this, r); }
            catch (Exception ex) { strError = ex.Message; return 0; }
        }
    }

    public partial class SIMBuf
    {
        public int Decode(BinaryReader r, ref string strError)
        {
            try { return NbtCodec.Decode(this, r); }
            catch (Exception ex) { strError = ex.Message; return 0; }
        }
    }

    public partial class Chl
    {
        public Chl() { }
        public Chl(int n) { }
    }

    public partial class ChlBarcode
    {
        public ChlBarcode() : this(0) { }
        public ChlBarcode(int n)
        {
            // The barcode arrays start empty rather than null.
            m_vcbtBarcode = new byte[0];
            m_vcbtBarcodePallet = new byte[0];
        }
    }

    /// <summary>
    /// the SetSMB block of the step image: the action address, byte count, read/write kind and
    /// the IDs of the value to write and the value to read back and compare
    /// </summary>
    public class SetSMB
    {
        public byte btReadWrite;
        public byte btActionAddr;
        public byte btActionBytes;
        public byte btRes;
        public uint dwWriteVarID;
        public uint dwVerifyVarID;
        public uint dwReadbackID;

        public void TransToSMB(ref SetSMBSt st)
        {
            btReadWrite = st.btReadWrite;
            btActionAddr = st.btActionAddr;
            btActionBytes = st.btActionBytes;
            dwWriteVarID = st.dwWriteVarID;
            // The verify ID is kept only when read-verify is on; otherwise 0 goes into the block.
            // btRes is left as it was.
            dwVerifyVarID = st.bReadVerify ? st.dwVerifyVarID : 0;
            dwReadbackID = st.dwReadbackID;
        }

        public int Encode(BinaryWriter w, ref string strError)
        {
            return NbtCodec.Encode(this, w);
        }
    }
}
