/*
 * Maps a channel, by device uid, unit and channel, to its CAN and RS485 bus indexes and its
 * message channels, each starting as an empty collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class BusIndexMap
    {
        public List<byte> ListCanBusIndex = new List<byte>();
        public uint DevUid;
        public int UnitIDDisplay;
        public string ChlIDDisplay;
        public List<byte> ListRs485BusIndex = new List<byte>();
        public int ChlID;
        /// <summary>
        /// Typed as IEnumerable, so any byte sequence can be assigned, not only a list.
        /// </summary>
        public IEnumerable<byte> ListMsgChl = new List<byte>();
        public byte UnitID;
    }
}
