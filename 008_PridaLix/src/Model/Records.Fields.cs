/*
 * Declares plain public-field data classes that nest into one tree. A per-channel ChlInfo holds
 * barcodes, an RTDATAS, a TestInfo and a StepInfoTS, which in turn holds the step list and the
 * test-wide variable, record, NG, SMB and message tables. Every List field starts as an empty list
 * and most nested objects are created up front. Arrays, strings, the RTDATA queue and
 * ExcuteCode.m_hFunDemo start as null. Several classes are split into two parts further down, so a
 * class's full field set has to be read from both places.
 */
using System;
using System.Collections.Generic;

// The data members of the editor's model as its callers use them (the methods are in the files
// named after the classes and in Records.cs). The njob records are encoded from these fields in
// this order (NbtCodec).
namespace PridaLix
{
    public partial class AuxBindSt
    {
        /// <summary>
        /// Each ChlInfo and each TestAssitData starts with its own empty list of AuxBindSt; the two
        /// lists are separate objects unless a caller assigns one to the other.
        /// </summary>
        public byte m_btAux_PhyChlID;
        public uint m_dwAux_UnitNuid;
        public byte m_btAux_UnitID;
    }

    public partial class CDefPrmPrt
    {
        /// <summary>
        /// Each of the three SPrmPrt fields gets its own instance, so changing dVoltUpper of
        /// m_sCCPrmPrt leaves m_sRestPrmPrt and m_sDCPrmPrt untouched.
        /// </summary>
        public CDefPrmPrt.SPrmPrt m_sRestPrmPrt = new CDefPrmPrt.SPrmPrt();
        public CDefPrmPrt.SPrmPrt m_sCCPrmPrt = new CDefPrmPrt.SPrmPrt();
        public CDefPrmPrt.SPrmPrt m_sDCPrmPrt = new CDefPrmPrt.SPrmPrt();
    }

    public partial class CYCLE_LAYER_DATA
    {
        /// <summary>
        /// cycStack has no initializer and is null on a new instance; nothing in the class ties its
        /// length to LayerValue or to the step IDs beside it.
        /// </summary>
        public uint dwBgnStepId;
        public uint dwStepID;
        public uint LayerValue;
        public uint[] cycStack;
        public uint CycleID;
    }

    public partial class CertainAssistData
    {
        public int m_nShowCertainVarCount;
        public int m_nCertainVarCount;
    }

    public partial class Chl
    {
        /// <summary>
        /// The device ID is a ushort (0 to 65535) while TestInfo.m_dwDevId is a uint, so copying
        /// 70000 from the latter needs a cast and keeps only the low 16 bits, giving 4464.
        /// </summary>
        public byte m_btPhyChlID;
        public uint m_dwMidNuid;
        public ushort m_wDevId;
        public byte m_btUnitID;
        public uint m_dwUnitNuid;
        public byte m_btChlIDAuxChlIndex;
        public byte m_btDevType;
        public byte m_btChlIDCol;
        public byte m_btChlIDRow;
    }

    public partial class ChlBarcode
    {
        /// <summary>
        /// The two barcode byte arrays start null. m_vcBarcode starts as an empty list of further
        /// ChlBarcode objects, so construction does not recurse: a nested item creates its own
        /// empty list only when it is itself constructed.
        /// </summary>
        public byte m_btUnitID;
        public byte m_btPhyChlID;
        public byte[] m_vcbtBarcode;
        public byte[] m_vcbtBarcodePallet;
        public List<ChlBarcode> m_vcBarcode = new List<ChlBarcode>();
    }

    public partial class ChlInfo
    {
        /// <summary>
        /// Repeats the Chl address fields instead of holding a Chl, and repeats INCBindInfo's four
        /// fields further down; these copies are not linked, so updating one leaves the others at
        /// their old values.
        /// </summary>
        public byte m_btChlIDCol;
        public byte m_btChlIDRow;
        public byte m_btDevType;
        public byte m_btChlIDAuxChlIndex;
        public uint m_dwMidNuid;
        public byte m_btUnitID;
        public byte m_btPhyChlID;
        public ushort m_wDevId;
        public uint m_dwUnitNuid;
        /// <summary>
        /// Each initialized member from here down is created per ChlInfo, so building one allocates
        /// a RangeInfo, a barcode, an RTDATAS, a TestInfo and a whole StepInfoTS tree. No two
        /// channels share these unless a caller assigns the same object.
        /// </summary>
        public RangeInfo m_ChlRng = new RangeInfo();
        public uint m_dwINCNuid;
        public ushort m_wIncAreadID;
        public byte m_btRes1;
        public byte m_btRes2;
        public ChlBarcode m_barcode = new ChlBarcode();
        /// <summary>
        /// m_RTDATAS exists on a new ChlInfo, but its m_vcRTDATA queue has no initializer; calling
        /// Enqueue on it before a queue is assigned throws NullReferenceException.
        /// </summary>
        public RTDATAS m_RTDATAS = new RTDATAS();
        public TestInfo m_TestInfo = new TestInfo();
        public StepInfoTS m_StepTS = new StepInfoTS();
        public List<AuxBindSt> m_vcAuxBindList = new List<AuxBindSt>();
        public List<tsSlaveMap> m_vcSlaveMap = new List<tsSlaveMap>();
    }

    public partial class ChlParamUnitVal
    {
        public int VolUnit;
        public int CurUnit;
        public int PowerUnit;
        public int CapUnit;
        public int IRUnit;
        public int EngUnit;
    }

    public partial class ConstomVar
    {
        /// <summary>
        /// m_btValueType and m_btUpdateTime are enum-typed, so a new instance holds their 0 value
        /// whether or not the enum names one; the four char arrays start null and m_dValue starts
        /// at 0.0.
        /// </summary>
        public byte m_btVarSrc;
        public TagValueType m_btValueType;
        public byte m_btDefineStatus;
        public uint m_dwUnit;
        public char[] m_vcchUnit;
        public uint m_dwVarID;
        public char[] m_vcchName;
        public char[] m_vcchComment;
        public char[] m_vcchExpStr;
        public EnumVarUpdateTime m_btUpdateTime;
        public double m_dValue;
    }

    public partial class ConstomVarS
    {
        public List<ConstomVar> m_vcConstomVar = new List<ConstomVar>();
    }

    public partial class DBCFilePros
    {
        /// <summary>
        /// m_StDBCPros is created with each DBCFilePros while chDBCFilePath starts null. StepInfoTS
        /// and UnStepInfoTS also keep their own chDBCFileFullPath beside their DBCFilePros, and
        /// nothing keeps the two paths in step.
        /// </summary>
        public DBCPros m_StDBCPros = new DBCPros();
        public char[] chDBCFilePath;
    }

    public partial class DeviceInfo
    {
        /// <summary>
        /// Holds both a nested Chl and its own device type, NUID, unit and channel fields; the flat
        /// fields and mChl's fields of the same names are separate storage, so setting one leaves
        /// the other unchanged.
        /// </summary>
        public UNIT_INFO UnitRng = new UNIT_INFO();
        public ChlBarcode barcodeS = new ChlBarcode();
        public Chl mChl = new Chl();
        public byte btDevType;
        public uint m_dwMidNuid;
        public byte btUnitID;
        public byte btChlID;
        public ushort m_wDevId;
        public uint m_dwUnitNuid;
    }

    public partial class ExcuteCodeS
    {
        public List<ExcuteCode> m_vcExcuteCodes = new List<ExcuteCode>();
    }

    public partial class ExcuteCodeSList
    {
        /// <summary>
        /// A list of ExcuteCodeS: a single ExcuteCode is reached as
        /// m_vcExcuteCodeSList[i].m_vcExcuteCodes[j], and both levels start empty.
        /// </summary>
        public List<ExcuteCodeS> m_vcExcuteCodeSList = new List<ExcuteCodeS>();
    }

    public partial class FunctionDemo
    {
        /// <summary>
        /// dwParamCounts is stored apart from mFunParam.m_vcFuncParam. That array starts null even
        /// though mFunParam itself is created, and nothing here keeps the count equal to the
        /// array's length.
        /// </summary>
        public FunParam mFunParam = new FunParam();
        public uint dwParamCounts;
        public uint dwFunNameID;
        public uint dwDstVarID;
    }

    public partial class INCBindInfo
    {
        /// <summary>
        /// The same four fields, types and order as ChlInfo's m_dwINCNuid through m_btRes2, though
        /// the area field is spelled m_wInc_AreadID here and m_wIncAreadID there.
        /// </summary>
        public uint m_dwINCNuid;
        public ushort m_wInc_AreadID;
        public byte m_btRes1;
        public byte m_btRes2;
    }

    public partial class ITEM_VALUE_SINGLE
    {
        /// <summary>
        /// dwStepID and dwLineID are signed ints while dwJumpNo, dwInitStep and dwEndingStepID are
        /// uints, so moving a step number between them needs a cast; an unchecked cast of -1 to
        /// uint gives 4294967295.
        /// </summary>
        public int dwStepID;
        public int dwLineID;
        public EnumStepType dwStepType;
        public EnumUnitType endCond;
        public EnumCndStep_Operator endCondOp;
        public double endCondValue;
        public TagCondActType dwJumpType;
        public uint dwJumpNo;
        public bts_single_new bitMap;
        /// <summary>
        /// Each optional action below is a bool followed by the uint it goes with
        /// (m_bInitStep/dwInitStep, m_bCallPrm/dwCallPrm, m_bSetSMB/dwSetSMBID,
        /// m_bSetBusEx/dwSetBusExID, m_bEndingStep/dwEndingStepID); clearing the bool leaves the
        /// uint's value in place.
        /// </summary>
        public uint dwInitStep;
        public bool m_bInitStep;
        public EnumUnitType modeArg;
        public bool m_bModeArgValueSetVar;
        public double modeArgValue;
        public uint endCondID;
        public bool m_bEndCondValueSetVar;
        public uint endCondValVarID;
        public bool m_bCallPrm;
        public uint dwCallPrm;
        public bool m_bSetSMB;
        public uint dwSetSMBID;
        public bool m_bSetBusEx;
        public uint dwSetBusExID;
        public uint nDelayTime;
        public bool m_bEndingStep;
        public uint dwEndingStepID;
    }

    public partial class InterMediateVarS
    {
        /// <summary>
        /// Starts as an empty array rather than null, so Length is 0 and a foreach runs zero times
        /// on a new instance; an array cannot grow, so adding a variable means assigning a new,
        /// longer array.
        /// </summary>
        public Var[] m_vcInterMediateVars = new Var[0];
    }

    public partial class MsgPackS
    {
        /// <summary>
        /// m_vcMsgPack and m_vcAttributePack share an element type but are separate lists, so a
        /// MsgPack added to one does not appear in the other.
        /// </summary>
        public DBCFilePros m_StDBCFilePros = new DBCFilePros();
        public List<MsgPack> m_vcMsgPack = new List<MsgPack>();
        public List<MsgPack> m_vcAttributePack = new List<MsgPack>();
    }

    public partial class MsgSubPack
    {
        /// <summary>
        /// Every char and byte array here starts null, including both write buffers m_vcbtWriteMsg
        /// and m_vcbtFullMsgWrite; bit position and width are uints while factor, offset, max and
        /// min are doubles.
        /// </summary>
        public uint m_dwBisCount;
        public uint m_dwStartBit;
        public char[] m_vcchMsgName;
        public char[] m_vcchName;
        public byte m_btMsgByteCount;
        public byte m_btAddress;
        public uint m_dwMsgID;
        public double m_dFactor;
        public double m_dOffset;
        public double m_dMax;
        public double m_dMin;
        public char[] m_vcchUnitName;
        public byte m_btToWrite;
        public DBCValueType m_btDataType;
        public byte[] m_vcbtWriteMsg;
        public byte m_btDataMode;
        public bool m_bSpaceRow;
        public char[] m_vcchUniqueName;
        public bool m_bWatch;
        public bool m_bHasSwitch;
        public char[] m_vcSwitchName;
        public bool m_bIsSwitch;
        public uint m_dwMultiPlexValue;
        public byte m_btUpdateRate;
        public byte m_btFixPoint;
        public byte m_btShowType;
        public byte[] m_vcbtFullMsgWrite;
    }

    public partial class MsgSubPackT
    {
        /// <summary>
        /// Shares many field names and types with MsgSubPack (message ID, name, factor, offset,
        /// min, max, switch, unit and unique name) but is a separate type, and adds variable,
        /// multiplex and trigger IDs as uints.
        /// </summary>
        public uint m_dwMsgID;
        public byte[] m_vcbtMsgWrite;
        public char[] m_vcchName;
        public uint m_dwVarID;
        public uint m_dwMultiPlexID;
        public uint m_dwMultiPlexValue;
        public uint m_dwBisData;
        public uint m_dwTrigerID;
        public double m_dFactor;
        public double m_dOffset;
        public bool m_bIsSwitch;
        public double m_dMax;
        public double m_dMin;
        public char[] m_vcchMsgName;
        public char[] m_vcSwitchName;
        public char[] m_vcchUnitName;
        public byte[] m_vcbtFullMsgWrite;
        public byte m_btShowType;
        public byte m_btReserved;
        public char[] m_vcchUniqueName;
    }

    public partial class MsgSubPackTAddS
    {
        /// <summary>
        /// Entries sit two lists deep: each MsgSubPackTS here holds its own list of MsgSubPackT
        /// plus, from that class's second part, an m_dwMsgID.
        /// </summary>
        public List<MsgSubPackTS> m_vcMsgSubPackTAdds = new List<MsgSubPackTS>();
    }

    public partial class MsgSubPackTS
    {
        public List<MsgSubPackT> m_vcMsgSubPackT = new List<MsgSubPackT>();
    }

    public partial class NGParam
    {
        /// <summary>
        /// Carries NGParameterSt's four uint ID fields under the same names, without its names,
        /// enable byte or float limits.
        /// </summary>
        public uint dwVarID;
        public uint dwValueMaxID;
        public uint dwValueMinID;
        public uint dwResult;
    }

    public partial class NGParamS
    {
        public List<NGParam> m_vcNGParamS = new List<NGParam>();
    }

    public partial class NGParameterStS
    {
        public List<NGParameterSt> m_vcNGParameterStS = new List<NGParameterSt>();
    }

    public partial class ParamName
    {
        /// <summary>
        /// strName is a string, unlike the char arrays used elsewhere, and starts null; nType
        /// starts at 0.
        /// </summary>
        public string strName;
        public int nType;
    }

    public partial class ProfessialProtectParam
    {
        /// <summary>
        /// Every double[] in this class starts null, including the dAtl_ arrays in its second part;
        /// the scalars start at false, 0.0 or 0, and each StepInfoT creates its own instance.
        /// </summary>
        public bool bAtl_CVSpeedSetting;
        public bool bAtl_CVSpeedCapOrVolt;
        public bool bCVVSpeedSetting1;
        public bool bCVCapSpeedSetting1;
        public bool bAtl_CCPrtCurProtect;
        public double dAtl_CCPrtCurAbs;
        public double dAtl_CCPrtCurPerCentage;
        public bool bAtl_CCVolBiasSetting;
        public bool bCCVBiasSetting1;
        public bool bAtl_VoltDescendErrorCount;
        public uint dwAtl_VoltDescendErrorCount;
        public bool bAtl_PrtVolProtect;
        public double dAtl_PrtVolAbs;
        public double dAtl_PrtVolPerCentage;
        public bool bAtl_CurBiasSetting;
        public bool bCurBiasSetting1;
        public bool bAtl_CurrRiseErrorCount;
        public uint dwAtl_CurrRiseErrorCount;
        public bool bAtl_VoltRiseErrorCount;
        public uint dwAtl_VoltRiseErrorCount;
        public bool bAtl_DCVDescendSetting;
        public bool bAtl_DCVDescendCapOrVolt;
        public bool bDCVVDescendSetting1;
        public bool bDCVCapDescendSetting1;
        public byte btProPrtEnable;
        public bool bTelletia_CVSpeedSetting;
        public bool bTelletia_CVSpeedCapOrVolt;
        /// <summary>
        /// No array length is fixed by these declarations, so an index such as
        /// dTelletia_CVVoltSpeedSetting1[0] is valid only if whoever assigns the array makes it
        /// long enough.
        /// </summary>
        public double[] dTelletia_CVVoltSpeedSetting1;
        public bool bCVVSpeedSetting2;
        public double[] dTelletia_CVVoltSpeedSetting2;
        public bool bCVVSpeedSetting3;
        public double[] dTelletia_CVVoltSpeedSetting3;
        public double[] dTelletia_CVCapSpeedSetting1;
        public bool bCVCapSpeedSetting2;
        public double[] dTelletia_CVCapSpeedSetting2;
        public bool bCVCapSpeedSetting3;
        public double[] dTelletia_CVCapSpeedSetting3;
        public bool bTelletia_CCPrtCurProtect;
        public double dTelletia_CCPrtCurAbs;
        public double dTelletia_CCPrtCurPerCentage;
        public bool bTelletia_CCVolBiasSetting;
        public double[] dTelletia_CCVolBiasSetting1;
        public bool bCCVBiasSetting2;
        public double[] dTelletia_CCVolBiasSetting2;
        public bool bCCVBiasSetting3;
        public double[] dTelletia_CCVolBiasSetting3;
        public bool bTelletia_VoltDescendErrorCount;
        public uint dwTelletia_VoltDescendErrorCount;
        public bool bTelletia_PrtVolProtect;
        public double dTelletia_PrtVolAbs;
        public double dTelletia_PrtVolPerCentage;
        public bool bTelletia_CurBiasSetting;
        public double[] dTelletia_PrtCurrBias1;
        public bool bCurBiasSetting2;
        public double[] dTelletia_PrtCurrBias2;
        public bool bCurBiasSetting3;
        public double[] dTelletia_PrtCurrBias3;
        public bool bTelletia_CurrRiseErrorCount;
        public uint dwTelletia_CurrRiseErrorCount;
        public bool bTelletia_VoltRiseErrorCount;
        public uint dwTelletia_VoltRiseErrorCount;
        public bool bTelletia_DCVDescendSetting;
        public bool bTelletia_DCVDescendCapOrVolt;
        public double[] dTelletia_DCVVoltDescendSetting1;
        public bool bDCVVDescendSetting2;
        public double[] dTelletia_DCVVoltDescendSetting2;
        public bool bDCVVDescendSetting3;
        public double[] dTelletia_DCVVoltDescendSetting3;
        public double[] dTelletia_DCVCapDescendSetting1;
        public bool bDCVCapDescendSetting2;
        public double[] dTelletia_DCVCapDescendSetting2;
        public bool bDCVCapDescendSetting3;
        public double[] dTelletia_DCVCapDescendSetting3;
    }

    public partial class PtrVarS
    {
        public List<Var> m_vcPtrVar = new List<Var>();
    }

    public partial class RTDATA
    {
        /// <summary>
        /// btStepID is a byte, so copying StepInfoT.dwStepID of 300 needs a cast and keeps only the
        /// low 8 bits, giving 44; pRTData starts null and dwUpRTSize is stored apart from its
        /// length.
        /// </summary>
        public byte btAuxChlIndex;
        public byte btStepType;
        public byte btStepID;
        public WorkStatus stWorkStatus = new WorkStatus();
        public uint dwUpRTSize;
        public byte[] pRTData;
    }

    public partial class RTDATAS
    {
        public Queue<RTDATA> m_vcRTDATA;
    }

    public partial class RTDataSt
    {
        public uint dwVarID;
        public uint dwTransUnit;
        public char[] m_vcchUnitName;
        public char[] m_vcchShortName;
        public byte btFixPoint;
        public char[] m_vcchName;
        public byte btDataSrc;
    }

    public partial class RTDataStS
    {
        public List<RTDataSt> m_vcRTDataSt = new List<RTDataSt>();
    }

    public partial class RecordDataSt
    {
        public byte btDataSrc;
        public char[] m_vcchName;
        public uint dwVarID;
        public byte btToExport;
    }

    public partial class RecordDataStS
    {
        public List<RecordDataSt> m_vcRecordDataSt = new List<RecordDataSt>();
    }

    public partial class RecordDetailSetStSaveS
    {
        public List<RecordDetailStSave> m_vcRecordDetailSetStSaves = new List<RecordDetailStSave>();
    }

    public partial class RecordDetailStSave
    {
        /// <summary>
        /// Keeps btDFDataType and the five uint ID fields of RecordDetailSetSt under identical
        /// names, dropping its three bValType flags and three float values.
        /// </summary>
        public byte btDFDataType;
        public uint dwSpeZoneVarID;
        public uint dwSpeZoneUpperVarID;
        public uint dwSpeZoneLowerVarID;
        public uint dwFrequentVarID;
        public uint dwFrequentValueID;
    }

    public partial class RestAction
    {
        public byte btAction;
        public int nStepID;
    }

    public partial class SIMBuf
    {
        /// <summary>
        /// m_nSimLen is stored apart from m_fSIMData, which starts null; nothing keeps the two
        /// equal, and indexing past the array's end throws IndexOutOfRangeException.
        /// </summary>
        public int m_nSimLen;
        public float[] m_fSIMData;
    }

    public partial class SIMDesSt
    {
        /// <summary>
        /// nBeginIndex and nRecordCount have the same names and types as the two fields in
        /// SIMFile's second part, but each class holds its own copy.
        /// </summary>
        public uint m_nSIMCRC;
        public int m_nTransCnt;
        public float[] m_fSIMData;
        public uint nBeginIndex;
        public uint nRecordCount;
    }

    public partial class SIMFile
    {
        public uint nPeriod;
        public uint nMode;
        public uint nCycCnt;
        public float fFactor;
        public float fOffset;
    }

    public partial class SetSMBSt
    {
        /// <summary>
        /// The write-side fields are here and the write variable ID, verify fields and readback ID
        /// are in the class's second part; all name and value arrays in both parts start null.
        /// </summary>
        public byte btReadWrite;
        public byte btActionAddr;
        public uint dwUniqueIndex;
        public byte btActionBytes;
        public bool bWriteVar;
        public char[] m_vcWriteVarName;
        public byte[] m_vcbtWriteVal;
        public bool bReadVerify;
    }

    public partial class SetSMBStS
    {
        public List<SetSMBSt> m_vcSetSMBStS = new List<SetSMBSt>();
    }

    public partial class StepComAssistData
    {
        /// <summary>
        /// fSpecCap, fMaterialQuality, szBatch and szBatteryModel have the same names and types as
        /// in TestInfo but are separate storage; the byte arrays start null and i64Time is created
        /// with the object.
        /// </summary>
        public float fSpecCap;
        public float fMaterialQuality;
        public TimeI64 i64Time = new TimeI64();
        public byte[] szBatch;
        public byte[] szBatteryModel;
        public byte[] szTestName;
    }

    public partial class StepInfoExcute
    {
        /// <summary>
        /// btStepType is a byte here but EnumStepType in StepInfoT, so copying between them needs
        /// an explicit cast. The containers are all created, but the arrays inside
        /// m_hExcuteCodesStopCondDemo and m_hStopCondParamsDemo start null.
        /// </summary>
        public byte btStepType;
        public IDRefValueIDS m_hIDRefValueIDs = new IDRefValueIDS();
        public int dwStepID;
        public ExcuteCodeS m_hExcuteSInitStep = new ExcuteCodeS();
        public ExcuteCodeSList m_hExcuteCodesSList = new ExcuteCodeSList();
        public ExcuteCodeSDemoS m_hExcuteCodesStopCondDemo = new ExcuteCodeSDemoS();
        public StopCondParamDemoS m_hStopCondParamsDemo = new StopCondParamDemoS();
    }

    public partial class StepInfoExcuteS
    {
        public List<StepInfoExcute> m_vcStep = new List<StepInfoExcute>();
    }

    public partial class StepInfoT
    {
        /// <summary>
        /// Most control and protection quantities appear as a bo...Type bool, a dw... uint and a
        /// d...Value double, spread apart in the declaration; for example dPrtVoltUpperValue,
        /// boPrtVoltUpperType and dwPrtVoltUpper sit far from each other, so a group has to be
        /// found by name.
        /// </summary>
        public double dCtlParamValue;
        public bool boCtlVoltValType;
        public uint dwCtlVolt;
        public double dCtlVoltValue;
        public bool boCtlParam1ValType;
        public uint dwCtlParam1;
        public int dwStepID;
        public EnumStepType btStepType;
        public double dCtlParam1Value;
        public bool boCtlParamValType;
        /// <summary>
        /// btCycleStackID is a byte[] starting null, while CYCLE_LAYER_DATA.cycStack is a uint[],
        /// so values above 255 cannot move into it without a cast that drops the high bits.
        /// </summary>
        public byte[] btCycleStackID;
        public uint dwStepCurrMode;
        public uint dwCtlParam;
        public bool boInitStep;
        public uint dwInitStepID;
        public bool boEndingStep;
        public uint dwEndingStepID;
        /// <summary>
        /// m_vcStopParamS is created with each step, but its m_vcStopCondParam array starts null,
        /// so a new step has no stop-condition array rather than an empty one.
        /// </summary>
        public StopCondParamS m_vcStopParamS = new StopCondParamS();
        public uint dwCndLoopLayer;
        public double dPrtTemptureUpperValue;
        public double dPrtTemptureLowerValue;
        public double dPrtSingleVoltUpperValue;
        public double dPrtSingleVoltLowerValue;
        public double dPrtOpenVoltUpperValue;
        public double dPrtOpenVoltLowerValue;
        public double dPrtVoltDiffValue;
        public double dPrtCurrDiffValue;
        public double dRcrTimeValue;
        public double dRcrVoltValue;
        public double dRcrCurrValue;
        public double dPrtVoltUpperValue;
        public double dPrtVoltLowerValue;
        public double dPrtCurrUpperValue;
        public double dPrtCurrLowerValue;
        public double dPrtCapUpperValue;
        public double dPrtEngUpperValue;
        public double dPrtVoltInspectValue;
        /// <summary>
        /// Each StepInfoT builds its own pulse, protection, DCR, SIM and record-detail objects
        /// here, so two steps share none of them unless a caller assigns one object to both.
        /// </summary>
        public st_PulsePrm stPulsePrm = new st_PulsePrm(16);
        public ProfessialProtectParam mProfPrtParam = new ProfessialProtectParam();
        public st_DCRPrm stDCRPrm = new st_DCRPrm(0);
        public SIMFile stSIMFile = new SIMFile();
        public RecordDetailSetStS setRecordDetailSetStS = new RecordDetailSetStS();
        public int wStepLineID;
        /// <summary>
        /// vcSimFileName starts null; a SIM CRC is kept as dwSIMCRC here and as SIMDesSt.m_nSIMCRC
        /// there, with nothing linking the two.
        /// </summary>
        public byte[] vcSimFileName;
        public bool boPrtCurrLowerType;
        public bool boPrtVoltUpperType;
        public bool boPrtVoltLowerType;
        public bool boPrtCurrUpperType;
        public bool boRcrTimeType;
        public uint dwRcrTime;
        public bool boRcrVoltType;
        public uint dwRcrVolt;
        public bool boRcrCurrType;
        public uint dwRcrCurr;
        public double dWorkTempture;
        public uint dwWorkTemp;
        public double dTemptureKeep;
        public uint dwTempKeep;
        public double dTemptureBias;
        public uint dwTempBias;
        public byte btStepBgLine;
        public bool boPrtOpenVoltLowerType;
        public uint dwPrtOpenVoltLower;
        public bool boPrtVoltInspectType;
        public uint dwPrtVoltInspect;
        public uint dwPrtVoltUpper;
        public uint dwPrtVoltLower;
        public uint dwPrtCurrUpper;
        public uint dwPrtCurrLower;
        public bool boPrtCapUpperType;
        public uint dwPrtCapUpper;
        public bool boPrtEngUpperType;
        public uint dwPrtEngUpper;
        public bool boPrtTemptureUpperType;
        public uint dwPrtTemptureUpper;
        public bool boPrtTemptureLowerType;
        public uint dwPrtTemptureLower;
        public bool boPrtVoltDiffType;
        public uint dwPrtVoltDiff;
        public bool boPrtCurrDiffType;
        public uint dwPrtCurrDiff;
        public bool boPrtSingleVoltUpperType;
        public uint dwPrtSingleVoltUpper;
        public bool boPrtSingleVoltLowerType;
        public uint dwPrtSingleVoltLower;
        public bool boPrtOpenVoltUpperType;
        public uint dwPrtOpenVoltUpper;
        public uint dwSIMCRC;
        public byte btSimMode;
    }

    public partial class StepInfoTS
    {
        /// <summary>
        /// Apart from m_dwBarcodeID, m_btDevType and chDBCFileFullPath, every member is created
        /// with the object, so m_vcStep, m_vcStepBgLine and the lists inside the wrapper objects
        /// are empty on a new instance.
        /// </summary>
        public List<StepInfoT> m_vcStep = new List<StepInfoT>();
        public TestInfoExpand m_DBTestInfoExpand = new TestInfoExpand();
        public uint m_dwBarcodeID;
        /// <summary>
        /// A List&lt;byte&gt; separate from each StepInfoT.btStepBgLine; nothing here keeps its
        /// Count equal to m_vcStep.Count.
        /// </summary>
        public List<byte> m_vcStepBgLine = new List<byte>();
        public byte m_btDevType;
        public char[] chDBCFileFullPath;
        public DBCFilePros m_StDBCFilePros = new DBCFilePros();
        public ConstomVarS m_ConstomVarS = new ConstomVarS();
        public RecordDataStS m_RecordDataStS = new RecordDataStS();
        public RTDataStS m_RTDataStS = new RTDataStS();
        public NGParameterStS m_NgParameters = new NGParameterStS();
        public SetSMBStS m_SetSMBsts = new SetSMBStS();
        public MsgSubPackTS m_MsgPackTS = new MsgSubPackTS();
    }

    public partial class StopCondParam
    {
        /// <summary>
        /// endCond is a plain uint here but EnumUnitType in ITEM_VALUE_SINGLE. The optional actions
        /// use the same bool-then-uint layout: m_bCallPrm/dwCallPrm, m_bSetSMB/dwSetSMBID,
        /// m_bSetBusEx/dwSetBusExID.
        /// </summary>
        public uint endCond;
        public uint endCondOtherID;
        public EnumCndStep_Operator endCondOp;
        public bool m_bEndCondValueType;
        public uint endCondValID;
        public double endCondValue;
        public TagCondActType dwJumpType;
        public uint dwJumpNo;
        public bool m_bCallPrm;
        public uint dwCallPrm;
        public bool m_bSetSMB;
        public uint dwSetSMBID;
        public bool m_bSetBusEx;
        public uint dwSetBusExID;
        public uint nDelayTime;
    }

    public partial class StopCondParamDemo
    {
        /// <summary>
        /// eOperator and eActType are bytes and eActPara a ushort where StopCondParam uses enums,
        /// so storing an enum value needs an explicit cast, and anything above 255 or 65535 loses
        /// its high bits.
        /// </summary>
        public uint nSrcID;
        public byte eOperator;
        public uint nDstID;
        public byte eActType;
        public ushort eActPara;
        public uint nActPrm;
        public uint nDelayTime;
    }

    public partial class TestAssitData
    {
        /// <summary>
        /// These lists have the same element types as ChlInfo's m_vcSlaveMap and m_vcAuxBindList
        /// but are separate objects.
        /// </summary>
        public List<tsSlaveMap> m_vcAsstlist = new List<tsSlaveMap>();
        public List<AuxBindSt> m_vcAuxBindlist = new List<AuxBindSt>();
    }

    public partial class TestInfo
    {
        /// <summary>
        /// The device ID is a uint here but a ushort in Chl, ChlInfo and DeviceInfo; the two times
        /// are ulongs and every byte array starts null.
        /// </summary>
        public float fSpecCap;
        public float fMaterialQuality;
        public byte[] szBatch;
        public byte[] szBatteryModel;
        public byte[] szStepName;
        public uint dwStartFirstStepID;
        public byte[] szCreator;
        public uint dwTestID;
        public ulong u64TestBgnTime;
        public ulong u64TestEndTime;
        public uint dwTestDataSN;
        public byte[] szFileName;
        public uint m_dwDevId;
        public byte m_btUnitID;
        public byte m_btPhyChlID;
        public uint m_dwMidNuid;
        public uint m_dwUnitNuid;
        public byte m_btUploadServer;
        public byte[] szDesc;
    }

    public partial class UNIT_INFO
    {
        /// <summary>
        /// m_CaliTime and m_BulidTime are two separate TimeSt objects created with each UNIT_INFO,
        /// so setting one never changes the other.
        /// </summary>
        public uint m_dwUnitNuid;
        public byte m_btUnitNo;
        public RangeInfo m_Range = new RangeInfo();
        public ushort m_wUnitFirmWareVer;
        public ushort m_wUnitHardWareVer;
        public TimeSt m_CaliTime = new TimeSt();
        public TimeSt m_BulidTime = new TimeSt();
        public uint m_dwMidNuid;
    }

    public partial class UnStepInfoTS
    {
        public char[] chDBCFileFullPath;
        public DBCFilePros m_StDBCFilePros = new DBCFilePros();
        public List<ParamName> m_ParamNameIDS = new List<ParamName>();
    }

    public partial class Var
    {
        /// <summary>
        /// Var is the element type of both InterMediateVarS's array and PtrVarS's list; its name
        /// and comment char arrays start null.
        /// </summary>
        public uint m_dwVarID;
        public TagValueType m_btVarType;
        public uint m_dwUnit;
        public char[] m_vcchName;
        public char[] m_vcchComment;
        public byte m_btStatus;
    }

    public partial class VarIDRefRegS
    {
        public List<VarIDRegID> m_vcIDRefReg = new List<VarIDRegID>();
    }

    public partial class VarIDRegID
    {
        /// <summary>
        /// dwRegID is a signed int beside a uint dwVarID, so an unchecked cast from uint turns
        /// 2147483648 into -2147483648.
        /// </summary>
        public uint dwVarID;
        public int dwRegID;
        public TagValueType btvalType;
        public bool bNeedStm;
    }

    public partial class VirtualDBCSwitch
    {
        public uint m_uValue;
        public TagValueType mVarType;
        public char[] m_vcSetName;
        public char[] m_vcchName;
    }

    public partial class VirtualDBCSwitchVarS
    {
        public List<VirtualDBCSwitch> m_vcVirtualDBCSwitchS = new List<VirtualDBCSwitch>();
    }

    public partial class WavyS_Excode
    {
        /// <summary>
        /// nothing ties nValidCnt to mWavy.Length, which starts null; an 8-element array can carry
        /// nValidCnt 3 or 12, and indexing past the end throws IndexOutOfRangeException.
        /// </summary>
        public Wavy[] mWavy;
        public uint nValidCnt;
    }

    public partial class st_DCRPrm_ExCode
    {
        /// <summary>
        /// Has st_DCRPrm's fields under the same names except the bools bDCRCurr1Type and
        /// bDCRCurr2Type, so copying from st_DCRPrm field by field drops those two flags.
        /// </summary>
        public uint tmDCRPulse1;
        public uint tmDCRPulse2;
        public uint tmRest;
        public uint dwDCRCurr1ID;
        public float fDCRCurr1;
        public uint dwDCRCurr2ID;
        public float fDCRCurr2;
    }

    public partial struct st_ErrorRcr
    {
        /// <summary>
        /// A struct, so assigning it copies all four fields, and changing a copy read from a List
        /// element leaves the stored element unchanged; in a default instance strError is null and
        /// the three ints are 0.
        /// </summary>
        public int strErrType;
        public string strError;
        public int strStepRow;
        public int strStepCol;
    }

    public partial class tsSlaveMap
    {
        /// <summary>
        /// nNUID is a signed int while the unit NUIDs in Chl, ChlInfo and AuxBindSt are uints; an
        /// unchecked cast of 3000000000 gives -1294967296.
        /// </summary>
        public byte btPhyChl;
        public int nNUID;
        public byte btUnitID;
    }


    public partial class CDefPrmPrt
    {
    public partial class SPrmPrt
    {
        public double dVoltUpper;
        public double dVoltLower;
        public double dCurrUpper;
        public double dCurrLower;
        public double dCapUpper;
    }
    }

    public partial class ChlBarcode
    {
        /// <summary>
        /// m_wBarcodeIndex is a ushort, so ++ at 65535 wraps it to 0 in an unchecked context.
        /// </summary>
        public ushort m_wBarcodeIndex;
    }

    public partial class DBCPros
    {
        public TagBusType m_btTrafMode;
        public byte m_btPullRes;
        public byte m_btPortNo;
        public byte m_btInterval;
        public uint dwFlexibleRate;
        public uint dwNominalRate;
        public byte m_btCRCType;
        public byte m_btPortVolt;
    }

    public partial class ExcuteCode
    {
        /// <summary>
        /// m_hAssignDemo is created with each ExcuteCode but m_hFunDemo is not, so on a new
        /// instance reading m_hFunDemo.dwFunNameID throws NullReferenceException until a
        /// FunctionDemo is assigned.
        /// </summary>
        public EnumExcuteCodeType btExcuteCodeType;
        public AssignDemo m_hAssignDemo = new AssignDemo();
        public FunctionDemo m_hFunDemo;
    }

    public partial class ExcuteCodeSDemoS
    {
        public ExcuteCodeS[] m_vcExcuteCodeSDemo;
    }

    public partial class FunParam
    {
        public uint[] m_vcFuncParam;
    }

    public partial class IDRefValueIDS
    {
        public List<IDRefValueID> m_vcIDRefValueID = new List<IDRefValueID>();
    }


    public partial class MsgPack
    {
        /// <summary>
        /// m_dwMsgID here and each MsgSubPack's m_dwMsgID are separate fields, so nothing forces a
        /// sub-pack's ID to match its parent's.
        /// </summary>
        public byte m_btDataByte;
        public uint m_dwMsgID;
        public char[] m_vcchName;
        public List<MsgSubPack> m_vcMsgSubPack = new List<MsgSubPack>();
    }

    public partial class MsgSubPackTS
    {
        /// <summary>
        /// This m_dwMsgID belongs to the list holder as a whole, while each MsgSubPackT in
        /// m_vcMsgSubPackT keeps its own m_dwMsgID.
        /// </summary>
        public uint m_dwMsgID;
    }

    public partial class NGParameterSt
    {
        /// <summary>
        /// Each limit has a bool, a float value, a source byte, a uint ID and a name, declared in
        /// mixed order; m_btEnable is a byte, not a bool, so any value from 0 to 255 can be stored
        /// in it.
        /// </summary>
        public bool m_bSpaceRow;
        public char[] m_vcchName;
        public byte btDataSrc;
        public uint dwVarID;
        public bool bValMinVar;
        public float fValueMin;
        public bool bValMaxVar;
        public float fValueMax;
        public byte btMaxSrc;
        public uint dwValueMaxID;
        public char[] m_vcchMinName;
        public byte btMinSrc;
        public byte m_btEnable;
        public uint dwValueMinID;
        public uint dwResult;
        public char[] m_vcchMaxName;
    }

    public partial class ProfessialProtectParam
    {
        public double[] dAtl_CCVolBiasSetting1;
        public double[] dAtl_CCVolBiasSetting2;
        public double[] dAtl_CCVolBiasSetting3;
        public double[] dAtl_PrtCurrBias1;
        public double[] dAtl_PrtCurrBias2;
        public double[] dAtl_PrtCurrBias3;
    }

    public partial class RecordDetailSetStS
    {
        public List<RecordDetailSetSt> m_vcRecordDetailSetStS = new List<RecordDetailSetSt>();
    }

    public partial class SIMFile
    {
        public uint nBeginIndex;
        public uint nRecordCount;
    }

    public partial class SetSMBSt
    {
        public uint dwWriteVarID;
        public bool bVerifyVar;
        public byte[] m_vcbtVerifyVal;
        public uint dwVerifyVarID;
        public byte btWriteDataSrc;
        public char[] m_vcVerifyVarName;
        public byte btVerifyDataSrc;
        public uint dwReadbackID;
    }

    public partial class StopCondParamDemoS
    {
        public StopCondParamDemo[] m_vcStopCondParamDemo;
    }

    public partial class StopCondParamS
    {
        public StopCondParam[] m_vcStopCondParam;
    }

    public partial class TestInfoExpand
    {
        /// <summary>
        /// fMaterialQuality and fSpecCap repeat names from TestInfo and StepComAssistData, but each
        /// class keeps its own float.
        /// </summary>
        public float fChgMaxValue;
        public uint dwDFCRC;
        public float fMaterialQuality;
        public float fSpecCap;
        public byte btStepInfoUpdate;
    }

    public partial class TimeSt
    {
        /// <summary>
        /// Every field except the ushort year is a byte, so month through second can hold 0 to 255
        /// with no calendar range checked; a new TimeSt is all zeros, month and day included.
        /// </summary>
        public ushort m_wYear;
        public byte m_btMoth;
        public byte m_btDay;
        public byte m_btHour;
        public byte m_btMin;
        public byte m_btSec;
    }

    public partial class Wavy
    {
        public float fCapLower;
        public float fCapUpper;
        public float fBiasValue;
    }

    public partial class WorkStatus
    {
        public byte bfChState;
    }

    public partial class TimeI64
    {
        /// <summary>
        /// Month through second are C# chars, 16-bit UTF-16 code units holding 0 to 65535. Reading
        /// one as a number needs (int)month or happens through promotion in arithmetic, and each
        /// starts as '\0'.
        /// </summary>
        public short year;
        public char month;
        public char day;
        public char hour;
        public char minute;
        public char second;
    }

    public partial class st_DCRPrm
    {
        public uint tmDCRPulse1;
        public uint tmDCRPulse2;
        public uint tmRest;
        public bool bDCRCurr1Type;
        public uint dwDCRCurr1ID;
        public float fDCRCurr1;
        public bool bDCRCurr2Type;
        public uint dwDCRCurr2ID;
        public float fDCRCurr2;
    }

    public partial class st_PulsePrm
    {
        /// <summary>
        /// dwPulseCount is stored apart from pulseProfile, so it does not follow the array's length
        /// on its own.
        /// </summary>
        public PulseProfile[] pulseProfile;
        public uint dwPulseCount;
    }


    public partial class AssignDemo
    {
        /// <summary>
        /// ExcuteCode creates one of these with each instance, so every new ExcuteCode carries an
        /// AssignDemo with four zero IDs.
        /// </summary>
        public uint dwDstVarID;
        public uint dwSrcVar1ID;
        public uint dwSrcVar2ID;
        public uint dwOptID;
    }

    public partial class PulseProfile
    {
        /// <summary>
        /// Eight bool/uint pairs, each bool directly before the uint it goes with, plus dwReserve;
        /// this differs from StepInfoT, where the matching fields are spread out.
        /// </summary>
        public bool bfPrtDeltaVoltType;
        public uint dwfPrtDeltaVoltID;
        public bool bfPrtDeltaCurrType;
        public uint dwfPrtDeltaCurrID;
        public bool bfCndVoltType;
        public uint dwfCndVoltID;
        public uint dwReserve;
        public bool bfValueType;
        public uint dwfValueID;
        public bool bfPrtVoltUpperType;
        public uint dwfPrtVoltUpperID;
        public bool bfPrtVoltLowerType;
        public uint dwfPrtVoltLowerID;
        public bool bfPrtCurrUpperType;
        public uint dwfPrtCurrUpperID;
        public bool bfPrtCurrLowerType;
        public uint dwfPrtCurrLowerID;
    }

    public partial class RecordDetailSetSt
    {
        /// <summary>
        /// The upper, lower and frequent groups each run bool, uint ID, float value, with
        /// dwFrequentVarID placed just before the frequent group; RecordDetailStSave keeps the IDs
        /// but not the bools or floats.
        /// </summary>
        public byte btDFDataType;
        public uint dwSpeZoneVarID;
        public bool bValTypeSpeZoneUpper;
        public uint dwSpeZoneUpperVarID;
        public float fSpeZoneUpperValue;
        public bool bValTypeSpeZoneLower;
        public uint dwSpeZoneLowerVarID;
        public float fSpeZoneLowerValue;
        public uint dwFrequentVarID;
        public bool bValTypeFrequent;
        public uint dwFrequentValueID;
        public float fFrequentValue;
    }
}
