namespace BatMes.Device
{
    /// <summary>
    /// 设备操作结果码
    /// </summary>
    public enum ResultCode
    {
        Sucess = 0,
        ERROR = 1,
        /// <summary>与 PLC 通讯失败 (连不上、收发出错、无应答)</summary>
        ERROR_PLC_COMMU = 2,
    }

    /// <summary>
    /// 设备操作 (连接/读/写) 的结果
    /// </summary>
    public class OperateResult
    {
        public ResultCode Code { get; set; } = ResultCode.Sucess;

        public string Message { get; set; } = string.Empty;

        public bool IsSuccess => Code == ResultCode.Sucess;
    }

    /// <summary>
    /// 带读取数据的操作结果
    /// </summary>
    public class OperateResult<T> : OperateResult
    {
        public T Data { get; set; }
    }
}
