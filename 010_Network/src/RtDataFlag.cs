namespace Network
{
    /// <summary>
    /// 旧协议(82)实时数据行的数据标志(RTData82.DataFlag)：0 为普通通道数据，其余为虚拟通道的数据
    /// </summary>
    public class RtDataFlag
    {
        /// <summary>
        /// There is no member for 0. Ordinary channel data has flag 0.
        /// </summary>
        public enum type : byte
        {
            ReuseTestCycleVirtualChannel = 1,   //复用测试循环的虚拟通道
            ReuseStepVirtualChannel = 2,        //复用工步的虚拟通道
            CLabCapVirtualChannel = 3,          //CLab 容量虚拟通道
        }
    }
}
