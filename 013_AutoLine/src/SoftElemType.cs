namespace AutoLine
{
    /// <summary>
    /// 汇川 H5U 软元件类型 (StandardModbusApi.dll 的 H5u_* 函数的参数). 只有代码用到的 D 寄存器;
    /// 它的数值须与该原生库一致 (库不在此处, 数值未知, 按声明次序).
    /// </summary>
    public enum SoftElemType
    {
        REGI_H5U_D,
    }
}
