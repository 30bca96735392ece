namespace AutoLine
{
    public partial class AutoLine
    {
        public partial class DrariraLog
        {
            /// <summary>接收平台日志提示的拉线</summary>
            private readonly AutoLine _autoLine;
        }
    }
}
