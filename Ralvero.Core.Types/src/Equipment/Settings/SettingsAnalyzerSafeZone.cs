/*
 * Holds a single setting, the database name DbName (default "intrusion00"), and copies it to and
 * from the DbName attribute of a SettingsAnalyzerSafeZone XML element.
 */
using System;
using System.Xml;

using Ralvero.Core.Syst;
using Ralvero.Core.Net;
using Ralvero.Core.Types.Base;

namespace Ralvero.Core.Types.Equipment.Settings
{
    /// <summary>
    /// SettingsAnalyzerSafeZone
    /// </summary>
    public class SettingsAnalyzerSafeZone
    {
        /// <summary>
        /// XML node name
        /// </summary>
        public const string CFG_NODE_ANALYZER_SAFEZONE = "SettingsAnalyzerSafeZone";
        private const string CFG_ATTR_DB_NAME = "DbName";
        
        /// <summary>
        /// Settings
        /// </summary>
        public string DbName = "intrusion00";

        /// <summary>
        /// Constructor
        /// </summary>
        public SettingsAnalyzerSafeZone()
        {
        }

        public SettingsAnalyzerSafeZone(XmlNode node)
        {
            // If reading fails, the exception is swallowed and DbName keeps its default.
            try { DbName = xml.XML_ATTR_Get(node, CFG_ATTR_DB_NAME); } catch { }
        }

        /// <summary>
        /// Convert node to XML
        /// </summary>
        /// <returns></returns>
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            //Node
            XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_ANALYZER_SAFEZONE);
            // A failed attribute write is swallowed, which leaves an element with no DbName
            // attribute.
            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DB_NAME, DbName)); } catch { }

            return node;
        }

        public override string ToString()
        {
            // With the default value this gives "DbName=intrusion00".
            return "DbName=" + DbName.ToString();
        }
    }
}
