using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// MELVOFEN MES 应答: status 为 true 表示成功, 失败时 errMessage.message 为原因; 取托盘条码时 result 为各卡位条码
    /// </summary>
    public class MELVOFENMesResult
    {
        public bool status { get; set; }
        public MELVOFENErrMessage errMessage { get; set; } = new MELVOFENErrMessage();
        public List<TaryBarInfor> result { get; set; } = new List<TaryBarInfor>();
    }

    /// <summary>
    /// MELVOFEN MES 应答的错误信息
    /// </summary>
    public class MELVOFENErrMessage
    {
        public string message { get; set; } = string.Empty;
    }
}
