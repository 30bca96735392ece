/*
 * Holds one protocol control message: function type, register and bit address, data values, and
 * extra write actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 规约(Modbus 等)的一条控制报文
    /// </summary>
    public class AdapterCtrlSpecifyMsg
    {
        public string Name;
        public AdapterEnum.FunTypes FunType;
        public string RegAddr;
        public string RegBitAddr;
        public List<string> ListData = new List<string>();
        public List<AdapterWriteElement> ListExtraAction = new List<AdapterWriteElement>();
    }
}
