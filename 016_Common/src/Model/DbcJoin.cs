using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class DbcJoin
    {
        public List<object> ListJoinItem = new List<object>();
    }
}
