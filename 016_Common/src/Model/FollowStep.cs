/*
 * Holds a follow step's settings. These are the follow kind, a signal type, one item each for
 * current, power and voltage following with Has flags beside them, and time, voltage and current
 * limits kept as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class FollowStep
    {
        public FollowStep.FollowType FolType;
        /// <summary>
        /// Each follow kind has two spellings with different values. For example, CURRFOLLOW is 0
        /// and CURR_FOLLOW is 3, so a comparison must use the exact member that was stored.
        /// </summary>
        public enum FollowType
        {
            CURRFOLLOW,
            POWERFOLLOW,
            VOLTFOLLOW,
            CURR_FOLLOW,
            POWER_FOLLOW,
            VOLT_FOLLOW,
        }
        public FollowStep.SignalType SigType;
        /// <summary>
        /// SignalType has no members, so SigType defaults to 0 and can only hold other values cast
        /// from integers.
        /// </summary>
        public enum SignalType
        {
        }
        public class FollowStepItem
        {
            public uint SigGlobal;
            public string OutputMax;
            public string OutputMin;
            public string Cutoff;
            public string CutoffDeviation;
            public int UnitIndex;
            public string SigName;
            public string SigUnit;
            public string InitialValue;
        }
        public FollowStep.FollowStepItem CurrFollow;
        public FollowStep.FollowStepItem PowerFollow;
        public FollowStep.FollowStepItem VoltFollow;
        public string LimitTime;
        public string LimitVolt;
        public string LimitCurr;
        public bool HasCurrFollow;
        public bool HasPowerFollow;
        public bool HasVoltFollow;
    }
}
