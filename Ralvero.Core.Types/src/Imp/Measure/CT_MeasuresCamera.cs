/*
 * Holds the measures reported by one camera: it parses them from an XML list of measure nodes,
 * keeps them ordered by lane, and writes them back out as XML or as rows of a semicolon-separated
 * file. Each constructor turns child nodes into CT_Measure objects through the NodeMeasureTo*
 * readers, which try a short attribute name first and a longer one second, then passes each
 * measure to AddMeasure. AddMeasure keeps the measure list sorted by lane id and, through
 * AddToLane, keeps a parallel sorted list of lanes with the distinct measure types seen on each.
 * On export, measure nodes use only the short names and omit several attributes when they hold the
 * value the matching reader assumes when the attribute is absent. Each measure also converts its
 * value and unit label between metric and imperial display for a given language.
 */
using System;
using System.Globalization;
using System.Xml;
using Ralvero.Core.Controls.Languages;
using Ralvero.Core.Controls.Languages.Type;
using Ralvero.Core.Net;
using System.IO;
using System.Windows;
using Ralvero.Core.Syst;
using System.Collections.Generic;

namespace Ralvero.Core.Types.Imp.Measure
{
    #region CT_MeasuresCamera class

    public class CT_MeasuresCamera
    {
        #region Constants

        /// <summary>
        /// Attribute read on the list node by the constructors and NodeCameraToCameraId;
        /// CT_Measure.ToXmlNode also writes it on each measure node, but only when the camera id is
        /// above 0.
        /// </summary>
        private const string CFG_ATTR_CAMERAID = "cameraId";

        #endregion
        
        #region Classes

        /// <summary>
        /// One lane id plus the distinct measure types recorded on it; AddToLane creates these and
        /// keeps them sorted by laneId as measures arrive.
        /// </summary>
        public class CT_Lane
        {
            public int laneId;
            /// <summary>
            /// Never empty once constructed, because the constructor seeds it with the first type;
            /// AddTypeMeasure keeps duplicates out, so it acts as a small set kept in insertion
            /// order.
            /// </summary>
            public List<CT_MeasureType> typeMeasures;

            public CT_Lane(int laneId, CT_MeasureType typeMeasure)
            {
                this.laneId = laneId;
                this.typeMeasures = new List<CT_MeasureType>();
                this.typeMeasures.Add(typeMeasure);
            }

            /// <summary>
            /// Compares lane ids only and ignores the type lists; a null argument throws
            /// NullReferenceException.
            /// </summary>
            public bool CompareLaneId(CT_Lane lane)
            {
                return (laneId == lane.laneId);
            }

            /// <summary>
            /// Linear scan with ==, so adding a type that is already present changes nothing.
            /// </summary>
            public void AddTypeMeasure(CT_MeasureType typeMeasure)
            {
                for (int i = 0; i < this.typeMeasures.Count; i++)
                {
                    if (this.typeMeasures[i] == typeMeasure)
                    {
                        return;
                    }
                }

                typeMeasures.Add(typeMeasure);
            }

            /// <summary>
            /// Uses the same == test as AddTypeMeasure, so a type counts as present here exactly
            /// when AddTypeMeasure would skip it.
            /// </summary>
            public bool ExistTypeMeasure(CT_MeasureType typeMeasure)
            {
                for (int i = 0; i < this.typeMeasures.Count; i++)
                {
                    if (this.typeMeasures[i] == typeMeasure)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public class CT_Measure
        {
            #region Enumerations

            /// <summary>
            /// Members are numbered from 0 with no gaps, and AgregMethodCount is the loop bound in
            /// StringToAgregMethod. A new method placed before it is parsed automatically; one
            /// placed after it is never matched.
            /// </summary>
            public enum AgregMethod
            {
                Last = 0,
                Sum = 1,
                Mean = 2,
                Max = 3,
                Min = 4,
                AgregMethodCount = 5
            }

            #endregion
            
            #region Structures

            // Field organisation must be the same than in PCC => Architecture
            public struct Category
            {
                /// <summary>
                /// The three flags are independent, so a measure can sit in several categories at
                /// once; all false means no category.
                /// </summary>
                public bool trafic;
                public bool maintenance;
                public bool system;
            }

            #endregion
            
            #region Constants

            /// <summary>
            /// Marks a measure whose value was missing or could not be parsed. IsValid,
            /// LaneValueToString and ConvertValueFromUnit test for it, so a real reading of exactly
            /// -1 cannot be told apart from it.
            /// </summary>
            public const float UnkownValue = -1f;
            /// <summary>
            /// Returned by the GetMeasureValue overloads when no measure matches, kept distinct
            /// from UnkownValue so a caller can tell "no such measure" from "measure present but
            /// value unknown".
            /// </summary>
            public const float InvalidValue = -2f;

            // ATTRIBUTE : Can be found when the program exported Measures.xml
            private const string CFG_ATTR_LANEID = "l";
            /// <summary>
            /// Each *_API name is the fallback lookup when the short name is absent; for the
            /// sub-lane both names are "sl", so the second lookup repeats the first.
            /// </summary>
            private const string CFG_ATTR_LANEID_API = "laneID";
            private const string CFG_ATTR_SUBLANEID = "sl";
            private const string CFG_ATTR_SUBLANEID_API = "sl";
            private const string CFG_ATTR_TYPE = "t";                           // Ex : flow
            private const string CFG_ATTR_TYPE_API = "type";                    // Ex : 2
            private const string CFG_ATTR_SUBTYPE = "st";                       
            private const string CFG_ATTR_SUBTYPE_API = "subtype";
            private const string CFG_ATTR_CATEGORY = "cat";
            private const string CFG_ATTR_CATEGORY_API = "category";
            private const string CFG_ATTR_AGREGATION = "a";                     // Ex : Mean
            private const string CFG_ATTR_AGREGATION_API = "agregMethod";
            private const string CFG_ATTR_UNIT = "u";                           // Ex : kmh
            private const string CFG_ATTR_UNIT_API = "unit";
            private const string CFG_ATTR_VALUE = "v";
            private const string CFG_ATTR_VALUE_API = "value";

            #endregion
            
            #region Variables

            /// <summary>
            /// Starts as the null measure type and is compared with == by the filters and lookups
            /// in the collection class.
            /// </summary>
            public CT_MeasureType measureType;
            public string subType;

            /// <summary>
            /// The XML constructor sets -1 and the collection constructors then overwrite it with
            /// the list's id; the default constructor leaves it at 0. ToXmlNode writes it only when
            /// above 0.
            /// </summary>
            public int cameraId;
            /// <summary>
            /// -1 means no lane. AddMeasure sorts the collection by this value, and GetMeasureValue
            /// matches on it.
            /// </summary>
            public int laneId;
            public int subLaneId;
            public AgregMethod agregMethod;
            public CT_Units.Unit unit;
            public Category category;

            public float value;

            #endregion
            
            #region Static Functions

            /// <summary>
            /// Walks every member from Last up to AgregMethodCount and compares each member's
            /// ToString name with CompareTo, a case-sensitive culture comparison. "Max" gives Max,
            /// while "max", null or an unknown name fall through to Last.
            /// </summary>
            public static AgregMethod StringToAgregMethod(string strAgregMethod)
            {
                for (AgregMethod agregMethod = AgregMethod.Last; agregMethod < AgregMethod.AgregMethodCount; agregMethod++)
                {
                    if (agregMethod.ToString().CompareTo(strAgregMethod) == 0)
                    {
                        return agregMethod;
                    }
                }

                return AgregMethod.Last;
            }

            /// <summary>
            /// Same result as default(Category); used as the starting point by the default
            /// constructor and by NodeMeasureToCategory.
            /// </summary>
            public static Category NoCategory()
            {
                Category category = new Category();
                category.trafic = false;
                category.system = false;
                category.maintenance = false;
                return category;
            }

            public static Category SystemCategory()
            {
                Category category = new Category();
                category.trafic = false;
                category.system = true;
                category.maintenance = false;
                return category;
            }

            public static Category MaintenanceCategory()
            {
                Category category = new Category();
                category.trafic = false;
                category.system = false;
                category.maintenance = true;
                return category;
            }

            public static Category TraficCategory()
            {
                Category category = new Category();
                category.trafic = true;
                category.system = false;
                category.maintenance = false;
                return category;
            }

            /// <summary>
            /// Splits on commas and sets one flag for each exact token "MT", "Tra" or "Sys";
            /// unknown tokens are ignored. Tokens are not trimmed, so "Sys,MT" sets system and
            /// maintenance while "Tra, MT" sets only trafic. A null or empty string yields system
            /// only.
            /// </summary>
            public static Category StringToCategory(string strCategory)
            {
                // Declared without new, so all three fields must be assigned before the struct is
                // returned, as C# definite assignment requires.
                Category category;
                category.trafic = false;
                category.maintenance = false;
                category.system = false;

                if ((strCategory != null) && (strCategory != ""))
                {
                    string[] names = strCategory.Split(',');

                    for (int i = 0; i < names.Length; i++)
                    {
                        if (names[i].CompareTo("MT") == 0)
                        {
                            category.maintenance = true;
                        }
                        else if (names[i].CompareTo("Tra") == 0)
                        {
                            category.trafic = true;
                        }
                        else if (names[i].CompareTo("Sys") == 0)
                        {
                            category.system = true;
                        }
                    }
                }
                else
                {
                    category.trafic = false;
                    category.maintenance = false;
                    category.system = true;
                }

                return category;
            }

            /// <summary>
            /// Emits the set flags in the fixed order Sys, MT, Tra, which StringToCategory reads
            /// back to the same flags. All false gives "", which StringToCategory would read as
            /// system only.
            /// </summary>
            public static string CategoryToString(Category category)
            {
                if (category.trafic)
                {
                    if (category.system)
                    {
                        if (category.maintenance)
                        {
                            return "Sys,MT,Tra";
                        }
                        else
                        {
                            return "Sys,Tra";
                        }
                    }
                    else
                    {
                        if (category.maintenance)
                        {
                            return "MT,Tra";
                        }
                        else
                        {
                            return "Tra";
                        }
                    }
                }
                else
                {
                    if (category.system)
                    {
                        if (category.maintenance)
                        {
                            return "Sys,MT";
                        }
                        else
                        {
                            return "Sys";
                        }
                    }
                    else
                    {
                        if (category.maintenance)
                        {
                            return "MT";
                        }
                        else
                        {
                            return "";
                        }
                    }
                }
            }

            /// <summary>
            /// Returns -1 when neither attribute is present or int.Parse fails, because the
            /// exception is swallowed. l="3" gives 3 and l="x" gives -1.
            /// </summary>
            public static int NodeMeasureToLaneId(XmlNode nodeMeasures)
            {
                int laneId = -1;
                string strLaneID = xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_LANEID);
                if (strLaneID == null)
                {
                    strLaneID = xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_LANEID_API);
                }

                if (strLaneID != null)
                {
                    try
                    {
                        laneId = int.Parse(strLaneID);
                    }
                    catch { }
                }

                return laneId;
            }

            /// <summary>
            /// Same pattern as NodeMeasureToLaneId, with -1 for a missing or unparsable sub-lane.
            /// </summary>
            public static int NodeMeasureToSubLaneId(XmlNode nodeMeasures)
            {
                int subLaneId = -1;
                string strSubLaneID = xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_SUBLANEID);
                if (strSubLaneID == null)
                {
                    strSubLaneID = xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_SUBLANEID_API);
                }

                if (strSubLaneID != null)
                {
                    try
                    {
                        subLaneId = int.Parse(strSubLaneID);
                    }
                    catch { }
                }

                return subLaneId;
            }

            /// <summary>
            /// If both attributes are missing, type is null and goes to the CT_MeasureType
            /// constructor as is. Any exception that constructor throws yields the null measure
            /// type instead.
            /// </summary>
            public static CT_MeasureType NodeMeasureToMeasureType(XmlNode nodeMeasures)
            {
                try
                {
                    string type = xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_TYPE);
                    if (type == null)
                    {
                        type = xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_TYPE_API);
                    }

                    return new CT_MeasureType(type);
                }
                catch
                {
                    return CT_MeasureType.CT_MeasureTypeNull();
                }
            }

            /// <summary>
            /// Returns null when neither attribute exists, not the empty string the default
            /// constructor uses.
            /// </summary>
            public static string NodeMeasureToSubType(XmlNode nodeMeasures)
            {
                string subType = xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_SUBTYPE);
                if (subType == null)
                {
                    subType = xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_SUBTYPE_API);
                }

                return subType;
            }

            /// <summary>
            /// Absent attribute means trafic only, which matches ToXmlNode omitting "cat" whenever
            /// the trafic flag is set. A present attribute goes through StringToCategory, so cat=""
            /// yields system only.
            /// </summary>
            public static Category NodeMeasureToCategory(XmlNode nodeMeasures)
            {
                Category category = Ralvero.Core.Types.Imp.Measure.CT_MeasuresCamera.CT_Measure.NoCategory();
                category.trafic = true;

                string strCategory = xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_CATEGORY);
                if (strCategory == null)
                {
                    strCategory = xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_CATEGORY_API);
                }

                if (strCategory != null)
                {
                    try
                    {
                        category = StringToCategory(strCategory);
                    }
                    catch { }
                }

                return category;
            }

            /// <summary>
            /// Absent attribute means Mean, which matches ToXmlNode omitting "a" for Mean. A
            /// present but unrecognised name becomes Last through StringToAgregMethod.
            /// </summary>
            public static AgregMethod NodeMeasureToAgregMethod(XmlNode nodeMeasures)
            {
                AgregMethod agregMethod = AgregMethod.Mean;

                string strAgregMethod = xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_AGREGATION);
                if (strAgregMethod == null)
                {
                    strAgregMethod = xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_AGREGATION_API);
                }

                if (strAgregMethod != null)
                {
                    try
                    {
                        agregMethod = StringToAgregMethod(strAgregMethod);
                    }
                    catch { }
                }

                return agregMethod;
            }

            /// <summary>
            /// Stays None when the attribute is absent or CT_Units.StringToUnit throws, because the
            /// exception is swallowed.
            /// </summary>
            public static CT_Units.Unit NodeMeasureToUnit(XmlNode nodeMeasures)
            {
                CT_Units.Unit unit = CT_Units.Unit.None;
                
                string strUnit = xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_UNIT);
                if (strUnit == null)
                {
                    strUnit = xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_UNIT_API);
                }

                if (strUnit != null)
                {
                    try
                    {
                        unit = CT_Units.StringToUnit(strUnit);
                    }
                    catch { }
                }

                return unit;
            }

            /// <summary>
            /// Picks the culture from the separator in the text. A '.' uses ciPoint, otherwise a
            /// ',' uses ciVirgule, and anything else (such as an integer) uses ciPoint. "12.5" and
            /// "12,5" both give 12.5, and "abc" leaves UnkownValue. ciPoint keeps the invariant ','
            /// group separator, so "1,234.5" parses as 1234.5.
            /// </summary>
            public static float NodeMeasureToValue(XmlNode nodeMeasures, CultureInfo ciPoint, CultureInfo ciVirgule)
            {
                float value = CT_Measure.UnkownValue;

                string strValue = xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_VALUE);
                if (strValue == null)
                {
                    strValue = xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_VALUE_API);
                }

                if (strValue != null)
                {
                    try
                    {
                        if (strValue.Contains("."))
                        {
                            value = float.Parse(strValue, ciPoint);
                        }
                        else if (strValue.Contains(","))
                        {
                            value = float.Parse(strValue, ciVirgule);
                        }
                        else
                        {
                            value = float.Parse(strValue, ciPoint);
                        }
                    }
                    catch { }
                }

                return value;
            }

            /// <summary>
            /// Takes an int value despite the name. It fixes aggregation to Last and the unit to
            /// None, then sets exactly one category flag from the type string: "speedM" and "cng"
            /// give maintenance, "CngDensity" gives system, and any other type gives trafic. This
            /// works because the constructor starts with NoCategory.
            /// </summary>
            public static CT_MeasuresCamera.CT_Measure FromString(CT_MeasureType measureType, int laneId, int value)
            {
                CT_MeasuresCamera.CT_Measure measure = new CT_MeasuresCamera.CT_Measure();

                measure.laneId = laneId;
                measure.agregMethod = CT_MeasuresCamera.CT_Measure.AgregMethod.Last;
                measure.unit = CT_Units.Unit.None;
                measure.value = (float)value;
                measure.measureType = measureType;

                switch (measureType.GetMeasureType())
                {
                    case "speedM":
                    case "cng":
                        {
                            measure.category.maintenance = true;

                            break;
                        }
                    case "CngDensity":
                        {
                            measure.category.system = true;

                            break;
                        }
                    default:
                        {
                            measure.category.trafic = true;

                            break;
                        }
                }

                return measure;
            }
            #endregion

            #region Constructor

            /// <summary>
            /// cameraId is not assigned here, so it keeps the int default 0, which ToXmlNode does
            /// not export.
            /// </summary>
            public CT_Measure()
            {
                measureType = CT_MeasureType.CT_MeasureTypeNull();
                subType = "";

                laneId = -1;
                subLaneId = -1;
                agregMethod = AgregMethod.Last;
                unit = CT_Units.Unit.None;
                value = CT_Measure.UnkownValue;
                category = CT_MeasuresCamera.CT_Measure.NoCategory();
            }
            
            /// <summary>
            /// Builds two cultures per node, both cloned from InvariantCulture and differing only
            /// in decimal separator, because NodeMeasureToValue chooses between them. cameraId
            /// starts at -1 until a collection constructor stamps its own id.
            /// </summary>
            public CT_Measure(XmlNode measureNode)
            {
                CultureInfo ciPoint = (CultureInfo)CultureInfo.InvariantCulture.Clone();
                ciPoint.NumberFormat.NumberDecimalSeparator = ".";
                CultureInfo ciVirgule = (CultureInfo)CultureInfo.InvariantCulture.Clone();
                ciVirgule.NumberFormat.NumberDecimalSeparator = ",";

                this.measureType = NodeMeasureToMeasureType(measureNode);
                this.subType = NodeMeasureToSubType(measureNode);

                this.cameraId = -1;
                this.laneId = NodeMeasureToLaneId(measureNode);
                this.subLaneId = NodeMeasureToSubLaneId(measureNode);
                this.agregMethod = NodeMeasureToAgregMethod(measureNode);
                this.unit = NodeMeasureToUnit(measureNode);
                this.value = NodeMeasureToValue(measureNode, ciPoint, ciVirgule);
                this.category = NodeMeasureToCategory(measureNode);
            }

            #endregion
            
            #region Functions

            /// <summary>
            /// Builds a "Mesure" element using only the short attribute names. Type and value are
            /// always written, and the rest only when they differ from what the readers assume when
            /// the attribute is absent. A lane 2 trafic measure with Mean, Kmh and 87.5 becomes t,
            /// l="2", u="Kmh" and v="87.5", with no "a" and no "cat".
            /// </summary>
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                CultureInfo ciPoint = (CultureInfo)CultureInfo.InvariantCulture.Clone();
                // Fixing '.' as the separator lets NodeMeasureToValue read the exported value back
                // with ciPoint whatever the current culture is.
                ciPoint.NumberFormat.NumberDecimalSeparator = ".";

                // Mesure
                XmlNode nodeMeasures = xml.XML_NODE_Create(xmlDoc, "Mesure");

                // Attribute type
                xml.XML_NODE_AppendAttribute(nodeMeasures, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TYPE, this.measureType.ToString()));

                // Attribute subtype
                if (subType != "")
                {
                    xml.XML_NODE_AppendAttribute(nodeMeasures, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SUBTYPE, this.subType));
                }

                // Attribute cameraId
                if (cameraId > 0)
                {
                    xml.XML_NODE_AppendAttribute(nodeMeasures, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, cameraId));
                }

                // Attribute laneId
                if (laneId >= 0)
                {
                    xml.XML_NODE_AppendAttribute(nodeMeasures, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LANEID, laneId));
                }

                // Attribute subLaneId
                if (subLaneId >= 0)
                {
                    xml.XML_NODE_AppendAttribute(nodeMeasures, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SUBLANEID, subLaneId));
                }

                // Attribute agregMethod
                if (this.agregMethod != CT_Measure.AgregMethod.Mean)
                {
                    xml.XML_NODE_AppendAttribute(nodeMeasures, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_AGREGATION, this.agregMethod.ToString()));
                }

                // Attribute Unit
                if (this.unit != CT_Units.Unit.None)
                {
                    xml.XML_NODE_AppendAttribute(nodeMeasures, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_UNIT, this.unit.ToString()));
                }

                // Attribute value
                xml.XML_NODE_AppendAttribute(nodeMeasures, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VALUE, this.value.ToString(ciPoint)));

                // The reader assumes trafic only when "cat" is absent, so the attribute is needed
                // only when the trafic flag is clear.
                if (!this.category.trafic)
                {
                    xml.XML_NODE_AppendAttribute(nodeMeasures, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CATEGORY, CategoryToString(this.category)));
                }
                
                return nodeMeasures;
            }

            /// <summary>
            /// Builds a count-type measure with Last aggregation, no unit and system category.
            /// Because trafic is clear, ToXmlNode exports it with cat="Sys".
            /// </summary>
            public static CT_MeasuresCamera.CT_Measure CreateMeasureFlow(int laneId, float value)
            {
                CT_MeasuresCamera.CT_Measure measure = new CT_MeasuresCamera.CT_Measure();

                measure.agregMethod = CT_Measure.AgregMethod.Last;
                measure.category = CT_MeasuresCamera.CT_Measure.SystemCategory();
                measure.laneId = laneId;
                measure.subLaneId = -1;
                measure.subType = "";
                measure.measureType = CT_MeasureType.CT_MeasureTypeCount();
                measure.unit = CT_Units.Unit.None;
                measure.value = value;

                return measure;
            }

            /// <summary>
            /// Builds a speed measure in km/h with Mean aggregation and system category, so
            /// ToXmlNode writes "u" and "cat" but no "a".
            /// </summary>
            public static CT_MeasuresCamera.CT_Measure CreateMeasureSpeedMn(int laneId, float value)
            {
                CT_MeasuresCamera.CT_Measure measure = new CT_MeasuresCamera.CT_Measure();

                measure.agregMethod = CT_Measure.AgregMethod.Mean;
                measure.category = CT_MeasuresCamera.CT_Measure.SystemCategory();
                measure.laneId = laneId;
                measure.subLaneId = -1;
                measure.subType = "";
                measure.measureType = CT_MeasureType.CT_MeasureTypeSpeed();
                measure.unit = CT_Units.Unit.Kmh;
                measure.value = value;

                return measure;
            }

            /// <summary>
            /// The value is formatted with the current culture, so its decimal separator follows
            /// the machine settings.
            /// </summary>
            public override string ToString()
            {
                return "L=" + this.laneId.ToString()+" "+this.measureType.ToString()+"="+this.value.ToString();
            }

            /// <summary>
            /// Prints the unit enum name rather than a localized label, and shows an unavailable
            /// text in place of the value when the value is UnkownValue.
            /// </summary>
            public string LaneValueToString()
            {
                if (this.value == CT_Measure.UnkownValue)
                {
                    return "L" + this.laneId.ToString() + "= Measure Unavailable";
                }
                else
                {
                    return "L" + this.laneId.ToString() + "=" + this.value.ToString() + " " + this.unit.ToString();
                }
            }

            /// <summary>
            /// Tests only for UnkownValue, so any other number, InvalidValue included, counts as
            /// valid.
            /// </summary>
            public bool IsValid()
            {
                return (this.value != CT_Measure.UnkownValue);
            }

            /// <summary>
            /// Returns the localized label for the display system. Length and speed units get the
            /// metric label when metricSystem is set and the imperial one otherwise. Dm gives feet
            /// when not metric, matching ConvertValueFromUnit turning decimetres into feet. Ms, Sec
            /// and pc ignore the flag, and any other unit falls back to its enum name.
            /// </summary>
            public string ConvertMeasureUnit(Languages language, bool metricSystem)
            {
                switch (this.unit)
                {
                    case CT_Units.Unit.Dm:
                        {
                            if (metricSystem == true)
                            {
                                return language.types.unitNames.GetString_GLOBAL_STRING_UNITS_Decimeter();
                            }
                            else
                            {
                                return language.types.unitNames.GetString_GLOBAL_STRING_UNITS_Feet(); // "ft"
                            }
                        }
                    case CT_Units.Unit.M:
                    case CT_Units.Unit.Foot:
                        {
                            if (metricSystem == true)
                            {
                                return language.types.unitNames.GetString_GLOBAL_STRING_UNITS_Meter();
                            }
                            else
                            {
                                return language.types.unitNames.GetString_GLOBAL_STRING_UNITS_Feet(); // "ft"
                            }
                        }
                    case CT_Units.Unit.Kmh:
                    case CT_Units.Unit.Mph:
                        {
                            if (metricSystem == true)
                            {
                                return language.types.unitNames.GetString_GLOBAL_STRING_UNITS_KM_PER_HOUR();
                            }
                            else
                            {
                                return language.types.unitNames.GetString_GLOBAL_STRING_UNITS_MILE_PER_HOUR();
                            }
                        }
                    case CT_Units.Unit.Ms:
                        {
                            return language.types.unitNames.GetString_GLOBAL_STRING_UNITS_MilliSecond();
                        }
                    case CT_Units.Unit.Sec:
                        {
                            return language.types.unitNames.GetString_GLOBAL_STRING_UNITS_Second();
                        }
                    case CT_Units.Unit.pc:
                        {
                            return language.types.unitNames.GetString_GLOBAL_STRING_UNITS_Purcent();
                        }
                }

                return unit.ToString();
            }

            /// <summary>
            /// Inverse of ConvertMeasureUnit: strUnit is compared with each localized label in turn
            /// and the first match wins. Text matching none of them goes to CT_Units.StringToUnit.
            /// If anything throws, the method returns false and the unit keeps whatever value it
            /// had.
            /// </summary>
            public bool LoadMeasureUnitFromString(Languages language, string strUnit)
            {
                try
                {
                    bool metricSystem;
                    try
                    {
                        metricSystem = new System.Globalization.RegionInfo(System.Threading.Thread.CurrentThread.CurrentUICulture.Name).IsMetric;
                    }
                    catch
                    {
                        metricSystem = true;
                    }

                    if (strUnit == language.types.unitNames.GetString_GLOBAL_STRING_UNITS_Decimeter())
                    {
                        this.unit = CT_Units.Unit.Dm;
                    }
                    else if (strUnit == language.types.unitNames.GetString_GLOBAL_STRING_UNITS_Feet())
                    {
                        this.unit = CT_Units.Unit.Foot;
                    }
                    else if (strUnit == language.types.unitNames.GetString_GLOBAL_STRING_UNITS_Meter())
                    {
                        this.unit = CT_Units.Unit.M;
                    }
                    else if (strUnit == language.types.unitNames.GetString_GLOBAL_STRING_UNITS_KM_PER_HOUR())
                    {
                        this.unit = CT_Units.Unit.Kmh;
                    }
                    else if (strUnit == language.types.unitNames.GetString_GLOBAL_STRING_UNITS_MILE_PER_HOUR())
                    {
                        this.unit = CT_Units.Unit.Mph;
                    }
                    else if (strUnit == language.types.unitNames.GetString_GLOBAL_STRING_UNITS_MilliSecond())
                    {
                        this.unit = CT_Units.Unit.Ms;
                    }
                    else if (strUnit == language.types.unitNames.GetString_GLOBAL_STRING_UNITS_Second())
                    {
                        this.unit = CT_Units.Unit.Sec;
                    }
                    else if (strUnit == language.types.unitNames.GetString_GLOBAL_STRING_UNITS_Purcent())
                    {
                        this.unit = CT_Units.Unit.pc;
                    }
                    else
                    {
                        this.unit = CT_Units.StringToUnit(strUnit);
                    }

                    return true;
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// Joins the localized type name and the unit label from ConvertMeasureUnit with a
            /// single space.
            /// </summary>
            public string ConvertMeasureTypeWithUnit(Languages language, bool metricSystem)
            {
                return this.measureType.ToLanguageString(language) + " " + this.ConvertMeasureUnit(language, metricSystem);
            }

            /// <summary>
            /// Converts the value into the display system. Metric units pass through when
            /// metricSystem is set and go through the CT_Units helpers otherwise, and the imperial
            /// units Foot and Mph work the other way round. Every other unit is returned unchanged.
            /// </summary>
            public float ConvertValueFromUnit(bool metricSystem)
            {
                // Returning the marker untouched keeps -1 recognisable; converting it would turn
                // it into an ordinary-looking number.
                if (this.value == CT_Measure.UnkownValue)
                {
                    return this.value;
                }
                switch (this.unit)
                {
                    case CT_Units.Unit.Dm:
                        {
                            if (metricSystem == true)
                            {
                                return this.value;
                            }
                            else
                            {
                                // Divides by 10 to get metres first, so 25 Dm becomes
                                // MetersToFeet(2.5), a value in feet.
                                return (float)CT_Units.MetersToFeet(this.value/10);
                            }
                        }
                    case CT_Units.Unit.M:
                        {
                            if (metricSystem == true)
                            {
                                return this.value;
                            }
                            else
                            {
                                return (float)CT_Units.MetersToFeet(this.value);
                            }
                        }
                    case CT_Units.Unit.Kmh:
                        {
                            if (metricSystem == true)
                            {
                                return this.value;
                            }
                            else
                            {
                                return (float)CT_Units.KmToMile(this.value);
                            }
                        }
                    case CT_Units.Unit.Foot:
                        {
                            if (metricSystem == true)
                            {
                                return (float)CT_Units.FeetToMeters(this.value);
                            }
                            else
                            {
                                return this.value;
                            }
                        }
                        
                    case CT_Units.Unit.Mph:
                        {
                            if (metricSystem == true)
                            {
                                return (float)CT_Units.MileToKm(this.value);
                            }
                            else
                            {
                                return this.value;
                            }
                        }
                    
                    default:
                        {
                            return this.value;
                        }
                }
            }

            /// <summary>
            /// Formats with at most two decimals and drops trailing zeros, using the current
            /// culture; 8.2021 becomes "8.2".
            /// </summary>
            public string ConvertValueFromUnitEx(bool metricSystem)
            {
                return this.ConvertValueFromUnit(metricSystem).ToString("0.##");
            } 

            #endregion
        }

        #endregion
        
        #region Variables

        /// <summary>
        /// Kept in ascending laneId order by AddMeasure; measures on the same lane stay in arrival
        /// order.
        /// </summary>
        List<CT_Measure> _measures;
        /// <summary>
        /// Holds unique lane ids in ascending order, kept in step with _measures by AddToLane.
        /// </summary>
        List<CT_Lane> _lanes;
        public int cameraId;
        /// <summary>
        /// Local time taken at construction and never read from XML; ToXmlNode and GetNcsData write
        /// it out.
        /// </summary>
        public DateTime time;

        #endregion

        #region Accessor

        /// <summary>
        /// Returns the live list. Adding to it directly instead of through AddMeasure skips the
        /// lane ordering and leaves _lanes out of step.
        /// </summary>
        public List<CT_Measure> measures
        {
            get { return _measures; }
        }

        public List<CT_Lane> lanes
        {
            get { return _lanes; }
        }

        #endregion

        #region Static Functions

        /// <summary>
        /// TryParse sets the out value to 0 on failure, so -1 is assigned again explicitly; a
        /// missing or non-numeric attribute gives -1.
        /// </summary>
        public static int NodeCameraToCameraId(XmlNode nodeMeasuresCamera)
        {
            int cameraId = -1;
            if (!int.TryParse(xml.XML_ATTR_Get(nodeMeasuresCamera, CFG_ATTR_CAMERAID), out cameraId))
            {
                cameraId = -1;
            }
            return cameraId;
        }

        #endregion

        #region Constructors

        public CT_MeasuresCamera()
        {
            this._measures = new List<CT_Measure>();
            this._lanes = new List<CT_Lane>();
            this.cameraId = -1;
            this.time = DateTime.Now;
        }

        /// <summary>
        /// LoadXml throws XmlException on malformed text, and that exception is not caught here. A
        /// camera id that cannot be parsed is ignored and leaves -1. Each child node of
        /// CListMesures becomes a measure stamped with the list's camera id before it is added.
        /// </summary>
        public CT_MeasuresCamera(string xmlMeasure)
        {
            XmlDocument xmlDocMeasure;
            XmlNode nodeMeasures;
            XmlNodeList listMeasures;

            this._measures = new List<CT_Measure>();
            this._lanes = new List<CT_Lane>();
            this.cameraId = -1;
            this.time = DateTime.Now;

            xmlDocMeasure = new XmlDocument();
            xmlDocMeasure.LoadXml(xmlMeasure);
            nodeMeasures = Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmlDocMeasure, "CListMesures");
            try
            {
                string cameraIdStr = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_CAMERAID);
                if (cameraIdStr != null && cameraIdStr != "")
                {
                    this.cameraId = int.Parse(cameraIdStr);
                }
            }
            catch { }
            // Every child node is parsed as a measure, so any other child element under
            // CListMesures would also become a measure, with default fields.
            listMeasures = xml.XML_NODE_GetChilds(nodeMeasures);

            for (int i = 0; i < listMeasures.Count; i++)
            {
                CT_Measure measure = new CT_Measure(listMeasures[i]);
                measure.cameraId = this.cameraId;
                this.AddMeasure(measure);
            }
        }

        /// <summary>
        /// A null filter list accepts everything. Lane and type are read once for the test and
        /// again by the CT_Measure constructor. List.Contains compares through Equals, whereas the
        /// lookups elsewhere in this file use ==.
        /// </summary>
        public CT_MeasuresCamera(XmlNode nodeMeasures, List<CT_MeasureType> mesTypeToAdd, List<int> laneIdsToAdd)
        {
            this._measures = new List<CT_Measure>();
            this._lanes = new List<CT_Lane>();
            this.cameraId = -1;
            this.time = DateTime.Now;

            try
            {
                // int.Parse throws on a null or non-numeric attribute, and the catch falls back to
                // -1.
                this.cameraId = int.Parse(xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_CAMERAID));
            }
            catch
            {
                this.cameraId = -1;
            }

            XmlNodeList listMeasures = xml.XML_NODE_GetChilds(nodeMeasures);
            for (int i = 0; i < listMeasures.Count; i++)
            {
                int laneId = CT_Measure.NodeMeasureToLaneId(listMeasures[i]);
                CT_MeasureType measureType = CT_Measure.NodeMeasureToMeasureType(listMeasures[i]);

                if ((laneIdsToAdd == null) || (laneIdsToAdd.Contains(laneId)))
                {
                    if ((mesTypeToAdd == null) || (mesTypeToAdd.Contains(measureType)))
                    {
                        CT_Measure measure = new CT_Measure(listMeasures[i]);
                        measure.cameraId = this.cameraId;
                        this.AddMeasure(measure);
                    }
                }
            }
        }

        /// <summary>
        /// Same as the filtered constructor with both filters null.
        /// </summary>
        public CT_MeasuresCamera(XmlNode nodeMeasures)
        {
            this._measures = new List<CT_Measure>();
            this._lanes = new List<CT_Lane>();
            this.cameraId = -1;
            this.time = DateTime.Now;

            try
            {
                this.cameraId = int.Parse(xml.XML_ATTR_Get(nodeMeasures, CFG_ATTR_CAMERAID));
            }
            catch 
            {
                this.cameraId = -1;
            }

            XmlNodeList listMeasures = xml.XML_NODE_GetChilds(nodeMeasures);
            for (int i = 0; i < listMeasures.Count; i++)
            {
                CT_Measure measure = new CT_Measure(listMeasures[i]);
                measure.cameraId = this.cameraId;
                this.AddMeasure(measure);
            }
        }

        /// <summary>
        /// Reads the same CListMesures structure as the string constructor, but neither cameraId
        /// nor time is assigned here, so they keep their defaults, 0 and DateTime.MinValue.
        /// </summary>
        public CT_MeasuresCamera(string xmlMeasure, bool onlyTraficAndMaintenance)
        {
            XmlDocument xmlDocMeasure;
            XmlNode nodeMeasures;
            XmlNodeList listMeasures;

            this._measures = new List<CT_Measure>();
            this._lanes = new List<CT_Lane>();

            xmlDocMeasure = new XmlDocument();
            xmlDocMeasure.LoadXml(xmlMeasure);
            nodeMeasures = xml.XML_NODE_FindFromRoot(xmlDocMeasure, "CListMesures");
            listMeasures = xml.XML_NODE_GetChilds(nodeMeasures);

            for (int i = 0; i < listMeasures.Count; i++)
            {
                CT_Measure measure = new CT_Measure(listMeasures[i]);
                // With the flag set, a measure is kept when it has the maintenance or trafic flag.
                // It is also kept when its type is vehicle density or one of the QAcc types, even
                // if its category is system only, such as one read with cat="Sys".
                if (onlyTraficAndMaintenance)
                {
                    if ((measure.category.maintenance) || (measure.category.trafic))
                    {
                        this.AddMeasure(measure);
                    }
                    else if (measure.measureType == CT_MeasureType.CT_MeasureTypeVehDensity())
                    {
                        this.AddMeasure(measure);
                    }
                    else if ((measure.measureType == CT_MeasureType.CT_MeasureTypeQAcc()) ||
                        (measure.measureType == CT_MeasureType.CT_MeasureTypeVehDensity()) ||
                        (measure.measureType == CT_MeasureType.CT_MeasureTypeQAccC1()) ||
                        (measure.measureType == CT_MeasureType.CT_MeasureTypeQAccC2()) ||
                        (measure.measureType == CT_MeasureType.CT_MeasureTypeQAccC3()) ||
                        (measure.measureType == CT_MeasureType.CT_MeasureTypeQAccC4()) ||
                        (measure.measureType == CT_MeasureType.CT_MeasureTypeQAccC5()))
                    {
                        measure.cameraId = this.cameraId;
                        this.AddMeasure(measure);
                    }
                }
                else
                {
                    this.AddMeasure(measure);
                }
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Matches the type on any lane.
        /// </summary>
        public bool ExistTypeMeasure(CT_MeasureType measureType)
        {
            for (int i = 0; i < this.measures.Count; i++)
            {
                if (this.measures[i].measureType == measureType)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first match in list order, which is the lowest lane id holding that type, or
        /// InvalidValue when there is none.
        /// </summary>
        public float GetMeasureValue(CT_MeasureType measureType)
        {
            for (int i = 0; i < this.measures.Count; i++)
            {
                if (this.measures[i].measureType == measureType)
                {
                    return this.measures[i].value;
                }
            }
            return CT_Measure.InvalidValue;
        }

        /// <summary>
        /// When the same type and lane were added twice, the earlier measure wins because the
        /// search stops at the first match.
        /// </summary>
        public float GetMeasureValue(CT_MeasureType measureType, int laneId)
        {
            for (int i = 0; i < this.measures.Count; i++)
            {
                if ((this.measures[i].measureType == measureType) &&
                    (this.measures[i].laneId == laneId))
                {
                    return this.measures[i].value;
                }
            }
            return CT_Measure.InvalidValue;
        }

        /// <summary>
        /// Returns the matching value after ConvertValueFromUnit; UnkownValue passes through
        /// unconverted, and no match still gives InvalidValue.
        /// </summary>
        public float GetMeasureValue(CT_MeasureType measureType, int laneId, bool metricSystem)
        {
            for (int i = 0; i < this.measures.Count; i++)
            {
                if ((this.measures[i].measureType == measureType) &&
                    (this.measures[i].laneId == laneId))
                {
                    return this.measures[i].ConvertValueFromUnit(metricSystem);
                }
            }
            return CT_Measure.InvalidValue;
        }

        /// <summary>
        /// Inserts before the first measure with a larger lane id, so equal lanes keep arrival
        /// order. With lanes [1,1,3], adding lane 2 inserts at index 2 and gives [1,1,2,3].
        /// Duplicates are not detected, and AddToLane is called on both paths so _lanes stays in
        /// step.
        /// </summary>
        public void AddMeasure(CT_Measure measure)
        {
            for (int i = 0; i < this._measures.Count; i++)
            {
                if (measure.laneId < this._measures[i].laneId)
                {
                    // Insert measure
                    this._measures.Insert(i, measure);

                    AddToLane(measure.laneId, measure.measureType);
                    return;
                }
            }

            this._measures.Add(measure);
            AddToLane(measure.laneId, measure.measureType);
        }

        /// <summary>
        /// A null list adds nothing; each element goes through AddMeasure so ordering and lanes
        /// stay consistent.
        /// </summary>
        public void AddMeasures(List<CT_Measure> measures)
        {
            if (measures != null)
            {
                foreach (CT_Measure measure in measures)
                {
                    this.AddMeasure(measure);
                }
            }
        }

        /// <summary>
        /// Returns the lane's index after the update. A new id is inserted before the first larger
        /// one, and an existing id only gains the type through AddTypeMeasure. With lanes [1,3],
        /// lane 2 is inserted at index 1; lane 3 then sits at index 2.
        /// </summary>
        private int AddToLane(int laneId, CT_MeasureType typeMeasure)
        {
            for (int i = 0; i < this._lanes.Count; i++)
            {
                if (laneId < this._lanes[i].laneId)
                {
                    this._lanes.Insert(i, new CT_Lane(laneId, typeMeasure));
                    return i;
                }
                else if (laneId == this._lanes[i].laneId)
                {
                    this._lanes[i].AddTypeMeasure(typeMeasure);
                    return i;
                }
            }

            this._lanes.Add(new CT_Lane(laneId, typeMeasure));
            return (this._lanes.Count - 1);
        }

        /// <summary>
        /// The root gets no cameraId or time attribute, unlike ToXmlNode. Each measure node is
        /// created in the same document before being attached through xml.AddNodeToDocument.
        /// CT_Measure's XML constructor does not read a per-measure cameraId, so reading this back
        /// gives camera id -1.
        /// </summary>
        public XmlDocument ToXmlDoc()
        {
            XmlDocument xmlDocMeasures = new XmlDocument();

            xmlDocMeasures.LoadXml("<CListMesures></CListMesures>");

            for (int i = 0; i < this._measures.Count; i++)
            {
                XmlNode nodeMeasures = this._measures[i].ToXmlNode(xmlDocMeasures);
                xml.AddNodeToDocument(xmlDocMeasures, nodeMeasures);
            }

            return xmlDocMeasures;
        }

        /// <summary>
        /// Builds the same document as ToXmlDoc and returns its InnerXml, the form the string
        /// constructors accept.
        /// </summary>
        public string ToXmlString()
        {
            XmlDocument xmlDocMeasures = new XmlDocument();

            xmlDocMeasures.LoadXml("<CListMesures></CListMesures>");

            for (int i = 0; i < this._measures.Count; i++)
            {
                XmlNode nodeMeasures = this._measures[i].ToXmlNode(xmlDocMeasures);
                xml.AddNodeToDocument(xmlDocMeasures, nodeMeasures);
            }

            return xmlDocMeasures.InnerXml;
        }

        /// <summary>
        /// Writes cameraId on the list node when it is 0 or more, while measure nodes carry it only
        /// when above 0. time uses ToLongTimeString, so its format follows the current culture.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            XmlNode xmlNode = xml.XML_NODE_Create(xmlDoc, "CListMesures");

            // Attribute cameraId
            if (this.cameraId >= 0) {
                xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, this.cameraId));
            }
            xml.XML_NODE_AppendAttribute(xmlNode, xml.XML_ATTR_Create(xmlDoc, "time", this.time.ToLongTimeString()));
            
            for (int i = 0; i < this._measures.Count; i++)
            {
                XmlNode nodeMeasures = this._measures[i].ToXmlNode(xmlDoc);
                xml.XML_NODE_AppendChildNode(xmlNode, nodeMeasures);
            }

            return xmlNode;
        }

        /// <summary>
        /// path and fileName are joined by plain concatenation, so path must end with a directory
        /// separator. The header is written only when the file does not exist yet; every call then
        /// appends one data row. The header columns come from the measures this instance held at
        /// that first write.
        /// </summary>
        public void ToNcsFile(string path, string fileName, int periodSec, List<CT_MeasureType> listMesType)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            if (!System.IO.File.Exists(path + fileName))
            {
                // Opening with append set to true creates the file when it is missing; closing
                // before the second writer opens the same file avoids two open handles.
                StreamWriter sw1 = new StreamWriter(path + fileName, true);
                sw1.WriteLine(this.GetNcsHeader(listMesType));
                sw1.Close();
            }
            
            StreamWriter sw;
            sw = new StreamWriter(path + fileName, true);
            sw.WriteLine(this.GetNcsData(periodSec, listMesType));
            sw.Close();
        }

        /// <summary>
        /// Starts with the three fixed columns, then adds one column per measure whose type is in
        /// listMesType, named from the type, an underscore and the lane id, in lane order; lane 2
        /// gives a name ending in "_2". A null listMesType throws.
        /// </summary>
        private string GetNcsHeader(List<CT_MeasureType> listMesType)
        {
            string strHeader = "IdCamera";
            strHeader += ";" + "Time";
            strHeader += ";" + "Period Sec";

            foreach (CT_Measure measure in this.measures)
            {
                if (listMesType.Contains(measure.measureType))
                {
                    strHeader += ";" + measure.measureType + "_" + measure.laneId;
                }
            }
            return strHeader;
        }

        /// <summary>
        /// Uses the same filter and the same measure order as GetNcsHeader, so each value falls
        /// under its column when the measure set matches the header's. Time is written in 24-hour
        /// HH:mm:ss. Values use the current culture, whose decimal separator may be ',' but is
        /// never ';'.
        /// </summary>
        private string GetNcsData(int periodSec, List<CT_MeasureType> listMesType)
        {
            string strData = this.cameraId.ToString();
            strData += ";" + this.time.ToString("HH:mm:ss");
            strData += ";" + periodSec.ToString();

            foreach (CT_Measure measure in this.measures)
            {
                if (listMesType.Contains(measure.measureType))
                {
                    strData += ";" + measure.value.ToString();
                }
            }
            return strData;
        }

        #endregion
    }

    #endregion
}
