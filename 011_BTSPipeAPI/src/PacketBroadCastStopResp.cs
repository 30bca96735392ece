/*
 * Builds the reply to a broadcast-stop request. Callers fill ListDev with device and result pairs,
 * then Encode writes them under a list node and returns the base encoder's output. If the root or
 * list node can't be obtained, the base encoder still runs, so the reply goes out without device
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace BTS.PipeAPI
{
    public class PacketBroadCastStopResp : PacketBase
    {
        public List<Tuple<Common.Device, bool>> ListDev
        {
            get { return _listDev; }
            set { _listDev = value; }
        }
        private List<Tuple<Common.Device, bool>> _listDev = new List<Tuple<Common.Device, bool>>();

        public PacketBroadCastStopResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketBroadCastStopResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "broadcaststop_resp";
        }

        #region 成员方法
        public override string Encode()
        {
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot == null)
                return base.Encode();

            XmlNode nodeList = GetChlNode(_xmlDoc, nodeRoot, "list", true, true);
            if (nodeList == null)
                return base.Encode();
            // The count is the list size, so it also counts entries whose stop node could not be
            // created and were skipped below.
            SetAttribute(_xmlDoc, nodeList, "count", _listDev.Count.ToString());
            foreach (Tuple<Common.Device, bool> iloop in _listDev)
            {
                XmlNode nodeStop = GetChlNode(_xmlDoc, nodeList, "stop", false, true);
                if (nodeStop == null)
                    continue;
                SetAttribute(_xmlDoc, nodeStop, "ip", iloop.Item1.SvrIP);
                // Device type is written as a byte here, while the channel replies write it as an
                // int.
                SetAttribute(_xmlDoc, nodeStop, "devtype", ((byte)iloop.Item1.DevType).ToString());
                SetAttribute(_xmlDoc, nodeStop, "devid", iloop.Item1.DevID.ToString());
                nodeStop.InnerXml = (iloop.Item2)?"true":"false";
            }

            return base.Encode();
        }
        #endregion
    }
}
