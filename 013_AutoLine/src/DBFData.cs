namespace AutoLine
{
    /// <summary>
    /// sc_barcode_table 的一条记录 (一层或整盘): 由 ListScheduleData 汇总, 文件名/电芯数/电芯数据按 ';' 结尾逐个追加
    /// </summary>
    public class DBFData
    {
        public string strSchedule;
        public string strPath;
        public string strTestName;
        public string strMachineID;
        public string strDevNo;
        public string strZoneNo;
        public string strFileName;
        public string strCellCount;
        public string strCellData;
    }
}
