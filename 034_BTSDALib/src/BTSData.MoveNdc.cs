/*
 * Builds the list of earlier channels' data files that goes with a moved channel's main file. Each
 * entry pairs a new NdcFile with the move's sequence value and the source channel, in the order
 * the supplied or queried list gives them.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Ndc;

namespace BTSDALib
{
    public partial class BTSData
    {
        /// <summary>
        /// 测试中途转移过通道时, 把转移前各通道的数据文件按先后加到 ndc.ListMoveNdcFile(文件、转移时的最大序号、原通道).
        /// ndc 还没有主文件路径时, 先按通道和它的测试ID从服务器数据库找出.
        /// listMoveChl 为空时从数据库的转移表查(MySql.GetMoveChl); bAuxChl 时一并读出原通道的辅助通道.
        /// 只有本机服务器(127.0.0.1)上的原通道能找到数据文件, 其余只记日志
        /// </summary>
        public static void AddMoveNdcFile(Channel chl, NdcFile ndc, List<Tuple<Channel, uint>> listMoveChl = null, bool bAuxChl = false)
        {
            if (chl == null || ndc == null)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(ndc.FilePathMain))
            {
                ndc.FilePathMain = Common.MySql.GetNdcPath(chl, chl.TestID) ?? string.Empty;
            }
            // The list is cleared before it is refilled, so repeated calls do not stack entries.
            ndc.ListMoveNdcFile.Clear();
            List<Tuple<Channel, uint>> list = listMoveChl ?? Common.MySql.GetMoveChl(chl, chl.TestID);
            if (list == null)
            {
                return;
            }
            foreach (Tuple<Channel, uint> item in list)
            {
                Channel moveChl = item.Item1;
                NdcFile moveNdc = new NdcFile();
                if (moveChl.SvrIP == "127.0.0.1")
                {
                    moveNdc.FilePathMain = Common.MySql.GetNdcPath(moveChl, moveChl.TestID) ?? string.Empty;
                }
                // An entry is still added when the path is empty, so its place in the list is
                // kept.
                if (string.IsNullOrWhiteSpace(moveNdc.FilePathMain))
                {
                    LogFile.LogErr(string.Format("{0}-{1}查找NDC文件失败", moveChl, moveChl.TestID));
                }
                if (bAuxChl)
                {
                    // This replaces the source channel object's own aux channel list.
                    moveChl.ListAuxChl = Common.MySql.GetAuxChls(moveChl.SvrIP, moveChl, moveChl.TestID);
                }
                ndc.ListMoveNdcFile.Add(Tuple.Create(moveNdc, item.Item2, moveChl));
            }
        }
    }
}
