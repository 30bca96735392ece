/*
 * Defines paired request and response packets for channel and device commands, all stored as XML
 * in the document that each class inherits from PacketBase. Request classes are either built on
 * the document of a packet already received, through the constructor taking a PacketBase, or
 * created empty with their command name set, and their Decode methods read root child elements and
 * attributes into Channel or Device objects. Response classes start from a new document with a
 * reply command name. The caller fills their lists and calls Encode, which appends elements under
 * the root and returns the base encoding. Device addressing is written and read as the same
 * attribute set (ip, devtype, devid, subdevid, chlid), so decoded channels can be placed in a
 * response list and echoed back.
 */
using System;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Xml;
using System.Xml.Serialization;
using Common;
using System.Xml.Schema;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 跳步命令(下发)
    /// </summary>
    public class PacketJump : PacketBase
    {
        /// <summary>
        /// Each entry pairs the target channel with a flag taken from the element text. Decode
        /// empties and refills this list on every call.
        /// </summary>
        private List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();   //需要跳步的通道列表

        /// <summary>
        /// 需要跳步的通道列表
        /// </summary>
        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            // The setter swaps in the caller's list object. A later Decode clears that same object
            // before filling it.
            set { _listChl = value; }
        }

        /// <summary>
        /// Takes the document of an already received packet so that Decode reads its XML instead of
        /// an empty one.
        /// </summary>
        public PacketJump(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        /// <summary>
        /// Used when building a jump command locally. It creates a fresh document and tags it with
        /// the command name "goto".
        /// </summary>
        public PacketJump()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "goto";
        }

        /// <summary>
        /// 解包
        /// </summary>
        public void Decode()
        {
            // Clearing first means a second Decode on the same packet gives the same entries
            // rather than duplicates.
            _listChl.Clear();

            //获取命令<cmd>
            XmlNode rootNode = GetRootNode();
            // If there is no root, the list is left empty and no exception is raised.
            if (rootNode == null)
            {
                return;
            }

            //获取<list>
            XmlNode listNode = FirstChlNode(rootNode, "list");
            // Only the first <list> under the root is read. Any later <list> siblings are ignored,
            // and without any <list> the result is an empty list.
            if (listNode != null)
            {
                //获取所有子节点<goto>
                for (XmlNode parallelNode = FirstChlNode(listNode, "goto");
                    parallelNode != null;
                    parallelNode = NextNode(parallelNode, "goto"))
                {
                    // A new Channel per <goto> element keeps entries independent. Numbers are read
                    // as Int64 and narrowed with plain casts, so in an unchecked context devid
                    // 70000 becomes 4464 (70000 − 65536) and subdevid 300 becomes 44. devtype is
                    // cast to the enum without a range check.
                    Channel channel = new Channel();

                    //设置IP
                    channel.SvrIP = InnerTextStr(parallelNode, "ip");

                    //设置设备类型
                    channel.DevType = (DevType.type)InnerTextInt64(parallelNode, "devtype");

                    //设置设备ID
                    channel.DevID = (ushort)InnerTextInt64(parallelNode, "devid");

                    //设置物理单元号
                    channel.SetDisplayUnitChl((byte)InnerTextInt64(parallelNode, "subdevid"),
                                        (int)InnerTextInt64(parallelNode, "chlid"));


                    // The step is narrowed to uint, so an unchecked "-1" becomes 4294967295. The
                    // flag that follows is true only when the element's InnerXml is exactly
                    // "true". "True", " true" or an empty element all give false.
                    channel.StepID = (uint)InnerTextInt64(parallelNode, "step");

                    //文本
                    bool goto0 = parallelNode.InnerXml == "true" ? true : false;

                    //添加到列表
                    _listChl.Add(new Tuple<Channel, bool>(channel, goto0));
                }
            }
        }
    }

    /// <summary>
    /// 跳步命令的响应数据
    /// </summary>
    public class PacketJumpResp : PacketBase
    {
        /// <summary>
        /// Holds the results to report. Each tuple becomes one &lt;goto&gt; element, in list order,
        /// when Encode runs.
        /// </summary>
        private List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();   //需要跳步的通道列表

        /// <summary>
        /// 需要跳步的通道列表
        /// </summary>
        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        /// <summary>
        /// Wraps the document of an existing packet. Encode then adds to whatever that document
        /// already holds.
        /// </summary>
        public PacketJumpResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        /// <summary>
        /// The normal constructor for replies. It creates a new document named "goto_resp" that
        /// Encode fills.
        /// </summary>
        public PacketJumpResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "goto_resp";
        }

        /// <summary>
        /// 发送数据打包
        /// </summary>
        /// <returns></returns>
        public override string Encode()
        {
            //创建根节点<root>          
            XmlNode rootNode = GetRootNode();

            // Without a root node nothing is appended, and the base encoding of the document is
            // returned as it is.
            if (rootNode != null)
            {
                //创建节点<list>
                XmlNode listNode = GetChlNode(_xmlDoc, rootNode, "list", true, true);
                // The container <list> is requested with the first flag true, while the per-entry
                // <goto> children below use false. Its count attribute equals the number of
                // tuples, so three entries give count="3".
                if (listNode != null)
                {
                    SetAttribute(_xmlDoc, listNode, "count", _listChl.Count.ToString(), false);

                    foreach (Tuple<Channel, bool> data in _listChl)
                    {
                        //创建节点<goto>
                        XmlNode parallNode = GetChlNode(_xmlDoc, listNode, "goto", false, true);
                        // devtype is written as the enum's integer value. subdevid and chlid use
                        // the display numbering, which is the same form that SetDisplayUnitChl
                        // receives on decode. Setting InnerXml afterwards replaces the element
                        // content with "ok" when Item2 is true and "false" otherwise.
                        if (parallNode != null)
                        {
                            //创建节点属性 IP
                            SetAttribute(_xmlDoc, parallNode, "ip", data.Item1.SvrIP, false);

                            //创建节点属性 DevType
                            SetAttribute(_xmlDoc, parallNode, "devtype", ((int)data.Item1.DevType).ToString(), false);

                            //创建节点属性 DevID
                            SetAttribute(_xmlDoc, parallNode, "devid", data.Item1.DevID.ToString(), false);

                            //创建节点属性 UnitID
                            SetAttribute(_xmlDoc, parallNode, "subdevid", data.Item1.UnitIDDisplay.ToString(), false);

                            //创建节点属性 ChlID
                            SetAttribute(_xmlDoc, parallNode, "chlid", data.Item1.ChlIDDisplay.ToString(), false);

                            //创建节点属性 Step
                            SetAttribute(_xmlDoc, parallNode, "step", data.Item1.StepID.ToString(), false);

                            //创建节点文本
                            parallNode.InnerXml = data.Item2 ? "ok" : "false";
                        }
                    }
                }
            }

            // The attributes and elements added above only reach the output through the base
            // Encode, so it must run last.
            return base.Encode();
        }
    }

    /// <summary>
    /// 进度输出命令(下发)
    /// </summary>
    public class PacketInquiredf : PacketBase
    {
        /// <summary>
        /// Channels whose progress output is requested. Decode rebuilds this list from the
        /// &lt;chl&gt; elements.
        /// </summary>
        private List<Channel> _listChl = new List<Channel>();   //需要进度输出的通道列表

        /// <summary>
        /// 需要进度输出的通道列表
        /// </summary>
        public List<Channel> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        /// <summary>
        /// Uses the received packet's document so that Decode reads its &lt;list&gt;/&lt;chl&gt;
        /// elements.
        /// </summary>
        public PacketInquiredf(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        /// <summary>
        /// Creates an empty document tagged "inquiredf" for building this request locally.
        /// </summary>
        public PacketInquiredf()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "inquiredf";
        }

        /// <summary>
        /// 解包
        /// </summary>
        public void Decode()
        {
            // Clearing first stops repeated Decode calls from stacking up entries.
            _listChl.Clear();

            //获取命令<cmd>
            XmlNode rootNode = GetRootNode();
            // A missing root leaves the list empty.
            if (rootNode == null)
            {
                return;
            }

            //获取<list>
            XmlNode listNode = FirstChlNode(rootNode, "list");
            // Only the first <list> is read, and within it every <chl> sibling in document order.
            if (listNode != null)
            {
                //获取所有子节点<chl>
                for (XmlNode parallelNode = FirstChlNode(listNode, "chl");
                    parallelNode != null;
                    parallelNode = NextNode(parallelNode, "chl"))
                {
                    // Each <chl> element becomes its own Channel. Unlike the jump command, no ip
                    // attribute is read here.
                    Channel channel = new Channel();

                    // The server address is not part of this element, so every decoded channel
                    // gets the fixed loopback address.
                    channel.SvrIP = "127.0.0.1";

                    //获取设备类型
                    channel.DevType = (DevType.type)InnerTextInt64(parallelNode, "devtype");

                    //获取设备ID
                    channel.DevID = (ushort)InnerTextInt64(parallelNode, "devid");

                    //获取物理单元号
                    channel.SetDisplayUnitChl((byte)InnerTextInt64(parallelNode, "subdevid"),
                                            (int)InnerTextInt64(parallelNode, "chlid"));

                    //获取测试ID
                    channel.TestID = (uint)InnerTextInt64(parallelNode, "testid");

                    //添加到列表
                    _listChl.Add(channel);
                }
            }
        }
    }

    /// <summary>
    /// 进度输出命令的响应数据
    /// </summary>
    public class PacketInquiredfResp : PacketBase
    {
        /// <summary>
        /// Item2 is written as the per-channel count attribute and Item3 as the element text, both
        /// taken from the caller.
        /// </summary>
        private List<Tuple<Channel, uint, bool>> _listChl = new List<Tuple<Channel, uint, bool>>();   //进度输出的通道列表

        /// <summary>
        /// 需要进度输出的通道列表
        /// </summary>
        public List<Tuple<Channel, uint, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        public PacketInquiredfResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        /// <summary>
        /// Builds a reply document named "inquiredf_resp".
        /// </summary>
        public PacketInquiredfResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "inquiredf_resp";
        }

        /// <summary>
        /// 发送数据打包
        /// </summary>
        /// <returns></returns>
        public override string Encode()
        {
            //创建根节点<root>          
            XmlNode rootNode = GetRootNode();

            // With no root the method still returns the base encoding, just without a <list>.
            if (rootNode != null)
            {
                //创建节点<list>
                XmlNode listNode = GetChlNode(_xmlDoc, rootNode, "list", true, true);
                if (listNode != null)
                {
                    // The count on <list> is the number of tuples, which is separate from each
                    // <chl>'s own count attribute taken from Item2.
                    SetAttribute(_xmlDoc, listNode, "count", _listChl.Count.ToString(), false);

                    foreach (Tuple<Channel, uint, bool> data in _listChl)
                    {
                        //创建节点<chl>
                        XmlNode chlNode = GetChlNode(_xmlDoc, listNode, "chl", false, true);
                        // testid is written from the channel's TestID. For a channel that came out
                        // of PacketInquiredf.Decode, this is the value it read.
                        if (chlNode != null)
                        {
                            //创建节点属性 DevType
                            SetAttribute(_xmlDoc, chlNode, "devtype", ((int)(data.Item1.DevType)).ToString(), false);

                            //创建节点属性 DevID
                            SetAttribute(_xmlDoc, chlNode, "devid", (data.Item1.DevID).ToString(), false);

                            //创建节点属性 UnitID
                            SetAttribute(_xmlDoc, chlNode, "subdevid", (data.Item1.UnitIDDisplay).ToString(), false);

                            //创建节点属性 ChlID
                            SetAttribute(_xmlDoc, chlNode, "chlid", (data.Item1.ChlIDDisplay).ToString(), false);

                            //创建节点属性 TestID
                            SetAttribute(_xmlDoc, chlNode, "testid", (data.Item1.TestID).ToString(), false);

                            //创建节点属性 Count
                            SetAttribute(_xmlDoc, chlNode, "count", (data.Item2).ToString(), false);

                            //创建节点文本
                            chlNode.InnerXml = data.Item3 ? "true" : "false";
                        }
                    }
                }
            }

            // Serialization happens in the base class after all nodes are in place.
            return base.Encode();
        }
    }

    /// <summary>
    /// 进度数据命令(下发)
    /// </summary>
    public class PacketDownloadLog : PacketBase
    {
        /// <summary>
        /// The default is a new Channel with log level 0, so Chl is non-null even before Decode
        /// runs.
        /// </summary>
        private Tuple<Channel, int> _channel = new Tuple<Channel, int>(new Channel(), 0);   //需要进度数据的通道及日志等级

        /// <summary>
        /// 需要进度数据的通道
        /// </summary>
        public Tuple<Channel, int> Chl
        {
            get { return _channel; }
            set { _channel = value; }
        }

        public PacketDownloadLog(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        /// <summary>
        /// Creates a "downloadlog" document for building the request locally.
        /// </summary>
        public PacketDownloadLog()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "downloadlog";
        }

        /// <summary>
        /// 解包
        /// </summary>
        public void Decode()
        {
            // These locals are assigned to Chl at the end even when <download> is missing. In that
            // case Chl becomes a blank Channel with level 0.
            Channel channel = new Channel();
            int logLever = 0;

            //获取命令<cmd>
            XmlNode rootNode = GetRootNode();
            // Returning here skips the final assignment, so Chl keeps whatever value it had before
            // this call.
            if (rootNode == null)
            {
                return;
            }

            //获取<download>
            XmlNode downLoadNode = FirstChlNode(rootNode, "download");
            // Only the first <download> element under the root is read.
            if (downLoadNode != null)
            {
                // The address is not carried in this element, so the loopback address is set
                // directly.
                channel.SvrIP = "127.0.0.1";

                //获取设备类型
                channel.DevType = (DevType.type)InnerTextInt64(downLoadNode, "devtype");

                //获取设备ID
                channel.DevID = (ushort)InnerTextInt64(downLoadNode, "devid");

                //获取物理单元号
                channel.SetDisplayUnitChl((byte)InnerTextInt64(downLoadNode, "subdevid"),
                                        (int)InnerTextInt64(downLoadNode, "chlid"));

                //获取测试ID
                channel.TestID = (uint)InnerTextInt64(downLoadNode, "testid");

                //获取日志等级
                logLever = (int)InnerTextInt64(downLoadNode, "log_lever");
            }

            // A new tuple is stored instead of the old one being mutated, so references to the
            // previous Chl are unaffected.
            _channel = new Tuple<Channel, int>(channel, logLever);
        }
    }

    /// <summary>
    /// 进度命令的响应数据
    /// </summary>
    public class PacketDownloadLogResp : PacketBase
    {
        /// <summary>
        /// Echoed into the &lt;download&gt; element of the reply. Item2 is the log level.
        /// </summary>
        private Tuple<Channel, int> _channel = new Tuple<Channel, int>(new Channel(), 0);   //通道及日志等级
        /// <summary>
        /// Each record becomes one &lt;data&gt; element under &lt;list&gt;.
        /// </summary>
        private List<DfData> _listDf = new List<DfData>();   //输出进度数据列表

        public Tuple<Channel, int> Chl
        {
            get { return _channel; }
            set { _channel = value; }
        }

        public List<DfData> ListDf
        {
            get { return _listDf; }
            set { _listDf = value; }
        }

        public PacketDownloadLogResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketDownloadLogResp()
        {
            _xmlDoc = NewXmlDoc();
            // Encode emits this command name exactly as spelled here, so any change alters the
            // name on the wire.
            Cmd = "donwloadlog_resp";
        }

        /// <summary>
        /// One log record. Encode writes its SeqID, LogCode and ATime as attributes of a
        /// &lt;data&gt; element.
        /// </summary>
        public class DfData
        {
            public uint SeqID { get; set; }
            //索引ID
            public int LogCode { get; set; }
            //程序定义代码
            public string ATime { get; set; }    //获取数据的时间

            public int LogLever { get; set; }  //日志等级
        }

        /// <summary>
        /// 发送数据打包
        /// </summary>
        /// <returns></returns>
        public override string Encode()
        {
            //创建根节点<root>          
            XmlNode rootNode = GetRootNode();

            // The reply has two sibling sections under the root: <download>, which repeats the
            // channel and level from Chl, and <list>, which holds the records.
            if (rootNode != null)
            {
                //创建节点<download>
                XmlNode downLoadNode = GetChlNode(_xmlDoc, rootNode, "download", true, true);
                // If the <download> node cannot be obtained, the channel attributes are skipped,
                // but <list> is still built.
                if (downLoadNode != null)
                {
                    //创建节点属性 DevType
                    SetAttribute(_xmlDoc, downLoadNode, "devtype", ((int)(_channel.Item1.DevType)).ToString(), false);

                    //创建节点属性 DevID
                    SetAttribute(_xmlDoc, downLoadNode, "devid", (_channel.Item1.DevID).ToString(), false);

                    //创建节点属性 UnitID
                    SetAttribute(_xmlDoc, downLoadNode, "subdevid", (_channel.Item1.UnitIDDisplay).ToString(), false);

                    //创建节点属性 ChlID
                    SetAttribute(_xmlDoc, downLoadNode, "chlid", (_channel.Item1.ChlIDDisplay).ToString(), false);

                    //创建节点属性 TestID
                    SetAttribute(_xmlDoc, downLoadNode, "testid", (_channel.Item1.TestID).ToString(), false);

                    //创建节点属性 LogLever
                    SetAttribute(_xmlDoc, downLoadNode, "log_lever", _channel.Item2.ToString(), false);
                }

                //创建节点<list>
                XmlNode listNode = GetChlNode(_xmlDoc, rootNode, "list", true, true);
                // Its count attribute is the number of records, for example 0 when ListDf is
                // empty, and then no <data> children are written.
                if (listNode != null)
                {
                    //创建节点属性 Count
                    SetAttribute(_xmlDoc, listNode, "count", _listDf.Count.ToString(), false);

                    foreach (DfData data in _listDf)
                    {
                        //创建节点<data>
                        XmlNode dataNode = GetChlNode(_xmlDoc, listNode, "data", false, true);
                        // ATime is written as the given string without any formatting or
                        // conversion.
                        if (dataNode != null)
                        {
                            //创建节点属性 SeqID
                            SetAttribute(_xmlDoc, dataNode, "seqid", (data.SeqID).ToString(), false);

                            //创建节点属性 LogCode
                            SetAttribute(_xmlDoc, dataNode, "log_code", (data.LogCode).ToString(), false);

                            //创建节点属性 Atime
                            SetAttribute(_xmlDoc, dataNode, "atime", data.ATime, false);
                        }
                    }
                }
            }

            // The base Encode turns the completed document into the returned string.
            return base.Encode();
        }
    }

    /// <summary>
    /// 并联命令(下发)
    /// </summary>
    public class PacketParallel : PacketBase
    {
        /// <summary>
        /// One ParallelChl per &lt;list&gt; group found in the request.
        /// </summary>
        private List<ParallelChl> _listChl = new List<ParallelChl>();

        public List<ParallelChl> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        /// <summary>
        /// 并联类型
        /// </summary>
        public enum ParallCmdType
        {
            /// <summary>
            /// The numeric values matter. Decode casts the paralleltype integer straight to this
            /// enum, so 0 means set and 1 means free, and any other integer passes through as an
            /// unnamed value.
            /// </summary>
            SetParall = 0,
            FreeParall = 1,
        }

        /// <summary>
        /// One parallel group: the channels involved, whether to set or free the parallel link, and
        /// an execute flag that defaults to true.
        /// </summary>
        public class ParallelChl
        {
            private ParallCmdType _parallType = ParallCmdType.SetParall;   //并联类型
            private bool _isExecute = true;

            /// <summary>
            /// 需要并联的通道列表
            /// </summary>
            public List<Channel> ListChl
            {
                get { return _listChl; }
                set { _listChl = value; }
            }

            /// <summary>
            /// 并联类型
            /// </summary>
            public ParallCmdType ParallType
            {
                get { return _parallType; }
                set { _parallType = value; }
            }

            public bool IsExecute
            {
                get { return _isExecute; }
                set { _isExecute = value; }
            }

            private List<Channel> _listChl = new List<Channel>();   //需要并联的通道列表

            public ParallelChl()
            {
                // Resets the same defaults as the field initializers, so a new instance always
                // starts with an empty list, SetParall and IsExecute true.
                _listChl = new List<Channel>();
                _parallType = ParallCmdType.SetParall;
                _isExecute = true;
            }
        }

        /// <summary>
        /// Wraps a received document so that Decode can read its &lt;list&gt; groups.
        /// </summary>
        public PacketParallel(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        /// <summary>
        /// Creates a new "parallel" document for building this command locally.
        /// </summary>
        public PacketParallel()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "parallel";
        }

        /// <summary>
        /// 将并联类型枚举转换为文本
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public string EnumToText(ParallCmdType t)
        {
            string txt = string.Empty;
            // Maps the enum to a fixed display label. A value outside both members, such as
            // (ParallCmdType)2, matches neither case and returns string.Empty.
            switch (t)
            {
                case ParallCmdType.SetParall:
                    txt = "设置并联";
                    break;
                case ParallCmdType.FreeParall:
                    txt = "解除并联";
                    break;
            }
            return txt;
        }

        /// <summary>
        /// 解包
        /// </summary>
        public void Decode()
        {
            //获取命令<cmd>
            XmlNode rootNode = GetRootNode();
            // Returns without touching ListChl when the document has no root.
            if (rootNode == null)
            {
                return;
            }

            //获取所有子节点<list>
            for (XmlNode parallelNode = FirstChlNode(rootNode, "list");
                parallelNode != null;
                parallelNode = NextNode(parallelNode, "list"))
            {
                // Unlike the single-list commands, every <list> sibling under the root is read
                // here, and each one becomes a separate group.
                ParallelChl chl = new ParallelChl();

                // paralleltype is read from the <list> element itself and cast without validation.
                ParallCmdType p = (ParallCmdType)InnerTextInt64(parallelNode, "paralleltype");
                chl.ParallType = p;

                // Within a group, each <parallel> child contributes one channel, including its ip
                // attribute.
                for (XmlNode parallNode = FirstChlNode(parallelNode, "parallel");
                        parallNode != null;
                        parallNode = NextNode(parallNode, "parallel"))
                {
                    Channel channel = new Channel();

                    //获取IP
                    channel.SvrIP = InnerTextStr(parallNode, "ip");

                    //获取设备类型
                    channel.DevType = (DevType.type)InnerTextInt64(parallNode, "devtype");

                    //获取设备ID
                    channel.DevID = (ushort)InnerTextInt64(parallNode, "devid");

                    //获取物理单元号
                    channel.SetDisplayUnitChl((byte)InnerTextInt64(parallNode, "subdevid"),
                                        (int)InnerTextInt64(parallNode, "chlid"));

                    chl.ListChl.Add(channel);
                }

                // Groups with no <parallel> children are dropped. For example, a <list
                // paralleltype="1"/> with no children adds nothing.
                if (chl.ListChl.Count > 0)
                {
                    _listChl.Add(chl);
                }
            }
        }
    }

    /// <summary>
    /// 并联命令的响应数据
    /// </summary>
    public class PacketParallelResp : PacketBase
    {
        /// <summary>
        /// 并联命令的响应数据类
        /// </summary>
        public class ParalleRespChl
        {
            /// <summary>
            /// Group type written back as an integer, defaulting to SetParall.
            /// </summary>
            private PacketParallel.ParallCmdType _parallType = PacketParallel.ParallCmdType.SetParall;   //并联类型

            public ParalleRespChl()
            {
                // Each tuple pairs a channel with its result, which Encode writes as "ok" or
                // "false" text.
                _listChl = new List<Tuple<Channel, bool>>();
            }

            /// <summary>
            /// 需要并联的通道列表
            /// </summary>
            public List<Tuple<Channel, bool>> ListChl
            {
                get { return _listChl; }
                set { _listChl = value; }
            }

            /// <summary>
            /// 并联类型
            /// </summary>
            public PacketParallel.ParallCmdType ParallType
            {
                get { return _parallType; }
                set { _parallType = value; }
            }

            private List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();   //需要并联的通道列表
        }

        /// <summary>
        /// One entry per parallel group. Each entry is written into its own &lt;list&gt; element.
        /// </summary>
        private List<ParalleRespChl> _listChl = new List<ParalleRespChl>();   //需要并联的通道列表

        /// <summary>
        /// 需要并联的通道列表
        /// </summary>
        public List<ParalleRespChl> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        public PacketParallelResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketParallelResp()
        {
            _xmlDoc = NewXmlDoc();
            // Creates the "parallel_resp" reply document.
            Cmd = "parallel_resp";
        }

        /// <summary>
        /// 发送数据打包
        /// </summary>
        /// <returns></returns>
        public override string Encode()
        {
            //创建根节点<root>
            XmlNode rootNode = GetRootNode();
            if (rootNode != null)
            {
                XmlNode parallNode = GetChlNode(_xmlDoc, rootNode, "list", true, true);
                foreach (ParalleRespChl data in _listChl)
                {
                    // The group's count is its channel count, for example 2 for a pair, and
                    // paralleltype is written as the enum's integer value.
                    if (parallNode != null)
                    {
                        //创建节点属性 Count
                        SetAttribute(_xmlDoc, parallNode, "count", (data.ListChl.Count).ToString(), false);

                        //创建节点属性 ParallType
                        SetAttribute(_xmlDoc, parallNode, "paralleltype", ((int)(data.ParallType)).ToString(), false);

                        // Each channel becomes a <parallel> child of the current group's <list>,
                        // keeping the ip from the request.
                        foreach (Tuple<Channel, bool> d in data.ListChl)
                        {
                            //创建子节点<parallel>
                            XmlNode gotoNode = GetChlNode(_xmlDoc, parallNode, "parallel", false, true);
                            if (gotoNode != null)
                            {
                                //创建节点属性 IP
                                SetAttribute(_xmlDoc, gotoNode, "ip", d.Item1.SvrIP, false);

                                //创建节点属性 DevType
                                SetAttribute(_xmlDoc, gotoNode, "devtype", ((int)(d.Item1.DevType)).ToString(), false);

                                //创建节点属性 DevID
                                SetAttribute(_xmlDoc, gotoNode, "devid", (d.Item1.DevID).ToString(), false);

                                //创建节点属性 UnitID
                                SetAttribute(_xmlDoc, gotoNode, "subdevid", (d.Item1.UnitIDDisplay).ToString(), false);

                                //创建节点属性 ChlID
                                SetAttribute(_xmlDoc, gotoNode, "chlid", (d.Item1.ChlIDDisplay).ToString(), false);

                                //创建节点文本
                                gotoNode.InnerXml = d.Item2 ? "ok" : "false";
                            }
                        }
                    }

                    // Fetches the <list> node for the next group before the loop moves on.
                    parallNode = GetChlNode(_xmlDoc, rootNode, "list", false, true);
                }
            }

            // Returns the base encoding of the document filled above.
            return base.Encode();
        }
    }

    /// <summary>
    /// 获取并联信息命令(下发)
    /// </summary>
    public class PacketGetParallel : PacketBase
    {
        /// <summary>
        /// Devices whose parallel layout is queried. Only the ip, type and ID are filled in.
        /// </summary>
        private List<Device> _listDev = new List<Device>();

        public List<Device> ListDev
        {
            get { return _listDev; }
            set { _listDev = value; }
        }

        public PacketGetParallel(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        /// <summary>
        /// Creates the "getparallel" request document.
        /// </summary>
        public PacketGetParallel()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "getparallel";
        }

        /// <summary>
        /// 解包
        /// </summary>
        public void Decode()
        {
            // Cleared first so that repeated Decode calls stay idempotent.
            _listDev.Clear();

            //获取命令<cmd>
            XmlNode rootNode = GetRootNode();
            if (rootNode == null)
            {
                return;
            }

            //获取<list>
            XmlNode listNode = FirstChlNode(rootNode, "list");
            // Only the first <list> is read, and within it each <getparallel> child.
            if (listNode != null)
            {
                //获取所有子节点<getparallel>
                for (XmlNode parallelChlNode = FirstChlNode(listNode, "getparallel");
                    parallelChlNode != null;
                    parallelChlNode = NextNode(parallelChlNode, "getparallel"))
                {
                    // A Device carries no unit or channel, so no subdevid or chlid is read.
                    Device dev = new Device();

                    //获取设备IP
                    dev.SvrIP = InnerTextStr(parallelChlNode, "ip");

                    //获取设备类型
                    dev.DevType = (DevType.type)InnerTextInt64(parallelChlNode, "devtype");

                    //获取设备ID
                    dev.DevID = (ushort)InnerTextInt64(parallelChlNode, "devid");

                    _listDev.Add(dev);
                }
            }
        }
    }

    /// <summary>
    /// 获取并联信息命令的响应数据
    /// </summary>
    public class PacketGetParallelResp : PacketBase
    {
        /// <summary>
        /// 获取并联信息类
        /// </summary>
        public class GetParallelDev
        {
            /// <summary>
            /// Written as the literal "true" or "false" in the result attribute.
            /// </summary>
            private bool _result = false;   //结果状态，true：成功，false：失败

            public GetParallelDev()
            {
                // Re-creates the same defaults as the initializers, so a new instance has an empty
                // dictionary, a blank Device and Result false.
                _dicChl = new Dictionary<int, List<Channel>>();
                _dev = new Device();
                _result = false;
            }

            /// <summary>
            /// 字典,并联号-通道列表
            /// </summary>
            public Dictionary<int, List<Channel>> DicChl
            {
                get { return _dicChl; }
                set { _dicChl = value; }
            }

            /// <summary>
            /// 设备
            /// </summary>
            public Device Dev
            {
                get { return _dev; }
                set { _dev = value; }
            }

            /// <summary>
            /// 结果状态，true：成功，false：失败
            /// </summary>
            public bool Result
            {
                get { return _result; }
                set { _result = value; }
            }

            //字典,并联号-通道列表
            private Dictionary<int, List<Channel>> _dicChl = new Dictionary<int, List<Channel>>();
            private Device _dev = new Device();
        }

        /// <summary>
        /// One entry per queried device. Each becomes its own &lt;list&gt; element.
        /// </summary>
        private List<GetParallelDev> _listParallDev = new List<GetParallelDev>();   //响应数据列表

        /// <summary>
        /// 响应数据列表
        /// </summary>
        public List<GetParallelDev> ListParallDev
        {
            get { return _listParallDev; }
            set { _listParallDev = value; }
        }

        public PacketGetParallelResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketGetParallelResp()
        {
            _xmlDoc = NewXmlDoc();
            // Creates the "getparallel_resp" reply document.
            Cmd = "getparallel_resp";
        }

        /// <summary>
        /// 发送数据打包
        /// </summary>
        /// <returns></returns>
        public override string Encode()
        {
            //创建根节点<root>          
            XmlNode rootNode = GetRootNode();

            if (rootNode != null)
            {
                //创建节点<list>
                foreach (GetParallelDev data in _listParallDev)
                {
                    // A separate <list> is requested per device with the first flag false, so two
                    // devices produce two <list> siblings under the root.
                    XmlNode listNode = GetChlNode(_xmlDoc, rootNode, "list", false, true);
                    // devtype is written as a byte cast of the enum here. A value above 255 would
                    // wrap, so 256 would be written as "0". The count attribute is the number of
                    // dictionary groups.
                    if (listNode != null)
                    {
                        //创建节点属性 IP
                        SetAttribute(_xmlDoc, listNode, "ip", data.Dev.SvrIP.ToString(), false);

                        //创建节点属性 DevType
                        SetAttribute(_xmlDoc, listNode, "devtype", ((byte)(data.Dev.DevType)).ToString(), false);

                        //创建节点属性 DevID
                        SetAttribute(_xmlDoc, listNode, "devid", (data.Dev.DevID).ToString(), false);

                        //创建节点属性 Result
                        SetAttribute(_xmlDoc, listNode, "result", data.Result ? "true" : "false", false);

                        //创建节点属性 并联个数
                        SetAttribute(_xmlDoc, listNode, "count", data.DicChl.Count.ToString(), false);

                        // Groups are written in the dictionary's enumeration order, one
                        // <getparallel> per key.
                        foreach (KeyValuePair<int, List<Channel>> d in data.DicChl)
                        {
                            //创建节点<getparallel>
                            XmlNode parallelNode = GetChlNode(_xmlDoc, listNode, "getparallel", false, true);
                            if (parallelNode != null)
                            {
                                //创建节点属性 Count
                                SetAttribute(_xmlDoc, parallelNode, "count", d.Value.Count.ToString(), false);

                                // Each channel in the group becomes a <chl> with full addressing,
                                // including its display unit and channel numbers.
                                foreach (Channel chl in d.Value)
                                {
                                    //创建节点<chl>
                                    XmlNode chlNode = GetChlNode(_xmlDoc, parallelNode, "chl", false, true);
                                    if (chlNode != null)
                                    {
                                        //创建节点属性 IP
                                        SetAttribute(_xmlDoc, chlNode, "ip", chl.SvrIP, false);

                                        //创建节点属性 DevType
                                        SetAttribute(_xmlDoc, chlNode, "devtype", ((byte)(chl.DevType)).ToString(), false);

                                        //创建节点属性 DevID
                                        SetAttribute(_xmlDoc, chlNode, "devid", (chl.DevID).ToString(), false);

                                        //创建节点属性 SubDevID
                                        SetAttribute(_xmlDoc, chlNode, "subdevid", (chl.UnitIDDisplay).ToString(), false);

                                        //创建节点属性 ChlID
                                        SetAttribute(_xmlDoc, chlNode, "chlid", (chl.ChlIDDisplay).ToString(), false);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The base Encode produces the returned text once all devices are written.
            return base.Encode();
        }
    }

    /// <summary>
    /// 复位设备报警(下发)
    /// </summary>
    public class PacketResetAlarm : PacketBase
    {
        /// <summary>
        /// Each device is paired with the flag read from the element text of its &lt;resetalarm&gt;
        /// entry.
        /// </summary>
        private List<Tuple<Device, bool>> _listDev = new List<Tuple<Device, bool>>();              //列表(key:Device,value:报警值)

        public List<Tuple<Device, bool>> ListDev
        {
            get { return _listDev; }
            set { _listDev = value; }
        }

        public PacketResetAlarm(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketResetAlarm()
        {
            _xmlDoc = NewXmlDoc();
            // Creates the "resetalarm" request document.
            Cmd = "resetalarm";
        }

        /// <summary>
        /// 解包
        /// </summary>
        public void Decode()
        {
            // The list is rebuilt on each Decode.
            _listDev.Clear();

            //获取命令<cmd>
            XmlNode rootNode = GetRootNode();
            if (rootNode == null)
            {
                return;
            }

            //获取<list>
            XmlNode listNode = FirstChlNode(rootNode, "list");
            // Only the first <list> is read. Every <resetalarm> child adds one device.
            if (listNode != null)
            {
                //获取所有子节点<resetalarm>
                for (XmlNode resetNode = FirstChlNode(listNode, "resetalarm");
                    resetNode != null;
                    resetNode = NextNode(resetNode, "resetalarm"))
                {
                    Device dev = new Device();

                    //获取设备IP
                    dev.SvrIP = InnerTextStr(resetNode, "ip");

                    //获取设备类型
                    dev.DevType = (DevType.type)InnerTextInt64(resetNode, "devtype");

                    //获取设备ID
                    dev.DevID = (ushort)InnerTextInt64(resetNode, "devid");

                    // The comparison is exact and case-sensitive, so only the text "true" yields
                    // true.
                    bool alarm = resetNode.InnerXml == "true" ? true : false;

                    _listDev.Add(new Tuple<Device, bool>(dev, alarm));
                }
            }
        }
    }

    /// <summary>
    /// 复位设备报警的响应数据
    /// </summary>
    public class PacketResetAlarmResp : PacketBase
    {
        /// <summary>
        /// Devices and flags to report. Each tuple becomes a &lt;resetalarm&gt; element.
        /// </summary>
        private List<Tuple<Device, bool>> _listDev = new List<Tuple<Device, bool>>();              //列表(key:Device,value:报警值)

        public List<Tuple<Device, bool>> ListDev
        {
            get { return _listDev; }
            set { _listDev = value; }
        }

        public PacketResetAlarmResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketResetAlarmResp()
        {
            _xmlDoc = NewXmlDoc();
            // Creates the "resetalarm_resp" reply document.
            Cmd = "resetalarm_resp";
        }

        /// <summary>
        /// 发送数据打包
        /// </summary>
        /// <returns></returns>
        public override string Encode()
        {
            //创建根节点<root>          
            XmlNode rootNode = GetRootNode();

            if (rootNode != null)
            {
                //创建节点<list>
                XmlNode listNode = GetChlNode(_xmlDoc, rootNode, "list", true, true);
                if (listNode != null)
                {
                    // The count equals the number of tuples and is set before any children are
                    // added.
                    SetAttribute(_xmlDoc, listNode, "count", _listDev.Count.ToString(), false);

                    foreach (Tuple<Device, bool> data in _listDev)
                    {
                        XmlNode resetNode = GetChlNode(_xmlDoc, listNode, "resetalarm", false, true);
                        // devtype uses a byte cast here. The element text is "true" or "false"
                        // from Item2.
                        if (resetNode != null)
                        {
                            //创建节点属性 IP
                            SetAttribute(_xmlDoc, resetNode, "ip", data.Item1.SvrIP, false);

                            //创建节点属性 DevType
                            SetAttribute(_xmlDoc, resetNode, "devtype", ((byte)(data.Item1.DevType)).ToString(), false);

                            //创建节点属性 DevID
                            SetAttribute(_xmlDoc, resetNode, "devid", (data.Item1.DevID).ToString(), false);

                            //创建节点文本
                            resetNode.InnerXml = data.Item2 ? "true" : "false";
                        }
                    }
                }
            }

            // Hands the filled document to the base Encode for the returned string.
            return base.Encode();
        }
    }

    /// <summary>
    /// 复位清除标志状态带响应
    /// </summary>
    public class PacketClearFlag : PacketBase
    {
        /// <summary>
        /// Channels paired with the flag parsed from each &lt;clearflag&gt; element's text.
        /// </summary>
        private List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();              //列表(key:Channel,value:标志值)

        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        public PacketClearFlag(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketClearFlag()
        {
            _xmlDoc = NewXmlDoc();
            // Creates the "clearflag" request document.
            Cmd = "clearflag";
        }

        /// <summary>
        /// 解包
        /// </summary>
        public void Decode()
        {
            // Cleared first so that the result reflects only the current document.
            _listChl.Clear();

            //获取命令<cmd>
            XmlNode rootNode = GetRootNode();
            if (rootNode == null)
            {
                return;
            }

            //获取<list>
            XmlNode listNode = FirstChlNode(rootNode, "list");
            // Only the first <list>, and each of its <clearflag> children, is read.
            if (listNode != null)
            {
                //获取所有子节点<clearflag>
                for (XmlNode clearFlagNode = FirstChlNode(listNode, "clearflag");
                    clearFlagNode != null;
                    clearFlagNode = NextNode(clearFlagNode, "clearflag"))
                {
                    Channel channel = new Channel();

                    //获取设备IP
                    channel.SvrIP = InnerTextStr(clearFlagNode, "ip");

                    //获取设备类型
                    channel.DevType = (DevType.type)InnerTextInt64(clearFlagNode, "devtype");

                    //获取设备ID
                    channel.DevID = (ushort)InnerTextInt64(clearFlagNode, "devid");

                    //获取物理单元号
                    channel.SetDisplayUnitChl((byte)InnerTextInt64(clearFlagNode, "subdevid"),
                                            (int)InnerTextInt64(clearFlagNode, "chlid"));

                    // True only for the exact text "true". Any other content, including an empty
                    // element, gives false.
                    bool clearFlag = clearFlagNode.InnerXml == "true";

                    _listChl.Add(new Tuple<Channel, bool>(channel, clearFlag));
                }
            }
        }
    }

    /// <summary>
    /// 清除标志状态的响应数据
    /// </summary>
    public class PacketClearFlagResp : PacketBase
    {
        /// <summary>
        /// Results to write back. Each tuple produces one &lt;clearflag&gt; element.
        /// </summary>
        private List<Tuple<Channel, bool>> _listChl = new List<Tuple<Channel, bool>>();              //列表(key:Channel,value:标志值)

        public List<Tuple<Channel, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        public PacketClearFlagResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketClearFlagResp()
        {
            _xmlDoc = NewXmlDoc();
            // Creates the "clearflag_resp" reply document.
            Cmd = "clearflag_resp";
        }

        /// <summary>
        /// 发送数据打包
        /// </summary>
        /// <returns></returns>
        public override string Encode()
        {
            //创建根节点<root>          
            XmlNode rootNode = GetRootNode();

            if (rootNode != null)
            {
                //创建节点<list>
                XmlNode listNode = GetChlNode(_xmlDoc, rootNode, "list", true, true);
                if (listNode != null)
                {
                    // The count attribute equals the tuple count, for example "0" when no channels
                    // are listed.
                    SetAttribute(_xmlDoc, listNode, "count", _listChl.Count.ToString(), false);

                    foreach (Tuple<Channel, bool> data in _listChl)
                    {
                        XmlNode flagNode = GetChlNode(_xmlDoc, listNode, "clearflag", false, true);
                        // Each element carries full channel addressing. Its text is "ok" when
                        // Item2 is true and "false" otherwise.
                        if (flagNode != null)
                        {
                            //创建节点属性 IP
                            SetAttribute(_xmlDoc, flagNode, "ip", data.Item1.SvrIP, false);

                            //创建节点属性 DevType
                            SetAttribute(_xmlDoc, flagNode, "devtype", ((int)(data.Item1.DevType)).ToString(), false);

                            //创建节点属性 DevID
                            SetAttribute(_xmlDoc, flagNode, "devid", (data.Item1.DevID).ToString(), false);

                            //创建节点属性 UnitID
                            SetAttribute(_xmlDoc, flagNode, "subdevid", (data.Item1.UnitIDDisplay).ToString(), false);

                            //创建节点属性 ChlID
                            SetAttribute(_xmlDoc, flagNode, "chlid", (data.Item1.ChlIDDisplay).ToString(), false);

                            //创建节点文本
                            flagNode.InnerXml = data.Item2 ? "ok" : "false";
                        }
                    }
                }
            }

            // Serialization is left to the base class after all nodes are added.
            return base.Encode();
        }
    }

    /// <summary>
    /// 站点复位
    /// </summary>
    public class PacketReset : PacketBase
    {
        /// <summary>
        /// Null until Decode finds a &lt;reset&gt; element, so callers must check it before reading
        /// Item1.
        /// </summary>
        private Tuple<Channel, string> _channel;

        public Tuple<Channel, string> Chl
        {
            get { return _channel; }
            set { _channel = value; }
        }

        public PacketReset(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketReset()
        {
            _xmlDoc = NewXmlDoc();
            // Creates the "reset" document for building this command locally.
            Cmd = "reset";
        }

        /// <summary>
        /// 解包
        /// </summary>
        public void Decode()
        {
            //获取命令<cmd>
            XmlNode rootNode = GetRootNode();
            // A missing root leaves Chl as it was, which is null on a new packet.
            if (rootNode == null)
            {
                return;
            }

            //获取节点<reset>
            XmlNode startNode = FirstChlNode(rootNode, "reset");
            // Only the first <reset> element under the root is used.
            if (startNode != null)
            {
                Channel item1 = new Channel();

                //获取IP
                item1.SvrIP = InnerTextStr(startNode, "ip");

                //获取设备类型
                item1.DevType = (DevType.type)InnerTextInt64(startNode, "devtype");

                //获取设备ID
                item1.DevID = (ushort)InnerTextInt64(startNode, "devid");

                //获取物理单元号
                item1.SetDisplayUnitChl((byte)InnerTextInt64(startNode, "subdevid"),
                                        (int)InnerTextInt64(startNode, "chlid"));

                // Item2 is the element's raw InnerXml, kept as a string without interpretation, so
                // any child markup inside <reset> would appear in it verbatim.
                _channel = new Tuple<Channel, string>(item1, startNode.InnerXml);
            }
        }
    }
}
