/*
 * Lets a component receive a tip message tagged with a Log.Leaver value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public interface ITipLog
    {
        void SendTip(Log.Leaver p0, string p1);
    }
}
