using Common;
using System;
using System.Collections.Generic;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// PRIRALOR: 经 WCF 取托盘的全部条码 (位置从 1 起), 按本次测试的序号取出对应的一段给夹具各通道;
        /// 没有条码的位置留空
        /// </summary>
        // "根据左工位产品Index重新排序": a tray holds several fixtures' worth of cells and the PLC's test count (1-based)
        // says which block of channel-count positions is on the fixture now
        private bool PRIRALOR_MesInterFace(FixtureStatus fix, ref List<BarcodeDefine> listBarcode, string strTrayCode, int nFixTestCount)
        {
            try
            {
                Dictionary<int, string> dicBarcode = new Dictionary<int, string>();
                if (!GetBarcodeByWcf(fix, ref dicBarcode, strTrayCode))
                {
                    return false;
                }
                int nChlCount = _config.GetChlConfig(fix.FixtureID - 1).Count;
                int nStart = (Math.Max(1, nFixTestCount) - 1) * nChlCount;
                for (int i = 1; i <= nChlCount; i++)
                {
                    string strBarcode;
                    dicBarcode.TryGetValue(nStart + i, out strBarcode);
                    listBarcode.Add(new BarcodeDefine { Barcode = strBarcode ?? string.Empty });
                }
                SendTip(fix.FixtureID, Log.Leaver.Normal, Common.Resource.Resource.getBarcodeFinish);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("PRIRALOR_MesInterFace()" + ex.ToString());
                return false;
            }
        }
    }
}
