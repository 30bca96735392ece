/*
 * Decodes a channel-control request into channel and control-type pairs. Each chl_ctrl node under
 * list yields one Channel, built from its ip, devtype, devid, subdevid and chlid fields, plus the
 * integer parsed from the node's inner XML. The packet-based constructor reads the received
 * document. Decode clears ListChl first, so repeated calls don't duplicate entries.
 */
using System;
using System.Collections.Generic;
using System.Xml;


namespace BTS.PipeAPI
{
    public class PacketChlCtrl : PacketBase
    {
        /// <summary>
        /// 通道控制类型(chl_ctrl 节点的文本)；0(含不是整数的文本)不是有效的控制类型
        /// </summary>
        public enum State
        {
            /// <summary>强制</summary>
            Forced = 1,
            /// <summary>跟随</summary>
            Following = 2,
        }

        public List<Tuple<Common.Channel, int>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        private List<Tuple<Common.Channel, int>> _listChl = new List<Tuple<Common.Channel, int>>();

        public PacketChlCtrl(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketChlCtrl()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "chl_ctrl";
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
                for (XmlNode nodechl = FirstChlNode(nodestartdev, "chl_ctrl");
                        nodechl != null; nodechl = NextNode(nodechl, "chl_ctrl"))
                {
                    Common.Channel chl = new Common.Channel();
                    chl.SvrIP = InnerTextStr(nodechl, "ip");
                    chl.DevType = (Common.DevType.type)InnerTextInt64(nodechl, "devtype");
                    chl.DevID = (UInt16)InnerTextInt64(nodechl, "devid");
                    // The sub-device ID is cut to a byte before it is set, so 300 would become 44.
                    chl.SetDisplayUnitChl((byte)InnerTextInt64(nodechl, "subdevid"), (int)InnerTextInt64(nodechl, "chlid"));
                    int ctrlType = 0;
                    // The parsed value is not checked against State, so text "7" is stored as 7;
                    // only unparsable text falls back to 0.
                    Int32.TryParse(nodechl.InnerXml, out ctrlType);
                    _listChl.Add(new Tuple<Common.Channel, int>(chl, ctrlType));
                }
            }
        }
        #endregion
    }
}
