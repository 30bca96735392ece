/*
 * Plain container pairing the zero-based indexes of faulty PLC entries with an error text.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 转换器参数错误: 出错的PLC序号(从0开始)和说明
    /// </summary>
    public class AdapterErr
    {
        public List<int> ListSubIndex = new List<int>();
        public string Err = string.Empty;
    }
}
