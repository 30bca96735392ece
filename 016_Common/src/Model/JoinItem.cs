using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class JoinItem
    {
        /// <summary>
        /// JoinType is a plain int, and no range is enforced here.
        /// </summary>
        public int JoinType;
        public bool HasSignalGlo;
        public int SignalGlo;
        public bool HasJoinChar;
        public string JoinChar;
    }
}
