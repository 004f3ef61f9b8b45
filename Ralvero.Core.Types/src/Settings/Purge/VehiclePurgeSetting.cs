/*
 * Holds the retention, entry-count and table-size limits for stored vehicle records, plus
 * anonymize and keep-images flags, as a data-bindable object that round-trips through XML. Each
 * setter raises PropertyChanged only when the incoming value differs from the stored one; the
 * three limit setters cap values at fixed maximums, and the two retention setters accept any
 * integer. Equality compares every public read/write property by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using System.Reflection;

namespace Ralvero.Core.Types.Settings.Purge
{
    [Serializable()]
    public class VehiclePurgeSetting : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion INotifyPropertyChanged

        /// <summary>
        /// Returns every public property name whichever withImg value is passed; MyEquals uses this
        /// list to choose which properties to compare.
        /// </summary>
        public static List<string> GetPropertiesCollection(bool withImg = false)
        {
            List<string> list = new List<string>();

            VehiclePurgeSetting vps = new VehiclePurgeSetting();
            PropertyInfo[] allProperties = vps.GetType().GetProperties();
            if (!withImg)
            {
                foreach (PropertyInfo aloneProperty in allProperties)
                {
                    list.Add(aloneProperty.Name);
                }
            }
            else
            {
                foreach (PropertyInfo aloneProperty in allProperties)
                {
                    list.Add(aloneProperty.Name);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the runtime type of the named property's default value, Int32 or Boolean here,
        /// and null for an unknown name because the exception is caught.
        /// </summary>
        public static Type GetPropertyType(string propertyName)
        {

            try
            {
                VehiclePurgeSetting m = new VehiclePurgeSetting();

                return m.GetType().GetProperty(propertyName).GetValue(m, null).GetType();
            }
            catch
            {
                return null;
            }
        }

        #region Public Properties
        public const string PROP_ShortTermRetentionInHours = "ShortTermRetentionInHours";
        [XmlIgnore]
        private int _shortTermRetentionInHours = 1;
        /// <summary>
        /// Accepts any integer, including zero or negative hours; no bound is applied.
        /// </summary>
        public int ShortTermRetentionInHours
        {
            get
            {
                return _shortTermRetentionInHours;
            }
            set
            {
                if (_shortTermRetentionInHours != value)
                {
                    _shortTermRetentionInHours = value;
                    NotifyPropertyChanged(PROP_ShortTermRetentionInHours);
                }
            }
        }

        public const string PROP_LongTermRetentionInDays = "LongTermRetentionInDays";
        [XmlIgnore]
        private int _longTermRetentionInDays = 7;
        /// <summary>
        /// Like the short-term retention, stored as given without bounds.
        /// </summary>
        public int LongTermRetentionInDays
        {
            get
            {
                return _longTermRetentionInDays;
            }
            set
            {
                if (_longTermRetentionInDays != value)
                {
                    _longTermRetentionInDays = value;
                    NotifyPropertyChanged(PROP_LongTermRetentionInDays);
                }
            }
        }

        public const int MaxShortTermEntries = 100000;
        public const string PROP_ShortTermMaxEntries = "ShortTermMaxEntries";
        [XmlIgnore]
        private int _shortTermMaxEntries = 10000;
        /// <summary>
        /// Capped at 100000 with no lower bound, so 250000 stores 100000 and -1 is kept as -1.
        /// </summary>
        public int ShortTermMaxEntries
        {
            get
            {
                return _shortTermMaxEntries;
            }
            set
            {
                if (_shortTermMaxEntries != value)
                {
                    if (value > MaxShortTermEntries)
                    {
                        _shortTermMaxEntries = MaxShortTermEntries;
                    }
                    else
                    {
                        _shortTermMaxEntries = value;
                    }

                    NotifyPropertyChanged(PROP_ShortTermMaxEntries);
                }
            }
        }

        public const int MaxLongTermEntries = 5000000;
        public const string PROP_LongTermMaxEntries = "LongTermMaxEntries";
        [XmlIgnore]
        private int _longTermMaxEntries = 5000000;
        /// <summary>
        /// The default already equals the cap of 5000000, so only smaller values change it.
        /// </summary>
        public int LongTermMaxEntries
        {
            get
            {
                return _longTermMaxEntries;
            }
            set
            {
                if (_longTermMaxEntries != value)
                {
                    if (value > MaxLongTermEntries)
                    {
                        _longTermMaxEntries = MaxLongTermEntries;
                    }
                    else
                    {
                        _longTermMaxEntries = value;
                    }

                    NotifyPropertyChanged(PROP_LongTermMaxEntries);
                }
            }
        }

        public const int MaxLongTermTableSizeMb = 100000;
        public const string PROP_LongTermMaxTableSizeMb = "LongTermMaxTableSizeMb";
        [XmlIgnore]
        private int _longTermMaxTableSizeMb = 16000;
        /// <summary>
        /// Capped at 100000 MB; the default of 16000 is well below the cap.
        /// </summary>
        public int LongTermMaxTableSizeMb
        {
            get
            {
                return _longTermMaxTableSizeMb;
            }
            set
            {
                if (_longTermMaxTableSizeMb != value)
                {
                    if (value > MaxLongTermTableSizeMb)
                    {
                        _longTermMaxTableSizeMb = MaxLongTermTableSizeMb;
                    }
                    else
                    {
                        _longTermMaxTableSizeMb = value;
                    }

                    NotifyPropertyChanged(PROP_LongTermMaxTableSizeMb);
                }
            }
        }

        [XmlIgnore]
        private bool _anonymize = false;
        public const string PROP_Anonymize = "Anonymize";
        /// <summary>
        /// Plain flag; notifies only on an actual change.
        /// </summary>
        public bool Anonymize
        {
            get
            {
                return _anonymize;
            }
            set
            {
                if (_anonymize != value)
                {
                    _anonymize = value;
                    NotifyPropertyChanged(PROP_Anonymize);
                }
            }
        }

        [XmlIgnore]
        private bool _keepImages = false;
        public const string PROP_KeepImages = "KeepImages";
        /// <summary>
        /// Plain flag with the same change-only notification.
        /// </summary>
        public bool KeepImages
        {
            get
            {
                return _keepImages;
            }
            set
            {
                if (_keepImages != value)
                {
                    _keepImages = value;
                    NotifyPropertyChanged(PROP_KeepImages);
                }
            }
        }

        #endregion

        public VehiclePurgeSetting()
        {
        }

        #region Some Methods
        /// <summary>
        /// Equal operators redefinition.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator ==(VehiclePurgeSetting a, VehiclePurgeSetting b)
        {
            if ((object)a != null && (object)b == null)
            {
                return false;
            }
            if ((object)a == null && (object)b != null)
            {
                return false;
            }
            if ((object)a == null && (object)b == null)
            {
                return true;
            }

            return a.MyEquals(b);
        }

        /// <summary>
        /// Different operator redefinition.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator !=(VehiclePurgeSetting a, VehiclePurgeSetting b)
        {
            if ((object)a != null && (object)b == null)
            {
                return true;
            }
            if ((object)a == null && (object)b != null)
            {
                return true;
            }
            if ((object)a == null && (object)b == null)
            {
                return false;
            }

            return !a.MyEquals(b);
        }

        public override bool Equals(object obj)
        {
            return MyEquals(obj);
        }

        /// <summary>
        /// A null argument, DBNull, or an object of another type (through the caught GetValue
        /// exception) gives false. Otherwise all seven public read/write properties must be equal.
        /// </summary>
        private bool MyEquals(object obj)
        {
            try
            {
                if (obj == null || (obj.GetType() == Type.GetType("System.DBNull")))
                {
                    return false;
                }
                Type t = typeof(VehiclePurgeSetting);
                PropertyInfo[] arrInfo = t.GetProperties();
                List<string> propertiesCollection = GetPropertiesCollection();

                foreach (PropertyInfo info in arrInfo)
                {
                    if( info.CanRead && info.CanWrite && propertiesCollection.Contains(info.Name) )
                    {
                        Object oValue1 = t.GetProperty(info.Name).GetValue(obj, null);
                        Object oValue2 = t.GetProperty(info.Name).GetValue(this, null);

                        // Comparing both ways also covers a null value on only one side.
                        if (oValue1 != null)
                        {
                            if (!oValue1.Equals(oValue2))
                            {
                                return false;
                            }
                        }

                        if (oValue2 != null)
                        {
                            if (!oValue2.Equals(oValue1))
                            {
                                return false;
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
        /// Includes the retention values and the two flags, but not the entry or table-size limits.
        /// </summary>
        public override string ToString()
        {
            return "ShortTermRetentionInHours=" + ShortTermRetentionInHours + " LongTermRetentionInDays=" + LongTermRetentionInDays + " Anonymize=" + Anonymize.ToString() + " KeepImages=" + KeepImages.ToString();
        }

        public string ToXmlString()
        {
            StringWriter stringWriter = new StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(GetType());
            xmlSerializer.Serialize(stringWriter, this);
            return stringWriter.ToString();
        }

        /// <summary>
        /// Values pass through the setters during deserialization, so entry and size limits above
        /// their maximums are capped on load. Malformed XML throws, because there is no catch.
        /// </summary>
        public static VehiclePurgeSetting FromXmlStr(string xmlStr)
        {
            if (xmlStr == null || xmlStr == "")
            {
                return new VehiclePurgeSetting();
            }
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(VehiclePurgeSetting));
            StringReader stringReader = new StringReader(xmlStr);
            return (VehiclePurgeSetting)xmlSerializer.Deserialize(stringReader);
        }
        #endregion
    }
}
