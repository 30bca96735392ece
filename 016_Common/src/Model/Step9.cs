using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public partial class Step9
    {
        public string BatteryMass;
        public ChlRtParam9 GetChlRtCustom() { return default(ChlRtParam9); } // TODO: behaviour not shown by the callers
        public string BatteryStyle;
        public string SN;
        public string TestName;
        public string Creator;
        public string StepName;
        public int StartStepID;
        public BackupParam BackupParam;
        public List<object> ListStep = new List<object>();
        public string GlobalPrt;
    }
}
