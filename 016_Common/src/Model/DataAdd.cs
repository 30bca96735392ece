using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 二进制帧的自动累加字段: 自 StartByte 起 Len 个字节, 每发一次加 StepLen, 到 Max 为止
    /// </summary>
    public class DataAdd
    {
        public bool Enable;
        /// <summary>起始字节</summary>
        public byte StartByte;
        /// <summary>累加字段的字节数</summary>
        public byte Len;
        /// <summary>字节序</summary>
        public byte Order;
        /// <summary>数据格式(RS485)</summary>
        public byte DataFormat;
        /// <summary>步长</summary>
        public long StepLen;
        /// <summary>上限</summary>
        public long Max;
    }
}
