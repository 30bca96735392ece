/*
 * Carries the connect handshake. The request exposes its username, password and type children as
 * strings, and the response writes a result child of ok or fail before saving.
 */
using System.Xml;

namespace BTS.PipeAPI
{
    public class PacketConnect : PacketBase
    {
        public string UserName
        {
            get; set;
        }

        public string Pwd
        {
            get; set;
        }

        public string T
        {
            get; set;
        }

        /// <summary>
        /// Shares the given packet's document instead of building a new one, so Decode reads what
        /// that packet already parsed.
        /// </summary>
        public PacketConnect(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketConnect()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "connect";
        }

        /// <summary>
        /// A missing root leaves all three properties at their earlier values, and a missing child
        /// gives an empty string.
        /// </summary>
        public void Decode()
        {
            XmlNode node = GetRootNode();
            if (node == null)
                return;
            UserName = InnerChlText(node, "username");
            Pwd = InnerChlText(node, "password");
            T = InnerChlText(node, "type");
        }
    }

    public class PacketConnectResp : PacketBase
    {
        public bool Result
        {
            get;
            set;
        }

        public PacketConnectResp(PacketBase cmd)
        {
            _xmlDoc = cmd.XmlDoc;
        }

        public PacketConnectResp()
        {
            _xmlDoc = NewXmlDoc();
            Cmd = "connect_resp";
        }

        public override string Encode()
        {
            XmlNode node = GetRootNode();
            if (node != null)
            {
                SetInnerText(node, "result", Result ? "ok" : "fail");
            }
            return base.Encode();
        }
    }
}
