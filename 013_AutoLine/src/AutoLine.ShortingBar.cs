using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 用 MES 分选数据 (GetShortingInfo 取到的 fix.ListSortingData) 的电芯条码 (sfc) 作为夹具条码,
        /// 按返回的顺序对应夹具的配置通道
        /// </summary>
        // The sorting data carries no channel number, so its order is the channel order (as SetFixBarcode
        // assigns any barcode list).
        private void GetShortingBar(FixtureStatus fix)
        {
            List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
            if (fix.ListSortingData != null)
            {
                foreach (var item in fix.ListSortingData)
                {
                    listBarcode.Add(new BarcodeDefine { Barcode = item.sfc, Index = listBarcode.Count });
                }
            }
            fix.ListBarcode = listBarcode;
            SetFixBarcode(fix, listBarcode);
        }
    }
}
