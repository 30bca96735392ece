/*
 * Describes one voltage-section protection rule: a value, low and upper bounds, an interval and a
 * compare mode, of which GE_LE is the only one declared.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AtlVoltSectionPrt
    {
        public float ValueF;
        public int LowF;
        public float UpperF;
        public int Interval;
        public AtlVoltSectionPrt.CompareType Compare;
        public enum CompareType
        {
            GE_LE,
        }
    }
}
