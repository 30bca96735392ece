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
        public string Path;
        public bool IsBinType;
    }
}
