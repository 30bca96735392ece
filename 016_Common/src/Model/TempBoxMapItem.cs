/*
 * Plain data record with public fields and no behavior: floor, device, unit, channel and
 * thermostat numbers, display text, a key and a channel range.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class TempBoxMapItem
    {
        public int FloorID;
        public DevType.type DevType;
        public ushort DevID;
        public int UnitID;
        public int ChlID;
        public int ThermostatID;
        public OtherDev.type OtherDevType;
        public string Key;
        public string UnitIDDisplay;
        public string ChlIDDisplay;
        public int StartChlID;
        public int EndChlID;
    }
}
