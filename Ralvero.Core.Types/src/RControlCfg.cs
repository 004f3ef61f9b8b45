/*
 * Holds two base TCP port numbers, a normal one defaulting to 18000 and a rescue one defaulting to
 * 18100. It loads them from the ServerPort and RescuePort attributes of a Settings node, in either
 * an XML string or a file, and writes them back under a CitiRemote root. GetPorts turns either
 * base into a Ports set of four consecutive numbers, and isSimilarTo judges two configurations by
 * comparing their serialised XML.
 */
using System.Xml;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types
{
    public class RControlCfg
    {
        /// <summary>
        /// defServerFtpPort equals defServerPort + 1, the same offset that Ports.ftpPort applies to
        /// a base port.
        /// </summary>
        public const int  defServerPort      = 18000;
        public const int  defServerRescuePort= 18100;
        public const int  defServerFtpPort   = 18001;
        
        private const string CFG_NODE_ROOT_NAME= "CitiRemote";
        private const string CFG_NODE_SETTINGS = "Settings";
        private const string CFG_ATTR_SERVERPORT = "ServerPort";
        private const string CFG_ATTR_SERVERRESCUEPORT = "RescuePort";

        /// <summary>
        /// Derives four ports from one base. With base 18000, tcp is 18000, ftp 18001, udp 18002
        /// and tcp2 18003; the rescue default 18100 gives 18100 to 18103.
        /// </summary>
        public class Ports
        {
            private int _basePort;
            public int tcpPort
            {
                get { return _basePort; }
            }

            public int ftpPort
            {
                get { return _basePort+1; }
            }

            
            public int udpPort
            {
                get { return _basePort+2; }
            }
            public int tcp2Port
            {
                get { return _basePort+3; }
            }

            public Ports(int basePort)
            {
                _basePort = basePort;
            }
        }

        /// <summary>
        /// These fields start at the defaults, so a configuration whose attributes are missing or
        /// unparsable keeps these values.
        /// </summary>
        private int _serverPort = defServerPort;
        private int _serverRescuePort = defServerRescuePort;

        public int baseServerPort
        {
            get { return _serverPort; }
            set { _serverPort = value;}
        }
        public int baseServerRescuePort
        {
            get { return _serverRescuePort; }
            set { _serverRescuePort = value;}
        }

        public RControlCfg()
        {}

        /// <summary>
        /// Each call builds a new Ports from the current base. The int is copied, so a later change
        /// to baseServerPort does not alter a Ports object already returned.
        /// </summary>
        public Ports GetPorts(bool rescue)
        {
            if (rescue)
            {
                return new Ports(_serverRescuePort);
            }
            else
            {
                return new Ports(_serverPort);
            }
        }

        /// <summary>
        /// Serialises both configurations and compares the strings, and ToXmlDoc writes only the
        /// two ports, so the result is true when both ports match. A null test throws
        /// NullReferenceException.
        /// </summary>
        public bool isSimilarTo(RControlCfg test)
        {
            string strTest = test.ToXmlString();
            string str = this.ToXmlString();

            if (strTest == str) { return true; }

            return false;
        }
        /// <summary>
        /// Unlike LoadFromFile, this constructor does not guard parsing, so null or malformed text
        /// throws to the caller. A missing Settings node returns with both defaults. Each port is
        /// parsed separately, so a bad ServerPort still lets RescuePort load.
        /// </summary>
        public RControlCfg(string xmlString)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlString);

            XmlNode xmlNode = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_SETTINGS);

            if (xmlNode == null) { return; }
            try
            {
                _serverPort = int.Parse(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_SERVERPORT));
            }
            catch
            {}
            try
            {
                _serverRescuePort = int.Parse(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_SERVERRESCUEPORT));
            }
            catch
            {}
        }

        /// <summary>
        /// Returns false when the file cannot be loaded or has no Settings node. Otherwise it
        /// returns true, even if a port attribute failed to parse; a port that fails keeps its
        /// current value, which on a reused instance may no longer be the default.
        /// </summary>
        public bool LoadFromFile(string fileName)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(fileName);

                XmlNode xmlNode = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_SETTINGS);

                if (xmlNode == null) { return false; }
                try
                {
                    _serverPort = int.Parse(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_SERVERPORT));
                }
                catch
                { }
                try
                {
                    _serverRescuePort = int.Parse(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_SERVERRESCUEPORT));
                }
                catch
                { }
                return true;
            }
            catch 
            {
            }
            return false;
        }

        /// <summary>
        /// The literal root name matches CFG_NODE_ROOT_NAME, and the Settings node is created from
        /// doc so that it can be added to that same document.
        /// </summary>
        public XmlDocument ToXmlDoc()
        {
            // création d'un nouveau document.
            XmlDocument doc = new XmlDocument();
            // on ajoutera les informations à cet endroit.
            doc.LoadXml("<CitiRemote></CitiRemote>");

            // création du noeud
            XmlNode settingsNode = xml.XML_NODE_Create(
                doc, CFG_NODE_SETTINGS);

            xml.XML_NODE_AppendAttribute(settingsNode,
                                         xml.XML_ATTR_Create(doc, CFG_ATTR_SERVERPORT, _serverPort)
                                        );

            xml.XML_NODE_AppendAttribute(settingsNode,
                                         xml.XML_ATTR_Create(doc, CFG_ATTR_SERVERRESCUEPORT, _serverRescuePort)
                                        );
            // on ajoute le noeud au document XML
            xml.AddNodeToDocument(doc, settingsNode);

            return doc;
        }


        /// <summary>
        /// Returns false instead of throwing when building or saving fails, for example when the
        /// path cannot be written.
        /// </summary>
        public bool ToFile(string fileName)
        {
            try
            {
                XmlDocument   doc = ToXmlDoc();
                doc.Save(fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null if building the document throws.
        /// </summary>
        public string ToXmlString()
        {
            try
            {
                XmlDocument   doc = ToXmlDoc();
                return doc.InnerXml;
            }
            catch
            {
                return null;
            }
        }
    }
}
