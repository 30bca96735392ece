/*
 * Sorts every work-status value into one of seven coarse categories by testing its lowercase enum
 * name against fixed substrings and exact names, then answers display and permission questions
 * from that category alone. The table is built once when the class is first used, and every method
 * reads it through Cat, so an undeclared number counts as Other. ToType and ToPlusType only cast
 * device numbers, and each Allow* extension returns true for a fixed set of categories.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public static class WorkType
    {
        /// <summary>
        /// Other is the fallback for unmatched names; among the Allow* methods only AllowMap,
        /// AllowLight and the forced forms of AllowClearFlag and AllowResetChlStatus return true
        /// for it.
        /// </summary>
        private enum Category { Other, Idle, Working, Pause, Stop, Finish, Protect }

        private static readonly Dictionary<type, Category> _dicCategory = BuildCategory();

        private static Dictionary<type, Category> BuildCategory()
        {
            var dic = new Dictionary<type, Category>();
            // GetValues lists an aliased value such as Pause = WorkTypePause once per name, and
            // ToString returns one of the names; dic[t] overwrites instead of throwing, and each
            // alias in this enum lands in the same category under either name.
            foreach (type t in Enum.GetValues(typeof(type)))
            {
                // Rules run in a fixed order and the first match wins: BTS_WORKTYPE_PAUSE_ERR has
                // both pause and err and becomes Pause, WorkTypeWorkingProtect hits prot before
                // work is tested and becomes Protect, and NORUNNING equals an Idle name before run
                // is tried.
                string n = t.ToString().ToLower();
                // Names that match no rule, such as Recover, Press or Calibrate, stay Other.
                Category c = Category.Other;
                // Substrings reach beyond the listed names: WorkTypeHaveErr is Protect via err,
                // StepEnd and TestEnd are Finish via end, and WorkTypeFree is Idle via free
                // although it also contains work.
                if (n.Contains("reserve") || n.Contains("pause") || n == "pausers" || n == "paused" || n == "steppause") c = Category.Pause;
                else if (n.Contains("prot") || n.Contains("prt") || n.Contains("err") || n.Contains("fault") || n.Contains("alarm") || n == "故障" || n == "出错" || n == "safety" || n == "chlsafety") c = Category.Protect;
                else if (n.Contains("stop") || n == "停止" || n == "主动停止" || n == "cancel") c = Category.Stop;
                else if (n.Contains("finish") || n.Contains("end") || n == "complete" || n == "whole") c = Category.Finish;
                else if (n.Contains("idle") || n.Contains("free") || n == "normal" || n == "empty" || n == "vacancy" || n == "norunning" || n == "无" || n == "none" || n == "null" || n == "unwork" || n == "ready" || n == "stand" || n == "workstandby") c = Category.Idle;
                else if (n.Contains("work") || n.Contains("run") || n == "start" || n == "cc" || n == "cv" || n == "cccv" || n == "charge" || n == "discharge" || n == "充电" || n == "放电"
                    || n == "rest" || n == "cycle" || n == "delay" || n == "test" || n == "delta" || n == "deltav" || n == "ocvrest" || n == "capdeltav" || n == "preparetest" || n == "prepare") c = Category.Working;
                dic[t] = c;
            }
            return dic;
        }

        private static Category Cat(type t)
        {
            Category c;
            // A value with no entry, such as (type)5, which no name declares, maps to Other
            // instead of throwing.
            return _dicCategory.TryGetValue(t, out c) ? c : Category.Other;
        }

        /// <summary>工作状态的显示名</summary>
        public static string Text(type t)
        {
            // Text follows the category, not the exact name: Pausers and StepPause both give 暂停,
            // while PAUSE_RESERVE and WorkTypeReservePause give 预约暂停.
            switch (Cat(t))
            {
                case Category.Idle: return "空闲";
                case Category.Working: return "工作";
                case Category.Pause: return t.ToString().ToLower().Contains("reserve") ? "预约暂停" : "暂停";
                case Category.Stop: return "停止";
                case Category.Finish: return "完成";
                case Category.Protect: return "保护";
            }
            // Other falls through to the enum name, or to the bare number for an undeclared value:
            // (type)5 gives "5".
            return t.ToString();
        }

        /// <summary>中位机上报的工作状态值 → 工作状态</summary>
        public static type ToType(uint value)
        {
            // A plain cast with no range check; a number that no name declares passes through and
            // is treated as Other everywhere.
            return (type)value;
        }

        public static type ToType(int value)
        {
            return (type)value;
        }

        /// <summary>Plus 设备上报的工作状态值 → 工作状态(与 ToType 同一编码)</summary>
        public static type ToPlusType(uint value)
        {
            return (type)value;
        }

        internal static bool IsWorking(type t) { return Cat(t) == Category.Working; }

        public static bool AllowStart(this type t)
        {
            Category c = Cat(t);
            return c == Category.Idle || c == Category.Stop || c == Category.Finish || c == Category.Protect;
        }

        public static bool AllowStop(this type t, object status = null, bool bAllowStopWhenPause = true)
        {
            Category c = Cat(t);
            // bAllowStopWhenPause = false refuses Stop on a paused channel; Other is never
            // stoppable.
            return c == Category.Working || (bAllowStopWhenPause && c == Category.Pause);
        }

        public static bool AllowContinue(this type t)
        {
            Category c = Cat(t);
            // AllowContinue, AllowMoveFrom and AllowResetStep accept the same three categories.
            return c == Category.Pause || c == Category.Stop || c == Category.Protect;
        }

        public static bool AllowJump(this type t)
        {
            Category c = Cat(t);
            return c == Category.Working || c == Category.Pause;
        }

        /// <summary>
        /// The 9 and 9s variants delegate unchanged and follow any change to their base method.
        /// </summary>
        public static bool AllowJump9(this type t) { return AllowJump(t); }

        public static bool AllowMoveFrom(this type t)
        {
            Category c = Cat(t);
            return c == Category.Pause || c == Category.Stop || c == Category.Protect;
        }

        public static bool AllowMoveFrom9s(this type t) { return AllowMoveFrom(t); }

        public static bool AllowMoveTo(this type t)
        {
            Category c = Cat(t);
            // Stop is in both MoveFrom and MoveTo, so a stopped channel can be the source or the
            // target; Idle and Finish are targets only.
            return c == Category.Idle || c == Category.Finish || c == Category.Stop;
        }

        public static bool AllowMoveTo9s(this type t) { return AllowMoveTo(t); }

        public static bool AllowResetStep(this type t)
        {
            Category c = Cat(t);
            return c == Category.Pause || c == Category.Stop || c == Category.Protect;
        }

        public static bool AllowResetStep9s(this type t) { return AllowResetStep(t); }

        public static bool AllowLight(this type t) { return true; }

        public static bool AllowResetAlarm(this type t) { return Cat(t) == Category.Protect; }

        public static bool AllowMap(this type t)
        {
            Category c = Cat(t);
            // Refused only while Working or Pause; Other and every resting category allow mapping.
            return c != Category.Working && c != Category.Pause;
        }

        public static bool AllowReservePause(this type t) { return Cat(t) == Category.Working; }

        public static bool AllowClearFlag(this type t, bool bForce = false)
        {
            Category c = Cat(t);
            // Forcing widens the set to every category but Working, adding Idle, Pause and Other.
            return bForce ? c != Category.Working : (c == Category.Finish || c == Category.Stop || c == Category.Protect);
        }

        public static bool AllowResetChlStatus(this type t, bool bForce)
        {
            Category c = Cat(t);
            // With bForce the state is not consulted, and the result is always true.
            return bForce || c == Category.Protect || c == Category.Stop || c == Category.Finish;
        }
        /// <summary>
        /// Values run on implicitly except where assigned; 5 and the four numbers between finish
        /// and WorkTypeWorkingProtect have no name, and five names alias earlier values.
        /// </summary>
        public enum type
        {
            // 0: 空闲 (通道未启动时的状态, 调用方写 (WorkType.type)0)
            Idle = 0,
            WorkTypeNormal,
            WorkTypeHaveErr,
            WorkTypeFree,
            WorkTypePause,
            Pause = WorkTypePause,
            /// <summary>
            /// Skips 5, so OCVRest is 6 and later implicit values follow from it.
            /// </summary>
            OCVRest = WorkTypePause + 2,
            Finish,
            DeltaV,
            Stop,
            Protect,
            ForceStop,
            CapDeltaV,
            Free,
            PrepareTest,
            Ready,
            Delay,
            Recover,
            normal,
            Empty,
            Debug,
            FileOperatting,
            UpgradeBootloader,
            UpgradeSysRoot,
            Calibrate,
            DownLoadFile,
            prePress,
            Press,
            InspectSelf,
            shunt,
            Trap,
            Prepare,
            Taper,
            充电,
            放电,
            功率,
            main_chl,
            CASCADESTOP,
            BfHot,
            CLOSESTEPWARN,
            START,
            STOP,
            STOPSTEPWARN,
            IDLE,
            SYSTATUS,
            SYSTATUSNOSS,
            CycleEnd,
            StepEnd,
            CC,
            QCCCV,
            QCCVCharging,
            BTS_WORKTYPE_END,
            BTS_WORKTYPE_STEP,
            BTS_WORKTYPE_STOP,
            BTS_WORKTYPE_PAUSE_ERR,
            BTS_WORKTYPE_ERROR,
            BTS_WORKTYPE_PAUSE,
            BTS_WORKTYPE_CANCEL_PAUSE,
            Run,
            Fault,
            Working,
            ProtectNet,
            Pausers,
            Normal_TestType,
            MUST_CALI,
            COMPLETE,
            CYCLE,
            PREVENT,
            PREVENT_IV,
            PREVENT_IR,
            PAUSE,
            PAUSE_RESERVE,
            PAUSE_RESERVE_CHECK,
            NULL,
            WAIT_PROTECS,
            CAP_WAIT_PROTECT,
            Cc,
            WaitProtected,
            Protected,
            Analyse,
            AnalyseOnly,
            TestEnd,
            Disable,
            故障,
            设置驱动,
            设备失能,
            未知,
            Setting,
            Wait,
            Auxiliary,
            ChlSafety,
            Work_Cycle,
            无,
            CV,
            Delta,
            working,
            userStop,
            protect,
            protectType2,
            finish,
            // 外部接口(PacketBase.GetWorkType)的状态名即设备上报的这些状态
            WorkTypeWorking = START,
            WorkTypeStop = Stop,
            WorkTypeFinish = Finish,
            WorkTypeProtect = Protect,
            WorkTypeWorkingProtect = finish + 5,
            WorkTypeReservePause,
            WorkTypeProtectRemoved,
            WorkTypeControl,
            WorkTypeOccXwj,
            WorkTypeLight,
            WorkTypeVacuum,
            WorkTypeRelease,
            WorkTypeLeakageRate,
            WorkTypeJam,
            WorkTypeWaitTimeOut,
            WorkTypeWaitStart,
            SafeProtect,
            DevProtect,
            UserStop,
            SysStop,
            CondStop,
            AbortStop,
            AuxProtect,
            Rest,
            OffLine,
            Null,
            StepPause,
            LockMachine,
            PsuV,
            PsuC,
            UpgradeFirmware,
            CHARGE,
            DISCHARGE,
            prt,
            prt2,
            test,
            grading,
            eLogAlarm,
            eLogFinish,
            Sample,
            SampleScreen,
            Cont,
            ContAll,
            UserProtect,
            VACANCY,
            NORUNNING,
            None,
            running,
            stoped,
            tampDown,
            waittoprotect,
            paused,
            synCtrl,
            ligth,
            waittoTimeOut,
            waittoStart,
            Stand,
            Whole,
            Safety,
            END,
            Error,
            IdleChl,
            Temperature,
            Cycle,
            Rate,
            UnWork,
            Discharge,
            Charge,
            CCCV,
            停止,
            主动停止,
            出错,
            NONE,
            REST,
            WorkStandby,
            StopNostart,
            向导创建工艺模式_耦合测试_AOI模式,
            直接生成工艺模式_耦合测试_AOI模式,
            TelletiaPrt_检测二级AOI路径_检测二级最后工步AOI外观,
        }
        public enum Mode
        {
            NULL,
        }
    }
}
