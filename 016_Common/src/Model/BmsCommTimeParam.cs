using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class BmsCommTimeParam
    {
        public List<object> ListBusCommTime = new List<object>();
    }
}
