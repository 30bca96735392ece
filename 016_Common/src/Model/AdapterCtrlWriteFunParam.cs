/*
 * Holds a list of control function items, which starts empty, and a nested parameter of the same
 * type, which is null by default.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AdapterCtrlWriteFunParam
    {
        public List<AdapterCtrlFunItem> ListCtrlFunItem = new List<AdapterCtrlFunItem>();
        public AdapterCtrlWriteFunParam AdapterCtrlFun;
    }
}
