/*
 * Holds one channel's barcode scan record as plain settable properties, with no logic or
 * validation of its own.
 */
namespace BTS.RigthMenuView.StepEditAndView
{
    /// <summary>
    /// Channel validity is a bool here and scan time stays plain text, not a parsed date.
    /// </summary>
    class BarCodeContent
    { 
        //电脑编号
        public string ComputerNumber { get; set; }
        //设备编号
        public string DevNumbel { get; set; }
        //单元
        public string Unit { get; set; }
        //通道
        public string chl { get; set; }
        //条码
        public string Barcode { get; set; }
        //通道有效
        public bool ChannelValidity { get; set; }
        //扫描时间
        public string ScanTime { get; set; }

    }
}
