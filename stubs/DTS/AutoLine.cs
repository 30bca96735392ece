// Stand-in for DTS.AutoLine (customer BIS marking service client): the marking calls 013_AutoLine makes.
using System;

namespace DTS
{
    /// <summary>
    /// BIS marking client. The real library talks to the customer's BIS; this stand-in has no server
    /// behind it, so every call fails the way an unreachable service does (the callers catch and log).
    /// </summary>
    public class AutoLine
    {
        /// <summary>按电芯条码取 marking 值 (与条码一一对应)</summary>
        public string[] GetMarkingByCellList(string[] cellBarcodes)
        {
            throw new NotSupportedException("DTS BIS marking service is not available (stand-in)");
        }

        /// <summary>为一组电芯条码设置 marking 值</summary>
        public void SetMarking(string[] cellBarcodes, string marking)
        {
            throw new NotSupportedException("DTS BIS marking service is not available (stand-in)");
        }
    }
}
