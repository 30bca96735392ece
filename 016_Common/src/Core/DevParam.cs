namespace Common
{
    /// <summary>
    /// 测试用到的设备参数 (表中的一行: dev_type, id, guid, ver)
    /// </summary>
    public class DevParam
    {
        /// <summary>
        /// 设备参数类型, 数值即表中的 dev_type
        /// </summary>
        public enum type
        {
        }

        public type T { get; set; }
        public int ID { get; set; }
        public string Guid { get; set; } = string.Empty;
        public string Ver { get; set; } = string.Empty;
    }
}
