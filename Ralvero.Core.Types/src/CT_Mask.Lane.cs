/*
 * Models one lane of a mask (id, neighbour ids, length, type, direction, segments, incidents,
 * measurements, flow lines and settings) and gives the enclosing lane collection its queries over
 * `_lanes`. A lane is built either empty or from an XML node, and the XML path also fixes up flow
 * lines and measurements. `SetLaneType` and `CorrectFromPossibleFunctions` reshape each lane's
 * incidents, measurements and flow lines to fit a possible-functions table. The collection methods
 * look lanes up by id, find free ids, fold incident inhibition into NA/Never/Always/Sometimes, and
 * compare or sort lane collections. `GetClone` copies a lane by writing it to XML and parsing it
 * back.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Mask;
using static Ralvero.Core.Types.Aid;

namespace Ralvero.Core.Types
{
	public partial class CT_Mask
	{
		/// <summary> Lanes management, with control functions. </summary>
		public partial class CT_Lanes
		{
			public partial class CT_Lane
			{
				#region Constant
				/// <summary>
				/// Limits for lane ids, length in metres, width in metres and pixels, and segment
				/// slope and angle; `MaxSegmentAngle` works out to 2π/16 = π/8 radians, which is
				/// 22.5 degrees.
				/// </summary>
				public const int ApvdMaxLaneId = 99;
				public const int ApvdMinLaneId = 0;
				public const int MinLaneLengthM = 5;
				public const int MaxLaneLengthM = 100;
				public const float MinLaneWidthM = 0.5f;
				public const float MaxLaneWidthM = 5.0f;
				public const float MaxLaneWidthRatio = 2.0f;
				public const int MinLaneWidthPixel = 20;
				public const int MinLaneHeightPixel = 20;
				public const int MaxSegmentSlope = 4;
				public const double MaxSegmentAngle = 2 * Math.PI / 16;
				#endregion
				#region Public members
				/// <summary>
				/// Both constructors set the three ids to -1 when no value is supplied;
				/// `laneIdLeft` and `laneIdRigth` hold other lanes' ids, not list indexes.
				/// </summary>
				public int laneId;
				public int laneIdLeft;
				public int laneIdRigth;
				public int laneLengthM;
				public LaneType laneType;
				public Direction direction;
				public List<CT_Segment> segments;
				public LaneSettings laneSettings;
 
				#endregion

				#region Private members
				/// <summary>
				/// Both constructors create these lists as empty, so the count properties and the
				/// inhibit fold can read them directly without a null check.
				/// </summary>
				private List<CT_Incident> _incidents;
				private List<CT_Measurement> _measurements;
				public List<CT_FlowLine> _flowLine;
				#endregion
 
				#region Accesseurs
				public List<CT_Incident> Incidents
				{
					set { _incidents = value; }
					get { return _incidents; }
				}
				public List<CT_Measurement> Measurements
				{
					set { _measurements = value; }
					get { return _measurements; }
				}
				/// <summary>
				/// These counts read the backing lists directly, so they change as soon as an
				/// incident, measurement or flow line is added or removed, for example while
				/// `SetLaneType` is pruning.
				/// </summary>
				public int incCount
				{
					get { return _incidents.Count; }
				}
				public int mesCount
				{
					get { return _measurements.Count; }
				}
				public int flowLinesCount
				{
					get { return _flowLine.Count; }
				}
				#endregion
				#region Inhibition accesseur
				public CT_Inhibit inhibit
				{
					get
					{
						/* Retour d'état actuel */
						CT_Inhibit retour = CT_Inhibit.NA;

						// Folds the inhibit flags of non-disabled incidents into one state. The
						// first incident gives Always or Never, and a mix gives Sometimes, which
						// no branch ever leaves. For example, inhibited then not inhibited goes NA
						// → Always → Sometimes. With no incidents, or only disabled ones, the
						// result stays NA.
						for (int i = 0; i < _incidents.Count; i++)
							if (!_incidents[i].IsDisabled) // We only count the active incidents
									if (_incidents[i].IsInhibited)
									{
										if (retour == CT_Inhibit.NA)
											retour = CT_Inhibit.Always;
										else if (retour == CT_Inhibit.Never)
											retour = CT_Inhibit.Sometimes;
										else if (retour == CT_Inhibit.Always)
											retour = CT_Inhibit.Always;
									}
									else
									{
										if (retour == CT_Inhibit.NA)
											retour = CT_Inhibit.Never;
										else if (retour == CT_Inhibit.Never)
											retour = CT_Inhibit.Never;
										else if (retour == CT_Inhibit.Always)
											retour = CT_Inhibit.Sometimes;
									}
						return retour;
					}

					// NA and Sometimes cannot be applied as a single flag, so they are ignored.
					// Always and Never set `incInhibit` on every incident, including the disabled
					// ones that the getter skips.
					set
					{
						/* Pas en mode valeur d'inhibition immuable */
						if ((value == CT_Inhibit.NA) || (value == CT_Inhibit.Sometimes))
							return;

						/* Application de la valeur d'inhibition a toutes les voies */
						for (int i = 0; i < _incidents.Count; i++)
						{
							if (value == CT_Inhibit.Always)
								_incidents[i].incInhibit = true;
							if (value == CT_Inhibit.Never)
								_incidents[i].incInhibit = false;
						}
					}
				}
				#endregion

				#region Constructor
				/// <summary>
				/// Builds an empty lane with id -1, type LANE, direction OUTGOING, length 0 and
				/// empty collections.
				/// </summary>
				public CT_Lane()
				{
					laneId = -1;
					laneIdLeft = -1;
					laneIdRigth = -1;
					laneLengthM = 0;
					laneType = new LaneType(LaneType.LANETYPE.LANE);
					direction = new Direction(Direction.DIRECTION.OUTGOING);
					segments = new List<CT_Segment>();
					laneSettings = new LaneSettings();
					_incidents = new List<CT_Incident>();
					_measurements = new List<CT_Measurement>();
					_flowLine = new List<CT_FlowLine>();
				}


				/// <summary>
				/// Builds a lane from a Lane XML node. Defaults are set first so that anything
				/// missing or unreadable keeps a usable value. `verifyFlowLane` enables the
				/// flow-line adjustments below, and `standardOrAdvancedTD` selects which of the two
				/// adjustments can apply.
				/// </summary>
				public CT_Lane(XmlNode nodeLane, bool verifyFlowLane, bool standardOrAdvancedTD)
				{
					laneId = -1;
					laneIdLeft = -1;
					laneIdRigth = -1;
					laneType = new LaneType(LaneType.LANETYPE.LANE);
					direction = new Direction(Direction.DIRECTION.OUTGOING);
					segments = new List<CT_Segment>();
					_incidents = new List<CT_Incident>();
					_measurements = new List<CT_Measurement>();
					_flowLine = new List<CT_FlowLine>();
					laneSettings = new LaneSettings();

					/* Recup des données simples */
					try { laneId = int.Parse(xml.XML_ATTR_Get(nodeLane, "LaneId")); }	catch{ }
					// Each attribute is parsed in its own try, so one that fails to parse keeps
					// its default without stopping the others; for example, `LaneIdLeft="abc"`
					// leaves -1. `laneLengthM` is not set above and so keeps the int default of 0.
					try { laneIdLeft = int.Parse(xml.XML_ATTR_Get(nodeLane, "LaneIdLeft")); }	catch{ }
					try { laneIdRigth = int.Parse(xml.XML_ATTR_Get(nodeLane, "LaneIdRigth")); } catch { }
					try { laneLengthM = int.Parse(xml.XML_ATTR_Get(nodeLane, "LaneLengthM")); }	catch{ }
					// If the direction string cannot be turned into a `Direction`, the OUTGOING
					// default set above stays.
					try
					{
						string LaneDirection = xml.XML_ATTR_Get(nodeLane, "LaneDirection");
						direction = new Direction(LaneDirection);
					}
					catch{ }
					try
					{
						string LaneType = xml.XML_ATTR_Get(nodeLane, "LaneType");
						laneType = new LaneType(LaneType);
					}
					catch{ }
					
					/* Recup des segments */
					XmlNode nodeSegments = xml.XML_NODE_GetChildNode(nodeLane, "Segments");
					// Each child of the container node becomes one item, in document order; a
					// missing container leaves the list empty. Incidents, measurements and flow
					// lines below follow the same pattern.
					if (nodeSegments != null)
					{
						XmlNodeList nodeSegment = xml.XML_NODE_GetChilds(nodeSegments);
						if (nodeSegment != null)
							for (int i = 0; i < nodeSegment.Count; i++)
								segments.Add(new CT_Segment(nodeSegment[i]));
					}

					/* Recup des incidents */
					XmlNode nodeIncidents = xml.XML_NODE_GetChildNode(nodeLane, "Incidents");
					if (nodeIncidents != null)
					{
						XmlNodeList nodeIncident = xml.XML_NODE_GetChilds(nodeIncidents);
						if (nodeIncident != null)
							for (int i = 0; i < nodeIncident.Count; i++)
								_incidents.Add(new CT_Incident(nodeIncident[i]));
					}

					/* Recup des mesures */
					XmlNode nodeMeasurements = xml.XML_NODE_GetChildNode(nodeLane, "Measurements");
					if (nodeMeasurements != null)
					{
						XmlNodeList nodeMeasurement = xml.XML_NODE_GetChilds(nodeMeasurements);
						if (nodeMeasurement != null)
							for (int i = 0; i < nodeMeasurement.Count; i++)
								_measurements.Add(new CT_Measurement(nodeMeasurement[i]));
					}
					
					/* Recup paramètres modifiées sur la voie */
					XmlNode nodeSettings = xml.XML_NODE_GetChildNode(nodeLane, "Settings");
					// Settings are replaced only when a Settings node exists; otherwise the fresh
					// `LaneSettings` from the top of the constructor is kept.
					if (nodeSettings != null)
					{
						laneSettings = new LaneSettings();
						laneSettings.ApplyNode(nodeSettings);
					}

					/* Recup des lignes de flot */
					XmlNode nodeFlowLines = xml.XML_NODE_GetChildNode(nodeLane, "FlowLines");
					if (nodeFlowLines != null)
					{
						XmlNodeList nodeFlowLine = xml.XML_NODE_GetChilds(nodeFlowLines);
						if (nodeFlowLine != null)
							for (int i = 0; i < nodeFlowLine.Count; i++)
								_flowLine.Add(new CT_FlowLine(nodeFlowLine[i]));
					}
					/********************/
					//if the traduction is bad it force spécifics lines (for compatibility with older system)
					if(verifyFlowLane)
					{
						// Measurements are already loaded at this point, which this check needs. A
						// lane with a Count or #C1 measurement and no flow line gets one default
						// flow line with `distanceDm` 10 and `sizeDm` 40.
						if (standardOrAdvancedTD && _flowLine.Count == 0 && (ContainsMeasurement("Count") || ContainsMeasurement("#C1")))//All lines with count must have FlowLine
						{
							CT_FlowLine flowLine = new CT_FlowLine();
							flowLine.distanceDm = 10;
							flowLine.sizeDm = 40;
							_flowLine.Add(flowLine);
						}
						// In the other mode, a lane with neither Count nor #C1 loses all its flow
						// lines.
						if(!standardOrAdvancedTD && _flowLine.Count > 0 && !ContainsMeasurement("Count") && !ContainsMeasurement("#C1"))//non count lanes can't have flowLine in Full installation
							_flowLine.Clear();
					}

					// Runs last, so every measurement sees the final class count of the whole
					// list.
					CorrectMeasurements();
				}
				#endregion

				/// <summary>
				/// Works in a fixed order. It sets the type, drops incidents the table does not
				/// allow for that type, then adds each activatable incident type not already
				/// present. It then does the same for measurements, where added types are not
				/// filtered by activatability. Finally it sets flow lines and settings from the
				/// result, so the flow-line step sees the measurements as they now stand.
				/// </summary>
				public void SetLaneType(LaneType laneType, CT_PossibleFunctions possibleFunctions)
				{
					// Set lane type
					this.laneType = laneType;

					// Delete existing incidents
					int i = 0;
					// The index advances only when the incident is kept, because `DelIncident`
					// shifts later items down. For example, with [A,B,C] and B not allowed: i=0
					// keeps A, i=1 removes B giving [A,C], and i=1 then checks C.
					while (i < incCount)
					{
						if (possibleFunctions.ContainsPossibleLaneTypeAndIncType(laneType, GetIncident(i).incType))
							i++;
						else
							DelIncident(i);
					}

					// Add default incidents
					for (int _i = 0; _i < possibleFunctions.possibleLane.Count; _i++)
						if (possibleFunctions.possibleLane[_i].laneType == laneType)
							for (int _j = 0; _j < possibleFunctions.possibleLane[_i].possibleIncident.Count; _j++)
								if (possibleFunctions.possibleLane[_i].possibleIncident[_j].incType.IsIncidentActivatable())
								{
									// Default incidents start active and not inhibited, and are
									// added only if no incident of the same type exists.
									CT_Incident inc = new CT_Incident();
									inc.incActive = true;
									inc.incInhibit = false;
									inc.incType = possibleFunctions.possibleLane[_i].possibleIncident[_j].incType;
									if (!ContainsIncident(inc))
										AddIncident(inc);
								}

					// Delete existing measurements
					i = 0;
					// Uses the same index-holding removal as the incident loop above.
					while (i < mesCount)
					{
						if (possibleFunctions.ContainsPossibleLaneTypeAndMesType(laneType, _measurements[i].mesType))
							i++;
						else
							DelMeasurement(i);
					}

					// Add default measurements
					for (int _i = 0; _i < possibleFunctions.possibleLane.Count; _i++)
						if (possibleFunctions.possibleLane[_i].laneType == laneType)
							for (int _j = 0; _j < possibleFunctions.possibleLane[_i].possibleMeasurement.Count; _j++)
							{
								// Measurements are added active and not inhibited for every type
								// the table lists for this lane type, skipping types already
								// present.
								CT_Measurement mes = new CT_Measurement();
								mes.mesActive = true;
								mes.mesInhibit = false;
								mes.mesType = possibleFunctions.possibleLane[_i].possibleMeasurement[_j].mesType;
								if (!ContainsMeasurement(mes.mesType))
									AddMeasurement(mes);
							}

					// A counting lane (Count or #C1) ends with exactly one flow line. A single
					// existing flow line is kept as it is; zero or several are replaced by one
					// default with distance 10 and size 40. Any other lane is left with none.
					if (ContainsMeasurement("Count") || ContainsMeasurement("#C1"))
					{
						if (_flowLine.Count != 1)
						{
							RemoveAllFlowLines();

							CT_FlowLine flowLine = new CT_FlowLine();
							flowLine.distanceDm = 10;
							flowLine.sizeDm = 40;

							_flowLine.Add(flowLine);
						}
					}
					else
						RemoveAllFlowLines();
					
					this.laneSettings.SetLaneType(laneType);
				}

				/// <summary>
				/// Passes each measurement the number of class measurements. The count is
				/// recomputed for every measurement, but `Correct` receives the list, not a copy.
				/// </summary>
				private void CorrectMeasurements()
				{
					if (_measurements != null)
					{
						foreach (CT_Measurement mm in _measurements)
							mm.Correct(GetNbMeasurementClass());
					}
				}

				/// <summary>
				/// Counts measurements typed #C1 to #C5, with duplicates counted each time. For
				/// example, [#C1, #C2, Count] gives 2.
				/// </summary>
				private int GetNbMeasurementClass()
				{
					int nb = 0;
					if (_measurements != null)
					{
						foreach (CT_Measurement mm in _measurements)
						{
							switch (mm.mesType)
							{
								case "#C1":
								case "#C2":
								case "#C3":
								case "#C4":
								case "#C5":
									nb++;
									break;
							}
						}
					}
					return nb;
				}

				/// <summary>
				/// Copies the lane by serialising it into a new `XmlDocument` and parsing it back
				/// with `verifyFlowLane` set to true. The clone therefore also passes through the
				/// flow-line adjustments and `CorrectMeasurements`, so it can differ from the
				/// source.
				/// </summary>
				public CT_Lane GetClone(bool standardOrAdvancedTD)
				{
					XmlDocument xDoc = new XmlDocument();
					return new CT_Lane(ToXmlNode(xDoc), true, standardOrAdvancedTD);
				}
				

				/* Resultats indicents et mesures */
				public CT_Incident GetIncident(int index)
				{
					// An index out of range gives null instead of an exception.
					try	{ return _incidents[index]; }
					catch{ return null; }
				}
				public void DelIncident(int index)
				{
					// An invalid index is ignored, so the list is left unchanged.
					try	{ _incidents.RemoveAt(index); }
					catch { }
				}
				public CT_Measurement GetMeasurement(int index)
				{
					// An empty list or an out-of-range index gives null.
					try { if (_measurements.Count > 0) return _measurements[index]; else return null; }
					catch { return null; }
				}
				public void DelMeasurement(int index)
				{
					try { _measurements.RemoveAt(index); }
					catch { }
				}
				public CT_FlowLine GetFlowLine(int index)
				{
					try { return _flowLine[index]; }
					catch{ return null;	}
				}

				/// <summary>
				/// Returns the position of the first incident whose enum type matches, or -1 if
				/// there is none.
				/// </summary>
				public int GetIncidentIndex(IncType.INCTYPE TypeInc)
				{
					try
					{
						for (int i = 0; i < _incidents.Count; i++)
							if (_incidents[i].incType._incType == TypeInc) 
								return i;
						return -1;
					}
					catch { return -1; }
				}

				/// <summary>
				/// Delegates to the enum overload using the wrapped enum value; -1 means not found.
				/// </summary>
				public int GetIncidentIndex(IncType incType)
				{
					try { return GetIncidentIndex(incType._incType); }
					catch { return -1; }
				}
				
				public void AddIncident(CT_Incident inc)
				{
					_incidents.Add(inc);
				}
				#region d4Panel
				/* Retrieve the incidents of the lane which are inhibited */
				public List<CT_Incident> GetInhibitedIncidentList()
				{
					// Unlike the `inhibit` getter, this also returns disabled incidents whose
					// `IsInhibited` is true.
					List<CT_Incident> inhibList = new List<CT_Incident>();
					foreach (CT_Incident incType in _incidents)
					{
						{
							if (incType.IsInhibited)
								inhibList.Add(incType);
						}
					}
					return inhibList;
				}
				#endregion


				/* Resultats methode exists */
				public bool ContainsIncident(IncType incType)
				{
					// Compares the incident types with `==`.
					for (int i = 0; i < _incidents.Count; i++)
						if (_incidents[i].incType == incType)
							return true;
					return false;

				}
				
				/// <summary>
				/// Matches by the incident's type only, which is what `SetLaneType` relies on to
				/// avoid adding duplicate defaults.
				/// </summary>
				public bool ContainsIncident(CT_Incident inc)
				{
					return ContainsIncident(inc.incType);
				}


				public bool ContainsMeasurement(string mes)
				{
					// The string `==` here is an ordinal, case-sensitive comparison, so "count"
					// does not match "Count".
					for (int i = 0; i < _measurements.Count; i++)
						if (_measurements[i].mesType == mes)
							return true;
					return false;
				}

				public int GetMeasurementIndex(string mestype)
				{
					try
					{
						for (int i = 0; i < _measurements.Count; i++)
							if (_measurements[i].mesType == mestype) 
								return i;
						return -1;
					}
					catch { return -1; }
				}

				public void AddMeasurement(CT_Measurement mes)
				{
					_measurements.Add(mes);
				}

				public void AddFlowLine(CT_FlowLine flowLine)
				{
					_flowLine.Add(flowLine);
				}

				public void RemoveAllFlowLines()
				{
					// Removes from the front until the list is empty.
					while (_flowLine.Count > 0)
						_flowLine.RemoveAt(0);
				}
			}

			#region Lanes list functions
			/// <summary>
			/// Matches lanes whose type equals `LaneType.SYSTEM()`.
			/// </summary>
			public bool ContainsSystemLane()
			{
				for (int i = 0; i < _lanes.Count; i++)
					if (_lanes[i].laneType == LaneType.SYSTEM())
						return true;
				return false;
			}
			public bool ContainsLaneId(int laneId)
			{
				for (int i = 0; i < _lanes.Count; i++)
					if (_lanes[i].laneId == laneId)
						return true;
				return false;
			}

			public bool ContainsIncident(IncType incType)
			{				
				for (int i = 0; i < _lanes.Count; i++)
					if (_lanes[i].ContainsIncident(incType))
						return true;
				return false;
			
			}
			/// <summary>
			/// A negative laneId means any lane; otherwise only lanes with that id are checked, and
			/// several lanes sharing the id are all checked.
			/// </summary>
			public bool ContainsLaneIdIncident(int laneId, IncType incType)
			{
				if (laneId < 0)
				{
					/* LaneId to -1 => Checks if a lane has incType */
					for (int i = 0; i < _lanes.Count; i++)
						if (_lanes[i].ContainsIncident(incType))
							return true;
				}
				else
				{
					/* Check if LaneId correspond to incType */
					for (int i = 0; i < _lanes.Count; i++)
						if (_lanes[i].laneId == laneId)
							if (_lanes[i].ContainsIncident(incType))
								return true;
				}
				return false;
			}
			/// <summary> Checks if a lane has a lanegiven type. </summary>
			public bool HasLaneIdType(int laneId, LaneType lanetype)
			{
				// Needs both the id and the type to match on the same lane.
				foreach (CT_Lane lane in _lanes)
					if (lane.laneId == laneId && lane.laneType == lanetype)
						return true;
				return false;
			}
			/// <summary>
			/// Returns the list position of the first lane with that id, or -1 if there is none.
			/// </summary>
			public int GetLaneIndex(int laneId)
			{
				for (int i = 0; i < _lanes.Count; i++)
					if (_lanes[i].laneId == laneId)
						return i;
				return -1;
			}
			/// <summary> Returns an unused lane ID </summary>
			public int GetNewLaneID()
			{
				/* Getting an unused lane ID */
				int laneId = 0;
				// Tries ids 0, 1, 2 and so on, and returns the first one no lane uses. For
				// example, ids {0,1,3} give 2. The loop ends because there are finitely many
				// lanes.
				while (true)
				{
					bool b = false;
					for (int i = 0; i < Count && b == false; i++)
						b |= (GetLaneByIndex(i).laneId == laneId);

					if (b == false)
						break;
					laneId++;
				}
				return laneId;
			}

			/// <summary> Finds the search next free lane id, searching for a higher one.</summary>
			public int GetNewLaneIdUP(int idfrom)
			{
				/* Getting an unused lane ID */
				int laneId = idfrom + 1; // start from id +1
				// Same search, starting just above idfrom. For example, ids {4,5} with idfrom 3
				// try 4 and 5, both taken, and return 6.
				while (true)
				{
					bool b = false;
					for (int i = 0; i < Count && !b; i++)
						b = GetLaneByIndex(i).laneId == laneId;

					if (!b)
						break;
					laneId++;
				}
				return laneId;
			}

			/// <summary> Finds the search next free lane id, searching for a lower one.</summary>
			public int GetNewLaneIdDOWN(int idfrom)
			{
				/* Getting an unused lane ID */
				int laneId;
				// Searches down from idfrom-1 to 0 and returns the first free id. `b` starts true,
				// so when idfrom is 0 or below, or every lower id is taken, idfrom itself is
				// returned. For example, ids {1,2} with idfrom 3 give 0.
				bool b=true;
				for(laneId = idfrom-1; laneId>=0; laneId--)
				{
					b = false;
					for (int i = 0; i < Count && !b ; i++)
						b = GetLaneByIndex(i).laneId == laneId;

					if (!b)
						break;	
				}
				if(!b)
					return laneId;
				
				return idfrom;
				
			}
			#endregion


			#region Private stuff
			private void UpdateIncTypes()
			{
				// Rebuilds the list of distinct incident types across all lanes in first-seen
				// order; `List.Contains` decides what counts as a duplicate.
				incTypes = new List<IncType>();
				for (int i = 0; i < _lanes.Count; i++)
					for (int k = 0; k < _lanes[i].incCount; k++)
						if (!incTypes.Contains(_lanes[i].GetIncident(k).incType))
							incTypes.Add((_lanes[i].GetIncident(k).incType));
			}
			private void UpdateMesTypes()
			{
				// Rebuilds the list of distinct measurement type strings across all lanes in the
				// same way.
				mesTypes = new List<string>();
				for (int i = 0; i < _lanes.Count; i++)
					for (int j = 0; j < _lanes[i].mesCount; j++)
						if (!mesTypes.Contains(_lanes[i].GetMeasurement(j).mesType))
							mesTypes.Add(_lanes[i].GetMeasurement(j).mesType);
			}
			#endregion

            /// <summary> Checks if a lane collection is similar to another one. </summary>
            public string IsSimilarTo(CT_Lanes lanes)
			{
				// Returns null when the collections match, otherwise a short text naming the first
				// difference. Settings are checked first, then lane counts, then lanes pairwise by
				// position, so the same lanes in a different order count as different.
				if (lanes == null)
					return "lanes=null";

                if (!lanesSettings.IsSimilarTo(lanes.lanesSettings))
                    return "lanesSettings diffrence";
                
                if (_lanes.Count != lanes._lanes.Count)
                    return "lanes.Count(" + _lanes.Count + ")!=" + lanes._lanes.Count;

                for (int i = 0; i < lanes.Count; i++)
                    if (!_lanes[i].IsSimilarTo(lanes._lanes[i]))
                        return "lanes(" + i + ") difference";

                return null;
			}

			/// <summary> Checks if a lane collection is similar to another one. </summary>
			public bool IsSimilarToExceptAdjacence(CT_Lanes lanes)
			{
				// Same checks as `IsSimilarTo`, but returns a bool and compares each pair of lanes
				// with `IsSimilarToExceptAdjacence`.
				if (lanes == null)
					return false;

				if (!lanesSettings.IsSimilarTo(lanes.lanesSettings))
					return false;

				if (_lanes.Count != lanes._lanes.Count)
					return false;

				for (int i = 0; i < lanes.Count; i++)
					if (!_lanes[i].IsSimilarToExceptAdjacence(lanes._lanes[i]))
						return false;

				return true;
			}

			/// <summary> Checks if a lane collection have lanes with the same segments. </summary>
			public bool HaveSameLanesGeometrics(CT_Lanes lanes)
			{
				// Compares only the lane count and each positional pair's geometry; collection
				// settings are not checked.
				if (lanes == null)
					return false;

				if (_lanes.Count != lanes._lanes.Count)
					return false;

				for (int i = 0; i < lanes.Count; i++)
					if (!_lanes[i].HaveSameLanesGeometrics(lanes._lanes[i]))
						return false;

				return true;
			}
			/// <summary> Checks if a lane collection have lanes with the same inhibition rules for incidents. </summary>
			public bool HaveSameInhibitionRules(CT_Lanes lanes)
			{
				if (lanes == null)
					return false;

				if (_lanes.Count != lanes._lanes.Count)
					return false;

				// If both collections report the same uniform Always or Never, they agree without
				// any per-lane check. Otherwise each pair of lanes is compared by position.
				if ((lanes.inhibit == inhibit) && (inhibit == CT_Inhibit.Always || inhibit == CT_Inhibit.Never))
					return true;

				for (int i = 0; i < lanes.Count; i++)
					if (!_lanes[i].HaveSameInhibitionRules(lanes._lanes[i]))
						return false;

				return true;
			}

			/// <summary> Correct the inci and mes lists according to the list of possible functions. </summary>
			public void CorrectFromPossibleFunctions(CT_PossibleFunctions possibleFunctions)
			{
				// Reapplies each lane's current type so its incidents, measurements and flow lines
				// are reshaped by `SetLaneType`. Any exception is swallowed, so lanes processed
				// before a failure stay changed and later ones are not touched.
				try
				{
					for (int i = 0; i < _lanes.Count; i++)
						_lanes[i].SetLaneType(_lanes[i].laneType, possibleFunctions);
				}
				catch { }
			}


			/// <summary> Get the inhibition state of an incident. </summary>
			public CT_Inhibit IsInhibited(int laneId, IncType incType)
			{
                #region Inhibition globale de l'analyseur
                // A null, ALL or NOINCIDENT type asks about whole-lane inhibition. A negative id
                // asks the collection; an unknown id gives NA.
                if (incType == null || incType == IncType.ALL() || incType == IncType.NOINCIDENT())
                {
                    /* Pas d'idé bien precise de la voie => Masqué globalement */
                    if (laneId < 0)
                        return this.inhibit;
                    /* Recherche de l'inhibition de la voie */
                    CT_Lane lane = GetLaneById(laneId);
                    if (lane != null)
                        return lane.inhibit;
                    return CT_Inhibit.NA;
                }
                #endregion

                #region Cas où on tests toutes les Voies
                // Folds across all lanes in the same way as the lane `inhibit` getter, but over
                // incidents of the given type only, and without skipping disabled ones.
                if (laneId < 0) // Globale
				{
					CT_Inhibit mask = CT_Inhibit.NA;
					for (int lanesIndex = 0; lanesIndex < Count; lanesIndex++)
					{
						CT_Lane lane = GetLaneByIndex(lanesIndex);
						if (lane != null)
						{
							foreach (CT_Lane.CT_Incident incident in lane.Incidents)
								if (incident.incType == incType)
								{
									if (incident.IsInhibited)
									{
										if (mask == CT_Inhibit.NA)
											mask = CT_Inhibit.Always; // force masked
										else if (mask == CT_Inhibit.Never)
											mask = CT_Inhibit.Sometimes; 
										else if (mask == CT_Inhibit.Always)
											mask = CT_Inhibit.Always;
									}
									else
									{
										if (mask == CT_Inhibit.NA)
											mask = CT_Inhibit.Never; // force unmasked
										else if (mask == CT_Inhibit.Never)
											mask = CT_Inhibit.Never;  
										else if (mask == CT_Inhibit.Always)
											mask = CT_Inhibit.Sometimes; 
									}
								}
						}
					}
					return mask;
				}
				#endregion
                #region Cas où on a precisé la voie
                else
                {
                    // Unknown lane or no matching incident gives NA; otherwise the last matching
                    // incident decides Always or Never.
                    CT_Inhibit mask = CT_Inhibit.NA;

                    CT_Lane lane = GetLaneById(laneId);
                    if (lane != null)
                    {
                        foreach (CT_Lane.CT_Incident incident in lane.Incidents)
                            if (incident.incType == incType) 
                            {
                                if (incident.IsInhibited)
                                    mask = CT_Inhibit.Always; 
                                else
                                    mask = CT_Inhibit.Never; 
                            }
                    }
                    return mask;
                }
                #endregion
            }

			/// <summary>
			/// Like `IsInhibited`, but over every non-disabled incident except those of
			/// `exceptIncType`. A negative id folds across all lanes into
			/// NA/Never/Always/Sometimes.
			/// </summary>
			public CT_Inhibit IsInhibitedExcept(int laneId, IncType exceptIncType)
			{
				#region Inhibition globale de l'analyseur
				if (laneId < 0) // Globale
				{
					CT_Inhibit mask = CT_Inhibit.NA;
					for (int lanesIndex = 0; lanesIndex < Count; lanesIndex++)
					{
						CT_Lane lane = GetLaneByIndex(lanesIndex);
						if (lane != null)
						{
							foreach (CT_Lane.CT_Incident incident in lane.Incidents)
								if ((incident.incType != exceptIncType) && (!incident.IsDisabled))
								{
									if (incident.IsInhibited)
									{
										if (mask == CT_Inhibit.NA)
											mask = CT_Inhibit.Always; // force masked
										else if (mask == CT_Inhibit.Never)
											mask = CT_Inhibit.Sometimes; 
										else if (mask == CT_Inhibit.Always)
											mask = CT_Inhibit.Always;
									}
									else
									{
										if (mask == CT_Inhibit.NA)
											mask = CT_Inhibit.Never; // force unmasked
										else if (mask == CT_Inhibit.Never)
											mask = CT_Inhibit.Never;  
										else if (mask == CT_Inhibit.Always)
											mask = CT_Inhibit.Sometimes; 
									}
								}
						}
					}
					return mask;
				}
				#endregion
				#region Cas où on a précisé la voie
				else
				{
					CT_Inhibit mask = CT_Inhibit.NA;

					// An unknown lane id, or a lane with no qualifying incident, leaves NA.
					CT_Lane lane = GetLaneById(laneId);
					if (lane != null)
					{
						foreach (CT_Lane.CT_Incident incident in lane.Incidents)
							if ((incident.incType != exceptIncType) && (!incident.IsDisabled))
							{
								// For a single lane the state comes from IsInhibited, and the
								// last matching incident decides the result.
								if (incident.IsInhibited)
									mask = CT_Inhibit.Always; 
								else
									mask = CT_Inhibit.Never; 
							}
					}
					return mask;
				}
				#endregion
			}

			/// <summary>
			/// A negative id returns true if any lane has an inverted direction
			/// (APPROACHING_INVERTED or OUTGOING_INVERTED); otherwise only lanes with that id are
			/// checked. The scan runs over every lane even after a match.
			/// </summary>
			public bool IsLaneInverted(int laneId)
			{		
				bool flag = false;
				for (int i = 0; i < Count; i++)
				{
					CT_Lane lane = GetLaneByIndex(i);

					if (lane != null)
					{
						if ((lane.laneId == laneId) || (laneId < 0))
						{
							if ((lane.direction == Direction.APPROACHING_INVERTED()) || 
								(lane.direction == Direction.OUTGOING_INVERTED()))
								flag = true;
						}
					}
				}
				return flag;
			}
			

			/// <summary>
			/// True when some matching lane (any lane for a negative id) has a non-disabled
			/// incident of that type; a null type gives false.
			/// </summary>
			public bool IsActivated(int laneId, IncType incType)
			{
				/* Type d'incident inconnu */
				if (incType == null)
					return false;

				/* Recuperation de l'état d'activation de la voie */
				bool mask = false;
				for (int i = 0; i < Count; i++)
				{
					CT_Lane lane = GetLaneByIndex(i);
					if (lane != null)
						if ((lane.laneId == laneId) || (laneId < 0))
							foreach (CT_Lane.CT_Incident incident in lane.Incidents)
								if ((incident.incType == incType) && (!incident.IsDisabled))
									mask = true;
				}
				return mask;
			}

			#region Sorting
			/// <summary> Sort the segment posotions. </summary>
			private void SortSegments()
			{
				// Delegates to each lane's `OrderSegments`.
				for (int i = 0; i < _lanes.Count; i++)
					_lanes[i].OrderSegments();
			}

			private void SortLaneIds()
			{
				try
				{
					// Exchange sort into ascending laneId order. For ids 3,1,2: i=0 swaps in 1
					// giving 1,3,2; i=1 swaps in 2 giving 1,2,3. With fewer than two lanes nothing
					// runs. Any exception is swallowed, which can leave the order partly sorted.
					for (int i = 0; i < (_lanes.Count - 1); i++)
						for (int j = i + 1; j < _lanes.Count; j++)
						{
							if (_lanes[i].laneId > _lanes[j].laneId)
							{
								CT_Lane buffer = _lanes[i];
								_lanes[i] = _lanes[j];
								_lanes[j] = buffer;
							}
							_lanes[i].Sort();
						}
				}
				catch { }
			}
			#endregion

			/* DEBUG */
			public override string ToString()
			{
				// Joins each lane's text followed by a space, so the result ends with a space, and
				// an empty collection gives "".
				string str = "";
				foreach (CT_Lane l in _lanes)
					str += l.ToString() + " ";
				return str;
			}
		}
	}
}
