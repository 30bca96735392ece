using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class StepErr
    {
        public string StepID;
        public StepType.type StepType;
        public string Error;
        public StepErr() { }
        public StepErr(bool p0, SysStepLimit.type p1, string p2 = default(string), int p3 = default(int)) { } // TODO: the callers do not show which fields the arguments fill
    }
}
