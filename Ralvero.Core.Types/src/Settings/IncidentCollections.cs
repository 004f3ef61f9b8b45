/*
 * Holds eight editable lists of named incident entries, one per incident group, and turns them
 * into lists of Aid.IncType values or into type/category pairs for display. The BindingList fields
 * hold the state; each read of a collection property builds a new list from them, so edits to a
 * returned list do not reach the stored entries. Instances are saved and loaded as XML through
 * XmlSerializer. FromXmlStr falls back to an empty instance on bad input, after which
 * CorrectIncidents can refill four of the groups from the Aid.IncType default sets. Two instances
 * are equal when their full XML text matches.
 */
using Ralvero.Core.Controls.Languages;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Ralvero.Core.Types.Settings
{
    [Serializable()]
    public class IncidentCollections
    {
        #region properties

        /// <summary>
        /// Builds a fresh list on each read by taking the IncType of every entry in
        /// TrafficIncidents, in list order; an empty store gives an empty list. The seven
        /// properties below follow the same pattern, each for its own store.
        /// </summary>
        public List<Aid.IncType> TrafficCollection
        {
            get
            {
                List<Aid.IncType> lIncTypes = new List<Aid.IncType>();
                foreach (Incident lInc in TrafficIncidents)
                {
                    lIncTypes.Add(lInc.IncType);
                }
                return lIncTypes;
            }
        }
        public List<Aid.IncType> TechnicalCollection
        {
            get
            {
                List<Aid.IncType> lIncTypes = new List<Aid.IncType>();
                foreach (Incident lInc in TechnicalIncidents)
                {
                    lIncTypes.Add(lInc.IncType);
                }
                return lIncTypes;
            }
        }
        public List<Aid.IncType> RecordingCollection
        {
            get
            {
                List<Aid.IncType> lIncTypes = new List<Aid.IncType>();
                foreach (Incident lInc in RecordingIncidents)
                {
                    lIncTypes.Add(lInc.IncType);
                }
                return lIncTypes;
            }
        }
        public List<Aid.IncType> ExternalCollection
        {
            get
            {
                List<Aid.IncType> lIncTypes = new List<Aid.IncType>();
                foreach (Incident lInc in ExternalIncidents)
                {
                    lIncTypes.Add(lInc.IncType);
                }
                return lIncTypes;
            }
        }
        public List<Aid.IncType> InfringementCollection
        {
            get
            {
                List<Aid.IncType> lIncTypes = new List<Aid.IncType>();
                foreach (Incident lInc in InfringementIncidents)
                {
                    lIncTypes.Add(lInc.IncType);
                }
                return lIncTypes;
            }
        }
        public List<Aid.IncType> AcknowledgmentCollection
        {
            get
            {
                List<Aid.IncType> lIncTypes = new List<Aid.IncType>();
                foreach (Incident lInc in AcknowledgmentIncidents)
                {
                    lIncTypes.Add(lInc.IncType);
                }
                return lIncTypes;
            }
        }
        public List<Aid.IncType> DetectedCollection
        {
            get
            {
                List<Aid.IncType> lIncTypes = new List<Aid.IncType>();
                foreach (Incident lInc in DetectedIncidents)
                {
                    lIncTypes.Add(lInc.IncType);
                }
                return lIncTypes;
            }
        }
        public List<Aid.IncType> DiscardedCollection
        {
            get
            {
                List<Aid.IncType> lIncTypes = new List<Aid.IncType>();
                foreach (Incident lInc in DiscardedIncidents)
                {
                    lIncTypes.Add(lInc.IncType);
                }
                return lIncTypes;
            }
        }

        /// <summary>
        /// Flattens five groups into type/category pairs in a fixed order: traffic tagged AID(),
        /// then technical, recording, infringement and external. Acknowledgment, detected and
        /// discarded entries are left out. Example: two traffic entries and one technical entry
        /// give three pairs, the first two tagged AID() and the third TECHNICAL(). Each read
        /// re-reads all five stores, so the result reflects the current entries.
        /// </summary>
        public List<IncTypeCategory> AllIncCollection
        {
            get
            {
                List<IncTypeCategory> lIncTypCat = new List<IncTypeCategory>();

                foreach (Aid.IncType lIncType in TrafficCollection)
                {
                    lIncTypCat.Add(new IncTypeCategory(lIncType, Aid.IncCategory.AID()));
                }
                foreach (Aid.IncType lIncType in TechnicalCollection)
                {
                    lIncTypCat.Add(new IncTypeCategory(lIncType, Aid.IncCategory.TECHNICAL()));
                }
                foreach (Aid.IncType lIncType in RecordingCollection)
                {
                    lIncTypCat.Add(new IncTypeCategory(lIncType, Aid.IncCategory.RECORD()));
                }
                foreach (Aid.IncType lIncType in InfringementCollection)
                {
                    lIncTypCat.Add(new IncTypeCategory(lIncType, Aid.IncCategory.INFRINGEMENT()));
                }
                foreach (Aid.IncType lIncType in ExternalCollection)
                {
                    lIncTypCat.Add(new IncTypeCategory(lIncType, Aid.IncCategory.EXTERNAL()));
                }
                return lIncTypCat;
            }
        }

        #region nested class

        /// <summary>
        /// One named incident entry in a group list. Its name is its only state, and the type, the
        /// equality operators and ToString are all derived from it. Name changes raise
        /// PropertyChanged so a bound view can refresh.
        /// </summary>
        public class Incident
        {
            #region property change notification

            public const string PROP_Name = "Name";
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Raises PropertyChanged only when at least one handler is attached; with no
            /// subscribers the call does nothing.
            /// </summary>
            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

            #endregion

            #region fields

            /// <summary>
            /// Entries created without setting Name keep this default. That includes deserialized
            /// entries whose XML has no Name element, because XmlSerializer runs the field
            /// initializer before it fills the properties.
            /// </summary>
            private string _name = "Custom";

            #endregion

            #region properties

            public string Name
            {
                get { return _name; }
                // The event fires on every assignment, even when the new value equals the old one.
                set
                {
                    _name = value;
                    NotifyPropertyChanged(PROP_Name);
                }
            }

            /// <summary>
            /// A new Aid.IncType is built from the current name on each read, so the type always
            /// matches the latest Name.
            /// </summary>
            public Aid.IncType IncType
            {
                get { return new Aid.IncType(_name); }
            }

            #endregion

            #region operators

            /// <summary>
            /// Two null references are equal, and a null never equals a non-null. Otherwise two
            /// entries are equal when their names match, since ToString returns the name. The casts
            /// to object keep these null tests from calling this operator again.
            /// </summary>
            public static bool operator ==(Incident a, Incident b)
            {
                if (((object)a != null) && ((object)b == null))
                {
                    return false;
                }
                if (((object)a == null) && ((object)b != null))
                {
                    return false;
                }
                if (((object)a == null) && ((object)b == null))
                {
                    return true;
                }

                return a.ToString() == b.ToString();
            }

            /// <summary>
            /// Mirrors == case by case, returning the opposite result for each null combination and
            /// for the name comparison.
            /// </summary>
            public static bool operator !=(Incident a, Incident b)
            {
                if (((object)a != null) && ((object)b == null))
                {
                    return true;
                }
                if (((object)a == null) && ((object)b != null))
                {
                    return true;
                }
                if (((object)a == null) && ((object)b == null))
                {
                    return false;
                }

                return a.ToString() != b.ToString();
            }

            /// <summary>
            /// Compares by name, like ==. A DBNull argument gives false. A null argument, or one
            /// that is not an Incident, throws inside the try, and the catch turns that into false.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if (obj.GetType() == Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return ToString() == ((Incident)obj).ToString();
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

            public override string ToString()
            {
                return _name;
            }

            #endregion
        }
        
        /// <summary>
        /// Pairs one incident type with the category of the group it came from; AllIncCollection is
        /// made of these pairs. A parameterless instance starts with type NOINCIDENT and category
        /// ALL.
        /// </summary>
        public class IncTypeCategory
        {
            public Aid.IncType Type = Aid.IncType.NOINCIDENT();
            public Aid.IncCategory Category = Aid.IncCategory.ALL();

            public IncTypeCategory()
            {
            }

            public IncTypeCategory(Aid.IncType type, Aid.IncCategory category)
            {
                Type = type;
                Category = category;
            }

            public override string ToString()
            {
                // Appends the category in parentheses only when it differs from ALL(), so a
                // default-constructed pair prints only its type text.
                return Category != Aid.IncCategory.ALL() ? Type + " (" + Category + ")" : Type.ToString();
            }
        }

        #endregion
        
        #endregion

        #region fields

        /// <summary>
        /// The eight group stores. As public fields they are what XmlSerializer writes and reads,
        /// and the collection properties and reset methods all work on them. Each starts empty, so
        /// a new instance has no entries until CorrectIncidents or a reset method fills them.
        /// </summary>
        public BindingList<Incident> TrafficIncidents = new BindingList<Incident>();
        public BindingList<Incident> TechnicalIncidents = new BindingList<Incident>();
        public BindingList<Incident> RecordingIncidents = new BindingList<Incident>();
        public BindingList<Incident> InfringementIncidents = new BindingList<Incident>();
        public BindingList<Incident> ExternalIncidents = new BindingList<Incident>();
        public BindingList<Incident> AcknowledgmentIncidents = new BindingList<Incident>();
        public BindingList<Incident> DetectedIncidents = new BindingList<Incident>();
        public BindingList<Incident> DiscardedIncidents = new BindingList<Incident>();

        #endregion

        #region Constructors

        /// <summary>
        /// XmlSerializer needs this parameterless constructor: it creates the instance first and
        /// then fills the fields.
        /// </summary>
        public IncidentCollections()
        {
        }

        #endregion

        #region functions 

        /// <summary>
        /// Returns a deserialized instance, or a new empty one when the text is null, empty or
        /// fails to parse. The failure is not reported, so bad input and empty input give the same
        /// result.
        /// </summary>
        public static IncidentCollections FromXmlStr(string xmlSettings)
        {
            try
            {
                if ((xmlSettings == null) || (xmlSettings == ""))
                {
                    return new IncidentCollections();
                }

                XmlSerializer lDeserializer = new XmlSerializer(typeof(IncidentCollections));
                StringReader lReader = new StringReader(xmlSettings);
                return (IncidentCollections)lDeserializer.Deserialize(lReader);

            }
            catch
            {
                // Any exception, such as malformed XML or a root element for a different type, is
                // swallowed here.
                return new IncidentCollections();
            }
        }

        /// <summary>
        /// Refills each empty store among traffic, technical, recording and acknowledgment from its
        /// default set, and returns true when at least one was refilled. Stores that already hold
        /// entries are left as they are; the infringement, external, detected and discarded stores
        /// are not checked here. Example: with traffic empty and the other three non-empty, only
        /// traffic is reset and the result is true.
        /// </summary>
        public bool CorrectIncidents()
        {
            bool lRetCorrect = false;

            if (TrafficIncidents.Count == 0)
            {
                lRetCorrect = true;
                ResetTrafficIncidentsToDefault();
            }
            if (TechnicalIncidents.Count == 0)
            {
                lRetCorrect = true;
                ResetTechnicalIncidentsToDefault();
            }
            if (RecordingIncidents.Count == 0)
            {
                lRetCorrect = true;
                ResetRecordingIncidentsToDefault();
            }
            if (AcknowledgmentIncidents.Count == 0)
            {
                lRetCorrect = true;
                ResetAcknowledgmentIncidentsToDefault();
            }

            return lRetCorrect;
        }

        /// <summary>
        /// Replaces all traffic entries with one entry per type from
        /// Aid.IncType.GetCollectionTraffic(), in that order, each named with the type's ToString
        /// text. Clearing first means repeated calls do not duplicate entries, but any user-added
        /// or renamed entries are lost.
        /// </summary>
        public void ResetTrafficIncidentsToDefault()
        {
            TrafficIncidents.Clear();
            foreach (Aid.IncType lIncType in Aid.IncType.GetCollectionTraffic())
            {
                // The Name setter raises PropertyChanged here, but the new entry has no
                // subscribers yet, so no handler runs.
                Incident lInc = new Incident
                                    {
                                        Name = lIncType.ToString()
                                    };
                TrafficIncidents.Add(lInc);
            }
        }

        /// <summary>
        /// Same clear-then-fill steps as the traffic reset, using the technical default set.
        /// </summary>
        public void ResetTechnicalIncidentsToDefault()
        {
            TechnicalIncidents.Clear();
            foreach (Aid.IncType lIncType in Aid.IncType.GetCollectionTechnical())
            {
                Incident lInc = new Incident
                                    {
                                        Name = lIncType.ToString()
                                    };
                TechnicalIncidents.Add(lInc);
            }
        }

        /// <summary>
        /// Same clear-then-fill steps, using the recording default set.
        /// </summary>
        public void ResetRecordingIncidentsToDefault()
        {
            RecordingIncidents.Clear();
            foreach (Aid.IncType lIncType in Aid.IncType.GetCollectionRecord())
            {
                Incident lInc = new Incident
                                    {
                                        Name = lIncType.ToString()
                                    };
                RecordingIncidents.Add(lInc);
            }
        }

        /// <summary>
        /// Same clear-then-fill steps, using the infringement default set. CorrectIncidents does
        /// not call this, so only an explicit call restores these defaults.
        /// </summary>
        public void ResetInfringementIncidentsToDefault()
        {
            InfringementIncidents.Clear();
            foreach (Aid.IncType lIncType in Aid.IncType.GetCollectionInfringement())
            {
                Incident lInc = new Incident
                                    {
                                        Name = lIncType.ToString()
                                    };
                InfringementIncidents.Add(lInc);
            }
        }

        /// <summary>
        /// Same clear-then-fill steps, using the external default set. CorrectIncidents does not
        /// call this either.
        /// </summary>
        public void ResetExternalIncidentsToDefault()
        {
            ExternalIncidents.Clear();
            foreach (Aid.IncType lIncType in Aid.IncType.GetCollectionExternal())
            {
                Incident lInc = new Incident
                                    {
                                        Name = lIncType.ToString()
                                    };
                ExternalIncidents.Add(lInc);
            }
        }

        /// <summary>
        /// Same clear-then-fill steps, using the acknowledgment default set from
        /// GetCollectionAckTypes().
        /// </summary>
        public void ResetAcknowledgmentIncidentsToDefault()
        {
            AcknowledgmentIncidents.Clear();
            foreach (Aid.IncType lIncType in Aid.IncType.GetCollectionAckTypes())
            {
                Incident lInc = new Incident
                                    {
                                        Name = lIncType.ToString()
                                    };
                AcknowledgmentIncidents.Add(lInc);
            }
        }

        /// <summary>
        /// Serializes the whole instance, including every group store, into XML text. The operators
        /// and Equals compare instances by this text, so a difference in any serialized field makes
        /// two instances unequal.
        /// </summary>
        public string ToXmlString()
        {
            StringWriter lstrWriter = new StringWriter();
            XmlSerializer lSerializer = new XmlSerializer(GetType());
            lSerializer.Serialize(lstrWriter, this);
            return lstrWriter.ToString();
        }

        /// <summary>
        /// Writes the same XML as ToXmlString to the given path, overwriting any existing file.
        /// Returns false instead of throwing when opening the file or serializing fails.
        /// </summary>
        public bool ToXmlFile(string fileName)
        {
            try
            {
                TextWriter lWriter = new StreamWriter(fileName);
                var lSerializer = new XmlSerializer(GetType());
                lSerializer.Serialize(lWriter, this);
                lWriter.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region operators

        /// <summary>
        /// Null cases are handled as in Incident's operators. Two non-null instances are equal when
        /// their XML text matches, so the names and order of entries in every store count. Each
        /// comparison serializes both instances.
        /// </summary>
        public static bool operator ==(IncidentCollections a, IncidentCollections b)
        {
            if (((object)a != null) && ((object)b == null))
            {
                return false;
            }
            if (((object)a == null) && ((object)b != null))
            {
                return false;
            }
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }

            return (a.ToXmlString() == b.ToXmlString());
        }

        public static bool operator !=(IncidentCollections a, IncidentCollections b)
        {
            if (((object)a != null) && ((object)b == null))
            {
                return true;
            }
            if (((object)a == null) && ((object)b != null))
            {
                return true;
            }
            if (((object)a == null) && ((object)b == null))
            {
                return false;
            }

            return (a.ToXmlString() != b.ToXmlString());
        }

        /// <summary>
        /// Uses the same XML comparison as ==. A DBNull argument gives false in the early check; a
        /// null argument or an object of another type throws and the catch returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == DBNull.Value.GetType())
                {
                    return false;
                }
                return ToXmlString() == ((IncidentCollections)obj).ToXmlString();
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

        #endregion
    }
}
