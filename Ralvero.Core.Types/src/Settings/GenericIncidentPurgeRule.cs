/*
 * Describes one incident purge rule: an enabled flag, whether it targets an incident type or
 * category, that type or category, a period in days and a maximum entry count. Each setter raises
 * PropertyChanged only when the value actually changes. Equality is computed by reflection over
 * the public read/write properties, not by XML text. FromXmlStr here lets parse errors reach the
 * caller. The static helpers list property names and probe property value types on a default
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.ComponentModel;
using static Ralvero.Core.Types.Adl.Classification;
using Ralvero.Core.Types.Xml;
using System.Reflection;

namespace Ralvero.Core.Types.Settings
{
    [Serializable]
    public class GenericIncidentPurgeRule : INotifyPropertyChanged
    {
        /// <summary>
        /// Tells which of IncType and IncCat the rule targets; new rules default to IncCat.
        /// </summary>
        public enum EPurgeTarget
        {
            IncType,
            IncCat
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Invoked only from setters after a real change, so assigning the same value raises
        /// nothing.
        /// </summary>
        private void NotifyPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Lists the names of the public properties of this type, read from a throwaway instance:
        /// Enable, Target, IncCat, IncType, PurgePeriodDays and NbEntryMax. MyEquals uses this list
        /// to choose which properties to compare.
        /// </summary>
        public static List<string> GetPropertiesCollection(bool withImg = false)
        {
            List<string> ret = new List<string>();

            GenericIncidentPurgeRule test = new GenericIncidentPurgeRule();
            PropertyInfo[] properties = test.GetType().GetProperties();
            if (withImg == false)
            {
                foreach (PropertyInfo property in properties)
                {
                    ret.Add(property.Name);
                }
            }
            else
            {
                foreach (PropertyInfo property in properties)
                {
                    ret.Add(property.Name);
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads the property's value on a default instance and returns that value's runtime type.
        /// PurgePeriodDays gives Int32 (value 30) and Target gives EPurgeTarget. IncCat and IncType
        /// are null on a new rule, so GetType throws and null is returned, just as it is for an
        /// unknown name.
        /// </summary>
        public static Type GetPropertyType(string propertyName)
        {
            try
            {
                GenericIncidentPurgeRule test = new GenericIncidentPurgeRule();
                object obj = test.GetType().GetProperty(propertyName).GetValue(test, null);
                return obj.GetType();
            }
            catch
            {
                return null;
            }
        }

        private bool _enable = false;
        public const string PROP_ENABLE = "Enable";
        public bool Enable
        {
            get { return _enable; }
            set
            {
                // Comparing first keeps PropertyChanged from firing on assignments that change
                // nothing; every setter below follows this pattern.
                if (_enable != value)
                {
                    _enable = value;
                    NotifyPropertyChanged(PROP_ENABLE);
                }
            }
        }

        private EPurgeTarget _target = EPurgeTarget.IncCat;
        public const string PROP_TARGET = "Target";
        public EPurgeTarget Target
        {
            get { return _target; }
            set
            {
                if (_target != value)
                {
                    _target = value;
                    NotifyPropertyChanged(PROP_TARGET);
                }
            }
        }


        /// <summary>
        /// No initializer: IncCat and IncType stay null until they are set or deserialized.
        /// </summary>
        private Aid.IncCategory _incCat;
        public const string PROP_INCCAT = "IncCat";
        public Aid.IncCategory IncCat
        {
            get { return _incCat; }
            set
            {
                if (_incCat != value)
                {
                    _incCat = value;
                    NotifyPropertyChanged(PROP_INCCAT);
                }
            }
        }

        private Aid.IncType _incType;
        public const string PROP_INCTYPE = "IncType";
        public Aid.IncType IncType
        {
            get { return _incType; }
            set
            {
                if (_incType != value)
                {
                    _incType = value;
                    NotifyPropertyChanged(PROP_INCTYPE);
                }
            }
        }

        private int _purgePeriodDays = 30;
        public const string PROP_PURGEPERIODDAYS = "PurgePeriodDays";
        public int PurgePeriodDays
        {
            get { return _purgePeriodDays; }
            set
            {
                if (_purgePeriodDays != value)
                {
                    _purgePeriodDays = value;
                    NotifyPropertyChanged(PROP_PURGEPERIODDAYS);
                }
            }
        }

        private int _nbEntryMax = 50000;
        public const string PROP_NBENTRYMAX = "NbEntryMax";
        public int NbEntryMax
        {
            get { return _nbEntryMax; }
            set
            {
                if (_nbEntryMax != value)
                {
                    _nbEntryMax = value;
                    NotifyPropertyChanged(PROP_NBENTRYMAX);
                }
            }
        }

        public GenericIncidentPurgeRule()
        {

        }

        /// <summary>
        /// Sets Target to IncCat. A null cat leaves IncCat null, and IncType stays null either way.
        /// </summary>
        public static GenericIncidentPurgeRule CreateIncCatPurgeRule(Aid.IncCategory cat = null)
        {
            GenericIncidentPurgeRule rule = new GenericIncidentPurgeRule();
            rule.Target = EPurgeTarget.IncCat;
            if (cat != null)
            {
                rule.IncCat = cat;
            }
            return rule;
        }

        /// <summary>
        /// Sets Target to IncType. A null type leaves IncType null, and IncCat stays null either
        /// way.
        /// </summary>
        public static GenericIncidentPurgeRule CreateIncTypePurgeRule(Aid.IncType type = null)
        {
            GenericIncidentPurgeRule rule = new GenericIncidentPurgeRule();
            rule.Target = EPurgeTarget.IncType;
            if (type != null)
            {
                rule.IncType = type;
            }
            return rule;
        }

        /// <summary>
        /// Null-aware wrapper around MyEquals; the object casts keep these checks from recursing
        /// into this operator.
        /// </summary>
        public static bool operator ==(GenericIncidentPurgeRule a, GenericIncidentPurgeRule b)
        {
            if ((object)a != null && (object)b == null) { return false; }
            if ((object)a == null && (object)b != null) { return false; }
            if ((object)a == null && (object)b == null) { return true; }
            return a.MyEquals(b);
        }

        public static bool operator !=(GenericIncidentPurgeRule a, GenericIncidentPurgeRule b)
        {
            if ((object)a != null && (object)b == null) { return true; }
            if ((object)a == null && (object)b != null) { return true; }
            if ((object)a == null && (object)b == null) { return false; }
            return !a.MyEquals(b);
        }

        public override bool Equals(object obj)
        {
            return MyEquals(obj);       
        }

        /// <summary>
        /// Compares each public read/write property named by GetPropertiesCollection, reading it
        /// from both objects. Values are checked with Equals in both directions, so null against
        /// non-null fails and two nulls pass. A null, DBNull or other-typed argument gives false,
        /// the last because GetValue throws and the catch returns false.
        /// </summary>
        private bool MyEquals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) { return false; }
                Type type = typeof(GenericIncidentPurgeRule);
                PropertyInfo[] properties = type.GetProperties();
                List<string> propCollec = GenericIncidentPurgeRule.GetPropertiesCollection();

                foreach (PropertyInfo property in properties)
                {
                    if (property.CanRead && property.CanWrite)
                    {
                        if (propCollec.Contains(property.Name))
                        {
                            object tmp = type.GetProperty(property.Name).GetValue(obj, null);
                            object tmp2 = type.GetProperty(property.Name).GetValue(this, null);
                            if (tmp != null)
                            {
                                if (!tmp.Equals(tmp2))
                                {
                                    return false;
                                }
                            }
                            if (tmp2 != null)
                            {
                                if (!tmp2.Equals(tmp))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                return true;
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

        /// <summary>
        /// Shows only the purge period, for example "PurgePeriodDays=30" for a new rule.
        /// </summary>
        public override string ToString()
        {
            return "PurgePeriodDays=" + PurgePeriodDays.ToString();
        }

        /// <summary>
        /// Writes the public read/write properties; the event is not serialized.
        /// </summary>
        public String ToXmlString()
        {
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(writer, this);
            return writer.ToString();
        }

        /// <summary>
        /// Null or empty input gives a new default rule. Malformed XML makes XmlSerializer throw
        /// InvalidOperationException, which reaches the caller.
        /// </summary>
        public static GenericIncidentPurgeRule FromXmlStr(String xmlStr)
        {
            if (xmlStr == null || xmlStr == "") { return new GenericIncidentPurgeRule(); }
            XmlSerializer serializer = new XmlSerializer(typeof(GenericIncidentPurgeRule));
            StringReader reader = new StringReader(xmlStr);
            return (GenericIncidentPurgeRule)serializer.Deserialize(reader);
        }
    }
}
