/*
 * Groups the seven protection sections of one advanced protection. Each section is created
 * non-null, so callers can reach into any of them at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class StepAtlPrtItem
    {
        /// <summary>已设定的保护段数(有参数填写的保护段); 各段总在(callers write new StepAtlPrt().Atl.Safe... at once)</summary>
        public int GetValidItemCount()
        {
            // A section counts when it is non-null and has at least one non-empty string field.
            // With one parameter set in Safe and nothing else, the result is 1.
            return GetType().GetFields().Where(f => f.FieldType == typeof(AtlPrtWhole)).Select(f => f.GetValue(this)).Count(w => w != null
                && typeof(AtlPrtWhole).GetFields().Any(p => p.FieldType == typeof(string) && !string.IsNullOrEmpty((string)p.GetValue(w))));
        }
        public AtlPrtWhole Whole = new AtlPrtWhole();
        public AtlPrtWhole Safe = new AtlPrtWhole();
        public AtlPrtWhole CCChg = new AtlPrtWhole();
        public AtlPrtWhole CVChg = new AtlPrtWhole();
        public AtlPrtWhole Rest = new AtlPrtWhole();
        public AtlPrtWhole CCDChg = new AtlPrtWhole();
        public AtlPrtWhole CCCVChg = new AtlPrtWhole();
    }
}
