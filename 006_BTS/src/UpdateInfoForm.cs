using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using SoftwareVersionUpdate;
using static Common.SysSet;
using static Common.SystemSet;

namespace BTS
{
    /// <summary>
    /// 客户端升级: 打开时向升级服务器查新版本并显示; 有新版本时可启动升级程序 BTSUpdater.exe
    /// </summary>
    public class UpdateInfoForm : Form
    {
        private readonly SysConfigParam _sysConfig;
        private readonly TextBox _txtInfo = new TextBox();
        private readonly Button _btnUpdate = new Button();

        public UpdateInfoForm(SysConfigParam sysConfig)
        {
            _sysConfig = sysConfig;
            Text = Common.Resource.Resource.checkVersion;
            ClientSize = new System.Drawing.Size(480, 300);
            _txtInfo.Multiline = true;
            _txtInfo.ReadOnly = true;
            _txtInfo.ScrollBars = ScrollBars.Vertical;
            _txtInfo.SetBounds(12, 12, 456, 240);
            _txtInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _btnUpdate.Text = Common.Resource.Resource.foundNewVersion;
            _btnUpdate.SetBounds(300, 262, 168, 28);
            _btnUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnUpdate.Enabled = false;
            _btnUpdate.Click += delegate { StartUpdater(); };
            Controls.Add(_txtInfo);
            Controls.Add(_btnUpdate);
            // The query starts only once the form is shown. QueryVersion catches its own
            // exceptions, so this handler does not throw.
            Shown += async delegate { await QueryVersion(); };
        }

        /// <summary>
        /// 本客户端的版本请求: 升级服务器地址, 客户端类型(按启动模式与位数), 当前版本日期, 客户端路径与语言
        /// </summary>
        internal static SoftwareVersionUpdate.Models.UpdateRequestInfo ClientRequest(SysConfigParam sysConfig)
        {
            SoftwareVersionUpdate.Models.UpdateRequestInfo info = new SoftwareVersionUpdate.Models.UpdateRequestInfo();
            info.ServerHost = string.Format("{0}:{1}", UpdateConfig.Instance.ServerIp, UpdateConfig.Instance.Port);
            StartMode mode = sysConfig.sysSet.StartModee;
            if (Common.SystemSet.IsTelletia(mode))
            {
                info.AppType = AppVersionType.TELLETIA;
            }
            else if (Common.SystemSet.IsALDETOR(mode))
            {
                info.AppType = AppVersionType.ALDETOR;
            }
            else
            {
                // Telletia and ALDETOR modes win over bitness. Only the plain BTS client is told
                // apart by 64-bit.
                info.AppType = Environment.Is64BitProcess ? AppVersionType.BTS_X64 : AppVersionType.Bts;
            }
            // Throws FormatException unless BUILD_DATA is exactly in yyyy.MM.dd form. QueryVersion
            // catches this, but StartUpdater does not.
            info.CurrVersionDate = DateTime.ParseExact(AutoVersion.BUILD_DATA, "yyyy.MM.dd", CultureInfo.InvariantCulture);
            info.CallExe = Application.ExecutablePath;
            info.ClientRootDir = Application.StartupPath;
            info.ClientName = Path.GetFileNameWithoutExtension(info.CallExe);
            info.Language = sysConfig.Language;
            return info;
        }

        private async Task QueryVersion()
        {
            string text = string.Empty;
            bool hasNew = false;
            // The server call runs off the UI thread. text and hasNew are written there and read
            // only after the await returns.
            await Task.Run(() =>
            {
                try
                {
                    SoftwareVersionUpdate.Models.UpdateRequestInfo info = ClientRequest(_sysConfig);
                    bool bOk = UpdateProcess.GetNewClientVersionInfo(info, out var versionModel, out bool bIsNewest, out string strMsg);
                    // The button is enabled only when the call succeeded, the client is not
                    // newest, and a version model came back.
                    hasNew = bOk && !bIsNewest && versionModel != null;
                    if (hasNew)
                    {
                        // 新版本及其更新说明(中文界面用中文说明)
                        bool zh = _sysConfig.Language == SysConfigParam.Language_Tpye.Chinese || _sysConfig.Language == SysConfigParam.Language_Tpye.TraditionalChinese;
                        text = string.Format("{0} -> {1}\r\n\r\n{2}", Common.AppVersionModel.ClientVersion(info.AppType, info.CurrVersionDate), versionModel.Version,
                            ((zh ? versionModel.UpdateInfo : versionModel.UpdateInfoEn) ?? string.Empty).Replace("\r\n", "\n").Replace("\n", "\r\n"));
                    }
                    else
                    {
                        // When the call fails, strMsg carries the reason shown to the user.
                        text = bOk && bIsNewest ? Common.Resource.Resource.NoUpdateRequired : strMsg;
                    }
                }
                catch (Exception ex)
                {
                    text = ex.Message;
                    LogFile.LogErr(string.Format("UpdateInfoForm {0}", ex));
                }
            });
            // The form may be closed while the query runs. Touching its controls then would throw.
            if (IsDisposed)
            {
                return;
            }
            _txtInfo.Text = text;
            _btnUpdate.Enabled = hasNew;
        }

        /// <summary>
        /// 先从升级服务器更新 Updater 目录中的升级程序, 再以它读的六个参数启动它
        /// (类型、当前版本日期、升级服务器、本程序、BTSServer 服务名、语言), 升级完成后它重新打开本程序
        /// </summary>
        private void StartUpdater()
        {
            string exe = Path.Combine(Application.StartupPath, "Updater", "BTSUpdater.exe");
            // The updater is refreshed before the existence checks, so a missing exe may be
            // fetched here.
            UpdateProcess.UpdateBTSUpdater(UpdateConfig.Instance, exe, Application.StartupPath);
            if (!File.Exists(exe))
            {
                exe = Path.Combine(Application.StartupPath, "BTSUpdater.exe");
            }
            if (!File.Exists(exe))
            {
                MessageBox.Show(Common.Resource.Resource.FileNotExist + ": " + exe);
                return;
            }
            // The form closes after launch. The updater reopens the client when it is done.
            Process.Start(exe, UpdaterArguments(ClientRequest(_sysConfig)));
            Close();
        }

        /// <summary>
        /// BTSUpdater 的命令行: 它的类型名是 BTSClient32/BTSClient64, 语言为 zh-cn/en/zh-tw/ko/ja
        /// </summary>
        internal static string UpdaterArguments(SoftwareVersionUpdate.Models.UpdateRequestInfo info)
        {
            string lang;
            switch (info.Language)
            {
                case SysConfigParam.Language_Tpye.English: lang = "en"; break;
                case SysConfigParam.Language_Tpye.TraditionalChinese: lang = "zh-tw"; break;
                case SysConfigParam.Language_Tpye.Korean: lang = "ko"; break;
                case SysConfigParam.Language_Tpye.Japanese: lang = "ja"; break;
                // Simplified Chinese and any unlisted language both map to zh-cn.
                default: lang = "zh-cn"; break;
            }
            // Every type except BTS_X64, including Telletia and ALDETOR, is sent as BTSClient32.
            string type = info.AppType == AppVersionType.BTS_X64 ? "BTSClient64" : "BTSClient32";
            // Only the exe path is quoted, so the server host and the other fields must not
            // contain spaces.
            return string.Format("{0} {1:yyyy.MM.dd} {2} \"{3}\" BtsServer {4}", type, info.CurrVersionDate, info.ServerHost, info.CallExe, lang);
        }
    }
}
