/*
 * Mirrors BarCodeContent without the computer number or scan time, and stores channel validity as
 * a string instead of a bool.
 */
namespace BTS.RigthMenuView.StepEditAndView
{
    class Chl_Barcdoe
    {
        //设备编号
        public string DevNumbel { get; set; }
        //单元
        public string Unit { get; set; }
        //通道
        public string chl { get; set; }
        //条码
        public string Barcode { get; set; }
        //通道有效
        public string ChannelValidity { get; set; }
    }
}
