/*
 * Handles the start command. Decode turns each start element under list into a channel with its
 * barcode, keeping the element's inner markup unparsed as the control string. It also reads an
 * optional backup element into BackupParam. The response writes a count attribute on list, then
 * one start element per channel marked ok or false.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 启动命令
    /// </summary>
    public class PacketStart : PacketBase
    {
        /// <summary>
        /// Holds plain settings read from the backup element, where each flag is stored as true for
        /// any nonzero number.
        /// </summary>
        public class BackupParam
        {
            /// <summary> 备份文件夹
            /// xml节点 backupdir
            /// </summary>
            public string BackupDir { get; set; }

            /// <summary> 备份到远程文件夹
            /// xml节点 remotedir
            /// </summary>
            public string RemoteDir { get; set; }

            /// <summary> 文件名类型:0 自定义文件名(自动添加时间戳) 1 以条码命名 2 以时间命名 3 工步名称 4 工步序号
            /// xml节点 filenametype
            /// </summary>
            public int FileNameType { get; set; }

            /// <summary> 自定义文件名
            /// xml节点 customfilename
            /// </summary>
            public string CustomFileName { get; set; }

            /// <summary> 重复时自动添加时间戳
            /// xml节点 addtimewhenrepeat
            /// </summary>
            public bool AddTimeWhenRepeat { get; set; }

            /// <summary> 以日期为文件夹分类
            /// xml节点 createdirbydate
            /// </summary>
            public bool CreateDirByDate { get; set; }

            /// <summary> 以非空条码为文件夹分类
            /// xml节点 createdirbyremark 
            /// </summary>
            public bool CreateDirByRemark { get; set; }

            /// <summary> 文件类型 1原始文件，2老化文件
            /// xml节点 filetype
            /// </summary>
            public int FileType { get; set; }

            /// <summary> 启用定时备份
            /// xml节点 backupontime
            /// </summary>
            public bool BackupOnTime { get; set; }

            /// <summary> 定时备份间隔(M) 120的倍数
            /// xml节点 backupontimeinterval
            /// </summary>
            public int BackupOnTimeInterval { get; set; }

            /// <summary>
            /// Read from backupfree; as with the other flags, any nonzero value such as 2 gives
            /// true.
            /// </summary>
            public bool BackupFree { get; set; }
        }

        /// <summary>
        /// Stays null until a request with a backup element is decoded. Decode never resets it, so
        /// a later request without backup keeps the earlier settings.
        /// </summary>
        private BackupParam _backup = null;
        public BackupParam Backup { get { return _backup; } set { _backup = value; } }

        // <channel, controlstr>
        private List<Tuple<Channel, string>> _listChl = new List<Tuple<Channel, string>>();
        /// <summary>
        /// The string is the start element's full inner markup, passed on as received without
        /// parsing.
        /// </summary>
        public List<Tuple<Channel, string>> ListChl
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

        public PacketStart() {
            _xmlDoc = NewXmlDoc();
            Cmd = "start";
        }

        public PacketStart(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public void Decode() {
            // Clearing first means each Decode replaces the previous channel list.
            _listChl.Clear();
            XmlNode rootNode = GetRootNode();
            if (rootNode == null)
                return;
            // 获取子节点
            XmlNode listNode = FirstChlNode(rootNode, "list");
            if (listNode != null)
            {
                // Each start element under list becomes one entry, in document order.
                for (XmlNode data = FirstChlNode(listNode, "start"); data != null; data = NextNode(data, "start"))
                {
                    // <start ip="192.168.50.40" devtype="12" devid="0" subdevid="0" chlid="60" barcode="0000000001">#{
                    //     &quot;work_type&quot;: &quot;proc&quot;,
                    //     &quot;step_no&quot;: -1,
                    //     &quot;cycle_count&quot;: 1,
                    //     &quot;step_type&quot;: &quot;cc&quot;,
                    //     &quot;status&quot;: &quot;&quot;,
                    //     &quot;T&quot;: 25.0,
                    //     &quot;end&quot;: {
                    //         &quot;time&quot;: 10
                    //     },
                    //     &quot;CurrentRange&quot;: &quot;MAX&quot;,
                    //     &quot;C&quot;: {
                    //         &quot;value&quot;: 0.1,
                    //         &quot;type&quot;: &quot;m&quot;
                    //     },
                    //     &quot;limit&quot;: {
                    //         &quot;voltage_high&quot;: 4200.0,
                    //         &quot;voltage_low&quot;: 0.0
                    //     }
                    // }##</start>
                    Channel chl = new Channel();
                    chl.SvrIP = InnerTextStr(data, "ip");
                    chl.DevType = (DevType.type)InnerTextInt64(data, "devtype");
                    chl.DevID = (ushort)InnerTextInt64(data, "devid");
                    // Unchecked casts narrow the ids, so a devid of 65536 becomes 0.
                    chl.SetDisplayUnitChl((byte)InnerTextInt64(data, "subdevid"), (int)InnerTextInt64(data, "chlid"));

                    // 添加测试条码 8.0.1.6
                    chl.Barcode = InnerTextStr(data, "barcode");

                    // data.InnerXml keeps everything between the start tags, so the sample's
                    // JSON-like body and its surrounding marker characters reach the caller
                    // untouched.
                    _listChl.Add(new Tuple<Channel, string>(chl, data.InnerXml));
                }

                // The backup element is looked up inside list, next to the start elements, so a
                // backup element placed directly under the root is not read.
                XmlNode backupNode = FirstChlNode(listNode, "backup");
                if (backupNode != null) {
                    var backuparm = new BackupParam();
                    backuparm.BackupDir = InnerTextStr(backupNode, "backupdir");
                    backuparm.RemoteDir = InnerTextStr(backupNode, "remotedir");

                    // Values outside 0 to 4 are stored unchanged, because nothing here checks them
                    // against the listed file-name types.
                    backuparm.FileNameType = (int)InnerTextInt64(backupNode, "filenametype");
                    backuparm.CustomFileName = InnerTextStr(backupNode, "customfilename");
                    backuparm.AddTimeWhenRepeat = (InnerTextInt64(backupNode, "addtimewhenrepeat") != 0);
                    backuparm.CreateDirByDate = (InnerTextInt64(backupNode, "createdirbydate") != 0);
                    backuparm.CreateDirByRemark = (InnerTextInt64(backupNode, "createdirbyremark") != 0);

                    backuparm.FileType = (int)InnerTextInt64(backupNode, "filetype");

                    backuparm.BackupOnTime = (InnerTextInt64(backupNode, "backupontime") != 0);
                    backuparm.BackupOnTimeInterval = (int)InnerTextInt64(backupNode, "backupontimeinterval");
                    // A zero or negative interval is replaced with 720. Any positive value is kept
                    // as sent, including one that is not a multiple of 120, such as 100.
                    if (backuparm.BackupOnTimeInterval <= 0)
                        backuparm.BackupOnTimeInterval = 720;
                    backuparm.BackupFree = (InnerTextInt64(backupNode, "backupfree") != 0);

                    // The new settings replace the old object only after every field has been
                    // read.
                    _backup = backuparm;
                }
            }
        }
    }

    /// <summary>
    /// 启动命令响应
    /// </summary>
    public class PacketStartResp : PacketBase
    {
        // <channel, result>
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

        public PacketStartResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketStartResp() {
            _xmlDoc = NewXmlDoc();
            Cmd = "start_resp";
        }

        public override string Encode() {
            XmlNode rootNode = GetRootNode();
            if (rootNode != null)
            {
                XmlNode listNode = GetChlNode(_xmlDoc, rootNode, "list", true, true);
                if (listNode != null)
                {
                    // count is written before the start elements and equals the length of ListChl.
                    SetAttribute(_xmlDoc, listNode, "count", _listChl.Count.ToString());
                    foreach (var data in _listChl)
                    {
                        // <list count="3">
                        //  <start ip="192.168.200.170" devtype="10" devid="1" subdevid="0" chlid="0">false</start>
                        //  <start ip="192.168.200.170" devtype="10" devid="1" subdevid="0" chlid="1">false</start>
                        //  <start ip="192.168.200.170" devtype="10" devid="1" subdevid="0" chlid="2">false</start>
                        // </list>
                        XmlNode node = GetChlNode(_xmlDoc, listNode, "start" , false , true);
                        if (node != null)
                        {
                            SetAttribute(_xmlDoc, node, "ip", data.Item1.SvrIP);
                            SetAttribute(_xmlDoc, node, "devtype", ((int)(data.Item1.DevType)).ToString());
                            SetAttribute(_xmlDoc, node, "devid", data.Item1.DevID.ToString());
                            SetAttribute(_xmlDoc, node, "subdevid", data.Item1.UnitIDDisplay.ToString());
                            SetAttribute(_xmlDoc, node, "chlid", data.Item1.ChlIDDisplay.ToString());
                            // A true result is written as ok and a false one as false, the same
                            // convention the light and stop responses use.
                            node.InnerXml = data.Item2 ? "ok" : "false";
                        }
                    }
                }
            }
            return base.Encode();
        }
    }
}
