using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class TempFlow
    {
        public List<object> ListItem = new List<object>();
    }
}
