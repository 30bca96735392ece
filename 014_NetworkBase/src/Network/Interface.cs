/*
 * Declares two contracts that online code calls to send work out: OnLineInterface takes
 * NetworkBase packets plus stop, clear-flag, device-update and temperature-map requests, while
 * OnLineInterface9 takes only BTS9 packets.
 */
using NetworkBase;
using System;
using System.Collections.Generic;

namespace Network
{
    public interface OnLineInterface
    {
        bool SendCmd(Packet packet);
        void SendStop(List<Common.Channel> listChl, bool bAllowStopWhenPause);
        void UpdateDevice(byte btDevType, UInt16 sDevID);
        void SendTempMap(byte btDevType, ushort sDevID, List<Common.TempBoxMapItem> listMap, Common.TempBoxMap.Action action, Common.OtherDev.type otherDevType);
        bool AllowSimRealUnit();
        void SendClearFlag(List<Common.Channel> listChl);
    }
    public interface OnLineInterface9
    {
        bool SendCmd(BTS9.Packet packet);
    }
}
