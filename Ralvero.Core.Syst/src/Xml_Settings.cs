/*
 * Keeps settings as attributes in an in-memory XmlDocument that is loaded from a file and saved
 * back to it. Load must be called first, because every other method uses the document it creates.
 * A read searches every element with the given tag, at any depth, and takes the first attribute
 * with a matching name. A missing attribute is written with its default as a new element under the
 * root, so the next read finds it and the next Save stores it.
 */
using System;
using System.Xml;
using Ralvero.Core.Syst;


namespace Ralvero.Core.Syst
{
    public class Xml_Settings
    {
        private XmlDocument _xmlDoc;

        /// <summary>
        /// A missing or unparsable file leaves an empty &lt;Config&gt; root and returns false, so a
        /// later Save writes that empty root over the file.
        /// </summary>
        public bool Load(string xmlFileName)
        {
            _xmlDoc = new XmlDocument();
            try
            {
                _xmlDoc.Load(xmlFileName);
                return true;
            }
            catch
            {
                _xmlDoc.LoadXml("<Config></Config>");
                return false;
            }
        }


        public bool Save(string xmlFileName)
        {
            // Writes everything the getters added, including defaults that were created on first
            // read.
            _xmlDoc.Save(xmlFileName);
            return true;
        }



        /// <summary>
        /// The default goes into a new element even when elements with this tag already exist. With
        /// &lt;Config&gt;&lt;Db host="x"/&gt;&lt;/Config&gt;, asking for Db/port with default 80
        /// appends &lt;Db port="80"/&gt;, and the next call finds port on that second Db.
        /// </summary>
        protected string GetAttributeValue(string element, string attrName, string defaultValue)
        {
            XmlNodeList nodeList = _xmlDoc.GetElementsByTagName(element);
            if (nodeList != null)
            {
                if (nodeList.Count > 0)
                {
                    for (int i = 0; i < nodeList.Count; ++i)
                    {
                        for (int j = 0; j < nodeList.Item(i).Attributes.Count; ++j)
                        {
                            XmlNode nd = nodeList.Item(i).Attributes.Item(j);
                            if (nd.Name.CompareTo(attrName) == 0)
                            {
                                return nd.Value;
                            }
                        }


                    }
                }

            }

            CreateAttributeValue(element, attrName, defaultValue);
            return defaultValue;
        }

        protected int GetAttributeValueInt(string element, string attrName, int defaultValue)
        {
            XmlNodeList nodeList = _xmlDoc.GetElementsByTagName(element);
            if (nodeList != null)
            {
                if (nodeList.Count > 0)
                {
                    for (int i = 0; i < nodeList.Count; ++i)
                    {
                        for (int j = 0; j < nodeList.Item(i).Attributes.Count; ++j)
                        {
                            XmlNode nd = nodeList.Item(i).Attributes.Item(j);
                            if (nd.Name.CompareTo(attrName) == 0)
                            {
                                // int.Parse throws on a stored value that is not an integer, such
                                // as 8.5 or an empty string; the default is used only when the
                                // attribute is absent.
                                return int.Parse(nd.Value);
                            }
                        }
                    }
                }
            }

            CreateAttributeValue(element, attrName, defaultValue.ToString());
            return defaultValue;
        }

        public bool GetAttributeValueBool(string element, string attrName)
        {
            XmlNodeList nodeList = _xmlDoc.GetElementsByTagName(element);
            if (nodeList != null)
            {
                if (nodeList.Count > 0)
                {
                    for (int i = 0; i < nodeList.Count; ++i)
                    {
                        for (int j = 0; j < nodeList.Item(i).Attributes.Count; ++j)
                        {
                            XmlNode nd = nodeList.Item(i).Attributes.Item(j);
                            if (nd.Name.CompareTo(attrName) == 0)
                            {
                                // Only the exact text True counts, because true.ToString() is True
                                // and the comparison is case-sensitive, so true or 1 read as
                                // false. A missing attribute is created as False.
                                return nd.Value.CompareTo(true.ToString()) == 0;
                            }
                        }
                    }
                }
            }
            CreateAttributeValue(element, attrName, false);
            return false;
        }

        /// <summary>
        /// Updates the first matching attribute across all elements with this tag. When none has
        /// it, a new element is appended under the root even if the tag already exists, so every
        /// path that returns gives true.
        /// </summary>
        public bool SetAttributeValue(string elementName, string attrName, string value)
        {
            XmlNodeList nodeList = _xmlDoc.GetElementsByTagName(elementName);
            if (nodeList != null)
            {
                for (int i = 0; i < nodeList.Count; ++i)
                {
                    XmlNode ndParent = nodeList.Item(i);
                    for (int j = 0; j < ndParent.Attributes.Count; ++j)
                    {
                        XmlNode nd = ndParent.Attributes.Item(j);
                        if (nd.Name.CompareTo(attrName) == 0)
                        {
                            nd.Value = value;
                            return true;
                        }
                    }
                }
            }
            else
            {
                return CreateAttributeValue(elementName, attrName, value);
            }



            return CreateAttributeValue(elementName, attrName, value);
        }

        /// <summary>
        /// Unlike the string overload, an existing tag without the attribute gets it added to the
        /// first such element, and the method returns false. True means an attribute was updated or
        /// a new element was created.
        /// </summary>
        public bool SetAttributeValue(string elementName, string attrName, int value)
        {
            XmlNodeList nodeList = _xmlDoc.GetElementsByTagName(elementName);
            if (nodeList != null && nodeList.Count != 0)
            {
                for (int i = 0; i < nodeList.Count; ++i)
                {
                    XmlNode ndParent = nodeList.Item(i);
                    for (int j = 0; j < ndParent.Attributes.Count; ++j)
                    {
                        XmlNode nd = ndParent.Attributes.Item(j);
                        if (nd.Name.CompareTo(attrName) == 0)
                        {
                            nd.Value = value.ToString();
                            return true;
                        }
                    }
                }
            }
            else
            {
                return CreateAttributeValue(elementName, attrName, value.ToString());
            }


            //new attribute
            XmlAttribute att = _xmlDoc.CreateAttribute(attrName);
            att.Value = value.ToString();
            nodeList.Item(0).Attributes.Append(att);

            return (false);
        }

        /// <summary>
        /// Works as the int overload does; the value is stored as True or False, the text
        /// GetAttributeValueBool reads.
        /// </summary>
        public bool SetAttributeValue(string elementName, string attrName, bool value)
        {
            XmlNodeList nodeList = _xmlDoc.GetElementsByTagName(elementName);
            if (nodeList != null && nodeList.Count != 0)
            {
                for (int i = 0; i < nodeList.Count; ++i)
                {
                    XmlNode ndParent = nodeList.Item(i);
                    for (int j = 0; j < ndParent.Attributes.Count; ++j)
                    {
                        XmlNode nd = ndParent.Attributes.Item(j);
                        if (nd.Name.CompareTo(attrName) == 0)
                        {
                            nd.Value = value.ToString();
                            return true;
                        }
                    }
                }
            }
            else
            {
                return CreateAttributeValue(elementName, attrName, value);
            }

            //new attribute
            XmlAttribute att = _xmlDoc.CreateAttribute(attrName);
            att.Value = value.ToString();
            nodeList.Item(0).Attributes.Append(att);

            return false;
        }

        /// <summary>
        /// Always appends a new element and never reuses an existing one; DocumentElement must
        /// exist, which Load's &lt;Config&gt; fallback provides when the file can't be read.
        /// </summary>
        public bool CreateAttributeValue(string elementName, string attrName, object value)
        {
            //new attribute
            XmlAttribute att = _xmlDoc.CreateAttribute(attrName);
            att.Value = value.ToString();

            //new node
            XmlElement nd = _xmlDoc.CreateElement(elementName);
            nd.Attributes.Append(att);

            _xmlDoc.DocumentElement.AppendChild(nd);

            return true;
        }
    }
}
