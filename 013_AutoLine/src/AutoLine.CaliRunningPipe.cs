using Common;
using static Common.Log;
using System;

namespace AutoLine
{
    /// <summary>
    /// 旧校准 (经 "AutoCaliPipe" 管道与校准程序通讯) 的校准中流程 (N2 / 3PT); 结束由管道的结果经 SetCaliStatus 转入校准完成
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 校准程序未连上管道时, 等待的最长分钟数 (同 RunProWaitCali 的 5 分钟报警)
        /// </summary>
        private const int CaliPipeWaitMinutes = 5;

        /// <summary>
        /// 第一次进入时把校准命令交给管道 (校准程序连上时发出), 之后只检查管道是否断开超时
        /// </summary>
        // The command frame mirrors what the pipe receives ("@start|类型|...|end@"): @start|Cali|夹具号|设备(内核)编号|层/托盘号|end@
        private void RunProCaliRunningByPipe(FixtureStatus fix, int nFloorOrTray)
        {
            if (caliPipe == null)
            {
                return;
            }
            if (!fix.CaliRunning)
            {
                caliPipe.CaliingFixId = fix.FixtureID;
                caliPipe.CaliCmd = string.Format("@start|Cali|{0}|{1}|{2}|end@", fix.FixtureID, GetN2MacID(fix), nFloorOrTray);
                fix.CaliRunning = true;
                fix.BeginCaliingTime = DateTime.Now;
                SendTip(fix.FixtureID, Leaver.Process, caliPipe.CaliCmd);
                return;
            }
            fix.LastCaliingTime = DateTime.Now;
            if (!caliPipe.IsCaliPipeExist && (DateTime.Now - fix.BeginCaliingTime).TotalMinutes >= CaliPipeWaitMinutes)
            {
                fix.Errorr = Common.Resource.Resource.AutoLineN20Send37;
            }
        }

        private void RunProCaliRunningN2(FixtureStatus fix)
        {
            RunProCaliRunningByPipe(fix, GetN2FloorID(fix));
        }

        private void RunProCaliRunning3PT(FixtureStatus fix)
        {
            int nDevID = (fix.FixtureID - 1) / _config.FixCountEachDev + 1;
            RunProCaliRunningByPipe(fix, Get3PTTrayIndexInDev(fix.FixtureID, nDevID) + 1);
        }
    }
}
