using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class CVStep
    {
        public string CycleCount;
        public CVStepItem StartVolt;
        public CVStepItem EndVolt;
        public CVStepItem E1;
        public CVStepItem E2;
        public string Speed;
        public string CurrRange;
        public string Record;
    }
}
