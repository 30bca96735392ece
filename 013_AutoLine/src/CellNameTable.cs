/*
 * Plain row type with no behaviour. The [Serializable] mark covers the whole class, so every
 * auto-property's backing field is included in binary serialization.
 */
using System;

namespace AutoLine
{
    /// <summary>
    /// 库位与测试数据的对应 (CellNameTable.DBF 的一行, 列的顺序即属性的顺序)
    /// </summary>
    [Serializable]
    public class CellNameTable
    {
        public string CellName { get; set; }
        public int CellNo { get; set; }
        public int DeviceNo { get; set; }
        public string Path { get; set; }
        public string TableName { get; set; }
        public string Schedule { get; set; }
        /// <summary>
        /// CreatTime is held as text, so this class neither parses nor checks any date format.
        /// </summary>
        public string CreatTime { get; set; }
        public string TestName { get; set; }
        public string FileName { get; set; }
    }
}
