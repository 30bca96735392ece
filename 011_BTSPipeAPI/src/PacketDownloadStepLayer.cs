/*
 * Holds the downloadsteplayer request: the channel to read, whether DC internal resistance is
 * computed, and the two condition parameters V1 and V2. The constructor that takes a PacketBase
 * wraps that packet's already received document so Decode can read it. The parameterless
 * constructor starts a new document for a request built locally. Decode fills Chl, Dcir, V1 and V2
 * from the download element.
 */
using System;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 按工步下载数据命令(下发)：通道、是否计算 DCIR 及两个取值条件
    /// </summary>
    public class PacketDownloadStepLayer : PacketBase
    {
        private Channel _channel = new Channel();

        public Channel Chl
        {
            get { return _channel; }
            set { _channel = value; }
        }

        /// <summary>是否计算直流内阻</summary>
        public bool Dcir { get; set; }

        /// <summary>DCIR 第一个取值条件</summary>
        public SysSet.DcrCndParam V1 { get; set; } = new SysSet.DcrCndParam();

        /// <summary>DCIR 第二个取值条件</summary>
        public SysSet.DcrCndParam V2 { get; set; } = new SysSet.DcrCndParam();

        public PacketDownloadStepLayer(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketDownloadStepLayer()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "downloadsteplayer";
        }

        /// <summary>
        /// 解包
        /// <bts version="1.0">
        ///     <cmd>downloadsteplayer</cmd>
        ///     <download devtype="12" devid="1" subdevid="1" chlid="1" testid="1020" dcir="1">
        ///         <v1 t="2" cycleid="1" stepid="2" n="0" previousstep="1" />
        ///         <v2 t="3" cycleid="1" stepid="3" n="0" />
        ///     </download>
        /// </bts>
        /// IP 固定为本机，与 download 命令相同
        /// </summary>
        public void Decode()
        {
            XmlNode rootNode = GetRootNode();
            // Without a root node, Chl and the other properties keep their current values.
            if (rootNode == null)
                return;
            // A new Channel replaces _channel even when there is no download element; in that case
            // Chl becomes a default channel while Dcir, V1 and V2 keep their earlier values.
            Channel chl = new Channel();
            XmlNode node = FirstChlNode(rootNode, "download");
            if (node != null)
            {
                chl.SvrIP = "127.0.0.1";
                chl.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                chl.DevID = (ushort)InnerTextInt64(node, "devid");
                // subdevid and chlid are taken as display numbers and passed to SetDisplayUnitChl,
                // which sets the channel from them.
                chl.SetDisplayUnitChl((byte)InnerTextInt64(node, "subdevid"), (int)InnerTextInt64(node, "chlid"));
                chl.TestID = (uint)InnerTextInt64(node, "testid");
                // Any nonzero value enables it, e.g. dcir="2"; a missing or non-numeric value
                // reads as 0 and disables it.
                Dcir = InnerTextInt64(node, "dcir") != 0;
                // A missing v1 or v2 element gives a default DcrCndParam through DecodeCnd.
                V1 = DecodeCnd(FirstChlNode(node, "v1"));
                V2 = DecodeCnd(FirstChlNode(node, "v2"));
            }
            _channel = chl;
        }

        private SysSet.DcrCndParam DecodeCnd(XmlNode node)
        {
            SysSet.DcrCndParam cnd = new SysSet.DcrCndParam();
            if (node == null)
                return cnd;
            // Missing attributes read as 0, so each field falls back to zero or false; whatever
            // integer t holds is cast to the enum as is.
            cnd.T = (SysSet.DcrCndParam.type)InnerTextInt64(node, "t");
            cnd.CycleID = (int)InnerTextInt64(node, "cycleid");
            cnd.StepID = (int)InnerTextInt64(node, "stepid");
            cnd.N = (uint)InnerTextInt64(node, "n");
            cnd.PreviousStep = InnerTextInt64(node, "previousstep") != 0;
            return cnd;
        }
    }
}
