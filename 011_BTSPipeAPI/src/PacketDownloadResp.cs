/*
 * Builds the download_resp XML reply from records held in memory. Chl supplies the channel, the
 * echoed start position and the aux selection, and each DfData in ListDf becomes one df element
 * with its aux, dbc, smbus and group children. Encode writes all of this into the document created
 * by the constructor and then returns base.Encode. The static helpers SetChlAttributes,
 * EncodeBusData and AddChild are also called by PacketDownloadStepLayerResp, so both replies share
 * the same attribute layout. The count attribute is taken from ListDf.Count and not from
 * Chl.Item3, so it always equals the number of df elements written by one call.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 下载数据(download)的应答: 通道与请求的起点、条数、辅助通道号, 及读出的数据记录
    /// <bts version="1.0">
    ///     <cmd>download_resp</cmd>
    ///     <download devtype="12" devid="1" subdevid="1" chlid="1" testid="1020" startpos="1" count="2" auxid="0">
    ///         <df seqid="1" stepid="1" cycleid="1" steptype="cc" testtime="1" atime="2024-01-01 00:00:00" volt="3.2" curr="1" cap="0" eng="0" temp="25">
    ///             <aux name="T1" value="25" />
    ///             <dbc message="..." signal="..." remark="..." value="..." unit="..." />
    ///             <smbus chip="..." register="..." bit="..." remark="..." value="..." unit="..." />
    ///             <group name="..." value="..." />
    ///         </df>
    ///     </download>
    /// </bts>
    /// </summary>
    public class PacketDownloadResp : PacketBase
    {
        /// <summary>通道, 起始序号, 条数, 辅助通道号(0 为全部)</summary>
        public Tuple<Channel, uint, uint, int> Chl { get; set; } = new Tuple<Channel, uint, uint, int>(new Channel(), 0, 0, 0);

        /// <summary>
        /// Fill this before calling Encode; records are written as df elements in list order.
        /// </summary>
        public List<DfData> ListDf { get; } = new List<DfData>();

        /// <summary>
        /// Each reply starts from a new document and is marked with the download_resp command.
        /// </summary>
        public PacketDownloadResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "download_resp";
        }

        /// <summary>一条数据记录(数值已换算到显示单位: V, A, Ah, Wh, s, ℃)</summary>
        public class DfData
        {
            public uint SeqID;
            /// <summary>
            /// Kept as text and written verbatim, so a value such as a sub-step id joined with "-"
            /// passes through unchanged.
            /// </summary>
            public string StepID;
            public uint CycleID;
            /// <summary>
            /// Converted to its protocol text by GetStepType when encoding.
            /// </summary>
            public StepType.type StepType;
            public double TestTime;
            /// <summary>
            /// Written verbatim as atime; a null value becomes an empty attribute.
            /// </summary>
            public string ATime;
            public double Volt;
            public double Curr;
            public double Cap;
            public double Eng;
            public double Temp;
            /// <summary>
            /// Entries become aux children named by Name with Value as given; no unit conversion
            /// happens here.
            /// </summary>
            public List<AuxData> ListAuxData { get; } = new List<AuxData>();
            public List<DBCData> ListDbcData { get; } = new List<DBCData>();
            public List<SmbusData> ListSmbusData { get; } = new List<SmbusData>();
            public List<GroupData> ListGroupData { get; } = new List<GroupData>();

            /// <summary>辅助数据: 名称(如 T1)与显示值</summary>
            public class AuxData
            {
                public string Name;
                public string Value;

                public AuxData(string strName, string strValue)
                {
                    Name = strName;
                    Value = strValue;
                }
            }
        }

        /// <summary>DBC 信号的值</summary>
        public class DBCData
        {
            public string MessageName;
            public string SignalName;
            public string SignalRemark;
            public string Value;
            public string Unit;
        }

        /// <summary>SMBUS 位的值</summary>
        public class SmbusData
        {
            public string ChipName;
            public string RegisterName;
            public string BitName;
            public string BitRemark;
            public string Value;
            public string Unit;
        }

        /// <summary>组(自定义变量)的值</summary>
        public class GroupData
        {
            public string Name;
            public string Value;
        }

        public override string Encode()
        {
            XmlNode nodeRoot = GetRootNode();
            // Without a root node, nothing is added and base.Encode is returned as is.
            if (nodeRoot == null)
                return base.Encode();
            // Both find and create are true, so if a download node already exists it is reused:
            // its attributes are overwritten in place and new df elements are appended after any
            // already there.
            XmlNode nodeDownload = GetChlNode(_xmlDoc, nodeRoot, "download", true, true);
            if (nodeDownload == null)
                return base.Encode();
            SetChlAttributes(nodeDownload, Chl.Item1);
            // Item2 is echoed back as the requested start position; Item3, the requested count, is
            // not written.
            SetAttribute(_xmlDoc, nodeDownload, "startpos", Chl.Item2.ToString());
            // For example, a request for 100 records that yields only 2 produces count="2".
            SetAttribute(_xmlDoc, nodeDownload, "count", ListDf.Count.ToString());
            SetAttribute(_xmlDoc, nodeDownload, "auxid", Chl.Item4.ToString());
            foreach (DfData df in ListDf)
            {
                // Find is false so that a new df element is created for every record, even though
                // all of them share the same name.
                XmlNode nodeDf = GetChlNode(_xmlDoc, nodeDownload, "df", false, true);
                SetAttribute(_xmlDoc, nodeDf, "seqid", df.SeqID.ToString());
                SetAttribute(_xmlDoc, nodeDf, "stepid", df.StepID);
                SetAttribute(_xmlDoc, nodeDf, "cycleid", df.CycleID.ToString());
                SetAttribute(_xmlDoc, nodeDf, "steptype", GetStepType(df.StepType));
                // double.ToString formats with the current thread culture, so the decimal
                // separator in these attributes follows that culture.
                SetAttribute(_xmlDoc, nodeDf, "testtime", df.TestTime.ToString());
                SetAttribute(_xmlDoc, nodeDf, "atime", df.ATime);
                SetAttribute(_xmlDoc, nodeDf, "volt", df.Volt.ToString());
                SetAttribute(_xmlDoc, nodeDf, "curr", df.Curr.ToString());
                SetAttribute(_xmlDoc, nodeDf, "cap", df.Cap.ToString());
                SetAttribute(_xmlDoc, nodeDf, "eng", df.Eng.ToString());
                SetAttribute(_xmlDoc, nodeDf, "temp", df.Temp.ToString());
                foreach (DfData.AuxData aux in df.ListAuxData)
                {
                    // Aux children are written before the dbc, smbus and group children of the
                    // same record.
                    AddChild(nodeDf, "aux", "name", aux.Name, "value", aux.Value);
                }
                EncodeBusData(nodeDf, df.ListDbcData, df.ListSmbusData, df.ListGroupData);
            }
            return base.Encode();
        }

        /// <summary>通道的属性: devtype devid subdevid chlid testid(与 download 请求相同)</summary>
        internal static void SetChlAttributes(XmlNode node, Channel chl)
        {
            // Attributes are set directly on the element, so existing attributes with these names
            // are replaced rather than duplicated.
            XmlElement e = (XmlElement)node;
            e.SetAttribute("devtype", ((int)chl.DevType).ToString());
            e.SetAttribute("devid", chl.DevID.ToString());
            // The display unit and channel numbers are written, matching the subdevid and chlid
            // values that requests pass to SetDisplayUnitChl when decoded.
            e.SetAttribute("subdevid", chl.UnitIDDisplay.ToString());
            e.SetAttribute("chlid", chl.ChlIDDisplay.ToString());
            e.SetAttribute("testid", chl.TestID.ToString());
        }

        /// <summary>DBC、SMBUS、组数据写成 dbc/smbus/group 子节点</summary>
        internal static void EncodeBusData(XmlNode node, IEnumerable<DBCData> listDbc, IEnumerable<SmbusData> listSmbus, IEnumerable<GroupData> listGroup)
        {
            // Children are always written in groups: every dbc first, then every smbus, then every
            // group, each group in list order.
            foreach (DBCData dbc in listDbc)
            {
                AddChild(node, "dbc", "message", dbc.MessageName, "signal", dbc.SignalName, "remark", dbc.SignalRemark, "value", dbc.Value, "unit", dbc.Unit);
            }
            foreach (SmbusData smbus in listSmbus)
            {
                AddChild(node, "smbus", "chip", smbus.ChipName, "register", smbus.RegisterName, "bit", smbus.BitName, "remark", smbus.BitRemark, "value", smbus.Value, "unit", smbus.Unit);
            }
            foreach (GroupData group in listGroup)
            {
                AddChild(node, "group", "name", group.Name, "value", group.Value);
            }
        }

        /// <summary>追加子节点 strName, 属性按 名, 值, 名, 值... 给出(空值写空串)</summary>
        internal static XmlElement AddChild(XmlNode node, string strName, params string[] nameValues)
        {
            // The element is created from the node's own document, so callers do not need to pass
            // an XmlDocument.
            XmlElement e = node.OwnerDocument.CreateElement(strName);
            node.AppendChild(e);
            // Arguments are read as name/value pairs; a trailing name without a value is skipped,
            // e.g. ("a", "1", "b") sets only a="1".
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                // A null value is written as an empty string, e.g. an unset Unit gives unit="".
                e.SetAttribute(nameValues[i], nameValues[i + 1] ?? "");
            }
            return e;
        }
    }
}
