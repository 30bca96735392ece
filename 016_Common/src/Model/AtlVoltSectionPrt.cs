using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AtlVoltSectionPrt
    {
        public float ValueF;
        public int LowF;
        public string UpperF;
        public int Interval;
        public string Compare;
        public enum CompareType
        {
            GE_LE,
        }
    }
}
