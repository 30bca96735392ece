/*
 * Wraps an AdapterDeployItem as a table row with a check box; every other column reads through to
 * the wrapped item.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 下发设置表格里的一行转换器: 是否勾选下发, 及其下发项(其余属性取自下发项)
    /// </summary>
    public class AdapterDeployItemView
    {
        public bool Select;
        public AdapterDeployItem DeployItem;

        public AdapterDeployItemView(bool bSelect, AdapterDeployItem deployItem)
        {
            // The item is kept by reference, so edits in the view and in the item are the same
            // data.
            Select = bSelect;
            DeployItem = deployItem;
        }

        /// <summary>
        /// Each getter dereferences DeployItem, so it must be non-null before the row is displayed.
        /// </summary>
        public string SvrIP { get { return DeployItem.SvrIP; } }
        public uint DevUid { get { return DeployItem.DevUid; } }
        public ushort DevID { get { return DeployItem.DevID; } }
        public DevType.AdapterTypes AdapterType { get { return DeployItem.AdapterType; } }
        /// <summary>
        /// Returns the item's own list, not a copy.
        /// </summary>
        public List<Tuple<string, DevType.type, ushort, DevType.AdapterTypes>> ListBindDev { get { return DeployItem.ListBindDev; } }
        public List<AdapterPlcComm> ListPlcComm { get { return DeployItem.ListPlcComm; } }
    }
}
