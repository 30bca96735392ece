/*
 * Plain holder for one StepAtlPrtItem and seven AtlPrtWhole sections;
 * StepStartXmlInfo.GetAdvancedPrt fills it from XML when it is passed as a target.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class StepTelletiaPrt
    {
        public StepAtlPrtItem Telletia;
        public AtlPrtWhole Safe;
        public AtlPrtWhole Rest;
        public AtlPrtWhole CVChg;
        public AtlPrtWhole CCChg;
        public AtlPrtWhole CCDChg;
        public AtlPrtWhole CCCVChg;
        public AtlPrtWhole Whole;
    }
}
