/*
 * Discovers servers on the local network by broadcasting a search packet over UDP and collecting
 * the replies into a list of SvrInfo entries. Search creates a fresh client GUID, clears the list
 * and broadcasts. Replies arrive on the Udp receive threads and pass through _udp_ClientAppEvent
 * and OnRespSearch, and only replies that echo the current GUID are kept. A server is identified
 * by its GUID together with its slash-joined local address list, and each source address it was
 * heard from is added to its entry. OnAddSvr fires for a new entry and OnUpdateSvr for a further
 * address, both on a receive thread while _lockNode is held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;

namespace Network
{
    public class SvrListDemo
    {
        /// <summary>
        /// Command code written into the outgoing search packet; the response code below is what
        /// _udp_ClientAppEvent compares incoming packets against.
        /// </summary>
        private const ushort UDP_CMD_SEARCH_SERVICE = 1;
        private const ushort UDP_RESP_SERRCH_SERVICE = 32769;
        /// <summary>
        /// Search broadcasts to PORT_SEND, while replies are read on PORT_REC, which the
        /// constructor binds.
        /// </summary>
        private const int PORT_SEND = 8002;
        private const int PORT_REC = 8003;

        /// <summary>
        /// One discovered server: its GUID, version and reported local addresses, plus the source
        /// addresses of its replies, stored as integers from IPToInt.
        /// </summary>
        public class SvrInfo
        {
            private string _localIP = string.Empty;
            /// <summary>
            /// Kept free of duplicates and sorted ascending by integer value, so the first element
            /// is always the smallest.
            /// </summary>
            private List<int> _listIP = new List<int>();
            public string LocalIP
            {
                get
                {
                    return _localIP;
                }
                set
                {
                    _localIP = value;

                }
            }
            /// <summary>
            /// Returns the current list object; AddIP replaces it with a newly sorted list, so a
            /// reference fetched earlier does not show later additions.
            /// </summary>
            public List<int> ListIP
            {
                get
                {
                    return _listIP;
                }
            }
            public void AddIP(string strIP)
            {
                int intIP = IPToInt(strIP);
                if (!_listIP.Contains(intIP))
                {
                    _listIP.Add(intIP);
                    _listIP = _listIP.OrderBy(p => p).ToList();
                }
            }
            /// <summary>
            /// Smallest stored value, or 0 when no address has been added; ToString turns 0 into
            /// 0.0.0.0.
            /// </summary>
            public int IPInt
            {
                get
                {
                    if (_listIP.Count > 0)
	                {
		                return _listIP[0];
	                }
                    return 0;
                }
            }
            public string SvrGuid
            {
                get;
                set;
            }
            public string VerStr
            {
                get;
                set;
            }
            public uint Ver
            {
                get;
                set;
            }
            public override string ToString()
            {
                return IntToIP( IPInt );
            }
        }
        /// <summary>
        /// Event payload carrying the SvrInfo entry that was just added or updated.
        /// </summary>
        public class SvrListEvent : EventArgs
        {
            public SvrListEvent( SvrInfo svrInfo)
            {
                SvrInfoo = svrInfo;
            }
            public SvrInfo SvrInfoo { get; private set; }
        }
        public delegate void SvrListMsg(SvrListEvent e);
        public event SvrListMsg OnAddSvr;
        public event SvrListMsg OnUpdateSvr;
        private Udp _udp;
        /// <summary>
        /// Hex string of the current search GUID; replies whose ClientGuid does not convert to the
        /// same string are dropped.
        /// </summary>
        private string _clientGuidStr = string.Empty;
        /// <summary>
        /// Guards _listSvrInfo and the GUID fields between Search on the caller's thread and reply
        /// handling on the receive threads.
        /// </summary>
        private readonly object _lockNode = new object();
        public List<SvrInfo> ListSvrInfo
        {
            get
            {
                return _listSvrInfo;
            }
            set
            {
                _listSvrInfo = value;
            }
        }
        private List<SvrInfo> _listSvrInfo = new List<SvrInfo>();
        private byte[] _clientGuid;
        public SvrListDemo()
        {
            // With bAutoIP false, one socket is opened per local IPv4 address on PORT_REC, each
            // with its own receive thread, so the handlers below run on those threads.
            _udp = new Udp( PORT_REC, false);
            _udp.ClientAppEvent += new Udp.appMsg(_udp_ClientAppEvent);
        }
        public void Dispose()
        {
            _udp.Dispose();
        }
        /// <summary>
        /// A packet that fails Packet.CheckPacket or carries any other command is ignored;
        /// exceptions are logged here instead of reaching the receive loop.
        /// </summary>
        private void _udp_ClientAppEvent(byte[] msg, string strIp)
        {
            try
            {
                int nRet;
                nRet = Packet.CheckPacket( msg.ToList() );
                if (nRet != 0)
                {
                    return;
                }
                ushort us = Packet.GetCmdExFromData( msg );
                if (us == UDP_RESP_SERRCH_SERVICE)
                {
                    OnRespSearch(msg, strIp);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Each call starts a new round: the list is emptied and a new GUID is issued, so late
        /// replies to an earlier round no longer match and are discarded.
        /// </summary>
        public void Search()
        {
            lock (_lockNode)
            {
                Guid guid = Guid.NewGuid();
                _clientGuid = guid.ToByteArray();
                _clientGuidStr = Common.StrChg.BufToStr16(_clientGuid);
                _listSvrInfo.Clear();
                SELNEVEX.PacketPlus packet = new SELNEVEX.PacketPlus(UDP_CMD_SEARCH_SERVICE, SELNEVEX.TPacketSearchService.DefaultInstance);
                // The proto is rebuilt through its builder to set ClientGuid, then stored back in
                // the packet before encoding.
                SELNEVEX.TPacketSearchService.Builder tb = ((SELNEVEX.TPacketSearchService)packet.Proto).ToBuilder();
                tb.ClientGuid = Google.ProtocolBuffers.ByteString.CopyFrom(_clientGuid);
                packet.Proto = tb.Build();
                List<byte> bufList = new List<byte>();
                packet.Encode(bufList);
                // The broadcast goes out through every socket the Udp instance holds, so each
                // local interface carries the search.
                _udp.Send(bufList.ToArray(), PORT_SEND);
            }
        }
        private void OnRespSearch(byte[] msg, string strIp)
        {
            // ParseProto is set to TRespSearchService.ParseFrom so that Decode leaves that message
            // type in packet.Proto; a negative Decode result means the packet could not be
            // unpacked.
            SELNEVEX.PacketPlusResp packet = new SELNEVEX.PacketPlusResp(0, null);
            packet.ParseProto += new SELNEVEX.PacketPlusResp.DelegateParse(SELNEVEX.TRespSearchService.ParseFrom);
            if (packet.Decode(msg) < 0)
            {
                Common.LogFile.LogErr(string.Format("解包失败"));
                return;
            }
            SELNEVEX.TRespSearchService tr = (SELNEVEX.TRespSearchService)packet.Proto;
            string strGuid = Common.StrChg.BufToStr16(tr.Guid.ToArray());
            string strClientGuid = Common.StrChg.BufToStr16(tr.ClientGuid.ToArray());
            if (strClientGuid != _clientGuidStr)
            {
                return;
            }
            string strLocalIP = string.Empty;
            foreach (string s in tr.LocalIPsList)
            {
                strLocalIP += s + "/";
            }
            strLocalIP = strLocalIP.TrimEnd('/');
            // strIp is the sender's address from the receive thread; when it is blank the reply is
            // not recorded.
            if ( !string.IsNullOrWhiteSpace( strIp ))
            {
                lock (_lockNode)
                {
                    SvrInfo node = null;
                    // A server heard on two interfaces sends the same GUID and address list from
                    // different source addresses, so it matches one entry and gains a second IP
                    // instead of producing a new entry.
                    IEnumerable<SvrInfo> findGuid = from table in _listSvrInfo where table.SvrGuid == strGuid && table.LocalIP == strLocalIP select table;
                    if (findGuid.Count() > 0)
                    {
                        node = findGuid.First();
                    }
                    if (node == null)
                    {
                        node = new SvrInfo();
                        node.AddIP(strIp);
                        node.VerStr = tr.VerStr;
                        node.Ver = tr.Ver;
                        node.SvrGuid = strGuid;
                        node.LocalIP = strLocalIP;
                        NodeAdd(node);
                    }
                    else
                    {
                        if (node.LocalIP == strLocalIP)
                        {
                            // AddIP ignores an address already present, yet OnUpdateSvr still
                            // fires for the repeated reply.
                            node.AddIP(strIp);
                            if (OnUpdateSvr != null)
                            {
                                OnUpdateSvr(new SvrListEvent(node));
                            }
                        }
                        else
                        {
                            node = new SvrInfo();
                            node.AddIP(strIp);
                            node.VerStr = tr.VerStr;
                            node.Ver = tr.Ver;
                            node.SvrGuid = strGuid;
                            node.LocalIP = strLocalIP;
                            NodeAdd(node);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Called only from OnRespSearch with _lockNode held, so the add and the OnAddSvr handlers
        /// run under the lock.
        /// </summary>
        private void NodeAdd(SvrInfo node)
        {
            _listSvrInfo.Add(node);
            if (OnAddSvr != null)
            {
                OnAddSvr(new SvrListEvent(node));
            }
        }
        /// <summary>
        /// The network-order bytes are reversed and read by BitConverter, so on a little-endian
        /// host the first octet becomes the high byte; any parse failure returns 0.
        /// </summary>
        public static int IPToInt(string ip)
        {
            try
            {
                byte[] bytes = IPAddress.Parse(ip).GetAddressBytes();
                Array.Reverse(bytes);
                return BitConverter.ToInt32(bytes, 0);
            }
            catch (Exception)
            {
                return 0;
            }
        }
        //将IP值转换为IP地址
        public static string IntToIP(int intIp)
        {
            // Inverse of IPToInt on the same host: 167772161 is reversed back to the bytes of
            // 10.0.0.1.
            byte[] bytes = BitConverter.GetBytes(intIp);
            Array.Reverse(bytes);
            return new IPAddress(bytes).ToString();
        }
    }

}
