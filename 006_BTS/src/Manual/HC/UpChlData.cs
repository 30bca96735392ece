/*
 * Turns unfinished HC start records into Oracle inserts using four background loops that share two
 * queues. Init fixes the measurement units and builds the ID generator. HCDataThread checks that
 * the Oracle schema exists and only then starts the loops. One loop rescans unfinished start data
 * every upload interval, matches each record to a PC channel of the local client and queues it. A
 * second loop fetches one queued channel at a time through UploadData, a third deletes uploaded
 * records once a day, and a fourth array-binds each pending insert batch into one Oracle
 * statement. Both queues are peeked while an item is being worked on and dequeued only afterwards,
 * so AddSingleUploadTask can refuse a channel test that is still being fetched or inserted.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BTSDALib.DCIR;
using Common;
using static Common.Log;
using Common.Nda.Curve;
using MySql.Data.MySqlClient;
using Oracle.ManagedDataAccess.Client;
using Curve = Common.Nda.Curve.Curve;
using DateTime = System.DateTime;
using DateTimeFormatInfo = System.Globalization.DateTimeFormatInfo;
using Exception = System.Exception;
using StepParam = Common.Nda.Curve.StepParam;

namespace BTS.Manual.HC
{
    public partial class UpChlData
    {
        #region 属性字段定义

        private Dictionary<string, Network.Client> _dicClient = new Dictionary<string, Network.Client>();

        public Dictionary<string, Network.Client> DicClient
        {
            get { return _dicClient; }
            set { _dicClient = value; }
        }

        private SysConfigParam _sysConfig = new SysConfigParam();

        public SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        /// <summary>
        /// Unit settings used by this instance; Init fills it with fixed units and precisions,
        /// whatever the user configured.
        /// </summary>
        private SystemUnit _sysUnit;
        /// <summary>
        /// ID generator created in Init from _snowFlakeWorkID; it is null until Init has run.
        /// </summary>
        private SnowFlake _snowFlake;
        /// <summary>
        /// Milliseconds already waited in HCChlDataThread's current pause between scans; set to 0
        /// before and after each pause.
        /// </summary>
        private long _delayTime = 0;

        /// <summary>
        /// Channel tests waiting for their data to be fetched. The head item stays in the queue
        /// while UploadData runs, so the duplicate check in AddSingleUploadTask still sees it.
        /// </summary>
        private ConcurrentQueue<HCStartData> _uploadChlQueue=
            new ConcurrentQueue<HCStartData>();

        /// <summary>
        /// Guards the check-then-enqueue and peek-then-dequeue sequences on _uploadChlQueue, which
        /// the queue's own thread safety does not make atomic. AddSingleUploadTask takes
        /// _insertSyncLock while holding this lock, so any code needing both locks should take them
        /// in that order.
        /// </summary>
        private readonly Object _queueSyncLock = new object();

        //Oracle连接
        private string _oracleStrIP = string.Empty;
        private string _oracleStrPort = string.Empty;
        private string _oracleStrUserName = string.Empty;
        private string _oracleStrPwd = string.Empty;
        private string _oracleStrServiceName = string.Empty;
        private string _oracleStrDbName = string.Empty;
        /// <summary>
        /// Worker ID passed to the SnowFlake constructor in Init; 1 unless it is changed before
        /// that call.
        /// </summary>
        private int _snowFlakeWorkID = 1;
        /// <summary>
        /// Minutes between scans in HCChlDataThread; the default 30 gives 30 * 60 * 1000 =
        /// 1,800,000 ms of waiting.
        /// </summary>
        private int _uploadInterval = 30;

        //总充入容量
        private double _totalChgCap = 0;
        //总充出容量
        private double _totalDChgCap = 0;
        //总充入能量
        private double _totalChgEng = 0;
        //总充出能量
        private double _totalDChgEng = 0;

        private StepParam _currStep;
        private DcirConfig _dcirConfig;

        /// <summary>
        /// Insert batches handled by HCInsertSqlThread; the head batch stays queued until its
        /// insert has finished, so a channel test with batches pending cannot be queued for
        /// fetching again.
        /// </summary>
        private ConcurrentQueue<InsertSql> _insertSqls = new ConcurrentQueue<InsertSql>();
        /// <summary>
        /// Guards peek, dequeue and search on _insertSqls so the insert loop and
        /// AddSingleUploadTask see a consistent queue.
        /// </summary>
        private readonly Object _insertSyncLock = new object();

        #region 表字段枚举
        /// <summary>
        /// Fixed, ordered column sets for each table kind (15 TestInfoColumns values here); the
        /// array order is the order in which the columns are listed.
        /// </summary>
        private TestInfoColumns[] _allTestInfoColumns = new TestInfoColumns[]
        {
            TestInfoColumns.ID,
            TestInfoColumns.APPLY_ID,
            TestInfoColumns.ITEM_ID,
            TestInfoColumns.EQUIPMENT_CODE,
            TestInfoColumns.ELE_EQUIPMENT_CODE,
            TestInfoColumns.ALLEYWAY,
            TestInfoColumns.FLOW_NO,
            TestInfoColumns.BARCODE,
            TestInfoColumns.TEST_BEGIN_TIME,
            TestInfoColumns.TEST_END_TIME,
            TestInfoColumns.REAL_TEST_TIME,
            TestInfoColumns.BASE_INFO_ID,
            TestInfoColumns.TEST_DATA_FILE_PATH,
            TestInfoColumns.SUB_ID,
            TestInfoColumns.BILL_ID,
        };
        private CycleColumns[] _allCycleColumns = new CycleColumns[]
        {
            CycleColumns.ID,
            CycleColumns.CIRCLE_NUMBER,
            CycleColumns.CHARGE_CAPACITY,
            CycleColumns.DISCHARGE_CAPACITY,
            CycleColumns.CHARGE_ENERGY,
            CycleColumns.DISCHARGE_ENERGY,
            CycleColumns.CHARGE_TIME,
            CycleColumns.DISCHARGE_TIME,
            CycleColumns.TEST_TIME,
            CycleColumns.CREATE_BY,
            CycleColumns.CREATE_TIME,
            CycleColumns.LAST_UPDATE_BY,
            CycleColumns.LAST_UPDATE_TIME,
            CycleColumns.DEL_FLAG,
            CycleColumns.CHARGE_TWO_MIN,
            CycleColumns.DISCHARGE_TWO_MIN,
            CycleColumns.CHARGE_THREE_MIN,
            CycleColumns.DISCHARGE_THREE_MIN,
            CycleColumns.CHARGE_FOUR_MIN,
            CycleColumns.DISCHARGE_FOUR_MIN,
            CycleColumns.CHARGE_ONE_MIN,
            CycleColumns.DISCHARGE_ONE_MIN,
            CycleColumns.CHARGE_TWO_MAX,
            CycleColumns.DISCHARGE_TWO_MAX,
            CycleColumns.CHARGE_THREE_MAX,
            CycleColumns.DISCHARGE_THREE_MAX,
            CycleColumns.CHARGE_FOUR_MAX,
            CycleColumns.DISCHARGE_FOUR_MAX,
            CycleColumns.CHARGE_ONE_MAX,
            CycleColumns.DISCHARGE_ONE_MAX,
            CycleColumns.DISCHARGE_RESET_VOLTAGE,
            CycleColumns.DISCHARGE_ONE_VOLTAGE,
            CycleColumns.EXPANSIBILITY_MAX,
            CycleColumns.EXPANSIBILITY_MIN,
            CycleColumns.CHARGE_SOC_VOLTAGE,
            CycleColumns.DISCHARGE_SOC_VOLTAGE,
            CycleColumns.CHARGE_RESET_VOLTAGE,
            CycleColumns.CHARGE_END_VOLTAGE,
            CycleColumns.DISCHARGE_END_VOLTAGE,
            CycleColumns.DISCHARGE_ONE_ELE,
            CycleColumns.DISCHARGE_ONE_POWER,
            CycleColumns.CC_CHARGE_VOLTAGE,
            CycleColumns.CC_CHARGE_RATE,
            CycleColumns.ASSIST_TEMPERATURE,
            CycleColumns.BASE_INFO_ID
        };
        private RecordColumns[] _allRecordColumns = new RecordColumns[]
        {
            RecordColumns.ID,
            RecordColumns.CREATE_BY,
            RecordColumns.CREATE_TIME,
            RecordColumns.LAST_UPDATE_BY,
            RecordColumns.LAST_UPDATE_TIME,
            RecordColumns.DEL_FLAG,
            RecordColumns.RECORD_NUMBER,
            RecordColumns.ABSOLUTE_TIME,
            RecordColumns.ACTUAL_VOLTAGE,
            RecordColumns.SET_VOLTAGE,
            RecordColumns.ACTUAL_CURRENT,
            RecordColumns.SET_CURRENT,
            RecordColumns.ACTUAL_POWER,
            RecordColumns.SET_POWER,
            RecordColumns.TEMPERATURE_ONE,
            RecordColumns.TEMPERATURE_TWO,
            RecordColumns.TEMPERATURE_THREE,
            RecordColumns.TEMPERATURE_FOUR,
            RecordColumns.CAPACITY,
            RecordColumns.ENERGY,
            RecordColumns.RELATIVE_TIME,
            RecordColumns.STEP_NUM,
            RecordColumns.CIRCLE_NUMBER,
            RecordColumns.MEDIAN_MACHINERECORD_NUMBER,
            RecordColumns.TOTAL_CHARGE_CAPACITY,
            RecordColumns.TOTAL_DISCHARGE_CAPACITY,
            RecordColumns.TOTAL_CHARGE_ENERGY,
            RecordColumns.TOTAL_DISCHARGE_ENERGY,
            RecordColumns.BATTERY_MAX_TEMPERATURE,
            RecordColumns.BATTERY_MIN_TEMPERATURE,
            RecordColumns.BATTERY_AVE_TEMPERATURE,
            RecordColumns.ASSIST_TEMPERATURE,
            RecordColumns.PRESSURE_DATA,
            RecordColumns.DQ_DV,
            RecordColumns.BASE_INFO_ID,
            RecordColumns.STEP_TYPE,
            RecordColumns.ASSIST_PRESSURE_AVG,
            RecordColumns.ASSIST_VOLTAGE
        };
        private StepColumns[] _allStepColumns = new StepColumns[]
        {
            StepColumns.ID,
            StepColumns.CREATE_BY,
            StepColumns.CREATE_TIME,
            StepColumns.LAST_UPDATE_BY,
            StepColumns.LAST_UPDATE_TIME,
            StepColumns.DEL_FLAG,
            StepColumns.CIRCLE_NUMBER,
            StepColumns.STEP_NUMBER,
            StepColumns.STEP_ORDER_NUMBER,
            StepColumns.STEP_TYPE,
            StepColumns.STEP_TIME,
            StepColumns.START_TIME,
            StepColumns.END_TIME,
            StepColumns.CAPACITY,
            StepColumns.CHARGE_CAPACITY,
            StepColumns.DISCHARGE_CAPACITY,
            StepColumns.CLEAN_CAPACITY,
            StepColumns.ENERGY,
            StepColumns.CHARGE_ENERGY,
            StepColumns.DISCHARGE_ENERGY,
            StepColumns.CLEAN_ENERGY,
            StepColumns.START_VOLTAGE,
            StepColumns.CHARGE_START_VOLTAGE,
            StepColumns.DISCHARGE_START_VOLTAGE,
            StepColumns.END_VOLTAGE,
            StepColumns.START_ELECTRICITY,
            StepColumns.END_ELECTRICITY,
            StepColumns.DCIR,
            StepColumns.EXPANSIBILITY_MAX,
            StepColumns.EXPANSIBILITY_MIN,
            StepColumns.BASE_INFO_ID,
            StepColumns.SET_VOLTAGE,
            StepColumns.SET_CURRENT,
            StepColumns.END_POWER,
            StepColumns.SET_POWER,
            StepColumns.START_TEMPERATURE_ONE,
            StepColumns.END_TEMPERATURE_ONE,
            StepColumns.START_TEMPERATURE_TWO,
            StepColumns.END_TEMPERATURE_TWO,
            StepColumns.START_TEMPERATURE_THREE,
            StepColumns.END_TEMPERATURE_THREE,
            StepColumns.START_TEMPERATURE_FOUR,
            StepColumns.END_TEMPERATURE_FOUR,
            StepColumns.ASSIST_TEMPERATURE,
            StepColumns.ASSIST_VOLTAGE
        };

        private LogColumns[] _allLogColumns = new LogColumns[]
        {
            LogColumns.ID,
            LogColumns.CREATE_BY,
            LogColumns.CREATE_TIME,
            LogColumns.LAST_UPDATE_BY,
            LogColumns.LAST_UPDATE_TIME,
            LogColumns.DEL_FLAG,
            LogColumns.SEQUENCE_NUMBER,          
            LogColumns.CIRCLE_NUMBER,
            LogColumns.STEP_NUM,           
            LogColumns.RECORD_NUMBER,
            LogColumns.STEP_TYPE,           
            LogColumns.DONE_DATE,
            LogColumns.DONE_CONTENT,
            LogColumns.BASE_INFO_ID
        };

        private StepInfoColumns[] _allStepInfoColumns = new StepInfoColumns[]
        {
            StepInfoColumns.ID,
            StepInfoColumns.CREATE_BY,
            StepInfoColumns.CREATE_TIME,
            StepInfoColumns.LAST_UPDATE_BY,
            StepInfoColumns.LAST_UPDATE_TIME,
            StepInfoColumns.DEL_FLAG,
            StepInfoColumns.SEQUENCE_NUMBER,
            StepInfoColumns.STEP_TYPE,
            StepInfoColumns.STEP_ACTION,
            StepInfoColumns.SET_VALUE,
            StepInfoColumns.SKIP_VALUE,
            StepInfoColumns.WARNING_CONDITION,
            StepInfoColumns.BASE_INFO_ID
        };

        #endregion

        #endregion

        //最大批量数量
        int _insertLine = 50;

        private int _insertParamMaxCount = 5000;

        /// <summary>
        /// Parameter names in this list are bound as OracleDbType.Date by HCInsertSqlThread; the
        /// match is an exact, case-sensitive string comparison against the DicParams key.
        /// </summary>
        private string[] DateColumns = new string[]
        {
            "TEST_TIME", "CREATE_TIME", "LAST_UPDATE_TIME", "TEST_BEGIN_TIME", "TEST_END_TIME"
        };

        /// <summary>
        /// Parameter names in this list are bound as OracleDbType.Int64; any key in neither list is
        /// bound as NVarchar2.
        /// </summary>
        private string[] NumberColumns = new string[]
        {
            "DEL_FLAG", "ID", "BILL_ID", "SUB_ID", "FLOW_NO", "ITEM_ID", "APPLY_ID"
        };

        private Dictionary<StepType.type, string> _dicStepTypeCustom = new Dictionary<StepType.type, string>();
                
        /// <summary>
        /// Must run before HCDataThread, because it sets up the unit settings and the SnowFlake
        /// generator used later.
        /// </summary>
        public void Init()
        {
            // The fixed units below are set on the object returned by Clone, not on
            // SysConfig.SysUnit itself.
            _sysUnit = _sysConfig.SysUnit.Clone();
            _sysUnit.Volt = (int)VOLTAGEUNIT.v;
            _sysUnit.Cap = (int)CAPACITYUNIT.Ah;
            _sysUnit.Eng = (int)ENERGYUNIT.Wh;
            _sysUnit.Temp = (int)TEMPERATUREUNIT.C;
            _sysUnit.Curr = (int)CURRENTUNIT.A;
            _sysUnit.Pow = (int)POWERUNIT.W;
            _sysUnit.Press = (int)PRESSUREUNIT.MPa;
            _sysUnit.IR = (int)IRUNIT.mΩ;
            _sysUnit.Time = (int)TIMEUNIT.ms;
            _sysUnit.RadioCurr = "4";
            _sysUnit.RadioCap = "4";
            _sysUnit.RadioEng = "4";
            _sysUnit.RadioPow = "4";
            _sysUnit.RadioVolt = "4";
            _sysUnit.RadioIR = "4";
            _sysUnit.RadioTemp = "4";
            _sysUnit.RadioPress = "0";
            // Runs before the SnowFlake is built, so the generator uses whatever value
            // _snowFlakeWorkID holds after this call.
            InitHcLimsDbConfig();
            _snowFlake = new SnowFlake(_snowFlakeWorkID);
        }

        /// <summary>
        /// Returns at once. The Oracle check and the start of the worker loops run on a new
        /// foreground thread, which ends as soon as the four background threads have been started.
        /// </summary>
        public void HCDataThread()
        {
            Thread thread = new Thread(startThread);
            thread.Start();
        }

        #region 上传任务管理
        private void startThread()
        {
            // If the owner check fails, a message box is shown on this worker thread and none of
            // the four loops start. Nothing here retries; only another HCDataThread call repeats
            // the check.
            if (!Common.Oracle.OwnerExist($"{_oracleStrIP}", $"{_oracleStrPort}", $"{_oracleStrUserName}", $"{_oracleStrPwd}",
                    $"{_oracleStrServiceName}", $"{_oracleStrDbName}"))
            {
                var oracleMsg = $"HC Oracle数据库连接失败或数据库模式'{_oracleStrDbName}'不存在!";
                MessageBox.Show(oracleMsg, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogFile.LogErr(
                    $"{oracleMsg} IP:{_oracleStrIP},PORT:{_oracleStrPort},USER:{_oracleStrUserName},SERVICE:{_oracleStrServiceName},DB:{_oracleStrDbName}");
                SendTip(oracleMsg, Leaver.Error);
                return;
            }

            //所有通道获取下位机数据线程
            new Thread(HCChlDataThread) { IsBackground = true }.Start();

            //单个通道下载下位机数据线程
            new Thread(HCSingleUploadTaskThread) { IsBackground = true }.Start();

            //删除已完成的上传日志线程
            new Thread(HCDelUploadedThread) { IsBackground = true }.Start();

            //上传导出数据到表单的线程
            new Thread(HCInsertSqlThread) { IsBackground = true }.Start();
        }

        //调用该方法，添加到获取下位机数据队列
        private void AddSingleUploadTask(HCStartData hcData)
        {
            // Queues a channel test for fetching, at most once. Null input and any exception are
            // swallowed, and the exception is only logged.
            try
            {
                if (hcData == null)
                {
                    return;
                }
                lock (_queueSyncLock)
                {
                    // Two entries count as the same task only when DevID, UnitID, ChlID and TestID
                    // all match; the same channel with a new TestID is a new task.
                    bool isExist = _uploadChlQueue.Any(item =>
                        item.DevID == hcData.DevID && item.UnitID == hcData.UnitID &&
                        item.ChlID == hcData.ChlID && item.TestID == hcData.TestID);

                    bool isInsertDabe = false;
                    // Nested inside _queueSyncLock, so the lock order is always queue lock first,
                    // then insert lock.
                    lock (_insertSyncLock)
                    {
                        isInsertDabe = _insertSqls.Any(item =>
                            item.hCStartData.DevID == hcData.DevID && item.hCStartData.UnitID == hcData.UnitID &&
                            item.hCStartData.ChlID == hcData.ChlID && item.hCStartData.TestID == hcData.TestID);
                    }

                    if (!isExist && !isInsertDabe)
                    {
                        // EnQueueTime is set just after the item becomes visible in the queue.
                        _uploadChlQueue.Enqueue(hcData);
                        hcData.EnQueueTime = DateTime.Now;
                        string msg = $"HC 通道{hcData.DevUnitChlTestToString()}加入导出队列";
                        LogFile.LogHit(msg);
                        SendTip(msg, Leaver.My);
                        // The refresh event is raised only when an item was actually added, never
                        // for a rejected duplicate.
                        if (RefreshDataGetEvent != null)
                        {
                            RefreshDataGetEvent(this, new EventArgs());
                        }
                    }
                    else
                    {
                        if (isExist)
                        {
                            LogFile.LogDebug($@"HC 通道{hcData.DevUnitChlTestToString()}已在导出队列，不重复加入");
                        }
                        else if (isInsertDabe)
                        {
                            LogFile.LogDebug($@"HC 通道{hcData.DevUnitChlTestToString()}已在数据队列，不重复加入");
                        }


                    }


                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"threadAddUploadTask" + ex.ToString());
            }
        }

        /// <summary>
        /// Runs forever on a background thread and processes the head of _uploadChlQueue one item
        /// at a time. Because the whole loop sits inside one try block, any exception ends it for
        /// good.
        /// </summary>
        private void HCSingleUploadTaskThread()
        {
            try
            {
                string msg = $"HC 开始数据获取线程";
                LogFile.LogHit(msg + "HCSingleUploadTaskThread");
                SendTip(msg, Leaver.My);
                while (true)
                {
                    // Polls every 300 ms. The continue statements below leave their lock block
                    // before the next pass starts.
                    Thread.Sleep(300);
                    lock (_queueSyncLock)
                    {
                        if (_uploadChlQueue.Count == 0) continue;
                    }

                    HCStartData uploadData = null;
                    lock (_queueSyncLock)
                    {
                        // The item is only peeked here, so it stays visible to
                        // AddSingleUploadTask's duplicate check for the whole fetch.
                        if (!_uploadChlQueue.TryPeek(out uploadData)) continue;
                    }

                    if (uploadData != null)
                    {
                        using (new FuncTime($"HC 获取通道{uploadData.DevUnitChlTestToString()}数据", 10000d, false))
                        {
                            // Only a true result marks the start data finished through
                            // SetHCStartDataFinish; on false nothing is marked here.
                            if (UploadData(uploadData))
                            {                                
                                SetHCStartDataFinish(uploadData);
                            }
                        }

                        lock (_queueSyncLock)
                        {
                            // The item is dequeued whether or not UploadData succeeded. A failed
                            // channel test can therefore be queued again on a later scan if
                            // GetUnFinishStartData still returns it.
                            _uploadChlQueue.TryDequeue(out uploadData);
                            if (uploadData != null)
                            {
                                // TaskStatus becomes Finish in both outcomes; it records that
                                // processing ended, not that the fetch succeeded.
                                uploadData.TaskStatus = BackupParam.TaskStatus.Finish;
                            }

                            if (RefreshDataGetStatusEvent != null)
                            {
                                RefreshDataGetStatusEvent(this, new EventArgs());
                            }
                                       
                            LogFile.LogDebug($"HC 通道{uploadData.DevUnitChlTestToString()}移出数据获取队列");
                        }
                        
                        if (RefreshDataGetEvent != null)
                        {
                            RefreshDataGetEvent(this, new EventArgs());
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr($"HCSingleUploadTaskThread：{ex.ToString()}");
            }

        }

        //删除已上传记录线程（每天执行一次）
        private void HCDelUploadedThread()
        {
            // Runs forever on a background thread: it creates the upload record table once, then
            // deletes uploaded start data at once and again every 24 hours.
            try
            {
                LogFile.LogHit("HCDelUploadedThread");

                //获取可以操作数据的Client
                bool getTdmsCli = _dicClient.TryGetValue("127.0.0.1", out var client);

                //建表单
                if (client != null)
                {
                    UpChlStatus.CreateUpRecordTable(client);
                }

                var delTimeCount = 0;
                // 1000 * 60 * 60 * 24 = 86,400,000 ms, one day, which still fits in an int.
                var time = 1000 * 60 * 60 * 24;
                while (true)
                {
                    // The delete runs before the first wait, so it also runs right after startup.
                    DelHCStartDataUploaded();
                    // Waits in 86,400 one-second sleeps, not in a single long sleep.
                    for (; delTimeCount < time; delTimeCount += 1000)
                    {
                        Thread.Sleep(1000);
                    }
                    delTimeCount = 0;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"HCDelUploadedThread：{ex.ToString()}");
            }
        }

        //HCPC获取导出
        private void HCChlDataThread()
        {
            // Scans for unfinished start data, resolves each record to a live channel and hands it
            // to AddSingleUploadTask, then pauses for _uploadInterval minutes.
            try
            {
                string msg = $"HC 开始读取上传任务线程";
                LogFile.LogHit(msg + "HCChlDataThread");
                SendTip(msg, Leaver.My);
                // The 10-second delay happens only once, before the first scan.
                Thread.Sleep(10000);

                //获取可以操作数据的Client
                bool getTdmsCli = _dicClient.TryGetValue("127.0.0.1", out var client);

                //建表单
                if (client != null)
                {
                    UpChlStatus.CreateUpRecordTable(client);
                }

                
                while (true)
                {
                    Thread.Sleep(1000);
                    // Records whose channel is not found below are skipped on this pass and
                    // retried on the next scan.
                    List<HCStartData> hcStartDatas = GetUnFinishStartData();
                    if (hcStartDatas != null && hcStartDatas.Count > 0)
                    {
                        if (client == null)
                        {
                            getTdmsCli = _dicClient.TryGetValue("127.0.0.1", out client);
                        }

                        if (getTdmsCli && client != null)
                        {
                            //获取指定通道
                            List<Channel> chls = client.LookForAllChls(DevType.type.PC);

                            //本期仅支持单台设备采集(配置文件保存一个柜子,导出本台)
                            foreach (var data in hcStartDatas)
                            {
                                // A channel matches only when DevType, DevID, UnitID and ChlID are
                                // all equal; FirstOrDefault takes the first of several matches.
                                var chl = chls.Where(item => item.DevType == data.DevType).
                                    Where(item => item.DevID == data.DevID).
                                    Where(item => item.UnitID == data.UnitID).
                                    Where(item => item.ChlID == data.ChlID).FirstOrDefault();
                                if (chl != null)
                                {
                                    // A new Channel is built from the found one before TestID is
                                    // set, so the test ID is written to that new object and not
                                    // directly to the channel returned by LookForAllChls.
                                    Channel c = new Channel(chl);
                                    c.TestID = data.TestID;
                                    data.Chl = c;
                                    AddSingleUploadTask(data);
                                }
                            }
                        }
                    }
                    _delayTime = 0;
                    //按上传间隔读取
                    int dealyTimeCount = _uploadInterval * 60 * 1000;
                    // Counts the pause in one-second steps in _delayTime, and after each step
                    // works out how much time is left.
                    while (_delayTime < dealyTimeCount)
                    {
                        Thread.Sleep(1000);
                        _delayTime += 1000;
                        double showTime = dealyTimeCount - _delayTime;
                        // Shows a tip at each whole 10 minutes left and at each whole minute once
                        // less than 10 remain. With 30 minutes this means tips at 20:00 and 10:00
                        // left, then every minute from 9:00 down to 1:00.
                        if ((showTime % (1000 * 60 * 10)) == 0 || (showTime < (1000 * 60 * 10) && (showTime % (1000 * 60)) == 0 && showTime != 0))
                        {
                            SendTip($"距离下次上传还剩:{TimeSpan.FromMilliseconds(showTime).ToString()}", Leaver.My);
                        }
                    }
                    _delayTime = 0;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"HCChlDataThread：{ex.ToString()}");
            }

        }

        //HCPC导出上传
        private void HCInsertSqlThread()
        {
            // Runs forever on a background thread and inserts the head batch of _insertSqls. A -2
            // result or a failed dequeue leaves the loop and stops all further inserts.
            try
            {
                string msg = $"HC 开始数据上传线程";
                LogFile.LogHit(msg + "HCInsertSqlThread");
                SendTip(msg, Leaver.My);
                while (true)
                {
                    InsertSql exportData = null;
                    lock (_insertSyncLock)
                    {
                        if (_insertSqls.Count > 0)
                        {
                            // The batch is only peeked, so it stays in _insertSqls during the
                            // insert and AddSingleUploadTask keeps refusing that channel test.
                            _insertSqls.TryPeek(out exportData);
                        }
                    }
                    if (exportData != null)
                    {
                        // Handle marks the batch as in progress before any SQL runs; Finish and
                        // then Remove follow below.
                        exportData.TaskStatus = BackupParam.TaskStatus.Handle;
                        var data = exportData;
                        msg =
                            $"HC 通道{data.hCStartData.DevUnitChlTestToString()}开始上传{data.tableType}数据({data.Start}-{data.End})";
                        using (new FuncTime(msg, 1000d, false))
                        {
                            // The table name is always double-quoted, and the schema is added only
                            // when DBname is not empty. For schema S and table T this gives alter
                            // table "S"."T" nologging; with an empty DBname it gives alter table
                            // "T" nologging. Quoted Oracle names are case-sensitive.
                            string setNoLogging = $"alter table " +
                                                  $"{(string.IsNullOrEmpty(data.DBname) ? "" : $"\"{data.DBname}\".")}\"{data.TableName.ToString()}\" " +
                                                  $"nologging";
                            ExecuteNonQuery(setNoLogging, 0, null);
                            var mesParams = new List<OracleParameter>();
                            var recordCount = 0;
                            // Builds one parameter per column, with the dictionary key as the
                            // parameter name.
                            foreach (var keyValuePair in data.DicParams)
                            {
                                // Starts from NVarchar2 and switches to Date or Int64 only for
                                // names found in DateColumns or NumberColumns.
                                OracleDbType dbType = OracleDbType.NVarchar2;
                                if (DateColumns.Contains(keyValuePair.Key))
                                {
                                    dbType = OracleDbType.Date;
                                }
                                else if (NumberColumns.Contains(keyValuePair.Key))
                                {
                                    dbType = OracleDbType.Int64;
                                }
                                // Each value is the whole list of that column's values for the
                                // batch, so one execution covers every row.
                                var op = new OracleParameter(
                                    $"{keyValuePair.Key}",
                                    dbType, keyValuePair.Value.ToArray(), ParameterDirection.Input);

                                mesParams.Add(op);

                                // The row count comes from the first column's list, so every
                                // column's list should have the same length. For example, 50
                                // values per column means 50 rows in one call.
                                if (recordCount == 0)
                                {
                                    recordCount = keyValuePair.Value.Count;
                                }
                            }

                            // Runs the batch's parameterized SQL with the row count and the
                            // array-bound parameters.
                            int result = ExecuteNonQuery(data.ParamSql, recordCount, mesParams.ToArray());
                            // A result of -2 is treated as failure. The loop ends, and the batch
                            // stays at the head of the queue with Handle status.
                            if(result == -2)
                            {
                                msg =
                                    $"HC 通道{data.hCStartData.DevUnitChlTestToString()}上传{data.tableType}数据({data.Start}-{data.End})到表{data.TableName}失败，终止上传线程";
                                LogFile.LogErr(msg);
                                SendTip(msg, Leaver.Error);
                                break;
                            }
                            // Runs only after a result other than -2, and switches the table back
                            // to logging.
                            string setLogging = $"alter table " +
                                                $"{(string.IsNullOrEmpty(data.DBname) ? "" : $"\"{data.DBname}\".")}\"{data.TableName.ToString()}\" " +
                                                $"logging";
                            ExecuteNonQuery(setLogging, 0, null);
                        }

                        // Finish is set once the SQL has run. The batch is still in the queue
                        // until the dequeue below.
                        exportData.TaskStatus = BackupParam.TaskStatus.Finish;
                        msg =
                            $"HC 通道{data.hCStartData.DevUnitChlTestToString()}完成上传{data.tableType}数据({data.Start}-{data.End})";
                        SendTip(msg, Leaver.My);

                        lock (_insertSyncLock)
                        {
                            bool success = false;
                            // Tries the dequeue up to 10 times under the insert lock; the first
                            // success sets the removed batch to Remove.
                            for (int i = 0; i < 10; i++)
                            {
                                if (_insertSqls.TryDequeue(out exportData))
                                {
                                    success = true;
                                    exportData.TaskStatus = BackupParam.TaskStatus.Remove;
                                    break;
                                }
                            }

                            // If all 10 tries fail, the loop ends instead of inserting the same
                            // batch again.
                            if (!success)
                            {
                                LogFile.LogErr(
                                    $"HC 通道{data.hCStartData.DevUnitChlTestToString()}移除出上传队列{data.tableType}数据({data.Start}-{data.End})到表{data.TableName}失败，终止上传线程");
                                break;
                            }
                        }
                    }
                    // Pauses 100 ms between passes, whether or not a batch was found.
                    Thread.Sleep(100);
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
    }
}
