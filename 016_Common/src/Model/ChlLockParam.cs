using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class ChlLockParam
    {
        public string UserName;
        public string LockReason;
        public string LockTime;
        public byte UnitID;
        public int ChlID;
        public bool Locked;
        public DevType.type DevType;
        public ushort DevID;
        public string DevUid;
    }
}
