/*
 * Parses a pipe-separated mail setting string into SMTP fields once, in the constructor. MailSend
 * then uses those fields to send SendContent through SendMail.Send. A missing setting, or any
 * exception thrown while sending, becomes a logged false return.
 */
using System;

namespace Common
{
    /// <summary>
    /// 故障提醒邮件：设置来自系统设置 Mailinfo，格式 "SMTP服务器|端口|发件邮箱|密码|收件人[|ssl]"
    /// (收件人可用 ; 或 , 分隔多个)；正文为 SendContent
    /// </summary>
    public class EmailParameterSet
    {
        public string SmtpServer { get; private set; } = string.Empty;
        public int Port { get; private set; } = 25;
        public string From { get; private set; } = string.Empty;
        public string Password { get; private set; } = string.Empty;
        public string To { get; private set; } = string.Empty;
        public bool EnableSsl { get; private set; }

        /// <summary>邮件正文</summary>
        public string SendContent { get; set; } = string.Empty;

        public EmailParameterSet(string strMailInfo)
        {
            // Missing trailing fields keep their defaults, and extra fields are ignored. Example:
            // "host|465|from|pw|to|SSL" gives port 465 with SSL on.
            string[] sz = (strMailInfo ?? string.Empty).Split('|');
            if (sz.Length > 0) SmtpServer = sz[0].Trim();
            int port;
            // A non-numeric, zero or negative port keeps 25.
            if (sz.Length > 1 && int.TryParse(sz[1].Trim(), out port) && port > 0) Port = port;
            if (sz.Length > 2) From = sz[2].Trim();
            // The password is not trimmed, so its surrounding spaces are kept.
            if (sz.Length > 3) Password = sz[3];
            if (sz.Length > 4) To = sz[4].Trim();
            if (sz.Length > 5) EnableSsl = string.Equals(sz[5].Trim(), "ssl", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 发送 SendContent。strSubject 为空时用 "BTS"，strTo 为空时发给设置的收件人，strAttachment 为附件路径(可空)。
        /// 邮件没有设置或发送失败时记日志并返回 false，不抛异常(调用处常在 catch 里)
        /// </summary>
        public bool MailSend(string strSubject, string strTo, string strAttachment)
        {
            // A non-blank strTo replaces the configured recipients for this call only.
            string to = string.IsNullOrWhiteSpace(strTo) ? To : strTo;
            if (string.IsNullOrWhiteSpace(SmtpServer) || string.IsNullOrWhiteSpace(From) || string.IsNullOrWhiteSpace(to))
            {
                LogFile.LogErr("邮件未设置，未发送: " + SendContent);
                return false;
            }
            try
            {
                // A blank attachment path passes null instead of a one-element array.
                SendMail.Send(SmtpServer, Port, From, Password, to,
                    string.IsNullOrWhiteSpace(strSubject) ? "BTS" : strSubject, SendContent,
                    string.IsNullOrWhiteSpace(strAttachment) ? null : new string[] { strAttachment }, EnableSsl);
                // True only means Send returned without throwing.
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("发送邮件失败:" + ex.Message);
                return false;
            }
        }
    }
}
