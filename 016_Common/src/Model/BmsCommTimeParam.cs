/*
 * Wraps a list of per-bus timeout settings, empty by default.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class BmsCommTimeParam
    {
        public List<BusCommTime> ListBusCommTime = new List<BusCommTime>();
    }
}
