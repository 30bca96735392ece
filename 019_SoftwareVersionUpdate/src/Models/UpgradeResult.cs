/*
 * Reports the result of an upgrade run. UpgradeResultBase holds the success flag and a message,
 * and UpgradeResult adds the new client and server versions.
 */
using Common.Resource;

namespace SoftwareVersionUpdate.Models
{
    public class UpgradeResult : UpgradeResultBase
    {
        private string _newClientVer = string.Empty;
        /// <summary>
        /// 升级后新客户端版本
        /// </summary>
        public string NewClientVer
        {
            get => _newClientVer;
            set => _newClientVer = value;
        }

        private string _newSvrVer = string.Empty;
        /// <summary>
        /// 升级后服务器版本
        /// </summary>
        public string NewSvrVer { get => _newSvrVer; set => _newSvrVer = value; }
    }

    public class UpgradeResultBase
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        private bool _isSuccess;

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSuccess
        {
            get => _isSuccess;
            set => _isSuccess = value;
        }

        /// <summary>
        /// 执行结果
        /// </summary>
        public string Result
        {
            get
            {
                // Result is computed rather than stored. It maps IsSuccess to the localized failed
                // or succeeded text from Resource, so it follows every change of IsSuccess.
                if (!_isSuccess)
                {
                    return Resource.upgradeFailed;
                }
                else
                {
                    return Resource.UpdateSucce;
                }
            }
        }

        private string _message = string.Empty;
        /// <summary>
        /// 信息
        /// </summary>
        public string Message { get => _message; set => _message = value; }
    }
}
