namespace AutoLine
{
    /// <summary>
    /// PiefCellData 里的一个电芯 (JSON): 电芯名, 完成标志, 通道序号
    /// </summary>
    public class MTWData
    {
        public string CELL_NAME { get; set; }
        public string OVER_FLAG { get; set; }
        public int CHANNEL_INDEX { get; set; }
    }
}
