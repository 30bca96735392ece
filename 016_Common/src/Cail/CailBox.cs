using System;

namespace Common.Cail
{
    /// <summary>
    /// 校准板(下位机)信息: 由连接回应和基本信息回应填入
    /// </summary>
    public class CailBox
    {
        public CailEnum.BoxType boxType;

        // 基本信息
        public byte BoardType;
        public byte BoardNo;
        public int LogicChannelNum;
        public byte btLogicChlNum;
        public uint SoftVer;
        public uint MaxSampleRate;
        public uint SupportStepType;
        public byte[] BoardGUID = new byte[0];
        public int VoltRangeNum;
        public int CurrRangeNum;

        /// <summary>版本文本: 连接回应写入, 基本信息回应在前面加"M/A+版本号_"</summary>
        public string strVerStr = string.Empty;

        // 连接信息
        public uint protocolVer;
        public byte clientType;
        public DateTime caliDateTime;
        public CailEnum.eADtype ADtype;
        public CailEnum.eDAtype DAtype;
        public CailEnum.eToolRangeType RangeType;
        public CailEnum.eSampleType SampleType;
        public CailEnum.eIsAupportVolDischarge VolDischarge;
    }
}
