/*
 * Covers channel status queries and the stop command, each as a request that reads a list of
 * channel elements and a response that writes one. Both requests clear ListChl and rebuild it from
 * status or stop elements, taking the text true as the flag. The status response writes each
 * channel's work-state word through GetWorkType together with a reservepause attribute. The stop
 * response writes ok or false per channel.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// This is the request side of the status query, where each entry pairs a channel with the flag
    /// read from its status element.
    /// </summary>
    public class PacketGetChlStatus : PacketBase
    {
        // <channel, res> 返回工作状态 工作进度 结果状态 测试开始时间 记录点数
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

        public PacketGetChlStatus(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketGetChlStatus() {
            _xmlDoc = NewXmlDoc();
            Cmd = "getchlstatus";
        }

        public void Decode() {
            // Clearing first makes every Decode replace the list, and a missing root or list
            // leaves it empty.
            _listChl.Clear();
            XmlNode rootNode = GetRootNode();
            if (rootNode == null) return;
            XmlNode nodeList = FirstChlNode(rootNode, "list");
            if (nodeList != null)
            {
                for (XmlNode nodeLight = FirstChlNode(nodeList, "status"); nodeLight != null; nodeLight = NextNode(nodeLight, "status"))
                {
                    // Only the exact, case-sensitive text true gives true, and any other text,
                    // including none, gives false.
                    bool data = (nodeLight.InnerXml == "true");
                    //通道传递对应的ip
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(nodeLight, "ip");
                    chl.DevType = (DevType.type)InnerTextInt64(nodeLight, "devtype");
                    chl.DevID = (ushort)InnerTextInt64(nodeLight, "devid");
                    // The ids are narrowed to ushort, byte and int by unchecked casts before they
                    // are stored on the channel.
                    chl.SetDisplayUnitChl((byte)InnerTextInt64(nodeLight, "subdevid"), (int)InnerTextInt64(nodeLight, "chlid"));
                    _listChl.Add(new Tuple<Channel, bool>(chl, data));
                }
            }
        }
    }

    /// <summary>
    /// Each entry holds channel, work state, a flag that gates the state text and the reserve-pause
    /// flag that Encode writes as reservepause.
    /// </summary>
    public class PacketGetChlStatusResp : PacketBase
    {
        // <channel, res> 返回工作状态 工作进度 结果状态 测试开始时间 记录点数
        private List<Tuple<Channel, WorkType.type, bool, bool>> _listChl = new List<Tuple<Channel, WorkType.type, bool, bool>>();
        public List<Tuple<Channel, WorkType.type, bool, bool>> ListChl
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

        public PacketGetChlStatusResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketGetChlStatusResp() {
            _xmlDoc = NewXmlDoc();
            Cmd = "getchlstatus_resp";
        }

        public override string Encode() {
            //<bts version="1.0">
            //    <cmd>getchlstatus_resp</cmd>
            //    <list count="1">
            //        <status ip="192.168.200.170" devtype="10" devid="1" subdevid="0" chlid="1" reservepause="0">-1</status>
            //    </list>
            //</bts>
            XmlNode rootNode = GetRootNode();
            if(rootNode!=null)
            {
                XmlNode listNode = GetChlNode(_xmlDoc, rootNode, "list", true, true);
                if (listNode != null) {
                    // count is set to the number of entries before any status element is appended.
                    SetAttribute(_xmlDoc, listNode, "count", _listChl.Count.ToString());
                    foreach (var data in _listChl) {
                        XmlNode nodeLight = GetChlNode(_xmlDoc, listNode, "status", false, true);
                        if (nodeLight != null) {
                            SetAttribute(_xmlDoc, nodeLight, "ip", data.Item1.SvrIP);
                            SetAttribute(_xmlDoc, nodeLight, "devtype", ((int)(data.Item1.DevType)).ToString());
                            SetAttribute(_xmlDoc, nodeLight, "devid", data.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, nodeLight, "subdevid", data.Item1.UnitIDDisplay.ToString());
                            SetAttribute(_xmlDoc, nodeLight, "chlid", data.Item1.ChlIDDisplay.ToString());
                            // reservepause is the channel's reserve-pause flag (Item4); the channel's
                            // existence (Item3) decides whether the state word is sent.
                            SetAttribute(_xmlDoc, nodeLight, "reservepause" , data.Item4 ? "1" : "0");
                            // When Item3 is false the text is false whatever the state. When Item3
                            // is true the state becomes a word, so WorkTypeReservePause gives
                            // pause and an unlisted state gives --.
                            var work = "false";
                            if (data.Item3)
                                work = GetWorkType(data.Item2);
                            nodeLight.InnerXml = work;
                        }
                    }
                }
            }
            return base.Encode();
        }
    }

    /// <summary>
    /// 停止命令
    /// </summary>
    public class PacketStop : PacketBase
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

        public PacketStop(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketStop() {
            _xmlDoc = NewXmlDoc();
            Cmd = "stop";
        }

        public void Decode() {
            // Rebuilds the list from the stop elements under list, in document order. The inner
            // text true sets the flag, and any other text clears it.
            _listChl.Clear();
            XmlNode rootNode = GetRootNode();
            if (rootNode == null) return;
            XmlNode listNode = FirstChlNode(rootNode, "list");
            if (listNode != null)
            {
                for (XmlNode nodeLight = FirstChlNode(listNode, "stop"); nodeLight != null; nodeLight = NextNode(nodeLight, "stop"))
                {
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(nodeLight, "ip");
                    chl.DevType = (DevType.type)InnerTextInt64(nodeLight, "devtype");
                    chl.DevID = (ushort)InnerTextInt64(nodeLight, "devid");
                    // As in the other requests, the ids pass through unchecked narrowing casts, so
                    // a subdevid of 257 is stored as 1.
                    chl.SetDisplayUnitChl((byte)InnerTextInt64(nodeLight, "subdevid"), (int)InnerTextInt64(nodeLight, "chlid"));
                    bool data = (nodeLight.InnerXml == "true");
                    _listChl.Add(new Tuple<Channel, bool>(chl, data));
                }
            }
        }
    }

    /// <summary>
    /// 停止响应命令
    /// </summary>
    public class PacketStopResp : PacketBase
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

        public PacketStopResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketStopResp() {
            _xmlDoc = NewXmlDoc();
            Cmd = "stop_resp";
        }

        public override string Encode() {
            XmlNode rootNode = GetRootNode();
            if (rootNode != null) {
                XmlNode listNode = GetChlNode(_xmlDoc, rootNode, "list", true, true);
                if (listNode != null) {
                    // Writes count first, then one stop element per entry in list order.
                    SetAttribute(_xmlDoc, listNode, "count", _listChl.Count.ToString());
                    foreach (var data in _listChl) {
                        XmlNode node = GetChlNode(_xmlDoc, listNode, "stop", false, true);
                        if (node != null) {
                            SetAttribute(_xmlDoc, node, "ip", data.Item1.SvrIP);
                            SetAttribute(_xmlDoc, node, "devtype", ((int)(data.Item1.DevType)).ToString());
                            SetAttribute(_xmlDoc, node, "devid", data.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, node, "subdevid", data.Item1.UnitIDDisplay.ToString());
                            SetAttribute(_xmlDoc, node, "chlid", data.Item1.ChlIDDisplay.ToString());
                            // Results use ok for true and false for false, so this text differs
                            // from the true that PacketStop reads in requests.
                            node.InnerXml = data.Item2 ? "ok" : "false";
                        }
                    }
                }
            }
            return base.Encode();
        }

    }
}
