/*
 * Carries only a global index and has no other fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 外设报文附带的写入元素(全局索引)
    /// </summary>
    public class AdapterWriteElement
    {
        public int GloIndex;
    }
}
