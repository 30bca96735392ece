/*
 * Holds a list of TempFlowItem entries, created empty so items can be added straight away.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class TempFlow
    {
        public List<TempFlowItem> ListItem = new List<TempFlowItem>();
    }
}
