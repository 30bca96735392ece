using System;
using System.IO;
using System.Net;

namespace Common
{
    /// <summary>
    /// FTP 文件下载(工步/分选文件放在 FTP 服务器上时)
    /// </summary>
    public static class FtpHelper
    {
        /// <summary>
        /// 下载 FTP 目录 ftpDir("服务器/目录", 可带 ftp://) 下与 localFile 同名的文件到 localFile; 失败时写日志并返回 false
        /// </summary>
        public static bool DownloadFile(string ftpDir, string localFile, string userName, string pwd)
        {
            try
            {
                // Backslashes become slashes and trailing slashes are dropped, so "srv\steps\"
                // becomes "srv/steps" before the name is appended after a single slash.
                string dir = ftpDir.Replace('\\', '/').TrimEnd('/');
                if (!dir.StartsWith("ftp://", StringComparison.OrdinalIgnoreCase))
                {
                    dir = "ftp://" + dir;
                }
                string uri = dir + "/" + Path.GetFileName(localFile.Replace('\\', '/'));
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new NetworkCredential(userName, pwd);
                request.UseBinary = true;
                // The local file is created, truncating any old one, only after the server has
                // answered; a failure during the copy leaves a partial file.
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (Stream ftpStream = response.GetResponseStream())
                using (FileStream fs = new FileStream(localFile, FileMode.Create, FileAccess.Write))
                {
                    ftpStream.CopyTo(fs);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Every exception ends here, including a null ftpDir or localFile, a malformed URI
                // or a refused login.
                LogFile.LogErr(string.Format("FTP下载{0}失败: {1}", localFile, ex.Message));
                return false;
            }
        }
    }
}
