/*
 * Represents one channel waiting to be mapped and records where it has been mapped. Ordinary nodes
 * use the first constructor, which takes a channel type, a real channel number and a same-type
 * index. Super-mapping nodes use the second constructor, which builds a main-channel node and
 * fixes the real device identity through private setters. MapChannel and ListMapChl hold the
 * mapping state, and IsMaped treats a value in either as mapped. RealChlIDStr and ChlTypeStr build
 * display text from the super-mapping data when it is present, and from the ordinary fields
 * otherwise.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 通道映射的待映射节点: 下位机上的一个实际通道(主通道或辅助通道), 映射后指向映射图上的格.
    /// 超级映射(虚拟柜)时节点是一台实际设备的一个通道
    /// </summary>
    public class MapNodeChl
    {
        /// <summary>
        /// The list is readonly and exposed without a setter, so callers add and remove cells in
        /// place and the list itself is never replaced.
        /// </summary>
        private readonly List<MapChlPanelBase> _listMapChl = new List<MapChlPanelBase>();

        /// <param name="chlType">通道类型</param>
        /// <param name="realChlID">实际通道号</param>
        /// <param name="typeID">同一实际通道上同类辅助通道的序号(从 1 起), 主通道为 0</param>
        public MapNodeChl(ChlType.type chlType, uint realChlID, int typeID = 0)
        {
            ChannelType = chlType;
            RealChlID = realChlID;
            TypeID = typeID;
        }

        /// <summary>
        /// 超级映射的节点: 实际设备的一个通道(单元号, 通道号为显示序号)
        /// </summary>
        public MapNodeChl(DevType.type devType, int devID, long unitID, long chlID)
            : this(ChlType.type.Main, (uint)chlID)
        {
            // The chained constructor has already set a Main channel with RealChlID equal to
            // chlID. The values set below are the ones the display text uses.
            IsSupperMap = true;
            SupperMapRealDevType = devType;
            SupperMapRealDevID = devID;
            SupperMapRealUnitID = (uint)unitID;
            SupperMapRealChlID = (uint)chlID;
        }

        public ChlType.type ChannelType { get; set; }

        public uint RealChlID { get; set; }

        public int TypeID { get; set; }

        /// <summary>
        /// 映射到的格(最近一次映射); 取消映射时置 null
        /// </summary>
        public MapChlPanelBase MapChannel { get; set; }

        /// <summary>
        /// 映射到的所有格(辅助通道可映射到多个主通道)
        /// </summary>
        public List<MapChlPanelBase> ListMapChl
        {
            get { return _listMapChl; }
        }

        public bool IsMaped
        {
            // A node counts as mapped if either the latest cell or the list is set. Setting
            // MapChannel to null alone does not unmap a node whose list still holds cells.
            get { return MapChannel != null || _listMapChl.Count > 0; }
        }

        /// <summary>
        /// 9 系列: 辅助通道所在的单元号和所属主通道的单元号(只能映射到该单元的主通道)
        /// </summary>
        public byte AuxmapUnitID { get; set; }

        public uint MapMainUnit { get; set; }

        public bool IsSupperMap { get; private set; }

        public DevType.type SupperMapRealDevType { get; private set; }

        public int SupperMapRealDevID { get; private set; }

        public uint SupperMapRealUnitID { get; private set; }

        public uint SupperMapRealChlID { get; private set; }

        /// <summary>
        /// 超级映射: 该通道已在别的虚拟柜里映射, 当前虚拟柜不能再用
        /// </summary>
        public bool IsMapedInOtherCombDev { get; set; }

        /// <summary>
        /// 实际通道号的显示: 超级映射为 设备号-单元-通道, 同类多个辅助通道为 通道号-序号
        /// </summary>
        public string RealChlIDStr
        {
            get
            {
                if (IsSupperMap)
                {
                    // For example, device 2, unit 1 and channel 5 shows as 2-1-5, and TypeID is
                    // ignored.
                    return string.Format("{0}-{1}-{2}", SupperMapRealDevID, SupperMapRealUnitID, SupperMapRealChlID);
                }
                // For example, channel 3 with TypeID 2 shows as 3-2, while a main channel with
                // TypeID 0 shows as just 3.
                return TypeID > 0 ? string.Format("{0}-{1}", RealChlID, TypeID) : RealChlID.ToString();
            }
        }

        /// <summary>
        /// 通道类型的显示
        /// </summary>
        public string ChlTypeStr()
        {
            // Super-mapping nodes show the device type enum name instead of the channel type text.
            return IsSupperMap ? SupperMapRealDevType.ToString() : ChlType.Text(ChannelType);
        }

        public override string ToString()
        {
            return RealChlIDStr;
        }
    }
}
