/*
 * Handles the light command. The request lists channels, each with a true or false flag, and the
 * response echoes a list of channels with a per-channel result. Decode rebuilds ListChl from every
 * light element under list. Encode writes ListChl back as light elements after a count attribute,
 * then saves the document through the base Encode.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 闪灯命令
    /// </summary>
    public class PacketLight : PacketBase
    {
        // <channel, label data>
        private List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();
        public List<Tuple<Channel, bool>> ListChl
        {
            get
            {
                return _listChl;
            }
            set
            {
                _listChl = value;
            }
        }

        public PacketLight(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketLight() {
            _xmlDoc = NewXmlDoc();
            Cmd = "light";
        }

        public void Decode() {
            // Clearing first means repeated Decode calls replace the list rather than add to it,
            // and a missing root or list leaves it empty.
            _listChl.Clear();
            XmlNode rootNode = GetRootNode();
            if (rootNode == null) return;
            XmlNode nodeList = FirstChlNode(rootNode, "list");
            if (nodeList != null)
            {
                // Visits the light elements under list in document order, and each one yields one
                // entry.
                for (XmlNode nodeLight = FirstChlNode(nodeList, "light"); nodeLight != null; nodeLight = NextNode(nodeLight, "light"))
                {
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(nodeLight, "ip");
                    chl.DevType = (DevType.type)InnerTextInt64(nodeLight, "devtype");
                    chl.DevID = (ushort)InnerTextInt64(nodeLight, "devid");
                    // subdevid and chlid are narrowed to byte and int before SetDisplayUnitChl
                    // receives them, so a subdevid of 256 arrives as 0.
                    chl.SetDisplayUnitChl((byte)InnerTextInt64(nodeLight, "subdevid"), (int)InnerTextInt64(nodeLight, "chlid"));
                    // The comparison is exact and case-sensitive. Only the text true gives true,
                    // so True, 1 or an empty element all give false.
                    bool data = (nodeLight.InnerXml == "true");
                    _listChl.Add(new Tuple<Channel, bool>(chl, data));
                }
            }
        }
    }

    /// <summary>
    /// 闪灯响应命令
    /// </summary>
    public class PacketLightResp : PacketBase
    {
        // <channel, label data>
        private List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();
        public List<Tuple<Channel, bool>> ListChl
        {
            get
            {
                return _listChl;
            }
            set
            {
                _listChl = value;
            }
        }

        public PacketLightResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketLightResp() {
            _xmlDoc = NewXmlDoc();
            Cmd = "light_resp";
        }

        public override string Encode() {
            //<bts version="1.0">
            //    <cmd>light_resp</cmd>
            //    <list count="3">
            //        <light ip="192.168.200.170" devtype="10" devid="1" subdevid="0" chlid="1">false</light>
            //        <light ip="192.168.200.170" devtype="10" devid="1" subdevid="0" chlid="2">false</light>
            //        <light ip="192.168.200.170" devtype="10" devid="1" subdevid="0" chlid="3">false</light>
            //    </list>
            //</bts>
            XmlNode rootNode = GetRootNode();
            if (rootNode != null)
            {
                XmlNode listNode = GetChlNode(_xmlDoc, rootNode, "list", true, true);
                if (listNode != null)
                {
                    // 设置当前list字节点数量
                    SetAttribute(_xmlDoc, listNode, "count", _listChl.Count.ToString());

                    // Entries are written in list order, one light element each, so count matches
                    // the number of elements added.
                    foreach (Tuple<Channel, bool> itCmd in _listChl)
                    {
                        XmlNode nodeLight = GetChlNode(_xmlDoc, listNode, "light", false, true);
                        if (nodeLight != null)
                        {
                            SetAttribute(_xmlDoc, nodeLight, "ip", itCmd.Item1.SvrIP);
                            SetAttribute(_xmlDoc, nodeLight, "devtype", ((int)(itCmd.Item1.DevType)).ToString());
                            SetAttribute(_xmlDoc, nodeLight, "devid", itCmd.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, nodeLight, "subdevid", itCmd.Item1.UnitIDDisplay.ToString());
                            SetAttribute(_xmlDoc, nodeLight, "chlid", itCmd.Item1.ChlIDDisplay.ToString());
                            // A true result is written as ok, while the request side reads true,
                            // and a false result is written as false.
                            nodeLight.InnerXml = itCmd.Item2 ? "ok" : "false";
                        }
                    }
                }
            }
            return base.Encode();
        }

    }
}
