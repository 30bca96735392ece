namespace Network
{
    /// <summary>
    /// 并联指令(PacketSetParalResp)
    /// </summary>
    public class CanParallel
    {
        /// <summary>并联指令回应结果，0 为成功</summary>
        public enum Result
        {
        }
    }
}
