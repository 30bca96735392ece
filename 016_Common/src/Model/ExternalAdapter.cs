/*
 * Holds a PLC configuration type whose GUID is stored as a list of bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class ExternalAdapter
    {
        public class AllPlcConfig
        {
            public List<byte> GUID = new List<byte>();
        }
    }
}
