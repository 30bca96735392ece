/*
 * Holds a DCR value, a flag for whether one is present, and an int DcrJudg.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class ChlDcrInfo
    {
        public double Dcr;
        public bool HaveDcrValue;
        public int DcrJudg;
    }
}
