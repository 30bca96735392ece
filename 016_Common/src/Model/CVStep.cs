/*
 * Describes a constant-voltage step: cycle count, speed, current range and record setting as text,
 * plus four value items created up front so none starts null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class CVStep
    {
        public string CycleCount;
        public CVStepItem StartVolt = new CVStepItem();
        public CVStepItem EndVolt = new CVStepItem();
        public CVStepItem E1 = new CVStepItem();
        public CVStepItem E2 = new CVStepItem();
        public string Speed;
        public string CurrRange;
        public string Record;
    }
}
