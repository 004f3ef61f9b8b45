/*
 * Holds an analyzer's recording-folder settings and converts them to and from the attributes of a
 * "Recordings" XML node. The XmlNode constructor reads each setting in its own try block, so a
 * missing or malformed attribute keeps that field's default and does not stop the others.
 * ToXmlNode builds a new node with the same attribute keys, so its output can be passed back to
 * the constructor. The password goes through the crypted helpers in both directions, while the
 * other values are plain text.
 */
using System;
using System.Xml;

using Ralvero.Core.Syst;
using Ralvero.Core.Net;

namespace Ralvero.Core.Types.Equipment.Settings
{
    /// <summary>
    /// SettingsAnalyzerRecording
    /// </summary>
    public class SettingsAnalyzerRecording
    {        
        /// <summary>
        /// XML node name
        /// </summary>
        public const string CFG_NODE_ANALYZERRECORDINGS = "Recordings";
        /// <summary>
        /// Attribute keys in stored configuration; renaming any of them drops existing values on
        /// read.
        /// </summary>
        private const string CFG_ATTR_ENABLEFOLDER = "EnableFolder";
        private const string CFG_ATTR_FOLDERVIDEOCLIP = "FolderVideoClip";
        private const string CFG_ATTR_FOLDERPERMANENTRECORDING = "FolderPermanentRecording";
        private const string CFG_ATTR_FOLDERAUTHENTICATIONUSER = "FolderAuthenticationUser";
        /// <summary>
        /// The password is read with XML_ATTR_GetCrypted and written with XML_ATTR_CreateCrypted,
        /// so changing one side without the other would break the round trip.
        /// </summary>
        private const string CFG_ATTR_FOLDERAUTHENTICATIONPWD = "FolderAuthenticationPwd";
        private const string CFG_ATTR_FOLDERAUTHENTICATIONDOMAIN = "FolderAuthenticationDomain";
        private const string CFG_ATTR_FOLDERPURGE = "FolderPurge";
        private const string CFG_ATTR_PERMANENTRECORDINGSTORAGENBDAYS = "PermanentRecordingStorageNbDays";

        
        /// <summary>
        /// Settings
        /// </summary>
        public bool EnableFolder = false;
        /// <summary>
        /// These empty-string and false defaults are what a setting keeps when the constructor
        /// cannot read its attribute.
        /// </summary>
        public string FolderVideoClip = "";
        public string FolderPermanentRecording = "";
        public string FolderAuthenticationUser = "";
        public string FolderAuthenticationPwd = "";
        public string FolderAuthenticationDomain = "";
        /// <summary>
        /// Boolean.Parse accepts only "true" or "false" in any letter case, with surrounding
        /// whitespace allowed, so a stored value of "1" throws and FolderPurge stays false.
        /// </summary>
        public bool FolderPurge = false;
        /// <summary>
        /// Stays -1 when the attribute is absent or not an integer.
        /// </summary>
        public int PermanentRecordingStorageNbDays = -1;

        /// <summary>
        /// Constructor
        /// </summary>
        public SettingsAnalyzerRecording()
        {
            
        }

        /// <summary>
        /// Field initializers run before this body, so every empty catch falls back to the defaults
        /// above. As an example, an attribute value of "30" parses to 30 days, while "30d" throws
        /// in Int32.Parse and leaves -1.
        /// </summary>
        public SettingsAnalyzerRecording(XmlNode node)
        {
            //EnableFolder
            try { EnableFolder = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ENABLEFOLDER)); } catch { }

            // Folder paths and credentials are taken as text with no parsing.
            try { FolderVideoClip = xml.XML_ATTR_Get(node, CFG_ATTR_FOLDERVIDEOCLIP); } catch { }

            // Whatever XML_ATTR_Get returns is stored as-is, and nothing here checks that the path
            // exists or is reachable.
            try { FolderPermanentRecording = xml.XML_ATTR_Get(node, CFG_ATTR_FOLDERPERMANENTRECORDING); } catch { }

            //FolderAuthenticationUser
            try { FolderAuthenticationUser = xml.XML_ATTR_Get(node, CFG_ATTR_FOLDERAUTHENTICATIONUSER); } catch { }

            //FolderAuthenticationPwd
            try { FolderAuthenticationPwd = xml.XML_ATTR_GetCrypted(node, CFG_ATTR_FOLDERAUTHENTICATIONPWD); } catch { }

            //FolderAuthenticationDomain
            try { FolderAuthenticationDomain = xml.XML_ATTR_Get(node, CFG_ATTR_FOLDERAUTHENTICATIONDOMAIN); } catch { }

            //FolderPurge
            try { FolderPurge = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_FOLDERPURGE)); } catch { }

            //PermanentRecordingStorageNbDays
            try { PermanentRecordingStorageNbDays = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_PERMANENTRECORDINGSTORAGENBDAYS)); } catch { }
        }

        /// <summary>
        /// Convert node to XML
        /// </summary>
        /// <returns></returns>
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            //Node
            XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_ANALYZERRECORDINGS);

            //EnableFolder
            try
            {
                // Each attribute is appended in its own try. One that fails is left out, and
                // reading it back gives its default.
                XmlAttribute attrEnableFolder = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ENABLEFOLDER, EnableFolder);
                // Attributes are appended in declaration order. The constructor looks each one up
                // by its key rather than by position, so this order does not matter when reading
                // back.
                xml.XML_NODE_AppendAttribute(node, attrEnableFolder);
            }
            catch { }

            //FolderVideoClip
            try             { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FOLDERVIDEOCLIP,        FolderVideoClip));                      } catch { }

            //FolderPermanentRecording
            try             { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FOLDERPERMANENTRECORDING,        FolderPermanentRecording));                      } catch { }

            //FolderAuthenticationUser
            try             { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FOLDERAUTHENTICATIONUSER,        FolderAuthenticationUser));                      } catch { }

            //FolderAuthenticationPwd
            try             { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_FOLDERAUTHENTICATIONPWD,      FolderAuthenticationPwd)); } catch { }

            //FolderAuthenticationDomain
            try             { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FOLDERAUTHENTICATIONDOMAIN,      FolderAuthenticationDomain)); } catch { }

            //FolderPurge
            try             { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FOLDERPURGE,        FolderPurge)); } catch { }

            //PermanentRecordingStorageNbDays
            try             { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PERMANENTRECORDINGSTORAGENBDAYS,        PermanentRecordingStorageNbDays)); } catch { }

            
            // The returned node always carries the "Recordings" name but holds only the attributes
            // whose creation and append succeeded.
            return node;
        }
    }
}
