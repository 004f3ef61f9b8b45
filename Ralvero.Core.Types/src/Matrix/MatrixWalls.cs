/*
 * Holds the video-wall layout configuration and converts it to and from XML: a MatrixWalls root
 * owns a list of MatrixWall grids, and each wall owns MatrixMonitor cells that carry OSD,
 * incident-switching and stream settings. Loading runs top-down: the string constructor optionally
 * decompresses and parses the document, then hands each child node to the MatrixWall constructor,
 * which builds monitors and then pads or trims them to the grid size. Saving mirrors this through
 * the ToXmlNode methods and ToXmlString, which compresses large output behind a CPR prefix that
 * the loader recognises. Parsing is lenient: each attribute is read in its own try block, so a bad
 * value affects only that field. GetClone at each level copies down the tree, with monitors
 * sharing their reference-type members.
 */
using System;
using System.Collections.Generic;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Streams;
using System.Xml;
using Ralvero.Core.Types.Server.Live;
using System.ComponentModel;
using System.Drawing;

namespace Ralvero.Core.Types.Matrix
{
	/// <summary>
	/// Root of the configuration: global display options plus the walls list, which each
	/// constructor sets to a new list before doing anything else.
	/// </summary>
	public class MatrixWalls
	{
		/// <summary>
		/// One wall laid out as a grid of widthInMonitors by heightInMonitors cells.
		/// CorrectMonitorList keeps Monitors at exactly that many entries whenever either dimension
		/// is set through its property or the wall is loaded from XML. AddMonitor and ClearMonitors
		/// change the list without that check.
		/// </summary>
		public class MatrixWall
		{
			/// <summary>
			/// One monitor cell. Its public setters raise PropertyChanged only when the value
			/// actually changes, so bindings see no redundant events. The XML constructor and
			/// GetClone write the backing fields directly and raise none.
			/// </summary>
			public class MatrixMonitor : INotifyPropertyChanged
			{
				public event PropertyChangedEventHandler PropertyChanged;
				/// <summary>
				/// Does nothing when no handler is attached, so every setter can call it
				/// unconditionally.
				/// </summary>
				void NotifyPropertyChanged(String name)
				{
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs(name));
					}
				}
				/// <summary>
				/// Selects how incident-driven switching is gated; values are written to and parsed
				/// from the SwitchCondition attribute. Count follows the four listed values, so it
				/// equals 4.
				/// </summary>
				public enum ESwitchCondition
				{
					NotAckedIncidents = 0, OnGoingIncidents = 1, NotAckedOrOnGoingIncidents = 2, NotAckedAndOnGoingIncidents = 3, Count
				}

				/// <summary>
				/// The XML constructor and ToXmlNode both use these element and attribute names, so
				/// renaming one stops configuration saved under the old name from being read back
				/// into that field.
				/// </summary>
				private const string CFG_NODE_MATRIXMONITOR = "MatrixMonitor";
				private const string CFG_ATTR_MONITORID = "MonitorId";
				private const string CFG_ATTR_QUADRAID = "QuadraId";
				private const string CFG_ATTR_QUADRAMONITOR = "QuadraMonitor";
				private const string CFG_ATTR_MONITORAIDCAMERAAID = "AidCameraIds";
				private const string CFG_ATTR_MONITORNAME = "MonitorName";
				private const string CFG_ATTR_MONITOR_DISPLAY_MASK = "DisplayMask";
				private const string CFG_ATTR_MONITOR_OSDTRANSPARENCY = "OsdTransparency";
				private const string CFG_ATTR_MONITOR_OSDMASKTHICKNESS = "OsdMaskThickness";
				private const string CFG_ATTR_MONITOR_OSDMASKCOLOR = "OsdMaskColor";
				private const string CFG_ATTR_MONITOR_OSDARROWTHICKNESS = "OsdArrowThickness";
				private const string CFG_ATTR_MONITOR_OSDARROWCOLOR = "OsdArrowColor";
				private const string CFG_ATTR_MONITOR_OSDARROWTEXT = "OsdArrowText";
				private const string CFG_ATTR_MONITOR_DEFAULT_OSD_TOP_TEXT = "DefaultOsdTopText";
				private const string CFG_ATTR_MONITOR_DEFAULT_OSD_BOTTOM_TEXT = "DefaultOsdBottomText";
				private const string CFG_ATTR_MONITOR_LEFT = "Left";
				private const string CFG_ATTR_MONITOR_TOP = "Top";
				private const string CFG_ATTR_MONITOR_WIDTH = "Width";
				private const string CFG_ATTR_MONITOR_HEIGHT = "Height";
				private const string CFG_ATTR_LINKTOMASTERMONITOR = "LinkToMasterMonitor";
				private const string CFG_ATTR_SHOWINC = "ShowInc";
				private const string CFG_ATTR_SWITCHCONDITION = "SwitchCondition";
				private const string CFG_ATTR_INCIDENTSWITCHSTREAMOFFSET = "IncidentSwitchStreamOffset";
				private const string CFG_ATTR_INCIDENTRANK = "IncidentRank";
				private const string CFG_ATTR_INCIDENTSWITCHCYCLEPERIOD = "IncidentSwitchCyclePeriodMSec";
				private const string CFG_ATTR_INCIDENTTYPES = "IncidentTypes";
				private const string CFG_ATTR_INCIDENTTYPEFORFIXEDIMAGE = "IncidentTypeForFixedImage";
				
				private const string CFG_ATTR_LOCKMANUALSWITCH = "LockManualSwitch";

				private string _monitorName = "";
				private int _monitorId;
				/// <summary>
				/// Names passed in PropertyChanged events; each sits beside the field whose setter
				/// raises it.
				/// </summary>
				public const string PROP_MONITORID = "MonitorId";
				public const string PROP_MONITORNAME = "MonitorName";

				private int _quadraId;
				public const string PROP_QUADRAID = "QuadraId";
				private int _quadraMonitor;
				public const string PROP_QUADRAMONITOR = "QuadraMonitor";
				/// <summary>
				/// Stays -1 when the LinkToMasterMonitor attribute is missing or does not parse.
				/// </summary>
				private int _linkToMasterMonitor = -1;
				public const string PROP_LINKTOMASTERMONITOR = "LinkToMasterMonitor";
				/// <summary>
				/// Kept when neither SwitchCondition nor the AidSwitchWithAck fallback attribute is
				/// present.
				/// </summary>
				private ESwitchCondition _switchCondition = ESwitchCondition.OnGoingIncidents;
				public const string PROP_SWITCHCONDITION = "SwitchCondition";
				private List<Aid.IncType> _incidentTypes = new List<Aid.IncType>();
				public const string PROP_INCIDENTTYPES = "IncidentTypes";
				private Aid.IncType _incidentTypeForFixedImage = new Aid.IncType();
				public const string PROP_INCIDENTTYPEFORFIXEDIMAGE = "IncidentTypeForFixedImage";
				private int _incidentSwitchStreamOffset;
				public const string PROP_INCIDENTSWITCHSTREAMOFFSET = "IncidentSwitchStreamOffset";
				private int _incidentRank = 1;
				public const string PROP_INCIDENTRANK = "IncidentRank";


				/// <summary>
				/// Stays 2000 when its attribute is missing or invalid, because Int32.Parse throws
				/// and the catch leaves the initializer value untouched.
				/// </summary>
				private int _incidentSwitchCyclePeriodMSec = 2000;
				public const string PROP_INCIDENTSWITCHCYCLEPERIODMSEC = "CyclePeriodMsec";
				private bool _lockManualSwitch = false;
				public const string PROP_LOCKMANUALSWITCH = "LockManualSwitch";
				private bool _osdDisplayArrow = false;
				public const string PROP_OSDDISPLAYARROW = "OsdDisplayArrow";
				private int _osdArrowThickness = 2;
				public const string PROP_OSDARROWTHICKNESS = "OsdArrowThickness";
				private Color _osdArrowColor = Color.Red;
				public const string PROP_OSDARROWCOLOR = "OsdArrowColor";
				private String _osdArrowText = "";
				public const string PROP_OSDARROWTEXT = "OsdArrowText";
				private bool _osdDisplayMask = false;
				public const string PROP_OSDDISPLAYMASK = "OsdDisplayMask";
				private int _osdTransparency = 0;
				public const string PROP_OSDTRANSPARENCY = "OsdTransparency";
				private int _osdMaskThickness = 2;
				public const string PROP_OSDMASKTHICKNESS = "OsdMaskThickness";
				private Color _osdMaskColor = Color.Red;
				public const string PROP_OSDMASKCOLOR = "OsdMaskColor";

				private String _defaultOsdTopText = "";
				public const string PROP_DEFAULTOSDTOPTEXT = "DefaultOsdTopText";
				private String _defaultOsdBottomText = "";
				public const string PROP_DEFAULTOSDBOTTOMTEXT = "DefaultOsdBottomText";

				private int _left;
				public const string PROP_LEFT = "Left";
				private int _top;
				public const string PROP_TOP = "Top";
				/// <summary>
				/// These 50 defaults survive only outside the XML constructor: it reads Width and
				/// Height with TryParse, which writes 0 on failure.
				/// </summary>
				private int _width = 50;
				public const string PROP_WIDTH = "Width";
				private int _height = 50;
				public const string PROP_HEIGHT = "Height";

				/// <summary>
				/// Replaced wholesale when an Osd child element is read, and written back as a
				/// child node by ToXmlNode.
				/// </summary>
				public OsdInfo OsdInfo = new OsdInfo();

				/// <summary>
				/// Streams of LIVE type read from this monitor's child elements; ContainsAidStream
				/// searches them by camera id.
				/// </summary>
				private List<Ralvero.Core.Types.Streams.Stream> _aidStreams = new List<Ralvero.Core.Types.Streams.Stream>();
				public const string PROP_AIDSTREAMS = "AidStreams";

				/// <summary>
				/// Cyclical streams, held as the shared instances from the list passed to the XML
				/// constructor rather than as the objects parsed from this monitor's node.
				/// </summary>
				private List<Ralvero.Core.Types.Streams.Stream> _cycleStreams = new List<Ralvero.Core.Types.Streams.Stream>();
				public const string PROP_CYCLESTREAMS = "CycleStreams";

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

				public string MonitorName
				{
					get { return _monitorName; }
					set
					{
						if (_monitorName != value)
						{
							_monitorName = value;
							NotifyPropertyChanged(PROP_MONITORNAME);
						}
					}
				}

				public int QuadraId
				{
					get { return _quadraId; }
					set
					{
						if (_quadraId != value)
						{
							_quadraId = value;
							NotifyPropertyChanged(PROP_QUADRAID);
						}
					}
				}

				public int QuadraMonitor
				{
					get { return _quadraMonitor; }
					set
					{
						if (_quadraMonitor != value)
						{
							_quadraMonitor = value;
							NotifyPropertyChanged(PROP_QUADRAMONITOR);
						}
					}
				}

				public int LinkToMasterMonitor
				{
					get { return _linkToMasterMonitor; }
					set
					{
						if (_linkToMasterMonitor != value)
						{
							_linkToMasterMonitor = value;
							NotifyPropertyChanged(PROP_LINKTOMASTERMONITOR);
						}
					}
				}

				public ESwitchCondition SwitchCondition
				{
					get { return _switchCondition; }
					set
					{
						if (_switchCondition != value)
						{
							_switchCondition = value;
							NotifyPropertyChanged(PROP_SWITCHCONDITION);
						}
					}
				}

				/// <summary>
				/// Change detection is by reference: assigning the same list again, or editing the
				/// current list's contents, raises no event.
				/// </summary>
				public List<Aid.IncType> IncidentTypes
				{
					get { return _incidentTypes; }
					set
					{
						if (!Object.ReferenceEquals(_incidentTypes, value))
						{
							_incidentTypes = value;
							NotifyPropertyChanged(PROP_INCIDENTTYPES);
						}
					}
				}

				public Aid.IncType IncidentTypeForFixedImage
				{
					get { return _incidentTypeForFixedImage; }
					set
					{
						if (_incidentTypeForFixedImage != value)
						{
							_incidentTypeForFixedImage = value;
							NotifyPropertyChanged(PROP_INCIDENTTYPEFORFIXEDIMAGE);
						}
					}
				}

				public int IncidentSwitchStreamOffset
				{
					get { return _incidentSwitchStreamOffset; }
					set
					{
						if (_incidentSwitchStreamOffset != value)
						{
							_incidentSwitchStreamOffset = value;
							NotifyPropertyChanged(PROP_INCIDENTSWITCHSTREAMOFFSET);
						}
					}
				}

				public int IncidentRank
				{
					get { return _incidentRank; }
					set
					{
						if (_incidentRank != value)
						{
							_incidentRank = value;
							NotifyPropertyChanged(PROP_INCIDENTRANK);
						}
					}
				}

				public int IncidentSwitchCyclePeriodMSec
				{
					get { return _incidentSwitchCyclePeriodMSec; }
					set
					{
						if (_incidentSwitchCyclePeriodMSec != value)
						{
							_incidentSwitchCyclePeriodMSec = value;
							NotifyPropertyChanged(PROP_INCIDENTSWITCHCYCLEPERIODMSEC);
						}
					}
				}

				public bool LockManualSwitch
				{
					get { return _lockManualSwitch; }
					set
					{
						if (_lockManualSwitch != value)
						{
							_lockManualSwitch = value;
							NotifyPropertyChanged(PROP_LOCKMANUALSWITCH);
						}
					}
				}

				public bool OsdDisplayArrow
				{
					get { return _osdDisplayArrow; }
					set
					{
						if (_osdDisplayArrow != value)
						{
							_osdDisplayArrow = value;
							NotifyPropertyChanged(PROP_OSDDISPLAYARROW);
						}
					}
				}

				public int OsdArrowThickness
				{
					get { return _osdArrowThickness; }
					set
					{
						if (_osdArrowThickness != value)
						{
							_osdArrowThickness = value;
							NotifyPropertyChanged(PROP_OSDARROWTHICKNESS);
						}
					}
				}

				public Color OsdArrowColor
				{
					get { return _osdArrowColor; }
					set
					{
						if (_osdArrowColor != value)
						{
							_osdArrowColor = value;
							NotifyPropertyChanged(PROP_OSDARROWCOLOR);
						}
					}
				}

				public string OsdArrowText
				{
					get { return _osdArrowText; }
					set
					{
						if (_osdArrowText != value)
						{
							_osdArrowText = value;
							NotifyPropertyChanged(PROP_OSDARROWTEXT);
						}
					}
				}

				public bool OsdDisplayMask
				{
					get { return _osdDisplayMask; }
					set
					{
						if (_osdDisplayMask != value)
						{
							_osdDisplayMask = value;
							NotifyPropertyChanged(PROP_OSDDISPLAYMASK);
						}
					}
				}

				public int OsdTransparency
				{
					get { return _osdTransparency; }
					set
					{
						if (_osdTransparency != value)
						{
							_osdTransparency = value;
							NotifyPropertyChanged(PROP_OSDTRANSPARENCY);
						}
					}
				}

				public int OsdMaskThickness
				{
					get { return _osdMaskThickness; }
					set
					{
						if (_osdMaskThickness != value)
						{
							_osdMaskThickness = value;
							NotifyPropertyChanged(PROP_OSDMASKTHICKNESS);
						}
					}
				}

				public Color OsdMaskColor
				{
					get { return _osdMaskColor; }
					set
					{
						if (_osdMaskColor != value)
						{
							_osdMaskColor = value;
							NotifyPropertyChanged(PROP_OSDMASKCOLOR);
						}
					}
				}

				public string DefaultOsdTopText
				{
					get { return _defaultOsdTopText; }
					set
					{
						if (_defaultOsdTopText != value)
						{
							_defaultOsdTopText = value;
							NotifyPropertyChanged(PROP_DEFAULTOSDTOPTEXT);
						}
					}
				}

				public string DefaultOsdBottomText
				{
					get { return _defaultOsdBottomText; }
					set
					{
						if (_defaultOsdBottomText != value)
						{
							_defaultOsdBottomText = value;
							NotifyPropertyChanged(PROP_DEFAULTOSDBOTTOMTEXT);
						}
					}
				}

				public int Left
				{
					get { return _left; }
					set
					{
						if (_left != value)
						{
							_left = value;
							NotifyPropertyChanged(PROP_LEFT);
						}
					}
				}

				public int Top
				{
					get { return _top; }
					set
					{
						if (_top != value)
						{
							_top = value;
							NotifyPropertyChanged(PROP_TOP);
						}
					}
				}

				public int Width
				{
					get { return _width; }
					set
					{
						if (_width != value)
						{
							_width = value;
							NotifyPropertyChanged(PROP_WIDTH);
						}
					}
				}

				public int Height
				{
					get { return _height; }
					set
					{
						if (_height != value)
						{
							_height = value;
							NotifyPropertyChanged(PROP_HEIGHT);
						}
					}
				}

				/// <summary>
				/// As with IncidentTypes, only assigning a different list instance raises the
				/// event; Add or Remove on the current list does not.
				/// </summary>
				public List<Ralvero.Core.Types.Streams.Stream> AidStreams
				{
					get { return _aidStreams; }
					set
					{
						if (!Object.ReferenceEquals(_aidStreams, value))
						{
							_aidStreams = value;
							NotifyPropertyChanged(PROP_AIDSTREAMS);
						}
					}
				}

				public List<Ralvero.Core.Types.Streams.Stream> CycleStreams
				{
					get { return _cycleStreams; }
					set
					{
						if (!Object.ReferenceEquals(_cycleStreams, value))
						{
							_cycleStreams = value;
							NotifyPropertyChanged(PROP_CYCLESTREAMS);
						}
					}
				}

				/// <summary>
				/// Parameterless constructor used by GetClone, which then sets every field itself.
				/// </summary>
				protected MatrixMonitor()
				{

				}
				/// <summary>
				/// Goes through the setters, but no handler can be attached yet during
				/// construction, so no event reaches anyone.
				/// </summary>
				public MatrixMonitor(int id, string name)
				{
					MonitorId = id;
					MonitorName = name;
				}

				/// <summary>
				/// Builds a monitor from a MatrixMonitor element. Int32.Parse and Boolean.Parse
				/// throw on a bad value, leaving the field's initializer value. TryParse instead
				/// writes 0 to the field on failure. Example: a missing Width gives 0, while a
				/// missing IncidentRank stays 1.
				/// </summary>
				public MatrixMonitor(XmlNode node, List<Ralvero.Core.Types.Streams.Stream> cycleStreamsAvailable)
				{
					try
					{
						Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_MONITORID), out _monitorId);
					}
					catch
					{
					}
					try
					{
						Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_QUADRAID), out _quadraId);
					}
					catch
					{
					}
					try
					{
						Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_QUADRAMONITOR), out _quadraMonitor);
					}
					catch
					{
					}
					try
					{
						_monitorName = xml.XML_ATTR_Get(node, CFG_ATTR_MONITORNAME);
						// Keeps the name non-null, matching the empty-string initial value.
						if (_monitorName == null)
						{
							_monitorName = "";
						}
					}
					catch
					{
					}
					try
					{
						_osdTransparency = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_MONITOR_OSDTRANSPARENCY));
					}
					catch
					{
					}
					try
					{
						_osdDisplayMask = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_MONITOR_DISPLAY_MASK));
					}
					catch
					{
					}
					try
					{
						_osdMaskThickness = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_MONITOR_OSDMASKTHICKNESS));
					}
					catch
					{
					}
					try
					{
						// Color.FromName returns a colour for an unrecognised name instead of
						// throwing, so the catch does not restore Red in that case. KnownColor
						// names written by ToXmlNode read back as the same colour.
						_osdMaskColor = Color.FromName(xml.XML_ATTR_Get(node, CFG_ATTR_MONITOR_OSDMASKCOLOR));
					}
					catch
					{
					}
					try
					{
						_osdArrowThickness = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_MONITOR_OSDARROWTHICKNESS));
					}
					catch
					{
					}
					try
					{
						_osdArrowColor = Color.FromName(xml.XML_ATTR_Get(node, CFG_ATTR_MONITOR_OSDARROWCOLOR));
					}
					catch
					{
					}
					try
					{
						_osdArrowText = xml.XML_ATTR_Get(node, CFG_ATTR_MONITOR_OSDARROWTEXT);
					}
					catch
					{
					}
					try
					{
						_defaultOsdTopText = xml.XML_ATTR_Get(node, CFG_ATTR_MONITOR_DEFAULT_OSD_TOP_TEXT);
					}
					catch
					{
					}
					try
					{
						_defaultOsdBottomText = xml.XML_ATTR_Get(node, CFG_ATTR_MONITOR_DEFAULT_OSD_BOTTOM_TEXT);
					}
					catch
					{
					}
					try
					{
						// A missing or invalid value keeps the initial -1.
						_linkToMasterMonitor = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_LINKTOMASTERMONITOR));
					}
					catch
					{
					}
					try
					{
						// SwitchCondition wins when present. Otherwise a boolean AidSwitchWithAck
						// attribute is mapped: true to NotAckedIncidents, false to
						// OnGoingIncidents. If neither attribute exists, the default stays.
						String sConditionString = xml.XML_ATTR_Get(node, CFG_ATTR_SWITCHCONDITION);
						if (sConditionString == null)
						{
							String aidSwitchWithAck = xml.XML_ATTR_Get(node, "AidSwitchWithAck");
							if (aidSwitchWithAck != null)
							{
								if (Boolean.Parse(aidSwitchWithAck))
								{
									_switchCondition = ESwitchCondition.NotAckedIncidents;
								}
								else
								{
									_switchCondition = ESwitchCondition.OnGoingIncidents;
								}
							}
						}
						else
						{
							// Enum.Parse takes a member name such as NotAckedOrOnGoingIncidents
							// and also accepts a numeric string; an unknown name throws, and the
							// catch keeps the default.
							_switchCondition = (ESwitchCondition)Enum.Parse(_switchCondition.GetType(), sConditionString);
						}
					}
					catch
					{
					}
					try
					{
						_incidentSwitchStreamOffset = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INCIDENTSWITCHSTREAMOFFSET));
					}
					catch
					{
					}
					try
					{
						_incidentRank = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INCIDENTRANK));
					}
					catch
					{
					}
					try
					{
						_incidentSwitchCyclePeriodMSec = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_INCIDENTSWITCHCYCLEPERIOD));
					}
					catch
					{
					}
					try
					{
						// Incident types come from one string attribute, the same one ToXmlNode
						// fills with IncTypesListToString; a failure keeps the empty initial list.
						_incidentTypes = Aid.IncType.GetIncTypesFromStringList(xml.XML_ATTR_Get(node, CFG_ATTR_INCIDENTTYPES));
					}
					catch
					{
					}
					try
					{
						// A failure here keeps the IncType built by the field initializer.
						_incidentTypeForFixedImage = new Aid.IncType(xml.XML_ATTR_Get(node, CFG_ATTR_INCIDENTTYPEFORFIXEDIMAGE));
					}
					catch
					{
					}					
					try
					{
						_lockManualSwitch = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_LOCKMANUALSWITCH));
					}
					catch
					{
					}
					try
					{
						// The OsdDisplayArrow flag is stored under the ShowInc attribute, the same
						// one ToXmlNode writes it to.
						_osdDisplayArrow = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWINC));
					}
					catch
					{
					}
					try
					{
						Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_MONITOR_LEFT), out _left);
					}
					catch
					{
					}
					try
					{
						Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_MONITOR_TOP), out _top);
					}
					catch
					{
					}
					try
					{
						// For Width and Height a failed TryParse writes 0 over the initial 50.
						Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_MONITOR_WIDTH), out _width);
					}
					catch
					{
					}
					try
					{
						Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_MONITOR_HEIGHT), out _height);
					}
					catch
					{
					}

					// Child elements are split by name: Osd replaces OsdInfo, and every other
					// child is parsed as a Stream and then filed by its type.
					XmlNodeList childNodes = xml.XML_NODE_GetChilds(node);
					if (childNodes != null)
					{
						foreach (XmlNode child in childNodes)
						{
							if (child.Name == "Osd")
							{
								OsdInfo = new OsdInfo(child);
							}
							else
							{
								Ralvero.Core.Types.Streams.Stream nStream = new Ralvero.Core.Types.Streams.Stream(child);

								// A stream without settings is dropped, as is one whose type is
								// neither LIVE nor CYCLICAL.
								if (nStream != null && nStream.settings != null)
								{
									if (nStream.type == StreamType.LIVE())
									{
										_aidStreams.Add(nStream);
									}
									else if (nStream.type == StreamType.CYCLICAL() && cycleStreamsAvailable != null)
									{
										// Add the stream only matching with the right name
										foreach (Ralvero.Core.Types.Streams.Stream sx in cycleStreamsAvailable)
										{
											if (sx.name == nStream.name)
											{
												// Stores the shared instance from
												// cycleStreamsAvailable, not nStream, so monitors
												// naming the same cyclical stream share one object;
												// break stops at the first match. A cyclical stream
												// whose name matches none is dropped, and with a
												// null list every cyclical stream is dropped.
												_cycleStreams.Add(sx);
												break;
											}
										}
									}
								}
							}
						}
					}
				}

				/// <summary>
				/// Writes every field as an attribute on a new MatrixMonitor element, then appends
				/// the Osd node, the cyclical streams and the LIVE streams as children. Each append
				/// has its own try, so one failing value omits only that attribute or child.
				/// Loading finds attributes by name and sorts children by stream type, so this
				/// child order does not change what is reloaded.
				/// </summary>
				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_MATRIXMONITOR);
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MONITORID, _monitorId));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_QUADRAID, _quadraId));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_QUADRAMONITOR, _quadraMonitor));
					}
					catch
					{
					}

					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MONITORNAME, _monitorName));
					}
					catch
					{
					}

					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MONITOR_OSDTRANSPARENCY, _osdTransparency));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MONITOR_DISPLAY_MASK, _osdDisplayMask));
					}
					catch
					{
					}

					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MONITOR_OSDMASKTHICKNESS, _osdMaskThickness));
					}
					catch
					{
					}
					try
					{
						// ToKnownColor returns 0 for a colour not made from a known colour, so
						// only named colours such as Red round-trip; any other colour is saved as
						// 0.
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MONITOR_OSDMASKCOLOR, _osdMaskColor.ToKnownColor().ToString()));
					}
					catch
					{
					}

					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MONITOR_OSDARROWTHICKNESS, _osdArrowThickness));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MONITOR_OSDARROWCOLOR, _osdArrowColor.ToKnownColor().ToString()));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MONITOR_OSDARROWTEXT, _osdArrowText));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MONITOR_DEFAULT_OSD_TOP_TEXT, _defaultOsdTopText));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MONITOR_DEFAULT_OSD_BOTTOM_TEXT, _defaultOsdBottomText));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LINKTOMASTERMONITOR, _linkToMasterMonitor));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SWITCHCONDITION, _switchCondition));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCIDENTSWITCHSTREAMOFFSET, _incidentSwitchStreamOffset));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCIDENTRANK, _incidentRank));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCIDENTSWITCHCYCLEPERIOD, _incidentSwitchCyclePeriodMSec));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCIDENTTYPES, Aid.IncType.IncTypesListToString(_incidentTypes, null)));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCIDENTTYPEFORFIXEDIMAGE, _incidentTypeForFixedImage));
					}
					catch
					{
					}					
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LOCKMANUALSWITCH, _lockManualSwitch));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SHOWINC, _osdDisplayArrow));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MONITOR_LEFT, _left));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MONITOR_TOP, _top));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MONITOR_WIDTH, _width));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MONITOR_HEIGHT, _height));
					}
					catch
					{
					}
					try
					{
						xml.XML_NODE_AppendChildNode(node, OsdInfo.ToXmlNode(xmlDoc));
					}
					catch
					{
					}

					// Each cyclical stream is written in full through its own ToXmlNode, though
					// loading uses the parsed copy only to find the matching shared instance by
					// name.
					foreach (Ralvero.Core.Types.Streams.Stream camera in _cycleStreams)
					{
						try
						{
							xml.XML_NODE_AppendChildNode(node, camera.ToXmlNode(xmlDoc));
						}
						catch
						{
						}
					}
					foreach (Ralvero.Core.Types.Streams.Stream camera in _aidStreams)
					{
						try
						{
							xml.XML_NODE_AppendChildNode(node, camera.ToXmlNode(xmlDoc));
						}
						catch
						{
						}
					}

					return node;
				}

				/// <summary>
				/// Produces id then name, for example 3 - M3 for a default third monitor.
				/// </summary>
				public override string ToString()
				{
					return _monitorId + " - " + _monitorName;
				}

				/// <summary>
				/// Returns true at the first LIVE stream whose name carries the given camera id.
				/// Any exception during the scan, such as a stream with a null name, returns false.
				/// </summary>
				public bool ContainsAidStream(int cameraId)
				{
					try
					{
						foreach (Ralvero.Core.Types.Streams.Stream aidStream in _aidStreams)
						{
							if (aidStream.name.cameraId == cameraId)
							{
								return true;
							}
						}
						return false;
					}
					catch
					{
						return false;
					}
				}

				/// <summary>
				/// Copies field values without raising PropertyChanged. Reference-type members are
				/// assigned rather than copied: the two stream lists, the incident type list and
				/// the fixed-image IncType. Clone and original therefore share them, and list edits
				/// on one show in the other.
				/// </summary>
				public MatrixMonitor GetClone()
				{
					MatrixMonitor clone = new MatrixMonitor();
					clone._linkToMasterMonitor = this._linkToMasterMonitor;
					clone._switchCondition = this._switchCondition;
					clone._incidentSwitchStreamOffset = this._incidentSwitchStreamOffset;
					clone._incidentRank = this._incidentRank;
					clone._incidentSwitchCyclePeriodMSec = this._incidentSwitchCyclePeriodMSec;
					clone._incidentTypes = this._incidentTypes;
					clone._incidentTypeForFixedImage = this._incidentTypeForFixedImage;					
					clone._lockManualSwitch = this._lockManualSwitch;
					clone._osdDisplayArrow = this._osdDisplayArrow;
					clone._defaultOsdBottomText = this._defaultOsdBottomText;
					clone._defaultOsdTopText = this._defaultOsdTopText;
					clone._osdDisplayMask = this._osdDisplayMask;
					clone._osdTransparency = this._osdTransparency;
					clone._osdMaskThickness = this._osdMaskThickness;
					clone._osdMaskColor = this._osdMaskColor;
					clone._osdArrowThickness = this._osdArrowThickness;
					clone._osdArrowColor = this._osdArrowColor;
					clone._osdArrowText = this._osdArrowText;
					clone._left = this._left;
					clone._top = this._top;
					clone._width = this._width;
					clone._height = this._height;
					clone._monitorId = this._monitorId;
					clone._quadraId = this._quadraId;
					clone._quadraMonitor = this._quadraMonitor;
					clone._monitorName = this._monitorName;
					clone._aidStreams = this._aidStreams;
					clone._cycleStreams = this._cycleStreams;

					return clone;
				}
			}

			/// <summary>
			/// Attribute names for the MatrixWall element; Width, Height, Left and Top are stored
			/// separately from WidthInMonitors and HeightInMonitors, which size the monitor grid.
			/// </summary>
			private const string CFG_NODE_MATRIXWALL = "MatrixWall";
			private const string CFG_ATTR_ID = "Id";
			private const string CFG_ATTR_NAME = "Name";
			private const string CFG_ATTR_DSPNAME = "DspName";
			private const string CFG_ATTR_AUTO = "Auto";
			private const string CFG_ATTR_WIDTH = "Width";
			private const string CFG_ATTR_HEIGHT = "Height";
			private const string CFG_ATTR_LEFT = "Left";
			private const string CFG_ATTR_TOP = "Top";
			private const string CFG_ATTR_WIDTH_IN_MONITORS = "WidthInMonitors";
			private const string CFG_ATTR_HEIGHT_IN_MONITORS = "HeightInMonitors";

			public int wallId;
			public string wallName = "";
			public bool displayName = true;

			public bool auto = true;

			private int _widthInMonitors = 1;
			/// <summary>
			/// Setting either grid dimension resizes Monitors at once through CorrectMonitorList,
			/// and each step fits the interim product. Example: from 2 by 2, setting width to 1
			/// trims to 2 monitors, then setting height to 3 adds id 3.
			/// </summary>
			public int widthInMonitors { get { return _widthInMonitors; } set { _widthInMonitors = value; CorrectMonitorList(); } }
			private int _heightInMonitors = 1;
			public int heightInMonitors { get { return _heightInMonitors; } set { _heightInMonitors = value; CorrectMonitorList(); } }
			private int _width = 100;
			/// <summary>
			/// Plain storage; unlike the monitor counts, changing width, height, Left or Top does
			/// not touch Monitors.
			/// </summary>
			public int width { get { return _width; } set { _width = value; } }
			private int _height = 100;
			public int height { get { return _height; } set { _height = value; } }
			/// <summary>
			/// -1 is also what the XML constructor restores when Left or Top fails to parse.
			/// </summary>
			private int _left = -1;
			public int Left { get { return _left; } set { _left = value; } }
			private int _top = -1;
			public int Top { get { return _top; } set { _top = value; } }
			private SortableBindingList<MatrixMonitor> _monitors;
			public SortableBindingList<MatrixMonitor> Monitors { get { return _monitors; } }
			/// <summary>
			/// Builds a new list on every read, in Monitors order; MajorChanges compares walls by
			/// these positions.
			/// </summary>
			public List<int> monitorIds { get { 
					List<int> monitorIdsList = new List<int>();
					foreach (MatrixMonitor monitor in _monitors)
					{
						monitorIdsList.Add(monitor.MonitorId);
					}
					return monitorIdsList;
				} }

			/// <summary>
			/// Creates the default grid, numbering monitors row by row from 1 with id = i *
			/// widthInMonitors + j + 1. With three columns, row 1, column 2 would get id 6. With
			/// the 1 by 1 defaults the result is one monitor, id 1, named M1.
			/// </summary>
			public MatrixWall()
			{
				_monitors = new SortableBindingList<MatrixMonitor>();
				for (int i = 0; i < _heightInMonitors; i++)
				{
					for (int j = 0; j < _widthInMonitors; j++)
					{
						int idMonitor = i * _widthInMonitors + j + 1;
						_monitors.Add(new MatrixMonitor(idMonitor, "M" + idMonitor));
					}
				}
			}

			/// <summary>
			/// Reads the wall attributes, turns every child element into a MatrixMonitor without
			/// checking its name, then calls CorrectMonitorList to fit the list to the grid. A
			/// missing WidthInMonitors makes TryParse write 0, so the product is 0 and every loaded
			/// monitor is removed. Height, Left and Top restore their defaults after a failed
			/// parse, but Width becomes 0.
			/// </summary>
			public MatrixWall(XmlNode node, List<Ralvero.Core.Types.Streams.Stream> cycleStreamsAvailable)
			{
				_monitors = new SortableBindingList<MatrixMonitor>();
				try
				{
					// TryParse leaves wallId at 0 when Id is missing or invalid.
					Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_ID), out wallId);
				}
				catch
				{
				}
				try
				{
					wallName = xml.XML_ATTR_Get(node, CFG_ATTR_NAME);
				}
				catch
				{
				}
				try
				{
					// Boolean.Parse throws on a missing or invalid value, which keeps the initial
					// true.
					displayName = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_DSPNAME));
				}
				catch
				{
				}		
				try
				{
					// TryParse writes false on failure, so a missing or invalid Auto attribute
					// turns the initial true into false.
					Boolean.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_AUTO), out auto);
				}
				catch
				{
				}
				try
				{
					Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_WIDTH_IN_MONITORS), out _widthInMonitors);
				}
				catch
				{
				}
				try
				{
					Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_HEIGHT_IN_MONITORS), out _heightInMonitors);
				}
				catch
				{
				}
				try
				{
					Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_WIDTH), out _width);
				}
				catch
				{
				}
				try
				{
					if (!Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_HEIGHT), out _height))
					{
						_height = 100;
					}
				}
				catch
				{
				}
				try
				{
					if (!Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_LEFT), out _left))
					{
						_left = -1;
					}
				}
				catch
				{
				}
				try
				{
					if (!Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_TOP), out _top))
					{
						_top = -1;
					}
				}
				catch
				{
				}

				XmlNodeList childNodes = xml.XML_NODE_GetChilds(node);
				if (childNodes != null)
				{
					foreach(XmlNode child in childNodes)
					{
						// Each monitor receives the shared cycleStreamsAvailable list, so its
						// cyclical streams resolve to those instances.
						_monitors.Add(new MatrixMonitor(child, cycleStreamsAvailable));
					}
				}
				// Example with a 2 by 2 grid: three loaded monitors gain a fourth, id 4, named M4;
				// six loaded monitors lose the entries at indexes 5 and 4.
				CorrectMonitorList();
			}

			/// <summary>
			/// Writes the wall attributes, then each monitor's element in list order, which the XML
			/// constructor restores on load.
			/// </summary>
			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_MATRIXWALL);
				try
				{
					xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ID, wallId));
				}
				catch
				{
				}
				try
				{
					xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_NAME, wallName));
				}
				catch
				{
				}
				try
				{
					xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DSPNAME, displayName));
				}
				catch
				{
				}
				try
				{
					xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_AUTO, auto));
				}
				catch
				{
				}
				try
				{
					xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_WIDTH_IN_MONITORS, _widthInMonitors));
				}
				catch
				{
				}	
				try
				{
					xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HEIGHT_IN_MONITORS, _heightInMonitors));
				}
				catch
				{
				}
				try
				{
					xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_WIDTH, _width));
				}
				catch
				{
				}
				try
				{
					xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HEIGHT, _height));
				}
				catch
				{
				}
				try
				{
					xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LEFT, _left));
				}
				catch
				{
				}
				try
				{
					xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TOP, _top));
				}
				catch
				{
				}
				foreach (MatrixMonitor monitor in _monitors)
				{
					try
					{
						xml.XML_NODE_AppendChildNode(node, monitor.ToXmlNode(xmlDoc));
					}
					catch
					{
					}
				}

				return node;
			}

			public override string ToString()
			{
				return wallId + " - " + wallName;
			}

			/// <summary>
			/// Replaces the list object rather than emptying it, so code still holding the previous
			/// Monitors reference keeps the old monitors. The grid size is not rechecked until a
			/// dimension is set or the wall is reloaded.
			/// </summary>
			public void ClearMonitors()
			{
				_monitors = new SortableBindingList<MatrixMonitor>();
			}

			/// <summary>
			/// Appends without calling CorrectMonitorList, so the list can exceed widthInMonitors *
			/// heightInMonitors until the next resize.
			/// </summary>
			public void AddMonitor(MatrixMonitor monitor)
			{
				_monitors.Add(monitor);
			}

			/// <summary>
			/// Pads, then trims, the list to exactly widthInMonitors * heightInMonitors entries.
			/// Each added monitor takes id i + 1 from its position and a name of M plus that id,
			/// whatever ids the existing entries carry. Trimming removes from the end; a product of
			/// 0 empties the list.
			/// </summary>
			private void CorrectMonitorList()
			{
				for (int i = _monitors.Count; i < _widthInMonitors * _heightInMonitors; i++)
				{
					int idMonitor = i + 1;
					_monitors.Add(new MatrixMonitor(idMonitor, "M" + idMonitor));
				}

				for (int i = _monitors.Count - 1; i >= _widthInMonitors * _heightInMonitors; i--)
				{
					_monitors.RemoveAt(i);
				}
			}

			/// <summary>
			/// new MatrixWall() builds a temporary one-monitor list that is replaced below. The
			/// counts go straight into the fields, not the properties, so CorrectMonitorList does
			/// not run against that list. Each monitor is then cloned through
			/// MatrixMonitor.GetClone, which shares stream and incident lists with the source.
			/// </summary>
			public MatrixWall GetClone()
			{
				MatrixWall clone = new MatrixWall();
				clone.displayName = this.displayName;
				clone.auto = this.auto;
				clone.wallId = this.wallId;
				clone.wallName = this.wallName;
				clone._heightInMonitors = this.heightInMonitors;
				clone._widthInMonitors = this.widthInMonitors;
				clone.width = this.width;
				clone.height = this.height;
				clone.Left = this.Left;
				clone.Top = this.Top;
				clone._monitors = new SortableBindingList<MatrixMonitor>();
				foreach (MatrixMonitor monitor in _monitors)
				{
					clone._monitors.Add(monitor.GetClone());
				}
				return clone;
			}
		}
		/// <summary>
		/// Attribute names on the root element; the reading constructor and ToXmlDoc use the same
		/// constants, so saved names must stay as they are.
		/// </summary>
		private const string CFG_NODE_MATRIXWALLS = "MatrixWalls";
		private const string CFG_ATTR_WIDTH = "Width";
		private const string CFG_ATTR_HEIGHT = "Height";
		private const string CFG_ATTR_HEIGHTJOYSTICK = "JoystickHeight";
		private const string CFG_ATTR_DISPLAYTOOLBAR = "DisplayToolBar";
		private const string CFG_ATTR_DISPLAYJOYSTICKS = "DisplayJoystiks";
		private const string CFG_ATTR_AUTOARRANGEWALLS = "AutoArrangeWalls";
		private const string CFG_ATTR_MONITORS169 = "Monitors169";
		private const string CFG_ATTR_TITLE = "Title";

		/// <summary>
		/// Root-level defaults, kept when the loaded root lacks an attribute or a value fails to
		/// parse.
		/// </summary>
		public bool displayToolBar = true;
		public bool displayJoysticks = false;
		public bool autoArrangeWalls = false;
		public String title = "Video Wall";
		public int width = 0;
		public int height = 0;
		public int joystickHeight = 50;
		public List<MatrixWall> walls;

		/// <summary>
		/// Returns the runtime type of a new MatrixWalls instance, which also allocates an empty
		/// walls list.
		/// </summary>
		public static Type GetMatrixWallsType()
		{
			MatrixWalls matrixWalls = new MatrixWalls();
			return matrixWalls.GetType();
		}

		/// <summary>
		/// Largest wallId, or 0 when walls is null or empty or every id is 0 or less; for ids 3, 7
		/// and 5 it returns 7.
		/// </summary>
		public int WallIdMax
		{
			get
			{
				int maxId = 0;
				if (walls != null)
				{
					foreach (MatrixWall wall in walls)
					{
						if (wall.wallId > maxId)
						{
							maxId = wall.wallId;
						}
					}
				}
				return maxId;
			}
		}

		public MatrixWalls()
		{
			walls = new List<MatrixWall>();
		}

		/// <summary>
		/// Builds a selection over another instance's walls. The display settings are copied, and
		/// the chosen MatrixWall objects are shared, not cloned. joystickHeight is not taken from
		/// the source and stays 50.
		/// </summary>
		public MatrixWalls(MatrixWalls matrixWalls, List<int> wallIds)
		{
			displayToolBar = matrixWalls.displayToolBar;
			displayJoysticks = matrixWalls.displayJoysticks;
			autoArrangeWalls = matrixWalls.autoArrangeWalls;
			title = matrixWalls.title;
			width = matrixWalls.width;
			height = matrixWalls.height;
			walls = new List<MatrixWall>();
			// A null or empty id list takes every wall in source order.
			if (wallIds == null || wallIds.Count == 0)
			{
				foreach (MatrixWall wall in matrixWalls.walls)
				{
					walls.Add(wall);
				}
			}
			else
			{
				// Otherwise walls follow the order of wallIds: an id with no wall adds nothing, a
				// repeated id adds its wall again, and several walls sharing one id are all added.
				foreach (int wallId in wallIds)
				{
					foreach (MatrixWall wall in matrixWalls.walls)
					{
						if (wallId == wall.wallId)
						{
							walls.Add(wall);
						}
					}
				}
			}
		}

		/// <summary>
		/// Parses the string produced by ToXmlString. A null string, a missing MatrixWalls element,
		/// or a failure in decompression or LoadXml all leave an empty walls list with default
		/// settings.
		/// </summary>
		public MatrixWalls(String xmlString, List<Ralvero.Core.Types.Streams.Stream> cycleStreamsAvailable)
		{
			walls = new List<MatrixWall>();
			if (xmlString != null)
			{
				try
				{
					string decompressXmlString = null;
					// CPR is the marker ToXmlString prepends; Remove(0, 3) strips exactly those
					// three characters before decompressing.
					if (xmlString.StartsWith("CPR"))
					{
						decompressXmlString = Compression.Decompress_String(xmlString.Remove(0, 3));
					}
					else
					{
						decompressXmlString = xmlString;
					}
					XmlDocument document = new XmlDocument();
					document.LoadXml(decompressXmlString);

					XmlNode node = xml.XML_NODE_FindFromRoot(document, CFG_NODE_MATRIXWALLS);

					if (node == null)
					{
						return;
					}

					try
					{
						displayToolBar = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_DISPLAYTOOLBAR));
					}
					catch
					{
					}

					try
					{
						displayJoysticks = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_DISPLAYJOYSTICKS));
					}
					catch
					{
					}
					try
					{
						autoArrangeWalls = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_AUTOARRANGEWALLS));
					}
					catch
					{
					}
					try
					{
						title = xml.XML_ATTR_Get(node, CFG_ATTR_TITLE);
					}
					catch
					{
					}
					try
					{
						width = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_WIDTH));
					}
					catch
					{
					}
					try
					{
						height = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_HEIGHT));
					}
					catch
					{
					}
					try
					{
						joystickHeight = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_HEIGHTJOYSTICK));
					}
					catch
					{
					}

					XmlNodeList childNodes = xml.XML_NODE_GetChilds(node);

					if (childNodes != null)
					{
						foreach (XmlNode child in childNodes)
						{
							// A wall that throws while loading is skipped, and the remaining walls
							// are still read.
							try
							{
								walls.Add(new MatrixWall(child, cycleStreamsAvailable));
							}
							catch
							{
							}
						}
					}
				}
				catch{}
			}
		}

		/// <summary>
		/// Starts from a bare MatrixWalls root and adds the attributes and wall nodes through the
		/// xml helper, in the layout the string constructor reads back.
		/// </summary>
		public XmlDocument ToXmlDoc()
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml("<MatrixWalls></MatrixWalls>");

			xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DISPLAYTOOLBAR, displayToolBar));

			xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DISPLAYJOYSTICKS, displayJoysticks));
			xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_AUTOARRANGEWALLS, autoArrangeWalls));
			xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TITLE, title));
			xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_WIDTH, width));
			xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HEIGHT, height));
			xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HEIGHTJOYSTICK, joystickHeight));
			foreach (MatrixWall workstationMatrixWall in walls)
			{
				xml.AddNodeToDocument(xmlDoc, workstationMatrixWall.ToXmlNode(xmlDoc));
			}
			return xmlDoc;
		}

		/// <summary>
		/// Returns plain XML up to 30000 characters and CPR plus the compressed text beyond that.
		/// For example, 40000 characters of XML come back prefixed, while 20000 come back
		/// unchanged. The string constructor checks for the prefix, so both forms load.
		/// </summary>
		public string ToXmlString()
		{
			string xml = ToXmlDoc().InnerXml;
			if (xml.Length > 30000) // 65535 max col gestion size
			{
				string compress = Compression.Compress_String(xml);
				return "CPR" + compress;
			}
			else
			{
				return xml;
			}
		}

		/// <summary>
		/// Copies down to monitor level through MatrixWall.GetClone; unlike the selection
		/// constructor, it also copies joystickHeight.
		/// </summary>
		public MatrixWalls GetClone()
		{
			MatrixWalls clone = new MatrixWalls();
			clone.displayJoysticks = this.displayJoysticks;
			clone.autoArrangeWalls = this.autoArrangeWalls;
			clone.displayToolBar = this.displayToolBar;
			clone.height = this.height;
			clone.width = this.width;
			clone.joystickHeight = this.joystickHeight;
			clone.title = this.title;
			clone.walls = new List<MatrixWall>();
			foreach (MatrixWall mWall in walls)
			{
				clone.walls.Add(mWall.GetClone());
			}
			return clone;
		}

		/// <summary>
		/// Linear search returning the first wall with the id, or null when none matches or walls
		/// is null.
		/// </summary>
		public MatrixWall GetWall(int wallId)
		{
			try
			{
				if (walls == null)
				{
					return null;
				}
				foreach (MatrixWall wall in walls)
				{
					if (wall.wallId == wallId)
					{
						return wall;
					}
				}
				return null;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Returns true when the wall count differs or, comparing walls by index, any wall's
		/// ordered monitor id list differs. Names, sizes and OSD settings are not compared.
		/// Example: monitor ids 1, 2, 3 against 1, 3, 2 return true at the second position. Any
		/// exception, such as a null mWalls, also returns true.
		/// </summary>
		public bool MajorChanges(MatrixWalls mWalls)
		{
			try
			{
				if (walls.Count != mWalls.walls.Count)
				{
					return true;
				}
				// Assume walls have always the same index...
				for (int i = 0; i < walls.Count; i++)
				{
					if (walls[i].monitorIds.Count != mWalls.walls[i].monitorIds.Count)
					{
						return true;
					}
					for (int j = 0; j < walls[i].monitorIds.Count; j++)
					{
						if (walls[i].monitorIds[j] != mWalls.walls[i].monitorIds[j])
						{
							return true;
						}
					}
				}
				return false;
			}
			catch
			{
				return true;
			}
		}

		/// <summary>
		/// Checks every wall with the given id, not only the first, and returns true as soon as one
		/// holds a monitor with that id; an exception gives false.
		/// </summary>
		public bool Contains(int wallId, int monitorId)
		{
			try
			{
				foreach (MatrixWall wall in walls)
				{
					if (wall.wallId == wallId)
					{
						foreach (MatrixWall.MatrixMonitor monitor in wall.Monitors)
						{
							if (monitor.MonitorId == monitorId)
							{
								return true;
							}
						}
					}
				}
				return false;
			}
			catch
			{
				return false;
			}
		}
	}
}
