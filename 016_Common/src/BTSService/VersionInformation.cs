/*
 * Describes the version report that UserDevInfoService.UploadUserDevInfo sends as JSON. There is
 * one VersionInformation per PC, holding client and server versions and a list of middle-layer
 * devices, each with its lower-layer boards. The list properties start empty, so a report with no
 * devices serializes as empty arrays rather than null.
 */
using System.Collections.Generic;

namespace Common.BTSService
{
    /// <summary>
    /// 一个版本(软件/中位机/下位机), Remarks 区分来源
    /// </summary>
    public class VersionBase
    {
        public string Ver { get; set; }

        public string Remarks { get; set; }
    }

    /// <summary>
    /// 下位机(及 SMBus 小卡、GUI 模块、通道工作模式)版本
    /// </summary>
    public class XwjVersion : VersionBase
    {
        public int Index { get; set; }

        public string GUID { get; set; }
    }

    /// <summary>
    /// 中位机版本及其下位机
    /// </summary>
    public class ZwjVersion : VersionBase
    {
        public string DevType { get; set; }

        public int Index { get; set; }

        public string GUID { get; set; }

        public List<XwjVersion> ListXwj { get; set; } = new List<XwjVersion>();
    }

    /// <summary>
    /// 上传到版本服务的用户设备版本信息: 本机、客户端、业务服务器与在线设备的版本, 用户与所在地
    /// </summary>
    public class VersionInformation
    {
        /// <summary>本机硬件序列号</summary>
        public string PcInfo { get; set; }

        public string LocalIP { get; set; }

        public VersionBase BtsVer { get; set; }

        public VersionBase BtsSvrVer { get; set; }

        public List<ZwjVersion> ListZwjVer { get; set; } = new List<ZwjVersion>();

        public string User { get; set; }

        public string UserName { get; set; }

        public string RealLocation { get; set; }

        public string Lng { get; set; }

        public string Lat { get; set; }
    }
}
