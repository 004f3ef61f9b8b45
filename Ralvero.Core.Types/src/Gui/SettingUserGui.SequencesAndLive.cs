/*
 * Holds the user's saved layout and display settings for the sequence list, sequence export,
 * sequence extraction, monitor/incident list, live view, live popup, multi-live and video grid
 * screens, each as its own nested class derived from SettingUserGuiBase. Each constructor sets the
 * type and name that identify the setting. LoadFromXml lets the base read the node first, then
 * reads this class's attributes one at a time, keeping the current value whenever one is absent or
 * unreadable. ToXmlNode takes the base node and appends one attribute per persisted field.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;

using Ralvero.Core.Syst;
using Ralvero.Core.Types.Streams;
using Ralvero.Core.Types.Base;
using items = Ralvero.Core.Types.Base.Items;
using static Ralvero.Core.Types.Base.Items;

namespace Ralvero.Core.Types.Gui
{
    /// <summary>
    /// personnalisation de l'ihm par l'utilisateur
    /// </summary>
    public partial class SettingUserGui
    {
        public partial class SettingUserGuiSequenceList : SettingUserGuiBase
        {
            #region " Propriétés "

            /// <summary>
            /// Column widths of the sequence list, stored in the XML as a single attribute string
            /// that ListTools converts to and from a list of integers.
            /// </summary>
            public List<int> columnsWidth = new List<int>();
            /// <summary>
            /// Kept when the attribute is absent or unparsable, because LoadFromXml swallows the
            /// parse exception without touching this field.
            /// </summary>
            public int splitterPos = 200;

            #endregion

            /// <summary>
            /// Binds this instance to the sequence-list setting type and derives its name from that
            /// type, so the pair stays consistent until LoadFromXml runs.
            /// </summary>
            public SettingUserGuiSequenceList()
            {
                settingType = SettingType.SEQUENCELIST();
                settingName = SettingUserGui.GetSettingsName(settingType); 
            }

            /// <summary>
            /// Returns false only for a null node. Otherwise it returns true even if every
            /// attribute read fails, so a true result does not mean any value was loaded.
            /// </summary>
            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                // The base load runs first, and settingType is assigned again just after it, so
                // this object keeps its own type whatever the base step leaves in that field.
                base.LoadFromXml(node);
                settingType = SettingType.SEQUENCELIST();
                // On success the whole list is replaced rather than merged. On any exception the
                // previous list, by default empty, stays as it was.
                try { columnsWidth = ListTools.IntListFromString(xml.XML_ATTR_Get(node, CFG_ATTR_COLUMNSWIDTH)); }
                catch { }
                try { splitterPos = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SPLITTERPOS)); }
                catch { }
                return true;
            }

            /// <summary>
            /// Each attribute is appended in its own try block, so a failure on the column widths
            /// still lets the splitter position be written.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = base.ToXmlNode(xmlDoc);                
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,CFG_ATTR_COLUMNSWIDTH, ListTools.IntListToString(columnsWidth))); }
                catch {;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,CFG_ATTR_SPLITTERPOS, splitterPos.ToString())); }
                catch {;}
                return node;
            }
        }
        /// <summary>
        /// Export options for sequences: two target folders, whether to copy the sequence, whether
        /// to convert it with a codec and sampling settings, and the on-screen date, time, text and
        /// incident-arrow overlay with its alignments.
        /// </summary>
        public class SettingUserGuiExportSequences : SettingUserGuiBase
        {
            #region " Constantes "

            /// <summary>
            /// These strings are the attribute names in the saved XML, so renaming one stops
            /// earlier files from filling that field, which then keeps its default.
            /// </summary>
            const string CFG_ATTR_REP1 = "Rep1";
            const string CFG_ATTR_REP2 = "Rep2";
            const string CFG_ATTR_EXPORTTOREP2 = "ExportToRep2";
            const string CFG_ATTR_COPYSEQ = "CopySeq";
            const string CFG_ATTR_CONVERTTOAVI = "ConvertToAvi";
            const string CFG_ATTR_CODEC = "Codec";
			const string CFG_ATTR_SAMPLINGSIZE = "SamplingSize";
			const string CFG_ATTR_SAMPLINGFPS = "SamplingFps";
            const string CFG_ATTR_COMPRESSIONRATE = "CompressionRate";
            const string CFG_ATTR_OSDDATE = "OsdDate";
            const string CFG_ATTR_OSDTIME = "OsdTime";
            const string CFG_ATTR_OSDDATETIMEHORZALIGN = "OsdDateTimeHorzAlign";
            const string CFG_ATTR_OSDDATETIMEVERTALIGN = "OsdDateTimeVertAlign";
            const string CFG_ATTR_OSDTEXT = "OsdText";
            const string CFG_ATTR_OSDTEXTALIGN = "OsdTextAlign";//compatiblité
            const string CFG_ATTR_OSDTEXTHORZALIGN = "OsdTextHorzAlign";
            const string CFG_ATTR_OSDTEXTVERTALIGN = "OsdTextVertAlign";
            const string CFG_ATTR_OSDINCARROW = "OsdIncArrow";
            #endregion

            #region " Propriétés "

            /// <summary>
            /// Folder paths stored exactly as read. An empty string is the default when nothing has
            /// been saved.
            /// </summary>
            public string Rep1 = "";
            public string Rep2 = "";

            public bool ExportToRep2 = false;
            public bool CopySeq = true;
            public bool ConvertToAvi = false;
            public StreamCodec ConvCodec = StreamCodec.MJPEG();
            public int ConvSamplingSize = 1;
            public int ConvSamplingFps = 1;
            public int ConvCompressionRate = 50;
            public bool OsdDate = false;
            public bool OsdTime = true;            
            /// <summary>
            /// No initializer, so until an attribute is read these two alignments hold the enum's
            /// default value, the member equal to zero.
            /// </summary>
            public Align.HorzAlignement OsdDateTimeHorzAlign;
            public Align.VertAlignement OsdDateTimeVertAlign;
            public string OsdText = "%D %T %A";
            /// <summary>
            /// Unlike the horizontal text alignment just below, this one has an explicit default of
            /// BOTTOM, which it keeps when the saved attribute is missing.
            /// </summary>
            public Align.VertAlignement OsdTextVertAlign = Align.VertAlignement.BOTTOM;
            public Align.HorzAlignement OsdTextHorzAlign; //compatibilité (avant:NONE:Getset)
            public EOsdStyle OsdStyle; 
            
            public bool OsdIncArrow = true;
            public EOsdIncidentLocation OsdIncidentLocation = EOsdIncidentLocation.BottomLeft;



            #endregion

            /// <summary>
            /// Sets the export-sequence type and its matching name. LoadFromXml later sets the same
            /// type again.
            /// </summary>
            public SettingUserGuiExportSequences()
            {
                settingType = SettingType.EXPORTSEQUENCE();
                settingName = SettingUserGui.GetSettingsName(settingType); 
            }

            /// <summary>
            /// Each field is read in a separate try block, so one missing or malformed attribute,
            /// for example CopySeq="yes", which Boolean.Parse rejects, leaves only that field at
            /// its current value while the rest still load.
            /// </summary>
            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                base.LoadFromXml(node);
                // Assigned again after the base load for the same reason as in the other setting
                // classes: the object must keep the export type regardless of what the base read.
                settingType = SettingType.EXPORTSEQUENCE();
                try { Rep1 = xml.XML_ATTR_Get(node, CFG_ATTR_REP1); }
                catch { }
                try { Rep2 = xml.XML_ATTR_Get(node, CFG_ATTR_REP2); }
                catch { }
                // Boolean.Parse accepts "True" or "False" in any letter case, which matches what a
                // bool turns into as a string, so saved flags read back unchanged.
                try { ExportToRep2 = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_EXPORTTOREP2)); }
                catch { }
                try { CopySeq = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_COPYSEQ)); }
                catch { }
                try { ConvertToAvi = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_CONVERTTOAVI)); }
                catch { }
                // The codec is rebuilt from its stored string. If construction throws, the MJPEG
                // default from the field initializer stays in place.
                try { ConvCodec = new StreamCodec(xml.XML_ATTR_Get(node, CFG_ATTR_CODEC)); }
                catch { }
                try { ConvSamplingSize = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SAMPLINGSIZE)); }
                catch { }
                try { ConvSamplingFps = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SAMPLINGFPS)); }
                catch { }
                try { ConvCompressionRate = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_COMPRESSIONRATE)); }
                catch { }
                try { OsdDate = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_OSDDATE)); }
                catch { }
                try { OsdTime = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_OSDTIME)); }
                catch { }
                // The alignment is converted from its stored text by
                // Align.HorzAlignementFromString. If that call throws, the alignment keeps its
                // previous value.
                try { OsdDateTimeHorzAlign = Align.HorzAlignementFromString(xml.XML_ATTR_Get(node, CFG_ATTR_OSDDATETIMEHORZALIGN)); }
                catch { }
                try { OsdDateTimeVertAlign = Align.VertAlignementFromString(xml.XML_ATTR_Get(node, CFG_ATTR_OSDDATETIMEVERTALIGN)); }
                catch { }
                try { OsdText = xml.XML_ATTR_Get(node, CFG_ATTR_OSDTEXT); }
                catch { }
                try { OsdTextHorzAlign = Align.HorzAlignementFromString(xml.XML_ATTR_Get(node, CFG_ATTR_OSDTEXTHORZALIGN)); }//exception si pas attribut
                catch { }
                try { OsdTextVertAlign = Align.VertAlignementFromString(xml.XML_ATTR_Get(node, CFG_ATTR_OSDTEXTVERTALIGN)); }//exception si pas attribut
                catch { }
                try { OsdIncArrow = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_OSDINCARROW)); }
                catch { }
                return true;
            }

            /// <summary>
            /// The base node comes first and this class's attributes are added to it in a fixed
            /// order. A failure on one attribute drops only that one from the output.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = base.ToXmlNode(xmlDoc);
                // XML_ATTR_Create is called here with strings, bools, ints, enums and a codec
                // object, leaving each value's text form to that helper.
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_REP1, Rep1)); } 
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_REP2, Rep2)); } 
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_EXPORTTOREP2, ExportToRep2)); } 
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COPYSEQ, CopySeq)); } 
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CONVERTTOAVI, ConvertToAvi)); } 
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CODEC, ConvCodec)); } 
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SAMPLINGSIZE, ConvSamplingSize)); }
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SAMPLINGFPS, ConvSamplingFps)); }
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COMPRESSIONRATE, ConvCompressionRate)); } 
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDDATE, OsdDate)); } 
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDTIME, OsdTime)); } 
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDDATETIMEHORZALIGN, OsdDateTimeHorzAlign)); } 
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDDATETIMEVERTALIGN, OsdDateTimeVertAlign)); } 
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDTEXT, OsdText)); } 
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDTEXTHORZALIGN, OsdTextHorzAlign)); }
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDTEXTVERTALIGN, OsdTextVertAlign)); }
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDINCARROW, OsdIncArrow)); } 
                catch { ;}
                return node;
            }
        }
        /// <summary>
        /// Remembers the destination folders offered for extracting sequences and which one is
        /// currently selected.
        /// </summary>
        public class SettingUserGuiExtractionSequences : SettingUserGuiBase
        {
            #region " Constantes "

            const string CFG_ATTR_SELDESTFOLDER = "SelDestFolder";
            const string CFG_ATTR_DESTFOLDER = "DestFolder";
            /// <summary>
            /// Element name used for each saved folder. Every folder is written as its own child
            /// element carrying a single DestFolder attribute.
            /// </summary>
            const string CFG_NODE_DESTFOLDERS = "DestFolders";

            #endregion

            #region " Propriétés "

            public string SelDestFolder = "";
            /// <summary>
            /// Ordered list of folder paths, filled by LoadFromXml and written back one child
            /// element per entry by ToXmlNode.
            /// </summary>
            public List<string> DestFolders = new List<string>();

            #endregion

            public SettingUserGuiExtractionSequences()
            {
                settingType = SettingType.EXTRACTIONSEQUENCE();
                settingName = SettingUserGui.GetSettingsName(settingType); 
            }

            /// <summary>
            /// Unlike the other classes, all reads share one try block, so an exception on the
            /// selected folder or on any child stops the rest of the loading, and the folders
            /// already added stay in the list.
            /// </summary>
            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                base.LoadFromXml(node);
                settingType = SettingType.EXTRACTIONSEQUENCE();
                try
                {
                    // The selected folder is replaced only when the read returns a non-null value.
                    // Otherwise the empty default or earlier value is kept.
                    string SelectedFolder = xml.XML_ATTR_Get(node, CFG_ATTR_SELDESTFOLDER);
                    if (SelectedFolder != null)
                        SelDestFolder = SelectedFolder;
                    // Every child of the node is treated as a folder entry, in document order,
                    // whatever its element name. Entries are appended to the existing list, so
                    // loading twice into the same object repeats them; three children give three
                    // more entries.
                    foreach(XmlNode folderNode in xml.XML_NODE_GetChilds(node))
                    {
                        string folder = xml.XML_ATTR_Get(folderNode, CFG_ATTR_DESTFOLDER);                        
                        DestFolders.Add(folder);                        
                    }                    
                }
                catch { }
                return true;
            }

            /// <summary>
            /// The selected folder is written as an attribute and each folder as a child element,
            /// all inside one try block. A failure part-way leaves the node with the folders
            /// appended so far.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = base.ToXmlNode(xmlDoc);
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SELDESTFOLDER, SelDestFolder));
                    // List order is kept in the child elements, and LoadFromXml reads children in
                    // the same order, so the folder order survives a save and reload.
                    foreach (string folder in DestFolders)
                    {
                        XmlNode nodeDestFolder = xml.XML_NODE_Create(xmlDoc, CFG_NODE_DESTFOLDERS);
                        xml.XML_NODE_AppendAttribute(nodeDestFolder, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DESTFOLDER, folder));
                        xml.XML_NODE_AppendChildNode(node, nodeDestFolder);
                    }                    
                }
                catch {;}
                return node;
            }
        }
        
        /// <summary>
        /// Stores the two splitter positions of the screen combining the monitor view and the
        /// incident list.
        /// </summary>
        public class SettingUserGuiMonitorAndIncidentList : SettingUserGuiBase
        {
            #region " Constantes "

            const string CFG_ATTR_SPLITTERPOSH = "SplitterPosH";
            const string CFG_ATTR_SPLITTERPOSV = "SplitterPosV";

            #endregion

            #region " Propriétés "

            /// <summary>
            /// Horizontal and vertical splitter positions, defaulting to 200 and 500. Each is kept
            /// separately when its own attribute cannot be read.
            /// </summary>
            public int splitterPosH = 200;
            public int splitterPosV = 500;

            #endregion

            public SettingUserGuiMonitorAndIncidentList()
            {
                settingType = SettingType.MONITORANDINCIDENTLIST();
                settingName = SettingUserGui.GetSettingsName(settingType); 
            }

            /// <summary>
            /// The two positions are parsed in separate try blocks, so for example
            /// SplitterPosH="abc" makes Int32.Parse throw and keeps 200, while SplitterPosV can
            /// still load.
            /// </summary>
            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                base.LoadFromXml(node);
                settingType = SettingType.MONITORANDINCIDENTLIST();
                try
                {
                    splitterPosH = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SPLITTERPOSH));
                }
                catch { }
                try
                {
                    splitterPosV = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SPLITTERPOSV));
                }
                catch { }
                return true;
            }

            /// <summary>
            /// Positions are written as plain integer text, the form Int32.Parse reads back in
            /// LoadFromXml.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = base.ToXmlNode(xmlDoc);
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SPLITTERPOSH, splitterPosH.ToString()));}
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SPLITTERPOSV, splitterPosV.ToString()));}
                catch { ;}
                return node;
            }
        }
        /// <summary>
        /// Live-view display options: debug level, DirectX use, on-screen overlay style, masks and
        /// arrows with their colours and thicknesses, toolbar, aspect ratio, display delay and
        /// stream URL display. SettingUserGuiLivePopup derives from it and reuses all of them.
        /// </summary>
        public class SettingUserGuiLive : SettingUserGuiBase
        {
            #region " Constantes "

            /// <summary>
            /// Attribute names as they appear in the saved XML. LoadFromXml and ToXmlNode must use
            /// the same constant for a value to survive a save and reload.
            /// </summary>
            const string CFG_ATTR_LEVELDEBUG = "LevelDebug";
            const string CFG_ATTR_USEDIRECTX = "UseDirectX";
            const string CFG_ATTR_OSD = "Osd";
            const string CFG_ATTR_OSDSTYLE = "OsdStyle";
            const string CFG_ATTR_OSDINCIDENTLOCATION = "OsdIncidentLocation";
            const string CFG_ATTR_OSDDXTRANSPARENCY = "OsdDxTransparency";
            const string CFG_ATTR_OSDBOUNDINGBOX = "OsdBoundingBox";
            const string CFG_ATTR_OSDSHOWBUTTONS = "OsdShowButtons";
            const string CFG_ATTR_OSDSHOWMASKALWAYS = "OsdShowMaskAlways";
            const string CFG_ATTR_OSDMASKTHICKNESS = "OsdMaskThickness";
            const string CFG_ATTR_OSDMASKCOLOR = "OsdMaskColor";
            const string CFG_ATTR_OSDARROWTHICKNESS = "OsdArrowThickness";
            const string CFG_ATTR_OSDARROWCOLOR = "OsdArrowColor";
            const string CFG_ATTR_DISPLAYFREQ = "DisplayFreq";
            const string CFG_ATTR_SAVETOFILE = "SaveToFile";
            const string CFG_ATTR_TOOLBAR = "ToolBar";
            const string CFG_ATTR_ASPECTRATIO = "AspectRatio";
            const string CFG_ATTR_DISPLAYDELAYMSEC = "DisplayDelayMSec";//(spécif live)
            const string CFG_ATTR_SHOWSTREAMURL = "ShowStreamUrl";//(spécif live)

            #endregion

            #region " Propriétés "

            public int levelDebug = 0;
            public bool useDirectX = false;
            public bool osd = true;
            /// <summary>
            /// No initializer, so these two enums start at their zero value until a saved attribute
            /// is parsed.
            /// </summary>
            public EOsdStyle osdStyle;
            public EOsdIncidentLocation osdIncidentLocation = EOsdIncidentLocation.BottomLeft;
            public int osdDxTransparency = 25;
            public bool osdBoundingBox = false;
            public bool osdShowButtons = true;
            public bool osdShowMaskAlways = false;
            public int osdMaskThickness = 2;
            /// <summary>
            /// Stored by colour name. Saving Color.Red writes "Red" through ToKnownColor, and
            /// Color.FromName("Red") gives back Red on load.
            /// </summary>
            public Color osdMaskColor = Color.Red;
            public int osdArrowThickness = 4;
            public Color osdArrowColor = Color.Red;
            public bool displayFreq = false;
            public bool saveToFile = true;
            public bool toolBar = true;
            public EAspectRatio AspectRatio;
            public int displayDelayMSec = 0;//(spécif live)
            public bool showStreamUrl = false;//(spécif live)
            #endregion

            /// <summary>
            /// When a SettingUserGuiLivePopup is created, this constructor runs first and its type
            /// and name are then replaced by the popup's own.
            /// </summary>
            public SettingUserGuiLive()
            {
                settingType= SettingType.LIVE(); 
                settingName = SettingUserGui.GetSettingsName(settingType); 
            }

            /// <summary>
            /// Each attribute is read independently and any exception is swallowed. AspectRatio is
            /// read first here, but no field depends on another, so the order of these reads does
            /// not matter.
            /// </summary>
            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;
                base.LoadFromXml(node);
                // Assigned after the base load. For a popup instance, the popup's LoadFromXml
                // overrides this again after calling this method.
                settingType = SettingType.LIVE();
                // Enum.Parse reads the name that ToXmlNode wrote with ToString. An unknown name
                // throws and the current AspectRatio is kept.
                try { AspectRatio = (EAspectRatio)Enum.Parse(typeof(EAspectRatio), xml.XML_ATTR_Get(node, CFG_ATTR_ASPECTRATIO)); }
                catch { }
                try { levelDebug = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_LEVELDEBUG)); }
                catch { }
                try { useDirectX = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_USEDIRECTX)); }
                catch { }
                try { osd = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_OSD)); }
                catch { }
                try { osdStyle = (EOsdStyle)Enum.Parse(typeof(EOsdStyle), xml.XML_ATTR_Get(node, CFG_ATTR_OSDSTYLE)); }
                catch { }
                try { osdIncidentLocation = (EOsdIncidentLocation)Enum.Parse(typeof(EOsdIncidentLocation), xml.XML_ATTR_Get(node, CFG_ATTR_OSDINCIDENTLOCATION)); }
                catch { }
                try { osdDxTransparency = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_OSDDXTRANSPARENCY)); }
                catch { }
                try { osdShowButtons = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_OSDSHOWBUTTONS)); }
                catch { }
                try { osdShowMaskAlways = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_OSDSHOWMASKALWAYS)); }
                catch { }
                try { osdMaskThickness = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_OSDMASKTHICKNESS)); }
                catch { }
                // Color.FromName pairs with the ToKnownColor().ToString() used when saving, so a
                // named colour such as Red round-trips by name.
                try { osdMaskColor = Color.FromName(xml.XML_ATTR_Get(node, CFG_ATTR_OSDMASKCOLOR)); }
                catch { }
                try { osdArrowThickness = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_OSDARROWTHICKNESS)); }
                catch { }
                try { osdArrowColor = Color.FromName(xml.XML_ATTR_Get(node, CFG_ATTR_OSDARROWCOLOR)); }
                catch { }
                try { osdBoundingBox = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_OSDBOUNDINGBOX)); }
                catch { }
                try { displayFreq = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_DISPLAYFREQ)); }
                catch { }
                try { saveToFile = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SAVETOFILE)); }
                catch { }
                try { toolBar = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_TOOLBAR)); }
                catch { }
                try { displayDelayMSec = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_DISPLAYDELAYMSEC)); }
                catch { }
                try { showStreamUrl = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWSTREAMURL)); }
                catch { }
                return true;
            }

            /// <summary>
            /// Every value is turned into a string explicitly here, in a separate try block for
            /// each attribute. The order of these calls sets the order of the attributes in the
            /// written node.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = base.ToXmlNode(xmlDoc);
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ASPECTRATIO, AspectRatio.ToString())); }                
                catch{;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LEVELDEBUG, levelDebug.ToString())); } 
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USEDIRECTX, useDirectX.ToString())); } 
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSD, osd.ToString())); }
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDSTYLE, osdStyle.ToString()));}
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDINCIDENTLOCATION, osdIncidentLocation.ToString()));}
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDDXTRANSPARENCY, osdDxTransparency.ToString())); }
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDSHOWBUTTONS, osdShowButtons.ToString())); }
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDSHOWMASKALWAYS, osdShowMaskAlways.ToString())); }
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDMASKTHICKNESS, osdMaskThickness.ToString())); }
                catch { ;}
                // The colour is saved as its KnownColor name rather than as ARGB numbers, which is
                // the form LoadFromXml expects.
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDMASKCOLOR, osdMaskColor.ToKnownColor().ToString())); }
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDARROWTHICKNESS, osdArrowThickness.ToString())); }
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDARROWCOLOR, osdArrowColor.ToKnownColor().ToString()));}
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OSDBOUNDINGBOX, osdBoundingBox.ToString())); }
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DISPLAYFREQ, displayFreq.ToString())); }
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SAVETOFILE, saveToFile.ToString())); }
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TOOLBAR, toolBar.ToString())); }
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DISPLAYDELAYMSEC, displayDelayMSec.ToString())); }
                catch { ;}
                try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWSTREAMURL, showStreamUrl.ToString())); }
                catch { ;}
                return node;
            }
        }
        /// <summary>
        /// Same fields and XML layout as the live view. Only the setting type and name differ, so a
        /// popup's settings are stored apart from the main live view's.
        /// </summary>
        public class SettingUserGuiLivePopup : SettingUserGuiLive
        {

            /// <summary>
            /// The base constructor has already set the live type and name. Both are overwritten
            /// here with the popup's.
            /// </summary>
            public SettingUserGuiLivePopup()
            {
                settingType = SettingType.LIVE_POPUP();
                settingName = SettingUserGui.GetSettingsName(settingType);
            }

            /// <summary>
            /// Delegates every field to the live-view loader, then puts the popup type back,
            /// because that loader sets settingType to the live type.
            /// </summary>
            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                base.LoadFromXml(node);
                settingType = SettingType.LIVE_POPUP();
                return true;
            }

            /// <summary>
            /// Writes exactly what the live view writes, with no extra attributes.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                return base.ToXmlNode(xmlDoc);
            }
        }
        /// <summary>
        /// Carries no fields of its own, so its saved form is whatever SettingUserGuiBase writes,
        /// tagged with the multi-live type.
        /// </summary>
        public class SettingUserGuiMultiLive : SettingUserGuiBase
        {
            public SettingUserGuiMultiLive()
            {
                settingType = SettingType.MULTILIVE();
                settingName = SettingUserGui.GetSettingsName(settingType);
            }

            /// <summary>
            /// Returns false only for a null node. After the base load the multi-live type is set
            /// again.
            /// </summary>
            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                base.LoadFromXml(node);
                settingType = SettingType.MULTILIVE();
                return true;
            }

            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                return base.ToXmlNode(xmlDoc);
            }
        }

        public partial class SettingUserGuiVideoGrid : SettingUserGuiBase
        {
            #region " Constantes "

            /// <summary>
            /// Attribute name under which the organisation identifier of the video grid is read.
            /// </summary>
            const string CFG_ATTR_ORGA_ID = "VideoGridOrgaId";

            #endregion

            #region " Propriétés "

            /// <summary>
            /// Defaults to 0 and keeps that value when the attribute is missing or not an integer.
            /// </summary>
            public int VideoGridOrgaId = 0;            

            #endregion

            /// <summary>
            /// Binds this instance to the video-grid setting type and its derived name.
            /// </summary>
            public SettingUserGuiVideoGrid()
            {
                settingType = SettingType.VIDEOGRID();
                settingName = SettingUserGui.GetSettingsName(settingType);
            }

            /// <summary>
            /// Same pattern as the other classes: null gives false, then the base load runs, the
            /// type is set again, and one integer is read inside its own try block.
            /// </summary>
            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                base.LoadFromXml(node);
                settingType = SettingType.VIDEOGRID();
                // Int32.Parse rejects text such as "" or "12a", and the exception is swallowed,
                // leaving VideoGridOrgaId at its previous value.
                try { VideoGridOrgaId = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ORGA_ID)); }
                catch { }
                
                return true;
            }        
        }
    }
}
