/*
 * Holds several user-setting types nested in SettingUserGui, each stored as one XML element. The
 * element is built on the base class's node, with extra attributes or child elements for the
 * type's own data. Each constructor sets settingType and derives settingName from it. Each
 * LoadFromXml sets settingType again after base.LoadFromXml, so the object keeps its own type
 * after loading. Reads wrap parsing in try/catch so that a missing or bad value leaves the field
 * unchanged. The simulator setting is made of four sub-configurations: it writes them as child
 * elements in a fixed order and reads them back by element name.
 */
using Ralvero.Core.Syst;
using System;
using System.Collections.Generic;
using System.Xml;

namespace Ralvero.Core.Types.Gui
{
	public partial class SettingUserGui
	{
		/// <summary>
		/// Five incident-list filters, each stored as one attribute; all default to true, so a
		/// category is included unless the saved XML says otherwise.
		/// </summary>
		public class SettingUserGuiTechIncidentListEmbedded : SettingUserGui.SettingUserGuiBase
		{
			private const string CFG_ATTR_INCLUDE_ONGOING = "includeOnGoing";

			private const string CFG_ATTR_INCLUDE_TERMINATED = "includeTerminated";

			private const string CFG_ATTR_INCLUDE_ACK = "includeAcknowledged";

			private const string CFG_ATTR_INCLUDE_NOTACK = "includeNotAcknowledged";

			private const string CFG_ATTR_INCLUDE_ACKFA = "includeAckedFA";

			public bool includeOnGoing = true;

			public bool includeTerminated = true;

			public bool includeAcknowledged = true;

			public bool includeNotAcknowledged = true;

			public bool includeAckedFA = true;

			public SettingUserGuiTechIncidentListEmbedded()
			{
				this.settingType = SettingUserGui.SettingType.TECHINCIDENTLISTEMBEDDED();
				this.settingName = SettingUserGui.GetSettingsName(this.settingType);
			}

			public override bool LoadFromXml(XmlNode node)
			{
				if (node == null)
				{
					return false;
				}
				// The base result is not checked; this method returns true for any non-null node.
				base.LoadFromXml(node);
				this.settingType = SettingUserGui.SettingType.TECHINCIDENTLISTEMBEDDED();
				// Each attribute gets its own try, so a missing or unparsable value keeps that
				// flag's current value and does not stop the remaining flags. bool.Parse accepts
				// "True"/"False" in any case, which matches what ToXmlNode writes.
				try
				{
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
				return true;
			}

			public override XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode xmlNode = base.ToXmlNode(xmlDoc);
				// Attributes are appended one by one in separate try blocks, so a failure on one
				// still lets the others be written.
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "includeOnGoing", this.includeOnGoing.ToString()));
				}
				catch
				{
				}
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "includeTerminated", this.includeTerminated.ToString()));
				}
				catch
				{
				}
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "includeAcknowledged", this.includeAcknowledged.ToString()));
				}
				catch
				{
				}
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "includeNotAcknowledged", this.includeNotAcknowledged.ToString()));
				}
				catch
				{
				}
				try
				{
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "includeAckedFA", this.includeAckedFA.ToString()));
				}
				catch
				{
				}
				return xmlNode;
			}
		}

		/// <summary>
		/// Stores column widths as one child element per column under the base setting node.
		/// </summary>
		public class SettingUserGuiPanel : SettingUserGui.SettingUserGuiBase
		{
			private const string CFG_ATTR_COLUMNNAME = "Name";

			private const string CFG_ATTR_COLUMNWIDTH = "Width";

			private const string CFG_NODE_COLUMNSWIDTH = "ColumnsWidth";

			public List<ColumnWidth> columnsWidth = new List<ColumnWidth>();

			public SettingUserGuiPanel()
			{
				this.settingType = SettingUserGui.SettingType.PANEL();
				this.settingName = SettingUserGui.GetSettingsName(this.settingType);
			}

			public override bool LoadFromXml(XmlNode node)
			{
				if (node == null)
				{
					return false;
				}
				base.LoadFromXml(node);
				this.settingType = SettingUserGui.SettingType.PANEL();
				try
				{
					// Every child element is read as a column, whatever its name. A null child
					// list makes foreach throw, and the catch absorbs it. Entries are appended to
					// columnsWidth, which this method does not clear, so loading twice on one
					// instance doubles the list.
					foreach (XmlNode xmlNode in xml.XML_NODE_GetChilds(node))
					{
						string name = xml.XML_ATTR_Get(xmlNode, "Name");
						int width = -1;
						// int.TryParse overwrites width with 0 on failure, so the -1 initialiser
						// never survives: Width="120" gives 120, and a missing or "abc" value
						// gives 0.
						int.TryParse(xml.XML_ATTR_Get(xmlNode, "Width"), out width);
						this.columnsWidth.Add(new ColumnWidth(name, width));
					}
				}
				catch
				{
				}
				return true;
			}

			public override XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode xmlNode = base.ToXmlNode(xmlDoc);
				try
				{
					// A single try surrounds the loop, so an exception on one column stops the
					// remaining columns from being written.
					foreach (ColumnWidth current in this.columnsWidth)
					{
						// Each column gets its own element with this name; LoadFromXml ignores
						// child names, so any element name would round-trip.
						XmlNode xmlNode2 = xml.XML_NODE_Create(xmlDoc, "ColumnsWidth");
						xml.XML_NODE_AppendAttribute(xmlNode2, xml.XML_ATTR_Create(xmlDoc, "Width", current.Width));
						xml.XML_NODE_AppendAttribute(xmlNode2, xml.XML_ATTR_Create(xmlDoc, "Name", current.Name));
						xml.XML_NODE_AppendChildNode(xmlNode, xmlNode2);
					}
				}
				catch
				{
				}
				return xmlNode;
			}
		}

		/// <summary>
		/// Stores a list of named demo blocks, each with a sequence path, as child elements of the
		/// setting node.
		/// </summary>
		public class SettingUserGuiBlockDemo : SettingUserGui.SettingUserGuiBase
		{
			private const string CFG_ATTR_NAME = "Name";

			private const string CFG_ATTR_SEQPATH = "SequencePath";

			private const string CFG_ATTR_DEMOBLOCKS = "DemoBlocks";

			public List<DemoBlock> DemoBlocks = new List<DemoBlock>();

			public SettingUserGuiBlockDemo()
			{
				this.settingType = SettingUserGui.SettingType.DEMOBLOCK();
				this.settingName = SettingUserGui.GetSettingsName(this.settingType);
			}

			public override bool LoadFromXml(XmlNode node)
			{
				if (node == null)
				{
					return false;
				}
				base.LoadFromXml(node);
				this.settingType = SettingUserGui.SettingType.DEMOBLOCK();
				// The list is replaced before reading, so repeated loads do not accumulate. If
				// reading fails partway, the blocks read so far are kept.
				this.DemoBlocks = new List<DemoBlock>();
				try
				{
					// As with panels, every child element becomes a DemoBlock regardless of its
					// name.
					foreach (XmlNode xmlNode in xml.XML_NODE_GetChilds(node))
					{
						string name = xml.XML_ATTR_Get(xmlNode, "Name");
						string seqPath = xml.XML_ATTR_Get(xmlNode, "SequencePath");
						this.DemoBlocks.Add(new DemoBlock(name, seqPath));
					}
				}
				catch
				{
				}
				return true;
			}

			public override XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode xmlNode = base.ToXmlNode(xmlDoc);
				try
				{
					// One try covers the whole loop, so a failure drops the blocks after the
					// failing one from the output.
					foreach (DemoBlock current in this.DemoBlocks)
					{
						XmlNode xmlNode2 = xml.XML_NODE_Create(xmlDoc, "DemoBlocks");
						xml.XML_NODE_AppendAttribute(xmlNode2, xml.XML_ATTR_Create(xmlDoc, "Name", current.Name));
						xml.XML_NODE_AppendAttribute(xmlNode2, xml.XML_ATTR_Create(xmlDoc, "SequencePath", current.SequencePath));
						xml.XML_NODE_AppendChildNode(xmlNode, xmlNode2);
					}
				}
				catch
				{
				}
				return xmlNode;
			}
		}

		public partial class SettingUserGuiSimulator : SettingUserGui.SettingUserGuiBase
		{
			/// <summary>
			/// Parameters for simulated incidents: a fixed location, type and position, plus an
			/// automatic mode that uses a duration, a period, a camera id range and a set of
			/// incident types. The defaults below apply to anything the XML does not supply.
			/// </summary>
			public class CfgIncidents
			{
				public const string CFG_NODE_INCIDENTS = "CfgIncidents";

				private const string CFG_ATTR_CAMERAID = "CameraId";

				private const string CFG_ATTR_LANEID = "LaneId";

				private const string CFG_ATTR_COMPUTERIP = "ComputerIp";

				private const string CFG_ATTR_ROUTENAME = "RouteName";

				private const string CFG_ATTR_METRICPOINT = "MetricPoint";

				private const string CFG_ATTR_INCTYPE = "IncType";

				private const string CFG_ATTR_INCCATEGORY = "IncCategory";

				private const string CFG_ATTR_INCINFO = "IncInfo";

				private const string CFG_ATTR_INCX = "IncX";

				private const string CFG_ATTR_INCY = "IncY";

				private const string CFG_ATTR_BBOXWIDTH = "BBoxWidth";

				private const string CFG_ATTR_BBOXHEIGTH = "BBoxHeigth";

				private const string CFG_ATTR_IMGWIDTH = "ImgWidth";

				private const string CFG_ATTR_IMGHEIGTH = "ImgHeigth";

				private const string CFG_ATTR_AUTO_INCDURATIONSEC = "AutoIncidentDurationSec";

				private const string CFG_ATTR_AUTO_INCPERIODSEC = "AutoIncidentPeriodSec";

				private const string CFG_ATTR_AUTO_CAMERAIDMIN = "AutoCameraIdMin";

				private const string CFG_ATTR_AUTO_CAMERAIDMAX = "AutoCameraIdMax";

				private const string CFG_ATTR_AUTO_AUTOINCTYPES = "AutoIncTypes";

				public int cameraId = -1;

				public int laneId = -1;

				public string computerIp = "";

				public int metricPoint = -1;

				public string routeName = "";

				public Aid.IncType incType = Aid.IncType.STOP_F();

				public Aid.IncCategory incCategory = Aid.IncCategory.AID();

				public Aid.IncInfo incInfo;

				public int incX = -1;

				public int incY = -1;

				public int boundingBoxWidth = -1;

				public int boundingBoxHeight = -1;

				public int imgWidth = -1;

				public int imgHeigth = -1;

				public int autoIncidentDurationSec = 60;

				public int autoIncidentPeriodSec = 60;

				public int autoCameraIdMin = 1;

				public int autoCameraIdMax = 10;

				/// <summary>
				/// Starts as the traffic collection and is reloaded from a single attribute holding
				/// the whole list as a string.
				/// </summary>
				public List<Aid.IncType> autoIncTypes = Aid.IncType.GetCollectionTraffic();

				public CfgIncidents()
				{
				}

				/// <summary>
				/// Fills fields from attributes of the given node. A null node leaves every default
				/// in place.
				/// </summary>
				public CfgIncidents(XmlNode nodeIncidents)
				{
					if (nodeIncidents == null)
					{
						return;
					}
					// Each field is parsed in its own try, so an absent or non-numeric attribute
					// keeps the initializer value; for example, CameraId="x" leaves cameraId at
					// -1.
					try
					{
						this.cameraId = int.Parse(xml.XML_ATTR_Get(nodeIncidents, "CameraId"));
					}
					catch
					{
					}
					try
					{
						this.laneId = int.Parse(xml.XML_ATTR_Get(nodeIncidents, "LaneId"));
					}
					catch
					{
					}
					try
					{
						this.computerIp = xml.XML_ATTR_Get(nodeIncidents, "ComputerIp");
					}
					catch
					{
					}
					try
					{
						this.metricPoint = int.Parse(xml.XML_ATTR_Get(nodeIncidents, "MetricPoint"));
					}
					catch
					{
					}
					try
					{
						this.routeName = xml.XML_ATTR_Get(nodeIncidents, "RouteName");
					}
					catch
					{
					}
					try
					{
						this.incType = new Aid.IncType(xml.XML_ATTR_Get(nodeIncidents, "IncType"));
					}
					catch
					{
					}
					try
					{
						this.incCategory = new Aid.IncCategory(xml.XML_ATTR_Get(nodeIncidents, "IncCategory"));
					}
					catch
					{
					}
					try
					{
						// Returning here exits the whole constructor. When there is no child list,
						// every attribute after this block, from IncX through AutoIncTypes, keeps
						// its default; moving this block changes which fields get loaded.
						XmlNodeList xmlNodeList = xml.XML_NODE_GetChilds(nodeIncidents);
						if (xmlNodeList == null)
						{
							return;
						}
						foreach (XmlNode xmlNode in xmlNodeList)
						{
							// Only children named IncInfo are used; if there are several, the last
							// one wins.
							if (xmlNode.Name == "IncInfo")
							{
								this.incInfo = new Aid.IncInfo(xmlNode);
							}
						}
					}
					catch
					{
					}
					try
					{
						this.incX = int.Parse(xml.XML_ATTR_Get(nodeIncidents, "IncX"));
					}
					catch
					{
					}
					try
					{
						this.incY = int.Parse(xml.XML_ATTR_Get(nodeIncidents, "IncY"));
					}
					catch
					{
					}
					try
					{
						this.boundingBoxWidth = int.Parse(xml.XML_ATTR_Get(nodeIncidents, "BBoxWidth"));
					}
					catch
					{
					}
					try
					{
						this.boundingBoxHeight = int.Parse(xml.XML_ATTR_Get(nodeIncidents, "BBoxHeigth"));
					}
					catch
					{
					}
					try
					{
						this.imgWidth = int.Parse(xml.XML_ATTR_Get(nodeIncidents, "ImgWidth"));
					}
					catch
					{
					}
					try
					{
						this.imgHeigth = int.Parse(xml.XML_ATTR_Get(nodeIncidents, "ImgHeigth"));
					}
					catch
					{
					}
					try
					{
						this.autoIncidentDurationSec = int.Parse(xml.XML_ATTR_Get(nodeIncidents, "AutoIncidentDurationSec"));
					}
					catch
					{
					}
					try
					{
						this.autoIncidentPeriodSec = int.Parse(xml.XML_ATTR_Get(nodeIncidents, "AutoIncidentPeriodSec"));
					}
					catch
					{
					}
					try
					{
						this.autoCameraIdMin = int.Parse(xml.XML_ATTR_Get(nodeIncidents, "AutoCameraIdMin"));
					}
					catch
					{
					}
					try
					{
						this.autoCameraIdMax = int.Parse(xml.XML_ATTR_Get(nodeIncidents, "AutoCameraIdMax"));
					}
					catch
					{
					}
					try
					{
						this.autoIncTypes = Aid.IncType.GetIncTypesFromStringList(xml.XML_ATTR_Get(nodeIncidents, "AutoIncTypes"));
						// A null parse result falls back to the traffic collection. An exception
						// skips the assignment and leaves the field's current list.
						if (this.autoIncTypes == null)
						{
							this.autoIncTypes = Aid.IncType.GetCollectionTraffic();
						}
					}
					catch
					{
					}
				}

				/// <summary>
				/// Writes every field unconditionally and has no try of its own, so an exception
				/// from the XML helpers reaches the caller. Attribute names, including the
				/// BBoxHeigth and ImgHeigth spellings, must stay identical to those the constructor
				/// reads, or saved files stop loading those values.
				/// </summary>
				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode xmlNode = xml.XML_NODE_Create(xmlDoc, "CfgIncidents");
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "CameraId", this.cameraId));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "LaneId", this.laneId));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "ComputerIp", this.computerIp));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "MetricPoint", this.metricPoint));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "RouteName", this.routeName));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "IncType", this.incType.ToString()));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "IncCategory", this.incCategory.ToString()));
					// incInfo is written as a child element only when it differs from its default.
					// The constructor picks it up again only if that element is named IncInfo.
					if (this.incInfo != default(Aid.IncInfo))
					{
						xml.XML_NODE_AppendChildNode(xmlNode, this.incInfo.ToXmlNode(xmlDoc));
					}
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "IncX", this.incX));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "IncY", this.incY));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "BBoxWidth", this.boundingBoxWidth));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "BBoxHeigth", this.boundingBoxHeight));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "ImgWidth", this.imgWidth));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "ImgHeigth", this.imgHeigth));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "AutoIncidentDurationSec", this.autoIncidentDurationSec));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "AutoIncidentPeriodSec", this.autoIncidentPeriodSec));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "AutoCameraIdMin", this.autoCameraIdMin));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "AutoCameraIdMax", this.autoCameraIdMax));
					// The type list is flattened into one attribute string that
					// GetIncTypesFromStringList parses on load.
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "AutoIncTypes", Aid.IncType.IncTypesListToString(this.autoIncTypes, null)));
					return xmlNode;
				}
			}

			public partial class CfgMeasures
			{
				public const string CFG_NODE_MEASURES = "CfgMeasures";

				private const string CFG_ATTR_PERIOD1SEC = "Period1Sec";

				private const string CFG_ATTR_PERIOD2SEC = "Period2Sec";

				private const string CFG_ATTR_PERIOD3SEC = "Period3Sec";

				private const string CFG_ATTR_SENDAUTO = "SendAuto";

				private const string CFG_ATTR_CAMERAID = "CameraId";

				private const string CFG_ATTR_LANEID = "LaneId";

				public int period1Sec = -1;

				public int period2Sec = -1;

				public int period3Sec = -1;

				public bool sendAuto;

				public int cameraId = -1;

				public int laneId = -1;

				/// <summary>
				/// Created in both constructors before any early return, so code using this class
				/// can rely on it being non-null.
				/// </summary>
				public SortableBindingList<SettingUserGui.SettingUserGuiSimulator.CfgMeasures.Measure> measurementList;

				public CfgMeasures()
				{
					this.measurementList = new SortableBindingList<SettingUserGui.SettingUserGuiSimulator.CfgMeasures.Measure>();
				}

				public CfgMeasures(XmlNode nodeMeasures)
				{
					this.measurementList = new SortableBindingList<SettingUserGui.SettingUserGuiSimulator.CfgMeasures.Measure>();
					// For a null node, only the empty list is set up; all scalar fields keep their
					// -1/false defaults.
					if (nodeMeasures == null)
					{
						return;
					}
					try
					{
						this.period1Sec = int.Parse(xml.XML_ATTR_Get(nodeMeasures, "Period1Sec"));
					}
					catch
					{
					}
					try
					{
						this.period2Sec = int.Parse(xml.XML_ATTR_Get(nodeMeasures, "Period2Sec"));
					}
					catch
					{
					}
					try
					{
						this.period3Sec = int.Parse(xml.XML_ATTR_Get(nodeMeasures, "Period3Sec"));
					}
					catch
					{
					}
					try
					{
						this.sendAuto = bool.Parse(xml.XML_ATTR_Get(nodeMeasures, "SendAuto"));
					}
					catch
					{
					}
					try
					{
						this.cameraId = int.Parse(xml.XML_ATTR_Get(nodeMeasures, "CameraId"));
					}
					catch
					{
					}
					try
					{
						this.laneId = int.Parse(xml.XML_ATTR_Get(nodeMeasures, "LaneId"));
					}
					catch
					{
					}
					try
					{
						XmlNodeList xmlNodeList = xml.XML_NODE_GetChilds(nodeMeasures);
						if (xmlNodeList == null)
						{
							return;
						}
						// Every child element is turned into a Measure, whatever its name. If one
						// throws, the measures added before it stay in the list.
						for (int i = 0; i < xmlNodeList.Count; i++)
						{
							this.measurementList.Add(new SettingUserGui.SettingUserGuiSimulator.CfgMeasures.Measure(xmlNodeList[i]));
						}
					}
					catch
					{
					}
				}

				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode xmlNode = xml.XML_NODE_Create(xmlDoc, "CfgMeasures");
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "Period1Sec", this.period1Sec));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "Period2Sec", this.period2Sec));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "Period3Sec", this.period3Sec));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "SendAuto", this.sendAuto));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "CameraId", this.cameraId));
					xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "LaneId", this.laneId));
					// Measures are written as children in list order, which is the order the
					// constructor reads them back.
					for (int i = 0; i < this.measurementList.Count; i++)
					{
						xml.XML_NODE_AppendChildNode(xmlNode, this.measurementList[i].ToXmlNode(xmlDoc));
					}
					return xmlNode;
				}

				/// <summary>
				/// Linear search using string.Equals, which is ordinal and case-sensitive: "Speed"
				/// does not match "speed". A list entry whose Name is null makes this throw.
				/// </summary>
				public bool ExistMeasurement(string name)
				{
					for (int i = 0; i < this.measurementList.Count; i++)
					{
						if (this.measurementList[i].Name.Equals(name))
						{
							return true;
						}
					}
					return false;
				}

				/// <summary>
				/// Always returns true once the list is cleared.
				/// </summary>
				public bool DeleteAllMeasurements()
				{
					this.measurementList.Clear();
					return true;
				}

				/// <summary>
				/// Returns the first entry whose name matches exactly, or null if none does.
				/// </summary>
				public SettingUserGui.SettingUserGuiSimulator.CfgMeasures.Measure FindMeasurement(string name)
				{
					for (int i = 0; i < this.measurementList.Count; i++)
					{
						if (this.measurementList[i].Name.Equals(name))
						{
							return this.measurementList[i];
						}
					}
					return null;
				}

				/// <summary>
				/// Removes only the first match. With two entries named "Speed", one call removes
				/// one of them, and ExistMeasurement("Speed") still returns true.
				/// </summary>
				public bool DeleteMeasurement(string name)
				{
					for (int i = 0; i < this.measurementList.Count; i++)
					{
						if (this.measurementList[i].Name.Equals(name))
						{
							this.measurementList.RemoveAt(i);
							return true;
						}
					}
					return false;
				}
			}

			/// <summary>
			/// The four sub-configurations start as fresh default instances, so ToXmlNode has
			/// objects to write even when nothing was loaded.
			/// </summary>
			public SettingUserGui.SettingUserGuiSimulator.CfgMeasures cfgMeasures = new SettingUserGui.SettingUserGuiSimulator.CfgMeasures();

			public SettingUserGui.SettingUserGuiSimulator.CfgIncidents cfgIncidents = new SettingUserGui.SettingUserGuiSimulator.CfgIncidents();

			public SettingUserGui.SettingUserGuiSimulator.CfgVehicles cfgVehicles = new SettingUserGui.SettingUserGuiSimulator.CfgVehicles();

			public SettingUserGui.SettingUserGuiSimulator.CfgSCount cfgSCount = new SettingUserGui.SettingUserGuiSimulator.CfgSCount();

			public SettingUserGuiSimulator()
			{
				this.settingType = SettingUserGui.SettingType.SIMULATOR();
				this.settingName = SettingUserGui.GetSettingsName(this.settingType);
			}

			public bool LoadFromXmlFile(string xmlFileName)
			{
				XmlDocument xmlDocument = new XmlDocument();
				// A null XmlResolver stops the document from fetching external resources such as
				// DTDs while loading.
				xmlDocument.XmlResolver = null;
				try
				{
					// Load errors are swallowed. The document then stays empty, FirstChild is
					// null, and LoadFromXml returns false.
					xmlDocument.Load(xmlFileName);
				}
				catch
				{
				}
				// The document's first child is treated as the simulator setting element.
				return this.LoadFromXml(xmlDocument.FirstChild);
			}

			public override bool LoadFromXml(XmlNode node)
			{
				if (node == null)
				{
					return false;
				}
				base.LoadFromXml(node);
				this.settingType = SettingUserGui.SettingType.SIMULATOR();
				try
				{
					// Sub-configurations are matched by element name. Unknown children are
					// ignored, a missing section keeps its current instance, and a repeated
					// section replaces the earlier one.
					foreach (XmlNode xmlNode in xml.XML_NODE_GetChilds(node))
					{
						if (xmlNode.Name == "CfgMeasures")
						{
							this.cfgMeasures = new SettingUserGui.SettingUserGuiSimulator.CfgMeasures(xmlNode);
						}
						else if (xmlNode.Name == "CfgIncidents")
						{
							this.cfgIncidents = new SettingUserGui.SettingUserGuiSimulator.CfgIncidents(xmlNode);
						}
						else if (xmlNode.Name == "CfgVehicles")
						{
							this.cfgVehicles = new SettingUserGui.SettingUserGuiSimulator.CfgVehicles(xmlNode);
						}
						else if (xmlNode.Name == "CfgSCount")
						{
							this.cfgSCount = new SettingUserGui.SettingUserGuiSimulator.CfgSCount(xmlNode);
						}
					}
				}
				catch
				{
				}
				return true;
			}

			public override XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				// Sections are appended in a fixed order inside one try, so if one section's
				// ToXmlNode throws, the sections after it are left out of the node.
				XmlNode xmlNode = base.ToXmlNode(xmlDoc);
				try
				{
					xml.XML_NODE_AppendChildNode(xmlNode, this.cfgMeasures.ToXmlNode(xmlDoc));
					xml.XML_NODE_AppendChildNode(xmlNode, this.cfgIncidents.ToXmlNode(xmlDoc));
					xml.XML_NODE_AppendChildNode(xmlNode, this.cfgVehicles.ToXmlNode(xmlDoc));
					xml.XML_NODE_AppendChildNode(xmlNode, this.cfgSCount.ToXmlNode(xmlDoc));
				}
				catch
				{
				}
				return xmlNode;
			}

			/// <summary>
			/// Builds a new document whose root is this setting's node and saves it. Nothing here
			/// catches exceptions, so save errors reach the caller.
			/// </summary>
			public void StoreToXmlFile(string xmlFileName)
			{
				XmlDocument xmlDocument = new XmlDocument();
				XmlNode xmlNode = this.ToXmlNode(xmlDocument);
				xmlDocument.AppendChild(xmlNode);
				xmlDocument.Save(xmlFileName);
			}
		}
	}
}
