/*
 * Decodes an inquire request into ListChl, with one entry per inquire element under list, in
 * document order. Each entry pairs a Channel built from ip, devtype, devid, subdevid and chlid
 * with the aux selection and the barcode and dbc flags. The count attribute of list is not read,
 * so the number of entries is the number of inquire elements found.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 查询通道实时数据命令(下发)：list 下每个 inquire 节点一个通道。
    /// Item2 辅助通道选择(0 为整个通道)，Item3 是否查询条码，Item4 是否带 DBC 数据(应答总会带上)
    /// </summary>
    public class PacketInquire : PacketBase
    {
        private List<Tuple<Channel, int, bool, bool>> _listChl = new List<Tuple<Channel, int, bool, bool>>();

        public List<Tuple<Channel, int, bool, bool>> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }

        public PacketInquire(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketInquire()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "inquire";
        }

        /// <summary>
        /// 解包
        /// <bts version="1.0">
        ///     <cmd>inquire</cmd>
        ///     <list count="1">
        ///         <inquire ip="127.0.0.1" devtype="12" devid="1" subdevid="1" chlid="1" auxid="0" barcode="1" dbc="0" />
        ///     </list>
        /// </bts>
        /// </summary>
        public void Decode()
        {
            // Cleared first, so a packet without a root or list element decodes to an empty list
            // instead of keeping old entries.
            _listChl.Clear();
            XmlNode rootNode = GetRootNode();
            if (rootNode == null)
                return;
            XmlNode listNode = FirstChlNode(rootNode, "list");
            if (listNode == null)
                return;
            // Only inquire elements directly under list are visited; siblings with other names are
            // skipped by NextNode.
            for (XmlNode node = FirstChlNode(listNode, "inquire"); node != null; node = NextNode(node, "inquire"))
            {
                Channel chl = new Channel();
                // Unlike downloadsteplayer, the IP is taken from the packet; a missing ip gives an
                // empty string.
                chl.SvrIP = InnerTextStr(node, "ip");
                chl.DevType = (DevType.type)InnerTextInt64(node, "devtype");
                chl.DevID = (ushort)InnerTextInt64(node, "devid");
                chl.SetDisplayUnitChl((byte)InnerTextInt64(node, "subdevid"), (int)InnerTextInt64(node, "chlid"));
                int auxID = (int)InnerTextInt64(node, "auxid");
                // Any nonzero value sets a flag; a missing or non-numeric value reads as 0 and
                // clears it.
                bool bBarcode = InnerTextInt64(node, "barcode") != 0;
                bool bDbc = InnerTextInt64(node, "dbc") != 0;
                _listChl.Add(new Tuple<Channel, int, bool, bool>(chl, auxID, bBarcode, bDbc));
            }
        }
    }
}
