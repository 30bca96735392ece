/*
 * Handles the device-info exchange. The request is identified by its cmd alone, and the response
 * serialises the server and channel lists the caller fills in. Encode adds three parts under the
 * root: a client element with this build's version string, a serverip element with one server per
 * entry and nested dev and xwj elements, and a middle element listing channels with a true or
 * false flag. It then hands the document to the base Encode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 获取设备信息
    /// PacketGetDevInfo 请求包
    /// PacketGetDevInfoResp 返回包
    /// </summary>
    public class PacketGetDevInfo : PacketBase
    {
        public PacketGetDevInfo(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketGetDevInfo()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "getdevinfo";
        }

        /// <summary>
        /// Only checks for a root and reads no request fields, so callers get nothing beyond Cmd.
        /// </summary>
        public void Decode()
        {
            /**
            <? xml version="1.0" encoding="UTF-8" ?>
            <bts version="1.0">
                <cmd>getdevinfo</cmd>
                <info />
            </bts>
             */
            XmlNode node = GetRootNode();
            if (node == null) return;
        }
    }

    /// <summary>
    /// 获取子设备信息
    /// </summary>
    public class PacketGetDevInfoResp : PacketBase
    {
        // <ip, port, ver>
        private List<Tuple<string, int, string, List<Device>>> _listSvr = new List<Tuple<string, int, string, List<Device>>>();
        // <channel, label data>
        private List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();
        /// <summary>
        /// Each server entry holds the ip, port, version string and the devices behind that server.
        /// The fourth item drives both the dev elements and the devCount attribute.
        /// </summary>
        public List<Tuple<string, int, string, List<Device>>> ListSvr
        {
            get
            {
                return _listSvr;
            }
            set
            {
                _listSvr = value;
            }
        }

        /// <summary>
        /// Each channel entry pairs a channel with the flag written as true or false text in the
        /// middle list.
        /// </summary>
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

        public PacketGetDevInfoResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketGetDevInfoResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "getdevinfo_resp";
        }

        /// <summary> 返回包
        /// </summary>
        public override string Encode()
        {
            XmlNode rootNode = GetRootNode();
            if(rootNode!= null)
            {
                // 创建客户端节点
                XmlNode nodeClient = GetChlNode(_xmlDoc, rootNode, "client", false, true);
                if (nodeClient != null)
                {
                    // The version string ends in (32) when the process runs with 4-byte pointers
                    // and (64) otherwise.
                    string clientVersion = string.Format("BTS Client {0}(R3) ({1})", AutoVersion.BUILD_DATA, IntPtr.Size == 4 ? "32" : "64");
                    SetAttribute(_xmlDoc, nodeClient, "version", clientVersion);
                }

                // 创建子设备信息节点
                XmlNode nodeServerIp = GetChlNode(_xmlDoc, rootNode, "serverip", true, true);
                if (nodeServerIp != null)
                {
                    // count is the number of server entries, and it is written before any server
                    // element is added.
                    SetAttribute(_xmlDoc, nodeServerIp, "count", _listSvr.Count.ToString());

                    // 遍历每一个ip的信息
                    foreach (var itSvr in _listSvr)
                    {
                        // 创建服务器节点
                        XmlNode nodeServer = GetChlNode(_xmlDoc, nodeServerIp, "server", false, true);
                        if (nodeServer != null)
                        {
                            SetAttribute(_xmlDoc, nodeServer, "ip", itSvr.Item1/* IP */);
                            SetAttribute(_xmlDoc, nodeServer, "port", itSvr.Item2/* Port */.ToString());
                            // BTSDevPCU16 V2.9.8  32Bit (Build Dec 18 2023 14:18:10)
                            SetAttribute(_xmlDoc, nodeServer, "version", itSvr.Item3.ToString());
                            // devCount equals the number of dev elements written below this
                            // server, because one is added per device.
                            SetAttribute(_xmlDoc, nodeServer, "devCount", itSvr.Item4.Count().ToString()/* dev count */);
                        }
                        // 遍历每一个设备信息为后续协议预留
                        foreach (Device itDevInfo in itSvr.Item4)
                        {
                            // <xwj id="0" xwjVersion="v5.2.0" xwjGuid="abcd1234_efgh5678"/>
                            Dictionary<int, Device.XwjInfo> dic = itDevInfo.DicXwjInfo;
                            // 创建设备的节点
                            XmlNode nodeDev = GetChlNode(_xmlDoc, nodeServer, "dev", false, true);
                            if (nodeDev != null)
                            {
                                SetAttribute(_xmlDoc, nodeDev, "ip", itDevInfo.IP);
                                SetAttribute(_xmlDoc, nodeDev, "devid", itDevInfo.DevID.ToString());
                                SetAttribute(_xmlDoc, nodeDev, "zwjVersion", itDevInfo.ZwjVer);
                                SetAttribute(_xmlDoc, nodeDev, "zwjGuid", itDevInfo.ZwjGuid);
                                SetAttribute(_xmlDoc, nodeDev, "xwjCount", dic.Count().ToString());
                            }

                            // Writes one xwj element per dictionary entry, in the dictionary's
                            // enumeration order, using the integer key as id.
                            foreach (KeyValuePair<int, Device.XwjInfo> item in dic)
                            {
                                XmlNode nodeXwj = GetChlNode(_xmlDoc, nodeDev, "xwj", false, true);
                                if (nodeXwj != null)
                                {
                                    SetAttribute(_xmlDoc, nodeXwj, "id", item.Key.ToString());
                                    SetAttribute(_xmlDoc, nodeXwj, "xwjVersion", item.Value.Ver);
                                    SetAttribute(_xmlDoc, nodeXwj, "xwjGuid", item.Value.Guid);
                                }
                            }
                        }
                    }
                }

                // 创建渠道的子信息的节点信息
                XmlNode nodeChlInfo = GetChlNode(_xmlDoc, rootNode, "middle", true, true);
                if (nodeChlInfo != null)
                {
                    SetAttribute(_xmlDoc, nodeChlInfo, "count", _listChl.Count.ToString());
                    foreach (var data in _listChl)
                    {
                        XmlNode node = GetChlNode(_xmlDoc, nodeChlInfo, "channel", false, true);
                        if (node != null)
                        {
                            SetAttribute(_xmlDoc, node, "ip", data.Item1.SvrIP);
                            SetAttribute(_xmlDoc, node, "devtype", ((int)(data.Item1.DevType)).ToString());
                            SetAttribute(_xmlDoc, node, "devid", data.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, node, "subdevid", data.Item1.UnitIDDisplay.ToString());
                            // This attribute is spelled Channelid, unlike the chlid used by the
                            // light, start, status and stop packets. A reader that matches names
                            // exactly must use this spelling.
                            SetAttribute(_xmlDoc, node, "Channelid", data.Item1.ChlIDDisplay.ToString());
                            // Writes true or false here, not the ok that the light, start and stop
                            // responses use.
                            node.InnerXml = data.Item2 ? "true" : "false";
                        }
                    }
                }
            }
            return base.Encode();
        }
    }
}
