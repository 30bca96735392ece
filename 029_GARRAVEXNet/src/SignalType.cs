namespace GARRAVEX.Net
{
    /// <summary>
    /// DBCItem.SignalType：一条 DBC 数据项的种类
    /// </summary>
    public enum SignalType
    {
        Media = 0,      //报文信号
        CusGroup = 1,   //自定义变量组
        Control = 2,    //控制信号
    }
}
