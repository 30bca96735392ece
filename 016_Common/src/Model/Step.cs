using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class Step
    {
        /// <summary>深拷贝(经工步 xml)</summary>
        public Step Clone()
        {
            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(XmlStep.ToXmlStr(this, "Step"));
            Step step = XmlStep.FromXml<Step>(doc.DocumentElement);
            step.XmlInfo = XmlInfo;
            return step;
        }

        /// <summary>设备一次能下发的最多工步数</summary>
        public static int MaxStepCount(DevType.type devType)
        {
            if (DevType.IsPlus(devType)) return 9999;
            if (DevType.Is9S(devType)) return 1000;
            return 254;
        }

        /// <summary>工步文件名(可带目录) → 所在的化成/工艺目录名, 没有目录时为空</summary>
        public static string GetFormationByStepName(string stepFileName)
        {
            if (string.IsNullOrWhiteSpace(stepFileName)) return string.Empty;
            string dir = System.IO.Path.GetDirectoryName(stepFileName.Replace('/', '\\').Replace('\\', System.IO.Path.DirectorySeparatorChar));
            return string.IsNullOrEmpty(dir) ? string.Empty : System.IO.Path.GetFileName(dir);
        }

        /// <summary>工步是否带启动时保存的 xml(StepStartXmlInfo)</summary>
        public bool HasXmlInfo()
        {
            return XmlInfo != null && !string.IsNullOrWhiteSpace(XmlInfo.StepXmlInfo);
        }

        /// <summary>倍率方式的电池质量/体积单位</summary>
        public static Unit.UnitIndex GetBatteryMassUnit(RateType rateType)
        {
            string n = rateType.ToString();
            if (n.EndsWith("_kg")) return Unit.UnitIndex.kg;
            if (n.EndsWith("_g") || n.EndsWith("GMass")) return Unit.UnitIndex.g;
            if (n.EndsWith("_cm3")) return Unit.UnitIndex.cm3;
            if (n.EndsWith("_L")) return Unit.UnitIndex.L;
            return Unit.UnitIndex.None;
        }

        /// <summary>倍率方式下容量(bCap)或电流的单位</summary>
        public static Unit.UnitIndex GetRateUnit(SystemUnit sysUnit, RateType rateType, bool bCap)
        {
            string n = rateType.ToString();
            if (n.Contains("W_Per")) return sysUnit.GetUnitIndex(Unit.type.Power);
            if (n.Contains("mAh_Per")) return Unit.UnitIndex.mAh;
            return sysUnit.GetUnitIndex(bCap ? Unit.type.Capacity : Unit.type.Current);
        }

        public bool HasDbc()
        {
            return ListDbc != null && ListDbc.Count > 0;
        }

        /// <summary>检查结果的文字, 一条一行</summary>
        public string GetCheckZwjVerStr(List<StepErr> listErr)
        {
            return string.Join("\n", (listErr ?? new List<StepErr>()).Select(e => e.ToString()));
        }

        public bool HaveAdapterConfig()
        {
            return Adapter != null;
        }

        public bool HasNormalDBC()
        {
            return HasDbc();
        }

        /// <summary>倍率方式可选的电池质量/体积单位</summary>
        public static List<Unit.UnitIndex> AllBatteryMassUnit = new List<Unit.UnitIndex> { Unit.UnitIndex.g, Unit.UnitIndex.kg, Unit.UnitIndex.cm3, Unit.UnitIndex.L };
        public enum RateType
        {
            CAP,
            Value_5mAh_Per_g,
            Value_5W_Per_kg,
            Value_5mAh_Per_cm3,
            Value_5W_Per_L,
            SX,
            ByStep,
            mA,
            numerical,
            numerical_m2,
            numerical_m3,
            numerical_mg,
            numerical_cc,
            PpmMolGPerGMass,
        }
        public string BatteryMass;
        public Step.RateType RateTypee;
        public string Remark = string.Empty;
        public SysGlobalPrt GlobalPrt;
        public int StartStepID;
        public string Creator;
        public string StepFileName;
        public StepStartXmlInfo XmlInfo;
        public int GetLgCCDCCycleCount() { return default(int); } // TODO: behaviour not shown by the callers
        public int GetLgDCCCCycleCount() { return default(int); } // TODO: behaviour not shown by the callers
        public string LgTestName;
        public string LgTestNameDir;
        public string TestName;
        public List<StepItem> ListStep = new List<StepItem>();
        public bool IsCycleStart;
        public string SN;
        public StepPrtItem WholePrt;
        public double Scale;
        public void MergeWholePrt(SystemSet p0, bool p1 = default(bool)) { } // TODO: behaviour not shown by the callers
        public void MergeStepGlobalPrt() { } // TODO: behaviour not shown by the callers
        public List<DBC> ListDbc = new List<DBC>();
        public SMBUS Smbus = new SMBUS();
        public Grouping CusVarGroup = new Grouping();
        public void CheckZwjVer(Device p0, bool p1 = default(bool)) { } // TODO: behaviour not shown by the callers
        public List<StepErr> ListCheckErr = new List<StepErr>();
        public void SetCCCVRange(SystemSet p0, object p1) { } // TODO: behaviour not shown by the callers
        public BackupParam BackupParam;
        public string MultCap;
        public string SpecificCap;
        public System.Guid GUID;
        public string HisContinueMergeN2Group() { return default(string); } // TODO: behaviour not shown by the callers
        public AdapterConfigInfo Adapter;
        public bool HasAuxChlDBC() { return default(bool); } // TODO: behaviour not shown by the callers
        public Dictionary<DBC.Type, List<UInt32>> GetStepBusIndex() { return default(Dictionary<DBC.Type, List<UInt32>>); } // TODO: behaviour not shown by the callers
        public int GetCanBusIndexCount(Dictionary<DBC.Type, List<uint>> p0) { return default(int); } // TODO: behaviour not shown by the callers
        public int GetRs485BusIndexCount(Dictionary<DBC.Type, List<uint>> p0) { return default(int); } // TODO: behaviour not shown by the callers
        public bool SetAuxDbcSignalEnable(AuxCanIndexMap p0, ref string p1) { return default(bool); } // TODO: behaviour not shown by the callers
        public void SetSamplingSignal(AuxCanIndexMap p0) { } // TODO: behaviour not shown by the callers
        public void SetAuxChlBusIndexMap(AuxCanIndexMap p0) { } // TODO: behaviour not shown by the callers
        public void CalcDbcSmbusCustomVar(List<int> p0, bool p1) { } // TODO: behaviour not shown by the callers
        public bool SetBusIndexMapEnable(BusIndexMap p0, object p1, ref string p2) { return default(bool); } // TODO: behaviour not shown by the callers
        public void SetBusIndexMap(object p0, object p1, object p2, object p3) { } // TODO: behaviour not shown by the callers
        public int GetUseEndAuxID(object p0 = default(object), object p1 = default(object), object p2 = default(object)) { return default(int); } // TODO: behaviour not shown by the callers
        public bool SetAdapterMapEnable(AdapterMapItem p0, ref string p1) { return default(bool); } // TODO: behaviour not shown by the callers
        public StepGlobalPrt StepGlobalPrt;
        public void SetDecodeCndSignal() { } // TODO: behaviour not shown by the callers
        public void SetDecodeAdapterParam() { } // TODO: behaviour not shown by the callers
        public void CheckAdapterParam(AdapterConfigInfo p0, object p1, ref List<System.Tuple<string, string>> p2) { } // TODO: behaviour not shown by the callers
        public void RefreshElementInfo() { } // TODO: behaviour not shown by the callers
        public bool IsUseAdapterReadFun() { return default(bool); } // TODO: behaviour not shown by the callers
        public StepTelletiaPrt TelletiaPrt;
        public void MergeTelletiaPrt(StepTelletiaPrt p0, SystemSet p1, float p2, bool p3) { } // TODO: behaviour not shown by the callers
        public void CheckStep(StepCheckCnd p0) { } // TODO: behaviour not shown by the callers
        public bool HasResetStepNonsupportParamChangeErr(Step p0, ref string p1) { return default(bool); } // TODO: behaviour not shown by the callers
        public IEnumerable<AldetorFirstEndCap> AldetorFirstEndCapStepList = new List<AldetorFirstEndCap>();
        public bool IsRetest;
        public StepAtlPrt AtlPrt;
        public void MergeAtlPrt(StepAtlPrt p0, SystemSet p1, float p2 = default(float), bool p3 = default(bool)) { } // TODO: behaviour not shown by the callers
        public string PrePressure;
        public string PreTemperature;
        public string PressTolerance;
        public string TempTolerance;
        public int FixID;
        public Step.StepFileType FileType;
        public enum StepFileType
        {
            Bramedor,
        }
        public int StandardCap;
        public void Decode(List<SqlStep> p0, float p1, DevType.type p2, bool p3) { } // TODO: behaviour not shown by the callers
        public string ClientVersion;
        /// <summary>
        /// 工步值的类型: 不用倍率时为数值(CAP); 用倍率时按容量倍率(SX), 或按电芯质量比容量时按质量单位
        /// (g: mAh/g, kg: W/kg, cm3: mAh/cm3, L: W/L)
        /// </summary>
        public static Step.RateType GetRateType(Unit.UnitIndex batteryMassUnit, bool bRateMode, bool bNominalSpecificCap)
        {
            if (!bRateMode) return RateType.CAP;
            if (!bNominalSpecificCap) return RateType.SX;
            switch (batteryMassUnit)
            {
                case Unit.UnitIndex.kg: return RateType.Value_5W_Per_kg;
                case Unit.UnitIndex.cm3: return RateType.Value_5mAh_Per_cm3;
                case Unit.UnitIndex.L: return RateType.Value_5W_Per_L;
                default: return RateType.Value_5mAh_Per_g;
            }
        }
        public bool IsRateMode;
        public bool HideCtrlStep;
        public string Operator;
        /// <summary>
        /// 工步编辑器保存时: 是否倍率模式及由它和质量单位得出的值类型(GetRateType)
        /// </summary>
        public void SetRateType(Unit.UnitIndex batteryMassUnit, bool bRateMode, bool bNominalSpecificCap)
        {
            IsRateMode = bRateMode;
            RateTypee = GetRateType(batteryMassUnit, bRateMode, bNominalSpecificCap);
        }
        public void SetStartBmsID(object p0) { } // TODO: behaviour not shown by the callers
    }
}
