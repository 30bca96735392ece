/*
 * Runs the named-pipe link to an external calibration program and turns its line messages into
 * fixture tips and completion hooks. A listener thread caps "AutoCaliPipe" server instances at two
 * and starts one receive thread per connection, which sends any pending CaliCmd, then reads lines
 * framed by "@start" and "end@" and routes RTData and ResultData. The shared connection list is
 * changed under _pipeLock. A result, or an end of stream, closes every connection and calls the
 * virtual SetCaliPipeFinish or CaliPipeBreak, which the subclasses picked by CreatePipe override.
 * Messages are dropped while CaliingFixId is -1.
 */
using Common;
using Resource = Common.Resource;
using Interface.LeakRate;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO.Pipes;
////////////////////////////////////////////////////////////
//程序功能：漏率校准管道类
/////////////////////////////////////////////////////////////

namespace AutoLine.PowerCalibration
{
    public class CalibrationPipe
    {
        /// <summary>
        /// 自动线对象
        /// </summary>
        public AutoLine aL;
        /// <summary>
        /// 日志提示消息
        /// </summary>
        public event TipEventHandle TipLog;
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime DtLastCaliRt
        {
            get { return _dtLastCaliRt; }
            set { _dtLastCaliRt = value; }
        }
        /// <summary>
        /// 校准命令
        /// </summary>
        public string CaliCmd
        {
            get { return _caliCmd; }
            set { _caliCmd = value; }
        }
        /// <summary>
        /// 校准工装ID
        /// </summary>
        public int CaliingFixId
        {
            get { return _caliingFixId; }
            set { _caliingFixId = value; }
        }

       
        /// <summary>
        /// 根据启动模式创建管道对象
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static CalibrationPipe CreatePipe(SystemSet.StartMode mode)
        {
            // Several start modes share one subclass, e.g. ThreePointedPositive yields
            // Calibration3PT; any unlisted mode gets the base class, whose hooks do nothing.
            CalibrationPipe ncPipe;
            switch (mode)
            {
                case SystemSet.StartMode.n2JumP:
                case SystemSet.StartMode.n2HaiErDensity:
                    ncPipe = new CalibrationN2();
                    break;
                case SystemSet.StartMode.Three_PointedTop:
                case SystemSet.StartMode.ThreePointedPositive:
                    ncPipe = new Calibration3PT();
                    break;
                case SystemSet.StartMode.WuXi_WuXiNew:
                case SystemSet.StartMode.WuXi_WuXiSimple:
                case SystemSet.StartMode.WuXiWX_423:
                case SystemSet.StartMode.XinNengYuan_BigBox:
                case SystemSet.StartMode.ZhongYi_LeftPolarity:
                    ncPipe = new CalibrationWxold();
                    break;
                default:
                    ncPipe = new CalibrationPipe();
                    break;
            }
            return ncPipe;
        }
        Thread _threadPipeListenPipe;

        /// <summary>
        /// 校准监听管道主线程
        /// </summary>
        /// <returns></returns>
        bool StartMutexPipe()
        {
            try
            {
                //创建监听校准管道线程
                _threadPipeListenPipe = new Thread(new ThreadStart(RunMutexConnectThread));
                // As a background thread it ends with the process, so its blocking
                // WaitForConnection loop does not hold up exit.
                _threadPipeListenPipe.IsBackground = true;
                _threadPipeListenPipe.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // Failure is logged, shown to the user and reported as false.
                MessageBox.Show(string.Format(Resource.Resource1.LAutoLineN21Show1, ex.Message));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Connected server instances, added by the listener thread and removed or cleared by
        /// receive threads under _pipeLock.
        /// </summary>
        List<NamedPipeServerStream> _listPiepServer = new List<NamedPipeServerStream>();
        readonly object _pipeLock = new object();
        /// <summary>
        /// 校准监听管道线程列表
        /// </summary>
        public List<NamedPipeServerStream> ListPiepServer
        {
            get { return _listPiepServer; }
            set { _listPiepServer = value; }
        }
        /// <summary>
        /// 校准监听管道是否已经存在
        /// </summary>
        public bool IsCaliPipeExist
        {
            // Turns false once every connection has been cleared, as on a result or end of stream,
            // or removed after an error.
            get { return _listPiepServer.Count > 0; }
        }

        /// <summary>
        /// 校准监听管道线程
        /// </summary>
        public void RunMutexConnectThread()
        {
            try
            {
                // Run first on each new thread, before any resource text is formatted on it.
                BTS.RefreshLanguage(BTS.Language, null, true);

                while (true)
                {
                    // With two connections listed, the loop only polls every 100 ms until one is
                    // removed, matching the instance limit of 2 passed below.
                    if (_listPiepServer.Count >= 2)
                    {
                        Thread.Sleep(100);
                        continue;
                    }

                    // Each pass makes a new server instance; the third argument caps concurrent
                    // instances of this pipe name at 2.
                    NamedPipeServerStream pipeServer = new NamedPipeServerStream("AutoCaliPipe", PipeDirection.InOut, 2);
                    // 等待进程连接
                    pipeServer.WaitForConnection();
                    LogFile.LogDebug("新建校准监听管道连接");
                    // The receive thread gets the connected stream as its argument and is started
                    // before the stream is listed.
                    Thread thrd = new Thread(new ParameterizedThreadStart(RunMutexRecThread));
                    thrd.IsBackground = true;
                    thrd.Start(pipeServer);
                    // The list is shared with the receive threads, so it is changed only under
                    // the lock.
                    lock (_pipeLock)
                    {
                        _listPiepServer.Add(pipeServer);
                    }
                }
            }
            catch (ThreadAbortException)
            {

            }
            catch (Exception ex)
            {
                // Any exception other than a thread abort lands here and ends the loop, after
                // which no further connections are accepted.
                LogFile.LogErr(ex.ToString());
            }
        }

        //当前已经连接的校准管道连接时间
        DateTime _dtLastCaliRt = DateTime.MinValue;
        //要发送给校准程序的管道命令
        string _caliCmd = string.Empty;
        //正在校准工装
        int _caliingFixId = -1;


        /// <summary>
        /// 校准监听管道线程通讯线程
        /// </summary>
        /// <param name="obj">NamedPipeServerStream</param>
        void RunMutexRecThread(object obj)
        {
            BTS.RefreshLanguage(BTS.Language, null, true);
            NamedPipeServerStream pipeServer = obj as NamedPipeServerStream;
            if (pipeServer == null)
            {
                LogFile.LogErr("pipeServer = null");
                return;
            }

            // Stamped before and after the 3 s wait and on every line received below, so
            // DtLastCaliRt follows the latest activity on any connection.
            _dtLastCaliRt = DateTime.Now;
            Thread.Sleep(3000);
            _dtLastCaliRt = DateTime.Now;

            StreamReader reader = null;
            StreamWriter writer = null;
            try
            {
                writer = new StreamWriter(pipeServer);

                // The pending command is sent once per connection, right after the wait; an empty
                // or blank CaliCmd sends nothing.
                if (!string.IsNullOrWhiteSpace(_caliCmd))
                {
                    LogFile.LogHit($@"发送管道消息:{_caliCmd}");
                    // 给进程发送请求
                    writer.WriteLine(_caliCmd);
                    writer.Flush();
                }
               
                // 打开stromreader将鏈接的管道重定向，用于后续读操作
                reader = new StreamReader(pipeServer);
                while (true)
                {
                    // 此处的readline函数时block的
                    string strData = reader.ReadLine();
                    // ReadLine returns null at end of stream, when the other side has closed the
                    // pipe.
                    if (strData == null)
                    {
                        lock (_pipeLock)
                        {
                        // An empty list means another path, such as a received result, has already
                        // closed everything, so this thread leaves without reporting a break.
                        if (_listPiepServer == null || _listPiepServer.Count <= 0)
                        {
                            break;
                        }
                        SendTipLog(_caliingFixId, Log.Leaver.异常, Resource.Resource.AutoLineN20Send37);
                        if (_listPiepServer != null)
                        {
                            foreach (var piepServer in _listPiepServer)
                            {
                                piepServer.Close();
                            }
                            _listPiepServer.Clear();
                        }
                        }
                        // CaliPipeBreak runs after the lock is released, once all connections have
                        // been closed and cleared.
                        CaliPipeBreak();
                        break;
                    }

                    _dtLastCaliRt = DateTime.Now;

                    // A command needs both markers; the slice runs from "@start" through the 4
                    // characters of "end@", so "xx@start|RTData|...|end@yy" starts at index 2 and
                    // drops the "xx" and "yy". Lines missing either marker are ignored.
                    int nIndexStart = strData.IndexOf(@"@start");
                    int nIndexEnd = strData.IndexOf(@"end@");

                    if (nIndexStart >= 0)
                    {
                        if (nIndexEnd >= 0)
                        {
                            //拆分命令
                            string strCmdForm = strData.Substring(nIndexStart, nIndexEnd - nIndexStart + 4);
                            LogFile.LogHit($@"收到校准管道消息:{strCmdForm}");
                            // After splitting on '|', element 0 is "@start", element 1 the command
                            // name and the last element "end@", so fewer than 3 parts means no
                            // command name.
                            string[] arrCmd = strCmdForm.Split('|');
                            if (arrCmd.Count() < 3)
                            {
                                LogFile.LogErr(@"管道消息中无命令类型");
                            }
                            else
                            {
                                if (arrCmd[1].Trim() == @"RTData")
                                {
                                    OnCaliRtData(arrCmd);
                                }
                                else if (arrCmd[1].Trim() == @"ResultData")
                                {
                                    OnCaliResult(arrCmd);
                                }
                                else
                                {
                                    LogFile.LogErr(@"不识别的管道命令");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On an error only this connection is taken out of the list; the others stay
                // listed.
                LogFile.LogErr(ex.ToString());
                lock (_pipeLock)
                {
                    if (_listPiepServer != null)
                    {
                        _listPiepServer.Remove(pipeServer);
                    }
                }
            }

            try
            {
                // Closing the reader and writer also closes the pipe stream they wrap; this runs
                // after both the end-of-stream break and the error path.
                if (reader != null)
                {
                    reader.Close();
                }

                if (writer != null)
                {
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogDebug(ex.ToString());
            }
        }
        //收到过程数据
        void OnCaliRtData(string[] strCmds)
        {
            // RTData needs exactly 8 fields: "@start", "RTData", state at 2 (0, 1 or 2), pressure
            // kind at 4 (1 or 2) with its value at 5, channel at 6 and "end@"; e.g.
            // "@start|RTData|1|x|2|-50|3|end@" adds the caliing text, AutoLineN20Send45 with "-50
            // " and channel 3.
            if (strCmds.Count() != 8)
            {
                LogFile.LogErr(Resource.Resource.AutoLineN20Send38);
                return;
            }
            // -1 means no fixture is being calibrated, so the tip would have no fixture to go to.
            if (_caliingFixId == -1)
            {
                LogFile.LogErr(Resource.Resource.AutoLineN20Send39);
                return;
            }

            string strTip = Resource.Resource.AutoLineN20Send40;
            if (strCmds[2].Trim() == @"0")
            {
                strTip += Resource.Resource.AutoLineN20Send41;
            }
            else if (strCmds[2].Trim() == @"1")
            {
                strTip += Resource.Resource.caliing;
            }
            else if (strCmds[2].Trim() == @"2")
            {
                strTip += Resource.Resource.AutoLineN20Send43;
            }
            if (strCmds[4].Trim() == @"1")
            {
                strTip += Resource.Resource.AutoLineN20Send44 + strCmds[5] + @" ";
            }
            else if (strCmds[4].Trim() == @"2")
            {
                strTip += Resource.Resource.AutoLineN20Send45 + strCmds[5] + @" ";
            }

            // Channel "0" is left out of the tip.
            if (strCmds[6].Trim() != @"0")
            {
                strTip += Resource.Resource.chlID + ":" + strCmds[6];
            }

            SendTipLog(_caliingFixId, Log.Leaver.正常, strTip);
        }

        //收到校准结果
        void OnCaliResult(string[] strCmds)
        {
            // Results need exactly 17 fields, and only state "2" at index 2 is acted on; any other
            // state is logged and ignored.
            if (strCmds.Count() != 17)
            {
                LogFile.LogErr(@"校准管道结果消息格式错误");
                return;
            }
            if (_caliingFixId == -1)
            {
                LogFile.LogErr(@"校准已结束");
                return;
            }
            if (strCmds[2].Trim() != @"2")
            {
                LogFile.LogHit($@"校准状态:{strCmds[2]}");
                return;
            }
            //strCmds[1]--指令名称
            //strCmds[2]--校准结果（2）
            //strCmds[3]--校准时间（20131221145045371）
            //strCmds[4]--校准进度（8）
            //strCmds[5]--校准压力单位（0）
            //strCmds[6]--校准错误代码（0：校准OK，242：容限错误）
            //strCmds[7]--校准标志（0成功；1失败；2连接状态）

            string strTip = string.Empty;
            if (strCmds[7].Trim() == @"0")
            {
                strTip += Resource.Resource.AutoLineN20Send47;
            }
            else
            {
                strTip += Resource.Resource.AutoLineN20Send48;
                strTip += Resource.Resource.AutoLineN20Send49 + strCmds[6];
            }

            // The numeric code at index 6 is also mapped to its DPL_CALI_ERR_CODE text, appended
            // in parentheses when non-blank.
            string strErrCode = N2Define.Text((N2Define.DPL_CALI_ERR_CODE)int.Parse(strCmds[6]));
            if (!string.IsNullOrWhiteSpace(strErrCode))
            {
                strTip += "(" + strErrCode + ")";
            }

            strTip += Resource.Resource.AutoLineN20Send50 + strCmds[3];
            // Flag "0" at index 7 posts the tip as normal, anything else as abnormal.
            if (strCmds[7].Trim() == @"0")
            {
                SendTipLog(_caliingFixId, Log.Leaver.正常, strTip);
            }
            else
            {
                SendTipLog(_caliingFixId, Log.Leaver.异常, strTip);
            }

            // All connections are closed and the list emptied before the hook runs, so a receive
            // thread that then sees end of stream finds the list empty and exits without calling
            // CaliPipeBreak.
            lock (_pipeLock)
            {
            if (_listPiepServer != null)
            {
                foreach (var piepServer in _listPiepServer)
                {
                    piepServer.Close();
                }
                _listPiepServer.Clear();
            }
            }

            int iCaliErrCode;
            if (int.TryParse(strCmds[6], out iCaliErrCode))
            {
                SetCaliPipeFinish(iCaliErrCode, strCmds[3]);
            }
            else
            {
                SetCaliPipeFinish(302, strCmds[3]);
            }
        }
       

        /// <summary>
        /// 校准管道断开
        /// </summary>
        public virtual void CaliPipeBreak()
        {

        }
        /// <summary>
        /// 设置校准管道完成状态
        /// </summary>
        /// <param name="result">校准错误代码</param>
        public virtual void SetCaliPipeFinish(int result, string strCaliPath)
        {

        }

        //发送瞬时消息
        void SendTipLog(int nFixID, Log.Leaver lev, string strMsg)
        {
            // Nothing is raised when no handler is attached; otherwise the fixture id, level and
            // text are packed into one EventTip and raised with this pipe as sender.
            if (TipLog != null)
            {
                EventTip tip = new EventTip();
                tip.FixID = nFixID;
                tip.TipLeaver = lev;
                tip.Msg = strMsg;
                TipLog(this, tip);
            }
        }
    }
}
