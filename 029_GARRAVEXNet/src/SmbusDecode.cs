/*
 * Rebuilds chips and their registers from a flat list of SmbusItem records, one record per
 * register. A dictionary keyed by chip name collects the registers of equal names under one chip.
 * New chips are appended to the given SMBUS.
 */
using System.Collections.Generic;
using Common;
using SELNEVEX;

namespace GARRAVEX.Net
{
    /// <summary>
    /// SmbusItem(每个寄存器一项)按芯片名还原为 SMBUS 的芯片与寄存器，与 SmbusEncodePlus 相对
    /// </summary>
    public class SmbusDecode
    {
        public static void DecodeSmbus(List<SmbusItem> listItem, SMBUS smbus)
        {
            Dictionary<string, Chip> dicChip = new Dictionary<string, Chip>();
            foreach (SmbusItem item in listItem)
            {
                Chip chip;
                // Chips appear in the order their name is first seen, and registers keep the order
                // of their items. The list is appended to, not cleared, so any chip already in it
                // stays there.
                if (!dicChip.TryGetValue(item.ChipName, out chip))
                {
                    chip = new Chip();
                    chip.ChipName = item.ChipName;
                    dicChip[item.ChipName] = chip;
                    smbus.listChip.Add(chip);
                }
                Register reg = new Register();
                reg.Name = item.RegisterName;
                chip.listReg.Add(reg);
            }
        }
    }
}
