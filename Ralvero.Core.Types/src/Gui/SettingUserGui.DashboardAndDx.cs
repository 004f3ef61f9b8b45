/*
 * Defines display enums and the classes that persist user preferences for each GUI area to XML.
 * Each class sets settingType and settingName in its constructor. LoadFromXml and ToXmlNode first
 * call SettingUserGuiBase, then read or append one child element of their own. The dashboard, log
 * and admin classes keep a string in an attribute. The media, vehicle and incident classes hold a
 * nested object that XmlSerializer turns into markup, stored as that child's inner XML. Exceptions
 * while reading or writing the child are swallowed, so a failure keeps earlier values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
namespace Ralvero.Core.Types.Gui
{
    public partial class SettingUserGui
    {
        public enum EOsdStyle
        {
            CTADL,
            MEDIA
        }

        public enum EAspectRatio
        {
            Original,
            Strech,
            Ratio_4_3,
            Ratio_16_9,
            OriginalSize
        }

        /// <summary>
        /// No explicit numbers are given, so the values map to 0 through 4 in declaration order:
        /// TopLeft is 0 and Hide is 4.
        /// </summary>
        public enum EOsdIncidentLocation
        {
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight,
            Hide
        }

        /// <summary>
        /// Stores the dashboard layout as one opaque string. Nothing here parses DashboardSettings;
        /// it only round-trips it through a Settings attribute on a DashboardSettings child
        /// element.
        /// </summary>
        public class SettingUserGuiDashboard : Types.Gui.SettingUserGui.SettingUserGuiBase
        {
            #region Constants & Variables
            private const string CFG_ATTR_DASHBOARDSETTINGS = "DashboardSettings";
            private const string CFG_ATTR_SETTINGS = "Settings";

            public string DashboardSettings = string.Empty;
            #endregion

            #region Constructor
            /// <summary>
            /// settingType must be assigned before GetSettingsName runs, because the name is looked
            /// up from it. Swapping the two lines would look up the name from the field's earlier
            /// value.
            /// </summary>
            public SettingUserGuiDashboard()
            {
                settingType = SettingType.DASHBOARD();
                settingName = SettingUserGui.GetSettingsName(settingType);
            }
            #endregion

            #region Methods
            public override bool LoadFromXml(XmlNode node)
            {
                // A null node returns false without touching any field. Every non-null node
                // returns true, even when nothing could be read.
                if (node == null)
                    return false;

                base.LoadFromXml(node);
                // Sets settingType again after the base load, so the instance keeps its dashboard
                // type whatever base.LoadFromXml assigned.
                settingType = Types.Gui.SettingUserGui.SettingType.DASHBOARD();

                try
                {
                    XmlNodeList propertiesXmlNodes = Ralvero.Core.Syst.xml.XML_NODE_GetChilds(node);
                    // Scans every direct child of node, not only the DashboardSettings element,
                    // and keeps any non-empty Settings value it finds. When several children have
                    // one, the last one wins; when none do, DashboardSettings keeps its previous
                    // value, which is string.Empty on a new instance.
                    foreach (XmlNode propertyXmlNode in propertiesXmlNodes)
                    {
                        string ret;
                        ret = Ralvero.Core.Syst.xml.XML_ATTR_Get(propertyXmlNode, CFG_ATTR_DASHBOARDSETTINGS);
                        ret = Ralvero.Core.Syst.xml.XML_ATTR_Get(propertyXmlNode, CFG_ATTR_SETTINGS);
                        if (!string.IsNullOrEmpty(ret))
                        {
                            DashboardSettings = ret;
                        }
                    }
                }
                catch { }
                return true;
            }
            
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // The base node is built first and the dashboard element is appended to it, so the
                // returned node carries the base content even if building the child fails.
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);

                try
                {
                    // Child element named DashboardSettings, with the stored string in a Settings
                    // attribute; this is the shape LoadFromXml looks for.
                    XmlNode xmlNodeDashboard = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_ATTR_DASHBOARDSETTINGS);

                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(
                        xmlNodeDashboard, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SETTINGS, DashboardSettings));

                    Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, xmlNodeDashboard);
                }
                catch { }

                return xmlNode;
            }
            #endregion
        }

        /// <summary>
        /// Same layout as the dashboard class, but the string lives in LogSettings and the child
        /// element is named LogSettings.
        /// </summary>
        public class SettingUserGuiLog : Types.Gui.SettingUserGui.SettingUserGuiBase
        {
            #region Constants & Variables
            private const string CFG_ATTR_LOGSETTINGS = "LogSettings";
            private const string CFG_ATTR_SETTINGS = "Settings";

            public string LogSettings = string.Empty;
            #endregion

            #region Constructor
            public SettingUserGuiLog()
            {
                settingType = SettingType.LOG();
                settingName = SettingUserGui.GetSettingsName(settingType);
            }
            #endregion

            #region Methods
            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                base.LoadFromXml(node);
                // Reasserts the log type after the base load, as the dashboard class does.
                settingType = Types.Gui.SettingUserGui.SettingType.LOG();

                try
                {
                    XmlNodeList propertiesXmlNodes = Ralvero.Core.Syst.xml.XML_NODE_GetChilds(node);
                    // As in the dashboard loader, any direct child with a non-empty Settings
                    // attribute overwrites LogSettings, and the last one wins.
                    foreach (XmlNode propertyXmlNode in propertiesXmlNodes)
                    {
                        string ret;
                        ret = Ralvero.Core.Syst.xml.XML_ATTR_Get(propertyXmlNode, CFG_ATTR_LOGSETTINGS);
                        ret = Ralvero.Core.Syst.xml.XML_ATTR_Get(propertyXmlNode, CFG_ATTR_SETTINGS);
                        if (!string.IsNullOrEmpty(ret))
                        {
                            LogSettings = ret;
                        }
                    }
                }
                catch { }
                return true;
            }

            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);

                try
                {
                    XmlNode xmlNodeLog = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_ATTR_LOGSETTINGS);

                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(
                        xmlNodeLog, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SETTINGS, LogSettings));

                    // If creating the element or its attribute throws, this append is skipped and
                    // the node is returned without a LogSettings child.
                    Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, xmlNodeLog);
                }
                catch { }

                return xmlNode;
            }
            #endregion
        }

        /// <summary>
        /// Keeps its data in a nested serializable object instead of a string; the child element's
        /// inner XML is the XmlSerializer output of that object.
        /// </summary>
        public class SettingUserGuiMediaGlobal : Types.Gui.SettingUserGui.SettingUserGuiBase
        {
            #region Constants & Variables
            private const string CFG_ATTR_MEDIAGLOBALSETTINGS = "MediaGlobalSettings";
            /// <summary>
            /// The constructor does not assign this, so it stays null until LoadFromXml succeeds or
            /// a caller sets it.
            /// </summary>
            public MediaGlobalUserSetting UserSetting { get; set; }
            #endregion

            #region Constructor
            public SettingUserGuiMediaGlobal()
            {
                settingType = SettingType.MEDIA_GLOBAL();
                settingName = SettingUserGui.GetSettingsName(settingType);
            }
            #endregion

            #region Inner class
            /// <summary>
            /// XmlRoot fixes the root element name used when serializing and expected by
            /// FromXmlString, so renaming the class does not change the persisted format.
            /// </summary>
            [XmlRoot(ElementName = "MediaGlobalUserSetting")]
            public class MediaGlobalUserSetting
            {
                public bool IsDarkTheme { get; set; }


                /// <summary>
                /// Creates a new Node object and initializes it from
                /// the passed String data.
                /// </summary>
                public static MediaGlobalUserSetting FromXmlString(string xml)
                {
                    // Expects markup whose root is MediaGlobalUserSetting. XmlSerializer creates a
                    // new instance and fills only the elements present, so a missing IsDarkTheme
                    // comes back false. Malformed or wrong-rooted text throws, and LoadFromXml
                    // catches it.
                    XmlSerializer ser = new XmlSerializer(typeof(MediaGlobalUserSetting));
                    StringReader stringReader = new StringReader(xml);

                    return (MediaGlobalUserSetting)ser.Deserialize(stringReader);
                }

                /// <summary>
                /// Serializes the current Node object into XML and
                /// returns the serialized XML.
                /// </summary>
                public string ToXmlString()
                {
                    // A namespace set holding only the empty name stops XmlSerializer from adding
                    // its default xmlns:xsi and xmlns:xsd declarations to the root element.
                    var ns = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });

                    // serialize the data to xml
                    string theData = string.Empty;
                    // No XML declaration is written, so the result can be placed inside another
                    // element as inner XML; lines are indented and use the platform newline.
                    XmlWriterSettings ws = new XmlWriterSettings();
                    ws.OmitXmlDeclaration = true;
                    ws.Indent = true;
                    ws.NewLineChars = Environment.NewLine;
                    ws.NewLineHandling = NewLineHandling.Replace; // in case the xml was loaded without crlf

                    var serializer = new XmlSerializer(GetType());
                    using (StringWriter sri = new StringWriter())
                    using (var xw = XmlWriter.Create(sri, ws))
                    {
                        serializer.Serialize(xw, this, ns);
                        theData = sri.ToString();
                    }

                    // Reparsing with PreserveWhitespace keeps the indentation, and
                    // DocumentElement.OuterXml returns just the root element's markup.
                    var xmlDoc = new XmlDocument() { PreserveWhitespace = true };
                    xmlDoc.LoadXml(theData);
                    return xmlDoc.DocumentElement.OuterXml;
                }
            }
            #endregion

            #region Methods
            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                base.LoadFromXml(node);
                settingType = Types.Gui.SettingUserGui.SettingType.MEDIA_GLOBAL();

                try
                {
                    // The leading // starts the XPath search at the root of node's document, so
                    // the first MediaGlobalSettings element anywhere in that document is used, not
                    // only one under node. If none exists, the null result throws on InnerXml, the
                    // catch absorbs it, and UserSetting keeps its prior value.
                    XmlNode videoXmlNode = node.SelectSingleNode("//MediaGlobalSettings");
                    UserSetting = MediaGlobalUserSetting.FromXmlString(videoXmlNode.InnerXml);
                }
                catch { }
                return true;
            }

            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);

                try
                {
                    XmlNode xmlNodeMediaGlobal = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_ATTR_MEDIAGLOBALSETTINGS);
                    // The serialized MediaGlobalUserSetting element becomes this child's content,
                    // which LoadFromXml reads back through InnerXml. While UserSetting is null
                    // this line throws, and the append below is skipped.
                    xmlNodeMediaGlobal.InnerXml = UserSetting.ToXmlString();
                    Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, xmlNodeMediaGlobal);
                }
                catch { }

                return xmlNode;
            }
            #endregion
        }

        /// <summary>
        /// Vehicle view preferences, persisted like the media settings but under a VehicleSettings
        /// element.
        /// </summary>
        public class SettingUserGuiVehicleDx : SettingUserGuiBase
        {
            #region Constants & Variables
            public VehicleUserSettings VehicleSettings { get; set; }
            private const string CFG_ATTR_VEHICLESETTINGS = "VehicleSettings";

            #endregion

            #region Constructor
            public SettingUserGuiVehicleDx()
            {
                settingType = SettingType.VEHICLEDX();
                settingName = SettingUserGui.GetSettingsName(settingType);
                // Defaults in effect until a load succeeds: the filter is shown and the bookmark
                // and added filter strings are empty. PreviewSplit is left at 0.
                VehicleSettings = new VehicleUserSettings()
                {
                    ShowFilter = true,

                    Bookmark = string.Empty,

                    AddedCameras = string.Empty,
                    AddedLanes = string.Empty,
                    AddedTypes = string.Empty
                };
            }
            #endregion
            #region Inner class
            [XmlRoot(ElementName = "VehicleUserSettings")]
            public class VehicleUserSettings
            {
                public bool ShowFilter { get; set; }
                public int PreviewSplit { get; set; }
                public string Bookmark { get; set; }

                public string AddedCameras { get; set; }
                public string AddedLanes { get; set; }
                public string AddedTypes { get; set; }

                /// <summary>
                /// Creates a new Node object and initializes it from
                /// the passed String data.
                /// </summary>
                public static VehicleUserSettings FromXmlString(string xml)
                {
                    // Deserializing creates a fresh object, so any property absent from the stored
                    // XML takes its type default (false, 0 or null), not the constructor defaults.
                    // For example, a stored element without ShowFilter yields ShowFilter false.
                    XmlSerializer ser = new XmlSerializer(typeof(VehicleUserSettings));
                    StringReader stringReader = new StringReader(xml);

                    return (VehicleUserSettings)ser.Deserialize(stringReader);
                }

                /// <summary>
                /// Serializes the current Node object into XML and
                /// returns the serialized XML.
                /// </summary>
                public string ToXmlString()
                {
                    var ns = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });

                    // serialize the data to xml
                    string theData = string.Empty;
                    XmlWriterSettings ws = new XmlWriterSettings();
                    ws.OmitXmlDeclaration = true;
                    ws.Indent = true;
                    ws.NewLineChars = Environment.NewLine;
                    ws.NewLineHandling = NewLineHandling.Replace; // in case the xml was loaded without crlf

                    var serializer = new XmlSerializer(GetType());
                    using (StringWriter sri = new StringWriter())
                    using (var xw = XmlWriter.Create(sri, ws))
                    {
                        serializer.Serialize(xw, this, ns);
                        theData = sri.ToString();
                    }

                    var xmlDoc = new XmlDocument() { PreserveWhitespace = true };
                    xmlDoc.LoadXml(theData);
                    return xmlDoc.DocumentElement.OuterXml;
                }
            }
            #endregion

            #region Methods

            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                base.LoadFromXml(node);
                settingType = SettingType.VEHICLEDX();

                try
                {
                    // Uses the same document-wide // search as the media loader. A missing element
                    // leaves VehicleSettings at its current value, which is the constructor
                    // defaults on a new instance.
                    XmlNode xmlNodeVehicle = node.SelectSingleNode("//VehicleSettings");
                    VehicleSettings = VehicleUserSettings.FromXmlString(xmlNodeVehicle.InnerXml);
                }
                catch { }
                return true;
            }

            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);

                try
                {
                    XmlNode xmlNodeVehicle = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_ATTR_VEHICLESETTINGS);
                    xmlNodeVehicle.InnerXml = VehicleSettings.ToXmlString();
                    Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, xmlNodeVehicle);
                }
                catch { }

                return xmlNode;
            }
            #endregion
        }

        /// <summary>
        /// Incident list preferences: filter toggles, added filter strings and column widths,
        /// stored as serialized XML under an IncidentSetting element.
        /// </summary>
        public class SettingUserGuiIncidentDx : SettingUserGuiBase
        {
            #region Constants & Variables
            public IncidentUserSettings IncidentSettings { get; set; }
            /// <summary>
            /// The element name is singular, and the XPath in LoadFromXml uses the same spelling.
            /// The two must match, or loading silently keeps the current settings.
            /// </summary>
            private const string CFG_ATTR_INCIDENTSETTINGS = "IncidentSetting";

            #endregion

            #region Constructor
            public SettingUserGuiIncidentDx()
            {
                settingType = SettingType.INCIDENTDX();
                settingName = SettingUserGui.GetSettingsName(settingType);
                // Default filter: every state and acknowledgement flag is included, as are the
                // traffic, user and technical categories. External, functional, offense and
                // infringement are excluded. DisplayColumns starts as an empty list, not null.
                IncidentSettings = new IncidentUserSettings()
                {
                    ShowFilter = true,

                    Bookmark = string.Empty,

                    AddedCameras = string.Empty,
                    AddedLanes = string.Empty,
                    AddedTypes = string.Empty,

                    IncludeOnGoing = true,
                    IncludeTerminated = true,
                    IncludeAcknowledged = true,
                    IncludeNotAcknowledged = true,
                    IncludeAckedFA = true,
                    IncludeTraffic = true,
                    IncludeUser = true,
                    IncludeTechnical = true,
                    IncludeExternal = false,
                    IncludeFunctional = false,
                    IncludeOffense = false,
                    IncludeInfringement = false,

                    DisplayColumns = new List<ColumnWidth>()
                };
            }
            #endregion

            #region Inner class
            [XmlRoot(ElementName = "IncidentUserSettings")]
            public class IncidentUserSettings
            {
                public bool ShowFilter { get; set; }
                public int PreviewSplit { get; set; }

                public string Bookmark { get; set; }

                public string AddedCameras { get; set; }
                public string AddedLanes { get; set; }
                public string AddedTypes { get; set; }

                public bool IncludeOnGoing { get; set; }
                public bool IncludeTerminated { get; set; }
                public bool IncludeAcknowledged { get; set; }
                public bool IncludeNotAcknowledged { get; set; }
                public bool IncludeAckedFA { get; set; }
                public bool IncludeTraffic { get; set; }
                public bool IncludeUser { get; set; }
                public bool IncludeTechnical { get; set; }
                public bool IncludeExternal { get; set; }
                public bool IncludeFunctional { get; set; }
                public bool IncludeOffense { get; set; }
                public bool IncludeInfringement { get; set; }

                /// <summary>
                /// XmlSerializer writes this as a DisplayColumns element wrapping one item element
                /// per entry.
                /// </summary>
                public List<ColumnWidth> DisplayColumns { get; set; }

                /// <summary>
                /// Creates a new Node object and initializes it from
                /// the passed String data.
                /// </summary>
                public static IncidentUserSettings FromXmlString(string xml)
                {
                    // As with the vehicle settings, an Include flag missing from the stored XML
                    // deserializes as false. For example, data without IncludeTraffic yields
                    // false, not the constructor's true.
                    XmlSerializer ser = new XmlSerializer(typeof(IncidentUserSettings));
                    StringReader stringReader = new StringReader(xml);

                    return (IncidentUserSettings)ser.Deserialize(stringReader);
                }

                /// <summary>
                /// Serializes the current Node object into XML and
                /// returns the serialized XML.
                /// </summary>
                public string ToXmlString()
                {
                    var ns = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });

                    // serialize the data to xml
                    string theData = string.Empty;
                    XmlWriterSettings ws = new XmlWriterSettings();
                    ws.OmitXmlDeclaration = true;
                    ws.Indent = true;
                    ws.NewLineChars = Environment.NewLine;
                    ws.NewLineHandling = NewLineHandling.Replace; // in case the xml was loaded without crlf

                    var serializer = new XmlSerializer(GetType());
                    using (StringWriter sri = new StringWriter())
                    using (var xw = XmlWriter.Create(sri, ws))
                    {
                        serializer.Serialize(xw, this, ns);
                        theData = sri.ToString();
                    }

                    var xmlDoc = new XmlDocument() { PreserveWhitespace = true };
                    xmlDoc.LoadXml(theData);
                    return xmlDoc.DocumentElement.OuterXml;
                }
            }
            #endregion

            #region Methods

            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                base.LoadFromXml(node);
                settingType = SettingType.INCIDENTDX();

                try
                {
                    // Takes the first IncidentSetting element anywhere in node's document. If it
                    // is missing or its content does not deserialize, IncidentSettings keeps its
                    // current value.
                    XmlNode xmlNodeIncident = node.SelectSingleNode("//IncidentSetting");
                    IncidentSettings = IncidentUserSettings.FromXmlString(xmlNodeIncident.InnerXml);
                }
                catch { }
                return true;
            }

            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);

                try
                {
                    XmlNode xmlNodeIncident = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_ATTR_INCIDENTSETTINGS);
                    xmlNodeIncident.InnerXml = IncidentSettings.ToXmlString();
                    Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, xmlNodeIncident);
                }
                catch { }

                return xmlNode;
            }
            #endregion
        }

        public partial class SettingUserGuiAdmin : Types.Gui.SettingUserGui.SettingUserGuiBase
        {
            #region Methods
            /// <summary>
            /// Writes the admin setting's HiddenErrors string as an attribute on its own child
            /// element, after the base content. Any failure is swallowed, and the base node is
            /// returned without that child.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNode = base.ToXmlNode(xmlDoc);

                try
                {

                    XmlNode xmlNodeHiddenError = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_ATTR_HIDDENERROR);

                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(
                        xmlNodeHiddenError, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HIDDENERRORTYPE, HiddenErrors));

                    Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, xmlNodeHiddenError);
                }
                catch
                {

                }

                return xmlNode;
            }
            #endregion
        }
    }
}
