using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Common;

namespace BTS.DownLoadFile
{
    /// <summary>
    /// 下载实验室(云平台)流程文件：用户输入文件地址(http/https/ftp 地址，或本机/共享目录中的文件路径)，
    /// 文件以原文件名保存到调用方给出的目录；下载成功时 DialogResult 为 OK，调用方再从该目录读取流程文件(*.xml)
    /// </summary>
    public partial class frmDownloadFile_Lab : Form
    {
        private readonly string _saveDir;
        private WebClient _webClient = null;
        private string _saveFile = string.Empty;

        public frmDownloadFile_Lab(string strSaveDir)
        {
            InitializeComponent();
            _saveDir = strSaveDir;
            labelSaveDir.Text = "保存到: " + strSaveDir;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            string strAddress = textBoxAddress.Text.Trim();
            if (string.IsNullOrEmpty(strAddress))
            {
                labelStatus.Text = "请输入流程文件地址";
                return;
            }
            try
            {
                Directory.CreateDirectory(_saveDir);
                Uri uri;
                // Only an absolute, non-file URI is downloaded. A drive or UNC path parses as a
                // file URI, and a relative path fails to parse, so both are copied instead.
                bool bWeb = Uri.TryCreate(strAddress, UriKind.Absolute, out uri) && !uri.IsFile;
                string strName = Path.GetFileName(bWeb ? Uri.UnescapeDataString(uri.AbsolutePath) : strAddress);
                // A URL that ends in "/" gives no file name.
                if (string.IsNullOrWhiteSpace(strName))
                {
                    labelStatus.Text = "地址中没有文件名";
                    return;
                }
                _saveFile = Path.Combine(_saveDir, strName);
                if (!bWeb)
                {
                    // A file URI is copied from its LocalPath, and an existing file with the same
                    // name is overwritten.
                    File.Copy(uri != null && uri.IsFile ? uri.LocalPath : strAddress, _saveFile, true);
                    Finish(null);
                    return;
                }
                // Input is locked before the download starts, so a second click cannot start
                // another client.
                SetBusy(true);
                labelStatus.Text = "正在下载...";
                _webClient = new WebClient();
                _webClient.DownloadProgressChanged += WebClient_DownloadProgressChanged;
                _webClient.DownloadFileCompleted += WebClient_DownloadFileCompleted;
                _webClient.DownloadFileAsync(uri, _saveFile);
            }
            catch (Exception ex)
            {
                Finish(ex);
            }
        }

        private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // The value is clamped because setting Value outside 0..100 throws.
            progressBar.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
        }

        private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Cancellation only comes from btnCancel_Click, which has already set the result and
            // closed the form.
            if (e.Cancelled)
            {
                return;
            }
            Finish(e.Error);
        }

        /// <summary>
        /// 下载结束：成功则关闭窗口(OK)，失败则删除不完整的文件并显示原因，可重新下载或取消
        /// </summary>
        private void Finish(Exception error)
        {
            // The client is cleared first, so a later Cancel does not call CancelAsync on a
            // finished download.
            DisposeClient();
            SetBusy(false);
            if (error == null)
            {
                LogFile.LogHit(string.Format("流程文件下载完成:{0}", _saveFile));
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            LogFile.LogErr(string.Format("流程文件下载失败:{0}", error.ToString()));
            try
            {
                if (File.Exists(_saveFile))
                {
                    File.Delete(_saveFile);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            progressBar.Value = 0;
            labelStatus.Text = "下载失败: " + error.Message;
        }

        private void SetBusy(bool bBusy)
        {
            btnDownload.Enabled = !bBusy;
            textBoxAddress.Enabled = !bBusy;
        }

        private void DisposeClient()
        {
            if (_webClient != null)
            {
                _webClient.Dispose();
                _webClient = null;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (_webClient != null)
            {
                _webClient.CancelAsync();
                DisposeClient();
            }
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
