using System;
using System.Collections.Generic;
using System.Threading;
using Common;
using Common.Ndc;
using Common.Resource;
using Network;

namespace BTSDALib
{
    /// <summary>
    /// 批量历史接续(HisContinueMultWnd): 每个所选通道接续它自己的当前(最后一次)测试。
    /// InitAllTask 读每个通道的工步(数据库)和数据文件(ndc)的最后一条记录; RunAllTask 逐个下发历史接续,
    /// 等中位机的成功/失败回应(或超时)后再发下一个
    /// </summary>
    public class HisContinueMultLoading
    {
        /// <summary>一个通道的接续任务</summary>
        public class TaskItem
        {
            /// <summary>接续状态: 大于 Finish 的都是失败</summary>
            public enum Status
            {
                Norun,
                Running,
                Finish,
                Failed,
                Timeout,
            }

            public Channel Chl { get; set; }
            /// <summary>要接续的测试ID(通道的当前测试)</summary>
            public uint CurrTestID { get; set; }
            public string StartTime { get; set; } = string.Empty;
            /// <summary>最后一条记录的工步号</summary>
            public uint StepIndex { get; set; }
            /// <summary>读工步或数据失败的原因; 空为已读好</summary>
            public string LoadErrCode { get; set; } = string.Empty;
            public Status ContinueStatus { get; set; } = Status.Norun;

            internal Step Step;
            internal NdcFile NdcLast;
            internal uint MaxSeqID;

            public string StatusStr
            {
                get
                {
                    switch (ContinueStatus)
                    {
                        case Status.Running:
                            return Resource._Running;
                        case Status.Finish:
                            return Resource.finish;
                        case Status.Failed:
                            return Resource.continueFailed;
                        case Status.Timeout:
                            return Resource.HisContinueTimeout;
                        default:
                            return Resource.wait;
                    }
                }
            }
        }

        /// <summary>等一个通道回应的时间</summary>
        public int TimeoutMs { get; set; } = 30000;

        private readonly SysConfigParam _sysConfig;
        private readonly IClient _client;
        private readonly object _lock = new object();
        private TaskItem _waitItem;
        private readonly AutoResetEvent _evtResp = new AutoResetEvent(false);

        public List<TaskItem> ListTask { get; } = new List<TaskItem>();

        /// <summary>正在下发接续</summary>
        public bool IsRunning { get; private set; }

        /// <summary>任务的读取或接续状态变了</summary>
        public event EventHandler OnRefreshStatus;

        public HisContinueMultLoading(SysConfigParam sysConfig, IClient iclient, List<Channel> listChl)
        {
            _sysConfig = sysConfig;
            _client = iclient;
            foreach (Channel chl in listChl ?? new List<Channel>())
            {
                ListTask.Add(new TaskItem { Chl = chl });
            }
        }

        /// <summary>
        /// 读每个任务的测试、工步和最后一条数据; 读不到的任务记下原因(LoadErrCode)
        /// </summary>
        public void InitAllTask()
        {
            foreach (TaskItem task in ListTask)
            {
                InitTask(task);
                OnRefreshStatus?.Invoke(this, EventArgs.Empty);
            }
        }

        private void InitTask(TaskItem task)
        {
            Channel chl = task.Chl;
            uint nTestID = Common.MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
            task.CurrTestID = nTestID;
            if (nTestID == 0)
            {
                task.LoadErrCode = Resource.FailedGetStepNotExist;
                return;
            }
            task.StartTime = Common.MySql.GetStartTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
            Step step = Common.MySql.GetStepChlInfo(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
            if (step == null)
            {
                task.LoadErrCode = Resource.FailedGetStepNotExist;
                return;
            }
            NdcFile ndc = new NdcFile();
            ndc.FilePathMain = Common.MySql.GetNdcPath(chl, nTestID);
            uint count = ndc.OpenFile(true) ? ndc.DataCount() : 0;
            if (count == 0 || !ndc.Seek(0, count))
            {
                ndc.Dispose();
                task.LoadErrCode = Resource.chlOpenNdcFailed;
                return;
            }
            task.Step = step;
            task.NdcLast = ndc;
            task.MaxSeqID = count;
            task.StepIndex = ndc.StepIndex();
        }

        /// <summary>
        /// 逐个下发已读好的任务(已接续完成的跳过), 每个等到回应或超时
        /// </summary>
        public void RunAllTask()
        {
            Network.Client client = _client as Network.Client;
            if (client == null)
            {
                return;
            }
            IsRunning = true;
            client.OnLineMsg += Client_OnLineMsg;
            try
            {
                foreach (TaskItem task in ListTask)
                {
                    if (!string.IsNullOrWhiteSpace(task.LoadErrCode) || task.ContinueStatus == TaskItem.Status.Finish)
                    {
                        continue;
                    }
                    RunTask(client, task);
                    OnRefreshStatus?.Invoke(this, EventArgs.Empty);
                }
            }
            finally
            {
                client.OnLineMsg -= Client_OnLineMsg;
                lock (_lock)
                {
                    _waitItem = null;
                }
                IsRunning = false;
            }
        }

        private void RunTask(Network.Client client, TaskItem task)
        {
            Channel chl = task.Chl;
            lock (_lock)
            {
                _waitItem = task;
                task.ContinueStatus = TaskItem.Status.Running;
                _evtResp.Reset();
            }
            OnRefreshStatus?.Invoke(this, EventArgs.Empty);

            // 接续出的测试取本设备下一个测试ID(同单通道历史接续)
            uint testId = Common.MySql.GetMaxTestID(chl.SvrIP, chl.DevType, chl.DevID);
            Channel hisChl = new Channel(chl);
            hisChl.TestID = task.CurrTestID;
            client.SendHisContinue(chl, testId + 1, hisChl, task.CurrTestID, null, task.NdcLast, task.Step, task.MaxSeqID,
                _sysConfig != null && _sysConfig.sysSet.IsHisContinueWorking, false, 0, 0, 0);

            bool bResp = _evtResp.WaitOne(TimeoutMs);
            lock (_lock)
            {
                if (!bResp && task.ContinueStatus == TaskItem.Status.Running)
                {
                    task.ContinueStatus = TaskItem.Status.Timeout;
                }
                _waitItem = null;
            }
        }

        private void Client_OnLineMsg(NetEvent e)
        {
            lock (_lock)
            {
                TaskItem task = _waitItem;
                if (task == null || e.DevTypee != task.Chl.DevType || e.DevID != task.Chl.DevID)
                {
                    return;
                }
                switch (e.MsgType)
                {
                    case NetEvent.type.HisContinue_Success:
                        if (e.ChlID != task.Chl.ChlID)
                        {
                            return;
                        }
                        task.ContinueStatus = TaskItem.Status.Finish;
                        break;
                    case NetEvent.type.HisContinue_Failed:
                    case NetEvent.type.HisContinueFailed:
                        // 失败回应不一定带通道号: 一次只等一个通道, 本设备的失败算它的
                        if (e.ChlID != 0 && e.ChlID != task.Chl.ChlID)
                        {
                            return;
                        }
                        task.ContinueStatus = TaskItem.Status.Failed;
                        break;
                    case NetEvent.type.HisContinueErrServerTimeout:
                        task.ContinueStatus = TaskItem.Status.Timeout;
                        break;
                    default:
                        return;
                }
                _evtResp.Set();
            }
        }
    }
}
