/*
 * Holds a pulse step's Cycle, its pulse type, the segment list ListPulse (which starts empty) and
 * the VoltH and VoltL text values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class PulseStep
    {
        public uint Cycle;
        public PulseStep.type PulseType;
        public enum type
        {
            Current,
            CURRENT_PULSE,
        }
        public List<PulseStepItem> ListPulse = new List<PulseStepItem>();
        public string VoltH;
        public string VoltL;
    }
}
