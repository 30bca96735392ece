namespace AutoLine
{
    /// <summary>
    /// 消防报警设备 (TCP) 的基类 (AutoLine._FactoryFireAlarmTcp): 由设备号、单元号得到工装号
    /// </summary>
    public abstract class FireAlarmBase
    {
        /// <summary>设备号、单元号所在的工装号</summary>
        public abstract int GetFixID(ushort nDevID, byte nUnitID);

        /// <summary>启动与消防报警设备的 TCP 连接 (MiniCell.InitFireAlarmTcp, 产线配置了消防报警时)</summary>
        // from the caller: the window starts the connection once, exceptions are logged by it
        public abstract void Start();

        /// <summary>向工装 fixID 下发火警停止命令 (MiniCell 表格选中行, 工装号从 1 起)</summary>
        // from the caller: one stop command per selected fixture; each concrete device sends it its own way
        public abstract void SendFireStopMsg(int fixID);
    }
}
