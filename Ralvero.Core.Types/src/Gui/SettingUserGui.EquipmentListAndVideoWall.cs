/*
 * Persists several per-user GUI settings classes (equipment list, slide show, vehicle list, video
 * wall favourites, admin) to and from XML. Each class follows one pattern: the base class writes
 * or reads the common part of a settings node, then the subclass adds or reads its own attributes
 * and child nodes. Most fields sit in their own try/catch, so one bad value does not stop the
 * rest. A few classes can also serialize themselves whole through XmlSerializer, which writes
 * public fields directly and is a separate format from the node-based one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Gui
{
	public partial class SettingUserGui
	{	
		public partial class SettingUserGuiEquipmentList : SettingUserGuiBase
		{			
			/// <summary>
			/// Starts from the node the base class builds and adds one attribute per flag, each in
			/// its own try block so a failure on one attribute does not stop the others from being
			/// written.
			/// </summary>
			public override XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode xmlNodeSettgs = base.ToXmlNode(xmlDoc);
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWHAZMAT, showHazMat.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWCLASSIF, showClassif.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWRADAR, showRadar.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWLPR, showLpr.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWMNGLPR, showMngLpr.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWJOYSTICK, showJoystick.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWNETWORK, showNetwork.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWRECORDER, showRecorder.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWENCODER, showEncoder.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWDECODER, showDecoder.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWANALYZER, showAnalyzer.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWSUPERSERVER, showSuperServer.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWVEHDETEC, showVehDetec.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWSERVER, showServer.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWCAMERA, showCamera.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWUNKNOWN, showUnknown.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWALLEQT, showAllEqt.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWNORESPONSE, showNoResponse.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWWARNING, showWarning.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWERROR, showError.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWNORMAL, showNormal.ToString()));
				}
				catch { }
				try
				{
					// The column layout is itself serialized to an XML string by
					// GuiSettings.ToXmlString and stored as the text of a single attribute on the
					// settings node.
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GUI_SETTINGS, guiSettings.ToXmlString()));
				}
				catch
				{
				}
				return xmlNodeSettgs;
			}
			/// <summary>
			/// Returns the parsed integer, or defaultVal when the text cannot be parsed, e.g. an
			/// attribute holding "abc" gives defaultVal.
			/// </summary>
			int GetIntSetting(XmlNode settingNodes, string attrName, int defaultVal)
			{
				try
				{
					return int.Parse(GetStringSetting(settingNodes, attrName, defaultVal.ToString()));
				}
				catch
				{
					return defaultVal;
				}
			}
			/// <summary>
			/// Reads one attribute by name; defaultVal is returned only when the attribute lookup
			/// throws.
			/// </summary>
			string GetStringSetting(XmlNode settingNodes, string attrName, string defaultVal)
			{
				string ret = "";
				try
				{
					ret = xml.XML_ATTR_Get(settingNodes, attrName);
					if (ret == null) ret = "";
				}
				catch
				{
					ret = defaultVal;
				}
				return ret;
			}
			/// <summary>
			/// Serializes the whole object with XmlSerializer instead of ToXmlNode; returns false
			/// instead of throwing when the file cannot be written.
			/// </summary>
			public bool ToXmlFile(string fileName)
			{
				try
				{
					TextWriter writer = new StreamWriter(fileName);
					XmlSerializer s = new XmlSerializer(this.GetType());
					s.Serialize(writer, this);
					writer.Close();
					return true;
				}
				catch
				{
					return false;
				}
			}
			/// <summary>
			/// Reads a file written by ToXmlFile. A missing, unreadable or malformed file gives a
			/// new instance with default values instead of an exception.
			/// </summary>
			public static SettingUserGuiEquipmentList FromXmlFile(string fileName)
			{
				try
				{
					StreamReader reader = new StreamReader(fileName);
					var s = new XmlSerializer(typeof(SettingUserGuiEquipmentList));
					var ret = (SettingUserGuiEquipmentList)s.Deserialize(reader);
					reader.Close();
					return ret;
				}
				catch
				{
					return new SettingUserGuiEquipmentList();
				}
			}
			/// <summary>
			/// Column widths, display order and splitter position of the equipment list, kept as
			/// one serializable block.
			/// </summary>
			[Serializable]
			public class GuiSettings
			{
				/// <summary>
				/// The public parameterless constructor is needed by XmlSerializer to create
				/// instances while deserializing.
				/// </summary>
				public class ColumnSettings
				{
					public string Name = "";
					public int Width = 50;
					public int DisplayIndex = 1;
					public ColumnSettings() { }
				}
				/// <summary>
				/// Default used when no saved layout exists or the saved string cannot be read.
				/// </summary>
				public int SplitterPos = 650;
				public List<ColumnSettings> Columns = new List<ColumnSettings>();
				public GuiSettings() { }

				/// <summary>
				/// Produces the XML text stored in the equipment list's GUI settings attribute;
				/// unlike FromXmlStr, a serialization failure here is not caught.
				/// </summary>
				public string ToXmlString()
				{
					StringWriter writer = new StringWriter();
					XmlSerializer s = new XmlSerializer(this.GetType());
					s.Serialize(writer, this);
					return writer.ToString();
				}
				/// <summary>
				/// Null or empty text gives a default instance, as does any deserialization error,
				/// so the caller always receives an object and never null.
				/// </summary>
				public static GuiSettings FromXmlStr(string xmlStr)
				{
					try
					{
						if (xmlStr == null || xmlStr=="")
							return new GuiSettings();
						var s = new XmlSerializer(typeof(GuiSettings));
						StringReader reader = new StringReader(xmlStr);
						return (GuiSettings)s.Deserialize(reader);
					}
					catch
					{
						return new GuiSettings();
					}
				}
				
			}
		}

        /// <summary>
        /// Slide show settings: which sort keys are active and their direction, thumbnail size,
        /// slide period and splitter position.
        /// </summary>
        [Serializable]
		public class SettingUserGuiSlideShow : SettingUserGuiBase
		{
			/// <summary>
			/// Sort direction flags; true means ascending.
			/// </summary>
			public bool SortIdAsc = true;
			public bool SortKpAsc = true;
			public bool SortRateAsc = true;
			public bool SortRouteAsc = true;

			/// <summary>
			/// Which sort keys are in use; by default only sorting by id is enabled.
			/// </summary>
			public bool SortIdActive = true;
			public bool SortKpActive = false;
			public bool SortRateActive = false;
			public bool SortRouteActive = false;

            public int ThumbSizeInt = 0;
            /// <summary>
            /// Delay between slides, in seconds.
            /// </summary>
            public int SlideShowPeriodSec = 30;
			public int SplitterPosition = 0;
            
            /// <summary>
            /// Sets the setting type and its derived name, and gives a 640x480 size when the
            /// inherited width or height is zero or negative.
            /// </summary>
            public SettingUserGuiSlideShow()
            {
                settingType = SettingType.SLIDESHOW();
                this.settingName = GetSettingsName(settingType);
                if (width <= 0) width = 640;
                if (height <= 0) height = 480;

            }
            /// <summary>
            /// Returns false only for a null node. Each attribute is parsed on its own, so one that
            /// is missing or not parseable keeps its current value, e.g. the constructor defaults.
            /// </summary>
            public override bool LoadFromXml(XmlNode node)
            {
                if (node == null)
                    return false;

                // The base part is read first; settingType is set again afterwards so this object
                // keeps the slide show type whatever the base reading did.
                base.LoadFromXml(node);
                settingType = SettingType.SLIDESHOW();
                try
                {
                    // bool.Parse accepts "True" and "False" in any letter case, which matches the
                    // text ToXmlNode writes with bool.ToString.
                    this.SortIdAsc = bool.Parse(xml.XML_ATTR_Get(node, "SortIdAsc"));
                }
                catch{
                }
				try
				{
					this.SortKpAsc = bool.Parse(xml.XML_ATTR_Get(node, "SortKpAsc"));
				}
				catch
				{
				}
				try
				{
					this.SortRateAsc = bool.Parse(xml.XML_ATTR_Get(node, "SortRateAsc"));
				}
				catch
				{
				}
				try
				{
					this.SortRouteAsc = bool.Parse(xml.XML_ATTR_Get(node, "SortRouteAsc"));
				}
				catch
				{
				}
				try
				{
					this.SortIdActive = bool.Parse(xml.XML_ATTR_Get(node, "SortIdActive"));
				}
				catch
				{
				}
				try
				{
					this.SortKpActive = bool.Parse(xml.XML_ATTR_Get(node, "SortKpActive"));
				}
				catch
				{
				}
				try
				{
					this.SortRateActive = bool.Parse(xml.XML_ATTR_Get(node, "SortRateActive"));
				}
				catch
				{
				}
				try
				{
					this.SortRouteActive = bool.Parse(xml.XML_ATTR_Get(node, "SortRouteActive"));
				}
				catch
				{
				}

				try
				{
					this.ThumbSizeInt = int.Parse(xml.XML_ATTR_Get(node, "ThumbSizeInt"));
				}
				catch
				{
				}
				try
				{
					this.SlideShowPeriodSec = int.Parse(xml.XML_ATTR_Get(node, "SlideShowPeriodSec"));
				}
				catch
				{
				}
				try
				{
					this.SplitterPosition = int.Parse(xml.XML_ATTR_Get(node, "SplitterPosition"));
					if (this.SplitterPosition < 0) this.SplitterPosition = 20;//Si pas de splitter definit, des valeurs qui n'ont pas le droit d'exister permet d'avoir une valeur par defaut.
				}
				catch
				{
				}
				return true;
			}
            /// <summary>
            /// Writes the same attribute names LoadFromXml reads, so a node written here loads back
            /// into the same values.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode xmlNodeSettgs = base.ToXmlNode(xmlDoc);
                try
                {
                    xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, "SortIdAsc", SortIdAsc.ToString()));
                }
                catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, "SortKpAsc", SortKpAsc.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, "SortRateAsc", SortRateAsc.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, "SortRouteAsc", SortRouteAsc.ToString()));
				}
				catch { }
                
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, "SortIdActive", SortIdActive.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, "SortKpActive", SortKpActive.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, "SortRateActive", SortRateActive.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, "SortRouteActive", SortRouteActive.ToString()));
				}
				catch { }

				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, "ThumbSizeInt", ThumbSizeInt.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, "SlideShowPeriodSec", SlideShowPeriodSec.ToString()));
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, "SplitterPosition", SplitterPosition.ToString()));
				}
				catch { }

                return xmlNodeSettgs;
            }
            
            int GetIntSetting(XmlNode settingNodes, string attrName, int defaultVal)
            {
                try
                {
                    return int.Parse(GetStringSetting(settingNodes, attrName, defaultVal.ToString()));
                }
                catch
                {
                    return defaultVal;
                }
            }
            string GetStringSetting(XmlNode settingNodes, string attrName, string defaultVal)
            {
                string ret = "";
                try
                {
                    ret = xml.XML_ATTR_Get(settingNodes, attrName);
                    if (ret == null) ret = "";
                }
                catch
                {
                    ret = defaultVal;
                }
                return ret;
            }
            public bool ToXmlFile(string fileName)
            {
                try
                {
                    TextWriter writer = new StreamWriter(fileName);
                    XmlSerializer s = new XmlSerializer(this.GetType());
                    s.Serialize(writer, this);
                    writer.Close();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            /// <summary>
            /// Reads a file written by ToXmlFile. A negative splitter position is changed to 0
            /// here, whereas node-based loading uses 20 for the same case.
            /// </summary>
            public static SettingUserGuiSlideShow FromXmlFile(string fileName)
            {
                try
                {
                    StreamReader reader = new StreamReader(fileName);
					var s = new XmlSerializer(typeof(SettingUserGuiSlideShow));
					var ret = (SettingUserGuiSlideShow)s.Deserialize(reader);
                    reader.Close();

                    if (ret.SplitterPosition < 0)
                        ret.SplitterPosition = 0;

                    return ret;
                }
                catch
                {
                    return new SettingUserGuiSlideShow();
                }
            }
        }



		
		/// <summary>
		/// Vehicle list settings: the width of each named column plus the splitter distance.
		/// </summary>
		public class SettingUserGuiVehicleList : SettingUserGuiBase
		{
			private const string CFG_ATTR_COLUMNWIDTH = "Width";
			private const string CFG_ATTR_COLUMNNAME = "Name";
			private const string CFG_NODE_COLUMNSWIDTH = "ColumnsWidth";
			private const string CFG_NODE_SPLITTERDISTANCE = "SplitterDistance";

			/// <summary>
			/// One entry per column; node loading appends to this list and does not clear it first.
			/// </summary>
			public List<ColumnWidth> columnsWidth = new List<ColumnWidth>();

			public int splitterDistance = 0;
			
			public SettingUserGuiVehicleList()
			{
				settingType = SettingType.VEHICLELIST();
				this.settingName = SettingUserGui.GetSettingsName(settingType);
			}

			/// <summary>
			/// Every child node is read as a column entry, whatever its element name.
			/// </summary>
			public override bool LoadFromXml(XmlNode node)
			{
				if (node == null)
					return false;

				base.LoadFromXml(node);
				settingType = SettingType.VEHICLELIST();
				try
				{
					foreach(XmlNode colNode in xml.XML_NODE_GetChilds(node))
					{
						string colname = xml.XML_ATTR_Get(colNode, CFG_ATTR_COLUMNNAME);
						int width = -1;
						// When the Width text is not a valid integer, TryParse leaves 0 in width,
						// e.g. Width="abc" stores the column with width 0.
						int.TryParse(xml.XML_ATTR_Get(colNode, CFG_ATTR_COLUMNWIDTH), out width);
						columnsWidth.Add(new ColumnWidth(colname, width));
					}
				}
				catch
				{
				}

				try
				{
					// The splitter distance is read from an attribute of the settings node itself,
					// not from a child node.
					this.splitterDistance = int.Parse(xml.XML_ATTR_Get(node, CFG_NODE_SPLITTERDISTANCE));
				}
				catch
				{
				}
				return true;
			}

			/// <summary>
			/// Writes one child element per column, carrying its width and name, and then the
			/// splitter distance as an attribute of the settings node.
			/// </summary>
			public override XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode xmlNodeSettgs = base.ToXmlNode(xmlDoc);
				try
				{
					foreach (ColumnWidth col in columnsWidth)
					{
						XmlNode nodeCol = xml.XML_NODE_Create(xmlDoc, CFG_NODE_COLUMNSWIDTH);
						xml.XML_NODE_AppendAttribute(nodeCol, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COLUMNWIDTH, col.Width));
						xml.XML_NODE_AppendAttribute(nodeCol, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COLUMNNAME, col.Name));
						xml.XML_NODE_AppendChildNode(xmlNodeSettgs, nodeCol);
					}
				}
				catch { }
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_NODE_SPLITTERDISTANCE, this.splitterDistance.ToString()));
				}
				catch { }
				return xmlNodeSettgs;
			}
		}
		/// <summary>
		/// Named video wall layouts, each listing which stream goes to which monitor, plus the name
		/// of the layout to apply at login.
		/// </summary>
		public class SettingUserGuiVideoWallFavorites : SettingUserGuiBase
		{
            /// <summary>
            /// A BindingList, so controls bound to it are told when configurations are added or
            /// removed.
            /// </summary>
            public BindingList<Configuration> configurations = new BindingList<Configuration>();

			#region XML load/save functions

			const string CFG_ATTR_CONFIGURRATIONTOAPPLYATLOGIN = "ConfigurationToApplyAtLogin";
            public string configurationToApplyAtLogin = "";

			public SettingUserGuiVideoWallFavorites()
			{
				settingType = SettingType.VIDEOWALLFAVORITES();
				this.settingName = SettingUserGui.GetSettingsName(settingType);
			}
			/// <summary>
			/// A file that cannot be loaded leaves the document empty; its FirstChild is then null
			/// and LoadFromXml returns false. The settings node is expected to be the first child,
			/// as StoreToXmlFile writes it with no XML declaration before it.
			/// </summary>
			public bool LoadFromXmlFile(string xmlFileName)
			{
				XmlDocument xmlDoc = new XmlDocument();
				try
				{
					xmlDoc.Load(xmlFileName);
				}
				catch { }
				return LoadFromXml(xmlDoc.FirstChild);
			}
			/// <summary>
			/// Only child nodes named Configuration become entries; others are skipped. Entries are
			/// appended to the existing list.
			/// </summary>
			public override bool LoadFromXml(XmlNode node)
			{
				if (node == null)
					return false;

				base.LoadFromXml(node);
                settingType = SettingType.VIDEOWALLFAVORITES();

                try
                {
                    this.configurationToApplyAtLogin = xml.XML_ATTR_Get(node, CFG_ATTR_CONFIGURRATIONTOAPPLYATLOGIN);
                    foreach (XmlNode child in xml.XML_NODE_GetChilds(node))
                    {
                        if (child.Name == Configuration.CFG_NODE_CONFIGURATION)
                            this.configurations.Add(new Configuration(child));
                    }
                }
                catch
				{
				}

				return true;
			}
			/// <summary>
			/// The login configuration name is written as an attribute, followed by one child node
			/// per configuration in list order.
			/// </summary>
			public override XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode xmlNodeSettgs = base.ToXmlNode(xmlDoc);
				try
				{
                    xml.XML_NODE_AppendAttribute(xmlNodeSettgs, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CONFIGURRATIONTOAPPLYATLOGIN, this.configurationToApplyAtLogin));
                    foreach (Configuration c in this.configurations)
                    {
                        xml.XML_NODE_AppendChildNode(xmlNodeSettgs, c.ToXmlNode(xmlDoc));
                    }
				}
				catch { }
				return xmlNodeSettgs;
			}
			/// <summary>
			/// Builds a new document whose root is the settings node and writes it to the file; an
			/// error from Save reaches the caller.
			/// </summary>
			public void StoreToXmlFile(string xmlFileName)
			{
				XmlDocument xmlDoc = new XmlDocument();
				XmlNode nodeSettgs = ToXmlNode(xmlDoc);
				xmlDoc.AppendChild(nodeSettgs);
				xmlDoc.Save(xmlFileName);
			}
			#endregion

			#region Inner classes
			/// <summary>
			/// One named layout. It raises PropertyChanged when its name changes so bound lists can
			/// refresh.
			/// </summary>
			public class Configuration : INotifyPropertyChanged
			{
				public const string CFG_NODE_CONFIGURATION = "Configuration";
				private const string CFG_ATTR_NAME = "Name";

				public event PropertyChangedEventHandler PropertyChanged;
				void NotifyPropertyChanged(string name)
				{
					if (PropertyChanged != null)
						PropertyChanged(this, new PropertyChangedEventArgs(name));
				}

				//Properties
				public const string PROP_NAME = "Name";
				/// <summary>
				/// The default name is the literal text "Name".
				/// </summary>
				string _name = "Name";
				public string Name
				{
					get { return _name; }
					set
					{
						// The event is raised only when the value actually changes, so assigning
						// the same name again fires nothing.
						if (_name != value)
						{
							_name = value;
							NotifyPropertyChanged(PROP_NAME);
						}
					}
				}

				public SortableBindingList<MonitorStream> MonitorStreams = new SortableBindingList<MonitorStream>();

				#region Constructors
				public Configuration()
				{
				}
				/// <summary>
				/// Copies the name and builds a new MonitorStream for each stream, so changes to
				/// the copy's streams do not affect the source.
				/// </summary>
				public Configuration(Configuration f)
				{
					this.Name = f.Name;
					foreach (MonitorStream m in f.MonitorStreams)
					{
						this.MonitorStreams.Add(new MonitorStream(m));
					}
				}
				/// <summary>
				/// Sets the backing field directly, so no change event fires while loading. Only
				/// children named MonitorStream are read.
				/// </summary>
				public Configuration(XmlNode nodeFavorite)
				{
					this._name = xml.XML_ATTR_Get(nodeFavorite, CFG_ATTR_NAME);

					foreach (XmlNode child in xml.XML_NODE_GetChilds(nodeFavorite))
					{
						if (child.Name == MonitorStream.CFG_NODE_MONITORSTREAM)
							this.MonitorStreams.Add(new MonitorStream(child));
					}
				}
				/// <summary>
				/// Produces the Configuration element read by the XmlNode constructor: the name
				/// attribute followed by one child per monitor stream.
				/// </summary>
				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_CONFIGURATION);
					xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_NAME, _name));

					foreach (MonitorStream m in this.MonitorStreams)
					{
						xml.XML_NODE_AppendChildNode(node, m.ToXmlNode(xmlDoc));
					}

					return node;
				}
				#endregion

				#region Inner Classes
				/// <summary>
				/// Assignment of one stream to one monitor of one wall, by numeric ids.
				/// </summary>
				public class MonitorStream : INotifyPropertyChanged
				{
					public const string CFG_NODE_MONITORSTREAM = "MonitorStream";
					private const string CFG_ATTR_WALLID = "WallId";
					private const string CFG_ATTR_MONITORID = "MonitorId";
					private const string CFG_ATTR_LIVEID = "LiveId";
					private const string CFG_ATTR_CYCLEID = "CycleId";

					public event PropertyChangedEventHandler PropertyChanged;
					void NotifyPropertyChanged(string name)
					{
						if (PropertyChanged != null)
							PropertyChanged(this, new PropertyChangedEventArgs(name));
					}

					//Properties
					public const string PROP_WALLID = "WallId";
					/// <summary>
					/// Defaults: wall 1, and -1 for the monitor, live and cycle ids.
					/// </summary>
					int _wallId = 1;
					public int WallId
					{
						get { return _wallId; }
						set
						{
							if (_wallId != value)
							{
								_wallId = value;
								NotifyPropertyChanged(PROP_WALLID);
							}
						}
					}
					public const string PROP_MONITORID = "MonitorId";
					int _monitorId = -1;
					public int MonitorId
					{
						get { return _monitorId; }
						set
						{
							if (_monitorId != value)
							{
								_monitorId = value;
								NotifyPropertyChanged(PROP_MONITORID);
							}
						}
					}
					public const string PROP_LIVEID = "LiveId";
					int _liveId = -1;
					public int LiveId
					{
						get { return _liveId; }
						set
						{
							if (_liveId != value)
							{
								_liveId = value;
								NotifyPropertyChanged(PROP_LIVEID);
							}
						}
					}
					public const string PROP_CYCLEID = "CycleId";
					int _cycleId = -1;
					public int CycleId
					{
						get { return _cycleId; }
						set
						{
							if (_cycleId != value)
							{
								_cycleId = value;
								NotifyPropertyChanged(PROP_CYCLEID);
							}
						}
					}

					#region Constructors
					public MonitorStream()
					{
					}
					/// <summary>
					/// Copies the backing fields directly, so the new object raises no change
					/// events.
					/// </summary>
					public MonitorStream(MonitorStream m)
					{
						this._wallId = m._wallId;
						this._monitorId = m._monitorId;
						this._liveId = m._liveId;
						this._cycleId = m._cycleId;
					}
					public MonitorStream(XmlNode nodeMeasurementCfg)
					{
						// TryParse writes 0 into the field when the attribute text is not a valid
						// integer, replacing the initial default, e.g. a missing MonitorId becomes
						// 0, not -1.
						int.TryParse(xml.XML_ATTR_Get(nodeMeasurementCfg, CFG_ATTR_WALLID), out _wallId);
						int.TryParse(xml.XML_ATTR_Get(nodeMeasurementCfg, CFG_ATTR_MONITORID), out _monitorId);
						int.TryParse(xml.XML_ATTR_Get(nodeMeasurementCfg, CFG_ATTR_LIVEID), out _liveId);
						int.TryParse(xml.XML_ATTR_Get(nodeMeasurementCfg, CFG_ATTR_CYCLEID), out _cycleId);
					}

					/// <summary>
					/// Writes the four ids under the same attribute names the XmlNode constructor
					/// reads.
					/// </summary>
					public XmlNode ToXmlNode(XmlDocument xmlDoc)
					{
						XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_MONITORSTREAM);
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_WALLID, _wallId));
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MONITORID, _monitorId));
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LIVEID, _liveId));
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CYCLEID, _cycleId));

						return node;
					}
					#endregion
				}
				#endregion
			}
			#endregion
		}

		public partial class SettingUserGuiAdmin : SettingUserGuiBase
		{
			private const string CFG_ATTR_HIDDENERROR = "HiddenErrors";
			private const string CFG_ATTR_HIDDENERRORTYPE = "ErrorTypes";

			public string HiddenErrors = string.Empty;

			public SettingUserGuiAdmin()
			{
				settingType = SettingType.ADMIN();
				this.settingName = SettingUserGui.GetSettingsName(settingType);
			}

			/// <summary>
			/// Looks at each child node's ErrorTypes attribute. When several children have a
			/// non-empty value, the last one in document order is kept; if none has one,
			/// HiddenErrors keeps its current value.
			/// </summary>
			public override bool LoadFromXml(XmlNode node)
			{
				if (node == null)
					return false;

				base.LoadFromXml(node);
				settingType = SettingType.ADMIN();
				try
				{
					foreach (XmlNode errorsNode in xml.XML_NODE_GetChilds(node))
					{
						string errorType = xml.XML_ATTR_Get(errorsNode, CFG_ATTR_HIDDENERRORTYPE);

						if (!string.IsNullOrEmpty(errorType))
							HiddenErrors = errorType;
					}
				}
				catch
				{
				}

				return true;
			}
		}
	}
}
