/*
 * Holds the settings for uploading backup files to an FTP server: server and account, a line ID
 * and a procedure, plus a table that maps fixture numbers to a device and a procedure.
 */
using System;
using System.Collections.Generic;

namespace BTSDALib.Download
{
    /// <summary>
    /// 备份文件上传到FTP服务器的参数(DALRONO_Shorting 自动线): 服务器和账号, 线体号、工序,
    /// 夹具-设备-工序对应表(夹具号, 设备, 工序)
    /// </summary>
    public class FtpUploadParam
    {
        public List<Tuple<int, string, string>> FixDevProcessMap { get; set; } = new List<Tuple<int, string, string>>();
        public string Lineid_DALRONO_Shorting { get; set; } = string.Empty;
        public string FTPserverIP { get; set; } = string.Empty;
        public string FTPUserName { get; set; } = string.Empty;
        public string FTPPwd { get; set; } = string.Empty;
        public string Procedure_DALRONO_Shorting { get; set; } = string.Empty;
    }
}
