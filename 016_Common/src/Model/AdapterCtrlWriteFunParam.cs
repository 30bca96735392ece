using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AdapterCtrlWriteFunParam
    {
        public List<object> ListCtrlFunItem = new List<object>();
        public AdapterCtrlWriteFunParam AdapterCtrlFun;
    }
}
