/*
 * Holds the settings of one IP camera (model, account, HTTP ports and an encoder input) and
 * converts them to and from an XML node. The XmlNode constructor reads each value in its own try
 * block, so a missing or bad attribute leaves only that field at its initial value. ToXmlNode
 * writes the values back the same way, and the password goes through the crypted attribute helpers
 * in both directions. The stream methods pass the camera's user and password on to the encoder
 * input, which builds the streams.
 */
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;
using Ralvero.Core.Types.Streams;
using System.Collections.Generic;
using System.Xml;

namespace Ralvero.Core.Types.Equipment.Settings
{
    public class SettingsIpCamera
    {
        public const string CFG_NODE_IPCAMERA = "SettingsIpCamera";
        private const string CFG_ATTR_MODEL = "Model";
        private const string CFG_ATTR_USER = "User";
        private const string CFG_ATTR_PWD = "Pwd";
        private const string CFG_ATTR_HTTPPORT = "HttpPort";
        private const string CFG_ATTR_ACAPHTTPPORT = "AcapHttpPort";

        /// <summary>
        /// Stays null when the default constructor is used or the Model attribute can't be read,
        /// which is why ToString guards it.
        /// </summary>
        public EqtModel eqtModel = null;
        public string user = "admin";
        public string pwd = "";
        public int httpPort = 80;
        public static int TelvonexHttpPort = 8080;
        public int AcapHttpPort = 8080;
        public SettingsEncoderInput encoderInput = new SettingsEncoderInput();

        public SettingsIpCamera()
        {
        }

        public SettingsIpCamera(XmlNode node)
        {
            try
            {
                this.eqtModel = new EqtModel(
                xml.XML_ATTR_Get(node, CFG_ATTR_MODEL)
                );
            }
            catch { }

            try
            {
                this.user = xml.XML_ATTR_Get(node, CFG_ATTR_USER);
            }
            catch { }

            try
            {
                this.pwd = xml.XML_ATTR_GetCrypted(node, CFG_ATTR_PWD);
            }
            catch { }

            try
            {
                // TryParse sets the out field to 0 when parsing fails, so the default has to be
                // written back: an attribute of "abc" would otherwise leave httpPort at 0 instead
                // of 80. If the attribute read itself throws, TryParse is never reached and the
                // initial 80 remains.
                if (int.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_HTTPPORT), out this.httpPort) == false)
                {
                    this.httpPort = 80;
                }
            }
            catch { }

            try
            {
                // Same pattern as the HTTP port: a failed parse resets the value to 8080 instead
                // of leaving the 0 written by TryParse.
                if (int.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_ACAPHTTPPORT), out this.AcapHttpPort) == false)
                {
                    this.AcapHttpPort = 8080;
                }
            }
            catch { }

            try
            {
                XmlNode encoderInputNode = xml.XML_NODE_GetChildNode(node, "EncoderInput");
                // Without an EncoderInput child, the encoder input created by the field
                // initializer is kept.
                if (encoderInputNode != null)
                {
                    this.encoderInput = new SettingsEncoderInput(encoderInputNode);
                }
            }
            catch { }
        }

        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_IPCAMERA);

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                CFG_ATTR_MODEL, this.eqtModel));
            }
            catch { }

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                CFG_ATTR_USER, this.user));
            }
            catch { }

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_CreateCrypted(xmlDoc,
                CFG_ATTR_PWD, this.pwd));
            }
            catch { }

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                CFG_ATTR_HTTPPORT, this.httpPort));
            }
            catch { }

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                CFG_ATTR_ACAPHTTPPORT, this.AcapHttpPort));
            }
            catch { }

            // A null encoder input gives a node with no EncoderInput child, and reading that node
            // back yields a fresh default encoder input.
            if (this.encoderInput != null)
            {
                try
                {
                    xml.XML_NODE_AppendChildNode(node,
                    this.encoderInput.ToXmlNode(xmlDoc));
                }
                catch { }
            }

            return node;
        }

        public override string ToString()
        {
            // The model part is empty when no model was loaded, since eqtModel starts as null and a
            // failed read leaves it so.
            string str = this.eqtModel?.ToString() ?? "";
            str += " C=";
            if (this.encoderInput != null)
            {
                str += this.encoderInput.cameraId.ToString();
            }
            return str;
        }

        /// <summary>Returns a list of streams given eqtAddress and account</summary>
        public List<Stream> GetStreams(EqtAddress eqtAddress)
        {
            // Returns null when there is no encoder input; otherwise the camera's account is
            // passed along with the fixed value 1.
            return encoderInput?.GetStreams(eqtAddress, 1, user, pwd);
        }

        /// <summary>Returns a live stream given eqtAddress and account</summary>
        public Stream GetLiveStream(EqtAddress eqtAddress)
        {
            return encoderInput?.GetLiveStream(eqtAddress, 1, user, pwd);
        }

        /// <summary>
        /// True for any camera id of 0 or less; an id of 5 gives false.
        /// </summary>
        public bool UnassignedCamId
        {
            get
            {
                if (encoderInput.cameraId > 0)
                {
                    return false;
                }
                return true;
            }
        }
    }
}
