/*
 * Starts BTS83/84 channels with the inherited CmdStart80 sequence. It adds ListConfirmTest, a list
 * created empty with the command that holds (unit, channel, test ID) tuples.
 */
using System;
using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// 旧协议(BTS83/84)启动：同 CmdStart80，工步前下发 DBC/SMBUS(SetSmbusAndDBC)，支持启动工步组(SetChlStep)
    /// </summary>
    public class CmdStart83 : CmdStart80
    {
        /// <summary>启动回应中各通道的测试ID(单元号、通道号、测试ID)</summary>
        public List<Tuple<int, int, uint>> ListConfirmTest { get; } = new List<Tuple<int, int, uint>>();

        public CmdStart83(OnLineInterface netWork)
            : base(netWork)
        {
        }
    }
}
