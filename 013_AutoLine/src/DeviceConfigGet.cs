namespace AutoLine
{
    /// <summary>
    /// IFactory 请求 (MqttIFactoryTscGet): 按设备组 DID 取生产设备信息, 以 JSON 发送
    /// </summary>
    public class DeviceConfigGet
    {
        public string DeviceGroupDID { get; set; }
    }
}
