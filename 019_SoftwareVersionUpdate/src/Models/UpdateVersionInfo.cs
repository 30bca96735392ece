/*
 * Holds the outcome of a version check for client and server: current versions, whether an update
 * exists and whether it will be applied, the AppVersionModel found for each side, per-side error
 * text and a list of runtime libraries. IsSuccess and Message come from UpgradeResultBase.
 */
using Common;
using Common.Resource;
using System.Collections.Generic;

namespace SoftwareVersionUpdate.Models
{
    /// <summary>
    /// 更新信息
    /// </summary>
    public class UpdateVersionInfo : UpgradeResultBase
    {
        /// <summary>
        /// Version and error texts start empty rather than null, the flags start false, and both
        /// AppVersionModel fields start null.
        /// </summary>
        private string _currClientVer = string.Empty;
        private string _currSvrVer = string.Empty;
        private bool _isGetClientUpdate;
        /// <summary>
        /// 是否存在客户端更新
        /// </summary>
        public bool IsGetClientUpdate { get => _isGetClientUpdate; set => _isGetClientUpdate = value; }

        private bool _isUpdateSvr;
        /// <summary>
        /// 是否更新服务器
        /// </summary>
        public bool IsUpdateSvr { get => _isUpdateSvr; set => _isUpdateSvr = value; }

        /// <summary>
        /// 当前版本
        /// </summary>
        public string CurrClientVer { get => _currClientVer; set => _currClientVer = value; }

        private bool _isGetSvrUpdate;
        /// <summary>
        /// 是否存在服务器更新
        /// </summary>
        public bool IsGetSvrUpdate { get => _isGetSvrUpdate; set => _isGetSvrUpdate = value; }

        /// <summary>
        /// 当前服务器版本
        /// </summary>
        public string CurrSvrVer { get => _currSvrVer; set => _currSvrVer = value; }

        private AppVersionModel _clientVer;

        /// <summary>
        /// 客户端版本
        /// </summary>
        public AppVersionModel ClientVer
        {
            get => _clientVer;
            set => _clientVer = value;
        }

        private string _clientVerErr = string.Empty;
        /// <summary>
        /// 客户端升级中出现的错误信息
        /// </summary>
        public string ClientVerErr
        {
            get => _clientVerErr;
            set => _clientVerErr = value;
        }

        private bool _isUpdateClient;

        /// <summary>
        /// 是否升级客户端
        /// </summary>
        public bool IsUpdateClient
        {
            get => _isUpdateClient;
            set => _isUpdateClient = value;
        }

        private AppVersionModel _svrVer;

        /// <summary>
        /// 服务端版本
        /// </summary>
        public AppVersionModel SvrVer
        {
            get => _svrVer;
            set => _svrVer = value;
        }

        private string _svrVerErr = string.Empty;
        /// <summary>
        /// 服务器升级中出现的错误信息
        /// </summary>
        public string SvrVerErr
        {
            get => _svrVerErr;
            set => _svrVerErr = value;
        }

        /// <summary>
        /// 依赖运行库列表
        /// </summary>
        private List<string> _listVcRuntime = new List<string>();
        /// <summary>
        /// 运行库列表
        /// </summary>
        public List<string> ListVcRuntime
        {
            // The list starts empty, so callers can add entries without creating it, and the
            // setter replaces the whole list.
            get => _listVcRuntime;
            set => _listVcRuntime = value;
        }
    }
}
