using System;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 上次向 LT MES 重新登录的时间 (避免过频登录); 起始为最小值, 第一次总会登录
        /// </summary>
        private DateTime LTBeforeLoginTime = DateTime.MinValue;
    }
}
