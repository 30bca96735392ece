/*
 * Holds the data objects the line passes around for chamber environment logging, tray and cell
 * verification, resending, dQ/dV step analysis and internal-resistance result tables. CoolFixData
 * and PlcMiniCellFixCoolData each tie a tray position to a list of timestamped samples, and
 * MesCoolData carries the same kind of readings as plain strings. dQdVParam derives a slope from
 * two sampled capacity and voltage points, and dQdVData keys those points by a uint index. DcrType
 * is both one row of resistance results and, through its static helpers, the column schema: one
 * enum value picks a header, a unit label, a width, a formatted cell value and the parser that
 * writes a cell back.
 */
using System;
using System.Collections.Generic;
using Common;
using Newtonsoft.Json;

namespace AutoLine
{
    //恒温恒湿箱控制新增初始化温度
    public class CoolFixData
    {
        private int _fixID;
        /// <summary>
        /// 托盘位置
        /// </summary>
        public int FixID
        {
            get { return _fixID; }
            set { _fixID = value; }
        }

        /// <summary>
        /// 温湿度数据
        /// </summary>
        public List<CoolData> ListCoolData
        {
            get { return _listCoolData; }
            set { _listCoolData = value; }
        }

        /// <summary>
        /// 条码
        /// </summary>
        public List<string> ListBarcode
        {
            get { return _listBarcode; }
            set { _listBarcode = value; }
        }

        /// <summary>
        /// Takes the Time of element 0, which is the earliest sample only if samples were appended
        /// in time order; an empty list gives DateTime.MinValue instead of an index exception.
        /// </summary>
        public DateTime FirstTime
        {
            get
            {
                if (_listCoolData.Count > 0)
                {
                    return _listCoolData[0].Time;
                }

                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Both lists start empty rather than null, so FirstTime and callers can read Count on a
        /// new instance without a null check.
        /// </summary>
        private List<CoolData> _listCoolData = new List<CoolData>();
        private List<string> _listBarcode = new List<string>();
    }
    
    /// <summary>保存环境数据</summary>
    public class CoolData
    {
        /// <summary>数据时间</summary>
        public DateTime Time { get; set; }
        /// <summary>压力</summary>
        public int Press { get; set; }
        /// <summary>进风口温度</summary>
        public int TempIn { get; set; }
        /// <summary>出风口温度</summary>
        public int TempOut1 { get; set; }
        /// <summary>出风口温度</summary>
        public int TempOut2 { get; set; }

    }
    
    /// <summary>MES 温湿度</summary>
    public class MesCoolData
    {
        /// <summary>托盘</summary>
        public string strBarcode { get; set; }

        /// <summary>压力</summary>
        public string CoolPress { get; set; }

        /// <summary>温度</summary>
        public string CoolTemp { get; set; }

        /// <summary> 柜子ID </summary>
        public string ChannelID { get; set; }

        /// <summary> 托盘位置、</summary>
        public string FixtureID { get; set; }

        /// <summary>开始时间</summary>
        public string CoolTime { get; set; }

        /// <summary>结束时间</summary>
        public string EndTime { get; set; }
    }

    [Serializable]
    public class TrayCodeWndData
    {
     
        /// <summary>
        /// Starts both codes as empty strings so neither property is null on a fresh instance.
        /// </summary>
        public TrayCodeWndData()
        {
            PostCode = string.Empty;
            TrayCode = string.Empty;
        }

        #region 属性


        [IniConventionalAttributes]
        public string PostCode { get; set; }
        [IniConventionalAttributes]
        public string TrayCode { get; set; }


        /// <summary>
        /// Wraps the public CellVerify field, so the property and the field always refer to the
        /// same CellVerifyData object and assigning either replaces it for both.
        /// </summary>
        [IniSpecialAttributes]
        public CellVerifyData configCellVerify
        {
            get { return CellVerify; }
            set { CellVerify = value; }
        }

        #endregion

        public CellVerifyData CellVerify = new CellVerifyData();
    }

    [Serializable]
    public class CellVerifyData
    {
        /// <summary>
        /// With these defaults an unconfigured instance has verification off and no cell or tray
        /// code to compare against.
        /// </summary>
        public CellVerifyData()
        {
            CellNum = string.Empty;
            Verify = string.Empty;
            IsVerify = false;
        }

        #region 属性

        /// <summary>
        /// 电芯编码
        /// </summary>
        [IniConventionalAttributes]
        public string CellNum { get; set; }

        /// <summary>
        /// 托盘码
        /// </summary>
        [IniConventionalAttributes]
        public string Verify { get; set; }

        /// <summary>
        /// 是否校验
        /// </summary>
        [IniConventionalAttributes]
        public bool IsVerify { get; set; }
        #endregion
    }

    /// <summary>
    /// 重发信息
    /// </summary>
    public class ResendInfo
    {
        /// <summary>
        /// Every string starts empty and BarcodeSrc starts at 0, so a default instance is not
        /// resending and takes barcodes from source 0.
        /// </summary>
        public ResendInfo()
        {
            IsRensend = false;
            BarcodePath = string.Empty;
            StepPath = string.Empty;
            TestName = string.Empty;
            BarcodeSrc = 0;
        }

        public bool IsRensend { get; set; }

        public string BarcodePath { get; set; }

        public string StepPath { get; set; }

        public string TestName { get; set; }
        /// <summary>
        /// 0 扫码枪， 1 MES
        /// </summary>
        public int BarcodeSrc { get; set; }
    }

    /// <summary>
    /// Holds two sampled points of one channel, each with a time, a capacity and a voltage. dV, dQ
    /// and dT take the absolute difference, so the order in which the two points were stored does
    /// not change them.
    /// </summary>
    public class dQdVParam
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public ushort DevID { get; set; }

        /// <summary>
        /// 对应柜子上设备的机箱ID
        /// </summary>
        public byte UnitID { get; set; }

        /// <summary>
        /// 柜子上设备的通道号
        /// </summary>
        public int ChlID { get; set; }

        /// <summary>
        /// 第一段时间
        /// </summary>
        public int T1 { get; set; }

        /// <summary>
        /// 第二段时间
        /// </summary>
        public int T2 { get; set; }

        /// <summary>
        /// 第一段量
        /// </summary>
        public double Q1 { get; set; }

        /// <summary>
        /// 第二段量
        /// </summary>
        public double Q2 { get; set; }

        /// <summary>
        /// 第一段电压
        /// </summary>
        public double V1 { get; set; }

        /// <summary>
        /// 第二段电压
        /// </summary>
        public double V2 { get; set; }

        /// <summary>
        /// V2与V1差值
        /// </summary>
        public double dV => Math.Abs(V2 - V1);
        /// <summary>
        /// Q2与Q1差值
        /// </summary>
        public double dQ => Math.Abs(Q2 - Q1);
        /// <summary>
        /// T2与T1差值
        /// </summary>
        public int dT => Math.Abs(T2 - T1);  //时间差

        /// <summary>
        /// Slope of capacity against voltage between the two points. Example: Q1 = 100, Q2 = 130,
        /// V1 = 3.40, V2 = 3.46 gives dQ = 30, dV = 0.06 and dQdV = 500. When both differences are
        /// 0 the division is 0/0, which is NaN, and 0 is returned; a nonzero dQ over a zero dV
        /// gives infinity, which is not NaN and is returned as is.
        /// </summary>
        public double dQdV
        {
            get
            {
                var b = double.IsNaN(dQ / dV);
                if (b) { return 0; }
                else { return dQ / dV; }
            }
        }

        public dQdVParam()
        {
        }

    }


    /// <summary>
    /// Summary of a dQ/dV analysis: peak slopes and their voltages for the early, middle and late
    /// charge phases, two area differences, the judging step text, and the two-point data in
    /// dicChlDQDV keyed by a uint index.
    /// </summary>
    public class dQdVData
    {
        /// <summary>
        /// 充电前期斜率最大对应的电压点
        /// </summary>
        public double dDQDVStartV { get; set; }

        /// <summary>
        /// 充电前期斜率最大
        /// </summary>
        public double dDQDVStart { get; set; }

        /// <summary>
        /// 充电中期斜率最大对应的电压点
        /// </summary>
        public double dDQDVMaxV { get; set; }

        /// <summary>
        /// 充电中期斜率最大
        /// </summary>
        public double dDQDVMax { get; set; }

        /// <summary>
        /// 充电后期斜率最大对应的电压点
        /// </summary>
        public double dDQDVEndV { get; set; }

        /// <summary>
        /// 充电后期斜率最大
        /// </summary>
        public double dDQDVEnd { get; set; }
        /// <summary>
        /// 两个meta 区间内容量之差
        /// </summary>
        public double dAreaDQDV1 { get; set; }

        /// <summary>
        /// 两个meta 区间内容量之差
        /// </summary>
        public double dAreaDQDV2 { get; set; }

        /// <summary>
        /// 判定工步 包含<ResBatDQDVDistinguise_DTCHECK>
        /// </summary>
        public string DTCHECK { get; set; }

        /// <summary>
        /// 每个方的NDQDV工步数据
        /// </summary>
        public Dictionary<uint, dQdVParam> dicChlDQDV = new Dictionary<uint, dQdVParam>();
    }


    /// <summary>
    /// One sampled point of a test step, with the same time, capacity and voltage quantities that
    /// dQdVParam holds in pairs.
    /// </summary>
    public class QVParam
    {
        /// <summary>
        /// 工步序号
        /// </summary>
        public uint StepID { get; set; }

        /// <summary>
        /// 测试时间，单位秒
        /// </summary>
        public int TestTime { get; set; }

        /// <summary>
        /// 容量
        /// </summary>
        public double Cap { get; set; }

        /// <summary>
        /// 当前电压
        /// </summary>
        public double Vol { get; set; }
    }


    /// <summary>小柜子温湿度数据</summary>
    public class PlcMiniCellFixCoolData
    {
        /// <summary>
        /// Same layout as CoolFixData, except that each sample holds a list of temperatures instead
        /// of fixed inlet and outlet readings, and there is no barcode list or FirstTime helper.
        /// </summary>
        private int _fixID;
        /// <summary>
        /// 托盘位置
        /// </summary>
        public int FixID
        {
            get { return _fixID; }
            set { _fixID = value; }
        }

        /// <summary>
        /// 温湿度数据
        /// </summary>
        public List<MiniCellCoolData> ListCoolData
        {
            get { return _listCoolData; }
            set { _listCoolData = value; }
        }

        private List<MiniCellCoolData> _listCoolData = new List<MiniCellCoolData>();
    }

    /// <summary>保存环境数据</summary>
    public class MiniCellCoolData
    {
        /// <summary>数据时间</summary>
        public DateTime Time { get; set; }
        /// <summary>压力</summary>
        public int Press { get; set; }

        /// <summary>
        /// 格子和对应温度
        /// </summary>
        public List<int> ListFloorTemp
        {
            get { return _listFloorTemp; }
            set { _listFloorTemp = value; }
        }

        /// <summary> 温度格子数据 </summary>
        public List<int> _listFloorTemp = new List<int>();//List[4层 对应格子温度]
    }

    /// <summary>
    /// An instance is one row of resistance-test results, and the static members describe the table
    /// columns. Every static helper switches on Type, so a new column needs an enum value plus a
    /// case in ColText, ColTextUnit, ColWidth, GetValue and SetValue, and in StrToType if its
    /// header comes from a resource string.
    /// </summary>
    public class DcrType
    {
        /// <summary>
        /// undefine is the fallback for unrecognised headers; it maps to an empty header, width 80,
        /// an empty cell value, and SetValue ignores it.
        /// </summary>
        public enum Type
        {
            undefine,
            Chl, //通道序号
            Barcode, //通道绑定电芯条码
            V0,
            V1,
            V2,
            I,
            DCIR,
            Capacity, //通道容量
            CellInfo, //电芯信息
        }

        /// <summary>
        /// 内阻柜数据
        /// </summary>
        private static DcrType.Type[] _WxJtDcirStatus =
            {
                DcrType.Type.Chl,
                DcrType.Type.Barcode,
                DcrType.Type.V0,
                DcrType.Type.V1,
                DcrType.Type.V2,
                DcrType.Type.I,
                DcrType.Type.DCIR,
                DcrType.Type.Capacity
            };

        /// <summary>
        /// Default column order for resistance-cabinet data: every value except undefine and
        /// CellInfo. The getter returns the shared static array itself, so changing an element
        /// changes the order for every caller.
        /// </summary>
        public static DcrType.Type[] WxJtDcirStatus
        {
            get { return _WxJtDcirStatus; }
        }

        /// <summary>
        /// Numbers start at 0 and strings at empty, so GetValue can format a fresh row without null
        /// checks.
        /// </summary>
        public DcrType()
        {
            Chl = 0;
            Barcode = string.Empty;
            V0 = 0;
            V1 = 0;
            V2 = 0;
            I = 0;
            DCIR = 0;
            Capacity = 0;
            CellInfo = string.Empty;
        }

        /// <summary>
        /// 通道序号
        /// </summary>
        public int Chl { get; set; }

        /// <summary>
        /// 电芯条码
        /// </summary>
        public string Barcode { get; set; }

        public double V0 { get; set; }

        public double V1 { get; set; }

        public double V2 { get; set; }

        public double I { get; set; }

        public double DCIR { get; set; }

        public double Capacity { get; set; }

        public string CellInfo { get; set; }

        /// <summary>
        /// Member-by-member copy; every member is a value type or an immutable string, so later
        /// changes to the clone do not reach the original.
        /// </summary>
        public DcrType Clone()
        {
            var dr = new DcrType();
            dr.Chl = this.Chl;
            dr.Barcode = this.Barcode;
            dr.V0 = this.V0;
            dr.V1 = this.V1;
            dr.V2 = this.V2;
            dr.I = this.I;
            dr.DCIR = this.DCIR;
            dr.Capacity = this.Capacity;
            dr.CellInfo = this.CellInfo;
            return dr;
        }

        /// <summary>
        /// Header text without units: Chl, Barcode and CellInfo headers come from localized
        /// resources, measurement columns use the enum name, and undefine gives an empty string.
        /// StrToType reads these same texts back.
        /// </summary>
        public static string ColText(DcrType.Type t)
        {
            var str = string.Empty;
            switch (t)
            {
                case DcrType.Type.Chl:
                    str = Common.Resource.Resource.chlID;
                    break;
                case DcrType.Type.Barcode:
                    str = Common.Resource.Resource.batteryBarcode;
                    break;
                case DcrType.Type.V0:
                    str = t.ToString();
                    break;
                case DcrType.Type.V1:
                    str = t.ToString();
                    break;
                case DcrType.Type.V2:
                    str = t.ToString();
                    break;
                case DcrType.Type.I:
                    str = t.ToString();
                    break;
                case DcrType.Type.DCIR:
                    str = t.ToString();
                    break;
                case DcrType.Type.Capacity:
                    str = t.ToString();
                    break;
                case DcrType.Type.CellInfo:
                    str = Common.Resource.Resource.CellInfo;
                    break;
            }
            return str;
        }

        /// <summary>
        /// Like ColText, but measurement headers carry a unit suffix, so V0 becomes "V0(mV)" and
        /// DCIR becomes "DCIR(mΩ)". StrToType does not recognise these suffixed forms: "V0(mV)"
        /// fails the enum parse and yields undefine.
        /// </summary>
        public static string ColTextUnit(DcrType.Type t)
        {
            var str = string.Empty;
            switch (t)
            {
                case DcrType.Type.Chl:
                    str = Common.Resource.Resource.chlID;
                    break;
                case DcrType.Type.Barcode:
                    str = Common.Resource.Resource.batteryBarcode;
                    break;
                case DcrType.Type.V0:
                    str = string.Format("{0}(mV)", t.ToString());
                    break;
                case DcrType.Type.V1:
                    str = string.Format("{0}(mV)", t.ToString());
                    break;
                case DcrType.Type.V2:
                    str = string.Format("{0}(mV)", t.ToString());
                    break;
                case DcrType.Type.I:
                    str = string.Format("{0}(mA)", t.ToString());
                    break;
                case DcrType.Type.DCIR:
                    str = string.Format("{0}(mΩ)", t.ToString());
                    break;
                case DcrType.Type.Capacity:
                    str = string.Format("{0}(mAh)", t.ToString());
                    break;
                case DcrType.Type.CellInfo:
                    str = Common.Resource.Resource.CellInfo;
                    break;
            }
            return str;
        }

        /// <summary>
        /// Inverse of ColText. The resource headers are checked first with ordinal, case-sensitive
        /// Equals, and only then is the text parsed as an enum name.
        /// </summary>
        public static DcrType.Type StrToType(string str)
        {
            var t = DcrType.Type.undefine;
            if (str.Equals(Common.Resource.Resource.chlID))
            {
                t = Type.Chl;
            }
            else if (str.Equals(Common.Resource.Resource.batteryBarcode))
            {
                t = Type.Barcode;
            }
            else if (str.Equals(Common.Resource.Resource.CellInfo))
            {
                t = Type.CellInfo;
            }
            else if (!Enum.TryParse(str, out t))
            {
                // Enum.TryParse is case-sensitive here and also accepts integer text, so "3" gives
                // V0 and "v0" gives undefine; any integer succeeds, even one with no named member.
                // A failed parse already leaves undefine, and this line sets it explicitly.
                t = Type.undefine;
            }
            return t;
        }

        /// <summary>
        /// Column widths: 120 for Barcode, DCIR and Capacity, 80 for every other value, with
        /// undefine taking the initial default.
        /// </summary>
        public static int ColWidth(DcrType.Type t)
        {
            var w = 80;
            switch (t)
            {
                case DcrType.Type.Chl:
                    w = 80;
                    break;
                case DcrType.Type.Barcode:
                    w = 120;
                    break;
                case DcrType.Type.V0:
                    w = 80;
                    break;
                case DcrType.Type.V1:
                    w = 80;
                    break;
                case DcrType.Type.V2:
                    w = 80;
                    break;
                case DcrType.Type.I:
                    w = 80;
                    break;
                case DcrType.Type.DCIR:
                    w = 120;
                    break;
                case DcrType.Type.Capacity:
                    w = 120;
                    break;
                case DcrType.Type.CellInfo:
                    w = 80;
                    break;
            }
            return w;
        }

        /// <summary>
        /// Formats one cell of a row. Numbers use default ToString in the current culture, except
        /// DCIR, which is fixed to five decimals (0.0123 becomes "0.01230"); undefine returns an
        /// empty string.
        /// </summary>
        public static string GetValue(DcrType.Type t, DcrType dcr)
        {
            var str = string.Empty;
            switch (t)
            {
                case DcrType.Type.Chl:
                    str = dcr.Chl.ToString();
                    break;
                case DcrType.Type.Barcode:
                    str = dcr.Barcode;
                    break;
                case DcrType.Type.V0:
                    str = dcr.V0.ToString();
                    break;
                case DcrType.Type.V1:
                    str = dcr.V1.ToString();
                    break;
                case DcrType.Type.V2:
                    str = dcr.V2.ToString();
                    break;
                case DcrType.Type.I:
                    str = dcr.I.ToString();
                    break;
                case DcrType.Type.DCIR:
                    str = dcr.DCIR.ToString("F5");
                    break;
                case DcrType.Type.Capacity:
                    str = dcr.Capacity.ToString();
                    break;
                case DcrType.Type.CellInfo:
                    str = dcr.CellInfo.ToString();
                    break;
            }
            return str;
        }

        /// <summary>
        /// Writes a cell's text back into the row as the inverse of GetValue. Chl, Barcode and
        /// CellInfo return early, and every other type goes through one shared double parse.
        /// </summary>
        public void SetValue(DcrType.Type t, string str)
        {
            int chl;
            if (DcrType.Type.Chl == t)
            {
                chl = 0;
                // TryParse writes 0 to chl on failure, so text such as "A1" sets Chl to 0 rather
                // than throwing.
                int.TryParse(str, out chl);
                this.Chl = chl;
                return;
            }
            else if (DcrType.Type.Barcode == t)
            {
                this.Barcode = str;
                return;
            }else if (DcrType.Type.CellInfo == t)
            {
                this.CellInfo = str;
                return;
            }

            var d = 0d;
            double.TryParse(str, out d);
            switch (t)
            {
                case Type.V0:
                    this.V0 = d;
                    break;
                case Type.V1:
                    this.V1 = d;
                    break;
                case Type.V2:
                    this.V2 = d;
                    break;
                case Type.I:
                    this.I = d;
                    break;
                case Type.DCIR:
                    this.DCIR = d;
                    break;
                case Type.Capacity:
                    this.Capacity = d;
                    break;
            }
        }
    }

}
