/*
 * Holds one saved dashboard filter as a set of bindable properties and converts it to and from XML
 * text. Each setter stores the new value and raises PropertyChanged through NotifyPropertyChanged,
 * so a bound view refreshes on every assignment. ToString writes the current property values as
 * indented XML with no declaration or namespace attributes. LoadStringBookmark reads one bookmark
 * back with XmlSerializer, and LoadXmlBookmark reads a list. Both loaders swallow any failure and
 * return a fresh default object or an empty list, so bad input never raises an exception to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Gui.Data
{
    /// <summary>
    /// XmlSerializer, which ToString and the loaders use, ignores this attribute. It needs only the
    /// implicit public parameterless constructor and the public read/write properties. The PROP_
    /// and FIELD_ constants are const, so they are not written to the XML.
    /// </summary>
    [Serializable]
    public class SettingDashboardBookmark : INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Starts at -1, so a newly built bookmark, and one returned by a failed
        /// LoadStringBookmark, reports FilterId -1 until a value is assigned or read from XML.
        /// </summary>
        private int _id = -1;
        public const string PROP_ID = "FilterId";
        public const string FIELD_ID = "FilterId";


        private string _filterName = string.Empty;
        public const string PROP_FILTERNAME = "FilterName";
        public const string FIELD_FILTERNAME = "FilterName";

        private string _category = string.Empty;
        public const string PROP_BLOCKTYPE = "BlockType";
        public const string FIELD_BLOCKTYPE = "BlockType";

        private int _datePeriodType = 0;
        public const string PROP_DATEPERIODTYPE = "DatePeriodType";
        public const string FIELD_DATEPERIODTYPE = "DatePeriodType";

        /// <summary>
        /// The three DateTime fields have no initializer, so they hold DateTime.MinValue until set.
        /// That value is what ToString writes for a bookmark whose dates were never assigned.
        /// </summary>
        private DateTime _from;
        public const string PROP_FROM = "From";
        public const string FIELD_FROM = "From";

        private DateTime _to;
        public const string PROP_TO = "To";
        public const string FIELD_TO = "To";

        private DateTime _specificPeriodDate;
        public const string PROP_SPECIFICPERIOD = "SpecificPeriodDate";
        public const string FIELD_SPECIFICPERIOD = "SpecificPeriodDate";

        private int _specificPeriodType = 0;
        public const string PROP_SPECIFICPERIODTYPE = "SpecificPeriodType";
        public const string FIELD_SPECIFICPERIODTYPE = "SpecificPeriodType";

        private int _lastPeriodType = 0;
        public const string PROP_LASTPERIODTYPE = "LastPeriodType";
        public const string FIELD_LASTPERIODTYPE = "LastPeriodType";

        private string _route = string.Empty;
        public const string PROP_ROUTE = "Route";
        public const string FIELD_ROUTE = "Route";

        /// <summary>
        /// The list fields start empty rather than null, so callers can add ids or names to a new
        /// bookmark straight away. The setters replace the whole list and raise one notification,
        /// but adding items through the getter raises none.
        /// </summary>
        private List<int> _cameraIds = new List<int>();
        public const string PROP_CAMERAID = "CameraIds";
        public const string FIELD_CAMERAID = "CameraIds";

        private List<int> _laneIds = new List<int>();
        public const string PROP_LANEIDS = "LaneIds";
        public const string FIELD_LANEIDS = "LaneIds";

        private List<string> _IncidentTypes = new List<string>();
        public const string PROP_INCIDENTTYPES = "IncidentTypes";
        public const string FIELD_INCIDENTTYPES = "IncidentTypes";

        private List<string> _equipments = new List<string>();
        public const string PROP_EQUIPMENTS = "Equipments";
        public const string FIELD_EQUIPMENTS = "Equipments";

        private bool _useAckIncTypes = false;
        public const string PROP_USEACKINCTYPES = "UseAckIncTypes";
        public const string FIELD_USEACKINCTYPES = "UseAckIncTypes";

        private DateTime _lastUpdateDateTimeUtc;
        public const string PROP_LASTUPDATETIMEUTC = "LastUpdateTimeUtc";
        public const string FIELD_LASTUPDATETIMEUTC = "LastUpdateTimeUtc";

        /// <summary>
        /// UpdatedBy and Details start null, while the other strings start empty. XmlSerializer
        /// leaves out elements for null strings, so these two appear in ToString output only after
        /// they are assigned.
        /// </summary>
        private string _updatedBy;
        public const string PROP_UPDATEDBY = "UpdatedBy";
        public const string FIELD_UPDATEDBY = "UpdatedBy";

        private string _details;
        public const string PROP_DETAILS = "Details";
        public const string FIELD_DETAILS = "Details";
        #endregion

        #region Methods

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name, or does nothing when no handler is attached.
        /// </summary>
        private void NotifyPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        #region Getter / setter

        /// <summary>
        /// Get and sets the FilterId
        /// </summary>
        public int FilterId
        {
            get { return _id; }
            // Like every setter in this class, this one stores and notifies without comparing the
            // old and new values, so assigning the same FilterId twice raises two PropertyChanged
            // events.
            set
            {
                _id = value;
                NotifyPropertyChanged("FilterId");
            }
        }

        /// <summary>
        /// Gets and sets the FilterName
        /// </summary>
        public string FilterName
        {
            get { return _filterName; }
            set
            {
                _filterName = value;
                NotifyPropertyChanged("FilterName");
            }
        }

        /// <summary>
        /// Gets and sets the Category
        /// </summary>
        public string Category
        {
            get { return _category; }
            set
            {
                _category = value;
                NotifyPropertyChanged("BlockType");
            }
        }

        /// <summary>
        /// Gets and sets the DatePeriodType
        /// </summary>
        public int DatePeriodType
        {
            get { return _datePeriodType; }
            set
            {
                _datePeriodType = value;
                NotifyPropertyChanged("DatePeriodType");
            }
        }

        /// <summary>
        /// Gets and sets From
        /// </summary>
        public DateTime From
        {
            get { return _from; }
            set
            {
                _from = value;
                NotifyPropertyChanged("From");
            }
        }

        /// <summary>
        /// Gets and sets To
        /// </summary>
        public DateTime To
        {
            get { return _to; }
            set
            {
                _to = value;
                NotifyPropertyChanged("To");
            }
        }

        /// <summary>
        /// Gets and sets the SpecificPeriodDate
        /// </summary>
        public DateTime SpecificPeriodDate
        {
            get { return _specificPeriodDate; }
            set
            {
                _specificPeriodDate = value;
                NotifyPropertyChanged("SpecificPeriodDate");
            }
        }

        /// <summary>
        /// Gets and sets the SpecificPeriodType
        /// </summary>
        public int SpecificPeriodType
        {
            get { return _specificPeriodType; }
            set
            {
                _specificPeriodType = value;
                NotifyPropertyChanged("SpecificPeriodType");
            }
        }

        /// <summary>
        /// Gets and sets the LastPeriodType
        /// </summary>
        public int LastPeriodType
        {
            get { return _lastPeriodType; }
            set
            {
                _lastPeriodType = value;
                NotifyPropertyChanged("LastPeriodType");
            }
        }

        /// <summary>
        /// Gets and set the Route
        /// </summary>
        public string Route
        {
            get { return _route; }
            set
            {
                _route = value;
                NotifyPropertyChanged("Route");
            }
        }

        /// <summary>
        /// Gets and sets the CameraIds
        /// </summary>
        public List<int> CameraIds
        {
            // Returns the stored list itself, so changes made through it alter this bookmark and
            // show up in the next ToString output.
            get { return _cameraIds; }
            set
            {
                _cameraIds = value;
                NotifyPropertyChanged("CameraIds");
            }
        }


        /// <summary>
        /// Gets and sets the LaneIds
        /// </summary>
        public List<int> LaneIds
        {
            get { return _laneIds; }
            set
            {
                _laneIds = value;
                NotifyPropertyChanged("LaneIds");
            }
        }

        /// <summary>
        /// Gets and sets the IncidentTypes
        /// </summary>
        public List<string> IncidentTypes
        {
            get { return _IncidentTypes; }
            set
            {
                _IncidentTypes = value;
                NotifyPropertyChanged("IncidentTypes");
            }
        }

        /// <summary>
        /// Gets and sets the Equipments
        /// </summary>
        public List<string> Equipments
        {
            get { return _equipments; }
            set
            {
                _equipments = value;
                NotifyPropertyChanged("Equipments");
            }
        }

        /// <summary>
        /// Gets and sets UseAckIncTypes
        /// </summary>
        public bool UseAckIncTypes
        {
            get { return _useAckIncTypes; }
            set
            {
                _useAckIncTypes = value;
                NotifyPropertyChanged("UseAckIncTypes");
            }
        }

        /// <summary>
        /// Gets and sets LastUpdateDateTimeUtc
        /// </summary>
        public DateTime LastUpdateDateTimeUtc
        {
            get { return _lastUpdateDateTimeUtc; }
            set
            {
                _lastUpdateDateTimeUtc = value;
                NotifyPropertyChanged("LastUpdateTimeUtc");
            }
        }

        /// <summary>
        /// Gets and set UpdatedBy
        /// </summary>
        public string UpdatedBy
        {
            get { return _updatedBy; }
            set
            {
                _updatedBy = value;
                NotifyPropertyChanged("UpdatedBy");
            }
        }

        /// <summary>
        /// Gets and set Details
        /// </summary>
        public string Details
        {
            get { return _details; }
            set
            {
                _details = value;
                NotifyPropertyChanged("Details");
            }
        }
        #endregion

        #region Overriden methods
        /// <summary>
        /// Convert the SettingDashboardBookmark in Xml string.
        /// </summary>
        /// <returns>Xml SettingDashboardBookmark in string.</returns>
        public override string ToString()
        {
            // An XmlSerializerNamespaces holding only the empty qualified name stops the
            // serializer from adding its usual xsi and xsd namespace declarations to the root
            // element.
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });
            string SettingDashboardBookmarkXml = string.Empty;
            // These settings give indented output without the XML declaration.
            // NewLineHandling.Replace with Environment.NewLine also makes line breaks inside
            // written text use the platform newline.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;
            settings.NewLineChars = Environment.NewLine;
            settings.NewLineHandling = NewLineHandling.Replace;
            // The serializer is built from the runtime type, so an instance of a subclass is
            // written with its own extra public properties as well.
            XmlSerializer ser = new XmlSerializer(this.GetType());
            using (StringWriter sw = new StringWriter())
            {
                using (XmlWriter writer = XmlWriter.Create(sw, settings))
                {
                    ser.Serialize(writer, this, namespaces);
                    SettingDashboardBookmarkXml = sw.ToString();
                }
            }
            // This method has no catch, unlike the loaders, so an exception thrown while
            // serializing reaches the caller.
            return SettingDashboardBookmarkXml;
        }
        #endregion

        #region Misc.
        /// <summary>
        /// Load the SettingDashboardBookmark form an Xml string.
        /// </summary>
        /// <param name="bookmark">SettingDashboardBookmark in Xml string.</param>
        /// <returns>The SettingDashboardBookmark since the Xml string.</returns>
        public static SettingDashboardBookmark LoadStringBookmark(string bookmark)
        {
            // The default instance is created first so that it is what gets returned when
            // deserializing fails. That happens, for example, when bookmark is null (StringReader
            // rejects null) or is not XML for this type. Callers that need to notice such a
            // failure can look for default values such as FilterId still being -1.
            SettingDashboardBookmark SettingDashboardBookmarkData = new SettingDashboardBookmark();
            try
            {
                // The XML root element must match this type's name, SettingDashboardBookmark,
                // which is the root that ToString produces.
                XmlSerializer ser = new XmlSerializer(typeof(SettingDashboardBookmark));
                StringReader sr = new StringReader(bookmark);
                SettingDashboardBookmarkData = (SettingDashboardBookmark)ser.Deserialize(sr);
            }
            catch
            {

            }
            return SettingDashboardBookmarkData;
        }

        /// <summary>
        /// Load a list of SettingDashboardBookmark form an Xml string.
        /// </summary>
        /// <param name="bookmarks">List of SettingDashboardBookmark in Xml string.</param>
        /// <returns>The list of SettingDashboardBookmark since the Xml string.</returns>
        public static List<SettingDashboardBookmark> LoadXmlBookmark(string bookmarks)
        {
            // Starts as an empty list, so a null, empty or malformed string yields zero bookmarks
            // instead of an exception.
            List<SettingDashboardBookmark> SettingDashboardBookmarkData = new List<SettingDashboardBookmark>();
            try
            {
                // Expects XmlSerializer's default root element for a list,
                // ArrayOfSettingDashboardBookmark, with one SettingDashboardBookmark element per
                // item. A single bookmark as written by ToString does not match this root, so
                // passing one here gives an empty list.
                XmlSerializer ser = new XmlSerializer(typeof(List<SettingDashboardBookmark>));
                StringReader sr = new StringReader(bookmarks);
                SettingDashboardBookmarkData = (List<SettingDashboardBookmark>)ser.Deserialize(sr);
            }
            catch
            {

            }
            return SettingDashboardBookmarkData;
        }


        #endregion
    }
}
