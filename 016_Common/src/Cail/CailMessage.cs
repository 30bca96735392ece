/*
 * Plain data holder with no behaviour. The request fields (session, packet types, target box,
 * range, segment and AD step type) are set when a command is sent. The reply fields (result code,
 * voltage, current, temperature, K/B and fixture status bytes) are filled from the response.
 */
using System;

namespace Common.Cail
{
    /// <summary>
    /// 一条校准命令的往来信息: 发送时记下会话ID和包类型, 回应时填入结果和采样值;
    /// 成功回应后随 NetEvent.type.CaliOk 交给调用方(Msg1)
    /// </summary>
    public class CailMessage
    {
        public uint SessionID;
        public CailEnum.CaliPacketZWJType zwjPackType;
        public CailEnum.CaliXWJPacketType xwjPackType;

        /// <summary>命令所针对的下位机(连接、基本信息回应时填入)</summary>
        public CailBox box;
        public int nRangeIndex;
        public int nSegIndex;
        public CailEnum.StepADType stepADType;

        /// <summary>下位机回应的结果码</summary>
        public int Result;
        /// <summary>电压(V)</summary>
        public double VolValue;
        /// <summary>电流(A)</summary>
        public double CurrValue;
        public double TempValue;
        /// <summary>读回的一段 KB(读 KB 的回应时填入)</summary>
        public uint KValue;
        public int BValue;

        // 工装实时状态
        public byte pwrStatus;
        public byte GreenStatus;
        public byte RedStatus;
    }
}
