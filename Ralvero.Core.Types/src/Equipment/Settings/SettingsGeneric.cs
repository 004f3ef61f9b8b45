/*
 * Holds a generic device's model, SNMP community and list of SNMP MIB entries, and converts them
 * to and from an XML element. The model starts as the generic one, and MIB entries are written as
 * SnmpMib children and read back from every child element.
 */
using Ralvero.Core.Syst;
using System.ComponentModel;
using System.Xml;

namespace Ralvero.Core.Types.Equipment.Settings
{
    public class SettingsGeneric
    {
        public const string CFG_NODE_GENERIC = "SettingsGeneric";
        public const string CFG_NODE_SNMPMIB = "SnmpMib";

        private const string CFG_ATTR_MODEL = "Model";
        private const string CFG_ATTR_SNMPCOMMUNITY = "SnmpCommunity";


        /// <summary>
        /// Replaced only when the Model attribute is read as non-null, so a missing attribute keeps
        /// the generic model.
        /// </summary>
        public EqtModel eqtModel = EqtModel.GENERIC();

        public string snmpCommunity = "public";

        public BindingList<SettingsGenericMibEntry> mibEntries = new BindingList<SettingsGenericMibEntry>();
                
        public SettingsGeneric()
        {

        }
		
        public SettingsGeneric(XmlNode node)
        {
            // An exception from the model read skips the community and MIB reads, which leaves
            // both at their defaults.
            try
            {
                string s = xml.XML_ATTR_Get(node, CFG_ATTR_MODEL);
                if (s != null)
                {
                    eqtModel = new EqtModel(s);
                }

                try
                {
                    snmpCommunity = xml.XML_ATTR_Get(node, CFG_ATTR_SNMPCOMMUNITY);
                    // Only null falls back to "public". An empty string is kept, unlike in
                    // SettingsEncoder.
                    if (snmpCommunity==null)
                    {
                        snmpCommunity = "public";
                    }
                }
                catch { }

                XmlNodeList childs = xml.XML_NODE_GetChilds(node);
                if (childs != null)
                {
                    foreach (XmlNode tmpNode in childs)
                    {
                        // Each entry has its own try, so a child that fails to parse is skipped
                        // and later children are still read.
                        try
                        {
                            mibEntries.Add(new SettingsGenericMibEntry(tmpNode));
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_GENERIC);

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MODEL, eqtModel));
            }
            catch
            {}

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SNMPCOMMUNITY, snmpCommunity));
            }
            catch
            { }
            
            if (mibEntries != null)
            {
                foreach (SettingsGenericMibEntry entry in mibEntries)
                {
                    try
                    {
                        // Written under the SnmpMib name, while the constructor accepts children
                        // of any name.
                        xml.XML_NODE_AppendChildNode(node, entry.ToXmlNode(xmlDoc, CFG_NODE_SNMPMIB));
                    }
                    catch 
                    { }
                }
            }
            return node;
        }

        public override string ToString()
        {
            return eqtModel.ToString();
        }

    }//SettingsGeneric
}
