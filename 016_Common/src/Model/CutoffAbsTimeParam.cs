/*
 * A plain holder for an hour, minute and second plus a DTime value, with no behaviour.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class CutoffAbsTimeParam
    {
        public byte Hour;
        public byte Min;
        public byte Sec;
        public ushort DTime;
    }
}
