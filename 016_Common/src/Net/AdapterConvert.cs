using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 外部数据转换器参数的格式转换
    /// </summary>
    public static class AdapterConvert
    {
        /// <summary>
        /// 4字节IP转"a.b.c.d"; 字节不足4个时返回空串
        /// </summary>
        public static string BytesToIp(List<byte> listData)
        {
            if (listData == null || listData.Count < 4)
            {
                return string.Empty;
            }
            return string.Join(".", listData.Take(4).Select(b => b.ToString()));
        }
    }
}
