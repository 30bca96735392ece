using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class ChlBase
    {
        public AuxChlMap AuxChlMap9s;
        public byte UnitID;
        public int ChlID;
        public uint ZwjNuid;
        public int RealChlID;
        public DevType.type DevType;
        public ushort DevID;
        public int AuxMapUnitID;
        public int AuxMapChlID;
        public int AuxIndex;
        public int UnitIDDisplay;
        public uint ChlIDDisplay;
        public ChlType.type ChlType;
        public bool IsXwjOnline;
    }
}
