/*
 * Checks the RS485 bus number text and the DBC's CommBaud, and on failure writes the reason into
 * strMsg and logs it. It also finds the top-level ContextMenuStrip that owns a menu item.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace Steps
{
    /// <summary>
    /// RS485 总线 DBC 的参数检查, 以及各表格右键菜单共用的菜单帮助
    /// </summary>
    public static class Rs485Edit
    {
        /// <summary>
        /// RS485 总线号 strBusIndex 须是非负整数; 填了波特率时须是正整数. 不合格时 strMsg 说明原因
        /// </summary>
        public static bool CheckRs485BusIndex(DBC dbc, string strBusIndex, ref string strMsg)
        {
            uint busIndex;
            // Null is treated as empty, which fails the parse; "-1" and "2.5" also fail, because
            // uint accepts only non-negative integers.
            if (!uint.TryParse((strBusIndex ?? string.Empty).Trim(), out busIndex))
            {
                strMsg = string.Format("{0}: {1}", Resource.RS485BusNumber, strBusIndex);
                LogFile.LogHit(strMsg);
                return false;
            }
            // The bus name in the message is "RS485" followed by the number; for example, bus 1
            // gives "RS4851".
            return CheckBaud(dbc, "RS485" + busIndex, ref strMsg);
        }

        internal static bool CheckBaud(DBC dbc, string strBus, ref string strMsg)
        {
            uint baud;
            // A null DBC or a blank CommBaud passes. "0", "abc" and "-9600" fail.
            if (dbc != null && !string.IsNullOrWhiteSpace(dbc.CommBaud)
                && (!uint.TryParse(dbc.CommBaud.Trim(), out baud) || baud == 0))
            {
                strMsg = string.Format("{0} {1}: {2}", strBus, Resource.BaudRate, dbc.CommBaud);
                LogFile.LogHit(strMsg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 菜单项所在的最外层右键菜单(多级子菜单逐级向上找); 不在右键菜单里时返回 null
        /// </summary>
        public static ContextMenuStrip GetContextMenuStrip(object sender)
        {
            ToolStripItem item = sender as ToolStripItem;
            ToolStrip owner = item != null ? item.Owner : sender as ToolStrip;
            // An item in a submenu is owned by a ToolStripDropDown whose OwnerItem is the parent
            // item, so the loop climbs one level per pass until it reaches a strip with no owner
            // item.
            while (owner is ToolStripDropDown && ((ToolStripDropDown)owner).OwnerItem != null)
            {
                owner = ((ToolStripDropDown)owner).OwnerItem.Owner;
            }
            return owner as ContextMenuStrip;
        }
    }
}
