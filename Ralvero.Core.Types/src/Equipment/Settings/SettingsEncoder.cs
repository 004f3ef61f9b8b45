/*
 * Holds an encoder's connection settings (model, HTTP port, login, SNMP community) and its list of
 * inputs, and converts them to and from an XML element with one attribute per setting and one
 * child element per input. The XmlNode constructor and ToXmlNode use the same attribute names, and
 * the password goes through the crypted read and write helpers on both sides. GetStreams passes
 * the login to each input along with its 1-based position, so the order of the list, and so of the
 * XML children, decides the input numbers.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Streams;

namespace Ralvero.Core.Types.Equipment.Settings
{
    
    
    public class SettingsEncoder
    {
        public EqtModel eqtModel;

        public int httpPort=80;

        public string user = "admin";

        public string pwd = "";

        public string snmpCommunity = "public";

        /// <summary>
        /// Order matters: ToXmlNode writes inputs in this order, and GetStreams numbers them by
        /// their position in it.
        /// </summary>
        public List<SettingsEncoderInput> encoderInputs = new List<SettingsEncoderInput>();
                

        public const string CFG_NODE_ENCODER = "SettingsEncoder";

        private const string CFG_ATTR_MODEL = "Model";
        private const string CFG_ATTR_HTTPPORT = "HttpPort";
        private const string CFG_ATTR_USER = "User";
        private const string CFG_ATTR_PWD = "Pwd";
        private const string CFG_ATTR_SNMPCOMMUNITY = "SnmpCommunity";



        public SettingsEncoder()
        {

        }
		
        public SettingsEncoder(XmlNode node)
        {
            // Each setting is read in its own try, so a failure leaves only that field at its
            // default.
            try
            {
                eqtModel = new EqtModel(xml.XML_ATTR_Get(node, CFG_ATTR_MODEL));
            }
            catch
            {

            }

            try
            {
                // TryParse sets httpPort to 0 on failure, so the reset below is what keeps the
                // default; for example, "abc" ends as 80, not 0.
                if(!int.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_HTTPPORT), out httpPort))
                {
                    httpPort = 80;
                }
            }
            catch
            {
            }

            try
            {
                user = xml.XML_ATTR_Get(node, CFG_ATTR_USER);
            }
            catch
            {
            }

            try
            {
                pwd = xml.XML_ATTR_GetCrypted(node, CFG_ATTR_PWD);
            }
            catch
            {
            }

            try
            {
                snmpCommunity = xml.XML_ATTR_Get(node, CFG_ATTR_SNMPCOMMUNITY);
                // Null, empty or whitespace-only values such as "  " fall back to "public".
                if (snmpCommunity == null || snmpCommunity.Trim() == "")
                {
                    snmpCommunity = "public";
                }
            }
            catch
            {
            }

            // Every child element becomes an input whatever its name. A single try wraps the loop,
            // so an input that throws stops the remaining children from being read, while the
            // earlier inputs stay in the list.
            try
            {
                XmlNodeList childs = xml.XML_NODE_GetChilds(node);
                if (childs != null)
                {
                    foreach (XmlNode tmpNode in childs)
                    {
                        SettingsEncoderInput input = new SettingsEncoderInput(tmpNode);
                        encoderInputs.Add(input);
                    }
                }
            }
            catch
            {
            }
        }

        
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_ENCODER);

            // Each attribute is appended in its own try, so one failing value does not drop the
            // other attributes or the child inputs.
            try
            {
                xml.XML_NODE_AppendAttribute(node,xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MODEL, eqtModel));
            }
            catch
            {}

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HTTPPORT, httpPort));
            }
            catch
            {}

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, user));
            }
            catch
            {}

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_PWD, pwd));
            }
            catch
            {}
            
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SNMPCOMMUNITY, snmpCommunity));
            }
            catch
            { }
            
            foreach (SettingsEncoderInput encoderInput in encoderInputs)
            {
                try
                {
                    xml.XML_NODE_AppendChildNode(node, encoderInput.ToXmlNode(xmlDoc));
                }
                catch
                {}
            }
            return node;
        }

        public override string ToString()
        {
            string txtCams = "";

            // The first id is prefixed with " C=" and later ones with commas. Inputs with ids 3
            // and 7 give the model text followed by " C=3,7"; with no inputs, only the model text
            // is returned.
            for (int i = 0; i < encoderInputs.Count; ++i)
            {
                if (i == 0)
                { txtCams += " C="; }
                else
                { txtCams += ","; }

                txtCams += encoderInputs[i].cameraId.ToString();
            }

            return (eqtModel != null ? eqtModel.ToString() : "") + txtCams;
        }


        public List<Stream> GetStreams(EqtAddress eqtAddress)
        {
            if(encoderInputs == null)
            { return null; }

            List<Stream> res = new List<Stream>();

            try
            {
                // Input numbers start at 1 and advance for every input, even one that returns no
                // streams, so the third input is passed 3.
                int input = 1;
                foreach (SettingsEncoderInput sei in encoderInputs)
                {
                    List<Stream> streams = sei.GetStreams(eqtAddress, input, user, pwd);
                    if (streams != null)
                    {
                        foreach (Stream str in streams)
                        {
                            res.Add(str);
                        }
                    }

                    input++;
                }
            }
            catch
            {
            }

            return res;
        }


        /// <summary>
        /// True when there are no inputs or no input has a cameraId above zero; ids 0,0 give true
        /// and ids 0,5 give false.
        /// </summary>
        public bool UnassignedCamId
        {
            get
            {
                bool res = false;

                if (encoderInputs.Count > 0)
                {
                    bool assigned = false;
                    foreach (SettingsEncoderInput sei in encoderInputs)
                    {
                        if (sei.cameraId > 0)
                        { assigned = true; }
                    }
                    res = !assigned;
                }
                else
                {
                    res = true;
                }


                return res;
            }
        }
    }//SettingsEncoder
}
