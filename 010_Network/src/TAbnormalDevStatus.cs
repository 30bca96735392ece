namespace Network
{
    /// <summary>
    /// 异常线路板状态：OnUploadStatusChange 消息的 Msg1 (MainFrame.OnAbnormalDevStatus 读取)
    /// </summary>
    public class TAbnormalDevStatus
    {
        public uint DevType;
        public uint DevID;
        /// <summary>线路板所在的 Socket</summary>
        public uint Socket;
        /// <summary>1 表示线路板异常(在线)，其它值表示已恢复/移除</summary>
        public uint Status;
        /// <summary>异常类型 (NodeEx.AbnormalType)</summary>
        public uint AbnormalType;
        public string DevIP;
        public string DevGuid;
    }
}
