/*
 * Holds the items of one join in list order; the list starts empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class DbcJoin
    {
        public List<DbcJoinItem> ListJoinItem = new List<DbcJoinItem>();
    }
}
