namespace AutoLine
{
    /// <summary>
    /// MELVOFEN MES 托盘一个卡位的条码: TARY_NUMBER 为卡位号 (从 1 开始), SFC_NO 为电芯条码
    /// </summary>
    public class TaryBarInfor
    {
        public string SFC_NO { get; set; }
        public string TRAY_NO { get; set; }
        public int TARY_NUMBER { get; set; }
        public int STATUS { get; set; }
        public string IS_CURRENT { get; set; }
        public string CREATE_USER { get; set; }
        public string CREATE_DATE { get; set; }
    }
}
