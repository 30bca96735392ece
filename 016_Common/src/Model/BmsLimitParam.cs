/*
 * Wraps a list of signal limits, empty by default.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class BmsLimitParam
    {
        public List<SignalLimit> ListSigLimit = new List<SignalLimit>();
    }
}
