/*
 * Drives an updater window. On construction it checks in the background which Visual C++ runtimes
 * are missing and asks an HTTP endpoint for newer client and server packages. It then reports that
 * nothing is needed, reports a failure, or starts the download command itself. The download
 * command fetches runtime installers and zip packages into GlobalCache.UpdateCatalog, backs up the
 * installed files and unzips with 7z into GlobalCache.UnZipCatalog; it then closes client
 * processes, installs the runtimes, copies new files over the client and server folders and
 * reinstalls the server service, restoring the backup when a copy or service install fails. Every
 * outcome is reported through ResultModel and ShowResult, whose setter raises OnShowResultEvent
 * for the view. StopUpdate and the install step share an AutoResetEvent, so the install waits
 * while a cancel question is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Input;
using log4net;
using MessageBox = WpfControl.Utils.MessageBoxEx;
using Microsoft.Win32;
using Newtonsoft.Json;
using Updater.Helpers;
using Updater.Infrastructure;
using Updater.Models;
using Updater.Resources;
using Application = System.Windows.Application;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxResult = System.Windows.MessageBoxResult;
using BTSUpdater;

namespace Updater
{
    public class MainWindowViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts signaled, so the install step's first WaitOne passes at once. StopUpdate clears
        /// it while the cancel question is open and sets it again only if the user declines, so an
        /// install that reaches WaitOne in that window blocks until then. Being auto-reset, it is
        /// left unsignaled after WaitOne returns.
        /// </summary>
        private readonly AutoResetEvent _resetEvent = new AutoResetEvent(true);

        private static readonly ILog Log =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Current labels are built from the package name plus the version date with its dots
        /// removed; new labels come from the Version of the returned model.
        /// </summary>
        private string _clientCurrentVersion;
        private string _clientNewVersion;
        private string _serverCurrentVersion;
        private string _serverNewVersion;
        /// <summary>
        /// Display lines built from the update notes in GetVersionInfo, with a blank " " entry
        /// between version headers.
        /// </summary>
        private List<string> _ClientUpdateInfos;
        private List<string> _ServerUpdateInfos;
        /// <summary>
        /// Holds NoUpdateRequired or the error message from the version service; the continuation
        /// in GetVersionInfo uses it as the failure message.
        /// </summary>
        private string _versionHead;
        /// <summary>
        /// Client package returned by the version service; null when no newer version exists or the
        /// request failed, and StartDownloadCmd then skips the client side.
        /// </summary>
        private AppVersionModel _versionModel;
        private string _svrVersionHead;
        /// <summary>
        /// Server counterpart of VersionModel; null means the server side is neither downloaded,
        /// backed up nor replaced.
        /// </summary>
        private AppVersionModel _svrVersionModel;

        private bool _showResult;

        public string ClientCurrentVersion
        {
            get => _clientCurrentVersion;
            set
            {
                // Ordinal comparison; PropertyChanged is raised only on a real change, as in the
                // other string setters.
                if (string.Equals(_clientCurrentVersion, value, StringComparison.Ordinal)) return;
                _clientCurrentVersion = value;
                OnPropertyChanged(PropertyChangedEventCache.ClientCurrentVersion);
            }
        }
        public string ClientNewVersion
        {
            get => _clientNewVersion;
            set
            {
                if (string.Equals(_clientNewVersion, value, StringComparison.Ordinal)) return;
                _clientNewVersion = value;
                OnPropertyChanged(PropertyChangedEventCache.ClientNewVersion);
            }
        }
        public string ServerCurrentVersion
        {
            get => _serverCurrentVersion;
            set
            {
                if (string.Equals(_serverCurrentVersion, value, StringComparison.Ordinal)) return;
                _serverCurrentVersion = value;
                OnPropertyChanged(PropertyChangedEventCache.ServerCurrentVersion);
            }
        }
        public string ServerNewVersion
        {
            get => _serverNewVersion;
            set
            {
                if (string.Equals(_serverNewVersion, value, StringComparison.Ordinal)) return;
                _serverNewVersion = value;
                OnPropertyChanged(PropertyChangedEventCache.ServerNewVersion);
            }
        }
        public List<string> ClientUpdateInfos
        {
            get => _ClientUpdateInfos;
            set
            {
                // Lists are compared by reference, so assigning a new list raises a change even
                // with equal contents, while changing the current list in place raises nothing.
                if (Equals(ClientUpdateInfos, value)) return;
                _ClientUpdateInfos = value;
                OnPropertyChanged(PropertyChangedEventCache.ClientUpdateInfos);
            }
        }
        public List<string> ServerUpdateInfos
        {
            get => _ServerUpdateInfos;
            set
            {
                if (Equals(ServerUpdateInfos, value)) return;
                _ServerUpdateInfos = value;
                OnPropertyChanged(PropertyChangedEventCache.ServerUpdateInfos);
            }
        }
        public string VersionHead
        {
            get => _versionHead;
            set
            {
                if (string.Equals(_versionHead, value, StringComparison.Ordinal)) return;
                _versionHead = value;
                OnPropertyChanged(PropertyChangedEventCache.VersionHead);
            }
        }
        public AppVersionModel VersionModel
        {
            get => _versionModel;
            set
            {
                if (Equals(_versionModel, value)) return;
                _versionModel = value;
                OnPropertyChanged(PropertyChangedEventCache.VersionModel);
            }
        }
        public string SvrVersionHead
        {
            get => _svrVersionHead;
            set
            {
                if (string.Equals(_svrVersionHead, value, StringComparison.Ordinal)) return;
                _svrVersionHead = value;
                OnPropertyChanged(PropertyChangedEventCache.SvrVersionHead);
            }
        }
        public AppVersionModel SvrVersionModel
        {
            get => _svrVersionModel;
            set
            {
                if (Equals(_svrVersionModel, value)) return;
                _svrVersionModel = value;
                OnPropertyChanged(PropertyChangedEventCache.SvrVersionModel);
            }
        }

        /// <summary>
        /// OnShowResult raises OnShowResultEvent before PropertyChanged, and only on a change, so
        /// setting true while already true notifies nobody again.
        /// </summary>
        public bool ShowResult
        {
            get => _showResult;
            set
            {
                if (_showResult == value)
                    return;
                _showResult = value;
                OnShowResult();
                OnPropertyChanged(PropertyChangedEventCache.ShowResult);
            }
        }
        public event EventHandler OnShowResultEvent;
        public event EventHandler OnUpgradeInfoGetEvent;

        /// <summary>
        /// Created up front so code that writes IsSuccess, Message and CanCellExe on it never meets
        /// null; those member writes do not pass through this setter.
        /// </summary>
        private UpdateResultModel _resultModel = new UpdateResultModel();
        public UpdateResultModel ResultModel
        {
            get => _resultModel;
            set
            {
                if (Equals(_resultModel, value))
                    return;
                _resultModel = value;
                // StartCallExeCmd is announced too, so bindings re-read that command when the
                // result model is replaced.
                OnPropertyChanged(PropertyChangedEventCache.StartCallExeCmd);
                OnPropertyChanged(PropertyChangedEventCache.ResultModel);
            }
        }

        private bool _gettingVersion;
        /// <summary>
        /// True while the background version check runs; the continuation clears it whether the
        /// check failed or not.
        /// </summary>
        public bool GettingVersion
        {
            get => _gettingVersion;
            set
            {
                if (_gettingVersion == value)
                    return;
                _gettingVersion = value;
                OnPropertyChanged(PropertyChangedEventCache.GettingVersion);
            }
        }

        private string _statusMsg;
        public string StatusMsg
        {
            get => _statusMsg;
            set
            {
                if (string.Equals(_statusMsg, value, StringComparison.Ordinal))
                    return;
                _statusMsg = value;
                OnPropertyChanged(PropertyChangedEventCache.StatusMsg);
            }
        }

        private int _progressValue;
        public int ProgressValue
        {
            get => _progressValue;
            set
            {
                if (_progressValue == value)
                    return;
                _progressValue = value;
                OnPropertyChanged(PropertyChangedEventCache.ProgressValue);
            }
        }

        private bool _isStart;
        public bool IsStart
        {
            get => _isStart;
            set
            {
                if (_isStart == value)
                    return;
                _isStart = value;
                OnPropertyChanged(PropertyChangedEventCache.IsStart);
            }
        }

        /// <summary>
        /// Stays true until the install phase begins after the reset-event wait.
        /// </summary>
        private bool _canStop = true;
        public bool CanStop
        {
            get => _canStop;
            set
            {
                if (_canStop == value)
                    return;
                _canStop = value;
                OnPropertyChanged(PropertyChangedEventCache.CanStop);
            }
        }
        
        private bool _isUpdateSvr;
        public bool IsUpdateSvr
        {
            get => _isUpdateSvr;
            set
            {
                if (_isUpdateSvr == value)
                    return;
                _isUpdateSvr = value;
                // IsShowSlicer and UpdateCount are computed from both flags, so each flag change
                // also announces them.
                OnPropertyChanged(PropertyChangedEventCache.IsShowSlicer);
                OnPropertyChanged(PropertyChangedEventCache.UpdateCount);
                OnPropertyChanged(PropertyChangedEventCache.IsUpdateSvr);
            }
        }
        private bool _isUpdateClient;
        public bool IsUpdateClient
        {
            get => _isUpdateClient;
            set
            {
                if (_isUpdateClient == value)
                    return;
                _isUpdateClient = value;
                OnPropertyChanged(PropertyChangedEventCache.IsShowSlicer);
                OnPropertyChanged(PropertyChangedEventCache.UpdateCount);
                OnPropertyChanged(PropertyChangedEventCache.IsUpdateClient);
            }
        }

        /// <summary>
        /// Filled by GetVersionInfo with the file names of runtime installers to install;
        /// StartDownloadCmd downloads each from "Other\" on the server and runs it before any
        /// package is copied.
        /// </summary>
        private List<string> _vcRuntime = new List<string>();
        public List<string> VcRuntime
        {
            get => _vcRuntime;
            set
            {
                if (Equals(VcRuntime, value))
                    return;
                _vcRuntime = value;
                OnPropertyChanged(PropertyChangedEventCache.VcRuntime);
            }
        }

        public bool IsShowSlicer => IsUpdateSvr && IsUpdateClient;
        /// <summary>
        /// Example: both flags true gives 2, only the server flag gives 1.
        /// </summary>
        public int UpdateCount
        {
            get
            {
                var count = 0;
                if (IsUpdateSvr) count++;
                if (IsUpdateClient) count++;
                return count;
            }
        }


        public MainWindowViewModel()
        {
            // Starts the background check right away; the constructor returns before it ends, and
            // its continuation may run the download command on its own.
            GetVersionInfo();
        }

        /// <summary>
        /// Each read of this property builds a new RelayCommand. Work runs in two phases:
        /// preparation (download, backup, unzip), whose failure reports PreparationFail, and
        /// installation on a worker thread, whose failure reports UpdateFail.
        /// </summary>
        public ICommand StartDownloadCmd => new RelayCommand(async () =>
        {
            IsStart = true;
            try
            {
                // Item1 is the server path sent as fileUrl, Item2 the local file name inside
                // UpdateCatalog; runtimes come first, then the server package, then the client
                // package.
                var files = new List<Tuple<string, string>>();
                foreach (var vc in VcRuntime)
                {
                    files.Add(new Tuple<string, string>("Other\\" + vc, vc));
                }
                if (SvrVersionModel != null)
                {
                    files.Add(new Tuple<string, string>(SvrVersionModel.FileUrl, SvrVersionModel.FileName));
                }
                if (VersionModel != null)
                {
                    files.Add(new Tuple<string, string>(VersionModel.FileUrl, VersionModel.FileName));
                }

                var result = await DownloadFilesAsync(files);
                if (!result)
                    return;

                if (VersionModel != null || SvrVersionModel != null)
                {
                    StatusMsg = Resource.BackupFile + "...";
                    // Backup has to finish before anything is unzipped or copied, because the
                    // install phase restores failed copies from BackupCatalog\BTSClient and
                    // BackupCatalog\BTSServer.
                    if (!await BackupFileAsync(VersionModel, SvrVersionModel))
                    {
                        throw new Exception("备份原文件失败");
                    }
                    StatusMsg = Resource.Unzipping + "...";
                    foreach (var file in files)
                    {
                        // Runtime installers are run later as executables, not unzipped; every
                        // other entry is a zip extracted under UnZipCatalog, where the install
                        // phase looks for it by file name without extension.
                        if (VcRuntime.Contains(file.Item2)) continue;
                        var zipFile = GetPathInCatalog(GlobalCache.UpdateCatalog, file.Item2);
                        FileHelper.Instance.UseCmdUnZip7z(zipFile, GlobalCache.UnZipCatalog);
                    }
                }
            }
            catch (Exception e)
            {
                // A preparation failure deletes the temporary download and unzip folders and
                // leaves the installed files untouched.
                ResultModel.IsSuccess = false;
                ResultModel.Message = Resource.PreparationFail;
                Log.Error("升级准备失败", e);
                ShowResult = true;
                DeleteTempCatalog();
                return;
            }
            {
                // Client processes are ended before any file under ClientRootDir is overwritten.
                CloseBTSClientExe();
                // Blocks while StopUpdate has its question open; CanStop turns false only after
                // this wait, as installation begins.
                _resetEvent.WaitOne();
                CanStop = false;
                await Task.Run(() =>
                {
                    try
                    {
                        // Each installer runs through a hidden cmd.exe. It switches to the drive
                        // named by the first character of UpdateCatalog, changes into that folder,
                        // runs the installer quietly with no restart and waits, then exits.
                        // Example: UpdateCatalog "X:\Temp\Upd" writes "X:" and "cd X:\Temp\Upd".
                        foreach (var vc in VcRuntime)
                        {
                            StatusMsg = Resource.Installing + " " + vc;
                            Process p = new Process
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
                            p.Start();
                            var driveChar = GlobalCache.UpdateCatalog.First();
                            p.StandardInput.WriteLine($"{driveChar}:");
                            p.StandardInput.WriteLine("cd " + GlobalCache.UpdateCatalog);
                            p.StandardInput.WriteLine("start /wait " + vc + " /q /norestart &exit");
                            p.StandardInput.AutoFlush = true;
                            // "&exit" follows start /wait, so cmd ends only after the installer
                            // has finished, and the next runtime starts after that.
                            p.WaitForExit();
                            p.Close();
                        }

                        if (VersionModel != null)
                        {
                            StatusMsg = Resource.Updateing + " " + Resource.Client + "...";
                            // The unzipped folder is <UnZipCatalog>\<package name without
                            // extension>, matching where the 7z step extracted it.
                            var zipFileName = Path.GetFileNameWithoutExtension(VersionModel.FileName);
                            var unzipCatalog = Path.Combine(GlobalCache.UnZipCatalog, zipFileName);
                            var clientPath = GlobalCache.ClientRootDir;
                            // "Updater" is passed in the list argument; the backup step likewise
                            // leaves that folder out of the client backup.
                            var copyResult = FileHelper.Instance.CopyDirectory(unzipCatalog, clientPath,
                                new List<string> {"Updater"});
                            // A failed copy restores the backup, and an exception is thrown either
                            // way so the outer catch reports UpdateFail; when the restore also
                            // fails, CanCellExe is set false first.
                            if (!copyResult)
                            {
                                var backupCatalog = Path.Combine(GlobalCache.BackupCatalog, "BTSClient");
                                var recoverResult = FileHelper.Instance.RecoverDirectory(backupCatalog, clientPath);
                                if (recoverResult)
                                {
                                    throw new Exception("BTSClient替换新文件失败，已恢复到原有版本");
                                }
                                ResultModel.CanCellExe = false;
                                throw new Exception("BTSClient恢复备份版本失败，请尝试手动恢复");
                            }
                        }
                        // The service is uninstalled before its files are replaced and installed
                        // again afterwards. Each failure path restores the backup and, if that
                        // worked, installs the old service again before throwing.
                        if (SvrVersionModel != null)
                        {
                            StatusMsg = Resource.Updateing + " " + Resource.Server + "...";
                            var uninResult = OperateBTSService(false);
                            if (!uninResult)
                            {
                                throw new Exception("卸载BTSServer服务失败");
                            }
                            var zipFileName = Path.GetFileNameWithoutExtension(SvrVersionModel.FileName);
                            var unzipCatalog = Path.Combine(GlobalCache.UnZipCatalog, zipFileName);
                            var btsServerPath = GlobalCache.BTSServerInfo.RootDir;
                            var copyResult =  FileHelper.Instance.CopyDirectory(unzipCatalog, btsServerPath,null);
                            if (!copyResult)
                            {
                                var backupCatalog = Path.Combine(GlobalCache.BackupCatalog, "BTSServer");
                                var recoverResult = FileHelper.Instance.RecoverDirectory(backupCatalog, btsServerPath);
                                if (recoverResult)
                                {
                                    OperateBTSService(true);
                                    throw new Exception("BTSServer替换新文件失败，已恢复到原有版本");
                                }
                                else
                                {
                                    throw new Exception("BTSServer恢复备份版本失败，请尝试手动恢复");
                                }
                            }
                            // An install failure after a successful copy rolls the new files back
                            // too, so a successful restore leaves the server on its previous
                            // version.
                            var instResult = OperateBTSService(true);
                            if (!instResult)
                            {
                                var backupCatalog = Path.Combine(GlobalCache.BackupCatalog, "BTSServer");
                                var recoerRetult = FileHelper.Instance.RecoverDirectory(backupCatalog, btsServerPath);
                                if (recoerRetult)
                                {
                                    OperateBTSService(true);
                                    throw new Exception("安装BTSServer服务失败，已恢复到原有版本");
                                }
                                throw new Exception("BTSServer恢复备份版本失败，请尝试手动恢复");
                            }
                        }

                        // With no CallExe configured, CanCellExe is cleared. Otherwise .ndc and
                        // .ndax are associated with BTSDA.exe in the same folder as CallExe.
                        if (string.IsNullOrWhiteSpace(GlobalCache.CallExe))
                        {
                            ResultModel.CanCellExe = false;
                        }
                        else
                        {
                            var btsDaEx = Path.GetDirectoryName(GlobalCache.CallExe) + "//BTSDA.exe";
                            SetBTSDAExReg(btsDaEx, ".ndc");
                            SetBTSDAExReg(btsDaEx, ".ndax");
                        }

                        // Success is set from the worker thread, so OnShowResultEvent is raised on
                        // that thread as well.
                        ResultModel.IsSuccess = true;
                        ResultModel.Message = "";
                        ShowResult = true;
                        Log.Info("升级完成：BTSClient-" + VersionModel?.Version + "   BTSServer-" + SvrVersionModel?.Version
                                 + "    VcRuntime-" + string.Join(",", VcRuntime));
                    }
                    catch (Exception e)
                    {
                        ResultModel.IsSuccess = false;
                        ResultModel.Message = Resource.UpdateFail;
                        Log.Error("更新文件异常", e);
                        ShowResult = true;
                    }
                    finally
                    {
                        // Runs after success or failure, so downloaded packages and extracted
                        // files are removed in both cases.
                        DeleteTempCatalog();
                    }
                });
            }
        });

        /// <summary>
        /// StopUpdate ends the whole process if the user confirms.
        /// </summary>
        public ICommand StopUpdateCmd => new RelayCommand(() => { StopUpdate(); });

        /// <summary>
        /// Only the parameter "Start" launches CallExe, with "Updated" or "NotUpdated" according to
        /// ResultModel.IsSuccess; any other value just exits. In every case the application is shut
        /// down and the process killed.
        /// </summary>
        public ICommand StartCallExeCmd => new RelayCommand<string>(param =>
        {
            if (param.Equals("Start"))
            {
                if (ResultModel.IsSuccess)
                {
                    ProcessHelper.StartCallExe("Updated");
                }
                else
                {
                    ProcessHelper.StartCallExe("NotUpdated");
                }
            }

            Application.Current.Shutdown();
            Process.GetCurrentProcess().Kill();
        });

        /// <summary>
        /// All checks run in one background task. The flags clientIsNewest and svrIsNewest are
        /// captured by both the task and its continuation, which decides whether to show a result
        /// or start downloading.
        /// </summary>
        void GetVersionInfo()
        {
            GettingVersion = true;
            bool clientIsNewest = false, svrIsNewest = false;
            Task.Run(() =>
            {
                // IntPtr.Size is 4 in a 32-bit process, where only the x86 runtime is checked
                // under the process's own registry view. A 64-bit process checks both the x64 and
                // x86 entries under WOW6432Node. The minimum is 14.28 in every case.
                if (IntPtr.Size == 4)
                {
                    var v = CheckVcVersion(14, 28);
                    if (!v)
                    {
                        VcRuntime.Add("VC_redist.x86.exe");
                    }
                }
                else
                {
                    var v = CheckVcVersionByX64Sys(14, 28, "X64");
                    if (!v)
                    {
                        VcRuntime.Add("VC_redist.x64.exe");
                    }
                    v = CheckVcVersionByX64Sys(14, 28, "X86");
                    if (!v)
                    {
                        VcRuntime.Add("VC_redist.x86.exe");
                    }
                }

                // The server side is handled only when BTSServerInfo exists, and IsUpdateSvr is
                // set before the query so the continuation knows a server check was attempted.
                if (GlobalCache.BTSServerInfo != null)
                {
                    IsUpdateSvr = true;
                    _ = Enum.TryParse(GlobalCache.AppType, out AppVersionType appType);
                    var type = AppVersionType.None;
                    // ServiceType decides the enum sent to the version service and the label
                    // prefix. Any value other than "BTSServer-8.0" gets the 7.6 label, while
                    // unknown types are queried as None.
                    if (GlobalCache.BTSServerInfo.ServiceType == "BTSServer-7.6")
                        type = AppVersionType.BTSServer76;
                    else if (GlobalCache.BTSServerInfo.ServiceType == "BTSServer-8.0")
                        type = AppVersionType.BTSServer80;
                    var appName = type == AppVersionType.BTSServer80 ? "BTSServer8.0.0" : "BTSServer7.6.0";
                    ServerCurrentVersion =
                        $"{appName}_{GlobalCache.BTSServerInfo.VersionDate.Replace(".", "")}";
                    // ParseExact throws when VersionDate is not "yyyy.MM.dd"; that faults the
                    // task, skips the client check, and makes the continuation report
                    // GetUpdateInfoFail.
                    var currVerDate = DateTime.ParseExact(GlobalCache.BTSServerInfo.VersionDate, "yyyy.MM.dd", null);
                    var response = GetNewestVersion(currVerDate, type);
                    // Code 200 together with Success means the service answered; a null Response
                    // then means the installed server is newest.
                    if (response.Code == 200 && response.Success)
                    {
                        SvrVersionModel = response.Response;
                        if (SvrVersionModel == null)
                        {
                            SvrVersionHead = Resource.NoUpdateRequired;
                            svrIsNewest = true;
                            SvrVersionModel = null;
                        }
                        else
                        {
                            ServerNewVersion = SvrVersionModel.Version;
                            // The zh-cn and zh-tw languages use UpdateInfo; every other language
                            // uses UpdateInfoEn.
                            if (GlobalCache.Language == "zh-cn" || GlobalCache.Language == "zh-tw")
                            {
                                SvrUpdateInfo = SvrVersionModel.UpdateInfo;
                            }
                            else
                            {
                                SvrUpdateInfo = SvrVersionModel.UpdateInfoEn;
                            }

                            // Example: "【BTSServer A】\r\nfix1\r\n【BTSServer B】\r\nfix2" becomes
                            // parts "【BTSServer A】", " fix1", " 【BTSServer B】", " fix2" once each
                            // '\n' is a space and the text is split on '\r'. After trimming, the
                            // list is header A, fix1, " ", header B, fix2.
                            var updates = SvrUpdateInfo.Replace('\n', ' ').TrimEnd('\r').Split('\r');
                            List<string> list = new List<string>();
                            foreach (var update in updates)
                            {
                                var vr = update.Trim().Trim('\r');
                                if (string.IsNullOrEmpty(vr)) continue;
                                if (vr.Contains("【BTS_Server_") || vr.Contains("【BTSServer"))
                                {
                                    // A blank entry separates version headers but is not placed
                                    // before the first one.
                                    if (list.Count > 0)
                                    {
                                        list.Add(" ");
                                    }
                                }
                                list.Add(vr);
                            }
                            ServerUpdateInfos = list;
                        }
                    }
                    else
                    {
                        // Msg from the service, or the exception message from GetNewestVersion, is
                        // kept as the header and later used as the failure message.
                        SvrVersionHead = response.Msg;
                        Log.Error($"获取服务端最新版本失败：{SvrVersionHead}");
                    }
                }
                // The client side runs when AppType is set. A name that does not parse leaves
                // appType at the enum's default, and only BTSClient81 changes the label away from
                // 8.0.0.
                if (!String.IsNullOrEmpty(GlobalCache.AppType))
                {
                    IsUpdateClient = true;
                    _ = Enum.TryParse(GlobalCache.AppType, out AppVersionType appType);
                    var appName = "BTSClient8.0.0_";
                    if (appType == AppVersionType.BTSClient81)
                        appName = "BTSClient8.1.0_";
                    ClientCurrentVersion = $"{appName}{GlobalCache.CurrVersionDate.Replace(".", "")}";
                    var currVerDate = DateTime.ParseExact(GlobalCache.CurrVersionDate, "yyyy.MM.dd", null);
                    var response = GetNewestVersion(currVerDate, appType);
                    if (response.Code == 200 && response.Success)
                    {
                        VersionModel = response.Response;
                        if (VersionModel == null)
                        {
                            VersionHead = Resource.NoUpdateRequired;
                            clientIsNewest = true;
                            VersionModel = null;
                            // Ends the background task early; the client check is last, so nothing
                            // else is skipped, and the continuation still runs.
                            return;
                        }

                        ClientNewVersion = VersionModel.Version;
                        if (GlobalCache.Language == "zh-cn" || GlobalCache.Language == "zh-tw")
                        {
                            ClientUpdateInfo = VersionModel.UpdateInfo;
                        }
                        else
                        {
                            ClientUpdateInfo = VersionModel.UpdateInfoEn;
                        }

                        // Same splitting as the server notes, with "【BTS_Client_" or "【BTSClient"
                        // marking version headers.
                        var updates = ClientUpdateInfo.Replace('\n', ' ').TrimEnd('\r').Split('\r');
                        List<string> list = new List<string>();
                        foreach (var update in updates)
                        {
                            var vr = update.Trim().Trim('\r');
                            if (string.IsNullOrEmpty(vr)) continue;
                            if (vr.Contains("【BTS_Client_") || vr.Contains("【BTSClient"))
                            {
                                if (list.Count > 0)
                                {
                                    list.Add(" ");
                                }
                            }
                            list.Add(vr);
                        }
                        ClientUpdateInfos = list;
                    }
                    else
                    {
                        VersionHead = response.Msg;
                        Log.Error($"获取客户端最新版本失败：{VersionHead}");
                    }
                }
            }).ContinueWith(s =>
            {
                // Raised first, whether the check failed or not, and then GettingVersion is
                // cleared.
                OnUpgradeInfoGetEvent?.Invoke(this, null);
                GettingVersion = false;
                if (s.IsFaulted)
                {
                    Log.Error("获取更新信息失败", s.Exception);
                    ResultModel.IsSuccess = false;
                    ResultModel.Message = Resource.GetUpdateInfoFail;
                    ShowResult = true;
                }
                else
                {
                    // Missing runtimes force the download even when both packages are current; in
                    // that case only runtimes are fetched and installed.
                    if (VcRuntime.Any())
                    {
                        StartDownloadCmd.Execute(null);
                        return;
                    }
                    // With both sides checked: success when both are current, and failure with
                    // both headers when neither returned a package; otherwise the existing package
                    // is downloaded. Example: client current and server request failed leaves both
                    // models null, so the failure branch shows NoUpdateRequired and the server
                    // error.
                    if (IsUpdateSvr && IsUpdateClient)
                    {
                        if (clientIsNewest && svrIsNewest)
                        {
                            ResultModel.IsSuccess = true;
                            ResultModel.Message = Resource.NoUpdateRequired;
                            ShowResult = true;
                            return;
                        }
                        if (SvrVersionModel == null && VersionModel == null)
                        {
                            ResultModel.IsSuccess = false;
                            ResultModel.Message = $"{VersionHead}\r\n{SvrVersionHead}";
                            ShowResult = true;
                            return;
                        }
                    }
                    else
                    {
                        // With one side checked the other flag stays false, so either flag being
                        // true means the checked side is current.
                        if (clientIsNewest || svrIsNewest)
                        {
                            ResultModel.IsSuccess = true;
                            ResultModel.Message = Resource.NoUpdateRequired;
                            ShowResult = true;
                            return;
                        }
                        if (IsUpdateClient && !clientIsNewest && VersionModel == null)
                        {
                            ResultModel.IsSuccess = false;
                            ResultModel.Message = VersionHead ?? "";
                            ShowResult = true;
                            return;
                        }
                        if (IsUpdateSvr && !svrIsNewest && SvrVersionModel == null)
                        {
                            ResultModel.IsSuccess = false;
                            ResultModel.Message = SvrVersionHead ?? "";
                            ShowResult = true;
                            return;
                        }
                    }
                    // Every remaining case starts the download for whichever models are set.
                    StartDownloadCmd.Execute(null);
                }
            });
        }

        /// <summary>
        /// The query carries the date in DateTime's default string form and the enum name. An empty
        /// reply or any exception, network or JSON alike, becomes Code 999 with Success false and
        /// the exception text in Msg, so callers need only the Code and Success check.
        /// </summary>
        ResultModel<AppVersionModel> GetNewestVersion(DateTime verDate, AppVersionType type)
        {
            var url = $"{GlobalCache.AppVersionUrl}?currVerDate={verDate}&type={type}";
            try
            {
                string s = HttpHelper.HttpRequest(url);
                if (string.IsNullOrWhiteSpace(s))
                    throw new Exception("获取更新版本信息返回为空");
                return JsonConvert.DeserializeObject<ResultModel<AppVersionModel>>(s);
            }
            catch (Exception ex)
            {
                return new ResultModel<AppVersionModel>()
                {
                    Code = 999,
                    Msg = ex.Message,
                    Success = false
                };
            }
        }
        private string _ClientUpdateInfo;
        public string ClientUpdateInfo
        {
            get => _ClientUpdateInfo;
            set
            {
                if (string.Equals(_ClientUpdateInfo, value, StringComparison.Ordinal)) return;
                _ClientUpdateInfo = value;
                OnPropertyChanged(PropertyChangedEventCache.ClientUpdateInfo);
            }
        }
        private string _SvrUpdateInfo;
        public string SvrUpdateInfo
        {
            get => _SvrUpdateInfo;
            set
            {
                if (string.Equals(_SvrUpdateInfo, value, StringComparison.Ordinal)) return;
                _SvrUpdateInfo = value;
                OnPropertyChanged(PropertyChangedEventCache.SvrUpdateInfo);
            }
        }

        /// <summary>
        /// 异步下载更新文件
        /// </summary>
        async Task<bool> DownloadFilesAsync(List<Tuple<string, string>> files)
        {
            // Shared by the loop and both handlers, so progress and received data are tied to the
            // file being fetched; files are fetched one after another, so only one is in flight.
            Tuple<string, string> currFile = null;
            var client = new WebClient();
            client.DownloadProgressChanged += (sender, e) =>
            {
                DownloadProcess(currFile.Item2, e.BytesReceived, e.TotalBytesToReceive);
            };

            // A failed download writes nothing here; the error instead comes out of the awaited
            // DownloadDataTaskAsync.
            client.DownloadDataCompleted += (sender, e) =>
            {
                if (e.Error != null)
                {
                    return;
                }

                var di = new DirectoryInfo(GlobalCache.UpdateCatalog);
                if (!di.Exists)
                {
                    di.Create();
                }
                // The file is written to UpdateCatalog under Item2, checked again to lie inside
                // that folder.
                var fileName = GetPathInCatalog(GlobalCache.UpdateCatalog, currFile.Item2);
                
                var data = e.Result;
                BinaryWriter binaryWriter = new BinaryWriter(new FileStream(fileName, FileMode.OpenOrCreate));
                binaryWriter.Write(data);
                binaryWriter.Flush();
                binaryWriter.Close();
            };

            ProgressValue = 0;

            try
            {
                await Task.Run(async () =>
                {
                    foreach (var file in files)
                    {
                        // The result is discarded: the call only throws InvalidOperationException
                        // for a name that resolves outside UpdateCatalog, which stops the loop
                        // before that file is requested.
                        GetPathInCatalog(GlobalCache.UpdateCatalog, file.Item2);
                        currFile = file;
                        // Each file is requested from GlobalCache.DownloadUrl with its server path
                        // as the fileUrl query value.
                        var url = GlobalCache.DownloadUrl + "?fileUrl=" + file.Item1;
                        Log.Info("DownloadData url:"+url);
                        await client.DownloadDataTaskAsync(new Uri(url));
                    }
                });
                return true;
            }
            catch (Exception e)
            {
                // Rethrows the inner exception when there is one, so the catch in StartDownloadCmd
                // logs the underlying cause.
                throw e.InnerException ?? e;
            }
        }
        /// <summary>
        /// 获取目录下文件的完整路径，文件须位于该目录内
        /// </summary>
        private static string GetPathInCatalog(string catalog, string fileName)
        {
            // Example: catalog "C:\Upd" and "a.zip" give base "C:\Upd\" and "C:\Upd\a.zip", which
            // passes, while "..\a.zip" resolves to "C:\a.zip" and throws. The appended separator
            // keeps a sibling such as "C:\Upd2\a.zip" from matching. An empty catalog resolves
            // against the current directory.
            var baseDir = Path.GetFullPath(string.IsNullOrEmpty(catalog) ? "." : catalog)
                              .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                          + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(Path.Combine(catalog ?? "", fileName));
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("文件名无效：" + fileName);
            }
            return fullPath;
        }
        /// <summary>
        /// 备份原始文件
        /// </summary>
        async Task<bool> BackupFileAsync(AppVersionModel client, AppVersionModel svr)
        {
            // Runs off the UI thread and returns false at the first failed backup, which
            // StartDownloadCmd turns into a preparation failure.
            return await Task.Run(() =>
            {
                if (client != null)
                {
                    // The listed folders are skipped at every depth, because GetAllFile passes the
                    // same list to each recursive call.
                    var clientFiles = GetAllFile(GlobalCache.ClientRootDir, 
                        new List<string> { "LogData", "Updater", "StepManager", "Data", "NdaData", "Liunx" });
                    var backupClientDir = Path.Combine(GlobalCache.BackupCatalog, "BTSClient");
                    var clientResult = FileHelper.Instance.BackupFile(clientFiles, GlobalCache.ClientRootDir, backupClientDir);
                    if (!clientResult)
                    {
                        return false;
                    }

                }
                if (svr != null)
                {
                    // "*" limits the server backup to files directly in RootDir; its subfolders
                    // are not collected.
                    var svrFiles = GetAllFile(GlobalCache.BTSServerInfo.RootDir, new List<string> { "*" });
                    var backupSvrDir = Path.Combine(GlobalCache.BackupCatalog, "BTSServer");
                    var svrResult = FileHelper.Instance.BackupFile(svrFiles, GlobalCache.BTSServerInfo.RootDir, backupSvrDir);
                    if (!svrResult) { return false; }
                }
                return true;

            });
        }

        /// <summary>
        /// 展示下载进度
        /// </summary>
        /// <param name="fileName">当前文件名称</param>
        /// <param name="current">当前下载量</param>
        /// <param name="total">总下载量</param>
        void DownloadProcess(string fileName, long current, long total)
        {

            // Example: 512 of 2048 bytes gives 25, shown as "<Downloading> a.zip...25%".
            ProgressValue = (int)((current * 100f) / total);
            StatusMsg=$"{Resource.Downloading} {fileName}...{ProgressValue}%";
        }

        /// <summary>
        /// 获取路径下所有文件
        /// </summary>
        /// <param name="path">文件夹路径</param>
        /// <param name="excludes">排除文件夹:值为"*"时，表示不递归查询文件夹里的文件夹</param>
        List<FileInfo> GetAllFile(string path, List<string> excludes)
        {
            // Only the first exclusion is tested for "*"; otherwise subfolders whose names exactly
            // match an entry are dropped. An error on a folder is logged and the files gathered so
            // far are returned, so an unreadable subtree only contributes fewer files.
            var result = new List<FileInfo>();
            try
            {
                DirectoryInfo theFolder = new DirectoryInfo(path);
                List<DirectoryInfo> childFolders = theFolder.GetDirectories().ToList();
                FileInfo[] childFile = theFolder.GetFiles();
                if (excludes.Any())
                {

                    if (excludes.First() == "*")
                    {
                        childFolders.Clear();
                    }
                    else
                    {
                        childFolders.RemoveAll(d => excludes.Contains(d.Name));
                    }
                }
                if ((childFile.Length > 0) || childFolders.Any())//文件夹下存在文件或者文件夹
                {
                    result.AddRange(childFile.ToList());
                    foreach (DirectoryInfo nextFolder in childFolders)
                    {
                        result.AddRange(GetAllFile(nextFolder.FullName, excludes));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("获取文件夹文件出现异常:" + ex.Message);
            }
            return result;
        }

        void DeleteTempCatalog()
        {
            // Deletes recursively; it is called after a preparation failure and after every
            // install attempt.
            if (Directory.Exists(GlobalCache.UpdateCatalog))
            {
                Directory.Delete(GlobalCache.UpdateCatalog, true);
            }
            if (Directory.Exists(GlobalCache.UnZipCatalog))
            {
                Directory.Delete(GlobalCache.UnZipCatalog, true);
            }
        }

        /// <summary>
        /// Runs InstallBTS.exe for 7.6 services and BtsServerNT.exe otherwise, with "-i" to install
        /// or "-u" to uninstall. Success means exit code 0; a failed start or any exception is
        /// logged and returns false.
        /// </summary>
        private bool OperateBTSService(bool isInstall)
        {
            try
            {
                var fileName = GlobalCache.BTSServerInfo.ServiceType == "BTSServer-7.6" ? "InstallBTS.exe" : "BtsServerNT.exe";
                var btsServer = Path.Combine(GlobalCache.BTSServerInfo.RootDir, fileName);
                ProcessStartInfo info = new ProcessStartInfo()
                {
                    FileName = btsServer,
                    CreateNoWindow = true,
                    UseShellExecute = false,
                };
                if (isInstall)
                {
                    info.Arguments = "-i";
                }
                else
                {
                    info.Arguments = "-u";
                    // VirtualMiddleBgs is ended before the service is uninstalled.
                    ProcessHelper.KillProcess("VirtualMiddleBgs");
                }

                var process = Process.Start(info);
                process.WaitForExit();
                return process.ExitCode == 0;
            }
            catch (Exception e)
            {
                var p = isInstall ? "安装" : "卸载";
                Log.Error($"{p}BTSServer服务异常", e);
                return false;
            }
        }

        /// <summary>
        /// Ends the client-side processes by name before the install phase overwrites
        /// ClientRootDir.
        /// </summary>
        void CloseBTSClientExe()
        {
            ProcessHelper.KillProcess("BTS");
            ProcessHelper.KillProcess("BTSCali");
            ProcessHelper.KillProcess("BTSDA");
            ProcessHelper.KillProcess("BTSDAEx");
            ProcessHelper.KillProcess("BTSDAExport");
            ProcessHelper.KillProcess("BuildTest");
            ProcessHelper.KillProcess("DownloadLog");
            ProcessHelper.KillProcess("RestoreStatus");
        }

        /// <summary>
        /// Reads Major and Minor of the x86 runtime entry and returns true when the installed
        /// major.minor is at least the given one. Example with 14, 28: 14.29 or 15.0 passes, 14.16
        /// fails, and a missing key counts as not installed.
        /// </summary>
        bool CheckVcVersion(int major, int minor)
        {
            var key = Registry.LocalMachine.OpenSubKey(
                $@"SOFTWARE\Microsoft\VisualStudio\{major}.0\VC\Runtimes\X86");
            if (key == null)
            {
                return false;
            }
            var _major = (int)key.GetValue("Major");
            var _minor = (int)key.GetValue("Minor");
            if (_major > major || (_major == major && _minor >= minor))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same comparison under WOW6432Node, with appType (X64 or X86) choosing the runtime entry.
        /// </summary>
        bool CheckVcVersionByX64Sys(int major, int minor, string appType)
        {
            var key = Registry.LocalMachine.OpenSubKey(
                $@"SOFTWARE\WOW6432Node\Microsoft\VisualStudio\{major}.0\VC\Runtimes\{appType}");
            if (key == null)
            {
                return false;
            }
            var _major = (int)key.GetValue("Major");
            var _minor = (int)key.GetValue("Minor");
            if (_major > major || (_major == major && _minor >= minor))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rewrites HKEY_CLASSES_ROOT so the extension key's default value is "BTSDA.exe" and
        /// BTSDA.exe\shell\open\command runs the given program with the opened file. Existing keys
        /// are deleted first, so earlier verbs do not remain. Example: D:\Bts\BTSDA.exe gives
        /// "D:\Bts\BTSDA.exe" "%1". Failures are logged and return false.
        /// </summary>
        bool SetBTSDAExReg(string strFileName, string strFileTypeName)
        {
            try
            {
                var _root = Registry.ClassesRoot.OpenSubKey("", true);
                if (_root.OpenSubKey(strFileTypeName) != null)
                    _root.DeleteSubKey(strFileTypeName, true);
                _root.CreateSubKey(strFileTypeName);
                _root.OpenSubKey(strFileTypeName, true).SetValue("", "BTSDA.exe");
                
                if (_root.OpenSubKey("BTSDA.exe", true) != null)
                    _root.DeleteSubKeyTree("BTSDA.exe");

                _root.CreateSubKey("BTSDA.exe");
                var _fileType = _root.OpenSubKey("BTSDA.exe", true);
                _fileType.CreateSubKey("shell");
                
                var _shell = _fileType.OpenSubKey("shell", true);
                _shell.CreateSubKey("open");
                var _open = _shell.OpenSubKey("open", true);
                _open.CreateSubKey("command");
                var _strCommand = _open.OpenSubKey("command", true);
                var _value = "\"" + strFileName + "\" \"%1\"";

                _strCommand.SetValue("", _value);
                return true;
            }
            catch (Exception e)
            {
                Log.Error($"设置打开方式失败：{strFileTypeName}", e);
                return false;
            }
        }

        private void OnShowResult()
        {
            OnShowResultEvent?.Invoke(this, null);
        }

        /// <summary>
        /// Clears the event before asking, so the install step cannot pass its WaitOne during the
        /// question. Yes ends the application at once, even mid-install; No sets the event again
        /// and returns false.
        /// </summary>
        public bool StopUpdate()
        {
            _resetEvent.Reset();
            var result = MessageBox.ShowQuestion(Resource.CancelTip, Resource.Tip, null, MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                Application.Current.Shutdown();
                Process.GetCurrentProcess().Kill();
                return true;
            }
            _resetEvent.Set();
            return false;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Callers pass cached PropertyChangedEventArgs from PropertyChangedEventCache rather than
        /// property names.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
