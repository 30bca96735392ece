/*
 * Extends Channel with per-device settings, lower-machine info and one status object for each
 * supported PLC family, most of them paired with a separate backup object of the same type. Most
 * PLC classes derive from PlcBase and decode status words bit by bit, an enum member's value being
 * its bit number, and most readers refuse bit numbers beyond their word's width. PlcBase supplies
 * reflection-driven Equal and Clone that compare or copy every public field, whole or at one
 * index, so a live status can be checked against its backup. Several classes add their own Clone
 * and Equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class Device : Channel
    {
        /// <summary>取下位机信息, 没有时新建</summary>
        public XwjInfo AddXwjInfo(int xwjID)
        {
            XwjInfo info;
            if (!DicXwjInfo.TryGetValue(xwjID, out info)) DicXwjInfo[xwjID] = info = new XwjInfo();
            return info;
        }
        public Dictionary<long, SysConfigParam.Language_Tpye> XwjLanguage = new Dictionary<long, SysConfigParam.Language_Tpye>();
        public bool EnableFreeData;
        public List<ZwjItem> ListZwj = new List<ZwjItem>();
        public Dictionary<OtherDev.type, List<TempBoxMapItem>> DicOtherDevMap = new Dictionary<OtherDev.type, List<TempBoxMapItem>>();
        public List<int> ListWater = new List<int>();
        public List<int> ListPressure = new List<int>();
        public List<int> ListHeightGuage = new List<int>();
        public List<int> ListTempMode = new List<int>();
        public bool EnableWater;
        public bool EnablePressureMap;
        public bool EnableHeightGuage;
        public bool EnableTempModeMap;
        public bool EnableBmsCommTimeAdjacentInterval;
        public bool EnableCanFdBinData;
        public TempBoxMap TempMap;
        public object DevInfoPlus;
        public ZwjStatus ZwjStatuss = new ZwjStatus();
        public string ZwjVer;
        public Dictionary<int, Device.XwjInfo> DicXwjInfo = new Dictionary<int, Device.XwjInfo>();
        public string IP;
        public string ZwjGuid;
        public Device.PlcStatusshortingM PlcStatus_shortingM = new Device.PlcStatusshortingM();
        /// <summary>
        /// Status is one 64-bit word, and each StatusType value is a bit number in it.
        /// </summary>
        public class PlcStatusshortingM : PlcBase
        {
            /// <summary>状态字Status(两个32位状态字拼成的64位)中第t位是否为1</summary>
            public bool GetStatus(Device.PlcStatusshortingM.StatusType t)
            {
                int bit = (int)t;
                // Bits outside 0 to 63 read false rather than letting the shift count wrap, since
                // a ulong shift by 64 would read bit 0. Status 0x4 makes Pressing1 (bit 2) true.
                return bit >= 0 && bit < 64 && ((Status >> bit) & 1) == 1;
            }
            public enum StatusType
            {
                // 位号: 压床 2+工位, 压力控制 16+工位, 托盘 32+工位*4+托盘;
                // 其余按调用者的顺序排在空位上, 每个"1"结尾的项占3个工位. 006与013两套名字同义的设为别名.
                IsAuto = 0,
                Mode = IsAuto,
                SafeDoorStatus = 1,
                SafeDoor = SafeDoorStatus,
                Pressing1 = 2,
                Smog = 5,
                Smoke = Smog,
                PressurePump = 6,
                CoolingFanStatus = 7,
                FanAbnormal = 8,
                SafeDoorAbnormal = 9,
                Arrived = 10,
                PushAirCyl1 = 16,
                FireAlarmST1 = 19,
                FireAlarm1 = FireAlarmST1,
                SmokeAlarm1 = 22,
                COAlarm1 = 25,
                ShortNeedleBedNWarning1 = 28,
                Have1 = 32,
            }
            public ulong Status;
            /// <summary>工位 nIndex 的4个托盘位任一有托盘</summary>
            public bool HaveTray(int nIndex)
            {
                for (int j = 0; j < 4; j++)
                {
                    // Station 1 checks bits 36 to 39, so a Status with bit 37 set reports a tray
                    // there. From station 8 on, the bits pass 63 and read false.
                    if (GetStatus(StatusType.Have1 + nIndex * 4 + j)) return true;
                }
                return false;
            }
            /// <summary>工位 nIndex 的压床闭合</summary>
            public bool IsClose(int nIndex)
            {
                // Station 0 reads bit 2, and station 2 reads bit 4.
                return GetStatus(StatusType.Pressing1 + nIndex);
            }
        }
        public class PlcTFE : PlcBase
        {
            /// <summary>层号 1/2/3 = 上/中/下层</summary>
            public static string GetFloorStr(int nFloor)
            {
                // Floor numbers here start at 1, unlike the 0-based floor index that HaveTray and
                // AllowBedCtrl take; any other number, including 0, is shown as its digits.
                switch (nFloor)
                {
                    case 1: return Resource.Resource.upperLayer;
                    case 2: return Resource.Resource.middleFloor;
                    case 3: return Resource.Resource.LowerLayer;
                    default: return nFloor.ToString();
                }
            }
            /// <summary>状态值的显示文字: 资源中有同名文字时用它, 否则用值本身(同 PlcStatus.Text)</summary>
            public static string Text(object value)
            {
                // The value's ToString is the resource key, so BedStatusType.Up looks up a
                // resource named Up in Resource.Resource.Culture.
                string s = value == null ? null : Resource.Resource.ResourceManager.GetString(value.ToString(), Resource.Resource.Culture);
                // ResourceManager.GetString gives null for a missing key, which falls back to the
                // value's own text, and a null value gives an empty string through
                // Convert.ToString.
                return string.IsNullOrEmpty(s) ? Convert.ToString(value) : s;
            }
            /// <summary>
            /// One entry per floor, indexed 0 to 2; the constructor starts each at Down.
            /// </summary>
            public List<Device.PlcTFE.BedStatusType> BedSttus = new List<Device.PlcTFE.BedStatusType>();
            public Device.PlcTFE.TrayStatusType[,] TrayStatus;
            public enum TrayStatusType
            {
                Close,
                NO,
            }
            public object[,] Pressure;
            public List<Device.PlcTFE.SmokeType> Smoke = new List<Device.PlcTFE.SmokeType>();
            public enum SmokeType
            {
                VeryLarge,
            }
            public Device.PlcTFE.AutoType Auto;
            public enum AutoType
            {
                Auto,
            }
            /// <summary>
            /// Open is the only SafeDoorType member and therefore the default, so until another
            /// value is stored, AllowBedCtrl refuses with the door reason.
            /// </summary>
            public Device.PlcTFE.SafeDoorType SafeDoor;
            public enum SafeDoorType
            {
                Open,
            }
            // Bed control needs the PLC online, the safety door not open and no smoke alarm on that floor;
            // a refusal carries its reason (006 MiniCell_TFE shows it).
            public bool AllowBedCtrl(int nFloor, ref string strReason)
            {
                // The checks run in order: connection, safety door, then that floor's smoke, and
                // the first failure sets the reason. Online, SafeDoor not Open, Smoke[1] VeryLarge
                // and nFloor 1 give false with the smoke alarm text.
                if (!IsOnline())
                {
                    // The reason is whatever ConnectStatusStr holds, which may be null.
                    strReason = ConnectStatusStr;
                    return false;
                }
                if (SafeDoor == SafeDoorType.Open)
                {
                    // The two resource strings are joined without a separator.
                    strReason = Resource.Resource.SafetyDoor + Resource.Resource.Open;
                    return false;
                }
                // A floor outside the Smoke list skips the smoke check.
                if (nFloor >= 0 && nFloor < Smoke.Count && Smoke[nFloor] == SmokeType.VeryLarge)
                {
                    strReason = Resource.Resource.SmokeAlarm;
                    return false;
                }
                strReason = string.Empty;
                return true;
            }
            public enum BedStatusType
            {
                Down,
                Up,
                BedIn,
            }
            public Device.PlcTFE.SmokeType SmokeAny;
            /// <summary>010 SetPlcStatusTFE 按 3层 x 4托盘位写入; 未收到状态前托盘位为"无"</summary>
            public PlcTFE()
            {
                // Three floors are prepared, so indexes 0 to 2 exist before any status is written.
                // default(SmokeType) is VeryLarge, its only member, so each floor starts in smoke
                // alarm for AllowBedCtrl until it is overwritten.
                for (int i = 0; i < 3; i++)
                {
                    BedSttus.Add(BedStatusType.Down);
                    Smoke.Add(default(SmokeType));
                    HighVacuum.Add(0);
                    LowVacuum.Add(0);
                }
                // The array would start at Close (value 0); resetting every slot to NO makes
                // HaveTray report no tray until real status is written. Pressure stays all null.
                TrayStatus = new TrayStatusType[3, 4];
                Pressure = new object[3, 4];
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 4; j++)
                        TrayStatus[i, j] = TrayStatusType.NO;
            }
            public string TempAlarm;
            /// <summary>
            /// Each vacuum list starts with one boxed 0 per floor from the constructor.
            /// </summary>
            public List<object> HighVacuum = new List<object>();
            public List<object> LowVacuum = new List<object>();
            /// <summary>第 nFloor 层(0上 1中 2下)的4个托盘位任一不是"无"</summary>
            public bool HaveTray(int nFloor)
            {
                // A null array or a floor outside 0 to 2 gives false.
                if (TrayStatus == null || nFloor < 0 || nFloor >= TrayStatus.GetLength(0)) return false;
                for (int j = 0; j < TrayStatus.GetLength(1); j++)
                {
                    // Any value other than NO, including Close, counts as a tray.
                    if (TrayStatus[nFloor, j] != TrayStatusType.NO) return true;
                }
                return false;
            }
        }
        public Device.PlcTFE PlcStatusTFE = new Device.PlcTFE();
        public class PlcM2AU : PlcBase
        {
            /// <summary>加热状态(每个加热工装一个状态字)</summary>
            public new List<int> ListHotStatus = new List<int>();
            /// <summary>冷却工装状态</summary>
            public new List<PlcM2AUCool> ListCoolStatus = new List<PlcM2AUCool>();
            /// <summary>两个加热状态字是否相同</summary>
            // The whole status word is compared, whatever the start mode (passed by AutoLine.PlcCellData).
            public bool Equal(int nStatus, int nOldStatus, SystemSet.StartMode mode)
            {
                return nStatus == nOldStatus;
            }
            /// <summary>
            /// Member values are bit numbers: PowerWorking 0, Req 1, Finish 2, up to Cali at 31.
            /// GetPlcStatus reads only bits 0 to 31, so Location (32) and every later member read
            /// false.
            /// </summary>
            public enum type
            {
                PowerWorking,
                Req,
                Finish,
                AllowMove,
                Smog,
                OpenOrClose,
                HaveMaterial,
                FixTemp,
                Press,
                PlcHeartBeat,
                Chl5VErr,
                Auto,
                Shield,
                FRE_CLAM,
                HAV_M,
                TMP_ACP,
                PRESS,
                WACH,
                EDC_M,
                の_T,
                はま_T,
                FIN_ALL,
                TO_TUR,
                ALAM_OKT,
                InFormation,
                Request,
                RequestStop,
                Smoke,
                TempAlarm,
                PressAlarm,
                AllNG,
                Cali,
                Location,
                HaveFloat,
                ForceTestStatus,
                RequestForMoveCabinet,
                Finished,
                RequestForStopCabinet,
                MoveSignal,
                SmokeAlarm,
                ExistMaterial,
                PressUpAlarm,
                AutoTest,
                CalibrationMode,
                OddOrEvenPosition,
                TrayBarcodeNG,
                FireAlarmStatus,
                ACOrFC,
                FanAlarmStatus,
                Clamping,
                AutomaticStopFireAlarmStatus,
                eEmTwoArmRevAsistLiftMovettToSrartPoint,
                EmArrpMetalCheckout1GyroscopeDetection,
                em_NvaFanState1,
                EmArrpMetalCheckout1ClampAQ,
                电源工作状态,
                请求,
                开关状态,
                测试结果所有列不良,
                火灾,
                中转火灾,
                安全门状态,
                检漏阀插座状态,
                烟雾报警,
                烟雾报警2,
                RunStatus,
                WorkFinish,
                ReqStop,
                Move2,
                SmokeAlarm1,
                Material,
                FixTempRange,
                PressChange,
                AutoStatus,
                PowerCali,
                TestingAddr,
                BarCodeBind,
                FixShield,
                SmokeAlarmOpp,
                FixStatus,
                FixTempRangeOpp,
                Heart,
                Form5Verr,
                FireAlarm,
                FixDoorClose,
                FixOpen,
                WholeError,
                SmokeAlarm2,
                MESFireAlarm,
                FixReqSpray,
                TurnCap,
                FanStatus,
                DD_HJJCBZ,
                DD_KSBZ,
                JZKSBZ,
                AutoMode,
                ManualFire,
                Run,
                NetWorkCmd,
                ReqData,
                Err,
                HaveNG,
                IsFormat,
                Complete,
                Complete2,
                Eme,
                Sign,
                Num,
                Mass,
                Sanitary,
                ClampingRelease,
                Temperature,
                AlarmCode,
                PortDoorSta,
                Alarm,
                Alarm1,
                Alarm2,
                Alarm3,
                Alarm4,
                Alarm5,
            }
            /// <summary>状态字 nStatus 中 t 位是否为1</summary>
            public static bool GetPlcStatus(int nStatus, Device.PlcM2AU.type t)
            {
                // The range check stops C#'s 5-bit shift-count masking, under which a shift by 33
                // would read bit 1. Status 0b101 gives PowerWorking and Finish true and Req false.
                return (int)t >= 0 && (int)t < 32 && ((nStatus >> (int)t) & 1) == 1;
            }
            /// <summary>每个加热工装上的电池条码</summary>
            public List<List<string>> ListBarcode = new List<List<string>>();
            public List<object> listBatteryLoc = new List<object>();
            public static List<object> typeFtw = new List<object>();
            public static List<object> typeFtwSOC = new List<object>();
        }
        public class PlcLY3PT : PlcBase
        {
            /// <summary>通用状态字GeneralStatus中t位是否为1</summary>
            public bool GeneralStatusEnable(Device.PlcLY3PT.GeneralStatusType t)
            {
                // This uses the same 0 to 31 guard, and all 18 GeneralStatusType members fit.
                // GeneralStatus 0x8 makes PlcHeartBeat (bit 3) true.
                return (int)t >= 0 && (int)t < 32 && ((GeneralStatus >> (int)t) & 1) == 1;
            }
            public enum GeneralStatusType
            {
                OtherFireAlarm,
                BedErrAlarm,
                CookDoor,
                PlcHeartBeat,
                PlcAuto,
                NearFireAlarm,
                FixAbnormal,
                WholeDoorStatus,
                WholeHeart,
                WholeAutoState,
                RequestStartEnable,
                MainArmRetractInplace,
                MainArmStretchInplace,
                MainArmGoUpInplace,
                MainArmGoDownInplace,
                PreArmMovePrepareInplace,
                网门打开0x0100,
                Switch,
            }
            /// <summary>整机状态字WholeStatus中t位是否为1</summary>
            public bool WholeStatusEnable(Device.PlcLY3PT.WholeStatusType t)
            {
                // WholeStatus 0x41 makes AllProtected (bit 0) and SystemRun (bit 6) true.
                return (int)t >= 0 && (int)t < 32 && ((WholeStatus >> (int)t) & 1) == 1;
            }
            public enum WholeStatusType
            {
                AllProtected,
                SysStartStop,
                ModeChg,
                AlarmReset,
                ConnectTest,
                WholeProtect,
                SystemRun,
                Mode,
                OnlineDetection,
                WholeMachineRun,
                WholeMachinePause,
                WholeMachineReset,
                WholeMachineEmergencyStop,
                WholeMachineAutoRun,
            }
            /// <summary>
            /// Whole 32-bit words read by GeneralStatusEnable and WholeStatusEnable; both start at
            /// 0, with every flag clear.
            /// </summary>
            public int GeneralStatus;
            public int WholeStatus;
            /// <summary>每个工装的状态</summary>
            public new List<PlcLY3PTItem> ListStatus = new List<PlcLY3PTItem>();
            /// <summary>取other的状态作为备份(比较是否变化用)</summary>
            public void Clone(PlcLY3PT other)
            {
                // Called with a PlcLY3PT argument, this overload is chosen over
                // PlcBase.Clone(PlcBase). It copies the connection state, both words and a Copy of
                // each item, so later changes to other's items leave the backup alone.
                // ConnectStatusStr and the base lists are not copied.
                ConnectStatus = other.ConnectStatus;
                GeneralStatus = other.GeneralStatus;
                WholeStatus = other.WholeStatus;
                ListStatus = other.ListStatus.Select(i => i.Copy()).ToList();
            }
            /// <summary>工装 nIndex 左或右托盘在位</summary>
            public bool HaveTray(int nIndex)
            {
                // An index outside ListStatus gives false; otherwise either the left or the right
                // tray bit is enough.
                return nIndex >= 0 && nIndex < ListStatus.Count
                    && (ListStatus[nIndex].Enable(PlcLY3PTItem.type.TrayInLeft) || ListStatus[nIndex].Enable(PlcLY3PTItem.type.TrayInRight));
            }
        }
        public Device.PlcLY3PT Plc3PT = new Device.PlcLY3PT();
        public Device.PlcM2AU PlcM2AUStatus = new Device.PlcM2AU();
        /// <summary>
        /// The shared base of the PLC status classes: connection state, generic status lists, and
        /// reflection-based comparing and copying that keep a backup in step with live status.
        /// </summary>
        public class PlcBase
        {
            /// <summary>PLC 在线</summary>
            public bool IsOnline()
            {
                // ConnectStatus defaults to Disconnect (value 0), so a new object is offline until
                // it is set to Online or its alias Normal.
                return ConnectStatus == ConnectType.Online;
            }
            /// <summary>
            /// Free text that PlcTFE.AllowBedCtrl gives as the refusal reason when the PLC is
            /// offline.
            /// </summary>
            public string ConnectStatusStr;
            /// <summary>与 PLC 的通讯: 在线即通讯正常 (015 PlcState 以 Normal 为连通)</summary>
            public enum ConnectType
            {
                Disconnect,
                Online,
                Normal = Online,
            }
            public Device.PlcBase.ConnectType ConnectStatus;
            public bool IsBatterySerialNumber;
            /// <summary>
            /// Generic per-fixture status words; PlcM2AU, Plc10PPM and PlcM2AU_Plus hide these two
            /// lists with their own.
            /// </summary>
            public List<int> ListHotStatus = new List<int>();
            public List<int> ListCoolStatus = new List<int>();
            // The MiniCell status words (ListStatus, 158 from the PLC) hold no come-from slot the code names; blocks: the cold-press source shown and sent by 006 MiniCell, 013 and 015 (always 0).
            public int GetCoolComeFrom(int index) { return 0; }
            /// <summary>同 Equal(PlcBase, int): 位置 nIndex 的状态字和气压都相同</summary>
            public bool Equal(Device.PlcMiniCell other, int nIndex)
            {
                // The cast selects the PlcBase overload; without it, the call would bind to this
                // PlcMiniCell overload again and recurse.
                return Equal((PlcBase)other, nIndex);
            }
            /// <summary>同 Clone(PlcBase): 复制全部状态作为备份</summary>
            public void Clone(Device.PlcMiniCell src)
            {
                // The cast is needed here for the same reason as in Equal above.
                Clone((PlcBase)src);
            }
            /// <summary>与同类状态 other 在位置 nIndex 上是否相同: 列表/一维数组比较第 nIndex 项, 二维数组比较第 nIndex 行, 其余公有字段整体比较</summary>
            public bool Equal(PlcBase other, int nIndex)
            {
                // Runtime types must match exactly, so a base instance and a derived instance
                // never compare equal.
                if (other == null || other.GetType() != GetType())
                {
                    return false;
                }
                // GetFields returns the public instance fields of the runtime type, including the
                // inherited PlcBase ones, so ConnectStatus and the generic lists take part.
                foreach (System.Reflection.FieldInfo f in GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
                {
                    // object.Equals compares boxed numbers and strings by value but other class
                    // instances by reference. Two List<int> fields holding 5 at index 2 match
                    // there, while two distinct item objects with equal fields do not.
                    if (!object.Equals(ValueAt(f.GetValue(this), nIndex), ValueAt(f.GetValue(other), nIndex)))
                    {
                        return false;
                    }
                }
                return true;
            }

            // Every field is compared, whatever the start mode the AutoLine callers pass.
            public bool Equal(PlcBase other, int nIndex, SystemSet.StartMode mode)
            {
                return Equal(other, nIndex);
            }

            /// <summary>从 src 复制全部公有字段 (列表、数组复制一份)</summary>
            public void Clone(PlcBase src)
            {
                // nIndex -1 makes CopyFrom replace every field whole.
                CopyFrom(src, -1);
            }

            /// <summary>从 src 复制位置 nIndex 的状态 (列表/数组只复制该项, 其余字段整体复制)</summary>
            public void Clone(PlcBase src, int nIndex)
            {
                // With nIndex 2, element 2 of each list and one-dimensional array is copied, along
                // with row 2 of each two-dimensional array; scalar fields are copied whole either
                // way.
                CopyFrom(src, nIndex);
            }

            private void CopyFrom(PlcBase src, int nIndex)
            {
                // A null or differently typed source leaves this object untouched and reports
                // nothing.
                if (src == null || src.GetType() != GetType())
                {
                    return;
                }
                foreach (System.Reflection.FieldInfo f in GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
                {
                    object v = f.GetValue(src);
                    // Arrays are handled first so that they never reach the IList branch below,
                    // since arrays also implement IList.
                    if (v is Array)
                    {
                        Array arr = (Array)v;
                        Array mine = f.GetValue(this) as Array;
                        // The whole array is cloned when copying everything or when rank or length
                        // differ. A 3x4 backup of a 3x4 source takes only row nIndex, but a 2x4
                        // source replaces it entirely.
                        if (nIndex < 0 || mine == null || mine.Rank != arr.Rank || mine.Length != arr.Length)
                        {
                            // Array.Clone is shallow, so element objects are shared.
                            f.SetValue(this, arr.Clone());
                        }
                        else if (arr.Rank == 1 && nIndex < arr.Length)
                        {
                            // This is reached only for an index inside the array; an index past
                            // the end copies nothing for this field.
                            mine.SetValue(arr.GetValue(nIndex), nIndex);
                        }
                        else if (arr.Rank == 2 && nIndex < arr.GetLength(0))
                        {
                            for (int j = 0; j < arr.GetLength(1); j++)
                            {
                                mine.SetValue(arr.GetValue(nIndex, j), nIndex, j);
                            }
                        }
                    }
                    else if (v is System.Collections.IDictionary)
                    {
                        // 按键复制(如 MTW 每个工装一张状态表), 值为列表时复制一份, 备份不与原状态共用
                        System.Collections.IDictionary dic = (System.Collections.IDictionary)v;
                        System.Collections.IDictionary mine = f.GetValue(this) as System.Collections.IDictionary;
                        // A backup that still shares the source's dictionary is rebuilt as well,
                        // so it stops aliasing the live status.
                        if (nIndex < 0 || mine == null || ReferenceEquals(mine, dic))
                        {
                            // The copy gets the source's concrete type, which therefore needs a
                            // parameterless constructor.
                            mine = (System.Collections.IDictionary)Activator.CreateInstance(v.GetType());
                            foreach (System.Collections.DictionaryEntry e in dic)
                            {
                                mine[e.Key] = CopyValue(e.Value);
                            }
                            f.SetValue(this, mine);
                        }
                        else if (dic.Contains(nIndex))
                        {
                            // The key is a boxed int, so only dictionaries keyed by int find it; a
                            // missing key copies nothing.
                            mine[nIndex] = CopyValue(dic[nIndex]);
                        }
                    }
                    else if (v is System.Collections.IList && !(v is string))
                    {
                        System.Collections.IList list = (System.Collections.IList)v;
                        System.Collections.IList mine = f.GetValue(this) as System.Collections.IList;
                        // A count mismatch rebuilds the whole list, which then holds the same
                        // element references as the source.
                        if (nIndex < 0 || mine == null || mine.Count != list.Count)
                        {
                            mine = (System.Collections.IList)Activator.CreateInstance(v.GetType());
                            foreach (object o in list)
                            {
                                mine.Add(o);
                            }
                            f.SetValue(this, mine);
                        }
                        else if (nIndex < list.Count)
                        {
                            // Source {1,2,3} copied into backup {1,0,3} with nIndex 1 gives
                            // {1,2,3}.
                            mine[nIndex] = list[nIndex];
                        }
                    }
                    else
                    {
                        // Scalars and strings are copied by value; any other object is shared with
                        // the source.
                        f.SetValue(this, v);
                    }
                }
            }

            /// <summary>
            /// Arrays are cloned, lists are copied into a new list of the same type, and anything
            /// else is returned as is, so nested objects stay shared.
            /// </summary>
            private static object CopyValue(object v)
            {
                System.Collections.IList list = v as System.Collections.IList;
                // Arrays also implement IList, so they are picked out first.
                if (list == null || v is Array) return v is Array ? ((Array)v).Clone() : v;
                System.Collections.IList copy = (System.Collections.IList)Activator.CreateInstance(v.GetType());
                foreach (object o in list) copy.Add(o);
                return copy;
            }

            // 字段在位置 nIndex 上的值 (用于比较): 越界为 null, 二维数组的一行拼成文本, 字典取键 nIndex 的值(列表拼成文本)
            private static object ValueAt(object v, int nIndex)
            {
                // A missing key gives null, and a list value is joined with commas so that equal
                // contents compare equal: key 3 holding {1,2} yields "1,2".
                System.Collections.IDictionary dic = v as System.Collections.IDictionary;
                if (dic != null)
                {
                    object item = dic.Contains(nIndex) ? dic[nIndex] : null;
                    System.Collections.IEnumerable seq = item as System.Collections.IEnumerable;
                    // Strings are enumerable too, so they are kept whole.
                    return seq != null && !(item is string) ? string.Join(",", seq.Cast<object>()) : item;
                }
                Array arr = v as Array;
                if (arr != null)
                {
                    if (arr.Rank == 1)
                    {
                        // Out of range gives null on both sides, so two objects whose arrays are
                        // both too short compare equal at that index.
                        return nIndex >= 0 && nIndex < arr.Length ? arr.GetValue(nIndex) : null;
                    }
                    if (arr.Rank == 2 && nIndex >= 0 && nIndex < arr.GetLength(0))
                    {
                        // A row becomes text: a TrayStatus row of Close, NO, NO, NO yields
                        // "Close,NO,NO,NO".
                        return string.Join(",", Enumerable.Range(0, arr.GetLength(1)).Select(j => Convert.ToString(arr.GetValue(nIndex, j))));
                    }
                    // Other ranks, or a row outside the array, give null.
                    return null;
                }
                System.Collections.IList list = v as System.Collections.IList;
                if (list != null && !(v is string))
                {
                    return nIndex >= 0 && nIndex < list.Count ? list[nIndex] : null;
                }
                // Values that are not collections are compared whole, whatever nIndex is.
                return v;
            }
            /// <summary>
            /// Generic status words stored as boxed numbers; PlcMiniCell reads bits from them
            /// through Convert.ToInt64.
            /// </summary>
            public List<object> ListStatus = new List<object>();
        }
        public Device.PlcMiniCell PlcMiniCellStatus = new Device.PlcMiniCell();
        public class Plc10PPM : PlcBase
        {
            /// <summary>加热状态(每个加热工装一个状态字)</summary>
            public new List<int> ListHotStatus = new List<int>();
            /// <summary>冷却工装状态</summary>
            public new List<Plc10PPMCool> ListCoolStatus = new List<Plc10PPMCool>();
            /// <summary>状态字 nStatus 中 t 位是否为1</summary>
            public static bool GetPlcStatus(int nStatus, Device.Plc10PPM.type t)
            {
                // Only bits 0 to 31 are read: YCJX_YQYCPEnable is 31, so DZYD_ZZDZYDPEnable (32)
                // and every later member read false.
                return (int)t >= 0 && (int)t < 32 && ((nStatus >> (int)t) & 1) == 1;
            }
            public enum type
            {
                Auto,
                Shield,
                WithinScope,
                FormStatus,
                Move2,
                PressFlag,
                HaveMaterial,
                CompleteStatus,
                Enable,
                SmokeSign,
                CurrentFixtureLocation,
                Require,
                Move1,
                ActionType_ReTestRst,
                m_DyHotFixStatus,
                m_DyHotFixHaveMaterial,
                m_DyPlcReqTest,
                m_DyHotFixHaveMove,
                m_DyHotFixMode_Auto,
                m_DyHotFixShield,
                m_DyTempRange,
                m_DyHotFixIsOutside,
                m_DyHotFixEmptyMove,
                m_DyHotFixAddingPress,
                m_Dy10PPMTestDone,
                m_Dy10PPMTestAllNG,
                m_Dy10PPMTestAllOK,
                m_DyHotFixReturnHome,
                m_DyNewTrayFinished,
                DZQKEnable,
                JXPX_JSEnable,
                YCJX_YQYCPEnable,
                DZYD_ZZDZYDPEnable,
                DZDJTKYBZ_ZZD_JGPWYBZBXEnable,
                DWQH_DYQHEnable,
                Enter1,
                ToCompressOVen,
                Press,
                Material,
                Move,
                NetWorkCmd,
                Test,
                Temperature,
                Err,
                Finish,
                Complete,
                ReqData,
                Num,
                FixtureHot,
                Cool1,
            }
            // nStatus 是加热工装的状态字(调用者传 ListHotStatus[i]); 有料/压合用的位与
            // AutoLine 10PPM 流程条件相同: JXPX_JSEnable = 有料, DZQKEnable = 压合.
            public bool HaveMaterial(int nStatus)
            {
                // JXPX_JSEnable is bit 30, so status 0x40000000 has material.
                return GetPlcStatus(nStatus, type.JXPX_JSEnable);
            }
            public bool IsClose(int nStatus)
            {
                // DZQKEnable is bit 29, so status 0x20000000 reads as closed.
                return GetPlcStatus(nStatus, type.DZQKEnable);
            }
        }
        public class PlcStatus : PlcBase
        {
            /// <summary>各夹具(序号 0~15)的 PLC 状态字, 状态 type 的值为位号</summary>
            public ushort[] PlcStatuss = new ushort[16];
            /// <summary>各夹具条码的来源序号</summary>
            public ushort[] BarcodeIndex = new ushort[16];
            // 以下每个字段一位对应一个夹具(位号 = 夹具序号)
            public ushort FixtureShield;
            public ushort FixtureTemp;
            public ushort PressureChange;
            public ushort StepFinish;
            public ushort Material2;
            public ushort Move1_2;
            public ushort IcOrAg;
            public ushort Move2_2;
            public ushort AllNg;
            public ushort BarcodeInvalid;
            public ushort PreFinish;
            public ushort PreChl5VErr;
            public ushort PrePressErr;
            public ushort PreTempHeatingSwitch;
            public ushort Polarity;
            public ushort Auto;
            public ushort CheckStart;
            public ushort CheckResult;
            public ushort CheckRuning;
            public ushort BarcodeBind;
            public ushort EmeStop;
            public ushort ReqPause;
            public ushort BindFinish;
            public ushort PolarityErr;
            public ushort PauseFinish;
            public ushort OnOffTest;
            /// <summary>冷却工装的来料夹具号</summary>
            public ushort CoolComeFrom;

            /// <summary>
            /// This overload takes no index, so it sits beside PlcBase.GetCoolComeFrom(int), which
            /// returns 0.
            /// </summary>
            public int GetCoolComeFrom()
            {
                return CoolComeFrom;
            }

            private static bool Bit(ulong word, int bit)
            {
                // The fields widen to ulong, and the bits above the 16 a ushort holds read 0, so
                // fixture 16 and beyond are never set. Bits outside 0 to 63 are refused before the
                // shift.
                return bit >= 0 && bit < 64 && ((word >> bit) & 1) == 1;
            }

            public bool GetPlcStatus(type t, int index)
            {
                // PlcStatuss[3] = 0x0040 makes HaveMaterial (bit 6) true for fixture 3.
                return index >= 0 && index < PlcStatuss.Length && Bit(PlcStatuss[index], (int)t);
            }

            public int GetBarcodeIndex(int index)
            {
                // An index outside 0 to 15 gives 0.
                return index >= 0 && index < BarcodeIndex.Length ? BarcodeIndex[index] : 0;
            }

            public bool GetAuto()
            {
                // True if any fixture's Auto bit is set, unlike AutoStatus(index): Auto 0x0004
                // gives GetAuto true, AutoStatus(2) true and AutoStatus(0) false.
                return Auto != 0;
            }

            /// <summary>
            /// Each accessor reads bit index of its field: StepFinish 0x0005 reports fixtures 0 and
            /// 2.
            /// </summary>
            public bool GetFixtureShield(int index) { return Bit(FixtureShield, index); }
            public bool GetFixtureTemp(int index) { return Bit(FixtureTemp, index); }
            public bool GetPressureChange(int index) { return Bit(PressureChange, index); }
            public bool GetStepFinish(int index) { return Bit(StepFinish, index); }
            public bool GetMaterial2(int index) { return Bit(Material2, index); }
            public bool GetMove1_2(int index) { return Bit(Move1_2, index); }
            public bool GetIcOrAg(int index) { return Bit(IcOrAg, index); }
            public bool GetMove2_2(int index) { return Bit(Move2_2, index); }
            public bool GetAllNg(int index) { return Bit(AllNg, index); }
            public bool GetBarcodeInvalid(int index) { return Bit(BarcodeInvalid, index); }
            public bool GetPreFinish(int index) { return Bit(PreFinish, index); }
            public bool GetPreChl5VErr(int index) { return Bit(PreChl5VErr, index); }
            public bool GetPolarity(int index) { return Bit(Polarity, index); }
            public bool GetCheckStart(int index) { return Bit(CheckStart, index); }
            public bool GetCheckRuning(int index) { return Bit(CheckRuning, index); }
            public bool GetCheckResult(int index) { return Bit(CheckResult, index); }
            public bool GetBarcodeBind(int index) { return Bit(BarcodeBind, index); }
            public bool GetEmeStop(int index) { return Bit(EmeStop, index); }
            public bool GetReqPause(int index) { return Bit(ReqPause, index); }
            public bool GetPreTempHeatingSwitch(int index) { return Bit(PreTempHeatingSwitch, index); }
            public bool GetBindFinish(int index) { return Bit(BindFinish, index); }
            public bool GetPolarityErr(int index) { return Bit(PolarityErr, index); }
            public bool GetPauseFinish(int index) { return Bit(PauseFinish, index); }
            public bool GetOnOffTest(int index) { return Bit(OnOffTest, index); }
            public bool GetPrePressErr(int index) { return Bit(PrePressErr, index); }
            public bool AutoStatus(int index) { return Bit(Auto, index); }
            /// <summary>
            /// Values are bit numbers in a 16-bit word: FT6_FIXTURE_CLAMP 0, HaveMaterial 6, Req
            /// 14. Move2 and later members are 16 or more, so they never read as set.
            /// </summary>
            public enum type
            {
                FT6_FIXTURE_CLAMP,
                NEW_LINE_CELLPRESENT,
                LINEREQUIRED_NG,
                TRANSFER,
                CELL_UNLOAD,
                TWO_AGING,
                HaveMaterial,
                Open,
                Request,
                FormStatus,
                MoveFixOut91,
                Move,
                Close_Open,
                Stream,
                Req,
                Move1,
                Move2,
                CapStop,
                JZEnable,
                FJYData,
                MG_KSData,
                YDKSEnable,
                IcOrAg,
                ClampingRelease,
                Material,
                NetWorkCmd,
                // 112 型 PLC 加热状态(015 PlcState.Plc112_UpdatePlcStatus_Heat), 按调用处的顺序
                FixtureLockEnable,
                ForbidEnable,
                ForbidOven,
                AlarmEnable,
                AlarmEnableOven,
                TemperatureCompletion,
            }
            /// <summary>夹具 index 有请求(Req 位) 0:未请求 1:有请求</summary>
            public bool GetReq1(int index)
            {
                // Req is bit 14: PlcStatuss[3] = 0x4000 gives true for fixture 3.
                return GetPlcStatus(type.Req, index);
            }
            public Device.PlcType PlcTypee;
            /// <summary>夹具 index 有料</summary>
            public bool HaveMaterial(int index)
            {
                return GetPlcStatus(type.HaveMaterial, index);
            }
            /// <summary>夹具 index 已夹紧 (FT6_FIXTURE_CLAMP 位)</summary>
            public bool Clamp(int index)
            {
                return GetPlcStatus(type.FT6_FIXTURE_CLAMP, index);
            }
        }
        public Device.PlcStatus PlcStatuss = new Device.PlcStatus();
        public Device.PlcType PlcTypee;
        public enum PlcType
        {
            NEW_LINE1_HOLDER3,
            N112,
            AU,
            NEW_LINE1_HOLDER4,
            NEW_LINE1_ONE_HOLDER,
            NEW_LINE1_TWO_HOLDER,
            em_M2au_minicell,
            MiniCell,
            plcMiniCell,
            plcM2AU,
            plc112h,
            plcEnvironment,
            EngSysG,
            EngSysY,
            EngSysW,
            EngSysWW,
            OneG,
            OneY,
            yuguang40pin,
            TSC208,
            eMTW,
            LYAirPressure,
            AU80,
            ICTPlc,
            PlcLy3PtHighPrecision,
            PLC_LY3PT_COMEOUT_ALL,
            PLC_ShortingM,
            PLC_10PPM,
            PLC_PC105_16CH,
            PLC_PC105_32CH,
            PLC_PC105_24CH_2157,
            PLC_PC105_24CH_108,
            PLC_24CH,
            PLC_24CH_HW,
            PLC_TFE,
            PLC_MtwAndTakeAway,
            MODBUS,
            i3PT,
            TELESKY_GO,
            KEL机台PLC,
            KEL机台PLC_VT,
            南京5V300A_N2,
            台湾省电,
            LYL24CH,
            KEL_GOLF机台PLC,
            高亚PLC,
            南京5V300A_N1,
            TSC测试机测试工序PLC柜,
            AP,
            PLC_MiniCell,
            三段式仓库,
            南京5V300A所有,
            i10PPM,
            LY_2pt,
            Bk8511_32ch,
            M2AU_48Ch,
            DGYNHTPLC,
            Plc24PNLtr,
            WhiteSelf_5LinesLy,
            HongKong,
            ZGY,
            N2,
            LYFX3u_N2,
            LY_N2,
            LY_2pt_TFE13,
            JNDCR,
            ShortingM,
            MTW,
            EMicrocosmicCouple,
            StateSignal,
            Result,
            一拖二高低压机型,
            欧拉2代双层机型,
            欧拉1代双层机型,
            PLC_COOL,
            START_AUTO_CHECK_VOLT,
            _CalriVo,
            _Ly_JingJi,
            _MiniCell,
            _M2AU,
            _117,
            _112,
            MOV_5轴,
            智芯派,
            欧朗,
        }
        public class BP2AP
        {
            public enum PressType
            {
                Set,
                CurrentValue,
            }
        }
        /// <summary>
        /// MiniCell status: numbered status words in ListStatus, read bit by bit, plus a measured
        /// pressure list and six set-pressure lists per fixture, all pre-sized by the constructor.
        /// </summary>
        public class PlcMiniCell : PlcBase
        {
            /// <summary>
            /// Values are bit numbers counted from JZEnable at 0: FORM_STATUS 24, TEST_PRESSURE 29,
            /// FORM_FINISH 30, Move2 41, Shield 45. GetPlcStatus allows bits 0 to 63, so
            /// ReqHeatTempCtrl_ErrCode (64) and the members after it read false.
            /// </summary>
            public enum type
            {
                // 夹具已压合 / 有料 / 请求启动: 状态字的低位 (状态字为 16 位)
                JZEnable,
                FJYData,
                MG_KSData,
                MINICELL_TES4_FIX_AU2_OUT,
                MINICELL_TES4_NEED_AU1_IN,
                MINICELL_TES4_FIX_AU4_IN_STA,
                MINICELL_TES4_FIX_AU4_OUT,
                eEPac_Modified,
                eUMC_Clamp,
                Projecttt,
                csecCtrlShortProject,
                Project,
                eEpress,
                eEpac,
                手动取电容位状态,
                五伏供电异常,
                卡盘异常,
                风机报警,
                PRE_TEST_SIGNAL,
                FIX_SHIELD_USE,
                COOL_IS_AG,
                CONTAIN_STATUS,
                HAVE_MATERIAL,
                REQUEST_TOCOLL,
                FORM_STATUS,
                TMP_INNER_TEMP,
                IN_TRANSPLANT_UP,
                OUT_TRANSPLANT_UP,
                MAUAL_AUTO,
                TEST_PRESSURE,
                FORM_FINISH,
                plcMini_电芯正在化成,
                plcMini_电芯转移中标志,
                plcMini_压辊已按下信号,
                plcMini_上面传感器指示,
                plcMini_急停,
                DALRONO_256_Chuge_Agin,
                ReadyForPrefiring,
                申请流程,
                Bind,
                TempDeviationLarge,
                Move2,
                Move3,
                Move4,
                Auto,
                Shield,
                TemperatureOutofRange,
                Clamp,
                Material,
                TransplanL,
                TransplanR,
                AutoState,
                Have,
                TemperatureAlarm,
                FlowAbnormal,
                FixtureLockEnable,
                plc2pc_ForbidEnable,
                plc2pc_AlarmEnable,
                ReqHeatTempCtrl_TimeCompletionFlg,
                ReqHeatTempCtrl_TemperatureCompletionFlg1,
                ReqHeatTempCtrl_TemperatureCompletionFlg4,
                ReqHeatTempCtrl_TemperatureCountdown,
                ReqHeatTempCtrl_TemperatureSettingFlg1,
                ReqHeatTempCtrl_TemperatureSettingFlg4,
                ReqHeatTempCtrl_ErrCode,
                ReqCoolTempCtrl_TemperatureType,
                ReqCoolTempCtrl_TemperaLowerLimit,
                ReqHeatTempCtrl_TemperatureTimeSettingFlg1,
                ReqHeatTempCtrl_TemperatureTimeSettingFlg4,
                ReqHeatTempCtrl_SensorAbnormalyFlg1,
                ReqHeatTempCtrl_SensorAbnormalyFlg4,
                ReqHeatTempCtrl_BarometricPressureLimit,
                ReqHeatTempCtrl_BarometricPressureCountdown,
                ReqCoolTempCtrl_TemperatureCountdown,
            }
            /// <summary>第 index 个状态字(ListStatus, 由PLC状态报文填入)中 t 位是否为1</summary>
            public bool GetPlcStatus(Device.PlcMiniCell.type t, int index)
            {
                // A missing or null word gives false.
                if (index < 0 || index >= ListStatus.Count || ListStatus[index] == null) return false;
                int bit = (int)t;
                // Convert.ToInt64 accepts the boxed shorts the constructor stores as well as other
                // numeric types. A negative short sign-extends, so (short)-1 makes every bit from
                // 0 to 63 read set.
                return bit >= 0 && bit < 64 && ((Convert.ToInt64(ListStatus[index]) >> bit) & 1) == 1;
            }
            // 每个设备槽一个状态位: 第 p0 个槽的位紧跟在第一个之后(调用者也写 type.FORM_STATUS + 槽号)
            public Device.PlcMiniCell.type GetFormStatus(int p0) { return Device.PlcMiniCell.type.FORM_STATUS + p0; }
            /// <summary>
            /// Move2 is 41, so slot 1 reads bit 42; Shield is 45 for GetLayer and FORM_FINISH is 30
            /// for GetFinish.
            /// </summary>
            public Device.PlcMiniCell.type GetMove2(int p0) { return Device.PlcMiniCell.type.Move2 + p0; }
            public Device.PlcMiniCell.type GetLayer(int p0) { return Device.PlcMiniCell.type.Shield + p0; }
            public Device.PlcMiniCell.type GetFinish(int p0) { return Device.PlcMiniCell.type.FORM_FINISH + p0; }
            /// <summary>气压: 槽 0 为测试气压(ListPressure), 槽 1~6 为设定气压(ListPressSetting1~6); index 为工装</summary>
            public double GetPressure(int nSlot, int index = 0)
            {
                List<object> list;
                switch (nSlot)
                {
                    case 0: list = ListPressure; break;
                    case 1: list = ListPressSetting1; break;
                    case 2: list = ListPressSetting2; break;
                    case 3: list = ListPressSetting3; break;
                    case 4: list = ListPressSetting4; break;
                    case 5: list = ListPressSetting5; break;
                    case 6: list = ListPressSetting6; break;
                    default: return 0;
                }
                // ListPressSetting3[5] holding (short)120 gives GetPressure(3, 5) = 120. Slots
                // other than 0 to 6, bad indexes and null entries give 0.
                return index >= 0 && index < list.Count && list[index] != null ? Convert.ToDouble(list[index]) : 0;
            }
            /// <summary>
            /// TEST_PRESSURE is 29, so slot 0 reads bit 29.
            /// </summary>
            public Device.PlcMiniCell.type GetPress(int p0) { return Device.PlcMiniCell.type.TEST_PRESSURE + p0; }
            public List<object> ListPressure = new List<object>();
            public List<object> ListPressSetting1 = new List<object>();
            public List<object> ListPressSetting2 = new List<object>();
            public List<object> ListPressSetting3 = new List<object>();
            public List<object> ListPressSetting4 = new List<object>();
            public List<object> ListPressSetting5 = new List<object>();
            public List<object> ListPressSetting6 = new List<object>();
            /// <summary>010 SetPlcStatusMiniCell 按序号写入: 气压各16路, 状态字158个</summary>
            public PlcMiniCell()
            {
                // Each of the seven pressure lists starts with 16 boxed (short)0 entries, so
                // indexes 0 to 15 are readable at once.
                foreach (List<object> list in new[] { ListPressure, ListPressSetting1, ListPressSetting2, ListPressSetting3, ListPressSetting4, ListPressSetting5, ListPressSetting6 })
                {
                    list.AddRange(Enumerable.Repeat<object>((short)0, 16));
                }
                // The 158 zero words make GetPlcStatus read false at indexes 0 to 157 until they
                // are written.
                ListStatus.AddRange(Enumerable.Repeat<object>((short)0, 158));
            }
        }
        /// <summary>
        /// Not a PlcBase: it has its own Equal and Clone, comparing one fan or blower entry at a
        /// time.
        /// </summary>
        public class PLCWholeStatus
        {
            // Fan / WHOLE_PLC_TYPE_BYTE 读风扇状态(PanStatuss), Blower / blowerState 读风机状态(PlcBlowerStatus)
            private uint[] StatusArray(Device.PLCWholeStatus.type t)
            {
                return t == type.Blower || t == type.blowerState ? PlcBlowerStatus : PanStatuss;
            }
            /// <summary>第 index 个风扇/风机的状态 (0未定义 1正常 2异常); 没有该项时为 -1</summary>
            public int GetPlcStatus(Device.PLCWholeStatus.type t, int index)
            {
                uint[] arr = StatusArray(t);
                // A null array or an index outside it gives -1, so with the initial empty arrays
                // every query gives -1.
                return arr != null && index >= 0 && index < arr.Length ? (int)arr[index] : -1;
            }
            public enum type
            {
                WHOLE_PLC_TYPE_BYTE,
                Fan,
                blowerState,
                Blower,
            }
            public uint[] PanStatuss = new uint[0];
            public uint[] PlcBlowerStatus = new uint[0];
            /// <summary>与 other 的第 index 个风扇/风机状态相同</summary>
            public bool Equal(Device.PLCWholeStatus other, int index, Device.PLCWholeStatus.type t)
            {
                // A null other gives false; an entry missing on both sides compares equal, since
                // both sides are -1.
                return other != null && GetPlcStatus(t, index) == other.GetPlcStatus(t, index);
            }
            /// <summary>复制 src 的状态作为备份</summary>
            public void Clone(Device.PLCWholeStatus src)
            {
                // Both arrays are cloned, so later writes to src leave the backup alone; a null
                // array stays null.
                PanStatuss = src.PanStatuss == null ? null : (uint[])src.PanStatuss.Clone();
                PlcBlowerStatus = src.PlcBlowerStatus == null ? null : (uint[])src.PlcBlowerStatus.Clone();
            }
        }
        public Device.PLCWholeStatus PlcWholeStatus = new Device.PLCWholeStatus();
        /// <summary>
        /// 24-channel status: one 32-bit Status word whose bits IsClose and HaveTray offset by the
        /// fixture index, plus per-fixture arrays of four.
        /// </summary>
        public class PlcStatus24Ch : PlcBase
        {
            /// <summary>状态字Status中t位是否为1</summary>
            public bool GetStatus(Device.PlcStatus24Ch.StatusType t)
            {
                // Only bits 0 to 31 are read: ChlPlug_1 is 31, so BackLCD_Ch01 (32) and every
                // later member read false.
                return (int)t >= 0 && (int)t < 32 && ((Status >> (int)t) & 1) == 1;
            }
            public enum StatusType
            {
                in_1,
                location_input1,
                smoke_leak1,
                in_up_location1,
                press_sv_status1,
                press_location1,
                press_stretching_location1,
                LightTouchValve1,
                low_valve1,
                high_valve1,
                safe_door_close1,
                OtherFireAlarmHardware,
                CompressTimeoutAlarm,
                CookDoor,
                LowVacuum,
                LightBag,
                OpenPress,
                ClosePress,
                HighVacuum,
                TMRx0_51_48,
                TMRx0_51_0,
                MachineRunStartOrStop,
                press_close_A,
                press_open_A,
                PLC_arrive_firstpos_1,
                J_ReadyForDJ_1,
                JYFH_1,
                GT_ReadyForDZ_1,
                PLC_Area_2_can_start,
                HH_1,
                通讯状态,
                ChlPlug_1,
                BackLCD_Ch01,
                高真空阀,
                低真空阀,
                前级正压阀,
                压检治具1气缸宏定义,
                压检治具1门阻气缸阀宏定义,
                阀门2_1,
                阀门1_1,
                阀门3_1,
                气缸限位2,
                气缸限位1,
                紧密压合到位0x18,
                到位压合超时0x20,
                升降检漏开始0x28,
                低压出气孔开启0x30,
                低压进气孔开启0x2C,
                BlowingCoolingVacuumPotRob142,
                DryingBakingVacuumPotRob141,
            }
            /// <summary>第nIndex个工装的控制类型(正压值取整); 超出范围时为0</summary>
            public int GetCtrlType(int nIndex)
            {
                // The float is truncated toward zero, so 2.9 gives 2 and -1.5 gives -1; an index
                // outside the four entries gives 0.
                return nIndex >= 0 && nIndex < CtrlType.Length ? (int)CtrlType[nIndex] : 0;
            }
            /// <summary>4个工装的负压</summary>
            public short[] Press = new short[4];
            /// <summary>4个工装的火警温度</summary>
            public float[] FireTemp = new float[4];
            public int Status;
            /// <summary>4个工装的控制类型(正压)</summary>
            public float[] CtrlType = new float[4];
            /// <summary>工装 nIndex 压合到位且未处于伸出位 (同 006 的"闭合"显示)</summary>
            public bool IsClose(int nIndex)
            {
                // press_location1 is bit 5 and press_stretching_location1 is bit 6: for fixture 0,
                // Status 0x20 reads as closed and 0x60 does not.
                return GetStatus(StatusType.press_location1 + nIndex) && !GetStatus(StatusType.press_stretching_location1 + nIndex);
            }
            /// <summary>工装 nIndex 托盘进入 (in_1 位)</summary>
            public bool HaveTray(int nIndex)
            {
                return GetStatus(StatusType.in_1 + nIndex);
            }
        }
        public enum PlcStatus3Ch
        {
        }
        public Device.PlcStatus24Ch PlcStatusN2 = new Device.PlcStatus24Ch();
        public Device.PlcTSC42Status PlcTSC432 = new Device.PlcTSC42Status();
        public Device.Plc10PPM Plc10PPMStatus = new Device.Plc10PPM();
        /// <summary>
        /// One fixture's status: a 32-bit Status word read with Enable, and the numeric readings,
        /// with value equality and copying for backups.
        /// </summary>
        public class PlcLY3PTItem : PlcBase
        {
            public enum type
            {
                TrayInLeft,
                TrayInRight,
                TrayPositionLeft,
                TrayPositionRight,
                CylinderMotionStateUp,
                CylinderMotionStateDown,
                SmokeParticlesAlarm,
                SmokeHighConcentrationAlarm,
                FireDoor,
                ResistancePressStateAlarm,
                LightAlarm,
                LowVacuumAlarm,
                HighVacuumAlarm,
                SnifferOTPSensor1,
                AutoManualState,
                OpenHighVacuum,
                VacuumPotLockWorkingRoomA,
                VacuumPotLockWearHouseA,
                VacuumPotLockA,
                StatusTray4_Enable,
                TrayHaveCloseFireAlarm,
                TrayGratingDefend,
                StatusTray1_Enable,
                StatusTray2_Enable,
                StatusTray0,
                StatusTray1,
                StatusTray3_Enable,
                CmdStart,
                CmdClose,
                PressValve3_Enable,
                PressValve2_Enable,
                PressValve1_Enable,
                InTray1,
                InTray2,
                HasTray1,
                HasTray2,
                CylinderForeIn,
                CylinderBackIn,
                SmokeParticls,
                SmokeScope,
                DoorState,
                CylinderPowerState,
                WzyAirState,
                LowAirState,
                HighAirState,
                IsTrayTop,
                AutoState,
                InTray3,
                InTray4,
                HasTray3,
                HasTray4,
                LightState,
                SprayRequest,
                PressPW,
                SendOpenMachinePW,
                NoTray,
                TrayExistHardware,
                TrayArrived,
                SoftwareExit,
                highVacuum,
                ItemBedGrined,
                ItemOverLoading,
                ItemHighVacuumOpen,
                ItemLowVacuumOpen,
                ItemNegPressOpen,
                LaserIrradiationFinish,
                BedOpen,
                FireDoorOpen,
                CorrFirstContactInPosition,
                ChecnIDtEnble,
                JYPX_JSLEnableST,
                JYProcessCompletedEnableST,
                GetCDZDYProcessCompletedEnable,
                GetCDYProcessCompletedEnable,
                DZQK_HJZSX,
                DZQK_HJZJS,
                ManualFire,
                SmokeAlarmEnable,
                SmokeAlarmEnable1,
                SolenoidValve,
                AutomaticMode,
                TrayInPlace,
                TrayInPlace_2,
                TrayDownInPlace,
                TrayManualInPlace,
                ProbeUp,
                ProbeDown,
                ReloadingMotorUp,
                SmokeAlarm,
                SmokeAlarm2,
                FireInterlockDoor,
                Open,
                Closed,
                C11_C150_valve,
                C11_VAC_valve,
                C11_C14_valve,
                C11_Cylinder_Down,
                C11_Cylinder_Up,
                高真空,
                低真空,
                微正压,
                压紧,
                松开,
                高真空阀,
                SignalPCB,
                SignalArriveInplace,
                LeftInExist,
                RightInExist,
                LeftMissingMaterial,
                RightMissingMaterial,
                SingalPreArmBlocking,
                CntWeightingRecovery,
                CntWeightingReject,
                DelWeightingRejectFull,
                CntInsideFixtureBarriers,
                ItemSignal11,
                ItemSignal12,
                ItemSignal13,
                ItemSignal14,
                ItemSignal15,
                ItemSignal16,
                ItemSignal17,
                ItemSignal18,
                ItemSignal19,
                ItemSignal20,
                真空排气阀0x0A,
                真空大气开阀0x0B,
                低压进气孔0x0C,
                上网门压合到位0x04,
                到位压合超时0x05,
            }
            /// <summary>状态字Status中type位是否为1</summary>
            public bool Enable(Device.PlcLY3PTItem.type type)
            {
                // Status 0x3 makes TrayInLeft and TrayInRight true; PlcLY3PT.HaveTray reads these
                // two bits.
                return ((Status >> (int)type) & 1) != 0;
            }
            public int Status;
            /// <summary>负压, 环境温度(左/右/3~8), 控制类型, 错误码: 按PLC上报的数值</summary>
            public int AirPressure;
            public int EvnTempLeft;
            public int EvnTempRight;
            public int EvnTemp3;
            public int EvnTemp4;
            public int EvnTemp5;
            public int EvnTemp6;
            public int EvnTemp7;
            public int EvnTemp8;
            public int CtrlType;
            public int ErrCode;
            /// <summary>控制类型(PLC上报的数值)</summary>
            public int GetCtrlType()
            {
                return CtrlType;
            }
            /// <summary>状态字和各数值都相同</summary>
            public bool Equal(PlcLY3PTItem other)
            {
                // Compares the status word and every numeric reading; the fields this class
                // inherits from PlcBase are not part of the comparison.
                return other != null && Status == other.Status && AirPressure == other.AirPressure
                    && EvnTempLeft == other.EvnTempLeft && EvnTempRight == other.EvnTempRight && EvnTemp3 == other.EvnTemp3
                    && EvnTemp4 == other.EvnTemp4 && EvnTemp5 == other.EvnTemp5 && EvnTemp6 == other.EvnTemp6
                    && EvnTemp7 == other.EvnTemp7 && EvnTemp8 == other.EvnTemp8 && CtrlType == other.CtrlType && ErrCode == other.ErrCode;
            }
            /// <summary>副本(只有数值字段)</summary>
            public PlcLY3PTItem Copy()
            {
                // MemberwiseClone copies every field, so the lists inherited from PlcBase are
                // shared by reference between the copy and the original.
                return (PlcLY3PTItem)MemberwiseClone();
            }
        }
        /// <summary>上位机直接连接并轮询的PLC类型 (AutoLineLogistics 的 RequestPlcStatus 只对这两种发请求)</summary>
        public static bool IsDockingPlc(Device.PlcType t)
        {
            return t == PlcType._Ly_JingJi || t == PlcType._CalriVo;
        }
        /// <summary>
        /// M2AU Plus status: heating and cooling fixture lists that hide the base lists, a count,
        /// and string fields named after the flag bits.
        /// </summary>
        public class PlcM2AU_Plus : PlcBase
        {
            /// <summary>加热工装状态</summary>
            public new List<PlcM2AUHeat_Plus> ListHotStatus = new List<PlcM2AUHeat_Plus>();
            /// <summary>冷却工装状态</summary>
            public new List<PlcM2AUCool_Plus> ListCoolStatus = new List<PlcM2AUCool_Plus>();
            public int Count;
            /// <summary>取other的状态作为备份(比较是否变化用)</summary>
            public void Clone(PlcM2AU_Plus other)
            {
                ConnectStatus = other.ConnectStatus;
                Count = other.Count;
                // Every field of each heating item is copied and its barcode and status lists are
                // duplicated, so the backup does not follow later changes to other.
                ListHotStatus = other.ListHotStatus.Select(h => new PlcM2AUHeat_Plus
                {
                    Status = h.Status, listBarcode = new List<string>(h.listBarcode), BatterySerialNumber = h.BatterySerialNumber,
                    listStatus = new List<int>(h.listStatus), LocationAddress = h.LocationAddress
                }).ToList();
                // Cooling items are copied the same way, with ListTemp duplicated. The string flag
                // fields below are not copied.
                ListCoolStatus = other.ListCoolStatus.Select(c => new PlcM2AUCool_Plus
                {
                    Status = c.Status, Press = c.Press, PressSet = c.PressSet, ComeFrom = c.ComeFrom,
                    BatterySerialNumber = c.BatterySerialNumber, ListTemp = new List<float>(c.ListTemp)
                }).ToList();
            }
            /// <summary>
            /// Bit numbers 0 to 26 within an int status word, read by PlcM2AUHeat_Plus.Enable and
            /// PlcM2AUCool_Plus.Enable.
            /// </summary>
            public enum type
            {
                FixtureLockEnable,
                plc2pc_IsChiller,
                plc2pc_ErrFlg_SensorAbnormaly,
                plc2pc_ErrFlg_HeatAbnormaly,
                plc2pc_ErrFlg_HardwareAbnormaly,
                plc2pc_ErrFlg_HardwareMaxRetAbnormaly,
                plc2pc_ForbidEnable,
                plc2pc_AlarmEnable,
                ReqPreMTempCtrl_RampingFlg,
                ReqPreMTempCtrl_HoldingFlg,
                ReqPreMTempCtrl_CompleteFlg,
                ReqPreMTempCtrl_ErrFlg,
                ReqMoldCtrl_RampFlg,
                ReqMoldCtrl_HoldFlg,
                ReqMoldCtrl_CompletionFlg,
                ReqMoldCtrl_ErrFlg,
                ReqMainMold_RampingFlg,
                ReqMainMold_HoldingFlg,
                ReqMainMold_CompleteFlg,
                ReqMainMold_ErrFlg,
                ReqForMold_RampFlg,
                ReqForMold_HoldFlg,
                ReqForMold_CompletionFlg,
                ReqForMold_ErrFlg,
                ReqBackMoldCtrl_RampingFlg,
                ReqBackMoldCtrl_HoldingFlg,
                ReqBackMoldCtrl_CompleteFlg,
            }
            public string FixtureLockEnable;
            public string plc2pc_IsChiller;
            public string plc2pc_ErrFlg_SensorAbnormaly;
            public string plc2pc_ErrFlg_HeatAbnormaly;
            public string plc2pc_ErrFlg_HardwareAbnormaly;
            public string plc2pc_ErrFlg_HardwareMaxRetAbnormaly;
            public string plc2pc_ForbidEnable;
            public string plc2pc_AlarmEnable;
            public string ReqPreMTempCtrl_RampingFlg;
            public string ReqPreMTempCtrl_HoldingFlg;
            public string ReqPreMTempCtrl_CompleteFlg;
            public string ReqPreMTempCtrl_ErrFlg;
            public string ReqMoldCtrl_RampFlg;
            public string ReqMoldCtrl_HoldFlg;
            public string ReqMoldCtrl_CompletionFlg;
            public string ReqMoldCtrl_ErrFlg;
            public string ReqMainMold_RampingFlg;
            public string ReqMainMold_HoldingFlg;
            public string ReqMainMold_CompleteFlg;
            public string ReqMainMold_ErrFlg;
            public string ReqForMold_RampFlg;
            public string ReqForMold_HoldFlg;
            public string ReqForMold_CompletionFlg;
            public string ReqForMold_ErrFlg;
            public string ReqBackMoldCtrl_RampingFlg;
            public string ReqBackMoldCtrl_HoldingFlg;
            public string ReqBackMoldCtrl_CompleteFlg;
        }
        public Device.PlcM2AU_Plus PlcM2AUStatus_Plus = new Device.PlcM2AU_Plus();
        /// <summary>
        /// MTW status is kept as one row of integers per layer; a status item is a position in the
        /// row, not a bit.
        /// </summary>
        public class PlcStatusMTW : PlcBase
        {
            /// <summary>
            /// 状态项 = 工装状态行(PlcStatuss[层])中的序号. 0~107 是 010 Client.SetPlcStatusMTW80 装入 eMtwPlus 状态行的位置
            /// (0设定压 1实际压 2自动 3屏蔽 4烟雾 5压床状态 6有料 7温度超范围 8请求 9/26~30压力变化 10/37~41完成状态
            /// 11/21~25心跳 12/42~46运行状态 13/14校准触发/完成 15压力异常停止 31~36 Move2 47~52风扇 54~56抽检 57温控停
            /// 58极性 59压床异常 60颗粒烟雾 61CO 62可进料 64火警 66/67环境温度 68系统气压 69排烟风机 70光幕 71紧急断电
            /// 72针床状态 73~81针床事件 82托盘 83/84喷淋/故障 85通讯 86针床关闭 87火警等级 88电压突变 89~91电芯温度报警
            /// 92压床异常停止 93 Move1 95整体电压上升 96门禁 97/98改温/改压成功 106校准状态); 其余名字 010 没有给出, 按调用者的顺序排在108以后.
            /// </summary>
            public enum type
            {
                NeedleBedEvevt1 = 73,
                NeedleBedEvevt2 = 74,
                NeedleBedEvevt3 = 75,
                NeedleBedEvevt4 = 76,
                NeedleBedEvevt5 = 77,
                NeedleBedEvevt6 = 78,
                NeedleBedEvevt7 = 79,
                NeedleBedEvevt8 = 80,
                NeedleBedEvevt9 = 81,
                MTW_HaveMaterial = 6,
                MTW_OpenOrClose = 5,
                MTW_Req = 8,
                MTW_Auto = 2,
                MTW_Shield = 3,
                MTW_PressAlarm = 15,
                MTW_CalibrationStart = 13,
                MTW_CalibrationFinish = 14,
                MTW_TestPress = 1,
                NeedleBedClose = 86,
                FireLevel = 87,
                FixErrProssStop = 92,
                TrayInPlace = 82,
                VoltChange = 88,
                BarCodeTempAlarmAlarm = 89,
                BarCodesTempAlarm = 90,
                BarCodeSuperPresetTemp = 91,
                FixTempCtrlAlarm = 7,
                Move = 93,
                XyUpPrt = 95,
                entrance_guard = 96,
                FixTempChangeSuccess = 97,
                FixPressChangeSuccess = 98,
                EmeStop = 108,
                Over1 = 109,
                FireSprinkler = 83,
                FireSprinklerFail = 84,
                CommunicationStatus = 85,
                FanStartAll = 110,
                AllowSample = 111,
                CheckStart = 54,
                CheckResult = 55,
                CheckStatus = 56,
                TempHeatingSwitch = 57,
                Polar = 58,
                SmogON = 4,
                SmolParti = 60,
                CO_RPT = 61,
                SetPres = 0,
                HeartbeatCount = 11,
                FireAlarm = 64,
                FireDoor = 112,
                NoAllowFeed = 62,
                EvnTempLeft = 66,
                EvnTempRight = 67,
                ErrorType = 59,
                SlAirSwitch = 68,
                BlowerState = 69,
                LightingStart = 70,
                EmePowerOff = 71,
                NeedleBedStatus = 72,
                /// <summary>
                /// Shares 73 with NeedleBedEvevt1, just as NeedleBedEvent2 shares 74 and COSMPAlarm
                /// shares 61 with CO_RPT; aliases read the same item.
                /// </summary>
                NeedleBedEvent1 = 73,
                NeedleBedEvent2 = 74,
                type_mtw_unit_cali_state = 106,
                PcStatus = 113,
                OnLine = 114,
                OutLevel0 = 115,
                OutLevel1 = 116,
                OutLevel2 = 117,
                OutFloat1 = 118,
                OutLevel49 = 119,
                InLevel50 = 120,
                OutLevel30 = 121,
                OutForm0 = 122,
                InLevel30 = 123,
                InForm0 = 124,
                InLevel80 = 125,
                InLevel79 = 126,
                InLevel41 = 127,
                InLevel4 = 128,
                InLevel59 = 129,
                InLevel40 = 130,
                InLevel13 = 131,
                InLevel3 = 132,
                DeviceNormal = 133,
                FixOperationStatus = 134,
                PCHeartbeatStatusPLCSnd = 135,
                FixPLCAlarmStatus = 136,
                FixModeCAP_CAL = 137,
                FixCSVFileExist = 138,
                HasCabinetStart_2 = 139,
                FeedCabinetLight_2 = 140,
                ErrorCabinetLight_2 = 141,
                IFactureDoorLight_2 = 142,
                Manchine_A04_Vision_LIGHT_2 = 143,
                FixtureHaveTray_2 = 144,
                IsExportFinish_2 = 145,
                IsExactReceiveFinish_2 = 146,
                IFactureFinish_2 = 147,
                WheatherNeedExportData_2 = 148,
                OrginalDataConvertInfoFinish_2 = 149,
                FinishAndNoNeedExportDataOrFixture_2 = 150,
                ClearFixCacheOrErrorFlag_2 = 151,
                SoftVoltageSet_2 = 152,
                SoftCurrentSet_2 = 153,
                OCVTestResult_2 = 154,
                FormationPortStatus_2 = 155,
                FormationPortStatus_3 = 156,
                FormationPortStatus_4 = 157,
                FormationPortStatus_5 = 158,
                FormationPortStatus_6 = 159,
                FanAlarm = 160,
                FanAlarm_2 = 161,
                FanAlarm_3 = 162,
                FanAlarm_4 = 163,
                FanAlarm_5 = 164,
                FanAlarm_6 = 165,
                preHasTray = 166,
                COSMPAlarm = 61,
                fSetClamp = 167,
                SndDevOffAndOnLineMsgFixStatus = 168,
                SndDevOffAndOnLineMsgFixStatus_2 = 169,
                SndDevOffAndOnLineMsgFixStatus_3 = 170,
                SndDevOffAndOnLineMsgFixStatus_4 = 171,
                SndDevOffAndOnLineMsgFixStatus_5 = 172,
                SndDevOffAndOnLineMsgFixStatus_6 = 173,
                SndDevOffAndOnLineMsgFixStatus_7 = 174,
                SndDevOffAndOnLineMsgFixStatus_8 = 175,
                SndDevOffAndOnLineMsgFixStatus_9 = 176,
                BoxDoorStatus = 177,
                FirefightingLocation = 178,
                PowerSensor_s = 179,
                BoardUpdate = 180,
                AutoChlCheckStatus = 181,
                Cathode = 182,
                AlarmTxt = 183,
                fHasFireAlarm = 184,
                BoxDoorOpen = 185,
                fFireAlarmState = 186,
                fHaveNwAlarm = 187,
                MCUStatus = 188,
                HasPower = 189,
                LoadOrSelf = 190,
                ReadyCart1 = 191,
                CapInsertFlag = 192,
                powerConsumResult = 193,
                CapGraFlag = 194,
                BoardET = 195,
                fPressSensorWarn = 196,
                fPullTrayFanWarn = 197,
                fPressureLowWarn = 198,
                WhetherUpWarn = 199,
                fPowerAGetResults = 200,
                HostWarnState = 201,
                shield = 202,
                AlarmMutex = 203,
                FixAutoOrManual = 204,
                FixCuveStatus = 205,
                FixAlarmClearBtnStatus = 206,
                FixClampReleaseStatus = 207,
                FixMaterialsExistStatus = 208,
                FixTempOutOfRangeStatus = 209,
                FixPressSensonOnOffStatus = 210,
                FixKnifeGateOpenClosedStatus = 211,
                FixFormationFinishedStatus = 212,
                FTS_InsulationTestCalibrationResult = 213,
            }
            /// <summary>
            /// 工装 nFixIndex 的状态项 t 的值 (PlcStatuss[nFixIndex][t]); 没有时为0.
            /// 每台设备有自己的 PlcStatusMTWs, 所以 nDevID 不参与查找.
            /// </summary>
            public int GetStatus(Device.PlcStatusMTW.type t, int nDevID, int nFixIndex)
            {
                // A missing layer, a null row or an item beyond the row's length gives 0. With
                // PlcStatuss[2][6] = 1, GetStatus(MTW_HaveMaterial, any, 2) returns 1.
                List<int> list;
                if (!PlcStatuss.TryGetValue(nFixIndex, out list) || list == null) return 0;
                int i = (int)t;
                return i >= 0 && i < list.Count ? list[i] : 0;
            }
            /// <summary>状态项 t 非0</summary>
            public bool GetPlcStatus(Device.PlcStatusMTW.type t, int nDevID, int nFixIndex)
            {
                // Any non-zero value, including a negative one, reads as set.
                return GetStatus(t, nDevID, nFixIndex) != 0;
            }
            /// <summary>数值型状态项(气压、温度), PLC上报的整数</summary>
            public int GetPressure(Device.PlcStatusMTW.type t, int nDevID, int nFixIndex)
            {
                return GetStatus(t, nDevID, nFixIndex);
            }
            // 按序号取同类状态项: 第 n 项紧跟在第一项之后 (同 PlcMiniCell.GetFormStatus 的写法)
            // 第 n 个(0~5)完成状态/运行状态/压力变化/Move2/风扇状态在状态行中的位置 (同上, 010 的装入顺序)
            private static Device.PlcStatusMTW.type Slot(int n, int first, int rest)
            {
                // n = 0 gives first, 1 to 5 give rest + n - 1, and anything else gives -1, which
                // GetStatus turns into 0. So GetFinishStatus(0) is 10, (1) is 37 and (5) is 41.
                return (Device.PlcStatusMTW.type)(n < 0 || n > 5 ? -1 : n == 0 ? first : rest + n - 1);
            }
            public Device.PlcStatusMTW.type GetFinishStatus(int n) { return Slot(n, 10, 37); }
            public Device.PlcStatusMTW.type GetFormStatus(int n) { return Slot(n, 12, 42); }
            public Device.PlcStatusMTW.type GetPress(int n) { return Slot(n, 9, 26); }
            /// <summary>
            /// Move2 occupies 31 to 36 in one run, so n = 0 gives 31 and n = 5 gives 36.
            /// </summary>
            public Device.PlcStatusMTW.type GetMoveStatus(int n) { return Slot(n, 31, 32); }
            public Device.PlcStatusMTW.type GetFanStateStatus(int n) { return Slot(n, 47, 48); }
            // As for the 112 PLC (AutoLine OutPutPlcStatus), a set check-result flag is NG.
            public string GetCheckResult(Device.PlcStatusMTW.type t, int nDevID, int nFixIndex)
            {
                return GetPlcStatus(t, nDevID, nFixIndex) ? "NG" : "OK";
            }
            /// <summary>工装报警码的文字: 0 正常, 其余为"异常(码)"</summary>
            public string GetFixAlarmTxt(int nCode)
            {
                // Code 3 gives the abnormal text followed by (3).
                return nCode == 0 ? Resource.Resource.Normal : string.Format("{0}({1})", Resource.Resource.Abnormal, nCode);
            }
            /// <summary>每层工装的状态字</summary>
            public Dictionary<int, List<int>> PlcStatuss = new Dictionary<int, List<int>>();
            /// <summary>预置16层(0~15)空状态行: 010 SetPlcStatusMTW80 只写入已有的层</summary>
            public PlcStatusMTW()
            {
                // Layers 0 to 15 exist from the start with empty rows, so every item reads 0 until
                // a row is filled. PlcBase.Clone copies the dictionary row by row into new lists.
                for (int i = 0; i < 16; i++) PlcStatuss[i] = new List<int>();
            }
        }
        public Device.PlcStatusMTW PlcStatusMTWs = new Device.PlcStatusMTW();
        public class PlcJNDcr : PlcBase
        {
            /// <summary>
            /// This typed list hides PlcBase.ListStatus.
            /// </summary>
            public List<Device.JNDcrItem> ListStatus = new List<Device.JNDcrItem>();
            public int Count;
        }
        public Device.PlcJNDcr PlcJN = new Device.PlcJNDcr();
        /// <summary>
        /// Not a PlcBase: one item's run-status word, read by Enable, plus four coded states shown
        /// as their numbers.
        /// </summary>
        public class JNDcrItem
        {
            public enum type
            {
                OCVBusy,
                OCVError,
                OCVDataReturn,
                OCVDataErr,
                OCVLegalData,
                ChargeBusy,
                ChargeError,
                ChargePause,
                ChargeMinCapability,
                ChargeMinUspecifiedTime,
                ChargeMaxCapability,
                ChargeMaxUnspecifiedTime,
                ChargeMaxCurrentValue,
                DischargeDataReturn,
                DischargeError,
                DischargePause,
                DischargeMinCapability,
                DischargeMinUnspecifiedTime,
                DischargeMaxCapability,
                DischargeOVP,
                DischargeMinCutOffVoltage,
                DischargeMaxCutOffVoltage,
                DischargeMaxTime,
                DischargeMinTime,
                DischargeSafetyTime,
                DischargeMaxStandVoltage,
                DischargeMinStandVoltage,
                DischargeMaxStandTime,
                CylinderActionOut_Clear,
                PneumaticCylinderLeakTest,
                PneumaticCylinderError,
                ServoErrorStatus,
                CommunicationLineBroken,
                ActionTimeOut,
                Emergencystopstatus,
                ReqStatus,
                IsFinish,
                IsFinish_Temp,
                IsFinish_COVer,
                IsFinish_Water,
                TransplanStatus,
                TransplanStatus_Temp,
                TransplanStatus_COVer,
                TransplanStatus_Water,
                AllowTestReq,
                IsFormationing,
                IsFormationing_Temp,
                IsFormationing_COVer,
                IsFormationing_Water,
                CylinderActionIn_Press,
                CylinderActionIn_Temp,
                CylinderActionIn_Clear,
                CylinderActionIn_Air,
                CylinderActionIn_CO,
                CylinderActionOut_Press,
                CylinderActionOut_Temp,
                KSBZ,
                ZWJNewDataFlag,
                ZWJChannel1TestFinish,
                ZWJChannel2TestFinish,
                ZWJChannel3TestFinish,
                ZWJChannel4TestFinish,
                ZWJExistMovingFlag1,
                ZWJExistMovingFlag2,
                ZWJExistMovingFlag3,
                ZWJExistMovingFlag4,
                ZWJDeviceAbnormity,
                ZWJChargeModuleWorkingFlag1,
                ZWJChargeModuleWorkingFlag2,
                ZWJChargeModuleWorkingFlag3,
                ZWJChargeModuleWorkingFlag4,
                ZWJJackingCylState,
                ZWJLefPushAirCylState,
                ZWJRightPushAirCylState,
                ZWJLefGrip1CylState,
                ZWJLefGrip2CylState,
                ZWJRightClamp1CylState,
                ZWJRightClamp2CylState,
                ZWJUpProCylState,
                ZWJLowProCylState,
                ZWJCylAlarmFlag,
                ZWJServoAlarmFlag,
                ZWJLogicAlarmFlag,
                ZWJMotFlowTimeoutAlarm,
                ZWJEmergstopalarm,
            }
            /// <summary>运行状态字Status中t位是否为1</summary>
            public bool Enable(Device.JNDcrItem.type t)
            {
                // Only bits 0 to 31 are read: ServoErrorStatus is 31, so CommunicationLineBroken
                // (32) and every later member read false.
                return (int)t >= 0 && (int)t < 32 && ((Status >> (int)t) & 1) == 1;
            }
            public int CurrTestChlPosition;
            // The code names none of the texts of these PLC codes (0 is shown as a warning), so each shows its code.
            public string GetAutoType() { return nAutoType.ToString(); }
            public string GetTrayStatuType() { return nTrayStatuType.ToString(); }
            public string GetRollerLineStatus() { return nRollerLineStatus.ToString(); }
            public string GetProcessStatus_Charge() { return nProcessStatus.ToString(); }
            public string GetProcessStatus_Discharge() { return nProcessStatus.ToString(); }
            public int nAutoType;
            public int nTrayStatuType;
            public int nRollerLineStatus;
            public int nProcessStatus;
            public int Status;
            /// <summary>各状态字段都相同</summary>
            public bool Equal(Device.JNDcrItem other)
            {
                return other != null && Status == other.Status && CurrTestChlPosition == other.CurrTestChlPosition
                    && nAutoType == other.nAutoType && nTrayStatuType == other.nTrayStatuType
                    && nRollerLineStatus == other.nRollerLineStatus && nProcessStatus == other.nProcessStatus;
            }
        }
        public List<byte> ListZwjFunc = new List<byte>();
        public DevType.AdapterTypes AdapterType;
        public string AdapterZwjIp;
        // No code reads a 200Ah needle-bed status, so the code shows nowhere to keep it; blocks: showing the BTS78 needle-bed feedback.
        public void SetPlcStatus200Ah(byte bonStatus, ushort pressure1, ushort pressure2, ushort pressure3, ushort pressure4, ushort pressure5, ushort pressure6, byte param) { }
        public SysGlobalPrt GlobPrt;
        public bool EnableHisContinueCustom;
        public ushort Version;
        public byte DevStatus;
        /// <summary>设备在线: 状态(DevStatus)为1</summary>
        public new bool IsOnline { get { return DevStatus == 1; } set { DevStatus = (byte)(value ? 1 : 0); } }
        public class XwjInfo
        {
            public string Ver;
            /// <summary>
            /// Starts empty rather than null.
            /// </summary>
            public string Guid = string.Empty;
            public string GuidTime;
            public uint XwjFunction;
        }
        public List<byte> AdapterGuid = new List<byte>();
        public bool EnableAdapterFun;
        /// <summary>
        /// TSC status: one int word per fixture in PlcStatuss.
        /// </summary>
        public class PlcTSC42Status : PlcBase
        {
            /// <summary>第 index 个夹具的状态字(PlcStatuss)中 t 位是否为1</summary>
            public bool GetPlcStatus(Device.PlcTSC42Status.type t, int index)
            {
                // A null array, an out-of-range index or a bit of 32 or more gives false.
                // PlcStatuss[1] = 0b100 makes Request (bit 2) true for fixture 1.
                return PlcStatuss != null && index >= 0 && index < PlcStatuss.Length
                    && (int)t < 32 && ((PlcStatuss[index] >> (int)t) & 1) == 1;
            }
            public enum type
            {
                HaveMaterial,
                Clamp,
                Request,
                Testing,
                Move,
                Shield,
                FixTemp5,
                Chl5VErr,
                Auto,
                Finish,
                JZEnable,
                FJYData,
                MG_KSData,
                bClip,
                bMaterial,
                bCommCtr,
                bTracLoadingPosition,
                bPowerOn,
                bCoverPlate,
                bTempOutofRange,
                bTempStatus,
                bHandSwitch,
                bModelStatus,
            }
            /// <summary>
            /// Starts empty, so every query reads false until an array is assigned.
            /// </summary>
            public int[] PlcStatuss = new int[0];
            public PlcTSC42Status() { }
            /// <summary>记下另一份状态的快照 (复制状态字)</summary>
            public void Clone(Device.PlcTSC42Status src)
            {
                // The array is cloned so the backup does not follow later writes; a null source
                // array becomes an empty one.
                PlcStatuss = src.PlcStatuss == null ? new int[0] : (int[])src.PlcStatuss.Clone();
            }
            public PlcTSC42Status(object p0) { } // TODO: the callers do not show which fields the arguments fill
        }
        /// <summary>
        /// Backup status objects, each of the same type as its live counterpart, as PlcBase.Equal
        /// and CopyFrom require before they compare or copy fields.
        /// </summary>
        public Device.PlcM2AU PlcM2AUBackup = new Device.PlcM2AU();
        public Device.Plc10PPM Plc10PPMBackup = new Device.Plc10PPM();
        public Device.PlcJNDcr PlcJNBackup = new Device.PlcJNDcr();
        public Device.PlcTFE plcStatusTFEBackup = new Device.PlcTFE();
        public Device.PlcStatusshortingM PlcStatus_shortingMBackup = new Device.PlcStatusshortingM();
        public Device.PlcMiniCell PlcMiniCellBackup = new Device.PlcMiniCell();
        public Device.PlcStatusMTW PlcMTWBackup = new Device.PlcStatusMTW();
        public Device.PLCWholeStatus PlcWholeStatusBackup = new Device.PLCWholeStatus();
        public Device.PlcM2AU_Plus PlcM2AUBackup_Plus = new Device.PlcM2AU_Plus();
        public Device.PlcLY3PT Plc3PTBackup = new Device.PlcLY3PT();
        public bool EnableFreeTime;

        /// <summary>
        /// M2AU冷却工装: 状态字、温度、压力(实际/设定)、来料方向
        /// </summary>
        public class PlcM2AUCool
        {
            public int Status;
            public float TempIn;
            public float TempOut1;
            public float TempOut2;
            public float Press;
            public float PressSet;
            public int ComeFrom;
            public List<float> ListTemp = new List<float>();
        }

        /// <summary>
        /// 10PPM冷却工装, 字段同M2AU冷却工装
        /// </summary>
        public class Plc10PPMCool : PlcM2AUCool
        {
        }

        /// <summary>
        /// M2AU(Plus)加热工装: Status为本中位机的状态字, listStatus为其他中位机的状态字, 每位含义见PlcM2AU_Plus.type
        /// </summary>
        public class PlcM2AUHeat_Plus
        {
            public int Status;
            public List<string> listBarcode = new List<string>();
            public int BatterySerialNumber;
            public List<int> listStatus = new List<int>();
            public int LocationAddress;

            /// <summary>
            /// 第nIndex个状态字(listStatus; 没有时用Status)的type位是否为1
            /// </summary>
            public bool Enable(int nIndex, PlcM2AU_Plus.type type)
            {
                // listStatus {5} with nIndex 0 makes FixtureLockEnable (bit 0) true and
                // plc2pc_IsChiller (bit 1) false; nIndex 3 falls back to Status.
                int word = (nIndex >= 0 && nIndex < listStatus.Count) ? listStatus[nIndex] : Status;
                return ((word >> (int)type) & 1) != 0;
            }

            public bool Equal(PlcM2AUHeat_Plus other)
            {
                // Both lists are compared in order, element by element.
                return other != null && Status == other.Status && BatterySerialNumber == other.BatterySerialNumber
                    && LocationAddress == other.LocationAddress
                    && listStatus.SequenceEqual(other.listStatus) && listBarcode.SequenceEqual(other.listBarcode);
            }
        }

        /// <summary>
        /// M2AU(Plus)冷却工装: 状态字每位含义见PlcM2AU_Plus.type
        /// </summary>
        public class PlcM2AUCool_Plus
        {
            public int Status;
            public float Press;
            public float PressSet;
            public int ComeFrom;
            public int BatterySerialNumber;
            /// <summary>各层温度(每层一个)</summary>
            public List<float> ListTemp = new List<float>();

            public bool Enable(PlcM2AU_Plus.type type)
            {
                // Status 0x40 makes plc2pc_ForbidEnable (bit 6) true.
                return ((Status >> (int)type) & 1) != 0;
            }

            public bool Equal(PlcM2AUCool_Plus other)
            {
                // ListTemp is not compared, so a change in temperatures alone still reads as
                // equal; floats are compared exactly.
                return other != null && Status == other.Status && Press == other.Press && PressSet == other.PressSet
                    && ComeFrom == other.ComeFrom && BatterySerialNumber == other.BatterySerialNumber;
            }
        }
    }
}
