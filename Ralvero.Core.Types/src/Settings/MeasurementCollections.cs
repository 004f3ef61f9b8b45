/*
 * Keeps five editable lists of named measurement entries, one per measurement group, and exposes
 * them as lists of MeasureType values and as type/category pairs. The BindingList fields hold the
 * state, and each read of a collection property builds a new list from them. Instances are saved
 * and compared as XmlSerializer text; FromXmlStr turns null, empty or unreadable input into an
 * empty instance. CorrectMeasurements reports when the traffic or maintenance list is empty, and
 * its reset methods only empty a list without adding defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using Ralvero.Core.Types.Business.Base;

namespace Ralvero.Core.Types.Settings
{
    [Serializable()]
    public class MeasurementCollections
    {
        #region properties

        /// <summary>
        /// Creates a new list holding the MeasureType of each traffic entry, in order, on every
        /// read. The four properties below repeat this, each for its own store.
        /// </summary>
        public List<MeasureType> TrafficCollection
        {
            get
            {
                var lIncTypes = new List<MeasureType>();
                foreach (MeasurementType lInc in TrafficMeasurements)
                {
                    lIncTypes.Add(lInc.MesType);
                }
                return lIncTypes;
            }
        }
        public List<MeasureType> MaintenanceCollection
        {
            get
            {
                var lIncTypes = new List<MeasureType>();
                foreach (MeasurementType lInc in MaintenanceMeasurements)
                {
                    lIncTypes.Add(lInc.MesType);
                }
                return lIncTypes;
            }
        }
        public List<MeasureType> SystemCollection
        {
            get
            {
                var lIncTypes = new List<MeasureType>();
                foreach (MeasurementType lInc in SystemMeasurements)
                {
                    lIncTypes.Add(lInc.MesType);
                }
                return lIncTypes;
            }
        }
        public List<MeasureType> DetectedCollection
        {
            get
            {
                var lIncTypes = new List<MeasureType>();
                foreach (MeasurementType lInc in DetectedMeasurements)
                {
                    lIncTypes.Add(lInc.MesType);
                }
                return lIncTypes;
            }
        }
        public List<MeasureType> DiscardCollection
        {
            get
            {
                var lIncTypes = new List<MeasureType>();
                foreach (MeasurementType lInc in DiscardMeasurements)
                {
                    lIncTypes.Add(lInc.MesType);
                }
                return lIncTypes;
            }
        }

        /// <summary>
        /// Combines traffic, maintenance and system types in that order, tagged TRAFFIC(),
        /// MAINTENANCE() and SYSTEM(); detected and discard entries are left out. Example: one
        /// traffic entry and two system entries give three pairs, the last two tagged SYSTEM().
        /// </summary>
        public List<MesTypeCategory> AllMesCollection
        {
            get
            {
                List<MesTypeCategory> lMeasTypCat = new List<MesTypeCategory>();

                foreach (MeasureType lMesType in TrafficCollection)
                {
                    lMeasTypCat.Add(new MesTypeCategory(lMesType, MeasureCategory.TRAFFIC()));
                }
                foreach (MeasureType lMesType in MaintenanceCollection)
                {
                    lMeasTypCat.Add(new MesTypeCategory(lMesType, MeasureCategory.MAINTENANCE()));
                }
                foreach (MeasureType lMesType in SystemCollection)
                {
                    lMeasTypCat.Add(new MesTypeCategory(lMesType, MeasureCategory.SYSTEM()));
                }
                return lMeasTypCat;
            }
        }

        #region nested class

        /// <summary>
        /// One named measurement entry. Its name alone decides its MeasureType and its equality
        /// with other entries, and setting Name raises PropertyChanged for bound views.
        /// </summary>
        public class MeasurementType
        {
            #region property change notification

            public const string PROP_Name = "Name";
            public event PropertyChangedEventHandler PropertyChanged;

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
            /// Entries whose Name is never set keep this default; MesTypeCategory uses the same
            /// text for its default type.
            /// </summary>
            private string _name = "CustomMes";

            #endregion

            #region properties

            public string Name
            {
                get { return _name; }
                set
                {
                    _name = value;
                    NotifyPropertyChanged(PROP_Name);
                }
            }

            /// <summary>
            /// A new MeasureType is made from the current name on every read.
            /// </summary>
            public MeasureType MesType
            {
                get { return new MeasureType(_name); }
            }

            #endregion

            #region operators

            /// <summary>
            /// Two nulls are equal, and a null never equals a non-null. Two non-null entries
            /// compare their name fields directly, because this class does not override ToString.
            /// </summary>
            public static bool operator ==(MeasurementType a, MeasurementType b)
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

                return (a._name == b._name);
            }

            public static bool operator !=(MeasurementType a, MeasurementType b)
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

                return (a._name != b._name);
            }

            /// <summary>
            /// Returns false for null and DBNull first. An object of another type makes the cast
            /// throw, and the catch turns that into false; otherwise the names are compared.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if (obj == null)
                    {
                        return false;
                    }
                    if (obj.GetType() == Type.GetType("System.DBNull"))
                    {
                        return false;
                    }

                    return _name == ((MeasurementType)obj)._name;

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

        /// <summary>
        /// Type/category pair that makes up AllMesCollection. A parameterless instance starts as a
        /// CustomMes type in the TRAFFIC() category.
        /// </summary>
        public class MesTypeCategory
        {
            public MeasureType Type = new MeasureType("CustomMes");
            public MeasureCategory Category = MeasureCategory.TRAFFIC();

            public MesTypeCategory()
            {
            }

            public MesTypeCategory(MeasureType type, MeasureCategory category)
            {
                Type = type;
                Category = category;
            }

            public override string ToString()
            {
                // Always shows the category in parentheses, unlike the incident pair, which hides
                // the ALL() category.
                return Type + " (" + Category + ")";
            }
        }
        #endregion

        #endregion

        #region fields
        /// <summary>
        /// The five group stores. XmlSerializer reads and writes them as public fields, and all
        /// properties and reset methods work on them directly. Each starts empty.
        /// </summary>
        public BindingList<MeasurementType> TrafficMeasurements = new BindingList<MeasurementType>();
        public BindingList<MeasurementType> MaintenanceMeasurements = new BindingList<MeasurementType>();
        public BindingList<MeasurementType> SystemMeasurements = new BindingList<MeasurementType>();
        public BindingList<MeasurementType> DetectedMeasurements = new BindingList<MeasurementType>();
        public BindingList<MeasurementType> DiscardMeasurements = new BindingList<MeasurementType>();
        #endregion

        #region Constructors

        public MeasurementCollections()
        {

        }

        #endregion

        #region functions 

        /// <summary>
        /// Deserializes the text, or returns a new empty instance when it is null, empty or cannot
        /// be read. Exceptions are swallowed, so the caller cannot tell bad input from empty input.
        /// </summary>
        public static MeasurementCollections FromXmlStr(string xmlSettings)
        {
            try
            {
                if ((xmlSettings == null) || (xmlSettings == ""))
                {
                    return new MeasurementCollections();
                }

                XmlSerializer lDeserializer = new XmlSerializer(typeof(MeasurementCollections));
                StringReader lReader = new StringReader(xmlSettings);
                return (MeasurementCollections)lDeserializer.Deserialize(lReader);

            }
            catch
            {
                return new MeasurementCollections();
            }
        }

        /// <summary>
        /// Returns true when the traffic or maintenance store was empty on entry, after calling
        /// that store's reset. The system, detected and discard stores are not checked. The resets
        /// add nothing, so an empty store is still empty when this returns, and a second call
        /// returns true again.
        /// </summary>
        public bool CorrectMeasurements()
        {
            bool lRetCorrect = false;

            if (TrafficMeasurements.Count == 0)
            {
                lRetCorrect = true;
                ResetTrafficMeasurementsToDefault();
                if (TrafficMeasurements.Count > 0)
                {
                    lRetCorrect = true;
                }
            }
            if (MaintenanceMeasurements.Count == 0)
            {
                lRetCorrect = true;
                ResetMaintenanceMeasurementsToDefault();
                if (MaintenanceMeasurements.Count > 0)
                {
                    lRetCorrect = true;
                }
            }

            return lRetCorrect;
        }

        /// <summary>
        /// Only empties the traffic store; no default entries are added.
        /// </summary>
        public void ResetTrafficMeasurementsToDefault()
        {

            TrafficMeasurements.Clear();
        }

        /// <summary>
        /// Only empties the maintenance store.
        /// </summary>
        public void ResetMaintenanceMeasurementsToDefault()
        {

            MaintenanceMeasurements.Clear();
        }

        /// <summary>
        /// Only empties the system store. CorrectMeasurements does not call it.
        /// </summary>
        public void ResetSystemMeasurementsToDefault()
        {

            SystemMeasurements.Clear();
        }

        

        /// <summary>
        /// Serializes all five stores to XML text. The equality operators and Equals compare
        /// instances by this text.
        /// </summary>
        public string ToXmlString()
        {
            StringWriter lstrWriter = new StringWriter();
            XmlSerializer lSerializer = new XmlSerializer(GetType());
            lSerializer.Serialize(lstrWriter, this);
            return lstrWriter.ToString();
        }

        /// <summary>
        /// Writes the XML to the given path, overwriting any existing file. Returns false instead
        /// of throwing when opening the file or serializing fails.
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
        /// Null cases are handled as in the entry operators. Two non-null instances are equal when
        /// their XML text is identical, so entry names and their order in each store matter.
        /// </summary>
        public static bool operator ==(MeasurementCollections a, MeasurementCollections b)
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

        public static bool operator !=(MeasurementCollections a, MeasurementCollections b)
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
        /// Uses the same XML comparison. A DBNull argument gives false directly; a null argument or
        /// a different type of object throws inside the try and yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == DBNull.Value.GetType())
                {
                    return false;
                }
                return ToXmlString() == ((MeasurementCollections)obj).ToXmlString();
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
