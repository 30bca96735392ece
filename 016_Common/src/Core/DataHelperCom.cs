namespace Common
{
    /// <summary>
    /// 客户端进程的全局标志(主窗口启动时按启动方式设置)
    /// </summary>
    public static class DataHelperCom
    {
        /// <summary>
        /// 自动线项目: 另一个客户端已在自动线启动方式下运行
        /// </summary>
        public static bool isAutoLineProj;

        /// <summary>
        /// 实验室接口(LAB_ZJ 启动方式)
        /// </summary>
        public static bool isC_LabApi;
    }
}
