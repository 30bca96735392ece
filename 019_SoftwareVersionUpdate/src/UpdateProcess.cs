/*
 * Drives a software update in two background passes. One thread asks the update server what is
 * available for the local client, its server component and the VC runtimes, and reports an
 * UpdateVersionInfo. A second thread installs from that result in a fixed order: VC runtimes, then
 * the client, then the server, stopping at the first stage that fails. The client and server
 * stages each download, back up, unpack and install, and a per-type timer raises percentage events
 * while a step runs. _updateReqInfo, set by StartGetVersionInfo, supplies the folders and URLs the
 * install thread uses, so the version lookup must run first.
 */
using Common;
using Common.Helper;
using static Common.SysSet;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SoftwareVersionUpdate.Helpers;
using SoftwareVersionUpdate.Management;
using SoftwareVersionUpdate.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace SoftwareVersionUpdate
{
    /// <summary>
    /// 执行升级流程
    /// </summary>
    public class UpdateProcess
    {
        /// <summary>
        /// 获取最新升级信息完成通知事件
        /// </summary>
        public Action<UpdateVersionInfo> GetVersionInfoFinishEvent;

        /// <summary>
        /// 升级百分比状态变化事件
        /// </summary>
        public Action<UpdateEnum.SoftwareTypes, UpdateEnum.UpgradeProcessTypes, double> UpgradeStatusChangeEvent;

        /// <summary>
        /// 升级完成通知事件
        /// </summary>
        public Action<UpgradeResult> UpgradeFinishEvent;

        /// <summary>
        /// 卸载旧 Bts Server 事件
        /// </summary>
        public Action UnInstallOldBtsServerEvent;

        /// <summary>
        /// 安装新 Bts Server 事件
        /// </summary>
        public Action InstallNewBtsServerEvent;

        /// <summary>
        /// 获取版本信息线程
        /// </summary>
        private Thread _threadGetVerInfo;

        /// <summary>
        /// 下载升级线程
        /// </summary>
        private Thread _threadUpdateVer;

        /// <summary>
        /// 语言（默认中文）
        /// </summary>
        private SysConfigParam.Language_Tpye _languageTpye = SysConfigParam.Language_Tpye.Chinese;
        /// <summary>
        /// Read once, through Common.BTS.RefreshLanguage, at the start of each worker thread. Set
        /// it before calling StartGetVersionInfo or StartUpdateVer for it to affect that run.
        /// </summary>
        public SysConfigParam.Language_Tpye LanguageTpye { get { return _languageTpye; } set { _languageTpye = value; } }

        /// <summary>
        /// 升级请求信息
        /// </summary>
        private UpdateRequestInfo _updateReqInfo;

        /// <summary>
        /// 升级服务器配置
        /// </summary>
        private UpdateConfig _updateConfig;

        /// <summary>
        /// 软件升级计时器
        /// </summary>
        private Dictionary<UpdateEnum.SoftwareTypes, System.Threading.Timer> _dicSoftwareTimer;

        /// <summary>
        /// 软件流程预计时间
        /// </summary>
        private Dictionary<uint, Tuple<DateTime, DateTime>> _dicProcessTime;

        /// <summary>
        /// 精度
        /// </summary>
        private byte _percentAccuracy = 2;
        /// <summary>
        /// Number of decimals used when percentages are logged, and copied into each
        /// TimerUpgradeState by StartUpgradeTimer. With the default 2, a fraction of 0.1234 is
        /// logged as 12.34%.
        /// </summary>
        public byte PercentAccuracy { get { return _percentAccuracy; } set { _percentAccuracy = value; } }


        #region 构造函数

        public UpdateProcess()
        {
            // Loading here means constructing an instance may create or rewrite the ini file
            // through GetUpdateConfig. The object kept is the shared UpdateConfig.Instance, so
            // address changes made later by ConnectUpdateSvr are seen by every other user of that
            // instance.
            InitUpdateConfig();
        }
        #endregion

        #region 事件
        /// <summary>
        /// 当前升级状态变化事件
        /// </summary>
        private void UpgradeStatusChange(UpdateEnum.SoftwareTypes software, UpdateEnum.UpgradeProcessTypes t, double dValue)
        {
            // Subscribers run on whichever thread calls this method. That is the worker thread for
            // timer start and stop, a thread-pool timer thread for OnTimerTrg ticks, and a
            // background thread for WebClient progress, so UI handlers must marshal to their own
            // thread.
            UpgradeStatusChangeEvent?.Invoke(software, t, dValue);
            // dValue is a fraction from 0 to 1 and is multiplied by 100 for the log. With
            // PercentAccuracy 2 the format becomes F2, so 0.5 is logged as 50.00%.
            Common.LogFile.LogDebug($"{UpdateEnum.Text(software)}:{UpdateEnum.Text(t)},{(dValue * 100).ToString($"F{PercentAccuracy}")}%");
        }

        /// <summary>
        /// 升级完成通知
        /// </summary>
        /// <param name="res"></param>
        private void UpgradeFinish(UpgradeResult res)
        {
            // Called from RunUpdateThread's finally block with the accumulated UpgradeResult,
            // after the temporary download and unzip folders have been deleted.
            UpgradeFinishEvent?.Invoke(res);
        }
        /// <summary>
        /// 卸载旧版本
        /// </summary>
        private void UnInstallOldBtsServer()
        {
            // Fired by InstallerServer immediately before OperateBTSService(false) uninstalls the
            // running service.
            UnInstallOldBtsServerEvent?.Invoke();
        }
        /// <summary>
        /// 安装新版本
        /// </summary>
        private void InstallNewBtsServer()
        {
            // Fired by InstallerServer only after the new service installed with exit code 0 and
            // the upgrade record was uploaded.
            InstallNewBtsServerEvent?.Invoke();
        }
        #endregion
        #region 初始化
        private void InitUpdateConfig()
        {
            _updateConfig = GetUpdateConfig();
        }
        #endregion

        /// <summary>
        /// Public IP as reported by the user-device service. It is cached, so once known, later
        /// GetRealAddr calls skip that lookup even if the location lookup failed.
        /// </summary>
        string _remoteIp = string.Empty;
        /// <summary>
        /// Location text resolved from _remoteIp. A non-blank value makes GetRealAddr return at
        /// once, and it is sent with _lng and _lat in UploadRecord.
        /// </summary>
        string _realLoacation = string.Empty;
        /// <summary>
        /// 地址经度
        /// </summary>
        string _lng = string.Empty;
        /// <summary>
        /// 地址纬度
        /// </summary>
        string _lat = string.Empty;
        /// <summary>
        /// Resolves and caches the machine's public IP and its location for the upgrade record. The
        /// two lookups are cached separately: a failed location lookup leaves _remoteIp set, so the
        /// next call goes straight to the location service. Errors are only logged, leaving the
        /// fields blank, and UploadRecord sends them in that state.
        /// </summary>
        private void GetRealAddr()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(_realLoacation))
                {
                    return;
                }
                if (string.IsNullOrWhiteSpace(_remoteIp))
                {
                    var res = Common.BTSService.Services.UserDevInfoService.GetRemoteIP();
                    if (res != null && res.Success)
                    {
                        _remoteIp = res.Response;
                    }
                }
                // Without an IP there is nothing to resolve, so the location and coordinates stay
                // empty.
                if (string.IsNullOrWhiteSpace(_remoteIp))
                {
                    return;
                }

                // Longitude and latitude come back through out parameters and replace the cached
                // coordinates together with the location text.
                var realLoacation = Common.BTSService.Tools.GetRealAddrsByWeb(_remoteIp, out string lng, out string lat);
                _realLoacation = realLoacation;
                _lng = lng;
                _lat = lat;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        #region 获取软件版本信息
        /// <summary>
        /// 开始获取版本信息
        /// </summary>
        /// <param name="updateInfo">下载信息</param>
        public void StartGetVersionInfo(UpdateRequestInfo updateInfo)
        {
            try
            {
                this._updateReqInfo = updateInfo;
                // The same request object is both stored in _updateReqInfo and passed as the
                // thread argument. The lookup thread fills in AppType, CallExe, the root folders,
                // ServerHost and the current version date. The install thread and StartCallExe
                // later read those values back from the stored reference.
                _threadGetVerInfo = new Thread(RunGeVersionInfoThread);
                // Background thread, so it does not keep the process alive when the application
                // exits.
                _threadGetVerInfo.IsBackground = true;
                _threadGetVerInfo.Start(updateInfo);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 停止获取版本信息
        /// </summary>
        public void StopGetVersionInfo()
        {
            try
            {
                if (_threadGetVerInfo != null && _threadGetVerInfo.IsAlive)
                {
                    // Abort surfaces inside RunGeVersionInfoThread as ThreadAbortException, whose
                    // handler marks the response failed. The finally block there still raises
                    // GetVersionInfoFinishEvent.
                    _threadGetVerInfo.Abort();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 版本信息线程
        /// </summary>
        /// <param name="obj"></param>
        private void RunGeVersionInfoThread(object obj)
        {
            // Created before the try so the finally block can report it on every path, including
            // the early returns for a missing request and a failed connection.
            UpdateVersionInfo response = new UpdateVersionInfo();
            try
            {
                Common.BTS.RefreshLanguage(_languageTpye);

                // A wrong argument type leaves updateInfo null. The return below still passes
                // through finally, so the event fires with a response whose fields were never set.
                UpdateRequestInfo updateInfo = obj as UpdateRequestInfo;

                if (updateInfo == null)
                {
                    return;
                }

                // Runs before the update server is contacted so the location is cached for
                // UploadRecord during installation. Its failures are only logged.
                GetRealAddr();

                Common.LogFile.LogHit("开始获取官网版本信息");

                //连接服务器
                if (!ConnectUpdateSvr(_updateConfig, out string strConnectErr))
                {
                    // ConnectUpdateSvr may switch _updateConfig to the inner server, then reports
                    // whether updates are enabled there. A false result ends the lookup, with the
                    // connection error as the message.
                    Common.LogFile.LogErr(strConnectErr);
                    response.IsSuccess = false;
                    response.Message = strConnectErr;
                    return;
                }

                // Built after ConnectUpdateSvr so it names the server actually chosen. If the
                // inner server answered, ServerIp and Port already hold the inner values here.
                updateInfo.ServerHost = $"{_updateConfig.ServerIp}:{_updateConfig.Port}";

                #region 获取VC运行库版本信息
                // The VC runtime list is filled independently of client and server detection, so
                // it is reported even when neither of those is examined.
                response.ListVcRuntime = GetVcVersionInfo();
                #endregion

                #region 获取客户端版本信息

                // With ClientFromProcess the request is completed from the running client process.
                // Otherwise the caller-supplied AppType alone decides whether a client lookup
                // happens.
                if (updateInfo.ClientFromProcess)
                {

                    //获取客户端进程
                    Process p = ProcessHelper.GetProcessByBtsClient();
                    if (p != null)
                    {
                        // Type detection runs only when the caller left AppType as None, and the
                        // checks run in order. A window title starting with the LightBTS prefix
                        // wins. Next, the start mode parsed from the title picks TELLETIA or
                        // ALDETOR. Only then does the executable's bitness choose BTS_X64 over
                        // Bts.
                        if (updateInfo.AppType.Equals(AppVersionType.None))
                        {
                            var is64 = ProcessHelper.Is64Bit(p.MainModule.FileName);
                            if (p.MainWindowTitle.StartsWith(Common.AppVersionModel.VersionPrefix(AppVersionType.LightBTS)))
                            {
                                updateInfo.AppType = AppVersionType.LightBTS;
                            }
                            else
                            {
                                var startUp = UpdateRequestInfo.GetClientStartMode(p.MainWindowTitle);
                                if (Common.SystemSet.IsTelletia(startUp))
                                {
                                    updateInfo.AppType = AppVersionType.TELLETIA;
                                }
                                else if (Common.SystemSet.IsALDETOR(startUp))
                                {
                                    updateInfo.AppType = AppVersionType.ALDETOR;
                                }
                                else if (is64)
                                {
                                    updateInfo.AppType = AppVersionType.BTS_X64;
                                }
                                else
                                {
                                    updateInfo.AppType = AppVersionType.Bts;
                                }
                            }
                        }
                        // Paths come from the process's main module. CallExe is the full
                        // executable path, RootDir and ClientRootDir are its folder, and
                        // ClientName is the file name without extension. For example, D:\App\X.exe
                        // gives D:\App and X.
                        updateInfo.CallExe = p.MainModule.FileName;
                        updateInfo.RootDir = Path.GetDirectoryName(p.MainModule.FileName);
                        // The version date is parsed from the window title. Whatever the parse
                        // leaves in the out value is stored as CurrVersionDate, and later names
                        // the backup folder and the old version in the record.
                        UpdateRequestInfo.GetClientVersionDateTime(p.MainWindowTitle, out DateTime currClientDate);
                        updateInfo.CurrVersionDate = currClientDate;
                        updateInfo.ClientRootDir = Path.GetDirectoryName(updateInfo.CallExe);
                        updateInfo.ClientName = Path.GetFileNameWithoutExtension(updateInfo.CallExe);
                        response.IsGetClientUpdate = true;
                    }
                    else
                    {
                        // No running client means no client lookup. That also prevents the
                        // no-update-required message from being chosen further down.
                        response.IsGetClientUpdate = false;
                    }
                }
                else
                {
                    // Without a process the client is examined only when AppType is one of the
                    // types AppVersionModel.IsClientType accepts.
                    response.IsGetClientUpdate = Common.AppVersionModel.IsClientType(updateInfo.AppType);
                }


                if (response.IsGetClientUpdate)
                {
                    //请求服务器数据
                    bool bIsNewestVer = GetNewClientVersionInfo(updateInfo,
                                out AppVersionModel versionModel,
                                out bool bIsNewest,
                                out string strMsg);
                    // The displayed current version is rebuilt from AppType and CurrVersionDate,
                    // so it reflects the values detected above.
                    string currVer = Common.AppVersionModel.ClientVersion(updateInfo.AppType, updateInfo.CurrVersionDate);
                    response.CurrClientVer = currVer;
                    // Holds the server's newest model, or null when the client is current or the
                    // query failed. UpdateClient skips the whole client stage when this is null.
                    response.ClientVer = versionModel;
                    response.ClientVerErr = strMsg;

                    // GetNewClientVersionInfo sets bIsNewest only when the model is null. A
                    // non-null model therefore always means an update is offered.
                    if (versionModel != null && bIsNewest == false)
                    {
                        response.IsUpdateClient = true;
                    }
                    else
                    {
                        response.IsUpdateClient = false;
                    }
                }
                #endregion

                #region 获取服务器版本信息


                // The server side is examined only when updateInfo.GetBTSServerInfo returns true.
                // GetNewSvrVersionInfo then needs updateInfo.ServerInfo to be non-null.
                response.IsGetSvrUpdate = updateInfo.GetBTSServerInfo();

                if (response.IsGetSvrUpdate)
                {
                    //请求服务器数据
                    bool bIsNewestVer = GetNewSvrVersionInfo(updateInfo,
                                out AppVersionModel versionModel,
                                out bool bIsNewest,
                                out string strMsg);
                    response.SvrVer = versionModel;

                    // Unlike SvrVer, this current-version text is built from the local ServerInfo
                    // whether or not the server query succeeded.
                    string currVer = Common.AppVersionModel.ServerVersion(updateInfo.ServerInfo.ServiceType, updateInfo.ServerInfo.VersionDate);
                    response.CurrSvrVer = currVer;
                    response.SvrVerErr = strMsg;

                    // Same rule as for the client: a non-null model implies an update, since
                    // bIsNewest is set only alongside a null model.
                    if (versionModel != null && bIsNewest == false)
                    {
                        response.IsUpdateSvr = true;
                    }
                    else
                    {
                        response.IsUpdateSvr = false;
                    }
                }
                #endregion

                // The message says nothing is needed only when both client and server were
                // actually checked and neither they nor any VC runtime needs work. For example,
                // with no running client, IsGetClientUpdate is false and the message is left as it
                // was even if the server is current.
                if (response.IsUpdateClient == false
                    && response.IsUpdateSvr == false
                    && response.ListVcRuntime.Count <= 0
                    && response.IsGetClientUpdate
                    && response.IsGetSvrUpdate)
                {
                    response.Message = Common.Resource.Resource.NoUpdateRequired;
                }
                else if (response.IsUpdateClient
                    || response.IsUpdateSvr
                    || response.ListVcRuntime.Count > 0)
                {
                    // Any pending item clears the message, so the caller sees a blank message
                    // alongside IsSuccess true.
                    response.Message = string.Empty;
                }
                // IsSuccess true means the lookup ran to the end, not that anything needs
                // installing. Failed client or server queries are reported only through
                // ClientVerErr and SvrVerErr.
                response.IsSuccess = true;
            }
            catch (ThreadAbortException)
            {
                Common.LogFile.LogErr("关闭获取版本信息线程");
                response.IsSuccess = false;
                response.Message = Common.Resource.Resource.GetUpdateInfoFail;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                response.IsSuccess = false;
                response.Message = Common.Resource.Resource.GetUpdateInfoFail;
            }
            finally
            {
                // Raised on every path through the try, including aborts and the early null
                // return, so a caller waiting on this event always hears back once the thread
                // ends.
                GetVersionInfoFinishEvent?.Invoke(response);
                Common.LogFile.LogHit("获取版本信息完成!");
            }
        }
        #endregion
        #region 升级软件

        /// <summary>
        /// 开始升级
        /// </summary>
        /// <param name="updateInfo">下载信息</param>
        public void StartUpdateVer(UpdateVersionInfo updateInfo)
        {
            try
            {
                // Nothing is stored here. The install thread takes its folders, URLs and CallExe
                // from the _updateReqInfo saved by the earlier StartGetVersionInfo call.
                _threadUpdateVer = new Thread(RunUpdateThread);
                _threadUpdateVer.IsBackground = true;
                _threadUpdateVer.Start(updateInfo);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 停止升级
        /// </summary>
        public void StopUpdateVer()
        {
            try
            {
                if (_threadUpdateVer != null && _threadUpdateVer.IsAlive)
                {
                    // Abort surfaces in RunUpdateThread as ThreadAbortException, which marks the
                    // result failed. Its finally still deletes the temporary folders and raises
                    // UpgradeFinishEvent. No backup restore runs on this path, so an interrupted
                    // copy leaves whatever was already replaced.
                    _threadUpdateVer.Abort();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 升级线程
        /// </summary>
        /// <param name="obj"></param>
        private void RunUpdateThread(object obj)
        {
            //升级结果
            UpgradeResult UpgradeStatus = new UpgradeResult();
            Common.BTS.RefreshLanguage(_languageTpye);
            UpdateVersionInfo updateInfo = obj as UpdateVersionInfo;

            // This return sits outside the try/finally. With a wrong argument type, neither the
            // temporary-folder cleanup nor UpgradeFinishEvent happens.
            if (updateInfo == null)
            {
                return;
            }
            try
            {
                // Stages run strictly in this order and share one UpgradeResult. Each stage
                // overwrites IsSuccess and Message, so the reported result reflects the last stage
                // that ran. A stage with nothing to do sets IsSuccess true and returns true,
                // letting the next stage proceed.
                if (!UpdateVcRuntimes(updateInfo, UpgradeStatus))
                {
                    return;
                }

                if (!UpdateClient(updateInfo, UpgradeStatus))
                {
                    return;
                }

                // As the last stage, its outcome is already written into UpgradeStatus, so the
                // return value is not needed here.
                UpdateServer(updateInfo, UpgradeStatus);
            }
            catch (ThreadAbortException)
            {
                Common.LogFile.LogErr("关闭升级线程,升级失败");
                UpgradeStatus.IsSuccess = false;
                UpgradeStatus.Message = Common.Resource.Resource.upgradeFailed;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                UpgradeStatus.IsSuccess = false;
                // The full exception text, including the stack trace, is formatted into the
                // Resource1.updateFailed template.
                UpgradeStatus.Message = string.Format(Common.Resource.Resource1.updateFailed, ex.ToString());
            }
            finally
            {
                // Cleanup runs before the finish event, so handlers see the download and unzip
                // folders already removed. Backups under BackupCatalog are not touched.
                DeleteTempCatalog();
                Common.LogFile.LogHit($"升级结束，升级结果：{(UpgradeStatus.IsSuccess ? "成功" : "失败")}");
                UpgradeFinish(UpgradeStatus);
            }
        }

        /// <summary>
        /// 升级Updater
        /// </summary>
        /// <returns>更新否</returns>
        public static bool UpdateBTSUpdater(UpdateConfig updateConfig, string strUpdateExe, string strCurrStartupPath)
        {
            try
            {
                FileVersionInfo fvi = null;

                // A missing updater executable leaves fvi null, which forces a download whatever
                // version the server reports.
                if (File.Exists(strUpdateExe))
                {
                    fvi = FileVersionInfo.GetVersionInfo(strUpdateExe);
                }

                // Asks the configured server for the newest updater package, with a 3-second
                // timeout. The JSON reply's success flag and response payload are read below.
                string url = "http://" + updateConfig.ServerIp + ":" + updateConfig.Port + "/api/Update/Updater";

                HttpHelper httpHelper = new HttpHelper();
                var results = httpHelper.Get(url, "", Encoding.UTF8, 3 * 1000, false);
                if (results.retCode == HttpStatusCode.OK)
                {
                    // 解析返回值
                    var retData = (JObject)JsonConvert.DeserializeObject(results.retStatus);
                    if (retData == null)
                    {
                        return false;
                    }
                    // Casting the success field to bool throws when the field is missing, and the
                    // outer catch turns that into false.
                    var hasData = (bool)retData["success"];
                    if (!hasData)
                    {
                        return false;
                    }

                    var update = JsonConvert.DeserializeObject<AppVersionModel>(retData["response"].ToString());

                    if (update == null)
                    {
                        return false;
                    }

                    // System.Version compares numerically, so 1.10.0 counts as newer than 1.9.0.
                    // An equal or newer local version skips the download but still returns true:
                    // true means the check completed, not that files changed.
                    if (fvi == null || Version.Parse(fvi.ProductVersion) < Version.Parse(update.Version))
                    {
                        // The package is fetched through the file endpoint, with the server-side
                        // path in fileUrl, and saved into the startup folder under the server's
                        // file name.
                        string siteFileUrl = $"http://{updateConfig.ServerIp}:{updateConfig.Port}/api/File?fileUrl={update.FileUrl}";
                        string zipPath = Path.Combine(strCurrStartupPath, update.FileName);
                        if (!DownloadUpdaterZip(siteFileUrl, zipPath))
                        {
                            return false;
                        }

                        // The following steps take their files from an UpdaterNew folder under
                        // strCurrStartupPath, so the archive has to unpack into that folder name.
                        BTS.UseCmdUnpack(zipPath, strCurrStartupPath);

                        string strUpdaterNew = Path.Combine(strCurrStartupPath, "UpdaterNew");
                        string strUpdater = Path.Combine(strCurrStartupPath, "Updater");

                        // Both folders are created when missing so the steps below always have
                        // something to work on. Directory.Delete throws on a missing path, and an
                        // empty UpdaterNew simply leaves Updater empty.
                        if (!Directory.Exists(strUpdater))
                        {
                            Directory.CreateDirectory(strUpdater);
                        }

                        if (!Directory.Exists(strUpdaterNew))
                        {
                            Directory.CreateDirectory(strUpdaterNew);
                        }

                        // Deleting Updater first removes files the new package no longer contains
                        // before the fresh copy goes in.
                        Directory.Delete(strUpdater, true);

                        CopyDirectory(strUpdaterNew, strUpdater);

                        // CopyDirectory logs its own errors without reporting them, so UpdaterNew
                        // and the zip are removed here even if copying stopped partway.
                        Directory.Delete(strUpdaterNew, true);

                        File.Delete(zipPath);
                    }
                    return true;

                }


                return false;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Downloads url into zipPath synchronously by running the transfer in Task.Run and waiting
        /// on it. Any failure therefore arrives wrapped in an AggregateException, which is why only
        /// its InnerException is logged. Returns true once the bytes are written.
        /// </summary>
        private static bool DownloadUpdaterZip(string url, string zipPath)
        {
            WebClient client;
            try
            {
                client = new WebClient();
                Task.Run(() =>
                {
                    var retData = client.DownloadData(new Uri(url));
                    BinaryWriter bw = new BinaryWriter(new FileStream(zipPath, FileMode.OpenOrCreate));
                    bw.Write(retData);
                    bw.Flush();
                    bw.Close();
                }).Wait();

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr($"Updater下载失败{ex.InnerException}");
                return false;
            }

        }

        /// <summary>
        /// Recursively copies sourceDir into destDir, overwriting files and setting each copy's
        /// attributes to Normal so read-only files can be replaced next time. Names in excludes are
        /// skipped only among sourceDir's direct subfolders, because the recursive call passes no
        /// list. An error is logged and ends the copy at that point without telling the caller.
        /// </summary>
        private static void CopyDirectory(string sourceDir, string destDir, List<string> excludes = null)
        {
            try
            {
                if (!Directory.Exists(destDir))
                {
                    Directory.CreateDirectory(destDir);
                    // A newly created folder takes the source folder's attributes; an existing one
                    // keeps its own.
                    File.SetAttributes(destDir, File.GetAttributes(sourceDir));
                }
                // Names are appended by plain concatenation below, so a trailing separator is
                // needed. C:\U becomes C:\U\ and a file a.dll then lands at C:\U\a.dll.
                if (destDir[destDir.Length - 1] != Path.DirectorySeparatorChar)
                {
                    destDir = destDir + Path.DirectorySeparatorChar;
                }

                String[] files = Directory.GetFiles(sourceDir);
                foreach (String file in files)
                {
                    File.Copy(file, destDir + Path.GetFileName(file), true);
                    File.SetAttributes(destDir + Path.GetFileName(file), FileAttributes.Normal);
                }

                String[] dirs = Directory.GetDirectories(sourceDir);
                foreach (String dir in dirs)
                {
                    var di = Path.GetFileName(dir);
                    if (excludes != null && excludes.Contains(di))
                    {
                        continue;
                    }
                    CopyDirectory(dir, destDir + di);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        #region 升级VC_redist.exe

        /// <summary>
        /// 获取VC版本信息
        /// </summary>
        /// <returns></returns>
        private List<string> GetVcVersionInfo()
        {
            // Returns the redistributable installers whose runtime is missing or older than 14.28.
            // A 32-bit process (IntPtr.Size 4) checks only the x86 runtime. A 64-bit process
            // checks both the x64 and x86 runtimes under WOW6432Node. Any exception, such as a
            // missing Major value, yields an empty list, which later reads as nothing to install.
            List<string> lstVcPath = new List<string>();
            try
            {
                if (IntPtr.Size == 4)
                {
                    //32位程序
                    if (!CheckVcVersion(14, 28))
                    {
                        // These names serve both as download keys, prefixed with Other\, and as
                        // the executables run from the update folder, so they must match the
                        // server's file names.
                        lstVcPath.Add("VC_redist.x86.exe");
                    }
                }
                else
                {
                    //64位程序
                    if (!CheckVcVersionByX64Sys(14, 28, "X64"))
                    {
                        lstVcPath.Add("VC_redist.x64.exe");
                    }
                    if (!CheckVcVersionByX64Sys(14, 28, "X86"))
                    {
                        lstVcPath.Add("VC_redist.x86.exe");
                    }
                }

                return lstVcPath;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return new List<string>();
            }
        }

        /// <summary>
        /// 检测vc运行库是否需要更新
        /// </summary>
        /// <param name="major">Vc主版本号</param>
        /// <param name="minor">Vc次版本号</param>
        /// <returns>true:不需要升级,false:需要升级</returns>
        private bool CheckVcVersion(int major, int minor)
        {
            // Reads Major and Minor from the x86 runtime key in the native registry view; true
            // means the installed runtime is at least major.minor. For 14.28: installed 14.30
            // gives true, 14.26 gives false, 15.0 gives true. A missing key yields false. A
            // missing value makes the int cast throw, which GetVcVersionInfo catches.
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey($@"SOFTWARE\Microsoft\VisualStudio\{major}.0\VC\Runtimes\X86");

            if (registryKey == null)
            {
                return false;
            }

            int maj = (int)registryKey.GetValue("Major");
            int min = (int)registryKey.GetValue("Minor");
            if (maj > major || (maj == major && min >= minor))
            {
                return true;
            }
            else
            {
                return false;
            }


        }

        /// <summary>
        /// 检测vc运行库是否需要更新
        /// </summary>
        /// <param name="major">Vc主版本号</param>
        /// <param name="minor">Vc次版本号</param>
        /// <param name="appType">应用程序类型x64或x86</param>
        /// <returns>true:不需要升级,false:需要升级</returns>
        private bool CheckVcVersionByX64Sys(int major, int minor, string appType)
        {
            // Same comparison as CheckVcVersion, but reads the WOW6432Node path with appType as
            // the last key segment. A 64-bit process calls it once with X64 and once with X86.
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey($@"SOFTWARE\WOW6432Node\Microsoft\VisualStudio\{major}.0\VC\Runtimes\{appType}");

            if (registryKey == null)
            {
                return false;
            }

            int maj = (int)registryKey.GetValue("Major");
            int min = (int)registryKey.GetValue("Minor");
            if (maj > major || (maj == major && min >= minor))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 批量下载vc运行库
        /// </summary>
        /// <param name="listVcRuntime"></param>
        /// <returns></returns>
        private bool DownloadFilesVcRuntimes(List<string> listVcRuntime)
        {
            try
            {
                //需要下载的文件列表
                List<Tuple<string, string>> lstFile = new List<Tuple<string, string>>();
                //待更新Vc路径
                foreach (var item in listVcRuntime)
                {
                    // Pairs a remote path under Other\ with the bare local name. VC_redist.x64.exe
                    // is requested as Other\VC_redist.x64.exe and saved as VC_redist.x64.exe in
                    // the update folder, where InstallerVcRuntimes runs it.
                    lstFile.Add(new Tuple<string, string>($@"Other\{item}", item));
                }


                // An empty list returns true without touching the network.
                if (lstFile.Count > 0)
                {
                    Common.LogFile.LogHit("正在下载VC运行库...");
                    return DownloadFilesAsync(UpdateEnum.SoftwareTypes.VCRuntime, lstFile);
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 安装vc运行库
        /// </summary>
        /// <param name="listVcRuntime"></param>
        /// <returns></returns>
        private bool InstallerVcRuntimes(List<string> listVcRuntime)
        {
            try
            {
                // The expected duration is the span recorded for this step by an earlier run of
                // this instance, or the UpdateEnum default. It is handed to the timer state that
                // reports progress while the installers run.
                double doubTotalTime = GetEstimatedTotalTime(UpdateEnum.SoftwareTypes.VCRuntime, UpdateEnum.UpgradeProcessTypes.Installer);

                TimerUpgradeState timerState = new TimerUpgradeState(UpdateEnum.UpgradeProcessTypes.Installer, doubTotalTime, 0, 1);

                StartUpgradeTimer(UpdateEnum.SoftwareTypes.VCRuntime, timerState);

                foreach (var item in listVcRuntime)
                {
                    //安装运行库
                    Common.LogFile.LogHit($"正在安装{item}...");
                    // Each installer runs through a hidden cmd.exe fed over standard input. The
                    // commands switch to the update folder's drive, change into it, run the
                    // installer with start /wait /q /norestart, then exit, so WaitForExit returns
                    // only after that installer finishes.
                    Process myPro = new Process
                    {
                        StartInfo =
                        {
                            FileName = "cmd.exe",
                            UseShellExecute = false,
                            RedirectStandardInput = true,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            CreateNoWindow = true
                        }
                    };
                    myPro.Start();

                    // The first character of the path is taken as the drive letter, so
                    // UpdateCatalog must be an absolute path beginning with one; cd alone does not
                    // change drives in cmd. For example, D:\Tmp\Up produces D: followed by cd
                    // D:\Tmp\Up.
                    var pan = _updateReqInfo.UpdateCatalog.First();
                    myPro.StandardInput.WriteLine($"{pan}:");
                    myPro.StandardInput.WriteLine("cd " + _updateReqInfo.UpdateCatalog);//执行cd命令
                    myPro.StandardInput.WriteLine("start /wait " + item + " /q /norestart &exit");//执行的命令後面要加上exit
                    myPro.StandardInput.AutoFlush = true;
                    // Waits for cmd, which exits after the installer returns because of the
                    // trailing &exit. The installer's exit code is not read, so each run that
                    // finishes counts as installed.
                    myPro.WaitForExit();
                    myPro.Close();
                }

                // Stopping records the real duration, which GetEstimatedTotalTime returns for this
                // step next time.
                StopUpgradeTimer(UpdateEnum.SoftwareTypes.VCRuntime, timerState);

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// 升级Vc_Redist
        /// </summary>
        /// <param name="updateInfo"></param>
        /// <param name="resultInfo"></param>
        /// <returns></returns>
        public bool UpdateVcRuntimes(UpdateVersionInfo updateInfo, UpgradeResult resultInfo)
        {
            try
            {
                //原VC版本与最新版本相等不更新
                if (updateInfo.ListVcRuntime == null || updateInfo.ListVcRuntime.Count <= 0)
                {
                    // A null or empty list counts as success, so RunUpdateThread moves on to the
                    // client stage.
                    resultInfo.IsSuccess = true;
                    return true;
                }

                //下载文件
                if (!DownloadFilesVcRuntimes(updateInfo.ListVcRuntime))
                {
                    // A download failure stops before any installer runs. Only the update folder
                    // has been written, and RunUpdateThread's cleanup removes it.
                    Common.LogFile.LogErr("升级VC_redist.exe失败，下载文件失败");
                    resultInfo.IsSuccess = false;
                    resultInfo.Message = string.Format("升级{0}失败，下载文件失败", "VC_redist.exe");
                    return false;
                }

                // InstallerVcRuntimes returns false only when an exception is thrown, since
                // installer exit codes are not checked.
                if (!InstallerVcRuntimes(updateInfo.ListVcRuntime))
                {
                    Common.LogFile.LogErr("升级VC_redist.exe失败，下载文件失败");
                    resultInfo.IsSuccess = false;
                    resultInfo.Message = string.Format("升级{0}失败，下载文件失败", "VC_redist.exe");
                    return false;
                }

                resultInfo.IsSuccess = true;
                resultInfo.Message = string.Empty;

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr($"升级VC_redist.exe失败:{ex.ToString()}");
                resultInfo.IsSuccess = false;
                resultInfo.Message = string.Format("升级{0}失败", "VC_redist.exe");
                return false;
            }
        }
        #endregion

        #region 升级客户端
        /// <summary>
        /// 获取新版本信息
        /// </summary>
        /// <param name="updateInfo">升级请求信息</param>
        /// <param name="versionModel">最新版本信息</param>
        /// <param name="bIsNewest">是否已经是最新版本</param>
        /// <param name="strMsg">操作消息</param>
        /// <returns></returns>
        public static bool GetNewClientVersionInfo(UpdateRequestInfo updateInfo,
                                    out AppVersionModel versionModel,
                                    out bool bIsNewest,
                                    out string strMsg)
        {
            // Outputs are reset first so every return leaves them defined. True means the server
            // replied with code 200 and success; then a null versionModel with bIsNewest true
            // means already current. False covers an unsupported type, a failed or empty query and
            // exceptions, and strMsg is filled only for the query failures.
            versionModel = null;
            bIsNewest = false;
            strMsg = string.Empty;
            try
            {
                //检测类型
                if (!AppVersionModel.IsClientType(updateInfo.AppType))
                {
                    Common.LogFile.LogErr($"不支持对客户端版本类型{updateInfo.AppType.ToString()}升级");
                    return false;
                }

                // The query sends CurrVersionDate and AppType; deciding which version is newest is
                // left to the server's reply.
                ResultModel<AppVersionModel> result = GetNewestVersion(updateInfo.AppVersionUrl, updateInfo.CurrVersionDate, updateInfo.AppType);

                if (result != null && result.Code == 200 && result.Success)
                {
                    versionModel = result.Response;
                    if (versionModel == null)
                    {
                        bIsNewest = true;
                    }
                    if (updateInfo.AppType == AppVersionType.BTSCali)
                    {
                        Common.LogFile.LogDebug("获取BTSCali版本信息:" + result.Msg);
                    }
                    else
                    {
                        Common.LogFile.LogDebug("获取BTSClient版本信息:" + result.Msg);
                    }
                    return true;
                }

                // A null result gets the Resource1.empty template filled with the word result;
                // otherwise the server's own Msg is passed back.
                string strMessage = (result == null ? string.Format(Common.Resource.Resource1.empty, "result") : result.Msg);

                if (updateInfo.AppType == AppVersionType.BTSCali)
                {
                    Common.LogFile.LogErr("获取BTSCali客户端最新版本失败：" + strMessage);
                }
                else
                {
                    Common.LogFile.LogErr("获取BTS客户端最新版本失败：" + strMessage);
                }

                strMsg = strMessage;
                return false;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取最新升级信息
        /// </summary>
        /// <param name="strAppVersionUrl">版本信息查询地址</param>
        /// <param name="verDate">当前版本时间</param>
        /// <param name="type">当前软件类型</param>
        private static ResultModel<AppVersionModel> GetNewestVersion(string strAppVersionUrl, DateTime verDate, AppVersionType type)
        {
            //组合post url
            string strHttpPostUrl = $"{strAppVersionUrl}?currVerDate={verDate}&type={type}";
            // The query embeds verDate through DateTime's default ToString, which follows the
            // current culture, and the enum's name, e.g. type=Bts. A blank reply gives null.
            // Exceptions, including JSON parse errors, produce a failed result with Code 999 and
            // the exception message. Callers therefore get either null or a model whose Code and
            // Success they can check.
            try
            {
                //结果
                string strResult = HttpHelper.HttpRequest(strHttpPostUrl);
                if (string.IsNullOrWhiteSpace(strResult))
                {
                    Common.LogFile.LogErr("获取更新版本信息返回为空");
                    return null;
                }
                var result = JsonConvert.DeserializeObject<ResultModel<AppVersionModel>>(strResult);
                return result;
            }
            catch (Exception ex)
            {
                var result = new ResultModel<AppVersionModel>()
                {
                    Code = 999,
                    Msg = ex.Message,
                    Success = false
                };
                return result;
            }
        }


        /// <summary>
        /// 升级客户端
        /// </summary>
        public bool UpdateClient(UpdateVersionInfo updateInfo, UpgradeResult resultInfo)
        {
            // Runs the client stage: download, back up (which also closes client processes),
            // unpack, then copy over the install folder. A null ClientVer means no client update
            // and counts as success. Download and backup failures stop before any file in the
            // client folder is replaced. Copy failures are handled inside InstallerClient, which
            // restores from the backup.
            try
            {
                //检测客户端版本
                if (updateInfo.ClientVer == null)
                {
                    resultInfo.IsSuccess = true;
                    return true;
                }
                Common.LogFile.LogHit("开始升级BTS客户端....");
                //下载文件
                if (!DownloadFilesClient(updateInfo.ClientVer))
                {
                    Common.LogFile.LogErr("升级BTS客户端失败，下载文件失败");
                    resultInfo.IsSuccess = false;
                    resultInfo.Message = string.Format("升级{0}失败，下载文件失败", Common.Resource.Resource.client);
                    return false;
                }

                //备份原文件
                if (!BackupFileClient(updateInfo.ClientVer))
                {
                    Common.LogFile.LogErr("升级BTS客户端失败，备份原文件失败");
                    resultInfo.IsSuccess = false;
                    resultInfo.Message = string.Format("升级{0}失败，备份原文件失败", Common.Resource.Resource.client);
                    return false;
                }

                //解压文件
                DecompressionFileClient(updateInfo.ClientVer);

                //安装
                if (!InstallerClient(updateInfo.ClientVer, resultInfo))
                {
                    // InstallerClient writes its failure into resultInfo itself, so this only
                    // passes false on.
                    return false;
                }

                resultInfo.IsSuccess = true;
                resultInfo.Message = string.Empty;
                // Taken from the server model, not read back from the installed files.
                resultInfo.NewClientVer = updateInfo.ClientVer.Version;

                Common.LogFile.LogHit("升级BTS客户端结束");
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("升级BTS客户端失败:{0}", ex.ToString()));
                resultInfo.IsSuccess = false;
                resultInfo.Message = string.Format("升级{0}失败", Common.Resource.Resource.client);
                return false;
            }
        }

        /// <summary>
        /// 批量下载客户端文件
        /// </summary>
        /// <param name="clientApp">客户端文件</param>
        /// <returns></returns>
        private bool DownloadFilesClient(AppVersionModel clientApp)
        {
            // Wraps the single client package as one (server path, local name) pair for
            // DownloadFilesAsync. A null model downloads nothing and returns true.
            try
            {
                //需要下载的文件列表
                List<Tuple<string, string>> lstFile = new List<Tuple<string, string>>();
                //客户端文件列表
                if (clientApp != null)
                {
                    Common.LogFile.LogHit("正在下载客户端...");
                    //Client
                    lstFile.Add(new Tuple<string, string>(clientApp.FileUrl, clientApp.FileName));

                    return DownloadFilesAsync(UpdateEnum.SoftwareTypes.Client, lstFile);
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 备份客户端文件
        /// </summary>
        /// <param name="client">客户端文件</param>
        /// <returns></returns>
        private bool BackupFileClient(AppVersionModel client)
        {
            try
            {
                double doubTotalTime = GetEstimatedTotalTime(UpdateEnum.SoftwareTypes.Client, UpdateEnum.UpgradeProcessTypes.BackupFile);

                TimerUpgradeState timerState = new TimerUpgradeState(UpdateEnum.UpgradeProcessTypes.BackupFile, doubTotalTime, 0, 1);

                StartUpgradeTimer(UpdateEnum.SoftwareTypes.Client, timerState);

                if (client != null)
                {
                    // Collects every file under the client folder except those in the named
                    // subfolders. GetAllFile passes the list down its recursion, so a folder
                    // called Data is skipped at any depth, not only at the top.
                    var fileInfos = GetAllFile(_updateReqInfo.ClientRootDir, new List<string>() { "LogData", "Updater", "StepManager", "Data", "NdaData", "Liunx" });
                    string prefix = "BTSClient";
                    // Client processes are killed after the file list is taken and before copying,
                    // so their files are not held open during the backup. From here on the client
                    // is closed even if the upgrade later fails.
                    CloseBTSClientExe();
                    // The backup folder is named after the current client version string, or
                    // BTSClient when that string is empty. InstallerClient rebuilds the same name
                    // to find this backup, so both must use the same VerType and CurrVersionDate.
                    var ver = Common.AppVersionModel.ClientVersion(client.VerType, _updateReqInfo.CurrVersionDate);
                    if (!string.IsNullOrEmpty(ver))
                    {
                        prefix = ver;
                    }

                    var backupCatalog = Path.Combine(_updateReqInfo.BackupCatalog, prefix);
                    if (!FileHelper.Instance.BackupFile(fileInfos, _updateReqInfo.ClientRootDir, backupCatalog))
                    {
                        // Returning false here makes UpdateClient stop before unpacking or copying
                        // anything.
                        return false;
                    }

                }

                StopUpgradeTimer(UpdateEnum.SoftwareTypes.Client, timerState);
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 解压客户端文件
        /// </summary>
        /// <param name="clientApp"></param>
        private void DecompressionFileClient(AppVersionModel clientApp)
        {
            // Errors are logged and swallowed, and the method returns nothing, so UpdateClient
            // always goes on to InstallerClient.
            try
            {
                //压缩包列表
                List<string> lstFile = new List<string>();
                if (clientApp != null)
                {
                    //客户端
                    lstFile.Add(clientApp.FileName);
                    DecompressionFile(UpdateEnum.SoftwareTypes.Client, lstFile);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="type">软件类型</param>
        /// <param name="files">解压文件列表</param>
        private void DecompressionFile(UpdateEnum.SoftwareTypes type, List<string> files)
        {
            try
            {
                double doubTotalTime = GetEstimatedTotalTime(type, UpdateEnum.UpgradeProcessTypes.Decompression);

                TimerUpgradeState timerState = new TimerUpgradeState(UpdateEnum.UpgradeProcessTypes.Decompression, doubTotalTime, 0, 1);

                StartUpgradeTimer(type, timerState);
                // Each archive in the update folder is unpacked into UnZipCatalog by
                // FileHelper.UseCmdUnZip7z. The installers then look for a folder named after the
                // archive without its extension, so pkg.zip must yield UnZipCatalog\pkg.
                foreach (var fileName in files)
                {
                    string strSourceFileName = Path.Combine(_updateReqInfo.UpdateCatalog, fileName);
                    FileHelper.Instance.UseCmdUnZip7z(strSourceFileName, _updateReqInfo.UnZipCatalog);
                }
                StopUpgradeTimer(type, timerState);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 安装客户端文件
        /// </summary>
        /// <param name="clientApp"></param>
        /// <returns></returns>
        private bool InstallerClient(AppVersionModel clientApp, UpgradeResult resultInfo)
        {
            try
            {
                double doubTotalTime = GetEstimatedTotalTime(UpdateEnum.SoftwareTypes.Client, UpdateEnum.UpgradeProcessTypes.Installer);

                TimerUpgradeState timerState = new TimerUpgradeState(UpdateEnum.UpgradeProcessTypes.Installer, doubTotalTime, 0, 1);

                StartUpgradeTimer(UpdateEnum.SoftwareTypes.Client, timerState);

                if (clientApp != null)
                {
                    // Source is the unzip folder named after the archive without extension, and
                    // its contents go over ClientRootDir. Updater is passed in
                    // FileHelper.CopyDirectory's exclusion list.
                    string folderName = Path.GetFileNameWithoutExtension(clientApp.FileName);
                    string sourceDir = Path.Combine(_updateReqInfo.UnZipCatalog, folderName);
                    string destDir = _updateReqInfo.ClientRootDir;
                    // On a failed copy, the backup made by BackupFileClient is copied back over
                    // the client folder. The message records whether that restore worked, and both
                    // outcomes return false.
                    if (!FileHelper.Instance.CopyDirectory(sourceDir, destDir, new List<string>() { "Updater" }))
                    {
                        string prefix = "BTSClient";
                        var ver = Common.AppVersionModel.ClientVersion(clientApp.VerType, _updateReqInfo.CurrVersionDate);
                        if (!string.IsNullOrEmpty(ver))
                        {
                            prefix = ver;
                        }
                        string backupCatalog = Path.Combine(_updateReqInfo.BackupCatalog, prefix);
                        if (FileHelper.Instance.RecoverDirectory(backupCatalog, destDir))
                        {
                            Common.LogFile.LogErr("BTSClient替换新文件失败，已恢复到原有版本");
                            resultInfo.IsSuccess = false;
                            resultInfo.Message = string.Format("升级{0}失败，已恢复到原版本", Common.Resource.Resource.client);
                        }
                        else
                        {
                            Common.LogFile.LogErr("BTSClient恢复备份版本失败，请尝试手动恢复");
                            resultInfo.IsSuccess = false;
                            resultInfo.Message = string.Format("升级{0}失败，恢复备份版本失败，请尝试手动恢复", Common.Resource.Resource.client);
                        }
                        return false;
                    }

                    //关联后缀名
                    if (string.IsNullOrWhiteSpace(_updateReqInfo.CallExe))
                    {
                        // This check runs after the new files are already in place. An empty
                        // CallExe fails the stage with the new version installed but no
                        // associations or record written.
                        resultInfo.IsSuccess = false;
                        resultInfo.Message = "升级失败,客户端路径为空";
                        return false;
                    }
                    // BTSDA.exe is taken from CallExe's folder and registered as the opener for
                    // .ndc and .ndax. Failures inside SetBTSDAExReg are logged but do not fail the
                    // upgrade.
                    string fileName = Path.GetDirectoryName(_updateReqInfo.CallExe) + "//BTSDA.exe";
                    SetBTSDAExReg(fileName, ".ndc");
                    SetBTSDAExReg(fileName, ".ndax");

                    //记录
                    UploadRecord(clientApp.VerType, Common.AppVersionModel.ClientVersion(clientApp.VerType, _updateReqInfo.CurrVersionDate), clientApp.Version);
                }

                StopUpgradeTimer(UpdateEnum.SoftwareTypes.Client, timerState);

                return true;

            }
            catch (Exception ex)
            {
                // Exceptions set IsSuccess false without a message and without restoring from the
                // backup.
                Common.LogFile.LogErr(ex.ToString());
                resultInfo.IsSuccess = false;
                return false;
            }
        }


        /// <summary>
        /// 获取预计关闭的进程
        /// </summary>
        /// <returns></returns>
        private List<string> GetKillProcess()
        {
            // Process names without extension, each passed to ProcessHelper.KillProcess before the
            // client backup. An executable missing from this list keeps running while its folder
            // is backed up and overwritten.
            return new List<string>()
            {
                 "BTS",
                 "BTSCali",
                 "BTSDA",
                 "BTSDAEx",
                 "BTSDAExport",
                 "BuildTest",
                 "DownloadLog",
                 "RestoreStatus"
            };
        }

        /// <summary>
        /// 关闭BTSClient.exe相关进程
        /// </summary>
        private void CloseBTSClientExe()
        {
            try
            {
                // An exception ends the loop and is only logged, so names after the failing one
                // are not killed.
                var lstKillProcess = GetKillProcess();
                var cnt = lstKillProcess.Count;
                for (int i = 0; i < cnt; i++)
                {
                    ProcessHelper.KillProcess(lstKillProcess[i]);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设置程序关联
        /// </summary>
        /// <param name="strFileName">打开文件路径</param>
        /// <param name="strFileTypeName">文件后缀名</param>
        /// <returns></returns>
        private bool SetBTSDAExReg(string strFileName, string strFileTypeName)
        {
            // Writes two things under HKEY_CLASSES_ROOT. The extension key is recreated with its
            // default value set to BTSDA.exe. The BTSDA.exe key is rebuilt as shell\open\command,
            // holding the quoted executable followed by "%1". For C:\App\BTSDA.exe the command
            // reads "C:\App\BTSDA.exe" "%1", so opening a file passes its path as the first
            // argument. Writing there needs administrative rights; any failure is logged and
            // returns false.
            try
            {
                //strFileTypeName = ".ndc"、".ndax"
                RegistryKey key = Registry.ClassesRoot.OpenSubKey("", true);

                // The old extension key is removed so no earlier values survive. DeleteSubKey
                // throws if that key has subkeys, which ends the method with false.
                if (key.OpenSubKey(strFileTypeName) != null)
                {
                    key.DeleteSubKey(strFileTypeName, true);
                }

                key.CreateSubKey(strFileTypeName);
                key.OpenSubKey(strFileTypeName, true).SetValue("", "BTSDA.exe");

                // DeleteSubKeyTree is used here because this key carries the shell\open\command
                // children written by the previous run.
                if (key.OpenSubKey("BTSDA.exe", true) != null)
                {
                    key.DeleteSubKeyTree("BTSDA.exe");
                }
                key.CreateSubKey("BTSDA.exe");

                RegistryKey name = key.OpenSubKey("BTSDA.exe", true);
                name.CreateSubKey("shell");
                RegistryKey keyShell = name.OpenSubKey("shell", true);
                keyShell.CreateSubKey("open");
                RegistryKey keyOpen = keyShell.OpenSubKey("open", true);
                keyOpen.CreateSubKey("command");
                RegistryKey keyCommand = keyOpen.OpenSubKey("command", true);


                string fName = "\"" + strFileName + "\"" + " \"%1\"";
                keyCommand.SetValue("", fName);

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("设置打开方式失败：{0},{1}", strFileTypeName, ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 获取预期时间
        /// </summary>
        /// <param name="t">软件属性</param>
        /// <param name="processType">升级步骤</param>
        /// <returns></returns>
        private double GetEstimatedTotalTime(UpdateEnum.SoftwareTypes t, UpdateEnum.UpgradeProcessTypes processType)
        {
            // Returns milliseconds: the UpdateEnum default for this software and step, unless this
            // instance already holds a span for the same key. After StopUpgradeTimer the span is
            // the measured one, e.g. start 10:00:00.0 and end 10:00:03.5 give 3500. If the step
            // started but never stopped, the span is still the default estimate that
            // StartUpgradeTimer wrote.
            double time = UpdateEnum.GetEstimatedTime(t, processType);
            try
            {
                if (_dicProcessTime == null)
                {
                    return time;
                }
                uint key = UpdateEnum.GetTypeKey(t, processType);
                if (_dicProcessTime.ContainsKey(key))
                {
                    return (_dicProcessTime[key].Item2 - _dicProcessTime[key].Item1).TotalMilliseconds;
                }
                else
                {
                    return time;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return time;
            }
        }

        /// <summary>
        /// 开始升级计时任务事件
        /// </summary>
        /// <param name="t">软件类型</param>
        /// <param name="obj">计时数据</param>
        private void StartUpgradeTimer(UpdateEnum.SoftwareTypes t, TimerUpgradeState obj)
        {
            try
            {
                // The state is stamped with the software type and current precision so each timer
                // tick can report on its own.
                obj.SoftwareType = t;
                obj.PercentAccuracy = this._percentAccuracy;
                if (this._dicSoftwareTimer == null)
                {
                    this._dicSoftwareTimer = new Dictionary<UpdateEnum.SoftwareTypes, System.Threading.Timer>();
                }
                if (this._dicProcessTime == null)
                {
                    this._dicProcessTime = new Dictionary<uint, Tuple<DateTime, DateTime>>();
                }
                //防止没有关闭就启动
                System.Threading.Timer t1 = null;
                // One timer is kept per software type. A timer still registered from an unfinished
                // step of the same type is disposed before the new one is created.
                if (this._dicSoftwareTimer.ContainsKey(t))
                {
                    t1 = this._dicSoftwareTimer[t];
                }
                if (t1 != null)
                {
                    t1.Dispose();
                    t1 = null;
                }

                uint key = UpdateEnum.GetTypeKey(t, obj.UpgradeProcessType);
                //开始时间
                DateTime startTime = DateTime.Now;
                //预计结束时间
                DateTime endTime = DateTime.Now.AddMilliseconds(UpdateEnum.GetEstimatedTime(t, obj.UpgradeProcessType));
                // The stored end is based on the UpdateEnum default, not on the span from
                // GetEstimatedTotalTime. StopUpgradeTimer later replaces it with the actual end
                // time.
                this._dicProcessTime[key] = new Tuple<DateTime, DateTime>(startTime, endTime);

                // StartProcess is reported immediately, so listeners see the step begin before the
                // first tick.
                UpgradeStatusChange(t, obj.UpgradeProcessType, obj.StartProcess);
                Common.LogFile.LogHit(string.Format(Common.Resource.Resource1.StartExecution, UpdateEnum.Text(obj.UpgradeProcessType)));
                // Due time 0 fires the first tick at once; later ticks come every obj.Period
                // milliseconds on thread-pool threads. ParentTimer gives the state a reference to
                // its own timer.
                t1 = new System.Threading.Timer(OnTimerTrg, obj, 0, obj.Period);
                obj.ParentTimer = t1;
                this._dicSoftwareTimer[t] = t1;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 升级百分比状态变化事件
        /// </summary>
        /// <param name="state"></param>
        private void OnTimerTrg(object state)
        {
            try
            {
                // Each tick lets the state advance its own progress, then forwards CurrProcess.
                // Exceptions are logged so they stay inside the timer callback.
                var timerState = state as TimerUpgradeState;
                if (timerState == null)
                {
                    return;
                }
                timerState.RefreshProcess();
                UpgradeStatusChange(timerState.SoftwareType, timerState.UpgradeProcessType, timerState.CurrProcess);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 停止升级计时任务事件
        /// </summary>
        /// <param name="t">软件类型</param>
        /// <param name="obj">计时数据</param>
        private void StopUpgradeTimer(UpdateEnum.SoftwareTypes t, TimerUpgradeState obj)
        {
            try
            {
                // Replaces the stored end with the real end time and keeps the start, so the next
                // run of this step gets the measured duration from GetEstimatedTotalTime.
                uint key = UpdateEnum.GetTypeKey(t, obj.UpgradeProcessType);
                if (this._dicProcessTime != null && this._dicProcessTime.ContainsKey(key))
                {
                    Tuple<DateTime, DateTime> v = this._dicProcessTime[key];
                    //更改实际结束时间
                    this._dicProcessTime[key] = new Tuple<DateTime, DateTime>(v.Item1, DateTime.Now);
                }
                if (this._dicSoftwareTimer != null && this._dicSoftwareTimer.ContainsKey(t))
                {
                    // The slot is set to null after disposal. A second stop for the same type then
                    // skips disposal but still reports the end value.
                    if (this._dicSoftwareTimer[t] != null)//防止多次调用，导致异常
                    {
                        this._dicSoftwareTimer[t].Dispose();
                        this._dicSoftwareTimer[t] = null;
                    }
                    UpgradeStatusChange(t, obj.UpgradeProcessType, obj.EndProcess);
                    Common.LogFile.LogHit(string.Format(Common.Resource.Resource1.finishExecution, UpdateEnum.Text(obj.UpgradeProcessType)));
                    Thread.Sleep(100);
                }
                else
                {
                    // Without a registered timer the end value is still reported, using the
                    // software type stored in the state.
                    UpgradeStatusChange(obj.SoftwareType, obj.UpgradeProcessType, obj.EndProcess);
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// 记录
        /// </summary>
        /// <param name="type"></param>
        /// <param name="oldVer"></param>
        /// <param name="newVer"></param>
        private ResultModel<bool> UploadRecord(AppVersionType type, string oldVer, string newVer)
        {
            try
            {
                // Sends the upgrade record: type, old and new version, the first local IP, the
                // device serial, the user id and the cached location. The record is serialised to
                // JSON, encrypted with EncryptDES, and posted as a JSON string literal by wrapping
                // the cipher text in double quotes. Exceptions come back as a result with Code 999
                // and the message, and the install steps continue either way.
                string url = this._updateReqInfo.RecordUrl;
                var model = new UpdateRecodeInfo()
                {
                    Type = type.ToString(),
                    OldVer = oldVer,
                    NewVer = newVer,
                    LocalIP = Common.EncryptAndDecrypt.getLocalIP().FirstOrDefault(),
                    HardwareSn = Common.EncryptAndDecrypt.getDeviceSN(),
                    UserID = _updateReqInfo.UserID,
                    RealLocation = _realLoacation,
                    Lng = _lng,
                    Lat = _lat
                }.ToJsonString();
                string body = Common.EncryptAndDecrypt.EncryptDES(model);
                string result = HttpHelper.PostJson(url, $"\"{body}\"");
                if (string.IsNullOrWhiteSpace(result))
                {
                    Common.LogFile.LogErr("上传更新版本信息记录返回为空:" + model);
                }
                return JsonConvert.DeserializeObject<ResultModel<bool>>(result);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                var result = new ResultModel<bool>()
                {
                    Code = 999,
                    Msg = ex.Message,
                    Success = false
                };
                return result;
            }
        }

        #region 文件下载封装
        /// <summary>
        /// 批量下载文件
        /// </summary>
        /// <param name="t">软件类型</param>
        /// <param name="files">需要下载的文件列表</param>
        /// <returns></returns>
        private bool DownloadFilesAsync(UpdateEnum.SoftwareTypes t, List<Tuple<string, string>> files)
        {
            try
            {
                // A null or empty list means nothing to download and counts as success.
                if (files == null || files.Count <= 0)
                {
                    return true;
                }
                // Shared with the completion handler, which uses it to name the saved file. The
                // pairing holds because each download is waited on before the loop moves to the
                // next item.
                Tuple<string, string> currFile = null;
                using (WebClient client = new WebClient())
                {
                    // Progress is bytes received over the expected total; 256 KB of a 1 MB file
                    // reports 0.25.
                    client.DownloadProgressChanged += (sender, e) =>
                    {
                        double d = (double)e.BytesReceived / e.TotalBytesToReceive;
                        UpgradeStatusChange(t, UpdateEnum.UpgradeProcessTypes.Download, d);
                    };
                    client.DownloadDataCompleted += (sender, e) =>
                    {
                        // On a download error nothing is written. The awaited task then faults,
                        // Wait throws, and the method returns false through its catch.
                        if (e.Error != null)
                        {
                            return;
                        }
                        // The update folder is created on first use. Every file lands directly in
                        // UpdateCatalog under its local name, where the installers and
                        // DecompressionFile look for it.
                        DirectoryInfo di = new DirectoryInfo(_updateReqInfo.UpdateCatalog);
                        if (!di.Exists)
                        {
                            di.Create();
                        }
                        string fileName = Path.Combine(_updateReqInfo.UpdateCatalog, currFile.Item2);
                        byte[] data = e.Result;

                        BinaryWriter bw = new BinaryWriter(new FileStream(fileName, FileMode.OpenOrCreate));
                        bw.Write(data);
                        bw.Flush();
                        bw.Close();
                        UpgradeStatusChange(t, UpdateEnum.UpgradeProcessTypes.Download, 1);
                    };

                    //循环下载
                    foreach (var item in files)
                    {
                        currFile = item;
                        // The request's DownloadUrl is used with the server-side path appended as
                        // the fileUrl value, without encoding applied here.
                        string fileUrl = _updateReqInfo.DownloadUrl + "?fileUrl=" + item.Item1;
                        Common.LogFile.LogHit("DownloadData url:" + fileUrl);
                        UpgradeStatusChange(t, UpdateEnum.UpgradeProcessTypes.Download, 0);
                        // The blocking Wait keeps downloads strictly one after another on the
                        // calling thread.
                        client.DownloadDataTaskAsync(new Uri(fileUrl)).Wait();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        #endregion
        #region 方法获取指定目录下所有文件
        /// <summary>
        /// 获取指定目录下所有文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="excludes">排除的文件夹，"*"表示排除所有子文件夹</param>
        /// <returns></returns>
        private List<FileInfo> GetAllFile(string path, List<string> excludes)
        {
            // Collects files under path recursively, applying excludes at every level. Folders
            // whose name is in the list are skipped, and a list whose first entry is "*" drops all
            // subfolders, leaving only the files directly in path. A null list throws inside the
            // try and gives an empty result. An error in one folder is logged and returns what
            // that level had gathered, while sibling folders are still listed.
            List<FileInfo> lst = new List<FileInfo>();
            try
            {
                DirectoryInfo allFilePath = new DirectoryInfo(path);
                List<DirectoryInfo> allFolderPath = allFilePath.GetDirectories().ToList();
                FileInfo[] allFileInfo = allFilePath.GetFiles();
                if (excludes.Any())
                {
                    if (excludes.First() == "*")
                    {
                        allFolderPath.Clear();
                    }
                    else
                    {
                        allFolderPath.RemoveAll((d) => excludes.Contains(d.Name));

                    }
                }
                // Only skips work for an empty folder; with both lists empty nothing would be
                // added anyway.
                if (allFileInfo.Length > 0 || allFolderPath.Any())
                {
                    lst.AddRange(allFileInfo.ToList());
                    foreach (var par in allFolderPath)
                    {
                        lst.AddRange(GetAllFile(par.FullName, excludes));
                    }
                }
                return lst;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("获取文件夹文件出现异常:" + ex.Message);
                return lst;
            }
        }
        #endregion

        /// <summary>
        /// 删除临时下载文件夹
        /// </summary>
        private void DeleteTempCatalog()
        {
            // Removes the download and unzip folders with all their contents. Backups under
            // BackupCatalog are not touched.
            if (Directory.Exists(this._updateReqInfo.UpdateCatalog))
            {
                Directory.Delete(this._updateReqInfo.UpdateCatalog, true);
            }
            if (Directory.Exists(this._updateReqInfo.UnZipCatalog))
            {
                Directory.Delete(this._updateReqInfo.UnZipCatalog, true);
            }
        }

        /// <summary>
        /// 调用原来进程
        /// </summary>
        /// <param name="bSuccess">升级是否成功</param>
        public void StartCallExe(bool bSuccess)
        {
            try
            {
                // Restarts the client that started the update, passing Updated or NotUpdated as
                // its argument. Nothing happens before a version lookup has stored a request, or
                // when the executable no longer exists.
                if (_updateReqInfo == null)
                {
                    return;
                }
                if (!File.Exists(_updateReqInfo.CallExe))
                {
                    return;
                }
                if (bSuccess)
                {
                    ProcessHelper.StartCallExe(_updateReqInfo.CallExe, "Updated");
                }
                else
                {
                    ProcessHelper.StartCallExe(_updateReqInfo.CallExe, "NotUpdated");
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #region 升级服务器


        /// <summary>
        /// 获取服务器新版本信息
        /// </summary>
        /// <param name="updateInfo"></param>
        /// <param name="versionModel"></param>
        /// <param name="bIsNewest"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        public static bool GetNewSvrVersionInfo(UpdateRequestInfo updateInfo,
                                    out AppVersionModel versionModel,
                                    out bool bIsNewest,
                                    out string strMsg)
        {
            // Same contract as GetNewClientVersionInfo. True with a null model means current; true
            // with a model means an update is available; false means the query could not be made
            // or failed. A null reply sets GetLatestVerInfoEmpty as the message, while unsupported
            // types and exceptions leave strMsg empty.
            bIsNewest = false;
            versionModel = null;
            strMsg = string.Empty;
            try
            {
                if (updateInfo.ServerInfo == null)
                {
                    Common.LogFile.LogErr("服务器更新信息为null");
                    return false;
                }
                var svrInfo = updateInfo.ServerInfo;

                //检测类型
                if (!AppVersionModel.IsServerType(svrInfo.ServiceType))
                {
                    Common.LogFile.LogErr($"不支持对服务器版本类型{svrInfo.ServiceType.ToString()}升级");
                    return false;
                }

                // The query uses the server's own VersionDate and ServiceType, not the client's
                // values.
                ResultModel<AppVersionModel> result = GetNewestVersion(updateInfo.AppVersionUrl, svrInfo.VersionDate, svrInfo.ServiceType);

                if (result == null)
                {
                    Common.LogFile.LogErr("获取服务端最新版本失败");
                    strMsg = Common.Resource.Resource.GetLatestVerInfoEmpty;
                    return false;
                }
                if (result.Code == 200 && result.Success)
                {
                    versionModel = result.Response;
                    if (versionModel == null)
                    {
                        bIsNewest = true;
                    }
                    Common.LogFile.LogDebug("获取BTSServer版本信息:" + result.Msg);
                    return true;
                }
                Common.LogFile.LogErr("获取服务端最新版本失败：" + result.Msg);
                strMsg = result.Msg;
                return false;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }

        }


        /// <summary>
        /// 升级服务器
        /// </summary>
        /// <param name="updateInfo"></param>
        /// <param name="resultInfo"></param>
        /// <returns></returns>
        public bool UpdateServer(UpdateVersionInfo updateInfo, UpgradeResult resultInfo)
        {
            // Runs the server stage: download, back up the top-level files of ServerInfo.RootDir,
            // unpack, then uninstall, copy and reinstall the service. A null SvrVer counts as
            // success. NewSvrVer is taken from the server model once InstallerServer succeeds.
            try
            {
                //检测服务器版本
                if (updateInfo.SvrVer == null)
                {
                    resultInfo.IsSuccess = true;
                    return true;
                }
                Common.LogFile.LogHit("开始升级BTS服务器....");
                //下载文件
                if (!DownloadFilesServer(updateInfo.SvrVer))
                {
                    Common.LogFile.LogErr("升级服务器失败，下载文件失败");
                    resultInfo.IsSuccess = false;
                    resultInfo.Message = string.Format("升级{0}失败，下载文件失败", Common.Resource.Resource.service);
                    return false;
                }

                //备份原文件
                if (!BackupFileServer(updateInfo.SvrVer))
                {
                    Common.LogFile.LogErr("升级服务器失败，备份原文件失败");
                    resultInfo.IsSuccess = false;
                    resultInfo.Message = string.Format("升级{0}失败，备份原文件失败", Common.Resource.Resource.service);
                    return false;
                }

                //解压文件
                DecompressionFileServer(updateInfo.SvrVer);

                //安装
                if (!InstallerServer(updateInfo.SvrVer, resultInfo))
                {
                    return false;
                }
                resultInfo.IsSuccess = true;
                resultInfo.Message = string.Empty;
                resultInfo.NewSvrVer = updateInfo.SvrVer.Version;

                Common.LogFile.LogHit("升级BTS服务器结束");
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("升级服务器失败：{0}", ex.ToString()));
                resultInfo.IsSuccess = false;
                resultInfo.Message = string.Format("升级{0}失败", Common.Resource.Resource.service);
                return false;
            }
        }

        /// <summary>
        /// 批量下载服务器文件
        /// </summary>
        /// <param name="svr">服务器文件</param>
        /// <returns></returns>
        private bool DownloadFilesServer(AppVersionModel svr)
        {
            try
            {
                //需要下载的文件列表
                List<Tuple<string, string>> lstFile = new List<Tuple<string, string>>();
                //服务器文件列表
                if (svr != null)
                {
                    Common.LogFile.LogHit("正在下载服务器...");

                    //Service
                    lstFile.Add(new Tuple<string, string>(svr.FileUrl, svr.FileName));

                    // One (server path, local name) pair for the service package, saved in the
                    // update folder.
                    return DownloadFilesAsync(UpdateEnum.SoftwareTypes.Server, lstFile);
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 备份服务器文件
        /// </summary>
        /// <param name="svr">服务器文件</param>
        /// <returns></returns>
        private bool BackupFileServer(AppVersionModel svr)
        {
            try
            {
                double doubTotalTime = GetEstimatedTotalTime(UpdateEnum.SoftwareTypes.Server, UpdateEnum.UpgradeProcessTypes.BackupFile);

                TimerUpgradeState timerState = new TimerUpgradeState(UpdateEnum.UpgradeProcessTypes.BackupFile, doubTotalTime, 0, 1);

                StartUpgradeTimer(UpdateEnum.SoftwareTypes.Server, timerState);

                if (svr != null)
                {
                    // The "*" exclusion limits the backup to files directly in the service folder;
                    // subfolders are not backed up.
                    var fileInfos = GetAllFile(_updateReqInfo.ServerInfo.RootDir, new List<string>() { "*" });
                    string prefix = "BTSServer";
                    // The backup folder is named after the server version string, or BTSServer
                    // when that string is empty. InstallerServer computes the same name for its
                    // restore, so both must use the same VerType and VersionDate.
                    var ver = Common.AppVersionModel.ServerVersion(svr.VerType, _updateReqInfo.ServerInfo.VersionDate);
                    if (!string.IsNullOrEmpty(ver))
                    {
                        prefix = ver;
                    }
                    var backupCatalog = Path.Combine(_updateReqInfo.BackupCatalog, prefix);
                    if (!FileHelper.Instance.BackupFile(fileInfos, _updateReqInfo.ServerInfo.RootDir, backupCatalog))
                    {
                        return false;
                    }
                }

                StopUpgradeTimer(UpdateEnum.SoftwareTypes.Server, timerState);
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 解压服务器文件
        /// </summary>
        /// <param name="svr"></param>
        private void DecompressionFileServer(AppVersionModel svr)
        {
            // Same pattern as the client: errors are logged and swallowed, so UpdateServer always
            // continues to InstallerServer.
            try
            {
                //压缩包列表
                List<string> lstFile = new List<string>();
                if (svr != null)
                {
                    //服务器
                    lstFile.Add(svr.FileName);
                    DecompressionFile(UpdateEnum.SoftwareTypes.Server, lstFile);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// 安装服务器文件
        /// </summary>
        /// <param name="svr"></param>
        /// <returns></returns>
        private bool InstallerServer(AppVersionModel svr, UpgradeResult resultInfo)
        {
            try
            {
                double doubTotalTime = GetEstimatedTotalTime(UpdateEnum.SoftwareTypes.Server, UpdateEnum.UpgradeProcessTypes.Installer);

                TimerUpgradeState timerState = new TimerUpgradeState(UpdateEnum.UpgradeProcessTypes.Installer, doubTotalTime, 0, 1);

                StartUpgradeTimer(UpdateEnum.SoftwareTypes.Server, timerState);

                // Order: notify, uninstall the running service, copy the unpacked files over
                // RootDir, reinstall, upload the record, notify. A failed uninstall stops before
                // any file is copied. A failed copy or reinstall copies the backup back and, when
                // that works, installs the service again from the restored files.
                if (svr != null)
                {
                    //先卸载,然后复制,然后安装,然后记录
                    UnInstallOldBtsServer();
                    Common.LogFile.LogHit("正在卸载旧版本服务器...");
                    // Uninstalling comes before the copy so the service's files can be replaced.
                    // OperateBTSService(false) also kills VirtualMiddleBgs.
                    if (!OperateBTSService(false))
                    {
                        Common.LogFile.LogErr("卸载BTSServer服务失败");
                        resultInfo.IsSuccess = false;
                        resultInfo.Message = string.Format("升级{0}失败，卸载BTSServer服务失败", Common.Resource.Resource.service);
                        return false;
                    }

                    //复制文件
                    string folderName = Path.GetFileNameWithoutExtension(svr.FileName);
                    string sourceDir = Path.Combine(_updateReqInfo.UnZipCatalog, folderName);
                    string destDir = _updateReqInfo.ServerInfo.RootDir;
                    string prefix = "BTSServer";
                    // Computed before copying because both failure paths below need the same
                    // backup folder name that BackupFileServer used.
                    string ver = Common.AppVersionModel.ServerVersion(svr.VerType, _updateReqInfo.ServerInfo.VersionDate);
                    if (!string.IsNullOrEmpty(ver))
                    {
                        prefix = ver;
                    }
                    if (!FileHelper.Instance.CopyDirectory(sourceDir, destDir, null))
                    {
                        string backupCatalog = Path.Combine(_updateReqInfo.BackupCatalog, prefix);
                        if (FileHelper.Instance.RecoverDirectory(backupCatalog, destDir))
                        {
                            // Installs the service again from the restored files; the result of
                            // this call does not change the failure reported.
                            OperateBTSService(true);      //恢复旧版本时开启服务
                            Common.LogFile.LogErr("BTSServer替换新文件失败，已恢复到原有版本");
                            resultInfo.IsSuccess = false;
                            resultInfo.Message = string.Format("升级{0}失败，已恢复到原版本", Common.Resource.Resource.service);
                        }
                        else
                        {
                            Common.LogFile.LogErr("BTSServer恢复备份版本失败，请尝试手动恢复");
                            resultInfo.IsSuccess = false;
                            resultInfo.Message = string.Format("升级{0}失败，恢复备份版本失败，请尝试手动恢复", Common.Resource.Resource.service);
                        }
                        return false;
                    }

                    Common.LogFile.LogHit("正在安装新版本服务器...");
                    // A non-zero exit code from installing the new files triggers the same restore
                    // as a failed copy.
                    if (!OperateBTSService(true))
                    {
                        string backupCatalog = Path.Combine(_updateReqInfo.BackupCatalog, prefix);
                        if (FileHelper.Instance.RecoverDirectory(backupCatalog, destDir))
                        {
                            OperateBTSService(true);      //恢复旧版本时开启服务
                            resultInfo.IsSuccess = false;
                            resultInfo.Message = string.Format("升级{0}失败，已恢复到原有版本", Common.Resource.Resource.service);
                            Common.LogFile.LogErr("升级BTS服务器失败，已恢复到原有版本");
                        }
                        else
                        {
                            resultInfo.IsSuccess = false;
                            resultInfo.Message = string.Format("升级{0}失败，恢复备份版本失败，请尝试手动恢复", Common.Resource.Resource.service);
                            Common.LogFile.LogErr("升级BTS服务器失败，恢复备份版本失败，请尝试手动恢复");
                        }
                        return false;
                    }

                    //记录
                    UploadRecord(svr.VerType, Common.AppVersionModel.ServerVersion(svr.VerType, _updateReqInfo.ServerInfo.VersionDate), svr.Version);
                    InstallNewBtsServer();
                }

                StopUpgradeTimer(UpdateEnum.SoftwareTypes.Server, timerState);

                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                // Exceptions set only IsSuccess, keep the earlier Message and do not restore the
                // backup.
                resultInfo.IsSuccess = false;
                return false;
            }
        }

        /// <summary>
        /// 控制服务安装、卸载
        /// </summary>
        /// <param name="isInstall">是否安装</param>
        /// <returns></returns>
        private bool OperateBTSService(bool isInstall)
        {
            try
            {
                // LightBTSServer uses InstallBTS.exe and every other service type uses
                // BtsServerNT.exe, both from RootDir; -i installs and -u uninstalls. Success means
                // exit code 0, and a missing executable throws, which returns false.
                var exeName = _updateReqInfo.ServerInfo.ServiceType == AppVersionType.LightBTSServer ? "InstallBTS.exe" : "BtsServerNT.exe";
                var strServiceFile = Path.Combine(_updateReqInfo.ServerInfo.RootDir, exeName);
                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = strServiceFile,
                    CreateNoWindow = true,
                    UseShellExecute = false,
                };
                if (isInstall)
                {
                    psi.Arguments = "-i";
                }
                else
                {
                    psi.Arguments = "-u";
                    ProcessHelper.KillProcess("VirtualMiddleBgs");
                }
                var process = Process.Start(psi);
                // Blocks until the tool exits, with no timeout.
                process.WaitForExit();
                return process.ExitCode == 0;
            }
            catch (Exception ex)
            {
                var descProcess = isInstall ? "安装" : "卸载";
                Common.LogFile.LogErr(string.Format("{0}BTSServer服务异常,{1}", descProcess, ex.ToString()));
                return false;
            }

        }
        #endregion

        /// <summary>
        /// 获取升级服务器配置
        /// </summary>
        /// <returns></returns>
        public static UpdateConfig GetUpdateConfig()
        {
            // Always returns the shared UpdateConfig.Instance, which the ini file only fills. A
            // file whose Ver reads 2 is loaded into the instance. A missing file, or any other Ver
            // (including none, which reads as 0), is overwritten with the instance's current
            // values, discarding the old file's settings. Errors are logged and the instance is
            // returned as it stands.
            UpdateConfig cfg = UpdateConfig.Instance;
            try
            {
                string iPath = Common.BTS.ConfigDir() + "\\UpdateConfig.iconf";
                if (File.Exists(iPath))
                {
                    Common.IniAttribute.LoadAllConfigParams(iPath);
                    string iniVer = Common.IniAttribute.Read("UpdateConfig", "Ver", "0");
                    if (iniVer == "2")
                    {
                        Common.IniAttribute.LoadIniConfig(cfg, iPath, "UpdateConfig");
                    }
                    else
                    {
                        File.Delete(iPath);
                        Common.ComSaveIni.dicPathAndContent?.Clear();
                        Common.IniAttribute.SaveIniConfig(cfg, iPath, "UpdateConfig");
                        Common.ComSaveIni.SaveIni(iPath);
                    }
                }
                else
                {
                    Common.ComSaveIni.dicPathAndContent?.Clear();
                    Common.IniAttribute.SaveIniConfig(cfg, iPath, "UpdateConfig");
                    Common.ComSaveIni.SaveIni(iPath);
                }
                return cfg;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return cfg;
            }
        }
        /// <summary>
        /// 尝试连接升级服务器
        /// </summary>
        /// <returns></returns>
        public static bool ConnectUpdateSvr(UpdateConfig updateConfig, out string strConnectErr)
        {
            // Tries the inner server first, which on success rewrites ServerIp and Port in
            // updateConfig. The enable query then goes to whichever address is now set, and its
            // answer is stored in IsEnabled and returned. strConnectErr is filled only for a
            // non-OK status from that query or an exception here.
            strConnectErr = string.Empty;
            try
            {
                InnerServerEnable(updateConfig);
                updateConfig.IsEnabled = GetUpdateEnable(updateConfig, false, ref strConnectErr);
                return updateConfig.IsEnabled;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                strConnectErr = Common.Resource.Resource.UpdateConnectErr;
                return false;
            }
        }

        /// <summary>
        /// 尝试连接内网服务器
        /// </summary>
        /// <param name="updateConfig"></param>
        /// <returns></returns>
        public static bool InnerServerEnable(UpdateConfig updateConfig)
        {
            try
            {
                // With AllowInner false the short-circuit skips the probe entirely.
                var url = $"http://{updateConfig.InnerServerIp}:{updateConfig.InnerPort}/api/Update/IsConnected";
                if (updateConfig.AllowInner && IsCanConnect(url))
                {
                    // The shared config object is changed, so later users of it, such as
                    // UpdateBTSUpdater and the device checks, talk to the inner server.
                    updateConfig.ServerIp = updateConfig.InnerServerIp;
                    updateConfig.Port = updateConfig.InnerPort;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// True when a successful HTTP response arrives within 10 seconds. HttpWebRequest throws on
        /// error statuses and timeouts, and any exception returns false. The response, when there
        /// is one, is closed in finally.
        /// </summary>
        private static bool IsCanConnect(string url)
        {
            HttpWebResponse result = null;
            bool isConnectSucceed = false;
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Timeout = 10000;
                result = (HttpWebResponse)req.GetResponse();
                isConnectSucceed = true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (result != null)
                {
                    result.Close();
                }
            }
            return isConnectSucceed;
        }

        /// <summary>
        /// 获取升级配置
        /// </summary>
        /// <param name="updateConfig">升级配置</param>
        /// <param name="isDevEnable"></param>
        /// <param name="strConnectErr"></param>
        /// <returns></returns>
        private static bool GetUpdateEnable(UpdateConfig updateConfig, bool isDevEnable, ref string strConnectErr)
        {
            try
            {
                // Picks the DevEnable or Enable endpoint; ConnectUpdateSvr passes false. The
                // result is true only when the status is OK, success is true and response is the
                // boolean true. A reply with success true and response false disables updates
                // without any error message.
                string url;
                if (isDevEnable)
                {
                    url = $"http://{updateConfig.ServerIp}:{updateConfig.Port}/api/Update/DevEnable";
                }
                else
                {
                    url = $"http://{updateConfig.ServerIp}:{updateConfig.Port}/api/Update/Enable";
                }
                HttpHelper httpHelper = new HttpHelper();
                var results = httpHelper.Get(url, "", Encoding.UTF8, 10 * 1000, false);
                if (results.retCode == HttpStatusCode.OK)
                {
                    // 解析返回值
                    var retData = (JObject)JsonConvert.DeserializeObject(results.retStatus);
                    if (retData == null)
                    {
                        return false;
                    }
                    var hasData = (bool)retData["success"];
                    if (hasData)
                    {
                        return (bool)retData["response"];
                    }
                }
                else
                {
                    strConnectErr = Common.Resource.Resource.UpdateConnectErr;
                }
                return false;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("GetUpdateEnable:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 获取中间设备升级信息
        /// </summary>
        /// <returns>更新否</returns>
        public static bool HasZwjVersionUpdate(Device dev, UpdateConfig updateConfig)
        {
            try
            {
                // A blank device version leaves nothing to compare.
                if (string.IsNullOrWhiteSpace(dev.ZwjVer))
                {
                    return false;
                }
                string url = $"http://{updateConfig.ServerIp}:{updateConfig.Port}/api/Version/MiddleDevice";
                //查询中间设备版本
                HttpHelper httpHelper = new HttpHelper();
                string zwjver = dev.ZwjVer;
                // The type is the first four characters of the version. A version shorter than
                // four characters throws, and the catch returns false.
                string type = dev.ZwjVer.Substring(0, 4);
                var results = httpHelper.Get(url, $"version={zwjver}&type={type}", Encoding.UTF8, 5 * 1000, false);
                if (results.retCode == HttpStatusCode.OK)
                {
                    // 解析返回值
                    var retData = (JObject)JsonConvert.DeserializeObject(results.retStatus);
                    if (retData == null)
                    {
                        return false;
                    }
                    var hasData = (bool)retData["success"];
                    if (hasData)
                    {
                        var info = JsonConvert.DeserializeObject<VersionInfoModel>(retData["response"].ToString());
                        // An exact string comparison, so any mismatch with the server's version
                        // counts as an update, whichever side is newer.
                        if (info != null && info.Version != zwjver)
                        {
                            return true;
                        }

                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取小物机升级信息
        /// </summary>
        /// <returns>更新否</returns>
        public static bool HasXwjVersionUpdate(Device dev, UpdateConfig updateConfig)
        {
            try
            {
                // Checks each entry in DicXwjInfo, using the first character of its version as the
                // type, and stops at the first entry whose version differs from the server's.
                // Blank versions, non-OK statuses and empty replies are skipped, so true means at
                // least one device reported a different version.
                bool hasUpdate = false;
                string url = $"http://{updateConfig.ServerIp}:{updateConfig.Port}/api/Version/LowerDevice";
                //查询小物机版本
                HttpHelper httpHelper = new HttpHelper();
                foreach (var info in dev.DicXwjInfo.Values)
                {
                    var xwjver = info.Ver;
                    if (!string.IsNullOrWhiteSpace(xwjver))
                    {
                        string type = xwjver.Substring(0, 1);
                        var results = httpHelper.Get(url, $"version={xwjver}&type={type}", Encoding.UTF8, 5 * 1000, false);
                        if (results.retCode == HttpStatusCode.OK)
                        {
                            // 解析返回值
                            var retData = (JObject)JsonConvert.DeserializeObject(results.retStatus);
                            if (retData == null)
                            {
                                continue;
                            }

                            var hasData = (bool)retData["success"];
                            if (hasData)
                            {
                                var info2 = JsonConvert.DeserializeObject<VersionInfoModel>(retData["response"].ToString());
                                if (info2 != null && info2.Version != xwjver)
                                {
                                    hasUpdate = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                return hasUpdate;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        #region 校准专用
        /// <summary>
        /// Returns an empty string when calibration may proceed, otherwise a message for the user.
        /// Debug mode and an unreachable inner server both return empty.
        /// </summary>
        public static string CheckCaliVersion(bool bDebug)
        {
            try
            {
                if (bDebug)
                {
                    return string.Empty;
                }
                UpdateConfig updateConfig = Common.SysSet.UpdateConfig.Instance;
                string strConnectErr = string.Empty;
                var url = $"http://{updateConfig.InnerServerIp}:{updateConfig.InnerPort}/api/Update/IsConnected";
                var canConnectServer = IsCanConnect(url);
                //未连接时无需提示，避免不携带引用项目因缺少对应文件导致整个版本不可用
                if (!canConnectServer)
                {
                    return string.Empty;
                }
                // Starts at a fixed date earlier than the reference date below, so the comparison
                // passes unless the server supplies a later release time.
                DateTime dtVersion = new DateTime(2000, 1, 1);
                UpdateRequestInfo requestInfo = new UpdateRequestInfo()
                {
                    ServerHost = $"{updateConfig.InnerServerIp}:{updateConfig.InnerPort}",
                    AppType = AppVersionType.BTSCali,
                    //大于此时间的BTSCali程序版本均可使用
                    CurrVersionDate = DateTime.ParseExact("2025.01.23", "yyyy.MM.dd", null)
                };
                bool result = GetNewClientVersionInfo(requestInfo, out AppVersionModel versionModel,
                     out bool bIsNewest, out string strMsg);
                if (result)
                {
                    if (versionModel != null)
                    {
                        // A model's ReleaseTime becomes the required date. A null ReleaseTime
                        // makes .Value throw, and the exception text is returned.
                        dtVersion = versionModel.ReleaseTime.Value;
                    }
                }
                else
                {
                    // After a failed query dtVersion keeps its early value, so execution reaches
                    // the final return and the caller receives this non-empty message.
                    strConnectErr = "获取BTSCali版本信息失败";
                }
                // Blocks when the server's release is later than the reference date. A release one
                // day after it produces the mismatch message naming that release date.
                if (requestInfo.CurrVersionDate < dtVersion)
                {
                    strConnectErr = $"版本不匹配，不允许校准！\n请更新版本至 {dtVersion.ToString("yyyy.MM.dd")} 及之后版本";
                    LogNC.LogErr(strConnectErr);
                    return strConnectErr;
                }
                return strConnectErr;
            }
            catch (Exception ex)
            {
                LogNC.LogErr(ex.ToString());
                // Any exception returns its full text, which the caller receives as a non-empty
                // result.
                return ex.ToString();
            }
        }
        #endregion
    }
}
