/*
 * Holds the settings of one decoder, reads them from and writes them back to an XML element as
 * attributes only, and gives a short summary through ToString. The XML constructor starts from the
 * field defaults and replaces each value inside its own try block, so a malformed attribute leaves
 * only that field unchanged.
 */
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Streams;
using System.Xml;

namespace Ralvero.Core.Types.Equipment.Settings
{
    public class SettingsDecoder
    {
        public const string CFG_NODE_DECODER="SettingsDecoder";
        private const string CFG_ATTR_MODEL = "Model";
        private const string CFG_ATTR_MONITORID = "MonitorId";
        private const string CFG_ATTR_PORT = "Port";
        private const string CFG_ATTR_USER = "User";
        private const string CFG_ATTR_PWD = "Pwd";
        private const string CFG_ATTR_SNMPCOMMUNITY = "SnmpCommunity";

        /// <summary>
        /// Has no initializer, so it stays null after the parameterless constructor or when
        /// building it from the Model attribute throws. ToString copes through ?. and then gives an
        /// empty model prefix.
        /// </summary>
        public EqtModel eqtModel;
        public string user = "admin";
        public string pwd = "";
        public string snmpCommunity = "public";
        /// <summary>
        /// -1 marks no value. ToString prints the port only when it is above zero.
        /// </summary>
        public int monitorId = -1;
        public int port = -1;

        public SettingsDecoder()
        {
        }

        public SettingsDecoder(XmlNode node)
        {
            try
            {
                user = xml.XML_ATTR_Get(node, CFG_ATTR_USER);
            }
            catch { }
            try
            {
                pwd = xml.XML_ATTR_GetCrypted(node, CFG_ATTR_PWD);
            }
            catch { }
            try
            {
                snmpCommunity = xml.XML_ATTR_Get(node, CFG_ATTR_SNMPCOMMUNITY);
                // Restores the default community when the lookup yields null, so an absent
                // attribute does not leave snmpCommunity null.
                if (snmpCommunity == null) { snmpCommunity = "public"; }
            }
            catch { }
            try
            {
                eqtModel = new EqtModel(xml.XML_ATTR_Get(node, CFG_ATTR_MODEL));
            }
            catch { }
            try
            {
                // int.Parse throws on null or non-numeric text, and the catch then keeps -1.
                monitorId = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_MONITORID));
            }
            catch { }
            try
            {
                port = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_PORT));
            }
            catch { }
        }

        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            XmlNode n = xml.XML_NODE_Create(xmlDoc, CFG_NODE_DECODER);
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, this.user));
            }
            catch { }
            try
            {
                // Writes with the crypted creator to match XML_ATTR_GetCrypted in the constructor,
                // so a saved password reads back.
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_PWD, this.pwd));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SNMPCOMMUNITY, snmpCommunity));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MODEL, this.eqtModel));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MONITORID, this.monitorId));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PORT, this.port));
            }
            catch { }
            return n;
        }

        public override string ToString()
        {
            if (port > 0)
            {
                // For example, port 8080 and monitorId 2 give the model text followed by " MId=2
                // P=8080", while port -1 drops the P part.
                return eqtModel?.ToString() + " MId=" + monitorId + " P=" + port;
            }
            else
            {
                return eqtModel?.ToString() + " MId=" + monitorId;
            }
        }
    }
}
