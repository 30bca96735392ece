using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class BmsLimitParam
    {
        public List<object> ListSigLimit = new List<object>();
    }
}
