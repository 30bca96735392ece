using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class ChangeInfoPrt
    {
        public int stepType;
        public int prtType;
        public double OriginalValue;
        public double ModifyValue;
    }
}
