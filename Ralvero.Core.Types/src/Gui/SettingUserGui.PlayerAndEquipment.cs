/*
 * Serializes several user-GUI settings to and from XML: player options and a 24-hour variant,
 * equipment visibility with nested auto-detect ranges, stream display flags and blocks, two
 * settings with no fields of their own, and an embedded incident-list filter, plus one attribute
 * for the video grid. Each constructor sets settingType and then derives settingName from it. Each
 * LoadFromXml shown returns false for a null node, calls the base load first, forces its own type
 * back, and then reads its own attributes, each guarded so one bad value keeps the field's current
 * value. Each ToXmlNode starts from the base node and appends attributes or child elements with
 * matching names.
 */
namespace Ralvero.Core.Types.Gui
{
    using Ralvero.Core.Syst;
    using System;
    using System.Collections.Generic;
    using System.Xml;

    public partial class SettingUserGui
    {
        public partial class SettingUserGuiVideoGrid : SettingUserGui.SettingUserGuiBase
        {
            /// <summary>
            /// Starts from the node the base class builds and adds one attribute, named by
            /// CFG_ATTR_ORGA_ID, that carries VideoGridOrgaId.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = base.ToXmlNode(xmlDoc);
                try
                {
                    // Appended after the base attributes. A failure is swallowed so the base node
                    // is still returned.
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ORGA_ID, this.VideoGridOrgaId));
                }
                catch
                {
                }
                // The node is returned even if the append failed, so callers still get the base
                // attributes.
                return node;
            }
        }

        /// <summary>
        /// Player display options, each stored as one attribute on the setting node.
        /// SettingUserGuiPlayer24H derives from this class, so any field or attribute added here is
        /// also loaded and saved for the 24-hour setting.
        /// </summary>
        public class SettingUserGuiPlayer : SettingUserGui.SettingUserGuiBase
        {
            /// <summary>
            /// Defaults to 0. It is written as a decimal string and read back with int.Parse, so a
            /// value such as "3" round-trips and "3.5" leaves the field unchanged.
            /// </summary>
            public int levelDebug;
            /// <summary>
            /// Defaults to true, so a node without an Osd attribute leaves the OSD on.
            /// </summary>
            public bool osd = true;
            private const string CFG_ATTR_LEVELDEBUG = "LevelDebug";
            private const string CFG_ATTR_OSD = "Osd";
            /// <summary>
            /// The only enum field given an explicit initialiser, so BottomLeft is also what a
            /// failed parse of OsdIncidentLocation leaves on a new object.
            /// </summary>
            public SettingUserGui.EOsdIncidentLocation osdIncidentLocation = SettingUserGui.EOsdIncidentLocation.BottomLeft;
            private const string CFG_ATTR_OSDSTYLE = "OsdStyle";
            private const string CFG_ATTR_OSDINCIDENTLOCATION = "OsdIncidentLocation";
            public bool osdBoundingBox;
            /// <summary>
            /// Has no initialiser, so a new object holds the enum's zero value until a load assigns
            /// a parsed member.
            /// </summary>
            public SettingUserGui.EOsdStyle osdStyle;
            /// <summary>
            /// Also starts at the enum's zero value. It is read only when the AspectRatio attribute
            /// is present.
            /// </summary>
            public SettingUserGui.EAspectRatio AspectRatio;
            /// <summary>
            /// This flag and the three below default to false.
            /// </summary>
            public bool displayFreq;
            public bool displayTechnicalIncidents;
            public bool saveToFile;
            public bool displayOnlyIncTimeStamp;
            private const string CFG_ATTR_OSDBOUNDINGBOX = "OsdBoundingBox";
            private const string CFG_ATTR_ASPECTRATIO = "AspectRatio";
            private const string CFG_ATTR_DISPLAYFREQ = "DisplayFreq";
            private const string CFG_ATTR_DISPLAYTECHNICALINCIDENTS = "DisplayTechnicalIncidents";
            private const string CFG_ATTR_SAVETOFILE = "SaveToFile";
            /// <summary>
            /// The saved attribute name DisplayOnlyTimeStamp differs from the field name
            /// displayOnlyIncTimeStamp, and both load and save use the same literal.
            /// </summary>
            private const string CFG_ATTR_DISPLAYONLYTIMESTAMP = "DisplayOnlyTimeStamp";

            /// <summary>
            /// The type is assigned first because GetSettingsName takes it as input, so these two
            /// assignments have to stay in this order.
            /// </summary>
            public SettingUserGuiPlayer()
            {
                this.settingType = SettingUserGui.SettingType.PLAYER();
                this.settingName = SettingUserGui.GetSettingsName(this.settingType);
            }

            public override bool LoadFromXml(XmlNode node)
            {
                // A null node returns false without touching any field. Otherwise the result is
                // always true, even when every attribute failed to parse.
                if (node == null)
                {
                    return false;
                }
                // The base values are read before any player attribute, so a field here never
                // depends on the order of attributes in the node.
                base.LoadFromXml(node);
                // Set again after base.LoadFromXml so the type ends as PLAYER, whatever the base
                // load assigned.
                this.settingType = SettingUserGui.SettingType.PLAYER();
                try
                {
                    // A missing attribute makes Parse throw, and the catch keeps the current
                    // value. Every field below relies on the same rule, so a bad or absent value
                    // never changes a field or stops the remaining ones.
                    this.levelDebug = int.Parse(xml.XML_ATTR_Get(node, "LevelDebug"));
                }
                catch
                {
                }
                try
                {
                    // A missing Osd attribute keeps whatever value the field held before the call,
                    // which is true on a fresh object.
                    this.osd = bool.Parse(xml.XML_ATTR_Get(node, "Osd"));
                }
                catch
                {
                }
                try
                {
                    string str = xml.XML_ATTR_Get(node, "OsdBoundingBox");
                    // An empty attribute is skipped here instead of being left to throw; in both
                    // cases the field keeps its value.
                    if ((str != null) && (str != ""))
                    {
                        // bool.Parse accepts "True" or "False" in any letter case, with
                        // surrounding white space. A value such as "1" or "yes" throws, and the
                        // field is left as it was.
                        this.osdBoundingBox = bool.Parse(str);
                    }
                }
                catch
                {
                }
                try
                {
                    string text = xml.XML_ATTR_Get(node, "OsdStyle");
                    // A null result skips the parse. An empty string still reaches Enum.Parse,
                    // which throws, and the catch keeps the current style.
                    if (text != null)
                    {
                        // Enum.Parse is case-sensitive and also accepts a numeric string, which is
                        // cast even when no member has that value.
                        this.osdStyle = (SettingUserGui.EOsdStyle)Enum.Parse(typeof(SettingUserGui.EOsdStyle), text);
                    }
                }
                catch
                {
                }
                try
                {
                    // No null check here; a missing attribute throws and is caught, so the
                    // BottomLeft default stays.
                    this.osdIncidentLocation = (SettingUserGui.EOsdIncidentLocation)Enum.Parse(typeof(SettingUserGui.EOsdIncidentLocation), xml.XML_ATTR_Get(node, "OsdIncidentLocation"));
                }
                catch
                {
                }
                try
                {
                    string str = xml.XML_ATTR_Get(node, "AspectRatio");
                    if (str != null)
                    {
                        // Enum.Parse also accepts several member names separated by commas and
                        // combines their values, so a value such as "A, B" does not fail if both
                        // names exist.
                        this.AspectRatio = (SettingUserGui.EAspectRatio)Enum.Parse(typeof(SettingUserGui.EAspectRatio), str);
                    }
                }
                catch
                {
                }
                // The object is loaded in place, so a missing flag below keeps whatever value the
                // field held before this call. That value is false only on a fresh object.
                try
                {
                    this.displayFreq = bool.Parse(xml.XML_ATTR_Get(node, "DisplayFreq"));
                }
                catch
                {
                }
                try
                {
                    this.displayTechnicalIncidents = bool.Parse(xml.XML_ATTR_Get(node, "DisplayTechnicalIncidents"));
                }
                catch
                {
                }
                try
                {
                    this.saveToFile = bool.Parse(xml.XML_ATTR_Get(node, "SaveToFile"));
                }
                catch
                {
                }
                try
                {
                    this.displayOnlyIncTimeStamp = bool.Parse(xml.XML_ATTR_Get(node, "DisplayOnlyTimeStamp"));
                }
                catch
                {
                }
                // The result reports only that a node was given. It does not say whether any
                // attribute parsed.
                return true;
            }

            /// <summary>
            /// Writes ten attributes after the base ones, using the same names LoadFromXml reads,
            /// so a saved player node reloads field for field.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = base.ToXmlNode(xmlDoc);
                try
                {
                    // Each attribute has its own try so one failure does not drop the others.
                    // Booleans are written as "True"/"False", which bool.Parse reads back
                    // regardless of case.
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "LevelDebug", this.levelDebug.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "Osd", this.osd.ToString()));
                }
                catch
                {
                }
                try
                {
                    // ToString never yields an empty string here, so the empty-value check in
                    // LoadFromXml only comes into play for nodes that were not produced by this
                    // method.
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "OsdBoundingBox", this.osdBoundingBox.ToString()));
                }
                catch
                {
                }
                try
                {
                    // Enums are saved by member name, which is what Enum.Parse expects on load.
                    // Renaming a member makes older saved values fall back to the current value.
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "OsdStyle", this.osdStyle.ToString()));
                }
                catch
                {
                }
                try
                {
                    // Written by member name, so it reloads through the Enum.Parse call that has
                    // no null check. A node without it falls back to the current location.
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "OsdIncidentLocation", this.osdIncidentLocation.ToString()));
                }
                catch
                {
                }
                try
                {
                    // A numeric value that matches no member is written as its digits, because
                    // ToString returns the number when no name matches. Enum.Parse then reads the
                    // digits back to the same value.
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "AspectRatio", this.AspectRatio.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "DisplayFreq", this.displayFreq.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "DisplayTechnicalIncidents", this.displayTechnicalIncidents.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "SaveToFile", this.saveToFile.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "DisplayOnlyTimeStamp", this.displayOnlyIncTimeStamp.ToString()));
                }
                catch
                {
                }
                // The base node with every attribute that was appended without error.
                return node;
            }
        }

        /// <summary>
        /// Uses exactly the player attributes and differs only in its setting type and name.
        /// </summary>
        public class SettingUserGuiPlayer24H : SettingUserGui.SettingUserGuiPlayer
        {
            /// <summary>
            /// The player constructor runs first and sets PLAYER and its name. These two lines
            /// overwrite both, in the same type-then-name order.
            /// </summary>
            public SettingUserGuiPlayer24H()
            {
                this.settingType = SettingUserGui.SettingType.PLAYER24H();
                this.settingName = SettingUserGui.GetSettingsName(this.settingType);
            }

            /// <summary>
            /// Here the base is the player class, so base.LoadFromXml reads the shared base values
            /// and all ten player attributes in one call.
            /// </summary>
            public override bool LoadFromXml(XmlNode node)
            {
                // This check returns false before the player load runs, so a null node changes no
                // field, the type included.
                if (node == null)
                {
                    return false;
                }
                base.LoadFromXml(node);
                // Player.LoadFromXml has just set the type to PLAYER, so it must be set back to
                // PLAYER24H here. Otherwise this 24-hour setting would be stored and looked up as
                // a plain player.
                this.settingType = SettingUserGui.SettingType.PLAYER24H();
                // Once the node is non-null the result is true, matching the player load's result
                // for the same node.
                return true;
            }

            /// <summary>
            /// Adds nothing of its own: the saved node holds exactly the player's attributes on top
            /// of the base ones.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                return base.ToXmlNode(xmlDoc);
            }
        }

        /// <summary>
        /// Visibility flags for thirteen kinds of equipment plus a nested auto-detect block that is
        /// stored as a child element. The constructor also sets a default window size of 640 by 480
        /// when none is set.
        /// </summary>
        public class SettingUserGuiEquipment : SettingUserGui.SettingUserGuiBase
        {
            /// <summary>
            /// Every show flag starts true, so a fresh object lists every equipment kind.
            /// </summary>
            public bool showCamera = true;
            public bool showEncoder = true;
            public bool showAnalyzer = true;
            public bool showRecorder = true;
            public bool showLpr = true;
            public bool showHazMat = true;
            public bool showServer = true;
            public bool showDecoder = true;
            public bool showJoystick = true;
            public bool showMatrix = true;
            public bool showRadar = true;
            public bool showVMSigns = true;
            public bool showOther = true;
            /// <summary>
            /// Created with its own defaults and replaced wholesale by each LoadFromXml call.
            /// </summary>
            public SettingsAutoDetect settingsAutoDetect = new SettingsAutoDetect();
            private const string CFG_ATTR_SHOWCAMERA = "ShowCamera";
            private const string CFG_ATTR_SHOWENCODER = "ShowEncoder";
            private const string CFG_ATTR_SHOWANALYZER = "ShowAnalyzer";
            private const string CFG_ATTR_SHOWRECORDER = "ShowRecorder";
            private const string CFG_ATTR_SHOWLPR = "ShowLpr";
            private const string CFG_ATTR_SHOWHAZMAT = "ShowHazMat";
            private const string CFG_ATTR_SHOWSERVER = "ShowServer";
            private const string CFG_ATTR_SHOWDECODER = "ShowDecoder";
            private const string CFG_ATTR_SHOWJOYSTICK = "ShowJoystick";
            private const string CFG_ATTR_SHOWMATRIX = "ShowMatrix";
            private const string CFG_ATTR_SHOWRADAR = "ShowRadar";
            private const string CFG_ATTR_SHOWVMSIGNS = "ShowVMSigns";
            private const string CFG_ATTR_SHOWOTHER = "ShowOther";
            private const string CFG_ATTR_AUTODETECT = "AutoDetectXmlSettings";

            public SettingUserGuiEquipment()
            {
                // The type is assigned before the name is derived from it, as in the other
                // settings.
                this.settingType = SettingUserGui.SettingType.EQUIPMENT();
                this.settingName = SettingUserGui.GetSettingsName(this.settingType);
                // 640x480 is applied only when the base left the size at zero or below. A loaded
                // width or height replaces it later.
                if (this.width <= 0)
                {
                    this.width = 640;
                }
                if (this.height <= 0)
                {
                    this.height = 480;
                }
            }

            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                {
                    return false;
                }
                // Runs before the flags are read, so width and height from the node replace the
                // 640 by 480 defaults before any flag is touched.
                base.LoadFromXml(node);
                this.settingType = SettingUserGui.SettingType.EQUIPMENT();
                try
                {
                    // All show flags default to true, so a missing or unreadable attribute leaves
                    // that equipment type visible.
                    this.showCamera = bool.Parse(xml.XML_ATTR_Get(node, "ShowCamera"));
                }
                catch
                {
                }
                // Each remaining flag follows the same rule. A node that carries only some flags
                // leaves the others at their values from before the call, so an earlier false
                // survives a load that omits that flag.
                try
                {
                    this.showEncoder = bool.Parse(xml.XML_ATTR_Get(node, "ShowEncoder"));
                }
                catch
                {
                }
                try
                {
                    this.showAnalyzer = bool.Parse(xml.XML_ATTR_Get(node, "ShowAnalyzer"));
                }
                catch
                {
                }
                try
                {
                    this.showRecorder = bool.Parse(xml.XML_ATTR_Get(node, "ShowRecorder"));
                }
                catch
                {
                }
                try
                {
                    this.showLpr = bool.Parse(xml.XML_ATTR_Get(node, "ShowLpr"));
                }
                catch
                {
                }
                try
                {
                    this.showHazMat = bool.Parse(xml.XML_ATTR_Get(node, "ShowHazMat"));
                }
                catch
                {
                }
                try
                {
                    this.showServer = bool.Parse(xml.XML_ATTR_Get(node, "ShowServer"));
                }
                catch
                {
                }
                try
                {
                    this.showDecoder = bool.Parse(xml.XML_ATTR_Get(node, "ShowDecoder"));
                }
                catch
                {
                }
                try
                {
                    this.showJoystick = bool.Parse(xml.XML_ATTR_Get(node, "ShowJoystick"));
                }
                catch
                {
                }
                try
                {
                    this.showMatrix = bool.Parse(xml.XML_ATTR_Get(node, "ShowMatrix"));
                }
                catch
                {
                }
                try
                {
                    this.showRadar = bool.Parse(xml.XML_ATTR_Get(node, "ShowRadar"));
                }
                catch
                {
                }
                try
                {
                    this.showVMSigns = bool.Parse(xml.XML_ATTR_Get(node, "ShowVMSigns"));
                }
                catch
                {
                }
                try
                {
                    this.showOther = bool.Parse(xml.XML_ATTR_Get(node, "ShowOther"));
                }
                catch
                {
                }
                try
                {
                    // A fresh instance always replaces the previous one. If the node has no
                    // AutoDetect child, any auto-detect values set before this load are reset to
                    // the defaults.
                    this.settingsAutoDetect = new SettingsAutoDetect(node);
                }
                catch
                {
                }
                // True is returned whether or not an AutoDetect child was found, and even if
                // building the auto-detect object threw and the old instance was kept.
                return true;
            }

            /// <summary>
            /// Appends thirteen flag attributes first and then the AutoDetect child element. Each
            /// step is guarded on its own, so a failed flag does not keep the child from being
            /// written.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = base.ToXmlNode(xmlDoc);
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "ShowCamera", this.showCamera.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "ShowEncoder", this.showEncoder.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "ShowAnalyzer", this.showAnalyzer.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "ShowRecorder", this.showRecorder.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "ShowLpr", this.showLpr.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "ShowHazMat", this.showHazMat.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "ShowServer", this.showServer.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "ShowDecoder", this.showDecoder.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "ShowJoystick", this.showJoystick.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "ShowMatrix", this.showMatrix.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "ShowRadar", this.showRadar.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "ShowVMSigns", this.showVMSigns.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "ShowOther", this.showOther.ToString()));
                }
                catch
                {
                }
                try
                {
                    // The auto-detect values are saved as an "AutoDetect" child element rather
                    // than as attributes, which is where the SettingsAutoDetect(XmlNode)
                    // constructor looks for them.
                    xml.XML_NODE_AppendChildNode(node, this.settingsAutoDetect.ToXmlNode(xmlDoc));
                }
                catch
                {
                }
                // The base node with the flag attributes and, unless its step failed, the
                // AutoDetect child.
                return node;
            }

            /// <summary>
            /// Broadcast flag plus two optional address ranges, each enabled by its own Scan flag.
            /// Stored as one "AutoDetect" element.
            /// </summary>
            public class SettingsAutoDetect
            {
                /// <summary>
                /// True only on a fresh object or when the parent has no AutoDetect child. Once
                /// that child exists, the value comes from its attribute alone.
                /// </summary>
                public bool Broadcast = true;
                public bool ScanAddress1;
                /// <summary>
                /// Together with ToAddress1 this gives a default range of 0 to 4294967295, the
                /// whole uint span.
                /// </summary>
                public uint FromAddress1;
                public uint ToAddress1 = uint.MaxValue;
                public bool ScanAddress2;
                public uint FromAddress2;
                public uint ToAddress2 = uint.MaxValue;
                /// <summary>
                /// Matches the literal "AutoDetect" that both the XmlNode constructor and ToXmlNode
                /// use, so the saved child and the one looked up have the same name.
                /// </summary>
                public const string CFG_NODE_AUTODETECT = "AutoDetect";
                private const string CFG_ATTR_BROADCAST = "Broadcast";
                private const string CFG_ATTR_SCANADDRESS1 = "ScanAddress1";
                private const string CFG_ATTR_FROMADDRESS1 = "FromAddress1";
                private const string CFG_ATTR_TOADDRESS1 = "ToAddress1";
                private const string CFG_ATTR_SCANADDRESS2 = "ScanAddress2";
                private const string CFG_ATTR_FROMADDRESS2 = "FromAddress2";
                private const string CFG_ATTR_TOADDRESS2 = "ToAddress2";

                /// <summary>
                /// Keeps every field initialiser: broadcast on, both scans off, and both ranges
                /// spanning the full uint span.
                /// </summary>
                public SettingsAutoDetect()
                {
                }

                /// <summary>
                /// parentNode is the equipment setting node, not the AutoDetect element itself. The
                /// constructor finds the child by name.
                /// </summary>
                public SettingsAutoDetect(XmlNode parentNode)
                {
                    XmlNode node = xml.XML_NODE_GetChildNode(parentNode, "AutoDetect");
                    // When there is no AutoDetect child, every field keeps its initialiser:
                    // broadcast on, both scans off, and each range spanning 0 to uint.MaxValue.
                    if (node != null)
                    {
                        // TryParse assigns the type's default when it fails, including when the
                        // attribute is missing. Once the AutoDetect child exists, an absent
                        // Broadcast becomes false and an absent ToAddress1 or ToAddress2 becomes
                        // 0, not the field initialisers true and uint.MaxValue.
                        bool.TryParse(xml.XML_ATTR_Get(node, "Broadcast"), out this.Broadcast);
                        // A missing ScanAddress1 gives false, which is also the initialiser, so
                        // for this flag the missing case changes nothing.
                        bool.TryParse(xml.XML_ATTR_Get(node, "ScanAddress1"), out this.ScanAddress1);
                        // Addresses are parsed as unsigned decimal, so a negative or dotted value
                        // fails and becomes 0.
                        uint.TryParse(xml.XML_ATTR_Get(node, "FromAddress1"), out this.FromAddress1);
                        // For example, "4294967295" parses to uint.MaxValue. "4294967296"
                        // overflows, and "-1" is negative, so both fail and give 0.
                        uint.TryParse(xml.XML_ATTR_Get(node, "ToAddress1"), out this.ToAddress1);
                        bool.TryParse(xml.XML_ATTR_Get(node, "ScanAddress2"), out this.ScanAddress2);
                        // FromAddress2 and ToAddress2 follow the same rules as the first range. No
                        // check makes From lower than or equal to To.
                        uint.TryParse(xml.XML_ATTR_Get(node, "FromAddress2"), out this.FromAddress2);
                        uint.TryParse(xml.XML_ATTR_Get(node, "ToAddress2"), out this.ToAddress2);
                    }
                }

                /// <summary>
                /// Writes the seven fields as attributes on one AutoDetect element, using the names
                /// the XmlNode constructor reads.
                /// </summary>
                public XmlNode ToXmlNode(XmlDocument xmlDoc)
                {
                    // Attributes are passed as typed values, bool and uint, rather than strings;
                    // the constructor parses them back with TryParse.
                    XmlNode node = xml.XML_NODE_Create(xmlDoc, "AutoDetect");
                    try
                    {
                        xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "Broadcast", this.Broadcast));
                    }
                    catch
                    {
                    }
                    try
                    {
                        xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "ScanAddress1", this.ScanAddress1));
                    }
                    catch
                    {
                    }
                    try
                    {
                        xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "FromAddress1", this.FromAddress1));
                    }
                    catch
                    {
                    }
                    try
                    {
                        xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "ToAddress1", this.ToAddress1));
                    }
                    catch
                    {
                    }
                    try
                    {
                        xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "ScanAddress2", this.ScanAddress2));
                    }
                    catch
                    {
                    }
                    try
                    {
                        xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "FromAddress2", this.FromAddress2));
                    }
                    catch
                    {
                    }
                    try
                    {
                        xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "ToAddress2", this.ToAddress2));
                    }
                    catch
                    {
                    }
                    // The element is returned even if some attributes failed to append. A missing
                    // one then falls back to the TryParse default on load.
                    return node;
                }
            }
        }

        /// <summary>
        /// Four stream-kind visibility flags plus an ordered list of stream blocks, each holding a
        /// block name, a panel name and a camera id.
        /// </summary>
        public class SettingUserGuiStream : SettingUserGui.SettingUserGuiBase
        {
            /// <summary>
            /// These four flags have no initialiser, so a fresh object shows no stream kind until a
            /// load sets them.
            /// </summary>
            public bool showCycleStreams;
            public bool showLiveStreams;
            public bool showAnalStreams;
            public bool showRecStreams;
            /// <summary>
            /// Replaced by a new list on each load, so references to the old list held elsewhere no
            /// longer see the loaded blocks.
            /// </summary>
            public List<StreamBlock> StreamBlocks = new List<StreamBlock>();
            private const string CFG_ATTR_BLOCK = "Block";
            private const string CFG_ATTR_PANEL = "Panel";
            /// <summary>
            /// The attribute is spelled CameraID, with ID in capitals, in both load and save.
            /// Changing the case on one side makes every block fail to load.
            /// </summary>
            private const string CFG_ATTR_CAMERAID = "CameraID";
            /// <summary>
            /// Each stream block is stored as its own "StreamBlocks" child under the setting node,
            /// and LoadFromXml reads every child back as a block. An element added under this node
            /// for any other purpose would be parsed as a block too.
            /// </summary>
            private const string CFG_ATTR_STREAMBLOCKS = "StreamBlocks";

            /// <summary>
            /// Type first, then a name derived from it, as in the other settings.
            /// </summary>
            public SettingUserGuiStream()
            {
                this.settingType = SettingUserGui.SettingType.STREAM();
                this.settingName = SettingUserGui.GetSettingsName(this.settingType);
            }

            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                {
                    return false;
                }
                base.LoadFromXml(node);
                // Forced back to STREAM after the base load, the same as the other settings do
                // with their own type.
                this.settingType = SettingUserGui.SettingType.STREAM();
                try
                {
                    // These attribute names start in lower case and are matched case-sensitively.
                    // They must stay identical to the names written in ToXmlNode, or the values
                    // silently fall back to false.
                    this.showCycleStreams = bool.Parse(xml.XML_ATTR_Get(node, "showCycleStreams"));
                }
                catch
                {
                }
                try
                {
                    // A missing attribute keeps the value the field held before this call, which
                    // is false on a fresh object.
                    this.showLiveStreams = bool.Parse(xml.XML_ATTR_Get(node, "showLiveStreams"));
                }
                catch
                {
                }
                try
                {
                    this.showAnalStreams = bool.Parse(xml.XML_ATTR_Get(node, "showAnalStreams"));
                }
                catch
                {
                }
                try
                {
                    this.showRecStreams = bool.Parse(xml.XML_ATTR_Get(node, "showRecStreams"));
                }
                catch
                {
                }
                // The list is replaced rather than appended to, so loading twice never duplicates
                // blocks. A node with no children leaves an empty list.
                this.StreamBlocks = new List<StreamBlock>();
                try
                {
                    // All children are walked inside one try, so the first child whose CameraID is
                    // missing or not an integer stops the loop. Blocks read before it are kept,
                    // and blocks after it are lost.
                    foreach (XmlNode child in xml.XML_NODE_GetChilds(node))
                    {
                        // Block and Panel are taken as they come, with no check. Only CameraID can
                        // end the loop early.
                        string block = xml.XML_ATTR_Get(child, "Block");
                        string panel = xml.XML_ATTR_Get(child, "Panel");
                        // For example, CameraID="12" gives 12, while "12a" or a missing attribute
                        // throws. The loop then stops, and the blocks read so far stay in the
                        // list.
                        int cameraId = int.Parse(xml.XML_ATTR_Get(child, "CameraID"));
                        // Appended in document order, so the list order matches the order of the
                        // child elements.
                        this.StreamBlocks.Add(new StreamBlock(block, panel, cameraId));
                    }
                }
                catch
                {
                }
                // True even when the block loop stopped early, so a partly read list is not
                // reported to the caller.
                return true;
            }

            /// <summary>
            /// Writes the four flags with their lower-case names, then one child element per block
            /// in list order.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = base.ToXmlNode(xmlDoc);
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "showCycleStreams", this.showCycleStreams.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "showLiveStreams", this.showLiveStreams.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "showAnalStreams", this.showAnalStreams.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "showRecStreams", this.showRecStreams.ToString()));
                }
                catch
                {
                }
                try
                {
                    // Each block is written as a separate "StreamBlocks" element carrying Block,
                    // Panel and CameraID, the three attributes LoadFromXml reads back. If one
                    // block throws, the remaining blocks are skipped and the node is returned with
                    // only the blocks written so far.
                    IEnumerator<StreamBlock> enumerator = this.StreamBlocks.GetEnumerator();
                    // Blocks are written in list order, and LoadFromXml appends them in document
                    // order, so a save and reload keeps the sequence.
                    while (enumerator.MoveNext())
                    {
                        XmlNode node2 = xml.XML_NODE_Create(xmlDoc, "StreamBlocks");
                        xml.XML_NODE_AppendAttribute(node2, xml.XML_ATTR_Create(xmlDoc, "Block", enumerator.Current.Block));
                        xml.XML_NODE_AppendAttribute(node2, xml.XML_ATTR_Create(xmlDoc, "Panel", enumerator.Current.Panel));
                        // The camera id is passed as an int. LoadFromXml reads it back with
                        // int.Parse.
                        xml.XML_NODE_AppendAttribute(node2, xml.XML_ATTR_Create(xmlDoc, "CameraID", enumerator.Current.CameraId));
                        xml.XML_NODE_AppendChildNode(node, node2);
                    }
                    return node;
                }
                catch
                {
                    // Returns the same node as the normal path, holding the blocks written before
                    // the failure.
                    return node;
                }
            }
        }

        /// <summary>
        /// Carries no values of its own. Its node holds only what the base class writes, and its
        /// type identifies it when loaded.
        /// </summary>
        public class SettingUserGuiPtzControl : SettingUserGui.SettingUserGuiBase
        {
            public SettingUserGuiPtzControl()
            {
                this.settingType = SettingUserGui.SettingType.PTZCONTROL();
                this.settingName = SettingUserGui.GetSettingsName(this.settingType);
            }

            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                {
                    return false;
                }
                base.LoadFromXml(node);
                // This setting has no fields of its own; only the base values and its type are
                // restored.
                this.settingType = SettingUserGui.SettingType.PTZCONTROL();
                return true;
            }

            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Only the base attributes are written.
                return base.ToXmlNode(xmlDoc);
            }
        }

        /// <summary>
        /// Like the PTZ control setting, it has no fields of its own and serializes only the base
        /// values under its own type.
        /// </summary>
        public class SettingUserGuiScripts : SettingUserGui.SettingUserGuiBase
        {
            public SettingUserGuiScripts()
            {
                this.settingType = SettingUserGui.SettingType.SCRIPTS();
                this.settingName = SettingUserGui.GetSettingsName(this.settingType);
            }

            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                {
                    return false;
                }
                base.LoadFromXml(node);
                // No fields of its own; the type is forced back to SCRIPTS after the base load.
                this.settingType = SettingUserGui.SettingType.SCRIPTS();
                return true;
            }

            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                return base.ToXmlNode(xmlDoc);
            }
        }

        /// <summary>
        /// Five filter flags for the embedded incident list. Its attribute names are the same as
        /// those of SettingUserGuiTechIncidentListEmbedded, and only the setting type tells the two
        /// apart.
        /// </summary>
        public class SettingUserGuiIncidentListEmbedded : SettingUserGui.SettingUserGuiBase
        {
            /// <summary>
            /// Every include flag starts true, so a fresh filter hides no incident state.
            /// </summary>
            public bool includeOnGoing = true;
            public bool includeTerminated = true;
            public bool includeAcknowledged = true;
            public bool includeNotAcknowledged = true;
            public bool includeAckedFA = true;
            private const string CFG_ATTR_INCLUDE_ONGOING = "includeOnGoing";
            private const string CFG_ATTR_INCLUDE_TERMINATED = "includeTerminated";
            private const string CFG_ATTR_INCLUDE_ACK = "includeAcknowledged";
            private const string CFG_ATTR_INCLUDE_NOTACK = "includeNotAcknowledged";
            private const string CFG_ATTR_INCLUDE_ACKFA = "includeAckedFA";

            public SettingUserGuiIncidentListEmbedded()
            {
                // The type is set before the name is derived from it.
                this.settingType = SettingUserGui.SettingType.INCIDENTLISTEMBEDDED();
                this.settingName = SettingUserGui.GetSettingsName(this.settingType);
            }

            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                {
                    return false;
                }
                base.LoadFromXml(node);
                // Set again after the base load, so the object keeps INCIDENTLISTEMBEDDED whatever
                // type the base step read.
                this.settingType = SettingUserGui.SettingType.INCIDENTLISTEMBEDDED();
                try
                {
                    // All include flags default to true, so an older file without these attributes
                    // shows every incident state.
                    this.includeOnGoing = bool.Parse(xml.XML_ATTR_Get(node, "includeOnGoing"));
                }
                catch
                {
                }
                try
                {
                    this.includeTerminated = bool.Parse(xml.XML_ATTR_Get(node, "includeTerminated"));
                }
                catch
                {
                }
                try
                {
                    this.includeAcknowledged = bool.Parse(xml.XML_ATTR_Get(node, "includeAcknowledged"));
                }
                catch
                {
                }
                try
                {
                    this.includeNotAcknowledged = bool.Parse(xml.XML_ATTR_Get(node, "includeNotAcknowledged"));
                }
                catch
                {
                }
                try
                {
                    this.includeAckedFA = bool.Parse(xml.XML_ATTR_Get(node, "includeAckedFA"));
                }
                catch
                {
                }
                // True for any non-null node, even if none of the five flags parsed.
                return true;
            }

            /// <summary>
            /// Writes the five flags as "True"/"False" strings under the lower-case names
            /// LoadFromXml reads. Each append is guarded on its own.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = base.ToXmlNode(xmlDoc);
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "includeOnGoing", this.includeOnGoing.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "includeTerminated", this.includeTerminated.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "includeAcknowledged", this.includeAcknowledged.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "includeNotAcknowledged", this.includeNotAcknowledged.ToString()));
                }
                catch
                {
                }
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, "includeAckedFA", this.includeAckedFA.ToString()));
                }
                catch
                {
                }
                // The base node with the flag attributes that were appended without error.
                return node;
            }
        }
    }
}
