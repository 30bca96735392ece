/*
 * Holds the identity fields shared by main and auxiliary channels, plus optional display numbers
 * that can differ from the real unit and channel.
 */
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
        /// <summary>
        /// While these stay null, the display properties follow UnitID and ChlID live. Once set,
        /// they stay fixed even if the real numbers change.
        /// </summary>
        private int? _unitIDDisplay;
        private uint? _chlIDDisplay;

        /// <summary>界面上显示的单元号: 没有另设(SetDisplayUnitChl)时即 UnitID</summary>
        public int UnitIDDisplay
        {
            get { return _unitIDDisplay ?? UnitID; }
            set { _unitIDDisplay = value; }
        }

        /// <summary>界面上显示的通道号: 没有另设时即 ChlID</summary>
        public uint ChlIDDisplay
        {
            // A negative ChlID wraps to a large value in the uint cast.
            get { return _chlIDDisplay ?? (uint)ChlID; }
            set { _chlIDDisplay = value; }
        }
        public ChlType.type ChlType;
        public bool IsXwjOnline;
    }
}
