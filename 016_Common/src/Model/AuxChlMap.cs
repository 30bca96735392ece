/*
 * Links an auxiliary channel, by its node uid, unit and physical channel, to the main channel and
 * its auxiliary index.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AuxChlMap
    {
        public int BtAuxChlIndex_Main;
        public byte BtPhyChlID_Aux;
        public int BtunitID_Main;
        public int BtPhyChlID_Main;
        public uint MidNuid_Aux;
        public byte UnitID_Aux;
        public uint MidNuid_Main;
    }
}
