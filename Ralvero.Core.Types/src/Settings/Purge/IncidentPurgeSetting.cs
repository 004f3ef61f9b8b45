/*
 * Holds the incident purge options: day counts for historization and for the default purge
 * periods, a list of purge rules, an image flag, and upper limits for table size and entry counts.
 * Setters store a value and raise PropertyChanged only when it differs from the current one, and
 * the three limit setters clamp to their constants. Equality goes through MyEquals, which uses
 * reflection over the properties that GetPropertiesCollection names; the rule list is compared
 * element by element and other values with Equals. The object round-trips through XmlSerializer
 * with ToXmlString and FromXmlStr.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using System.Data;
using System.IO;


using Ralvero.Core.Controls.Languages;

namespace Ralvero.Core.Types.Settings.Purge
{
    /// <summary>
    /// Contient les différentes options de purge d'incident :
    /// - Période d'historisation
    /// - Purge après incidents approuvés
    /// - Purge après incidents ignorés
    /// </summary>
    [Serializable()]
	public class IncidentPurgeSetting : INotifyPropertyChanged
	{
        #region Properties
        /// <summary>
        /// Each PROP_ constant is the property name passed to PropertyChanged by the matching
        /// setter.
        /// </summary>
        public const string PROP_HISTOPERIODDAYS = "HistorizePeriodDays";
        private int _historizePeriodDays = 1;
        public const string PROP_DEFAULTAPPROVEDINCPURGEPERIODDAYS = "DefaultApprovedIncPurgePeriodDays";
        private int _defaultApprovedIncPurgePeriodDays = 30;
        public const string PROP_DEFAULTFILTEREDINCPURGEPERIODDAYS = "DefaultFilteredIncPurgePeriodDays";
        private int _defaultFilteredIncPurgePeriodDays = 7;
        public const string PROP_LISTINCPURGERULE = "ListIncPurgeRule";
        private List<GenericIncidentPurgeRule> _listIncPurgeRule = new List<GenericIncidentPurgeRule>();
        public const string PROP_KEEPIMAGES = "KeepImages";
        private bool _keepImages;

        public const string PROP_MaxTableSizeMb = "MaxTableSizeMb";
        /// <summary>
        /// Upper bound applied by the MaxTableSizeMb setter.
        /// </summary>
        public const int TableSizeLimitMb = 16000;
        private int _maxTableSizeMb = 1000;

        public const string PROP_RtTableMaxEntries = "RtTableMaxEntries";
        /// <summary>
        /// Upper bound applied by the RtTableMaxEntries setter.
        /// </summary>
        public const int MaxRTTableEntries = 10000;
        private int _rtTableMaxEntries = 1000;

        public const string PROP_HistoricTableMaxEntries = "HistoricTableMaxEntries";
        public const int MaxHistoricTableEntries = 5000000;
        /// <summary>
        /// The default equals the cap MaxHistoricTableEntries.
        /// </summary>
        private int _historicTableMaxEntries = 5000000;

        #endregion Properties

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion Events



        /// <summary>
        /// Renvoit la liste des propriétés de la classe, POUR L'INSTANT pas les images.
        /// </summary>
        /// <returns></returns>
        public static List<string> GetPropertiesCollection(bool withImg = false)
        {
            List<string> res = new List<string>();
            // A new instance is built only to read the public properties of its runtime type.
            IncidentPurgeSetting currentInfo = new IncidentPurgeSetting();
            PropertyInfo[] props = currentInfo.GetType().GetProperties();
            // Both branches add each public property name, so the result is the same whether
            // withImg is true or false.
            if (!withImg)
            {
                foreach (PropertyInfo pInfo in props)
                {
                    res.Add(pInfo.Name);
                }
            }
            else
            {
                foreach (PropertyInfo pInfo in props)
                {
                    res.Add(pInfo.Name);
                }
            }
            return res;
        }

        /// <summary>
        /// Renvoit le type de la propriété spécifiée en argument
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static Type GetPropertyType(string propertyName)
        {
            try
            {
                IncidentPurgeSetting currentInfo = new IncidentPurgeSetting();
                // Reads the property on a default instance and returns the runtime type of that
                // value: "MaxTableSizeMb" gives Int32. An unknown name makes GetProperty return
                // null, the chained call throws, and null is returned.
                return currentInfo.GetType().GetProperty(propertyName).GetValue(currentInfo, null).GetType();
            }catch(Exception ex)
            {
                return null;
            }
        }
        

        #region Setters/Getters
        public int HistorizePeriodDays
        {
            get { return this._historizePeriodDays; }
            set
            {
                // Assigning the current value changes nothing and raises no event.
                if (this._historizePeriodDays != value)
                {
                    this._historizePeriodDays = value;
                    NotifyPropertyChanged(PROP_HISTOPERIODDAYS);
                }
            }
        }

        public int DefaultApprovedIncPurgePeriodDays
        {
            get { return this._defaultApprovedIncPurgePeriodDays; }
            set
            {
                if (this._defaultApprovedIncPurgePeriodDays != value)
                {
                    this._defaultApprovedIncPurgePeriodDays = value;
                    NotifyPropertyChanged(PROP_DEFAULTAPPROVEDINCPURGEPERIODDAYS);
                }
            }
        }

        public int DefaultFilteredIncPurgePeriodDays
        {
            get { return this._defaultFilteredIncPurgePeriodDays; }
            set
            {
                if (this._defaultFilteredIncPurgePeriodDays != value)
                {
                    this._defaultFilteredIncPurgePeriodDays = value;
                    NotifyPropertyChanged(PROP_DEFAULTFILTEREDINCPURGEPERIODDAYS);
                }
            }
        }

        public List<GenericIncidentPurgeRule> ListIncPurgeRule
        {
            get { return this._listIncPurgeRule; }
            set
            {
                // Compares references only: editing the current list in place raises nothing,
                // while assigning a different list with equal contents does notify.
                if (this._listIncPurgeRule != value)
                {
                    this._listIncPurgeRule = value;
                    NotifyPropertyChanged(PROP_LISTINCPURGERULE);
                }
            }
        }

        public bool KeepImages
        {
            get
            {
                return this._keepImages;
            }
            set
            {
                if (this._keepImages != value)
                {
                    this._keepImages = value;
                    NotifyPropertyChanged(PROP_KEEPIMAGES);
                }
            }
        }

        public int MaxTableSizeMb
        {
            get { return this._maxTableSizeMb; }
            set
            {
                if (this._maxTableSizeMb != value)
                {
                    // The unclamped value is checked against the stored one, then clamped. With
                    // 16000 stored, setting 20000 passes the check, stores 16000 again and raises
                    // the event. No lower bound is applied.
                    if (value > TableSizeLimitMb)
                        this._maxTableSizeMb = TableSizeLimitMb;
                    else
                        this._maxTableSizeMb = value;
                    NotifyPropertyChanged(PROP_MaxTableSizeMb);
                }
            }
        }
        public int RtTableMaxEntries
        {
            get { return this._rtTableMaxEntries; }
            set
            {
                if (this._rtTableMaxEntries != value)
                {
                    // Example: 25000 is stored as 10000, while 500 is stored as given.
                    if (value > MaxRTTableEntries)
                        this._rtTableMaxEntries = MaxRTTableEntries;
                    else
                        this._rtTableMaxEntries = value;
                    NotifyPropertyChanged(PROP_RtTableMaxEntries);
                }
            }
        }

        public int HistoricTableMaxEntries
        {
            get { return this._historicTableMaxEntries; }
            set
            {
                if (this._historicTableMaxEntries != value)
                {
                    // Values above 5000000 are stored as 5000000; smaller values are kept as
                    // given.
                    if (value > MaxHistoricTableEntries)
                        this._historicTableMaxEntries = MaxHistoricTableEntries;
                    else
                        this._historicTableMaxEntries = value;
                    NotifyPropertyChanged(PROP_HistoricTableMaxEntries);
                }
            }
        }

        #endregion Setters/Getters

        #region Operator
        /// <summary>
        /// operateur de comparaison d'objets, propriete par propriete
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator ==(IncidentPurgeSetting a, IncidentPurgeSetting b)
        {
            // Si a et b sont null, on retourne true
            if (((object)a != null) && ((object)b == null))
                return false;

            if (((object)a == null) && ((object)b != null))
                return false;

            if (((object)a == null) && ((object)b == null))
                return true;
            // Both are non-null here, so the result comes from the property-by-property MyEquals.
            return a.MyEquals(b);
        }

        /// <summary>
        /// operateur de comparaison d'objets, propriete par propriete
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator !=(IncidentPurgeSetting a, IncidentPurgeSetting b)
        {
            if (((object)a != null) && ((object)b == null))
                return true;

            if (((object)a == null) && ((object)b != null))
                return true;

            if (((object)a == null) && ((object)b == null))
                return false;

            return !a.MyEquals(b);
        }

        public override bool Equals(object obj)
        {
            // Gives the same result as ==; an obj of another type ends as false, because reading
            // its properties through reflection throws and MyEquals catches it.
            return this.MyEquals(obj);
        }

        private bool MyEquals(object obj)
        {
            try
            {
                // Null and DBNull are never equal to a setting.
                if (obj == null || obj.GetType() == typeof(System.DBNull))
                    return false;
                Type aType = typeof(IncidentPurgeSetting);
                PropertyInfo[] propInfos = aType.GetProperties();
                // With the default argument this holds every public property name, so only the
                // CanRead and CanWrite test below narrows the set.
                List<string> propertiesExcluded = IncidentPurgeSetting.GetPropertiesCollection();
                foreach (PropertyInfo pInfo in propInfos)
                {
                    // Only properties that have both a getter and a setter and appear in the list
                    // are compared.
                    if (pInfo.CanRead && pInfo.CanWrite && propertiesExcluded.Contains(pInfo.Name))
                    {
                        // Values use Equals. ListIncPurgeRule is compared rule by rule, in order.
                        Object objValue = aType.GetProperty(pInfo.Name).GetValue(obj, null);
                        Object value = aType.GetProperty(pInfo.Name).GetValue(this, null);
                        if (objValue is List<GenericIncidentPurgeRule> && value is List<GenericIncidentPurgeRule>)
                        {
                            if (!((List<GenericIncidentPurgeRule>)objValue).SequenceEqual((List<GenericIncidentPurgeRule>)value))
                                return false;
                        }
                        else if (objValue != null && !objValue.Equals(value))
                            return false;
                        else if (value != null && !value.Equals(objValue))
                            return false;
                    }
                }
                // Reached only when no compared property differed.
                return true;
            }catch(Exception ex)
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
            // Includes only the three day counts; rules, the image flag and the limits are left
            // out.
            return "HistoDays=" + HistorizePeriodDays + " DefaultApprovedPurge=" + DefaultApprovedIncPurgePeriodDays +
                " DefaultFilteredPurge=" + DefaultFilteredIncPurgePeriodDays;
        }

        /// <summary>
        /// ausiliaire pour le getter de l'objet en string xml
        /// </summary>
        /// <returns>L'objet des options de purge en string xml</returns>
        public string ToXmlString()
        {
            StringWriter outStr = new StringWriter();
            // GetType serializes the runtime type of the instance.
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(outStr, this);
            return outStr.ToString();
        }

        /// <summary>
        /// ausiliaire pour la creation d'objet depuis une string xml
        /// </summary>
        /// <param name="xmlStr"></param>
        /// <returns>le nouvel objet</returns>
        public static IncidentPurgeSetting FromXmlStr(string xmlStr)
        {
            // Null or empty text gives default settings; malformed XML makes Deserialize throw,
            // and this method does not catch it.
            if (xmlStr == null || xmlStr == "")
                return new IncidentPurgeSetting();
            XmlSerializer serializer = new XmlSerializer(typeof(IncidentPurgeSetting));
            StringReader r = new StringReader(xmlStr);
            return (IncidentPurgeSetting)serializer.Deserialize(r);
        }

        #endregion Operator
    }
}
