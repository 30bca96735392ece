/*
 * Decodes a continue request into channel and flag pairs, one pair per continue node under list.
 * Each node's ip, devtype, devid, subdevid and chlid fields build a Channel, and its inner XML
 * gives the flag. The packet-based constructor reads the received document, and the parameterless
 * one starts a new continue document. Decode clears ListChl first.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace BTS.PipeAPI
{
    public class PacketContinue : PacketBase
    {
        public List<Tuple<Common.Channel, bool>> ListChl 
        {
            get {
                return _listChl;
            }
            set {
                _listChl = value;
            }
        }
        private List<Tuple<Common.Channel, bool>> _listChl = new List<Tuple<Common.Channel, bool>>();

        public PacketContinue(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketContinue()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "continue";
        }

        #region 成员方法
        ////////////////////////////////解码/////////////////////////////////
        public void Decode()
        {
            _listChl.Clear();
            XmlNode nodeRoot = GetRootNode();
            if (nodeRoot == null)
                return;
            XmlNode nodestartdev = FirstChlNode(nodeRoot, "list");
            if (nodestartdev != null)
            {
                for (XmlNode nodechl = FirstChlNode(nodestartdev, "continue");
                        nodechl != null; nodechl = NextNode(nodechl, "continue"))
                {
                    Common.Channel chl = new Common.Channel();
                    chl.SvrIP = InnerTextStr(nodechl, "ip");
                    chl.DevType = (Common.DevType.type)InnerTextInt64(nodechl, "devtype");
                    chl.DevID = (UInt16)InnerTextInt64(nodechl, "devid");
                    // The sub-device ID is cut to a byte and the channel ID to an int before they
                    // are set.
                    chl.SetDisplayUnitChl((byte)InnerTextInt64(nodechl, "subdevid"), (int)InnerTextInt64(nodechl, "chlid"));
                    // Only exact "true" counts; any other text, including "ok", gives false.
                    bool bStop = (nodechl.InnerXml == "true") ? true : false;
                    _listChl.Add(new Tuple<Common.Channel, bool>(chl, bStop));
                }
            }
        }
        #endregion
    }
}
