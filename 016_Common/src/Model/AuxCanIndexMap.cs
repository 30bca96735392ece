/*
 * Maps one channel, given by device uid, unit and channel number, to its CAN bus indexes and
 * groups of sampling indexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AuxCanIndexMap
    {
        /// <summary>"设备Uid-单元号-通道号"</summary>
        public string DevUid_Unit_ChlID_ToString()
        {
            // Uses UnitID, not UnitIDDisplay; device uid 7, unit 1 and channel 3 give "7-1-3".
            return string.Format("{0}-{1}-{2}", DevUid, UnitID, ChlID);
        }
        public List<System.Tuple<int, List<int>>> ListCanSamplingIndex = new List<System.Tuple<int, List<int>>>();
        public uint DevUid;
        public int UnitIDDisplay;
        public int ChlID;
        public List<int> ListCanBusIndex = new List<int>();
        public byte UnitID;
    }
}
