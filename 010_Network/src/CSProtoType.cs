namespace Network
{
    /// <summary>
    /// 旧 Protoc 协议的命令码(BTSCS.PacketProto)
    /// </summary>
    public enum CSProtoType : ushort
    {
        ePlcCtrl = BTSCS.PacketCS.CMD_BON_CTRL81,   //分选板/PLC 控制(ProtocBonCtrl81)，回应 0x80C8
    }
}
