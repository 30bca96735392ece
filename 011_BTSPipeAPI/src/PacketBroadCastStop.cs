/*
 * Decodes a received broadcast-stop request into a list of device and flag pairs. The constructor
 * that takes a packet reads that packet's XML document. The parameterless one starts a new
 * document tagged broadcaststop. Decode must run before ListDev holds anything, and each call
 * clears the earlier result first.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace BTS.PipeAPI
{
    public class PacketBroadCastStop : PacketBase
    {
        public List<Tuple<Common.Device, bool>> ListDev
        {
            get { return _listDev; }
            set { _listDev = value; }
        }
        private List<Tuple<Common.Device, bool>> _listDev = new List<Tuple<Common.Device, bool>>();

        public PacketBroadCastStop(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketBroadCastStop()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "broadcaststop";
        }

        #region 成员方法
        ////////////////////////////////解码/////////////////////////////////
        public void Decode()
        {
            _listDev.Clear();
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot == null)
                return;
            XmlNode nodestartdev = FirstChlNode(nodeRoot, "list");
            if (nodestartdev != null)
            {
                for (XmlNode nodechl = FirstChlNode(nodestartdev, "stop");
                        nodechl != null; nodechl = NextNode(nodechl, "stop"))
                {
                    Common.Device dev = new Common.Device();
                    dev.SvrIP = InnerTextStr(nodechl, "ip");
                    dev.DevType = (Common.DevType.type)InnerTextInt64(nodechl, "devtype");
                    // The device ID is cut to 16 bits without a check, so 65537 would be stored as
                    // 1.
                    dev.DevID = (UInt16)InnerTextInt64(nodechl, "devid");
                    // Only an inner XML of exactly "true" gives true; "True", " true" or an empty
                    // node all give false.
                    bool bStop = (nodechl.InnerXml == "true") ? true : false;
                  _listDev.Add(new Tuple<Common.Device, bool>(dev, bStop));
                }
            }
        }
        #endregion
    }
}
