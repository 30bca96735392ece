/*
 * Describes a slope step: its cycle count, whether the voltage slope applies to charge or
 * discharge, and its list of segments.
 */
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
        public List<SlopeStepItem> ListSlopeItem = new List<SlopeStepItem>();
    }
}
