using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class Step9
    {
        public string BatteryMass;
        public List<object> GetChlRtCustom() { return default(List<object>); } // TODO: behaviour not shown by the callers
        public string BatteryStyle;
        public string SN;
        public string TestName;
        public string Creator;
        public string StepName;
        public int StartStepID;
        public string BackupParam;
        public List<object> ListStep = new List<object>();
        public string GlobalPrt;
    }
}
