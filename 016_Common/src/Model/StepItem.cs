/*
 * Describes one step with its limit, protection and sub-step data, and skips the fixed-size
 * condition records of a .cnd buffer. Each Decode method passes the shared index to
 * DecodeCndRecord. That method reads only the type byte and moves the index one record on, so the
 * caller must decode records in buffer order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class StepItem
    {
        /// <summary>
        /// Both constructors create Limit and Prt. Atl, SubStep, Other and Telletia stay null until
        /// set.
        /// </summary>
        public StepItem()
        {
            Limit = new StepLimitItem();
            Prt = new StepPrtItem();
        }

        public StepItem(StepType.type stepType) : this()
        {
            StepTypee = stepType;
        }
        public StepType.type StepTypee;
        public StepLimitItem Limit;
        public int StepID;
        public StepPrtItem Prt;
        public StepAtlPrtItem Atl;
        public Step SubStep;
        // 条件文件(.cnd)的一条记录固定 CndRecordLen 字节, 首字节为条件类型(DownloadStepGuidFileManager 先看这个字节再选下面的解码);
        // 其余字段由中位机写, 本项目里没有读写它的代码: 下面的解码都只取类型、跳过整条记录; blocks: 旧设备(4S)下载的工步条件的内容
        public const int CndRecordLen = 33;

        internal static ConditionStep.type DecodeCndRecord(IList<byte> listBuf, ref int index)
        {
            // The type byte is read through a copy of index, so the caller's index moves by
            // exactly CndRecordLen. Starting from 66, the type is read at 66 and index becomes 99.
            int nTypeIndex = index;
            ConditionStep.type t = (ConditionStep.type)EncodeDecodeBase.DecodeByte(listBuf, ref nTypeIndex);
            index += CndRecordLen;
            return t;
        }
        /// <summary>
        /// dCurrScale is not used. The record is skipped and an empty DBCcndStep is returned.
        /// </summary>
        public DBCcndStep DecodeDBCCondition(List<byte> listBuf, double dCurrScale, ref int index)
        {
            DecodeCndRecord(listBuf, ref index);
            return new DBCcndStep();
        }
        public SmbusCnd DecodeSmbusCnd(List<byte> listBuf, double dCurrScale, ref int index)
        {
            DecodeCndRecord(listBuf, ref index);
            return new SmbusCnd();
        }
        public void DecodeBmsTriggerSendSignal(List<byte> listBuf, ref int index)
        {
            DecodeCndRecord(listBuf, ref index);
        }
        public void DecodeEnvironment(List<byte> listBuf, ref int index)
        {
            DecodeCndRecord(listBuf, ref index);
        }
        public Dictionary<int, AdapterCtrlWriteFunParam> DicAdapterParamSetCnd = new Dictionary<int, AdapterCtrlWriteFunParam>();
        /// <summary>
        /// adapterCtrlFun and DicAdapterParamSetCnd are not touched; the record is only skipped.
        /// </summary>
        public void DecodeAdapterParamSet(List<byte> listBuf, ref int index, AdapterCtrlWriteFunParam adapterCtrlFun)
        {
            DecodeCndRecord(listBuf, ref index);
        }
        public ConditionStep DecodeConditionF(List<byte> listBuf, ref int index)
        {
            // Only ConditionType is filled, taken from the first byte of the record.
            return new ConditionStep { ConditionType = DecodeCndRecord(listBuf, ref index) };
        }
        public ConditionStep DecodeCondition(List<byte> listBuf, double dCurrScale, ref int index)
        {
            return new ConditionStep { ConditionType = DecodeCndRecord(listBuf, ref index) };
        }
        public StepItem.StepOtherParam Other;
        public StepTelletiaPrt Telletia;
        public List<object> ListEncodeCndBuf = new List<object>();
        public List<object> AllEncodeCndMap = new List<object>();
        public string NominalCapacity;
        public class StepOtherParam
        {
            public bool SplitCCCV;
            public string param2;
        }
    }
}
