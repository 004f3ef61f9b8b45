/*
 * Holds one detected vehicle record: identity, camera and lane, the plate, hazmat, classification
 * and over-height readings with their timestamps and confidences, a list of typed images, a filter
 * state, archive flags and ten reference key name and value pairs. Each setter raises
 * PropertyChanged with its PROP_ constant, and only when the value actually changes. The first
 * detection timestamp written also fills GlobalDateTimeUtc. Static helpers build property-name
 * lists by reflection and turn names and values into display strings through a Languages object.
 * Instances round-trip through XmlSerializer, optionally compressed, compare by reflecting over
 * read-write properties, and Merge methods copy one reading's fields from another instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

using Ralvero.Core.Controls.Languages;
using Ralvero.Core.Net;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;
using Ralvero.Core.Types.Mask;
using Ralvero.Core.Types.Syst.Data;

using static Ralvero.Core.Types.Aid;

namespace Ralvero.Core.Types.Vehicle
{
    [Serializable]
    public partial class Vehicle : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Id and most numeric fields start at -1 rather than 0. A freshly built vehicle, or one
        /// returned by a reader after a parse failure, therefore carries -1 in its ids, speed,
        /// headway, confidences and box values.
        /// </summary>
        private int _id = -1;
        public const string Filter_LowConfidenceStr = "LowConfidence";
        /// <summary>
        /// Lists the name of every public instance property in the order reflection returns them.
        /// This includes read-only derived ones such as the local-time, bitmap, image XML and
        /// FilterName properties. A default Vehicle is constructed only to get its runtime type, so
        /// all field initializers, including CameraName.UNKNOWN() and IncFilter.Empty(), run on
        /// each call.
        /// </summary>
        public static List<string> GetPropertiesCollectionFull()
        {
            List<string> properties = new List<string>();
            Vehicle veh = new Vehicle();
            foreach (PropertyInfo info in veh.GetType().GetProperties())
            {
                properties.Add(info.Name);
            }
            return properties;
        }
        /// <summary>
        /// Starts from the same full reflection list and drops the ten RefKeyName properties. The
        /// RefKeyValue properties, Images, ImagesXml, ContextImage and the bitmap properties stay.
        /// When withImg is false, the nine image XML names from GetImageXmlPropertiesCollection are
        /// removed as well. With true, the result is the full list minus the ten key names.
        /// </summary>
        public static List<string> GetPropertiesCollection(bool withImg=false)
        {
            List<string> properties = new List<string>();
            Vehicle veh = new Vehicle();
            foreach (PropertyInfo info in veh.GetType().GetProperties())
            {
                properties.Add(info.Name);
            }
            // List.Remove removes the first match and does nothing when the name is absent, so
            // these steps never throw. If a property were renamed without its constant, its name
            // would simply stay in the result.
            properties.Remove(PROP_REFKEYNAME1);
            properties.Remove(PROP_REFKEYNAME2);
            properties.Remove(PROP_REFKEYNAME3);
            properties.Remove(PROP_REFKEYNAME4);
            properties.Remove(PROP_REFKEYNAME5);
            properties.Remove(PROP_REFKEYNAME6);
            properties.Remove(PROP_REFKEYNAME7);
            properties.Remove(PROP_REFKEYNAME8);
            properties.Remove(PROP_REFKEYNAME9);
            properties.Remove(PROP_REFKEYNAME10);
            if (!withImg)
            {
                // The image XML names come from the shared helper, so a name added there is
                // dropped here automatically.
                foreach (string str in GetImageXmlPropertiesCollection())
                {
                    properties.Remove(str);
                }
            }
            return properties;
        }
        /// <summary>
        /// Keeps every property name except Images and the six derived local-time names, seven
        /// exclusions in all. The six are global, plate, hazmat, classification, filter and
        /// over-height. The computed image XML, bitmap and FilterName properties are still
        /// included, as are the ten RefKeyName properties.
        /// </summary>
        public static List<string> GetPropertiesForSqlQueryCollection()
        {
            List<string> properties = new List<string>();
            Vehicle veh = new Vehicle();
            foreach (PropertyInfo info in veh.GetType().GetProperties())
            {
                // Each name is tested against all seven constants. A new derived local-time
                // property is listed here unless its constant is added to this condition.
                if ((info.Name != PROP_IMAGES) && (info.Name != PROP_GLOBAL_DATETIMELOCAL) && (info.Name != PROP_PLATE_DATETIMELOCAL) && (info.Name != PROP_HAZMAT_DATETIMELOCAL) && (info.Name != PROP_CLASSIF_DATETIMELOCAL)
                && (info.Name != PROP_FILTER_DATETIMELOCAL) && (info.Name != PROP_OVERHEIGHT_DATETIMELOCAL))
                {
                    properties.Add(info.Name);
                }
            }
            return properties;
        }
        /// <summary>
        /// Derives from GetPropertiesCollection(withImg), then removes Id, LocalId, the four
        /// over-height properties and Images. Images must be removed here explicitly because the
        /// base list never drops it. Example: with withImg false, the result still holds PlateValue
        /// and ContextImage but no OverHeightValue and no PlateImageXml.
        /// </summary>
        public static List<string> GetWildCharPropertiesCollection(bool withImg=false)
        {
            List<string> properties = GetPropertiesCollection(withImg);
            properties.Remove(PROP_ID);
            properties.Remove(PROP_LOCALID);
            properties.Remove(PROP_OVERHEIGHT);
            properties.Remove(PROP_OVERHEIGHT_DATETIMEUTC);
            properties.Remove(PROP_OVERHEIGHT_DATETIMELOCAL);
            properties.Remove(PROP_OVERHEIGHT_CONFIDENCE);
            properties.Remove(PROP_IMAGES);
            return properties;
        }
        /// <summary>
        /// Takes the wildcard list built without image XML names and appends the nine bitmap image
        /// names from GetImageBmpPropertiesCollection.
        /// </summary>
        public static List<string> GetPDFPropertiesCollection(bool withImg=false)
        {
            List<string> properties = GetWildCharPropertiesCollection(false);
            properties.AddRange(GetImageBmpPropertiesCollection());
            return properties;
        }
        /// <summary>
        /// Returns the nine image XML property names in a fixed order: plate, hazmat,
        /// classification, then context and context 1 to 5. GetPropertiesCollection removes exactly
        /// these names when images are not wanted.
        /// </summary>
        public static List<string> GetImageXmlPropertiesCollection()
        {
            List<string> properties = new List<string>();
            properties.Add(PROP_IMGXML_PLATE);
            properties.Add(PROP_IMGXML_HAZMAT);
            properties.Add(PROP_IMGXML_CLASSIF);
            properties.Add(PROP_IMGXML_CONTEXT);
            properties.Add(PROP_IMGXML_CONTEXT1);
            properties.Add(PROP_IMGXML_CONTEXT2);
            properties.Add(PROP_IMGXML_CONTEXT3);
            properties.Add(PROP_IMGXML_CONTEXT4);
            properties.Add(PROP_IMGXML_CONTEXT5);
            return properties;
        }
        /// <summary>
        /// Returns the nine bitmap property names in the same slot order as the XML list.
        /// GetPDFPropertiesCollection appends them to its result.
        /// </summary>
        public static List<string> GetImageBmpPropertiesCollection()
        {
            List<string> properties = new List<string>();
            properties.Add(PROP_IMGBMP_PLATE);
            properties.Add(PROP_IMGBMP_HAZMAT);
            properties.Add(PROP_IMGBMP_CLASSIF);
            properties.Add(PROP_IMGBMP_CONTEXT);
            properties.Add(PROP_IMGBMP_CONTEXT1);
            properties.Add(PROP_IMGBMP_CONTEXT2);
            properties.Add(PROP_IMGBMP_CONTEXT3);
            properties.Add(PROP_IMGBMP_CONTEXT4);
            properties.Add(PROP_IMGBMP_CONTEXT5);
            return properties;
        }
        /// <summary>
        /// The PROP_ constants are the names passed to PropertyChanged and matched in
        /// TranslateProperty and TranslatePropertyValue. Each must equal its property's name, or
        /// lookups by name and the value-translation switch miss it.
        /// </summary>
        public const string PROP_ID = "Id";
        public const string FIELD_ID = "Id";
        public int Id
        {
            get { return _id; }
            set
            {
                // Comparing before assigning means that writing the current value again raises no
                // notification. The same pattern is repeated in every setter below.
                if (_id!=value)
                {
                    _id = value;
                    NotifyPropertyChanged(PROP_ID);
                }
            }
        }
        /// <summary>
        /// LocalId is a separate counter from Id, and both are dropped from the wildcard list. It
        /// starts at -1 like Id.
        /// </summary>
        private int _localId = -1;
        public const string PROP_LOCALID = "LocalId";
        public const string FIELD_LOCALID = "LocalId";
        public int LocalId
        {
            get { return _localId; }
            set
            {
                if (_localId != value)
                {
                    _localId = value;
                    NotifyPropertyChanged(PROP_LOCALID);
                }
            }
        }
        /// <summary>
        /// LocalIp and CameraIp are plain strings with no format check. String inequality compares
        /// by value, so assigning an equal but distinct string raises nothing.
        /// </summary>
        private string _localIp;
        public const string PROP_LOCALIP = "LocalIp";
        public const string FIELD_LOCALIP = "LocalIp";
        public string LocalIp
        {
            get { return _localIp; }
            set
            {
                if (_localIp != value)
                {
                    _localIp = value;
                    NotifyPropertyChanged(PROP_LOCALIP);
                }
            }
        }
        /// <summary>
        /// IncidentId starts at -1 and takes part in MyEquals like every other read-write property.
        /// </summary>
        private int _incidentId = -1;
        public const string PROP_INCID = "IncidentId";
        public const string FIELD_INCID = "IncidentId";
        public int IncidentId
        {
            get { return _incidentId; }
            set
            {
                if (_incidentId != value)
                {
                    _incidentId = value;
                    NotifyPropertyChanged(PROP_INCID);
                }
            }
        }
        /// <summary>
        /// IncidentType has no initializer. TranslatePropertyValue renders it through
        /// ToLanguageString instead of ToString.
        /// </summary>
        private Aid.IncType _incType;
        public const string PROP_INCTYPE = "IncidentType";
        public const string FIELD_INCTYPE = "IncidentType";

        public Aid.IncType IncidentType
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
        /// <summary>
        /// CameraId is part of GetHashCode, the export file name and every log line below.
        /// </summary>
        private int _cameraId = -1;
        public const string PROP_CAMERAID = "CameraId";
        public const string FIELD_CAMERAID = "CameraId";
        public int CameraId
        {
            get { return _cameraId; }
            set
            {
                if (_cameraId != value)
                {
                    _cameraId = value;
                    NotifyPropertyChanged(PROP_CAMERAID);
                }
            }
        }
        /// <summary>
        /// Defaults to CameraName.UNKNOWN() rather than null. The setter's test uses the !=
        /// operator defined by CameraName, or reference comparison if it defines none.
        /// </summary>
        private CameraName _cameraName = CameraName.UNKNOWN();
        public const string PROP_CAMERANAME = "CameraName";
        public const string FIELD_CAMERANAME = "CameraName";
        public CameraName CameraName
        {
            get { return _cameraName; }
            set
            {
                if (_cameraName != value)
                {
                    _cameraName = value;
                    NotifyPropertyChanged(PROP_CAMERANAME);
                }
            }
        }
        private string _cameraIp;
        public const string PROP_CAMERAIP = "CameraIp";
        public const string FIELD_CAMERAIP = "CameraIp";

        public string CameraIp
        {
            get { return _cameraIp; }
            set
            {
                if (_cameraIp != value)
                {
                    _cameraIp = value;
                    NotifyPropertyChanged(PROP_CAMERAIP);
                }
            }
        }

        /// <summary>
        /// LaneId appears in the export file name as the "_L" part and in GetHashCode.
        /// </summary>
        private int _laneId = -1;
        public const string PROP_LANEID = "LaneId";
        public const string FIELD_LANEID = "LaneId";
        public int LaneId
        {
            get { return _laneId; }
            set
            {
                if (_laneId != value)
                {
                    _laneId = value;
                    NotifyPropertyChanged(PROP_LANEID);
                }
            }
        }
        /// <summary>
        /// Speed and HeadWayMSec are copied by MergeLprInfo together with the plate reading. The
        /// setters accept any int.
        /// </summary>
        private int _speed = -1;
        public const string PROP_SPEED = "Speed";
        public const string FIELD_SPEED = "Speed";
        public int Speed
        {
            get { return _speed; }
            set
            {
                if (_speed != value)
                {
                    _speed = value;
                    NotifyPropertyChanged(PROP_SPEED);
                }
            }
        }
        private int _headWayMSec = -1;
        public const string PROP_HEADWAY_MSEC = "HeadWayMSec";
        public const string FIELD_HEADWAY_MSEC = "HeadWayMSec";
        public int HeadWayMSec
        {
            get { return _headWayMSec; }
            set
            {
                if (_headWayMSec != value)
                {
                    _headWayMSec = value;
                    NotifyPropertyChanged(PROP_HEADWAY_MSEC);
                }
            }
        }
        /// <summary>
        /// Direction starts null, unlike CameraName and ClassifValue. While it is null,
        /// TranslatePropertyValue returns an empty string and ToLanguageString is never reached.
        /// </summary>
        private Direction _direction = null;
        public const string PROP_DIRECTION = "Direction";
        public const string FIELD_DIRECTION = "Direction";
        public Direction Direction
        {
            get { return _direction; }
            set
            {
                if (_direction != value)
                {
                    _direction = value;
                    NotifyPropertyChanged(PROP_DIRECTION);
                }
            }
        }
        /// <summary>
        /// GlobalDateTimeUtc starts at DateTime.MinValue, which the reading timestamp setters treat
        /// as unset. It can be written directly. Otherwise it is filled by the first of
        /// PlateDateTimeUtc, HazMatDateTimeUtc, ClassifDateTimeUtc or OverHeightDateTimeUtc to
        /// receive a new value. FilterDateTimeUtc never fills it.
        /// </summary>
        private DateTime _globalDateTimeUtc = DateTime.MinValue;
        public const string PROP_GLOBAL_DATETIMEUTC = "GlobalDateTimeUtc";
        public const string FIELD_GLOBAL_DATETIMEUTC = "GlobalDateTimeUtc";
        public const string PROP_GLOBAL_DATETIMELOCAL = "GlobalDateTimeLocal";
        public DateTime GlobalDateTimeUtc
        {
            get { return _globalDateTimeUtc; }
            set
            {
                if (_globalDateTimeUtc != value)
                {
                    _globalDateTimeUtc = value;
                    NotifyPropertyChanged(PROP_GLOBAL_DATETIMEUTC);
                    // The local-time view is derived from this field, so its change is announced
                    // together with the UTC change for bindings that show the local value.
                    NotifyPropertyChanged(PROP_GLOBAL_DATETIMELOCAL);
                }
            }
        }
        /// <summary>
        /// Read-only conversion to local time. ToLocalTime treats a value whose Kind is Unspecified
        /// as UTC, and DateTime.MinValue has that Kind. Having no setter, this property is skipped
        /// by XmlSerializer and by MyEquals.
        /// </summary>
        public DateTime GlobalDateTimeLocal
        {
            get { return _globalDateTimeUtc.ToLocalTime(); }
        }

        private string _plateValue;
        public const string PROP_PLATE = "PlateValue";
        public const string FIELD_PLATE = "PlateValue";
        public string PlateValue
        {
            get { return _plateValue; }
            set
            {
                if (_plateValue != value)
                {
                    _plateValue = value;
                    NotifyPropertyChanged(PROP_PLATE);
                }
            }
        }
        /// <summary>
        /// The plate timestamp is the one ToString checks to decide whether to print the plate
        /// part.
        /// </summary>
        private DateTime _plateDateTimeUtc = DateTime.MinValue;
        public const string PROP_PLATE_DATETIMEUTC = "PlateDateTimeUtc";
        public const string FIELD_PLATE_DATETIMEUTC = "PlateDateTimeUtc";
        public const string PROP_PLATE_DATETIMELOCAL = "PlateDateTimeLocal";
        public DateTime PlateDateTimeUtc
        {
            get { return _plateDateTimeUtc; }
            set
            {
                if (_plateDateTimeUtc != value)
                {
                    _plateDateTimeUtc = value;
                    // The first reading timestamp seeds the global one. Example: a plate read at
                    // 10:00 UTC on a new vehicle sets GlobalDateTimeUtc to 10:00, and a hazmat
                    // read at 10:02 afterwards leaves it at 10:00. Because the global setter runs
                    // first, its two notifications come before the plate ones.
                    if (this.GlobalDateTimeUtc == DateTime.MinValue)
                        this.GlobalDateTimeUtc = value;
                    NotifyPropertyChanged(PROP_PLATE_DATETIMEUTC);
                    NotifyPropertyChanged(PROP_PLATE_DATETIMELOCAL);
                }
            }
        }
        /// <summary>
        /// Like GlobalDateTimeLocal, this is a read-only view and is excluded from the SQL property
        /// list.
        /// </summary>
        public DateTime PlateDateTimeLocal
        {
            get { return _plateDateTimeUtc.ToLocalTime(); }
        }

        /// <summary>
        /// Confidence values are printed with a percent sign by ToString and the To*String methods.
        /// The code sets no range on them, and -1 is only their starting value.
        /// </summary>
        private int _plateConfidence = -1;
        public const string PROP_PLATE_CONFIDENCE = "PlateConfidence";
        public const string FIELD_PLATE_CONFIDENCE = "PlateConfidence";
        public int PlateConfidence
        {
            get { return _plateConfidence; }
            set
            {
                if (_plateConfidence != value)
                {
                    _plateConfidence = value;
                    NotifyPropertyChanged(PROP_PLATE_CONFIDENCE);
                }
            }
        }
        /// <summary>
        /// PlateNationality is printed as "Country=" in the plate log lines.
        /// </summary>
        private string _plateNationality;
        public const string PROP_PLATE_NATIONALITY = "PlateNationality";
        public const string FIELD_PLATE_NATIONALITY = "PlateNationality";
        public string PlateNationality
        {
            get { return _plateNationality; }
            set
            {
                if (_plateNationality != value)
                {
                    _plateNationality = value;
                    NotifyPropertyChanged(PROP_PLATE_NATIONALITY);
                }
            }
        }
        /// <summary>
        /// PlateLig, PlateCol, PlateWidth and PlateHeight are copied as a group by MergeLprInfo.
        /// The setters accept any int, including negatives.
        /// </summary>
        private int _plateLig = -1;
        public const string PROP_PLATE_LIG = "PlateLig";
        public const string FIELD_PLATE_LIG = "PlateLig";
        public int PlateLig
        {
            get { return _plateLig; }
            set
            {
                if (_plateLig != value)
                {
                    _plateLig = value;
                    NotifyPropertyChanged(PROP_PLATE_LIG);
                }
            }
        }
        private int _plateCol = -1;
        public const string PROP_PLATE_COL = "PlateCol";
        public const string FIELD_PLATE_COL = "PlateCol";
        public int PlateCol
        {
            get { return _plateCol; }
            set
            {
                if (_plateCol != value)
                {
                    _plateCol = value;
                    NotifyPropertyChanged(PROP_PLATE_COL);
                }
            }
        }
        private int _plateWidth = -1;
        public const string PROP_PLATE_WIDTH = "PlateWidth";
        public const string FIELD_PLATE_WIDTH = "PlateWidth";
        public int PlateWidth
        {
            get { return _plateWidth; }
            set
            {
                if (_plateWidth != value)
                {
                    _plateWidth = value;
                    NotifyPropertyChanged(PROP_PLATE_WIDTH);
                }
            }
        }
        /// <summary>
        /// The last of the four plate box values. Like the others, it starts at -1.
        /// </summary>
        private int _plateHeight = -1;
        public const string PROP_PLATE_HEIGHT = "PlateHeight";
        public const string FIELD_PLATE_HEIGHT = "PlateHeight";
        public int PlateHeight
        {
            get { return _plateHeight; }
            set
            {
                if (_plateHeight != value)
                {
                    _plateHeight = value;
                    NotifyPropertyChanged(PROP_PLATE_HEIGHT);
                }
            }
        }
        /// <summary>
        /// HazMatValue is printed as-is in the hazmat log lines, and a null value concatenates as
        /// empty text.
        /// </summary>
        private string _hazMatValue;
        public const string PROP_HAZMAT = "HazMatValue";
        public const string FIELD_HAZMAT = "HazMatValue";
        public string HazMatValue
        {
            get { return _hazMatValue; }
            set
            {
                if (_hazMatValue != value)
                {
                    _hazMatValue = value;
                    NotifyPropertyChanged(PROP_HAZMAT);
                }
            }
        }
        /// <summary>
        /// The hazmat timestamp decides whether ToString prints the hazmat part.
        /// </summary>
        private DateTime _hazMatDateTimeUtc = DateTime.MinValue;
        public const string PROP_HAZMAT_DATETIMEUTC = "HazMatDateTimeUtc";
        public const string FIELD_HAZMAT_DATETIMEUTC = "HazMatDateTimeUtc";
        public const string PROP_HAZMAT_DATETIMELOCAL = "HazMatDateTimeLocal";
        public DateTime HazMatDateTimeUtc
        {
            get { return _hazMatDateTimeUtc; }
            set
            {
                if (_hazMatDateTimeUtc != value)
                {
                    _hazMatDateTimeUtc = value;
                    // Applies the same seeding rule as the plate timestamp: only an unset global
                    // timestamp is filled.
                    if (this.GlobalDateTimeUtc == DateTime.MinValue)
                        this.GlobalDateTimeUtc = value;
                    NotifyPropertyChanged(PROP_HAZMAT_DATETIMEUTC);
                    NotifyPropertyChanged(PROP_HAZMAT_DATETIMELOCAL);
                }
            }
        }
        public DateTime HazMatDateTimeLocal
        {
            get { return _hazMatDateTimeUtc.ToLocalTime(); }
        }
        /// <summary>
        /// HazMatConfidence is copied by MergeHazMatInfo and printed with a percent sign.
        /// </summary>
        private int _hazMatConfidence = -1;
        public const string PROP_HAZMAT_CONFIDENCE = "HazMatConfidence";
        public const string FIELD_HAZMAT_CONFIDENCE = "HazMatConfidence";
        public int HazMatConfidence
        {
            get { return _hazMatConfidence; }
            set
            {
                if (_hazMatConfidence != value)
                {
                    _hazMatConfidence = value;
                    NotifyPropertyChanged(PROP_HAZMAT_CONFIDENCE);
                }
            }
        }
        /// <summary>
        /// The four hazmat box values are copied together by MergeHazMatInfo. Each starts at -1.
        /// </summary>
        private int _hazMatLig = -1;
        public const string PROP_HAZMAT_LIG = "HazMatLig";
        public const string FIELD_HAZMAT_LIG = "HazMatLig";

        public int HazMatLig
        {
            get { return _hazMatLig; }
            set
            {
                if (_hazMatLig != value)
                {
                    _hazMatLig = value;
                    NotifyPropertyChanged(PROP_HAZMAT_LIG);
                }
            }
        }
        private int _hazMatCol = -1;
        public const string PROP_HAZMAT_COL = "HazMatCol";
        public const string FIELD_HAZMAT_COL = "HazMatCol";
        public int HazMatCol
        {
            get { return _hazMatCol; }
            set
            {
                if (_hazMatCol != value)
                {
                    _hazMatCol = value;
                    NotifyPropertyChanged(PROP_HAZMAT_COL);
                }
            }
        }
        private int _hazMatWidth = -1;
        public const string PROP_HAZMAT_WIDTH = "HazMatWidth";
        public const string FIELD_HAZMAT_WIDTH = "HazMatWidth";
        public int HazMatWidth
        {
            get { return _hazMatWidth; }
            set
            {
                if (_hazMatWidth != value)
                {
                    _hazMatWidth = value;
                    NotifyPropertyChanged(PROP_HAZMAT_WIDTH);
                }
            }
        }
        private int _hazMatHeight = -1;
        public const string PROP_HAZMAT_HEIGHT = "HazMatHeight";
        public const string FIELD_HAZMAT_HEIGHT = "HazMatHeight";
        public int HazMatHeight
        {
            get { return _hazMatHeight; }
            set
            {
                if (_hazMatHeight != value)
                {
                    _hazMatHeight = value;
                    NotifyPropertyChanged(PROP_HAZMAT_HEIGHT);
                }
            }
        }
        /// <summary>
        /// Starts as Classification.UNKNOWN(). MergeClassifInfo replaces it with an instance
        /// rebuilt from the source value's string form, or with LIGHTVEHICLE() when the copied
        /// filter state reports IsAidFiltered.
        /// </summary>
        private Ralvero.Core.Types.Classification.Classification _classifValue = Ralvero.Core.Types.Classification.Classification.UNKNOWN();
        public const string PROP_CLASSIF = "ClassifValue";
        public const string FIELD_CLASSIF = "ClassifValue";
        public Ralvero.Core.Types.Classification.Classification ClassifValue
        {
            get { return _classifValue; }
            set
            {
                if (_classifValue != value)
                {
                    _classifValue = value;
                    NotifyPropertyChanged(PROP_CLASSIF);
                }
            }
        }
        /// <summary>
        /// The classification timestamp decides whether ToString prints the classification part.
        /// Setting it may also seed GlobalDateTimeUtc.
        /// </summary>
        private DateTime _classifDateTimeUtc = DateTime.MinValue;
        public const string PROP_CLASSIF_DATETIMEUTC = "ClassifDateTimeUtc";
        public const string FIELD_CLASSIF_DATETIMEUTC = "ClassifDateTimeUtc";
        public const string PROP_CLASSIF_DATETIMELOCAL = "ClassifDateTimeLocal";
        public DateTime ClassifDateTimeUtc
        {
            get { return _classifDateTimeUtc; }
            set
            {
                if (_classifDateTimeUtc != value)
                {
                    _classifDateTimeUtc = value;
                    if (this.GlobalDateTimeUtc == DateTime.MinValue)
                        this.GlobalDateTimeUtc = value;
                    NotifyPropertyChanged(PROP_CLASSIF_DATETIMEUTC);
                    NotifyPropertyChanged(PROP_CLASSIF_DATETIMELOCAL);
                }
            }
        }
        /// <summary>
        /// Read-only local view of the classification time, excluded from the SQL list.
        /// </summary>
        public DateTime ClassifDateTimeLocal
        {
            get { return _classifDateTimeUtc.ToLocalTime(); }
        }
        /// <summary>
        /// ClassifConfidence is copied by MergeClassifInfo and is kept even when the value is later
        /// forced to LIGHTVEHICLE.
        /// </summary>
        private int _classifConfidence = -1;
        public const string PROP_CLASSIF_CONFIDENCE = "ClassifConfidence";
        public const string FIELD_CLASSIF_CONFIDENCE = "ClassifConfidence";
        public int ClassifConfidence
        {
            get { return _classifConfidence; }
            set
            {
                if (_classifConfidence != value)
                {
                    _classifConfidence = value;
                    NotifyPropertyChanged(PROP_CLASSIF_CONFIDENCE);
                }
            }
        }
        /// <summary>
        /// The over-height group is its value, two timestamps and confidence. It is excluded from
        /// GetWildCharPropertiesCollection and is never copied by any Merge method here.
        /// </summary>
        private bool _overHeightValue = false;
        public const string PROP_OVERHEIGHT = "OverHeightValue";
        public const string FIELD_OVERHEIGHT = "OverHeightValue";
        public bool OverHeightValue
        {
            get { return _overHeightValue; }
            set
            {
                if (_overHeightValue != value)
                {
                    _overHeightValue = value;
                    NotifyPropertyChanged(PROP_OVERHEIGHT);
                }
            }
        }
        /// <summary>
        /// The over-height timestamp also seeds an unset GlobalDateTimeUtc, but ToString never
        /// prints an over-height part.
        /// </summary>
        private DateTime _overHeightDateTimeUtc = DateTime.MinValue;
        public const string PROP_OVERHEIGHT_DATETIMEUTC = "OverHeightDateTimeUtc";
        public const string FIELD_OVERHEIGHT_DATETIMEUTC = "OverHeightDateTimeUtc";
        public const string PROP_OVERHEIGHT_DATETIMELOCAL = "OverHeightDateTimeLocal";
        public DateTime OverHeightDateTimeUtc
        {
            get { return _overHeightDateTimeUtc; }
            set
            {
                if (_overHeightDateTimeUtc != value)
                {
                    _overHeightDateTimeUtc = value;
                    if (this.GlobalDateTimeUtc == DateTime.MinValue)
                        this.GlobalDateTimeUtc = value;
                    NotifyPropertyChanged(PROP_OVERHEIGHT_DATETIMEUTC);
                    NotifyPropertyChanged(PROP_OVERHEIGHT_DATETIMELOCAL);
                }
            }
        }
        public DateTime OverHeightDateTimeLocal
        {
            get { return _overHeightDateTimeUtc.ToLocalTime(); }
        }
        /// <summary>
        /// OverHeightConfidence starts at -1 and is removed from the wildcard list with the rest of
        /// its group.
        /// </summary>
        private int _overHeightConfidence = -1;
        public const string PROP_OVERHEIGHT_CONFIDENCE = "OverHeightConfidence";
        public const string FIELD_OVERHEIGHT_CONFIDENCE = "OverHeightConfidence";
        public int OverHeightConfidence
        {
            get { return _overHeightConfidence; }
            set
            {
                if (_overHeightConfidence != value)
                {
                    _overHeightConfidence = value;
                    NotifyPropertyChanged(PROP_OVERHEIGHT_CONFIDENCE);
                }
            }
        }
        /// <summary>
        /// This list is the single store for every image slot, and each typed accessor below
        /// searches it by ImgType. The setter compares list references, so assigning a different
        /// list with equal contents still notifies. Null is accepted; after that, lookups return
        /// null or false and ImagesXml returns null.
        /// </summary>
        private List<Ralvero.Core.Types.Xml.Images> _images = new List<Ralvero.Core.Types.Xml.Images>();
        public const string PROP_IMAGES = "Images";
        public const string FIELD_IMAGES = "ContextImage";
        public List<Ralvero.Core.Types.Xml.Images> Images
        {
            get { return _images; }
            set
            {
                if (_images != value)
                {
                    _images = value;
                    NotifyPropertyChanged(PROP_IMAGES);
                }
            }

        }
        /// <summary>
        /// Scans the list in order for any image of the given type. A null list gives false. Any
        /// exception in the loop, such as from a null element or the list changing mid-scan, is
        /// caught and also gives false.
        /// </summary>
        public bool ContainsImage(Ralvero.Core.Types.Xml.Images.EImgType imgType)
        {
            try
            {
                if (_images != null)
                {
                    foreach (Ralvero.Core.Types.Xml.Images img in _images)
                    {
                        if (img.ImgType == imgType)
                            return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the first image of the requested type in list order, so when two entries share a
        /// type the later one is never returned. A null list, no match, or an exception during the
        /// scan all give null.
        /// </summary>
        public Ralvero.Core.Types.Xml.Images GetImage(Ralvero.Core.Types.Xml.Images.EImgType imgType)
        {
            try
            {
                if (_images != null)
                {
                    foreach (Ralvero.Core.Types.Xml.Images img in _images)
                    {
                        if (img.ImgType == imgType)
                            return img;
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Builds a new list with one XML string per stored image, in list order, using each
        /// image's ToXmlString. An empty image list gives an empty list, and a null one gives null.
        /// </summary>
        public List<string> ImagesXml
        {
            get
            {
                if (_images == null)
                    return null;
                List<string> imgs = new List<string>();
                foreach (Ralvero.Core.Types.Xml.Images img in _images)
                {
                    imgs.Add(img.ToXmlString());
                }
                return imgs;
            }
        }


        /// <summary>
        /// The getter returns the first Context image. The setter needs both a non-null list and a
        /// non-null value. It stamps the value's ImgType as Context and appends it only when no
        /// Context image is present, so an existing one is kept, while the notification is raised
        /// in either case.
        /// </summary>
        public Ralvero.Core.Types.Xml.Images ContextImage
        {
            get
            {
                return GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Context);
            }
            set
            {
                if ((_images != null) && (value != null))
                {
                    // image is the same reference as value, so the caller's object has its type
                    // overwritten even when it is not added.
                    Ralvero.Core.Types.Xml.Images image = value;
                    image.ImgType = Ralvero.Core.Types.Xml.Images.EImgType.Context;
                    if (GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Context) == null)
                        _images.Add(image);
                    NotifyPropertyChanged(PROP_CONTEXT_IMG);
                }
            }
        }

        /// <summary>
        /// PROP_CONTEXT_IMG matches ContextImage. The XML getters below for context slots 1 to 5
        /// are read-only, so those slots can only be filled by adding to Images directly.
        /// </summary>
        public const string PROP_CONTEXT_IMG = "ContextImage";
        public const string PROP_IMGXML_CONTEXT = "ContextImageXml";
        public Ralvero.Core.Types.Xml.Images ContextImageXml { get { return GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Context); } }
        public const string PROP_IMGXML_CONTEXT1 = "Context1ImageXml";
        public Ralvero.Core.Types.Xml.Images Context1ImageXml { get { return GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Context1); } }
        public const string PROP_IMGXML_CONTEXT2 = "Context2ImageXml";
        public Ralvero.Core.Types.Xml.Images Context2ImageXml { get { return GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Context2); } }
        public const string PROP_IMGXML_CONTEXT3 = "Context3ImageXml";
        public Ralvero.Core.Types.Xml.Images Context3ImageXml { get { return GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Context3); } }
        public const string PROP_IMGXML_CONTEXT4 = "Context4ImageXml";
        public Ralvero.Core.Types.Xml.Images Context4ImageXml { get { return GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Context4); } }
        public const string PROP_IMGXML_CONTEXT5 = "Context5ImageXml";
        public Ralvero.Core.Types.Xml.Images Context5ImageXml { get { return GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Context5); } }
        public const string PROP_IMGXML_PLATE = "PlateImageXml";
        /// <summary>
        /// Follows the same rules as ContextImage, for the Plate slot. The value is retyped to
        /// Plate and added only if the list has no Plate image, and PROP_IMGXML_PLATE is raised
        /// either way.
        /// </summary>
        public Ralvero.Core.Types.Xml.Images PlateImageXml
        {
            get
            {
                return GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Plate);
            }
            set
            {
                if ((_images != null) && (value != null))
                {
                    Ralvero.Core.Types.Xml.Images image = value;
                    image.ImgType = Ralvero.Core.Types.Xml.Images.EImgType.Plate;
                    // The lookup runs after the retyping, so it searches for Plate no matter what
                    // type the value arrived with.
                    if (GetImage(image.ImgType) == null)
                        _images.Add(image);
                    NotifyPropertyChanged(PROP_IMGXML_PLATE);
                }
            }
        }
        public const string PROP_IMGXML_HAZMAT = "HazMatImageXml";
        /// <summary>
        /// Applies the same add-if-absent rule to the HazMat slot, raising PROP_IMGXML_HAZMAT even
        /// when the list is unchanged.
        /// </summary>
        public Ralvero.Core.Types.Xml.Images HazMatImageXml
        {
            get
            {
                return GetImage(Ralvero.Core.Types.Xml.Images.EImgType.HazMat);
            }
            set
            {
                if ((_images != null) && (value != null))
                {
                    Ralvero.Core.Types.Xml.Images image = value;
                    image.ImgType = Ralvero.Core.Types.Xml.Images.EImgType.HazMat;
                    if (GetImage(image.ImgType) == null)
                        _images.Add(image);
                    NotifyPropertyChanged(PROP_IMGXML_HAZMAT);
                }
            }
        }
        public const string PROP_IMGXML_CLASSIF = "ClassifImageXml";
        /// <summary>
        /// Applies the same add-if-absent rule to the Classif slot. MergeClassifInfo does not use
        /// this setter; it appends to Images directly.
        /// </summary>
        public Ralvero.Core.Types.Xml.Images ClassifImageXml
        {
            get
            {
                return GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Classif);
            }
            set
            {
                if ((_images != null) && (value != null))
                {
                    Ralvero.Core.Types.Xml.Images image = value;
                    image.ImgType = Ralvero.Core.Types.Xml.Images.EImgType.Classif;
                    if (GetImage(image.ImgType) == null)
                        _images.Add(image);
                    NotifyPropertyChanged(PROP_IMGXML_CLASSIF);
                }
            }
        }
        public const string PROP_IMGBMP_CONTEXT = "ContextImageBmp";
        /// <summary>
        /// Each bitmap getter returns img.ToBitmap() for its slot, or null when the slot is empty.
        /// ToBitmap runs on every read, including reads made by reflection in
        /// TranslatePropertyValue.
        /// </summary>
        public Bitmap ContextImageBmp
        {
            get
            {
                Bitmap b = null;
                Ralvero.Core.Types.Xml.Images img = GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Context);
                if (img != null)
                    b = img.ToBitmap();
                return b;
            }
        }
        public const string PROP_IMGBMP_CONTEXT1 = "Context1ImageBmp";
        public Bitmap Context1ImageBmp
        {
            get
            {
                Bitmap b = null;
                Ralvero.Core.Types.Xml.Images img = GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Context1);
                if (img != null)
                    b = img.ToBitmap();
                return b;
            }
        }
        public const string PROP_IMGBMP_CONTEXT2 = "Context2ImageBmp";
        public Bitmap Context2ImageBmp
        {
            get
            {
                Bitmap b = null;
                Ralvero.Core.Types.Xml.Images img = GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Context2);
                if (img != null)
                    b = img.ToBitmap();
                return b;
            }
        }
        public const string PROP_IMGBMP_CONTEXT3 = "Context3ImageBmp";
        public Bitmap Context3ImageBmp
        {
            get
            {
                Bitmap b = null;
                Ralvero.Core.Types.Xml.Images img = GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Context3);
                if (img != null)
                    b = img.ToBitmap();
                return b;
            }
        }
        public const string PROP_IMGBMP_CONTEXT4 = "Context4ImageBmp";
        public Bitmap Context4ImageBmp
        {
            get
            {
                Bitmap b = null;
                Ralvero.Core.Types.Xml.Images img = GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Context4);
                if (img != null)
                    b = img.ToBitmap();
                return b;
            }
        }
        public const string PROP_IMGBMP_CONTEXT5 = "Context5ImageBmp";
        public Bitmap Context5ImageBmp
        {
            get
            {
                Bitmap b = null;
                Ralvero.Core.Types.Xml.Images img = GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Context5);
                if (img != null)
                    b = img.ToBitmap();
                return b;
            }
        }
        public const string PROP_IMGBMP_PLATE = "PlateImageBmp";
        /// <summary>
        /// The plate bitmap uses the same lookup. This getter stores nothing, so two reads make two
        /// ToBitmap calls.
        /// </summary>
        public Bitmap PlateImageBmp
        {
            get
            {
                Bitmap b = null;
                Ralvero.Core.Types.Xml.Images img = GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Plate);
                if (img != null)
                    b = img.ToBitmap();
                return b;
            }
        }
        public const string PROP_IMGBMP_HAZMAT = "HazMatImageBmp";
        public Bitmap HazMatImageBmp
        {
            get
            {
                Bitmap b = null;
                Ralvero.Core.Types.Xml.Images img = GetImage(Ralvero.Core.Types.Xml.Images.EImgType.HazMat);
                if (img != null)
                    b = img.ToBitmap();
                return b;
            }
        }
        public const string PROP_IMGBMP_CLASSIF = "ClassifImageBmp";
        public Bitmap ClassifImageBmp
        {
            get
            {
                Bitmap b = null;
                Ralvero.Core.Types.Xml.Images img = GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Classif);
                if (img != null)
                    b = img.ToBitmap();
                return b;
            }
        }

        public const string PROP_FILTER_NAME = "FilterName";
        public const string FIELD_FILTER_NAME = "FilterName";
        /// <summary>
        /// Derived from the filter state's _filterName field, and a null FilterState gives an empty
        /// string. The property has no setter, so FilterState's setter raises PROP_FILTER_NAME on
        /// its behalf.
        /// </summary>
        public string FilterName
        {
            get
            {
                if (_filterState != null)
                    return _filterState._filterName;
                else
                    return "";
            }
        }

        /// <summary>
        /// Starts as IncFilter.Empty() rather than null. MergeClassifInfo and ToClassifString call
        /// members on it, so a null state copied in would throw there.
        /// </summary>
        private IncFilter _filterState = IncFilter.Empty();
        public const string PROP_FILTER_STATE = "FilterState";
        public const string FIELD_FILTER_STATE = "FilteredState";
        public IncFilter FilterState
        {
            get { return _filterState; }
            set
            {
                if (_filterState != value)
                {
                    _filterState = value;
                    NotifyPropertyChanged(PROP_FILTER_STATE);
                    NotifyPropertyChanged(PROP_FILTER_NAME);
                }
            }
        }
        /// <summary>
        /// Filter time has its own local view but, unlike the detection timestamps, does not seed
        /// GlobalDateTimeUtc.
        /// </summary>
        private DateTime _filterDateTimeUtc = DateTime.MinValue;
        public const string PROP_FILTER_DATETIMEUTC = "FilterDateTimeUtc";
        public const string FIELD_FILTER_DATETIMEUTC = "FilterDateTimeUtc";
        public const string PROP_FILTER_DATETIMELOCAL = "FilterDateTimeLocal";
        public DateTime FilterDateTimeUtc
        {
            get { return _filterDateTimeUtc; }
            set
            {
                if (_filterDateTimeUtc != value)
                {
                    _filterDateTimeUtc = value;
                    NotifyPropertyChanged(PROP_FILTER_DATETIMEUTC);
                    NotifyPropertyChanged(PROP_FILTER_DATETIMELOCAL);
                }
            }
        }
        public DateTime FilterDateTimeLocal
        {
            get { return _filterDateTimeUtc.ToLocalTime(); }
        }
        public const string ARCHIVED = "A";
        public const string EXPORTED = "E";
        public const string NOTARCHIVED = "";
        private bool _archived;
        public const string PROP_ARCHIVED = "Archived";
        public const string FIELD_ARCHIVED = "Archived";
        /// <summary>
        /// Archived is a plain bool. TranslateProperty gives it a label through GetString_Archived.
        /// </summary>
        public bool Archived
        {
            get { return _archived; }
            set
            {
                if (_archived != value)
                {
                    _archived = value;
                    NotifyPropertyChanged(PROP_ARCHIVED);
                }
            }
        }

        private bool _exported;
        public const string PROP_EXPORTED = "Exported";
        public const string FIELD_EXPORTED = "Exported";
        /// <summary>
        /// Exported has no case in TranslateProperty, so its label falls through to the raw name
        /// "Exported".
        /// </summary>
        public bool Exported
        {
            get { return _exported; }
            set
            {
                if (_exported != value)
                {
                    _exported = value;
                    NotifyPropertyChanged(PROP_EXPORTED);
                }
            }
        }
        
        /// <summary>
        /// Comment and Note are free text. Their labels come from the general strings rather than
        /// the vehicle strings.
        /// </summary>
        private string _comment;
        public const string PROP_COMMENT = "Comment";
        public const string FIELD_COMMENT = "Comment";
        public string Comment
        {
            get { return _comment; }
            set
            {
                if (_comment != value)
                {
                    _comment = value;
                    NotifyPropertyChanged(PROP_COMMENT);
                }
            }
        }

        private string _note;
        public const string PROP_NOTE = "Note";
        public const string FIELD_NOTE = "Note";
        public string Note
        {
            get { return _note; }
            set
            {
                if (_note != value)
                {
                    _note = value;
                    NotifyPropertyChanged(PROP_NOTE);
                }
            }
        }

        /// <summary>
        /// FIELD_ROUTENAME is "Route" while the property is RouteName. FIELD_IMAGES and
        /// FIELD_FILTER_STATE also differ from their property names, so the FIELD_ and PROP_ sets
        /// cannot be swapped for one another.
        /// </summary>
        private string _routeName;
        public const string PROP_ROUTENAME = "RouteName";
        public const string FIELD_ROUTENAME = "Route";
        public string RouteName
        {
            get { return _routeName; }
            set
            {
                if (_routeName != value)
                {
                    _routeName = value;
                    NotifyPropertyChanged(PROP_ROUTENAME);
                }
            }
        }

        /// <summary>
        /// MetricPoint starts at -1 and is labelled through the general strings.
        /// </summary>
        private int _metricPoint = -1;
        public const string PROP_METRICPOINT = "MetricPoint";
        public const string FIELD_METRICPOINT = "MetricPoint";
        public int MetricPoint
        {
            get { return _metricPoint; }
            set
            {
                if (_metricPoint != value)
                {
                    _metricPoint = value;
                    NotifyPropertyChanged(PROP_METRICPOINT);
                }
            }
        }

        /// <summary>
        /// Make, model and color have no TranslateProperty case, so they are shown under their raw
        /// property names.
        /// </summary>
        private string _make;
        public const string PROP_MAKE = "MakeValue";
        public const string FIELD_MAKE = "MakeValue";
        public string MakeValue
        {
            get { return _make; }
            set
            {
                if (_make != value)
                {
                    _make = value;
                    NotifyPropertyChanged(PROP_MAKE);
                }
            }
        }

        private string _model;
        public const string PROP_MODEL = "ModelValue";
        public const string FIELD_MODEL = "ModelValue";
        public string ModelValue
        {
            get { return _model; }
            set
            {
                if (_model != value)
                {
                    _model = value;
                    NotifyPropertyChanged(PROP_MODEL);
                }
            }
        }

        private string _color;
        public const string PROP_COLOR = "ColorValue";
        public const string FIELD_COLOR = "ColorValue";
        public string ColorValue
        {
            get { return _color; }
            set
            {
                if (_color != value)
                {
                    _color = value;
                    NotifyPropertyChanged(PROP_COLOR);
                }
            }
        }

        /// <summary>
        /// RefKeyValue1 to 10 start as empty strings. The TranslateProperty overloads take their
        /// labels from the matching RefKeyName property or from a CameraRef.
        /// </summary>
        public const string PROP_REFKEYVALUE1 = "RefKeyValue1";
        public const string FIELD_REFKEYVALUE1 = "RefKeyValue1";
        private string _refKeyValue1 = "";
        public string RefKeyValue1
        {
            get { return _refKeyValue1; }
            set
            {
                if (_refKeyValue1 != value)
                {
                    _refKeyValue1 = value;
                    NotifyPropertyChanged(PROP_REFKEYVALUE1);
                }
            }
        }

        public const string PROP_REFKEYVALUE2 = "RefKeyValue2";
        public const string FIELD_REFKEYVALUE2 = "RefKeyValue2";
        private string _refKeyValue2 = "";
        public string RefKeyValue2
        {
            get { return _refKeyValue2; }
            set
            {
                if (_refKeyValue2 != value)
                {
                    _refKeyValue2 = value;
                    NotifyPropertyChanged(PROP_REFKEYVALUE2);
                }
            }
        }

        public const string PROP_REFKEYVALUE3 = "RefKeyValue3";
        public const string FIELD_REFKEYVALUE3 = "RefKeyValue3";
        private string _refKeyValue3 = "";
        public string RefKeyValue3
        {
            get { return _refKeyValue3; }
            set
            {
                if (_refKeyValue3 != value)
                {
                    _refKeyValue3 = value;
                    NotifyPropertyChanged(PROP_REFKEYVALUE3);
                }
            }
        }

        public const string PROP_REFKEYVALUE4 = "RefKeyValue4";
        public const string FIELD_REFKEYVALUE4 = "RefKeyValue4";
        private string _refKeyValue4 = "";
        public string RefKeyValue4
        {
            get { return _refKeyValue4; }
            set
            {
                if (_refKeyValue4 != value)
                {
                    _refKeyValue4 = value;
                    NotifyPropertyChanged(PROP_REFKEYVALUE4);
                }
            }
        }

        public const string PROP_REFKEYVALUE5 = "RefKeyValue5";
        public const string FIELD_REFKEYVALUE5 = "RefKeyValue5";
        private string _refKeyValue5 = "";
        public string RefKeyValue5
        {
            get { return _refKeyValue5; }
            set
            {
                if (_refKeyValue5 != value)
                {
                    _refKeyValue5 = value;
                    NotifyPropertyChanged(PROP_REFKEYVALUE5);
                }
            }
        }

        public const string PROP_REFKEYVALUE6 = "RefKeyValue6";
        public const string FIELD_REFKEYVALUE6 = "RefKeyValue6";
        private string _refKeyValue6 = "";
        public string RefKeyValue6
        {
            get { return _refKeyValue6; }
            set
            {
                if (_refKeyValue6 != value)
                {
                    _refKeyValue6 = value;
                    NotifyPropertyChanged(PROP_REFKEYVALUE6);
                }
            }
        }

        public const string PROP_REFKEYVALUE7 = "RefKeyValue7";
        public const string FIELD_REFKEYVALUE7 = "RefKeyValue7";
        private string _refKeyValue7 = "";
        public string RefKeyValue7
        {
            get { return _refKeyValue7; }
            set
            {
                if (_refKeyValue7 != value)
                {
                    _refKeyValue7 = value;
                    NotifyPropertyChanged(PROP_REFKEYVALUE7);
                }
            }
        }

        public const string PROP_REFKEYVALUE8 = "RefKeyValue8";
        public const string FIELD_REFKEYVALUE8 = "RefKeyValue8";
        private string _refKeyValue8 = "";
        public string RefKeyValue8
        {
            get { return _refKeyValue8; }
            set
            {
                if (_refKeyValue8 != value)
                {
                    _refKeyValue8 = value;
                    NotifyPropertyChanged(PROP_REFKEYVALUE8);
                }
            }
        }

        public const string PROP_REFKEYVALUE9 = "RefKeyValue9";
        public const string FIELD_REFKEYVALUE9 = "RefKeyValue9";
        private string _refKeyValue9 = "";
        public string RefKeyValue9
        {
            get { return _refKeyValue9; }
            set
            {
                if (_refKeyValue9 != value)
                {
                    _refKeyValue9 = value;
                    NotifyPropertyChanged(PROP_REFKEYVALUE9);
                }
            }
        }

        public const string PROP_REFKEYVALUE10 = "RefKeyValue10";
        public const string FIELD_REFKEYVALUE10 = "RefKeyValue10";
        private string _refKeyValue10 = "";
        public string RefKeyValue10
        {
            get { return _refKeyValue10; }
            set
            {
                if (_refKeyValue10 != value)
                {
                    _refKeyValue10 = value;
                    NotifyPropertyChanged(PROP_REFKEYVALUE10);
                }
            }
        }

        /// <summary>
        /// RefKeyName1 to 10 start as empty strings. GetPropertiesCollection leaves them out, and
        /// TranslateProperty returns their text as the label for both the name property and the
        /// value property of the same number.
        /// </summary>
        public const string PROP_REFKEYNAME1 = "RefKeyName1";
        public const string FIELD_REFKEYNAME1 = "RefKeyName1";
        private string _refKeyName1 = "";
        public string RefKeyName1
        {
            get { return _refKeyName1; }
            set
            {
                if (_refKeyName1 != value)
                {
                    _refKeyName1 = value;
                    NotifyPropertyChanged(PROP_REFKEYNAME1);
                }
            }
        }

        public const string PROP_REFKEYNAME2 = "RefKeyName2";
        public const string FIELD_REFKEYNAME2 = "RefKeyName2";
        private string _refKeyName2 = "";
        public string RefKeyName2
        {
            get { return _refKeyName2; }
            set
            {
                if (_refKeyName2 != value)
                {
                    _refKeyName2 = value;
                    NotifyPropertyChanged(PROP_REFKEYNAME2);
                }
            }
        }

        public const string PROP_REFKEYNAME3 = "RefKeyName3";
        public const string FIELD_REFKEYNAME3 = "RefKeyName3";
        private string _refKeyName3 = "";
        public string RefKeyName3
        {
            get { return _refKeyName3; }
            set
            {
                if (_refKeyName3 != value)
                {
                    _refKeyName3 = value;
                    NotifyPropertyChanged(PROP_REFKEYNAME3);
                }
            }
        }

        public const string PROP_REFKEYNAME4 = "RefKeyName4";
        public const string FIELD_REFKEYNAME4 = "RefKeyName4";
        private string _refKeyName4 = "";
        public string RefKeyName4
        {
            get { return _refKeyName4; }
            set
            {
                if (_refKeyName4 != value)
                {
                    _refKeyName4 = value;
                    NotifyPropertyChanged(PROP_REFKEYNAME4);
                }
            }
        }

        public const string PROP_REFKEYNAME5 = "RefKeyName5";
        public const string FIELD_REFKEYNAME5 = "RefKeyName5";
        private string _refKeyName5 = "";
        public string RefKeyName5
        {
            get { return _refKeyName5; }
            set
            {
                if (_refKeyName5 != value)
                {
                    _refKeyName5 = value;
                    NotifyPropertyChanged(PROP_REFKEYNAME5);
                }
            }
        }

        public const string PROP_REFKEYNAME6 = "RefKeyName6";
        public const string FIELD_REFKEYNAME6 = "RefKeyName6";
        private string _refKeyName6 = "";
        public string RefKeyName6
        {
            get { return _refKeyName6; }
            set
            {
                if (_refKeyName6 != value)
                {
                    _refKeyName6 = value;
                    NotifyPropertyChanged(PROP_REFKEYNAME6);
                }
            }
        }

        public const string PROP_REFKEYNAME7 = "RefKeyName7";
        public const string FIELD_REFKEYNAME7 = "RefKeyName7";
        private string _refKeyName7 = "";
        public string RefKeyName7
        {
            get { return _refKeyName7; }
            set
            {
                if (_refKeyName7 != value)
                {
                    _refKeyName7 = value;
                    NotifyPropertyChanged(PROP_REFKEYNAME7);
                }
            }
        }

        public const string PROP_REFKEYNAME8 = "RefKeyName8";
        public const string FIELD_REFKEYNAME8 = "RefKeyName8";
        private string _refKeyName8 = "";
        public string RefKeyName8
        {
            get { return _refKeyName8; }
            set
            {
                if (_refKeyName8 != value)
                {
                    _refKeyName8 = value;
                    NotifyPropertyChanged(PROP_REFKEYNAME8);
                }
            }
        }

        public const string PROP_REFKEYNAME9 = "RefKeyName9";
        public const string FIELD_REFKEYNAME9 = "RefKeyName9";
        private string _refKeyName9 = "";
        public string RefKeyName9
        {
            get { return _refKeyName9; }
            set
            {
                if (_refKeyName9 != value)
                {
                    _refKeyName9 = value;
                    NotifyPropertyChanged(PROP_REFKEYNAME9);
                }
            }
        }

        public const string PROP_REFKEYNAME10 = "RefKeyName10";
        public const string FIELD_REFKEYNAME10 = "RefKeyName10";
        private string _refKeyName10 = "";
        public string RefKeyName10
        {
            get { return _refKeyName10; }
            set
            {
                if (_refKeyName10 != value)
                {
                    _refKeyName10 = value;
                    NotifyPropertyChanged(PROP_REFKEYNAME10);
                }
            }
        }
    }
    public partial class Vehicle : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Handlers receive a PROP_ constant as PropertyName. Derived names, such as the local-time
        /// views and FilterName, are raised by the setters they depend on.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        // This method is called by the Set accessor of each property.  
        private void NotifyPropertyChanged(String name)
        {
            // With no subscribers the event is null and nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
    public partial class Vehicle
    {
        /// <summary>
        /// These are the suffixes GetExportFileName picks for plain and compressed XML exports.
        /// </summary>
        private const string Extension_XmlVehicle = ".xml.veh";
        private const string Extension_CompressedXmlVehicle = ".cpr.veh";
        #region Methods
        #region Constructors
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances. The readers
        /// below also return it on empty or failing input, and all its state comes from field
        /// initializers.
        /// </summary>
        public Vehicle()
        {
        }
        /// <summary>
        /// Parses plain XML produced by ToXmlString(false). Null or empty input, and any exception
        /// from the serializer, yield a default vehicle. Setters run as elements are read, so the
        /// timestamp seeding and add-if-absent image rules apply during parsing too.
        /// </summary>
        public static Vehicle VehicleFromXmlStr(string xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "")
                    return new Vehicle();
                // A new serializer is built on each call for the Vehicle type. The caught
                // exceptions include those raised for malformed XML.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Vehicle));
                StringReader stringReader = new StringReader(xmlSettings);
                return (Vehicle)xmlSerializer.Deserialize(stringReader);
            }
            catch
            {
                return new Vehicle();
            }
        }
        /// <summary>
        /// Reads the output of ToXmlEncodedString or ToXmlString(true). The text is first passed
        /// through Compression.Decompress_String, then parsed as in VehicleFromXmlStr. On null,
        /// empty or failing input, including a decompression failure, it falls back to a default
        /// vehicle in the same way.
        /// </summary>
        public static Vehicle VehicleFromXmlEncodedStr(string xmlEncodedSettings)
        {
            try
            {
                if (xmlEncodedSettings==null || xmlEncodedSettings=="")
                    return new Vehicle();
                // Decompress
                string xmlSettings = Compression.Decompress_String(xmlEncodedSettings);

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Vehicle));
                StringReader stringReader = new StringReader(xmlSettings);
                return (Vehicle)xmlSerializer.Deserialize(stringReader);
            }
            catch
            {
                return new Vehicle();
            }
        }

        #endregion
        #region Utils
        /// <summary>
        /// Builds a name from the formatted GlobalDateTimeUtc, the camera id, the lane id and
        /// LocalHost.hostName. Example: CameraId 3 and LaneId 2 give "&lt;date
        /// part&gt;_C3_L2_&lt;host&gt;.xml.veh", or ".cpr.veh" when compression is requested. An
        /// unfilled vehicle yields "_C-1_L-1". The extension should match the serializer call used
        /// to write the content.
        /// </summary>
        public string GetExportFileName(bool useCompression)
        {
            string fileDateNameFormat = DateTimeConv.DateTimeToStringFileNameFormat(this.GlobalDateTimeUtc);
            string filename = fileDateNameFormat + "_C" + this.CameraId + "_L" + this.LaneId + "_" + LocalHost.hostName;
            if (useCompression == false)
                return filename + Extension_XmlVehicle;
            return filename + Extension_CompressedXmlVehicle;
        }
        /// <summary>
        /// Serializes with the runtime type, so a derived instance writes its own shape.
        /// StringWriter reports UTF-16, so the XML declaration says utf-16. Unlike the readers,
        /// this method does not catch serializer exceptions.
        /// </summary>
        public string ToXmlString(bool useCompression = false)
        {
            string xmlSettings = "";
            StringWriter stringWriter = new StringWriter();
            XmlSerializer writer = new XmlSerializer(this.GetType());
            writer.Serialize(stringWriter, this);
            xmlSettings = stringWriter.ToString();
            // Without compression the XML text is returned as-is. Otherwise it is passed through
            // Compression.Compress_String.
            if (useCompression == false)
                return xmlSettings;
            return Compression.Compress_String(xmlSettings);
        }
        /// <summary>
        /// Gives the same output as ToXmlString(true). Read it back with VehicleFromXmlEncodedStr.
        /// </summary>
        public string ToXmlEncodedString()
        {
            string xmlSettings = "";
            StringWriter stringWriter = new StringWriter();
            XmlSerializer writer = new XmlSerializer(this.GetType());
            writer.Serialize(stringWriter, this);
            xmlSettings = stringWriter.ToString();
            return Compression.Compress_String(xmlSettings);
        }
        #endregion
        #region Imp Ops
        /// <summary>
        /// Casting to object makes the null checks use reference comparison, because comparing
        /// Vehicle operands directly would call this operator again and recurse. When both are
        /// non-null, the result comes from MyEquals.
        /// </summary>
        public static bool operator ==(Vehicle a, Vehicle b)
        {
            if ((object)a != null && (object)b == null)
                return false;
            if ((object)a == null && (object)b != null)
                return false;
            if ((object)a == null && (object)b == null)
                return true;
            return a.MyEquals(b);
        }
        /// <summary>
        /// Mirrors ==, with every branch negated.
        /// </summary>
        public static bool operator !=(Vehicle a, Vehicle b)
        {
            if ((object)a != null && (object)b == null)
                return true;
            if ((object)a == null && (object)b != null)
                return true;
            if ((object)a == null && (object)b == null)
                return false;
            return !a.MyEquals(b);
        }
        /// <summary>
        /// Routes Equals to the same reflection comparison the operators use.
        /// </summary>
        public override bool Equals(object obj)
        {
            return MyEquals(obj);
        }
        /// <summary>
        /// Compares every public property that has both a getter and a setter. Derived local times,
        /// bitmap getters, the context image XML getters and FilterName are skipped, while Images
        /// and the Context, Plate, HazMat and Classif image accessors take part. Null and DBNull
        /// give false. An obj of another type makes GetValue throw, and the catch turns that into
        /// false.
        /// </summary>
        private bool MyEquals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    return false;
                // Get this type
                Type thisType = typeof(Vehicle);
                // Loop through properties
                foreach (PropertyInfo info in thisType.GetProperties())
                {
                    if (info.CanRead && info.CanWrite)
                    {
                        // Images is a List, whose Equals is reference equality. Two vehicles
                        // therefore compare equal only if they share one image list or both lists
                        // are null.
                        object valueThis = thisType.GetProperty(info.Name).GetValue(this, null);
                        object valueThat = thisType.GetProperty(info.Name).GetValue(obj, null);
                        // Testing in both directions covers a null on one side, where the non-null
                        // value's Equals decides, and lets two nulls pass.
                        if (valueThis != null && !valueThis.Equals(valueThat))
                            return false;
                        if (valueThat != null && !valueThat.Equals(valueThis))
                            return false;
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
            // Built only from value-compared properties that MyEquals also compares, so equal
            // vehicles give equal hash codes.
            unchecked
            {
                int hash = 17;
                // Worked example with only defaults: 17*31 + (-1) = 526, then 526*31 + (-1) =
                // 16305 after the camera id. The unchecked block lets the later multiplications
                // wrap around instead of throwing under a checked context.
                hash = hash * 31 + _id.GetHashCode();
                hash = hash * 31 + _cameraId.GetHashCode();
                hash = hash * 31 + _laneId.GetHashCode();
                hash = hash * 31 + _globalDateTimeUtc.GetHashCode();
                hash = hash * 31 + (_plateValue != null ? _plateValue.GetHashCode() : 0);
                return hash;
            }
        }
        #endregion
        #region Merged info
        /// <summary>
        /// Copies the classification reading from another vehicle, and setting the timestamp may
        /// seed GlobalDateTimeUtc. A copy of the source's Classif image is appended without
        /// checking for one already here. Because GetImage returns the first match, an existing
        /// Classif image stays the one returned. A null argument throws.
        /// </summary>
        public void MergeClassifInfo(Vehicle vehToMerge)
        {
            this.ClassifConfidence = vehToMerge.ClassifConfidence;
            this.ClassifDateTimeUtc = vehToMerge.ClassifDateTimeUtc;
            // Building a new Classification from the string form means this vehicle does not share
            // the source's value object. A null ClassifValue on the source throws here.
            this.ClassifValue = new Ralvero.Core.Types.Classification.Classification(vehToMerge.ClassifValue.ToString());
            if (vehToMerge.GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Classif) != null)
                this.Images.Add(new Ralvero.Core.Types.Xml.Images(vehToMerge.GetImage(Ralvero.Core.Types.Xml.Images.EImgType.Classif)));
            this.FilterDateTimeUtc = vehToMerge.FilterDateTimeUtc;
            // The filter state is assigned by reference. The override below depends on it, so it
            // must come after the classification value is copied.
            this.FilterState = vehToMerge.FilterState;
            // When the copied filter reports IsAidFiltered, the classification is forced to
            // LIGHTVEHICLE, replacing the value copied above. ClassifConfidence and the image keep
            // the copied values.
            if (this.FilterState.IsAidFiltered())
                this.ClassifValue = Ralvero.Core.Types.Classification.Classification.LIGHTVEHICLE();
        }
        /// <summary>
        /// Copies the plate reading plus speed, headway and direction, and PlateDateTimeUtc may
        /// seed GlobalDateTimeUtc. Images go through the add-if-absent setters, so a Plate or
        /// Context image already on this vehicle is kept and the copy is dropped. A null argument
        /// throws.
        /// </summary>
        public void MergeLprInfo(Vehicle vehToMerge)
        {
            this.PlateCol = vehToMerge.PlateCol;
            this.PlateLig = vehToMerge.PlateLig;
            this.PlateWidth = vehToMerge.PlateWidth;
            this.PlateHeight = vehToMerge.PlateHeight;
            this.PlateConfidence = vehToMerge.PlateConfidence;
            this.PlateDateTimeUtc = vehToMerge.PlateDateTimeUtc;
            this.PlateNationality = vehToMerge.PlateNationality;
            this.PlateValue = vehToMerge.PlateValue;
            this.Speed = vehToMerge.Speed;
            this.HeadWayMSec = vehToMerge.HeadWayMSec;
            this.Direction = vehToMerge.Direction;
            // A new Images is built from the source's and passed in, so the setter retypes that
            // new object rather than the source's.
            if (vehToMerge.PlateImageXml != null)
                this.PlateImageXml = new Types.Xml.Images(vehToMerge.PlateImageXml);
            if (vehToMerge.ContextImage != null)
                this.ContextImage = new Types.Xml.Images(vehToMerge.ContextImage);
        }
        /// <summary>
        /// Copies the hazmat reading and direction. Direction is overwritten even if MergeLprInfo
        /// set it earlier, so whichever merge runs last decides it.
        /// </summary>
        public void MergeHazMatInfo(Vehicle vehToMerge)
        {
            this.HazMatValue = vehToMerge.HazMatValue;
            this.HazMatDateTimeUtc = vehToMerge.HazMatDateTimeUtc;
            this.HazMatConfidence = vehToMerge.HazMatConfidence;
            this.HazMatLig = vehToMerge.HazMatLig;
            this.HazMatCol = vehToMerge.HazMatCol;
            this.HazMatWidth = vehToMerge.HazMatWidth;
            this.HazMatHeight = vehToMerge.HazMatHeight;
            this.Direction = vehToMerge.Direction;
            if (vehToMerge.HazMatImageXml != null)
                this.HazMatImageXml = new Types.Xml.Images(vehToMerge.HazMatImageXml);
            // The context image is taken only when this vehicle lacks one. The check also avoids
            // building an unused copy and raising a notification for nothing.
            if (this.ContextImage == null && vehToMerge.ContextImage != null)
                this.ContextImage = new Types.Xml.Images(vehToMerge.ContextImage);
        }
        #endregion
        #region Log Operations
        /// <summary>
        /// Builds a one-line log summary from the camera id and global time, then adds the plate,
        /// hazmat and classification parts, each only when its timestamp differs from
        /// DateTime.MinValue. Example: a vehicle with only a plate read gives "CamId=3
        /// GlobalDateTimeUtc=&lt;long date&gt; &lt;short time&gt; Plate=... Country=...
        /// PlateConf.=87%". The date and time text follow the current culture.
        /// </summary>
        public override string ToString()
        {
            string txt = "CamId=" + this.CameraId;
            txt += " GlobalDateTimeUtc=" + this.GlobalDateTimeUtc.ToLongDateString() + " " + this.GlobalDateTimeUtc.ToShortTimeString();
            if (this.PlateDateTimeUtc != DateTime.MinValue)
            {
                txt += " Plate=" + this.PlateValue;
                txt += " Country=" + this.PlateNationality;
                txt += " PlateConf.=" + this.PlateConfidence + "%";
            }
            if (this.HazMatDateTimeUtc != DateTime.MinValue)
            {
                txt += " HazMat=" + this.HazMatValue;
                txt += " HazMatConf.=" + this.HazMatConfidence + "%";
            }
            if (this.ClassifDateTimeUtc != DateTime.MinValue)
            {
                txt += " Classif=" + this.ClassifValue;
                txt += " ClassifConf.=" + this.ClassifConfidence + "%";
            }
            return txt;
        }
        /// <summary>
        /// Produces a hazmat-only log line. Unlike ToString, it prints even when no hazmat
        /// timestamp is set, showing "-1%" for an untouched vehicle.
        /// </summary>
        public string ToHazMatString()
        {
            string txt = "CamId=" + this.CameraId;
            txt += " HazMat=" + this.HazMatValue;
            txt += " Confidence=" + this.HazMatConfidence + "%";
            return txt;
        }
        /// <summary>
        /// Produces a classification log line that includes the filter state's ToString. A null
        /// FilterState throws here.
        /// </summary>
        public string ToClassifString()
        {
            string txt = "CamId=" + this.CameraId;
            txt += " Classif=" + this.ClassifValue;
            txt += " Confidence=" + this.ClassifConfidence + "%";
            txt += " FilterState=" + this.FilterState.ToString();
            return txt;
        }
        /// <summary>
        /// Produces a plate log line, printed regardless of PlateDateTimeUtc.
        /// </summary>
        public string ToPlateString()
        {
            string txt = "CamId=" + this.CameraId;
            txt += " Plate=" + this.PlateValue;
            txt += " Country=" + this.PlateNationality;
            txt += " Confidence=" + this.PlateConfidence + "%";
            return txt;
        }
        #endregion
        /// <summary>
        /// Maps a property name to a display label through languages.global. The image XML and
        /// bitmap names for plate, hazmat and classification share one label each, and ContextImage
        /// shares the context label with ContextImageBmp. Context bitmaps 1 to 5 append their slot
        /// digit, so Context3ImageBmp gets the context label plus "3". Unknown names come back
        /// unchanged, including the context image XML names, Exported, make, model, color and the
        /// ref keys.
        /// </summary>
        public static string TranslateProperty(string property, Languages languages)
        {
            switch (property)
            {
                case PROP_ID: return languages.global.vehicle.GetString_VehId();
                case PROP_LOCALID: return languages.global.vehicle.GetString_LocalId();
                case PROP_LOCALIP: return languages.global.vehicle.GetString_LocalIp();
                case PROP_INCID: return languages.global.vehicle.GetString_IncidentId();
                case PROP_INCTYPE: return languages.global.vehicle.GetString_IncidentType();
                case PROP_CAMERAID: return languages.global.vehicle.GetString_CameraId();
                case PROP_CAMERANAME: return languages.global.vehicle.GetString_CameraName();
                case PROP_CAMERAIP: return languages.global.vehicle.GetString_CameraIp();
                case PROP_LANEID: return languages.global.vehicle.GetString_LaneId();
                case PROP_SPEED: return languages.global.vehicle.GetString_Speed();
                case PROP_HEADWAY_MSEC: return languages.global.vehicle.GetString_HeadWayMSec();
                case PROP_DIRECTION: return languages.global.vehicle.GetString_Direction();
                case PROP_GLOBAL_DATETIMEUTC: return languages.global.vehicle.GetString_GlobalDateTimeUtc();
                case PROP_GLOBAL_DATETIMELOCAL: return languages.global.vehicle.GetString_GlobalDateTimeLocal();
                case PROP_PLATE: return languages.global.vehicle.GetString_PlateValue();
                case PROP_PLATE_DATETIMEUTC: return languages.global.vehicle.GetString_PlateDateTimeUtc();
                case PROP_PLATE_DATETIMELOCAL: return languages.global.vehicle.GetString_PlateDateTimeLocal();
                case PROP_PLATE_CONFIDENCE: return languages.global.vehicle.GetString_PlateConfidence();
                case PROP_PLATE_NATIONALITY: return languages.global.vehicle.GetString_PlateNationality();
                case PROP_PLATE_LIG: return languages.global.vehicle.GetString_PlateLig();
                case PROP_PLATE_COL: return languages.global.vehicle.GetString_PlateCol();
                case PROP_PLATE_WIDTH: return languages.global.vehicle.GetString_PlateWidth();
                case PROP_PLATE_HEIGHT: return languages.global.vehicle.GetString_PlateHeight();
                case PROP_CONTEXT_IMG:
                case PROP_IMGBMP_CONTEXT: return languages.global.vehicle.GetString_ContextImg();
                case PROP_IMGBMP_CONTEXT1: return languages.global.vehicle.GetString_ContextImg() + "1";
                case PROP_IMGBMP_CONTEXT2: return languages.global.vehicle.GetString_ContextImg() + "2";
                case PROP_IMGBMP_CONTEXT3: return languages.global.vehicle.GetString_ContextImg() + "3";
                case PROP_IMGBMP_CONTEXT4: return languages.global.vehicle.GetString_ContextImg() + "4";
                case PROP_IMGBMP_CONTEXT5: return languages.global.vehicle.GetString_ContextImg() + "5";
                case PROP_IMGXML_PLATE:
                case PROP_IMGBMP_PLATE: return languages.global.vehicle.GetString_PlateImg();
                case PROP_HAZMAT: return languages.global.vehicle.GetString_HazMatValue();
                case PROP_HAZMAT_DATETIMEUTC: return languages.global.vehicle.GetString_HazMatDateTimeUtc();
                case PROP_HAZMAT_DATETIMELOCAL: return languages.global.vehicle.GetString_HazMatDateTimeLocal();
                case PROP_HAZMAT_CONFIDENCE: return languages.global.vehicle.GetString_HazMatConfidence();
                case PROP_HAZMAT_LIG: return languages.global.vehicle.GetString_HazMatLig();
                case PROP_HAZMAT_COL: return languages.global.vehicle.GetString_HazMatCol();
                case PROP_HAZMAT_WIDTH: return languages.global.vehicle.GetString_HazMatWidth();
                case PROP_HAZMAT_HEIGHT: return languages.global.vehicle.GetString_HazMatHeight();
                case PROP_IMGXML_HAZMAT:
                case PROP_IMGBMP_HAZMAT: return languages.global.vehicle.GetString_HazMatImg();
                case PROP_CLASSIF: return languages.global.vehicle.GetString_ClassifValue();
                case PROP_CLASSIF_DATETIMEUTC: return languages.global.vehicle.GetString_ClassifDateTimeUtc();
                case PROP_CLASSIF_DATETIMELOCAL: return languages.global.vehicle.GetString_ClassifDateTimeLocal();
                case PROP_CLASSIF_CONFIDENCE: return languages.global.vehicle.GetString_ClassifConfidence();
                case PROP_IMGXML_CLASSIF:
                case PROP_IMGBMP_CLASSIF: return languages.global.vehicle.GetString_ClassifImg();
                case PROP_OVERHEIGHT: return languages.global.vehicle.GetString_OverHeightValue();
                case PROP_OVERHEIGHT_DATETIMEUTC: return languages.global.vehicle.GetString_OverHeightDateTimeUtc();
                case PROP_OVERHEIGHT_DATETIMELOCAL: return languages.global.vehicle.GetString_OverHeightDateTimeLocal();
                case PROP_OVERHEIGHT_CONFIDENCE: return languages.global.vehicle.GetString_OverHeightConfidence();
                case PROP_FILTER_NAME: return languages.global.vehicle.GetString_FilterName();
                case PROP_FILTER_STATE: return languages.global.vehicle.GetString_FilterState();
                case PROP_FILTER_DATETIMEUTC: return languages.global.vehicle.GetString_FilterDateTimeUtc();
                case PROP_FILTER_DATETIMELOCAL: return languages.global.vehicle.GetString_FilterDateTimeLocal();
                case PROP_ARCHIVED: return languages.global.vehicle.GetString_Archived();
                // Comment, Note, RouteName and MetricPoint are labelled from the general strings
                // rather than the vehicle-specific ones.
                case PROP_COMMENT: return languages.global.generalStrings.GetString_GLOBAL_STRING_COMMENT();
                case PROP_NOTE: return languages.global.generalStrings.GetString_GLOBAL_STRING_NOTE();
                case PROP_ROUTENAME: return languages.global.generalStrings.GetString_GLOBAL_STRING_ROUTENAME();
                case PROP_METRICPOINT: return languages.global.generalStrings.GetString_GLOBAL_STRING_METRICPOINT();
                // The default returns the input untouched and reads nothing from languages, so a
                // null languages throws only for recognised names.
                default: return property;
            }
        }
        /// <summary>
        /// Resolves reference key labels from the vehicle itself. RefKeyValueN and RefKeyNameN both
        /// return that vehicle's RefKeyNameN, so RefKeyValue4 yields the text stored in
        /// RefKeyName4. A null vehicle returns the raw name, and every other name goes to the
        /// languages overload.
        /// </summary>
        public static string TranslateProperty(string property, Vehicle vehicle, Languages languages)
        {
            switch (property)
            {
                case PROP_REFKEYVALUE1:
                case PROP_REFKEYNAME1:
                    if (vehicle != null)
                        return vehicle.RefKeyName1;
                    else
                        return property;
                case PROP_REFKEYVALUE2:
                case PROP_REFKEYNAME2:
                    if (vehicle != null)
                        return vehicle.RefKeyName2;
                    else
                        return property;
                case PROP_REFKEYVALUE3:
                case PROP_REFKEYNAME3:
                    if (vehicle != null)
                        return vehicle.RefKeyName3;
                    else
                        return property;
                case PROP_REFKEYVALUE4:
                case PROP_REFKEYNAME4:
                    if (vehicle != null)
                        return vehicle.RefKeyName4;
                    else
                        return property;
                case PROP_REFKEYVALUE5:
                case PROP_REFKEYNAME5:
                    if (vehicle != null)
                        return vehicle.RefKeyName5;
                    else
                        return property;
                case PROP_REFKEYVALUE6:
                case PROP_REFKEYNAME6:
                    if (vehicle != null)
                        return vehicle.RefKeyName6;
                    else
                        return property;
                case PROP_REFKEYVALUE7:
                case PROP_REFKEYNAME7:
                    if (vehicle != null)
                        return vehicle.RefKeyName7;
                    else
                        return property;
                case PROP_REFKEYVALUE8:
                case PROP_REFKEYNAME8:
                    if (vehicle != null)
                        return vehicle.RefKeyName8;
                    else
                        return property;
                case PROP_REFKEYVALUE9:
                case PROP_REFKEYNAME9:
                    if (vehicle != null)
                        return vehicle.RefKeyName9;
                    else
                        return property;
                case PROP_REFKEYVALUE10:
                case PROP_REFKEYNAME10:
                    if (vehicle != null)
                        return vehicle.RefKeyName10;
                    else
                        return property;
                default: return TranslateProperty(property, languages);
            }
        }
        /// <summary>
        /// Uses the same mapping, but the labels come from a CameraRef's RefKeyN_Name members. A
        /// null cameraRef returns the raw name, and all other names fall back to the languages
        /// overload.
        /// </summary>
        public static string TranslateProperty(string property, CameraRef cameraRef, Languages languages)
        {
            switch (property)
            {
                case PROP_REFKEYVALUE1:
                case PROP_REFKEYNAME1:
                    if (cameraRef != null)
                        return cameraRef.RefKey1_Name;
                    else
                        return property;
                case PROP_REFKEYVALUE2:
                case PROP_REFKEYNAME2:
                    if (cameraRef != null)
                        return cameraRef.RefKey2_Name;
                    else
                        return property;
                case PROP_REFKEYVALUE3:
                case PROP_REFKEYNAME3:
                    if (cameraRef != null)
                        return cameraRef.RefKey3_Name;
                    else
                        return property;
                case PROP_REFKEYVALUE4:
                case PROP_REFKEYNAME4:
                    if (cameraRef != null)
                        return cameraRef.RefKey4_Name;
                    else
                        return property;
                case PROP_REFKEYVALUE5:
                case PROP_REFKEYNAME5:
                    if (cameraRef != null)
                        return cameraRef.RefKey5_Name;
                    else
                        return property;
                case PROP_REFKEYVALUE6:
                case PROP_REFKEYNAME6:
                    if (cameraRef != null)
                        return cameraRef.RefKey6_Name;
                    else
                        return property;
                case PROP_REFKEYVALUE7:
                case PROP_REFKEYNAME7:
                    if (cameraRef != null)
                        return cameraRef.RefKey7_Name;
                    else
                        return property;
                case PROP_REFKEYVALUE8:
                case PROP_REFKEYNAME8:
                    if (cameraRef != null)
                        return cameraRef.RefKey8_Name;
                    else
                        return property;
                case PROP_REFKEYVALUE9:
                case PROP_REFKEYNAME9:
                    if (cameraRef != null)
                        return cameraRef.RefKey9_Name;
                    else
                        return property;
                case PROP_REFKEYVALUE10:
                case PROP_REFKEYNAME10:
                    if (cameraRef != null)
                        return cameraRef.RefKey10_Name;
                    else
                        return property;
                default: return TranslateProperty(property, languages);
            }
        }
        /// <summary>
        /// Reads a property by name through reflection and returns display text. A null src, an
        /// unknown name or a null value give an empty string. IncidentType, Direction and
        /// ClassifValue are localized through ToLanguageString, and all others use ToString, so
        /// DateTimes follow the current culture and booleans print as True or False. Exceptions
        /// from a getter are not caught.
        /// </summary>
        public static string TranslatePropertyValue(string propertyName, Vehicle src, Languages language)
        {
            string srcStr = "";
            if (src != null)
            {
                // GetType returns the runtime type, so a derived instance's extra properties can
                // be read as well. The name match is case-sensitive.
                PropertyInfo info = src.GetType().GetProperty(propertyName);
                if (info != null)
                {
                    object val = info.GetValue(src, null);
                    if (val != null)
                    {
                        switch (propertyName)
                        {
                            case PROP_INCTYPE:
                                srcStr = ((IncType)val).ToLanguageString(language);
                                break;
                            case PROP_DIRECTION:
                                srcStr = ((Direction)val).ToLanguageString(language);
                                break;
                            case PROP_CLASSIF:
                                srcStr = ((Ralvero.Core.Types.Classification.Classification)val).ToLanguageString(language);
                                break;
                            default:
                                // For bitmap properties, the getter still runs ToBitmap before
                                // ToString is applied to the result.
                                srcStr = val.ToString();
                                break;
                        }
                    }
                }
            }
            return srcStr;
        }
        #endregion
    }
}
