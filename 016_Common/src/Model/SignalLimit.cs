/*
 * Holds the limit settings of one signal: follow type, comparison type and absolute-compare byte,
 * name and unit, and a list of charge/discharge limits.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class SignalLimit
    {
        public FollowStep.FollowType LimitType;
        public uint SigGlobal;
        public int UnitIndex;
        public byte AbsCmp;
        public CompareBase.compareType CmpType;
        public string SigName;
        public string SigUnit;
        public List<ChgDchgSigLimit> ListSigLimit = new List<ChgDchgSigLimit>();
    }
}
