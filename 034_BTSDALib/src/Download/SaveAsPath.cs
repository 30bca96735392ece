/*
 * Builds file names for saved or backed-up channel data. One form is made from the device,
 * displayed unit, displayed channel and test ID, and may be led by a custom name or a barcode. The
 * other form joins the parts a backup task selects. Both pass through ValidName, which replaces
 * each character not allowed in file names with '_'.
 */
using System.Collections.Generic;
using System.IO;
using Common;

namespace BTSDALib.Download
{
    /// <summary>
    /// 另存为/备份文件名
    /// </summary>
    public class SaveAsPath
    {
        /// <summary>
        /// 通道数据另存为的文件名(不含目录和扩展名): 给了 strCustomName 时用它加通道号;
        /// 默认文件名方式(sysSet.BackupDefaultFileNameType)为条码且有条码时只用条码;
        /// 否则为 设备-单元-通道-测试ID, 有条码时以条码开头. 不能做文件名的字符换成 '_'
        /// </summary>
        public static string GetSaveAsPath(Channel chl, string strCustomName, SysConfigParam sysConfig)
        {
            // A test ID of 0 is resolved to the channel's current test, so the name carries a real
            // ID.
            uint nTestID = chl.TestID != 0 ? chl.TestID : Common.MySql.GetCurrTestID(chl);
            string strChl = string.Format("{0}-{1}-{2}-{3}", chl.DevID, DisplayUnit(chl), DisplayChl(chl), nTestID);
            string name;
            // A custom name skips the barcode lookup: "A" with channel 1-2-3-45 gives A_1-2-3-45.
            if (!string.IsNullOrWhiteSpace(strCustomName))
            {
                name = strCustomName + "_" + strChl;
            }
            else
            {
                string strBarcode = Common.MySql.GetBarcode(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                // A null config or sysSet means the barcode-only form is never used.
                bool bBarcodeOnly = sysConfig != null && sysConfig.sysSet != null
                    && sysConfig.sysSet.BackupDefaultFileNameType == BackupParam.FileNameType.Barcode;
                if (string.IsNullOrWhiteSpace(strBarcode))
                {
                    name = strChl;
                }
                else
                {
                    // With barcode BC the name is BC alone when barcode-only is set, else
                    // BC_1-2-3-45. With no barcode the setting has no effect.
                    name = bBarcodeOnly ? strBarcode : strBarcode + "_" + strChl;
                }
            }
            return ValidName(name);
        }

        /// <summary>
        /// 备份任务自定义文件名: 按任务选的各项(IP, 通道, 工步文件名, 工号)依次用 '_' 连接
        /// (SaveFileNameMiddleLine 时用 '-')
        /// </summary>
        public string GetCustomFileName(Channel chl, BackupParam param)
        {
            List<string> parts = new List<string>();
            // Parts follow the order of the selected types; types not handled in the switch add
            // nothing.
            foreach (SystemSet.CustomFileNameType t in param.SelectCustomFileNameType)
            {
                switch (t)
                {
                    case SystemSet.CustomFileNameType.IP:
                        parts.Add(chl.SvrIP);
                        break;
                    case SystemSet.CustomFileNameType.CH:
                        parts.Add(string.Format("{0}-{1}-{2}", chl.DevID, DisplayUnit(chl), DisplayChl(chl)));
                        break;
                    case SystemSet.CustomFileNameType.FL:
                        // A null step file name becomes empty and is removed below.
                        parts.Add(Path.GetFileNameWithoutExtension(Common.MySql.GetStepFileName(chl, chl.TestID) ?? string.Empty));
                        break;
                    case SystemSet.CustomFileNameType.WK:
                        parts.Add(Common.MySql.GetCreator(chl, chl.TestID));
                        break;
                }
            }
            // Drops empty parts such as a missing creator, so no doubled separators appear. If all
            // parts are empty and no custom name is set, the result is an empty string.
            parts.RemoveAll(string.IsNullOrWhiteSpace);
            if (!string.IsNullOrWhiteSpace(param.CustomFileName))
            {
                // The task's custom name always comes first: Lot followed by CH 1-2-3 gives
                // Lot_1-2-3.
                parts.Insert(0, param.CustomFileName);
            }
            return ValidName(string.Join(param.SaveFileNameMiddleLine ? "-" : "_", parts));
        }

        /// <summary>
        /// Uses the display number when it is non-zero, else the internal ID; DisplayChl applies
        /// the same rule to channels.
        /// </summary>
        private static int DisplayUnit(Channel chl)
        {
            return chl.UnitIDDisplay != 0 ? chl.UnitIDDisplay : chl.UnitID;
        }

        private static long DisplayChl(Channel chl)
        {
            return chl.ChlIDDisplay != 0 ? chl.ChlIDDisplay : chl.ChlID;
        }

        internal static string ValidName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }
    }
}
