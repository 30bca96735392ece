namespace AutoLine
{
    /// <summary>
    /// 氮气化成(N2)通道保护码中的锁机申请码 (与 Channel.PrtCode 比较)
    /// </summary>
    public static class N2PrtCode
    {
        // The codes that follow the N2 floor codes 151..154 that
        // GetN2PrtFloorStatus names.
        /// <summary>单元申请块要锁机</summary>
        public const uint MacReq = 155;
        /// <summary>确定块被锁机</summary>
        public const uint MacStart = 156;
        /// <summary>申请失败已清除, 同样按已锁机处理</summary>
        public const uint FailReqCleaned = 157;
    }
}
