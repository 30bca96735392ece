/*
 * Handles the form's log and message display. Each output path builds a fixture prefix with
 * GetFixPrefix, writes the line to one or more log files, and posts it through BeginInvoke to
 * LogAppend on the UI thread. LogAppend stores messages per text box in _dicMsg, each with a
 * rising uID. RefreshOutPutOnTime posts empty-text calls that take LogAppend's other branch: it
 * trims the box and draws only messages newer than the last one shown for the selected fixture.
 * Helpers split logs per device and floor, open today's log folder, show popups and the
 * repeat-barcode dialog, and set up AutoLinePlus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AutoLine;
using BTS.MiniCell352.Config;
using BTSDALib;
using Common;
using static Common.AutoLinePlusConfig;
using Common.Resource;
using DevComponents.DotNetBar;
using AutoLineLogistics.Process.GetStep;
using AutoLineLogistics.Static;
using Newtonsoft.Json;
using System.Diagnostics;
using static AutoLine.AutoLine;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        /// <summary>
        /// 清空消息区
        /// </summary>
        /// <param name="richTextBox"></param>
        private void ClearOutput(RichTextBox richTextBox)
        {
            // With no box there is nothing to clear.
            if (richTextBox == null)
            {
                return;
            }
            
            // Only the visible text is removed; the stored messages in _dicMsg stay.
            // OutputInformation appends only messages with an ID above OutPutSingleID, so cleared
            // lines come back only after the fixture view is redrawn from zero.
            richTextBox.Clear();
        }
        /// <summary>
        /// 保存消息区
        /// </summary>
        /// <param name="richTextBox"></param>
        private void SaveOutput(RichTextBox richTextBox)
        {
            if (richTextBox == null)
            {
                return;
            }
            // Saves what the box shows right now. ClearTextBoxOutOfInformation keeps trimming the
            // box, so this is a recent window and not the full history.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "*.rtf|*.rtf";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // SaveFile with only a path writes RTF, which matches the dialog's filter.
                richTextBox.SaveFile(dlg.FileName);
            }
        }
        /// <summary>
        /// 查看日志文件
        /// </summary>
        /// <param name="richTextBox"></param>
        private void ViewHistoryLog(RichTextBox richTextBox)
        {
            try
            {
                // Each known box maps to today's file in its own LogData subfolder, named with a
                // 4-digit year and 2-digit month and day. The abnormal-info and fixture-error
                // boxes have no file and return early.
                string LogPath = string.Empty;
                if (richTextBox == this.richTextBoxOutput)
                {
                    LogPath = Application.StartupPath + "\\LogData\\" + string.Format("AutoLine\\AutoLine{0:D4}{1:D2}{2:D2}.log", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                }
                else if (richTextBox == this.richTextBoxDpl)
                {
                    LogPath = Application.StartupPath + "\\LogData\\" + string.Format("DPL\\DPL{0:D4}{1:D2}{2:D2}.log", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                }
                else if (richTextBox == this.richTextBoxMES)
                {
                    LogPath = Application.StartupPath + "\\LogData\\" + string.Format("MESLocal\\MESLocal{0:D4}{1:D2}{2:D2}.log", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                }
                else if (richTextBox == this.richTextBoxFire)
                {
                    LogPath = Application.StartupPath + "\\LogData\\" + string.Format("FireAlarm\\FireAlarm{0:D4}{1:D2}{2:D2}.log", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                }
                else
                {
                    return;
                }
                Process explorer = new Process();
                explorer.StartInfo.FileName = "explorer";
                // If today's file exists, Explorer opens its folder with the file selected. If
                // not, Explorer opens only the folder, which might not exist yet.
                if (File.Exists(LogPath))
                {
                    explorer.StartInfo.Arguments = "/select," + LogPath;
                }
                else
                {
                    explorer.StartInfo.Arguments = Path.GetDirectoryName(LogPath) ?? "";
                }
                explorer.Start();
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        /// <summary>
        /// 按资源层拆分日志
        /// </summary>
        /// <param name="leaver"></param>
        /// <param name="nFixID"></param>
        /// <param name="strMsg"></param>
        private void SplitResourceFloor(Log.Leaver leaver, int nFixID, string strMsg)
        {
            try
            {
                // Split logs are written only in UDL, L52 and C2 modes; in every other mode the
                // message goes only to the regular logs.
                if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.UDL
                    && !SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
                    && !SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee))
                {
                    return;
                }
                // FixID 0 marks messages not tied to a fixture, so there is no device or floor to
                // file them under. IDs are 1-based, hence the index nFixID - 1 below.
                if (nFixID == 0)
                {
                    return;
                }
                if (this.ListFixStatus.Count < nFixID)
                {
                    return;
                }
                FixtureStatus fixtureStatus = this.ListFixStatus[nFixID - 1];
                string dayStr = DateTime.Now.ToString("yyyy.MM.dd");
                string devID = string.Empty;
                int unitID = 0;
                // If the fixture cannot be mapped to a device, the message is not split.
                if (!_autoLine.GetResource_ToFixID(nFixID, ref devID, ref unitID))
                {
                    return;
                }
                int floorNo = 0;
                // In the modes let through above, the floor is the layer number MES asks for on
                // this fixture's status.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.UDL
                    || SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
                    || SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee))
                {
                    floorNo = _autoLine.GetMesWantLayerNumber(fixtureStatus);
                }
                else if (SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee))
                {
                    floorNo = _autoLine.GetFTSFloorID(fixtureStatus.FixtureID);
                }
                // The path is built from the program's startup folder, one folder per device
                // and floor number, then one per day in yyyy.MM.dd form. CHLID (device_floor)
                // selects the writer for that file.
                string LogPath = string.Format(@"{0}\{1}\{2}\{3}\{4}\{5}", Application.StartupPath, "LogData\\SplitLog", devID, floorNo, dayStr, "LOG.txt");
                string CHLID = string.Format("{0}_{1}", devID, floorNo);
                // The writer for CHLID is registered with today's path before each write. A new
                // day's dayStr gives a new path under the same device and floor.
                multiLog.CreatFixIDStreamWriter(CHLID, LogPath);
                // Line layout: the bracketed local time with milliseconds, then the level name
                // from WorkValueToTypeTable, then the message, joined by >>>.
                string logMsg = string.Format(@"[{0}-{1:00}-{2:00} {3:D2}:{4:D2}:{5:D2}.{6:D3}]>>>{7}>>>{8}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, DateTime.Now.Millisecond, Log.WorkValueToTypeTable[leaver], strMsg);
                multiLog.WriteLog(leaver, CHLID, logMsg);
            }
            catch (Exception exp)
            {
                LogFile.LogErr("按资源层拆分日志 异常:" + exp.ToString());
            }
        }
        /// <summary>
        /// 输出信息
        /// </summary>
        /// <param name="nFixID"></param>
        /// <param name="str"></param>
        private void OutPut(int nFixID, string str, Log.Leaver leaver)
        {
            // Main output path. Each message goes to the main log file, to one or more on-screen
            // boxes chosen by level, to the MiniCell log with its tray code, and to the split log.
            try
            {
                string strLogPrefix = string.Empty;
                // When GetFixPrefix rejects the ID, which happens only for invalid TSC or 3PT
                // fixtures, the message is dropped from every log and box.
                if (!GetFixPrefix(nFixID, out strLogPrefix))
                {
                    return;
                }
                // The prefix and text are joined by a space for the main log file and the boxes.
                // The file logs below use >>> instead.
                string strLog = strLogPrefix + " " + str;

                LogFile.GetInstance().WriteLine(leaver, strLog);

                // In AutoLinePlus mode every fixture message overwrites that fixture's Errorr. An
                // AutoErr sets it to the text, and any later non-error message clears it.
                if (nFixID != 0 && _isAutoLinePlus)
                {
                    if (leaver == Log.Leaver.AutoErr)
                    {
                        ConfigVariable.Instance.ListFixStatusPlus[nFixID - 1].Errorr = str;
                    }
                    else
                    {
                        ConfigVariable.Instance.ListFixStatusPlus[nFixID - 1].Errorr = "";
                    }

                }
                

                //AutoErr 显示在工作记录和异常信息中
                if (leaver == Log.Leaver.AutoErr)
                {
                    // Errors always reach the work-record box. Fixture errors also go to the
                    // fixture-error box, and FixID 0 errors go to the abnormal-info box.
                    LogError(strLog, richTextBoxOutput, nFixID);

                    if (nFixID != 0)
                    {
                        LogError(strLog, richTextBoxFixErrorInfo, nFixID);

                        // Outside AutoLinePlus, the error text and the fixture's ID are recorded
                        // on _autoLine's own fixture list and error counter instead.
                        if (!_isAutoLinePlus)
                        {
                            _autoLine.ListFixStatus[nFixID - 1].Errorr = str;

                            _autoLine.HashCountFixError.Add(nFixID);
                        }
                    }

                    if (nFixID == 0)
                        LogError(strLog, richTextBoxAbnormalInfo, nFixID);
                }
                else if (leaver == Log.Leaver.AutoWorn)
                {
                    LogWarning(strLog, richTextBoxOutput, nFixID);
                }
                else
                {
                    LogMessage(strLog, richTextBoxOutput, nFixID);
                }

                // The >>> form with the tray code added goes to the MiniCell log and to the split
                // log.
                strLog = strLogPrefix + ">>>" + str;
                LogMiniCell.GetInstance().WriteLine(leaver, strLogAddTheTray(nFixID, strLog));

                SplitResourceFloor(leaver, nFixID, strLogAddTheTray(nFixID, strLog));
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        /// <summary>
        /// 获取FixID前缀
        /// </summary>
        /// <param name="nFixID">FixID</param>
        /// <param name="strLogPrefix">前缀</param>
        private bool GetFixPrefix(int nFixID, out string strLogPrefix)
        {
            // Returns false only in TSC_132, TSC_432 and THREE_PT modes, and only when the ID is
            // invalid. FixID 0 gives an empty prefix, so the logged line starts with a space.
            strLogPrefix = string.Empty;
            if (nFixID == 0)
            {
                strLogPrefix = string.Empty;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MTW_UV ||
                     _sysConfig.sysSet.StartModee == SystemSet.StartMode.MTW_RGB)
            {
                strLogPrefix = Resource.fixture + GetMTWFixIDStr(nFixID);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.TSC_132)
            {
                if (!_autoLine.IsValidTscFixID(nFixID))
                {
                    return false;
                }
                strLogPrefix = Resource.fixture + GetTSC132FixIDStr(nFixID);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.TSC_432)
            {
                if (!_autoLine.IsValidTscFixID(nFixID))
                {
                    return false;
                }
                strLogPrefix = Resource.fixture + GetTSC432FixIDStr(nFixID);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.UDL ||
                     _sysConfig.sysSet.StartModee == SystemSet.StartMode.UDL_V2 ||
                     SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee) ||
                     SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee) ||
                     SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee))
            {
                // Splits the flat ID into a device and a slot. With FixCountEachDev 8, FixID 10
                // gives devNo 9/8+1=2 and fixNo 9%8+1=2, so the prefix is "2-2"; FixID 8 gives
                // "1-8".
                int devNo = (nFixID - 1) / _autoLine.Config.FixCountEachDev + 1;
                int fixNo = (nFixID - 1) % _autoLine.Config.FixCountEachDev + 1;
                strLogPrefix = string.Format("{0}-{1}", devNo, fixNo);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.AUTO_100HZ)
            {
                // When Is100HZ is set, the plain fixture number is used; otherwise the same
                // device-slot split as above applies.
                if (_autoLine.Config.Is100HZ)
                {
                    strLogPrefix = Resource.fixture + nFixID;
                }
                else
                {
                    int devNo = (nFixID - 1) / _autoLine.Config.FixCountEachDev + 1;
                    int fixNo = (nFixID - 1) % _autoLine.Config.FixCountEachDev + 1;
                    strLogPrefix = string.Format("{0}-{1}", devNo, fixNo);
                }
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.THREE_PT_B ||
                     _sysConfig.sysSet.StartModee == SystemSet.StartMode.THREE_PT_A)
            {
                if (!_autoLine.IsValid3PTFixID(nFixID))
                {
                    return false;
                }
                int devNo = (nFixID - 1) / _autoLine.Config.FixCountEachDev + 1;
                int fixNo = (nFixID - 1) % _autoLine.Config.FixCountEachDev + 1;
                strLogPrefix = string.Format("{0}-{1}", devNo, fixNo);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.FTW)
            {
                strLogPrefix = Resource.fixture + _autoLine.GetFTWFixID(nFixID).ToString();
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.CAVITY)
            {
                // Numbered per PLC. With FixCountEachPlc 4, FixID 5 gives 4/4+1=2 and 4%4+1=1, so
                // the prefix is the Cavity text followed by "2_1".
                strLogPrefix = Resource.Cavity + ((nFixID - 1) / _autoLine.Config.FixCountEachPlc + 1).ToString() + "_" + ((nFixID - 1) % _autoLine.Config.FixCountEachPlc + 1).ToString();
            }
            else
            {
                strLogPrefix = Resource.fixture + nFixID;
            }
            return true;
        }
        /// <summary>
        /// 处理数据包含TrayCode
        /// </summary>
        /// <param name="nFixID">FixID</param>
        /// <param name="strLog">Log</param>
        /// <returns></returns>
        private string strLogAddTheTray(int nFixID, string strLog)
        {
            // The log is returned unchanged for FixID 0 or an ID outside _autoLine.ListFixStatus.
            string sLog = strLog;

            // 上料到LOG加入TrayCode
            if (nFixID >= 1 && _autoLine != null && _autoLine.ListFixStatus != null && _autoLine.ListFixStatus.Count >= nFixID)
            {
                FixtureStatus fixtureStatus = _autoLine.ListFixStatus[nFixID - 1];
                if (SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee))
                {
                    // LY3Pt fixtures carry two tray codes joined by &, giving a line such as
                    // "[Tray]left&right[Tray]>>>" followed by the log.
                    sLog = string.Format("[Tray]{0}[Tray]>>>{1}",
                        fixtureStatus.TrayCode + "&" + fixtureStatus.TrayCodeRight, strLog);
                }
                else
                {
                    sLog = string.Format("[Tray]{0}[Tray]>>>{1}",
                        fixtureStatus.TrayCode, strLog);
                }
            }
            return sLog;
        }
        /// <summary>
        /// 输出MES信息
        /// </summary>
        /// <param name="nFixID"></param>
        /// <param name="str"></param>
        private void OutPutMes(int nFixID, string str, Log.Leaver leaver)
        {
            // MES output follows the same flow as OutPut, writing to the MES box and the MESLocal
            // log. It does not update any fixture error state.
            string strLogPrefix = string.Empty;
            if (!GetFixPrefix(nFixID, out strLogPrefix))
            {
                return;
            }
            string strLog = strLogPrefix + " " + str;

            LogFile.GetInstance().WriteLine(leaver, strLog);


            if (leaver == Log.Leaver.AutoErr)
            {
                LogError(strLog, richTextBoxMES, nFixID);
            }
            else if (leaver == Log.Leaver.AutoWorn)
            {
                LogWarning(strLog, richTextBoxMES, nFixID);
            }
            else
            {
                LogMessage(strLog, richTextBoxMES, nFixID);
            }

            strLog = strLogPrefix + ">>>" + str;
            LogMESLocal.GetInstance().WriteLine(leaver, strLogAddTheTray(nFixID, strLog));
            SplitResourceFloor(leaver, nFixID, strLogAddTheTray(nFixID, strLog));
        }
        /// <summary>
        /// 输出DPL信息
        /// </summary>
        /// <param name="nFixID"></param>
        /// <param name="str"></param>
        private void OutPutDpl(int nFixID, string str, Log.Leaver leaver, bool bCommonLog)
        {
            string strLogPrefix = string.Empty;
            if (!GetFixPrefix(nFixID, out strLogPrefix))
            {
                return;
            }
            string strLog = strLogPrefix + " " + str;
            // bCommonLog decides only whether the line also goes to the main log file. The DPL box
            // and the DPL log always get it.
            if (bCommonLog)
            {
                //普通的日志可以写到工作记录中，以免占用过多空间
                LogFile.GetInstance().WriteLine(leaver, strLog);
            }
            
            if (leaver == Log.Leaver.AutoErr)
            {
                LogError(strLog, richTextBoxDpl, nFixID);
            }
            else if (leaver == Log.Leaver.AutoWorn)
            {
                LogWarning(strLog, richTextBoxDpl, nFixID);
            }
            else
            {
                LogMessage(strLog, richTextBoxDpl, nFixID);
            }
            strLog = strLogPrefix + ">>>" + str;
            LogDPL.GetInstance().WriteLine(leaver, strLogAddTheTray(nFixID, strLog));
            SplitResourceFloor(leaver, nFixID, strLogAddTheTray(nFixID, strLog));
        }

        /// <summary>
        /// 输出火灾报警信息
        /// </summary>
        /// <param name="nFixID"></param>
        /// <param name="str"></param>
        private void OutPutFireAlarmInfo(int nFixID, string str, Log.Leaver leaver, bool bCommonLog)
        {
            string strLogPrefix = string.Empty;
            if (!GetFixPrefix(nFixID, out strLogPrefix))
            {
                return;
            }
            string strLog = strLogPrefix + " " + str;
            // Fire-alarm lines go to the fire box and Log1230Msg. They are not split by resource
            // floor.
            if(bCommonLog)
            {
                LogFile.GetInstance().WriteLine(leaver, strLog);
            }
            if (leaver == Log.Leaver.AutoErr)
            {
                LogError(strLog, richTextBoxFire, nFixID);
            }
            else if (leaver == Log.Leaver.AutoWorn)
            {
                LogWarning(strLog, richTextBoxFire, nFixID);
            }
            else
            {
                LogMessage(strLog, richTextBoxFire, nFixID);
            }
            strLog = strLogPrefix + ">>>" + str;
            Log1230Msg.GetInstance().WriteLine(leaver, strLogAddTheTray(nFixID, strLog));
        }
        /// <summary>
        /// 输出信息
        /// </summary>
        /// <param name="color"></param>
        /// <param name="text"></param>
        /// <param name="richTextBox"></param>
        /// <param name="nFixID"></param>
        public void LogAppend(Color color, string text, RichTextBox richTextBox, int nFixID)
        {
            //修改非线程同步问题
            Monitor.Enter(LogAppendLock);
            // The lock covers _dicMsg, _dicMsgFixtureStatus and uID. These calls normally arrive
            // through BeginInvoke on the box's UI thread.
            try
            {
                // Messages are keyed by the control's Name, so two boxes with the same Name would
                // share one message list.
                string keyName = richTextBox.Name;
                if (!_dicMsg.ContainsKey(keyName))
                {
                    _dicMsg[keyName] = new List<OutPutMsg>();
                }
                List<OutPutMsg> listMsg = _dicMsg[keyName];
                if (!_dicMsgFixtureStatus.ContainsKey(keyName))
                {
                    _dicMsgFixtureStatus[keyName] = new Dictionary<int, OutputFixStatus>();
                }
                Dictionary<int, OutputFixStatus> _dicFixtureStatus = _dicMsgFixtureStatus[keyName];

                // Empty or whitespace text is the refresh signal from RefreshOutPutOnTime, not a
                // message. A whitespace-only message is therefore never stored.
                if (string.IsNullOrWhiteSpace(text))
                {
                    //文本框中信息太多时清理
                    ClearTextBoxOutOfInformation(richTextBox);

                    int nfix = 0;
                    // The fixture reported here picks what is drawn. OutputInformation treats 0 as
                    // all fixtures.
                    GetCurrentCellFix(out nfix);

                    //输出相应机台信息
                    OutputInformation(_dicFixtureStatus, nfix, richTextBox, listMsg);
                }
                else
                {
                    // uID is shared by all boxes and only grows. Each list is therefore ordered by
                    // ID, which OutputInformation relies on to draw only newer messages.
                    listMsg.Add(new OutPutMsg(uID, nFixID, text, color));
                    uID++;
                    //超过 则删除超长信息
                    ClearClampOutOfInformation(listMsg, nFixID);
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
            finally
            {
                Monitor.Exit(LogAppendLock);
            }

        }

        /// <summary>
        /// 输出信息OutputInformation
        /// </summary>
        /// <param name="nfix"></param>
        /// <param name="richTextBox"></param>
        /// <param name="listMsg"></param>
        private void OutputInformation(Dictionary<int, OutputFixStatus> _dicFixtureStatus, int nfix, RichTextBox richTextBox, List<OutPutMsg> listMsg)
        {
            //如果状态中保存的机台数不足则补充
            if (!_dicFixtureStatus.ContainsKey(nfix))
            {
                // The first refresh for a fixture creates its state with IsSingleOutput false,
                // which forces a full redraw below.
                _dicFixtureStatus[nfix] = new OutputFixStatus();
            }

            OutputFixStatus outputFixStatus = _dicFixtureStatus[nfix];


            //当切换机台后清空输出文本，并显示该机台的所有消息
            if (!outputFixStatus.IsSingleOutput)
            {
                richTextBox.Clear();
                //所有状态位重装，以确保整体输出时每个机台只输出一次
                ReSetAllOutputFixStatus(_dicFixtureStatus);
                //局部状态处理
                outputFixStatus.IsSingleOutput = true;
                outputFixStatus.OutPutSingleID = 0;

            }

            //要输出的消息列表
            List<OutPutMsg> listOutPutMsg = new List<OutPutMsg>();
            //是否有新消息输出
            bool bRefreashRichTextBox = false;
            // For a single fixture, the view shows all its stored messages.
            // ClearClampOutOfInformation keeps these to about 500 per fixture.
            if (nfix != 0)
            {
                List<OutPutMsg> listTmp = new List<OutPutMsg>();
                foreach (var msg in listMsg)
                {
                    if (msg.FixID == nfix)
                    {
                        listTmp.Add(msg);
                    }
                }
                listOutPutMsg = listTmp;
            }
            else
            {

                List<OutPutMsg> listTmp = new List<OutPutMsg>();
                listTmp.AddRange(listMsg);
                // The all-fixtures view uses only the newest 500 messages. With 620 stored, the
                // first 120 are dropped from the copy and the stored list is not changed.
                if (listMsg.Count > 500)
                {
                    listTmp.RemoveRange(0, listMsg.Count - 500);
                }
                listOutPutMsg = listTmp;
            }
            //获取需要输出的消息列表
            foreach (var msg in listOutPutMsg)
            {
                // Because IDs rise along the list, only messages after the last drawn one are
                // appended. OutPutSingleID then records the newest ID drawn.
                if (msg.ID > outputFixStatus.OutPutSingleID)
                {
                    //批量消息append 不触发SelectionChanged,提升输出速度
                    richTextBox.SelectionStart = richTextBox.TextLength;
                    if (richTextBox.SelectionColor != msg.TxtColor)
                    {
                        richTextBox.SelectionColor = msg.TxtColor;
                    }
                    richTextBox.AppendText(msg.Msg + "\n");
                    // The flag makes the box scroll to the bottom once, and only when something
                    // was appended.
                    bRefreashRichTextBox = true;
                    outputFixStatus.OutPutSingleID = msg.ID;
                }
            }





            //批量消息append 不触发SelectionChanged,提升输出速度
            if (bRefreashRichTextBox)
            {
                //刷新焦点处于最底行
                richTextBox.ScrollToCaret();
            }
        }
        /// <summary>
        /// 清除文本信息，只保留部分时间较新的提示(500条)
        /// </summary>
        /// <param name="richTextBox">文本框</param>
        private void ClearTextBoxOutOfInformation(RichTextBox richTextBox)
        {
            //文本框中信息太多时清理
            if (richTextBox.Lines.Count() >= 650)
            {
                // At 650 lines or more, the first 150 lines are deleted, leaving about 500.
                // ReadOnly is lifted only for the edit, and the caret is moved back by the number
                // of characters removed.
                int selectionStart = richTextBox.SelectionStart;
                richTextBox.ReadOnly = false;
                richTextBox.SelectionStart = 0;
                //删除开始部分150行的信息
                int firstLineClearIndex = richTextBox.GetFirstCharIndexFromLine(150);
                richTextBox.SelectionLength = firstLineClearIndex;
                richTextBox.SelectedText = String.Empty;
                richTextBox.ReadOnly = true;
                richTextBox.SelectionStart = selectionStart - firstLineClearIndex;
            }
        }
        /// <summary>
        /// 清除超过上限550的信息，从最早的信息开始依次删除，只保留最新的500条
        /// </summary>
        /// <param name="listMsg"></param>
        /// <param name="nFixID"></param>
        private void ClearClampOutOfInformation(List<OutPutMsg> listMsg, int nFixID)
        {
            //消息不超过550 不处理
            if (listMsg.Count >= 550)
            {
                // Runs only when the whole list has 550 or more entries. It then counts this
                // fixture's messages alone, with FixID 0 treated as its own group.
                List<OutPutMsg> listWillClear = new List<OutPutMsg>();
                foreach (var msg in listMsg)
                {
                    if (msg.FixID == nFixID)
                    {
                        listWillClear.Add(msg);
                    }
                }
                //消息超过550 则删除
                if (listWillClear.Count > 550)
                {
                    // Keeps the newest 500 of this fixture and removes the rest from the shared
                    // list. With 551 messages, RemoveRange(51, 500) leaves the 51 oldest in
                    // listWillClear, and those are removed.
                    listWillClear.RemoveRange(listWillClear.Count - 500, 500);
                    foreach (var msg in listWillClear)
                    {
                        listMsg.Remove(msg);
                    }
                }
            }
        }
        /// <summary>
        /// 状态重装
        /// </summary>
        /// <param name="_dicOutputFixStatus"></param>
        private void ReSetAllOutputFixStatus(Dictionary<int, OutputFixStatus> _dicOutputFixStatus)
        {
            // Clears the drawn flag for every fixture, so whichever fixture is selected next is
            // redrawn from its first message.
            foreach (var item in _dicOutputFixStatus)
            {
                item.Value.IsSingleOutput = false;
            }
        }

        /// <summary>
        /// 消息框中显示错误信息。并记录日志
        /// </summary>
        /// <param name="text">信息文本</param>
        /// <param name="richTestBox">要输出到的文本框</param>
        public void LogError(string text, RichTextBox richTestBox, int nFixID)
        {
            try
            {
                //使用异步输出模式
                //囧，绘制不及时，原来要用 相应线程的BeginInvoke
                LogAppendDelegate logAppendDelegate = new LogAppendDelegate(LogAppend);
                // The text and timestamp are formatted now and drawn later by LogAppend on the
                // box's UI thread. BeginInvoke throws InvalidOperationException when the box has
                // no window handle yet, and that case is logged only at debug level.
                richTestBox.BeginInvoke(logAppendDelegate,
                    new object[] { Color.Red, string.Format(Resource2.Pameter2Error, DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"), text), richTestBox, nFixID });
            }
            catch (InvalidOperationException exp)
            {
                LogFile.LogDebug(exp.ToString());
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        /// <summary>
        /// 消息框中显示警告信息。并记录日志
        /// </summary>
        /// <param name="text">信息文本</param>
        /// <param name="richTestBox">要输出到的文本框</param>
        public void LogWarning(string text, RichTextBox richTestBox, int nFixID)
        {
            try
            {
                //使用异步输出模式
                //囧，绘制不及时，原来要用 相应线程的BeginInvoke
                LogAppendDelegate logAppendDelegate = new LogAppendDelegate(LogAppend);
                // Same flow as LogError, but in orange with the warning format.
                richTestBox.BeginInvoke(logAppendDelegate,
                    new object[] { Color.Orange, string.Format(Resource2.Pameter2Warning, DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"), text), richTestBox, nFixID });
            }
            catch (InvalidOperationException exp)
            {
                LogFile.LogDebug(exp.ToString());
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        /// <summary>
        /// 消息框中显示提示信息。并记录日志
        /// </summary>
        /// <param name="text">信息文本</param>
        /// <param name="richTestBox">要输出到的文本框</param>
        public void LogMessage(string text, RichTextBox richTestBox, int nFixID)
        {
            try
            {
                //使用异步输出模式
                //囧，绘制不及时，原来要用 相应线程的BeginInvoke
                LogAppendDelegate logAppendDelegate = new LogAppendDelegate(LogAppend);
                // Same flow as LogError, but in black with the prompt format.
                richTestBox.BeginInvoke(logAppendDelegate,
                    new object[] { Color.Black, string.Format(Resource2.Pameter2Wprompt, DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"), text), richTestBox, nFixID });
            }
            catch (InvalidOperationException exp)
            {
                LogFile.LogDebug(exp.ToString());
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// 用于定时刷新消息框
        /// </summary>
        private void RefreshOutPutOnTime()
        {
            //使用异步输出模式
            //囧，绘制不及时，原来要用 相应线程的BeginInvoke
            LogAppendDelegate logAppendDelegate = new LogAppendDelegate(LogAppend);
            // Posts one empty-text append to each of the six boxes. This takes LogAppend's refresh
            // branch, where the color and the FixID 0 passed here are not used.
            richTextBoxOutput.BeginInvoke(logAppendDelegate, new object[] { Color.Black, String.Empty, richTextBoxOutput, 0 });
            richTextBoxMES.BeginInvoke(logAppendDelegate, new object[] { Color.Black, String.Empty, richTextBoxMES, 0 });
            richTextBoxDpl.BeginInvoke(logAppendDelegate, new object[] { Color.Black, String.Empty, richTextBoxDpl, 0 });
            richTextBoxAbnormalInfo.BeginInvoke(logAppendDelegate, new object[] { Color.Black, String.Empty, richTextBoxAbnormalInfo, 0 });
            richTextBoxFixErrorInfo.BeginInvoke(logAppendDelegate, new object[] { Color.Black, String.Empty, richTextBoxFixErrorInfo, 0 });
            richTextBoxFire.BeginInvoke(logAppendDelegate, new object[] { Color.Black, String.Empty, richTextBoxFire, 0 });
        }

        /// <summary>
        /// 弹出小窗口
        /// </summary>
        /// <param name="e"></param>
        private void ShowPopupTip(EventPopupTip e)
        {
            Tip tip = new Tip();
            tip.TipMsg = e.Msg;
            // Converts e.Time from seconds to milliseconds, so 3 gives 3000.
            tip.Timer = e.Time * 1000;
            tip.StartPosition = FormStartPosition.CenterParent;
            // ShowDialog blocks the caller until the tip closes. Show returns at once.
            if (e.IsShowDlg)
            {
                tip.ShowDialog();
            }
            else
            {
                tip.Show();
            }
        }
        /// <summary>
        /// 重复barcode防呆提示
        /// </summary>
        private void ShowPreventTypeHit(SystemSet.StartMode mode, List<RepeatBarcodeInfo> ReptBarcode, FixtureStatus fix)
        {
            RepeatBarcode bar = new RepeatBarcode(mode, ReptBarcode);
            bar.StartPosition = FormStartPosition.CenterParent;
            // For each barcode the user picked, the first slot whose barcode contains it as a
            // substring is blanked and logged. The break stops after that first match.
            if (bar.ShowDialog() == DialogResult.OK)
            {
                foreach (var t in bar.listSelectDeleteBarcode)
                {
                    for (int j = 0; j < fix.ListBarcode.Count; j++)
                    {
                        if (fix.ListBarcode[j].Barcode.IndexOf(t.Barcode) != -1)
                        {
                            fix.ListBarcode[j].Barcode = string.Empty;
                            string strFixID = string.Empty;
                            if (mode == SystemSet.StartMode.TSC_132)
                            {
                                // Each block of 8 fixture IDs counts as 6 positions. ID 9 gives
                                // nPosition 7, shown as "2_1". ID 6 gives "1_6".
                                int nPosition = fix.FixtureID - ((fix.FixtureID - 1) / 8) * 2;
                                strFixID = string.Format("{0}_{1}", ((nPosition - 1) / 6) + 1, ((nPosition - 1) % 6) + 1);
                            }
                            else if (mode == SystemSet.StartMode.TSC_432)
                            {
                                // Each block of 40 IDs counts as 36 positions, laid out as 72 per
                                // first level and 12 per second. ID 41 gives nPosition 37, shown as
                                // "1_4_1".
                                int nPosition = fix.FixtureID - ((fix.FixtureID - 1) / 40) * 4;
                                strFixID = string.Format("{0}_{1}_{2}", ((nPosition - 1) / 72) + 1, ((nPosition - 1) % 72) / 12 + 1, ((nPosition - 1) % 12) + 1);
                            }
                            else 
                            {
                                strFixID = fix.FixtureID.ToString();
                            }
                            LogFile.LogHit(string.Format(ResourceN.DeleteCorrBarcode, strFixID, fix.ListBarcode[j].DevID, fix.ListBarcode[j].UnitID, fix.ListBarcode[j].ChlID, t.Barcode));
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 输出夹具报警信息
        /// </summary>
        /// <param name="text"></param>
        /// <param name="richTestBox"></param>
        /// <param name="nFixID"></param>
        private void FixErrorOutPut(string text, RichTextBox richTestBox, int nFixID)
        {
            try
            {
                // Same red, timestamped append as LogError, posted to the given box.
                LogAppendDelegate logAppendDelegate = new LogAppendDelegate(LogAppend);
                richTestBox.BeginInvoke(logAppendDelegate,
                    new object[] { Color.Red, string.Format(Resource2.Pameter2Error, DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss"), text), richTestBox, nFixID });
            }
            catch (InvalidOperationException exp)
            {
                LogFile.LogDebug(exp.ToString());
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }


        #region AutoLinePlus

        public bool IsAutoLinePlus {
            get => _isAutoLinePlus;
            set => this._isAutoLinePlus = value;
        }

        public AutoLineProject.AutoExecution AutoLinePlus {
            get => _autoLinePlus;
        }

        /// <summary>
        /// Publishes this form, its log sink and the config through the ConfigVariable singleton.
        /// Only CG mode creates _autoLinePlus here, so AutoLinePlus stays unset otherwise.
        /// </summary>
        private void InitAutoLinePlus()
        {
            ConfigVariable.Instance.MiniForm = this;
            ConfigVariable.Instance.logInfo = this;
            ConfigVariable.Instance.ClientVersion = MainFrame.Title;
            ConfigVariable.Instance.ConfigFileName = _configFileName;
            ConfigVariable.Instance.SysConfig = _sysConfig;

            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.CG) {
                this._autoLinePlus = new AutoLineProject.CG.AutoLineCg();
            }

            // Each call adds another handler, so calling this more than once would show the
            // step-check window once per subscription.
            LocalStep.AutoLineStepCheck += ShowAutoLineStepCheckWinDow;
        }

        private void InitViewControlDisplayPlus()
        {
            // Without ConfigPlus only the Dcr panel is changed. The buttons and panels keep their
            // designer visibility.
            if (ConfigVariable.Instance.ConfigPlus != null)
            {
                if (ConfigVariable.Instance.ConfigPlus.listBottomRightButtonItem != null)
                {
                    btnItemFire.Visible = ConfigVariable.Instance.ConfigPlus.listBottomRightButtonItem.Contains(BottomRightButtonItem.XMLC); //火灾报警
                    btnStatistical.Visible = ConfigVariable.Instance.ConfigPlus.listBottomRightButtonItem.Contains(BottomRightButtonItem.TJ); //统计
                    btnLog.Visible = ConfigVariable.Instance.ConfigPlus.listBottomRightButtonItem.Contains(BottomRightButtonItem.RZ); //日志
                    btnQueryMesLock.Visible = ConfigVariable.Instance.ConfigPlus.listBottomRightButtonItem.Contains(BottomRightButtonItem.CESDM_SXMM);////测试代码|生效密码
                    btnMesErrList.Visible = ConfigVariable.Instance.ConfigPlus.listBottomRightButtonItem.Contains(BottomRightButtonItem.CWLB);//错误缓存
                }

                // With no output items configured, the whole output bar is hidden instead of each
                // panel.
                if (ConfigVariable.Instance.ConfigPlus.listMainOutShowItem == null || ConfigVariable.Instance.ConfigPlus.listMainOutShowItem.Count < 1)
                {
                    barOutPut.Visible = false;
                }
                else
                {
                    dockContainerItemOutput.Visible = ConfigVariable.Instance.ConfigPlus.listMainOutShowItem.Contains(MainOutShowItem.GZJL);
                    dockContainerItemMES.Visible = ConfigVariable.Instance.ConfigPlus.listMainOutShowItem.Contains(MainOutShowItem.MES);
                    dockContainerItemDPL.Visible = ConfigVariable.Instance.ConfigPlus.listMainOutShowItem.Contains(MainOutShowItem.DPL);
                    dockContainerItemAbnormalInfo.Visible = ConfigVariable.Instance.ConfigPlus.listMainOutShowItem.Contains(MainOutShowItem.YCXX);//异常信息
                    dockContainerItemFixErrorInfo.Visible = ConfigVariable.Instance.ConfigPlus.listMainOutShowItem.Contains(MainOutShowItem.BJXX);//报警信息
                    dockContainerItemFire.Visible = ConfigVariable.Instance.ConfigPlus.listMainOutShowItem.Contains(MainOutShowItem.XMLC);//火警报警
                    dockContainerItemFloorTemp.Visible = ConfigVariable.Instance.ConfigPlus.listMainOutShowItem.Contains(MainOutShowItem.CGQINFO);//传感器信息
                }
            }

            dockContainerItemDcr.Visible = false;	// 暂时不需要显示
        }

        private void LoadPlcStatusDisplay_AutoLinePlus()
        {
            // Replaces the list on each call. ConfigPlus is read without a null check, so it must
            // be loaded first.
            this._listPlcStatusDisplay = new List<PlcStatus.type>();

            if (ConfigVariable.Instance.ConfigPlus.listPlcStatusDisplay != null) {
                this._listPlcStatusDisplay.AddRange(ConfigVariable.Instance.ConfigPlus.listPlcStatusDisplay);
            }
        }

        #endregion
    }
}
