/*
 * One PLC endpoint: IP, port and device address, all kept as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AdapterPlcComm
    {
        public string Ip;
        public string Port;
        public string DevAddr;
    }
}
