/*
 * One real-time curve point: absolute time, voltage, current and a float Range.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class RtCurveItem
    {
        public System.DateTime AbsTime;
        public double Volt;
        public float Range;
        public double Curr;
    }
}
