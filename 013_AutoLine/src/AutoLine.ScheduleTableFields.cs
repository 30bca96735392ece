using Common;
using System;
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// 排程表 (ScheduleTable) 与电芯名表 (CellNameTable) 的各字段
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 数据保存路径: BackUpPath\测试名\年月日 (与 SetFileName 给出的路径相同)
        /// </summary>
        private string GetCellDataPath(string strTestName, string strStartTime)
        {
            string strFileName = string.Empty;
            string strPath = string.Empty;
            DateTime time;
            if (!DateTime.TryParse(strStartTime, out time))
            {
                time = DateTime.Now;
            }
            if (string.IsNullOrWhiteSpace(_config.BackUpPath))
            {
                _config.BackUpPath = "D:\\backupdata";
            }
            return _config.BackUpPath + @"\" + strTestName + @"\" + time.ToString("yyyyMMdd");
        }

        /// <summary>
        /// 测试结束标志: 通道已不在工作 (0) 或已到分选工步 (4) 为 1, 其他 (含未判定的 100) 为 0
        /// </summary>
        // GetChannelStatus' states: 0 unwork, 2 discharge, 3 charge, 4 graded, 100 unknown; over = no longer running
        private byte GetOverFlag(int nStatus)
        {
            return (byte)(nStatus == 0 || nStatus == 4 ? 1 : 0);
        }

        /// <summary>
        /// 设备号: 通道所在设备
        /// </summary>
        private ushort GetDeviceNo(FixtureStatus fix, FixtureConfig item, Channel chl)
        {
            return chl != null ? chl.DevID : item.DevID;
        }

        /// <summary>
        /// 机台号: 设备 (内核) 编号, 电脑编号后接设备号 (同 GetN2MacID)
        /// </summary>
        private string GetComputerID(ushort sDeviceNo)
        {
            return ComputerName.GetMacID(sDeviceNo, true);
        }

        /// <summary>
        /// 区号: 通道所在单元, 加上调用方给的偏移
        /// </summary>
        // A "zone" of the device is its unit; nPosit shifts it for the second half of a split fixture
        private byte GetZoneNo(FixtureStatus fix, FixtureConfig item, Channel chl, int nPosit)
        {
            return (byte)((chl != null ? chl.UnitID : item.UnitID) + nPosit);
        }

        /// <summary>
        /// 电芯号: 通道在夹具内的序号 (从 1 起), 加上调用方给的偏移
        /// </summary>
        private int GetChannelIndex(FixtureStatus fix, FixtureConfig item, Channel chl, int nPosit)
        {
            return item.Index + 1 + nPosit;
        }

        /// <summary>
        /// 10PPM (ALDETOR) 文件名与路径: 同一夹具的通道共用第一个通道的开始时间 (strFirstTime);
        /// 名称为 TSC 电脑名 + 夹具号两位 + 通道序号三位 + 时间码 (同 SetFileName 的年月日时分编码)
        /// </summary>
        // The 10PPM line keeps one file per channel under one folder per fixture run, hence the shared first time
        private void Set10PPMFileName(FixtureStatus fix, FixtureConfig item, ref string strFileName, ref string strSavePath, ref string strFirstTime)
        {
            if (string.IsNullOrWhiteSpace(strFirstTime))
            {
                GetStartTime(fix, item, GetTestID(fix, item), ref strFirstTime);
            }
            DateTime time;
            if (!DateTime.TryParse(strFirstTime, out time))
            {
                time = DateTime.Now;
            }
            strFileName = string.Format("{0}{1:00}{2:000}{3}{4:X}{5:00}{6:00}{7:00}", ComputerName.GetTSCComName(), GetFixtureID(fix.FixtureID),
                item.Index + 1, time.Year % 10, time.Month, time.Day, time.Hour, time.Minute);
            strSavePath = GetCellDataPath(fix.FormationName, strFirstTime);
        }
    }
}
