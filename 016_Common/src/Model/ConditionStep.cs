/*
 * ConditionStep holds one condition of a step: the type, comparison, value or expression, jump
 * target and per-type parameter objects. The static helpers convert condition and jump types to
 * display names and physical units. Several enum members are aliases that share one name or unit.
 * TextToType reverses the names, falling back to parsing and then to VALUE.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class ConditionStep
    {
        /// <summary>条件类型的显示名</summary>
        public static string Text(type t)
        {
            // Alias pairs such as AUX_TEMP and TEMPerature get the same name, so the mapping is
            // not one-to-one.
            switch (t)
            {
                case type.Variable: return "变量";
                case type.If: return "条件";
                case type.EXPRESSION: return "表达式";
                case type.VALUE: return "数值";
                case type.GLOBLE_SET: return "全局变量";
                case type.AUX_TEMP: case type.TEMPerature: return "温度";
                case type.AUX_HUMIDITY: return "湿度";
                case type.ENVIRONMENT: case type.env: return "环境";
                case type.BMS_TRIGGER_SENDSIGNAL: case type.bmsTrigger: return "BMS触发";
                case type.PRESS: case type.PressValue: return "压力";
            }
            return t.ToString();
        }

        /// <summary>跳转方式的显示名</summary>
        public static string Text(jumpType t)
        {
            switch (t)
            {
                case jumpType.NORMAL: return "正常";
                case jumpType.BACK_NEXT_LINE: return "返回下一行";
                case jumpType.gotoCondition3: return "跳转";
            }
            // Every member not listed, including NEXT and NEXT_STEP, is shown as the generic
            // next-step text.
            return "下一步";
        }

        /// <summary>显示名或类型名 → 条件类型</summary>
        public static type TextToType(string text)
        {
            text = (text ?? "").Trim();
            // Enum.GetValues returns members in value order, which is declaration order here, so a
            // shared name resolves to the earlier member. For example, the temperature name gives
            // TEMPerature and the pressure name gives PressValue. Types without a display name
            // match their exact member name.
            foreach (type t in Enum.GetValues(typeof(type)))
                if (Text(t) == text) return t;
            type r;
            // This is the case-insensitive fallback: "if" misses the display-name loop but parses
            // to If. Numeric text is also accepted by Enum.TryParse. Anything else becomes VALUE.
            return Enum.TryParse(text, true, out r) ? r : type.VALUE;
        }

        /// <summary>条件值的物理量</summary>
        public static Unit.type UnitType(type t)
        {
            switch (t)
            {
                case type.VOLT_RATE: return Unit.type.Voltage;
                case type.TEMPerature: case type.AUX_TEMP: case type.EnvTemp: case type.TEMP_RATE: return Unit.type.Temp;
                case type.PRESS: case type.PressValue: case type.PressChange: case type.PRESS_RATE: return Unit.type.Pressure;
                // Types not listed, including EXPRESSION and VALUE, return None.
                case type.EndTime: case type.PressTime: case type.CC_TIME: return Unit.type.Time;
            }
            return Unit.type.None;
        }

        /// <summary>
        /// This is a static shared list, so changing it affects every reader.
        /// </summary>
        public static readonly List<jumpType> DefaultJumpType = new List<jumpType> { jumpType.NORMAL, jumpType.NEXT, jumpType.BACK_NEXT_LINE };

        /// <summary>深拷贝</summary>
        public ConditionStep Clone()
        {
            var doc = new System.Xml.XmlDocument();
            // The copy holds exactly what XmlStep.ToXmlStr writes and XmlStep.FromXml reads back,
            // under the root name ConditionStep.
            doc.LoadXml(XmlStep.ToXmlStr(this, "ConditionStep"));
            return XmlStep.FromXml<ConditionStep>(doc.DocumentElement);
        }
        public enum type
        {
            Protect,
            Variable,
            assignment,
            If,
            extend,
            checkcan,
            can5,
            smbuscheck,
            traysens,
            bmsTrigger,
            env,
            adapterparamset,
            PressChange,
            PressValue,
            PressTime,
            EnvTemp,
            EndTime,
            PressJudge,
            EXPRESSION,
            TEMPerature,
            VALUE,
            GLOBLE_SET,
            AUX_TEMP,
            AUX_HUMIDITY,
            WATER,
            ENVIRONMENT,
            BMS_TRIGGER_SENDSIGNAL,
            VOLT_RATE,
            TEMP_RATE,
            PRESS_RATE,
            PlcCnd,
            PRESS,
            CC_TIME,
        }
        public ConditionStep.jumpType JumpLine;
        public enum jumpType
        {
            NORMAL,
            NEXT,
            stepNext,
            gotoCondition3,
            gotoNext,
            Next,
            GotoNextStep,
            NEXT_STEP,
            BACK_NEXT_LINE,
        }
        public CompareBase.compareType CompareType;
        public ConditionStep.type ConditionType;
        public string ExpressionName;
        public Expression.ValueType GlobleVarUserID;
        public ConditionStep.SetType GlobleType;
        public enum SetType
        {
            用户定义,
            safe,
            GLOBLE_EXPRESSION_SET,
            GLOBLE_REF_SET,
        }
        public string Expression;
        public double Value;
        /// <summary>条件文件(.cnd)的一条记录: 只取类型、跳过整条(布局见 StepItem.CndRecordLen)</summary>
        public void DecodeCondition(List<byte> listBuf, int nCurrScale, int nReserve, ref int index)
        {
            // index is passed by ref, so the caller can decode consecutive records by calling this
            // repeatedly.
            ConditionType = StepItem.DecodeCndRecord(listBuf, ref index);
        }
        public System.Guid GUID;
        public AdapterCtrlWriteFunParam AdapterParamSetCnd;
        public enum LimitConditionType
        {
            LIMITVOLT,
            LIMITCURR,
            LIMITPOW,
            Case,
        }
        public ConditionStep.LimitConditionType LimitExpressionType;
        public int AuxID;
        public WaterParam WaterParamm;
        public EnvironmentParam Environment;
        public BmsTriggerSendSignal BmsSendSignal;
        public RateParam VoltRate;
        public RateParam TempRate;
        public RateParam PressRate;
        public PlcStatusCond PlcCnd;
        public char VarType;
        public ushort VarNumber;
        public IfFuncationParam FuncParam;
        public ConditionStep.FuncType Function;
        public enum FuncType
        {
            NULL,
        }
        public Expression.ValueType ISGlobleVarID;
    }
}
