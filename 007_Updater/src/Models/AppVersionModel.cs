using System;

namespace Updater.Models
{
    /// <summary>
    /// 程序版本
    /// </summary>
    public class AppVersionModel
    {
        /// <summary>
        /// 唯一标识
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public AppVersionType VerType { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 发布时间
        /// </summary>
        public DateTime? ReleaseTime { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedBy { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedTime { get; set; }

        /// <summary>
        /// 升级方式
        /// </summary>
        public UpdateType UpdateType { get; set; }

        /// <summary>
        /// 更新信息
        /// </summary>
        public string UpdateInfo { get; set; }

        /// <summary>
        /// 更新信息(英文)
        /// </summary>
        public string UpdateInfoEn { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 下载地址
        /// </summary>
        public string FileUrl { get; set; }

        /// <summary>
        /// 版本兼容时间
        /// </summary>
        public DateTime CompatibilityTime { get; set; }

        /// <summary>
        /// 是否删除 0 正常， 1 删除
        /// </summary>
        public bool IsDel { get; set; }
    }
}
