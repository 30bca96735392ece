/*
 * Pairs a step change kind and a PrtChangeType with the original and modified double values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class ChangeInfoPrt
    {
        public StepChangeInfo.StepChangeType stepType;
        public StepChangeInfo.PrtChangeType prtType;
        public double OriginalValue;
        public double ModifyValue;
    }
}
