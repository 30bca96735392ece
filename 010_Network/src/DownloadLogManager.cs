/*
 * Runs one log download at a time on a background thread. It connects with a private client, asks
 * the server to zip its logs, pulls the zip in pieces, checks length and CRC32, then writes a new
 * archive holding the server entries and the local LogData files. The client's message handler
 * only sets flags or appends data, then signals an AutoResetEvent; the worker waits on that event
 * with a timeout and re-reads the flags. Every early stop reports the current step with a failure
 * state. The finally block always disposes the client and clears IsRunning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using Common;

namespace Network
{
    /// <summary>
    /// 下载日志(工具>下载日志, DownloadLogWnd): 服务器按时间范围打包它的日志(ZipServer), 分段下载打包文件并核对
    /// CRC32(DownloadServer), 再把服务器日志和本机客户端日志(LogData)一起打包到保存路径(ZipClient), 完成(Finish)。
    /// 各步的进度和结果经 ProgressDownloadLogEvent 通知(在工作线程上)
    /// </summary>
    public class DownloadLogManager
    {
        /// <summary>
        /// Steps in the order Run reports them; Run never reports Null.
        /// </summary>
        public enum DownloadStep
        {
            Null = 0,
            ZipServer = 1,
            DownloadServer = 2,
            ZipClient = 3,
            Finish = 4,
        }

        /// <summary>
        /// Running and Finished describe progress and the rest are failures; ConnectServerError
        /// also covers timeouts, a non-zero zip result and unexpected exceptions.
        /// </summary>
        public enum DownloadState
        {
            Running,
            Finished,
            Crc32CheckError,
            DecodeError,
            ConnectServerError,
            WriteFileError,
        }

        public class DownloadLogEventArg : EventArgs
        {
            public DownloadStep Step { get; set; }
            public DownloadState State { get; set; }
            /// <summary>0..100</summary>
            public int Progress { get; set; }
        }

        /// <summary>等服务器连接、打包和每段数据的最长时间(毫秒)</summary>
        public int Timeout { get; set; } = 30000;

        /// <summary>
        /// Read when the worker creates the client and names its thread, so it must be set before
        /// StartDownload.
        /// </summary>
        public string SvrIP { get; set; } = "127.0.0.1";

        /// <summary>
        /// Volatile so that the worker's final write is seen by UI-thread reads of IsRunning.
        /// </summary>
        private volatile bool _isRunning;
        public bool IsRunning { get { return _isRunning; } }

        public event EventHandler<DownloadLogEventArg> ProgressDownloadLogEvent;
        public event EventHandler IsRunningChangedEvent;

        /// <summary>开始下载(已在下载时不做什么)</summary>
        public void StartDownload(bool enableTime, DateTime start, DateTime end, string savePath)
        {
            // A second call while a run is active returns at once. The flag is set before the
            // thread starts, so IsRunning is already true when this method returns.
            if (_isRunning)
            {
                return;
            }
            SetRunning(true);
            // Background thread, so an unfinished download does not keep the process alive on
            // exit.
            Thread th = new Thread(() => Run(enableTime, start, end, savePath)) { IsBackground = true, Name = "DownloadLog " + SvrIP };
            th.Start();
        }

        private void SetRunning(bool running)
        {
            _isRunning = running;
            // Raised on whichever thread changes the flag: the caller's on start and the worker's
            // at the end.
            IsRunningChangedEvent?.Invoke(this, EventArgs.Empty);
        }

        private void Report(DownloadStep step, DownloadState state, int progress)
        {
            // Raised synchronously, so handlers run before the worker continues.
            ProgressDownloadLogEvent?.Invoke(this, new DownloadLogEventArg { Step = step, State = state, Progress = progress });
        }

        /// <summary>下载服务器日志用的联机: 打包回应以 msg4 通知(Msg1 = PacketSvrLog)</summary>
        private class DownloadLogClient : DownloadGuidFileClient
        {
            /// <summary>
            /// Always connects with V513.
            /// </summary>
            public DownloadLogClient(string strIP, object parent)
                : base(strIP, parent, (ushort)Common.Version.ClientVersion.V513)
            {
            }

            protected override void OnRespEx(ushort sCmd, List<byte> listRecBuf)
            {
                // Only the zip-log reply is handled here; file data and every other reply fall
                // through to DownloadGuidFileClient.
                if (sCmd != PacketSvrLog.RESP_ZIP_SVR_LOG)
                {
                    base.OnRespEx(sCmd, listRecBuf);
                    return;
                }
                PacketSvrLog resp = new PacketSvrLog();
                if (resp.Decode(listRecBuf.ToArray()) < 0)
                {
                    // A decode failure becomes msg3, which Run treats as failed.
                    SendMsgToParent(null, resp, NetEvent.type.msg3);
                    return;
                }
                SendMsgToParent(null, resp, NetEvent.type.msg4, resp);
            }
        }

        private void Run(bool enableTime, DateTime start, DateTime end, string savePath)
        {
            // step tracks the stage in progress so that the catch block reports the failure
            // against the right step.
            DownloadStep step = DownloadStep.ZipServer;
            DownloadLogClient client = null;
            try
            {
                Report(step, DownloadState.Running, 0);
                // Auto-reset: each Set releases one wait, and several Sets before a wait merge
                // into one, which is why the loops re-check flags rather than count signals.
                AutoResetEvent signal = new AutoResetEvent(false);
                bool online = false, failed = false, done = false;
                PacketSvrLog zip = null;
                List<byte> file = new List<byte>();
                client = new DownloadLogClient(SvrIP, this);
                client.OnLineMsg += e =>
                {
                    switch (e.MsgType)
                    {
                        case NetEvent.type.SvrOnline: online = true; break;
                        case NetEvent.type.SvrOffline: failed = true; break;
                        case NetEvent.type.msg4: zip = e.Msg1 as PacketSvrLog; break;
                        // Appends under the file lock because the worker reads the count at the
                        // same time.
                        case NetEvent.type.msg1: lock (file) { file.AddRange((byte[])e.Msg1); } break;
                        case NetEvent.type.msg2: done = true; break;
                        case NetEvent.type.msg3: failed = true; break;
                        // Other messages return before Set, so they do not wake the worker.
                        default: return;
                    }
                    signal.Set();
                };
                // the connection starts in the constructor: its online message may have gone out before the handler was set
                online = online || client.Connected;
                // Fails if the timeout passes first, or if an offline or failure message arrives
                // before online.
                if (!Wait(signal, () => online || failed) || !online)
                {
                    Report(step, DownloadState.ConnectServerError, 0);
                    return;
                }

                client.SendCmd(new PacketSvrLog
                {
                    EnableTime = enableTime,
                    StartDate = int.Parse(start.ToString("yyyyMMdd")),
                    EndDate = int.Parse(end.ToString("yyyyMMdd")),
                });
                // A missing reply, a failure, or a non-zero ResultEx all count as a connection
                // error.
                if (!Wait(signal, () => zip != null || failed) || zip == null || zip.ResultEx != 0)
                {
                    Report(step, DownloadState.ConnectServerError, 0);
                    return;
                }
                Report(step, DownloadState.Finished, 100);

                step = DownloadStep.DownloadServer;
                Report(step, DownloadState.Running, 0);
                // Requests the zip by the GUID taken from the server's reply.
                client.SendGetZwjFileInfo(zip.GUID);
                int last = -1;
                // Ends on msg2 (done) or on msg3 or offline (failed). Each wait gets its own full
                // Timeout, so only a gap longer than Timeout between messages stops a slow
                // transfer.
                while (!done && !failed)
                {
                    if (!signal.WaitOne(Timeout))
                    {
                        Report(step, DownloadState.ConnectServerError, 0);
                        return;
                    }
                    int got;
                    lock (file) { got = file.Count; }
                    // Percent of bytes received: 300 of 1200 gives 300*100/1200 = 25. The long
                    // product avoids int overflow, and a zero total gives 100.
                    int progress = zip.TotalLen == 0 ? 100 : (int)Math.Min(100, got * 100L / zip.TotalLen);
                    // Reports only on change and never after done, so Finished 100 is not preceded
                    // by a late Running report.
                    if (progress != last && !done)
                    {
                        Report(step, DownloadState.Running, progress);
                        last = progress;
                    }
                }
                byte[] svrZip;
                lock (file) { svrZip = file.ToArray(); }
                // A failure before the last piece gives DecodeError, offline included; if done was
                // also set, the data still goes on to the length and CRC check.
                if (failed && !done)
                {
                    Report(step, DownloadState.DecodeError, 0);
                    return;
                }
                // Both the byte count and the CRC32 must equal the values in the server's zip
                // reply.
                if (svrZip.Length != zip.TotalLen || PacketSvrLog.Crc32(svrZip) != zip.Crc)
                {
                    Report(step, DownloadState.Crc32CheckError, 0);
                    return;
                }
                Report(step, DownloadState.Finished, 100);

                step = DownloadStep.ZipClient;
                Report(step, DownloadState.Running, 0);
                // Dates are cut to midnight so they compare with the file dates in WriteArchive.
                DownloadState state = WriteArchive(svrZip, enableTime, start.Date, end.Date, savePath);
                Report(step, state, state == DownloadState.Finished ? 100 : 0);
                // On a write error step stays ZipClient, so no Finish report follows the run.
                if (state == DownloadState.Finished)
                {
                    step = DownloadStep.Finish;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as ConnectServerError against the step in
                // progress.
                LogFile.LogErr("DownloadLogManager " + ex);
                Report(step, DownloadState.ConnectServerError, 0);
            }
            finally
            {
                // Runs on every path, early returns included, before IsRunning is cleared.
                client?.Dispose();
                SetRunning(false);
            }
            // Finish after the run: the window closing at Finish then asks no "still running" question
            if (step == DownloadStep.Finish)
            {
                Report(step, DownloadState.Finished, 100);
            }
        }

        /// <summary>
        /// Waits until done() holds or Timeout has passed in total. Signals that do not satisfy
        /// done() keep it waiting for the time that remains. At the deadline done() is checked once
        /// more, so a condition set just then still counts.
        /// </summary>
        private bool Wait(AutoResetEvent signal, Func<bool> done)
        {
            DateTime end = DateTime.Now.AddMilliseconds(Timeout);
            while (!done())
            {
                int left = (int)(end - DateTime.Now).TotalMilliseconds;
                if (left <= 0 || !signal.WaitOne(left))
                {
                    return done();
                }
            }
            return true;
        }

        /// <summary>
        /// 保存路径的压缩包(zip): Server/ 下为服务器打包的各文件, Client/ 下为本机 LogData 中的日志(按时间范围的修改日期)
        /// </summary>
        private DownloadState WriteArchive(byte[] svrZip, bool enableTime, DateTime start, DateTime end, string savePath)
        {
            // Server entries are read fully into memory first, so a corrupt server zip fails
            // before the save file is created or overwritten.
            List<KeyValuePair<string, byte[]>> entries = new List<KeyValuePair<string, byte[]>>();
            try
            {
                using (ZipArchive svr = new ZipArchive(new MemoryStream(svrZip), ZipArchiveMode.Read))
                {
                    // Skips directory entries, which have zero length and a name ending in "/";
                    // zero-length files are kept.
                    foreach (ZipArchiveEntry e in svr.Entries.Where(e => e.Length > 0 || !e.FullName.EndsWith("/")))
                    {
                        using (Stream s = e.Open())
                        using (MemoryStream ms = new MemoryStream())
                        {
                            s.CopyTo(ms);
                            entries.Add(new KeyValuePair<string, byte[]>("Server/" + e.FullName, ms.ToArray()));
                        }
                    }
                }
            }
            catch (InvalidDataException)
            {
                // A corrupt server zip becomes DecodeError; any other exception reaches Run's
                // catch.
                return DownloadState.DecodeError;
            }
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogData");
                // A missing LogData folder gives no client entries rather than an error.
                FileInfo[] logs = Directory.Exists(dir) ? new DirectoryInfo(dir).GetFiles("*", SearchOption.AllDirectories) : new FileInfo[0];
                // FileMode.Create replaces any existing file at savePath.
                using (FileStream fs = new FileStream(savePath, FileMode.Create, FileAccess.Write))
                using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Create))
                {
                    foreach (KeyValuePair<string, byte[]> e in entries)
                    {
                        using (Stream s = zip.CreateEntry(e.Key).Open())
                        {
                            s.Write(e.Value, 0, e.Value.Length);
                        }
                    }
                    // With the time filter on, a file is kept when its last-write date lies within
                    // start..end inclusive; when start and end are the same day, only files
                    // modified that day are kept.
                    foreach (FileInfo log in logs.Where(f => !enableTime || (f.LastWriteTime.Date >= start && f.LastWriteTime.Date <= end)))
                    {
                        // FileShare.ReadWrite allows reading logs still open for writing. Each
                        // entry is named Client/ plus the path relative to LogData, with forward
                        // slashes.
                        using (FileStream src = new FileStream(log.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        using (Stream s = zip.CreateEntry("Client/" + log.FullName.Substring(dir.Length).TrimStart('/', '\\').Replace('\\', '/')).Open())
                        {
                            src.CopyTo(s);
                        }
                    }
                }
                return DownloadState.Finished;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
            {
                // Only file-system, path and argument errors map to WriteFileError; any other
                // exception goes on to Run.
                LogFile.LogErr("DownloadLogManager write " + savePath + ": " + ex.Message);
                return DownloadState.WriteFileError;
            }
        }
    }
}
