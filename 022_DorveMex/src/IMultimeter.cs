/*
 * Contract for the older multimeter drivers: connect and disconnect, set voltage or current range
 * with integration time, and read a value.
 */
namespace DorveMex
{
    /// <summary>
    /// 万用表(旧设计): 连接、量程与积分时间设置、读数
    /// </summary>
    public interface IMultimeter
    {
        MultimeterEnum.MeterTypes MeterType { get; }
        string Ip { get; }
        bool IsConnected { get; }
        string SerialNumber { get; set; }
        bool HasAssetNumber { get; }
        string AssetNumber { get; set; }
        bool Connect();
        bool SetVoltConf(MultimeterEnum.RangeTypes rt, MultimeterEnum.NplcTypes nt, MultimeterEnum.ElectricityTypes et = MultimeterEnum.ElectricityTypes.DC);
        bool SetCurrConf(MultimeterEnum.RangeTypes rt, MultimeterEnum.NplcTypes nt, MultimeterEnum.ElectricityTypes et = MultimeterEnum.ElectricityTypes.DC);
        /// <summary>
        /// Returns whether the read succeeded; the value is passed back through dValue.
        /// </summary>
        bool GetValue(MultimeterEnum.NplcTypes t, out double dValue);
        void Disconnect();
    }
}
