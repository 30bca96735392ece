/*
 * Channel extends ChlBase with the live state of one device channel: identity numbers, work state,
 * measured values, auxiliary channels, parallel-group links and lock info. Every label and derived
 * figure (Cap, Eng, Pow, parallel ranges, aux key names) is computed from the fields on each read,
 * so nothing goes stale when fields change. WorkTypeChange is raised only from the WorkTypee
 * setter, which the int WorkType property also goes through. SetDisplayUnitChl branches on
 * DevType, so DevType (or DevUid) must be set before it is called. The copy constructor copies
 * field values, so reference-typed fields end up shared between the copy and the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class Channel : ChlBase
    {
        public Channel() { }

        /// <summary>复制通道(浅拷贝全部字段)</summary>
        public Channel(Channel src)
        {
            // The loop walks Channel and then ChlBase, and DeclaredOnly makes each level yield its
            // own fields exactly once, including private backing fields such as _workTypee and the
            // display overrides. Readonly fields are skipped. Delegate fields, including the
            // backing field of WorkTypeChange, are also skipped, so the copy starts with no
            // subscribers. Because values are set directly, no event fires. Lists, Dev, LockInfo
            // and other references point to the same objects as in src.
            for (Type t = typeof(Channel); t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && !typeof(Delegate).IsAssignableFrom(f.FieldType)) f.SetValue(this, f.GetValue(src));
        }

        /// <summary>正在运行(工作状态属于工作中): 列表的状态列这时显示工步类型, 否则显示工作状态</summary>
        public bool IsRunning
        {
            get { return Common.WorkType.IsWorking(WorkTypee); }
        }

        /// <summary>"设备号-单元号-通道号"</summary>
        public string devUnitChl_ID_ToString()
        {
            // For DevID 2, UnitID 1 and ChlID 3 this gives "2-1-3". It uses the real UnitID and
            // ChlID, not the display numbers.
            return string.Format("{0}-{1}-{2}", DevID, UnitID, ChlID);
        }

        /// <summary>"设备Uid-单元号-通道号"</summary>
        public string devUidUnitChl_ID_ToString()
        {
            // DevUid is rebuilt from DevType and DevID on every call, so this label follows any
            // later change to either field.
            return string.Format("{0}-{1}-{2}", DevUid, UnitID, ChlID);
        }

        /// <summary>设定界面上显示的单元号、通道号, 及由它们得出的实际单元号、通道号(Plus 设备: 单元 0, 通道 (单元 - 1) * 8 + 通道; 需先设 DevType)</summary>
        public void SetDisplayUnitChl(int unitID, int chlID)
        {
            // The display numbers are stored before any conversion, so on a Plus device
            // UnitIDDisplay still reads back the unit the user entered even though UnitID becomes
            // 0.
            UnitIDDisplay = unitID;
            ChlIDDisplay = (uint)chlID;
            if (Common.DevType.IsPlus(DevType))
            {
                UnitID = 0;
                // Plus example: unit 3 and channel 5 give UnitID 0 and ChlID (3 - 1) * 8 + 5 = 21.
                ChlID = (unitID - 1) * 8 + chlID;
            }
            else
            {
                // The byte cast keeps only the low 8 bits, so a unit number above 255 wraps.
                UnitID = (byte)unitID;
                ChlID = chlID;
            }
        }

        public AuxChl LookForAuxChl(int auxID)
        {
            // This matches on the aux channel's ChlID, not its AuxID. It returns null when nothing
            // matches and throws if ListAuxChl has been set to null.
            return ListAuxChl.FirstOrDefault(a => a.ChlID == auxID);
        }

        public bool Is9S()
        {
            return Common.DevType.Is9S(DevType);
        }

        public override string ToString()
        {
            return devUnitChl_ID_ToString();
        }

        /// <summary>
        /// "设备号-单元号-通道号"，bShowSvrIP 时前面加服务器 IP
        /// </summary>
        public string ToString(bool bShowSvrIP)
        {
            return ToString(bShowSvrIP, false, false);
        }

        /// <summary>
        /// "[IP ][设备类型 ]设备号-单元号-通道号[ 测试号]"
        /// </summary>
        public string ToString(bool bShowSvrIP, bool bShowDevType, bool bShowTestID)
        {
            // The prefixes are added in a fixed order, device type first and server IP last, so
            // the IP ends up in front. Example with the type and test flags set and TestID 7:
            // "<type text> 2-1-3 (7)". The IP is left out when SvrIP is null or empty, even if
            // bShowSvrIP is true.
            string str = devUnitChl_ID_ToString();
            if (bShowDevType)
            {
                str = string.Format("{0} {1}", Common.DevType.Text(DevType), str);
            }
            if (bShowSvrIP && !string.IsNullOrEmpty(SvrIP))
            {
                str = string.Format("{0} {1}", SvrIP, str);
            }
            if (bShowTestID)
            {
                str = string.Format("{0} ({1})", str, TestID);
            }
            return str;
        }

        /// <summary>工作状态变化(新状态的显示名)</summary>
        public event Action<Channel, string> WorkTypeChange;

        private Common.WorkType.type _workTypee;

        /// <summary>工作状态, 变化时发 WorkTypeChange</summary>
        public Common.WorkType.type WorkTypee
        {
            get { return _workTypee; }
            set
            {
                // Assigning the current value again is a no-op, so listeners are told only about
                // real changes.
                if (_workTypee == value) return;
                _workTypee = value;
                // The handler is read into a local once so an unsubscribe between the null check
                // and the call cannot cause a null invocation.
                var handler = WorkTypeChange;
                if (handler != null) handler(this, Common.WorkType.Text(value));
            }
        }
        /// <summary>设备唯一号 = 设备类型 * 10000 + 设备号(ValueValidate.MakeDevUid); 设定时分出设备类型和设备号</summary>
        public uint DevUid
        {
            get { return ValueValidate.MakeDevUid((byte)DevType, DevID); }
            set
            {
                // DevType is split out before DevID. Both come from the same uid, so neither part
                // keeps its old value after the set.
                DevType = (Common.DevType.type)ValueValidate.GetDevTypeFromDevUid(value);
                DevID = ValueValidate.GetDevIDFromDevUid(value);
            }
        }
        /// <summary>
        /// This is the value shown in brackets by ToString when bShowTestID is set.
        /// </summary>
        public uint TestID;
        public bool mesLocked;
        /// <summary>通道锁定: 锁定时菜单写 LockInfo, 解锁时清空(见 ChlViewRightMenu.OnMenuLock/UnLocK, 服务器的锁定列表同样写 LockInfo)</summary>
        public bool Locked { get { return LockInfo != null && LockInfo.Locked; } }
        public bool chlNG;
        public int ReservePauseTimeOut;
        public bool HaveReservePause;
        public int ReservePauseStep;
        public uint ReservePauseCycle;
        /// <summary>
        /// LookForAuxChl and IsAuxOnline read this list without a null check, while GetAuxDataList
        /// treats null as empty. It should therefore stay non-null.
        /// </summary>
        public List<AuxChl> ListAuxChl = new List<AuxChl>();
        public bool HaveReservePausePreTime;
        public bool IsOnline;
        /// <summary>辅助通道都在线(板在线); 没有辅助通道时为真</summary>
        public bool IsAuxOnline { get { return ListAuxChl.TrueForAll(a => a.IsXwjOnline); } }
        public ChlRtParam9 ChlRtParam9 = new ChlRtParam9();
        public StepType.type StepType;
        public double Curr;
        public int VoiceLightState;
        public List<VirtualAuxChl> ListVirtualAuxChl = new List<VirtualAuxChl>();
        public int CombChlID;
        public int CombUnitID;
        public int Index;
        /// <summary>
        /// These are the sub-channels of a parallel group as held by the main channel.
        /// ChgParalRange and ListParalRange sum their ranges.
        /// </summary>
        public List<Channel> ParallChls = new List<Channel>();
        public string Remark;
        public uint StepID;
        public uint Cycle;
        /// <summary>
        /// It starts as an empty array rather than null.
        /// </summary>
        public uint[] SubStepID = new uint[0];
        public float CurrStepRange;
        public float ChgCurrRange;
        public uint RtTestID;
        public string SvrIP;
        public ZwjItem Zwj;
        /// <summary>当前工步的容量: 放电工步为放电容量, 其余为充电容量(同 NdcFile.Cap)</summary>
        public double Cap { get { return Common.StepType.IsDisCharge(StepType) ? DCap : CCap; } }
        public double Volt;
        public uint VoltRange;
        public bool bRequery;
        public bool bTestIDChange;
        public List<object> ListRtValue9 = new List<object>();
        /// <summary>最近一次收到数据的时间(辅助通道数据按与它的间隔判断是否过期)</summary>
        public DateTime DtRecTime;
        public bool IsSelect;
        /// <summary>MES 绑定关系(Quavilor): 2 已使用, 1 未使用, 0 未知</summary>
        public int QuavilorMesBindInfoIsUer;
        public bool ForbidResume;
        public double TotalCap;
        /// <summary>当前工步的能量: 放电工步为放电能量, 其余为充电能量(同 NdcFile.Eng)</summary>
        public double Eng { get { return Common.StepType.IsDisCharge(StepType) ? DEng : CEng; } }
        public double TotalEng;
        public ChlDcrInfo DcrInfo;
        public List<DBC> ListDbc = new List<DBC>();
        public Grouping CusVarGroup = new Grouping();
        public SMBUS Smbus = new SMBUS();
        public string AutoLineStatus;
        public ushort IR;
        public ChlLockParam LockInfo;
        public long TotalTime;
        public List<RtCurveItem> ListRtCurveData = new List<RtCurveItem>();
        public double TestTime;
        public Device Dev;
        public double ReservePauseTime;
        public List<float> ListStepRange = new List<float>();
        public bool MailRemind;
        /// <summary>
        /// Null marks this channel as its own group main for the range properties. On a sub-channel
        /// it points to the main channel, whose ParallChls are summed.
        /// </summary>
        public Channel ParallMainChl;
        public string Barcode = string.Empty;
        public string StartRemark = string.Empty;
        public string BdmsBarcode = string.Empty;
        /// <summary>并联组的充电电流量程: 主通道(副通道取其 ParallMainChl)与各副通道的 ChgCurrRange 之和; 没并联时为本通道的</summary>
        public float ChgParalRange { get { Channel main = ParallMainChl ?? this; return main.ChgCurrRange + main.ParallChls.Sum(c => c.ChgCurrRange); } }
        /// <summary>并联组的各档电流量程: 主通道的每档 ListStepRange 加上各副通道的同一档</summary>
        public List<float> ListParalRange
        {
            get
            {
                // Starting from the main makes every member of the group return the same list.
                Channel main = ParallMainChl ?? this;
                // The number of entries follows the main's ListStepRange. A sub-channel with fewer
                // entries adds 0 for the missing ones, and its extra entries are ignored. Example:
                // main [1, 10] and sub [1] give [2, 10]. A new list is built on each read.
                return main.ListStepRange.Select((r, i) => r + main.ParallChls.Sum(c => i < c.ListStepRange.Count ? c.ListStepRange[i] : 0)).ToList();
            }
        }
        public bool IsCaling;
        public uint PrtCode;
        public bool IsUploadingDF;
        public bool isMaped;
        public float DchgCurrRange;
        public int XwjID;
        /// <summary>工作状态的数值(协议里的字段), 读写的就是 WorkTypee</summary>
        public int WorkType { get { return (int)WorkTypee; } set { WorkTypee = (Common.WorkType.type)value; } }
        public short Temp;
        public Dictionary<string, AuxChl> DicAuxChlPlus = new Dictionary<string, AuxChl>();
        /// <summary>
        /// 辅助通道各显示项的名称, 与通道视图(BatteryCellSmall)隐藏列表用的键相同: Plus 设备为类型文字加 PlusAuxMap,
        /// 其它按类型 V/I/T/P/FP + 辅助通道号, 夹具/消防温度 FT1、FT2, 四温两压 T11..T22、P1、P2, 十二温两压 T1..T12、P1、P2。
        /// 启动方式与显示 DBC 注释两参数在这些项上用不到(辅助 DBC 的项不在此列)
        /// </summary>
        public List<string> GetAuxDataList(object startMode, bool bShowDbcComment)
        {
            var list = new List<string>();
            // Null entries are skipped, so a partly filled list still yields keys for the rest.
            foreach (AuxChl aux in ListAuxChl ?? new List<AuxChl>())
            {
                if (aux == null) continue;
                var keys = new List<string>();
                if (Common.DevType.IsPlus(DevType))
                {
                    keys.Add(string.Format("{0}{1}", Common.ChlType.Text(aux.ChlType), aux.PlusAuxMap));
                }
                else
                {
                    if (Common.ChlType.VoltAuxType.Contains(aux.ChlType)) keys.Add("V" + aux.AuxID);
                    if (Common.ChlType.CurrAuxType.Contains(aux.ChlType)) keys.Add("I" + aux.AuxID);
                    // T12P2 is in TempAuxType but is left out here, because it gets its own
                    // T1..T12 keys below instead of one "T" + AuxID.
                    if (Common.ChlType.TempAuxType.Contains(aux.ChlType) && aux.ChlType != Common.ChlType.type.T12P2) keys.Add("T" + aux.AuxID);
                    if (Common.ChlType.FixTempAuxType.Contains(aux.ChlType) || Common.ChlType.FireTemAuxType.Contains(aux.ChlType)) keys.AddRange(new[] { "FT1", "FT2" });
                    if (Common.ChlType.AirPressureAuxType.Contains(aux.ChlType)) keys.Add("P" + aux.AuxID);
                    // TempPressure is in PressureAuxType, so it yields "FP" + AuxID in addition to
                    // the six fixed keys added on the next line.
                    if (Common.ChlType.PressureAuxType.Contains(aux.ChlType)) keys.Add("FP" + aux.AuxID);
                    if (aux.ChlType == Common.ChlType.type.TempPressure) keys.AddRange(new[] { "T11", "T12", "T21", "T22", "P1", "P2" });
                    if (aux.ChlType == Common.ChlType.type.T12P2)
                    {
                        keys.AddRange(Enumerable.Range(1, 12).Select(i => "T" + i));
                        keys.AddRange(new[] { "P1", "P2" });
                    }
                }
                foreach (string key in keys)
                {
                    // Duplicate keys are dropped and first-seen order is kept. For example, two
                    // FixTemp channels produce FT1 and FT2 only once.
                    if (!list.Contains(key)) list.Add(key);
                }
            }
            return list;
        }
        public double CEng;
        public double DEng;
        public double CCap;
        public double DCap;
        public float[] PrtValue = new float[0];
        public float nCEng;
        public float nDEng;
        public bool IsReservePauseTimeOut;
        /// <summary>功率: 电压 × 电流(电流同 Curr 的原始单位)</summary>
        public double Pow { get { return Volt * Curr; } }
        public List<CLabVirtualAuxChl> ListCLabVirtualAuxChl = new List<CLabVirtualAuxChl>();
        public bool IsMouseIn;
        public WorkStatus.type WorkStatuss;
        public bool IsLighted;
        public Dictionary<int, AuxChl> DicAuxChl = new Dictionary<int, AuxChl>();
        public double CapRetentionRate;
        public string StartLongRemark = string.Empty;
        public int ReservePauseType;
        public bool Is10000Accuracy;
        public string BatteryMass;
        public long SeqID;
        public long CurrSeqID;
        public AdapterRtDf AdapterRt;
        public string StepIDStr { get { return StepID.ToString(); } }
        public string ChlLockReason;
        public int FlowType;
        public List<string> ListMac = new List<string>();
        public List<string> ListBoxIP = new List<string>();
        public List<int> ListCan = new List<int>();
        public List<int> ListRs485 = new List<int>();
    }
}
