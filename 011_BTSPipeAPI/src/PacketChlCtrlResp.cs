/*
 * Builds the reply to a channel-control request. Callers fill ListChl with channel and success
 * pairs, and Encode writes one chl_ctrl node per pair under a list node before returning the base
 * encoder's output. Each node carries the channel's ip, its device type as an int, its device ID
 * and its display sub-device and channel IDs. When the root or list node is missing, the base
 * encoder runs with no entries.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Common;
namespace BTS.PipeAPI
{
    public class PacketChlCtrlResp : PacketBase
    {
        public List<Tuple<Common.Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        private List<Tuple<Common.Channel, bool>> _listChl = new List<Tuple<Common.Channel, bool>>();


        public PacketChlCtrlResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketChlCtrlResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "chl_ctrl_resp";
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
            // Count is the full list size, even when some entry nodes can't be created and are
            // skipped.
            SetAttribute(_xmlDoc, nodeList, "count", _listChl.Count.ToString());
            foreach (Tuple<Common.Channel, bool> iloop in _listChl)
            {
                XmlNode nodeCtrl = GetChlNode(_xmlDoc, nodeList, "chl_ctrl", false, true);
                if (nodeCtrl == null)
                    continue;
                SetAttribute(_xmlDoc, nodeCtrl, "ip", iloop.Item1.SvrIP);
                SetAttribute(_xmlDoc, nodeCtrl, "devtype", ((int)iloop.Item1.DevType).ToString());
                SetAttribute(_xmlDoc, nodeCtrl, "devid", iloop.Item1.DevID.ToString());
                SetAttribute(_xmlDoc, nodeCtrl, "subdevid", iloop.Item1.UnitIDDisplay.ToString());
                SetAttribute(_xmlDoc, nodeCtrl, "chlid", iloop.Item1.ChlIDDisplay.ToString());
                // Success is written as "ok" rather than "true", and failure as "false".
                nodeCtrl.InnerXml = (iloop.Item2) ? "ok" : "false";
            }

            return base.Encode();
        }
        #endregion
    }
}
