/*
 * Groups the control items of one peripheral; the list starts empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AdapterCtrlCustomParam
    {
        public List<AdapterCtrlCustomItem> ListCtrlItem = new List<AdapterCtrlCustomItem>();
    }
}
