namespace Common
{
    /// <summary>
    /// SMBUS 寄存器位的数据格式(BitRegister.nFormat 为其数值); DISABLE: 该位不显示
    /// </summary>
    public enum RegFormat
    {
        DISABLE,
    }
}
