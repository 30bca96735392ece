/*
 * Enums naming PLC signals, PLC data items, device states and test data items for several fixture
 * and line types. Members without initializers are numbered from 0 in declaration order, so
 * inserting or moving a member renumbers every member after it, and anything stored or cast by
 * number shifts with them. PLC addresses are not kept here; where a summary names an address
 * dictionary, that dictionary ties each member to its address. Only WH_LT_AutoSignalName pins
 * values, for the three members it shares with Common.PlcStatus.type.
 */
namespace AutoLine
{
    /// <summary>
    /// DZDS 治具 PLC 信号 (地址见 DZDSFixAddrDic)
    /// </summary>
    public enum SinalName
    {
        /// <summary>
        /// PlcForStop is 0, and the 38 members run up to PressPLCCanAccess_Tester1 at 37.
        /// </summary>
        PlcForStop,
        PlcForStart,
        PlcForReset,
        PlcForULock,
        PlcForStopHeartbeat,
        PlcForHeartBeat,
        PlcInStop,
        PlcInStart,
        PlcInReset,
        PlcInULock,
        PlcInStopHeartbeat,
        PlcInHeartBeat,
        StStatus,
        ErrorCode,
        RejectStatus1,
        RejectStatus2,
        PortOneStatus,
        PortTwoStatus,
        CoordinateStatus,
        PltStatus,
        DiaphragmCoordinateLeft,
        DiaphragmCoordinateRight,
        DiaphragmStatus,
        PressCoordinateLeft,
        PressCoordinateRight,
        PressStatus,
        PasteCoordinateLeft,
        PasteCoordinateRight,
        PasteStatus,
        RejectCoordinateLeft,
        RejectCoordinateRight,
        RejectTrayStatus,
        PutSocketReqStatus,
        PutSocketFishedStatus,
        PutEmptyTrayAck,
        PutEmptyTrayDone,
        TesterCanAccessStatus_Tester1,
        PressPLCCanAccess_Tester1,
    }

    /// <summary>
    /// DZDS DCIR 西门子 S7 PLC 信号 (地址见 DZDS_DCIR_S7AddrDic)
    /// </summary>
    public enum DZDS_DCIR_S7_SignalName
    {
        /// <summary>
        /// Only names are declared; each member's S7 address comes from DZDS_DCIR_S7AddrDic, so a
        /// new member also needs an entry there.
        /// </summary>
        LineonAddr,
        InHeartBeatAddr,
        InStopHeartAddr,
        ProAbnormalAddr,
        ToolAbnormalAddr,
        OutHeartBeatAddr,
        OutStopHeartAddr,
        ProAbnormalFlagSignalAddr,
        DPLErrorAddr,
        OriginCellReqAddr,
        OriginCellAddr,
        NgCellReqAddr,
        NgCellAddr,
        OkCellReqAddr,
        OkCellAddr,
        ShortCellReqAddr,
        ShortCellAddr,
        EmptyCellbinCapacityAddr,
        HeartBeatAddr,
        YesOnLineAddr,
        AbnormalAddr,
        LineDownAddr,
        LineonIntegretyAddr,
        LineonTestStatusAddr,
        Uint1TestResultAddr,
        Uint2TestResultAddr,
        Uint3TestResultAddr,
        Uint4TestResultAddr,
        DataIntegretyAddr,
        MesErrorAddr,
        PlcErrorAddr,
        StartOrMtselSignalAddr,
        ChangeResultAddr,
        ChangFinshAddr,
    }

    /// <summary>
    /// HZSX PLC 信号 (地址见 FixHZSXAddrDic / FixHZSX80AddrDic)
    /// </summary>
    public enum HZSXSignalName
    {
        /// <summary>
        /// Two address tables serve this enum, so a member added here needs an address in both.
        /// </summary>
        UpdataDevStatus,
        StopHeartBeat,
        Alarm,
        JubgeOnLine,
        StartSendBarcode,
        CompleteSendingBarcode,
        FailSendingBarcode,
        Reset,
        HeartBeat,
        StopHeart,
        Trig1Err,
        Trig2Err,
        Trig1,
        Trig2,
    }

    /// <summary>
    /// ALTATOR 化成 PLC 数据项 (GetALTATOR_PLC 按此顺序取值)
    /// </summary>
    public enum ALTATORSinalName
    {
        /// <summary>
        /// Auto is 0 and Move is 3; GetALTATOR_PLC reads in this order, so reordering changes which
        /// PLC value each name receives.
        /// </summary>
        Auto,
        HaveMaterial,
        Req,
        Move,
        // Finish/ChlStatus: read from the second block (D80..) by GetFinishAndStatus, shown as DG_SJFinish/DG_SJChlStatus
        Finish,
        ChlStatus,
    }

    /// <summary>
    /// DALRONO 设备状态
    /// </summary>
    public enum DALRONODevStatus
    {
        /// <summary>
        /// Standby is 0, so an unset DALRONODevStatus value reads as Standby, not Offline (5).
        /// </summary>
        Standby,
        Waiting,
        Work,
        Alarm,
        Adjusting,
        Offline,
    }

    /// <summary>
    /// 短路工序测试数据项
    /// </summary>
    public enum TestData_ItemCode
    {
        Voltage,
        ACIR,
        Current,
        Wh,
        Cap_Ah,
        steps_num,
        start_volt,
        end_volt,
        temp4,
        temp6,
        cap,
        compensate_cap,
        bind_info,
        traylocation_info,
        process_name,
        tanzhen_resistance,
        end_volt1,
        discharge_cap1,
        end_volt2,
        discharge_cap2,
        end_volt3,
        discharge_cap3,
        discharge_cap,
        LocationTemp_max,
        LocationTemp_min,
        cap_processs,
        retry_process,
        operater_id,
        device_num,
        stepname,
        barcode,
        classes,
        start_time,
        end_time,
        ok_ng_num,
        ng_info,
        judge_result,
        traycode,
        location_num,
        chlid,
        traylocation_id,
    }

    /// <summary>
    /// WH_LT 丝印机 PLC 信号 (地址见 FixWH_LT_AutoAddrDic). 与 PlcStatus.type 互相转换 (JudgeWH_LT_AutoFixStatusChanged),
    /// 故同名项取 PlcStatus.type 的值
    /// </summary>
    public enum WH_LT_AutoSignalName
    {
        /// <summary>
        /// Unpinned members run from PLCRepeatTir at 0 to DevOffline at 18.
        /// </summary>
        PLCRepeatTir,
        PLCWrintPower,
        PLCWirteStart,
        PLCWirteARandom,
        PLCWirteBRandom,
        PlcToolExsit,
        PlcHeart,
        PLCOnlineStatus,
        Uid1,
        Uid2,
        SN1,
        SN2,
        PackCode1,
        PackCode2,
        Estop,
        Testing,
        Result1,
        Result2,
        DevOffline,
        /// <summary>
        /// Req, PlcHeartBeat and Finish copy PlcStatus.type's numbers, so a cast between the two
        /// enums keeps these names matched; a member added after Finish would take Finish's value
        /// plus one.
        /// </summary>
        Req = (int)Common.PlcStatus.type.Req,
        PlcHeartBeat = (int)Common.PlcStatus.type.PlcHeartBeat,
        Finish = (int)Common.PlcStatus.type.Finish,
    }
}
