namespace AutoLine
{
    /// <summary>
    /// MES start (SFC 开始) 应答的第一项
    /// </summary>
    public class MesStartResponse
    {
        public string ItemRef { get; set; }
        public string RouterRef { get; set; }
        public string SfcRef { get; set; }
        public string StepId { get; set; }
    }
}
