/*
 * Parses a download request into one channel plus the start position, record count and aux id,
 * which the caller reads through Chl. Decode fills a fresh Channel from the download element and
 * replaces the tuple whenever the root exists.
 */
using System;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 实时数据命令
    /// </summary>
    public class PacketDownload : PacketBase
    {
        /// <summary>
        /// <chl , startpos , count>
        /// </summary>
        private Tuple<Channel, uint, uint , int> _channel = new Tuple<Channel, uint, uint, int>(new Channel(),0,0,0);
        /// <summary>
        /// The items are, in order, the channel, the start position, the record count and the aux
        /// id.
        /// </summary>
        public Tuple<Channel, uint, uint, int> Chl
        {
            get
            {
                return _channel;
            }
            set
            {
                _channel = value;
            }
        }

        public PacketDownload(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketDownload() {
            _xmlDoc = NewXmlDoc();
            Cmd = "download";
        }

        public void Decode() {
            //<bts version="1.0">
            //    <cmd>download</cmd>
            //    <download chl="0" startpos="740" count="1" />
            //</bts>
            //或者
            //<bts version="1.0">
            //    <cmd>download</cmd>
            //    <download ip="127.0.0.1" devtype="12" devid="0" chlid="60" testid="1020" startpos="0" count="100" auxid="0" />
            //</bts>

            Channel chl = new Channel();
            uint startpos = 0;
            uint count = 0;
            int auxid = 0;//辅材Id

            XmlNode rootNode = GetRootNode();
            if (rootNode == null) return;
            XmlNode nodeLight = FirstChlNode(rootNode, "download");
            if (nodeLight != null)
            {
                // The server address is always set to the local loopback, and no ip value in the
                // request is read.
                chl.SvrIP = "127.0.0.1";
                chl.DevType = (DevType.type)InnerTextInt64(nodeLight, "devtype");
                // Values are narrowed by unchecked casts, so a devid of 70000 becomes 4464 and a
                // subdevid of 300 becomes 44.
                chl.DevID = (ushort)InnerTextInt64(nodeLight, "devid");
                chl.SetDisplayUnitChl((byte)InnerTextInt64(nodeLight, "subdevid"), (int)InnerTextInt64(nodeLight, "chlid"));
                chl.TestID = (uint)InnerTextInt64(nodeLight, "testid");
                startpos = (uint)InnerTextInt64(nodeLight, "startpos");
                count = (uint)InnerTextInt64(nodeLight, "count");
                // Caps a request at 1000 records. Because count is a uint cast from a 64-bit
                // value, a negative count such as -1 becomes 4294967295 and is also capped to
                // 1000.
                if (count > 1000)
                    count = 1000;
                auxid = (int)InnerTextInt64(nodeLight, "auxid");

            }
            // This runs even without a download element, in which case the tuple holds a default
            // Channel and zeros.
            _channel = new Tuple<Channel, uint, uint, int>(chl, startpos, count , auxid);
        }
    }
}
