/*
 * Holds one vehicle detection record: camera and lane data plus separate plate, hazmat,
 * classification and overheight readings, filter and archive state, and free-text fields. Every
 * setter writes its backing field and raises PropertyChanged only when the value really changes.
 * Readings enter through the setters, through plain or compressed XML deserialization, or through
 * the Merge methods that copy one reading from another Vehicle. They leave through XML
 * serialization, through reflection-built property lists used for display and export, and through
 * localized column labels from TranslateProperty. The first reading timestamp to be set also fills
 * GlobalDateTimeUtc, and equality is decided by reflection over all read/write properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

using Ralvero.Core.Controls.Languages;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Classification;
using Ralvero.Core.Types.Xml;
using Ralvero.Core.Types.Mask;

namespace Ralvero.Core.Types.Compatibility.VehicleV80R2E6
{
	/// <summary>
	/// Represent a vehicle
	/// </summary>
	[Serializable]
	public class Vehicle : INotifyPropertyChanged
    {
        #region Constants

        //Filter state
        public const string Filter_LowConfidenceStr = "LowConfidence";

        //Camera
        public const string PROP_ID = "Id";
		/// <summary>
		/// Most values have two constants. The PROP_ constant holds the public property name that
		/// NotifyPropertyChanged and TranslateProperty use, and the FIELD_ constant holds a stored
		/// name. Most pairs hold the same text, but FIELD_FILTER_STATE and FIELD_ROUTENAME differ
		/// from their property names, so one kind cannot stand in for the other.
		/// </summary>
		public const string FIELD_ID = "Id";
		public const string PROP_LOCALID = "LocalId";
		public const string FIELD_LOCALID = "LocalId";
        /// <summary>
        /// Backing field declared among the constants; it stays null until LocalIp is set, and the
        /// property is XmlIgnore, so XML serialization never writes it.
        /// </summary>
        private string _localIp;
        public const string PROP_LOCALIP = "LocalIp";
        public const string FIELD_LOCALIP = "LocalIp";

        // Ajout accident detection
        public const string PROP_INCID = "IncidentId"; //int
        public const string FIELD_INCID = "IncidentId"; //int 
        private Aid.IncType _incType;
        public const string PROP_INCTYPE = "IncidentType"; //incType
        public const string FIELD_INCTYPE = "IncidentType"; //incType 

        public const string PROP_CAMERAID = "CameraId";
		public const string FIELD_CAMERAID = "CameraId";
		public const string PROP_CAMERANAME = "CameraName";
		public const string FIELD_CAMERANAME = "CameraName";
        private string _cameraIp;
        public const string PROP_CAMERAIP = "CameraIp";
        public const string FIELD_CAMERAIP = "CameraIp";

        public const string PROP_LANEID = "LaneId";
		public const string FIELD_LANEID = "LaneId";
		public const string PROP_SPEED = "Speed";
		public const string FIELD_SPEED = "Speed";
        public const string PROP_HEADWAY_MSEC = "HeadWayMSec";
		public const string FIELD_HEADWAY_MSEC = "HeadWayMSec";
        private Direction _direction;
        public const string PROP_DIRECTION = "Direction";
		public const string FIELD_DIRECTION = "Direction";
		

		//Global time
		public const string PROP_GLOBAL_DATETIMEUTC = "GlobalDateTimeUtc";
		public const string FIELD_GLOBAL_DATETIMEUTC = "GlobalDateTimeUtc";
		/// <summary>
		/// The *Local names have no FIELD_ partner because each matching property only converts its
		/// UTC field with ToLocalTime and has no setter; the UTC setters raise their notifications.
		/// </summary>
		public const string PROP_GLOBAL_DATETIMELOCAL = "GlobalDateTimeLocal"; //not serialized

        //ContextImage
        private Images _contextImage = null;
        public const string PROP_CONTEXT_IMG = "ContextImage";
		public const string FIELD_CONTEXT_IMG = "ContextImage";
  

        //Plate reading
        private string _plateValue;
        public const string PROP_PLATE = "PlateValue";
		public const string FIELD_PLATE = "PlateValue";
		public const string PROP_PLATE_DATETIMEUTC = "PlateDateTimeUtc";
		public const string FIELD_PLATE_DATETIMEUTC = "PlateDateTimeUtc";
		public const string PROP_PLATE_DATETIMELOCAL = "PlateDateTimeLocal"; //not serialized
        public const string PROP_PLATE_CONFIDENCE = "PlateConfidence";
        public const string FIELD_PLATE_CONFIDENCE = "PlateConfidence";
        private string _plateNationality;
        public const string PROP_PLATE_NATIONALITY = "PlateNationality";
        public const string FIELD_PLATE_NATIONALITY = "PlateNationality";

        //PlateImage
        private Images _plateImage = null;
        public const string PROP_PLATE_IMG = "PlateImage";
        public const string FIELD_PLATE_IMG = "PlateImage";

        public const string PROP_PLATE_LIG = "PlateLig";
        public const string FIELD_PLATE_LIG = "PlateLig";
        public const string PROP_PLATE_COL = "PlateCol";
        public const string FIELD_PLATE_COL = "PlateCol";
        public const string PROP_PLATE_WIDTH = "PlateWidth";
        public const string FIELD_PLATE_WIDTH = "PlateWidth";
        public const string PROP_PLATE_HEIGHT = "PlateHeight";
        public const string FIELD_PLATE_HEIGHT = "PlateHeight";

        //HazMat reading
        private string _hazMatValue;
        public const string PROP_HAZMAT = "HazMatValue";
		public const string FIELD_HAZMAT = "HazMatValue";
		public const string PROP_HAZMAT_DATETIMEUTC = "HazMatDateTimeUtc";
		public const string FIELD_HAZMAT_DATETIMEUTC = "HazMatDateTimeUtc";
		public const string PROP_HAZMAT_DATETIMELOCAL = "HazMatDateTimeLocal"; //not serialized
        public const string PROP_HAZMAT_CONFIDENCE = "HazMatConfidence";
        public const string FIELD_HAZMAT_CONFIDENCE = "HazMatConfidence";

        //HazMatImage
        private Images _hazMatImage = null;
        public const string PROP_HAZMAT_IMG = "HazMatImage";
        public const string FIELD_HAZMAT_IMG = "HazMatImage";

        public const string PROP_HAZMAT_LIG = "HazMatLig";
        public const string FIELD_HAZMAT_LIG = "HazMatLig";
        public const string PROP_HAZMAT_COL = "HazMatCol";
        public const string FIELD_HAZMAT_COL = "HazMatCol";
        public const string PROP_HAZMAT_WIDTH = "HazMatWidth";
        public const string FIELD_HAZMAT_WIDTH = "HazMatWidth";
        public const string PROP_HAZMAT_HEIGHT = "HazMatHeight";
        public const string FIELD_HAZMAT_HEIGHT = "HazMatHeight";

        //Classification
        public const string PROP_CLASSIF = "ClassifValue";
		public const string FIELD_CLASSIF = "ClassifValue";
		public const string PROP_CLASSIF_DATETIMEUTC = "ClassifDateTimeUtc";
		public const string FIELD_CLASSIF_DATETIMEUTC = "ClassifDateTimeUtc";
		public const string PROP_CLASSIF_DATETIMELOCAL = "ClassifDateTimeLocal"; //not serialized
        public const string PROP_CLASSIF_CONFIDENCE = "ClassifConfidence";
        public const string FIELD_CLASSIF_CONFIDENCE = "ClassifConfidence";

        //ClassifImage
        private Images _classifImage = null;
        public const string PROP_CLASSIF_IMG = "ClassifImage";
        public const string FIELD_CLASSIF_IMG = "ClassifImage";

        //OverHeight detection
        private bool _overHeightValue = false;
        public const string PROP_OVERHEIGHT = "OverHeightValue";
		public const string FIELD_OVERHEIGHT = "OverHeightValue";
		public const string PROP_OVERHEIGHT_DATETIMEUTC = "OverHeightDateTimeUtc";
		public const string FIELD_OVERHEIGHT_DATETIMEUTC = "OverHeightDateTimeUtc";
		public const string PROP_OVERHEIGHT_DATETIMELOCAL = "OverHeightDateTimeLocal"; //not serialized
        public const string PROP_OVERHEIGHT_CONFIDENCE = "OverHeightConfidence";
        public const string FIELD_OVERHEIGHT_CONFIDENCE = "OverHeightConfidence";

        //Filter state
        public const string PROP_FILTER_NAME = "FilterName"; //not serialized
        public const string FIELD_FILTER_NAME = "FilterName"; //not serialized
        public const string PROP_FILTER_STATE = "FilterState";
        /// <summary>
        /// FilterState is stored under "FilteredState", not under its property name.
        /// </summary>
        public const string FIELD_FILTER_STATE = "FilteredState";
        public const string PROP_FILTER_DATETIMEUTC = "FilterDateTimeUtc";
        public const string FIELD_FILTER_DATETIMEUTC = "FilterDateTimeUtc";
        public const string PROP_FILTER_DATETIMELOCAL = "FilterDateTimeLocal"; //not serialized

        //Archived state
        public const string ARCHIVED = "A";
        /// <summary>
        /// The archived state is a string flag rather than a bool: ARCHIVED marks an archived
        /// record, and a new Vehicle starts as NOTARCHIVED.
        /// </summary>
        public const string NOTARCHIVED = "";
		public const string PROP_ARCHIVED = "Archived";
		public const string FIELD_ARCHIVED = "Archived";
        private string _comment;
        public const string PROP_COMMENT = "Comment";
        public const string FIELD_COMMENT = "Comment";
        private string _note;
        public const string PROP_NOTE = "Note";
        public const string FIELD_NOTE = "Note";

        private string _routeName;
        public const string PROP_ROUTENAME = "RouteName";
        /// <summary>
        /// The route name is stored under "Route" while the property is named "RouteName".
        /// </summary>
        public const string FIELD_ROUTENAME = "Route";

        /// <summary>
        /// -1 is the start value of MetricPoint, as it is for the other integer readings before any
        /// data sets them.
        /// </summary>
        private int _metricPoint = -1;
        public const string PROP_METRICPOINT = "MetricPoint";
        public const string FIELD_METRICPOINT = "MetricPoint";

        #endregion Constants

        /// <summary>
        /// Builds the list of public property names by reflecting over a new Vehicle. When withImg
        /// is false, the four Images-typed properties are skipped so the list holds only
        /// text-friendly values. The order follows Type.GetProperties, which .NET does not
        /// guarantee, so callers should not depend on column order.
        /// </summary>
        public static List<string> GetPropertiesCollection(bool withImg = false)
        {
            List<string> list = new List<string>();
            Vehicle veh = new Vehicle();
            PropertyInfo[] props = veh.GetType().GetProperties();

            //Withoug Image property
            if (!withImg)
            {
                foreach (PropertyInfo prop in props)
                {
                    // Matching is by the PROP_ constants, so an image property and its constant
                    // must keep the same name for it to be filtered out.
                    if (prop.Name == Vehicle.PROP_PLATE_IMG ||
                        prop.Name == Vehicle.PROP_HAZMAT_IMG ||
                        prop.Name == Vehicle.PROP_CLASSIF_IMG ||
                        prop.Name == Vehicle.PROP_CONTEXT_IMG
                        )
                        continue;
                    list.Add(prop.Name);
                }
            }
            else
            {
                // When images are requested, every public property is kept, including the derived
                // local times and FilterName.
                foreach (PropertyInfo prop in props)
                {
                    list.Add(prop.Name);
                }
            }

            return list;
        }

        /// <summary>
        /// Returns a list of the vehicle's properties usable in SQL query for data export
        /// </summary>
        /// <returns></returns>
        public static List<string> GetPropertiesForSqlQueryCollection()
        {
            // Besides the four images, the six local-time properties are dropped because they only
            // recompute their UTC partners, leaving one column per stored value. FilterName is
            // still listed even though it has no setter.
            List<string> list = new List<string>();
            Vehicle veh = new Vehicle();
            PropertyInfo[] props = veh.GetType().GetProperties();

            foreach (PropertyInfo prop in props)
            {
                if (prop.Name == Vehicle.PROP_PLATE_IMG ||
                        prop.Name == Vehicle.PROP_HAZMAT_IMG ||
                        prop.Name == Vehicle.PROP_CLASSIF_IMG ||
                        prop.Name == Vehicle.PROP_CONTEXT_IMG ||
                        
                        prop.Name == Vehicle.PROP_GLOBAL_DATETIMELOCAL ||
                        prop.Name == Vehicle.PROP_PLATE_DATETIMELOCAL ||
                        prop.Name == Vehicle.PROP_HAZMAT_DATETIMELOCAL ||
                        prop.Name == Vehicle.PROP_CLASSIF_DATETIMELOCAL ||
                        prop.Name == Vehicle.PROP_FILTER_DATETIMELOCAL ||
                        prop.Name == Vehicle.PROP_OVERHEIGHT_DATETIMELOCAL
                    )
                    continue;
                list.Add(prop.Name);
            }
            return list;
        }

        #region Notify changes

        /// <summary>
        /// Raised when a change is notified in a Vehicle
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called when a propery change to notify it
		/// </summary>
		/// <param name="name">Property name that changed</param>
		private void NotifyPropertyChanged(String name)
		{
			// With no subscriber the event field is null and the change passes silently. Setters
			// call this only after the field holds the new value, so handlers read the updated
			// state.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}

		#endregion //Notify changes

		//Camera
		private int _id = -1;
        /// <summary>
        /// Every setter below follows the same pattern: the field is written and the event raised
        /// only when the new value differs by !=, so assigning the same value twice raises one
        /// notification. For reference-typed properties, that test uses whatever == the property's
        /// type defines.
        /// </summary>
        public int Id { 
			get { return _id; }
			set { if (_id != value) { _id = value; NotifyPropertyChanged(PROP_ID); } }
		}

		/// <summary>
		/// LocalId and LocalIp carry XmlIgnore, so after a ToXmlString and VehicleFromXmlStr round
		/// trip they come back as -1 and null.
		/// </summary>
		private int _localId = -1;
        [XmlIgnore]
        public int LocalId {
			get { return _localId; }
			set { if (_localId != value) { _localId = value; NotifyPropertyChanged(PROP_LOCALID); } }
		}
        [XmlIgnore]
        public string LocalIp
        {
            get { return _localIp; }
            set { if (_localIp != value) { _localIp = value; NotifyPropertyChanged(PROP_LOCALIP); } }
        }

        // Ajout accident detection
        private int _incidentId = -1;
        /// <summary>
        /// Browsable(false) hides the property from property grids but not from reflection, so
        /// GetPropertiesCollection and MyEquals still include it.
        /// </summary>
        [Browsable(false)]
        public int IncidentId
        {
            get { return _incidentId; }
            set { if (_incidentId != value) { _incidentId = value; NotifyPropertyChanged(PROP_INCID); } }
        }
        [Browsable(false)]
        public Aid.IncType IncidentType
        {
            get { return _incType; }
            set { if (_incType != value) { _incType = value; NotifyPropertyChanged(PROP_INCTYPE); } }
        }

        private int _cameraId = -1;
		public int CameraId { 
			get { return _cameraId; } 
			set { if (_cameraId != value) { _cameraId = value; NotifyPropertyChanged(PROP_CAMERAID); } }
		}

		/// <summary>
		/// CameraName starts at CameraName.UNKNOWN() rather than null.
		/// </summary>
		private CameraName _cameraName = CameraName.UNKNOWN();
        [Browsable(false)]
        public CameraName CameraName {
			get { return _cameraName; }
			set { if (_cameraName != value) { _cameraName = value; NotifyPropertyChanged(PROP_CAMERANAME); } }
		}
        [XmlIgnore]
        public string CameraIp
        {
            get { return _cameraIp; }
            set { if (_cameraIp != value) { _cameraIp = value; NotifyPropertyChanged(PROP_CAMERAIP); } }
        }

        private int _laneId = -1;
        public int LaneId {
			get { return _laneId; }
			set { if (_laneId != value) { _laneId = value; NotifyPropertyChanged(PROP_LANEID); } }
		}

		private int _speed = -1;
        [Browsable(false)]
        public int Speed {
			get { return _speed; }
			set { if (_speed != value) { _speed = value; NotifyPropertyChanged(PROP_SPEED); } }
		}

		private int _headWayMSec = -1;
        [Browsable(false)]
        public int HeadWayMSec {
			get { return _headWayMSec; }
			set { if (_headWayMSec != value) { _headWayMSec = value; NotifyPropertyChanged(PROP_HEADWAY_MSEC); } }
		}
                
        [Browsable(false)]
        public Direction Direction
        {
            get { return _direction; }
            set { if (_direction != value) { _direction = value; NotifyPropertyChanged(PROP_DIRECTION); } }
        }

        //Global time
        private DateTime _globalDateTimeUtc = DateTime.MinValue;
		/// <summary>
		/// Changing the UTC time also raises GlobalDateTimeLocal, because that read-only property
		/// is computed from the same field and bound views would otherwise keep the old local
		/// value.
		/// </summary>
		public DateTime GlobalDateTimeUtc {
			get { return _globalDateTimeUtc; }
			set { if (_globalDateTimeUtc != value) { _globalDateTimeUtc = value; NotifyPropertyChanged(PROP_GLOBAL_DATETIMEUTC); NotifyPropertyChanged(PROP_GLOBAL_DATETIMELOCAL); } }
		}

        [XmlIgnore]
        public DateTime GlobalDateTimeLocal
        {
            // Converted on each read with the host's current time zone, so the same record shows
            // different local times on hosts in different zones.
            get { return _globalDateTimeUtc.ToLocalTime(); }
        }

        //ContextImage
        [Browsable(false)]
        public Images ContextImage {
			get { return _contextImage; }
			// The Merge methods assign new Images copies here rather than the source vehicle's
			// object.
			set { if (_contextImage != value) { _contextImage = value; NotifyPropertyChanged(PROP_CONTEXT_IMG); } }
		}

		//Plate reading
		public string PlateValue {
			get { return _plateValue; }
			set { if (_plateValue != value) { _plateValue = value; NotifyPropertyChanged(PROP_PLATE); } }
		}

		private DateTime _plateDateTimeUtc = DateTime.MinValue;
		public DateTime PlateDateTimeUtc {
			get { return _plateDateTimeUtc; }
			// When the plate time is the first reading time to arrive, GlobalDateTimeUtc takes it
			// too. For example, a new vehicle given PlateDateTimeUtc 08:15:02 gets
			// GlobalDateTimeUtc 08:15:02, and a later ClassifDateTimeUtc of 08:15:04 leaves it
			// unchanged. The global setter raises its own two notifications before the plate ones.
			set { if (_plateDateTimeUtc != value) {
					_plateDateTimeUtc = value;
					//IRIS3 solution to be compatible with IRIS2
					if (GlobalDateTimeUtc == DateTime.MinValue) 
						GlobalDateTimeUtc = value;
					NotifyPropertyChanged(PROP_PLATE_DATETIMEUTC); NotifyPropertyChanged(PROP_PLATE_DATETIMELOCAL); } }
		}

        [XmlIgnore]
        public DateTime PlateDateTimeLocal
        {
            get { return _plateDateTimeUtc.ToLocalTime(); }
        }

        private int _plateConfidence = -1;
		public int PlateConfidence {
			get { return _plateConfidence; }
			set { if (_plateConfidence != value) { _plateConfidence = value; NotifyPropertyChanged(PROP_PLATE_CONFIDENCE); } }
		}
        public string PlateNationality
        {
            get { return _plateNationality; }
            set { if (_plateNationality != value) { _plateNationality = value; NotifyPropertyChanged(PROP_PLATE_NATIONALITY); } }
        }

        //PlateImage
        [Browsable(false)]
        public Images PlateImage {
			get { return _plateImage; }
			set { if (_plateImage != value) { _plateImage = value; NotifyPropertyChanged(PROP_PLATE_IMG); } }
		}


        /// <summary>
        /// Plate position and size start at -1; MergeLprInfo copies all four together from the
        /// source vehicle.
        /// </summary>
        private int _plateLig = -1;
        [Browsable(false)]
        public int PlateLig
        {
            get { return _plateLig; }
            set { if (_plateLig != value) { _plateLig = value; NotifyPropertyChanged(PROP_PLATE_LIG); } }
        }
        private int _plateCol = -1;
        [Browsable(false)]
        public int PlateCol
        {
            get { return _plateCol; }
            set { if (_plateCol != value) { _plateCol = value; NotifyPropertyChanged(PROP_PLATE_COL); } }
        }
        private int _plateWidth = -1;
        [Browsable(false)]
        public int PlateWidth
        {
            get { return _plateWidth; }
            set { if (_plateWidth != value) { _plateWidth = value; NotifyPropertyChanged(PROP_PLATE_WIDTH); } }
        }
        private int _plateHeight = -1;
        [Browsable(false)]
        public int PlateHeight
        {
            get { return _plateHeight; }
            set { if (_plateHeight != value) { _plateHeight = value; NotifyPropertyChanged(PROP_PLATE_HEIGHT); } }
        }

        //HazMat reading
        public string HazMatValue {
			get { return _hazMatValue; }
			set { if (_hazMatValue != value) { _hazMatValue = value; NotifyPropertyChanged(PROP_HAZMAT); } }
		}

		private DateTime _hazMatDateTimeUtc = DateTime.MinValue;
		public DateTime HazMatDateTimeUtc {
			get { return _hazMatDateTimeUtc; }
            set
            {
                if (_hazMatDateTimeUtc != value)
                {
                    // Same fill-in rule as the plate time: of the plate, hazmat, classification
                    // and overheight times, the first one set on a vehicle with no global time
                    // decides GlobalDateTimeUtc.
                    _hazMatDateTimeUtc = value;
                    //IRIS3 solution to be compatible with IRIS2
                    if (GlobalDateTimeUtc == DateTime.MinValue)
                        GlobalDateTimeUtc = value;
                    NotifyPropertyChanged(PROP_HAZMAT_DATETIMEUTC); NotifyPropertyChanged(PROP_HAZMAT_DATETIMELOCAL);
                }
            }
        }

        [XmlIgnore]
        public DateTime HazMatDateTimeLocal
        {
            get { return _hazMatDateTimeUtc.ToLocalTime(); }
        }

        private int _hazMatConfidence = -1;
		public int HazMatConfidence {
			get { return _hazMatConfidence; }
			set { if (_hazMatConfidence != value) { _hazMatConfidence = value; NotifyPropertyChanged(PROP_HAZMAT_CONFIDENCE); } }
		}

        //HazMatImage
        [Browsable(false)]
        public Images HazMatImage {
			get { return _hazMatImage; }
			set { if (_hazMatImage != value) { _hazMatImage = value; NotifyPropertyChanged(PROP_HAZMAT_IMG); } }
		}

        /// <summary>
        /// Hazmat position and size start at -1 and are copied together by MergeHazMatInfo.
        /// </summary>
        private int _hazMatLig = -1;
        [Browsable(false)]
        public int HazMatLig
        {
            get { return _hazMatLig; }
            set { if (_hazMatLig != value) { _hazMatLig = value; NotifyPropertyChanged(PROP_HAZMAT_LIG); } }
        }
        private int _hazMatCol = -1;
        [Browsable(false)]
        public int HazMatCol
        {
            get { return _hazMatCol; }
            set { if (_hazMatCol != value) { _hazMatCol = value; NotifyPropertyChanged(PROP_HAZMAT_COL); } }
        }
        private int _hazMatWidth = -1;
        [Browsable(false)]
        public int HazMatWidth
        {
            get { return _hazMatWidth; }
            set { if (_hazMatWidth != value) { _hazMatWidth = value; NotifyPropertyChanged(PROP_HAZMAT_WIDTH); } }
        }
        private int _hazMatHeight = -1;
        [Browsable(false)]
        public int HazMatHeight
        {
            get { return _hazMatHeight; }
            set { if (_hazMatHeight != value) { _hazMatHeight = value; NotifyPropertyChanged(PROP_HAZMAT_HEIGHT); } }
        }

        #region Classification

        /// <summary>
        /// Starts at UNKNOWN(); MergeClassifInfo rebuilds this value from the source's text form
        /// instead of assigning the source's object.
        /// </summary>
        private Classification.Classification _classifValue = Classification.Classification.UNKNOWN();
        public Classification.Classification ClassifValue {
			get { return _classifValue; }
			set { if (_classifValue != value) { _classifValue = value; NotifyPropertyChanged(PROP_CLASSIF); } }
		}

		private DateTime _classifDateTimeUtc = DateTime.MinValue;
		public DateTime ClassifDateTimeUtc {
			get { return _classifDateTimeUtc; }
			// Same fill-in rule as PlateDateTimeUtc, so MergeClassifInfo can set GlobalDateTimeUtc
			// on a vehicle that had no reading yet.
			set { if (_classifDateTimeUtc != value) {
					_classifDateTimeUtc = value;
					//IRIS3 solution to be compatible with IRIS2
					if (GlobalDateTimeUtc == DateTime.MinValue) 
						GlobalDateTimeUtc = value;
					NotifyPropertyChanged(PROP_CLASSIF_DATETIMEUTC); NotifyPropertyChanged(PROP_CLASSIF_DATETIMELOCAL); } }
		}

        [XmlIgnore]
        public DateTime ClassifDateTimeLocal
        {
            get { return _classifDateTimeUtc.ToLocalTime(); }
        }

        /// <summary>
        /// Confidences start at -1 and appear with a % sign in the debug strings, so an unset one
        /// prints as -1%.
        /// </summary>
        private int _classifConfidence = -1;
		public int ClassifConfidence {
			get { return _classifConfidence; }
			set { if (_classifConfidence != value) { _classifConfidence = value; NotifyPropertyChanged(PROP_CLASSIF_CONFIDENCE); } }
		}

        //ClassifImage
        [Browsable(false)]
        public Images ClassifImage {
			get { return _classifImage; }
			set { if (_classifImage != value) { _classifImage = value; NotifyPropertyChanged(PROP_CLASSIF_IMG); } }
		}

        #endregion //Classification

        #region OverHeight

        //OverHeight detection
        public bool OverHeightValue {
			get { return _overHeightValue; }
			set { if (_overHeightValue != value) { _overHeightValue = value; NotifyPropertyChanged(PROP_OVERHEIGHT); } }
		}

		private DateTime _overHeightDateTimeUtc = DateTime.MinValue;
		public DateTime OverHeightDateTimeUtc {
			get { return _overHeightDateTimeUtc; }
			// Same fill-in rule for GlobalDateTimeUtc as the other reading times.
			set { if (_overHeightDateTimeUtc != value) {
					_overHeightDateTimeUtc = value;
					//IRIS3 solution to be compatible with IRIS2
					if (GlobalDateTimeUtc == DateTime.MinValue) 
						GlobalDateTimeUtc = value;
					NotifyPropertyChanged(PROP_OVERHEIGHT_DATETIMEUTC); NotifyPropertyChanged(PROP_OVERHEIGHT_DATETIMELOCAL); } }
		}

        [XmlIgnore]
        public DateTime OverHeightDateTimeLocal
        {
            get { return _overHeightDateTimeUtc.ToLocalTime(); }
        }

        private int _overHeightConfidence = -1;
		public int OverHeightConfidence {
			get { return _overHeightConfidence; }
			set { if (_overHeightConfidence != value) { _overHeightConfidence = value; NotifyPropertyChanged(PROP_OVERHEIGHT_CONFIDENCE); } }
		}

      
        #endregion //OverHeight

        //Filter state
        private Aid.IncFilter _filterState = Aid.IncFilter.Empty();
        /// <summary>
        /// Derived from the filter object: it returns that object's _filterName, or an empty string
        /// when no filter object is set. Having no setter, it is neither written by XmlSerializer
        /// nor compared by MyEquals.
        /// </summary>
        public string FilterName {
            get {if (_filterState != null)return _filterState._filterName; else return ""; }
        }
        [Browsable(false)]
		public Aid.IncFilter FilterState {
			get { return _filterState; }
			// FIELD_FILTER_NAME holds the same text as PROP_FILTER_NAME, so this second
			// notification tells bound views that the derived FilterName changed with its source.
			set { if (_filterState != value) { _filterState = value; NotifyPropertyChanged(PROP_FILTER_STATE); NotifyPropertyChanged(FIELD_FILTER_NAME); } }
		}

		private DateTime _filterDateTimeUtc = DateTime.MinValue;
		[Browsable(false)]
		public DateTime FilterDateTimeUtc {
			get { return _filterDateTimeUtc; }
			// Unlike the four reading times, setting the filter time never fills
			// GlobalDateTimeUtc.
			set { if (_filterDateTimeUtc != value) { _filterDateTimeUtc = value; NotifyPropertyChanged(PROP_FILTER_DATETIMEUTC); NotifyPropertyChanged(PROP_FILTER_DATETIMELOCAL); } }
		}

        [XmlIgnore]
        public DateTime FilterDateTimeLocal
        {
            get { return _filterDateTimeUtc.ToLocalTime(); }
        }

        //Archived state
        private string _archived = NOTARCHIVED;
        [Browsable(false)]
        public string Archived {
			get { return _archived; }
			set { if (_archived != value) { _archived = value; NotifyPropertyChanged(PROP_ARCHIVED); } }
		}

        [Browsable(false)]
        public string Comment {
			get { return _comment; }
			set { if (_comment != value) { _comment = value; NotifyPropertyChanged(PROP_COMMENT); } }
		}
        [Browsable(false)]
        public string Note {
			get { return _note; }
			set { if (_note != value) { _note = value; NotifyPropertyChanged(PROP_NOTE); } }
		}

		public string RouteName
        {
            get { return _routeName; }
            set { if (_routeName != value) { _routeName = value; NotifyPropertyChanged(PROP_ROUTENAME); } }
        }

        [Browsable(false)]
        public int MetricPoint
        {
            get { return _metricPoint; }
            set { if (_metricPoint != value) { _metricPoint = value; NotifyPropertyChanged(PROP_METRICPOINT); } }
        }

        #region Static Methods

        /// <summary>
        /// Returns a fresh default Vehicle for null or empty text and also for any deserialization
        /// error. A caller therefore gets a Vehicle with Id -1 in both cases and cannot tell bad
        /// XML from no XML.
        /// </summary>
        public static Vehicle VehicleFromXmlStr(string xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "")
                    return new Vehicle();

                // XmlSerializer fills only public read/write properties without XmlIgnore, so
                // LocalId, LocalIp and CameraIp keep their defaults on the result.
                XmlSerializer serializer = new XmlSerializer(typeof(Vehicle));
                StringReader stringReader = new StringReader(xmlSettings);

                return (Vehicle)serializer.Deserialize(stringReader);
            }
            catch
            {
                return new Vehicle();
            }
        }

        /// <summary>
        /// Counterpart of ToXmlEncodedString: the text first goes through
        /// Compression.Decompress_String, and a failure there falls into the same catch and yields
        /// a default Vehicle.
        /// </summary>
        public static Vehicle VehicleFromXmlEncodedStr(string xmlEncodedSettings)
        {
            try
            {
                if (xmlEncodedSettings == null || xmlEncodedSettings == "")
                    return new Vehicle();

                string xmlSettings = Compression.Decompress_String(xmlEncodedSettings);

                XmlSerializer serializer = new XmlSerializer(typeof(Vehicle));
                StringReader stringReader = new StringReader(xmlSettings);

                return (Vehicle)serializer.Deserialize(stringReader);
            }
            catch
            {
                return new Vehicle();
            }
        }

        #endregion //Static Methods

        #region Serialization

        /// <summary>
        /// Serializes with the runtime type from GetType; the text is the plain form that
        /// VehicleFromXmlStr reads.
        /// </summary>
        public string ToXmlString()
		{
			StringWriter writer = new StringWriter();
			XmlSerializer serializer = new XmlSerializer(this.GetType());

			serializer.Serialize(writer, this);

			return writer.ToString();
		}

        /// <summary>
        /// Produces the same XML as ToXmlString passed through Compression.Compress_String, so it
        /// must be read back with VehicleFromXmlEncodedStr rather than VehicleFromXmlStr.
        /// </summary>
        public string ToXmlEncodedString()
        {
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(this.GetType());

            serializer.Serialize(writer,this);

            return Compression.Compress_String(writer.ToString());
        }


        #endregion //Serialization

        #region Overrided Methods

        /// <summary>
        /// Casting to object makes the null tests compare references; comparing the Vehicle values
        /// directly would call this operator again and recurse. Two nulls are equal, one null is
        /// unequal, and otherwise the reflection comparison decides.
        /// </summary>
        public static bool operator ==(Vehicle a, Vehicle b)
        {
            if ((((object)a != null) && ((object)b == null)))
                return false;

            if ((((object)a == null) && ((object)b != null)))
                return false;

            if ((((object)a == null) && ((object)b == null)))
                return true;

            return a.MyEquals(b);
        }

        /// <summary>
        /// Mirror of ==, with each result inverted, so a != b always gives the opposite of a == b.
        /// </summary>
        public static bool operator !=(Vehicle a, Vehicle b)
        {
            if ((((object)a != null) && ((object)b == null)))
                return true;

            if ((((object)a == null) && ((object)b != null)))
                return true;

            if ((((object)a == null) && ((object)b == null)))
                return false;

            return !(a.MyEquals(b));
        }

        /// <summary>
        /// Equals, == and != all go through MyEquals, so they share one rule.
        /// </summary>
        public override bool Equals(object obj)
        {
            return MyEquals(obj);
        }

        /// <summary>
        /// Compares value by value over every public property that has both a getter and a setter,
        /// read through reflection. Derived get-only properties such as the local times and
        /// FilterName are left out, while XmlIgnore and Browsable(false) properties are included.
        /// </summary>
        private bool MyEquals(object obj)
        {
            try
            {
                // Values read from a database row can be DBNull.Value, which is treated as unequal
                // to any vehicle.
                if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                    return false;

                Type type = typeof(Vehicle);
                PropertyInfo[] propertyInfoCollection = type.GetProperties();
                foreach (PropertyInfo propertyInfo in propertyInfoCollection)
                {
                    if (propertyInfo.CanRead && propertyInfo.CanWrite)
                    {
                        // If obj is not a Vehicle, GetValue throws for the foreign target object,
                        // and the catch below turns that into false.
                        object val1 = type.GetProperty(propertyInfo.Name).GetValue(this, null);
                        object val2 = type.GetProperty(propertyInfo.Name).GetValue(obj, null);
                        
                        // Both directions are tested so that one null side and one set side give
                        // false. With val1 null and val2 set, the first test is skipped and
                        // val2.Equals(null) fails the second; two nulls pass both.
                        if (val1 != null && !val1.Equals(val2))
                            return false;
                        if (val2 != null && !val2.Equals(val1))
                            return false;
                    }
                }

                // Reached only when every read/write property matched.
                return true;
            }
            catch
            {
                //To avoid all security issues and all other reasons that whould make the reflexion fail
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Built only from value-compared properties that MyEquals also compares, so equal
            // vehicles give equal hash codes.
            unchecked
            {
                // Starts at 17, and for each field multiplies by 31 and adds that field's hash;
                // unchecked lets the products wrap on overflow instead of throwing in a checked
                // build. For example, Id 5 and CameraId 2 give 17*31+5 = 532, then 532*31+2 =
                // 16494. A null plate adds 0.
                int hash = 17;
                hash = hash * 31 + _id.GetHashCode();
                hash = hash * 31 + _cameraId.GetHashCode();
                hash = hash * 31 + _laneId.GetHashCode();
                hash = hash * 31 + _globalDateTimeUtc.GetHashCode();
                hash = hash * 31 + (_plateValue != null ? _plateValue.GetHashCode() : 0);
                return hash;
            }
        }

        /// <summary>
        /// Copies the classification result and filter state from another Vehicle onto this one.
        /// vehToMerge must not be null, and its FilterState must not be null either, because
        /// IsAidFiltered is called on it after the copy. The image is replaced by a new Images
        /// built from the source's image only when the source has one; otherwise this vehicle keeps
        /// its own.
        /// </summary>
        public void MergeClassifInfo(Vehicle vehToMerge)
        {
            ClassifConfidence = vehToMerge.ClassifConfidence;
            ClassifDateTimeUtc = vehToMerge.ClassifDateTimeUtc;
            // Rebuilt from the text form so that this vehicle gets its own Classification
            // instance.
            ClassifValue = new Classification.Classification(vehToMerge.ClassifValue.ToString());
            if (vehToMerge.ClassifImage != null)
                ClassifImage = new Images(vehToMerge.ClassifImage);

            FilterDateTimeUtc = vehToMerge.FilterDateTimeUtc;
            // The filter is taken after the classification so the check below can override it: an
            // Aid-filtered vehicle ends with LIGHTVEHICLE whatever the source said, raising two
            // ClassifValue notifications.
            FilterState = vehToMerge.FilterState;

            //Update classification according to filters
            if (FilterState.IsAidFiltered())
            {
                //if Aid "filter" uncheck classification
                ClassifValue = Classification.Classification.LIGHTVEHICLE();
            }
        }

        /// <summary>
        /// Copies the plate reading plus speed, headway and direction from another Vehicle.
        /// PlateImage and ContextImage are replaced by new Images copies only when the source has
        /// them, so a source without images leaves the existing ones in place. Setting
        /// PlateDateTimeUtc here may also fill GlobalDateTimeUtc.
        /// </summary>
        public void MergeLprInfo(Vehicle vehToMerge)
        {
            PlateCol = vehToMerge.PlateCol;
            PlateLig = vehToMerge.PlateLig;
            PlateWidth = vehToMerge.PlateWidth;
            PlateHeight = vehToMerge.PlateHeight;
            //Confidence
            PlateConfidence = vehToMerge.PlateConfidence;
            PlateDateTimeUtc = vehToMerge.PlateDateTimeUtc;
            PlateNationality = vehToMerge.PlateNationality;
            PlateValue = vehToMerge.PlateValue;

            Speed = vehToMerge.Speed;
            HeadWayMSec = vehToMerge.HeadWayMSec;
            Direction = vehToMerge.Direction;

            if (vehToMerge.PlateImage != null)
                PlateImage = new Images(vehToMerge.PlateImage);
            if (vehToMerge.ContextImage != null)
                ContextImage = new Images(vehToMerge.ContextImage);
        }

        /// <summary>
        /// Copies the hazmat reading and the direction. Unlike MergeLprInfo, it takes the context
        /// image only when this vehicle has none, so a context image already present is kept.
        /// </summary>
        public void MergeHazMatInfo(Vehicle vehToMerge)
        {
            HazMatValue = vehToMerge.HazMatValue;
            HazMatDateTimeUtc = vehToMerge.HazMatDateTimeUtc;
            HazMatConfidence = vehToMerge.HazMatConfidence;
            HazMatLig = vehToMerge.HazMatLig;
            HazMatCol = vehToMerge.HazMatCol;
            HazMatWidth = vehToMerge.HazMatWidth;
            HazMatHeight = vehToMerge.HazMatHeight;
            // Direction is copied by both MergeLprInfo and this method, so whichever merge runs
            // last decides it.
            Direction = vehToMerge.Direction;

            if (vehToMerge.HazMatImage != null)
                HazMatImage = new Images(vehToMerge.HazMatImage);
            if (this.ContextImage == null && vehToMerge.ContextImage != null)
                ContextImage = new Images(vehToMerge.ContextImage);
        }

        #endregion //Methods

        #region Debug Methods

        /// <summary>
        /// Builds a one-line debug summary, adding a reading's section only when its UTC time
        /// differs from MinValue, that is once that reading has arrived. For example, CameraId 3
        /// with only a plate AB123, nationality F and confidence 87 gives "CamId=3 Plate=AB123
        /// Country=F PlateConf.=87%".
        /// </summary>
        public override string ToString()
        {
            string toString = ("CamId=" + CameraId.ToString());
            if (PlateDateTimeUtc != DateTime.MinValue)
            {
                toString += " Plate=" + PlateValue;
                toString += " Country=" + PlateNationality;
                toString += " PlateConf.=" + PlateConfidence.ToString() + "%";
            }
            if (HazMatDateTimeUtc != DateTime.MinValue)
            {
                toString += " HazMat=" + HazMatValue;
                toString += " HazMatConf.=" + HazMatConfidence.ToString() + "%";
            }
            if (ClassifDateTimeUtc != DateTime.MinValue)
            {
                toString += " Classif=" + ClassifValue.ToString();
                toString += " ClassifConf.=" + ClassifConfidence.ToString() + "%";
            }
            return toString;
        }

        /// <summary>
        /// Unlike ToString, prints the hazmat fields whether or not a hazmat reading arrived, so an
        /// unset vehicle shows an empty value and Confidence=-1%.
        /// </summary>
        public string ToHazMatString()
        {
            return ("CamId=" + CameraId.ToString() + " HazMat=" + HazMatValue + " Confidence=" + HazMatConfidence.ToString() + "%");
        }

        /// <summary>
        /// Also prints FilterState through its ToString, so FilterState must not be null here.
        /// </summary>
        public string ToClassifString()
        {
            return ("CamId=" + CameraId.ToString() + " Classif=" + ClassifValue + " Confidence=" + ClassifConfidence.ToString() + "% FilterState=" + FilterState.ToString());
        }

        /// <summary>
        /// Prints the plate fields unconditionally, like ToHazMatString, so unset values show as
        /// empty text and -1%.
        /// </summary>
        public string ToPlateString()
        {
            return ("CamId=" + CameraId.ToString() + " Plate=" + PlateValue + " Country=" + PlateNationality + " Confidence=" + PlateConfidence.ToString() + "%");
        }

        #endregion //DebugMethods

        #region Label traductions

        /// <summary>
        /// Maps a PROP_ name to its localized label from the given Languages. Most labels come from
        /// the vehicle string set, and the comment, note, route and metric point labels come from
        /// the general strings. Because case labels must be distinct constants, a new PROP_
        /// constant that repeats an existing value will not compile here.
        /// </summary>
        public static string TranslateProperty(string property, Languages languages)
        {
            switch(property)
            {
                case Vehicle.PROP_ID:
                    return languages.@global.vehicle.GetString_VehId();
                case Vehicle.PROP_LOCALID:
                    return languages.@global.vehicle.GetString_LocalId();
                case Vehicle.PROP_LOCALIP:
                    return languages.@global.vehicle.GetString_LocalIp();
                case Vehicle.PROP_INCID:
                    return languages.@global.vehicle.GetString_IncidentId();
                case Vehicle.PROP_INCTYPE:
                    return languages.@global.vehicle.GetString_IncidentType();
                case Vehicle.PROP_CAMERAID:
                    return languages.@global.vehicle.GetString_CameraId();
                case Vehicle.PROP_CAMERANAME:
                    return languages.@global.vehicle.GetString_CameraName();
                case Vehicle.PROP_CAMERAIP:
                    return languages.@global.vehicle.GetString_CameraIp();
                case Vehicle.PROP_LANEID:
                    return languages.@global.vehicle.GetString_LaneId();
                case Vehicle.PROP_SPEED:
                    return languages.@global.vehicle.GetString_Speed();
                case Vehicle.PROP_HEADWAY_MSEC:
                    return languages.@global.vehicle.GetString_HeadWayMSec();
                case Vehicle.PROP_DIRECTION:
                    return languages.@global.vehicle.GetString_Direction();
                case Vehicle.PROP_GLOBAL_DATETIMEUTC:
                    return languages.@global.vehicle.GetString_GlobalDateTimeUtc();
                case Vehicle.PROP_GLOBAL_DATETIMELOCAL:
                    return languages.@global.vehicle.GetString_GlobalDateTimeLocal();
                case Vehicle.PROP_PLATE:
                    return languages.@global.vehicle.GetString_PlateValue();
                case Vehicle.PROP_PLATE_DATETIMEUTC:
                    return languages.@global.vehicle.GetString_PlateDateTimeUtc();
                case Vehicle.PROP_PLATE_DATETIMELOCAL:
                    return languages.@global.vehicle.GetString_PlateDateTimeLocal();
                case Vehicle.PROP_PLATE_CONFIDENCE:
                    return languages.@global.vehicle.GetString_PlateConfidence();
                case Vehicle.PROP_PLATE_NATIONALITY:
                    return languages.@global.vehicle.GetString_PlateNationality();
                case Vehicle.PROP_PLATE_LIG:
                    return languages.@global.vehicle.GetString_PlateLig();
                case Vehicle.PROP_PLATE_COL:
                    return languages.@global.vehicle.GetString_PlateCol();
                case Vehicle.PROP_PLATE_WIDTH:
                    return languages.@global.vehicle.GetString_PlateWidth();
                case Vehicle.PROP_PLATE_HEIGHT:
                    return languages.@global.vehicle.GetString_PlateHeight();
                case Vehicle.PROP_CONTEXT_IMG:
                    return languages.@global.vehicle.GetString_ContextImg();
                // The image labels answer to these Xml- and Bmp-suffixed names, so the plain
                // PlateImage, HazMatImage and ClassifImage names fall through to the default.
                case "PlateImageXml":
                case "PlateImageBmp":
                    return languages.@global.vehicle.GetString_PlateImg();
                case Vehicle.PROP_HAZMAT:
                    return languages.@global.vehicle.GetString_HazMatValue();
                case Vehicle.PROP_HAZMAT_DATETIMEUTC:
                    return languages.@global.vehicle.GetString_HazMatDateTimeUtc();
                case Vehicle.PROP_HAZMAT_DATETIMELOCAL:
                    return languages.@global.vehicle.GetString_HazMatDateTimeLocal();
                case Vehicle.PROP_HAZMAT_CONFIDENCE:
                    return languages.@global.vehicle.GetString_HazMatConfidence();
                case Vehicle.PROP_HAZMAT_LIG:
                    return languages.@global.vehicle.GetString_HazMatLig();
                case Vehicle.PROP_HAZMAT_COL:
                    return languages.@global.vehicle.GetString_HazMatCol();
                case Vehicle.PROP_HAZMAT_WIDTH:
                    return languages.@global.vehicle.GetString_HazMatWidth();
                case Vehicle.PROP_HAZMAT_HEIGHT:
                    return languages.@global.vehicle.GetString_HazMatHeight();
                case "HazMatImageXml":
                case "HazMatImageBmp":
                    return languages.@global.vehicle.GetString_HazMatImg();
                case Vehicle.PROP_CLASSIF:
                    return languages.@global.vehicle.GetString_ClassifValue();
                case Vehicle.PROP_CLASSIF_DATETIMEUTC:
                    return languages.@global.vehicle.GetString_ClassifDateTimeUtc();
                case Vehicle.PROP_CLASSIF_DATETIMELOCAL:
                    return languages.@global.vehicle.GetString_ClassifDateTimeLocal();
                case Vehicle.PROP_CLASSIF_CONFIDENCE:
                    return languages.@global.vehicle.GetString_ClassifConfidence();
                case "ClassifImageXml":
                case "ClassifImageBmp":
                    return languages.@global.vehicle.GetString_ClassifImg();
                case Vehicle.PROP_OVERHEIGHT:
                    return languages.@global.vehicle.GetString_OverHeightValue();
                case Vehicle.PROP_OVERHEIGHT_DATETIMEUTC:
                    return languages.@global.vehicle.GetString_OverHeightDateTimeUtc();
                case Vehicle.PROP_OVERHEIGHT_DATETIMELOCAL:
                    return languages.@global.vehicle.GetString_OverHeightDateTimeLocal();
                case Vehicle.PROP_OVERHEIGHT_CONFIDENCE:
                    return languages.@global.vehicle.GetString_OverHeightConfidence();
                case Vehicle.PROP_FILTER_NAME:
                    return languages.@global.vehicle.GetString_FilterName();
                case Vehicle.PROP_FILTER_STATE:
                    return languages.@global.vehicle.GetString_FilterState();
                case Vehicle.PROP_FILTER_DATETIMEUTC:
                    return languages.@global.vehicle.GetString_FilterDateTimeUtc();
                case Vehicle.PROP_FILTER_DATETIMELOCAL:
                    return languages.@global.vehicle.GetString_FilterDateTimeLocal();
                case Vehicle.PROP_ARCHIVED:
                    return languages.@global.vehicle.GetString_Archived();

                // These four labels come from the general string set rather than the vehicle one.
                case Vehicle.PROP_COMMENT: return languages.@global.generalStrings.GetString_GLOBAL_STRING_COMMENT();
                case Vehicle.PROP_NOTE: return languages.@global.generalStrings.GetString_GLOBAL_STRING_NOTE();
                case Vehicle.PROP_ROUTENAME: return languages.@global.generalStrings.GetString_GLOBAL_STRING_ROUTENAME();
                case Vehicle.PROP_METRICPOINT: return languages.@global.generalStrings.GetString_GLOBAL_STRING_METRICPOINT();

                // Fallback for any name without a label, including FIELD_ names that differ from
                // their PROP_ partner, such as "FilteredState" and "Route".
                default:
                    return "?";
            }
        }

        #endregion Label traductions
    }
}
