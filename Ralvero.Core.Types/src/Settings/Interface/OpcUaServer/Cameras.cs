/*
 * Holds the camera side of a tag configuration. It keeps named patterns, each a sortable list of
 * tags, and camera entries that point to a pattern by its name string. Reading CameraInstances
 * joins the two by resolving each entry's PatternName through PatternCamera.FindPattern.
 * FindPattern first moves every tag of the matched pattern onto a data type that
 * TagType.GetDataTypeCollection allows for its tag type. The returned pattern is the object held
 * in PatternsCamera, so several resolved cameras share one pattern and its corrected tags.
 * Patterns round-trip through XML, and two patterns compare equal when their XML text matches.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml.Schema;
using System.ComponentModel;

using System.Xml.Serialization;
using System.IO;
using Ralvero.Core.Net;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Settings.Interface.OpcUaServer
{
    [Serializable()]
    public class Cameras
    {
        /// <summary>
        /// Pattern catalogue that camera entries refer to by PatternName. Lookups take the first
        /// pattern whose name matches, so a second pattern with the same name is never returned.
        /// </summary>
        public BindingList<PatternCamera> PatternsCamera = new BindingList<PatternCamera>();

        /// <summary>
        /// Stored camera entries. Each one carries only its pattern's name; the name-to-pattern
        /// join happens in CameraInstances.
        /// </summary>
        public BindingList<CameraInstanceBase> CameraInstancesBase = new BindingList<CameraInstanceBase>();

        /// <summary>
        /// Derived view, kept out of XML. Every read builds a new list of new CameraInstance
        /// objects, so edits to their CameraId or GroupName never reach CameraInstancesBase. Edits
        /// to a resolved Pattern do reach the shared object in PatternsCamera.
        /// </summary>
        [XmlIgnore]
        public List<CameraInstance> CameraInstances
        {
            get
            {
                List<CameraInstance> cameraInstances = new List<CameraInstance>();
                foreach (CameraInstanceBase iPLC in CameraInstancesBase)
                {
                    CameraInstance plcInstance = new CameraInstance();
                    // Only CameraId, GroupName and the resolved Pattern are copied. PatternName on
                    // the built instance stays at its empty default.
                    plcInstance.CameraId = iPLC.CameraId;
                    plcInstance.GroupName = iPLC.GroupName;
                    // An unknown name gives a fresh tagless PatternCamera named DefaultPattern,
                    // not null. A found pattern has its tag data types corrected in place as a
                    // side effect of this read.
                    plcInstance.Pattern = PatternCamera.FindPattern(PatternsCamera, iPLC.PatternName);
                    cameraInstances.Add(plcInstance);
                }
                return cameraInstances;
            }
        }

        /// <summary>
        /// One tag of a pattern: its name, value data type, role, lane and incident classification.
        /// Each setter raises PropertyChanged with the matching PROP_ constant, so each constant
        /// must keep the spelling of its property for listeners that match on names.
        /// </summary>
        [Serializable()]
        public class CameraTag
        {
            public const string PROP_TagName = "TagName";
            private string _tagName = "tag";
            public const string PROP_DataType = "DataType";
            private TagDataType.ETagDataType _dataType = new TagDataType.ETagDataType();
            public const string PROP_Type = "Type";
            /// <summary>
            /// new on an enum yields 0, which is IncidentInhibited, so a fresh tag falls in the
            /// default branch of GetDataTypeCollection.
            /// </summary>
            private TagType.ECameraTagType _type = new TagType.ECameraTagType();
            public const string PROP_LaneId = "LaneId";
            private int _laneId = -1;
            public const string PROP_IncType = "IncType";
            private Aid.IncType _incType = Aid.IncType.NOINCIDENT();
            public const string PROP_IncCategory = "IncCategory";
            private Aid.IncCategory _incCategory = Aid.IncCategory.AID();

            public string TagName
            {
                get { return _tagName; }
                set { _tagName = value; NotifyPropertyChanged(PROP_TagName); }
            }
            public TagDataType.ETagDataType DataType
            {
                get { return _dataType; }
                set { _dataType = value; NotifyPropertyChanged(PROP_DataType); }
            }
            public TagType.ECameraTagType Type
            {
                get { return _type; }
                set { _type = value; NotifyPropertyChanged(PROP_Type); }
            }
            public int LaneId
            {
                get { return _laneId; }
                set { _laneId = value; NotifyPropertyChanged(PROP_LaneId); }
            }
            public Aid.IncType IncType
            {
                get { return _incType; }
                set { _incType = value; NotifyPropertyChanged(PROP_IncType); }
            }
            public Aid.IncCategory IncCategory
            {
                get { return _incCategory; }
                set { _incCategory = value; NotifyPropertyChanged(PROP_IncCategory); }
            }

            public event PropertyChangedEventHandler PropertyChanged = null;
            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
            /// <summary>
            /// Wraps one ECameraTagType value and supplies two static tables: the data types each
            /// tag type may use, and the full list of tag types.
            /// </summary>
            [Serializable()]
            public class TagType
            {
                public const string PROP_Type = "Type";

                /// <summary>
                /// Returns the allowed data types in preference order; FindPattern falls back to
                /// element 0. Ids, presets, bounding boxes, lane measurements and the state
                /// synthesis allow only Int_32. Clip and URL types allow only String. Every other
                /// type allows Bool followed by TagDataType.GetCollectionBits. Example:
                /// LaneMeasurementSpeed gives a single Int_32, so a tag of that type saved as Bool
                /// is switched to Int_32.
                /// </summary>
                public static List<TagDataType.ETagDataType> GetDataTypeCollection(ECameraTagType cameraTagType)
                {
                    List<TagDataType.ETagDataType> cTagDataTypes = new List<TagDataType.ETagDataType>();
                    switch (cameraTagType)
                    {
                        case ECameraTagType.IncidentId:
                        case ECameraTagType.IncidentBoundingBoxTopLeft:
                        case ECameraTagType.IncidentBoundingBoxBottomRight:
                        case ECameraTagType.LaneMeasurementSpeed:
                        case ECameraTagType.LaneMeasurementSpeedM:
                        case ECameraTagType.LaneMeasurementOccupancy:
                        case ECameraTagType.LaneMeasurementCount:
                        case ECameraTagType.LaneMeasurementCountC1:
                        case ECameraTagType.LaneMeasurementCountC2:
                        case ECameraTagType.LaneMeasurementCountC3:
                        case ECameraTagType.LaneMeasurementLos:
                        case ECameraTagType.PresetId:
                        case ECameraTagType.PresetIdCmd:
                        case ECameraTagType.CameraStateSynthesis:
                            cTagDataTypes.Add(TagDataType.ETagDataType.Int_32);
                            break;
                        case ECameraTagType.IncidentVideoClip:
                        case ECameraTagType.VideoClipOnServer:
                        case ECameraTagType.VideoClipOnRedundantServer:
                        case ECameraTagType.HttpUrlVideoClipOnServer:
                        case ECameraTagType.HttpUrlVideoClipOnRedundantServer:
                        case ECameraTagType.HttpUrlVideoClipMp4OnServer:
                        case ECameraTagType.HttpUrlVideoClipMp4OnRedundantServer:
                            cTagDataTypes.Add(TagDataType.ETagDataType.String);
                            break;
                        // Takes every tag type without its own case, including members added
                        // later. Such a type therefore gets the Bool-first list unless a case is
                        // added for it.
                        default:
                            cTagDataTypes.Add(TagDataType.ETagDataType.Bool);
                            foreach (TagDataType.ETagDataType cTagDataType in TagDataType.GetCollectionBits())
                            {
                                cTagDataTypes.Add(cTagDataType);
                            }
                            break;
                    }
                    return cTagDataTypes;
                }

                /// <summary>
                /// Walks the integers from IncidentInhibited (0) up to but not including Count
                /// (48), giving 48 wrappers in enum order.
                /// </summary>
                public static List<TagType> GetCollection()
                {
                    List<TagType> cTagTypes = new List<TagType>();
                    for (int iTagType = (int)ECameraTagType.IncidentInhibited; iTagType < (int)ECameraTagType.Count; iTagType++)
                    {
                        cTagTypes.Add(new TagType((ECameraTagType)iTagType));
                    }
                    return cTagTypes;
                }

                private ECameraTagType _type = ECameraTagType.IncidentInhibited;
                public ECameraTagType Type
                {
                    get { return _type; }
                    set { _type = value; }
                }

                public TagType(ECameraTagType eTagType)
                {
                    Type = eTagType;
                }

                public enum CameraStateSynthesis_Bits
                {
                    NoResponseBit = 0,
                    WarningBit = 1,
                    ErrorBit = 2,
                }

                /// <summary>
                /// Members take consecutive implicit values from 0. Count is only the loop bound in
                /// GetCollection, so it must stay the last member for new members to be listed.
                /// </summary>
                public enum ECameraTagType
                {
                    IncidentInhibited = 0,
                    IncidentInhibitedAlways,
                    IncidentInhibitionCmd,
                    AllIncidentInhibitedExceptOne,
                    AllIncidentInhibitionExceptOneCmd,
                    IncidentEnabled,
                    IncidentState,
                    IncidentStateCmd,
                    IncidentId,
                    IncidentVideoClip,
                    IncidentBoundingBoxTopLeft,
                    IncidentBoundingBoxBottomRight,
                    BlockIncident,
                    ReleaseIncident,
                    IncidentBlocked,
                    LaneInverted,
                    LaneInversionCmd,
                    LaneCongestionState,
                    LaneMeasurementSpeed,
                    LaneMeasurementSpeedM,
                    LaneMeasurementOccupancy,
                    LaneMeasurementCount,
                    LaneMeasurementCountC1,
                    LaneMeasurementCountC2,
                    LaneMeasurementCountC3,
                    LaneMeasurementLos,
                    LightingChangeCmd,
                    SelectedCamera,
                    SelectCameraCmd,
                    PresetId,
                    PresetIdCmd,
                    VideoClipOnServer,
                    VideoClipOnRedundantServer,
                    HttpUrlVideoClipOnServer,
                    HttpUrlVideoClipOnRedundantServer,
                    HttpUrlVideoClipMp4OnServer,
                    HttpUrlVideoClipMp4OnRedundantServer,
                    CameraStateSynthesis,
                    EncoderCommError,
                    EncoderNoVideo,
                    AnalyzerNoError,
                    AnalyzerCommError,
                    AnalyzerNoVideo,
                    AnalyzerPrimaryCommError,
                    AnalyzerPrimaryNoVideo,
                    AnalyzerSecondaryCommError,
                    AnalyzerSecondaryNoVideo,
                    CameraMoving,
                    Count,
                }
            }
        }
        /// <summary>
        /// Stored form of a camera: numeric id, group name and the name of its pattern. Change
        /// notification follows the same PROP_ scheme as CameraTag.
        /// </summary>
        [Serializable()]
        public class CameraInstanceBase
        {
            /// <summary>
            /// new int() is 0, so a fresh entry has CameraId 0 and GroupName CAM001 until set.
            /// </summary>
            private int _cameraId = new int();
            public const string PROP_CameraId = "CameraId";
            private string _groupName = "CAM001";
            public const string PROP_GroupName = "GroupName";
            private string _patternName = "";
            public const string PROP_PatternName = "PatternName";

            public int CameraId
            {
                get { return _cameraId; }
                set { _cameraId = value; NotifyPropertyChanged(PROP_CameraId); }
            }
            public string GroupName
            {
                get { return _groupName; }
                set { _groupName = value; NotifyPropertyChanged(PROP_GroupName); }
            }
            public string PatternName
            {
                get { return _patternName; }
                set { _patternName = value; NotifyPropertyChanged(PROP_PatternName); }
            }

            public event PropertyChangedEventHandler PropertyChanged = null;
            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

            /// <summary>
            /// Linear search using exact, case-sensitive string comparison, where the first match
            /// wins. It returns -1 for a null list, an empty list or no match, so a camera stored
            /// with id -1 looks the same as a miss.
            /// </summary>
            public static int GetCameraIdFromGroupName(BindingList<CameraInstanceBase> cameraInstancesBase, string groupName)
            {
                if (cameraInstancesBase != null)
                {
                    foreach (CameraInstanceBase cInstance in cameraInstancesBase)
                    {
                        if (cInstance.GroupName == groupName)
                        {
                            return cInstance.CameraId;
                        }
                    }
                }
                return -1;
            }
            /// <summary>
            /// Reverse lookup with the same first-match rule; it returns an empty string for a null
            /// list or no match. Example: entries (1, CAM001) and (1, CAM002) give CAM001 for id 1.
            /// </summary>
            public static string GetGroupNameFromCameraId(BindingList<CameraInstanceBase> cameraInstancesBase, int cameraId)
            {
                if (cameraInstancesBase != null)
                {
                    foreach (CameraInstanceBase cInstance in cameraInstancesBase)
                    {
                        if (cInstance.CameraId == cameraId)
                        {
                            return cInstance.GroupName;
                        }
                    }
                }
                return "";
            }

        }
        /// <summary>
        /// Resolved form built by Cameras.CameraInstances, which adds the pattern object itself.
        /// Its Pattern setter raises no PropertyChanged, and the type has no Serializable
        /// attribute.
        /// </summary>
        public class CameraInstance : CameraInstanceBase
        {
            private PatternCamera _pattern = new PatternCamera();
            public const string PROP_Pattern = "Pattern";

            public PatternCamera Pattern
            {
                get { return _pattern; }
                set { _pattern = value; }
            }
        }
        [Serializable()]
        public class PatternCamera
        {
            private string _patternName = "DefaultPattern";
            public const string PROP_PatternName = "PatternName";

            public SortableBindingList<CameraTag> Tags = new SortableBindingList<CameraTag>();

            /// <summary>
            /// Returns the first pattern whose PatternName equals patternName, after forcing each
            /// of its tags onto an allowed data type. The tags are changed in place, so the stored
            /// pattern changes too and each change raises that tag's PropertyChanged. A null
            /// patterns list throws. Example: an IncidentVideoClip tag holding Int_32 becomes
            /// String, the only entry for that type.
            /// </summary>
            public static PatternCamera FindPattern(BindingList<PatternCamera> patterns, string patternName)
            {
                foreach (PatternCamera cPattern in patterns)
                {
                    if (cPattern.PatternName == patternName)
                    {
                        foreach (CameraTag cTag in cPattern.Tags)
                        {
                            List<TagDataType.ETagDataType> cTypes = CameraTag.TagType.GetDataTypeCollection(cTag.Type);
                            if (cTypes.Count > 0)
                            {
                                // A type already in the allowed list is kept, so a chosen bit type
                                // survives. Only a type outside the list falls back to the first
                                // entry.
                                if (!cTypes.Contains(cTag.DataType))
                                {
                                    cTag.DataType = cTypes[0];
                                }
                            }
                            else
                            {
                                cTag.DataType = TagDataType.ETagDataType.Int_32;
                            }
                        }
                        return cPattern;
                    }
                }
                return new PatternCamera();
            }

            public string PatternName
            {
                get { return _patternName; }
                set { _patternName = value; NotifyPropertyChanged(PROP_PatternName); }
            }

            public event PropertyChangedEventHandler PropertyChanged = null;
            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

            /// <summary>
            /// Null text, empty text and any deserialization error all give a fresh default
            /// pattern, so callers cannot tell bad XML from no XML.
            /// </summary>
            public static PatternCamera FromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings != null && xmlSettings != "")
                    {
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(PatternCamera));
                        StringReader reader = new StringReader(xmlSettings);
                        return (PatternCamera)xmlSerializer.Deserialize(reader);
                    }
                    else
                    {
                        return new PatternCamera();
                    }
                }
                catch
                {
                    return new PatternCamera();
                }
            }

            /// <summary>
            /// Any failure opening or parsing the file returns a default pattern instead of
            /// throwing.
            /// </summary>
            public static PatternCamera FromXmlFile(string fileName)
            {
                try
                {
                    StreamReader sr;
                    XmlSerializer mySerializer = new XmlSerializer(typeof(PatternCamera));
                    sr = new StreamReader(fileName);
                    PatternCamera cUserGroup = (PatternCamera)mySerializer.Deserialize(sr);
                    sr.Close();
                    return cUserGroup;
                }
                catch
                {
                    return new PatternCamera();
                }
            }

            /// <summary>
            /// Has no exception handling, so serializer errors reach the caller. It serializes by
            /// runtime type, and this text is what ==, != and Equals compare.
            /// </summary>
            public string ToXmlString()
            {
                StringWriter strWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(strWriter, this);
                return strWriter.ToString();
            }

            /// <summary>
            /// A StreamWriter built from a path alone overwrites an existing file. Any error gives
            /// false.
            /// </summary>
            public bool ToXmlFile(string fileName)
            {
                try
                {
                    TextWriter writer = new StreamWriter(fileName);
                    XmlSerializer serializer = new XmlSerializer(this.GetType());
                    serializer.Serialize(writer, this);
                    writer.Close();
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            public override string ToString()
            {
                return _patternName;
            }

            /// <summary>
            /// The casts to object make the null tests compare references; writing a == null here
            /// would call this operator again and recurse. Two non-null patterns are equal when
            /// their XML texts match, which costs two serializations per comparison.
            /// </summary>
            public static bool operator ==(PatternCamera a, PatternCamera b)
            {
                if (((object)a) != null && ((object)b) == null)
                {
                    return false;
                }
                else if (((object)a) == null && ((object)b) != null)
                {
                    return false;
                }
                else if (((object)a) == null && ((object)b) == null)
                {
                    return true;
                }
                else
                {
                    return a.ToXmlString() == b.ToXmlString();
                }
            }
            public static bool operator !=(PatternCamera a, PatternCamera b)
            {
                if (((object)a) != null && ((object)b) == null)
                {
                    return true;
                }
                else if (((object)a) == null && ((object)b) != null)
                {
                    return true;
                }
                else if (((object)a) == null && ((object)b) == null)
                {
                    return false;
                }
                else
                {
                    return a.ToXmlString() != b.ToXmlString();
                }
            }

            /// <summary>
            /// A null obj throws inside the try and a non-PatternCamera fails the cast; both are
            /// caught and give false. DBNull is turned away before the cast.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if (obj.GetType() == Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return ToXmlString() == ((PatternCamera)obj).ToXmlString();
                }
                catch
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

    }
}
