/*
 * Describes one register field: data position, length, scale factor, offset, format and unit text,
 * tied to an auxiliary channel.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class BitRegister
    {
        public string Name;
        public int nFormat;
        public int AuxID;
        public string Comment;
        public int DataPos;
        public int Length;
        public double dFactor;
        public double dOffset;
        public string Unit;
    }
}
