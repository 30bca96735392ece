/*
 * Pairs a voltage change dV with an unsigned time span dT.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class dVdtParam
    {
        public double dV;
        public uint dT;
    }
}
