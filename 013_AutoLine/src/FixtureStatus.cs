using System;
using System.Collections.Generic;
using Common;
using Newtonsoft.Json;
using Drarira.Mass.Platform;
using Resource = Common.Resource;
using static AutoLine.AutoLine;
namespace AutoLine
{
    /// <summary>
    /// A plain holder of read/write properties with no validation: every setter stores what it is
    /// given, including null for the list, dictionary and window properties, so the null guards at
    /// the end of Refresh are the only places that restore a default.
    /// </summary>
    public class FixtureStatus
    {
        /// <summary>
        /// Like the other collection properties in this class, the list starts as an empty
        /// instance, and the setter swaps the whole reference without copying, so code that kept
        /// the old list keeps seeing the old contents after a replacement.
        /// </summary>
        private List<int> _listDevID = new List<int>();
        /// <summary>
        /// 设备集合，4层设备对应8个设备ID
        /// </summary>
        public List<int> ListDevID 
        {
            get { return _listDevID; }
            set { _listDevID = value; }
        }
        private int _FixtureID;
        /// <summary>
        /// 治具ID
        /// </summary>
        public int FixtureID
        {
            get { return _FixtureID; }
            set { _FixtureID = value; }
        }

        private DateTime _FixtureFloorStatusTime;
        /// <summary>
        /// 工站状态更新时间
        /// </summary>
        public DateTime FixtureFloorStatusTime
        {
            get { return _FixtureFloorStatusTime; }
            set { _FixtureFloorStatusTime = value; }
        }
        /// <summary>
        /// Channels keyed by an int number; Refresh never touches this map, so channel objects
        /// survive every stage change and are only replaced through the setter.
        /// </summary>
        private Dictionary<int, Channel> _dicChls = new Dictionary<int, Channel>();
        /// <summary>
        /// 通道集合
        /// </summary>
        public Dictionary<int, Channel> DicChls
        {
            get { return _dicChls; }
            set { _dicChls = value; }
        }
        /// <summary>
        /// Public field rather than property, created once with the fixture; nothing in this class
        /// resets it between trays.
        /// </summary>
        public TrayCodeWndData TrayCodeWnd = new TrayCodeWndData();//读取治具托盘码窗口数据
        public List<string> ListMaintainChl { get; set; } = new List<string>();
        /// <summary>
        /// Maps int to int for channels that still need their data exported; Refresh leaves it
        /// alone, so entries stay until other code removes them.
        /// </summary>
        public Dictionary<int, int> NoExportDataChl = new Dictionary<int, int>();//记录没有上传数据的通道用于导出
        /// <summary>
        /// Same shape as NoExportDataChl but kept apart for the pre-test (predictive) run, so the
        /// two export passes do not overwrite each other's pending channels.
        /// </summary>
        public Dictionary<int, int> NoExportDataChlProVol = new Dictionary<int, int>();//记录没有上传数据的通道用于导出(预测算时使用）
        /// <summary>
        /// One flag per stage; because Refresh does not clear it, a stage that already raised its
        /// alarm tip stays marked across later stage changes until other code resets the entry.
        /// </summary>
        public Dictionary<FixtureStatus.Progress, bool> dicPLCStatusErrorTip = new Dictionary<Progress, bool>();//发送完报警代码时避免重复提示

        /// <summary>
        /// Starts one day before construction, so any elapsed-time check against it already reads
        /// about 24 hours before the first real-time data is recorded.
        /// </summary>
        private DateTime _lastRtDataTime = DateTime.Now.AddDays(-1);//最后RT数据上传时间
        /// <summary>
        /// 最后RT数据上传时间
        /// </summary>
        public DateTime LastRtDataTime
        {
            get { return _lastRtDataTime; }
            set { _lastRtDataTime = value; }
        }

        /// <summary>
        /// Same one-day head start as _lastRtDataTime, so the PLC data age looks large until the
        /// first reading sets it.
        /// </summary>
        private DateTime _lastPlcDataTime = DateTime.Now.AddDays(-1);//最后PLC数据时间
        /// <summary>
        /// 最后PLC数据时间
        /// </summary>
        public DateTime LastPlcDataTime
        {
            get { return _lastPlcDataTime; }
            set { _lastPlcDataTime = value; }
        }

        //重发数据相关信息
        public ResendInfo ResendInfoTask = new ResendInfo();

        /// <summary>
        /// Backing field that Refresh, RefreshBeginTime and GetBeginTime read directly. The Progres
        /// setter only stores the value, so changing the stage by itself neither clears the old
        /// stage's timers nor stamps the new stage's start time; those two methods have to run
        /// afterwards.
        /// </summary>
        private Progress _progress;
        /// <summary>
        /// 当前工站状态进度
        /// </summary>
        public Progress Progres
        {
            get { return _progress; }
            set { _progress = value; }
        }

        //记录流程可能出现的异常信息，供用户查看
        private string _error = string.Empty;
        /// <summary>
        /// Free text for the operator; nothing in this class clears it, so an error message stays
        /// visible after the stage moves on unless other code overwrites it.
        /// </summary>
        public string Errorr { get { return _error; } set { _error = value; } }

        //上来流程出现异常时不可操作治具，等待异常恢复
        private bool _allowAction = true;
        /// <summary>
        /// Defaults to true, so a new fixture accepts operator actions until something sets it
        /// false.
        /// </summary>
        public bool AllowAction { get { return _allowAction; } set { _allowAction = value; } }

        private string _getPutTip = string.Empty;
        /// <summary>
        /// Text shown to the operator about tray get/put; starts empty and is not touched by
        /// Refresh.
        /// </summary>
        public string GetPutTip
        {
            get { return _getPutTip; }
            set { _getPutTip = value; }
        }

        #region 工站的状态进度
        /// <summary>
        /// Members get sequential values from 0 (Undefine 0, Free 1, ... CaliFinish 16), and every
        /// later member counts on from there, so inserting a member before the end shifts the
        /// numeric value of all that follow; anything storing or sending these as numbers would
        /// then read different stages.
        /// </summary>
        public enum Progress
        {
            Undefine,
            Free,
            WaitPutTrayFinish,//WMS告知托盘已经进入4F界面
            SendBedPutTrayFinish,//通知床位自动翻动翻盘
            WaitStart,//等待扫码条码
            GetBarcode,//获取条码
            GetStep,//获取条码对应的流程
            Starting,//启动测试
            Running,//测试中
            Export,//数据导出
            GetResult,//获取测试结果
            SendResult,//分bin上来解析数据，写料号
            SendDplGetTray,//需要通知WMS可以拷盘
            TestFinish,//任意通道测试结束，工站显示，由于是异步的工站状态可能不会变成include中的wait和finish
            WaitCali,//等待所有通道校验就绪
            Caliing,//上盘校准进度，PLC操作发送完委托成功，Platee状态就变成"工站校准"
            CaliFinish,//下盘校准进度，PLC操作发送完下盘委托成功，Platee状态就变成“校准完成”
            /// <summary>
            /// The explicit 17 equals the position BlockUp would get anyway (CaliFinish is 16), so
            /// it pins the value without leaving a gap; LeakRate then becomes 18.
            /// </summary>
            BlockUp = 17,//堵塞中
            LeakRate,//泄露检测中
            WaitNegaPressCali,//等待负压检测
            NegaPressCali,//负压检测中
            NegaPressCaliFinish,//负压检测完成
            /// <summary>
            /// 以下是多个电芯类型的测试进度，需要往上拷贝两次托盘上的数据
            /// </summary>
            GetBarcodeDCR,//获取first条码
            GetStepDCR,//获取first条码对应的流程
            StartingDCR,//启动first测试
            RunningDCR,//first测试中
            ExportDCR,//first数据导出
            /// <summary>
            /// The SOC stages mirror the DCR stages one to one; Text shows each pair with the same
            /// resource string, only the "DCR " or "SOC " prefix differs, and TextToProgress parses
            /// them back the same way.
            /// </summary>
            GetBarcodeSOC,//获取second条码
            GetStepSOC,//获取second条码对应的流程
            StartingSOC,//启动second测试
            RunningSOC,//second测试中
            ExportSOC, //second数据导出
            ApplyDisconnPress,//申请解除压力
            NoticeOutputTray,//通知拷盘机拷盘
            CompleteProcess, //完成工序
            VerifyProcess, //校验工序
            WaitPressClose,//等待闭合压力
            PretestGetStep,//预测流程获取流程
            PretestStarting,//预测流程启动测试
            PretestRuning,//预测流程测试中
            BatterySwitching,//电池切换中
            WaitPressDesc,//工序完成等待压力释放
            CheckCanStart,//启动前检查
            CheckCanStartDCR,//启动前检查
            CheckCanStartSOC,//启动前检查
            AnalyticThrow,//解析抛出，向NAS位置发送数据包触发第三方代码解析
            GetMesBarInfo,           //获取MES批次信息
            PretestGetBarcode,//预测获取条码
            WaitLocationControl,
            ClosedPress, //门锁控制信息请求
            OpenPress,              //门锁开启 
            LocInfoQuery,           //位置信息查询
            NoticePutTray,          //放盘通知  
            NoticePutTrayFinish,    //放盘完成通知
            WaitScanCodeReq, //等待扫码请求
            NoticeWCSOutputTray, //通知WCS取盘
            TriggerScanCode,//触发扫码
            WaitBedReady,   //等待床位到位
            PretestExport,//预测导出校容数据
            CaliAnalyticThrow,//校容数据解析
            CheckRunning,//检测系统启动
            OpenCurrentTest,//开电流
            OnAndOffRunning, //抗蚁酸检测
            WaitFlowRate,//等流量计检测
            FlowRateRunning,//流量计检测运行中
            FlowRateFinish,//流量计检测 检测完成
            FlowRateAnalyticThrow,//流量计检测 解析抛出
            StopLineNeedle,//停线治具 针床接触优化
            StopLineVacuum,//停线治具 真空度检测
            LeakRateComplete,//泄漏检测完成
            CollectCompleted,//采集完成
            PutUp,//放盘
            // 以下为客户端 (MiniCell) 判断和设置用到的流程
            AfterFilling,
            /// <summary>
            /// From LeakRateComplete down to progNull, and the two manual-export stages at the end,
            /// no member has a case in Text or TextToProgress, none appears in the default arrays,
            /// and Refresh and RefreshBeginTime have no branch for them; Text returns an empty
            /// string for each.
            /// </summary>
            AfterSandbox,
            AgingData,
            Automatic,
            BarcodeScanFailed,
            Barconde_2,
            BedOpenVacuum,
            BedOpenVacuum2,
            CheckVolAndConn,
            CheckVolAndConnOk,
            CloseVSwitch,
            ContinueNegativeOrder,
            ExceptionStop,
            Fault,
            Idle,
            Jumping,
            LeakState,
            LeakingAiring,
            Leaking_Blocking,
            LowerStay,
            NoTest,
            NormalStay,
            OcvStay,
            Over1Ppm,
            PreCV_N2_State,
            PutDown,
            RequestInFake,
            RequestOutFake,
            RequestPackage,
            Robot,
            S3PTWait,
            ScanBcr,
            ScanFakeFailed,
            SelfTest,
            SendDplGetTrayFinish,
            Stay,
            StepStay,
            TCMaExit,
            TCMaTest,
            TemStay,
            TransToByCoolFake,
            TransToCoolFake,
            TransToFixFake,
            TransToFixerRevive,
            TransferPackage,
            UnHandClampPin,
            Using,
            VsInitiate,
            WaitDplPutTray,
            WaitNormal,
            WriteStepPressureBeforeTest,
            WriteStepPressureBeforeTest1,
            progNull,
            /// <summary>
            /// Like its neighbour InAnalyticThrow it has no text mapping, so a list showing stage
            /// text would show a blank for a fixture in this stage.
            /// </summary>
            InExportingThrow,//手动导出(历史导出窗口): 导出数据中
            InAnalyticThrow,//手动导出(历史导出窗口): 解析数据中
        }

        /// <summary>
        /// The standard stage order. Each array in this region is an ordered list of stages;
        /// CompareProgressIndex works on List&lt;Progress&gt;, so a caller converts first, e.g. new
        /// List&lt;Progress&gt;(DefaultProgress), where Free is index 0, Running 5 and TestFinish
        /// 9.
        /// </summary>
        private static Progress[] _DefaultProgress = new Progress[]{
            Progress.Free,          //标准
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,//标准多结束状态
        };
        /// <summary>
        /// Returns the same array instance on every call, so any element written through the
        /// returned array changes the order seen by every other caller, including
        /// DefaultProgressQuabeDor which hands out this same array.
        /// </summary>
        public static Progress[] DefaultProgress { get { return _DefaultProgress; } }

        /// <summary>
        /// The standard order with AnalyticThrow inserted between SendResult and TestFinish, so
        /// TestFinish moves from index 9 to index 10.
        /// </summary>
        private static Progress[] _DefaultProgressDALRONO_Shorting = new Progress[]{
            Progress.Free,          //标准
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.AnalyticThrow,
            Progress.TestFinish,//标准多结束状态
        };
        public static Progress[] DefaultProgressDALRONO_Shorting { get { return _DefaultProgressDALRONO_Shorting; } }

        /// <summary>
        /// Here AnalyticThrow takes the place GetResult has in the standard order and sits between
        /// Export and SendResult; GetResult is not in this list, so comparisons against GetResult
        /// use index -1.
        /// </summary>
        private static Progress[] _DefaultProgressXJTN = new Progress[]{
            Progress.Free,          //标准
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.SendResult,
            Progress.TestFinish,//标准多结束状态
        };
        public static Progress[] DefaultProgressXJTN { get { return _DefaultProgressXJTN; } }

        /// <summary>
        /// Starts at WaitStart and ends at SendResult, without Free, GetResult or TestFinish. A
        /// fixture sitting in Free therefore has index -1 here: LessThanProgress(WaitStart, list)
        /// gives -1 &lt; 0, true, and GreaterThanProgress of any listed stage is false.
        /// </summary>
        private static Progress[] _defaultProgressPriralor8Ch = new Progress[]{
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.SendResult,
        };
        public static Progress[] DefaultProgressPriralor8Ch { get { return _defaultProgressPriralor8Ch; } }

        /// <summary>
        /// 10PPM锂电Soc复测菜单所有默认
        /// </summary>
        private static Progress[] _DefaultProgress10PPMDcrSoc =
        {
            Progress.Free,          //标准
            Progress.WaitPutTrayFinish,
            Progress.SendBedPutTrayFinish,
            Progress.WaitStart,
            Progress.GetBarcodeDCR,
            Progress.GetStepDCR,
            Progress.CheckCanStartDCR,
            Progress.StartingDCR,
            Progress.RunningDCR,
            Progress.ExportDCR,
            Progress.GetBarcodeSOC,
            Progress.GetStepSOC,
            Progress.CheckCanStartSOC,
            Progress.StartingSOC,
            Progress.RunningSOC,
            Progress.ExportSOC,
            Progress.GetResult, //结果抛出
            Progress.SendResult,
            Progress.TestFinish,    //标准多结束状态
            Progress.SendDplGetTray,
        };
        /// <summary>
        /// Runs two passes on one tray: after Free and the two tray-in stages, a DCR pass and then
        /// an SOC pass, each with its own barcode, step, check, start, run and export stage, then a
        /// shared GetResult, SendResult and TestFinish, with SendDplGetTray last, after TestFinish.
        /// </summary>
        public static Progress[] DefaultProgress10PPMDcrSoc { get { return _DefaultProgress10PPMDcrSoc; } }

        /// <summary>
        /// 10PPM锂电SOC菜单所有默认
        /// </summary>
        public static Progress[] _DefaultProgress10PPMSoc =
        {
            Progress.Free,          //标准
            Progress.WaitPutTrayFinish,
            Progress.SendBedPutTrayFinish,
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult, //结果抛出
            Progress.SendResult,
            Progress.TestFinish,    //标准多结束状态
            Progress.SendDplGetTray,
        };
        /// <summary>
        /// Unlike its neighbours, the backing array _DefaultProgress10PPMSoc is public, so outside
        /// code can assign a different array to it and this getter will return that one. The order
        /// is the single-pass form of the list above: tray-in stages, CheckCanStart before
        /// Starting, SendDplGetTray after TestFinish.
        /// </summary>
        public static Progress[] DefaultProgress10PPMSoc { get { return _DefaultProgress10PPMSoc; } }

        /// <summary>
        /// 10PPM锂电电芯校容菜单所有默认
        /// </summary>
        private static Progress[] _DefaultProgress10PPMFormCap =
        {
            Progress.Free,          //标准
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult, //结果抛出
            Progress.SendResult,
            Progress.TestFinish,    //标准多结束状态
        };
        /// <summary>
        /// The standard order plus CheckCanStart between GetStep and Starting; no tray-in stages
        /// and nothing after TestFinish.
        /// </summary>
        public static Progress[] DefaultProgress10PPMFormCap { get { return _DefaultProgress10PPMFormCap; } }

        /// <summary>
        /// N2菜单所有默认
        /// </summary>
        private static Progress[] _DefaultProgressN2 = new Progress[]{
            Progress.Free,          //标准                                              
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.BlockUp, // 阻塞检测
            Progress.LeakRate, // 泄漏检测            
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,//标准多结束状态 
            Progress.WaitCali,
            Progress.Caliing,
            Progress.CaliFinish,
            Progress.WaitNegaPressCali,
            Progress.NegaPressCali,
            Progress.NegaPressCaliFinish,
        };
        /// <summary>
        /// After GetStep come BlockUp and LeakRate, then CheckCanStart; AnalyticThrow follows
        /// Export. The calibration stages (WaitCali, Caliing, CaliFinish) and the three
        /// negative-pressure stages come after TestFinish, so by index a fixture in Caliing (15)
        /// counts as greater than TestFinish (13).
        /// </summary>
        public static Progress[] DefaultProgressN2 { get { return _DefaultProgressN2; } }

        /// <summary>
        /// Same stages as the list above up to TestFinish, without the calibration and
        /// negative-pressure stages after it.
        /// </summary>
        private static Progress[] _DefaultProgressQHAutoForm = new Progress[]{
            Progress.Free,          //标准
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.BlockUp, // 阻塞检测
            Progress.LeakRate, // 泄漏检测
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,//标准多结束状态
        };
        public static Progress[] DefaultProgressQHAutoForm { get { return _DefaultProgressQHAutoForm; } }

        /// <summary>
        /// The list above extended after TestFinish by the three negative-pressure stages and then
        /// the three flow-rate stages, but without the WaitCali/Caliing/CaliFinish group.
        /// </summary>
        private static Progress[] _DefaultProgressQHSyForm = new Progress[]{
            Progress.Free,          //标准
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.BlockUp, // 阻塞检测
            Progress.LeakRate, // 泄漏检测
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,//标准多结束状态
            Progress.WaitNegaPressCali,
            Progress.NegaPressCali,
            Progress.NegaPressCaliFinish,
            Progress.WaitFlowRate,
            Progress.FlowRateRunning,
            Progress.FlowRateFinish,
        };
        public static Progress[] DefaultProgressQHSyForm { get { return _DefaultProgressQHSyForm; } }

        /// <summary>
        /// No BlockUp or LeakRate; otherwise the stages run as in the lists above, with the three
        /// flow-rate stages after TestFinish.
        /// </summary>
        private static Progress[] _DefaultProgressQHAutoCap = new Progress[]{
            Progress.Free,          //标准
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,//标准多结束状态
            Progress.WaitFlowRate,
            Progress.FlowRateRunning,
            Progress.FlowRateFinish,
        };
        public static Progress[] DefaultProgressQHAutoCap { get { return _DefaultProgressQHAutoCap; } }

        /// <summary>
        /// The list above without the flow-rate stages, ending at TestFinish.
        /// </summary>
        private static Progress[] _DefaultProgressQHManualCap = new Progress[]{
            Progress.Free,          //标准
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,//标准多结束状态
        };
        public static Progress[] DefaultProgressQHManualCap { get { return _DefaultProgressQHManualCap; } }

        /// <summary>
        /// BlockUp and LeakRate come right after WaitStart, before GetBarcode; there is no
        /// CheckCanStart or AnalyticThrow, OpenPress sits between SendResult and TestFinish, and
        /// the negative-pressure stages follow TestFinish. Declared as a get-only auto-property, so
        /// the array cannot be replaced, only its elements.
        /// </summary>
        public static Progress[] DefaultProgressELTENOShell { get; } ={
            Progress.Free,          //标准                                              
            Progress.WaitStart, //标准
            Progress.BlockUp, // 阻塞检测
            Progress.LeakRate, // 泄漏检测   
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.OpenPress,
            Progress.TestFinish,//标准多结束状态
            Progress.WaitNegaPressCali,
            Progress.NegaPressCali,
            Progress.NegaPressCaliFinish,
        };
        /// <summary>
        /// The list above without BlockUp, LeakRate and the negative-pressure stages; OpenPress
        /// still precedes TestFinish.
        /// </summary>
        public static Progress[] DefaultProgressELTENOShellCap { get; } ={
            Progress.Free,          //标准                                              
            Progress.WaitStart, //标准
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.OpenPress,
            Progress.TestFinish,//标准多结束状态    
        };

        /// <summary>
        /// ClosedPress is placed between GetBarcode and GetStep, and OpenPress comes after
        /// TestFinish, so here OpenPress ranks higher than TestFinish while in the two lists above
        /// it ranks lower.
        /// </summary>
        public static Progress[] DefaultProgressAWLT{ get;} ={
            Progress.Free,          //标准                                              
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.ClosedPress,//封闭压力
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,
            Progress.OpenPress,
        };
        // DTI (QuabeDor) lines run the standard progress (CustomStatus picks it for StartModeDTI)
        public static Progress[] DefaultProgressQuabeDor { get { return _DefaultProgress; } }
         /// <summary>
         /// No GetResult or SendResult: after Export comes AnalyticThrow and then TestFinish.
         /// </summary>
         public static Progress[] DefaultProgressXASF { get;} = new Progress[]{
                Progress.Free,          //标准                                              
                Progress.WaitStart,
                Progress.GetBarcode,
                Progress.GetStep,
                Progress.Starting,
                Progress.Running,
                Progress.Export,
                Progress.AnalyticThrow,
                Progress.TestFinish
           };


        /// <summary>
        /// The standard order without GetResult, so SendResult directly follows Export.
        /// </summary>
        public static Progress[] DefaultProgressWH_LT_Auto { get; } = new Progress[]{
                Progress.Free,          //标准                                              
                Progress.WaitStart,
                Progress.GetBarcode,
                Progress.GetStep,
                Progress.Starting,
                Progress.Running,
                Progress.Export,
                Progress.SendResult,
                Progress.TestFinish//标准多结束状态               
            };

        /// <summary>
        /// Holds only Starting, Running, Export and TestFinish; Free, WaitStart, barcode and step
        /// stages all compare as index -1 against it.
        /// </summary>
        public static Progress[] DefaultProgressGARRIVAN { get; } ={

            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.TestFinish
        };

        /// <summary>
        /// The same four stages as the list above, in its own array instance, so changing one does
        /// not change the other.
        /// </summary>
        public static Progress[] DefaultProgressDZDS_Manual { get; } ={

            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.TestFinish
        };

        /// <summary>
        /// 锂电芯叠片soc壳测
        /// </summary>
        private static Progress[] _DefaultProgress3PTForm = new Progress[]{
            Progress.Free,          //标准                                              
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.VerifyProcess,//校验工序
            Progress.GetStep,
            Progress.BlockUp, // 阻塞检测
            Progress.LeakRate, // 泄漏检测  
            Progress.WaitLocationControl,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.CompleteProcess,
            Progress.TestFinish,
            Progress.WaitPressDesc, // 等待降压
            Progress.ApplyDisconnPress, //释放压力
            Progress.NoticeOutputTray, //放盘请求
            Progress.WaitCali,
            Progress.Caliing,
            Progress.CaliAnalyticThrow,
            Progress.CaliFinish,
            Progress.WaitNegaPressCali,
            Progress.NegaPressCali,
            Progress.NegaPressCaliFinish,
            Progress.WaitFlowRate,
            Progress.FlowRateRunning,
            Progress.FlowRateAnalyticThrow,
            Progress.FlowRateFinish,
        };
        /// <summary>
        /// The longest order here. VerifyProcess follows GetBarcode; BlockUp, LeakRate and
        /// WaitLocationControl come between GetStep and CheckCanStart; CompleteProcess follows
        /// SendResult. After TestFinish come the pressure release and tray-out stages, calibration
        /// with CaliAnalyticThrow, negative pressure, and flow rate with FlowRateAnalyticThrow
        /// placed before FlowRateFinish.
        /// </summary>
        public static Progress[] DefaultProgress3PTForm { get { return _DefaultProgress3PTForm; } }


        /// <summary>
        /// 锂电芯带壳校容（无需做任何测试，只做校容）
        /// </summary>
        private static Progress[] _DefaultProgress3PTCap = new Progress[]{
            Progress.Free,          //标准                                              
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.VerifyProcess,//校验工序
            Progress.GetStep,
            Progress.WaitPressClose,
            Progress.WaitLocationControl,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.CompleteProcess,
            Progress.TestFinish,
            Progress.ApplyDisconnPress, //释放压力
            Progress.NoticeOutputTray, //放盘请求
            Progress.WaitCali,
            Progress.Caliing,
            Progress.CaliAnalyticThrow,
            Progress.CaliFinish,
            Progress.WaitFlowRate,
            Progress.FlowRateRunning,
            Progress.FlowRateAnalyticThrow,
            Progress.FlowRateFinish,
        };
        /// <summary>
        /// Like the list above, but WaitPressClose replaces BlockUp and LeakRate, WaitPressDesc and
        /// the negative-pressure stages are not included, and the calibration and flow-rate groups
        /// keep their analytic-throw steps.
        /// </summary>
        public static Progress[] DefaultProgress3PTCap { get { return _DefaultProgress3PTCap; } }


        /// <summary>
        /// No barcode, step or result stages: Free, WaitStart, then straight to Starting, Running,
        /// Export and SendResult, with no TestFinish at the end.
        /// </summary>
        private static Progress[] _DefaultProgressKB = new Progress[]{
            Progress.Free,              
            Progress.WaitStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.SendResult,
        };
        public static Progress[] DefaultProgressKB { get { return _DefaultProgressKB; } }

        

        /// <summary>
        /// A pre-test pass comes first with its own barcode, step, start, run and export stages,
        /// then the main pass from GetBarcode to SendResult; AnalyticThrow follows SendResult, and
        /// the calibration group with CaliAnalyticThrow comes after TestFinish.
        /// </summary>
        private static Progress[] _DefaultProgressWX = new Progress[]{
            Progress.Free,          //标准
            Progress.WaitStart,
            Progress.PretestGetBarcode,
            Progress.PretestGetStep,
            Progress.PretestStarting,
            Progress.PretestRuning,
            Progress.PretestExport,
                         
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.AnalyticThrow,
            Progress.TestFinish,//标准多结束状态
            Progress.WaitCali,
            Progress.Caliing,
            Progress.CaliAnalyticThrow,
            Progress.CaliFinish,
        };
        public static Progress[] DefaultProgressWX { get { return _DefaultProgressWX; } }
        /// <summary>
        /// The standard order with BatterySwitching between Running and Export, so by index Export
        /// (7) here is one higher than in the standard list (6).
        /// </summary>
        private static Progress[] _DefaultProgressJNDCR = new Progress[]{
            Progress.Free,          //标准
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting, //#9
            Progress.Running, //#10 
            Progress.BatterySwitching, //#39 电池转换中
            Progress.Export, //#11
            Progress.GetResult,//解析工站结果
            Progress.SendResult,//发送结果
            Progress.TestFinish,//标准多结束状态
        };
        public static Progress[] DefaultProgressJNDCR { get { return _DefaultProgressJNDCR; } }


        /// <summary>
        /// GetMesBarInfo takes WaitStart's place right after Free; AnalyticThrow replaces GetResult
        /// and precedes SendResult.
        /// </summary>
        private static Progress[] _DefaultProgressShortingM_AUTO = new Progress[]{
            Progress.Free,          //标准
           Progress.GetMesBarInfo,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting, 
            Progress.Running, 
            Progress.Export,
            Progress.AnalyticThrow,//解析工站结果
            Progress.SendResult,//发送结果
            Progress.TestFinish,//标准多结束状态
        };
        public static Progress[] DefaultProgressShortingM_AUTO { get { return _DefaultProgressShortingM_AUTO; } }

        /// <summary>
        /// The list above without SendResult, so AnalyticThrow leads directly to TestFinish.
        /// </summary>
        private static Progress[] _DefaultProgressC2_general = new Progress[]{
            Progress.Free,          //标准
            Progress.GetMesBarInfo,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting, 
            Progress.Running, 
            Progress.Export,
            Progress.AnalyticThrow,//解析工站结果
            Progress.TestFinish,//标准多结束状态
        };
        public static Progress[] DefaultProgressC2_general { get { return _DefaultProgressC2_general; } }




        /// <summary>
        /// The standard order without GetResult; the same stages as the get-only list a few arrays
        /// above that also drops only GetResult.
        /// </summary>
        private static Progress[] _DefaultProgressDFDdcr = new Progress[]{  
            Progress.Free,          //标准
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting, //#9
            Progress.Running, //#10
            Progress.Export,
            Progress.SendResult,//发送结果
            Progress.TestFinish,//标准多结束状态
        };
        public static Progress[] DefaultProgressDFDdcr { get { return _DefaultProgressDFDdcr; } }



        /// <summary>
        /// The same stages in the same order as the calibration and negative-pressure list further
        /// up, kept as a separate array instance.
        /// </summary>
        private static Progress[] _DefaultProgressL52Form = new Progress[]{
            Progress.Free,          //标准
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.BlockUp, // 阻塞检测
            Progress.LeakRate, // 泄漏检测 
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,
            Progress.WaitCali,
            Progress.Caliing,
            Progress.CaliFinish,
            Progress.WaitNegaPressCali,
            Progress.NegaPressCali,
            Progress.NegaPressCaliFinish,
       };
        public static Progress[] DefaultProgressL52Form { get { return _DefaultProgressL52Form; } }

        /// <summary>
        /// The form order without any stage after TestFinish; as its own comment notes, no check
        /// stages follow the test.
        /// </summary>
        private static Progress[] _DefaultProgressC2Form = new Progress[]{
          Progress.Free,          //标准
          Progress.WaitStart,
          Progress.GetBarcode,
          Progress.GetStep,
          Progress.BlockUp, // 阻塞检测
          Progress.LeakRate, // 泄漏检测 
          Progress.CheckCanStart,
          Progress.Starting,
          Progress.Running,
          Progress.Export,
          Progress.AnalyticThrow,
          Progress.GetResult,
          Progress.SendResult,
          Progress.TestFinish,
          //无抗蚁酸，真空度，流量计检查
      };
        public static Progress[] DefaultProgressC2Form { get { return _DefaultProgressC2Form; } }


        /// <summary>
        /// ClosedPress sits between GetStep and CheckCanStart; no BlockUp or LeakRate, and
        /// AnalyticThrow comes before GetResult.
        /// </summary>
        private static Progress[] _DefaultProgressL52Cap = new Progress[]{
            Progress.Free,          //标准
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.ClosedPress, 
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish
       };
        public static Progress[] DefaultProgressL52Cap { get { return _DefaultProgressL52Cap; } }

        /// <summary>
        /// The list above without ClosedPress; the same stages as the manual capacity list further
        /// up.
        /// </summary>
        private static Progress[] _DefaultProgressC2Cap = new Progress[]{
            Progress.Free,          //标准
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish
       };
        public static Progress[] DefaultProgressC2Cap { get { return _DefaultProgressC2Cap; } }


        /// <summary>
        /// The standard order without Free, so a free fixture ranks -1 against it and
        /// LessThanProgress(WaitStart, list) is true for it.
        /// </summary>
        private static Progress[] _DefaultProgressJQDCIR = new Progress[]{
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish//标准多结束状态       
        };
        public static Progress[] DefaultProgressJQDCIR { get { return _DefaultProgressJQDCIR; } }


        /// <summary>
        /// Starts at Running; every stage before the test run compares as index -1 against this
        /// list.
        /// </summary>
        private static Progress[] _DefaultProgressML = new Progress[]{
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.SendResult,
            Progress.TestFinish,//标准多结束状态
       };
        public static Progress[] DefaultProgressML { get { return _DefaultProgressML; } }

        /// <summary>
        /// Running, Export, AnalyticThrow and TestFinish only; SendResult is not part of this
        /// order.
        /// </summary>
        private static Progress[] _DefaultProgressGARDELIX = new Progress[]{
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.TestFinish,//标准多结束状态
       };
        public static Progress[] DefaultProgressGARDELIX { get { return _DefaultProgressGARDELIX; } }

        /// <summary>
        /// One barcode read, then the pre-test step, start and run, then the main GetStep onwards;
        /// there is no PretestGetBarcode or PretestExport in this order.
        /// </summary>
        private static Progress[] _DefaultProgressDALRONO256 = new Progress[]{
            Progress.Free,          //标准                                              
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.PretestGetStep,
            Progress.PretestStarting,
            Progress.PretestRuning,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,//标准多结束状态
        };
        public static Progress[] DefaultProgressDALRONO256 { get { return _DefaultProgressDALRONO256; } }

        /// <summary>
        /// Unlike the list above, the pre-test pass reads its own barcode (PretestGetBarcode) and
        /// the main pass reads the barcode again with GetBarcode; there is still no PretestExport.
        /// </summary>
        private static Progress[] _DefaultProgressMiniCell352 = new Progress[]{
            Progress.Free,          //标准                                              
            Progress.WaitStart,
            Progress.PretestGetBarcode,
            Progress.PretestGetStep,
            Progress.PretestStarting,
            Progress.PretestRuning,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,//标准多结束状态
        };
        public static Progress[] DefaultProgressMiniCell352 { get { return _DefaultProgressMiniCell352; } }

        /// <summary>
        /// The standard order without GetResult and SendResult, ending Export then TestFinish.
        /// </summary>
        private static Progress[] _DefaultProgressMiniCellACT = new Progress[]{
            Progress.Free,          //标准                                              
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.TestFinish,//标准多结束状态
        };
        public static Progress[] DefaultProgressMiniCellACT { get { return _DefaultProgressMiniCellACT; } }

        /// <summary>
        /// After TestFinish only CaliAnalyticThrow and CaliFinish follow; WaitCali and Caliing are
        /// not part of this order.
        /// </summary>
        private static Progress[] _DefaultProgressCC2_EGL = new Progress[]{
            Progress.Free,          //标准                                              
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.SendResult,
            Progress.TestFinish,//标准多结束状态
            Progress.CaliAnalyticThrow,
            Progress.CaliFinish,
        };
        public static Progress[] DefaultProgressCC2_EGL { get { return _DefaultProgressCC2_EGL; } }
        /// <summary>
        /// No Free at the start; AnalyticThrow comes after SendResult and just before TestFinish.
        /// </summary>
        private static Progress[] _DefaultProgressJMYW = new Progress[]{
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.AnalyticThrow,//解析工站结果
            Progress.TestFinish,//标准多结束状态       
        };
        public static Progress[] DefaultProgressJMYW { get { return _DefaultProgressJMYW; } }


        /// <summary>
        /// CheckRunning is placed between WaitStart and GetBarcode; the rest is the standard order.
        /// </summary>
        private static Progress[] _DefaultProgressMTW = new Progress[]{
            Progress.Free,          //标准                                              
            Progress.WaitStart,
            Progress.CheckRunning,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,//标准多结束状态   
        };
        public static Progress[] DefaultProgressMTW { get { return _DefaultProgressMTW; } }

        /// <summary>
        /// The list above with OnAndOffRunning appended after TestFinish.
        /// </summary>
        private static Progress[] _DefaultProgressPief144 = new Progress[]{
            Progress.Free,          //标准                                              
            Progress.WaitStart,
            Progress.CheckRunning,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,//标准多结束状态  
            Progress.OnAndOffRunning,
        };
        public static Progress[] DefaultProgressPief144 { get { return _DefaultProgressPief144; } }


        /// <summary>
        /// BlockUp and LeakRate directly after WaitStart, AnalyticThrow between Export and
        /// GetResult, and OpenPress just before TestFinish; nothing follows TestFinish.
        /// </summary>
        private static Progress[] _DefaultProgressAHLSShellForm = new Progress[]{
            Progress.Free,          //标准                                              
            Progress.WaitStart,
            Progress.BlockUp, // 阻塞检测
            Progress.LeakRate, // 泄漏检测   
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.OpenPress,
            Progress.TestFinish,//标准多结束状态

           //无流量计检查
        };
        public static Progress[] DefaultProgressAHLSShellForm { get { return _DefaultProgressAHLSShellForm; } }
        /// <summary>
        /// The list above without BlockUp and LeakRate.
        /// </summary>
        private static Progress[] _DefaultProgressAHLSShellCap = new Progress[]{
            Progress.Free,          //标准                                              
            Progress.WaitStart, //标准
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.OpenPress,
            Progress.TestFinish,//标准多结束状态
            //无流量计检查
        };
        public static Progress[] DefaultProgressAHLSShellCap { get { return _DefaultProgressAHLSShellCap; } }


        /// <summary>
        /// The standard order with AnalyticThrow between Export and GetResult.
        /// </summary>
        private static Progress[] _DefaultAHLSSoftProgress = new Progress[]{
            Progress.Free,          //标准                                              
            Progress.WaitStart, //标准   
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.AnalyticThrow,
            Progress.GetResult,
            Progress.SendResult,
            Progress.TestFinish,//标准多结束状态   
        };
        public static Progress[] DefaultAHLSSoftProgress { get { return _DefaultAHLSSoftProgress; } }



        /// <summary>
        /// Free, Running, Export and TestFinish only, so every preparation stage compares as index
        /// -1.
        /// </summary>
        private static Progress[] _DefaultProgressShortingTFE = new Progress[]{
            Progress.Free,          //标准
            Progress.Running, //#10
            Progress.Export,
            Progress.TestFinish,//标准多结束状态
        };
        public static Progress[] DefaultProgressShortingTFE { get { return _DefaultProgressShortingTFE; } }

        /// <summary>
        /// Tray handling wraps the test: WaitScanCodeReq and TriggerScanCode before GetBarcode,
        /// WaitBedReady and CheckCanStart before Starting, and NoticeWCSOutputTray after
        /// TestFinish; there is no result stage.
        /// </summary>
        private static Progress[] _DefaultProgressHX4_DCR = new Progress[]{
            Progress.Free,
            Progress.WaitScanCodeReq,
            Progress.TriggerScanCode,    //标准
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.WaitBedReady,
            Progress.CheckCanStart,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.TestFinish,//标准多结束状态
            Progress.NoticeWCSOutputTray ,//标准多结束状态
         };
        public static Progress[] DefaultProgressHX4_DCR { get { return _DefaultProgressHX4_DCR; } }

        /// <summary>
        /// The same first thirteen stages as the get-only shell list with OpenPress, without the
        /// negative-pressure stages after TestFinish.
        /// </summary>
        private static Progress[] _DefaultProgressKX_From = new Progress[]{
            Progress.Free,
            Progress.WaitStart, 
            Progress.BlockUp, 
            Progress.LeakRate, 
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,
            Progress.SendResult,
            Progress.OpenPress,
            Progress.TestFinish,//标准多结束状态
       };
        public static Progress[] DefaultProgressKX_From { get { return _DefaultProgressKX_From; } }

        /// <summary>
        /// The same stages and order as the list that puts AnalyticThrow in GetResult's place
        /// before SendResult.
        /// </summary>
        private static Progress[] _DefaultProgressPRIRALOR = new Progress[]{
            Progress.Free,          //标准                                              
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,     
            Progress.Starting, //#9
            Progress.Running, //#10
            Progress.Export,
            Progress.AnalyticThrow,//解析工站结果
            Progress.SendResult,//发送结果
            Progress.TestFinish,//标准多结束状态
         };
        public static Progress[] DefaultProgressPRIRALOR { get { return _DefaultProgressPRIRALOR; } }


        /// <summary>
        /// Only LeakRate (no BlockUp) after WaitStart; after Export come AnalyticThrow, OpenPress
        /// and TestFinish, with no GetResult or SendResult.
        /// </summary>
        private static Progress[] _DefaultProgressPRIRALOR_From = new Progress[]{
            Progress.Free,          //标准                                              
            Progress.WaitStart , 
            Progress.LeakRate, // 泄漏检测   
            Progress.GetBarcode,
            Progress.GetStep,     
            Progress.Starting, //#9
            Progress.Running, //#10
            Progress.Export,
            Progress.AnalyticThrow,//解析工站结果
            Progress.OpenPress,
            Progress.TestFinish, //标准多结束状态

               //无流量计检查
        };
        public static Progress[] DefaultProgressPRIRALOR_From { get { return _DefaultProgressPRIRALOR_From; } }
        /// <summary>
        /// The list above without LeakRate.
        /// </summary>
        private static Progress[] _DefaultProgressPRIRALOR_Cap = new Progress[]{
            Progress.Free, //标准                                              
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,     
            Progress.Starting, //#9
            Progress.Running, //#10
            Progress.Export,
            Progress.AnalyticThrow,//解析工站结果
            Progress.OpenPress,
            Progress.TestFinish, //标准多结束状态
        };
        public static Progress[] DefaultProgressPRIRALOR_Cap { get { return _DefaultProgressPRIRALOR_Cap; } }

        /// <summary>
        /// The standard order without GetResult.
        /// </summary>
        private static Progress[] _DefaultProgressDALRONO_SCM197 = new Progress[]{
            Progress.Free,          //标准
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.SendResult,
            Progress.TestFinish,//标准多结束状态
        };
        public static Progress[] DefaultProgress_DALRONO_SCM197 { get { return _DefaultProgressDALRONO_SCM197; } }

        /// <summary>
        /// The standard order without GetResult and SendResult.
        /// </summary>
        private static Progress[] _DefaultProgressDZDS_DCIR_S7 = new Progress[]{
            Progress.Free,          //标准                                              
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.TestFinish
            };
        public static Progress[] DefaultProgressDZDS_DCIR_S7 { get { return _DefaultProgressDZDS_DCIR_S7; } }

        /// <summary>
        /// Holds exactly the standard stages in the standard order, in its own array instance.
        /// </summary>
        private static Progress[] _DefaultProgressCC2_PTO = new Progress[]{
            Progress.Free,          //标准                                              
            Progress.WaitStart,
            Progress.GetBarcode,
            Progress.GetStep,
            Progress.Starting,
            Progress.Running,
            Progress.Export,
            Progress.GetResult,//解析工站返回结果
            Progress.SendResult,//发送结果
            Progress.TestFinish//标准多结束状态
         };
        public static Progress[] DefaultProgressCC2_PTO { get { return _DefaultProgressCC2_PTO; } }
        #endregion

        #region 工站的状态进度转换
        /// <summary>
        /// 工站状态转字串(UI列表显示)
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static string Text(Progress p)
        {
            // Starts empty, so every stage without a case below, from LeakRateComplete onward,
            // yields an empty string rather than an exception.
            string ret = string.Empty;
            switch (p)
            {
                case Progress.Undefine:
                    ret = Resource.Resource.undefine;
                    break;
                case Progress.Free:
                    ret = Resource.Resource.free;
                    break;
                case Progress.WaitPutTrayFinish:
                    ret = Resource.Resource.WaitPlacingGoods;
                    break;
                case Progress.SendBedPutTrayFinish:
                    ret = Resource.Resource.InfpressPlGoods;
                    break;
                case Progress.WaitStart:
                    ret = Resource.Resource.WaitStart;
                    break;

                case Progress.GetBarcode:
                    ret = Resource.Resource.GetBar;
                    break;
                case Progress.VerifyProcess:
                    ret = Resource.Resource.CheckProcess;
                    break;
                case Progress.GetStep:
                    ret = Resource.Resource.GetProcess;
                    break;
                case Progress.CheckCanStart:
                    ret = Resource.Resource.CheckCanStart;
                    break;
                case Progress.Starting:
                    ret = Resource.Resource.StartTesting;
                    break;
                case Progress.Running:
                    ret = Resource.Resource.Testing;
                    break;
                case Progress.Export:
                    ret = Resource.Resource.DataExport;
                    break;
                case Progress.GetResult:
                    ret = Resource.Resource.GetResults;
                    break;
                case Progress.SendResult:
                    ret = Resource.Resource.SendResult;
                    break;
                case Progress.SendDplGetTray:
                    ret = Resource.Resource.NotLogTakePlate;
                    break;
                case Progress.TestFinish:
                    ret = Resource.Resource.FinishedTest;
                    break;
                case Progress.WaitCali:
                    ret = Resource.Resource.PowCapreWaitClspres;
                    break;
                case Progress.Caliing:
                    ret = Resource.Resource.PowerInCalib;
                    break;
                case Progress.CaliFinish:
                    ret = Resource.Resource.PowerCalibComplet;
                    break;
                case Progress.BlockUp:
                    ret = Resource.Resource.jam;
                    break;
                case Progress.LeakRate:
                    ret = Resource.Resource.Leakage;
                    break;
                case Progress.WaitNegaPressCali:
                    ret = Resource.Resource.WaitNegPreCalib;
                    break;
                case Progress.NegaPressCali:
                    ret = Resource.Resource.NegPreInCalib;
                    break;
                case Progress.NegaPressCaliFinish:
                    ret = Resource.Resource.NegPreCalibComplet;
                    break;
                case Progress.GetBarcodeDCR:
                    // The DCR and SOC stages reuse the plain stage's text with a prefix; e.g.
                    // RunningDCR gives "DCR " followed by the Testing resource, and TextToProgress
                    // rebuilds the same string to parse it back.
                    ret = ("DCR " + Resource.Resource.GetBar);
                    break;
                case Progress.GetStepDCR:
                    ret = ("DCR " + Resource.Resource.GetProcess);
                    break;
                case Progress.CheckCanStartDCR:
                    ret = ("DCR " + Resource.Resource.CheckCanStart);
                    break;
                case Progress.StartingDCR:
                    ret = ("DCR " + Resource.Resource.StartTesting);
                    break;
                case Progress.RunningDCR:
                    ret = ("DCR " + Resource.Resource.Testing);
                    break;
                case Progress.ExportDCR:
                    ret = ("DCR " + Resource.Resource.DataExport);
                    break;
                case Progress.GetBarcodeSOC:
                    ret = ("SOC " + Resource.Resource.GetBar);
                    break;
                case Progress.GetStepSOC:
                    ret = ("SOC " + Resource.Resource.GetProcess);
                    break;
                case Progress.CheckCanStartSOC:
                    ret = ("SOC " + Resource.Resource.CheckCanStart);
                    break;
                case Progress.StartingSOC:
                    ret = ("SOC " + Resource.Resource.StartTesting);
                    break;
                case Progress.RunningSOC:
                    ret = ("SOC " + Resource.Resource.Testing);
                    break;
                case Progress.ExportSOC:
                    ret = ("SOC " + Resource.Resource.DataExport);
                    break;
                case Progress.NoticeOutputTray:
                    ret = Resource.Resource.NotFTSLogTakePlate;
                    break;
                case Progress.ApplyDisconnPress:
                    ret = Resource.Resource.ApplyPreRele;
                    break;
                case Progress.WaitPressDesc:
                    ret = Resource.Resource.WaitForPressureDesc;
                    break;
                case Progress.CompleteProcess:
                    ret = Resource.Resource.EndPro;
                    break;
                case Progress.PretestGetStep:
                    ret = Resource.Resource.PreGetStep;
                    break;
                case Progress.PretestStarting:
                    ret = Resource.Resource.PreStarting;
                    break;
                case Progress.PretestRuning:
                    ret = Resource.Resource.PreRuning;
                    break;
                case Progress.BatterySwitching:
                    ret = Resource.Resource.Batswitch;
                    break;
                case Progress.WaitPressClose:
                    ret = Resource.Resource.WaitPressClose;
                    break;
                case Progress.AnalyticThrow:
                    ret = Resource.Resource.AnalyticThrow;
                    break;
                case Progress.GetMesBarInfo:
                    ret = Resource.Resource.GetMesBarInfo;
                    break;
                case Progress.PretestGetBarcode:
                    ret = Resource.Resource.PretestGetBarcode;
                    break;
                 case Progress.WaitLocationControl:
                    ret = Resource.Resource.WaitLocationControl;
                    break;
                case Progress.ClosedPress:
                    ret = Resource.Resource.ClosedPress;
                    break;
                case Progress.OpenPress:
                    ret = Resource.Resource.openBed;
                    break;
                case Progress.LocInfoQuery:
                    ret = Resource.Resource.LocInfoQuery;
                    break;
                case Progress.NoticePutTray:
                    ret = Resource.Resource.NoticePutTray;
                    break;
                case Progress.NoticePutTrayFinish:
                    ret = Resource.Resource.NoticePutTrayFinish;
                    break;
                case Progress.WaitScanCodeReq:
                    ret = Resource.Resource.WaitScanCodeReq;
                    break;
                case Progress.NoticeWCSOutputTray:
                    ret = Resource.Resource.NoticeWCSOutputTray;
                    break;
                case Progress.TriggerScanCode:
                    ret = Resource.Resource.TriggerScan;
                    break;
                case Progress.WaitBedReady:
                    ret = Resource.Resource.WaitBedReady;
                    break;
                case Progress.PretestExport:
                    ret = Resource.Resource.PreExport;
                    break;
                case Progress.CaliAnalyticThrow:
                    ret = Resource.Resource.CaliAnalyticThrow;
                    break;
                case Progress.CheckRunning:
                    ret = Resource.Resource.checkRuning;
                    break;
                case Progress.OpenCurrentTest:
                    ret = Resource.Resource.OpenCurrentTest;
                    break;
                case Progress.OnAndOffRunning:
                    ret = Resource.Resource.OnAndOffRunning;
                    break;
                case Progress.WaitFlowRate:
                    ret = Resource.Resource.WaitFlowRate;
                    break;
                case Progress.FlowRateRunning:
                    ret = Resource.Resource.FlowRateRunning;
                    break;
                case Progress.FlowRateFinish:
                    ret = Resource.Resource.FlowRateFinish;
                    break;
                case Progress.FlowRateAnalyticThrow:
                    ret = Resource.Resource.FlowRateAnalyticThrow;
                    break;
                case Progress.StopLineNeedle:
                    ret = Resource.Resource.ProbeContactOptimization;
                    break;
                case Progress.StopLineVacuum:
                    ret = Resource.Resource.autoVacuum;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// 工站状态字串转枚举
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static Progress TextToProgress(string str)
        {
            // Defaults to Undefine, which is also what unmatched input, null or the undefine
            // resource text itself returns; the == comparison on strings does not throw on null.
            // The first matching branch wins, so if two resource entries ever hold the same text,
            // the earlier stage in this chain is returned.
            Progress ret = Progress.Undefine;
            if (str == Resource.Resource.free)
            {
                ret = Progress.Free;
            }
            else if (str == Resource.Resource.WaitPlacingGoods)
            {
                ret = Progress.WaitPutTrayFinish;
            }
            else if (str == Resource.Resource.InfpressPlGoods)
            {
                ret = Progress.SendBedPutTrayFinish;
            }
            else if (str == Resource.Resource.WaitStart)
            {
                ret = Progress.WaitStart;
            }
            else if (str == Resource.Resource.GetBar)
            {
                ret = Progress.GetBarcode;
            }
            else if (str == Resource.Resource.CheckProcess)
            {
                ret = Progress.VerifyProcess;
            }
            else if (str == Resource.Resource.GetProcess)
            {
                ret = Progress.GetStep;
            }
            else if (str == Resource.Resource.CheckCanStart)
            {
                ret = Progress.CheckCanStart;
            }
            else if (str == Resource.Resource.StartTesting)
            {
                ret = Progress.Starting;
            }
            else if (str == Resource.Resource.Testing)
            {
                ret = Progress.Running;
            }
            else if (str == Resource.Resource.DataExport)
            {
                ret = Progress.Export;
            }
            else if (str == Resource.Resource.GetResults)
            {
                ret = Progress.GetResult;
            }
            else if (str == Resource.Resource.SendResult)
            {
                ret = Progress.SendResult;
            }
            else if (str == Resource.Resource.NotLogTakePlate)
            {
                ret = Progress.SendDplGetTray;
            }
            else if (str == Resource.Resource.FinishedTest)
            {
                ret = Progress.TestFinish;
            }
            else if (str == Resource.Resource.PowCapreWaitClspres)
            {
                ret = Progress.WaitCali;
            }
            else if (str == Resource.Resource.PowerInCalib)
            {
                ret = Progress.Caliing;
            }
            else if (str == Resource.Resource.PowerCalibComplet)
            {
                ret = Progress.CaliFinish;
            }
            else if (str == Resource.Resource.jam)
            {
                ret = Progress.BlockUp;
            }
            else if (str == Resource.Resource.Leakage)
            {
                ret = Progress.LeakRate;
            }
            else if (str == Resource.Resource.WaitNegPreCalib)
            {
                ret = Progress.WaitNegaPressCali;
            }
            else if (str == Resource.Resource.NegPreInCalib)
            {
                ret = Progress.NegaPressCali;
            }
            else if (str == Resource.Resource.NegPreCalibComplet)
            {
                ret = Progress.NegaPressCaliFinish;
            }
            else if (str == ("DCR " + Resource.Resource.GetBar))
            {
                // The prefixed strings are built here the same way Text builds them, so the "DCR
                // "/"SOC " prefix has to change in both methods together or these stages stop
                // round-tripping.
                ret = Progress.GetBarcodeDCR;
            }
            else if (str == ("DCR " + Resource.Resource.GetProcess))
            {
                ret = Progress.GetStepDCR;
            }
            else if (str == ("DCR " + Resource.Resource.CheckCanStart))
            {
                ret = Progress.CheckCanStartDCR;
            }
            else if (str == ("DCR " + Resource.Resource.StartTesting))
            {
                ret = Progress.StartingDCR;
            }
            else if (str == ("DCR " + Resource.Resource.Testing))
            {
                ret = Progress.RunningDCR;
            }
            else if (str == ("DCR " + Resource.Resource.DataExport))
            {
                ret = Progress.ExportDCR;
            }
            else if (str == ("SOC " + Resource.Resource.GetBar))
            {
                ret = Progress.GetBarcodeSOC;
            }
            else if (str == ("SOC " + Resource.Resource.GetProcess))
            {
                ret = Progress.GetStepSOC;
            }
            else if (str == ("SOC " + Resource.Resource.CheckCanStart))
            {
                ret = Progress.CheckCanStartSOC;
            }
            else if (str == ("SOC " + Resource.Resource.StartTesting))
            {
                ret = Progress.StartingSOC;
            }
            else if (str == ("SOC " + Resource.Resource.Testing))
            {
                ret = Progress.RunningSOC;
            }
            else if (str == ("SOC " + Resource.Resource.DataExport))
            {
                ret = Progress.ExportSOC;
            }
            else if (str == Resource.Resource.NotFTSLogTakePlate)
            {
                ret = Progress.NoticeOutputTray;
            }
            else if (str == Resource.Resource.ApplyPreRele)
            {
                ret = Progress.ApplyDisconnPress;
            }
            else if (str == Resource.Resource.WaitForPressureDesc)
            {
                ret = Progress.WaitPressDesc;
            }
            else if (str == Resource.Resource.EndPro)
            {
                ret = Progress.CompleteProcess;
            }
            else if (str == Resource.Resource.PreStarting)
            {
                ret = Progress.PretestStarting;
            }
            else if (str == Resource.Resource.PreRuning)
            {
                ret = Progress.PretestRuning;
            }
            else if (str == Resource.Resource.Batswitch)
            {
                ret = Progress.BatterySwitching;
            }
            else if (str == Resource.Resource.WaitPressClose)
            {
                ret = Progress.WaitPressClose;
            }
            else if (str == Resource.Resource.AnalyticThrow)
            {
                ret = Progress.AnalyticThrow;
            }
            else if (str == Resource.Resource.GetMesBarInfo)
            {
                ret = Progress.GetMesBarInfo;
            }
            else if (str == Resource.Resource.PretestGetBarcode)
            {
                ret = Progress.PretestGetBarcode;
            }
            else if (str == Resource.Resource.PreGetStep)
            {
                ret = Progress.PretestGetStep;
            }
            else if (str == Resource.Resource.WaitLocationControl)
            {
                ret = Progress.WaitLocationControl;
            }
            else if (str == Resource.Resource.ClosedPress)
            {
                ret = Progress.ClosedPress;
            }
            else if (str == Resource.Resource.openBed)
            {
                ret = Progress.OpenPress;
            }
            else if (str == Resource.Resource.LocInfoQuery)
            {
                ret = Progress.LocInfoQuery;
            }
            else if (str == Resource.Resource.NoticePutTray)
            {
                ret = Progress.NoticePutTray;
            }
            else if (str == Resource.Resource.NoticePutTrayFinish)
            {
                ret = Progress.NoticePutTrayFinish;
            }
            else if (str == Resource.Resource.WaitScanCodeReq)
            {
                ret = Progress.WaitScanCodeReq;
            }
            else if (str == Resource.Resource.NoticeWCSOutputTray)
            {
                ret = Progress.NoticeWCSOutputTray;
            }
            else if (str == Resource.Resource.TriggerScan)
            {
                ret = Progress.TriggerScanCode;
            }
            else if (str == Resource.Resource.WaitBedReady)
            {
                ret = Progress.WaitBedReady;
            }
            else if (str == Resource.Resource.PreExport)
            {
                ret = Progress.PretestExport;
            }
            else if (str == Resource.Resource.CaliAnalyticThrow)
            {
                ret = Progress.CaliAnalyticThrow;
            }
            else if (str == Resource.Resource.checkRuning)
            {
                ret = Progress.CheckRunning;
            }
            else if (str == Resource.Resource.OpenCurrentTest)
            {
                ret = Progress.OpenCurrentTest;
            }
            else if (str == Resource.Resource.WaitFlowRate)
            {
                ret = Progress.WaitFlowRate;
            }
            else if (str == Resource.Resource.FlowRateRunning)
            {
                ret = Progress.FlowRateRunning;
            }
            else if (str == Resource.Resource.FlowRateFinish)
            {
                ret = Progress.FlowRateFinish;
            }
            else if (str == Resource.Resource.FlowRateAnalyticThrow)
            {
                ret = Progress.FlowRateAnalyticThrow;
            }
            else if (str == Resource.Resource.ProbeContactOptimization)
            {
                ret = Progress.StopLineNeedle;
            }
            else if (str == Resource.Resource.autoVacuum)
            {
                ret = Progress.StopLineVacuum;
            }
            return ret;
        }

        /// <summary>
        /// 判断当前是否开始状态
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static bool IsStartingProgress(Progress p)
        {
            // Covers the four start stages, the same set Refresh keeps the start timers for;
            // RefreshBeginTime and GetBeginTime handle only three of them, not PretestStarting.
            if (p == Progress.Starting || p == Progress.StartingDCR || p == Progress.StartingSOC
                || p == Progress.PretestStarting)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断当前是否预测流程状态
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public static bool IsPretestProgress(Progress p)
        {
            // True for the five pre-test stages, including PretestGetBarcode and PretestExport,
            // which not every pre-test order in this file uses.
            if (p == Progress.PretestGetBarcode || p == Progress.PretestGetStep || p == Progress.PretestStarting
                || p == Progress.PretestRuning || p == Progress.PretestExport)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 和指定进度集合的步进状态比较大小等于不等于大于小于
        /// </summary>
        /// <param name="p"></param>
        /// <param name="listPro"></param>
        /// <returns></returns>
        public bool CompareProgressIndex(Progress t, List<Progress> listPro, Common.CompareBase.compareType compareT)
        {
            // Compares list positions, not enum values. Example with the standard order: Progres =
            // Export (index 6); compared with SendResult (8), LessThan gives 6 < 8, true, and
            // GreaterThan with Starting (4) gives true. A null or empty list, an unknown compare
            // type, or any exception (logged through LogFile.LogErr) all give false.
            try
            {
                if (null == listPro || listPro.Count == 0)
                {
                    return false;
                }
                // IndexOf returns the first position or -1 when the stage is not in the list, so
                // an absent t behaves as if it stood before every listed stage.
                int indext = listPro.IndexOf(t);
                // Uses the instance's current stage; if it is absent too, both indexes are -1, so
                // Equal is true and every ordering comparison is false.
                int indexCurr = listPro.IndexOf(Progres);
                bool ret = false;
                switch (compareT)
                {
                    case Common.CompareBase.compareType.Equal:
                        ret = indexCurr == indext;
                        break;
                    case Common.CompareBase.compareType.NotEqual:
                        ret = indexCurr != indext;
                        break;
                    case Common.CompareBase.compareType.GreaterThan:
                        ret = indexCurr > indext;
                        break;
                    case Common.CompareBase.compareType.GreatThanOrEqual:
                        ret = indexCurr >= indext;
                        break;
                    case Common.CompareBase.compareType.LessThan:
                        ret = indexCurr < indext;
                        break;
                    case Common.CompareBase.compareType.LessThanOrEqual:
                        ret = indexCurr <= indext;
                        break;
                }
                return ret;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Shortcut for "current stage comes before t in this order"; with the standard order and
        /// Progres = Running (5), LessThanProgress(Export) is true and LessThanProgress(Starting)
        /// is false.
        /// </summary>
        public bool LessThanProgress(Progress t, List<Progress> listPro)
        {
            return CompareProgressIndex(t, listPro, CompareBase.compareType.LessThan);
        }

        /// <summary>
        /// Shortcut for "current stage comes after t"; a current stage missing from the list (index
        /// -1) is never greater than anything.
        /// </summary>
        public bool GreaterThanProgress(Progress t, List<Progress> listPro)
        {
            return CompareProgressIndex(t, listPro, CompareBase.compareType.GreaterThan);
        }
        #endregion

        #region 测试模式工作模式
        // normal/OnLine: other names of the production mode (AutoLine.BisExport/ZWJSignalAndQtManual/HX4DCR use them)
        public enum Mode { production, debug, normal = production, OnLine = production, chl = debug, RUNNING = production, BtsMode = production } // chl: LM 调试设备的通道调试, the debug mode (AutoLine.OutputSingleAndPopupTip ends it with FINISH_DEBUG)
        // RUNNING/BtsMode (above): the MiniCell window's names for the production mode (MiniCell.PIEF_2_6_MES/.TSC132AndTSC432 mark every other mode "非生产状态")
        // LineMode/TestMode/WorkProgress/Phase/Status: other versions' names of Mode and Progress that the MiniCell window compares against
        public static class LineMode { public const Mode Normal = Mode.normal; }
        /// <summary>
        /// Each nested class only re-exports an existing enum value under another name through a
        /// const, so comparing against TestMode.NONE is the same as comparing against
        /// Mode.production.
        /// </summary>
        public static class TestMode { public const Mode NONE = Mode.production; }
        public static class WorkProgress { public const Progress Idle = Progress.Free; }
        public static class Phase { public const Progress WAIT = Progress.WaitStart; }
        public static class Status { public const Progress WAITING = Progress.WaitStart; public const Progress Stopped = Progress.ExceptionStop; }
        /// <summary>
        /// Lists just the two distinct values; the aliases in Mode share these values, so they need
        /// no entries of their own. Which alias name ToString shows for a shared value is not fixed
        /// by .NET.
        /// </summary>
        public static Mode[] DefaultMode = new Mode[] { Mode.production, Mode.debug };
        private Mode _mode;
        /// <summary>
        /// Defaults to production, value 0, the same value as every production alias.
        /// </summary>
        public Mode Modee
        {
            get { return _mode; }
            set { _mode = value; }
        }
        /// <summary>
        /// Switches on the value, so any alias hits the same case: Text(Mode.OnLine) returns the
        /// Produce text and Text(Mode.chl) the Debug text; other numeric values give an empty
        /// string.
        /// </summary>
        public static string Text(Mode m)
        {
            string ret = "";
            switch (m)
            {
                case Mode.production:
                    ret = Resource.Resource.Produce;
                    break;
                case Mode.debug:
                    ret = Resource.Resource.Debug;
                    break;
            }
            return ret;
        }
        public static Mode TextToMode(string str)
        {
            // Unknown, empty or null text falls back to production rather than reporting an error.
            Mode ret = Mode.production;
            if (str == Resource.Resource.Produce)
            {
                ret = Mode.production;
            }
            else if (str == Resource.Resource.Debug)
            {
                ret = Mode.debug;
            }
            return ret;
        }
        #endregion

        //自动上传nas的数据文件的路径
        private string _baseDataPath = string.Empty;
        public string BaseDataPath
        {
            get { return _baseDataPath; }
            set { _baseDataPath = value; }
        }

        // 四层治具对应不同生产机型下的不同锂电池名称
        private string _FormOrCapTypeName = "IC";
        /// <summary>
        /// Starts as the literal "IC" rather than empty; Refresh never resets it.
        /// </summary>
        public string FormOrCapTypeName { get { return _FormOrCapTypeName; } set { _FormOrCapTypeName = value; } }

        private bool _IsExperiment;//是否是实验 - 开始界面选择的是否是实验的参数
        public bool IsExperiment
        {
            get { return _IsExperiment; }
            set { _IsExperiment = value; }
        }

        private int _formOrCap;
        public int FormOrCap
        {
            get { return _formOrCap; }
            set { _formOrCap = value; }
        }

        private string _formationName = string.Empty;
        public string FormationName
        {
            get { return _formationName; }
            set { _formationName = value; }
        }

        private string _pretestFormationName = string.Empty;
        public string PretestFormationName
        {
            get { return _pretestFormationName; }
            set { _pretestFormationName = value; }
        }

        private int _lastStartIndex;
        public int LastStartIndex
        {
            get { return _lastStartIndex; }
            set { _lastStartIndex = value; }
        }

        /// <summary>
        /// Plain int counter set by other code; nothing in this class advances or resets it.
        /// </summary>
        private int _TrayTestIndex;
        public int TrayTestIndex
        {
            get { return _TrayTestIndex; }
            set { _TrayTestIndex = value; }
        }

        /// <summary>
        /// Refresh sets this, LastStartTime and FirstStartTime back to MinValue and clears
        /// DicStartFlag whenever the stage is none of the four start stages, so a new start always
        /// begins with empty start bookkeeping.
        /// </summary>
        private DateTime _beginStartTime = DateTime.MinValue;
        public DateTime BeginStartTime
        {
            get { return _beginStartTime; }
            set { _beginStartTime = value; }
        }
        private DateTime _lastStartTime = DateTime.MinValue;
        public DateTime LastStartTime
        {
            get { return _lastStartTime; }
            set { _lastStartTime = value; }
        }
        private DateTime _firstStartTime = DateTime.MinValue;
        public DateTime FirstStartTime
        {
            get { return _firstStartTime; }
            set { _firstStartTime = value; }
        }

        /// <summary>
        /// Keyed by a ushort device ID; it is cleared together with the start times, so flags from
        /// one start never carry over to the next.
        /// </summary>
        private Dictionary<ushort, bool> _dicStartFlag = new Dictionary<ushort, bool>();
        /// <summary>
        /// 收到开始指令后的启动标志
        /// </summary>
        public Dictionary<ushort, bool> DicStartFlag
        {
            get { return _dicStartFlag; }
            set { _dicStartFlag = value; }
        }

        /// <summary>
        /// Starts at construction time instead of MinValue, and Refresh never resets it;
        /// RefreshBeginTime stamps it only when it equals DateTime.MinValue, so it changes on
        /// entering a running stage only after other code has set it to that value.
        /// </summary>
        private DateTime _beginRunningStatusTime = DateTime.Now;
        public DateTime BeginRunningStatusTime
        {
            get { return _beginRunningStatusTime; }
            set { _beginRunningStatusTime = value; }
        }

        public enum eTrayType
        {
            None, AType, BType, CType, DType
        }

        /// <summary>
        /// Defaults to eTrayType.None, the first member; not touched by Refresh.
        /// </summary>
        public eTrayType HX4TrayType { get; set; }

        /// <summary>
        /// 此值是检测文件里面的关键值，需要与CurrentUseProcedurePath同步，
        /// 是指即将用到的文件路径和文件名字，是plc和托盘机条码所对应的工序文件
        /// </summary>
        private string _strFileName = string.Empty;
        public string StrFileName
        {
            get { return _strFileName; }
            set { _strFileName = value; }
        }

        /// <summary>
        /// 托盘码值
        /// </summary>
        private string _trayCode = string.Empty;
        /// <summary>
        /// Refresh clears this to an empty string every time it runs while the stage is Free.
        /// </summary>
        public string TrayCode
        {
            get { return _trayCode; }
            set { _trayCode = value; }
        }


        /// <summary>
        /// 从WCS获取的托盘码
        /// </summary>
        private string _WCStrayCode = string.Empty;
        /// <summary>
        /// Kept separately from TrayCode, and not cleared on Free.
        /// </summary>
        public string WCStrayCode
        {
            get { return _WCStrayCode; }
            set { _WCStrayCode = value; }
        }
        private List<string> _ListAllFormName = new List<string>();
        public List<string> ListAllFormName
        {
            get { return _ListAllFormName; }
            set { _ListAllFormName = value; }
        }
        /// <summary>
        /// 过站上传给MES的结果返回值
        /// </summary>
        private string _mesOperation = string.Empty;
        public string MesOperation
        {
            get { return _mesOperation; }
            set { _mesOperation = value; }
        }
        /// <summary>
        /// 治具未通过的通道集合
        /// </summary>
        private List<ushort> _ListStartFailDevID = new List<ushort>();
        /// <summary>
        /// ushort device IDs, unlike ListDevID which holds int IDs.
        /// </summary>
        public List<ushort> ListStartFailDevID
        {
            get { return _ListStartFailDevID; }
            set { _ListStartFailDevID = value; }
        }

        private List<string> _listTrayCode = new List<string>();
        /// <summary>
        /// 当前托盘读取的托盘条码String，一个300盘含多个100盘
        /// 托盘码实时数据,列表说明只有一个托盘上传了2次托盘条码。
        /// </summary>
        public List<string> listTrayCode
        {
            get { return _listTrayCode; }
            set { _listTrayCode = value; }
        }

        /// <summary>
        /// Auto-property with no initializer, so it starts at the enum's default value.
        /// </summary>
        public IFactory.FtwTestType ftwTestType { get; set; }     //手自动测试  

        private string _mtw_5TestType = "IC";
        public string mtw_5TestType
        {
            get { return _mtw_5TestType; }
            set { _mtw_5TestType = value; }
        }

        public object m_locker = new object();

        /// <summary>
        /// 电芯/电池成品---托盘
        /// 解析路径
        /// </summary>
        private string _processPath = string.Empty;
        public string ProcessPath
        {
            get { return _processPath; }
            set { _processPath = value; }
        }

        /// <summary>
        /// 电芯/电池成品 ---托盘
        /// 备份文件
        /// </summary>
        private string _backUpPath = string.Empty;
        public string BackUpPath
        {
            get { return _backUpPath; }
            set { _backUpPath = value; }
        }

        /// <summary>
        /// Cleared to an empty string, together with TrayCode, on every Refresh while Free.
        /// </summary>
        private string _trayCodeRight = string.Empty;
        /// <summary>
        /// 电芯铝壳校容,校容托盘Right
        /// </summary>
        public string TrayCodeRight
        {
            get { return _trayCodeRight; }
            set { _trayCodeRight = value; }
        }

        /// <summary>
        /// This and the next three string-keyed dictionaries are never cleared by Refresh; their
        /// contents stay until other code replaces or empties them.
        /// </summary>
        private Dictionary<string, string> _dictTCCCV = new Dictionary<string, string>();
        public Dictionary<string, string> DictTCCCV
        {
            get { return _dictTCCCV; }
            set { _dictTCCCV = value; }
        }

        private Dictionary<string, string> _dictCVTemp = new Dictionary<string, string>();
        public Dictionary<string, string> DictCVTemp
        {
            get { return _dictCVTemp; }
            set { _dictCVTemp = value; }
        }

        private Dictionary<string, string> _dictDVCurr = new Dictionary<string, string>();
        public Dictionary<string, string> DictDVCurr
        {
            get { return _dictDVCurr; }
            set { _dictDVCurr = value; }
        }

        private Dictionary<string, string> _dictTotalCap = new Dictionary<string, string>();
        public Dictionary<string, string> DictTotalCap
        {
            get { return _dictTotalCap; }
            set { _dictTotalCap = value; }
        }

        private Dictionary<string, List<MassParametricData>> _dictPlatForm = new Dictionary<string, List<MassParametricData>>();
        public Dictionary<string, List<MassParametricData>> DictPlatForm
        {
            get { return _dictPlatForm; }
            set { _dictPlatForm = value; }
        }

        /// <summary>
        /// On Free, Refresh assigns a brand-new list instead of clearing this one, so any reference
        /// taken before keeps the old tray numbers.
        /// </summary>
        private List<string> listTrayNo = new List<string>();
        public List<string> ListTrayNo
        {
            get { return listTrayNo; }
            set { listTrayNo = value; }
        }
        private string _processStep = string.Empty;
        /// <summary>
        /// 电芯/电池成品---托盘——当前流程工序存储xml文件，目前SBD工序在此接受插入
        /// </summary>
        public string ProcessStep
        {
            get { return _processStep; }
            set { _processStep = value; }
        }


        private string _processType = string.Empty;
        /// <summary>
        /// 电芯/电池成品---托盘
        /// 正常老化,充放电一体机,充放电1.0版本,充放电2.0版本...
        /// </summary>
        public string ProcessType
        {
            // Reset to an empty string on every Refresh while Free.
            get { return _processType; }
            set { _processType = value; }
        }


        private string _processStepPath = string.Empty;
        /// <summary>
        /// 电芯/电池成品---托盘
        /// 工序文件：stepPath平均天
        /// </summary>
        public string ProcessStepPath
        {
            get { return _processStepPath; }
            set { _processStepPath = value; }
        }

         private string _processDCRStepPath = string.Empty;
        /// <summary>
        /// 电芯/电池成品---托盘
        /// 复测工序文件：stepPath平均天
        /// </summary>
        public string ProcessDCRStepPath
        {
            get { return _processDCRStepPath; }
            set { _processDCRStepPath = value; }
        }

        private string _Press = string.Empty;
        /// <summary>
        /// 电芯/电池成品---托盘
        /// 压机：治具压机压力状态
        /// </summary>
        public string Press
        {
            get { return _Press; }
            set { _Press = value; }
        }
        /// <summary>
        /// A compile-time constant: assemblies that use it copy the value 20 in when they are
        /// built, so changing it takes effect there only after they are rebuilt as well.
        /// </summary>
        public const int MaxWaitCaliStartTimes = 20;

        /// <summary>
        /// 设备上线启动时间，写绿灯时延迟3分钟，写PLC.
        /// </summary>
        private DateTime _DevStartOnlineTime;
        /// <summary>
        /// No initializer, so it starts at default(DateTime), which equals DateTime.MinValue.
        /// </summary>
        public DateTime DevStartOnlineTime
        {
            get { return _DevStartOnlineTime; }
            set { _DevStartOnlineTime = value; }
        }




        /// <summary>
        /// 当前防呆停止运行的次数
        /// </summary>
        private string _ProtectAndStopCount = string.Empty;
        /// <summary>
        /// Stored as a string even though it holds a count, so callers parse and format it
        /// themselves; it starts empty.
        /// </summary>
        public string ProtectAndStopCount
        {
            get { return _ProtectAndStopCount; }
            set { _ProtectAndStopCount = value; }
        }

        private bool _isTrayCodeWndCheck = false;
        /// <summary>
        /// 查看托盘码是否在展示中
        /// </summary>
        public bool IsTrayCodeWndCheck
        {
            get { return _isTrayCodeWndCheck; }
            set { _isTrayCodeWndCheck = value; }
        }


        /// <summary>
        /// 治具错误计数
        /// </summary>
        public int FixErrorCount { get; set; }

        private Dictionary<Progress, int> _dicWxProcessNG = new Dictionary<Progress, int>();
        /// <summary>
        /// Keyed by stage; Refresh does not clear it, so counts collected in one stage remain after
        /// the stage changes.
        /// </summary>
        public Dictionary<Progress, int> dicWxProcessNG
        {
            get { return _dicWxProcessNG; }
            set { _dicWxProcessNG = value; }
        }

        private bool _isChlChecking;
        public bool IsChlChecking
        {
            get { return _isChlChecking; }
            set { _isChlChecking = value; }
        }

        private bool _isOnOffTest = true;
        /// <summary>
        /// Starts true, unlike most flags here, and is not touched by Refresh.
        /// </summary>
        public bool IsOnOffTest
        {
            get { return _isOnOffTest; }
            set { _isOnOffTest = value; }
        }

        private bool _onOffRuning;
        public bool OnOffRuning
        {
            get { return _onOffRuning; }
            set { _onOffRuning = value; }
        }

        private bool _isSeriesConnection;
        public bool IsSeriesConnection
        {
            get { return _isSeriesConnection; }
            set { _isSeriesConnection = value; }
        }

        public bool IsNegaPressCali { get; set; }



        private Dictionary<int, bool> _dicOutPut = new Dictionary<int, bool>();
        /// <summary>
        /// PLC写下料定位八位内，发送成功的工站存储到这里，每完成一个PLC步骤，重置为false
        /// </summary>
        public Dictionary<int, bool> DicOutPut
        {
            // Keyed by int; Refresh leaves it alone, so resetting entries after each step is up to
            // other code.
            get { return _dicOutPut; }
            set { _dicOutPut = value; }
        }

        /// <summary>
        /// 默认开始等待时间
        /// </summary>
        private DateTime _beginWaitStartTime = DateTime.MinValue;
        /// <summary>
        /// Kept only while the stage is WaitStart; Refresh sets it and LastWaitStartTime back to
        /// MinValue in any other stage.
        /// </summary>
        public DateTime BeginWaitStartTime
        {
            get { return _beginWaitStartTime; }
            set { _beginWaitStartTime = value; }
        }

        private DateTime _lastWaitStartTime = DateTime.MinValue;
        /// <summary>
        /// 10秒查询一次工站状态
        /// </summary>
        public DateTime LastWaitStartTime
        {
            get { return _lastWaitStartTime; }
            set { _lastWaitStartTime = value; }
        }
        /// <summary>
        /// Public field backing IsHaveChlToStart; writing either one changes the same value. It
        /// starts true.
        /// </summary>
        public bool _isHaveChlToStart = true;
        /// <summary>
        /// Refresh resets this and IsTempInRange to false outside WaitStart, so the range checks
        /// are redone each time WaitStart is entered; IsFixTempInRange is not reset there.
        /// </summary>
        public bool IsPressInRange { get; set; } = false;
        public bool IsTempInRange { get; set; } = false;
        public bool IsFixTempInRange { get; set; } = false;
        public bool IsHaveChlToStart { get { return _isHaveChlToStart; } set { _isHaveChlToStart = value; } }

        /// <summary>
        /// 上传数据温度
        /// </summary>
        private DateTime _lastSendTempreTime = DateTime.MinValue;
        public DateTime LastSendTempreTime
        {
            get { return _lastSendTempreTime; }
            set { _lastSendTempreTime = value; }
        }

        private bool _ProcessRequest = false;
        /// <summary>
        /// PLC往托盘机位定位数据写入进入轨道托盘数量请求
        /// </summary>
        public bool ProcessRequest
        {
            get { return _ProcessRequest; }
            set { _ProcessRequest = value; }
        }

        /// <summary>
        /// 工站起始是否已放盘
        /// </summary>
        private string _haveMaterialTime = string.Empty;
        /// <summary>
        /// Stored as a string, not a DateTime; Refresh does not clear it.
        /// </summary>
        public string HaveMaterialTime
        {
            get { return _haveMaterialTime; }
            set { _haveMaterialTime = value; }
        }

        private DateTime _lastAutoCheckVoltTime = DateTime.MinValue;
        /// <summary>
        /// 最后自动保护一次电压工站的时间
        /// </summary>
        public DateTime LastAutoCheckVoltTime
        {
            get { return _lastAutoCheckVoltTime; }
            set { _lastAutoCheckVoltTime = value; }
        }

        private DateTime _beginGetMesBarInfoTime = DateTime.MinValue;
        /// <summary>
        /// Kept only in GetMesBarInfo; Refresh resets it, LastGetMesBarInfoTime and
        /// GetMesBarInfoFinished in any other stage.
        /// </summary>
        public DateTime BeginGetMesBarInfoTime
        {
            get { return _beginGetMesBarInfoTime; }
            set { _beginGetMesBarInfoTime = value; }
        }
        private DateTime _lastGetMesBarInfoTime = DateTime.MinValue;
        public DateTime LastGetMesBarInfoTime
        {
            get { return _lastGetMesBarInfoTime; }
            set { _lastGetMesBarInfoTime = value; }
        }

        private bool _getMesBarInfoFinished = false;
        public bool GetMesBarInfoFinished
        {
            get { return _getMesBarInfoFinished; }
            set { _getMesBarInfoFinished = value; }
        }
        private List<WebReference_GetSorting.customSfcSortingData> _listSortingData = new List<WebReference_GetSorting.customSfcSortingData>();
        public List<WebReference_GetSorting.customSfcSortingData> ListSortingData
        {
            get { return _listSortingData; }
            set { _listSortingData = value; }
        }

        /// <summary>
        /// 治具上各层的各个设备条码集合（如下2层，设备0-1，某1层条码集合为0-1条码）
        /// </summary>
        private Dictionary<ushort, List<BarcodeDefine>> _dicBarcode = new Dictionary<ushort, List<BarcodeDefine>>();
        /// <summary>
        /// Keyed by a ushort device ID. Refresh clears it on every call while in Running,
        /// RunningDCR or RunningSOC, but not in PretestRuning, so barcodes read before a pre-test
        /// run remain for the main run that follows it.
        /// </summary>
        public Dictionary<ushort, List<BarcodeDefine>> DicBarcode
        {
            get { return _dicBarcode; }
            set { _dicBarcode = value; }
        }

        private DateTime _beginGetBarcodeTime = DateTime.MinValue;
        /// <summary>
        /// Kept during GetBarcode, its DCR and SOC forms and PretestGetBarcode; outside them
        /// Refresh resets this, LastGetBarcodeTime and GetBarcodeFinished, and sets GetTrayType
        /// back to eUndef.
        /// </summary>
        public DateTime BeginGetBarcodeTime
        {
            get { return _beginGetBarcodeTime; }
            set { _beginGetBarcodeTime = value; }
        }
        private DateTime _lastGetBarcodeTime = DateTime.MinValue;
        public DateTime LastGetBarcodeTime
        {
            get { return _lastGetBarcodeTime; }
            set { _lastGetBarcodeTime = value; }
        }

        private bool _getBarcodeFinished = false;
        public bool GetBarcodeFinished
        {
            get { return _getBarcodeFinished; }
            set { _getBarcodeFinished = value; }
        }

        /// <summary>
        /// 托盘类型
        /// </summary>
        public enum TrayType
        {
            eUndef = 0,
            eCellTray,
            NegativePressTray,
            PowerCaliTray,
            FlowCaliTray
        }
        private TrayType _getTrayType = TrayType.eUndef;
        /// <summary>
        /// Reset to eUndef by Refresh whenever the stage leaves the barcode stages, so a tray type
        /// is only valid while barcodes are being read.
        /// </summary>
        public TrayType GetTrayType
        {
            get { return _getTrayType; }
            set { _getTrayType = value; }
        }

        /// <summary>
        /// 治具从MES获取设备条码使用的流程文件是否已经报错，需要弹窗提示。
        /// </summary>
        private int _getMESErrorTimes = 0;
        public int GetMESErrorTimes { get { return _getMESErrorTimes; } set { _getMESErrorTimes = value; } }

        private List<BarcodeDefine> _listBarcode = new List<BarcodeDefine>();

        /// <summary>
        /// 条码集合,目前解析完WMS的条码格式后，存储
        /// </summary>
        public List<BarcodeDefine> ListBarcode
        {
            get { return _listBarcode; }
            set { _listBarcode = value; }
        }


        /// <summary>
        /// A set, so adding an equal barcode twice has no effect; what counts as equal is decided
        /// by BarcodeDefine's own equality.
        /// </summary>
        private HashSet<BarcodeDefine> _LockBarcode = new HashSet<BarcodeDefine>();
        /// <summary>
        /// 治具导入条码进行测试前的锁码
        /// </summary>
        public HashSet<BarcodeDefine> LockBarcode
        {
            get { return _LockBarcode; }
            set { _LockBarcode = value; }
        }

        /// <summary>
        /// 工站从WMS获取设备条码成功后，需要一定时间重新排序条码并下发给PLC，在这个时间区域仍旧可以启动
        /// </summary>
        public bool isBefShouldStart { get { return _isBefShouldStart; } set { _isBefShouldStart = value; } }
        /// <summary>
        /// This flag and the two below are plain booleans that Refresh never resets; the
        /// before/after start window they describe is managed entirely by other code.
        /// </summary>
        private bool _isBefShouldStart = false;
        /// <summary>
        /// 工站从WMS获取设备条码成功后，需要一定时间重新排序条码并下发给PLC，在这个时间完成后，不能启动
        /// </summary>
        public bool isAftShouldStart { get { return _isAftShouldStart; } set { _isAftShouldStart = value; } }
        private bool _isAftShouldStart = false;
        /// <summary>
        /// 工站切换到不能启动阶段
        /// </summary>
        public bool isChangeToAft { get { return _isChangeToAft; } set { _isChangeToAft = value; } }
        private bool _isChangeToAft = false;

        private Dictionary<int, List<int>> _dictNGChlNo = new Dictionary<int, List<int>>();
        public Dictionary<int, List<int>> DictNGChlNo
        {
            get { return _dictNGChlNo; }
            set { _dictNGChlNo = value; }
        }

        /// <summary>
        /// Public field exposed again through listNoDataChl; both names refer to the same list.
        /// </summary>
        public List<int> _listNoDataChl = new List<int>();
        public List<int> listNoDataChl
        {
            get { return _listNoDataChl; }
            set { _listNoDataChl = value; }
        }
        /// <summary>
        /// 某工站空条码通道
        /// </summary>
        private Dictionary<int, List<int>> _dictEmptyBarcodeNo = new Dictionary<int, List<int>>();
        public Dictionary<int, List<int>> DictEmptyBarcodeNo
        {
            get { return _dictEmptyBarcodeNo; }
            set { _dictEmptyBarcodeNo = value; }
        }

        private Dictionary<int, List<int>> _dictNoStartChlIndex = new Dictionary<int, List<int>>();
        /// <summary>
        /// 允许启动的情况下，每个层上的不允许启动的某个角序号的通道序号集合
        /// </summary>
        public Dictionary<int, List<int>> DictNoStartChlIndex
        {
            get { return _dictNoStartChlIndex; }
            set { _dictNoStartChlIndex = value; }
        }
        /// <summary>
        /// Int-keyed, like DictNoStartChlIndex and DictLockChlNo; none of the three is cleared by
        /// Refresh.
        /// </summary>
        private Dictionary<int, List<int>> _dictNoPermitStartChlNo = new Dictionary<int, List<int>>();

        /// <summary>
        /// 允许启动的情况下，每层上的条码上记录的不让启动的通道号集合，以条码为载体，与DictNoStartChlIndex类似
        /// </summary>
        public Dictionary<int, List<int>> DictNoPermitStartChlNo
        {
            get { return _dictNoPermitStartChlNo; }
            set { _dictNoPermitStartChlNo = value; }
        }
        private Dictionary<int, List<int>> _dictLockChlNo = new Dictionary<int, List<int>>();

        /// <summary>
        /// 允许启动的情况下，每层上的条码上记录的不让启动的通道号，以条码为载体，与DictNoStartChlIndex类似
        /// 重构时另外起名DictNoPermitStartChlNo，此名称留着，供生产临时使用
        /// </summary>
        public Dictionary<int, List<int>> DictLockChlNo
        {
            get { return _dictLockChlNo; }
            set { _dictLockChlNo = value; }
        }

        public string LoginID { get; set; } //菜单登录ID 全局唯一
        /// <summary>
        /// 登录时间，设备登录时间
        /// </summary>
        private DateTime _LoginTime;
        public DateTime LoginTime
        {
            get { return _LoginTime; }
            set { _LoginTime = value; }
        }
        public string UserName { get; set; }//当前用户
        /// <summary>
        /// String-to-string map; the getter and setter hand out and store the reference as is.
        /// </summary>
        private Dictionary<string, string> _dicdevMaploginid = new Dictionary<string, string>();
        public Dictionary<string, string> DicdevMaploginid
        {
            get
            {
                return _dicdevMaploginid;
            }
            set
            {
                _dicdevMaploginid = value;
            }
        }

        #region 上传的测试数据相关参数
        private DateTime _lastStartDate = DateTime.MinValue;
        /// <summary>
        /// NDc起始时间，从N位置截取，每20秒获取一次。
        /// </summary>
        public DateTime LastStartDate
        {
            get { return _lastStartDate; }
            set { _lastStartDate = value; }
        }
        public bool IsCoerceRetest { get; set; } = false;//是否是强制覆盖开始

        /// <summary>
        /// The setter only stores the value; nothing keeps it and StrFileName in step.
        /// </summary>
        private string _CurrentUseProcedurePath = string.Empty;    //此值是当先所使用的工序文件参数（实际上是单层表，只不过是以类作为实际索引胜出值）；
        /// <summary>
        /// 当前使用的工序文件参数---物理Path
        /// </summary>
        public string CurrentUseProcedurePath
        {
            get { return _CurrentUseProcedurePath; }
            set
            {
                _CurrentUseProcedurePath = value;
            }
        }

        private bool _retest = false;
        /// <summary>
        /// 复测标志
        /// </summary>
        public bool Retest
        {
            get { return _retest; }
            set { _retest = value; }
        }
        private bool _spotCheck = false;
        /// <summary>
        /// 是否抽检
        /// </summary>
        public bool SpotCheck
        {
            get { return _spotCheck; }
            set { _spotCheck = value; }
        }
        /// <summary>
        /// Runs on every call, not only on a stage change. Each block clears a stage's timers and
        /// flags unless that stage is current, so leaving a stage leaves its fields at
        /// MinValue/false for the next visit. Example: going from Export to GetResult resets the
        /// export timers, Exported, ExportErrNum and ListUploadChl, but keeps DicTestID and leaves
        /// Result for GetResult to fill.
        /// </summary>
        public void Refresh()
        {
            // Free uses BeginWaitDplPutTray as its begin time, so it is kept only while Free.
            if (_progress != Progress.Free)
            {
                BeginWaitDplPutTray = DateTime.MinValue;
            }
            if (_progress != Progress.WaitStart)
            {
                LastWaitStartTime = DateTime.MinValue;
                BeginWaitStartTime = DateTime.MinValue;

                IsPressInRange = false;
                IsTempInRange = false;
            }
            // All three check stages share one set of fields, so moving from CheckCanStartDCR
            // straight to CheckCanStartSOC keeps the first check's begin time and finish flag.
            if (_progress != Progress.CheckCanStart && _progress != Progress.CheckCanStartDCR && _progress != Progress.CheckCanStartSOC)
            {
                LastCheckCanStartTime = DateTime.MinValue;
                BeginCheckCanStartTime = DateTime.MinValue;
                CheckCanStartFinish = false;
            }
            // PretestStarting keeps the start fields here too, although RefreshBeginTime does not
            // stamp BeginStartTime for it.
            if (_progress != Progress.Starting && _progress != Progress.StartingDCR && _progress != Progress.StartingSOC && _progress != Progress.PretestStarting)
            {
                LastStartTime = DateTime.MinValue;
                BeginStartTime = DateTime.MinValue;
                FirstStartTime = DateTime.MinValue;
                DicStartFlag.Clear();
            }
            if (_progress != Progress.GetMesBarInfo)
            {
                LastGetMesBarInfoTime = DateTime.MinValue;
                BeginGetMesBarInfoTime = DateTime.MinValue;
                GetMesBarInfoFinished = false;
            }
            if (_progress != Progress.GetBarcode && _progress != Progress.GetBarcodeDCR && _progress != Progress.GetBarcodeSOC && _progress != Progress.PretestGetBarcode)
            {
                LastGetBarcodeTime = DateTime.MinValue;
                BeginGetBarcodeTime = DateTime.MinValue;
                GetBarcodeFinished = false;
                GetTrayType = TrayType.eUndef;
            }
            if (_progress != Progress.GetStep && _progress != Progress.GetStepDCR && _progress != Progress.GetStepSOC && _progress != Progress.PretestGetStep)
            {
                LastGetStepTime = DateTime.MinValue;
                BeginGetStepTime = DateTime.MinValue;
                GetStepFinished = false;
            }
            if (_progress != Progress.BlockUp)
            {
                LastBlockUpTime = DateTime.MinValue;
                BeginBlockUpTime = DateTime.MinValue;
                // The window may never have been created, hence the null test; when it exists it
                // is stopped and its stage and error code are emptied so the next BlockUp starts
                // from a clean window.
                if (BlockUpWnd != null)
                {
                    BlockUpWnd.Stop();
                    BlockUpWnd.currProgress = Interface.LeakRate.LeakRateProgress.Progress.UnDefine;
                    BlockUpWnd.errCode = "";
                }
            }
            if (_progress != Progress.LeakRate)
            {
                LastLeakRateTime = DateTime.MinValue;
                BeginLeakRateTime = DateTime.MinValue;
                if (LeakRateWnd != null)
                {
                    LeakRateWnd.Stop();
                    LeakRateWnd.currProgress = Interface.LeakRate.LeakRateProgress.Progress.UnDefine;
                    LeakRateWnd.errCode = "";
                }
            }
            // The N2 error flag survives the five stages before the test actually runs, BlockUp
            // through PretestStarting, and is dropped as soon as any other stage is reached.
            if (_progress != Progress.BlockUp && _progress != Progress.LeakRate && _progress != Progress.CheckCanStart
                && _progress != Progress.Starting && _progress != Progress.PretestStarting)
            {
                bN2ProgressErrorr = false;
            }
            // Besides the timers, this resets the predictive result to undefine (0), not to its
            // initial value initializer (-5), so code that tests for initializer only sees it
            // before the first export stage has been left.
            if (_progress != Progress.Export && _progress != Progress.ExportDCR && _progress != Progress.ExportSOC && _progress != Progress.PretestExport)
            {
                LastExportTime = DateTime.MinValue;
                BeginExportTime = DateTime.MinValue;
                StartExportingTime = DateTime.MinValue;
                LastFlushTime = DateTime.MinValue;
                Exported = false;
                ExportErrNum = 0;
                ListUploadChl.Clear();
                DicMainNdcPath.Clear();
                PredictiveDataResutt = PredictiveDataResult.undefine;
                BeginPreExportTime = DateTime.MinValue;
                PretestExportTime = DateTime.MinValue;
                PretestExported = false;
            }
            // DicTestID lives one stage longer than the other export data: it is kept through
            // GetResult so the results can still be matched to the test IDs.
            if (_progress != Progress.Export && _progress != Progress.ExportDCR && _progress != Progress.ExportSOC && _progress != Progress.GetResult && _progress != Progress.PretestExport)
            {
                DicTestID.Clear();
            }
            if (_progress != Progress.AnalyticThrow)
            {
                StartAnalyticThrowTime = DateTime.MinValue;
                LastAnalyticThrowTime = DateTime.MinValue;
                BeginAnalyticThrowTime = DateTime.MinValue;
                GetAnalyticThrowFinished = false;
                AnalyErrNum = 0;
            }
            // dictBisTestResultContrast gets a new dictionary instead of being cleared, so a
            // reference taken earlier still holds the old comparison entries.
            if (_progress != Progress.GetResult)
            {
                LastGetResultTime = DateTime.MinValue;
                BeginGetResultTime = DateTime.MinValue;
                GetResultFinished = false;
                GetBisTestResultCount = 0;//找BIS 结果的计数
                dictBisTestResultContrast = new Dictionary<string, string>();//BIS测试项和传也数据项对比
            }
            if (_progress != Progress.SendResult)
            {
                LastSendResultTime = DateTime.MinValue;
                SendResultFinished = false;
            }
            // Result is shared by GetResult and SendResult and set back to null in any other
            // stage.
            if (_progress != Progress.GetResult && _progress != Progress.SendResult)
            {
                Result = null;
            }
            if (_progress != Progress.WaitPutTrayFinish)
            {
                BeginWaitDplPutTrayFinish = DateTime.MinValue;
                LastQueryDplPutTrayFinish = DateTime.MinValue;
            }
            // PutTryFinish is kept in both Free and WaitPutTrayFinish, so a tray reported as
            // placed while still Free is not lost on entering WaitPutTrayFinish.
            if (_progress != Progress.WaitPutTrayFinish && _progress != Progress.Free)
            {
                PutTryFinish = false;
            }
            if (_progress != Progress.SendBedPutTrayFinish)
            {
                LastSendBedPutTrayFinish = DateTime.MinValue;
                BeginSendBedPutTrayFinish = DateTime.MinValue;
            }
            if (_progress != Progress.SendDplGetTray)
            {
                LastSendDplGetTrayFinish = DateTime.MinValue;
                BeginSendDplGetTrayFinish = DateTime.MinValue;
                GetTraySuccess = false;
            }
            // An equality test, so this runs on every Refresh while running, not just on entry:
            // anything written into DicBarcode, Step or strSelectXmlPath during a run is wiped
            // again on the next call.
            if (_progress == Progress.Running || _progress == Progress.RunningDCR || _progress == Progress.RunningSOC
                || _progress == Progress.PretestRuning)
            {
                // PretestRuning keeps the barcodes so the main pass after a quick pre-test still
                // has them; Step and the XML path are cleared in all four running stages.
                if (_progress != Progress.PretestRuning)
                {//预测运行中不清除条码（再此处执行清除条码为了防止预复测快速完成）
                    DicBarcode.Clear();
                }
                Step = null;//也需要清除工序
                strSelectXmlPath = "";//也需要清除 通道工艺名称
                // Both checks are switched on during a run and switched off in the Free block
                // below, so their value tells whether a tray is under test.
                IsOpenVoltTest = true;//是否开电压检测 plc读值清除条码时同时清除开电压和电流开关
                IsOpenCurrTest = true;//是否开电流检测
            }
            if (_progress != Progress.PretestRuning)
            {
                PretestFinishedTime = DateTime.MinValue;
            }
            if (_progress != Progress.WaitCali)
            {
                LastPreCaliTime = DateTime.MinValue;
                BeginPreCaliTime = DateTime.MinValue;
            }
            // WaitPowerOnTimes starts at 20 when the object is built, but the first Refresh
            // outside Caliing sets it to 0.
            if (_progress != Progress.Caliing)
            {
                WaitPowerOnTimes = 0;
                LastCaliingTime = DateTime.MinValue;
                BeginCaliingTime = DateTime.MinValue;
                LastPrintCaliErrTime = DateTime.MinValue;
                ListCaliChls.Clear();
                CaliRunning = false;
            }
            if (_progress != Progress.CaliAnalyticThrow)
            {
                LastCaliAnalyticThrowTime = DateTime.MinValue;
                BeginCaliAnalyticThrowime = DateTime.MinValue;
                GetCaliAnalyticThrowFinished = false;
            }
            if (_progress != Progress.CaliFinish)
            {
                LastCaliedTime = DateTime.MinValue;
                SendOutputTraySuccess = false;
            }
            if (_progress != Progress.WaitNegaPressCali)
            {
                BeginWaitNegaPressCaliTime = DateTime.MinValue;
                LastWaitNegaPressCaliTime = DateTime.MinValue;
            }
            if (_progress != Progress.NegaPressCali)
            {
                BeginNegaPressCaliTime = DateTime.MinValue;
                LastNegaPressCaliTime = DateTime.MinValue;
            }
            if (_progress != Progress.NoticeOutputTray)
            {
                BeginNoticeOutputTray = DateTime.MinValue;
                LastNoticeOutputTray = DateTime.MinValue;
                SendTraySuccess = false;
            }
            if (_progress != Progress.ApplyDisconnPress)
            {
                BeginApplyDisconnPress = DateTime.MinValue;
                LastApplyDisconnPress = DateTime.MinValue;
                SendApplyDiscPressSuccess = false;
            }
            if (_progress != Progress.CompleteProcess)
            {
                BeginCompleteProcess = DateTime.MinValue;
                LastCompleteProcess = DateTime.MinValue;
                SendCompleteProcSuccess = false;
            }
            if (_progress != Progress.VerifyProcess)
            {
                BeginVerifyProcess = DateTime.MinValue;
                LastVerifyProcess = DateTime.MinValue;
                VerifyProcessFinish = false;
            }
            // FirstWaitCloseDelay is set to true, not false, so the first close delay is taken
            // again each time WaitPressClose is entered.
            if (_progress != Progress.WaitPressClose)
            {
                BeginWaitPressCloseTime = DateTime.MinValue;
                LastSendPressCloseTime = DateTime.MinValue;
                BeginWaitCloseDelay = DateTime.MinValue;
                FirstWaitCloseDelay = true;
                WaitCloseSuccess = false;
            }
            if (_progress != Progress.WaitPressDesc)
            {
                BeginWaitPressDescTime = DateTime.MinValue;
                LastWaitPressDescTime = DateTime.MinValue;
                WaitPressDescSuccess = false;
            }


            if (_progress != Progress.WaitLocationControl)
            {
                BeginWaitLocCtlTime = DateTime.MinValue;
                LastWaitLocCtlTime = DateTime.MinValue;
                WaitLocCtlSuccess = false;
            }

            if (_progress != Progress.ClosedPress)
            {
                BeginClosedPressTime = DateTime.MinValue;
                LastClosedPressTime = DateTime.MinValue;
            }

            if (_progress != Progress.OpenPress)
            {
                BeginOpenPressTime = DateTime.MinValue;
                LastOpenPressTime = DateTime.MinValue;
            }

            if (_progress != Progress.LocInfoQuery)
            {
                BeginLocInfoQueryTime = DateTime.MinValue;
                LastLocInfoQueryTime = DateTime.MinValue;
                LocInfoQuerySuccess = false;
            }
            if (_progress != Progress.NoticePutTray)
            {
                BeginNoticePutTrayTime = DateTime.MinValue;
                LastNoticePutTrayTime = DateTime.MinValue;
                NoticePutTraySuccess = false;
            }
            if (_progress != Progress.NoticePutTrayFinish)
            {
                BeginNoticePutTrayFinishTime = DateTime.MinValue;
                LastNoticePutTrayFinishTime = DateTime.MinValue;
                NoticePutTrayFinishSuccess = false;
            }
            if (_progress != Progress.TriggerScanCode)
            {
                BeginTriggerScanCodeTime = DateTime.MinValue;
                LastTriggerScanCodeTime = DateTime.MinValue;
                TriggerScanCodeSuccess = false;
            }
            if (_progress != Progress.WaitBedReady)
            {
                BeginWaitBedReadyTime = DateTime.MinValue;
                LastWaitBedReadyTime = DateTime.MinValue;
                WaitBedReadySuccess = false;
            }
            if (_progress != Progress.NoticeWCSOutputTray)
            {
                BeginOutputTrayTime = DateTime.MinValue;
                LastOutputTrayTime = DateTime.MinValue;
                OutputTraySuccess = false;
            }
            // Another equality test: while Free, every Refresh empties the tray codes and process
            // type, replaces ListTrayNo, and turns off the voltage and current checks and the two
            // WX calibration flags.
            if (_progress == Progress.Free)
            {
                TrayCode = "";
                TrayCodeRight = "";
                ProcessType = "";
                TrayBeginTime = DateTime.MinValue;
                SendAbnormalOutput = false;
                ListTrayNo = new List<string>();
                WXCaliing = false;
                WXCalied = false;
                IsOpenVoltTest = false;
                IsOpenCurrTest = false;//开电流/电压检测
                strSelectXmlPath = "";
            }
            // Outside CheckRunning the self-check window, if it exists, gets its error code
            // emptied and its finished flag dropped, so a later check cannot read a stale result.
            if (_progress != Progress.CheckRunning)
            {
                BeginCheckTime = DateTime.MinValue;
                if (AutoCheckWnd != null)
                {
                    AutoCheckWnd.errCode = "";
                    AutoCheckWnd.bFinish = false;
                }
            }
            if (_progress != Progress.OnAndOffRunning)
            {
                OnOffTime = DateTime.MinValue;
            }

            // Runs on every Refresh while WaitStart, so the left/right calibration flags of the
            // previous tray are cleared before the next start.
            if (_progress == Progress.WaitStart)
            {
                bLeftCali = false;
                bRightCali = false;
                bLeftCaliFinish = false;
                bRightCaliFinish = false;
            }
            if (_progress != Progress.FlowRateRunning)
            {
                LastFlowRateTime = DateTime.MinValue;
            }
            if (_progress != Progress.FlowRateAnalyticThrow)
            {
                LastFlowRateAnalyticThrowTime = DateTime.MinValue;
            }
            // Kept only in Running; the DCR and SOC running stages reset it to 0.
            if (_progress != Progress.Running)
            {
                PerssPrtLockFixNum = 0;
            }
            if (_progress != Progress.StopLineNeedle)
            {
                LastStopLineTime = DateTime.MinValue;
                bStopLineNeedl = false;
                bStopLineNeedling = false;
            }
            if (_progress != Progress.StopLineVacuum)
            {
                bStopLineVacuum = false;
                bStopLineVacuuming = false;
            }
            // The setters allow null, so these two guards bring the collections back to empty
            // instances on every call; the other collection properties get no such guard.
            if (_FireAlarmListPrtChl == null)
            {//保证非空
                _FireAlarmListPrtChl = new List<Channel>();
            }

            if (dicChlAndMesAnalyticThrowParameter == null)
            {//保证非空
                dicChlAndMesAnalyticThrowParameter = new Dictionary<int, string>();
            }
        }

        /// <summary>
        /// 切状态时记录new DateTime()
        /// </summary>
        public void RefreshBeginTime()
        {
            // Stamps the start of the current stage only if its field is still MinValue, so
            // repeated calls in the same stage keep the first time. Example: entering GetBarcode
            // after Refresh has left BeginGetBarcodeTime at MinValue, the first call stores
            // DateTime.Now and later calls leave it. Stages with no branch, such as TestFinish or
            // SendResult, are not stamped.
            if (_progress == Progress.Free)
            {
                // Free has no stage-specific begin field, so the tray-wait time doubles as its
                // begin time.
                if (BeginWaitDplPutTray == DateTime.MinValue)
                {
                    BeginWaitDplPutTray = DateTime.Now;
                }
            }
            else if (_progress == Progress.WaitStart)
            {
                if (BeginWaitStartTime == DateTime.MinValue)
                {
                    BeginWaitStartTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.GetMesBarInfo)
            {
                if (BeginGetMesBarInfoTime == DateTime.MinValue)
                {
                    BeginGetMesBarInfoTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.GetBarcode || _progress == Progress.GetBarcodeDCR || _progress == Progress.GetBarcodeSOC)
            {
                // The pre-test barcode stage has no branch here, so its begin time is never
                // stamped by this method.
                if (BeginGetBarcodeTime == DateTime.MinValue)
                {
                    BeginGetBarcodeTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.GetStep || _progress == Progress.GetStepDCR || _progress == Progress.GetStepSOC)
            {
                if (BeginGetStepTime == DateTime.MinValue)
                {
                    BeginGetStepTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.CheckCanStart || _progress == Progress.CheckCanStartDCR || _progress == Progress.CheckCanStartSOC)
            {
                if (BeginCheckCanStartTime == DateTime.MinValue)
                {
                    BeginCheckCanStartTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.Starting || _progress == Progress.StartingDCR || _progress == Progress.StartingSOC)
            {
                if (BeginStartTime == DateTime.MinValue)
                {
                    BeginStartTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.Running || _progress == Progress.RunningDCR || _progress == Progress.RunningSOC
                || _progress == Progress.PretestRuning)
            {
                // PretestRuning shares BeginRunningStatusTime with the three running stages.
                if (BeginRunningStatusTime == DateTime.MinValue)
                {
                    BeginRunningStatusTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.BlockUp)
            {
                if (BeginBlockUpTime == DateTime.MinValue)
                {
                    BeginBlockUpTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.LeakRate)
            {
                if (BeginLeakRateTime == DateTime.MinValue)
                {
                    BeginLeakRateTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.Export || _progress == Progress.ExportDCR || _progress == Progress.ExportSOC)
            {
                if (BeginExportTime == DateTime.MinValue)
                {
                    BeginExportTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.AnalyticThrow)
            {
                if (BeginAnalyticThrowTime == DateTime.MinValue)
                {
                    BeginAnalyticThrowTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.GetResult)
            {
                if (BeginGetResultTime == DateTime.MinValue)
                {
                    BeginGetResultTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.WaitPutTrayFinish)
            {
                if (BeginWaitDplPutTrayFinish == DateTime.MinValue)
                {
                    BeginWaitDplPutTrayFinish = DateTime.Now;
                }
            }
            else if (_progress == Progress.SendBedPutTrayFinish)
            {
                if (BeginSendBedPutTrayFinish == DateTime.MinValue)
                {
                    BeginSendBedPutTrayFinish = DateTime.Now;
                }
            }
            else if (_progress == Progress.SendDplGetTray)
            {
                if (BeginSendDplGetTrayFinish == DateTime.MinValue)
                {
                    BeginSendDplGetTrayFinish = DateTime.Now;
                }
            }
            else if (_progress == Progress.WaitCali)
            {
                if (BeginPreCaliTime == DateTime.MinValue)
                {
                    BeginPreCaliTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.Caliing)
            {
                if (BeginCaliingTime == DateTime.MinValue)
                {
                    BeginCaliingTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.CaliAnalyticThrow)
            {
                if (BeginCaliingTime == DateTime.MinValue)
                {
                    BeginCaliingTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.WaitNegaPressCali)
            {
                if (BeginWaitNegaPressCaliTime == DateTime.MinValue)
                {
                    BeginWaitNegaPressCaliTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.NegaPressCali)
            {
                if (BeginNegaPressCaliTime == DateTime.MinValue)
                {
                    BeginNegaPressCaliTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.NoticeOutputTray)
            {
                if (BeginNoticeOutputTray == DateTime.MinValue)
                {
                    BeginNoticeOutputTray = DateTime.Now;
                }
            }
            else if (_progress == Progress.ApplyDisconnPress)
            {
                if (BeginApplyDisconnPress == DateTime.MinValue)
                {
                    BeginApplyDisconnPress = DateTime.Now;
                }
            }
            else if (_progress == Progress.CompleteProcess)
            {
                if (BeginCompleteProcess == DateTime.MinValue)
                {
                    BeginCompleteProcess = DateTime.Now;
                }
            }
            else if (_progress == Progress.VerifyProcess)
            {
                if (BeginVerifyProcess == DateTime.MinValue)
                {
                    BeginVerifyProcess = DateTime.Now;
                }
            }
            else if (_progress == Progress.WaitPressClose)
            {
                if (BeginWaitPressCloseTime == DateTime.MinValue)
                {
                    BeginWaitPressCloseTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.WaitPressDesc)
            {
                if (BeginWaitPressDescTime == DateTime.MinValue)
                {
                    BeginWaitPressDescTime = DateTime.Now;
                }
            }

            else if (_progress == Progress.WaitLocationControl)
            {
                if (BeginWaitLocCtlTime == DateTime.MinValue)
                {
                    BeginWaitLocCtlTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.ClosedPress)
            {
                if (BeginClosedPressTime == DateTime.MinValue)
                {
                    BeginClosedPressTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.OpenPress)
            {
                if (BeginOpenPressTime == DateTime.MinValue)
                {
                    BeginOpenPressTime = DateTime.Now;
                }
            }

            else if (_progress == Progress.LocInfoQuery)
            {
                if (BeginLocInfoQueryTime == DateTime.MinValue)
                {
                    BeginLocInfoQueryTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.NoticePutTray)
            {
                if (BeginNoticePutTrayTime == DateTime.MinValue)
                {
                    BeginNoticePutTrayTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.NoticePutTrayFinish)
            {
                if (BeginNoticePutTrayFinishTime == DateTime.MinValue)
                {
                    BeginNoticePutTrayFinishTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.TriggerScanCode)
            {
                if (BeginTriggerScanCodeTime == DateTime.MinValue)
                {
                    BeginTriggerScanCodeTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.WaitBedReady)
            {
                if (BeginWaitBedReadyTime == DateTime.MinValue)
                {
                    BeginWaitBedReadyTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.PretestExport)
            {
                if (BeginPreExportTime == DateTime.MinValue)
                {
                    BeginPreExportTime = DateTime.Now;
                }
            }
            else if (_progress == Progress.NoticeWCSOutputTray)
            {
                if (BeginOutputTrayTime == DateTime.MinValue)
                {
                    BeginOutputTrayTime = DateTime.Now;
                }
            }
        }
        /// <summary>
        /// 返回当前状态的开始时间，便于在界面显示统一。
        /// </summary>
        public DateTime GetBeginTime()
        {
            // Defaults to the current time, so a stage with no branch shows an elapsed time of
            // zero. For a listed stage whose field has not been stamped yet this returns
            // DateTime.MinValue, which a display computing Now minus the begin time turns into a
            // huge duration.
            DateTime ret = DateTime.Now;
            if (_progress == Progress.Free)
            {
                ret = BeginWaitDplPutTray;
            }
            else if (_progress == Progress.WaitStart)
            {
                ret = BeginWaitStartTime;
            }
            else if (_progress == Progress.GetMesBarInfo)
            {
                ret = BeginGetMesBarInfoTime;
            }
            else if (_progress == Progress.GetBarcode || _progress == Progress.GetBarcodeDCR || _progress == Progress.GetBarcodeSOC)
            {
                ret = BeginGetBarcodeTime;
            }
            else if (_progress == Progress.GetStep || _progress == Progress.GetStepDCR || _progress == Progress.GetStepSOC)
            {
                ret = BeginGetStepTime;
            }
            else if (_progress == Progress.CheckCanStart || _progress == Progress.CheckCanStartDCR || _progress == Progress.CheckCanStartSOC)
            {
                ret = BeginCheckCanStartTime;
            }
            else if (_progress == Progress.Starting || _progress == Progress.StartingDCR || _progress == Progress.StartingSOC)
            {
                ret = BeginStartTime;
            }
            else if (_progress == Progress.Running || _progress == Progress.RunningDCR || _progress == Progress.RunningSOC
                || _progress == Progress.PretestRuning)
            {
                // All four running stages report the same begin time, including PretestRuning.
                ret = BeginRunningStatusTime;
            }
            else if (_progress == Progress.BlockUp)
            {
                ret = BeginBlockUpTime;
            }
            else if (_progress == Progress.LeakRate)
            {
                ret = BeginLeakRateTime;
            }
            else if (_progress == Progress.Export || _progress == Progress.ExportDCR || _progress == Progress.ExportSOC)
            {
                ret = BeginExportTime;
            }
            else if (_progress == Progress.AnalyticThrow)
            {
                ret = BeginAnalyticThrowTime;
            }
            else if (_progress == Progress.GetResult)
            {
                ret = BeginGetResultTime;
            }
            else if (_progress == Progress.WaitPutTrayFinish)
            {
                ret = BeginWaitDplPutTrayFinish;
            }
            else if (_progress == Progress.SendBedPutTrayFinish)
            {
                ret = BeginSendBedPutTrayFinish;
            }
            else if (_progress == Progress.SendDplGetTray)
            {
                ret = BeginSendDplGetTrayFinish;
            }
            else if (_progress == Progress.WaitCali)
            {
                ret = BeginPreCaliTime;
            }
            else if (_progress == Progress.Caliing)
            {
                ret = BeginCaliingTime;
            }
            else if (_progress == Progress.CaliAnalyticThrow)
            {
                // CaliAnalyticThrow reads BeginCaliAnalyticThrowime, which Refresh sets back to
                // MinValue whenever the stage is not CaliAnalyticThrow.
                ret = BeginCaliAnalyticThrowime;
            }
            else if (_progress == Progress.WaitNegaPressCali)
            {
                ret = BeginWaitNegaPressCaliTime;
            }
            else if (_progress == Progress.NegaPressCali)
            {
                ret = BeginNegaPressCaliTime;
            }
            else if (_progress == Progress.NoticeOutputTray)
            {
                ret = BeginNoticeOutputTray;
            }
            else if (_progress == Progress.ApplyDisconnPress)
            {
                ret = BeginApplyDisconnPress;
            }
            else if (_progress == Progress.CompleteProcess)
            {
                ret = BeginCompleteProcess;
            }
            else if (_progress == Progress.VerifyProcess)
            {
                ret = BeginVerifyProcess;
            }
            else if (_progress == Progress.WaitPressClose)
            {
                ret = BeginWaitPressCloseTime;
            }
            else if (_progress == Progress.WaitPressDesc)
            {
                ret = BeginWaitPressDescTime;
            }

            else if (_progress == Progress.WaitLocationControl)
            {
                ret = BeginWaitLocCtlTime;
            }
            else if (_progress == Progress.ClosedPress)
            {
                ret = BeginClosedPressTime;
            }
            else if (_progress == Progress.OpenPress)
            {
                ret = BeginOpenPressTime;
            }

            else if (_progress == Progress.LocInfoQuery)
            {
                ret = BeginLocInfoQueryTime;
            }
            else if (_progress == Progress.NoticePutTray)
            {
                ret = BeginNoticePutTrayTime;
            }
            else if (_progress == Progress.NoticePutTrayFinish)
            {
                ret = BeginNoticePutTrayFinishTime;
            }
            else if (_progress == Progress.TriggerScanCode)
            {
                ret = BeginTriggerScanCodeTime;
            }
            else if (_progress == Progress.WaitBedReady)
            {
                ret = BeginWaitBedReadyTime;
            }
            else if (_progress == Progress.PretestExport)
            {
                // PretestExport is the only pre-test stage with its own begin field read here.
                ret = BeginPreExportTime;
            }
            return ret;
        }
        #endregion

        #region 当前预测工序集合处理
        /// <summary>
        /// Explicit values: negative numbers for the not-ready states, 0 for undefine, 1 for
        /// success. The property starts at initializer (-5), and Refresh moves it to undefine (0)
        /// whenever an export stage is left.
        /// </summary>
        public enum PredictiveDataResult
        {
            initializer = -5,
            SvrDataNotFinish = -1,
            PredictiveFailed = -2,
            undefine = 0,
            success = 1,
        }

        /// <summary>
        /// Plain int set by other code; Refresh does not reset it.
        /// </summary>
        private int _opsID;
        public int opsID
        {
            get { return _opsID; }
            set { _opsID = value; }
        }
        private int _times;
        public int times
        {
            get { return _times; }
            set { _times = value; }
        }
        public string MesRegionName { get; set; }

        /// <summary>
        /// Defaults to PreventType.Undefined, the first member.
        /// </summary>
        private PreventType _PreventTypeState;
        public PreventType PreventTypeState
        {
            get { return _PreventTypeState; }
            set { _PreventTypeState = value; }
        }

        private bool _PretestType;
        public bool PretestType
        {
            get { return _PretestType; }
            set { _PretestType = value; }
        }

        /// <summary>
        /// Int-keyed pre-test DCR data; Refresh never clears it, so it stays from the pre-test pass
        /// into the main pass.
        /// </summary>
        private Dictionary<int, DcrParam> dicPretestData = new Dictionary<int, DcrParam>();//预复测数据
        public Dictionary<int, DcrParam> DicPretestData
        {
            get { return dicPretestData; }
            set { dicPretestData = value; }
        }
        /// <summary>
        /// Refresh sets it back to MinValue outside PretestRuning, so it only holds a time during
        /// the pre-test run.
        /// </summary>
        private DateTime _pretestFinishedTime = DateTime.MinValue;//预测阶段结束的时间
        public DateTime PretestFinishedTime
        {
            get { return _pretestFinishedTime; }
            set { _pretestFinishedTime = value; }
        }
        private bool _pretestExported;
        public bool PretestExported
        {
            get { return _pretestExported; }
            set { _pretestExported = value; }
        }
        private DateTime _pretestExportTime = DateTime.MinValue;//预测阶段导出的时间
        public DateTime PretestExportTime
        {
            get { return _pretestExportTime; }
            set { _pretestExportTime = value; }
        }
        private DateTime _beginPreExportTime = DateTime.MinValue;
        public DateTime BeginPreExportTime
        {
            get { return _beginPreExportTime; }
            set { _beginPreExportTime = value; }
        }
        /// <summary>
        /// Unlike PretestExported, this flag is not reset by Refresh.
        /// </summary>
        private bool _allowPretestExport;
        public bool AllowPretestExport
        {
            get { return _allowPretestExport; }
            set { _allowPretestExport = value; }
        }
        private bool _isPretestExporting;
        public bool IsPretestExporting
        {
            get { return _isPretestExporting; }
            set { _isPretestExporting = value; }
        }
        /// <summary>
        /// 当前预测工序集合中的预测数据处理
        /// </summary>
        private PredictiveDataResult _PredictiveDataResult = PredictiveDataResult.initializer;
        public PredictiveDataResult PredictiveDataResutt
        {
            get { return _PredictiveDataResult; }
            set { _PredictiveDataResult = value; }
        }
        private bool _PredictiveType = true;
        /// <summary>
        /// Defaults to true.
        /// </summary>
        public bool PredictiveType
        {
            get { return _PredictiveType; }
            set { _PredictiveType = value; }
        }
        /// <summary>
        /// 单通道预测结果
        /// </summary>
        private Dictionary<int, bool> _predictiveVQual = new Dictionary<int, bool>();
        public Dictionary<int, bool> PredictiveVQual
        {
            get { return _predictiveVQual; }
            set { _predictiveVQual = value; }
        }
        private int _failedNum;
        public int FailedNum
        {
            get { return _failedNum; }
            set { _failedNum = value; }
        }
        /// <summary>
        /// No initializer, so unlike the other lists here it is null until other code assigns one.
        /// </summary>
        private List<Informationone> _aLLChlNdc;
        public List<Informationone> ALLChlNdc
        {
            get { return _aLLChlNdc; }
            set { _aLLChlNdc = value; }
        }
        private bool _bWXCaliing;
        /// <summary>
        /// This flag and WXCalied are turned off on every Refresh while Free.
        /// </summary>
        public bool WXCaliing
        {
            get { return _bWXCaliing; }
            set { _bWXCaliing = value; }
        }
        private bool _bWXCalied;
        public bool WXCalied
        {
            get { return _bWXCalied; }
            set { _bWXCalied = value; }
        }
        #endregion
        #region 工站的状态集
        /// <summary>
        /// Refresh replaces a null value with a new empty list, so after a Refresh this list is
        /// never null.
        /// </summary>
        private List<Channel> _FireAlarmListPrtChl = new List<Channel>();//超温
        /// <summary>
        /// 超温打印的通道集合
        /// </summary>
        public List<Channel> FireAlarmListPrtChl
        {
            get { return _FireAlarmListPrtChl; }
            set { _FireAlarmListPrtChl = value; }
        }


        /// <summary>
        /// Values run from Undefine 0 to Caliing 10, IPQC 11, then the three added warning states
        /// 12 to 14.
        /// </summary>
        public enum CellStatus
        {
            Undefine,
            Run,
            RunFull,
            RunNull,
            RunFinsh,
            Disable,
            Maintain,
            Alarm,
            Cali,
            CaliWait,
            Caliing,
            /// <summary>IPQC 抽检: 校准阶段按校准状态, 否则按运行状态</summary>
            IPQC,
            // the MiniCell window's warning states (MiniCell.LY3PT), numbered in its order after the known ones
            CalibrationAll,
            EnableCommunicate,
            LibraryCalibrationChangeLiquedAlarm,
        }
        /// <summary>
        /// An instance property holding ten statuses; RunNull, IPQC and the three warning states at
        /// the end of the enum are not listed. Each fixture gets its own array.
        /// </summary>
        public CellStatus[] DefaultCellStatus { get; set; } = new CellStatus[]{
            CellStatus.Undefine,
            
            CellStatus.Run,
            CellStatus.RunFull,
            CellStatus.RunFinsh,       //启动
                
            CellStatus.Disable,
            CellStatus.Maintain,
            CellStatus.Alarm,   //不可用

            CellStatus.Cali,
            CellStatus.CaliWait,
            CellStatus.Caliing   //校准
        };
        /// <summary>
        /// CaliWait and Caliing are shown as the cali text, a hyphen, and their own text; IPQC and
        /// the three last statuses have no case and give an empty string.
        /// </summary>
        public static string Text(CellStatus t)
        {
            string ret = string.Empty;
            switch (t)
            {
                case CellStatus.Undefine:
                    ret = Resource.Resource.undefine;
                    break;
                case CellStatus.Run:
                    ret = Resource.Resource.startUsing;
                    break;
                case CellStatus.Cali:
                    ret = Resource.Resource.cali;
                    break;
                case CellStatus.CaliWait:
                    ret = Resource.Resource.cali + "-" + Resource.Resource.CaliWait;
                    break;
                case CellStatus.Caliing:
                    ret = Resource.Resource.cali + "-" + Resource.Resource.caliing;
                    break;
                case CellStatus.RunNull:
                    ret = Resource.Resource.EnableRunningEmpty;
                    break;
                case CellStatus.RunFull:
                    ret = Resource.Resource.EnableRunningFull;
                    break;
                case CellStatus.RunFinsh:
                    ret = Resource.Resource.EnableRunningFinsh;
                    break;
                case CellStatus.Disable:
                    ret = Resource.Resource.Disable;
                    break;
                case CellStatus.Maintain:
                    ret = Resource.Resource.Maintain;
                    break;
                case CellStatus.Alarm:
                    ret = Resource.Resource.Alarm2;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Overloads Text by parameter type, so Text with a string argument always returns a
        /// CellStatus. Calls str.Equals, so a null argument throws NullReferenceException; text
        /// matching nothing, including the undefine text, returns Undefine.
        /// </summary>
        public static CellStatus Text(string str)
        {
            CellStatus ret = CellStatus.Undefine;
            if (str.Equals(Resource.Resource.startUsing))
            {
                ret = CellStatus.Run;
            }
            else if (str.Equals(Resource.Resource.cali))
            {
                ret = CellStatus.Cali;
            }
            else if (str.Equals(Resource.Resource.cali + "-" + Resource.Resource.CaliWait))
            {
                ret = CellStatus.CaliWait;
            }
            else if (str.Equals(Resource.Resource.cali + "-" + Resource.Resource.caliing))
            {
                ret = CellStatus.Caliing;
            }
            else if (str.Equals(Resource.Resource.EnableRunningEmpty))
            {
                ret = CellStatus.RunNull;
            }
            else if (str.Equals(Resource.Resource.EnableRunningFull))
            {
                ret = CellStatus.RunFull;
            }
            else if (str.Equals(Resource.Resource.EnableRunningFinsh))
            {
                ret = CellStatus.RunFinsh;
            }
            else if (str.Equals(Resource.Resource.Disable))
            {
                ret = CellStatus.Disable;
            }
            else if (str.Equals(Resource.Resource.Maintain))
            {
                ret = CellStatus.Maintain;
            }

            else if (str.Equals(Resource.Resource.Alarm2))
            {
                ret = CellStatus.Alarm;
            }
            return ret;
        }
        /// <summary>
        /// Groups statuses into four PLC code strings; statuses with the same code are not
        /// distinguished on the PLC side. Undefine, IPQC and the three warning states give an empty
        /// string.
        /// </summary>
        public static string PlcValue(CellStatus t)
        {
            string ret = string.Empty;
            switch (t)
            {
                case CellStatus.Run:
                case CellStatus.RunFinsh:
                case CellStatus.RunFull:
                case CellStatus.RunNull:
                case CellStatus.Alarm:
                    // The five statuses sharing this code are exactly the ones IsCellStatusRun
                    // treats as running, and the three sharing the next code are the ones
                    // IsCellStatusCali accepts; changing one grouping without the other makes them
                    // disagree.
                    ret = "100";
                    break;
                case CellStatus.CaliWait:
                case CellStatus.Cali:
                case CellStatus.Caliing:
                    ret = "23";
                    break;
                case CellStatus.Maintain:
                    ret = "45";
                    break;
                case CellStatus.Disable:
                    ret = "21";
                    break;
            }
            return ret;
        }
        public bool IsCellStatusRun()
        {
            // Instance shortcut that tests the stored CellState.
            return IsCellStatusRun(_cellState);
        }
        /// <summary>
        /// Alarm counts as running here, the same grouping PlcValue uses.
        /// </summary>
        public bool IsCellStatusRun(CellStatus t)
        {
            switch (t)
            {
                case CellStatus.Run:
                case CellStatus.RunFinsh:
                case CellStatus.RunFull:
                case CellStatus.RunNull:
                case CellStatus.Alarm:
                    return true;
            }
            return false;
        }
        public bool IsCellStatusCali()
        {
            return IsCellStatusCali(_cellState);
        }
        public bool IsCellStatusCali(CellStatus t)
        {
            if (t == CellStatus.Cali || t == CellStatus.CaliWait || t == CellStatus.Caliing)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// No initializer, so a new fixture starts as Undefine, which is neither running nor
        /// calibrating.
        /// </summary>
        private CellStatus _cellState;
        /// <summary>
        /// plcCellState
        /// </summary>
        public CellStatus CellState
        {
            get { return _cellState; }
            set { _cellState = value; }
        }



        #endregion

        private Dictionary<int, bool> _dicOpenCurrentTime = new Dictionary<int, bool>();
        /// <summary>
        /// 判断是否推送过一次topic
        /// </summary>
        public Dictionary<int, bool> DicOpenCurrentTime
        {
            // Int-keyed flags that Refresh does not clear.
            get { return _dicOpenCurrentTime; }
            set { _dicOpenCurrentTime = value; }
        }
        private Dictionary<int, bool> _dicBadChlPrtTime = new Dictionary<int, bool>();
        /// <summary>
        /// 判断是否发送了告警
        /// </summary>
        public Dictionary<int, bool> DicBadChlPrtTime
        {
            get { return _dicBadChlPrtTime; }
            set { _dicBadChlPrtTime = value; }
        }

        public bool bN2ProgressErrorr { get; set; } = false;

        /// <summary>
        /// Backed by a field that starts at 20; Refresh sets it to 0 outside Caliing.
        /// </summary>
        public int WaitPowerOnTimes { get { return _waitPowerOnTimes; } set { _waitPowerOnTimes = value; } }
        private int _waitPowerOnTimes = 20;
        #region 解析处理plc通道的状态（解析status值）
        /// <summary>
        /// 最新的工站状态读取,从PLC获取
        /// </summary>
        public Dictionary<PlcStatus.type, short> DicPlcStatus { get; set; } = new Dictionary<PlcStatus.type, short>();
        // 每个通道对应的plc值,temp bmp mpa,温度值，压力值，流量计
        public Dictionary<int, Dictionary<PlcStatus.type, Tuple<double, bool>>> DicPlcValue { get; set; } = new Dictionary<int, Dictionary<PlcStatus.type, Tuple<double, bool>>>();
        /// <summary>
        /// Holds a list of short readings per status type, beside DicPlcStatus, which keeps only
        /// one value per type.
        /// </summary>
        public Dictionary<PlcStatus.type, List<short>> DicHCPlcStatus { get; set; } = new Dictionary<PlcStatus.type, List<short>>();
        #endregion
        private bool _waitLocCtlSuccess;
        public bool WaitLocCtlSuccess { get { return _waitLocCtlSuccess; } set { _waitLocCtlSuccess = value; } }

        /// <summary>
        /// No initializer, so it is null until the first Refresh while Free or running sets it to
        /// an empty string.
        /// </summary>
        public string strSelectXmlPath { get; set; }

        /// <summary>
        /// Null until assigned; nothing here creates the array.
        /// </summary>
        private string[] _allbarcode;
        public string[] AllBarcode
        {
            get { return _allbarcode; }
            set { _allbarcode = value; }
        }

        /// <summary>
        /// Null until assigned.
        /// </summary>
        private List<ExportExcelData> _xjExportData;
        public List<ExportExcelData> XjExportData
        {
            get { return _xjExportData; }
            set { _xjExportData = value; }
        }


        #region 治具上CCD码读取内容（使用，根据区域信息进行生产功能配置）
        private List<BarcodeDefine> _listAllBarcode = new List<BarcodeDefine>();
        public List<BarcodeDefine> ListAllBarcode
        {
            get { return _listAllBarcode; }
            set { _listAllBarcode = value; }
        }
        #endregion
        #region 启动指令数据
        /// <summary>
        /// String-keyed start flags; Refresh does not clear them.
        /// </summary>
        private Dictionary<string, bool> _dicCapStart = new Dictionary<string, bool>();

        /// <summary>
        /// 通道有否启动指令（未测试前存储）
        /// </summary>
        public Dictionary<string, bool> DicCapStart
        {
            get { return _dicCapStart; }
            set { _dicCapStart = value; }
        }
        #endregion

        public string Ops { get; set; }

        /// <summary>
        /// Separate from IsOpenCurrTest below; this one starts false and Refresh never changes it.
        /// </summary>
        private bool _isOpenCurrentTest;
        public bool IsOpenCurrentTest
        {
            get { return _isOpenCurrentTest; }
            set { _isOpenCurrentTest = value; }
        }
        public int OpenCurrentTestIndex { get; set; }

        /// <summary>
        /// Starts true; Refresh sets it true on each call while running and false on each call
        /// while Free.
        /// </summary>
        private bool _isOpenVoltTest = true;
        /// <summary>
        /// 是否开电压检测
        /// </summary>
        public bool IsOpenVoltTest
        {
            get { return _isOpenVoltTest; }
            set { _isOpenVoltTest = value; }
        }
        private bool _isOpenCurrTest = true;
        /// <summary>
        /// 是否开电流检测
        /// </summary>
        public bool IsOpenCurrTest
        {
            get { return _isOpenCurrTest; }
            set { _isOpenCurrTest = value; }
        }
        /// <summary>
        /// Refresh resets it to 0 in every stage except Running.
        /// </summary>
        public int PerssPrtLockFixNum { get; set; }

        #region 堆垛机对接要求

        /// <summary>
        /// Each of these six flags is set back to false by Refresh whenever its own stage
        /// (LocInfoQuery, NoticePutTray, NoticePutTrayFinish, TriggerScanCode, WaitBedReady,
        /// NoticeWCSOutputTray) is not the current one.
        /// </summary>
        public bool LocInfoQuerySuccess { get; set; } = false;
        public bool NoticePutTraySuccess { get; set; } = false;
        public bool NoticePutTrayFinishSuccess { get; set; } = false;
        public bool TriggerScanCodeSuccess { get; set; } = false;
        public bool WaitBedReadySuccess { get; set; } = false;
        public bool OutputTraySuccess { get; set; } = false;
        #endregion

        private AutoCheck _autoCheck;
        /// <summary>
        /// 自检窗口
        /// </summary>
        public AutoCheck AutoCheckWnd { get { return _autoCheck; } set { _autoCheck = value; } }

        #region 急停
        /// <summary>
        /// 移动时针床急停
        /// </summary>
        public bool bStopLineNeedl;
        /// <summary>
        /// 移动时针床急停中
        /// </summary>
        public bool bStopLineNeedling;
        #endregion

        /// <summary>
        /// Backed by _lastStopLineTime, declared near the end of the class; Refresh resets it,
        /// bStopLineNeedl and bStopLineNeedling outside StopLineNeedle.
        /// </summary>
        public DateTime LastStopLineTime { get { return _lastStopLineTime; } set { _lastStopLineTime = value; } }

        /// <summary>
        /// Same type as NegaPressCaliWnd and FlowRateTestWnd, but a separate reference; Refresh
        /// does not touch any of the three.
        /// </summary>
        private NegaPressCali _oneKeyVacuumTestWnd;
        public NegaPressCali OneKeyVacuumTestWnd
        {
            get { return _oneKeyVacuumTestWnd; }
            set { _oneKeyVacuumTestWnd = value; }
        }
        /// <summary>
        /// 移动时针压力急停
        /// </summary>
        public bool bStopLineVacuum;
        /// <summary>
        /// 移动时针压力急停中
        /// </summary>
        public bool bStopLineVacuuming;

        /// <summary>
        /// PLC上线状态
        /// </summary>
        public bool PLCOnline { get; set; } = false;

        private string _strSfcTray = string.Empty;
        /// <summary>
        /// 传递给三方软件的托盘码与服务器上给的不一样，
        /// </summary>
        public string strSfcTray { get { return _strSfcTray; } set { _strSfcTray = value; } }
        #region 手动复测流程选择
        /// <summary>
        /// Three ways to pick what a manual retest uses; the first member, FixID, has value 0 and
        /// is the default.
        /// </summary>
        public enum ResendType { FixID, BarcodeAndStep, TestNameAndStep }

        #endregion

        #region 工序获取相关参数
        private Step _step;
        /// <summary>
        /// Refresh sets it to null on every call while running, so a step file loaded during a run
        /// does not survive the next call.
        /// </summary>
        public Step Step
        {
            get { return _step; }
            set { _step = value; }
        }
        private Dictionary<int, int> _dicStepRunTime = new Dictionary<int, int>();
        public Dictionary<int, int> DicStepRunTime
        {
            get { return _dicStepRunTime; }
            set { _dicStepRunTime = value; }
        }
        private Dictionary<string, int> _dicStepRunTimeN4 = new Dictionary<string, int>();
        /// <summary>
        /// String-keyed counterpart of DicStepRunTime; neither is cleared by Refresh.
        /// </summary>
        public Dictionary<string, int> DicStepRunTimeN4
        {
            get { return _dicStepRunTimeN4; }
            set { _dicStepRunTimeN4 = value; }
        }
        private Dictionary<ushort, List<StepDefine>> _dicStepList = new Dictionary<ushort, List<StepDefine>>();
        /// <summary>
        /// Keyed by a ushort device ID, like DicBarcode, but Refresh never clears this one.
        /// </summary>
        public Dictionary<ushort, List<StepDefine>> DicStepList
        {
            get { return _dicStepList; }
            set { _dicStepList = value; }
        }
        private DateTime _lastGetStepTime = DateTime.MinValue;
        /// <summary>
        /// Kept during GetStep, its DCR and SOC forms and PretestGetStep; Refresh resets it with
        /// BeginGetStepTime and GetStepFinished outside them.
        /// </summary>
        public DateTime LastGetStepTime
        {
            get { return _lastGetStepTime; }
            set { _lastGetStepTime = value; }
        }
        private DateTime _beginGetStepTime = DateTime.MinValue;
        public DateTime BeginGetStepTime
        {
            get { return _beginGetStepTime; }
            set { _beginGetStepTime = value; }
        }
        private bool _getStepFinished;
        public bool GetStepFinished
        {
            get { return _getStepFinished; }
            set { _getStepFinished = value; }
        }
        private Dictionary<int, string> _dictStepFile = new Dictionary<int, string>();
        /// <summary>
        /// Int-keyed step file names; Refresh leaves them in place.
        /// </summary>
        public Dictionary<int, string> DictStepFile
        {
            get { return _dictStepFile; }
            set { _dictStepFile = value; }
        }
        private string _stepFile = "";
        public string StepFile
        {
            get { return _stepFile; }
            set { _stepFile = value; }
        }
        private string _stepFilePath = "";
        public string StepFilePath
        {
            get { return _stepFilePath; }
            set { _stepFilePath = value; }
        }
        private string _verCheckFilePath = "";
        public string VerCheckFilePath
        {
            get { return _verCheckFilePath; }
            set { _verCheckFilePath = value; }
        }
        private int _trayStatus = 1;
        /// <summary>
        /// Starts at 1 rather than 0 and is not touched by Refresh.
        /// </summary>
        public int TrayStatus
        {
            get { return _trayStatus; }
            set { _trayStatus = value; }
        }
        #endregion

        private int stepAGTestType = 0;
        public int StepAGTestType
        {
            get { return stepAGTestType; }
            set { stepAGTestType = value; }
        }
        private DateTime _beginCheckCanStartTime = DateTime.MinValue;
        /// <summary>
        /// Kept only during the three check stages; reset together with LastCheckCanStartTime and
        /// CheckCanStartFinish outside them.
        /// </summary>
        public DateTime BeginCheckCanStartTime
        {
            get { return _beginCheckCanStartTime; }
            set { _beginCheckCanStartTime = value; }
        }
        private DateTime _lastCheckCanStartTime = DateTime.MinValue;
        public DateTime LastCheckCanStartTime
        {
            get { return _lastCheckCanStartTime; }
            set { _lastCheckCanStartTime = value; }
        }

        private bool _checkCanStartFinish = false;
        public bool CheckCanStartFinish
        {
            get { return _checkCanStartFinish; }
            set { _checkCanStartFinish = value; }
        }
        /// <summary>
        /// Reset to false by Refresh whenever no export stage is current.
        /// </summary>
        public bool Exported { get { return _exported; } set { _exported = value; } }
        private bool _exported = false;

        /// <summary>
        /// 上传dev失败计数，连续N次失败时，报警
        /// </summary>
        private int _ExportErrNum = 0;
        /// <summary>
        /// Set back to 0 outside the export stages, so consecutive failures are counted only within
        /// one export visit.
        /// </summary>
        public int ExportErrNum { get { return _ExportErrNum; } set { _ExportErrNum = value; } }

        private DateTime _lastExportTime = DateTime.MinValue;//最后导出时间
        public DateTime LastExportTime
        {
            get { return _lastExportTime; }
            set { _lastExportTime = value; }
        }
        private DateTime _beginExportTime = DateTime.MinValue;
        public DateTime BeginExportTime
        {
            get { return _beginExportTime; }
            set { _beginExportTime = value; }
        }
        private DateTime _StartExportingTime = DateTime.MinValue;
        /// <summary>
        /// 开始数据导出时间
        /// </summary>
        public DateTime StartExportingTime
        {
            get { return _StartExportingTime; }
            set { _StartExportingTime = value; }
        }
        private List<int> _listUploadChl = new List<int>();//已上传数据的通道没有超过超时，通道完成，退出进度，设置为失败值或者正常退出
        /// <summary>
        /// Cleared outside the export stages, so each export visit starts with no channels marked
        /// as uploaded.
        /// </summary>
        public List<int> ListUploadChl//已上传数据的通道没有超过超时
        {
            get { return _listUploadChl; }
            set { _listUploadChl = value; }
        }

        private Dictionary<int, uint> _dicTestID = new Dictionary<int, uint>();
        /// <summary>
        /// 测试ID,开始进度收到时赋值,用于导出和抛NDC
        /// </summary>
        public Dictionary<int, uint> DicTestID
        {
            // Kept through Export and GetResult, cleared in every other stage.
            get { return _dicTestID; }
            set { _dicTestID = value; }
        }



        private Dictionary<int, string> _dicMainNdcPath = new Dictionary<int, string>();
        /// <summary>
        /// Cleared outside the export stages; DicAnalyMainNdcPath below is never cleared by
        /// Refresh.
        /// </summary>
        public Dictionary<int, string> DicMainNdcPath
        {
            get { return _dicMainNdcPath; }
            set { _dicMainNdcPath = value; }
        }
        private Dictionary<int, string> _dicAnalyMainNdcPath = new Dictionary<int, string>();
        public Dictionary<int, string> DicAnalyMainNdcPath
        {
            get { return _dicAnalyMainNdcPath; }
            set { _dicAnalyMainNdcPath = value; }
        }

        /// <summary>
        /// Main.ndc文件(通道_测试数据文件路径)写MES
        /// </summary>
        private List<Dictionary<int, string>> _listdicMainNdcPath = new List<Dictionary<int, string>>();
        /// <summary>
        /// A list of channel-to-path maps; Refresh never clears it.
        /// </summary>
        public List<Dictionary<int, string>> ListdicMainNdcPath
        {
            get { return _listdicMainNdcPath; }
            set { _listdicMainNdcPath = value; }
        }

        /// <summary>
        /// 存储当前的流程的总步数信息
        /// int 流程步数 ，StepType.type 步骤类型，如（mCCCV） int ==1，表示mCCCV 主步骤，0：表示grop 步骤
        /// </summary>
        private List<Tuple<int, StepType.type, int>> _listStepInfo = new List<Tuple<int, StepType.type, int>>();
        public List<Tuple<int, StepType.type, int>> ListStepInfo
        {
            get { return _listStepInfo; }
            set { _listStepInfo = value; }
        }

        private List<ScheduleTable> _listScheduleData = new List<ScheduleTable>();

        public List<ScheduleTable> ListScheduleData
        {
            // Expression-bodied getter; behaves like the other getters here.
            get => _listScheduleData;
            set { _listScheduleData = value; }
        }

        private Dictionary<int, CellNameTable> _dicCellName = new Dictionary<int, CellNameTable>();

        public Dictionary<int, CellNameTable> DicCellName
        {
            get { return _dicCellName; }
            set { _dicCellName = value; }
        }

        /// <summary>
        /// 上传时写入的压力参数实例，存储工站预压值等
        /// </summary>
        private JudgePressParam _judgePressParam = new JudgePressParam();
        /// <summary>
        /// Created with the fixture and never reset by Refresh.
        /// </summary>
        public JudgePressParam JudgePressParamm
        {
            get { return _judgePressParam; }
            set { _judgePressParam = value; }
        }

        /// <summary>
        /// 请求治具排数数据（治具给MES发送请求）
        /// </summary>
        private LocationRequestInfo _locatInfo = new LocationRequestInfo();
        /// <summary>
        /// Created with the fixture; only the setter replaces it.
        /// </summary>
        public LocationRequestInfo LocatInfo { get { return _locatInfo; } set { _locatInfo = value; } }

        /// <summary>
        /// 导出异常计数
        /// </summary>
        private int _exportErrCnt = 0;
        /// <summary>
        /// A different counter from ExportErrNum: this one is not reset by Refresh.
        /// </summary>
        public int ExportErrCnt { get { return _exportErrCnt; } set { _exportErrCnt = value; } }
        /// <summary>
        /// 上传进行态
        /// </summary>
        private bool _exporting = false;
        /// <summary>
        /// Refresh does not reset it, so a true value left by an interrupted export stays true into
        /// later stages.
        /// </summary>
        public bool Exporting { get { return _exporting; } set { _exporting = value; } }
        /// <summary>
        /// 最后刷新时间
        /// </summary>
        private DateTime _lastFlushTime = DateTime.MinValue;
        /// <summary>
        /// Reset to MinValue outside the export stages.
        /// </summary>
        public DateTime LastFlushTime
        {
            get { return _lastFlushTime; }
            set { _lastFlushTime = value; }
        }
        /// <summary>
        /// 查询工序名称
        /// </summary>
        public string QueryFormationName { get { return _QueryFormationName; } set { _QueryFormationName = value; } }
        /// <summary>
        /// Starts as an empty string, while _FlowName below starts as null.
        /// </summary>
        private string _QueryFormationName = "";
        /// <summary>
        /// 需要导出数据个数
        /// </summary>
        public string ExportDataNum { get { return _ExportDataNum; } set { _ExportDataNum = value; } }
        /// <summary>
        /// Stored as a string even though it holds a number.
        /// </summary>
        private string _ExportDataNum = "";
        /// <summary>
        /// 工艺流程名称
        /// </summary>
        public string FlowName { get { return _FlowName; } set { _FlowName = value; } }
        private string _FlowName;

        /// <summary>
        /// 本地导出数据与服务器下发数据，同一个流程名称不一致，直接上报异常，从而停止工站工作
        /// 保存第一次快速防呆判断（导出数据时间）
        /// </summary>
        private DateTime _firstCheckTime = DateTime.MinValue;
        /// <summary>
        /// Refresh does not reset it, so the first check time stays until other code clears it.
        /// </summary>
        public DateTime FirstCheckTime
        {
            get { return _firstCheckTime; }
            set { _firstCheckTime = value; }
        }

        /// <summary>
        /// 解析抛出开始时间
        /// </summary>
        private DateTime _beginAnalyticThrowTime = DateTime.MinValue;
        /// <summary>
        /// Refresh resets this, StartAnalyticThrowTime, LastAnalyticThrowTime,
        /// GetAnalyticThrowFinished and AnalyErrNum together whenever AnalyticThrow is not current.
        /// </summary>
        public DateTime BeginAnalyticThrowTime
        {
            get { return _beginAnalyticThrowTime; }
            set { _beginAnalyticThrowTime = value; }
        }

        /// <summary>
        /// 解析抛出启动时间
        /// </summary>
        private DateTime _startAnalyticThrowTime = DateTime.MinValue;
        public DateTime StartAnalyticThrowTime
        {
            get { return _startAnalyticThrowTime; }
            set { _startAnalyticThrowTime = value; }
        }

        /// <summary>
        /// 解析抛出发送时间
        /// </summary>
        private DateTime _lastAnalyticThrowTime = DateTime.MinValue;
        public DateTime LastAnalyticThrowTime
        {
            get { return _lastAnalyticThrowTime; }
            set { _lastAnalyticThrowTime = value; }
        }


        /// <summary>
        /// The setter allows null, but Refresh puts back an empty dictionary on every call.
        /// </summary>
        public Dictionary<int, string> dicChlAndMesAnalyticThrowParameter { get; set; } = new Dictionary<int, string>();

        private string _AnalyticThrowFlowType = "";

        /// <summary>
        /// 解析的流程类型
        /// </summary>
        public string AnalyticThrowFlowType { get { return _AnalyticThrowFlowType; } set { _AnalyticThrowFlowType = value; } }

        /// <summary>
        /// 解析抛出中
        /// </summary>
        private bool _throwing = false;
        /// <summary>
        /// Not reset by Refresh, unlike GetAnalyticThrowFinished.
        /// </summary>
        public bool Throwing
        {
            get { return _throwing; }
            set { _throwing = value; }
        }
        /// <summary>
        /// 解析抛出完成
        /// </summary>
        private bool _getAnalyticThrowFinished = false;
        public bool GetAnalyticThrowFinished
        {
            get { return _getAnalyticThrowFinished; }
            set { _getAnalyticThrowFinished = value; }
        }

        /// <summary>
        /// 解析抛出异常计数
        /// </summary>
        private int _AnalyErrNum = 0;
        /// <summary>
        /// Set back to 0 outside AnalyticThrow.
        /// </summary>
        public int AnalyErrNum { get { return _AnalyErrNum; } set { _AnalyErrNum = value; } }

        private bool _getResultFinished = false;
        /// <summary>
        /// Reset to false outside GetResult.
        /// </summary>
        public bool GetResultFinished
        {
            get { return _getResultFinished; }
            set { _getResultFinished = value; }
        }
        private DateTime _lastGetResultTime = DateTime.MinValue;//最后从nas获取结果时间
        public DateTime LastGetResultTime
        {
            get { return _lastGetResultTime; }
            set { _lastGetResultTime = value; }
        }
        private DateTime _beginGetResultTime = DateTime.MinValue;//开始获取结果时间
        public DateTime BeginGetResultTime
        {
            get { return _beginGetResultTime; }
            set { _beginGetResultTime = value; }
        }
        private int[] _result = null;
        /// <summary>
        /// Null by default; kept through GetResult and SendResult and set to null by Refresh in any
        /// other stage.
        /// </summary>
        public int[] Result
        {
            get { return _result; }
            set { _result = value; }
        }
        //记录多次解析的时候新2层plc只有一层会收到指令的问题。第free后置null
        private int[] _stepTestResult = null;
        public int[] StepTestResult
        {
            get { return _stepTestResult; }
            set { _stepTestResult = value; }
        }
        private List<FormationResult> _listTestResult = new List<FormationResult>();
        /// <summary>
        /// 记当前通道的解析结果数据，以便后续进行判BIS结果
        /// </summary>
        public List<FormationResult> ListTestResult
        {
            // Refresh does not clear this list.
            get { return _listTestResult; }
            set { _listTestResult = value; }
        }

        /// <summary>
        /// all ng  -1  重复条码也是 all NG
        /// </summary>
        private bool _sendAllNGFlag = false;
        /// <summary>
        /// Not reset by Refresh.
        /// </summary>
        public bool SendAllNGFlag
        {
            get { return _sendAllNGFlag; }
            set { _sendAllNGFlag = value; }
        }
        private Dictionary<string, string> _dictTestResultContrast = new Dictionary<string, string>();

        /// <summary>
        /// BIS测试结果项和ndc结果项的对比
        /// </summary>
        public Dictionary<string, string> dictBisTestResultContrast
        {
            // Replaced with a new dictionary by Refresh whenever GetResult is not current.
            get { return _dictTestResultContrast; }
            set { _dictTestResultContrast = value; }
        }
        private int getBisTestResultCount = 0;
        /// <summary>
        /// Reset to 0 outside GetResult.
        /// </summary>
        public int GetBisTestResultCount
        {
            get { return getBisTestResultCount; }
            set { getBisTestResultCount = value; }
        }

        public enum BisTimeInterval
        {
            Bis60s,
            Bis15s
        }
        /// <summary>
        /// Defaults to Bis15s, the second member, not the enum's zero value Bis60s.
        /// </summary>
        private BisTimeInterval bisTime = BisTimeInterval.Bis15s;
        public BisTimeInterval BisTime
        {
            get { return bisTime; }
            set { bisTime = value; }
        }
        private bool _sendResultFinished = false;
        /// <summary>
        /// Reset to false outside SendResult.
        /// </summary>
        public bool SendResultFinished
        {
            get { return _sendResultFinished; }
            set { _sendResultFinished = value; }
        }
        private DateTime _lastSendResultTime = DateTime.MinValue;//最后发送结果时间
        public DateTime LastSendResultTime
        {
            get { return _lastSendResultTime; }
            set { _lastSendResultTime = value; }
        }
        private bool _NoResultOfAllNG = false;
        public bool NoResultOfAllNG
        {
            get { return _NoResultOfAllNG; }
            set { _NoResultOfAllNG = value; }
        }

        #region 上传bin下来处理
        /// <summary>
        /// Starts at construction time and is not touched by Refresh.
        /// </summary>
        private DateTime _beginUpgreadTime = DateTime.Now;//检测更新文件开始时间
        public DateTime BeginUpgradeTime
        {
            get { return _beginUpgreadTime; }
            set { _beginUpgreadTime = value; }
        }
        private DateTime _lastRecUpgradeTime = DateTime.Now;//最后接收升级时间
        public DateTime LastRecUpgradeTime
        {
            get { return _lastRecUpgradeTime; }
            set { _lastRecUpgradeTime = value; }
        }
        /// <summary>
        /// Typed as object and null until assigned.
        /// </summary>
        public object UpgradeWnd = null;
        /// <summary>
        /// Used as Free's begin time: RefreshBeginTime stamps it while Free and Refresh resets it
        /// outside Free.
        /// </summary>
        private DateTime _beginWaitDplPutTray = DateTime.MinValue;
        private DateTime _beginWaitDplPutTrayFinish = DateTime.MinValue;//开始等待托盘放好,WMS通知到工站起始开启前
        /// <summary>
        /// 等待托盘入轨完成
        /// </summary>
        public DateTime BeginWaitDplPutTray { get { return _beginWaitDplPutTray; } set { _beginWaitDplPutTray = value; } }

        private DateTime _lastQueryDplPutTrayFinish = DateTime.MinValue;//最后轮询查询放盘完成时间
        /// <summary>
        /// 查询托盘是否入轨完成
        /// </summary>
        public DateTime BeginWaitDplPutTrayFinish { get { return _beginWaitDplPutTrayFinish; } set { _beginWaitDplPutTrayFinish = value; } }
        /// <summary>
        /// Expression-bodied accessors; reset by Refresh outside WaitPutTrayFinish.
        /// </summary>
        public DateTime LastQueryDplPutTrayFinish { get => _lastQueryDplPutTrayFinish; set => _lastQueryDplPutTrayFinish = value; }

        private bool _putTrayFinish = false;
        /// <summary>
        /// Kept in Free and WaitPutTrayFinish and reset in every other stage.
        /// </summary>
        public bool PutTryFinish { get { return _putTrayFinish; } set { _putTrayFinish = value; } }

        /// <summary>
        /// 流程运行结束，已提示拷盘，旋转塔中立即移除托盘，托盘区治具实现了入轨控制效果。治具将下发定位数据。
        /// 工站如果明确到位取放位置，有效。入轨效率提升。
        /// </summary>
        private DateTime _beginSendBedPutTrayFinish = DateTime.MinValue;
        private DateTime _lastSendBedPutTrayFinish = DateTime.MinValue;
        /// <summary>
        /// Reset by Refresh outside SendBedPutTrayFinish.
        /// </summary>
        public DateTime BeginSendBedPutTrayFinish { get { return _beginSendBedPutTrayFinish; } set { _beginSendBedPutTrayFinish = value; } }
        public DateTime LastSendBedPutTrayFinish { get { return _lastSendBedPutTrayFinish; } set { _lastSendBedPutTrayFinish = value; } }

        /// <summary>
        /// 流程运行结束，拷盘完成，向DPL发送CstInAgv，告诉DPL取走托盘，此时，托盘条码仍在上层治具
        /// </summary>
        private DateTime _beginSendDplGetTrayFinish = DateTime.MinValue;
        private DateTime _lastSendDplGetTrayFinish = DateTime.MinValue;
        private bool _getTraySuccess = false;
        public DateTime BeginSendDplGetTrayFinish { get { return _beginSendDplGetTrayFinish; } set { _beginSendDplGetTrayFinish = value; } }
        public DateTime LastSendDplGetTrayFinish { get { return _lastSendDplGetTrayFinish; } set { _lastSendDplGetTrayFinish = value; } }
        /// <summary>
        /// Reset to false outside SendDplGetTray.
        /// </summary>
        public bool GetTraySuccess { get { return _getTraySuccess; } set { _getTraySuccess = value; } }
        #endregion

        #region 校容相关参数《有需求才公开，该参数属于底层参数信息。》
        private DateTime _lastPreCaliTime = DateTime.MinValue;
        /// <summary>
        /// Kept only during WaitCali; reset with BeginPreCaliTime outside it.
        /// </summary>
        public DateTime LastPreCaliTime
        {
            get { return _lastPreCaliTime; }
            set { _lastPreCaliTime = value; }
        }

        private DateTime _beginPreCaliTime = DateTime.MinValue;
        public DateTime BeginPreCaliTime
        {
            get { return _beginPreCaliTime; }
            set { _beginPreCaliTime = value; }
        }
        private DateTime _lastPrintCaliErrTime = DateTime.MinValue;
        /// <summary>
        /// Reset with the other Caliing fields outside Caliing.
        /// </summary>
        public DateTime LastPrintCaliErrTime
        {
            get { return _lastPrintCaliErrTime; }
            set { _lastPrintCaliErrTime = value; }
        }

        private List<int> _listCaliChls = new List<int>();
        /// <summary>
        /// 就绪中可以校容的通道
        /// </summary>
        public List<int> ListCaliChls
        {
            // Cleared whenever Caliing is not the current stage.
            get { return _listCaliChls; }
            set { _listCaliChls = value; }
        }
        private DateTime _lastCaliingime = DateTime.MinValue;//校容开始时间
        public DateTime LastCaliingTime
        {
            get { return _lastCaliingime; }
            set { _lastCaliingime = value; }
        }
        private DateTime _beginCaliingTime = DateTime.MinValue;
        /// <summary>
        /// RefreshBeginTime stamps this field for both Caliing and CaliAnalyticThrow.
        /// </summary>
        public DateTime BeginCaliingTime
        {
            get { return _beginCaliingTime; }
            set { _beginCaliingTime = value; }
        }

        /// <summary>
        /// 解析抛出开始时间
        /// </summary>
        public DateTime LastCaliAnalyticThrowTime { get; set; } = DateTime.MinValue;

        /// <summary>
        /// 解析抛出启动时间
        /// </summary>
        public DateTime BeginCaliAnalyticThrowime { get; set; } = DateTime.MinValue;



        /// <summary>
        /// 校容中
        /// </summary>
        private bool _caliRunning = false;
        /// <summary>
        /// Reset to false outside Caliing.
        /// </summary>
        public bool CaliRunning
        {
            get { return _caliRunning; }
            set { _caliRunning = value; }
        }
        /// <summary>
        /// 校容导出文件路径【有插入功能】 目的：让三方功能触发数据解析
        /// </summary>
        private string _caliExportFilePath = ""; // /校容导出文件路径
        /// <summary>
        /// Starts empty and is not reset by Refresh.
        /// </summary>
        public string CaliExportFilePath
        {
            get { return _caliExportFilePath; }
            set { _caliExportFilePath = value; }
        }

        /// <summary>
        /// 校容文件个数
        /// </summary>
        public int CaliChlCount { get; set; }


        /// <summary>
        /// 判断左右分bin与否 和是否已经校容完成
        /// </summary>
        public bool bLeftCali { get; set; } = false;
        /// <summary>
        /// These three flags and bLeftCali are cleared on every Refresh while WaitStart.
        /// </summary>
        public bool bRightCali { get; set; } = false;
        public bool bLeftCaliFinish { get; set; } = false;
        public bool bRightCaliFinish { get; set; } = false;

        /// <summary>
        /// 自动校容开始时间
        /// </summary>
        public DateTime BeginCaliingAuto { get { return _beginCaliingAuto; } set { _beginCaliingAuto = value; } }
        /// <summary>
        /// Not touched by Refresh.
        /// </summary>
        private DateTime _beginCaliingAuto = DateTime.MinValue;
        /// <summary>
        /// 自动校容时，校容文件解析完成位
        /// </summary>
        public bool GetCaliAnalyticThrowFinished { get; set; } = false;

        private DateTime _lastCaliedTime = DateTime.MinValue;
        /// <summary>
        /// 最后校容完成上传时间
        /// </summary>
        public DateTime LastCaliedTime { get { return _lastCaliedTime; } set { _lastCaliedTime = value; } }

        #endregion
        private bool _sendOutputTraySuccess = false;
        /// <summary>
        /// Reset to false outside CaliFinish, together with LastCaliedTime.
        /// </summary>
        public bool SendOutputTraySuccess { get { return _sendOutputTraySuccess; } set { _sendOutputTraySuccess = value; } }

        #region 泄露管理
        private DateTime _lastBlockUpTime = DateTime.MinValue;
        /// <summary>
        /// 最后堵塞发送时间,每60秒轮询一次获取检漏结果
        /// </summary>
        public DateTime LastBlockUpTime
        {
            // Reset with BeginBlockUpTime outside BlockUp.
            get { return _lastBlockUpTime; }
            set { _lastBlockUpTime = value; }
        }

        private DateTime _beginBlockUpTime = DateTime.MinValue;
        public DateTime BeginBlockUpTime
        {
            get { return _beginBlockUpTime; }
            set { _beginBlockUpTime = value; }
        }
        private DateTime _lastLeakRateTime = DateTime.MinValue;
        /// <summary>
        /// 最后泄露检测发送时间,每60秒轮询一次获取检漏结果
        /// </summary>
        public DateTime LastLeakRateTime
        {
            // Reset with BeginLeakRateTime outside LeakRate.
            get { return _lastLeakRateTime; }
            set { _lastLeakRateTime = value; }
        }
        private DateTime _beginLeakRateTime = DateTime.MinValue;
        public DateTime BeginLeakRateTime
        {
            get { return _beginLeakRateTime; }
            set { _beginLeakRateTime = value; }
        }



        private Interface.LeakRate.BlockUp _blockUp;
        /// <summary>
        /// Refresh stops this window and resets its stage and error code whenever BlockUp is not
        /// current, on every call, as long as it is not null.
        /// </summary>
        public Interface.LeakRate.BlockUp BlockUpWnd
        {
            set { _blockUp = value; }
            get { return _blockUp; }
        }
        private Interface.LeakRate.LeakRate _leakRateWnd;
        /// <summary>
        /// Handled by Refresh like BlockUpWnd, but for the LeakRate stage.
        /// </summary>
        public Interface.LeakRate.LeakRate LeakRateWnd
        {
            set { _leakRateWnd = value; }
            get { return _leakRateWnd; }
        }
        #endregion

        #region 负压管理
        private DateTime _lastWaitNegaPressCali = DateTime.MinValue;
        //等待负压检测窗口发送时间
        public DateTime LastWaitNegaPressCaliTime
        {
            // Reset outside WaitNegaPressCali.
            get { return _lastWaitNegaPressCali; }
            set { _lastWaitNegaPressCali = value; }
        }

        private DateTime _beginWaitNegaPressCali = DateTime.MinValue;
        //等待负压检测窗口开始时间
        public DateTime BeginWaitNegaPressCaliTime
        {
            get { return _beginWaitNegaPressCali; }
            set { _beginWaitNegaPressCali = value; }
        }

                private DateTime _lastNegaPressCali = DateTime.MinValue;
        /// <summary>
        /// 最后负压检测时间,每10秒轮询一次获取检漏结果
        /// </summary>
        public DateTime LastNegaPressCaliTime
        {
            // Reset with BeginNegaPressCaliTime outside NegaPressCali.
            get { return _lastNegaPressCali; }
            set { _lastNegaPressCali = value; }
        }

        private DateTime _beginNegaPressCali = DateTime.MinValue;
        public DateTime BeginNegaPressCaliTime
        {
            get { return _beginNegaPressCali; }
            set { _beginNegaPressCali = value; }
        }
        
        private NegaPressCali _negaPressCaliWnd;
        /// <summary>
        /// Unlike the leak and block windows, Refresh does not stop or reset this window when the
        /// stage changes.
        /// </summary>
        public NegaPressCali NegaPressCaliWnd
        {
            set { _negaPressCaliWnd = value; }
            get { return _negaPressCaliWnd; }
        }

        private NegativePressCali.SuctionNozzle _suctionNozzleWnd;
        /// <summary>
        /// Not touched by Refresh.
        /// </summary>
        public NegativePressCali.SuctionNozzle SuctionNozzleWnd
        {
            set { _suctionNozzleWnd = value; }
            get { return _suctionNozzleWnd; }
        }

        #endregion
        #region 流量计检查

        private NegaPressCali _FlowRateTestWnd;
        public NegaPressCali FlowRateTestWnd
        {
            set { _FlowRateTestWnd = value; }
            get { return _FlowRateTestWnd; }
        }
        private DateTime _lastFlowRateTime = DateTime.MinValue;
        //流量计检查 使能发送时间
        public DateTime LastFlowRateTime
        {
            // Reset to MinValue outside FlowRateRunning.
            get { return _lastFlowRateTime; }
            set { _lastFlowRateTime = value; }
        }
        private DateTime _lastFlowRateAnalyticThrowTime = DateTime.MinValue;
        /// <summary>
        /// Reset to MinValue outside FlowRateAnalyticThrow.
        /// </summary>
        public DateTime LastFlowRateAnalyticThrowTime { get { return _lastFlowRateAnalyticThrowTime; } set { _lastFlowRateAnalyticThrowTime = value; } }
        #endregion
        /// <summary>
        /// Undefined is the default; RepetBarcode is the only check named here.
        /// </summary>
        public enum PreventType
        {
            Undefined,
            RepetBarcode,//检查重复条码与当前使用条码
        }

        /// <summary>
        /// Values run from Undefined 0 to callCompleteOvertime 7, then the four N2 failure types
        /// from 8 to 11.
        /// </summary>
        public enum MesAbnormalType
        {
            Undefined,
            GetBarcodeOvertime,
            GetStepOvertime,
            GetChannelStatusOvertime,
            GetStartFalse,
            UpDataToMes,
            GetResultOvertime,
            callCompleteOvertime,
            // the MiniCell window's N2 MES failures (each written as its own floor state, MiniCell.N2BedMenu), numbered in its order
            MesStratExNegative,
            MesSendAbnormalTest,
            MesSendAgingData,
            MesStartException,
        }
        /// <summary>
        /// Covers the first eight types; the four N2 types have no case and give an empty string.
        /// </summary>
        public static string MesAbnormalTypeToText(MesAbnormalType t)
        {
            string ret = string.Empty;
            switch (t)
            {
                case MesAbnormalType.Undefined:
                    ret = Resource.Resource.MesAbnormalTipUndefined;
                    break;
                case MesAbnormalType.GetBarcodeOvertime:
                    ret = Resource.Resource.MesAbnormalTipGetBarcodeOvertime;
                    break;
                case MesAbnormalType.GetStepOvertime:
                    ret = Resource.Resource.MesAbnormalTipGetStepOvertime;
                    break;
                case MesAbnormalType.GetChannelStatusOvertime:
                    ret = Resource.Resource.MesAbnormalTipGetChannelStatusOvertime;
                    break;
                case MesAbnormalType.GetStartFalse:
                    ret = Resource.Resource.MesAbnormalTipGetStartFalse;
                    break;
                case MesAbnormalType.UpDataToMes:
                    ret = Resource.Resource.MesAbnormalTipUpDataToMes;
                    break;
                case MesAbnormalType.GetResultOvertime:
                    ret = Resource.Resource.MesAbnormalTipGetResultOvertime;
                    break;
                case MesAbnormalType.callCompleteOvertime:
                    ret = Resource.Resource.MesAbnormalTipcallCompleteOvertime;
                    break;
            }
            return ret;
        }

        private MesAbnormalType _mesAbnormalState = MesAbnormalType.Undefined;
        /// <summary>
        /// Defaults to Undefined and is not reset by Refresh.
        /// </summary>
        public MesAbnormalType MesAbnormalState { get { return _mesAbnormalState; } set { _mesAbnormalState = value; } }
        /// <summary>
        /// 获取MES条码异常计数
        /// </summary>
        private int _getMesBarcodeAbnormalCount = 0;
        /// <summary>
        /// Each MES call has a count and an OK flag pair like this one; none of the pairs below is
        /// reset by Refresh.
        /// </summary>
        public int GetMesBarcodeAbnormalCount { get { return _getMesBarcodeAbnormalCount; } set { _getMesBarcodeAbnormalCount = value; } }
        private bool _getMesBarcodeAbnormalIsOK = false;
        public bool GetMesBarcodeAbnormalIsOK { get { return _getMesBarcodeAbnormalIsOK; } set { _getMesBarcodeAbnormalIsOK = value; } }

        public int GetMesStepAbnormalCount { get; set; } = 0;
        public bool GetMesStepAbnormalIsOK { get; set; } = false;

        public int GetMesChannelStatusAbnormalCount { get; set; } = 0;
        public bool GetMesChannelStatusIsOK { get; set; } = false;

        public int GetMesStartFalseAbnormalCount { get; set; } = 0;
        public bool GetMesStartFalseIsOK { get; set; } = false;

        public int MESUpDataAbnormalCount { get; set; } = 0;
        public bool MESUpDataIsOK { get; set; } = false;

        public int GetMesResultAbnormalCount { get; set; } = 0;
        public bool GetMesResultIsOK { get; set; } = false;

        public int CallMesTestCompleteAbnormalCount { get; set; } = 0;
        public bool CallMesTestCompleteIsOK { get; set; } = false;

        /// <summary>
        /// 等待发送送进度完成通知
        /// </summary>
        private DateTime _beginNoticeOutputTray = DateTime.MinValue;
        public DateTime BeginNoticeOutputTray
        {
            get { return _beginNoticeOutputTray; }
            set { _beginNoticeOutputTray = value; }
        }
        private DateTime _lastNoticeOutputTray = DateTime.MinValue;
        /// <summary>
        /// Reset with BeginNoticeOutputTray and SendTraySuccess outside NoticeOutputTray.
        /// </summary>
        public DateTime LastNoticeOutputTray
        {
            get { return _lastNoticeOutputTray; }
            set { _lastNoticeOutputTray = value; }
        }
        private bool _sendAbnormalOutput = false;
        /// <summary>
        /// Cleared on every Refresh while Free.
        /// </summary>
        public bool SendAbnormalOutput { get { return _sendAbnormalOutput; } set { _sendAbnormalOutput = value; } }
        private bool _sendTraySuccess = false;
        public bool SendTraySuccess { get { return _sendTraySuccess; } set { _sendTraySuccess = value; } }


        /// <summary>
        /// 发送申请解除压力
        /// </summary>
        private DateTime _beginApplyDisconnPress = DateTime.MinValue;
        public DateTime BeginApplyDisconnPress
        {
            get { return _beginApplyDisconnPress; }
            set { _beginApplyDisconnPress = value; }
        }
        private DateTime _lastApplyDisconnPress = DateTime.MinValue;
        public DateTime LastApplyDisconnPress
        {
            get { return _lastApplyDisconnPress; }
            set { _lastApplyDisconnPress = value; }
        }

        private bool _sendApplyDiscPressSuccess = false;
        /// <summary>
        /// Reset to false outside ApplyDisconnPress.
        /// </summary>
        public bool SendApplyDiscPressSuccess { get { return _sendApplyDiscPressSuccess; } set { _sendApplyDiscPressSuccess = value; } }

        /// <summary>
        /// 发送完成工序
        /// </summary>
        private DateTime _beginCompleteProcess = DateTime.MinValue;
        public DateTime BeginCompleteProcess
        {
            get { return _beginCompleteProcess; }
            set { _beginCompleteProcess = value; }
        }
        private DateTime _lastCompleteProcess = DateTime.MinValue;
        public DateTime LastCompleteProcess
        {
            get { return _lastCompleteProcess; }
            set { _lastCompleteProcess = value; }
        }

        private bool _sendCompleteProcSuccess = false;
        /// <summary>
        /// Reset to false outside CompleteProcess.
        /// </summary>
        public bool SendCompleteProcSuccess { get { return _sendCompleteProcSuccess; } set { _sendCompleteProcSuccess = value; } }

        /// <summary>
        /// 发送校验工序
        /// </summary>
        private DateTime _beginVerifyProcess = DateTime.MinValue;
        public DateTime BeginVerifyProcess
        {
            get { return _beginVerifyProcess; }
            set { _beginVerifyProcess = value; }
        }
        private DateTime _lastVerifyProcess = DateTime.MinValue;
        public DateTime LastVerifyProcess
        {
            get { return _lastVerifyProcess; }
            set { _lastVerifyProcess = value; }
        }

        private bool _verifyProcessSuccess = false;
        /// <summary>
        /// Reset to false outside VerifyProcess.
        /// </summary>
        public bool VerifyProcessFinish { get { return _verifyProcessSuccess; } set { _verifyProcessSuccess = value; } }

        /// <summary>
        /// 发送闭合压力
        /// </summary>
        public bool FirstWaitCloseDelay;
        private DateTime _beginWaitPressClose = DateTime.MinValue;
        public DateTime BeginWaitPressCloseTime
        {
            get { return _beginWaitPressClose; }
            set { _beginWaitPressClose = value; }
        }
        private DateTime _lastSendPressClose = DateTime.MinValue;
        public DateTime LastSendPressCloseTime
        {
            get { return _lastSendPressClose; }
            set { _lastSendPressClose = value; }
        }
        private DateTime _beginWaitCloseDelay = DateTime.MinValue;
        /// <summary>
        /// Reset with the other WaitPressClose fields outside that stage.
        /// </summary>
        public DateTime BeginWaitCloseDelay
        {
            get { return _beginWaitCloseDelay; }
            set { _beginWaitCloseDelay = value; }
        }
        private bool _waitCloseSuccess = false;
        public bool WaitCloseSuccess { get { return _waitCloseSuccess; } set { _waitCloseSuccess = value; } }

        /// <summary>
        /// 放盘时间
        /// </summary>
        private DateTime _inputTrayTime = DateTime.MinValue;
        /// <summary>
        /// Not reset by Refresh.
        /// </summary>
        public DateTime InputTrayTime
        {
            get { return _inputTrayTime; }
            set { _inputTrayTime = value; }
        }

        /// <summary>
        /// 发送等待压力释放
        /// </summary>
        private DateTime _beginWaitPressDescTime = DateTime.MinValue;
        public DateTime BeginWaitPressDescTime
        {
            get { return _beginWaitPressDescTime; }
            set { _beginWaitPressDescTime = value; }
        }
        private DateTime _lastWaitPressDescTime = DateTime.MinValue;
        public DateTime LastWaitPressDescTime
        {
            get { return _lastWaitPressDescTime; }
            set { _lastWaitPressDescTime = value; }
        }
        private bool _waitPressDescSuccess = false;
        /// <summary>
        /// Reset to false outside WaitPressDesc.
        /// </summary>
        public bool WaitPressDescSuccess { get { return _waitPressDescSuccess; } set { _waitPressDescSuccess = value; } }

        /// <summary>
        /// DCR测试
        /// 测试步骤中的Dcir参数，用于测试中
        /// 1，stepNo  step结束时保存电压，电流，RT值绘制DCR曲线
        /// 2，serial  序号.测试完成清除，每次测试获取的数量不同。
        /// 3，每测试一次，测试5个值
        /// 4，资源清除，多线程防止程序卡死
        /// </summary>
        private List<DcrParam> _listDcirParams = new List<DcrParam>();
        /// <summary>
        /// Refresh does not clear this list.
        /// </summary>
        public List<DcrParam> ListDcirParams
        {
            get { return _listDcirParams; }
            set { _listDcirParams = value; }
        }
        /// <summary>
        /// 储位状态
        /// 0可用，1锁定，2不可用
        /// </summary>
        private eLockStatus _StoragelockStatus;
        /// <summary>
        /// No initializer, so it starts at the enum's default value.
        /// </summary>
        public eLockStatus StorageLockStatus { get { return _StoragelockStatus; } set { _StoragelockStatus = value; } }
        public string StorageLockReason { get; set; }

        private DateTime _trayBeginTime = DateTime.MinValue;
        /// <summary>
        /// 托盘进入设备为自增量时间
        /// </summary>
        public DateTime TrayBeginTime { get { return _trayBeginTime; } set { _trayBeginTime = value; } }

        private DateTime _beginWaitLocCtlTime = DateTime.MinValue;
        /// <summary>
        /// Reset with LastWaitLocCtlTime and WaitLocCtlSuccess outside WaitLocationControl.
        /// </summary>
        public DateTime BeginWaitLocCtlTime
        {
            get { return _beginWaitLocCtlTime; }
            set { _beginWaitLocCtlTime = value; }
        }
        private DateTime _lastWaitLocCtlTime = DateTime.MinValue;
        public DateTime LastWaitLocCtlTime
        {
            get { return _lastWaitLocCtlTime; }
            set { _lastWaitLocCtlTime = value; }
        }


        /// <summary>
        /// Both reset outside ClosedPress; RefreshBeginTime stamps the begin time when ClosedPress
        /// is current.
        /// </summary>
        public DateTime BeginClosedPressTime { get; set; } = DateTime.MinValue;
        public DateTime LastClosedPressTime { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Both reset outside OpenPress.
        /// </summary>
        public DateTime BeginOpenPressTime { get; set; } = DateTime.MinValue;
        public DateTime LastOpenPressTime { get; set; } = DateTime.MinValue;

        public DateTime BeginLocInfoQueryTime { get; set; } = DateTime.MinValue;
        public DateTime LastLocInfoQueryTime { get; set; } = DateTime.MinValue;
        public DateTime BeginNoticePutTrayTime { get; set; } = DateTime.MinValue;
        public DateTime LastNoticePutTrayTime { get; set; } = DateTime.MinValue;

        public DateTime BeginNoticePutTrayFinishTime { get; set; } = DateTime.MinValue;
        public DateTime LastNoticePutTrayFinishTime { get; set; } = DateTime.MinValue;

        public DateTime BeginTriggerScanCodeTime { get; set; } = DateTime.MinValue;
        public DateTime LastTriggerScanCodeTime { get; set; } = DateTime.MinValue;

        public DateTime BeginWaitBedReadyTime { get; set; } = DateTime.MinValue;
        public DateTime LastWaitBedReadyTime { get; set; } = DateTime.MinValue;


        /// <summary>
        /// Begin time for NoticeWCSOutputTray, stamped by RefreshBeginTime and read by
        /// GetBeginTime.
        /// </summary>
        public DateTime BeginOutputTrayTime { get; set; } = DateTime.MinValue;

        public DateTime LastOutputTrayTime { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Reset outside CheckRunning; RefreshBeginTime has no branch for CheckRunning, so this is
        /// only set by other code.
        /// </summary>
        public DateTime BeginCheckTime { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Reset to MinValue outside OnAndOffRunning.
        /// </summary>
        public DateTime OnOffTime { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Not touched by Refresh.
        /// </summary>
        public DateTime StopLineTime { get; set; } = DateTime.MinValue;
        private DateTime _lastStopLineTime = DateTime.MinValue;

        public DateTime StopLineVacuumTime { get; set; } = DateTime.MinValue;
        private DateTime _lastStopLineVacuumTime = DateTime.MinValue;
        /// <summary>
        /// Not reset by Refresh, while the two vacuum stop flags are reset outside StopLineVacuum.
        /// </summary>
        public DateTime LastStopLineVacuumTime { get { return _lastStopLineVacuumTime; } set { _lastStopLineVacuumTime = value; } }

    }
}
