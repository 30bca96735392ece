/*
 * Holds what the updater learns about an installed server service: its name, installation folder,
 * file version, version date and AppVersionType.
 */
using System;
using ICSharpCode.SharpZipLib.Zip.Compression;
using Common;

namespace SoftwareVersionUpdate.Models
{
    public class BTSServerModel
    {
        private AppVersionType _serviceType;
        /// <summary>
        /// 服务名称
        /// </summary>
        public string ServiceName
        {
            get { return _serviceName; }
            set { _serviceName = value; }
        }

        /// <summary>
        /// BTS 所在目录
        /// </summary>
        public string RootDir
        {
            get { return _rootDir; }
            set { _rootDir = value; }
        }

        /// <summary>
        /// 版本
        /// </summary>
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }


        /// <summary>
        /// 版本日期
        /// </summary>
        public DateTime VersionDate
        {
            get { return _versionDate; }
            set { _versionDate = value; }
        }

        /// <summary>
        /// 版本类型
        /// </summary>
        public AppVersionType ServiceType
        {
            get { return _serviceType; }
            set { _serviceType = value; }
        }

        private string _serviceName = string.Empty;
        private string _rootDir = string.Empty;
        private string _version = string.Empty;
        /// <summary>
        /// The text fields start empty and VersionDate starts at the object's creation time, so an
        /// unset model reads as empty strings rather than null.
        /// </summary>
        private DateTime _versionDate = DateTime.Now;
    }
}
