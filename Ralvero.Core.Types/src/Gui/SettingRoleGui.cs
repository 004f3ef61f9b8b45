/*
 * Reads role GUI settings from an XML string. Inside the NODE_Panels node it builds one
 * SettingsCmp from the Settings child, builds another from the Settings child of NODE_SideBar, and
 * enumerates the children of NODE_PanelTabs. A null string leaves both fields null. Without a
 * NODE_Panels node only settingsGlobal is created, with no XML, and settingsSideBar stays null.
 */
using System.Xml;

using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Gui
{
    /// <summary>
    /// Class de base pour les paramètre des applications.
    /// </summary>
    public class SettingRoleGui
    {
        // Path XML
        private const string CFG_NODE_PANELS = "NODE_Panels";
        public const string CFG_NODE_PANELTABS = "NODE_PanelTabs";
        public const string CFG_NODE_SIDEBAR = "NODE_SideBar";
        // Paramètres de COMPTE
        private SettingsCmp settingsGlobal;
        public SettingsCmp settingsSideBar;

        public SettingRoleGui(string xmlSettings)
        {
            // Non-null text must be well-formed XML, because LoadXml throws an XmlException on
            // malformed input and the constructor does not catch it.
            if (xmlSettings != null)
            {
                // Parsage XML 
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xmlSettings);
                // Node:settings
                XmlNode rootSettingXml = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_PANELS);
                if (rootSettingXml != null) {
                    XmlNode settingsXml = xml.XML_NODE_GetChildNode(rootSettingXml, "Settings");
                    settingsGlobal = new SettingsCmp(settingsXml);

                    // The side-bar settings sit two levels down, in NODE_SideBar and then its
                    // Settings child.
                    XmlNode sideBarXml = xml.XML_NODE_GetChildNode(xml.XML_NODE_GetChildNode(rootSettingXml, SettingRoleGui.CFG_NODE_SIDEBAR), "Settings");
                    settingsSideBar = new SettingsCmp(sideBarXml);

                    XmlNode panelsSettingsParent = xml.XML_NODE_GetChildNode(rootSettingXml, CFG_NODE_PANELTABS);
                    if (panelsSettingsParent != null)
                    {
                        XmlNodeList panelsSettingsNodes = xml.XML_NODE_GetChilds(panelsSettingsParent);
                        // TabSettingsPanel
                        for (int i = 0; i < panelsSettingsNodes.Count; i++)
                        {
                        }
                    }
                }
                else
                {
                    settingsGlobal = new SettingsCmp();
                }
            }
        }

    }
}
