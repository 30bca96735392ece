using System;

namespace Common.Cail
{
    /// <summary>
    /// 校准用枚举(中位机转发的校准包类型、校准板类型及工装参数); 这里只有网络客户端用到的值
    /// </summary>
    public class CailEnum
    {
        /// <summary>中位机校准包类型</summary>
        public enum CaliPacketZWJType
        {
            ZWJMain = 0,
        }

        /// <summary>下位机校准包类型</summary>
        public enum CaliXWJPacketType
        {
            XWJMainZero = 0,
        }

        /// <summary>校准板类型</summary>
        public enum BoxType
        {
            Master = 0,
        }

        /// <summary>AD类型, 数值同下位机上报</summary>
        public enum eADtype
        {
        }

        /// <summary>DA类型, 数值同下位机上报</summary>
        public enum eDAtype
        {
        }

        /// <summary>工装量程类型, 数值同下位机上报</summary>
        public enum eToolRangeType
        {
        }

        /// <summary>采样类型, 数值同下位机上报</summary>
        public enum eSampleType
        {
        }

        /// <summary>是否支持电压放电, 数值同下位机上报</summary>
        public enum eIsAupportVolDischarge
        {
        }

        /// <summary>自动线校准结果 (校准窗口给出)</summary>
        public enum autolineCaliCode
        {
            Success,
            CaliFailMsg,
        }
    }
}
