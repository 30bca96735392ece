using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class CustomVar
    {
        public uint AuxID;
        public string Name;
        public uint DataPos;
        public string Unit;
        public string GetValue(object p0) { return default(string); } // TODO: behaviour not shown by the callers
        public byte CusType;
        public uint GlobalVar;
        public bool SetListSignalGlobal(byte[] p0) { return default(bool); } // TODO: behaviour not shown by the callers
        public DbcJoin JoinInfo;
        public string GetIfStr() { return default(string); } // TODO: behaviour not shown by the callers
        public List<uint> ListSignalGlobal = new List<uint>();
        public List<object> ListSignalStr = new List<object>();
    }
}
