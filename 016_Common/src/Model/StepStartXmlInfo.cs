/*
 * Keeps the XML text captured when a test is started and turns it back into objects later. GetStep
 * parses StepXmlInfo into a Step and links the step back to this object. GetAdvancedPrt copies
 * named child elements of AdvancedPrtXmlInfo into protection objects supplied by the caller.
 * SetStep9Xml fills StepXmlInfo from a Step9 instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class StepStartXmlInfo
    {
        public StepStartXmlInfo() { }

        /// <summary>启动时保存的工步: 工步文件名、工步 xml、高级保护 xml</summary>
        public StepStartXmlInfo(string stepName, string stepXml, string advancedPrtXml)
        {
            StepName = stepName;
            StepXmlInfo = stepXml;
            AdvancedPrtXmlInfo = advancedPrtXml;
        }

        /// <summary>由 StepXmlInfo 还原工步, 失败返回 null</summary>
        public Step GetStep()
        {
            if (string.IsNullOrWhiteSpace(StepXmlInfo)) return null;
            try
            {
                var doc = new System.Xml.XmlDocument();
                doc.LoadXml(StepXmlInfo);
                Step step = XmlStep.FromXml<Step>(doc.DocumentElement);
                // A non-empty StepName replaces whatever file name the XML carried; an empty one
                // keeps the parsed name.
                if (!string.IsNullOrEmpty(StepName)) step.StepFileName = StepName;
                // Back-reference from the restored step to this start record.
                step.XmlInfo = this;
                return step;
            }
            catch (Exception ex)
            {
                // A parse or load failure is reported only through the static XmlStep.ErrCode, so
                // a caller that gets null reads the reason there.
                XmlStep.ErrCode = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// 由 AdvancedPrtXmlInfo 读出高级保护: &lt;AdvancedPrt&gt; 下 &lt;Atl&gt; 为整体保护, &lt;StepAtl&gt; 为工步保护,
        /// &lt;Telletia&gt;、&lt;StepTelletia&gt; 同理; 传 null 的不读。
        /// </summary>
        public void GetAdvancedPrt(StepAtlPrt atl, StepAtlPrt stepAtl, StepTelletiaPrt telletia, StepTelletiaPrt stepTelletia)
        {
            // Unlike GetStep there is no catch here, so malformed XML makes LoadXml throw to the
            // caller.
            if (string.IsNullOrWhiteSpace(AdvancedPrtXmlInfo)) return;
            var doc = new System.Xml.XmlDocument();
            doc.LoadXml(AdvancedPrtXmlInfo);
            var parts = new Dictionary<string, object> { { "Atl", atl }, { "StepAtl", stepAtl }, { "Telletia", telletia }, { "StepTelletia", stepTelletia } };
            foreach (var part in parts)
            {
                var e = doc.DocumentElement[part.Key];
                // DocumentElement[name] gives the first child element with that name, or null.
                // Missing elements and null targets are skipped, and a skipped target keeps its
                // current values.
                if (e != null && part.Value != null) XmlStep.ReadInto(e.OuterXml, part.Value);
            }
        }
        /// <summary>9 系列启动时保存的工步: StepXmlInfo 为 step9 的 xml(根 Step9), version 为启动它的客户端版本</summary>
        public void SetStep9Xml(Step9 step9, string version)
        {
            Version = version;
            // A null step9 stores an empty string, which GetStep then treats as nothing to restore
            // and answers null.
            StepXmlInfo = step9 == null ? string.Empty : XmlStep.ToXmlStr(step9, "Step9");
        }
        public string StepName;
        public List<System.Tuple<uint, uint, int, uint>> ListChlTestID = new List<System.Tuple<uint, uint, int, uint>>();
        public string SvrVersion;
        public ushort FirewareVer;
        public ushort HardwareVer;
        public string AdapterMapXmlInfo = string.Empty; // a start without an adapter carries no map
        public string AdapterXmlInfo = string.Empty;
        public string StepXmlInfo;
        public string AdvancedPrtXmlInfo;
        public string Version;
    }
}
