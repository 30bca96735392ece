namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// DSN: 启动时建立看板客户端 (KbObject), 已有时沿用
        /// </summary>
        private void kbinit()
        {
            if (KbObject == null)
            {
                KbObject = new KbClient();
            }
        }
    }
}
