/*
 * Holds per-window user GUI settings and converts them to and from XML. SettingType wraps an
 * ESettingType value. It parses that value from the enum member name and writes it back as the
 * same name, using SettingTypeCount as the marker for an unknown name. SettingUserGuiBase reads
 * and writes the name, type and window bounds as attributes of one element. Each subclass first
 * calls the base LoadFromXml or ToXmlNode, then reads or appends its own attributes or child nodes
 * on that same element. Every attribute is handled in its own try block, so one missing or
 * malformed attribute does not stop the others from loading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

using Ralvero.Core.Controls.Languages;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Gui
{
    public partial class SettingUserGui
    {
        public partial class SettingType
        {
            /// <summary>
            /// Values run from 0 in declaration order, and SettingTypeCount must stay last, because
            /// the SettingType constructor loops up to it and uses it as the unknown marker. The
            /// XML here stores the member name, so a new member added anywhere before
            /// SettingTypeCount does not change what these classes read or write. Renaming a
            /// member, however, makes previously saved names stop matching.
            /// </summary>
            public enum ESettingType
            {
                Base = 0,
                MultiConfig,
                MultiConfigMes,
                MediaConfig,
                IncidentList,
                IncidentPreview,
                SequenceList,
                ExportSequence,
                ExtractionSequence,

                MonitorAndIncidentList,
                Live,
                LivePopup,
                MultiLive,
                Player,
                Player24H,

                Equipment,

                Stream,
                PtzControl,
                Scripts,
                IncidentListEmbedded,
                TechIncidentListEmbedded,
                Panel,

                DemoBlock,
                Simulator,
                VideoGrid,
                Measure,
                EquipmentList,
                VehicleList,
                VideoWallFavorites,

                Admin,
                ExportIncident,
                ExportVehicle,
                Dashboard,
                Log,
                SlideShow,
                MediaGlobal,
                VehicleDx,
                IncidentDx,

                SettingTypeCount,
            }


            /// <summary>
            /// Finds the member whose name equals the string by trying each one from Base up to the
            /// member before SettingTypeCount. CompareTo is a culture-aware, case-sensitive
            /// comparison, so "incidentlist" does not match IncidentList. An unmatched or empty
            /// string leaves value at SettingTypeCount, and so does a null string, whose CompareTo
            /// call throws into the catch.
            /// </summary>
            public SettingType(string sSettingType)
            {
                try
                {
                    // The casts to int and back step through consecutive integer values, which
                    // visits every member because no member after Base is given an explicit value.
                    for (ESettingType eValue = ESettingType.Base; eValue < ESettingType.SettingTypeCount; eValue = (ESettingType)((int)eValue + 1))
                    {
                        if(sSettingType.CompareTo(eValue.ToString()) == 0)
                        {
                            this.value = eValue;

                            return;
                        }
                    }

                    value = ESettingType.SettingTypeCount;
                }
                catch
                {
                    value = ESettingType.SettingTypeCount;
                }
            }

            /// <summary>
            /// The reference checks cast to object so they compare references instead of calling
            /// this operator again. Two nulls are equal, a single null is unequal, and otherwise
            /// the wrapped enum values decide.
            /// </summary>
            public static bool operator ==(SettingType a, SettingType b)
            {
                if (((object)a != null) && ((object)b == null))
                    return false;

                if (((object)a == null) && ((object)b != null))
                    return false;

                if (((object)a == null) && ((object)b == null))
                    return true;

                return (a.value == b.value);
            }

            /// <summary>
            /// Mirrors operator == case for case, so a != b is always the negation of a == b.
            /// </summary>
            public static bool operator !=(SettingType a, SettingType b)
            {
                if (((object)a != null) && ((object)b == null))
                    return true;

                if (((object)a == null) && ((object)b != null))
                    return true;

                if (((object)a == null) && ((object)b == null))
                    return false;

                return !(a.value == b.value);
            }

            /// <summary>
            /// An argument that is not a SettingType makes the cast throw, and the catch turns that
            /// into false. A DBNull argument is rejected before the cast.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj.GetType() == Type.GetType("System.DBNull"))
                    return false;

                try
                {
                    return value == ((SettingType)obj).value;
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// Hashes the same enum value that Equals compares, so instances that are equal also
            /// hash alike when used as dictionary keys.
            /// </summary>
            public override int GetHashCode()
            {
                return value.GetHashCode();
            }

            /// <summary>
            /// The unknown marker becomes an empty string, and the constructor maps an empty string
            /// back to the marker. An unrecognised type therefore survives a save and reload as
            /// unknown instead of turning into a real member.
            /// </summary>
            public override string ToString()
            {
                if (value == ESettingType.SettingTypeCount)
                    return "";

                return value.ToString();
            }
        }
        /// <summary>
        /// Common window record holding a name, a type and bounds, all stored as attributes of one
        /// SettingsUserGuiBase element that subclasses extend in place.
        /// </summary>
        public class SettingUserGuiBase
        {
            /// <summary>
            /// Every subclass writes under this same element name, because each ToXmlNode override
            /// starts from the base node. The SettingType attribute, not the element name, tells
            /// the kinds apart.
            /// </summary>
            public const string CFG_NODE_SETTINGSUSERGUIBASE = "SettingsUserGuiBase";

            private const string CFG_ATTR_SETTINGNAME = "SettingName";
            private const string CFG_ATTR_SETTINGTYPE = "SettingType";
            private const string CFG_ATTR_LEFT       = "Left";
            private const string CFG_ATTR_TOP        = "Top";
            private const string CFG_ATTR_WIDTH      = "Width";
            private const string CFG_ATTR_HEIGHT     = "Height";
            
            public string settingName = "";
            /// <summary>
            /// Each subclass constructor replaces this with its own type and then derives
            /// settingName from that type.
            /// </summary>
            public SettingType settingType = SettingType.BASE();
            
            /// <summary>
            /// Window bounds, checked against a screen Rectangle in CorrectWindowSize. LoadFromXml
            /// raises width and height to at least 50, and CorrectWindowSize caps them to a share
            /// of the screen.
            /// </summary>
            public int left;
            public int top;
            public int width;
            public int height;

            public bool IsLoadedFromFile = false;

            //----------------------------------------------------------
            public virtual bool LoadFromXml(XmlNode node)
            {
                // Returns false only for a null node. Any other node returns true, even if none of
                // its attributes could be read.
                if (node == null)
                    return false;
                
                try
                {
                    // If reading the name fails, settingName keeps its current value, which on a
                    // subclass is the name its constructor looked up.
                    settingName = xml.XML_ATTR_Get(node, CFG_ATTR_SETTINGNAME);
                }
                catch { }

                // Starts empty so that, if reading the attribute fails, the constructor below
                // still receives a string and yields the unknown marker.
                string sSettingType = "";
                try
                {
                    sSettingType = xml.XML_ATTR_Get(node, CFG_ATTR_SETTINGTYPE);
                }
                catch { }

                // Built outside the try blocks, so settingType is always replaced on load, with
                // SettingTypeCount when the stored name is absent or unrecognised.
                settingType = new SettingType(sSettingType);

                try
                {
                    left = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_LEFT));
                }
                catch { }
                
                try
                {
                    top = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_TOP));
                }
                catch { }

                try
                {
                    width = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_WIDTH));
                    // The floor of 50 applies only to a value that parsed; for example, Width="20"
                    // loads as 50. If parsing fails, width keeps whatever it held, which is 0 on a
                    // new instance.
                    if (width < 50)
                        width = 50;
                }
                catch { }

                try
                {
                    // Same floor as for width: Height="30" loads as 50, while Height="600" stays
                    // 600.
                    height = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_HEIGHT));
                    if (height < 50)
                        height = 50;
                }
                catch { }

                return true;
            }

            public virtual XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // The element is always named after the base class, including when a subclass
                // calls this method. Subclasses then add their own attributes to the returned
                // node.
                XmlNode node = xml.XML_NODE_Create(xmlDoc, SettingUserGui.SettingUserGuiBase.CFG_NODE_SETTINGSUSERGUIBASE);

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SETTINGNAME, settingName));
                }
                catch { }

                try
                {
                    // An unknown type is written as an empty attribute value (see
                    // SettingType.ToString).
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SETTINGTYPE, settingType.ToString()));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LEFT, left));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TOP, top));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_WIDTH, width));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HEIGHT, height));
                }
                catch { }

                return node;
            }

            /// <summary>
            /// Méthode de correction des paramètres concernant la taille et la position de la page au lancement de l'IHM
            /// </summary>
            /// <param name="screen">Taille effective de l'écran principal</param>
            /// <param name="maxScreenRatioPc">Pourcentage maximal que peut prendre la page par rapport à l'écran</param>
            public void CorrectWindowSize(Rectangle screen, int maxScreenRatioPc)
            {
                // A position is reset only when it is at or beyond the screen's right or bottom
                // edge, and it is reset to 0. A negative position is left as it is.
                if (left >= screen.Right)
                    left = 0;
                if (top >= screen.Bottom)
                    top = 0;
                // The cap uses integer arithmetic, multiplying before dividing. For a 1920 by 1080
                // screen with maxScreenRatioPc 80, width is capped at 80*1920/100 = 1536 and
                // height at 80*1080/100 = 864. Smaller sizes are kept unchanged.
                if (width > maxScreenRatioPc * screen.Width / 100)
                    width = maxScreenRatioPc * screen.Width / 100;
                if (height > maxScreenRatioPc * screen.Height / 100)
                    height = maxScreenRatioPc * screen.Height / 100;
            }
        }

        /// <summary>
        /// Export settings for incidents: a browse path, a one-file-per-record flag, a PDF/CSV
        /// choice and a separate integer format code, all written after the base attributes.
        /// </summary>
        public class SettingUserGuiExportIncident : SettingUserGuiBase
        {
            /// <summary>
            /// These are the values written to ExportFormat. On load, any value containing PDF in
            /// any letter case counts as PDF, and everything else counts as CSV.
            /// </summary>
            public const string FORMAT_CSV = "CSV";
            public const string FORMAT_PDF = "PDF";

            private const string CFG_ATTR_BROWSEPATH = "BrowsePath";
            private const string CFG_ATTR_EXPORTFORMAT = "ExportFormat";
            private const string CFG_ATTR_EXPORTFORMAT2 = "ExportFormat2";
            private const string CFG_ATTR_ONE_FILE_PER_RECORD = "EnableOneFilePerRecord";

            private bool _enableOneFilePerRecord;
            private bool _usePDFFormat;
            /// <summary>
            /// Holds the integer from ExportFormat2, which is read and written separately from the
            /// PDF/CSV attribute.
            /// </summary>
            private int _exportFormat;

            public bool EnableOneFilePerRecord
            {
                get { return _enableOneFilePerRecord; }
                set { _enableOneFilePerRecord = value; }
            }

            public bool UsePDFFormat
            {
                get { return _usePDFFormat; }
                set { _usePDFFormat = value; }
            }

            public int ExportFormat
            {
                get { return _exportFormat; }
                set { _exportFormat = value; }
            }

            private string _browsePath = "";
            public string BrowsePath
            {
                get { return _browsePath; }
                set { _browsePath = value; }
            }

            /// <summary>
            /// The type is set first because the setting name is looked up from it.
            /// </summary>
            public SettingUserGuiExportIncident()
            {
                this.settingType = SettingType.EXPORT_INCIDENT();
                this.settingName = SettingUserGui.GetSettingsName(this.settingType);
            }

            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                // The base call's return value is ignored; the null check above is what produces
                // the false result.
                base.LoadFromXml(node);

                // Overrides the type read by the base, so this object keeps its own kind whatever
                // SettingType attribute the element carries.
                this.settingType = SettingType.EXPORT_INCIDENT();

                try
                {
                    // bool.Parse accepts True or False in any letter case, with surrounding
                    // whitespace allowed. Anything else throws, and the flag keeps its current
                    // value.
                    this._enableOneFilePerRecord = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ONE_FILE_PER_RECORD));
                }
                catch { }

                try
                {
                    this._browsePath = xml.XML_ATTR_Get(node, CFG_ATTR_BROWSEPATH);
                }
                catch { }

                try
                {
                    string format = xml.XML_ATTR_Get(node, CFG_ATTR_EXPORTFORMAT);
                    // ToUpper makes the test case-insensitive, so "pdf" or "Pdf" selects PDF,
                    // while a null value falls through to CSV. Whenever the read succeeds without
                    // containing PDF, the flag is set back to false.
                    if (format != null && format.ToUpper().Contains(FORMAT_PDF))
                    {
                        this._usePDFFormat = true;
                    } 
                    else
                    {
                        this._usePDFFormat = false;
                    }
                }
                catch { }

                try
                {
                    string format = xml.XML_ATTR_Get(node, CFG_ATTR_EXPORTFORMAT2);
                    int iFormat = 0;
                    // TryParse sets iFormat to 0 on failure, so an absent or non-numeric value is
                    // stored as 0.
                    int.TryParse(format, out iFormat);
                    this._exportFormat = iFormat;
                }
                catch { }

                return true;
            }

            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = base.ToXmlNode(xmlDoc);

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_BROWSEPATH, this._browsePath));
                }
                catch { }

                try
                {
                    // Written as True or False, which bool.Parse in LoadFromXml reads back.
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ONE_FILE_PER_RECORD, this._enableOneFilePerRecord.ToString()));
                }
                catch { }

                try
                {
                    // Only the literal PDF or CSV is ever written, so a stored value such as "pdf"
                    // becomes "PDF" after one load and save.
                    if (this._usePDFFormat)
                    {
                        xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_EXPORTFORMAT, FORMAT_PDF));
                    }
                    else
                    {
                        xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_EXPORTFORMAT, FORMAT_CSV));
                    }
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_EXPORTFORMAT2, this._exportFormat));
                }
                catch { }

                return node;
            }
        }

        /// <summary>
        /// Uses the same attributes and rules as the incident export settings, kept under the
        /// EXPORT_VEHICLE type.
        /// </summary>
        public class SettingUserGuiExportVehicle : SettingUserGuiBase
        {
            public const string FORMAT_CSV = "CSV";
            public const string FORMAT_PDF = "PDF";

            private const string CFG_ATTR_BROWSEPATH = "BrowsePath";
            private const string CFG_ATTR_EXPORTFORMAT = "ExportFormat";
            private const string CFG_ATTR_EXPORTFORMAT2 = "ExportFormat2";
            private const string CFG_ATTR_ONE_FILE_PER_RECORD = "EnableOneFilePerRecord";

            private bool _enableOneFilePerRecord;
            private bool _usePDFFormat;
            private int _exportFormat;

            public bool EnableOneFilePerRecord
            {
                get { return _enableOneFilePerRecord; }
                set { _enableOneFilePerRecord = value; }
            }

            public bool UsePDFFormat
            {
                get { return _usePDFFormat; }
                set { _usePDFFormat = value; }
            }

            public int ExportFormat
            {
                get { return _exportFormat; }
                set { _exportFormat = value; }
            }

            private string _browsePath = "";
            public string BrowsePath
            {
                get { return _browsePath; }
                set { _browsePath = value; }
            }

            public SettingUserGuiExportVehicle()
            {
                this.settingType = SettingType.EXPORT_VEHICLE();
                this.settingName = SettingUserGui.GetSettingsName(this.settingType);
            }

            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                base.LoadFromXml(node);

                // Forces the vehicle export type over whatever the base read from the element.
                this.settingType = SettingType.EXPORT_VEHICLE();

                try
                {
                    this._enableOneFilePerRecord = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ONE_FILE_PER_RECORD));
                }
                catch { }

                try
                {
                    this._browsePath = xml.XML_ATTR_Get(node, CFG_ATTR_BROWSEPATH);
                }
                catch { }

                try
                {
                    string format = xml.XML_ATTR_Get(node, CFG_ATTR_EXPORTFORMAT);
                    // Same case-insensitive PDF test as the incident export: any value containing
                    // PDF selects PDF, otherwise CSV is used.
                    if (format != null && format.ToUpper().Contains(FORMAT_PDF))
                    {
                        this._usePDFFormat = true;
                    }
                    else
                    {
                        this._usePDFFormat = false;
                    }
                }
                catch { }

                try
                {
                    string format = xml.XML_ATTR_Get(node, CFG_ATTR_EXPORTFORMAT2);
                    int iFormat = 0;
                    // A non-numeric or absent value is stored as 0.
                    int.TryParse(format, out iFormat);
                    this._exportFormat = iFormat;
                }
                catch { }

                return true;
            }

            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = base.ToXmlNode(xmlDoc);

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_BROWSEPATH, this._browsePath));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ONE_FILE_PER_RECORD, this._enableOneFilePerRecord.ToString()));
                }
                catch { }

                try
                {
                    if (this._usePDFFormat)
                    {
                        xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_EXPORTFORMAT, FORMAT_PDF));
                    }
                    else
                    {
                        xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_EXPORTFORMAT, FORMAT_CSV));
                    }
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_EXPORTFORMAT2, this._exportFormat));
                }
                catch { }

                return node;
            }
        }

        /// <summary>
        /// Adds no attributes of its own. Only the base name and bounds are stored, and the type is
        /// forced to MULTICONFIG on load.
        /// </summary>
        public class SettingUserGuiMultiConfig : SettingUserGuiBase
        {
            public SettingUserGuiMultiConfig()
            {
                this.settingType = SettingType.MULTICONFIG();
                this.settingName = SettingUserGui.GetSettingsName(this.settingType);
            }

            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                base.LoadFromXml(node);
                
                this.settingType = SettingType.MULTICONFIG();

                return true;
            }

            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = base.ToXmlNode(xmlDoc);

                return node;
            }
        }
        
        /// <summary>
        /// Stores only the base fields, with the type forced to MULTICONFIGMES on load.
        /// </summary>
        public class SettingUserGuiMultiConfigMes : SettingUserGuiBase
        {
            public SettingUserGuiMultiConfigMes()
            {
                settingType = SettingType.MULTICONFIGMES();
                settingName = SettingUserGui.GetSettingsName(this.settingType);
            }

            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                base.LoadFromXml(node);
                
                this.settingType = SettingType.MULTICONFIGMES();

                return true;
            }

            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = base.ToXmlNode(xmlDoc);

                return node;
            }
        }

        /// <summary>
        /// Stores only the base fields, with the type forced to MEDIACONFIG on load.
        /// </summary>
        public class SettingUserGuiMediaConfig : SettingUserGuiBase
        {
            public SettingUserGuiMediaConfig()
            {
                settingType = SettingType.MEDIACONFIG();
                settingName = SettingUserGui.GetSettingsName(this.settingType);
            }

            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                base.LoadFromXml(node);
                
                this.settingType = SettingType.MEDIACONFIG();

                return true;
            }

            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = base.ToXmlNode(xmlDoc);

                return node;
            }
        }

        /// <summary>
        /// Incident list window settings: a preview distance, a set of include filters, an applied
        /// filter string, and a list of column widths stored as child elements.
        /// </summary>
        public class SettingUserGuiIncidentList: SettingUserGuiBase
        {
            private const string CFG_ATTR_COLUMNNAME = "Name";
            private const string CFG_ATTR_COLUMNWIDTH = "Width";
            /// <summary>
            /// Name given to each child element written for a column. LoadFromXml does not check
            /// this name and treats every child of the node as a column.
            /// </summary>
            private const string CFG_NODE_COLUMNSWIDTH = "ColumnsWidth";
            private const string CFG_ATTR_PREVIEWDISTANCE = "PreviewDistance";
            private const string CFG_ATTR_INCLUDE_ONGOING = "includeOnGoing";
            private const string CFG_ATTR_INCLUDE_TERMINATED = "includeTerminated";
            private const string CFG_ATTR_INCLUDE_ACK = "includeAcknowledged";
            private const string CFG_ATTR_INCLUDE_NOTACK = "includeNotAcknowledged";
            private const string CFG_ATTR_INCLUDE_ACKFA = "includeAckedFA";
            private const string CFG_ATTR_INCLUDE_TRAFFIC = "includeTraffic";
            private const string CFG_ATTR_INCLUDE_USER = "includeUser";
            private const string CFG_ATTR_INCLUDE_TECHNICAL = "includeTechnical";
            private const string CFG_ATTR_INCLUDE_EXTERNAL = "includeExternal";
            private const string CFG_ATTR_INCLUDE_FUNCTIONAL = "includeFunctional";
            private const string CFG_ATTR_INCLUDE_OFFENSE = "includeOffense";
            private const string CFG_ATTR_SQLFILTER_APPLIED = "sqlFilterApplied";

            /// <summary>
            /// -1 is the value kept when the attribute is absent or not an integer.
            /// </summary>
            public int previewDistance = -1;
            /// <summary>
            /// These defaults apply when an attribute is absent or cannot be parsed: the first
            /// eight filters start as included, while includeExternal, includeFunctional and
            /// includeOffense start as excluded.
            /// </summary>
            public bool includeOnGoing = true;
            public bool includeTerminated = true;
            public bool includeAcknowledged = true;
            public bool includeNotAcknowledged = true;
            public bool includeAckedFA = true;
            public bool includeTraffic = true;
            public bool includeUser = true;
            public bool includeTechnical = true;
            public bool includeExternal = false;
            public bool includeFunctional = false;
            public bool includeOffense = false;
            /// <summary>
            /// Read and written as a plain attribute string; nothing in this class parses or checks
            /// it.
            /// </summary>
            public string sqlFilterApplied = "";

            /// <summary>
            /// Loading appends to this list without clearing it, so loading twice into the same
            /// instance repeats the columns.
            /// </summary>
            public List<ColumnWidth> columnsWidth = new List<ColumnWidth>();
            
            public SettingUserGuiIncidentList()
            {
                this.settingType = SettingType.INCIDENTLIST();
                this.settingName = SettingUserGui.GetSettingsName(this.settingType);
            }

            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                base.LoadFromXml(node);

                this.settingType = SettingType.INCIDENTLIST();

                try
                {
                    // On failure TryParse writes 0 into previewDistance, so the explicit reset to
                    // -1 is what keeps the marker. For example, "abc" gives -1 and "250" gives
                    // 250.
                    if(!int.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_PREVIEWDISTANCE), out previewDistance))
                        previewDistance = -1;
                }
                catch { }

                try
                {
                    // Every child node is read as a column, whatever its element name. If reading
                    // one of them throws, the loop stops there, and the columns already added stay
                    // in the list.
                    foreach(XmlNode columnNode in xml.XML_NODE_GetChilds(node))
                    {
                        string columnName = xml.XML_ATTR_Get(columnNode, CFG_ATTR_COLUMNNAME);
                        int width = -1;
                        // The -1 start value does not survive a failed TryParse, which sets width
                        // to 0. A column with Width="x" is therefore stored with width 0.
                        int.TryParse(xml.XML_ATTR_Get(columnNode, CFG_ATTR_COLUMNWIDTH), out width);
                        this.columnsWidth.Add(new ColumnWidth(columnName, width));
                    }
                }
                catch { }

                try
                {
                    this.sqlFilterApplied = xml.XML_ATTR_Get(node, CFG_ATTR_SQLFILTER_APPLIED);
                }
                catch { }

                try
                {
                    // Each filter has its own try block, so a bad value for one flag leaves only
                    // that flag at its default.
                    this.includeOnGoing = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INCLUDE_ONGOING));
                }
                catch { }

                try
                {
                    this.includeTerminated = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INCLUDE_TERMINATED));
                }
                catch { }

                try
                {
                    this.includeAcknowledged = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INCLUDE_ACK));
                }
                catch { }

                try
                {
                    this.includeNotAcknowledged = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INCLUDE_NOTACK));
                }
                catch { }

                try
                {
                    this.includeAckedFA = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INCLUDE_ACKFA));
                }
                catch { }

                try
                {
                    this.includeTraffic = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INCLUDE_TRAFFIC));
                }
                catch { }

                try
                {
                    this.includeUser = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INCLUDE_USER));
                }
                catch { }

                try
                {
                    this.includeTechnical = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INCLUDE_TECHNICAL));
                }
                catch { }

                try
                {
                    this.includeExternal = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INCLUDE_EXTERNAL));
                }
                catch { }

                try
                {
                    this.includeFunctional = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INCLUDE_FUNCTIONAL));
                }
                catch { }

                try
                {
                    this.includeOffense = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INCLUDE_OFFENSE));
                }
                catch { }

                return true;
            }

            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = base.ToXmlNode(xmlDoc);

                try
                {
                    // Written as text, so -1 is saved and read back as the not-set marker.
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PREVIEWDISTANCE, previewDistance.ToString()));
                }
                catch { }

                try
                {
                    foreach(ColumnWidth column in this.columnsWidth)
                    {
                        // Writes one child element per column, with the same Width and Name
                        // attributes that LoadFromXml reads. These attributes sit on the child, so
                        // they do not clash with the base Width attribute on the parent element.
                        XmlNode columnNode = xml.XML_NODE_Create(xmlDoc, CFG_NODE_COLUMNSWIDTH);
                        xml.XML_NODE_AppendAttribute(columnNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COLUMNWIDTH, column.Width));
                        xml.XML_NODE_AppendAttribute(columnNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COLUMNNAME, column.Name));

                        xml.XML_NODE_AppendChildNode(node, columnNode);
                    }
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SQLFILTER_APPLIED, this.sqlFilterApplied));
                }
                catch { }

                try
                {
                    // Flags are written as True or False, matching what bool.Parse reads back.
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCLUDE_ONGOING, this.includeOnGoing.ToString()));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCLUDE_TERMINATED, this.includeTerminated.ToString()));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCLUDE_ACK, this.includeAcknowledged.ToString()));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCLUDE_NOTACK, this.includeNotAcknowledged.ToString()));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCLUDE_ACKFA, this.includeAckedFA.ToString()));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCLUDE_TRAFFIC, this.includeTraffic.ToString()));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCLUDE_USER, this.includeUser.ToString()));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCLUDE_TECHNICAL, this.includeTechnical.ToString()));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCLUDE_EXTERNAL, this.includeExternal.ToString()));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCLUDE_FUNCTIONAL, this.includeFunctional.ToString()));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCLUDE_OFFENSE, this.includeOffense.ToString()));
                }
                catch { }

                return node;
            }
        }

        /// <summary>
        /// Splitter positions for the incident preview window. Each defaults to -1 and goes back to
        /// -1 when its attribute is absent or not an integer.
        /// </summary>
        public class SettingUserGuiIncidentPreview : SettingUserGuiBase
        {
            private const string CFG_ATTR_SPLITTER_DISTANCE1 = "SplitterDistance1";
            private const string CFG_ATTR_SPLITTER_DISTANCE2 = "SplitterDistance2";
            private const string CFG_ATTR_SPLITTER_DISTANCE3 = "SplitterDistance3";
            private const string CFG_ATTR_SPLITTER_IMG_DISTANCE = "SplitterImgDistance";

            public int SplitterDistance1 = -1;
            public int SplitterDistance2 = -1;
            public int SplitterDistance3 = -1;
            public int SplitterImgDistance = -1;

            public SettingUserGuiIncidentPreview()
            {
                this.settingType = SettingType.INCIDENTPREVIEW();
                this.settingName = SettingUserGui.GetSettingsName(this.settingType);
            }

            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                base.LoadFromXml(node);

                this.settingType = SettingType.INCIDENTPREVIEW();

                try
                {
                    // The reset is needed because TryParse stores 0 on failure. Without it, an
                    // absent SplitterDistance1 would load as 0 instead of -1.
                    if (!int.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_SPLITTER_DISTANCE1), out SplitterDistance1))
                        SplitterDistance1 = -1;
                }
                catch { }

                try
                {
                    if (!int.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_SPLITTER_DISTANCE2), out SplitterDistance2))
                        SplitterDistance2 = -1;
                }
                catch { }

                try
                {
                    if (!int.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_SPLITTER_DISTANCE3), out SplitterDistance3))
                        SplitterDistance3 = -1;
                }
                catch { }

                try
                {
                    if (!int.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_SPLITTER_IMG_DISTANCE), out SplitterImgDistance))
                        SplitterImgDistance = -1;
                }
                catch { }

                return true;
            }

            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = base.ToXmlNode(xmlDoc);

                try
                {
                    // Saved as text so that -1 survives a save and reload as the not-set marker.
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SPLITTER_DISTANCE1, SplitterDistance1.ToString()));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SPLITTER_DISTANCE2, SplitterDistance2.ToString()));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SPLITTER_DISTANCE3, SplitterDistance3.ToString()));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SPLITTER_IMG_DISTANCE, SplitterImgDistance.ToString()));
                }
                catch { }

                return node;
            }
        }

        public partial class SettingUserGuiSequenceList : SettingUserGuiBase
        {
            /// <summary>
            /// Same text as CFG_NODE_COLUMNSWIDTH in the incident list class, but declared here as
            /// an attribute name.
            /// </summary>
            private const string CFG_ATTR_COLUMNSWIDTH = "ColumnsWidth";
            private const string CFG_ATTR_SPLITTERPOS = "SplitterPos";
        }
    }
}
