/*
 * Holds the middle machine's CPU, memory, per-disk and battery figures and renders them as one
 * line of text. The nested classes are plain mutable holders that ToString reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 中位机系统状态: CPU、内存、磁盘、电池; 由实时数据(ZwjSysInfo)或中位机总状态刷新
    /// </summary>
    public class ZwjStatus
    {
        public ZwjStatus.CpuInfo CpuInfoo = new ZwjStatus.CpuInfo();
        public ZwjStatus.MemoryInfo MemoryInfoo = new ZwjStatus.MemoryInfo();
        public List<ZwjStatus.DiskInfo> ListDiskInfo = new List<ZwjStatus.DiskInfo>();
        /// <summary>
        /// The enum has no named members, so this field prints as its number, for example 电池:2.
        /// </summary>
        public ZwjStatus.BatteryStatusType BatteryStatus;

        /// <summary>电池状态, 数值同中位机上报</summary>
        public enum BatteryStatusType
        {
        }

        public class DiskInfo
        {
            public double Total;
            public double Used;
        }

        public class MemoryInfo
        {
            public double Total;
            public double Used;
        }

        public class CpuInfo
        {
            public float Rate;
        }

        /// <summary>
        /// 设备节点提示用: "CPU:x% 内存:used/total 磁盘n:used/total 电池:x"
        /// </summary>
        public override string ToString()
        {
            List<string> list = new List<string>();
            // Example: rate 12.5, memory 2048/8192, one disk at 100/500 and battery 0 give
            // CPU:12.5% 内存:2048/8192 磁盘1:100/500 电池:0; disks are numbered from 1.
            list.Add(string.Format("CPU:{0}%", CpuInfoo.Rate));
            list.Add(string.Format("内存:{0}/{1}", MemoryInfoo.Used, MemoryInfoo.Total));
            for (int i = 0; i < ListDiskInfo.Count; i++)
            {
                list.Add(string.Format("磁盘{0}:{1}/{2}", i + 1, ListDiskInfo[i].Used, ListDiskInfo[i].Total));
            }
            list.Add(string.Format("电池:{0}", BatteryStatus));
            return string.Join(" ", list);
        }
    }
}
