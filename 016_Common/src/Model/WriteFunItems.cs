/*
 * A plain holder for one public integer, Index, with no behaviour.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 外设写功能(按序号)
    /// </summary>
    public class WriteFunItems
    {
        public int Index;
    }
}
