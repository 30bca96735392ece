/*
 * Holds an optional min and max range as text, an IsSetRange flag, and a condition function.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class IfFuncationParam
    {
        public bool IsSetRange;
        public string MinValue;
        public string MaxValue;
        public ConditionStep.FuncType Function;
    }
}
