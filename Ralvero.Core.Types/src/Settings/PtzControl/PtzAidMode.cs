/*
 * Stores seven settings: six on/off flags, three for when the camera is not at a preset and three
 * for when it is, plus the id of the last preset processed. The string constructor fills the
 * fields from the attributes of a PtzAidMode XML node, and ToXmlDoc writes the same attribute
 * names back, so ToXmlString output is in the form the constructor reads. Equality, both operators
 * and GetCopy all cover the same seven fields, and ToString renders the set flags as a short
 * summary.
 */
using Ralvero.Core.Syst;
using System;
using System.Xml;

namespace Ralvero.Core.Types.Settings.PtzControl
{
    public class PtzAidMode
    {
        public bool inhibitIfNotInPreset;
        public bool activateIfNotInPreset;
        public bool switchToMask0IfNotInPreset;

        public bool inhibitIfInPreset;
        /// <summary>
        /// This flag starts true, so a new instance has only this flag set, and so does one built
        /// from empty or unreadable XML.
        /// </summary>
        public bool activateIfInPreset = true;
        public bool switchToMaskNIfInPreset;

        /// <summary>
        /// Starts at -1, but the string constructor can overwrite it with 0 when the attribute text
        /// does not parse.
        /// </summary>
        public int lastProcessedPresetId = -1;

        private const string CFG_NODE_PTZAIDMODE = "PtzAidMode";
        private const string CFG_ATTR_INHIBITIFNOTINPRESET = "InhibitIfNotInPreset";
        private const string CFG_ATTR_INHIBITIFINPRESET = "InhibitIfInPreset";
        private const string CFG_ATTR_ACTIVATEIFNOTINPRESET = "ActivateIfNotInPreset";
        private const string CFG_ATTR_ACTIVATEIFINPRESET = "ActivateIfInPreset";
        private const string CFG_ATTR_SWITCHTOMASK0IFNOTINPRESET = "SwitchToMask0IfNotInPreset";
        private const string CFG_ATTR_SWITCHTOMASKNINPRESET = "SwitchToMaskNIfInPreset";
        private const string CFG_ATTR_LASTPROCESSEDPRESETID = "LastProcessedPresetId";

        /// <summary>
        /// Leaves every field at its initializer value: all flags false except activateIfInPreset,
        /// and lastProcessedPresetId at -1.
        /// </summary>
        public PtzAidMode()
        {

        }
        public PtzAidMode(string xmlString)
        {
            // If LoadXml rejects the text, this outer catch leaves the object at its defaults
            // instead of letting the exception escape.
            try
            {
                XmlDocument xmlDoc = new XmlDocument();

                // Null or empty text returns before LoadXml, keeping the defaults.
                if (xmlString == null || xmlString == "")
                {
                    return;
                }

                xmlDoc.LoadXml(xmlString);

                XmlNode subUserPermissionsNode = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_PTZAIDMODE);

                // When no PtzAidMode node is found, the defaults are kept.
                if (subUserPermissionsNode == null)
                {
                    return;
                }

                // Each flag is read in its own try, so an attribute whose read or parse throws
                // keeps only that flag's default. bool.Parse accepts "True" or "false" in any case
                // and throws on null or any other text.
                try
                {
                    this.inhibitIfNotInPreset = bool.Parse(xml.XML_ATTR_Get(subUserPermissionsNode, CFG_ATTR_INHIBITIFNOTINPRESET));
                }
                catch { }
                try
                {
                    this.inhibitIfInPreset = bool.Parse(xml.XML_ATTR_Get(subUserPermissionsNode, CFG_ATTR_INHIBITIFINPRESET));
                }
                catch { }
                try
                {
                    this.activateIfNotInPreset = bool.Parse(xml.XML_ATTR_Get(subUserPermissionsNode, CFG_ATTR_ACTIVATEIFNOTINPRESET));
                }
                catch { }
                try
                {
                    this.activateIfInPreset = bool.Parse(xml.XML_ATTR_Get(subUserPermissionsNode, CFG_ATTR_ACTIVATEIFINPRESET));
                }
                catch { }
                try
                {
                    this.switchToMask0IfNotInPreset = bool.Parse(xml.XML_ATTR_Get(subUserPermissionsNode, CFG_ATTR_SWITCHTOMASK0IFNOTINPRESET));
                }
                catch { }
                try
                {
                    this.switchToMaskNIfInPreset = bool.Parse(xml.XML_ATTR_Get(subUserPermissionsNode, CFG_ATTR_SWITCHTOMASKNINPRESET));
                }
                catch { }
                // int.TryParse writes 0 to the field whenever the text does not parse, null
                // included. A document without a valid LastProcessedPresetId therefore yields 0,
                // not -1.
                int.TryParse(xml.XML_ATTR_Get(subUserPermissionsNode, CFG_ATTR_LASTPROCESSEDPRESETID), out this.lastProcessedPresetId);
            }
            catch { }
        }

        public XmlDocument ToXmlDoc()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The PtzAidMode element becomes the document root, which is the node name the string
            // constructor searches for.
            XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_PTZAIDMODE);
            xmlDoc.AppendChild(node);
            // Each attribute is appended in its own try, so a failure drops only that attribute
            // from the output.
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INHIBITIFNOTINPRESET, this.inhibitIfNotInPreset));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INHIBITIFINPRESET, this.inhibitIfInPreset));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ACTIVATEIFNOTINPRESET, this.activateIfNotInPreset));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ACTIVATEIFINPRESET, this.activateIfInPreset));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SWITCHTOMASK0IFNOTINPRESET, this.switchToMask0IfNotInPreset));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SWITCHTOMASKNINPRESET, this.switchToMaskNIfInPreset));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LASTPROCESSEDPRESETID, this.lastProcessedPresetId));
            }
            catch { }

            return xmlDoc;
        }
        public string ToXmlString()
        {
            // The InnerXml of the document is the serialized PtzAidMode element with its
            // attributes, the text form the string constructor accepts.
            return ToXmlDoc().InnerXml;
        }

        #region ToString
        /// <summary>
        /// Example: with the defaults plus inhibitIfNotInPreset and switchToMask0IfNotInPreset set,
        /// the result is "NoPreset=Inhib.+Switch Preset=Activ. LastProcessedPresetId=-1". When only
        /// in-preset flags are set, the string starts with a space; when every flag is false, it is
        /// empty.
        /// </summary>
        public override string ToString()
        {
            string str = "";
            if (this.inhibitIfNotInPreset || this.activateIfNotInPreset || this.switchToMask0IfNotInPreset)
            {
                // nb counts the parts already written, so '+' is placed only between parts.
                int nb = 0;
                str += "NoPreset=";
                if (inhibitIfNotInPreset)
                {
                    str += "Inhib.";
                    nb++;
                }
                if (activateIfNotInPreset)
                {
                    if (nb > 0)
                        str += '+';
                    str += "Activ.";
                    nb++;
                }
                if (switchToMask0IfNotInPreset)
                {
                    if (nb > 0)
                        str += '+';
                    str += "Switch";
                    nb++;
                }
            }
            if (this.inhibitIfInPreset || this.activateIfInPreset || this.switchToMaskNIfInPreset)
            {
                int nb = 0;
                str += " Preset=";
                if (inhibitIfInPreset)
                {
                    str += "Inhib.";
                    nb++;
                }
                if (activateIfInPreset)
                {
                    if (nb > 0)
                        str += '+';
                    str += "Activ.";
                    nb++;
                }
                if (switchToMaskNIfInPreset)
                {
                    if (nb > 0)
                        str += '+';
                    str += "Switch";
                    nb++;
                }
                // The last processed preset id is printed only inside the in-preset group, so it
                // is absent when none of the three in-preset flags is set.
                str += " LastProcessedPresetId=" + this.lastProcessedPresetId;
            }
            return str;
        }
        #endregion

        #region operators
        /// <summary>
        /// The null checks cast to object so they compare references; written as a == null, they
        /// would call this operator again and recurse. Two nulls are equal and one null is unequal;
        /// otherwise all seven fields must match.
        /// </summary>
        public static bool operator ==(PtzAidMode a, PtzAidMode b)
        {
            if ((object)a != null && (object)b == null)
            {
                return false;
            }
            if ((object)a == null && (object)b != null)
            {
                return false;
            }
            if ((object)a == null && (object)b == null)
            {
                return true;
            }
            return (a.activateIfInPreset == b.activateIfInPreset && a.activateIfNotInPreset == b.activateIfNotInPreset && a.inhibitIfInPreset == b.inhibitIfInPreset &&
                a.inhibitIfNotInPreset == b.inhibitIfNotInPreset && a.switchToMask0IfNotInPreset == b.switchToMask0IfNotInPreset && a.switchToMaskNIfInPreset == b.switchToMaskNIfInPreset &&
                a.lastProcessedPresetId == b.lastProcessedPresetId);
        }

        /// <summary>
        /// Mirrors ==: returns true when exactly one side is null or when any of the seven fields
        /// differ.
        /// </summary>
        public static bool operator !=(PtzAidMode a, PtzAidMode b)
        {
            if ((object)a != null && (object)b == null)
            {
                return true;
            }
            if ((object)a == null && (object)b != null)
            {
                return true;
            }
            if ((object)a == null && (object)b == null)
            {
                return false;
            }
            return (a.activateIfInPreset != b.activateIfInPreset || a.activateIfNotInPreset != b.activateIfNotInPreset || a.inhibitIfInPreset != b.inhibitIfInPreset ||
                a.inhibitIfNotInPreset != b.inhibitIfNotInPreset || a.switchToMask0IfNotInPreset != b.switchToMask0IfNotInPreset || a.switchToMaskNIfInPreset != b.switchToMaskNIfInPreset ||
                a.lastProcessedPresetId != b.lastProcessedPresetId);
        }

        /// <summary>
        /// A null obj throws in GetType and a non-PtzAidMode obj throws in the cast; both land in
        /// the catch and give false. DBNull is rejected first.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == typeof(DBNull))
                    return false;
                return (activateIfInPreset == ((PtzAidMode)obj).activateIfInPreset && activateIfNotInPreset == ((PtzAidMode)obj).activateIfNotInPreset &&
                    inhibitIfInPreset == ((PtzAidMode)obj).inhibitIfInPreset && inhibitIfNotInPreset == ((PtzAidMode)obj).inhibitIfNotInPreset &&
                    switchToMask0IfNotInPreset == ((PtzAidMode)obj).switchToMask0IfNotInPreset && switchToMaskNIfInPreset == ((PtzAidMode)obj).switchToMaskNIfInPreset &&
                    lastProcessedPresetId == ((PtzAidMode)obj).lastProcessedPresetId);
            }
            catch
            {
                return false;
            }
        }
        #endregion
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Builds a new instance with all seven value fields copied, so changes to the copy leave
        /// this one untouched.
        /// </summary>
        public PtzAidMode GetCopy()
        {
            return new PtzAidMode()
            {
                activateIfInPreset = this.activateIfInPreset,
                activateIfNotInPreset = this.activateIfNotInPreset,
                inhibitIfInPreset = this.inhibitIfInPreset,
                inhibitIfNotInPreset = this.inhibitIfNotInPreset,
                switchToMask0IfNotInPreset = this.switchToMask0IfNotInPreset,
                switchToMaskNIfInPreset = this.switchToMaskNIfInPreset,
                lastProcessedPresetId = this.lastProcessedPresetId
            };
        }
    }
}
