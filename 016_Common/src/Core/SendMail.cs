/*
 * Builds one MailMessage from the arguments and sends it through SmtpClient. Both are disposed
 * when done, and every error is left to the caller.
 */
using System;
using System.Net;
using System.Net.Mail;

namespace Common
{
    /// <summary>
    /// 通过SMTP发送邮件(保护报警邮件、邮箱设置里的测试邮件)
    /// </summary>
    public static class SendMail
    {
        /// <summary>
        /// 发送一封邮件; 收件人可用 ; 或 , 分隔多个, attachments 为附件文件路径(可为null).
        /// 发送失败时抛出异常, 由调用者提示
        /// </summary>
        public static void Send(string smtpSvr, int port, string from, string pwd, string to,
            string subject, string body, string[] attachments, bool enableSsl)
        {
            using (MailMessage msg = new MailMessage())
            {
                msg.From = new MailAddress(from);
                // Recipients are split on ';' and ',', with empty pieces dropped and each address
                // trimmed; to must not be null.
                foreach (string addr in to.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    msg.To.Add(addr.Trim());
                }
                msg.Subject = subject;
                msg.Body = body;
                if (attachments != null)
                {
                    foreach (string file in attachments)
                    {
                        msg.Attachments.Add(new Attachment(file));
                    }
                }
                using (SmtpClient client = new SmtpClient(smtpSvr, port))
                {
                    client.EnableSsl = enableSsl;
                    // The sender address also serves as the SMTP user name.
                    client.Credentials = new NetworkCredential(from, pwd);
                    client.Send(msg);
                }
            }
        }
    }
}
