/*
 * Provides the node and attribute helpers that the packet classes use to read and write their XML.
 * Lookups match only element children with exactly the given name. Reads use an attribute if there
 * is one and otherwise the text of a child element with that name. Numeric reads turn a missing or
 * unparsable value into 0, so absent fields decode to zero instead of raising an error. Writes
 * create attributes and child elements when they do not exist yet.
 */
using System;
using System.Xml;

namespace BTS.PipeAPI
{
    /// <summary>
    /// XML 报文的节点读写辅助(PacketBase 的基类)：查找/创建子节点，读写属性。
    /// 通道等参数都写在节点属性里(ip、devtype、devid...)，读取时先取属性，没有属性再取同名子节点。
    /// </summary>
    public class XmlBts
    {
        /// <summary>新建空文档，子类给出根节点</summary>
        protected virtual XmlDocument NewXmlDoc()
        {
            // Returns an empty document with no root element.
            return new XmlDocument();
        }

        /// <summary>第一个名为 strName 的子节点，没有则 null</summary>
        protected XmlNode FirstChlNode(XmlNode node, string strName)
        {
            if (node == null)
                return null;
            // Only direct children are searched; text, comment and whitespace nodes are skipped,
            // and names compare case-sensitively, so "List" does not match "list".
            foreach (XmlNode chl in node.ChildNodes)
            {
                if (chl.NodeType == XmlNodeType.Element && chl.Name == strName)
                    return chl;
            }
            return null;
        }

        /// <summary>node 之后下一个同级的、名为 strName 的节点，没有则 null</summary>
        protected XmlNode NextNode(XmlNode node, string strName)
        {
            if (node == null)
                return null;
            // Searches forward from node only, so repeated calls starting from the first match
            // visit each same-named sibling once, in document order.
            for (XmlNode next = node.NextSibling; next != null; next = next.NextSibling)
            {
                if (next.NodeType == XmlNodeType.Element && next.Name == strName)
                    return next;
            }
            return null;
        }

        /// <summary>
        /// 取子节点：bFind 为真时先找已有的同名子节点；找不到(或不找)且 bCreate 为真时新建并追加到末尾
        /// </summary>
        protected XmlNode GetChlNode(XmlDocument doc, XmlNode node, string strName, bool bFind, bool bCreate)
        {
            // A null doc or node gives null even when bCreate is true.
            if (doc == null || node == null)
                return null;
            if (bFind)
            {
                XmlNode chl = FirstChlNode(node, strName);
                if (chl != null)
                    return chl;
            }
            // With bFind false and bCreate true, a new element is always appended; this is how
            // repeated elements such as df and step are written.
            if (!bCreate)
                return null;
            XmlNode newNode = doc.CreateElement(strName);
            node.AppendChild(newNode);
            return newNode;
        }

        /// <summary>子节点的文本，没有则空串</summary>
        protected virtual string InnerChlText(XmlNode node, string strChlName)
        {
            XmlNode chl = FirstChlNode(node, strChlName);
            // InnerText joins the text of every descendant of the child, not just its direct text.
            return chl != null ? chl.InnerText : "";
        }

        /// <summary>属性值(没有属性时取同名子节点的文本)，都没有则空串</summary>
        protected string InnerTextStr(XmlNode node, string strName)
        {
            if (node == null)
                return "";
            // Attributes is null for nodes that are not elements, such as text nodes, hence the
            // check before indexing.
            XmlAttribute attr = node.Attributes != null ? node.Attributes[strName] : null;
            if (attr != null)
                return attr.Value;
            return InnerChlText(node, strName);
        }

        /// <summary>属性值按整数读取；没有或不是整数时为 0</summary>
        protected Int64 InnerTextInt64(XmlNode node, string strName)
        {
            Int64 value;
            // The text is trimmed before parsing, so " 12 " reads as 12, while "1.5", "abc" or a
            // value outside the Int64 range reads as 0. Callers then cast the result; in an
            // unchecked context, for example, (byte) of 300 gives 44.
            return Int64.TryParse(InnerTextStr(node, strName).Trim(), out value) ? value : 0;
        }

        /// <summary>
        /// 设置(没有则添加)节点属性；bIgnoreEmpty 为真时空值不写
        /// </summary>
        protected void SetAttribute(XmlDocument doc, XmlNode node, string strName, string strValue, bool bIgnoreEmpty = false)
        {
            if (doc == null || node == null || node.Attributes == null)
                return;
            // Only when bIgnoreEmpty is true are null or empty values skipped; otherwise a null
            // value is written as an empty string below.
            if (bIgnoreEmpty && string.IsNullOrEmpty(strValue))
                return;
            // An existing attribute is reused, so its value is replaced and the name never appears
            // twice.
            XmlAttribute attr = node.Attributes[strName];
            if (attr == null)
            {
                attr = doc.CreateAttribute(strName);
                node.Attributes.Append(attr);
            }
            attr.Value = strValue ?? "";
        }
    }
}
