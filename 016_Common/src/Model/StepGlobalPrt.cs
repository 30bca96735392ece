/*
 * Holds plan-level global protection values as strings and reports the ones that are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class StepGlobalPrt
    {
        private IEnumerable<System.Reflection.FieldInfo> SetParams()
        {
            // Every public string field counts, including ReadFuns. AdapterRtDf is not a string
            // and is left out. With TempUpper "60" and ScramVoltUpper "4.5" set, Count gives 2 and
            // GetAllParamStr gives "TempUpper:60" and "ScramVoltUpper:4.5".
            return GetType().GetFields().Where(f => f.FieldType == typeof(string) && !string.IsNullOrEmpty((string)f.GetValue(this)));
        }

        /// <summary>已设定的全局保护参数个数</summary>
        public int Count()
        {
            return SetParams().Count();
        }

        /// <summary>已设定的全局保护参数, 每个 "名称:值"</summary>
        public List<string> GetAllParamStr()
        {
            return SetParams().Select(f => f.Name + ":" + f.GetValue(this)).ToList();
        }
        //方案级全局保护(协议 TProtoStepGlobalProtect), 基本单位
        public string TempUpper;
        public string TempLower;
        public string TempWarning;
        public string TempEarlyWarning;
        public string ScramVoltUpper;
        public string ScramVoltLower;
        public string FreeCurrH;
        public string FreeCurrL;
        public AdapterRtDf AdapterRtDf;
        public string ReadFuns;
    }
}
