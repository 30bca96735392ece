/*
 * Fetches the byte-code files that test steps refer to by GUID (condition files, expression files
 * and simulation curves) and decodes them into step objects or into a list of GuidFile entries.
 * The constructor picks one of two modes: a step tree, walked by SetDownLoadCmd, or a flat
 * GuidFile list, walked by RunDownLoadGuid. Each walk decodes the files already held in a local
 * ByteCode cache folder and queues the rest as DownloadItem entries. A DownloadGuidFileClient then
 * fetches that queue one item at a time, driven by network events, and writes every chunk to the
 * cache. When the queue is done, DownloadAllFinish runs at most one extra pass for expression
 * files named by newly decoded conditions, then raises DownloadFinish.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common;
using System.Text;
using Common.Nda;

namespace Network
{
    using Nda = Common.Nda;

    /// <summary>
    /// Holds all download state for one run. Only one of _step or _listGuidFile is set, and the
    /// code uses that to pick between step mode and list mode.
    /// </summary>
    public class DownloadStepGuidFileManager : IDisposable
    {
        /// <summary>
        /// Root of the step tree in step mode. It is null in list mode, and SetParentHeartBeat and
        /// DownloadAllFinish branch on exactly that.
        /// </summary>
        private Step _step = null;
        /// <summary>
        /// Step-mode owner whose RefreshDisplayStep is called once results are in. A non-null value
        /// also makes the constructor start the download at once.
        /// </summary>
        private IStepDownloadStepGuidFile _parentStep = null;
        /// <summary>
        /// List-mode owner. It receives DownloadHeartBeat while items arrive and DownloadGuidFinish
        /// at the end. It is only used when _step is null.
        /// </summary>
        private IStepDownloadGuidFile _parentGuid = null;
        /// <summary>
        /// Channel used for the server address, the device type that selects decoders and unit
        /// handling, and the ids sent with SIM requests.
        /// </summary>
        private Channel _chl = null;
        private uint _testID = 0;
        /// <summary>
        /// List-mode entries, shared with the caller. Data and SimFilePath are filled in place, and
        /// DownloadAllFinish may append STEPSETTING entries to it for a second pass.
        /// </summary>
        private List<Nda.NdaFile.GuidFile> _listGuidFile = null;

        /// <summary>
        /// Queue of files not found in the cache. DownloadItem.Index points back into _listGuidFile
        /// in list mode, and DownloadItem.Step points to the owning step in step mode.
        /// </summary>
        private List<DownloadItem> _listDownloadItem = new List<DownloadItem>();
        /// <summary>
        /// Cursor into _listDownloadItem. It advances only on a finish or failure message. When it
        /// equals the queue count the run is complete and StartDownloadSingleStep closes the
        /// client.
        /// </summary>
        private int _downloadIndex = 0;
        /// <summary>
        /// Network client for the current run. It is created only when the queue is non-empty and
        /// is disposed and set to null on completion, after five failed connects, or in Dispose.
        /// </summary>
        private DownloadGuidFileClient _client = null;
        public Step Step
        {
            get { return _step; }
        }

        public Channel Chl
        {
            get { return _chl; }
        }

        public uint TestID
        {
            get { return _testID; }
        }

        private IClient _parentClient = null;
        public IClient ParentClient
        {
            get { return _parentClient; }
            set { _parentClient = value; }
        }
      
        /// <summary>
        /// When false, step mode never calls RefreshDisplayStep on the parent, even after a
        /// successful run.
        /// </summary>
        private bool _bRefreshParentStep = true;
        /// <summary>
        /// Counts calls to DownloadAllFinish. Only the first call scans for expression conditions
        /// that still need a second pass, so a run ends after at most two passes.
        /// </summary>
        private int _downLoadTimes = 0;
        /// <summary>
        /// Step-mode constructor. It starts RunDownLoadStepCnd only when a parent is given;
        /// otherwise the caller must call it. When nothing needs downloading, DownloadFinish can
        /// fire inside the constructor, before anyone can subscribe, so late subscribers should
        /// check IsDownloadFinish.
        /// </summary>
        public DownloadStepGuidFileManager(Step step, Channel chl, IStepDownloadStepGuidFile parent, uint nTestID, bool bRefreshParentStep = true,SysConfigParam sysConfig= null)
        {
            _step = step;
            _chl = chl;
            _parentStep = parent;
            _testID = nTestID;
            _bRefreshParentStep = bRefreshParentStep;
            // A null sysConfig keeps the default instance created by the field initializer.
            if (sysConfig != null)
            {
                _sysConfig = sysConfig;
            }
            if (parent != null)
	        {
                this.RunDownLoadStepCnd();
	        }
        }

        /// <summary>
        /// List-mode constructor. It always starts RunDownLoadGuid at once, so the same rule about
        /// checking IsDownloadFinish applies to callers that subscribe afterwards.
        /// </summary>
        public DownloadStepGuidFileManager(List<Nda.NdaFile.GuidFile> listGuidFile, IStepDownloadGuidFile parent, Channel chl,uint nTestID)
        {
            _parentGuid = parent;
            _chl = chl;
            _testID = nTestID;
            _listGuidFile = listGuidFile;
            RunDownLoadGuid(listGuidFile);
        }
        /// <summary>
        /// Starts or restarts a step-mode pass. It rebuilds the queue from the step tree and then
        /// takes one of three paths: fetch missing files over the network, finish through
        /// DownloadAllFinish when only cached files were used, or finish at once when the tree
        /// refers to no GUID files at all.
        /// </summary>
        public void RunDownLoadStepCnd()
        {
            try
            {
                List<ConditionStep> listDeleteCnd = new List<ConditionStep>();
                //从服务器获取GUID文件
                bool bHasGuidFile = false;
                // Clearing the queue and cursor lets this method run again for the second pass
                // without leftovers from the first.
                _listDownloadItem.Clear();
                _downloadIndex = 0;
                SetDownLoadCmd(_step, ref bHasGuidFile);
                // The queue fills only with files that were missing from the cache. Files found
                // there were already decoded by SetDownLoadCmd.
                if (_listDownloadItem.Count > 0)
                {
                    InitDownloadClient();
                }
                else
                {
                    // Cached files were decoded, so DownloadAllFinish still has to check for
                    // expression conditions uncovered by that decoding and set the decoded signal
                    // and adapter data.
                    if (bHasGuidFile)
                    {
                        DownloadAllFinish();
                    }
                    else
                    {
                        // With no GUID files, the decoded-signal and adapter setup in
                        // DownloadAllFinish is skipped and the event is raised here directly.
                        _isDownloadFinish = true;
                        if (DownloadFinish != null)
                        {
                            DownloadFinish(this, new EventArgs());
                        }
                        if (_parentStep !=null && _bRefreshParentStep)
                        {
                            _parentStep.RefreshDisplayStep(_step);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunDownLoadStepCnd:{0}", ex.ToString()));
                // Even after an exception the finishing logic runs, so listeners still get
                // DownloadFinish (or a second pass) with whatever was decoded.
                DownloadAllFinish();
            }
        }

        

        /// <summary>
        /// Set just before DownloadFinish is raised on each completing path. Callers can read it
        /// when the event may already have fired.
        /// </summary>
        bool _isDownloadFinish = false;
        public bool IsDownloadFinish
        {
            get
            {
                return _isDownloadFinish;
            }

            set
            {
                _isDownloadFinish = value;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases only the network client. Cached files and decoded step data stay in place.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                LogFile.LogDebug("DownloadStepGuidFileManager.Dispose");
                // Dispose of resources held by this instance.
                if (_client != null)
                {
                    _client.Dispose();
                    _client = null;
                }
            }
        }
        #region 下载step方法

       

        /// <summary>
        /// Raised when a run ends. In step mode it fires after SetDecodeCndSignal and
        /// SetDecodeAdapterParam; in list mode it fires after DownloadGuidFinish on the parent.
        /// </summary>
        public event EventHandler DownloadFinish;

        private SysConfigParam _sysConfig = new SysConfigParam();
        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        /// <summary>
        /// 配置工步条件中的GUID文件
        /// </summary>
        /// <param name="step"></param>
        private void SetDownLoadCmd(Step step, ref bool bHasGuidFile)
        {

            // Walks one level of the step tree and recurses into nested steps. Each condition or
            // expression that refers to a GUID file is decoded straight from the cache or added to
            // _listDownloadItem, and bHasGuidFile is set when any cached file was decoded.
            List<ConditionStep> listDeleteCnd = new List<ConditionStep>();
            foreach (StepItem subStepItem in step.ListStep)
            {
                if (subStepItem.StepTypee == StepType.type.step)
                {
                    SetDownLoadCmd(subStepItem.SubStep, ref bHasGuidFile);
                    continue;
                }
                // GUID condition and expression files are gathered only for device types accepted
                // by DevType.Is4SNormal. Simulation files below are gathered for every device
                // type.
                if (DevType.Is4SNormal(_chl.DevType))
                {
                    listDeleteCnd.Clear();
                    // listGuidData, listData and listType are parallel lists: entry i of each
                    // describes one cached file, and the loop further down decodes them together
                    // by index.
                    List<byte[]> listGuidData = new List<byte[]>();
                    List<byte[]> listData = new List<byte[]>();
                    List<Nda.NdaFile.GuidFile.Type> listType = new List<Nda.NdaFile.GuidFile.Type>();
                    foreach (ConditionStep cnd in subStepItem.Limit.ListCondition)
                    {
                        // A checkcan condition stands for a whole condition file. It is removed
                        // from ListCondition below because decoding its STEPCND file adds the real
                        // conditions in its place.
                        if (cnd.ConditionType == ConditionStep.type.checkcan)
                        {
                            AddDownloadGuidItem(cnd, listGuidData, listType, listData, subStepItem, Nda.NdaFile.GuidFile.Type.STEPCND);
                            listDeleteCnd.Add(cnd);
                            continue;
                        }
                        // Assignment conditions, and If or extend conditions of safe scope, carry
                        // an expression file (STEPSETTING) that is later decoded into the
                        // condition itself.
                        if (cnd.ConditionType == ConditionStep.type.assignment
                            || ((cnd.ConditionType == ConditionStep.type.If || cnd.ConditionType == ConditionStep.type.extend) && cnd.GlobleType == ConditionStep.SetType.safe))
                        {
                            AddDownloadGuidItem(cnd, listGuidData, listType, listData, subStepItem, Nda.NdaFile.GuidFile.Type.STEPSETTING);
                        }
                    }
                    if (subStepItem.Limit.LimitExpression1 != null)
                    {
                        AddDownloadGuidItem(subStepItem.Limit.LimitExpression1, listGuidData, listType,
                            listData, subStepItem, Nda.NdaFile.GuidFile.Type.STEPSETTING);
                    }
                    if (subStepItem.Limit.LimitExpression2 != null)
                    {
                        AddDownloadGuidItem(subStepItem.Limit.LimitExpression2, listGuidData, listType, listData, subStepItem, Nda.NdaFile.GuidFile.Type.STEPSETTING);
                    }
                    //安全条件中的N2组
                    foreach (ConditionStep cndItem in subStepItem.Atl.Safe.ListN2Group)
                    {
                        AddDownloadGuidItem(cndItem, listGuidData, listType, listData, subStepItem, Nda.NdaFile.GuidFile.Type.STEPSETTING);
                    }
                    // Placeholders are removed before the cached files are decoded, so the
                    // conditions appended by decoding are not removed with them.
                    foreach (ConditionStep cnd in listDeleteCnd)
                    {
                        subStepItem.Limit.ListCondition.Remove(cnd);
                    }
                    // Cached files are decoded in the order they were gathered. Every decoded file
                    // marks bHasGuidFile, which later sends RunDownLoadStepCnd to
                    // DownloadAllFinish.
                    for (int i = 0; i < listGuidData.Count; i++)
                    {
                        bHasGuidFile = true;
                        SetStepGuidFile(listData[i], listData[i].Count(), subStepItem, listType[i], listGuidData[i]);
                    }
                }
                // A simulate step is satisfied from the cached .txt curve file when it loads.
                // Otherwise a SIM download is queued, with the step id that the SIM request sends.
                if (subStepItem.StepTypee == StepType.type.simulate)
                {
                    if (subStepItem.Limit.simStep != null)
                    {
                        string strFile = GetTempFilePath(subStepItem.Limit.simStep.GUID.ToByteArray(), Nda.NdaFile.GuidFile.Type.SIM);
                        // LoadTempSimFile returns false when the file is missing or its header is
                        // incomplete or unreadable. Either case queues a fresh download.
                        if (!LoadTempSimFile(subStepItem.Limit.simStep, strFile))
                        {
                            DownloadItem itemGuid = new DownloadItem(subStepItem, subStepItem.Limit.simStep.GUID.ToByteArray(),
                            Nda.NdaFile.GuidFile.Type.SIM);
                            itemGuid.StepID = subStepItem.StepID;
                            _listDownloadItem.Add(itemGuid);
                        }
                    }
                    else
                    {
                        LogFile.LogErr("stepItem.Limit.simStep = null");
                    }
                }
            }
        }

        /// <summary>
        /// 添加下载GUID项
        /// </summary>
        /// <param name="cnd"></param>
        /// <param name="listGuidData"></param>
        /// <param name="listType"></param>
        /// <param name="listData"></param>
        /// <param name="t"></param>
        private void AddDownloadGuidItem(ConditionStep cnd, List<byte[]> listGuidData,
            List<Nda.NdaFile.GuidFile.Type> listType, List<byte[]> listData, StepItem stepItem, 
           Nda.NdaFile.GuidFile.Type t)
        {
            //设置或检查GUID文件类型
            string strPath = GetTempFilePath(cnd.GUID.ToByteArray(), t);
            // A missing or empty cache file both count as not cached. An empty file is therefore
            // fetched again instead of decoded as zero conditions.
            byte[] fileData = LoadGuidFile(strPath);
            // Cached data goes into the three parallel lists for immediate decoding. A miss
            // becomes a DownloadItem tied to the step, so later chunks are decoded into that step
            // by SetGuidFile.
            if (fileData != null && fileData.Count() > 0)
            {
                listData.Add(fileData);
                listType.Add(t);
                listGuidData.Add(cnd.GUID.ToByteArray());
            }
            else
            {
                DownloadItem litem = new DownloadItem(stepItem, cnd.GUID.ToByteArray(), t);
                _listDownloadItem.Add(litem);
            }
        }

        /// <summary>
        /// 读临时文件，条件GUID文件、自定义step表达式GUID文件
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        private byte[] LoadGuidFile(string strPath)
        {
            // Returns the whole file as bytes. It returns null when the file does not exist or
            // reading fails, and callers treat null the same as a cache miss.
            FileStream fsCnd = null;
            try
            {
                if (!File.Exists(strPath))
                {
                    return null;
                }
                fsCnd = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fsCnd);
                long nLen = fsCnd.Length;
                // The length is cast to int, so the whole file is read in a single call.
                return br.ReadBytes((int)nLen);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("LoadGuidFile:{0}", ex.ToString()));
                return null;
            }
            finally
            {
                if (fsCnd != null)
                {
                    fsCnd.Close();
                }
            }
        }

        /// <summary>
        /// 加载并检查临时文件
        /// </summary>
        /// <param name="simParam"></param>
        /// <param name="strPath"></param>
        /// <returns></returns>
        private bool LoadTempSimFile(SimStepParam simParam, string strPath)
        {
            // Reads a cached simulation file: seven header lines written by OnDownloadSimHead, one
            // description line, then one "time value" line per sample. It fills simParam and loads
            // the samples, and returns false on a missing file, a short header or any parse error.
            StreamReader sr = null;
            try
            {
                // A null parameter is reported as failure, which makes SetDownLoadCmd queue a
                // download.
                if (simParam == null)
                {
                    return false;
                }
                if (!File.Exists(strPath))
                {
                    return false;
                }
                sr = new StreamReader(strPath, Encoding.UTF8);
                string strLine = sr.ReadLine();
                if (strLine == null)
                {
                    LogFile.LogErr(string.Format("{0} Time Unit is null", strPath));
                    return false;
                }
                // Header line order: time unit, value unit, index length, time length, value
                // length, original sim path, time type. This matches the order OnDownloadSimHead
                // writes.
                simParam.SetTimeUnit(int.Parse(strLine));
                strLine = sr.ReadLine();
                if (strLine == null)
                {
                    LogFile.LogErr(string.Format("{0} Value Unit is null", strPath));
                    return false;
                }
                simParam.SetValueUnit(int.Parse(strLine));

                strLine = sr.ReadLine();
                if (strLine == null)
                {
                    LogFile.LogErr(string.Format("{0} Index Lenth is null", strPath));
                    return false;
                }
                simParam.IndexLenth = int.Parse(strLine);

                strLine = sr.ReadLine();
                if (strLine == null)
                {
                    LogFile.LogErr(string.Format("{0} Time Lenth is null", strPath));
                    return false;
                }
                simParam.TimeLenth = int.Parse(strLine);
                strLine = sr.ReadLine();
                if (strLine == null)
                {
                    LogFile.LogErr(string.Format("{0} Value Lenth is null", strPath));
                    return false;
                }
                simParam.ValueLenth = int.Parse(strLine);
                strLine = sr.ReadLine();
                if (strLine == null)
                {
                    LogFile.LogErr(string.Format("{0} Sim File Path is null", strPath));
                    return false;
                }
                simParam.OldSimPath = strLine;
                strLine = sr.ReadLine();
                if (strLine == null)
                {
                    LogFile.LogErr(string.Format("{0} TimeType is null", strPath));
                    return false;
                }
                simParam.TimeTypee = (SimStepParam.TimeType)int.Parse(strLine);
                //读数据部分
                strLine = sr.ReadLine();
                simParam.StartRow = 9;
                // nLineNum starts at 8, the last header row, and counts the sample lines. For
                // example, three sample lines give EndRow 11.
                int nLineNum = 8;
                while ((strLine = sr.ReadLine()) != null)
                {
                    nLineNum++;
                }
                simParam.EndRow = nLineNum;
                //使用本地sim文件
                simParam.ResourceTypee = SimStepParam.ResourceType.simPath;
                simParam.SimPath = strPath;
                // The samples are loaded from the file by absolute rows, 9 through EndRow, while
                // the resource type is temporarily set to simPath.
                simParam.ListSimData = SimFile.LoadAndCheckTxtSimFile(simParam.SimPath,
                    (int)simParam.StartRow, (int)simParam.EndRow, false);
                // After loading, the parameter is switched to ByteCode with no path, and the rows
                // are rebased to count from 1. Tracing three samples: EndRow 11 - (9 - 1) = 3,
                // StartRow 1.
                simParam.ResourceTypee = SimStepParam.ResourceType.ByteCode;
                simParam.SimPath = string.Empty;
                simParam.EndRow = simParam.EndRow - (simParam.StartRow - 1);
                simParam.StartRow = 1;

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("LoadTempSimFile:{0}", ex.ToString()));
                return false;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
            return true;
        }
        #endregion

        #region 独立下载gui文件
        /// <summary>
        /// List-mode pass. Non-SIM entries that already hold Data are left alone, so a second pass
        /// only handles the STEPSETTING entries that DownloadAllFinish appended. Every other entry
        /// is filled from the cache or queued by its list position.
        /// </summary>
        private void RunDownLoadGuid(List<Nda.NdaFile.GuidFile> listGuidFile)
        {
            try
            {
                _listDownloadItem.Clear();
                _downloadIndex = 0;
                byte[] fileData = null;
                for (int i = 0; i < listGuidFile.Count; i++)
                { 
                    Nda.NdaFile.GuidFile item = listGuidFile[i];
                    if (item.T != Nda.NdaFile.GuidFile.Type.SIM)
                    {
                        // An entry whose Data is null or empty is looked up in the cache. A hit
                        // copies the bytes into Data, and a miss queues a download that fills Data
                        // chunk by chunk.
                        if (item.Data == null || item.Data.Count <= 0)
                        {
                            string strPath = GetTempFilePath(item.GUID.ToByteArray(), item.T);
                            fileData = LoadGuidFile(strPath);
                            if (fileData != null && fileData.Count() > 0)
                            {
                                item.Data = new List<byte>();
                                item.Data.AddRange(fileData);
                            }
                            else
                            {
                                DownloadItem litem = new DownloadItem(i, item.GUID.ToByteArray(), item.T);
                                _listDownloadItem.Add(litem);
                            }
                        }
                    }
                    else
                    {
                        //获取对应的sim头
                        string strPath = GetTempFilePath(item.GUID.ToByteArray(), Nda.NdaFile.GuidFile.Type.SIM);
                        // For SIM entries only the file's existence is checked here. The load
                        // result is not used to decide on a re-download, unlike SetDownLoadCmd.
                        if (File.Exists(strPath))
                        {
                            item.SimFilePath = strPath;
                            LoadTempSimFile(item.SimParam, strPath);
                        }
                        else
                        {
                            DownloadItem itemGuid = new DownloadItem(i, item.GUID.ToByteArray(), Nda.NdaFile.GuidFile.Type.SIM);
                            itemGuid.StepID = item.StepID;
                            _listDownloadItem.Add(itemGuid);
                        }
                    }
                }
                // When nothing is queued, DownloadAllFinish runs at once. It either starts the
                // extra expression pass or reports completion.
                if (_listDownloadItem.Count > 0)
                {
                    InitDownloadClient();
                }
                else
                {
                    DownloadAllFinish();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunDownLoadGuid:{0}", ex.ToString()));
                DownloadAllFinish();
            }
        }
        #endregion


        /// <summary>
        /// Creates the client and subscribes to its events. Nothing is requested until the client
        /// reports SvrOnline, which triggers the first StartDownloadSingleStep. The server address
        /// comes from the channel, and the last argument is passed to the client unchanged.
        /// </summary>
        private void InitDownloadClient()
        {
            _client = new DownloadGuidFileClient(_chl.SvrIP, this, 265);
            _client.OnLineMsg += _client_OnLineMsg;
        }

        /// <summary>
        /// Routes client events. Online starts or resumes the current item, msg1 delivers a data
        /// chunk, msg4 a SIM header, msg2 ends an item and msg3 fails it. Exceptions from any
        /// handler are logged here, so a bad message does not stop later events.
        /// </summary>
        void _client_OnLineMsg(NetEvent e)
        {
            try
            {
                switch (e.MsgType)
                {
                    case NetEvent.type.SvrOffline:
                        OnSvrOffline(e);
                        break;
                    case NetEvent.type.SvrOnline:
                        StartDownloadSingleStep();
                        break;
                    case NetEvent.type.msg1:
                        OnGuidData(e);
                        break;
                    case NetEvent.type.msg2:
                        OnDownloadFinish(e);
                        break;
                    case NetEvent.type.msg3:
                        OnDownloadFailed(e);
                        break;
                    case NetEvent.type.msg4:
                        OnDownloadSimHead(e);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("_client_OnLineMsg:{0}",ex.ToString()));
            }
        }

        /// <summary>
        /// Logs which item was in progress when the link dropped. The cursor is not moved, so when
        /// the client reports SvrOnline again the same item is requested again.
        /// </summary>
        private void OnSvrOffline(NetEvent e)
        {
            if (_downloadIndex < _listDownloadItem.Count)
            {
                LogFile.LogErr(string.Format("下载连接断开，当前下载工步序号:{0},GUID:{1},类型:{2}", _listDownloadItem[_downloadIndex].Index,
                    StrChg.BufToStr16(_listDownloadItem[_downloadIndex].GUID, false),
                    _listDownloadItem[_downloadIndex].T));
            }
            // The client's connection counter must reach five, and the event must come from the
            // current client, before the run is abandoned. Abandoning disposes the client and
            // finishes with whatever was already decoded.
            if (e.Client.ConnectCount >= 5 && e.Client == _client)
            {
                LogFile.LogErr("连续5次连接服务器失败，下载失败");
                _client.Dispose();
                _client = null;
                this.DownloadAllFinish();            
            }
        }
        /// <summary>
        /// Requests the item at the cursor, or completes the run when the cursor has passed the
        /// last item. It is called on SvrOnline and after every finish or failure, which makes the
        /// downloads strictly sequential.
        /// </summary>
        private void StartDownloadSingleStep()
        {
            if (_downloadIndex>= _listDownloadItem.Count)
            {
                LogFile.LogHit("GUID文件下载完成");
                //下载成功
                _client.Dispose();
                _client = null;
                this.DownloadAllFinish();
                return; //已经下载完成
            }
            LogFile.LogHit(string.Format("开始下载工步序号:{0},GUID:{1},类型:{2}", _listDownloadItem[_downloadIndex].Index,
                    StrChg.BufToStr16(_listDownloadItem[_downloadIndex].GUID, false),
                    _listDownloadItem[_downloadIndex].T));
            // SIM items need device, unit, channel, test and step ids in the request. Other files
            // are requested by GUID alone. The step id is cast to byte for the request.
            if (_listDownloadItem[_downloadIndex].T == Nda.NdaFile.GuidFile.Type.SIM)
            {
                _client.SendGetSimFileInfo(_chl.DevType, _chl.DevID, _chl.UnitID, _chl.ChlID, _testID,
                 (byte)_listDownloadItem[_downloadIndex].StepID, _listDownloadItem[_downloadIndex].GUID);
            }
            else
            {
                _client.SendGetZwjFileInfo(_listDownloadItem[_downloadIndex].GUID);
            }
            SetParentHeartBeat();
        }

        /// <summary>
        /// Handles one data chunk. Msg1 carries the buffer and Msg2 carries the number of valid
        /// bytes in it; only that prefix is used further on.
        /// </summary>
        private void OnGuidData(NetEvent e)
        {
            uint nLen = (uint)e.Msg2;
            List<byte> listData = new List<byte>();
            listData.AddRange((byte[])e.Msg1);
            LogFile.LogDebug(string.Format("收到数据，长度:{0}", nLen));
            // A chunk that arrives after the queue is finished is dropped, because the cursor no
            // longer points at a valid item.
            if (_downloadIndex >= _listDownloadItem.Count)
            {
                LogFile.LogErr(string.Format("收到数据，但是当前数据已全部下载完成"));
                return; //已经下载完成
            }

            SetGuidFile(listData,nLen);
           
            SetParentHeartBeat();
        }



        /// <summary>
        /// Ends the current item. For a SIM item the header and sample lines are now complete in
        /// the cache file, so it is loaded into the owning step's simStep in step mode, or into the
        /// list entry's SimParam and SimFilePath in list mode.
        /// </summary>
        private void OnDownloadFinish(NetEvent e)
        {
            if (_listDownloadItem[_downloadIndex].T == Nda.NdaFile.GuidFile.Type.SIM)
            {
                string strPath = GetTempFilePath(_listDownloadItem[_downloadIndex].GUID, Nda.NdaFile.GuidFile.Type.SIM);
                //如果存储了step表达式，则添加
                if (_listDownloadItem[_downloadIndex].Step != null)
                {
                    StepItem ststepItem = _listDownloadItem[_downloadIndex].Step;
                    LoadTempSimFile(ststepItem.Limit.simStep, strPath);
                }
                else
                {
                    _listGuidFile[_listDownloadItem[_downloadIndex].Index].SimFilePath = strPath;
                    SimStepParam simParam = _listGuidFile[_listDownloadItem[_downloadIndex].Index].SimParam; // 为了不影响位置ByteCode使用，添加变量simParam
                    LoadTempSimFile(simParam, strPath);
                }
            }
            // The index advances only on a finish or failure message, and the next item is
            // requested at once.
            _downloadIndex++;
            SetParentHeartBeat();
            //开始下载下一个
            StartDownloadSingleStep();

        }

        /// <summary>
        /// Handles the server reporting failure for the current item.
        /// </summary>
        private void OnDownloadFailed(NetEvent e)
        {
            // A failure is skipped rather than retried. The part of the file already cached or kept
            // in the list entry is dropped, so it is not taken as complete later. DownloadAllFinish
            // then runs with whatever was decoded.
            File.Delete(GetTempFilePath(_listDownloadItem[_downloadIndex].GUID, _listDownloadItem[_downloadIndex].T));
            // Only list-mode, non-SIM entries keep downloaded bytes in memory, so only those have
            // Data cleared. Step-mode chunks were already decoded into the step.
            if (_listDownloadItem[_downloadIndex].Step == null && _listDownloadItem[_downloadIndex].T != Nda.NdaFile.GuidFile.Type.SIM)
            {
                _listGuidFile[_listDownloadItem[_downloadIndex].Index].Data = null;
            }
            _downloadIndex++;
            SetParentHeartBeat();

            //开始下载下一个
            StartDownloadSingleStep();
        }

        /// <summary>
        /// Handles the SIM header that comes before the curve data. It stores the field lengths and
        /// units on the current item for SaveGuidFileToDisk, then creates the cache file with the
        /// seven header lines, which replaces any earlier content.
        /// </summary>
        private void OnDownloadSimHead(NetEvent e)
        {
            // Msg1 must be a PacketGetSimInfoResp. Anything else is logged and ignored, and no
            // header file is written.
            PacketGetSimInfoResp resp = e.Msg1 as PacketGetSimInfoResp;
            if (resp == null)
            {
                LogFile.LogErr("resp = null");
                return;
            }
            LogFile.LogDebug(string.Format("收到Sim头信息，index len:{0},time len:{1}"
                + "time unit:{2}, value len:{3}, value unit:{4}, simPath:{5}, timetype:{6}", resp.IndexLen,
                resp.TimeLen, resp.TimeUnit, resp.ValueLen, resp.ValueUnit, StrChg.ByteToStr(resp.ListSimPath.ToArray(), true), resp.TimeType));
            if (_downloadIndex >= _listDownloadItem.Count)
            {
                LogFile.LogErr(string.Format("收到数据，但是当前数据已全部下载完成"));
                return; //已经下载完成
            }
            _listDownloadItem[_downloadIndex].IndexLen = resp.IndexLen;
            _listDownloadItem[_downloadIndex].TimeLen = resp.TimeLen;
            _listDownloadItem[_downloadIndex].ValueLen = resp.ValueLen;
            _listDownloadItem[_downloadIndex].TimeUnit = resp.TimeUnit;
            _listDownloadItem[_downloadIndex].ValueUnit = resp.ValueUnit;
            _listDownloadItem[_downloadIndex].RealTimeUnit = resp.RealTimeUnit;
            _listDownloadItem[_downloadIndex].RealValueUnit = resp.RealValueUnit;
            _listDownloadItem[_downloadIndex].TimeType = resp.TimeType;
            //FS工步新加

            string strPath = GetTempFilePath(_listDownloadItem[_downloadIndex].GUID, Nda.NdaFile.GuidFile.Type.SIM);
            FileStream fsCnd = null;
            try
            {
                fsCnd = new FileStream(strPath, FileMode.Create, FileAccess.ReadWrite);
                StreamWriter ret = new StreamWriter(fsCnd);
                // A non-zero RealTimeUnit is the unit plus one, so one is subtracted before
                // writing: RealTimeUnit 2 writes 1. Zero means the real unit is absent, and
                // TimeUnit is written instead. Value units follow the same rule.
                if (resp.RealTimeUnit != 0)
                {

                    ret.WriteLine(resp.RealTimeUnit - 1);
                }
                else
                {
                    ret.WriteLine((int)resp.TimeUnit);
                }

                if (resp.RealValueUnit != 0)
                {
                    ret.WriteLine(resp.RealValueUnit - 1);
                }
                else
                {
                    ret.WriteLine((int)resp.ValueUnit);
                }

                ret.WriteLine((int)resp.IndexLen);
                ret.WriteLine((int)resp.TimeLen);
                ret.WriteLine((int)resp.ValueLen);
                string strPathTmp = StrChg.ByteToStr(resp.ListSimPath.ToArray(), true);
                // For devices where DevType.IsPlus holds, the path bytes are trimmed and decoded
                // as UTF-8. Other devices use StrChg.ByteToStr.
                if (DevType.IsPlus(_chl.DevType))
                {
                    strPathTmp = System.Text.Encoding.UTF8.GetString(StrChg.TrimByte(resp.ListSimPath.ToArray()));

                }
                // A path of zero or one character is written as an empty line. The line still has
                // to exist because LoadTempSimFile treats a missing sixth line as an error.
                if (strPathTmp.Length > 1)
                {
                    ret.WriteLine(strPathTmp);
                }
                else
                {
                    ret.WriteLine();
                }
                ret.WriteLine((int)resp.TimeType);
                // This description line is the eighth line, which LoadTempSimFile skips before
                // counting sample rows.
                ret.WriteLine("First line: TimeUnit ,Second line: ValueUnit ,Third line: IndexLength ,Fourth " +
                      "line: TimeLength ,Fifth line: ValueLength ,Sixth line: SimFilePath ,Seventh line: TimeType");
                ret.Flush();
                ret.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("OnDownloadSimHead:{0}", ex.ToString()));
            }
            finally
            {
                if (fsCnd != null)
                {
                    fsCnd.Close();
                }
            }
        }

        /// <summary>
        /// Heartbeats go to the list-mode parent only. In step mode (_step set) this does nothing.
        /// </summary>
        private void SetParentHeartBeat()
        {
            if (_step == null)
            {
                _parentGuid.DownloadHeartBeat();
            }
        }
        /// <summary>
        /// 设置GUID文件
        /// </summary>
        /// <param name="nLen"></param>
        /// <param name="listBuf"></param>
        private void SetGuidFile(List<byte> listBuf, uint nLen)
        {
            // Non-SIM chunks are used in memory as well as cached. In step mode each chunk is
            // decoded into the owning step at once; in list mode it is appended to the entry's
            // Data. SIM chunks are only written out, as text lines.
            if (_listDownloadItem[_downloadIndex].T != Nda.NdaFile.GuidFile.Type.SIM)
            {
                //如果存储了step表达式，则添加
                if (_listDownloadItem[_downloadIndex].Step != null)
                {
                    SetStepGuidFile(listBuf, nLen, _listDownloadItem[_downloadIndex].Step, _listDownloadItem[_downloadIndex].T, _listDownloadItem[_downloadIndex].GUID);
                }
                else
                {
                    if (_listGuidFile[_listDownloadItem[_downloadIndex].Index].Data == null)
                    {
                        _listGuidFile[_listDownloadItem[_downloadIndex].Index].Data = new List<byte>();
                    }
                    // Only the first nLen bytes are appended, so a buffer longer than its valid
                    // length adds no trailing bytes. An nLen larger than the buffer makes GetRange
                    // throw, and the event handler logs that.
                    _listGuidFile[_listDownloadItem[_downloadIndex].Index].Data.AddRange(listBuf.GetRange(0, (int)nLen));
                }
            }
            // Every received chunk is also written to the cache. A non-SIM file is created by its
            // first chunk and later chunks are appended to it.
            SaveGuidFileToDisk(_listDownloadItem[_downloadIndex].GUID, _listDownloadItem[_downloadIndex].T,
    listBuf.GetRange(0, (int)nLen).ToArray());
        }
        /// <summary>
        /// 工步中的条件
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="nLen"></param>
        /// <param name="stepItem"></param>
        private void SetStepGuidFile(byte[] buf, int nLen, StepItem stepItem, Nda.NdaFile.GuidFile.Type t, byte[] guid)
        {
            // Adapter for cached byte arrays read by SetDownLoadCmd. It copies the bytes into a
            // list so cached and downloaded data share one decoder.
            List<byte> listBuf = new List<byte>();
            listBuf.AddRange(buf);
            SetStepGuidFile(listBuf, (uint)nLen, stepItem,t,guid);
        }

        /// <summary>
        /// Decodes one file into stepItem. A STEPCND file adds fixed-size conditions to the step's
        /// lists. A STEPSETTING file is an expression decoded into every condition or limit
        /// expression of the step whose GUID equals guid.
        /// </summary>
        private void SetStepGuidFile(List<byte> listBuf, uint nLen, StepItem stepItem, Nda.NdaFile.GuidFile.Type t,byte[] guid)
        {
            if (t == Nda.NdaFile.GuidFile.Type.STEPCND)
            {
                // Any trailing bytes short of a full condition are ignored. For example, nLen 100
                // gives 3 conditions and leaves 1 byte unused.
                int nCndCount = (int)nLen / 33;     //每个条件长度固定33个字节  H750
                int index = 0;
                for (int i = 0; i < nCndCount; i++)
                {
                    double nStepCurrScale;
                    // The current scale for decoding comes from the step's own CurrRange when set,
                    // and from the channel's ChgParalRange otherwise. float.Parse throws on a
                    // malformed range, which aborts the rest of the file.
                    float currRange = _chl.ChgParalRange;
                    if (!string.IsNullOrWhiteSpace(stepItem.Prt.CurrRange))
                    {
                        currRange = float.Parse(stepItem.Prt.CurrRange);
                    }
                    nStepCurrScale = Unit.GetCurrScale(currRange, _chl.DevType);
                    // The type byte is read through a copy of index, so the decoder chosen below
                    // reads the condition from its start and advances index itself.
                    int nlencndtype = index;
                    ConditionStep.type cndtype = (ConditionStep.type)EncodeDecodeBase.DecodeByte(listBuf, ref nlencndtype);
                    //在GetLimit方法中解码条件
                    if (cndtype == ConditionStep.type.can5)
                    {
                        DBCcndStep DBC_SignalCnd = stepItem.DecodeDBCCondition(listBuf, nStepCurrScale, ref index);
                        stepItem.Limit.ListDBC.Add(DBC_SignalCnd);
                    }
                    else if (cndtype == ConditionStep.type.smbuscheck || cndtype == ConditionStep.type.traysens)
                    {
                        SmbusCnd _SmbusCnd = stepItem.DecodeSmbusCnd(listBuf, nStepCurrScale, ref index);
                        stepItem.Limit.ListSmbusCnd.Add(_SmbusCnd);
                    }
                    else if (ConditionStep.type.bmsTrigger == cndtype)
                    {
                        stepItem.DecodeBmsTriggerSendSignal(listBuf, ref index);
                    }
                    else if (ConditionStep.type.env == cndtype)
                    {
                        stepItem.DecodeEnvironment(listBuf, ref index);
                    }
                    else if (ConditionStep.type.adapterparamset == cndtype)
                    {
                        AdapterCtrlWriteFunParam adapterCtrlFun = null;
                        // The condition's ordinal i in the file is the key into
                        // DicAdapterParamSetCnd. The same key is used for adapterparamset
                        // conditions decoded in the general branch.
                        if (stepItem.DicAdapterParamSetCnd != null && stepItem.DicAdapterParamSetCnd.ContainsKey(i))
                        {
                            adapterCtrlFun = stepItem.DicAdapterParamSetCnd[i];
                        }
                        stepItem.DecodeAdapterParamSet(listBuf, ref index, adapterCtrlFun);
                    }
                    else
                    {
                        ConditionStep cnd;
                        // Device types ordered at or after FT use the F decoder, which takes no
                        // current scale. Older types scale currents with nStepCurrScale.
                        if (_chl.DevType >= DevType.type.FT)
                        {
                            cnd = stepItem.DecodeConditionF(listBuf, ref index);
                        }
                        else
                        {
                            cnd = stepItem.DecodeCondition(listBuf, nStepCurrScale, ref index);
                        }
                        //FW对条件中的安全进行罚站组的安全判断特殊处理
                        if (cnd.ConditionType == ConditionStep.type.assignment)
                        {
                            // Assignment conditions with either of these two JumpLine values go to
                            // the safety N2 group instead of the condition list. The continue
                            // skips adding them to ListCondition.
                            if ((int)cnd.JumpLine == 65525 || (int)cnd.JumpLine == 65524)
                            {
                                stepItem.Atl.Safe.ListN2Group.Add(cnd);
                                continue;
                            }
                        }
                        if (cnd.ConditionType == ConditionStep.type.adapterparamset && cnd.AdapterParamSetCnd != null)
                        {
                            if (stepItem.DicAdapterParamSetCnd != null && stepItem.DicAdapterParamSetCnd.ContainsKey(i))
                            {
                                cnd.AdapterParamSetCnd.AdapterCtrlFun = stepItem.DicAdapterParamSetCnd[i];
                            }
                        }
                        stepItem.Limit.ListCondition.Add(cnd);
                    }
                }
            }
            else if (t == Nda.NdaFile.GuidFile.Type.STEPSETTING)
            {
                //解码表达式
                foreach (ConditionStep cnd in stepItem.Limit.ListCondition)
                {
                    // The loop does not stop at the first match. Every condition sharing the GUID
                    // receives the same decoded expression.
                    if (ValueValidate.ArrayEquals(cnd.GUID.ToByteArray(), guid))
                    {
                        ExpressionStepFile.Decode(cnd, listBuf);
                    }
                }
                //解码表达式1
                if (stepItem.Limit.LimitExpression1 != null)
                {
                    if (ValueValidate.ArrayEquals(stepItem.Limit.LimitExpression1.GUID.ToByteArray(), guid))
                    {
                        ExpressionStepFile.Decode(stepItem.Limit.LimitExpression1, listBuf);
                    }
                }
                //解码表达式2
                if (stepItem.Limit.LimitExpression2 != null)
                {
                    if (ValueValidate.ArrayEquals(stepItem.Limit.LimitExpression2.GUID.ToByteArray(), guid))
                    {
                        ExpressionStepFile.Decode(stepItem.Limit.LimitExpression2, listBuf);
                    }
                }
                //安全条件的N2组
                foreach (ConditionStep cndItem in stepItem.Atl.Safe.ListN2Group)
                {
                    if (ValueValidate.ArrayEquals(cndItem.GUID.ToByteArray(), guid))
                    {
                        ExpressionStepFile.Decode(cndItem, listBuf);
                    }
                }
            }
        }
        /// <summary>
        /// Maps a GUID and type to its cache file: a ByteCode folder beside the executable (created
        /// on demand), the GUID in hex as the name, and .cnd, .step or .txt by type. An unsupported
        /// type is logged and gets no extension.
        /// </summary>
        private string GetTempFilePath(byte[] guid, Nda.NdaFile.GuidFile.Type t)
        {
            string dir = BTS.ExePath() + @"\ByteCode";
            DirectoryInfo dInfo = new DirectoryInfo(dir);
            dInfo.Create();
            string strPath = dir + @"\" + StrChg.BufToStr16(guid, false);
            if (t == Nda.NdaFile.GuidFile.Type.STEPCND)
            {
                strPath += ".cnd";
            }
            else if (t == Nda.NdaFile.GuidFile.Type.STEPSETTING)
            {
                strPath += ".step";
            }
            else if (t == Nda.NdaFile.GuidFile.Type.SIM)
            {
                strPath += ".txt";
            }
            else
            {
                LogFile.LogErr(string.Format("暂不支持的文件类型:{0}", t));
            }
            return strPath;
        }
        /// <summary>
        /// Writes one received chunk to the cache. SIM chunks are decoded into text lines appended
        /// after the header; other types are written as raw bytes.
        /// </summary>
        private void SaveGuidFileToDisk(byte[] guid, Nda.NdaFile.GuidFile.Type t, byte[] data)
        {
            string strPath = GetTempFilePath(guid, t);
            FileStream fsCnd = null;
            try
            {
                if (t == Nda.NdaFile.GuidFile.Type.SIM)
                {
                    // The lengths stay zero until OnDownloadSimHead sets them. A SIM chunk seen
                    // without a complete header is logged and not written.
                    if (_listDownloadItem[_downloadIndex].IndexLen == 0 ||
                    _listDownloadItem[_downloadIndex].TimeLen == 0 ||
                        _listDownloadItem[_downloadIndex].ValueLen == 0)
                    {
                        LogFile.LogErr(string.Format("indexLen:{0}, Time Len:{1}, Value Len:{2}",
                        _listDownloadItem[_downloadIndex].IndexLen, _listDownloadItem[_downloadIndex].TimeLen,
                            _listDownloadItem[_downloadIndex].ValueLen));
                        return;
                    }
                    // FileMode.Open requires the header file written by OnDownloadSimHead. Without
                    // it the open throws and the chunk is only logged.
                    fsCnd = new FileStream(strPath, FileMode.Open, FileAccess.ReadWrite);
                    fsCnd.Seek(0, SeekOrigin.End);
                    StreamWriter ret = new StreamWriter(fsCnd);
                    int nIndex = 0;
                    List<byte> listGuidFileData = new List<byte>();
                    listGuidFileData.AddRange(data);
                    // Each record is index, time and value, laid end to end, with lengths taken
                    // from the header. The loop stops once fewer bytes than one full record
                    // remain. With lengths 4, 4 and 4, a 30-byte chunk yields two lines.
                    while (nIndex <= data.Length)
                    {
                        if (nIndex + _listDownloadItem[_downloadIndex].IndexLen +
                            _listDownloadItem[_downloadIndex].TimeLen +
                            _listDownloadItem[_downloadIndex].ValueLen > data.Length)
                        {
                            break;
                        }
                        //读取index
                        BufToInt64(EncodeDecodeBase.DecodeBuf(listGuidFileData, ref nIndex, _listDownloadItem[_downloadIndex].IndexLen));
                        //读取时间
                        double dTime = BufToInt64(EncodeDecodeBase.DecodeBuf(listGuidFileData, ref nIndex, _listDownloadItem[_downloadIndex].TimeLen));
                        //读取数值
                        if (DevType.IsPlus(_chl.DevType))
                        {
                            // For DevType.IsPlus devices the value is a 4-byte float. Any other
                            // length gives 0 from BufToFloat.
                            float fVal = BufToFloat(EncodeDecodeBase.DecodeBuf(listGuidFileData, ref nIndex, _listDownloadItem[_downloadIndex].ValueLen));
                            //时间单位转换
                            if (_listDownloadItem[_downloadIndex].RealTimeUnit != 0)
                            {
                                int nClearTimeUnit = _listDownloadItem[_downloadIndex].TimeUnit; //0表示Hour, 1表示 min, 2表示 s
                                int nRealTimeUnit = _listDownloadItem[_downloadIndex].RealTimeUnit - 1; //0表示s, 1表示 min, 2表示 hour
                                if (nClearTimeUnit != nRealTimeUnit)
                                {
                                    //Hour转到min
                                    if (nClearTimeUnit == 1 && nRealTimeUnit == 0)
                                    {
                                        dTime = dTime * 1000;
                                    }
                                    else if (nClearTimeUnit == 0 && nRealTimeUnit == 1)
                                    {
                                        dTime = dTime / 1000;
                                    }
                                }
                            }
                            //数值单位转换
                            if (_listDownloadItem[_downloadIndex].RealValueUnit != 0)
                            {
                                int nClearValueUnit = _listDownloadItem[_downloadIndex].ValueUnit; //0表示mA, 1表示 A, 2表示 uA
                                int nRealValueUnit = _listDownloadItem[_downloadIndex].RealValueUnit - 1; //0表示mA, 1表示 A, 2表示 uA
                                if (nClearValueUnit != nRealValueUnit)
                                {
                                    if (nClearValueUnit == 1 && nRealValueUnit == 0)
                                    {
                                        fVal = fVal * 1000;
                                    }
                                    else if (nClearValueUnit == 2 && nRealValueUnit == 1)
                                    {
                                        fVal = fVal / 1000 / 1000;
                                    }
                                    else if (nClearValueUnit == 2 && nRealValueUnit == 0)
                                    {
                                        fVal = fVal / 1000;
                                    }
                                    else if (nClearValueUnit == 0 && nRealValueUnit == 1)
                                    {
                                        fVal = fVal / 1000;
                                    }
                                    else if (nClearValueUnit == 1 && nRealValueUnit == 2)
                                    {
                                        fVal = fVal * 1000 * 1000;
                                    }
                                    else if (nClearValueUnit == 0 && nRealValueUnit == 2)
                                    {
                                        fVal = fVal * 1000;
                                    }
                                }
                            }
                            ret.WriteLine(string.Format("{0} {1}", dTime, fVal));
                        }
                        else
                        {
                            // For other devices the value is read as a little-endian signed
                            // integer of ValueLen bytes, then scaled by the same table as the
                            // float branch.
                            double dVal = BufToInt64(EncodeDecodeBase.DecodeBuf(listGuidFileData, ref nIndex, _listDownloadItem[_downloadIndex].ValueLen));
                            //时间单位转换
                            if (_listDownloadItem[_downloadIndex].RealTimeUnit != 0)
                            {
                                int nClearTimeUnit = _listDownloadItem[_downloadIndex].TimeUnit; //0表示Hour, 1表示 min, 2表示 s
                                int nRealTimeUnit = _listDownloadItem[_downloadIndex].RealTimeUnit - 1; //0表示s, 1表示 min, 2表示 hour
                                if (nClearTimeUnit != nRealTimeUnit)
                                {
                                    //Hour转到min
                                    if (nClearTimeUnit == 1 && nRealTimeUnit == 0)
                                    {
                                        dTime = dTime * 1000;
                                    }
                                    else if (nClearTimeUnit == 0 && nRealTimeUnit == 1)
                                    {
                                        dTime = dTime / 1000;
                                    }
                                }
                            }
                            //数值单位转换
                            if (_listDownloadItem[_downloadIndex].RealValueUnit != 0)
                            {
                                int nClearValueUnit = _listDownloadItem[_downloadIndex].ValueUnit; //0表示mA, 1表示 A, 2表示 uA
                                int nRealValueUnit = _listDownloadItem[_downloadIndex].RealValueUnit - 1; //0表示mA, 1表示 A, 2表示 uA
                                if (nClearValueUnit != nRealValueUnit)
                                {
                                    if (nClearValueUnit == 1 && nRealValueUnit == 0)
                                    {
                                        dVal = dVal * 1000;
                                    }
                                    else if (nClearValueUnit == 2 && nRealValueUnit == 1)
                                    {
                                        dVal = dVal / 1000 / 1000;
                                    }
                                    else if (nClearValueUnit == 2 && nRealValueUnit == 0)
                                    {
                                        dVal = dVal / 1000;
                                    }
                                    else if (nClearValueUnit == 0 && nRealValueUnit == 1)
                                    {
                                        dVal = dVal / 1000;
                                    }
                                    else if (nClearValueUnit == 1 && nRealValueUnit == 2)
                                    {
                                        dVal = dVal * 1000 * 1000;
                                    }
                                    else if (nClearValueUnit == 0 && nRealValueUnit == 2)
                                    {
                                        dVal = dVal * 1000;
                                    }
                                }
                            }
                            ret.WriteLine(string.Format("{0} {1}", dTime, dVal));
                        }
                    }
                    ret.Flush();
                    ret.Close();
                }
                else
                {
                    // Saved decides the file mode. The first chunk of an item creates or truncates
                    // its file, so stale cache content is replaced; later chunks append.
                    fsCnd = new FileStream(strPath, _listDownloadItem[_downloadIndex].Saved ? FileMode.Append : FileMode.Create, FileAccess.Write);
                    _listDownloadItem[_downloadIndex].Saved = true;
                    BinaryWriter br = new BinaryWriter(fsCnd);
                    br.Write(data);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SaveGuidFileToDisk:{0}", ex.ToString()));
            }
            finally
            {
                if (fsCnd != null)
                {
                    fsCnd.Close();
                }
            }
        }

        /// <summary>
        /// Decodes exactly four bytes as a float through EncodeDecodeBase. Any other length returns
        /// 0.
        /// </summary>
        private float BufToFloat(byte[] buf)
        {
            if (buf.Count() == 4)
            {
                int nIndex = 0;
                return EncodeDecodeBase.DecodeFloat(buf, ref nIndex);
            }
            return 0.0f;
        }

        /// <summary>
        /// Decodes a little-endian signed integer of 1, 2, 4 or 8 bytes. The 1-, 2- and 4-byte
        /// forms are sign-extended through sbyte, short and int, so {0xFE, 0xFF} gives -2 and
        /// {0x10, 0x27} gives 10000. Other lengths return 0.
        /// </summary>
        private long BufToInt64(byte[] buf)
        {
            if (buf.Count() == 1)
            {
                return (sbyte)buf[0];
            }
            else if (buf.Count() == 2)
            {
                long lb0 = buf[0];
                long lb8 = buf[1];    //处理存储的时间字节顺序问题，将高字节存在高位，低字节存在低位
                return (short)((lb0) | (lb8 << 8));
            }
            else if (buf.Count() == 4)
            {
                long lb0 = buf[0];
                long lb8 = buf[1];    //处理存储的时间字节顺序问题，将高字节存在高位，低字节存在低位
                long lb16 = buf[2];
                long lb24 = buf[3];
                return (int)((lb0) | (lb8 << 8) | (lb16 << 16) | (lb24 << 24));
            }
            else if (buf.Count() == 8)
            {
                long lb0 = buf[0];
                long lb8 = buf[1];    //处理存储的时间字节顺序问题，将高字节存在高位，低字节存在低位
                long lb16 = buf[2];
                long lb24 = buf[3];
                long lb32 = buf[4];    //处理存储的时间字节顺序问题，将高字节存在高位，低字节存在低位
                long lb40 = buf[5];
                long lb48 = buf[6];
                long lb56 = buf[7];
                return (lb0) | (lb8 << 8) | (lb16 << 16) | (lb24 << 24) |
                    (lb32 << 32) | (lb40 << 40) | (lb48 << 48) | (lb56 << 56);
            }
            return 0;
        }



        /// <summary>
        /// Runs when a pass ends. On its first call it checks whether decoded conditions still need
        /// expression files and, if so, starts a second pass. Otherwise it finalises the step or
        /// notifies the list parent and raises DownloadFinish. Each call then deletes old cache
        /// files.
        /// </summary>
        private void DownloadAllFinish()
        {
            try
            {
                _downLoadTimes++;
                bool _bHasStepCnd = false;
                //是否有条件
                if (_step != null)
                {
                    // The scan runs only on the first call. A second call skips it, so the run
                    // ends instead of looping.
                    if (_downLoadTimes < 2)
                    {
                        // Nested steps are scanned too, as SetDownLoadCmd gathers their files.
                        List<StepItem> listStepItem = new List<StepItem>(this._step.ListStep);
                        for (int n = 0; n < listStepItem.Count; n++)
                        {
                            StepItem stepItem = listStepItem[n];
                            if (stepItem.StepTypee == StepType.type.step)
                            {
                                listStepItem.AddRange(stepItem.SubStep.ListStep);
                                continue;
                            }
                            foreach (ConditionStep cnd in stepItem.Limit.ListCondition)
                            {
                                // A blank ExpressionName marks an expression condition whose
                                // STEPSETTING file has not been decoded yet. One such condition is
                                // enough to start RunDownLoadStepCnd again.
                                if ((cnd.ConditionType == ConditionStep.type.assignment
                                    || ((cnd.ConditionType == ConditionStep.type.If
                                    || cnd.ConditionType == ConditionStep.type.extend) && cnd.GlobleType == ConditionStep.SetType.safe))
                                    && string.IsNullOrWhiteSpace(cnd.ExpressionName))
                                {
                                    _bHasStepCnd = true;
                                    break;
                                }
                            }
                            foreach (ConditionStep cndItem in stepItem.Atl.Safe.ListN2Group)
                            {
                                if (cndItem.ConditionType == ConditionStep.type.assignment
                                    && string.IsNullOrWhiteSpace(cndItem.ExpressionName))
                                {
                                    _bHasStepCnd = true;
                                    break;
                                }
                            }
                            if (_bHasStepCnd)
                            {
                                break;
                            }
                        }

                    }
                    if (_bHasStepCnd)
                    {
                        this.RunDownLoadStepCnd();
                    }
                    else
                    {
                        // These two calls on the step run only once no second pass is pending,
                        // after all condition and expression files have been decoded.
                        this._step.SetDecodeCndSignal();
                        this._step.SetDecodeAdapterParam();
                        _isDownloadFinish = true;
                        if (DownloadFinish != null)
                        {
                            DownloadFinish(this, new EventArgs());
                        }
                    }
                    // The parent display is refreshed whether the run finished here or a second
                    // pass has just begun.
                    if (_parentStep != null && _bRefreshParentStep)
                    {
                        _parentStep.RefreshDisplayStep(_step);
                    }
                }
                else
                {
                    if (_downLoadTimes < 2)
                    {
                        List<Nda.NdaFile.GuidFile> listGuidFileTmp = new List<Nda.NdaFile.GuidFile>();
                        foreach (Nda.NdaFile.GuidFile guidItem in this._listGuidFile)
                        {
                            // A STEPCND entry whose download failed keeps Data null and is
                            // skipped.
                            if (guidItem.T == Nda.NdaFile.GuidFile.Type.STEPCND && guidItem.Data != null)
                            {
                                // Each 33-byte condition is decoded into a scratch ConditionStep
                                // only to read its type and GUID. Qualifying ones become new
                                // STEPSETTING entries for the second RunDownLoadGuid pass.
                                int nCndCount = guidItem.Data.Count / 33;     //每个条件长度固定33个字节  H750
                                int index = 0;
                                for (int i = 0; i < nCndCount; i++)
                                {
                                    ConditionStep cnd = new ConditionStep();
                                    cnd.DecodeCondition(guidItem.Data, 0, 0, ref index);
                                    if (cnd.ConditionType == ConditionStep.type.assignment
                                    || ((cnd.ConditionType == ConditionStep.type.If
                                    || cnd.ConditionType == ConditionStep.type.extend) && cnd.GlobleType == ConditionStep.SetType.safe))
                                    {
                                        listGuidFileTmp.Add(new Nda.NdaFile.GuidFile(cnd.GUID, Nda.NdaFile.GuidFile.Type.STEPSETTING));
                                        _bHasStepCnd = true;
                                    }
                                }
                            }
                        }
                        if(_bHasStepCnd)
                        {
                            // New entries are appended to the caller's list only when at least one
                            // qualifies, and RunDownLoadGuid then fetches just those, because the
                            // older entries already hold Data.
                            _listGuidFile.AddRange(listGuidFileTmp);    
                        }
                    }
                    if (_bHasStepCnd)
                    {
                        RunDownLoadGuid(_listGuidFile);
                    }
                    else
                    {
                        _parentGuid.DownloadGuidFinish();
                        _isDownloadFinish = true;
                        if (DownloadFinish != null)
                        {
                            DownloadFinish(this, new EventArgs());
                        }
                    }
                }


                //清理临时文件
                DirectoryInfo info = new DirectoryInfo(BTS.ExePath() + @"\ByteCode");
                // Cache cleanup runs at the end of every call. Files whose last access is older
                // than the configured number of days are deleted, while files read or written
                // recently stay.
                if (info.Exists)
                {
                    foreach (FileInfo fInfo in info.GetFiles())
                    {
                        if ((DateTime.Now - fInfo.LastAccessTime).TotalDays > TestSimuIni.GetTempFileDays())
                        {
                            LogFile.LogHit(string.Format("删除临时文件:{0}", fInfo.FullName));
                            System.IO.File.Delete(fInfo.FullName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("DownloadAllFinish:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// One queued file. Index (list mode) or Step (step mode) says where its data goes, and the
        /// SIM header fields are filled by OnDownloadSimHead before chunks are decoded.
        /// </summary>
        private class DownloadItem
        {
            /// <summary>
            /// List-mode item. Index is the entry's position in _listGuidFile, and Step stays null.
            /// </summary>
            public DownloadItem(int index, byte[] guid, Nda.NdaFile.GuidFile.Type t)
            {
                Index = index;
                GUID = guid;
                T = t;
            }
            /// <summary>
            /// Step-mode item. Step is the owning StepItem, and Index keeps its default of zero.
            /// </summary>
            public DownloadItem(StepItem stepItem, byte[] guid, Nda.NdaFile.GuidFile.Type t)
            {
                Step = stepItem;
                GUID = guid;
                T = t;
            }
            public int Index { get; set; }
            public byte[] GUID { get; set; }

            public Nda.NdaFile.GuidFile.Type T { get; set; }

            /// <summary>
            /// Sent in SIM requests, truncated to a byte by StartDownloadSingleStep.
            /// </summary>
            public int StepID { get; set; }

            public StepItem Step { get; set; }

            /// <summary>Set once a chunk of this file has been written to the cache.</summary>
            public bool Saved { get; set; }
            /// <summary>
            /// Field lengths in bytes for one SIM record. All three must be non-zero before
            /// SaveGuidFileToDisk writes any samples.
            /// </summary>
            private byte _indexLen = 0;
            public byte IndexLen
            {
                get { return _indexLen; }
                set { _indexLen = value; }
            }
            private byte _timeLen = 0;
            public byte TimeLen
            {
                get { return _timeLen; }
                set { _timeLen = value; }
            }
            private byte _valueLen = 0;
            public byte ValueLen
            {
                get { return _valueLen; }
                set { _valueLen = value; }
            }
            private byte _timeUnit = 0;

            public byte TimeUnit
            {
                get { return _timeUnit; }
                set { _timeUnit = value; }
            }
            private byte _valueUnit = 0;
            public byte ValueUnit
            {
                get { return _valueUnit; }
                set { _valueUnit = value; }
            }
            /// <summary>
            /// Zero means the server gave no real unit. Otherwise the value is the unit plus one,
            /// which is why readers subtract one.
            /// </summary>
            private byte _RealTimeUnit = 0;

            public byte RealTimeUnit
            {
                get { return _RealTimeUnit; }
                set { _RealTimeUnit = value; }
            }
            private byte _RealValueUnit = 0;
            public byte RealValueUnit
            {
                get { return _RealValueUnit; }
                set { _RealValueUnit = value; }
            }
            /// <summary>
            /// Written as the seventh header line and read back by LoadTempSimFile as
            /// SimStepParam.TimeType.
            /// </summary>
            private byte _timeType = 0;
            public byte TimeType
            {
                get { return _timeType; }
                set { _timeType = value; }
            }

        }
        
    }
}
