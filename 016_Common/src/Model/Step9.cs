using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public partial class Step9
    {
        public string BatteryMass;
        // The njob step (NjobFile) holds no real-time parameter table the code can read; blocks: the 9-series total time, capacity, energy and aux values (they read as 0).
        public ChlRtParam9 GetChlRtCustom() { return new ChlRtParam9(); }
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
