namespace AutoLine
{
    /// <summary>
    /// 库位设备状态 (文本见 AutoLine.eLocatInsText)
    /// </summary>
    public enum eLocatInstruStatus
    {
        /// <summary>脱机</summary>
        eOffline,
        /// <summary>正常待机</summary>
        eNormal,
        /// <summary>设备工作中</summary>
        eWorking,
        /// <summary>设备故障</summary>
        eError,
        /// <summary>维修中</summary>
        eFixing,
    }
}
