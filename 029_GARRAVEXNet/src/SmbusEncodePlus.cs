/*
 * Flattens an SMBUS into SmbusItem records, one per register of each chip, each carrying its chip
 * name. This is the input SmbusDecode regroups. nBufSize ends as the summed serialized size of the
 * items added in this call.
 */
using System.Collections.Generic;
using Common;
using SELNEVEX;

namespace GARRAVEX.Net
{
    /// <summary>
    /// 启动时把 SMBus 芯片与寄存器编码为 SmbusItem(每个寄存器一项)，与 SmbusDecode 相对
    /// </summary>
    public class SmbusEncodePlus
    {
        public static void Encode(SMBUS smbus, List<SmbusItem> listItem, ref uint nBufSize)
        {
            // Reset per call, so the size covers only the items this call appends.
            nBufSize = 0;
            foreach (Chip chip in smbus.listChip)
            {
                // A chip with no registers produces no item at all, so it does not come back from
                // SmbusDecode.
                foreach (Register reg in chip.listReg)
                {
                    SmbusItem.Builder b = SmbusItem.CreateBuilder();
                    if (chip.ChipName != null)
                        b.ChipName = chip.ChipName;
                    if (reg.Name != null)
                        b.RegisterName = reg.Name;
                    SmbusItem item = b.Build();
                    nBufSize += (uint)item.SerializedSize;
                    listItem.Add(item);
                }
            }
        }
    }
}
