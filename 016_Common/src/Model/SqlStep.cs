/*
 * Holds one step as stored in SQL: a type byte, the step ID, the step data text and a bit map.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class SqlStep
    {
        public byte StepType;
        public ushort StepID;
        public string StepData;
        public string BitMap;
    }
}
