/*
 * Holds the retention and size limits for stored measurements as a data-bindable object that
 * round-trips through XML. Three integer setters clamp their input to fixed ranges and raise
 * PropertyChanged only when the incoming value differs from the stored one. Equality compares
 * every public read/write property by reflection, and XML reading goes through the same clamping
 * setters.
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
    public class MeasurementPurgeSetting : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)             {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion INotifyPropertyChanged

        /// <summary>
        /// Both branches add the name of every public property, so the list is the same for either
        /// withImg value.
        /// </summary>
        public static List<string> GetPropertiesCollection(bool withImg = false)
        {
            List<string> list = new List<string>();

            MeasurementPurgeSetting mps = new MeasurementPurgeSetting();
            PropertyInfo[] allProperties = mps.GetType().GetProperties();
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
        /// Returns the runtime type of the named property's default value on a fresh instance;
        /// "RetentionInDays" gives Int32. An unknown name makes GetProperty return null, and the
        /// resulting exception is caught, so the result is null.
        /// </summary>
        public static Type GetPropertyType(string propertyName)
        {

            try
            {
                MeasurementPurgeSetting m = new MeasurementPurgeSetting();

                return m.GetType().GetProperty(propertyName).GetValue(m, null).GetType();
            }
            catch
            {
                return null;
            }
        }

        #region Public Constants
        public const int MaxRetentionInDays = 730;
        [XmlIgnore]
        private int _retentionInDays = 1;
        /// <summary>
        /// Clamped to -1..730: setting -5 stores -1 and setting 1000 stores 730.
        /// </summary>
        public int RetentionInDays
        {
            get
            {
                return _retentionInDays;
            }
            set
            {
                // The check uses the raw value before clamping. If 730 is stored and 1000 is
                // assigned, the event still fires although the stored value stays 730.
                if (_retentionInDays != value)
                {
                    if (value < -1)
                    {
                        _retentionInDays = -1;
                    }
                    else if (value > MaxRetentionInDays)
                    {
                        _retentionInDays = MaxRetentionInDays;
                    }
                    else
                    {
                        _retentionInDays = value;
                    }
                    NotifyPropertyChanged(PROP_RetentionInDays);
                }
            }
        }
        public const string PROP_RetentionInDays = "RetentionInDays"; 
        
        /* Delta ago for components keeping only 10 minutes */
        public const int MaxShortPeriodRetentionInMn = 120;
        [XmlIgnore]
        private int _shortPeriodRetentionInMn = 10;
        /// <summary>
        /// Clamped to 1..120 minutes. 0 stores 1 and 500 stores 120, with the same
        /// notify-before-clamp behaviour as RetentionInDays.
        /// </summary>
        public int ShortPeriodRetentionInMn
        {
            get
            {
                return _shortPeriodRetentionInMn;
            }
            set
            {
                if (_shortPeriodRetentionInMn != value)
                {
                    if (value < 1)
                    {
                        _shortPeriodRetentionInMn = 1;
                    }
                    else if (value > MaxShortPeriodRetentionInMn)
                    {
                        _shortPeriodRetentionInMn = MaxShortPeriodRetentionInMn;
                    }
                    else
                    {
                        _shortPeriodRetentionInMn = value;
                    }
                    NotifyPropertyChanged(PROP_ShortPeriodRetentionInMn);
                }
            }
        }
        public const string PROP_ShortPeriodRetentionInMn = "ShortPeriodRetentionInMn";

        public const int TableSizeLimitMb = 16000;
        [XmlIgnore]
        private int _maxTableSizeMb = 1000;
        /// <summary>
        /// Only the upper bound of 16000 is enforced; zero and negative sizes are stored unchanged.
        /// </summary>
        public int MaxTableSizeMb
        {
            get
            {
                return _maxTableSizeMb;
            }
            set
            {
                if (_maxTableSizeMb != value)
                {
                    if (value > TableSizeLimitMb)
                    {
                        _maxTableSizeMb = TableSizeLimitMb;
                    }
                    else
                    {
                        _maxTableSizeMb = value;
                    }
                    NotifyPropertyChanged(PROP_MaxTableSizeMb);
                }
            }
        }
        public const string PROP_MaxTableSizeMb = "MaxTableSizeMb";
        #endregion

        #region Public Properties
        [XmlIgnore]
        private bool _storePeriodsUnderMn = false;
        /// <summary>
        /// No range to enforce; notifies only on an actual change.
        /// </summary>
        public bool StorePeriodsUnderMn
        {
            get
            {
                return _storePeriodsUnderMn;
            }
            set
            {
                if (_storePeriodsUnderMn != value)
                {
                    _storePeriodsUnderMn = value;
                    NotifyPropertyChanged(PROP_StorePeriodsUnderMn);
                }
            }
        }
        public const string PROP_StorePeriodsUnderMn = "StorePeriodsUnderMn";
        #endregion

        public MeasurementPurgeSetting()
        {
        }

        #region Some Methods
        /// <summary>
        /// Equal operators redefinition.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator ==(MeasurementPurgeSetting a, MeasurementPurgeSetting b)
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
        public static bool operator !=(MeasurementPurgeSetting a, MeasurementPurgeSetting b)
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

        /// <summary>
        /// Equals(null) returns false, because MyEquals checks for null before using reflection.
        /// </summary>
        public override bool Equals(object obj)
        {
            return MyEquals(obj);
        }

        /// <summary>
        /// Reads each public read/write property from both objects by reflection. An obj of another
        /// type makes GetValue throw, and the catch turns that into false.
        /// </summary>
        private bool MyEquals(object obj)
        {
            try
            {
                if (obj == null || (obj.GetType() == Type.GetType("System.DBNull")))
                {
                    return false;
                }

                Type t = typeof(MeasurementPurgeSetting);
                PropertyInfo[] arrInfo = t.GetProperties();
                List<string> propertiesCollection = GetPropertiesCollection();

                foreach (PropertyInfo info in arrInfo)
                {
                    if (info.CanRead && info.CanWrite && propertiesCollection.Contains(info.Name))
                    {
                        Object oValue1 = t.GetProperty(info.Name).GetValue(obj, null);
                        Object oValue2 = t.GetProperty(info.Name).GetValue(this, null);

                        // Comparing in both directions also catches the case where only one side
                        // is null.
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
        /// Lists only the two retention values; MaxTableSizeMb and StorePeriodsUnderMn are not
        /// shown.
        /// </summary>
        public override string ToString()
        {
            return "RetentionInDays=" + RetentionInDays + " ShortPeriodRetentionInMn=" + ShortPeriodRetentionInMn;
        }

        public string ToXmlString()
        {
            StringWriter stringWriter = new StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(GetType());
            xmlSerializer.Serialize(stringWriter, this);
            return stringWriter.ToString();
        }

        /// <summary>
        /// XmlSerializer assigns through the public setters, so out-of-range values in the XML are
        /// clamped on load. There is no catch, so malformed XML throws InvalidOperationException.
        /// </summary>
        public static MeasurementPurgeSetting FromXmlStr(string xmlStr)
        {
            if (xmlStr == null || xmlStr == "")
            {
                return new MeasurementPurgeSetting();
            }
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(MeasurementPurgeSetting));
            StringReader stringReader = new StringReader(xmlStr);
            return (MeasurementPurgeSetting)xmlSerializer.Deserialize(stringReader);
        }
        #endregion
    }
}
