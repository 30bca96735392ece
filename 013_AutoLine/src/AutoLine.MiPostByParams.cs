/*
 * Builds a station's MES parameter list straight from a result object by reflection. Each public
 * instance property becomes one parameter, named after the property, holding its value as text and
 * typed NUMBER or TEXT. The per-station classes below differ only in the default parameter they
 * pass to the base.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 按测试参数对象上报的 MES 工站: 参数表就是结果对象 (CATL/ALDETOR CellXXTestParams) 的公有属性,
        /// 按声明顺序; 数值类型按 NUMBER, 其余按 TEXT
        /// </summary>
        // The MES parameter names of these stations are the result object's own property
        // names (the other stations' lists are mostly those property names too).
        public class TestParamsPostData : MiPostData
        {
            /// <summary>
            /// fullParamNameList starts empty and fills only once SetMesParam has read a result
            /// object.
            /// </summary>
            public TestParamsPostData(long defaultParam)
            {
                this.defaultParam = defaultParam;
                this.fullParamNameList = new string[0];
            }

            /// <summary>
            /// A null result returns false and leaves the previous parameters untouched.
            /// </summary>
            public override bool SetMesParam(MesRequestInfo mesInfo, object objResult)
            {
                if (objResult == null)
                {
                    return false;
                }
                PropertyInfo[] props = objResult.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                List<string> names = new List<string>();
                // paramArray is rebuilt on every call, so values from an earlier result object
                // don't carry into the new array.
                paramArray = new MiPostParam[props.Length];
                for (int i = 0; i < props.Length; i++)
                {
                    object value = props[i].GetValue(objResult, null);
                    Type t = props[i].PropertyType;
                    // Only these exact types count as numbers; nullable ones such as int?, and
                    // byte, bool or enums, are sent as TEXT.
                    bool bNumber = t == typeof(int) || t == typeof(long) || t == typeof(double) || t == typeof(float) || t == typeof(decimal) || t == typeof(short);
                    // Format turns a null value into an empty string and formats doubles with the
                    // current culture.
                    paramArray[i] = new MiPostParam(props[i].Name, string.Format("{0}", value),
                        bNumber ? WebReference_postIC.ParameterDataType.NUMBER : WebReference_postIC.ParameterDataType.TEXT);
                    // The name list is upper-cased, while the parameter keeps the property's own
                    // casing; e.g. Voltage1 is sent as Voltage1 and listed as VOLTAGE1.
                    names.Add(props[i].Name.ToUpper());
                }
                fullParamNameList = names.ToArray();
                return true;
            }
        }

        /// <summary>
        /// Each station subclass only supplies its Default…Param constant to the base constructor.
        /// </summary>
        class MiPostCAP_QH_DGData : TestParamsPostData { public MiPostCAP_QH_DGData() : base(DefaultQH_DGParam) { } }
        class Shorting_ICPostData : TestParamsPostData { public Shorting_ICPostData() : base(DefaultShorting_ICParam) { } }
        class Shorting_AGPostData : TestParamsPostData { public Shorting_AGPostData() : base(DefaultShorting_AGParam) { } }
        class Shorting_BGPostData : TestParamsPostData { public Shorting_BGPostData() : base(DefaultShorting_BGParam) { } }
        class Shorting_CGPostData : TestParamsPostData { public Shorting_CGPostData() : base(DefaultShorting_CGParam) { } }
        class Shorting_DGPostData : TestParamsPostData { public Shorting_DGPostData() : base(DefaultShorting_DGParam) { } }
        class L52_ICPostData : TestParamsPostData { public L52_ICPostData() : base(DefaultL52_ICParam) { } }
        class L52_AGPostData : TestParamsPostData { public L52_AGPostData() : base(DefaultL52_AGParam) { } }
        class L52_BGPostData : TestParamsPostData { public L52_BGPostData() : base(DefaultL52_BGParam) { } }
        class L52_CGPostData : TestParamsPostData { public L52_CGPostData() : base(DefaultL52_CGParam) { } }
        class L52_DGPostData : TestParamsPostData { public L52_DGPostData() : base(DefaultL52_DGParam) { } }
        class C2_AGPostData : TestParamsPostData { public C2_AGPostData() : base(DefaultC2_AGParam) { } }
        class C2_BGPostData : TestParamsPostData { public C2_BGPostData() : base(DefaultC2_BGParam) { } }
        class C2_CGPostData : TestParamsPostData { public C2_CGPostData() : base(DefaultC2_CGParam) { } }
        class C2_DGPostData : TestParamsPostData { public C2_DGPostData() : base(DefaultC2_DGParam) { } }
    }
}
