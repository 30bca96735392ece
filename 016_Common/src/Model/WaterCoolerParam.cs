/*
 * Carries a double Temp and a float Flow as public fields, with no behaviour.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class WaterCoolerParam
    {
        public double Temp;
        public float Flow;
    }
}
