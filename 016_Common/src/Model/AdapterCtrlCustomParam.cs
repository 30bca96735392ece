using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AdapterCtrlCustomParam
    {
        public List<object> ListCtrlItem = new List<object>();
    }
}
