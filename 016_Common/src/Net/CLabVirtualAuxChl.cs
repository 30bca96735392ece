/*
 * Channel subclass carrying an auxiliary ID and a growable byte buffer for packed realtime data.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// CLab容量统计虚拟通道: 实时数据只保存打包后的字节
    /// </summary>
    public class CLabVirtualAuxChl : ChlBase
    {
        public int AuxID;
        public List<byte> ListData = new List<byte>();
    }
}
