/*
 * Describes one signal limit for charge or discharge: the follow type, the mode, a global signal
 * number, a unit index, the AbsCmp byte, and the signal's name and unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 充放电信号限值
    /// </summary>
    public class ChgDchgSigLimit
    {
        public enum LimitModes
        {
            /// <summary>
            /// This member has value 0, so a new instance's LimitMode is Charge until it is set.
            /// </summary>
            Charge,
            Discharge,
        }
        public FollowStep.FollowType LimitType;
        public ChgDchgSigLimit.LimitModes LimitMode;
        public uint SigGlobal;
        public int UnitIndex;
        public byte AbsCmp;
        public string SigName;
        public string SigUnit;
    }
}
