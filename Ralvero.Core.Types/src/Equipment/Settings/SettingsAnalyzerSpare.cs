/*
 * Holds the settings of a spare analyzer and saves them to and loads them from an AnalyzerSpare
 * XML element. The settings cover the analyzer IP it runs for, a list of restricted analyzer IPs,
 * automatic switching after a minimum error duration, an optional automatic return to standby
 * after a delay, and a user, domain and password for impersonation. The node constructor reads
 * each setting from an attribute, and ToXmlNode writes the same attributes. Each step runs in its
 * own try, so one bad attribute keeps its default on load or is left out on save. Only the
 * password goes through the crypted read and create helpers.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Ralvero.Core.Syst;
using Ralvero.Core.Net;
using Ralvero.Core.Types.Base;

namespace Ralvero.Core.Types.Equipment.Settings
{
    /// <summary>
    /// SettingsAnalyzerSpare
    /// </summary>
    public class SettingsAnalyzerSpare
    {        
        /// <summary>
        /// XML node name
        /// </summary>
        public const string CFG_NODE_ANALYZERSPARE = "AnalyzerSpare";
        private const string CFG_ATTR_RESTRICTEDANALYZERIPS = "RestrictedAnalyzerIps";
        private const string CFG_ATTR_ANALYSERIP = "SpareRunningForIp";
        private const string CFG_ATTR_AUTOMATICSWITCH = "AutomaticSwitch";
        private const string CFG_ATTR_MINERRORDURATIONSEC = "MinErrorDurationSec";
        private const string CFG_ATTR_IMPERSONATIONUSER = "ImpersonationUser";
        private const string CFG_ATTR_IMPERSONATIONDOMAIN = "ImpersonationDomain";
        private const string CFG_ATTR_IMPERSONATIONPWD = "ImpersonationPwd";
        private const string CFG_ATTR_AUTOMATICRETURNTOSTANDBY = "AutomaticReturnToStandby";
        private const string CFG_ATTR_AUTOMATICRETURNTOSTANDBYAFTERMIN = "AutomaticReturnToStandbyAfterMin";

        
        /// <summary>
        /// Settings
        /// </summary>
        public bool automaticReturnToStandy = false;
        public string analyzerIp = "";
        public bool automaticSwitch = true;
        /// <summary>
        /// Stored in XML as one string through ListTools. Loading replaces this list with the
        /// parsed one rather than adding to it.
        /// </summary>
        public List<string> restrictedAnalyzerIps = new List<string>();
        public int minErrorDurationSec = 60;
        public int automaticReturnToStandyAfterMin = 10;
        public string impersonationUser = "DAI";
        public string impersonationDomain = ".";
        public string impersonationPwd = "<impersonation-password>";

        /// <summary>
        /// Constructor
        /// </summary>
        public SettingsAnalyzerSpare()
        {
            
        }

        public SettingsAnalyzerSpare(XmlNode node)
        {
            try { analyzerIp = xml.XML_ATTR_Get(node, CFG_ATTR_ANALYSERIP); } catch { }
            try { restrictedAnalyzerIps = ListTools.StringListFromString(xml.XML_ATTR_Get(node, CFG_ATTR_RESTRICTEDANALYZERIPS)); } catch { }
            // Unlike the Parse calls, TryParse writes false into automaticSwitch when the text is
            // not a valid boolean. The true default survives only if reading the attribute itself
            // throws.
            try { Boolean.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_AUTOMATICSWITCH), out automaticSwitch); } catch { }
            try { minErrorDurationSec = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_MINERRORDURATIONSEC)); } catch { }
            try { automaticReturnToStandy = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_AUTOMATICRETURNTOSTANDBY)); } catch { }
            try { automaticReturnToStandyAfterMin = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_AUTOMATICRETURNTOSTANDBYAFTERMIN)); } catch { }
            try { impersonationUser = xml.XML_ATTR_Get(node, CFG_ATTR_IMPERSONATIONUSER); } catch { }
            try { impersonationDomain = xml.XML_ATTR_Get(node, CFG_ATTR_IMPERSONATIONDOMAIN); } catch { }
            // Read with the crypted getter, which matches the crypted create in ToXmlNode; every
            // other attribute uses the plain helpers.
            try { impersonationPwd = xml.XML_ATTR_GetCrypted(node, CFG_ATTR_IMPERSONATIONPWD); } catch { }
        }

        /// <summary>
        /// Convert node to XML
        /// </summary>
        /// <returns></returns>
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            //Node
            XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_ANALYZERSPARE);
            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ANALYSERIP, analyzerIp)); } catch { }
            // The list is flattened into one attribute string by ListTools, the reverse of the
            // conversion used when loading.
            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_RESTRICTEDANALYZERIPS, ListTools.StringListToString(restrictedAnalyzerIps))); } catch { }
            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_AUTOMATICSWITCH, automaticSwitch)); } catch { }
            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MINERRORDURATIONSEC, minErrorDurationSec)); } catch { }
            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_AUTOMATICRETURNTOSTANDBY, automaticReturnToStandy)); } catch { }
            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_AUTOMATICRETURNTOSTANDBYAFTERMIN, automaticReturnToStandyAfterMin)); } catch { }
            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IMPERSONATIONUSER, impersonationUser)); } catch { }
            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IMPERSONATIONDOMAIN, impersonationDomain)); } catch { }
            // Only the password is written through XML_ATTR_CreateCrypted, and a failure there
            // leaves the attribute out of the element.
            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_IMPERSONATIONPWD, impersonationPwd)); } catch { }
            return node;
        }
    }
}
