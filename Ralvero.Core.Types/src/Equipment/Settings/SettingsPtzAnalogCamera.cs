/*
 * Holds only a PTZ analog camera's model and converts it to and from an XML element with a single
 * Model attribute.
 */
using Ralvero.Core.Syst;
using System.Xml;

namespace Ralvero.Core.Types.Equipment.Settings
{
    
    
    public class SettingsPtzAnalogCamera
    {
        public EqtModel eqtModel;


        public const string CFG_NODE_PTZANALOGCAMERA = "SettingsPtzAnalogCamera";

        private const string CFG_ATTR_MODEL = "Model";


        public SettingsPtzAnalogCamera()
        {
        }
		
        public SettingsPtzAnalogCamera(XmlNode node)
        {
            try
            {
                // Any exception here leaves eqtModel null, and ToString allows for that.
                eqtModel = new EqtModel(xml.XML_ATTR_Get(node, CFG_ATTR_MODEL));
            }
            catch
            {
            }
        }

        
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_PTZANALOGCAMERA);

            try
            {
                // Uses the same attribute name the XmlNode constructor reads, so a written node
                // reads back with its model.
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MODEL, eqtModel));
            }
            catch
            {}
            return node;
        }
        public override string ToString()
        {
            // Empty when eqtModel was never set, as in the default constructor or after a failed
            // read.
            return eqtModel?.ToString() ?? "";
        }

    }//SettingsPtzAnalogCamera
}
