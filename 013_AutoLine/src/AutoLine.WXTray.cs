using System.Collections.Generic;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// WX: 夹具号-来料托盘信息 (收到来料通知时写入, 同一夹具后来的通知替换先前的)
        /// </summary>
        private Dictionary<int, WXTrayInfo> _dicTrayInfo = new Dictionary<int, WXTrayInfo>();
    }
}
