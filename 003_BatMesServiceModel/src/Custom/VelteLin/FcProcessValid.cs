/*
 * Plain result holder with an overall success flag, a process file URL, per-battery pass flags
 * keyed by string, and an OpsID.
 */
using System.Collections.Generic;

namespace BatMes.Service.Model.Custom.VelteLin
{
    public class FcProcessValid
    {
        public bool Successed { get; set; }
        public string ProcessFileUrl { get; set; }
        public Dictionary<string, bool> ResultByBattery { get; set; }
        public int OpsID { get; set; }
    }
}
