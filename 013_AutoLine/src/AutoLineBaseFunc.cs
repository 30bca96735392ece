namespace AutoLine
{
    /// <summary>
    /// 拉线公用设置: MODEE 为服务器 (版本 &gt;= 0x800) 上存放测试记录 (step_name/test_name/batch_no) 的表名;
    /// 为空时查 test_note
    /// </summary>
    // Empty (test_note) until a caller assigns a table name
    public static class AutoLineBaseFunc
    {
        public static string MODEE { get; set; } = string.Empty;
    }
}
