namespace Network
{
    /// <summary>
    /// TFTP 升级同步文件的文件类型(Client.SendSetTftp / SendTftpPlus 按 int 发给中位机)
    /// </summary>
    public class FtpUpgradeType
    {
        public enum UpgradeType
        {
            /// <summary>中位机程序(中位机收到后从 TFTP 取文件并升级)</summary>
            Zwj = 1,
        }
    }
}
