using System;

namespace BTS
{
    /// <summary>
    /// 服务器数据库 usergroup 表的一行(用户组): 字段名即列名
    /// </summary>
    [Serializable]
    public class UserInfoData
    {
        /// <summary>
        /// Property names must match the usergroup column names, so do not rename them.
        /// </summary>
        public string groupname { get; set; }
        public string popedomcode { get; set; }
        public string isadmin { get; set; }
        public string remark { get; set; }
        public string popedomcodeex { get; set; }
    }
}
