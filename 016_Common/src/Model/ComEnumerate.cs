namespace Common
{
    /// <summary>
    /// 公用枚举
    /// </summary>
    public static class ComEnumerate
    {
        /// <summary>
        /// 高级保护编辑中当前用户没有权限、要禁用的部分
        /// </summary>
        public enum advProDisaPerm
        {
            /// <summary>容量保护</summary>
            notCapPrt,
            /// <summary>成组(安全)保护</summary>
            notCapFrmPrt,
        }
    }
}
