using System;
using System.Xml;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Vehicle;
using Ralvero.Core.Types.Imp.Measure;
using System.ComponentModel;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Ralvero.Core.Types.Gui
{
	/// <summary>
	/// User GUI settings class.
	/// </summary>
	public partial class SettingUserGui
	{
		/// <summary>
		/// Simulator setting GUI configuration class.
		/// </summary>
		public partial class SettingUserGuiSimulator : SettingUserGui.SettingUserGuiBase
		{
			/// <summary>
			/// Collection of configured measurement.
			/// </summary>
			public partial class CfgMeasures
			{
				/// <summary>On s'abonnera au changement de valeur sur les propriété publique via le delegate PropertyChanged</summary>
				public class Measure : INotifyPropertyChanged
				{
					/// <summary>
					/// XML node for the measure configuration.
					/// </summary>
					private const string CFG_NODE_MEASUREMENT = "Measurement";

					/// <summary>
					/// XML node attribute for the measure configuration.
					/// </summary>
					private const string CFG_ATTR_CAMERAID = "CameraId";
					/// <summary>
					/// XML node attribute for the measure configuration.
					/// </summary>
					private const string CFG_ATTR_LANEID = "LaneId";
					/// <summary>
					/// XML node attribute for the measure configuration.
					/// </summary>
					private const string CFG_ATTR_NAME = "Name";
					/// <summary>
					/// XML node attribute for the measure configuration.
					/// </summary>
					private const string CFG_ATTR_CAT = "Cat";
					/// <summary>
					/// XML node attribute for the measure configuration.
					/// </summary>
					private const string CFG_ATTR_VALUE = "Value";
					/// <summary>
					/// XML node attribute for the measure configuration.
					/// </summary>
					private const string CFG_ATTR_MINVALUE = "MinValue";
					/// <summary>
					/// XML node attribute for the measure configuration.
					/// </summary>
					private const string CFG_ATTR_MAXVALUE = "MaxValue";
					/// <summary>
					/// XML node attribute for the measure configuration.
					/// </summary>
					private const string CFG_ATTR_RANDOMVALUES = "RandomValues";
					/// <summary>
					/// XML node attribute for the measure configuration.
					/// </summary>
					private const string CFG_ATTR_SINUSVALUES = "SinusValues";
					/// <summary>
					/// XML node attribute for the measure configuration.
					/// </summary>
					private const string CFG_ATTR_SAWVALUES = "SawValues";
					/// <summary>
					/// XML node attribute for the measure configuration.
					/// </summary>
					private const string CFG_ATTR_PERIODICITYSEC = "PeriodicitySec";

					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					public const string PROP_CAMERAID = "CameraId";
					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					public const string PROP_LANEID = "LaneId";
					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					public const string PROP_CAT = "Cat";
					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					public const string PROP_NAME = "Name";
					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					public const string PROP_VALUE = "Value";
					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					public const string PROP_MINVALUE = "MinValue";
					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					public const string PROP_MAXVALUE = "MaxValue";

					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					private bool _randomValues = false;
					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					public const string PROP_RANDOMVALUES = "RandomValues";

					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					private bool _sinusValues = false;
					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					public const string PROP_SINUSVALUES = "SinusValues";

					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					private bool _sawValues = false;
					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					public const string PROP_SAWVALUES = "SawValues";

					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					public const string PROP_PERIODICITYSEC = "PeriodicitySec";

					/// <summary>
					/// Event when a property of the measure simulated is changed.
					/// </summary>
					public event PropertyChangedEventHandler PropertyChanged;

					/// <summary>
					/// Raises PropertyChanged with the given name. Callers pass the PROP_*
					/// constants, which match the property names.
					/// </summary>
					private void NotifyPropertyChanged(String name)
					{
						// The event is read once for the null check and again for the call, so a
						// handler removed between the two reads can still be invoked.
						if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
					}

					/// <summary>
					/// Gets or sets the camera id.
					/// </summary>
					/// <value>The camera id.</value>
					public int CameraId
					{
						get { return _cameraId; }
						set
						{
							// Each setter raises PropertyChanged only when the value really
							// changes, so assigning the current value does not notify subscribers.
							if (_cameraId != value)
							{
								_cameraId = value;
								NotifyPropertyChanged(PROP_CAMERAID);
							}
						}
					}

					/// <summary>
					/// Gets or sets the lane id.
					/// </summary>
					/// <value>The lane id.</value>
					public int LaneId
					{
						get { return _laneId; }
						set
						{
							if (_laneId != value)
							{
								_laneId = value;
								NotifyPropertyChanged(PROP_LANEID);
							}
						}
					}
					
					/// <summary>
					/// Gets or sets the category.
					/// </summary>
					/// <value>The category.</value>
					public string Cat
					{
						get { return _cat; }
						set
						{
							if (_cat != value)
							{
								_cat = value;
								NotifyPropertyChanged(PROP_CAT);
							}
						}
					}
					
					/// <summary>
					/// Gets or sets the name.
					/// </summary>
					/// <value>The name.</value>
					public string Name
					{
						get { return _name; }
						set
						{
							if (_name != value)
							{
								_name = value;
								NotifyPropertyChanged(PROP_NAME);
							}
						}
					}
					
					/// <summary>
					/// Gets or sets the value.
					/// </summary>
					/// <value>The value.</value>
					public float Value
					{
						get { return _value; }
						set
						{
							// Float equality is exact here, so any change, however small, counts
							// as a change and raises PropertyChanged.
							if (_value != value)
							{
								_value = value;
								NotifyPropertyChanged(PROP_VALUE);
							}
						}
					}

					/// <summary>
					/// Gets or sets the min value.
					/// </summary>
					/// <value>The min value.</value>
					public float MinValue
					{
						get { return _minValue; }
						set
						{
							if (_minValue != value)
							{
								_minValue = value;
								NotifyPropertyChanged(PROP_MINVALUE);
							}
						}
					}
					
					/// <summary>
					/// Gets or sets the max value.
					/// </summary>
					/// <value>The max value.</value>
					public float MaxValue
					{
						get { return _maxValue; }
						set
						{
							if (_maxValue != value)
							{
								_maxValue = value;
								NotifyPropertyChanged(PROP_MAXVALUE);
							}
						}
					}
					
					/// <summary>
					/// Gets or sets the random values.
					/// </summary>
					/// <value>The random values.</value>
					public bool RandomValues
					{
						get { return _randomValues; }
						set
						{
							if (_randomValues != value)
							{
								// Only switching a mode on clears the other two. Switching it off
								// leaves all three false, so "no mode" is a valid state. The
								// cleared flags raise no PropertyChanged of their own, so a
								// listener that tracks all three modes should re-read all of them
								// on this event.
								if (value)
								{
									// Un seul mode à la fois !
									_sinusValues = false;
									_sawValues = false;
								}

								_randomValues = value;
								NotifyPropertyChanged(PROP_RANDOMVALUES);
							}
						}
					}

					/// <summary>
					/// Gets or sets the sinus values.
					/// </summary>
					/// <value>The sinus values.</value>
					public bool SinusValues
					{
						get { return _sinusValues; }
						set
						{
							if (_sinusValues != value)
							{
								// Same rule as RandomValues: turning sine mode on turns random and
								// saw off without notifying for them.
								if (value)
								{
									// Un seul mode à la fois !
									_randomValues = false;
									_sawValues = false;
								}

								_sinusValues = value;
								NotifyPropertyChanged(PROP_SINUSVALUES);
							}
						}
					}
					
					/// <summary>
					/// Gets or sets the saw values.
					/// </summary>
					/// <value>The saw values.</value>
					public bool SawValues
					{
						get { return _sawValues; }
						set
						{
							if (_sawValues != value)
							{
								// Same rule as RandomValues: turning saw mode on turns random and
								// sine off without notifying for them.
								if (value)
								{
									// Un seul mode à la fois !
									_randomValues = false;
									_sinusValues = false;
								}

								_sawValues = value;
								NotifyPropertyChanged(PROP_SAWVALUES);
							}
						}
					}
					
					/// <summary>
					/// Gets or sets the periodicity sec.
					/// </summary>
					/// <value>The periodicity sec.</value>
					public int PeriodicitySec
					{
						get { return _periodicitySec; }
						set
						{
							if (_periodicitySec != value)
							{
								_periodicitySec = value;
								NotifyPropertyChanged(PROP_PERIODICITYSEC);
							}
						}
					}
					
					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					private int _cameraId = -1;
					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					private int _laneId = 1;
					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					private string _cat = "";
					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					private string _name = "";
					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					private float _value = -1;
					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					private float _minValue = -1;
					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					private float _maxValue = -1;
					/// <summary>
					/// Simulator setting measure property.
					/// </summary>
					private int _periodicitySec = 360;

					/// <summary>
					/// Constructor.
					/// </summary>
					public Measure() {}

					/// <summary>
					/// Constructor.
					/// </summary>
					public Measure(string name)
					{
						_name = name;
					}
					
					/// <summary>
					/// Constructor.
					/// </summary>
					public Measure(string name, int cameraId, int laneId)
					{
						_name = name;
						_cameraId = cameraId;
						_laneId = laneId;
						// Measures built from a name, camera and lane start in the traffic
						// category. Use the factory or the Cat setter for any other category.
						_cat = CT_MeasuresCamera.CT_Measure.CategoryToString(CT_MeasuresCamera.CT_Measure.TraficCategory());
					}

					/// <summary>
					/// Create un Measure avec les valeur mini et maxi de la mesure
					/// </summary>
					/// <param name="name"></param>
					/// <param name="cameraId"></param>
					/// <param name="cat"></param>
					/// <param name="laneId"></param>
					/// <param name="min"></param>
					/// <param name="max"></param>
					/// <returns></returns>
					public static Measure CreateMeasureWithDefaultValue(string name, int cameraId, CT_MeasuresCamera.CT_Measure.Category cat, int laneId, int min, int max)
					{
						// The initializer runs after the three-argument constructor, so the Cat
						// given here replaces the traffic category set there. Setting RandomValues
						// true also clears the sine and saw flags. The int bounds become floats,
						// so min 0 and max 120 give MinValue 0f and MaxValue 120f. These setters
						// raise PropertyChanged, but no handler can be attached before the object
						// is returned.
						return new Measure(name, cameraId, laneId) { MinValue = min, MaxValue = max, Cat = CT_MeasuresCamera.CT_Measure.CategoryToString(cat), RandomValues = true };
					}

					/// <summary>
					/// Constructor to load from settings.
					/// </summary>
					public Measure(XmlNode nodeMeasurementCfg)
					{
						// int.TryParse, float.TryParse and bool.TryParse write 0 or false to the
						// field whenever the attribute is missing or unparsable, so the field
						// initializers do not survive here. A node without LaneId loads as lane 0,
						// not 1, and one without PeriodicitySec loads as 0, not 360.
						int.TryParse(xml.XML_ATTR_Get(nodeMeasurementCfg, CFG_ATTR_CAMERAID), out _cameraId);
						int.TryParse(xml.XML_ATTR_Get(nodeMeasurementCfg, CFG_ATTR_LANEID), out _laneId);
						float.TryParse(xml.XML_ATTR_Get(nodeMeasurementCfg, CFG_ATTR_VALUE), out _value);
						float.TryParse(xml.XML_ATTR_Get(nodeMeasurementCfg, CFG_ATTR_MINVALUE), out _minValue);
						float.TryParse(xml.XML_ATTR_Get(nodeMeasurementCfg, CFG_ATTR_MAXVALUE), out _maxValue);
						// The three mode flags are written straight into the fields, which skips
						// the one-mode-at-a-time rule in the setters. A node with
						// RandomValues="true" and SinusValues="true" loads with both set.
						bool.TryParse(xml.XML_ATTR_Get(nodeMeasurementCfg, CFG_ATTR_RANDOMVALUES), out _randomValues);
						bool.TryParse(xml.XML_ATTR_Get(nodeMeasurementCfg, CFG_ATTR_SINUSVALUES), out _sinusValues);
						bool.TryParse(xml.XML_ATTR_Get(nodeMeasurementCfg, CFG_ATTR_SAWVALUES), out _sawValues);
						int.TryParse(xml.XML_ATTR_Get(nodeMeasurementCfg, CFG_ATTR_PERIODICITYSEC), out _periodicitySec);

						// Compatibilité fichier pc
						try { _name = xml.XML_ATTR_Get(nodeMeasurementCfg, CFG_ATTR_NAME); }
						catch { }
						// Name and Cat are read in their own try blocks so that a failure on
						// either leaves the values already parsed above in place.
						try { _cat = xml.XML_ATTR_Get(nodeMeasurementCfg, CFG_ATTR_CAT); }
						catch { }

						// Name is kept non-null so that ToString and the Name attribute written by
						// ToXmlNode get an empty string rather than null.
						if (_name == null) _name = "";
					}

					/// <summary>
					/// Gets xml node from setting.
					/// </summary>
					/// <param name="xmlDoc">XML document.</param>
					public XmlNode ToXmlNode(XmlDocument xmlDoc)
					{
						// The attribute names written here are the ones the XmlNode constructor
						// reads. Renaming one makes the value fall back to 0, false or whatever
						// XML_ATTR_Get returns when the attribute is missing.
						XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_MEASUREMENT);
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, _cameraId));
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LANEID, _laneId));
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VALUE, _value));
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MINVALUE, _minValue));
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MAXVALUE, _maxValue));
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_RANDOMVALUES, _randomValues));
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SINUSVALUES, _sinusValues));
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SAWVALUES, _sawValues));
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_NAME, _name));
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAT, _cat));
						xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PERIODICITYSEC, _periodicitySec));
						return node;
					}

					/// <summary>
					/// Converts to string.
					/// </summary>
					/// <returns>The to string.</returns>
					public override string ToString()
					{
						return "Cam=" + CameraId + " Lane=" + LaneId + "Mes=" + Name;
					}
				}
			}

			/// <summary>
			/// Collection of parameters for vehicles to simulate
			/// </summary>
			public class CfgVehicles
			{
				/// <summary>
				/// Node used to contain vehicles configuration for the Simulator
				/// </summary>
				public const string CFG_NODE_VEHICLES = "CfgVehicles";
				/// <summary>
				/// Attribute used to contain the delay (in seconds) between each generation (and sending) of a vehicle detection (vehicle passing by)
				/// </summary>
				private const string CFG_ATTR_SENDPERIOD = "SendPeriod";
				/// <summary>
				/// Attribute used to contain the XML-encoded string of the vehicle to simulate
				/// </summary>
				private const string CFG_ATTR_XMLVEH = "XmlVeh";

				/// <summary>
				/// Delay (in seconds) between each generation (and sending) of a vehicle detection (vehicle passing by)
				/// </summary>
				public int SendPeriodSec = 10;
				/// <summary>
				/// The vehicle to simulate
				/// </summary>
				public Ralvero.Core.Types.Vehicle.Vehicle Vehicle = new Ralvero.Core.Types.Vehicle.Vehicle();

				/// <summary>
				/// Constructor.
				/// </summary>
				public CfgVehicles()
				{
				}

				/// <summary>
				/// Constructor to load from settings.
				/// </summary>
				public CfgVehicles(XmlNode nodeVehicles)
				{
					// A null node keeps every default: a 10 s period and a new Vehicle.
					if (nodeVehicles == null) return;

					// A missing or non-numeric SendPeriod sets the period to 0, not 10.
					int.TryParse(xml.XML_ATTR_Get(nodeVehicles, CFG_ATTR_SENDPERIOD), out SendPeriodSec);

					// If the encoded vehicle cannot be read or decoded, the default Vehicle
					// created by the field initializer is kept.
					try
					{
						string xmlVeh = xml.XML_ATTR_Get(nodeVehicles, CFG_ATTR_XMLVEH);
						this.Vehicle = Ralvero.Core.Types.Vehicle.Vehicle.VehicleFromXmlEncodedStr(xmlVeh);
					}
					catch { }
				}

				/// <summary>
				/// Gets xml node from setting.
				/// </summary>
				/// <param name="xmlDoc">XML document.</param>
				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_VEHICLES);
					xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SENDPERIOD, SendPeriodSec));
					xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_XMLVEH, Vehicle.ToXmlEncodedString()));
					return node;
				}
			}

			/// <summary>
			/// Defines vehisles that will be used for the S.Count Simulator
			/// </summary>
			public class CfgSCount
			{
				public const string CFG_NODE_SCOUNT = "CfgSCount";
				private const string CFG_ATTR_SENDPERIOD = "SendPeriod";
				private const string CFG_ATTR_ROUTENAME = "RouteName";
				private const string CFG_ATTR_SPEED = "SpeedKmh";
				private const string CFG_ATTR_QMOY = "QVehMin";

				public int SendPeriodSec = 10;
				public string RouteName = "";
				public int SpeedKmh = 90;
				public int QVehMin = 5;

				/// <summary>
				/// Default constructor
				/// </summary>
				public CfgSCount() { }

				/// <summary>
				/// Constructor reading from XmlNode
				/// </summary>
				/// <param name="nodeVehicles"></param>
				public CfgSCount(XmlNode nodeVehicles)
				{
					// A null node keeps the defaults: a 10 s period, an empty route, 90 km/h and 5
					// vehicles.
					if (nodeVehicles == null) return;

					int.TryParse(xml.XML_ATTR_Get(nodeVehicles, CFG_ATTR_SENDPERIOD), out SendPeriodSec);
					// RouteName takes whatever XML_ATTR_Get returns, with no fallback to the empty
					// default.
					RouteName = xml.XML_ATTR_Get(nodeVehicles, CFG_ATTR_ROUTENAME);
					// TryParse sets SpeedKmh and QVehMin to 0 when the attribute is missing or
					// invalid, not to 90 and 5.
					int.TryParse(xml.XML_ATTR_Get(nodeVehicles, CFG_ATTR_SPEED), out SpeedKmh);
					int.TryParse(xml.XML_ATTR_Get(nodeVehicles, CFG_ATTR_QMOY), out QVehMin);
				}

				/// <summary>
				/// Gets xml node from setting
				/// </summary>
				/// <param name="xmlDoc">XML document</param>
				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_SCOUNT);
					xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SENDPERIOD, SendPeriodSec));
					xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ROUTENAME, RouteName));
					xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SPEED, SpeedKmh));
					xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_QMOY, QVehMin));
					return node;
				}

			}
		}

		/// <summary>
		/// Measuress setting GUI configuration class.
		/// </summary>
		public class SettingUserGuiMeasure : SettingUserGui.SettingUserGuiBase
		{
			/// <summary>
			/// XML node configuration.
			/// </summary>
			private const string CFG_ATTR_BLOCKCONFIGS = "BlockConfigs";
			/// <summary>
			/// XML node configuration.
			/// </summary>
			private const string CFG_ATTR_CONFIG = "Config";
			/// <summary>
			/// XML node configuration.
			/// </summary>
			private const string CFG_ATTR_ADDEDCAMERAS = "Cameras";
			/// <summary>
			/// XML node configuration.
			/// </summary>
			private const string CFG_ATTR_ADDEDCAMERAID = "CameraId";
			/// <summary>
			/// XML node configuration.
			/// </summary>
			private const string CFG_ATTR_ADDEDLANES = "Lanes";
			/// <summary>
			/// XML node configuration.
			/// </summary>
			private const string CFG_ATTR_ADDEDLANEID = "LaneId";
			/// <summary>
			/// XML node configuration.
			/// </summary>
			private const string CFG_ATTR_ADDEDPERIODS = "Periods";
			/// <summary>
			/// XML node configuration.
			/// </summary>
			private const string CFG_ATTR_ADDEDPERIOD = "Period";
			/// <summary>
			/// XML node configuration.
			/// </summary>
			private const string CFG_ATTR_ADDEDMEASURETYPES = "MeasureTypes";
			/// <summary>
			/// XML node configuration.
			/// </summary>
			private const string CFG_ATTR_ADDEDMEASURE = "Measure";

			/// <summary>
			/// The block configs.
			/// </summary>
			public List<string> BlockConfigs = new List<string>();
			
			/// <summary>
			/// The added cameras.
			/// </summary>
			public string AddedCameras = "";
			
			/// <summary>
			/// The added lanes.
			/// </summary>
			public string AddedLanes = "";
			
			/// <summary>
			/// The added periods.
			/// </summary>
			public string AddedPeriods = "";
			
			/// <summary>
			/// The added measures.
			/// </summary>
			public string AddedMeasures = "";

			/// <summary>
			/// Sets the MEASURE type and the matching setting name, which LoadFromXml later keeps
			/// in place.
			/// </summary>
			public SettingUserGuiMeasure()
			{
				settingType = SettingUserGui.SettingType.MEASURE();
				settingName = SettingUserGui.GetSettingsName(this.settingType);
			}

			/// <summary>
			/// Loads from XML node.
			/// </summary>
			/// <returns>true, if from XML was loaded, false otherwise.</returns>
			/// <param name="node">Node.</param>
			public override bool LoadFromXml(XmlNode node)
			{
				if (node == null) return false;

				base.LoadFromXml(node);
				// The type is set again after the base load so that the loaded node cannot change
				// this setting's kind.
				settingType = SettingUserGui.SettingType.MEASURE();

				// An exception stops the scan at that child and keeps what was read so far, and
				// the method still returns true.
				try
				{
					// Every child node is checked for every attribute, so attribute names, not
					// node names, decide what is read. Each non-empty Config is appended. For the
					// other four, the last non-empty value wins.
					foreach (XmlNode childNode in xml.XML_NODE_GetChilds(node))
					{
						string val = xml.XML_ATTR_Get(childNode, CFG_ATTR_CONFIG);
						// BlockConfigs is never cleared here, so loading twice into the same
						// object keeps the entries from the first load as well.
						if (!string.IsNullOrEmpty(val)) this.BlockConfigs.Add(val);
						val = xml.XML_ATTR_Get(childNode, CFG_ATTR_ADDEDCAMERAID);
						if (!string.IsNullOrEmpty(val)) this.AddedCameras = val;
						val = xml.XML_ATTR_Get(childNode, CFG_ATTR_ADDEDLANEID);
						if (!string.IsNullOrEmpty(val)) this.AddedLanes = val;
						val = xml.XML_ATTR_Get(childNode, CFG_ATTR_ADDEDPERIOD);
						if (!string.IsNullOrEmpty(val)) this.AddedPeriods = val;
						val = xml.XML_ATTR_Get(childNode, CFG_ATTR_ADDEDMEASURE);
						if (!string.IsNullOrEmpty(val)) this.AddedMeasures = val;
					}
				}
				catch { }

				return true;
			}

			/// <summary>
			/// Gets xml node from setting.
			/// </summary>
			/// <param name="xmlDoc">XML document.</param>
			public override XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode node = base.ToXmlNode(xmlDoc);

				// If writing fails part-way, the node is returned with whatever children were
				// already appended.
				try
				{
					// One BlockConfigs node is written per entry, each holding a single Config
					// attribute. An empty list writes none.
					foreach (string config in BlockConfigs)
					{
						XmlNode nodeConfig = xml.XML_NODE_Create(xmlDoc, CFG_ATTR_BLOCKCONFIGS);
						xml.XML_NODE_AppendAttribute(nodeConfig, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CONFIG, config));
						xml.XML_NODE_AppendChildNode(node, nodeConfig);
					}

					// The four selection nodes are written even when their value is empty. On
					// reading, an empty value is skipped, so the field stays "".
					XmlNode n = xml.XML_NODE_Create(xmlDoc, CFG_ATTR_ADDEDCAMERAS);
					xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ADDEDCAMERAID, AddedCameras));
					xml.XML_NODE_AppendChildNode(node, n);
					
					n = xml.XML_NODE_Create(xmlDoc, CFG_ATTR_ADDEDLANES);
					xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ADDEDLANEID, AddedLanes));
					xml.XML_NODE_AppendChildNode(node, n);
					
					n = xml.XML_NODE_Create(xmlDoc, CFG_ATTR_ADDEDPERIODS);
					xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ADDEDPERIOD, AddedPeriods));
					xml.XML_NODE_AppendChildNode(node, n);
					
					n = xml.XML_NODE_Create(xmlDoc, CFG_ATTR_ADDEDMEASURETYPES);
					xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ADDEDMEASURE, AddedMeasures));
					xml.XML_NODE_AppendChildNode(node, n);
				}
				catch { }

				return node;
			}
		}

		/// <summary>
		/// Equipments List GUI configuration class.
		/// </summary>
		/// <remarks>Equipments List GUI configuration.</remarks>
		[Serializable]
		public partial class SettingUserGuiEquipmentList : SettingUserGui.SettingUserGuiBase
		{
			private const string CFG_ATTR_GUI_SETTINGS = "GuiSettings";

			private const string CFG_ATTR_SHOWHAZMAT = "ShowHazMat";
			private const string CFG_ATTR_SHOWCLASSIF = "ShowClassif";
			private const string CFG_ATTR_SHOWRADAR = "ShowRadar";
			private const string CFG_ATTR_SHOWLPR = "ShowLpr";
			private const string CFG_ATTR_SHOWMNGLPR = "ShowMngLpr";
			private const string CFG_ATTR_SHOWJOYSTICK = "ShowJoystick";
			private const string CFG_ATTR_SHOWNETWORK = "ShowNetwork";

			private const string CFG_ATTR_SHOWRECORDER = "ShowRecorder";
			private const string CFG_ATTR_SHOWENCODER = "ShowEncoder";
			private const string CFG_ATTR_SHOWDECODER = "ShowDecoder";
			private const string CFG_ATTR_SHOWANALYZER = "ShowAnalyzer";
			private const string CFG_ATTR_SHOWSUPERSERVER = "ShowSuperServer";
			private const string CFG_ATTR_SHOWVEHDETEC = "ShowVehDetec";
			private const string CFG_ATTR_SHOWSERVER = "ShowServer";
			private const string CFG_ATTR_SHOWCAMERA = "ShowCamera";
			private const string CFG_ATTR_SHOWUNKNOWN = "ShowUnknown";

			private const string CFG_ATTR_SHOWALLEQT = "ShowAllEqt";
			private const string CFG_ATTR_SHOWNORESPONSE = "ShowNoResponse";
			private const string CFG_ATTR_SHOWWARNING = "ShowWarning";
			private const string CFG_ATTR_SHOWERROR = "ShowError";
			private const string CFG_ATTR_SHOWNORMAL = "ShowNormal";

			public GuiSettings guiSettings = new GuiSettings();
			public bool showHazMat = true;
			public bool showClassif = true;
			public bool showRadar = true;
			public bool showLpr = true;
			public bool showMngLpr = true;
			public bool showJoystick = true;
			public bool showNetwork = true;
			public bool showRecorder = true;
			public bool showEncoder = true;
			public bool showDecoder = true;
			public bool showAnalyzer = true;
			public bool showSuperServer = true;
			public bool showVehDetec = true;
			public bool showServer = true;
			public bool showCamera = true;
			public bool showUnknown = true;
			public bool showAllEqt = true;
			public bool showNoResponse = true;
			public bool showWarning = true;
			public bool showError = true;
			public bool showNormal = true;

			/// <summary>
			/// Sets the EQUIPMENTLIST type and name. Every equipment kind and state starts out
			/// shown.
			/// </summary>
			public SettingUserGuiEquipmentList()
			{
				settingType = SettingUserGui.SettingType.EQUIPMENTLIST();
				settingName = SettingUserGui.GetSettingsName(this.settingType);

				// Dimension par défaut
				if (width <= 0) width = 640;
				if (height <= 0) height = 480;
			}

			public override bool LoadFromXml(XmlNode node)
			{
				if (node == null) return false;

				base.LoadFromXml(node);
				// The type is set again after the base load so that the node cannot change this
				// setting's kind.
				settingType = SettingUserGui.SettingType.EQUIPMENTLIST();

				// Each flag is parsed in its own try block, so a missing or invalid attribute
				// keeps that flag's previous value (true by default) and does not stop the others
				// from loading. bool.Parse accepts "True" or "false" in any letter case, with
				// surrounding spaces allowed.
				try { this.showHazMat = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWHAZMAT)); }
				catch { }
				try { this.showClassif = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWCLASSIF)); }
				catch { }
				try { this.showRadar = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWRADAR)); }
				catch { }
				try { this.showLpr = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWLPR)); }
				catch { }
				try { this.showMngLpr = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWMNGLPR)); }
				catch { }
				try { this.showJoystick = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWJOYSTICK)); }
				catch { }
				try { this.showNetwork = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWNETWORK)); }
				catch { }

				try { this.showRecorder = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWRECORDER)); }
				catch { }
				try { this.showEncoder = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWENCODER)); }
				catch { }
				try { this.showDecoder = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWDECODER)); }
				catch { }
				try { this.showAnalyzer = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWANALYZER)); }
				catch { }
				try { this.showSuperServer = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWSUPERSERVER)); }
				catch { }
				try { this.showVehDetec = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWVEHDETEC)); }
				catch { }
				try { this.showServer = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWSERVER)); }
				catch { }
				try { this.showCamera = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWCAMERA)); }
				catch { }
				try { this.showUnknown = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWUNKNOWN)); }
				catch { }

				try { this.showAllEqt = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWALLEQT)); }
				catch { }
				try { this.showNoResponse = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWNORESPONSE)); }
				catch { }
				try { this.showWarning = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWWARNING)); }
				catch { }
				try { this.showError = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWERROR)); }
				catch { }
				try { this.showNormal = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SHOWNORMAL)); }
				catch { }

				// If the GuiSettings string cannot be read or parsed, the current guiSettings
				// object is kept.
				try { this.guiSettings = GuiSettings.FromXmlStr(xml.XML_ATTR_Get(node, CFG_ATTR_GUI_SETTINGS)); }
				catch { }

				return true;
			}
		}
	}
}
