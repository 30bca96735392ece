namespace AutoLine
{
    /// <summary>
    /// WX 来料托盘通知: 托盘属性、托盘码、工站 (电芯制造) 编码、操作号与次数
    /// </summary>
    public class WXTrayInfo
    {
        public BatMes.Enums.TrayAttr TrayAttr { get; set; }
        public string TrayCode { get; set; }
        public string CellMakerCode { get; set; }
        public int OpsID { get; set; }
        public int Times { get; set; }
    }
}
