/*
 * Pairs a step number with a parameter name, both plain fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AldetorFirstEndCap
    {
        public int StepID;
        public string ParaName;
    }
}
