using System;
using System.Collections.Generic;

namespace PridaLix
{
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
        public byte m_btDataByte;
        public uint m_dwMsgID;
        public char[] m_vcchName;
        public List<MsgSubPack> m_vcMsgSubPack = new List<MsgSubPack>();
    }

    public partial class MsgSubPackTS
    {
        public uint m_dwMsgID;
    }

    public partial class NGParameterSt
    {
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
        public float fChgMaxValue;
        public uint dwDFCRC;
        public float fMaterialQuality;
        public float fSpecCap;
        public byte btStepInfoUpdate;
    }

    public partial class TimeSt
    {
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
        public PulseProfile[] pulseProfile;
        public uint dwPulseCount;
    }

}
