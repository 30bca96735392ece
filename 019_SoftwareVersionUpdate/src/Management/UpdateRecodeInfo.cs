using Newtonsoft.Json;
using System;

namespace SoftwareVersionUpdate.Management
{
    /// <summary>
    /// 升级成功后,记录信息
    /// </summary>
    [Serializable]
    public class UpdateRecodeInfo
    {
        /// <summary>
        /// 类型: client 客户端,server 使用BTS 自带升级工具
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 旧版本
        /// </summary>
        public string OldVer { get; set; }

        /// <summary>
        /// 升级后版本
        /// </summary>
        public string NewVer { get; set; }

        /// <summary>
        /// 系统IP 
        /// </summary>
        public string LocalIP { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// 硬件序列号
        /// </summary>
        public string HardwareSn { get; set; }

        /// <summary>
        /// 用户执行位置
        /// </summary>
        public string RealLocation { get; set; }

        /// <summary>
        /// 经度坐标
        /// </summary>
        public string Lng { get; set; }

        /// <summary>
        /// 纬度坐标
        /// </summary>
        public string Lat { get; set; }

        /// <summary>
        /// Uses Json.NET default settings: property names as declared, and null strings written as
        /// null.
        /// </summary>
        public string ToJsonString()
        {
            return JsonConvert.SerializeObject(this);
        }

    }
}
