using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 并联 (HCFR) 时一个电芯占两个通道: 生成该电芯在通道位置 nIndex 上的条码项 (bMain: 主通道, 否则为并联的副通道)
        /// </summary>
        private BarcodeDefine GetWLDParAllBarCode(BarcodeDefine src, int nIndex, bool bMain)
        {
            // Both paralleled channels carry the cell's barcode (position 2n-1 main, 2n its partner, as the caller numbers them); bMain does not change the entry
            BarcodeDefine barcode = new BarcodeDefine();
            barcode.DevType = src.DevType;
            barcode.DevID = src.DevID;
            barcode.UnitID = src.UnitID;
            barcode.ChlID = src.ChlID;
            barcode.DevUid = src.DevUid;
            barcode.SubType = src.SubType;
            barcode.Barcode = src.Barcode;
            barcode.Retest = src.Retest;
            barcode.FormResult = src.FormResult;
            barcode.BdmsBarcode = src.BdmsBarcode;
            barcode.BatteryMass = src.BatteryMass;
            barcode.Uid = src.Uid;
            barcode.Remark = src.Remark;
            barcode.Index = nIndex;
            return barcode;
        }
    }
}
