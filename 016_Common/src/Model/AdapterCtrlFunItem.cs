/*
 * Plain data with no logic: three public fields without initialisers, so each stays null until
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 外设设置参数的一块: 写功能, 设置值, 下发结果报文
    /// </summary>
    public class AdapterCtrlFunItem
    {
        public WriteFunItems WriteFun;
        public List<string> ListSetValue;
        public List<List<byte>> ListResultData;
    }
}
