/*
 * Plain record of one device's identity, address, versions and online state; Clone makes a shallow
 * MemberwiseClone copy, so the copy shares the original's string references.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class ZwjItem
    {
        public ZwjItem Clone()
        {
            return (ZwjItem)MemberwiseClone();
        }
        public uint Nuid;
        public DevType.type DevType;
        public string UnitNuid;
        public string ZwjIP;
        public ushort FirewareVer;
        public string ZwjSn;
        public ushort HardwareVer;
        public string ZwjName;
        public bool IsOnline;
    }
}
