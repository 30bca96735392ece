using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// 上抛测试结果到自动线服务器 (JSON): function 2 为上抛结果; barcode 与 result 按位置对应
    /// </summary>
    public class AutoTestReq
    {
        public int function { get; set; }
        public List<string> barcode { get; set; }
        public List<string> result { get; set; }
    }
}
