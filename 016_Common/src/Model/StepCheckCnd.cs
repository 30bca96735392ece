using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class StepCheckCnd
    {
        public StepCheckCnd() { }
        public StepCheckCnd(List<float> p0, float p1, int p2, bool p3, int p4, int p5, SystemSet p6, bool p7, DevType.type p8, Device p9, List<AdapterMapItem> p10, List<BusIndexMap> p11, List<AuxCanIndexMap> p12, bool p13, object p14 = default(object)) { } // TODO: the callers do not show which fields the arguments fill
    }
}
