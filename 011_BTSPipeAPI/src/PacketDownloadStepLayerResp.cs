/*
 * Builds the downloadsteplayer_resp reply, with one step element per StepData. Each step element
 * carries the sequence range, step time, start and end voltage and current, capacity, energy and
 * DCIR, followed by its dbc, smbus and group children. Channel attributes and bus data children
 * are written by the static helpers of PacketDownloadResp, so their layout matches download_resp.
 * The nested DBCData, SmbusData and GroupData classes add no members and are handed to
 * EncodeBusData as their base types.
 */
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 按工步下载数据(downloadsteplayer)的应答: 通道及每个工步的统计
    /// <bts version="1.0">
    ///     <cmd>downloadsteplayer_resp</cmd>
    ///     <download devtype="12" devid="1" subdevid="1" chlid="1" testid="1020" count="1">
    ///         <step startseqid="1" endseqid="9" stepindex="0" stepid="1" cycleid="1" steptype="cc" steptime="60" endatime="..."
    ///               startvolt="3.2" endvolt="3.6" startcurr="1" endcurr="1" cap="0.1" eng="0.3" dcir="0">
    ///             <dbc ... /> <smbus ... /> <group ... />
    ///         </step>
    ///     </download>
    /// </bts>
    /// </summary>
    public class PacketDownloadStepLayerResp : PacketBase
    {
        /// <summary>
        /// Only devtype, devid, subdevid, chlid and testid are written from this channel.
        /// </summary>
        public Channel Chl { get; set; } = new Channel();

        public List<StepData> ListStepData { get; } = new List<StepData>();

        public PacketDownloadStepLayerResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "downloadsteplayer_resp";
        }

        /// <summary>一个工步的统计(数值已换算到显示单位: V, A, Ah, Wh, mΩ; 时间为秒)</summary>
        public class StepData
        {
            /// <summary>
            /// StartSeqID and EndSeqID give the range of record sequence numbers the step covers
            /// and are written unchanged.
            /// </summary>
            public uint StartSeqID;
            public uint EndSeqID;
            public uint StepIndex;
            /// <summary>工步号; 有子工步时为子工步号以 - 连接</summary>
            public string StepID;
            public uint CycleID;
            public StepType.type StepType;
            public double StepTime;
            /// <summary>
            /// Written verbatim as endatime; null becomes an empty attribute.
            /// </summary>
            public string EndATime;
            public double StartVolt;
            public double EndVolt;
            public double StartCurr;
            public double EndCurr;
            public double Cap;
            public double Eng;
            /// <summary>
            /// Formatted with double.ToString, like the other numeric fields, so the output follows
            /// the thread culture.
            /// </summary>
            public double Dcir;
            public List<DBCData> ListDbcData { get; } = new List<DBCData>();
            public List<SmbusData> ListSmbusData { get; } = new List<SmbusData>();
            public List<GroupData> ListGroupData { get; } = new List<GroupData>();
        }

        /// <summary>
        /// Inherits every field of PacketDownloadResp.DBCData unchanged; the same holds for the two
        /// classes below.
        /// </summary>
        public class DBCData : PacketDownloadResp.DBCData
        {
        }

        public class SmbusData : PacketDownloadResp.SmbusData
        {
        }

        public class GroupData : PacketDownloadResp.GroupData
        {
        }

        public override string Encode()
        {
            XmlNode nodeRoot = GetRootNode();
            // Without a root node, nothing is added and base.Encode is returned as is.
            if (nodeRoot == null)
                return base.Encode();
            // An existing download node is reused, so its count attribute is overwritten and new
            // step elements follow any that are already there.
            XmlNode nodeDownload = GetChlNode(_xmlDoc, nodeRoot, "download", true, true);
            if (nodeDownload == null)
                return base.Encode();
            PacketDownloadResp.SetChlAttributes(nodeDownload, Chl);
            // For example, three StepData entries give count="3".
            SetAttribute(_xmlDoc, nodeDownload, "count", ListStepData.Count.ToString());
            foreach (StepData step in ListStepData)
            {
                // AddChild always creates a new step element; the attributes are set in this
                // order, and a null StepID or EndATime is written as an empty string.
                XmlNode nodeStep = PacketDownloadResp.AddChild(nodeDownload, "step",
                    "startseqid", step.StartSeqID.ToString(), "endseqid", step.EndSeqID.ToString(),
                    "stepindex", step.StepIndex.ToString(), "stepid", step.StepID,
                    "cycleid", step.CycleID.ToString(), "steptype", GetStepType(step.StepType),
                    "steptime", step.StepTime.ToString(), "endatime", step.EndATime,
                    "startvolt", step.StartVolt.ToString(), "endvolt", step.EndVolt.ToString(),
                    "startcurr", step.StartCurr.ToString(), "endcurr", step.EndCurr.ToString(),
                    "cap", step.Cap.ToString(), "eng", step.Eng.ToString(), "dcir", step.Dcir.ToString());
                // The lists of these subclasses can be passed as IEnumerable of the base types
                // because IEnumerable<T> is covariant.
                PacketDownloadResp.EncodeBusData(nodeStep, step.ListDbcData, step.ListSmbusData, step.ListGroupData);
            }
            return base.Encode();
        }
    }
}
