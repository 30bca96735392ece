using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class Device : Channel
    {
        /// <summary>取下位机信息, 没有时新建</summary>
        public XwjInfo AddXwjInfo(int xwjID)
        {
            XwjInfo info;
            if (!DicXwjInfo.TryGetValue(xwjID, out info)) DicXwjInfo[xwjID] = info = new XwjInfo();
            return info;
        }
        public Dictionary<long, SysConfigParam.Language_Tpye> XwjLanguage = new Dictionary<long, SysConfigParam.Language_Tpye>();
        public bool EnableFreeData;
        public List<ZwjItem> ListZwj = new List<ZwjItem>();
        public Dictionary<OtherDev.type, List<TempBoxMapItem>> DicOtherDevMap = new Dictionary<OtherDev.type, List<TempBoxMapItem>>();
        public List<int> ListWater = new List<int>();
        public List<int> ListPressure = new List<int>();
        public List<int> ListHeightGuage = new List<int>();
        public List<int> ListTempMode = new List<int>();
        public bool EnableWater;
        public bool EnablePressureMap;
        public bool EnableHeightGuage;
        public bool EnableTempModeMap;
        public bool EnableBmsCommTimeAdjacentInterval;
        public bool EnableCanFdBinData;
        public TempBoxMap TempMap;
        public object DevInfoPlus;
        public ZwjStatus ZwjStatuss = new ZwjStatus();
        public string ZwjVer;
        public Dictionary<int, Device.XwjInfo> DicXwjInfo = new Dictionary<int, Device.XwjInfo>();
        public string IP;
        public string ZwjGuid;
        public Device.PlcStatusshortingM PlcStatus_shortingM;
        public class PlcStatusshortingM : PlcBase
        {
            public bool GetStatus(Device.PlcStatusshortingM.StatusType p0) { return default(bool); } // TODO: behaviour not shown by the callers
            public enum StatusType
            {
                FireAlarmST1,
                ShortNeedleBedNWarning1,
                IsAuto,
                SafeDoorStatus,
                Smog,
                PressurePump,
                CoolingFanStatus,
                PushAirCyl1,
                Pressing1,
                Have1,
                Mode,
                SafeDoor,
                FireAlarm1,
                SmokeAlarm1,
                COAlarm1,
                Smoke,
                FanAbnormal,
                SafeDoorAbnormal,
                Arrived,
            }
            public ulong Status;
            public bool HaveTray(int p0) { return default(bool); } // TODO: behaviour not shown by the callers
            public bool IsClose(int p0) { return default(bool); } // TODO: behaviour not shown by the callers
        }
        public class PlcTFE : PlcBase
        {
            public static string GetFloorStr(int p0) { return default(string); } // TODO: behaviour not shown by the callers
            public static string Text(object p0) { return default(string); } // TODO: behaviour not shown by the callers
            public List<Device.PlcTFE.BedStatusType> BedSttus = new List<Device.PlcTFE.BedStatusType>();
            public Device.PlcTFE.TrayStatusType[,] TrayStatus;
            public enum TrayStatusType
            {
                Close,
                NO,
            }
            public object[,] Pressure;
            public List<Device.PlcTFE.SmokeType> Smoke = new List<Device.PlcTFE.SmokeType>();
            public enum SmokeType
            {
                VeryLarge,
            }
            public Device.PlcTFE.AutoType Auto;
            public enum AutoType
            {
                Auto,
            }
            public Device.PlcTFE.SafeDoorType SafeDoor;
            public enum SafeDoorType
            {
                Open,
            }
            public bool AllowBedCtrl(int p0, ref string p1) { return default(bool); } // TODO: behaviour not shown by the callers
            public enum BedStatusType
            {
                Down,
                Up,
                BedIn,
            }
            public Device.PlcTFE.SmokeType SmokeAny;
            public string TempAlarm;
            public List<object> HighVacuum = new List<object>();
            public List<object> LowVacuum = new List<object>();
            public bool HaveTray(int p0) { return default(bool); } // TODO: behaviour not shown by the callers
        }
        public Device.PlcTFE PlcStatusTFE;
        public class PlcM2AU : PlcBase
        {
            /// <summary>加热状态(每个加热工装一个状态字)</summary>
            public new List<int> ListHotStatus = new List<int>();
            /// <summary>冷却工装状态</summary>
            public new List<PlcM2AUCool> ListCoolStatus = new List<PlcM2AUCool>();
            public enum type
            {
                PowerWorking,
                Req,
                Finish,
                AllowMove,
                Smog,
                OpenOrClose,
                HaveMaterial,
                FixTemp,
                Press,
                PlcHeartBeat,
                Chl5VErr,
                Auto,
                Shield,
                FRE_CLAM,
                HAV_M,
                TMP_ACP,
                PRESS,
                WACH,
                EDC_M,
                の_T,
                はま_T,
                FIN_ALL,
                TO_TUR,
                ALAM_OKT,
                InFormation,
                Request,
                RequestStop,
                Smoke,
                TempAlarm,
                PressAlarm,
                AllNG,
                Cali,
                Location,
                HaveFloat,
                ForceTestStatus,
                RequestForMoveCabinet,
                Finished,
                RequestForStopCabinet,
                MoveSignal,
                SmokeAlarm,
                ExistMaterial,
                PressUpAlarm,
                AutoTest,
                CalibrationMode,
                OddOrEvenPosition,
                TrayBarcodeNG,
                FireAlarmStatus,
                ACOrFC,
                FanAlarmStatus,
                Clamping,
                AutomaticStopFireAlarmStatus,
                eEmTwoArmRevAsistLiftMovettToSrartPoint,
                EmArrpMetalCheckout1GyroscopeDetection,
                em_NvaFanState1,
                EmArrpMetalCheckout1ClampAQ,
                电源工作状态,
                请求,
                开关状态,
                测试结果所有列不良,
                火灾,
                中转火灾,
                安全门状态,
                检漏阀插座状态,
                烟雾报警,
                烟雾报警2,
                RunStatus,
                WorkFinish,
                ReqStop,
                Move2,
                SmokeAlarm1,
                Material,
                FixTempRange,
                PressChange,
                AutoStatus,
                PowerCali,
                TestingAddr,
                BarCodeBind,
                FixShield,
                SmokeAlarmOpp,
                FixStatus,
                FixTempRangeOpp,
                Heart,
                Form5Verr,
                FireAlarm,
                FixDoorClose,
                FixOpen,
                WholeError,
                SmokeAlarm2,
                MESFireAlarm,
                FixReqSpray,
                TurnCap,
                FanStatus,
                DD_HJJCBZ,
                DD_KSBZ,
                JZKSBZ,
                AutoMode,
                ManualFire,
                Run,
                NetWorkCmd,
                ReqData,
                Err,
                HaveNG,
                IsFormat,
                Complete,
                Complete2,
                Eme,
                Sign,
                Num,
                Mass,
                Sanitary,
                ClampingRelease,
                Temperature,
                AlarmCode,
                PortDoorSta,
                Alarm,
                Alarm1,
                Alarm2,
                Alarm3,
                Alarm4,
                Alarm5,
            }
            public static bool GetPlcStatus(int p0, Device.PlcM2AU.type p1) { return default(bool); } // TODO: behaviour not shown by the callers
            /// <summary>每个加热工装上的电池条码</summary>
            public List<List<string>> ListBarcode = new List<List<string>>();
            public List<object> listBatteryLoc = new List<object>();
            public static List<object> typeFtw = new List<object>();
            public static List<object> typeFtwSOC = new List<object>();
        }
        public class PlcLY3PT : PlcBase
        {
            public bool GeneralStatusEnable(Device.PlcLY3PT.GeneralStatusType p0) { return default(bool); } // TODO: behaviour not shown by the callers
            public enum GeneralStatusType
            {
                OtherFireAlarm,
                BedErrAlarm,
                CookDoor,
                PlcHeartBeat,
                PlcAuto,
                NearFireAlarm,
                FixAbnormal,
                WholeDoorStatus,
                WholeHeart,
                WholeAutoState,
                RequestStartEnable,
                MainArmRetractInplace,
                MainArmStretchInplace,
                MainArmGoUpInplace,
                MainArmGoDownInplace,
                PreArmMovePrepareInplace,
                网门打开0x0100,
                Switch,
            }
            public bool WholeStatusEnable(Device.PlcLY3PT.WholeStatusType p0) { return default(bool); } // TODO: behaviour not shown by the callers
            public enum WholeStatusType
            {
                AllProtected,
                SysStartStop,
                ModeChg,
                AlarmReset,
                ConnectTest,
                WholeProtect,
                SystemRun,
                Mode,
                OnlineDetection,
                WholeMachineRun,
                WholeMachinePause,
                WholeMachineReset,
                WholeMachineEmergencyStop,
                WholeMachineAutoRun,
            }
            public int GeneralStatus;
            public int WholeStatus;
            /// <summary>每个工装的状态</summary>
            public new List<PlcLY3PTItem> ListStatus = new List<PlcLY3PTItem>();
            public bool HaveTray(int p0) { return default(bool); } // TODO: behaviour not shown by the callers
        }
        public Device.PlcLY3PT Plc3PT;
        public Device.PlcM2AU PlcM2AUStatus;
        public class PlcBase
        {
            /// <summary>PLC 在线</summary>
            public bool IsOnline()
            {
                return ConnectStatus == ConnectType.Online;
            }
            public string ConnectStatusStr;
            public enum ConnectType
            {
                Online,
                Normal,
            }
            public Device.PlcBase.ConnectType ConnectStatus;
            public bool IsBatterySerialNumber;
            public List<int> ListHotStatus = new List<int>();
            public List<int> ListCoolStatus = new List<int>();
            public int GetCoolComeFrom(int p0) { return default(int); } // TODO: behaviour not shown by the callers
            public bool Equal(Device.PlcMiniCell p0, int p1) { return default(bool); } // TODO: behaviour not shown by the callers
            public void Clone(Device.PlcMiniCell p0) { } // TODO: behaviour not shown by the callers
            public List<object> ListStatus = new List<object>();
        }
        public Device.PlcMiniCell PlcMiniCellStatus;
        public class Plc10PPM : PlcBase
        {
            /// <summary>加热状态(每个加热工装一个状态字)</summary>
            public new List<int> ListHotStatus = new List<int>();
            /// <summary>冷却工装状态</summary>
            public new List<Plc10PPMCool> ListCoolStatus = new List<Plc10PPMCool>();
            public static bool GetPlcStatus(int p0, Device.Plc10PPM.type p1) { return default(bool); } // TODO: behaviour not shown by the callers
            public enum type
            {
                Auto,
                Shield,
                WithinScope,
                FormStatus,
                Move2,
                PressFlag,
                HaveMaterial,
                CompleteStatus,
                Enable,
                SmokeSign,
                CurrentFixtureLocation,
                Require,
                Move1,
                ActionType_ReTestRst,
                m_DyHotFixStatus,
                m_DyHotFixHaveMaterial,
                m_DyPlcReqTest,
                m_DyHotFixHaveMove,
                m_DyHotFixMode_Auto,
                m_DyHotFixShield,
                m_DyTempRange,
                m_DyHotFixIsOutside,
                m_DyHotFixEmptyMove,
                m_DyHotFixAddingPress,
                m_Dy10PPMTestDone,
                m_Dy10PPMTestAllNG,
                m_Dy10PPMTestAllOK,
                m_DyHotFixReturnHome,
                m_DyNewTrayFinished,
                DZQKEnable,
                JXPX_JSEnable,
                YCJX_YQYCPEnable,
                DZYD_ZZDZYDPEnable,
                DZDJTKYBZ_ZZD_JGPWYBZBXEnable,
                DWQH_DYQHEnable,
                Enter1,
                ToCompressOVen,
                Press,
                Material,
                Move,
                NetWorkCmd,
                Test,
                Temperature,
                Err,
                Finish,
                Complete,
                ReqData,
                Num,
                FixtureHot,
                Cool1,
            }
            public bool HaveMaterial(int p0) { return default(bool); } // TODO: behaviour not shown by the callers
            public bool IsClose(int p0) { return default(bool); } // TODO: behaviour not shown by the callers
        }
        public class PlcStatus : PlcBase
        {
            /// <summary>各夹具(序号 0~15)的 PLC 状态字, 状态 type 的值为位号</summary>
            public ushort[] PlcStatuss = new ushort[16];
            /// <summary>各夹具条码的来源序号</summary>
            public ushort[] BarcodeIndex = new ushort[16];
            // 以下每个字段一位对应一个夹具(位号 = 夹具序号)
            public ushort FixtureShield;
            public ushort FixtureTemp;
            public ushort PressureChange;
            public ushort StepFinish;
            public ushort Material2;
            public ushort Move1_2;
            public ushort IcOrAg;
            public ushort Move2_2;
            public ushort AllNg;
            public ushort BarcodeInvalid;
            public ushort PreFinish;
            public ushort PreChl5VErr;
            public ushort PrePressErr;
            public ushort PreTempHeatingSwitch;
            public ushort Polarity;
            public ushort Auto;
            public ushort CheckStart;
            public ushort CheckResult;
            public ushort CheckRuning;
            public ushort BarcodeBind;
            public ushort EmeStop;
            public ushort ReqPause;
            public ushort BindFinish;
            public ushort PolarityErr;
            public ushort PauseFinish;
            public ushort OnOffTest;
            /// <summary>冷却工装的来料夹具号</summary>
            public ushort CoolComeFrom;

            public int GetCoolComeFrom()
            {
                return CoolComeFrom;
            }

            private static bool Bit(ulong word, int bit)
            {
                return bit >= 0 && bit < 64 && ((word >> bit) & 1) == 1;
            }

            public bool GetPlcStatus(type t, int index)
            {
                return index >= 0 && index < PlcStatuss.Length && Bit(PlcStatuss[index], (int)t);
            }

            public int GetBarcodeIndex(int index)
            {
                return index >= 0 && index < BarcodeIndex.Length ? BarcodeIndex[index] : 0;
            }

            public bool GetAuto()
            {
                return Auto != 0;
            }

            public bool GetFixtureShield(int index) { return Bit(FixtureShield, index); }
            public bool GetFixtureTemp(int index) { return Bit(FixtureTemp, index); }
            public bool GetPressureChange(int index) { return Bit(PressureChange, index); }
            public bool GetStepFinish(int index) { return Bit(StepFinish, index); }
            public bool GetMaterial2(int index) { return Bit(Material2, index); }
            public bool GetMove1_2(int index) { return Bit(Move1_2, index); }
            public bool GetIcOrAg(int index) { return Bit(IcOrAg, index); }
            public bool GetMove2_2(int index) { return Bit(Move2_2, index); }
            public bool GetAllNg(int index) { return Bit(AllNg, index); }
            public bool GetBarcodeInvalid(int index) { return Bit(BarcodeInvalid, index); }
            public bool GetPreFinish(int index) { return Bit(PreFinish, index); }
            public bool GetPreChl5VErr(int index) { return Bit(PreChl5VErr, index); }
            public bool GetPolarity(int index) { return Bit(Polarity, index); }
            public bool GetCheckStart(int index) { return Bit(CheckStart, index); }
            public bool GetCheckRuning(int index) { return Bit(CheckRuning, index); }
            public bool GetCheckResult(int index) { return Bit(CheckResult, index); }
            public bool GetBarcodeBind(int index) { return Bit(BarcodeBind, index); }
            public bool GetEmeStop(int index) { return Bit(EmeStop, index); }
            public bool GetReqPause(int index) { return Bit(ReqPause, index); }
            public bool GetPreTempHeatingSwitch(int index) { return Bit(PreTempHeatingSwitch, index); }
            public bool GetBindFinish(int index) { return Bit(BindFinish, index); }
            public bool GetPolarityErr(int index) { return Bit(PolarityErr, index); }
            public bool GetPauseFinish(int index) { return Bit(PauseFinish, index); }
            public bool GetOnOffTest(int index) { return Bit(OnOffTest, index); }
            public bool GetPrePressErr(int index) { return Bit(PrePressErr, index); }
            public bool AutoStatus(int index) { return Bit(Auto, index); }
            public enum type
            {
                FT6_FIXTURE_CLAMP,
                NEW_LINE_CELLPRESENT,
                LINEREQUIRED_NG,
                TRANSFER,
                CELL_UNLOAD,
                TWO_AGING,
                HaveMaterial,
                Open,
                Request,
                FormStatus,
                MoveFixOut91,
                Move,
                Close_Open,
                Stream,
                Req,
                Move1,
                Move2,
                CapStop,
                JZEnable,
                FJYData,
                MG_KSData,
                YDKSEnable,
                IcOrAg,
                ClampingRelease,
                Material,
                NetWorkCmd,
            }
            public bool GetReq1(int p0) { return default(bool); } // TODO: behaviour not shown by the callers
            public Device.PlcType PlcTypee;
            public bool HaveMaterial(int p0) { return default(bool); } // TODO: behaviour not shown by the callers
            public bool Clamp(int p0) { return default(bool); } // TODO: behaviour not shown by the callers
        }
        public Device.PlcStatus PlcStatuss;
        public Device.PlcType PlcTypee;
        public enum PlcType
        {
            NEW_LINE1_HOLDER3,
            N112,
            AU,
            NEW_LINE1_HOLDER4,
            NEW_LINE1_ONE_HOLDER,
            NEW_LINE1_TWO_HOLDER,
            em_M2au_minicell,
            MiniCell,
            plcMiniCell,
            plcM2AU,
            plc112h,
            plcEnvironment,
            EngSysG,
            EngSysY,
            EngSysW,
            EngSysWW,
            OneG,
            OneY,
            yuguang40pin,
            TSC208,
            eMTW,
            LYAirPressure,
            AU80,
            ICTPlc,
            PlcLy3PtHighPrecision,
            PLC_LY3PT_COMEOUT_ALL,
            PLC_ShortingM,
            PLC_10PPM,
            PLC_PC105_16CH,
            PLC_PC105_32CH,
            PLC_PC105_24CH_2157,
            PLC_PC105_24CH_108,
            PLC_24CH,
            PLC_24CH_HW,
            PLC_TFE,
            PLC_MtwAndTakeAway,
            MODBUS,
            i3PT,
            TELESKY_GO,
            KEL机台PLC,
            KEL机台PLC_VT,
            南京5V300A_N2,
            台湾省电,
            LYL24CH,
            KEL_GOLF机台PLC,
            高亚PLC,
            南京5V300A_N1,
            TSC测试机测试工序PLC柜,
            AP,
            PLC_MiniCell,
            三段式仓库,
            南京5V300A所有,
            i10PPM,
            LY_2pt,
            Bk8511_32ch,
            M2AU_48Ch,
            DGYNHTPLC,
            Plc24PNLtr,
            WhiteSelf_5LinesLy,
            HongKong,
            ZGY,
            N2,
            LYFX3u_N2,
            LY_N2,
            LY_2pt_TFE13,
            JNDCR,
            ShortingM,
            MTW,
            EMicrocosmicCouple,
            StateSignal,
            Result,
            一拖二高低压机型,
            欧拉2代双层机型,
            欧拉1代双层机型,
            PLC_COOL,
            START_AUTO_CHECK_VOLT,
            _CalriVo,
            _Ly_JingJi,
            _MiniCell,
            _M2AU,
            _117,
            _112,
            MOV_5轴,
            智芯派,
            欧朗,
        }
        public class BP2AP
        {
            public enum PressType
            {
                Set,
                CurrentValue,
            }
        }
        public class PlcMiniCell : PlcBase
        {
            public enum type
            {
                MINICELL_TES4_FIX_AU2_OUT,
                MINICELL_TES4_NEED_AU1_IN,
                MINICELL_TES4_FIX_AU4_IN_STA,
                MINICELL_TES4_FIX_AU4_OUT,
                eEPac_Modified,
                eUMC_Clamp,
                Projecttt,
                csecCtrlShortProject,
                Project,
                eEpress,
                eEpac,
                手动取电容位状态,
                五伏供电异常,
                卡盘异常,
                风机报警,
                PRE_TEST_SIGNAL,
                FIX_SHIELD_USE,
                COOL_IS_AG,
                CONTAIN_STATUS,
                HAVE_MATERIAL,
                REQUEST_TOCOLL,
                FORM_STATUS,
                TMP_INNER_TEMP,
                IN_TRANSPLANT_UP,
                OUT_TRANSPLANT_UP,
                MAUAL_AUTO,
                TEST_PRESSURE,
                FORM_FINISH,
                plcMini_电芯正在化成,
                plcMini_电芯转移中标志,
                plcMini_压辊已按下信号,
                plcMini_上面传感器指示,
                plcMini_急停,
                DALRONO_256_Chuge_Agin,
                JZEnable,
                FJYData,
                MG_KSData,
                ReadyForPrefiring,
                申请流程,
                Bind,
                TempDeviationLarge,
                Move2,
                Move3,
                Move4,
                Auto,
                Shield,
                TemperatureOutofRange,
                Clamp,
                Material,
                TransplanL,
                TransplanR,
                AutoState,
                Have,
                TemperatureAlarm,
                FlowAbnormal,
                FixtureLockEnable,
                plc2pc_ForbidEnable,
                plc2pc_AlarmEnable,
                ReqHeatTempCtrl_TimeCompletionFlg,
                ReqHeatTempCtrl_TemperatureCompletionFlg1,
                ReqHeatTempCtrl_TemperatureCompletionFlg4,
                ReqHeatTempCtrl_TemperatureCountdown,
                ReqHeatTempCtrl_TemperatureSettingFlg1,
                ReqHeatTempCtrl_TemperatureSettingFlg4,
                ReqHeatTempCtrl_ErrCode,
                ReqCoolTempCtrl_TemperatureType,
                ReqCoolTempCtrl_TemperaLowerLimit,
                ReqHeatTempCtrl_TemperatureTimeSettingFlg1,
                ReqHeatTempCtrl_TemperatureTimeSettingFlg4,
                ReqHeatTempCtrl_SensorAbnormalyFlg1,
                ReqHeatTempCtrl_SensorAbnormalyFlg4,
                ReqHeatTempCtrl_BarometricPressureLimit,
                ReqHeatTempCtrl_BarometricPressureCountdown,
                ReqCoolTempCtrl_TemperatureCountdown,
            }
            public bool GetPlcStatus(Device.PlcMiniCell.type p0, int p1) { return default(bool); } // TODO: behaviour not shown by the callers
            // 每个设备槽一个状态位: 第 p0 个槽的位紧跟在第一个之后(调用者也写 type.FORM_STATUS + 槽号)
            public Device.PlcMiniCell.type GetFormStatus(int p0) { return Device.PlcMiniCell.type.FORM_STATUS + p0; }
            public Device.PlcMiniCell.type GetMove2(int p0) { return Device.PlcMiniCell.type.Move2 + p0; }
            public Device.PlcMiniCell.type GetLayer(int p0) { return Device.PlcMiniCell.type.Shield + p0; }
            public Device.PlcMiniCell.type GetFinish(int p0) { return Device.PlcMiniCell.type.FORM_FINISH + p0; }
            public double GetPressure(int p0, int p1 = default(int)) { return default(double); } // TODO: behaviour not shown by the callers
            public Device.PlcMiniCell.type GetPress(int p0) { return Device.PlcMiniCell.type.TEST_PRESSURE + p0; }
            public List<object> ListPressure = new List<object>();
            public List<object> ListPressSetting1 = new List<object>();
            public List<object> ListPressSetting2 = new List<object>();
            public List<object> ListPressSetting3 = new List<object>();
            public List<object> ListPressSetting4 = new List<object>();
            public List<object> ListPressSetting5 = new List<object>();
            public List<object> ListPressSetting6 = new List<object>();
        }
        public class PLCWholeStatus
        {
            public int GetPlcStatus(Device.PLCWholeStatus.type p0, int p1) { return default(int); } // TODO: behaviour not shown by the callers
            public enum type
            {
                WHOLE_PLC_TYPE_BYTE,
                Fan,
                blowerState,
                Blower,
            }
            public uint[] PanStatuss = new uint[0];
            public uint[] PlcBlowerStatus = new uint[0];
            public bool Equal(Device.PLCWholeStatus p0, int p1, Device.PLCWholeStatus.type p2) { return default(bool); } // TODO: behaviour not shown by the callers
            public void Clone(Device.PLCWholeStatus p0) { } // TODO: behaviour not shown by the callers
        }
        public Device.PLCWholeStatus PlcWholeStatus = new Device.PLCWholeStatus();
        public class PlcStatus24Ch : PlcBase
        {
            public bool GetStatus(Device.PlcStatus24Ch.StatusType p0) { return default(bool); } // TODO: behaviour not shown by the callers
            public enum StatusType
            {
                in_1,
                location_input1,
                smoke_leak1,
                in_up_location1,
                press_sv_status1,
                press_location1,
                press_stretching_location1,
                LightTouchValve1,
                low_valve1,
                high_valve1,
                safe_door_close1,
                OtherFireAlarmHardware,
                CompressTimeoutAlarm,
                CookDoor,
                LowVacuum,
                LightBag,
                OpenPress,
                ClosePress,
                HighVacuum,
                TMRx0_51_48,
                TMRx0_51_0,
                MachineRunStartOrStop,
                press_close_A,
                press_open_A,
                PLC_arrive_firstpos_1,
                J_ReadyForDJ_1,
                JYFH_1,
                GT_ReadyForDZ_1,
                PLC_Area_2_can_start,
                HH_1,
                通讯状态,
                ChlPlug_1,
                BackLCD_Ch01,
                高真空阀,
                低真空阀,
                前级正压阀,
                压检治具1气缸宏定义,
                压检治具1门阻气缸阀宏定义,
                阀门2_1,
                阀门1_1,
                阀门3_1,
                气缸限位2,
                气缸限位1,
                紧密压合到位0x18,
                到位压合超时0x20,
                升降检漏开始0x28,
                低压出气孔开启0x30,
                低压进气孔开启0x2C,
                BlowingCoolingVacuumPotRob142,
                DryingBakingVacuumPotRob141,
            }
            /// <summary>第nIndex个工装的控制类型(正压值取整); 超出范围时为0</summary>
            public int GetCtrlType(int nIndex)
            {
                return nIndex >= 0 && nIndex < CtrlType.Length ? (int)CtrlType[nIndex] : 0;
            }
            /// <summary>4个工装的负压</summary>
            public short[] Press = new short[4];
            /// <summary>4个工装的火警温度</summary>
            public float[] FireTemp = new float[4];
            public int Status;
            /// <summary>4个工装的控制类型(正压)</summary>
            public float[] CtrlType = new float[4];
            public bool IsClose(int p0) { return default(bool); } // TODO: behaviour not shown by the callers
            public bool HaveTray(int p0) { return default(bool); } // TODO: behaviour not shown by the callers
        }
        public enum PlcStatus3Ch
        {
        }
        public Device.PlcStatus24Ch PlcStatusN2;
        public Device.PlcTSC42Status PlcTSC432;
        public Device.Plc10PPM Plc10PPMStatus;
        public class PlcLY3PTItem : PlcBase
        {
            public enum type
            {
                TrayInLeft,
                TrayInRight,
                TrayPositionLeft,
                TrayPositionRight,
                CylinderMotionStateUp,
                CylinderMotionStateDown,
                SmokeParticlesAlarm,
                SmokeHighConcentrationAlarm,
                FireDoor,
                ResistancePressStateAlarm,
                LightAlarm,
                LowVacuumAlarm,
                HighVacuumAlarm,
                SnifferOTPSensor1,
                AutoManualState,
                OpenHighVacuum,
                VacuumPotLockWorkingRoomA,
                VacuumPotLockWearHouseA,
                VacuumPotLockA,
                StatusTray4_Enable,
                TrayHaveCloseFireAlarm,
                TrayGratingDefend,
                StatusTray1_Enable,
                StatusTray2_Enable,
                StatusTray0,
                StatusTray1,
                StatusTray3_Enable,
                CmdStart,
                CmdClose,
                PressValve3_Enable,
                PressValve2_Enable,
                PressValve1_Enable,
                InTray1,
                InTray2,
                HasTray1,
                HasTray2,
                CylinderForeIn,
                CylinderBackIn,
                SmokeParticls,
                SmokeScope,
                DoorState,
                CylinderPowerState,
                WzyAirState,
                LowAirState,
                HighAirState,
                IsTrayTop,
                AutoState,
                InTray3,
                InTray4,
                HasTray3,
                HasTray4,
                LightState,
                SprayRequest,
                PressPW,
                SendOpenMachinePW,
                NoTray,
                TrayExistHardware,
                TrayArrived,
                SoftwareExit,
                highVacuum,
                ItemBedGrined,
                ItemOverLoading,
                ItemHighVacuumOpen,
                ItemLowVacuumOpen,
                ItemNegPressOpen,
                LaserIrradiationFinish,
                BedOpen,
                FireDoorOpen,
                CorrFirstContactInPosition,
                ChecnIDtEnble,
                JYPX_JSLEnableST,
                JYProcessCompletedEnableST,
                GetCDZDYProcessCompletedEnable,
                GetCDYProcessCompletedEnable,
                DZQK_HJZSX,
                DZQK_HJZJS,
                ManualFire,
                SmokeAlarmEnable,
                SmokeAlarmEnable1,
                SolenoidValve,
                AutomaticMode,
                TrayInPlace,
                TrayInPlace_2,
                TrayDownInPlace,
                TrayManualInPlace,
                ProbeUp,
                ProbeDown,
                ReloadingMotorUp,
                SmokeAlarm,
                SmokeAlarm2,
                FireInterlockDoor,
                Open,
                Closed,
                C11_C150_valve,
                C11_VAC_valve,
                C11_C14_valve,
                C11_Cylinder_Down,
                C11_Cylinder_Up,
                高真空,
                低真空,
                微正压,
                压紧,
                松开,
                高真空阀,
                SignalPCB,
                SignalArriveInplace,
                LeftInExist,
                RightInExist,
                LeftMissingMaterial,
                RightMissingMaterial,
                SingalPreArmBlocking,
                CntWeightingRecovery,
                CntWeightingReject,
                DelWeightingRejectFull,
                CntInsideFixtureBarriers,
                ItemSignal11,
                ItemSignal12,
                ItemSignal13,
                ItemSignal14,
                ItemSignal15,
                ItemSignal16,
                ItemSignal17,
                ItemSignal18,
                ItemSignal19,
                ItemSignal20,
                真空排气阀0x0A,
                真空大气开阀0x0B,
                低压进气孔0x0C,
                上网门压合到位0x04,
                到位压合超时0x05,
            }
            /// <summary>状态字Status中type位是否为1</summary>
            public bool Enable(Device.PlcLY3PTItem.type type)
            {
                return ((Status >> (int)type) & 1) != 0;
            }
            public int Status;
            /// <summary>负压, 环境温度(左/右/3~8), 控制类型, 错误码: 按PLC上报的数值</summary>
            public int AirPressure;
            public int EvnTempLeft;
            public int EvnTempRight;
            public int EvnTemp3;
            public int EvnTemp4;
            public int EvnTemp5;
            public int EvnTemp6;
            public int EvnTemp7;
            public int EvnTemp8;
            public int CtrlType;
            public int ErrCode;
            /// <summary>控制类型(PLC上报的数值)</summary>
            public int GetCtrlType()
            {
                return CtrlType;
            }
        }
        public static bool IsDockingPlc(object p0) { return default(bool); } // TODO: behaviour not shown by the callers
        public class PlcM2AU_Plus : PlcBase
        {
            /// <summary>加热工装状态</summary>
            public new List<PlcM2AUHeat_Plus> ListHotStatus = new List<PlcM2AUHeat_Plus>();
            /// <summary>冷却工装状态</summary>
            public new List<PlcM2AUCool_Plus> ListCoolStatus = new List<PlcM2AUCool_Plus>();
            public int Count;
            public enum type
            {
                FixtureLockEnable,
                plc2pc_IsChiller,
                plc2pc_ErrFlg_SensorAbnormaly,
                plc2pc_ErrFlg_HeatAbnormaly,
                plc2pc_ErrFlg_HardwareAbnormaly,
                plc2pc_ErrFlg_HardwareMaxRetAbnormaly,
                plc2pc_ForbidEnable,
                plc2pc_AlarmEnable,
                ReqPreMTempCtrl_RampingFlg,
                ReqPreMTempCtrl_HoldingFlg,
                ReqPreMTempCtrl_CompleteFlg,
                ReqPreMTempCtrl_ErrFlg,
                ReqMoldCtrl_RampFlg,
                ReqMoldCtrl_HoldFlg,
                ReqMoldCtrl_CompletionFlg,
                ReqMoldCtrl_ErrFlg,
                ReqMainMold_RampingFlg,
                ReqMainMold_HoldingFlg,
                ReqMainMold_CompleteFlg,
                ReqMainMold_ErrFlg,
                ReqForMold_RampFlg,
                ReqForMold_HoldFlg,
                ReqForMold_CompletionFlg,
                ReqForMold_ErrFlg,
                ReqBackMoldCtrl_RampingFlg,
                ReqBackMoldCtrl_HoldingFlg,
                ReqBackMoldCtrl_CompleteFlg,
            }
            public string FixtureLockEnable;
            public string plc2pc_IsChiller;
            public string plc2pc_ErrFlg_SensorAbnormaly;
            public string plc2pc_ErrFlg_HeatAbnormaly;
            public string plc2pc_ErrFlg_HardwareAbnormaly;
            public string plc2pc_ErrFlg_HardwareMaxRetAbnormaly;
            public string plc2pc_ForbidEnable;
            public string plc2pc_AlarmEnable;
            public string ReqPreMTempCtrl_RampingFlg;
            public string ReqPreMTempCtrl_HoldingFlg;
            public string ReqPreMTempCtrl_CompleteFlg;
            public string ReqPreMTempCtrl_ErrFlg;
            public string ReqMoldCtrl_RampFlg;
            public string ReqMoldCtrl_HoldFlg;
            public string ReqMoldCtrl_CompletionFlg;
            public string ReqMoldCtrl_ErrFlg;
            public string ReqMainMold_RampingFlg;
            public string ReqMainMold_HoldingFlg;
            public string ReqMainMold_CompleteFlg;
            public string ReqMainMold_ErrFlg;
            public string ReqForMold_RampFlg;
            public string ReqForMold_HoldFlg;
            public string ReqForMold_CompletionFlg;
            public string ReqForMold_ErrFlg;
            public string ReqBackMoldCtrl_RampingFlg;
            public string ReqBackMoldCtrl_HoldingFlg;
            public string ReqBackMoldCtrl_CompleteFlg;
        }
        public Device.PlcM2AU_Plus PlcM2AUStatus_Plus;
        public class PlcStatusMTW : PlcBase
        {
            public class type
            {
                public static Device.PlcStatusMTW.type NeedleBedEvevt1;
                public static Device.PlcStatusMTW.type NeedleBedEvevt2;
                public static Device.PlcStatusMTW.type NeedleBedEvevt3;
                public static Device.PlcStatusMTW.type NeedleBedEvevt4;
                public static Device.PlcStatusMTW.type NeedleBedEvevt5;
                public static Device.PlcStatusMTW.type NeedleBedEvevt6;
                public static Device.PlcStatusMTW.type NeedleBedEvevt7;
                public static Device.PlcStatusMTW.type NeedleBedEvevt8;
                public static Device.PlcStatusMTW.type NeedleBedEvevt9;
                public static string MTW_HaveMaterial;
                public static string MTW_OpenOrClose;
                public static string MTW_Req;
                public static string MTW_Auto;
                public static string MTW_Shield;
                public static string MTW_PressAlarm;
                public static string MTW_CalibrationStart;
                public static string MTW_CalibrationFinish;
                public static string MTW_TestPress;
                public static Device.PlcStatusMTW.type NeedleBedClose;
                public static Device.PlcStatusMTW.type FireLevel;
                public static Device.PlcStatusMTW.type FixErrProssStop;
                public static string TrayInPlace;
                public static string VoltChange;
                public static string BarCodeTempAlarmAlarm;
                public static string BarCodesTempAlarm;
                public static double BarCodeSuperPresetTemp;
                public static string FixTempCtrlAlarm;
                public static string Move;
                public static string XyUpPrt;
                public static string entrance_guard;
                public static string FixTempChangeSuccess;
                public static string FixPressChangeSuccess;
                public static string EmeStop;
                public static string Over1;
                public static string FireSprinkler;
                public static string FireSprinklerFail;
                public static string CommunicationStatus;
                public static string FanStartAll;
                public static bool AllowSample;
                public static Device.PlcStatusMTW.type CheckStart;
                public static string CheckResult;
                public static string CheckStatus;
                public static string TempHeatingSwitch;
                public static string Polar;
                public static string SmogON;
                public static Device.PlcStatusMTW.type SmolParti;
                public static Device.PlcStatusMTW.type CO_RPT;
                public static string SetPres;
                public static int HeartbeatCount;
                public static string FireAlarm;
                public static string FireDoor;
                public static string NoAllowFeed;
                public static string EvnTempLeft;
                public static string EvnTempRight;
                public static Device.PlcStatusMTW.type ErrorType;
                public static string SlAirSwitch;
                public static string BlowerState;
                public static string LightingStart;
                public static string EmePowerOff;
                public static bool NeedleBedStatus;
                public static Device.PlcStatusMTW.type NeedleBedEvent1;
                public static Device.PlcStatusMTW.type NeedleBedEvent2;
                public static Device.PlcStatusMTW.type type_mtw_unit_cali_state;
                public static string PcStatus;
                public static string OnLine;
                public static string OutLevel0;
                public static string OutLevel1;
                public static string OutLevel2;
                public static string OutFloat1;
                public static string OutLevel49;
                public static Device.PlcStatusMTW.type InLevel50;
                public static Device.PlcStatusMTW.type OutLevel30;
                public static Device.PlcStatusMTW.type OutForm0;
                public static string InLevel30;
                public static Device.PlcStatusMTW.type InForm0;
                public static string InLevel80;
                public static string InLevel79;
                public static string InLevel41;
                public static string InLevel4;
                public static string InLevel59;
                public static string InLevel40;
                public static string InLevel13;
                public static string InLevel3;
                public static string DeviceNormal;
                public static Device.PlcStatusMTW.type FixOperationStatus;
                public static string PCHeartbeatStatusPLCSnd;
                public static string FixPLCAlarmStatus;
                public static string FixModeCAP_CAL;
                public static string FixCSVFileExist;
                public static bool HasCabinetStart_2;
                public static string FeedCabinetLight_2;
                public static string ErrorCabinetLight_2;
                public static string IFactureDoorLight_2;
                public static string Manchine_A04_Vision_LIGHT_2;
                public static string FixtureHaveTray_2;
                public static bool IsExportFinish_2;
                public static bool IsExactReceiveFinish_2;
                public static string IFactureFinish_2;
                public static string WheatherNeedExportData_2;
                public static string OrginalDataConvertInfoFinish_2;
                public static string FinishAndNoNeedExportDataOrFixture_2;
                public static string ClearFixCacheOrErrorFlag_2;
                public static string SoftVoltageSet_2;
                public static string SoftCurrentSet_2;
                public static string OCVTestResult_2;
                public static Device.PlcStatusMTW.type FormationPortStatus_2;
                public static Device.PlcStatusMTW.type FormationPortStatus_3;
                public static Device.PlcStatusMTW.type FormationPortStatus_4;
                public static Device.PlcStatusMTW.type FormationPortStatus_5;
                public static Device.PlcStatusMTW.type FormationPortStatus_6;
                public static string FanAlarm;
                public static string FanAlarm_2;
                public static string FanAlarm_3;
                public static string FanAlarm_4;
                public static string FanAlarm_5;
                public static string FanAlarm_6;
                public static string preHasTray;
                public static Device.PlcStatusMTW.type COSMPAlarm;
                public static Device.PlcStatusMTW.type fSetClamp;
                public static Device.PlcStatusMTW.type SndDevOffAndOnLineMsgFixStatus;
                public static Device.PlcStatusMTW.type SndDevOffAndOnLineMsgFixStatus_2;
                public static Device.PlcStatusMTW.type SndDevOffAndOnLineMsgFixStatus_3;
                public static Device.PlcStatusMTW.type SndDevOffAndOnLineMsgFixStatus_4;
                public static Device.PlcStatusMTW.type SndDevOffAndOnLineMsgFixStatus_5;
                public static Device.PlcStatusMTW.type SndDevOffAndOnLineMsgFixStatus_6;
                public static Device.PlcStatusMTW.type SndDevOffAndOnLineMsgFixStatus_7;
                public static Device.PlcStatusMTW.type SndDevOffAndOnLineMsgFixStatus_8;
                public static Device.PlcStatusMTW.type SndDevOffAndOnLineMsgFixStatus_9;
                public static Device.PlcStatusMTW.type BoxDoorStatus;
                public static Device.PlcStatusMTW.type FirefightingLocation;
                public static Device.PlcStatusMTW.type PowerSensor_s;
                public static Device.PlcStatusMTW.type BoardUpdate;
                public static Device.PlcStatusMTW.type AutoChlCheckStatus;
                public static string Cathode;
                public static Device.PlcStatusMTW.type AlarmTxt;
                public static string fHasFireAlarm;
                public static string BoxDoorOpen;
                public static string fFireAlarmState;
                public static string fHaveNwAlarm;
                public static string MCUStatus;
                public static bool HasPower;
                public static string LoadOrSelf;
                public static string ReadyCart1;
                public static string CapInsertFlag;
                public static string powerConsumResult;
                public static string CapGraFlag;
                public static string BoardET;
                public static string fPressSensorWarn;
                public static string fPullTrayFanWarn;
                public static string fPressureLowWarn;
                public static string WhetherUpWarn;
                public static string fPowerAGetResults;
                public static string HostWarnState;
                public static string shield;
                public static string AlarmMutex;
                public static string FixAutoOrManual;
                public static string FixCuveStatus;
                public static string FixAlarmClearBtnStatus;
                public static string FixClampReleaseStatus;
                public static string FixMaterialsExistStatus;
                public static string FixTempOutOfRangeStatus;
                public static string FixPressSensonOnOffStatus;
                public static string FixKnifeGateOpenClosedStatus;
                public static Device.PlcStatusMTW.type FixFormationFinishedStatus;
                public static Device.PlcStatusMTW.type FTS_InsulationTestCalibrationResult;
            }
            public bool GetPlcStatus(object p0, int p1, int p2) { return default(bool); } // TODO: behaviour not shown by the callers
            public int GetStatus(Device.PlcStatusMTW.type p0, ushort p1, int p2) { return default(int); } // TODO: behaviour not shown by the callers
            public Device.PlcStatusMTW.type GetFinishStatus(int p0) { return default(Device.PlcStatusMTW.type); } // TODO: behaviour not shown by the callers
            public string GetPress(int p0) { return default(string); } // TODO: behaviour not shown by the callers
            public int GetPressure(object p0, ushort p1, int p2) { return default(int); } // TODO: behaviour not shown by the callers
            public Device.PlcStatusMTW.type GetFormStatus(int p0) { return default(Device.PlcStatusMTW.type); } // TODO: behaviour not shown by the callers
            public string GetMoveStatus(int p0) { return default(string); } // TODO: behaviour not shown by the callers
            public string GetFanStateStatus(int p0) { return default(string); } // TODO: behaviour not shown by the callers
            public string GetCheckResult(object p0, ushort p1, int p2) { return default(string); } // TODO: behaviour not shown by the callers
            public string GetFixAlarmTxt(object p0) { return default(string); } // TODO: behaviour not shown by the callers
            /// <summary>每层工装的状态字</summary>
            public Dictionary<int, List<int>> PlcStatuss = new Dictionary<int, List<int>>();
        }
        public Device.PlcStatusMTW PlcStatusMTWs;
        public class PlcJNDcr : PlcBase
        {
            public List<Device.JNDcrItem> ListStatus = new List<Device.JNDcrItem>();
            public int Count;
            public void Add(Device.JNDcrItem p0) { } // TODO: behaviour not shown by the callers
        }
        public Device.PlcJNDcr PlcJN;
        public class JNDcrItem
        {
            public enum type
            {
                OCVBusy,
                OCVError,
                OCVDataReturn,
                OCVDataErr,
                OCVLegalData,
                ChargeBusy,
                ChargeError,
                ChargePause,
                ChargeMinCapability,
                ChargeMinUspecifiedTime,
                ChargeMaxCapability,
                ChargeMaxUnspecifiedTime,
                ChargeMaxCurrentValue,
                DischargeDataReturn,
                DischargeError,
                DischargePause,
                DischargeMinCapability,
                DischargeMinUnspecifiedTime,
                DischargeMaxCapability,
                DischargeOVP,
                DischargeMinCutOffVoltage,
                DischargeMaxCutOffVoltage,
                DischargeMaxTime,
                DischargeMinTime,
                DischargeSafetyTime,
                DischargeMaxStandVoltage,
                DischargeMinStandVoltage,
                DischargeMaxStandTime,
                CylinderActionOut_Clear,
                PneumaticCylinderLeakTest,
                PneumaticCylinderError,
                ServoErrorStatus,
                CommunicationLineBroken,
                ActionTimeOut,
                Emergencystopstatus,
                ReqStatus,
                IsFinish,
                IsFinish_Temp,
                IsFinish_COVer,
                IsFinish_Water,
                TransplanStatus,
                TransplanStatus_Temp,
                TransplanStatus_COVer,
                TransplanStatus_Water,
                AllowTestReq,
                IsFormationing,
                IsFormationing_Temp,
                IsFormationing_COVer,
                IsFormationing_Water,
                CylinderActionIn_Press,
                CylinderActionIn_Temp,
                CylinderActionIn_Clear,
                CylinderActionIn_Air,
                CylinderActionIn_CO,
                CylinderActionOut_Press,
                CylinderActionOut_Temp,
                KSBZ,
                ZWJNewDataFlag,
                ZWJChannel1TestFinish,
                ZWJChannel2TestFinish,
                ZWJChannel3TestFinish,
                ZWJChannel4TestFinish,
                ZWJExistMovingFlag1,
                ZWJExistMovingFlag2,
                ZWJExistMovingFlag3,
                ZWJExistMovingFlag4,
                ZWJDeviceAbnormity,
                ZWJChargeModuleWorkingFlag1,
                ZWJChargeModuleWorkingFlag2,
                ZWJChargeModuleWorkingFlag3,
                ZWJChargeModuleWorkingFlag4,
                ZWJJackingCylState,
                ZWJLefPushAirCylState,
                ZWJRightPushAirCylState,
                ZWJLefGrip1CylState,
                ZWJLefGrip2CylState,
                ZWJRightClamp1CylState,
                ZWJRightClamp2CylState,
                ZWJUpProCylState,
                ZWJLowProCylState,
                ZWJCylAlarmFlag,
                ZWJServoAlarmFlag,
                ZWJLogicAlarmFlag,
                ZWJMotFlowTimeoutAlarm,
                ZWJEmergstopalarm,
            }
            public bool Enable(Device.JNDcrItem.type p0) { return default(bool); } // TODO: behaviour not shown by the callers
            public int CurrTestChlPosition;
            public string GetAutoType() { return default(string); } // TODO: behaviour not shown by the callers
            public string GetTrayStatuType() { return default(string); } // TODO: behaviour not shown by the callers
            public string GetRollerLineStatus() { return default(string); } // TODO: behaviour not shown by the callers
            public string GetProcessStatus_Charge() { return default(string); } // TODO: behaviour not shown by the callers
            public string GetProcessStatus_Discharge() { return default(string); } // TODO: behaviour not shown by the callers
            public int nAutoType;
            public int nTrayStatuType;
            public int nRollerLineStatus;
            public int nProcessStatus;
            public int Status;
            public bool Equal(Device.JNDcrItem p0) { return default(bool); } // TODO: behaviour not shown by the callers
        }
        public List<byte> ListZwjFunc = new List<byte>();
        public DevType.AdapterTypes AdapterType;
        public string AdapterZwjIp;
        public void SetPlcStatus200Ah(object p0, object p1, object p2, object p3, object p4, object p5, object p6, object p7) { } // TODO: behaviour not shown by the callers
        public SysGlobalPrt GlobPrt;
        public bool EnableHisContinueCustom;
        public ushort Version;
        public byte DevStatus;
        /// <summary>设备在线: 状态(DevStatus)为1</summary>
        public new bool IsOnline { get { return DevStatus == 1; } set { DevStatus = (byte)(value ? 1 : 0); } }
        public class XwjInfo
        {
            public string Ver;
            public string Guid;
            public string GuidTime;
            public uint XwjFunction;
            public List<object> Take(int p0) { return default(List<object>); } // TODO: behaviour not shown by the callers
            public string Substring(int p0, int p1) { return default(string); } // TODO: behaviour not shown by the callers
        }
        public List<byte> AdapterGuid = new List<byte>();
        public bool EnableAdapterFun;
        public class PlcTSC42Status : PlcBase
        {
            public bool GetPlcStatus(Device.PlcTSC42Status.type p0, int p1) { return default(bool); } // TODO: behaviour not shown by the callers
            public enum type
            {
                HaveMaterial,
                Clamp,
                Request,
                Testing,
                Move,
                Shield,
                FixTemp5,
                Chl5VErr,
                Auto,
                Finish,
                JZEnable,
                FJYData,
                MG_KSData,
                bClip,
                bMaterial,
                bCommCtr,
                bTracLoadingPosition,
                bPowerOn,
                bCoverPlate,
                bTempOutofRange,
                bTempStatus,
                bHandSwitch,
                bModelStatus,
            }
            public int[] PlcStatuss = new int[0];
            public PlcTSC42Status() { }
            public PlcTSC42Status(object p0) { } // TODO: the callers do not show which fields the arguments fill
        }
        public Device.PlcM2AU PlcM2AUBackup;
        public Device.Plc10PPM Plc10PPMBackup;
        public Device.PlcJNDcr PlcJNBackup;
        public Device.PlcTFE plcStatusTFEBackup;
        public Device.PlcStatusshortingM PlcStatus_shortingMBackup;
        public Device.PlcMiniCell PlcMiniCellBackup;
        public Device.PlcStatusMTW PlcMTWBackup;
        public Device.PLCWholeStatus PlcWholeStatusBackup;
        public Device.PlcM2AU_Plus PlcM2AUBackup_Plus;
        public Device.PlcLY3PT Plc3PTBackup;
        public bool EnableFreeTime;

        /// <summary>
        /// M2AU冷却工装: 状态字、温度、压力(实际/设定)、来料方向
        /// </summary>
        public class PlcM2AUCool
        {
            public int Status;
            public float TempIn;
            public float TempOut1;
            public float TempOut2;
            public float Press;
            public float PressSet;
            public int ComeFrom;
            public List<float> ListTemp = new List<float>();
        }

        /// <summary>
        /// 10PPM冷却工装, 字段同M2AU冷却工装
        /// </summary>
        public class Plc10PPMCool : PlcM2AUCool
        {
        }

        /// <summary>
        /// M2AU(Plus)加热工装: Status为本中位机的状态字, listStatus为其他中位机的状态字, 每位含义见PlcM2AU_Plus.type
        /// </summary>
        public class PlcM2AUHeat_Plus
        {
            public int Status;
            public List<string> listBarcode = new List<string>();
            public int BatterySerialNumber;
            public List<int> listStatus = new List<int>();
            public int LocationAddress;

            /// <summary>
            /// 第nIndex个状态字(listStatus; 没有时用Status)的type位是否为1
            /// </summary>
            public bool Enable(int nIndex, PlcM2AU_Plus.type type)
            {
                int word = (nIndex >= 0 && nIndex < listStatus.Count) ? listStatus[nIndex] : Status;
                return ((word >> (int)type) & 1) != 0;
            }

            public bool Equal(PlcM2AUHeat_Plus other)
            {
                return other != null && Status == other.Status && BatterySerialNumber == other.BatterySerialNumber
                    && LocationAddress == other.LocationAddress
                    && listStatus.SequenceEqual(other.listStatus) && listBarcode.SequenceEqual(other.listBarcode);
            }
        }

        /// <summary>
        /// M2AU(Plus)冷却工装: 状态字每位含义见PlcM2AU_Plus.type
        /// </summary>
        public class PlcM2AUCool_Plus
        {
            public int Status;
            public float Press;
            public float PressSet;
            public int ComeFrom;
            public int BatterySerialNumber;
            /// <summary>各层温度(每层一个)</summary>
            public List<float> ListTemp = new List<float>();

            public bool Enable(PlcM2AU_Plus.type type)
            {
                return ((Status >> (int)type) & 1) != 0;
            }

            public bool Equal(PlcM2AUCool_Plus other)
            {
                return other != null && Status == other.Status && Press == other.Press && PressSet == other.PressSet
                    && ComeFrom == other.ComeFrom && BatterySerialNumber == other.BatterySerialNumber;
            }
        }
    }
}
