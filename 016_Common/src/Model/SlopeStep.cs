using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class SlopeStep
    {
        public uint Cycle;
        public SlopeStep.type SlopeType;
        public enum type
        {
            VOLT_CHARGE_SLOPE,
            VOLT_DISCHARGE_SLOPE,
        }
        public List<object> ListSlopeItem = new List<object>();
    }
}
