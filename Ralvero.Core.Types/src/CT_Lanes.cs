/*
 * Represents one lane of a mask: it writes the lane to XML, compares two lanes with checks of
 * different strictness, puts incidents, measurements and segment endpoints into a fixed order, and
 * checks lane geometry against the image size and the calibration. A lane holds horizontal
 * segments, incidents, measurements, flow lines and settings. Each segment is a CT_Line whose p1
 * is the left/top point and p2 the right/bottom point. Each comparison method checks fields in a
 * fixed order and returns false at the first mismatch. Lists are compared entry by entry at the
 * same index, so Sort should run on both lanes before they are compared.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types
{
    /// <summary>
    /// <see cref="CT_Mask.CT_Lanes"/>
    /// </summary>
    public partial class CT_Mask
    {
        public partial class CT_Lanes
        {
            /// <summary>
            /// <see cref="CT_Mask.CT_Lanes.CT_Lane"/>
            /// </summary>
            public partial class CT_Lane
            {
                /// <summary>
                /// Builds a "Lane" element in xmlDoc with six attributes, then appends child
                /// containers in this order: Segments, Incidents, Measurements, FlowLines, and last
                /// the settings node. A container is written even when its list is empty, so the
                /// output always has the same shape. The attribute names are written exactly as
                /// they appear here, so any code that reads them back must use the same strings.
                /// </summary>
                public XmlNode ToXmlNode(XmlDocument xmlDoc)
                {
                    XmlNode xmlLane = xml.XML_NODE_Create(xmlDoc, "Lane");

                    XmlAttribute xmlLaneId = xml.XML_ATTR_Create(xmlDoc, "LaneId", laneId);
                    xml.XML_NODE_AppendAttribute(xmlLane, xmlLaneId);
                    XmlAttribute xmlLaneIdLeft = xml.XML_ATTR_Create(xmlDoc, "LaneIdLeft", laneIdLeft);
                    xml.XML_NODE_AppendAttribute(xmlLane, xmlLaneIdLeft);
                    XmlAttribute xmlLaneIdRigth = xml.XML_ATTR_Create(xmlDoc, "LaneIdRigth", laneIdRigth);
                    xml.XML_NODE_AppendAttribute(xmlLane, xmlLaneIdRigth);
                    XmlAttribute xmlLaneLengthM = xml.XML_ATTR_Create(xmlDoc, "LaneLengthM", laneLengthM);
                    xml.XML_NODE_AppendAttribute(xmlLane, xmlLaneLengthM);
                    XmlAttribute xmlLaneType = xml.XML_ATTR_Create(xmlDoc, "LaneType", laneType);
                    xml.XML_NODE_AppendAttribute(xmlLane, xmlLaneType);
                    XmlAttribute xmlDirection = xml.XML_ATTR_Create(xmlDoc, "LaneDirection", direction);
                    xml.XML_NODE_AppendAttribute(xmlLane, xmlDirection);

                    // Every child node is created by its own ToXmlNode with the same xmlDoc.
                    // XmlDocument refuses to append a node that was created by a different
                    // document.
                    XmlNode xmlSegments = xml.XML_NODE_Create(xmlDoc, "Segments");
                    for (int s = 0; s < segments.Count; s++)
                    {
                        xml.XML_NODE_AppendChildNode(xmlSegments, segments[s].ToXmlNode(xmlDoc));
                    }
                    xml.XML_NODE_AppendChildNode(xmlLane, xmlSegments);

                    XmlNode xmlIncidents = xml.XML_NODE_Create(xmlDoc, "Incidents");
                    for (int i = 0; i < _incidents.Count; i++)
                    {
                        xml.XML_NODE_AppendChildNode(xmlIncidents, _incidents[i].ToXmlNode(xmlDoc));
                    }
                    xml.XML_NODE_AppendChildNode(xmlLane, xmlIncidents);

                    XmlNode xmlMeasurements = xml.XML_NODE_Create(xmlDoc, "Measurements");
                    for (int m = 0; m < _measurements.Count; m++)
                    {
                        xml.XML_NODE_AppendChildNode(xmlMeasurements, _measurements[m].ToXmlNode(xmlDoc));
                    }
                    xml.XML_NODE_AppendChildNode(xmlLane, xmlMeasurements);

                    XmlNode xmlFlow = xml.XML_NODE_Create(xmlDoc, "FlowLines");    // draw-v2.3
                    for (int f = 0; f < _flowLine.Count; f++)
                    {
                        xml.XML_NODE_AppendChildNode(xmlFlow, _flowLine[f].ToXmlNode(xmlDoc));
                    }
                    xml.XML_NODE_AppendChildNode(xmlLane, xmlFlow);

                    xml.XML_NODE_AppendChildNode(xmlLane, laneSettings.ToXmlNode(xmlDoc)); // draw-v2.3

                    return xmlLane;
                }


                /// <summary>
                /// This is the strictest comparison. It checks id, left and right neighbour ids,
                /// type, direction, settings, and then segments, incidents, flow lines and
                /// measurements index by index. A null argument gives false. Two lanes with the
                /// same incidents in a different order are not similar, because position i is
                /// compared only with position i.
                /// </summary>
                public bool IsSimilarTo(CT_Lane lane)
                {
                    if (lane == null)
                    {
                        return false;
                    }

                    if (laneId != lane.laneId)
                    {
                        return false;
                    }

                    if (laneIdLeft != lane.laneIdLeft)  // draw-v2.3
                    {
                        return false;
                    }

                    if (laneIdRigth != lane.laneIdRigth) // draw-v2.3
                    {
                        return false;
                    }

                    if (laneType != lane.laneType)
                    {
                        return false;
                    }

                    // Direction is ignored for SYSTEM lanes. The type check above has already made
                    // both types equal, so testing this lane's type covers both lanes. For
                    // example, two SYSTEM lanes with opposite directions still pass this check.
                    if ((direction != lane.direction) && (laneType != Mask.LaneType.SYSTEM()))
                    {
                        return false;
                    }

                    if (!laneSettings.IsSimilarTo(lane.laneSettings)) // draw-v2.3
                    {
                        return false;
                    }

                    // The counts are compared before the loop, so the loop reads the same number
                    // of entries from both lanes and cannot run past the shorter list.
                    if (segments.Count != lane.segments.Count)
                    {
                        return false;
                    }

                    for (int s = 0; s < segments.Count; s++)
                    {
                        if (!segments[s].IsSimilarTo(lane.segments[s]))
                        {
                            return false;
                        }
                    }

                    // The incident, flow line and measurement loops are bounded by incCount,
                    // flowLinesCount and mesCount, and they index the backing lists directly.
                    // These counts are therefore expected to match the list sizes.
                    if (incCount != lane.incCount)
                    {
                        return false;
                    }

                    for (int i = 0; i < incCount; i++)
                    {
                        if (!_incidents[i].IsSimilarTo(lane._incidents[i]))
                        {
                            return false;
                        }
                    }

                    if (flowLinesCount != lane.flowLinesCount) // draw-v2.3
                    {
                        return false;
                    }

                    for (int f = 0; f < flowLinesCount; f++)
                    {
                        if (!_flowLine[f].IsSimilarTo(lane._flowLine[f]))
                        {
                            return false;
                        }
                    }

                    if (mesCount != lane.mesCount)
                    {
                        return false;
                    }

                    for (int m = 0; m < mesCount; m++)
                    {
                        if (!_measurements[m].IsSimilarTo(lane._measurements[m]))
                        {
                            return false;
                        }
                    }

                    return true;
                }


                /// <summary>
                /// Same checks in the same order as IsSimilarTo, except laneIdLeft and laneIdRigth
                /// are never read. Two lanes that differ only in their neighbour ids are therefore
                /// reported as similar.
                /// </summary>
                public bool IsSimilarToExceptAdjacence(CT_Lane lane)
                {
                    if (lane == null)
                    {
                        return false;
                    }

                    if (laneId != lane.laneId)
                    {
                        return false;
                    }

                    if (laneType != lane.laneType)
                    {
                        return false;
                    }

                    if ((direction != lane.direction) && (laneType != Mask.LaneType.SYSTEM()))
                    {
                        return false;
                    }

                    if (!laneSettings.IsSimilarTo(lane.laneSettings)) // draw-v2.3
                    {
                        return false;
                    }

                    if (segments.Count != lane.segments.Count)
                    {
                        return false;
                    }

                    for (int s = 0; s < segments.Count; s++)
                    {
                        if (!segments[s].IsSimilarTo(lane.segments[s]))
                        {
                            return false;
                        }
                    }

                    if (incCount != lane.incCount)
                    {
                        return false;
                    }

                    for (int i = 0; i < incCount; i++)
                    {
                        if (!_incidents[i].IsSimilarTo(lane._incidents[i]))
                        {
                            return false;
                        }
                    }

                    if (flowLinesCount != lane.flowLinesCount) // draw-v2.3
                    {
                        return false;
                    }

                    for (int f = 0; f < flowLinesCount; f++)
                    {
                        if (!_flowLine[f].IsSimilarTo(lane._flowLine[f]))
                        {
                            return false;
                        }
                    }

                    if (mesCount != lane.mesCount)
                    {
                        return false;
                    }

                    for (int m = 0; m < mesCount; m++)
                    {
                        if (!_measurements[m].IsSimilarTo(lane._measurements[m]))
                        {
                            return false;
                        }
                    }

                    return true;
                }
                
                /// <summary>
                /// Compares only what fixes the lane's place and shape: id, neighbour ids, type,
                /// and the exact coordinates of every segment in order. Direction, settings,
                /// incidents, flow lines and measurements are ignored, so lanes with different
                /// detection rules can still have the same geometry.
                /// </summary>
                public bool HaveSameLanesGeometrics(CT_Lane lane)
                {
                    if (lane == null)
                    {
                        return false;
                    }

                    if (laneId != lane.laneId)
                    {
                        return false;
                    }

                    if (laneIdLeft != lane.laneIdLeft)  // draw-v2.3
                    {
                        return false;
                    }

                    if (laneIdRigth != lane.laneIdRigth) // draw-v2.3
                    {
                        return false;
                    }

                    if (laneType != lane.laneType)
                    {
                        return false;
                    }

                    if (segments.Count != lane.segments.Count)
                    {
                        return false;
                    }


                    for (int s = 0; s < segments.Count; s++)
                    {
                        if (!segments[s].IsSimilarTo(lane.segments[s]))
                        {
                            return false;
                        }
                    }

                    return true;
                }

                /// <summary>
                /// Compares two lanes only by their inhibited incidents, as returned by
                /// GetInhibitedIncidentList for each lane. The other incident states, the settings
                /// and the geometry play no part. A null lane or a different laneId gives false.
                /// </summary>
                public bool HaveSameInhibitionRules(CT_Lane lane)   // draw-v2.3
                {
                    if (lane == null)
                    {
                        return false;
                    }

                    if (laneId != lane.laneId)
                    {
                        return false;
                    }
                    
                    // On compare UNIQUEMENT l'état règle VIDEO_ID<<
                    List<CT_Incident> _myIncidentsInhibited = GetInhibitedIncidentList();
                    List<CT_Incident> _otherIncidentInhibited = lane.GetInhibitedIncidentList();

                    // If the list sizes differ, the lanes differ at once. When the sizes are
                    // equal, the loop below only has to find a counterpart for each entry in this
                    // lane's list.
                    if (_myIncidentsInhibited.Count != _otherIncidentInhibited.Count)
                    {
                        return false;
                    }

                    // For each inhibited incident, the first incident of the same type in the
                    // other list decides; when no type matches, the lanes count as having
                    // different rules.
                    foreach (CT_Incident myIncident in _myIncidentsInhibited)
                    {
                        // typeFound becomes true only when an incident of the same type also has
                        // the same IsInhibited value. A type match with a different value returns
                        // false at once, without looking further. Matching does not use up
                        // entries, so one entry in the other list can serve several entries of
                        // this lane. For example, [A, A] against [A, B] returns true.
                        bool typeFound = false;
                        foreach (CT_Incident otherIncident in _otherIncidentInhibited)
                        {
                            if (myIncident.incType == otherIncident.incType)
                            {
                                if (myIncident.IsInhibited == otherIncident.IsInhibited)
                                {
                                    typeFound = true;
                                    break;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                        if (!typeFound)
                        {
                            return false;
                        }
                    }
                    ///>>  On compare UNIQUEMENT l'état règle VIDEO_ID

                    return true;
                }

                /// <summary>
                /// Orders incidents by ascending incType.ToInt() and measurements by
                /// mesType.CompareTo, so that the index-by-index comparisons in IsSimilarTo line
                /// up. Each pass swaps position i with any later entry that is smaller. For
                /// example, type values 3,1,2 become 1,3,2 after i=0 and 1,2,3 after i=1. Equal
                /// keys may change their relative order. Any exception is swallowed, and the lists
                /// stay as far as they were sorted.
                /// </summary>
                public void Sort()
                {
                    try
                    {
                        for (int i = 0; i < _incidents.Count - 1; i++)
                        {
                            for (int j = i + 1; j < _incidents.Count; j++)
                            {
                                if (_incidents[i].incType.ToInt() > _incidents[j].incType.ToInt())
                                {
                                    CT_Incident tmp = _incidents[i];
                                    _incidents[i] = _incidents[j];
                                    _incidents[j] = tmp;
                                }
                            }
                        }
                        for (int i = 0; i < _measurements.Count - 1; i++)
                        {
                            for (int j = i + 1; j < _measurements.Count; j++)
                            {
                                if (_measurements[i].mesType.CompareTo(_measurements[j].mesType) > 0)
                                {
                                    CT_Measurement tmp = _measurements[i];
                                    _measurements[i] = _measurements[j];
                                    _measurements[j] = tmp;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }


                /// <summary>
                /// Only the first segment is checked. When its p1 column is right of its p2 column,
                /// the endpoints of every segment are swapped, including segments that were already
                /// in order. The whole point moves, so the top and bottom rows swap along with left
                /// and right. For example, a first segment from col 300 to col 100 becomes 100 to
                /// 300. A null or empty list is left as it is.
                /// </summary>
                public void OrderSegments()
                {
                    if ((segments != null) && (segments.Count > 0) && (segments[0].line.p1.col > segments[0].line.p2.col))
                    {
                        foreach (CT_Segment s in segments)
                        {
                            CT_Point tmp = s.line.p1;
                            s.line.p1 = s.line.p2;
                            s.line.p2 = tmp;
                        }
                    }

                }

                /// <summary>
                /// Pas fiable  en multilangue.
                /// draw-v2.3 mais _incidents est gardé dans lane
                /// </summary>
                public override string ToString()
                {
                    // Produces text such as "Lane 4 {T1 T2 } name=value ". It lists the incident
                    // types through the Incidents property and shows only the setting at index 0.
                    string s = "";

                    s += "Lane " + laneId + " {";

                    foreach (CT_Incident i in Incidents)
                    {
                        s += i.incType + " ";
                    }

                    int settingVal = 0;
                    string settingName = "";
                    // The setting name and value are filled by GetSetting. Both keep their
                    // defaults of "" and 0 only if that call leaves them unchanged.
                    laneSettings.GetSetting(0, out settingVal, out settingName);
                    s += "} " + settingName + "=" + settingVal + " ";

                    return s;
                }

                /// <summary>
                /// Collects validation errors for this lane, using geo and the image size to turn
                /// pixel points into meters. Each error code is added at most once, as far as
                /// List.Contains, through Error.Equals, treats two instances as equal. Any
                /// exception is swallowed, and the method returns the errors found up to that
                /// point.
                /// </summary>
                public List<Error> GetLaneErrors(int imgWidth, int imgHeight, CT_Geometry geo)
                {
                    List<Error> LstErrors = new List<Error>();
                    try
                    {
                        // Vérif ID, value 0..99
                        if ((laneId < ApvdMinLaneId) || (laneId > ApvdMaxLaneId))
                        {
                            // This is the only error built with the extra true argument. The
                            // length checks below still run either way.
                            LstErrors.Add(new Error(Error.EError.Lane_OutOfRangeId, Error.ECategory.Lane, laneId, true));
                        }

                        //Vérif Longueur se calcul de tête en metre en fonction de la geomatrie déjà saisie
                        if (laneLengthM < MinLaneLengthM)
                        {
                            LstErrors.Add(new Error(Error.EError.Lane_LengthTooShort, Error.ECategory.Lane, laneId));
                        }
                        else if (laneLengthM > MaxLaneLengthM)
                        {
                            LstErrors.Add(new Error(Error.EError.Lane_LengthTooLong, Error.ECategory.Lane, laneId));
                        }

                        // Geometric holds the calibration and the image size, so DistanceM can
                        // turn two pixel points into a distance in meters.
                        Geometric geometric = new Geometric(geo, imgWidth, imgHeight);

                        for (int sI = 0; sI < segments.Count; sI++)
                        {
                            // The meter distance between a segment's two endpoints is the lane's
                            // width at that segment. It is also kept in widthM for the ratio check
                            // against the previous segment.
                            float widthM = (float)geometric.DistanceM(segments[sI].line.p1, segments[sI].line.p2);
                            Console.WriteLine("SegmentDistanceM[" + sI + "]=" + widthM);

                            Line s_Line;

                            // The too-small and too-large checks are separate ifs and are tested
                            // for every segment. Either error may come from any segment.
                            if (widthM < MinLaneWidthM)
                            {
                                // ERROR: Lane width too small
                                Error errorWidthTooSmall = new Error(Error.EError.Lane_WidthTooSmall, Error.ECategory.Lane, laneId);
                                if (!LstErrors.Contains(errorWidthTooSmall))
                                {
                                    LstErrors.Add(errorWidthTooSmall);
                                }
                            }
                            if (widthM > MaxLaneWidthM)
                            {
                                // ERROR: Lane width too large
                                Error errorWidthTooLarge = new Error(Error.EError.Lane_WidthTooLarge, Error.ECategory.Lane, laneId);
                                if (!LstErrors.Contains(errorWidthTooLarge))
                                {
                                    LstErrors.Add(errorWidthTooLarge);
                                }
                            }
                            // The limits are strict: a coordinate of 0 or equal to the image size
                            // counts as outside. A width or height of 0 turns off the upper check
                            // on that telvonex, so a lane can still be checked before the image size
                            // is known.
                            if (segments[sI].left <= 0 || segments[sI].top <= 0 || (segments[sI].left >= imgWidth && imgWidth > 0) || (segments[sI].top >= imgHeight && imgHeight > 0)
                                                       || segments[sI].rigth <= 0 || segments[sI].bottom <= 0 || (segments[sI].rigth >= imgWidth && imgWidth > 0) || (segments[sI].bottom >= imgHeight && imgHeight > 0))
                            {
                                // ERROR: Lane outside image
                                Error errorOutsideImage = new Error(Error.EError.Lane_OutsideImage, Error.ECategory.Lane, laneId);
                                if (!LstErrors.Contains(errorOutsideImage))
                                {
                                    LstErrors.Add(errorOutsideImage);
                                }
                            }
                            // Length is the pixel length of the segment, truncated to an integer.
                            // A segment can pass the meter width checks and still fail here when
                            // the calibration makes a few pixels stand for a wide distance.
                            if (segments[sI].Length < MinLaneWidthPixel)
                            {
                                // ERROR: Lane width too small
                                Error errorWidthPixelTooShort = new Error(Error.EError.Lane_WidthPixelTooShort, Error.ECategory.Lane, laneId);
                                if (!LstErrors.Contains(errorWidthPixelTooShort))
                                {
                                    LstErrors.Add(errorWidthPixelTooShort);
                                }
                            }

                            // s_Line is built from the same endpoints as the segment, so that the
                            // angle check below can use the angle the Line type computes.
                            s_Line = new Line(segments[sI].line.p1.col, segments[sI].line.p1.lig, segments[sI].line.p2.col, segments[sI].line.p2.lig);

                            // Check Horizontal width 
                            if (segments[sI].line.p1.col >= segments[sI].line.p2.col)
                            {
                                // Lane not rectangular - unordered left right points
                                Error error33 = new Error(Error.EError.Lane_NotRectangular, Error.ECategory.Lane, laneId);
                                if (!LstErrors.Contains(error33))
                                {
                                    LstErrors.Add(error33);
                                }
                            }
                            // Check Vertical Angle of horizontal segment
                            if ((s_Line.angleRd > Math.PI * 0.375 && s_Line.angleRd < Math.PI * 0.625) ||
                                (s_Line.angleRd > -Math.PI * 0.625 && s_Line.angleRd < -Math.PI * 0.375))
                            {
                                // Lane not rectangular - segment not horizontal
                                Error error67 = new Error(Error.EError.Lane_SegmentNotHorizontal, Error.ECategory.Lane, laneId);
                                if (!LstErrors.Contains(error67))
                                {
                                    LstErrors.Add(error67);
                                }
                            }

                            // The checks from here on compare each segment with the one before it,
                            // so they start with the second segment. A lane with a single segment
                            // never gets ratio, height or parallel errors.
                            if (sI > 0)
                            {
                                // Check width Proportions
                                float width2M = (float)geometric.DistanceM(segments[sI - 1].line.p1, segments[sI - 1].line.p2);
                                if (widthM / width2M > MaxLaneWidthRatio || width2M / widthM > MaxLaneWidthRatio)
                                {
                                    // ERROR: width ratio > 2
                                    Error error2X = new Error(Error.EError.Lane_WidthRatio, Error.ECategory.Lane, laneId);
                                    if (!LstErrors.Contains(error2X))
                                    {
                                        LstErrors.Add(error2X);
                                    }
                                }
                                // Distance measures between the midpoints of the two segments. Two
                                // segments that sit too close together in pixels are flagged, even
                                // if each one is valid on its own.
                                if (CT_Segment.Distance(segments[sI], segments[sI - 1]) < MinLaneHeightPixel)
                                {
                                    // ERROR: Lane distance too small
                                    Error error3X = new Error(Error.EError.Lane_HeightPixelTooShort, Error.ECategory.Lane, laneId);
                                    if (!LstErrors.Contains(error3X))
                                    {
                                        LstErrors.Add(error3X);
                                    }
                                }

                                // Check Horizontal Parallel
                                Line s_Line2 = new Line(segments[sI - 1].line.p1.col, segments[sI - 1].line.p1.lig, segments[sI].line.p1.col, segments[sI].line.p1.lig);
                                if (!s_Line2.IsPointAtLeft(segments[sI].line.p2.col, segments[sI].line.p2.lig))
                                {
                                    // Lane not rectangular - lane 1 p1 is to right of lane 0
                                    Error error11a = new Error(Error.EError.Lane_NotRectangular, Error.ECategory.Lane, laneId);
                                    if (!LstErrors.Contains(error11a))
                                    {
                                        LstErrors.Add(error11a);
                                    }
                                }
                                if (!s_Line2.IsPointAtLeft(segments[sI - 1].line.p2.col, segments[sI - 1].line.p2.lig))
                                {
                                    // Lane not rectangular - lane 0 p1 is to right of lane 1
                                    Error error11b = new Error(Error.EError.Lane_NotRectangular, Error.ECategory.Lane, laneId);
                                    if (!LstErrors.Contains(error11b))
                                    {
                                        LstErrors.Add(error11b);
                                    }
                                }
                                // s_Line3 runs along the right edge in the same direction. Neither
                                // left point may fall on its left side, so together with the
                                // previous checks the four points must form a convex, untwisted
                                // quadrilateral.
                                Line s_Line3 = new Line(segments[sI - 1].line.p2.col, segments[sI - 1].line.p2.lig, segments[sI].line.p2.col, segments[sI].line.p2.lig);
                                if (s_Line3.IsPointAtLeft(segments[sI].line.p1.col, segments[sI].line.p1.lig))
                                {
                                    // Lane not rectangular - lane 1 p2 is to left of lane 0
                                    Error error12a = new Error(Error.EError.Lane_NotRectangular, Error.ECategory.Lane, laneId);
                                    if (!LstErrors.Contains(error12a))
                                    {
                                        LstErrors.Add(error12a);
                                    }
                                }
                                if (s_Line3.IsPointAtLeft(segments[sI - 1].line.p1.col, segments[sI - 1].line.p1.lig))
                                {
                                    // Lane not rectangular - lane 0 p2 is to left of lane 1
                                    Error error12b = new Error(Error.EError.Lane_NotRectangular, Error.ECategory.Lane, laneId);
                                    if (!LstErrors.Contains(error12b))
                                    {
                                        LstErrors.Add(error12b);
                                    }
                                }

                                // Check Vertical Parallel
                                Line s_Line4 = new Line(segments[sI - 1].line.p1.col, segments[sI - 1].line.p1.lig, segments[sI - 1].line.p2.col, segments[sI - 1].line.p2.lig);
                                // The error is raised only when the current segment crosses the
                                // line of the previous segment, with one endpoint on its top side
                                // and the other not. If a segment lies entirely on one side, no
                                // error is raised here.
                                if (s_Line4.IsPointAtTop(segments[sI].line.p1.col, segments[sI].line.p1.lig) && !s_Line4.IsPointAtTop(segments[sI].line.p2.col, segments[sI].line.p2.lig))
                                {
                                    // Lane not rectangular - lane 1 p1 is above lane 0
                                    Error error21a = new Error(Error.EError.Lane_NotRectangular, Error.ECategory.Lane, laneId);
                                    if (!LstErrors.Contains(error21a))
                                    {
                                        LstErrors.Add(error21a);
                                    }
                                }
                                // This is the same crossing test with the roles swapped: the
                                // previous segment's endpoints are tested against the line of the
                                // current segment.
                                Line s_Line5 = new Line(segments[sI].line.p1.col, segments[sI].line.p1.lig, segments[sI].line.p2.col, segments[sI].line.p2.lig);
                                if (s_Line5.IsPointAtTop(segments[sI - 1].line.p1.col, segments[sI - 1].line.p1.lig) && !s_Line5.IsPointAtTop(segments[sI - 1].line.p2.col, segments[sI - 1].line.p2.lig))
                                {
                                    // Lane not rectangular - lane 0 p1 is above lane 1
                                    Error error22a = new Error(Error.EError.Lane_NotRectangular, Error.ECategory.Lane, laneId);
                                    if (!LstErrors.Contains(error22a))
                                    {
                                        LstErrors.Add(error22a);
                                    }
                                }
                            }
                        }

                        // Every error found is written to the console, followed by a blank line.
                        // The returned list is the same one that was printed.
                        foreach (Error err in LstErrors)
                        {
                            Console.WriteLine(err.ToString());
                        }
                        Console.WriteLine();
                    }
                    catch
                    {
                    }
                    return LstErrors;
                }

                /// <summary>
                /// <see cref="CT_Mask.CT_Lanes.CT_Lane.CT_Segment"/>
                /// </summary>
                public class CT_Segment
                {
                    /// <summary>
                    /// p1 holds the left column and top row, and p2 holds the right column and
                    /// bottom row. The four properties below are only views over these two points.
                    /// </summary>
                    public CT_Line line = new CT_Line();


                    public int left
                    {
                        get
                        {
                            return line.p1.col;
                        }
                        set
                        {
                            line.p1.col = value;
                        }
                    }

                    public int rigth
                    {
                        get
                        {
                            return line.p2.col;
                        }
                        set
                        {
                            line.p2.col = value;
                        }
                    }


                    public int top
                    {
                        get
                        {
                            return line.p1.lig;
                        }
                        set
                        {
                            line.p1.lig = value;
                        }
                    }

                    public int bottom
                    {
                        get
                        {
                            return line.p2.lig;
                        }
                        set
                        {
                            line.p2.lig = value;
                        }
                    }

                    /// <summary>
                    /// Euclidean pixel length, truncated to an integer. For example, left 0, right
                    /// 3, top 0, bottom 4 gives √(9+16) = 5.
                    /// </summary>
                    public int Length
                    {
                        get
                        {
                            return (int)Math.Sqrt((rigth - left) * (rigth - left) + (bottom - top) * (bottom - top));
                        }
                    }

                    public CT_Segment()
                    {
                        line.p1.col = 0;
                        line.p1.lig = 0;
                        line.p2.col = 0;
                        line.p2.lig = 0;
                    }

                    /// <summary>
                    /// Each coordinate is read in its own try block. A missing or unparsable
                    /// attribute leaves only that coordinate at 0. The attribute names match those
                    /// written by ToXmlNode, so a segment can be written and read back.
                    /// </summary>
                    public CT_Segment(System.Xml.XmlNode nodeSegment)
                    {
                        line.p1.col = 0;
                        line.p1.lig = 0;
                        line.p2.col = 0;
                        line.p2.lig = 0;

                        try { line.p1.col = int.Parse(xml.XML_ATTR_Get(nodeSegment, "Left")); }
                        catch { }    // int conversion fault - keep defaut

                        try { line.p2.col = int.Parse(xml.XML_ATTR_Get(nodeSegment, "Right")); }
                        catch { }    // int conversion fault - keep defaut

                        try { line.p1.lig = int.Parse(xml.XML_ATTR_Get(nodeSegment, "Top")); }
                        catch { }    // int conversion fault - keep defaut

                        try { line.p2.lig = int.Parse(xml.XML_ATTR_Get(nodeSegment, "Bottom")); }
                        catch { }    // int conversion fault - keep defaut
                    }

                    public XmlNode ToXmlNode(XmlDocument xmlDoc)
                    {
                        XmlNode xmlSeg = xml.XML_NODE_Create(xmlDoc, "Segment");

                        XmlAttribute xmlLeft = xml.XML_ATTR_Create(xmlDoc, "Left", this.left);
                        xml.XML_NODE_AppendAttribute(xmlSeg, xmlLeft);
                        XmlAttribute xmlRight = xml.XML_ATTR_Create(xmlDoc, "Right", this.rigth);
                        xml.XML_NODE_AppendAttribute(xmlSeg, xmlRight);
                        XmlAttribute xmlTop = xml.XML_ATTR_Create(xmlDoc, "Top", this.top);
                        xml.XML_NODE_AppendAttribute(xmlSeg, xmlTop);
                        XmlAttribute xmlBottom = xml.XML_ATTR_Create(xmlDoc, "Bottom", this.bottom);
                        xml.XML_NODE_AppendAttribute(xmlSeg, xmlBottom);

                        return xmlSeg;
                    }

                    /// <summary>
                    /// The copy gets its own CT_Line from the field initializer, so changing the
                    /// clone never changes this segment. If copying throws, null is returned
                    /// instead.
                    /// </summary>
                    public CT_Segment GetClone()
                    {
                        try
                        {
                            CT_Segment s = new CT_Segment();
                            s.left = this.left;
                            s.rigth = this.rigth;
                            s.top = this.top;
                            s.bottom = this.bottom;
                            return s;
                        }
                        catch
                        {
                        }
                        return null;
                    }

                    /// <summary>
                    /// Exact equality of all four pixel coordinates, with no tolerance. A segment
                    /// that differs by one pixel, or whose endpoints are swapped, is not similar.
                    /// </summary>
                    public bool IsSimilarTo(CT_Segment segment)
                    {
                        if (segment == null)
                        {
                            return false;
                        }

                        if (this.left != segment.left)
                        {
                            return false;
                        }
                        if (this.rigth != segment.rigth)
                        {
                            return false;
                        }
                        if (this.top != segment.top)
                        {
                            return false;
                        }
                        if (this.bottom != segment.bottom)
                        {
                            return false;
                        }

                        return true;
                    }

                    /// <summary>
                    /// Uses integer midpoints, so halves are truncated. For example, (0,0)-(10,0)
                    /// against (0,20)-(10,20) gives midpoints (5,0) and (5,20), so the distance is
                    /// 20.
                    /// </summary>
                    public static int Distance(CT_Segment segment1, CT_Segment segment2)
                    {
                        int x1 = (segment1.left + segment1.rigth) / 2;
                        int y1 = (segment1.top + segment1.bottom) / 2;
                        int x2 = (segment2.left + segment2.rigth) / 2;
                        int y2 = (segment2.top + segment2.bottom) / 2;
                        return (int)Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
                    }

                }

                /// <summary>
                /// <see cref="CT_Mask.CT_Lanes.CT_Lane.CT_Incident"/>
                /// </summary>
                public partial class CT_Incident
                {
                    /// <summary>
                    /// incActive starts false and incInhibit gets the bool default of false. A
                    /// newly built incident is therefore disabled until incActive is set.
                    /// </summary>
                    public bool incActive = false;
                    public bool incInhibit;
                    public IncSettings incSettings;

                    private Aid.IncType _incType = Aid.IncType.ALL();
                    /// <summary>
                    /// The setter replaces incSettings with a new IncSettings for the new type,
                    /// which throws away any settings already stored. The type must be set before
                    /// the settings are changed.
                    /// </summary>
                    public Aid.IncType incType
                    {
                        get { return _incType; }
                        set
                        {
                            _incType = value;
                            incSettings = new IncSettings(_incType);
                        }
                    }

                    /// <summary>
                    /// incState starts as NA. Only the XML constructor sets it from the flags.
                    /// IsOk, IsInhibited and IsDisabled read the flags directly and ignore
                    /// incState.
                    /// </summary>
                    public CT_Incident.INCSTATE incState = CT_Incident.INCSTATE.NA;

                    /// <summary>
                    /// The three properties cover all flag combinations. An incident is disabled
                    /// when it is not active, and otherwise it is either OK or inhibited, depending
                    /// on incInhibit.
                    /// </summary>
                    public bool IsOk
                    {
                        get { if (incActive && !incInhibit) { return true; } return false; }
                    }

                    public bool IsInhibited
                    {
                        get { if (incActive && incInhibit) { return true; } return false; }
                    }

                    public bool IsDisabled
                    {
                        get { if (!incActive) { return true; } return false; }
                    }

                    /// <summary>
                    /// With an empty settings list, setting1 to setting4 all read -1.
                    /// </summary>
                    public CT_Incident()
                    {
                        incSettings = new IncSettings();    // draw-v2.3
                    }

                    public CT_Incident(XmlNode nodeIncident)
                    {
                        // The type is written to the backing field, so the setter does not reset
                        // the settings here. If the attribute is missing or invalid, the type
                        // stays at ALL.
                        try { _incType = new Aid.IncType(xml.XML_ATTR_Get(nodeIncident, "IncType")); }
                        catch { }

                        try { incActive = bool.Parse(xml.XML_ATTR_Get(nodeIncident, "ActiveInc")); }
                        catch { }

                        try { incInhibit = bool.Parse(xml.XML_ATTR_Get(nodeIncident, "InhibitInc")); }
                        catch { }

                        // incState is derived from the two flags that were just read. For example,
                        // ActiveInc true and InhibitInc false give Ok, and ActiveInc false gives
                        // Disabled whatever InhibitInc holds.
                        if (incActive && !incInhibit)   // mask-v2.0.3 Fusion des états actif/inhibé <<
                        {
                            incState = CT_Incident.INCSTATE.Ok;
                        }
                        else if (incActive && incInhibit)
                        {
                            incState = CT_Incident.INCSTATE.Inhibited;
                        }
                        else if (!incActive)
                        {
                            incState = CT_Incident.INCSTATE.Disabled;
                        }
                        else
                        {
                            incState = CT_Incident.INCSTATE.NA;
                        }
                        // mask-v2.0.3 Fusion des états actif/inhibé >>

                        XmlNode nodeSettingsInci = xml.XML_NODE_GetChildNode(nodeIncident, "Settings");
                        // The settings are built last, from the "Settings" child and the type
                        // already read, so they are built for the type loaded from this node.
                        incSettings = new IncSettings(nodeSettingsInci, _incType);    // draw_v2.3
                    }

                    /// <summary>
                    /// Writes IncType, ActiveInc and InhibitInc, the attribute names the XML
                    /// constructor reads, followed by the settings node. incState is not written,
                    /// because the constructor derives it from the two flags when the node is read
                    /// back.
                    /// </summary>
                    public XmlNode ToXmlNode(XmlDocument xmlDoc)
                    {
                        XmlNode xmlInc = xml.XML_NODE_Create(xmlDoc, "Incident");

                        XmlAttribute xmlIncType = xml.XML_ATTR_Create(xmlDoc, "IncType", this._incType.ToString());
                        xml.XML_NODE_AppendAttribute(xmlInc, xmlIncType);
                        XmlAttribute xmlActive = xml.XML_ATTR_Create(xmlDoc, "ActiveInc", incActive);
                        xml.XML_NODE_AppendAttribute(xmlInc, xmlActive);
                        XmlAttribute xmlInhibit = xml.XML_ATTR_Create(xmlDoc, "InhibitInc", incInhibit);
                        xml.XML_NODE_AppendAttribute(xmlInc, xmlInhibit);

                        xml.XML_NODE_AppendChildNode(xmlInc, incSettings.ToXmlNode(xmlDoc)); // draw_v2_3

                        return xmlInc;
                    }

                    /// <summary>
                    /// Compares type, both flags and only the first four settings, through setting1
                    /// to setting4. A setting that does not exist reads as -1 on both sides, so
                    /// settings beyond the fourth, or a stored value of -1 compared with a missing
                    /// one, cannot tell two incidents apart.
                    /// </summary>
                    public bool IsSimilarTo(CT_Incident incident)
                    {
                        if (incident == null)
                        {
                            return false;
                        }

                        if (incType != incident.incType)
                        {
                            return false;
                        }
                        if (incActive != incident.incActive)
                        {
                            return false;
                        }
                        if (incInhibit != incident.incInhibit)
                        {
                            return false;
                        }
                        if (incSettings.setting1 != incident.incSettings.setting1)  // draw-v2.3
                        {
                            return false;
                        }
                        if (incSettings.setting2 != incident.incSettings.setting2)  // draw-v2.3
                        {
                            return false;
                        }
                        if (incSettings.setting3 != incident.incSettings.setting3)  // draw-v2.3
                        {
                            return false;
                        }
                        if (incSettings.setting4 != incident.incSettings.setting4)  // draw-v2.3
                        {
                            return false;
                        }

                        return true;
                    }

                    public partial class IncSettings
                    {
                        /// <summary>
                        /// The number of entries in _settingList, which is not limited to the four
                        /// that the settingN properties expose.
                        /// </summary>
                        public int Count
                        {
                            get { return _settingList.Count; }
                        }

                        // Not clean - for compat only
                        public int setting1
                        {
                            // Returns -1 when the list has fewer than one entry, instead of
                            // throwing. setting2 to setting4 follow the same rule with limits 2, 3
                            // and 4.
                            get
                            {
                                if (_settingList.Count < 1)
                                { return -1; }
                                return _settingList[0].valueInt;
                            }
                        }

                        public int setting2
                        {
                            get
                            {
                                if (_settingList.Count < 2)
                                { return -1; }
                                return _settingList[1].valueInt;
                            }
                        }

                        public int setting3
                        {
                            get
                            {
                                if (_settingList.Count < 3)
                                { return -1; }
                                return _settingList[2].valueInt;
                            }
                        }

                        public int setting4
                        {
                            get
                            {
                                if (_settingList.Count < 4)
                                { return -1; }
                                return _settingList[3].valueInt;
                            }
                        }

                        /// <summary>
                        /// The backing list for all the settings. The field initializer gives it a
                        /// value before any constructor body runs, so it is never null inside these
                        /// constructors.
                        /// </summary>
                        private List<Mask.Setting> _settingList = new List<Mask.Setting>();

                        /// <summary>
                        /// Création de toutes les settings
                        /// </summary>
                        public IncSettings()
                        {
                        }

                        /// <summary>
                        /// Init les settings by default par rapport au type d'incident
                        /// </summary>
                        /// <param name="incType"></param>
                        public IncSettings(Aid.IncType incType)
                        {
                            // _settingList already exists and is empty at this point.
                            // CorrectSettings then works on it for the given incident type.
                            CorrectSettings(incType);
                        }

                    }


                } // fin de public class CT_Lane.CT_Incident

            } // fin de public class CT_Lane
        } //fin de rmk_v2_3  <<public class CT_Lanes>>
    }
}
