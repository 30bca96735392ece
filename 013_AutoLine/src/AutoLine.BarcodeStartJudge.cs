/*
 * Both start judges call JudgeBarcodeNotEmpty. It rebuilds fix.DicBarcode, grouped by device, from
 * the channels that have a barcode, and marks every channel with an empty barcode NG. Start is
 * refused only when all channels are empty.
 */
using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 启动前只判断条码不为空: 有条码的通道加入 fix.DicBarcode 启动, 空条码的通道判 NG 不启动;
        /// 全部为空时启动失败 (false)
        /// </summary>
        // JudgeFtwICResultIsNg rebuilds DicBarcode the same way.
        private bool JudgeSTFResultIsNG(FixtureStatus fix)
        {
            return JudgeBarcodeNotEmpty(fix);
        }

        /// <summary>
        /// LIYIEOL 化成: 检测 M6R 条码 (同样只启动有条码的通道)
        /// </summary>
        // An M6R barcode is judged by its presence only.
        private bool JudgeM6RBarcodeIsNG(FixtureStatus fix)
        {
            return JudgeBarcodeNotEmpty(fix);
        }

        private bool JudgeBarcodeNotEmpty(FixtureStatus fix)
        {
            // FixtureID is 1-based and the channel config is 0-based.
            List<FixtureConfig> channels = _config.GetChlConfig(fix.FixtureID - 1);
            List<int> listNG = new List<int>();
            // Cleared first, so barcodes from an earlier start do not carry over.
            fix.DicBarcode.Clear();
            for (int i = 0; i < channels.Count; i++)
            {
                FixtureConfig cfg = channels[i];
                // A device's list is created even if all of its channels turn out empty.
                ushort devID = GetZwjDevID(fix.FixtureID, cfg.DevID);
                if (!fix.DicBarcode.ContainsKey(devID))
                {
                    fix.DicBarcode[devID] = new List<BarcodeDefine>();
                }
                // A missing ListBarcode, or an Index past its end, is treated as an empty barcode.
                BarcodeDefine barcode = fix.ListBarcode != null && cfg.Index < fix.ListBarcode.Count ? fix.ListBarcode[cfg.Index] : null;
                if (barcode == null || string.IsNullOrWhiteSpace(barcode.Barcode))
                {
                    SetChannelNG(fix, cfg);
                    listNG.Add(cfg.Index + 1);
                    continue;
                }
                // This writes unit and channel onto the same object that ListBarcode holds.
                barcode.UnitID = cfg.UnitID;
                barcode.ChlID = cfg.ChlID;
                fix.DicBarcode[devID].Add(barcode);
            }
            WriteChlNoNG(fix, listNG);
            // Example: 8 channels with 8 empty fails, while 7 empty still starts one channel; a
            // fixture with no channels returns true.
            if (channels.Count > 0 && listNG.Count == channels.Count)
            {
                fix.Errorr = Common.Resource.Resource.barcodeEmptyForbitStart;
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                return false;
            }
            return true;
        }
    }
}
