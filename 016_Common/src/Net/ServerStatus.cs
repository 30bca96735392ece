/*
 * Plain holder for the middle machine's health: four status codes, free and total space for two
 * storage roots, and physical and virtual memory figures, with no behaviour of its own.
 */
using System;

namespace Common
{
    /// <summary>
    /// 中位机状态, 由心跳回应(TRespClientHeart)逐项刷新; 磁盘、内存单位M
    /// </summary>
    public class ServerStatus
    {
        /// <summary>磁盘空间不足状态</summary>
        public int SvrDiskStatus;
        /// <summary>内存不足状态</summary>
        public int SvrMemoryStatus;
        /// <summary>繁忙状态</summary>
        public int SvrThreadStatus;
        /// <summary>数据库异常状态</summary>
        public int SvrMysqlStatus;

        /// <summary>
        /// Root paths start empty rather than null.
        /// </summary>
        public string DbRoot = string.Empty;
        public int DbFreeDisk;
        public int DbTotalDisk;

        public string NdcRoot = string.Empty;
        public int NdcFreeDisk;
        public int NdcTotalDisk;

        public int MemoryTotal;
        public int MemoryFree;
        public int VirMemoryTotal;
        public int VirMemoryFree;
    }
}
