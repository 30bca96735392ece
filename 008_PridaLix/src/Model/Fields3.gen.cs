using System;
using System.Collections.Generic;

namespace PridaLix
{
    public partial class AssignDemo
    {
        public uint dwDstVarID;
        public uint dwSrcVar1ID;
        public uint dwSrcVar2ID;
        public uint dwOptID;
    }

    public partial class PulseProfile
    {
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
