namespace AutoLine
{
    /// <summary>
    /// 工装温压上传 (MQTT iFactory, JSON): 每通道温度与工装压力
    /// </summary>
    public class Temp_PressData
    {
        public string DeviceGroupDID { get; set; }
        /// <summary>上报的工装号 (TSC132: +600, TSC_050: +1000, STF: 原值)</summary>
        public int FixtureNo { get; set; }
        /// <summary>yyyy-MM-dd HH:mm:ss</summary>
        public string DataTime { get; set; }
        /// <summary>通道号 (从 1 起)</summary>
        public int[] Channel { get; set; }
        /// <summary>各通道温度 ℃</summary>
        public float[] FixtureTemp { get; set; }
        /// <summary>工装压力</summary>
        public float FixturePressure { get; set; }
    }
}
