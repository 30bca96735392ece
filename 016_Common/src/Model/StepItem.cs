using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class StepItem
    {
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
        public DBCcndStep DecodeDBCCondition(List<byte> p0, double p1, ref int p2) { return default(DBCcndStep); } // TODO: behaviour not shown by the callers
        public SmbusCnd DecodeSmbusCnd(List<byte> p0, double p1, ref int p2) { return default(SmbusCnd); } // TODO: behaviour not shown by the callers
        public void DecodeBmsTriggerSendSignal(List<byte> p0, ref int p1) { } // TODO: behaviour not shown by the callers
        public void DecodeEnvironment(List<byte> p0, ref int p1) { } // TODO: behaviour not shown by the callers
        public Dictionary<int, AdapterCtrlWriteFunParam> DicAdapterParamSetCnd = new Dictionary<int, AdapterCtrlWriteFunParam>();
        public void DecodeAdapterParamSet(List<byte> p0, ref int p1, AdapterCtrlWriteFunParam p2) { } // TODO: behaviour not shown by the callers
        public ConditionStep DecodeConditionF(List<byte> p0, ref int p1) { return default(ConditionStep); } // TODO: behaviour not shown by the callers
        public ConditionStep DecodeCondition(List<byte> p0, double p1, ref int p2) { return default(ConditionStep); } // TODO: behaviour not shown by the callers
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
