/*
 * Read-only event data for the leak-rate window's messages, filled once through the constructor
 * with the fixture number, the text and the warning flag.
 */
using System;

namespace Interface.LeakRate
{
    /// <summary>
    /// 测漏窗口发出的提示: 夹具号、内容、是否告警
    /// </summary>
    public class EventTip : EventArgs
    {
        public int FixID { get; private set; }
        public string Msg { get; private set; }
        public bool IsWarning { get; private set; }

        public EventTip(int nFixID, string strMsg, bool bWarning)
        {
            FixID = nFixID;
            Msg = strMsg;
            IsWarning = bWarning;
        }
    }
}
