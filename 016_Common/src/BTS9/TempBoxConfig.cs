namespace BTS9
{
    /// <summary>
    /// 9系列温箱的一套配置(协议): 存成文件(json), 也以XML存在数据库 tempbox_config_xml 表
    /// </summary>
    public class TempBoxConfig
    {
        /// <summary>配置名称</summary>
        public string ConfigName { get; set; } = string.Empty;
        /// <summary>保存它的客户端版本</summary>
        public string ClientVer { get; set; } = string.Empty;
    }
}
