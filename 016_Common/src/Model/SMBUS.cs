using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class SMBUS
    {
        /// <summary>全部位寄存器(信号)个数</summary>
        public int GetAllCount()
        {
            return listChip.Sum(c => c.listReg.Sum(r => r.listBit.Count));
        }
        public List<Chip> listChip = new List<Chip>();
        /// <summary>日志码 nLogCode 是否为本 SMBUS 定义的位信号</summary>
        public bool Exists(uint nLogCode)
        {
            // An SMBus log entry carries the bit's AuxID as its log code (no other id is kept on a bit)
            return listChip.Any(c => c.listReg.Any(r => r.listBit.Any(b => b.AuxID == nLogCode)));
        }
        public string Path;
        public bool IsBinType;
    }
}
