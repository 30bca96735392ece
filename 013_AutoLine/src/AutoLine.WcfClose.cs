/*
 * Stops the WCF services this instance started. Its own host is closed if open and aborted in any
 * other state, then cleared. The MiddleNotify service is closed only when this instance started
 * it.
 */
using System;
using System.ServiceModel;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 停止本机的 WCF 服务: 自己开的 host, 以及经 MiddleNotify 开的服务
        /// </summary>
        private void ColseWCF()
        {
            try
            {
                if (host != null)
                {
                    if (host.State == CommunicationState.Opened)
                    {
                        host.Close();
                    }
                    else
                    {
                        host.Abort();
                    }
                    host = null;
                }
                // If ColseWCFService reports failure, IsWCFStartServer stays true, so a later call
                // tries again.
                if (IsWCFStartServer && WCFManager.MiddleNotify.Instance.ColseWCFService())
                {
                    IsWCFStartServer = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ColseWCF()" + ex.ToString());
            }
        }
    }
}
