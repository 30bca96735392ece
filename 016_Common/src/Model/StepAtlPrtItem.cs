using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class StepAtlPrtItem
    {
        /// <summary>已设定的保护段数(不为空的保护段)</summary>
        public int GetValidItemCount()
        {
            return GetType().GetFields().Count(f => f.FieldType == typeof(AtlPrtWhole) && f.GetValue(this) != null);
        }
        public AtlPrtWhole Whole;
        public AtlPrtWhole Safe;
        public AtlPrtWhole CCChg;
        public AtlPrtWhole CVChg;
        public AtlPrtWhole Rest;
        public AtlPrtWhole CCDChg;
        public AtlPrtWhole CCCVChg;
    }
}
