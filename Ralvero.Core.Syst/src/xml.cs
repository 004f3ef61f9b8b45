/*
 * Wraps an XmlDocument whose root is <Config> unless other XML is loaded, and offers static
 * helpers to create, attach, find and read nodes and attributes on any XmlDocument. A node or
 * attribute must be created by the same document it is appended to, so instance methods pair with
 * XML_NODE_Create and static ones with the xmlDoc they receive. Lookups by tag search the whole
 * tree in document order, while XML_NODE_GetChildNode looks only at direct children. Encrypted
 * values pass through Cryptography's Encrypt and Decrypt.
 */
using System;
using System.Xml;


namespace Ralvero.Core.Syst
{


    public class xml
    {

        private XmlDocument _xmlDoc;
    
        /// <summary>
        /// Reference types for the typed XML_ATTR_Get, which compares them by FullName.
        /// </summary>
        public static System.Type CT_Int = System.Type.GetType("System.Int32");
        public static System.Type CT_Bool = System.Type.GetType("System.Boolean");
        public static System.Type CT_Float = System.Type.GetType("System.Single");

        public xml(string xmlFileName)
        {
            _xmlDoc = new XmlDocument();
            // A missing file yields an empty <Config> root, which a later Save creates. A file that
            // exists but cannot be read or parsed throws, so no Save writes the empty root over it.
            try
            {
                _xmlDoc.Load(xmlFileName);
            }
            catch
            {
                if (System.IO.File.Exists(xmlFileName))
                    throw;
                _xmlDoc.LoadXml("<Config></Config>");
            }
        }

        public xml()
        {
            _xmlDoc = new XmlDocument();
            _xmlDoc.LoadXml("<Config></Config>");
        }

        /// <summary>
        /// _xmlDoc is replaced before parsing, so malformed text throws and leaves an empty
        /// document with no root, on which AddNodeToDocument fails.
        /// </summary>
        public void LoadFromString(string xmlString)
        {
            _xmlDoc = new XmlDocument();
            _xmlDoc.LoadXml(xmlString);
        }


        public bool Save(string xmlFileName)
        {
            _xmlDoc.Save(xmlFileName);
            return true;
        }

        public override string ToString()
        {
            return _xmlDoc.InnerXml;
        }

        /// <summary>
        /// The node must come from this document, for example from XML_NODE_Create; a node from
        /// another XmlDocument makes AppendChild throw.
        /// </summary>
        public bool AddNodeToDocument(XmlNode node)
        {
            _xmlDoc.DocumentElement.AppendChild(node);
            return true;
        }
        
        /// <summary>
        /// Returns false for a null node; a null xmlDoc or a document without a root throws.
        /// </summary>
        public static bool AddNodeToDocument( XmlDocument xmlDoc, XmlNode node)
        {
            if (node == null)
                return false;

            xmlDoc.DocumentElement.AppendChild(node);
            return true;
        }

        public static bool AddAtributeToDocument(XmlDocument xmlDoc, XmlAttribute attribute)
        {
            if (attribute == null)
                return false;

            // Adds the attribute to the root element, where an attribute with the same name is
            // replaced.
            xmlDoc.DocumentElement.Attributes.Append(attribute);
            return true;
        }

        public XmlNode XML_NODE_Create( string elementName )
        {
            // The node has no namespace and is not in the tree until it is appended.
            return _xmlDoc.CreateNode("element", elementName, "");
        }

        public static XmlNode XML_NODE_Create( XmlDocument xmlDoc,  string elementName)
        {
            return xmlDoc.CreateNode("element", elementName, "");
        }

        public static string XML_NODE_GetNodeName( XmlNode node )
        {
            return node.Name;
        }

        public static string XML_NODE_GetNodeInnerText(XmlNode node)
        {
            return node.InnerText;
        }

        public static bool XML_NODE_AppendChildNode(XmlNode node, XmlNode childNode)
        {
            node.AppendChild(childNode);
            return true;
        }

        public static bool XML_NODE_AppendAttribute(XmlNode node, XmlAttribute attribute)
        {
            if (attribute == null)
                return false;

            node.Attributes.Append(attribute);
            return true;
        }

        public static XmlAttribute XML_ATTR_Create( XmlDocument xmlDoc, string attrName, object value )
        {
            // A null value yields null, which the Append helpers treat as nothing to add and
            // answer with false.
            if (value == null)
                return null;

            XmlAttribute att = xmlDoc.CreateAttribute(attrName);
            att.Value = value.ToString();

            return att;
        }

        public static XmlAttribute XML_ATTR_CreateCrypted(XmlDocument xmlDoc, string attrName, object value)
        {
            Syst.Cryptography crypt = new Ralvero.Core.Syst.Cryptography();

            if (value == null)
                return null;

            XmlAttribute att = xmlDoc.CreateAttribute(attrName);
            // The stored text is the Encrypt result of value.ToString(), which XML_ATTR_GetCrypted
            // reads back.
            att.Value = crypt.Encrypt(value.ToString());

            return att;
        }


        public XmlNode XML_NODE_FindFromRoot(string element)
        {
            // Returns the first element with this tag anywhere in the document, in document order,
            // or null.
            XmlNodeList nodeList = _xmlDoc.GetElementsByTagName(element);
            if (nodeList != null)
            {
                if (nodeList.Count > 0)
                {
                    return nodeList.Item(0);
                }
            }

            return null;
        }

        public static XmlNode XML_NODE_FindFromRoot( XmlDocument xmlDoc, string element)
        {
            if (xmlDoc == null)
                return null;

            XmlNodeList nodeList = xmlDoc.GetElementsByTagName(element);
            if (nodeList != null)
            {
                if (nodeList.Count > 0)
                {
                    return nodeList.Item(0);
                }
            }

            return null;
        }

        public XmlNodeList XML_NODE_FindFromRootEx(string element)
        {
            return _xmlDoc.GetElementsByTagName(element);
        }

        public static XmlNodeList XML_NODE_GetChilds(XmlNode node)
        {
            try
            {
                if (node == null)
                    return null;

                return node.ChildNodes;            
            }
            catch
            {
                return null;
            }
        }

        public static XmlNodeList XML_NODE_GetChilds(XmlDocument xmlDoc)
        {
            try
            {
                // Returns the document's own children, such as the XML declaration and the root,
                // not the root's children.
                return xmlDoc.ChildNodes;
            }
            catch
            {
                return null;
            }
        }

        public static XmlNode XML_NODE_GetChildNode(XmlNode node, string elementName)
        {
            if (node == null)
                return null;

            XmlNode ndRetour = null;
            if (node.ChildNodes == null)
                return null;

            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                // Matches Name exactly, prefix included, among direct children only; the first
                // match wins.
                if (node.ChildNodes[i].Name.CompareTo(elementName) == 0)
                {
                    ndRetour = node.ChildNodes[i];
                    return ndRetour;
                }
             }

            return null;
        }

        /// <summary>
        /// Returns null both for a null node and for a missing attribute, so callers can't tell the
        /// two apart.
        /// </summary>
        public static string XML_ATTR_Get( XmlNode node, string attrName )
        {
            if (node != null)
            {
                for (int i = 0; i < node.Attributes.Count; i++)
                {
                    if (node.Attributes[i].Name.CompareTo(attrName) == 0)
                    {
                        return node.Attributes[i].Value;
                    }
                }
            }

            return null;
        }

        public static string XML_ATTR_GetCrypted(XmlNode node, string attrName)
        {

            if (node != null)
            {
                for (int i = 0; i < node.Attributes.Count; i++)
                {
                    if (node.Attributes[i].Name.CompareTo(attrName) == 0)
                    {
                        Ralvero.Core.Syst.Cryptography cr = new Ralvero.Core.Syst.Cryptography();
                        // When Decrypt returns null, the stored text is returned as it is.
                        string s = cr.Decrypt(node.Attributes[i].Value);
                        if (s == null)
                            return node.Attributes[i].Value;

                        return s;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Unlike the untyped overload, node must not be null. A missing attribute gives null, a
        /// failed parse gives 0 or false, and a type other than int, bool or float gives the raw
        /// string.
        /// </summary>
        public static object XML_ATTR_Get(XmlNode node, string attrName, System.Type type)
        {
            
            for (int i = 0; i < node.Attributes.Count; i++)
            {
                if (node.Attributes[i].Name.CompareTo(attrName) == 0)
                {
                    string nodeValue = node.Attributes[i].Value;
                    if (type.FullName == xml.CT_Int.FullName)
                    {
                        int result = 0;
                        // TryParse leaves 0 on failure, so abc and 0 read the same.
                        int.TryParse(nodeValue, out result);
                        return result;
                    }
                    else if (type.FullName == xml.CT_Bool.FullName)
                    {
                        bool result = false;
                        bool.TryParse(nodeValue, out result);
                        return result;
                    }
                    else if (type.FullName == xml.CT_Float.FullName)
                    {
                        // float.TryParse uses the current culture, and the result is cast to int,
                        // so 2.7 comes back as boxed int 2.
                        float result = 0;
                        float.TryParse(nodeValue, out result);
                        return (int)result;
                    }
                    return nodeValue;
                }
            }

            return null;
        }
    }
}
