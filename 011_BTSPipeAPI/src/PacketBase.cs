/*
 * Wraps one XML message rooted at a bts element and converts it to and from text. Each packet owns
 * an XmlDocument: the constructor starts a blank bts document, Decode(string) replaces it with
 * parsed input, and Encode saves it back to a string. The Cmd property reads and writes the cmd
 * child of the root, and the protected helpers let subclasses read or fill children of that root.
 * GetWorkType and GetStepType turn state and step enum values into the short words the messages
 * carry.
 */
using System.Xml;
using Common;

namespace BTS.PipeAPI
{
    public class PacketBase : XmlBts
    {
        /// <summary>
        /// This is the document every helper reads and writes. Subclasses built from another packet
        /// point this field at that packet's document, so both objects see the same nodes.
        /// </summary>
        protected XmlDocument _xmlDoc;

        public XmlDocument XmlDoc => _xmlDoc;

        /// <summary>
        /// The getter returns the cmd text lower-cased, so "Connect" reads as "connect", and a
        /// missing root or cmd gives an empty string. The setter stores the value exactly as given
        /// and does nothing when the root is absent.
        /// </summary>
        public string Cmd
        {
            get
            {
                XmlNode node = GetRootNode();
                if (node == null)
                {
                    return string.Empty;
                }
                XmlNode node1 = FirstChlNode(node, "cmd");
                return node1 != null ? node1.InnerXml.ToLower() : string.Empty;
            }
            set
            {
                XmlNode node = GetRootNode();
                if (node != null)
                {
                    XmlNode node1 = GetChlNode(_xmlDoc, node, "cmd", true, true);
                    if (node1 != null)
                    {
                        // Assigning InnerXml rather than InnerText means the value is parsed as
                        // markup, so it must be well-formed XML.
                        node1.InnerXml = value;
                    }
                }
            }
        }

        public PacketBase()
        {
            _xmlDoc = NewXmlDoc();
        }

        /// <summary>
        /// Each new packet starts as an empty bts root at version 1.0 with a UTF-8 declaration. The
        /// parameterless subclass constructors call this and then set Cmd.
        /// </summary>
        protected override XmlDocument NewXmlDoc()
        {
            return new XmlDocument
            {
                InnerXml = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?><bts version=\"1.0\"></bts>\n\n"
            };
        }

        /// <summary>
        /// Trimming removes surrounding whitespace, including the two trailing newlines that Encode
        /// appends, before parsing. The parsed document replaces the old one only after LoadXml
        /// succeeds, so malformed input throws XmlException and leaves the packet unchanged.
        /// </summary>
        public void Decode(string str)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(str.Trim());
            _xmlDoc = doc;
        }

        public virtual string Encode()
        {
            // Saves the document to memory and reads it back as text, then appends two newline
            // characters, so every encoded packet ends with them.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            _xmlDoc.Save(ms);
            System.IO.StreamReader reader = new System.IO.StreamReader(ms, System.Text.Encoding.Default);
            // Save leaves the stream position at its end, so without this rewind ReadToEnd would
            // return an empty string.
            reader.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
            return reader.ReadToEnd() + "\n\n";
        }

        /// <summary>
        /// Every subclass Decode and Encode skips its work when this lookup returns null.
        /// </summary>
        protected XmlNode GetRootNode()
        {
            return FirstChlNode(_xmlDoc, "bts");
        }

        /// <summary>
        /// Returns the named child's inner markup, or an empty string when that child is missing.
        /// Entities stay escaped, so a child holding the text a&amp;b returns a&amp;amp;b.
        /// </summary>
        protected override string InnerChlText(XmlNode node, string strChlName)
        {
            XmlNode node1 = FirstChlNode(node, strChlName);
            return node1 != null ? node1.InnerXml : "";
        }

        /// <summary>
        /// Gets the named child from GetChlNode with the same flags the Cmd setter uses, then
        /// overwrites its inner markup.
        /// </summary>
        protected void SetInnerText(XmlNode node, string strChlName, string strValue)
        {
            XmlNode node1 = GetChlNode(_xmlDoc, node, strChlName, true, true);
            if (node1 != null)
            {
                node1.InnerXml = strValue;
            }
        }

        /// <summary>
        /// Each if is checked in turn and a match overwrites work, so the result is the word from
        /// the last matching check, and an unlisted state keeps "--". Several states share one
        /// word: Protect, WorkingProtect and ProtectRemoved all give "protect", and Pause and
        /// ReservePause both give "pause".
        /// </summary>
        protected string GetWorkType(WorkType.type t)
        {
            string work = "--";
            if (t == WorkType.type.WorkTypeWorking)
            {
                work = "working";
            }
            if (t == WorkType.type.WorkTypeStop)
            {
                work = "stop";
            }
            if (t == WorkType.type.WorkTypeFinish)
            {
                work = "finish";
            }
            if (t == WorkType.type.WorkTypeProtect || t == WorkType.type.WorkTypeWorkingProtect)
            {
                work = "protect";
            }
            if (t == WorkType.type.WorkTypePause || t == WorkType.type.WorkTypeReservePause)
            {
                work = "pause";
            }
            if (t == WorkType.type.WorkTypeProtectRemoved)
            {
                work = "protect";
            }
            if (t == WorkType.type.WorkTypeControl)
            {
                work = "synCtrl";
            }
            if (t == WorkType.type.WorkTypeOccXwj)
            {
                work = "occXwj";
            }
            if (t == WorkType.type.WorkTypeLight)
            {
                work = "ligth";
            }
            if (t == WorkType.type.WorkTypeVacuum)
            {
                work = "vacuum";
            }
            if (t == WorkType.type.WorkTypeRelease)
            {
                work = "release";
            }
            if (t == WorkType.type.WorkTypeLeakageRate)
            {
                work = "leakageRate";
            }
            if (t == WorkType.type.WorkTypeJam)
            {
                work = "jam";
            }
            if (t == WorkType.type.WorkTypeWaitTimeOut)
            {
                work = "waitTimeOut";
            }
            if (t == WorkType.type.WorkTypeWaitStart)
            {
                work = "waitStart";
            }
            return work;
        }

        protected string GetStepType(StepType.type t)
        {
            // Any step type not listed in the switch falls through and returns "--".
            string text = "--";
            // The step editor's types (StepType.DefaultStepType, 恒流 of a new step, StepEnd of the list's end) share
            // the codes of their StepType* names.
            switch (t)
            {
                // C# rejects duplicate constant case labels, so each name grouped here is a
                // distinct enum value that shares one code. For example, CCChg and
                // StepTypeConstCurrent both yield "cc".
                case StepType.type.StepTypeConstCurrent:
                case StepType.type.CCChg:
                case StepType.type.恒流:
                    text = "cc";
                    break;
                case StepType.type.StepTypeDish:
                case StepType.type.CCDChg:
                    text = "dc";
                    break;
                case StepType.type.StepTypeConstVoltage:
                case StepType.type.CVChg:
                    text = "cv";
                    break;
                case StepType.type.StepTypeRest:
                case StepType.type.Rest:
                    text = "rest";
                    break;
                case StepType.type.StepTypeCycle:
                case StepType.type.Cycle:
                    text = "cycle";
                    break;
                case StepType.type.StepTypeEnd:
                case StepType.type.End:
                case StepType.type.StepEnd:
                    text = "end";
                    break;
                case StepType.type.StepTypeCCCV:
                case StepType.type.CCCVChg:
                    text = "cccv";
                    break;
                case StepType.type.StepTypeDischargePower:
                case StepType.type.CPDChg:
                    text = "dp";
                    break;
                case StepType.type.StepTypeChargePower:
                case StepType.type.CPChg:
                    text = "cp";
                    break;
                case StepType.type.StepTypeDischargeResistance:
                case StepType.type.CRDChg:
                    text = "dr";
                    break;
                case StepType.type.StepTypeChargeResistance:
                case StepType.type.CRChg:
                    text = "cr";
                    break;
                case StepType.type.StepTypePause:
                case StepType.type.Pause:
                    text = "pause";
                    break;
                case StepType.type.StepTypeSim:
                case StepType.type.Simulation:
                    text = "sim";
                    break;
                // This code, like control, dpdv, crcv, drdv and cyclic_voltammetry below, has only
                // one enum name mapped to it.
                case StepType.type.StepTypePCCCV:
                    text = "pcccv";
                    break;
                case StepType.type.StepTypeDischargeCV:
                case StepType.type.CVDChg:
                    text = "dv";
                    break;
                case StepType.type.StepTypeCCCD:
                case StepType.type.CCCVDChg:
                    text = "cccd";
                    break;
                case StepType.type.StepTypeControl:
                    text = "control";
                    break;
                // Charge and discharge pulse steps both map to "pulse", so this word does not
                // carry the pulse direction.
                case StepType.type.StepTypePulse:
                case StepType.type.PulseChg:
                case StepType.type.PulseDChg:
                    text = "pulse";
                    break;
                case StepType.type.StepTypeSlope:
                case StepType.type.Slope:
                    text = "slope";
                    break;
                case StepType.type.StepTypeChargeConstPowerConstVoltage:
                case StepType.type.CPCVChg:
                    text = "cpcv";
                    break;
                case StepType.type.StepTypeDischargeConstPowerDynVoltage:
                    text = "dpdv";
                    break;
                case StepType.type.StepTypeChargeConstResistanceConstVoltage:
                    text = "crcv";
                    break;
                case StepType.type.StepTypeDischargeConstResistanceDynVoltage:
                    text = "drdv";
                    break;
                case StepType.type.StepTypeCyclic_Voltammetry:
                    text = "cyclic_voltammetry";
                    break;
            }
            return text;
        }
    }
}
