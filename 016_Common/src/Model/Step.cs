/*
 * Step holds one test's step list (ListStep) together with its whole-test settings: protection
 * sections, bus definitions (DBC, SMBUS, custom variables), adapter configuration and rate mode.
 * The check methods look at the steps against a device or channel and report through ListCheckErr
 * or a ref message, returning false or true. The remap methods then rewrite each DBC's CanID in
 * place. The merge methods copy whole-test protection down into every StepItem and recurse through
 * SubStep.ListStep. Unit and rate helpers work by matching substrings of RateType member names, so
 * renaming a member changes their results.
 */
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
            // The copy is built by serialising to step xml and parsing it back, so the new Step
            // gets its own lists and items.
            doc.LoadXml(XmlStep.ToXmlStr(this, "Step"));
            Step step = XmlStep.FromXml<Step>(doc.DocumentElement);
            // XmlInfo is assigned by reference after parsing, so the clone and the original share
            // one StepStartXmlInfo object, and a change to it shows on both.
            step.XmlInfo = XmlInfo;
            return step;
        }

        /// <summary>设备一次能下发的最多工步数</summary>
        public static int MaxStepCount(DevType.type devType)
        {
            // The order decides the overlap: a type for which both IsPlus and Is9S are true gets
            // 9999, not 1000.
            if (DevType.IsPlus(devType)) return 9999;
            if (DevType.Is9S(devType)) return 1000;
            return 254;
        }

        /// <summary>工步文件名(可带目录) → 文件名第一个 '-' 前的工艺类型(如 "FORM-1.xml" → "FORM"), 没有 '-' 时为空</summary>
        public static string GetFormationByStepName(string stepFileName)
        {
            if (string.IsNullOrWhiteSpace(stepFileName)) return string.Empty;
            // With no separator, LastIndexOfAny gives -1, and +1 makes it 0, so the whole string
            // is kept. A '-' inside a directory name is ignored: "D:\\A-B\\FORM-1.xml" gives
            // "FORM-1.xml" and then "FORM".
            string name = stepFileName.Substring(stepFileName.LastIndexOfAny(new[] { '/', '\\' }) + 1);
            int i = name.IndexOf('-');
            // A leading '-' gives i = 0 and an empty type, the same result as having no '-' at
            // all.
            return i < 0 ? string.Empty : name.Substring(0, i);
        }

        /// <summary>工步是否带启动时保存的 xml(StepStartXmlInfo)</summary>
        public bool HasXmlInfo()
        {
            // A StepXmlInfo that is only whitespace counts as absent.
            return XmlInfo != null && !string.IsNullOrWhiteSpace(XmlInfo.StepXmlInfo);
        }

        /// <summary>倍率方式的电池质量/体积单位</summary>
        public static Unit.UnitIndex GetBatteryMassUnit(RateType rateType)
        {
            // Works on the member name: Value_5mAh_Per_g ends in "_g" and gives g; PpmMolGPerGMass
            // ends in "GMass" and gives g. Names such as numerical_mg, numerical_m3, CAP or SX
            // match no suffix and give None.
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
            // "W_Per" is tested first, so Value_5W_Per_kg and Value_5W_Per_L take the system power
            // unit whatever bCap is. The mAh_Per kinds are fixed to mAh.
            if (n.Contains("W_Per")) return sysUnit.GetUnitIndex(Unit.type.Power);
            if (n.Contains("mAh_Per")) return Unit.UnitIndex.mAh;
            // Every other kind (CAP, SX, mA, numerical...) takes the system capacity unit when
            // bCap is set, and the current unit otherwise.
            return sysUnit.GetUnitIndex(bCap ? Unit.type.Capacity : Unit.type.Current);
        }

        public bool HasDbc()
        {
            return ListDbc != null && ListDbc.Count > 0;
        }

        /// <summary>检查结果的文字, 一条一行</summary>
        public string GetCheckZwjVerStr(List<StepErr> listErr)
        {
            // A null list gives an empty string; each StepErr is shown through its ToString.
            return string.Join("\n", (listErr ?? new List<StepErr>()).Select(e => e.ToString()));
        }

        public bool HaveAdapterConfig()
        {
            // This only tests that an adapter config is attached; IsUseAdapterReadFun also needs
            // non-blank ReadFuns.
            return Adapter != null;
        }

        public bool HasNormalDBC()
        {
            return HasDbc();
        }

        /// <summary>倍率方式可选的电池质量/体积单位</summary>
        public static List<Unit.UnitIndex> AllBatteryMassUnit = new List<Unit.UnitIndex> { Unit.UnitIndex.g, Unit.UnitIndex.kg, Unit.UnitIndex.cm3, Unit.UnitIndex.L };
        /// <summary>
        /// GetBatteryMassUnit and GetRateUnit read these member names by suffix or substring, so a
        /// new or renamed member changes which unit it maps to.
        /// </summary>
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
        /// <summary>
        /// Set together with IsRateMode by SetRateType; CheckStep reads IsRateMode to skip the
        /// current check.
        /// </summary>
        public Step.RateType RateTypee;
        public string Remark = string.Empty;
        public SysGlobalPrt GlobalPrt;
        public int StartStepID;
        public string Creator = string.Empty;
        public string StepFileName = string.Empty;
        public StepStartXmlInfo XmlInfo;
        /// <summary>LG 通道 ini 的 chgFirstCycleNum: 先充后放的循环的次数之和(GetLgCycleCount)</summary>
        public int GetLgCCDCCycleCount()
        {
            return GetLgCycleCount(true);
        }
        /// <summary>LG 通道 ini 的 dischgFirstCycleNum: 先放后充的循环的次数之和</summary>
        public int GetLgDCCCCycleCount()
        {
            return GetLgCycleCount(false);
        }

        // 每个循环工步(从 Limit.startStepID 所指工步到循环工步本身, 工步号即在列表里的位置, 从1起)里第一个充放电工步是充电(bChargeFirst)
        // 或放电时, 加上它的循环次数 Limit.cycleCount
        private int GetLgCycleCount(bool bChargeFirst)
        {
            int nCount = 0;
            // ListStep index i stands for step ID i + 1, which the range arithmetic below relies
            // on.
            for (int i = 0; i < ListStep.Count; i++)
            {
                StepItem cycle = ListStep[i];
                // A step counts as a cycle only when StepType.Text returns exactly "循环" for its
                // type.
                if (cycle == null || cycle.Limit == null || Common.StepType.Text(cycle.StepTypee) != "循环")
                {
                    continue;
                }
                int nStart, nLoop;
                // A cycle whose start step or count is not an integer is skipped without notice.
                if (!int.TryParse(cycle.Limit.startStepID, out nStart) || !int.TryParse(cycle.Limit.cycleCount, out nLoop))
                {
                    continue;
                }
                // Example: the cycle at i = 4 (step 5) with startStepID "2" uses Skip(1).Take(4),
                // which covers steps 2..5. If step 2 is the first charge step, its count is added
                // to the charge-first total. A start of 0 or below is treated as 1. A start after
                // the cycle gives Take(0), so nothing is found and nothing is added.
                StepItem first = ListStep.Skip(Math.Max(0, nStart - 1)).Take(Math.Max(0, i - nStart + 1))
                    .FirstOrDefault(p => p != null && (Common.StepType.IsCharge(p.StepTypee) || Common.StepType.IsDisCharge(p.StepTypee)));
                // A nested cycle is counted separately from its outer cycle, each by the first
                // charge or discharge step in its own range.
                if (first != null && Common.StepType.IsCharge(first.StepTypee) == bChargeFirst)
                {
                    nCount += nLoop;
                }
            }
            return nCount;
        }
        public string LgTestName;
        public string LgTestNameDir;
        public string TestName = string.Empty;
        public List<StepItem> ListStep = new List<StepItem>();
        public bool IsCycleStart;
        public string SN;
        public StepPrtItem WholePrt;
        public double Scale;
        /// <summary>
        /// 合并整体保护: 调用处多在 4S 普通设备时才调用(这些设备不另收全局保护), WholePrt 里设了的参数写入每个工步(含子工步)
        /// 没设该参数的 Prt
        /// </summary>
        public void MergeWholePrt(SystemSet sysSet, bool bNotSaved = default(bool))
        {
            // Without WholePrt, no step is changed.
            if (WholePrt == null) return;
            MergeWholePrt(ListStep, WholePrt);
        }

        private static void MergeWholePrt(List<StepItem> items, StepPrtItem whole)
        {
            // Only public string fields of StepPrtItem take part; fields of any other type are
            // never merged.
            var fields = typeof(StepPrtItem).GetFields().Where(f => f.FieldType == typeof(string)).ToList();
            foreach (StepItem item in (items ?? new List<StepItem>()).Where(p => p != null))
            {
                // A step with no Prt gets an empty one, so it can receive every value that is set.
                if (item.Prt == null) item.Prt = new StepPrtItem();
                foreach (var f in fields)
                {
                    string v = (string)f.GetValue(whole);
                    // A step's own value wins: if WholePrt has "4.3" in a field, a step with that
                    // field blank gets "4.3", while a step holding "4.2" keeps it.
                    if (!string.IsNullOrWhiteSpace(v) && string.IsNullOrWhiteSpace((string)f.GetValue(item.Prt))) f.SetValue(item.Prt, v);
                }
                // Sub-steps receive the same whole protection, to any depth.
                if (item.SubStep != null) MergeWholePrt(item.SubStep.ListStep, whole);
            }
        }
        // The step-type global protection list this merges (StepEdit: "需要全局全控的工步类型的保护列表") is in no code; blocks: that list reaching the steps on start.
        public void MergeStepGlobalPrt() { }
        public List<DBC> ListDbc = new List<DBC>();
        public SMBUS Smbus = new SMBUS();
        public Grouping CusVarGroup = new Grouping();
        // The callers name the checks (record interval, step remark by firmware version) but the code gives no version limits; blocks: refusing a step the device firmware can't run.
        public void CheckZwjVer(Device dev, bool bGlobalPrtApplyToAll = false) { }
        /// <summary>
        /// CheckStep only appends to this list and never clears it.
        /// </summary>
        public List<StepErr> ListCheckErr = new List<StepErr>();
        /// <summary>
        /// 按通道量程调整 CCCV 工步的电流量程(系统设置 IsCCCVRange 打开时): 没自设量程(Prt.CurrRange)的 CCCV 工步
        /// 取能容下其电流的最小并联量程
        /// </summary>
        public void SetCCCVRange(SystemSet sysSet, List<float> listParalRange)
        {
            // Does nothing when the setting is off or when no parallel ranges are given.
            if (sysSet == null || !sysSet.IsCCCVRange || listParalRange == null || listParalRange.Count == 0) return;
            // Non-positive ranges are dropped and the rest sorted in ascending order, so the first
            // match below is the smallest range that fits.
            List<float> ranges = listParalRange.Where(r => r > 0).OrderBy(r => r).ToList();
            foreach (StepItem item in (ListStep ?? new List<StepItem>()).Where(p => p != null && p.Limit != null))
            {
                // The step type is matched by its enum name containing "CCCV" or "CC_CV", ignoring
                // case.
                string name = item.StepTypee.ToString().ToUpperInvariant();
                if (!name.Contains("CCCV") && !name.Contains("CC_CV")) continue;
                if (item.Prt == null) item.Prt = new StepPrtItem();
                // A current range already set on the step is never replaced.
                if (!string.IsNullOrWhiteSpace(item.Prt.CurrRange)) continue;
                double curr;
                // limitCurr is parsed with the invariant culture; a blank or non-numeric value
                // leaves the step unchanged.
                if (!double.TryParse(item.Limit.limitCurr, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out curr)) continue;
                // Example: ranges [0.5, 5, 50] and limitCurr "-3" give |−3| = 3, so 5 is chosen. A
                // current above 50 finds nothing; FirstOrDefault then returns 0, and the step is
                // left without a range.
                float range = ranges.FirstOrDefault(r => r >= Math.Abs(curr));
                // Written with the invariant culture, so 5 is stored as "5".
                if (range > 0) item.Prt.CurrRange = range.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        public BackupParam BackupParam;
        public string MultCap;
        public string SpecificCap;
        public System.Guid GUID;
        // No encoder in the code reads the N2 group, so where it is merged to before a history continue is not shown; blocks: the N2 safety group on a history continue.
        public string HisContinueMergeN2Group() { return string.Empty; }
        public AdapterConfigInfo Adapter;
        /// <summary>有辅助通道用的 DBC(IsAuxChl)</summary>
        public bool HasAuxChlDBC()
        {
            return ListDbc != null && ListDbc.Exists(p => p.IsAuxChl);
        }
        /// <summary>
        /// 工步里(非辅助通道)DBC 用到的总线序号(DBC.CanID), 按总线类型(DBC.sendType)分组, 不重复、从小到大;
        /// 与通道的总线序号映射(BusIndexMap)比较用
        /// </summary>
        public Dictionary<DBC.Type, List<UInt32>> GetStepBusIndex()
        {
            var dic = new Dictionary<DBC.Type, List<UInt32>>();
            // Null entries and aux-channel DBCs are left out.
            foreach (DBC dbc in (ListDbc ?? new List<DBC>()).Where(p => p != null && !p.IsAuxChl))
            {
                List<UInt32> list;
                // The list for a bus type is created the first time that type is seen.
                if (!dic.TryGetValue(dbc.sendType, out list)) dic[dbc.sendType] = list = new List<UInt32>();
                // Example: DBCs on can 2, can 1, can 2 and rs485 0 give {can: [1, 2], rs485: [0]}.
                if (!list.Contains(dbc.CanID)) list.Add(dbc.CanID);
            }
            // Ascending order fixes each index's position k, which SetBusIndexMap uses and which
            // HasResetStepNonsupportParamChangeErr compares list by list.
            foreach (var list in dic.Values) list.Sort();
            return dic;
        }

        /// <summary>
        /// Several DBC.Type spellings belong to one bus family and are counted together.
        /// </summary>
        private static readonly DBC.Type[] CanBusTypes = { DBC.Type.can, DBC.Type.CAN, DBC.Type.CANBin, DBC.Type.Ext, DBC.Type.Std };
        private static readonly DBC.Type[] Rs485BusTypes = { DBC.Type.rs485, DBC.Type.RS485, DBC.Type.RS485Bin, DBC.Type.Rs485 };

        private static int GetBusIndexCount(Dictionary<DBC.Type, List<uint>> dic, DBC.Type[] types)
        {
            if (dic == null) return 0;
            // Distinct works across the family: can [1, 2] plus CAN [2, 3] gives 3. A null
            // dictionary gives 0.
            return dic.Where(p => types.Contains(p.Key)).SelectMany(p => p.Value).Distinct().Count();
        }
        /// <summary>CAN 类总线用到的不同序号个数</summary>
        public int GetCanBusIndexCount(Dictionary<DBC.Type, List<uint>> dicBusIndex)
        {
            return GetBusIndexCount(dicBusIndex, CanBusTypes);
        }
        /// <summary>RS485 类总线用到的不同序号个数</summary>
        public int GetRs485BusIndexCount(Dictionary<DBC.Type, List<uint>> dicBusIndex)
        {
            return GetBusIndexCount(dicBusIndex, Rs485BusTypes);
        }
        /// <summary>
        /// 辅助通道 DBC 能否启用: 通道的辅助 CAN 映射要有, 且采集序号(ListCanSamplingIndex)不少于要读的辅助 DBC 数
        /// (同 Client 启动前的检查); 不够时给出错误文字
        /// </summary>
        public bool SetAuxDbcSignalEnable(AuxCanIndexMap auxCan, ref string strMsg)
        {
            // Only aux-channel DBCs with at least one signal to read count.
            List<DBC> auxDbc = (ListDbc ?? new List<DBC>()).FindAll(p => p != null && p.IsAuxChl && p.GetReadCount() > 0);
            // With none, the result is true and strMsg is left untouched; strMsg is written only
            // on failure.
            if (auxDbc.Count == 0) return true;
            if (auxCan == null)
            {
                strMsg = Common.Resource.Resource.StepExistDbcAux;
                return false;
            }
            // Example: 3 aux DBCs to read but only 2 sampling indexes on the channel gives false.
            if (auxDbc.Count > auxCan.ListCanSamplingIndex.Count)
            {
                strMsg = string.Format(Common.Resource.ResourceN.StepCanSampling, auxDbc.Count, auxCan.DevUid_Unit_ChlID_ToString(), auxCan.ListCanSamplingIndex.Count);
                return false;
            }
            return true;
        }
        // The code shows no signal field the sampling indexes (ListCanSamplingIndex Item2) set; blocks: choosing which aux-channel DBC signals are sampled.
        public void SetSamplingSignal(AuxCanIndexMap auxCan) { }
        /// <summary>第 k 个要读的辅助通道 DBC 用通道辅助 CAN 映射的第 k 个采集序号作总线序号(CanID)</summary>
        public void SetAuxChlBusIndexMap(AuxCanIndexMap auxCan)
        {
            if (auxCan == null) return;
            // Uses the same filter and list order as SetAuxDbcSignalEnable, so the k-th DBC here
            // is the k-th one counted there.
            List<DBC> auxDbc = (ListDbc ?? new List<DBC>()).FindAll(p => p != null && p.IsAuxChl && p.GetReadCount() > 0);
            // Stops at the shorter list; the extra DBCs keep their CanID.
            for (int k = 0; k < auxDbc.Count && k < auxCan.ListCanSamplingIndex.Count; k++)
            {
                auxDbc[k].CanID = (uint)auxCan.ListCanSamplingIndex[k].Item1;
            }
        }
        // The callers pass an empty list and false and the code shows neither's meaning nor the custom-variable rebuild; blocks: custom variables following remapped bus indexes.
        public void CalcDbcSmbusCustomVar(List<int> listIndex, bool bAll) { }
        /// <summary>
        /// 通道的总线序号映射够不够工步用: CAN、RS485 各自的序号数不少于工步用到的(同 Client 启动前的检查); 不够时给出错误文字
        /// </summary>
        public bool SetBusIndexMapEnable(BusIndexMap map, Dictionary<DBC.Type, List<uint>> dicBusIndex, ref string strMsg)
        {
            int nCan = GetCanBusIndexCount(dicBusIndex), nRs485 = GetRs485BusIndexCount(dicBusIndex);
            // With no bus in use, the result is true even when map is null.
            if (nCan == 0 && nRs485 == 0) return true;
            // A null map counts as having zero indexes, so any bus use then fails.
            int haveCan = map == null ? 0 : map.ListCanBusIndex.Count, haveRs485 = map == null ? 0 : map.ListRs485BusIndex.Count;
            string chl = map == null ? string.Empty : string.Format("{0}-{1}-{2}", map.DevUid, map.UnitIDDisplay, map.ChlIDDisplay);
            // CAN is checked first, so when both are short only the CAN shortfall is reported.
            if (haveCan < nCan)
            {
                strMsg = string.Format(Common.Resource.Resource2.ChlBusIndexMapLessStep, chl, nCan);
                return false;
            }
            if (haveRs485 < nRs485)
            {
                strMsg = string.Format(Common.Resource.Resource2.ChlBusIndexMapLessStep, chl, nRs485);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 按通道的映射改工步的总线序号: 工步用到的第 k 个 CAN(或 RS485)序号换成通道映射的第 k 个; CAN 的报文通道取
        /// listMsgChl 的第 k 个(调用处与 CAN 序号表一起传入)
        /// </summary>
        public void SetBusIndexMap(Dictionary<DBC.Type, List<uint>> dicBusIndex, List<byte> listCan, List<byte> listRs485, IEnumerable<byte> listMsgChl)
        {
            if (dicBusIndex == null) return;
            // This rebuilds the same sorted, distinct order that GetBusIndexCount counts.
            // dicBusIndex must come from GetStepBusIndex before any remap, because each DBC is
            // located by its current CanID.
            List<uint> stepCan = dicBusIndex.Where(p => CanBusTypes.Contains(p.Key)).SelectMany(p => p.Value).Distinct().OrderBy(v => v).ToList();
            List<uint> stepRs485 = dicBusIndex.Where(p => Rs485BusTypes.Contains(p.Key)).SelectMany(p => p.Value).Distinct().OrderBy(v => v).ToList();
            // Materialised once, so the sequence is read only a single time.
            List<byte> msgChl = (listMsgChl ?? new List<byte>()).ToList();
            foreach (DBC dbc in (ListDbc ?? new List<DBC>()).Where(p => p != null && !p.IsAuxChl))
            {
                bool bCan = CanBusTypes.Contains(dbc.sendType);
                if (!bCan && !Rs485BusTypes.Contains(dbc.sendType)) continue;
                // k is the DBC's position among the step's indexes of its family. Example: step
                // CAN indexes [1, 3] with listCan [4, 6] move a DBC on 1 to 4 and a DBC on 3 to 6,
                // and the DBC on 3 takes message channel msgChl[1].
                int k = (bCan ? stepCan : stepRs485).IndexOf(dbc.CanID);
                List<byte> target = bCan ? listCan : listRs485;
                // A DBC whose position has no matching target keeps its old CanID and MsgChl.
                if (k < 0 || target == null || k >= target.Count) continue;
                dbc.CanID = target[k];
                if (bCan && k < msgChl.Count) dbc.MsgChl = (sbyte)msgChl[k];
            }
        }
        /// <summary>本工步的总线信号用到的最大辅助通道号</summary>
        public int GetUseEndAuxID()
        {
            return GetUseEndAuxID(ListDbc, Smbus, CusVarGroup);
        }

        /// <summary>总线信号(DBC 信号、SMBUS 位、自定义变量)用到的最大辅助通道号; 没有信号时为0</summary>
        public static int GetUseEndAuxID(List<DBC> listDbc, SMBUS smbus, Grouping group)
        {
            // All DBCs are included here, aux-channel ones too, unlike GetStepBusIndex.
            IEnumerable<uint> ids = (listDbc ?? new List<DBC>()).SelectMany(d => d.messages).SelectMany(m => m.vSignals).Select(s => s.AuxID);
            if (smbus != null)
            {
                // A negative bit AuxID is raised to 0 before the cast to uint.
                ids = ids.Concat(smbus.listChip.SelectMany(c => c.listReg).SelectMany(r => r.listBit).Select(b => (uint)Math.Max(0, b.AuxID)));
            }
            if (group != null)
            {
                ids = ids.Concat(group.ListCusGroup.Select(v => v.AuxID));
            }
            // DefaultIfEmpty makes an empty set give 0 rather than throw from Max.
            return (int)ids.DefaultIfEmpty(0u).Max();
        }
        /// <summary>
        /// 通道的外部设备转换器映射够不够工步用(同 SetAuxDbcSignalEnable、SetBusIndexMapEnable): 工步用转换器的读取功能时,
        /// 通道映射里要有信号; 不够时给出错误文字
        /// </summary>
        public bool SetAdapterMapEnable(AdapterMapItem mapItem, ref string strMsg)
        {
            // The check passes when the step does not use the read function, or when the channel's
            // map has a value.
            if (!IsUseAdapterReadFun() || (mapItem != null && mapItem.HasValue()))
            {
                return true;
            }
            // With a null map, the message starts with ": " followed by the adapter text.
            strMsg = string.Format("{0}: {1}", mapItem == null ? string.Empty : mapItem.ToString(true), Common.Resource.Resource.AdapterParam);
            return false;
        }
        public StepGlobalPrt StepGlobalPrt;
        // Runs after the legacy Decode, whose record layout the code doesn't show; blocks: bus signals in legacy step conditions.
        public void SetDecodeCndSignal() { }
        // The code shows no link from a decoded adapter param-set condition to the adapter config; blocks: adapter param-set conditions of steps read back from the database.
        public void SetDecodeAdapterParam() { }
        // The adapter model holds no parameters, tags or addresses to compare; blocks: PipeAPI refusing a start whose adapter config no longer fits the steps.
        public void CheckAdapterParam(AdapterConfigInfo adapterConfig, bool bHideCtrlStepID, ref List<System.Tuple<string, string>> listErr) { }
        // The adapter model holds no element info to refresh; blocks: steps taking the element names of a newly imported adapter config.
        public void RefreshElementInfo() { }
        /// <summary>工步用外部转换器的读取功能: 带的转换器配置里有读取功能(调用处随后把 ReadFuns 带进 StepGlobalPrt)</summary>
        public bool IsUseAdapterReadFun()
        {
            // Needs both an attached config and non-blank ReadFuns.
            return Adapter != null && Adapter.HasValue();
        }
        public StepTelletiaPrt TelletiaPrt;
        /// <summary>
        /// 合并保护(Telletia): prt.Telletia 里设了的保护参数写入每个工步(含子工步)的 Atl, 编码时从那里读
        /// </summary>
        public void MergeTelletiaPrt(StepTelletiaPrt prt, SystemSet sysSet, float currRange, bool bAldetor)
        {
            // Nothing changes without prt or its Telletia part.
            if (prt == null || prt.Telletia == null) return;
            // Shares MergePrtItem with MergeAtlPrt, so the same field rules apply.
            MergePrtItem(ListStep, prt.Telletia);
        }
        /// <summary>
        /// 工步检查, 结果加入 ListCheckErr(调用处先清空, 有错就不启动并列出):
        /// 工步数不超过设备一次能下发的数; 各步的电流(非倍率方式)不超过电流量程, 电压不超过电压量程
        /// </summary>
        public void CheckStep(StepCheckCnd cnd)
        {
            // With no conditions, nothing is checked and nothing is added.
            if (cnd == null) return;
            // Null entries are dropped before counting, so they do not count toward the device
            // limit.
            List<StepItem> steps = (ListStep ?? new List<StepItem>()).Where(p => p != null).ToList();
            int max = MaxStepCount(cnd.DevType);
            // Example: a 9S device allows 1000 steps, so 1001 steps add one error.
            if (steps.Count > max)
            {
                // The step-count error has no step ID and the type NONE.
                ListCheckErr.Add(new StepErr(string.Empty, StepType.type.NONE, string.Format(Common.Resource.Resource1.stepTooMuch, max)));
            }
            // 并联时用并联量程中最大的, 没有时用电流量程
            double currRange = cnd.ListParalRange != null && cnd.ListParalRange.Count > 0 ? cnd.ListParalRange.Max() : cnd.CurrRange;
            foreach (StepItem item in steps)
            {
                StepLimitItem l = item.Limit;
                // Steps with no limit section are not range-checked.
                if (l == null) continue;
                string id = item.StepID.ToString();
                // 倍率方式下电流是倍率, 不与量程比
                if (!IsRateMode && currRange > 0 && (OverRange(l.limitCurr, currRange) || OverRange(l.cutoffCurr, currRange)))
                {
                    ListCheckErr.Add(new StepErr(id, item.StepTypee, string.Format("{0}: {1}A", Common.Resource.Resource.currRange, currRange)));
                }
                // Example: a VoltRange of 5 with cutoffVolt "5.1" adds an error; a VoltRange of 0
                // turns the check off.
                if (cnd.VoltRange > 0 && (OverRange(l.limitVolt, cnd.VoltRange) || OverRange(l.cutoffVolt, cnd.VoltRange)))
                {
                    ListCheckErr.Add(new StepErr(id, item.StepTypee, string.Format("{0}: {1}V", Common.Resource.Resource.NotWithinVoltageRange, cnd.VoltRange)));
                }
            }
        }

        // 基本单位的值(文字)的绝对值超过量程; 空或不是数时不算
        private static bool OverRange(string value, double range)
        {
            double d;
            // Equal to the range is not over: "5" against 5 is false. Parsing uses the invariant
            // culture without thousands separators, so "5,5" does not parse and does not count.
            return !string.IsNullOrWhiteSpace(value)
                && double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d)
                && Math.Abs(d) > range;
        }
        /// <summary>
        /// 工步重置时不支持改的参数变了: 与正在运行的工步(oldStep)比, 总线(DBC)用到的序号、辅助通道 DBC、
        /// 外部转换器配置(GUID)有不同则返回 true 并给出错误文字(调用处只在工步带这几项时才比较); 没有旧工步时不比较
        /// </summary>
        public bool HasResetStepNonsupportParamChangeErr(Step oldStep, ref string strErr)
        {
            // strErr is written only when the result is true.
            if (oldStep == null) return false;
            var errs = new List<string>();
            Dictionary<DBC.Type, List<uint>> cur = GetStepBusIndex(), old = oldStep.GetStepBusIndex();
            // Equal means the same bus types with the same sorted index lists; the order of DBCs
            // in ListDbc does not matter. can [1, 2] against can [1] differs.
            bool busSame = cur.Count == old.Count && cur.All(p => old.ContainsKey(p.Key) && old[p.Key].SequenceEqual(p.Value));
            // For aux-channel DBCs only their presence is compared, not their content.
            if (!busSame || HasAuxChlDBC() != oldStep.HasAuxChlDBC()) errs.Add("DBC");
            bool adapterCur = Adapter != null && Adapter.HasValue(), adapterOld = oldStep.Adapter != null && oldStep.Adapter.HasValue();
            // GUIDs are compared only when both steps use the read function; a change in use alone
            // already counts.
            if (adapterCur != adapterOld || (adapterCur && Adapter.GUID != oldStep.Adapter.GUID)) errs.Add("Adapter");
            if (errs.Count == 0) return false;
            // Example: both differences give the reset-step text followed by ": DBC, Adapter".
            strErr = string.Format("{0}: {1}", Common.Resource.Resource.resetStep, string.Join(", ", errs));
            return true;
        }
        public IEnumerable<AldetorFirstEndCap> AldetorFirstEndCapStepList = new List<AldetorFirstEndCap>();
        public bool IsRetest;
        public StepAtlPrt AtlPrt;
        /// <summary>
        /// 合并保护(ATL): prt.Atl 里设了的保护参数写入每个工步(含子工步)的 Atl, 编码时从那里读
        /// (StepEdit: MergeAtlPrt 不动 StepGlobalPrt 的列表)
        /// </summary>
        public void MergeAtlPrt(StepAtlPrt prt, SystemSet sysSet, float currRange = default(float), bool bAldetor = default(bool))
        {
            // Nothing changes without prt or its Atl part.
            if (prt == null || prt.Atl == null) return;
            MergePrtItem(ListStep, prt.Atl);
        }

        // 各保护段按字段合并: 设了的文字、段、开关覆盖工步里的, N2组里没有的条件加进去
        private static void MergePrtItem(List<StepItem> items, StepAtlPrtItem src)
        {
            foreach (StepItem item in (items ?? new List<StepItem>()).Where(p => p != null))
            {
                if (item.Atl == null) item.Atl = new StepAtlPrtItem();
                // Each public field of type AtlPrtWhole is treated as one section.
                foreach (var section in typeof(StepAtlPrtItem).GetFields().Where(f => f.FieldType == typeof(AtlPrtWhole)))
                {
                    var from = (AtlPrtWhole)section.GetValue(src);
                    // A section missing in the source leaves the step's section as it is.
                    if (from == null) continue;
                    var to = (AtlPrtWhole)section.GetValue(item.Atl);
                    // A missing step section is created so it can take the values.
                    if (to == null) section.SetValue(item.Atl, to = new AtlPrtWhole());
                    MergeWhole(from, to);
                }
                // Sub-steps receive the same source, to any depth.
                if (item.SubStep != null) MergePrtItem(item.SubStep.ListStep, src);
            }
        }

        private static void MergeWhole(AtlPrtWhole from, AtlPrtWhole to)
        {
            foreach (var f in typeof(AtlPrtWhole).GetFields())
            {
                object v = f.GetValue(from);
                // A blank string or a false flag in the source never overwrites the step, so a
                // switch set on a step can't be turned off here. An AtlVoltSectionPrt is assigned
                // by reference, so steps share the source object. Fields of any other type are not
                // copied.
                if (f.FieldType == typeof(string) ? !string.IsNullOrWhiteSpace((string)v)
                    : f.FieldType == typeof(bool) ? (bool)v
                    : f.FieldType == typeof(AtlVoltSectionPrt) && v != null)
                {
                    f.SetValue(to, v);
                }
            }
            if (from.ListN2Group == null) return;
            if (to.ListN2Group == null) to.ListN2Group = new List<ConditionStep>();
            foreach (ConditionStep c in from.ListN2Group)
            {
                // Duplicates are judged by List.Contains, meaning ConditionStep's Equals.
                if (!to.ListN2Group.Contains(c)) to.ListN2Group.Add(c);
            }
        }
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
        // The legacy (non-Plus) step_data layout is written by the device and read or written by no code here; blocks: viewing and exporting the steps of legacy devices from the database.
        public void Decode(List<SqlStep> listSqlStep, float fCurrRange, DevType.type devType, bool bHideCtrl) { }
        public string ClientVersion;
        /// <summary>
        /// 工步值的类型: 不用倍率时为数值(CAP); 用倍率时按容量倍率(SX), 或按电芯质量比容量时按质量单位
        /// (g: mAh/g, kg: W/kg, cm3: mAh/cm3, L: W/L)
        /// </summary>
        public static Step.RateType GetRateType(Unit.UnitIndex batteryMassUnit, bool bRateMode, bool bNominalSpecificCap)
        {
            // Example: rate mode on, nominal specific capacity on and kg give Value_5W_Per_kg. g,
            // or any unit not listed, gives Value_5mAh_Per_g. Rate mode without specific capacity
            // gives SX.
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
            // IsRateMode also decides whether CheckStep compares currents with the range.
            IsRateMode = bRateMode;
            RateTypee = GetRateType(batteryMassUnit, bRateMode, bNominalSpecificCap);
        }
        /// <summary>
        /// 启动前检索到的 BMS ID 用于工步里(非辅助通道)的 DBC: 作为其 CanID
        /// (caller StepEdit.StartAfterCheck: 检索结果的第一个 ID 用在工步的拷贝上, 之后校验 DBC)
        /// </summary>
        public void SetStartBmsID(uint bmsID)
        {
            // Every non-aux DBC gets the same CanID whatever its bus type, so afterwards
            // GetStepBusIndex lists one index per type; aux-channel DBCs keep theirs.
            foreach (DBC dbc in (ListDbc ?? new List<DBC>()).Where(p => p != null && !p.IsAuxChl))
            {
                dbc.CanID = bmsID;
            }
        }
    }
}
