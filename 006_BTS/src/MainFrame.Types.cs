/*
 * Holds MainFrame's nested types for upload settings, view menu items, update triggers and
 * permission replies, along with helpers that load images from resources and check for software
 * updates. InitUpdateConfig reads the update server settings and, when they are enabled, tries a
 * connection, reporting a failure only through its ref argument. CheckVersion queries the server
 * on a pool thread and reaches the form only through Invoke or BeginInvoke. Its UpdateDisplayType
 * argument decides whether the result becomes a message box or the update window, kept in
 * _updateWin. CheckVersionAtFixedTime repeats that check daily through _checkTimer, and
 * CheckDevVersion flags a device node on the UI thread.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using static Common.SysSet;

namespace BTS
{
    public partial class MainFrame
    {
        #region 嵌套类型
        /// <summary>
        /// 数据上传配置(BRIROREN.ini 的 [BTS], 见 GetConfig)
        /// </summary>
        public struct Config
        {
            /// <summary>推送间隔(ms)</summary>
            public int nTime;
            /// <summary>同一通道数据再次上传的间隔(分钟)</summary>
            public int nUpDataTime;
            public string strUlr;
            public string strChlStatus;
            public string strTestData;
            public string strProject;
            /// <summary>1: 记录推送日志</summary>
            public int nLog;
            /// <summary>0: 暂停上传</summary>
            public int nUpLoad;
            /// <summary>1: 启动时获取TestID</summary>
            public int nTestID;
            public string User;
            public string PostBarCode;
            public string ComputerNum;
            /// <summary>1: 推送失败时提示</summary>
            public int nErrTip;
            public string strBackPath;
        }

        /// <summary>
        /// 更新界面文字
        /// </summary>
        public delegate void UpdateTxt(string txt);

        /// <summary>
        /// 视图菜单项: 带视图类型
        /// </summary>
        public class ViewButtonItem : DevComponents.DotNetBar.ButtonItem
        {
            public SysConfigParam.View_Type ViewType { get; set; }
        }

        /// <summary>
        /// 检查更新的起因
        /// </summary>
        public enum UpdateDisplayType
        {
            /// <summary>启动时检查</summary>
            AppOpensUpdate,
            /// <summary>菜单"检查更新"</summary>
            ManualUpdate,
            /// <summary>每天定时检查</summary>
            TimerUpdate,
        }

        private delegate void DelegateRefreshView();

        /// <summary>
        /// 获取权限回应的结果(0 为成功)
        /// </summary>
        public enum PopedomErr : byte
        {
            /// <summary>
            /// Zero, the success reply, has no named member, so casting 0 to this enum gives an
            /// unnamed value.
            /// </summary>
            UsrGroupErr = 1,
            PopedomErr = 2,
            UserNotExistErr = 3,
            PopGrpErr = 4,
        }
        #endregion

        #region 资源
        /// <summary>
        /// MainFrame.resx 的图片(以 png 字节存放)
        /// </summary>
        private static System.Drawing.Image ResImage(System.ComponentModel.ComponentResourceManager resources, string key)
        {
            // The as cast yields null when the key is missing or holds no byte array, so the
            // method returns null instead of throwing.
            byte[] buf = resources.GetObject(key) as byte[];
            // The MemoryStream is left open because a Bitmap built from a stream needs that stream
            // for as long as the image lives.
            return buf == null ? null : new System.Drawing.Bitmap(new MemoryStream(buf));
        }

        /// <summary>
        /// 图片列表: resx 中存一张图, 按列表的项数(设计器随后为每项设名字)放入
        /// </summary>
        private static void ResImages(ImageList list, System.ComponentModel.ComponentResourceManager resources, string key, int count)
        {
            // The picture is decoded once and the same instance is added count times, so count 3
            // fills indexes 0, 1 and 2 with one picture; a missing key adds nothing and leaves the
            // list empty.
            System.Drawing.Image image = ResImage(resources, key);
            for (int i = 0; i < count && image != null; i++)
            {
                list.Images.Add(image);
            }
        }
        #endregion

        #region 软件升级
        /// <summary>
        /// 读升级服务器配置(配置目录 UpdateConfig.iconf); 启用时试连升级服务器, 连不上则关闭升级并给出原因
        /// </summary>
        private UpdateConfig InitUpdateConfig(ref string disabledReason)
        {
            UpdateConfig cfg = SoftwareVersionUpdate.UpdateProcess.GetUpdateConfig();
            if (cfg.IsEnabled)
            {
                string err;
                // The connection is only tried when the settings are enabled, so a disabled config
                // never touches the network.
                if (!SoftwareVersionUpdate.UpdateProcess.ConnectUpdateSvr(cfg, out err))
                {
                    // The caller's value of disabledReason is kept unless the connection fails,
                    // and cfg is returned unchanged in both cases.
                    disabledReason = err;
                }
            }
            return cfg;
        }

        /// <summary>
        /// 检查客户端新版本: 有新版本时在升级窗口中显示; 手动检查时已是最新或出错也提示. 返回是否有新版本
        /// </summary>
        private Task<bool> CheckVersion(UpdateDisplayType displayType)
        {
            // The query runs on a pool thread so the UI thread is not blocked, which is why every
            // touch of the form below goes through Invoke or BeginInvoke.
            return Task.Run(() =>
            {
                SoftwareVersionUpdate.Models.UpdateRequestInfo info = UpdateInfoForm.ClientRequest(_sysConfig);
                bool bOk = SoftwareVersionUpdate.UpdateProcess.GetNewClientVersionInfo(info, out var versionModel, out bool bIsNewest, out string strMsg);
                LogFile.LogHit(string.Format("检查更新({0}): {1} {2}", displayType, bOk && !bIsNewest ? "有新版本" : "无新版本", strMsg));
                // This branch covers both a failed query and an up-to-date client, and both return
                // false.
                if (!bOk || bIsNewest)
                {
                    // 已是最新时 strMsg 为空: 提示无需升级
                    string msg = bOk ? Common.Resource.Resource.NoUpdateRequired : strMsg;
                    // Automatic checks stay silent here, and a blank message is not shown even for
                    // a manual check.
                    if (displayType == UpdateDisplayType.ManualUpdate && !string.IsNullOrWhiteSpace(msg))
                    {
                        // 在界面线程上提示(升级窗口此时模态打开, 别的线程上的提示框会被它禁用)
                        Invoke(new Action(() => MessageBox.Show(msg, Common.Resource.Resource.checkVersion)));
                    }
                    return false;
                }
                // A manual check only returns true here and opens nothing.
                if (displayType != UpdateDisplayType.ManualUpdate)
                {
                    // 自动检查发现新版本: 打开升级窗口(启动时的检查在构造函数里开始, 等主界面的句柄建好再投递)
                    while (!IsHandleCreated && !IsDisposed)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    BeginInvoke(new Action(delegate
                    {
                        // An open update window is reused, so repeated daily checks never stack
                        // several windows.
                        if (_updateWin == null || _updateWin.IsDisposed)
                        {
                            _updateWin = new UpdateInfoForm(_sysConfig);
                            _updateWin.StartPosition = FormStartPosition.CenterScreen;
                            _updateWin.Show(this);
                        }
                    }));
                }
                return true;
            });
        }

        /// <summary>
        /// 每天在 time 时刻检查一次更新
        /// </summary>
        private void CheckVersionAtFixedTime(TimeSpan time)
        {
            // Example: time 08:00 at 09:30 gives today 08:00, which has passed, so next becomes
            // tomorrow 08:00 and the first run is about 22.5 hours away, then every day.
            DateTime next = DateTime.Today + time;
            if (next <= DateTime.Now)
            {
                next = next.AddDays(1);
            }
            // The timer is kept in _checkTimer so it stays referenced, and the try/catch keeps a
            // failed check from escaping the async callback unhandled.
            _checkTimer = new System.Threading.Timer(async state =>
            {
                try
                {
                    await CheckVersion(UpdateDisplayType.TimerUpdate);
                }
                catch (Exception ex)
                {
                    LogFile.LogErr(string.Format("定时检查更新 {0}", ex));
                }
            }, null, next - DateTime.Now, TimeSpan.FromDays(1));
        }

        /// <summary>
        /// 新上线设备的中、下位机是否有新版本, 有则在设备节点上标出
        /// </summary>
        private void CheckDevVersion(NodeEx node)
        {
            // The node is matched to its server by IP and port, and then to the device; if either
            // lookup fails, the method returns without flagging anything.
            Network.Client client = LookForClient(node.SvrIP, node.Port) as Network.Client;
            if (client == null)
            {
                return;
            }
            Device dev = client.LookForDev(node.DeviceType, node.DevID);
            if (dev == null)
            {
                return;
            }
            // Both version lookups run off the UI thread.
            Task.Run(() =>
            {
                bool zwj = SoftwareVersionUpdate.UpdateProcess.HasZwjVersionUpdate(dev, UpdateConfig.Instance);
                bool xwj = SoftwareVersionUpdate.UpdateProcess.HasXwjVersionUpdate(dev, UpdateConfig.Instance);
                // The results are dropped if the form is closed or has no handle yet, since
                // BeginInvoke needs a live handle.
                if (IsDisposed || !IsHandleCreated)
                {
                    return;
                }
                BeginInvoke(new Action(delegate
                {
                    node.MidDevUpdate = zwj;
                    node.LowDevUpdate = xwj;
                    // The flags are set on the UI thread and Refresh redraws the node with them.
                    node.Refresh();
                }));
            });
        }
        #endregion
    }
}
