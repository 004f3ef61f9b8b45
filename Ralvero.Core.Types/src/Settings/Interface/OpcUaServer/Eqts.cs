/*
 * Holds equipment tag settings in the same shape as the camera settings. It keeps named patterns
 * of tags and equipment entries, each identified by an IP string and a group name and pointing to
 * a pattern by name. Reading EqtInstances resolves each entry through PatternEqt.FindPattern,
 * which returns the shared pattern object from PatternsEqt. Before returning it, FindPattern moves
 * every tag's DataType onto one allowed for its EEqtTagType. Patterns save to and load from XML,
 * and equality between patterns compares their XML text.
 */
using System;
using System.Collections.Generic;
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
    public class Eqts
    {

        /// <summary>
        /// Looked up by name, where the first pattern with a matching PatternName wins.
        /// </summary>
        public BindingList<PatternEqt> PatternsEqt = new BindingList<PatternEqt>();

        public BindingList<EqtInstanceBase> EqtInstancesBase = new BindingList<EqtInstanceBase>();

        /// <summary>
        /// Rebuilt on every read as new EqtInstance objects holding Ip, GroupName and the resolved
        /// Pattern; PatternName is left at its empty default. Edits to Ip or GroupName on these
        /// copies do not reach EqtInstancesBase. The property carries no XmlIgnore attribute.
        /// </summary>
        public List<EqtInstance> EqtInstances
        {
            get
            {
                List<EqtInstance> eqtInstances = new List<EqtInstance>();
                foreach (EqtInstanceBase iTCP in EqtInstancesBase)
                {
                    EqtInstance tcpInstance = new EqtInstance();
                    tcpInstance.Ip = iTCP.Ip;
                    tcpInstance.GroupName = iTCP.GroupName;
                    // An unknown name gives a new empty PatternEqt. A found pattern has its tags'
                    // data types corrected in place during this read.
                    tcpInstance.Pattern = PatternEqt.FindPattern(PatternsEqt, iTCP.PatternName);
                    eqtInstances.Add(tcpInstance);
                }
                return eqtInstances;
            }
        }

        /// <summary>
        /// Tag of an equipment pattern: name, data type, role and incident type. Each setter raises
        /// PropertyChanged with its PROP_ constant, which must match the property name.
        /// </summary>
        [Serializable()]
        public class EqtTag
        {
            public const string PROP_TagName = "TagName";
            private string _tagName = "tag";
            public const string PROP_DataType = "DataType";
            private TagDataType.ETagDataType _dataType = new TagDataType.ETagDataType();
            public const string PROP_Type = "Type";
            /// <summary>
            /// Starts at IsActive (1), not at the enum's zero value, so a fresh tag's allowed types
            /// are Bool plus the bit types.
            /// </summary>
            private TagType.EEqtTagType _type = TagType.EEqtTagType.IsActive;
            public const string PROP_IncType = "IncType";
            private Aid.IncType _incType = Aid.IncType.NOINCIDENT();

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
            public TagType.EEqtTagType Type
            {
                get { return _type; }
                set { _type = value; NotifyPropertyChanged(PROP_Type); }
            }
            public Aid.IncType IncType
            {
                get { return _incType; }
                set { _incType = value; NotifyPropertyChanged(PROP_IncType); }
            }

            public event PropertyChangedEventHandler PropertyChanged = null;
            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
            [Serializable()]
            public class TagType
            {
                public const string PROP_Type = "Type";

                /// <summary>
                /// Only EqtStateSynthesis is limited to Int_32. IsActive, IsActiveByDefault and
                /// IncidentState get Bool followed by TagDataType.GetCollectionBits, with Bool
                /// first so FindPattern falls back to it. Example: an EqtStateSynthesis tag stored
                /// as Bool is reset to Int_32.
                /// </summary>
                public static List<TagDataType.ETagDataType> GetDataTypeCollection(EEqtTagType eqtTagType)
                {
                    List<TagDataType.ETagDataType> cTagDataTypes = new List<TagDataType.ETagDataType>();
                    switch (eqtTagType)
                    {
                        case EEqtTagType.EqtStateSynthesis:
                            cTagDataTypes.Add(TagDataType.ETagDataType.Int_32);
                            break;
                        case EEqtTagType.IsActive:
                        case EEqtTagType.IsActiveByDefault:
                        case EEqtTagType.IncidentState:
                            cTagDataTypes.Add(TagDataType.ETagDataType.Bool);
                            foreach (TagDataType.ETagDataType cTagDataType in TagDataType.GetCollectionBits())
                            {
                                cTagDataTypes.Add(cTagDataType);
                            }
                            break;
                        // Takes Count, cast integers and any member added later without its own
                        // case. All of these get the same Bool-first list.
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
                /// Runs from EqtStateSynthesis (0) up to but not including Count (4), giving four
                /// wrappers in enum order.
                /// </summary>
                public static List<TagType> GetCollection()
                {
                    List<TagType> cTagTypes = new List<TagType>();
                    for (int iTagType = (int)EEqtTagType.EqtStateSynthesis; iTagType < (int)EEqtTagType.Count; iTagType++)
                    {
                        cTagTypes.Add(new TagType((EEqtTagType)iTagType));
                    }
                    return cTagTypes;
                }

                /// <summary>
                /// The IsActive default is always overwritten by the constructor argument, since
                /// the constructor is the only way to build a TagType.
                /// </summary>
                private EEqtTagType _type = EEqtTagType.IsActive;
                public EEqtTagType Type
                {
                    get { return _type; }
                    set { _type = value; }
                }

                public TagType(EEqtTagType eTagType)
                {
                    Type = eTagType;
                }

                public enum EqtStateSynthesis_Bits
                {
                    NoResponseBit = 0,
                    WarningBit = 1,
                    ErrorBit = 2,
                }

                /// <summary>
                /// Implicit values run 0 to 3, and Count = 4 is the GetCollection bound, so Count
                /// must stay last.
                /// </summary>
                public enum EEqtTagType
                {
                    EqtStateSynthesis = 0,
                    IsActive,
                    IsActiveByDefault,
                    IncidentState,
                    Count,
                }
            }
        }
        [Serializable()]
        public class EqtInstanceBase
        {
            private string _ip = "127.0.0.1";
            public const string PROP_Ip = "Ip";
            private string _groupName = "EQT001";
            public const string PROP_GroupName = "GroupName";
            private string _patternName = "";
            public const string PROP_PatternName = "PatternName";

            public string Ip
            {
                get { return _ip; }
                set { _ip = value; NotifyPropertyChanged(PROP_Ip); }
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
        }

        /// <summary>
        /// Resolved form built by EqtInstances. Pattern is the shared object from PatternsEqt, and
        /// its setter raises no PropertyChanged.
        /// </summary>
        public class EqtInstance : EqtInstanceBase
        {
            private PatternEqt _pattern = new PatternEqt();
            public const string PROP_Pattern = "Pattern";

            public PatternEqt Pattern
            {
                get { return _pattern; }
                set { _pattern = value; }
            }
        }

        [Serializable()]
        public class PatternEqt
        {
            private string _patternName = "DefaultPattern";
            public const string PROP_PatternName = "PatternName";

            public SortableBindingList<EqtTag> Tags = new SortableBindingList<EqtTag>();

            /// <summary>
            /// Same rule as the camera lookup: the first name match wins, and its tags are moved in
            /// place to the first allowed type when their current one is not listed. A new empty
            /// pattern is returned when nothing matches, and a null list throws.
            /// </summary>
            public static PatternEqt FindPattern(BindingList<PatternEqt> patterns, string patternName)
            {
                foreach (PatternEqt cPattern in patterns)
                {
                    if (cPattern.PatternName == patternName)
                    {
                        foreach (EqtTag cTag in cPattern.Tags)
                        {
                            List<TagDataType.ETagDataType> cTypes = EqtTag.TagType.GetDataTypeCollection(cTag.Type);
                            if (cTypes.Count > 0)
                            {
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
                return new PatternEqt();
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
            /// Null, empty or malformed XML all return a new default pattern rather than throwing.
            /// </summary>
            public static PatternEqt FromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings != null && xmlSettings != "")
                    {
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(PatternEqt));
                        StringReader reader = new StringReader(xmlSettings);
                        return (PatternEqt)xmlSerializer.Deserialize(reader);
                    }
                    else
                    {
                        return new PatternEqt();
                    }
                }
                catch
                {
                    return new PatternEqt();
                }
            }

            /// <summary>
            /// Errors reading or deserializing the file give a default pattern. A missing file
            /// therefore looks the same as an empty pattern named DefaultPattern.
            /// </summary>
            public static PatternEqt FromXmlFile(string fileName)
            {
                try
                {
                    StreamReader sr;
                    XmlSerializer mySerializer = new XmlSerializer(typeof(PatternEqt));
                    sr = new StreamReader(fileName);
                    PatternEqt cUserGroup = (PatternEqt)mySerializer.Deserialize(sr);
                    sr.Close();
                    return cUserGroup;
                }
                catch
                {
                    return new PatternEqt();
                }
            }

            /// <summary>
            /// Serialization errors are not caught and reach the caller. This text is the basis of
            /// ==, != and Equals.
            /// </summary>
            public string ToXmlString()
            {
                StringWriter strWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(strWriter, this);
                return strWriter.ToString();
            }

            /// <summary>
            /// Overwrites an existing file and returns false on any error.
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
            /// Casting to object keeps the null tests from calling this operator recursively. Two
            /// non-null patterns are equal only when their XML texts are identical, meaning the
            /// same name and the same tags in the same order; the same tags in a different order
            /// compare unequal.
            /// </summary>
            public static bool operator ==(PatternEqt a, PatternEqt b)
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
            public static bool operator !=(PatternEqt a, PatternEqt b)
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
            /// A null obj, a non-PatternEqt obj or a serialization failure all end in the catch and
            /// give false. DBNull is rejected before the cast.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if (obj.GetType() == Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return ToXmlString() == ((PatternEqt)obj).ToXmlString();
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
