/*
 * RecordType selects a record kind, and separate items hold the time, voltage and current record
 * values. Upper and Low are kept as strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class RecordStep
    {
        public RecordStep.type RecordType;
        public enum type
        {
            type_DT,
            type_DU,
            type_DI,
        }
        public string Upper;
        public string Low;
        public RecordStepItem TimeRecord;
        public RecordStepItem VoltRecord;
        public RecordStepItem CurrRecord;
    }
}
