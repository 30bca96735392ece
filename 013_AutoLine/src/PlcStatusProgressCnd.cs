namespace AutoLine
{
    /// <summary>
    /// 等待的线体状态: bOpen 为 true 时等线体打开, false 时等线体闭合 (AutoLine.JudgePlcStatusProgressCnd)
    /// </summary>
    public class PlcStatusProgressCnd
    {
        public bool bOpen;

        public PlcStatusProgressCnd(bool bOpen)
        {
            this.bOpen = bOpen;
        }
    }
}
