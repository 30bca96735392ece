/*
 * Singleton that loops at most one alarm wav at a time. During a scan, code sets bBeep or adds
 * entries to lstAlarmInfo, then calls SetChlsAlarm. SetChlsAlarm combines those with the IsBeep
 * setting and bRunning, empties the list, and passes the decision to SetAlarm. SetAlarm starts,
 * switches or stops the SoundPlayer under _lock. SetChlsAlarm leaves bBeep as it is, while
 * InitVoice resets it along with the list and the sound.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Media;
using System.Windows.Forms;
using Common;

namespace BTS.common
{
    /// <summary>
    /// 通道保护时的报警声音: 循环播放一个 wav 文件(按报警等级选择, 见 SysConfigParam.dicgradePath),
    /// 只在配置了蜂鸣(SysConfigParam.IsBeep)时响
    /// </summary>
    public class CommonAlarmVoice
    {
        /// <summary>
        /// 特殊报警的通道
        /// </summary>
        public class AlarmChlInfo
        {
            public DevType.type DevType;
            public int DevID;
            public int UnitID;
            public uint PrtCode;

            public AlarmChlInfo(DevType.type devType, int devID, int unitID, uint prtCode)
            {
                DevType = devType;
                DevID = devID;
                UnitID = unitID;
                PrtCode = prtCode;
            }
        }

        /// <summary>
        /// Created once when the type is initialized and shared by all callers through Instance.
        /// </summary>
        private static readonly CommonAlarmVoice _instance = new CommonAlarmVoice();
        /// <summary>
        /// Guards the player, _currWav, IsRing and the clearing of lstAlarmInfo.
        /// </summary>
        private readonly object _lock = new object();
        private SoundPlayer _player;
        /// <summary>
        /// Full path of the file now looping, empty when silent; SetAlarm compares against it to
        /// avoid restarting the same sound.
        /// </summary>
        private string _currWav = string.Empty;

        public static CommonAlarmVoice Instance
        {
            get { return _instance; }
        }

        public SysConfigParam SysConfig { get; set; }

        /// <summary>
        /// 有普通通道报警, 需要蜂鸣
        /// </summary>
        public bool bBeep;

        /// <summary>
        /// 报警可用(自动线停线时置 false)
        /// </summary>
        public bool bRunning = true;

        /// <summary>
        /// 本次扫描的特殊报警通道
        /// </summary>
        public List<AlarmChlInfo> lstAlarmInfo = new List<AlarmChlInfo>();

        /// <summary>
        /// 正在播放
        /// </summary>
        public bool IsRing { get; private set; }

        /// <summary>
        /// 初始化: 停止正在播放的声音, 清除报警状态
        /// </summary>
        public void InitVoice()
        {
            SetAlarm(false, string.Empty);
            bBeep = false;
            lock (_lock)
            {
                lstAlarmInfo.Clear();
            }
        }

        /// <summary>
        /// 一次扫描后按通道报警状态开关声音: 有报警, 且有普通报警通道(bBeep)或特殊报警通道, 配置了蜂鸣且报警可用时播放 wavName;
        /// 之后清除本次扫描的特殊报警通道
        /// </summary>
        public void SetChlsAlarm(bool bAlarm, string wavName)
        {
            // A missing SysConfig counts as beeping turned off.
            bool bBeepOn = SysConfig != null && SysConfig.IsBeep;
            bool bChl;
            lock (_lock)
            {
                // The list is read and emptied inside one lock, so each scan must add its
                // special-alarm channels again to keep the alarm on.
                bChl = bBeep || lstAlarmInfo.Count > 0;
                lstAlarmInfo.Clear();
            }
            SetAlarm(bAlarm && bChl && bBeepOn && bRunning, wavName);
        }

        /// <summary>
        /// 开始(循环)或停止播放报警音
        /// </summary>
        public void SetAlarm(bool bOn, string wavName)
        {
            lock (_lock)
            {
                try
                {
                    if (!bOn)
                    {
                        if (_player != null)
                        {
                            _player.Stop();
                            _player.Dispose();
                            _player = null;
                        }
                        IsRing = false;
                        _currWav = string.Empty;
                        return;
                    }
                    string file = GetWavPath(wavName);
                    // The same file already looping is left alone, so repeated scans do not
                    // restart the sound from its beginning.
                    if (IsRing && _currWav == file)
                    {
                        return;
                    }
                    if (_player != null)
                    {
                        _player.Stop();
                        _player.Dispose();
                    }
                    _player = new SoundPlayer(file);
                    // A missing or unreadable file throws here and ends up in the catch, which
                    // leaves IsRing false.
                    _player.PlayLooping();
                    _currWav = file;
                    IsRing = true;
                }
                catch (Exception ex)
                {
                    IsRing = false;
                    LogFile.LogErr(string.Format("报警音 {0}: {1}", wavName, ex.Message));
                }
            }
        }

        /// <summary>
        /// wav 文件: 绝对路径照用, 否则在程序目录下
        /// </summary>
        private static string GetWavPath(string wavName)
        {
            // An empty or null name gives an empty path and a rooted path is used unchanged;
            // "alarm.wav" becomes alarm.wav under Application.StartupPath.
            if (string.IsNullOrEmpty(wavName) || Path.IsPathRooted(wavName))
            {
                return wavName ?? string.Empty;
            }
            return Path.Combine(Application.StartupPath, wavName);
        }
    }
}
