/*
 * Carries a device group's production context as thirteen string properties and no behaviour; none
 * has an initializer, so each stays null until assigned and readers should expect null.
 */
namespace AutoLine
{
    /// <summary>
    /// IFactory 回复的 data: 设备组的生产信息 (资产号、产线、产品型号、工艺、工序、工厂、人员、机台等),
    /// 由 MqttGetFieldStartup 逐项读入配置
    /// </summary>
    public class Startup
    {
        public string AssetsNO { get; set; }
        public string ProductLineNO { get; set; }
        public string DeviceGroupDID { get; set; }
        public string ProductNO { get; set; }
        public string EndProductNO { get; set; }
        public string CraftDID { get; set; }
        public string Process { get; set; }
        public string FactoryID { get; set; }
        public string ShopID { get; set; }
        public string Segment { get; set; }
        public string StaffID { get; set; }
        public string MACHINEID { get; set; }
        public string MACNAME { get; set; }
    }
}
