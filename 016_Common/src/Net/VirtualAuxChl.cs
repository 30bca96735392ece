/*
 * Extends ChlBase with an auxiliary channel number and a raw byte buffer and adds no behaviour.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 虚拟辅助通道(测试循环/步次虚拟通道): 实时数据只保存打包后的字节, 界面按DBC信号位置取值
    /// </summary>
    public class VirtualAuxChl : ChlBase
    {
        public int AuxID;
        public List<byte> ListData = new List<byte>();
    }
}
