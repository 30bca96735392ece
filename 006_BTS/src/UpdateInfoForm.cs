using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common;
using SoftwareVersionUpdate;
using static Common.SysSet;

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
            Shown += async delegate { await QueryVersion(); };
        }

        private async Task QueryVersion()
        {
            string text = string.Empty;
            bool hasNew = false;
            await Task.Run(() =>
            {
                try
                {
                    SoftwareVersionUpdate.Models.UpdateRequestInfo info = new SoftwareVersionUpdate.Models.UpdateRequestInfo();
                    info.ServerHost = string.Format("{0}:{1}", UpdateConfig.Instance.ServerIp, UpdateConfig.Instance.Port);
                    bool bOk = UpdateProcess.GetNewClientVersionInfo(info, out var versionModel, out bool bIsNewest, out string strMsg);
                    hasNew = bOk && !bIsNewest && versionModel != null;
                    text = hasNew ? Newtonsoft.Json.JsonConvert.SerializeObject(versionModel, Newtonsoft.Json.Formatting.Indented) : strMsg;
                }
                catch (Exception ex)
                {
                    text = ex.Message;
                    LogFile.LogErr(string.Format("UpdateInfoForm {0}", ex));
                }
            });
            if (IsDisposed)
            {
                return;
            }
            _txtInfo.Text = text;
            _btnUpdate.Enabled = hasNew;
        }

        private void StartUpdater()
        {
            string exe = Path.Combine(Application.StartupPath, "BTSUpdater.exe");
            if (!File.Exists(exe))
            {
                MessageBox.Show(Common.Resource.Resource.FileNotExist + ": " + exe);
                return;
            }
            Process.Start(exe);
            Close();
        }
    }
}
