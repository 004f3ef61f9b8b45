/*
 * Holds one incident record as a bindable object. Each setter stores its field only when the value
 * changes, then raises PropertyChanged for that property and for any computed property that
 * depends on it, so bound lists refresh icons, acknowledgement state and duration together. Static
 * helpers filter incident lists through one shared predicate, pick a camera's newest ongoing aid
 * incident for a minimap overlay, map property names to field names and localized labels, and
 * convert records to IncidentEx. Equality is reflection-based over writable properties. Records
 * round-trip through XmlSerializer or append to a semicolon-separated log file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Xml.Serialization;

using Ralvero.Core.Controls.Bitmaps;
using Ralvero.Core.Controls.Languages;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Equipment;
using Ralvero.Core.Types.Xml;

namespace Ralvero.Core.Types.Compatibility.IncidentV80R2E18
{
    /// <summary>
    /// Equivalent to IncidentsEx but with type changes for perfomances (No more int, but powerful object with encapsulation)
    /// </summary>
    [Serializable()]
    public class IncidentsEx2 : INotifyPropertyChanged
    {
            #region Public Events
        /// <summary>
        /// Raised by the setters below after the new value is stored, so handlers already read the
        /// updated state.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
            #endregion

        #region Notification methods
        /// <summary>
        /// Nothing is raised when there are no subscribers. The name passed is always one of the
        /// PROP_ constants, so listeners can compare against those constants.
        /// </summary>
        private void NotifyPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        #region Properties
        private int _id;
        /// <summary>
        /// PROP_ constants name the .NET property for binding and reflection; FIELD_ constants name
        /// the stored field. They are mostly equal, and GetFieldName maps between them where they
        /// differ.
        /// </summary>
        public const string PROP_ID = "Id";
        public const string FIELD_ID = "Id";
        public int Id
        {
            get { return _id; }
            // Every setter follows the same pattern: compare, store, then notify. Assigning an
            // equal value raises nothing, so a bulk copy such as Set only fires events for fields
            // that really change.
            set { if (_id != value) { _id = value; this.NotifyPropertyChanged(PROP_ID); } }
        }

        private string _provider = "";
        public const string PROP_PROVIDER = "Provider";
        public const string FIELD_PROVIDER = "Provider";
        public string Provider
        {
            get { return _provider; }
            set { if (_provider != value) { _provider = value; this.NotifyPropertyChanged(PROP_PROVIDER); } }
        }

        /// <summary>
        /// -1 marks an unknown camera. The filter helpers read a requested cameraId of 0 or below
        /// as "any camera", so this default only matters when a caller asks for a specific id.
        /// </summary>
        private int _cameraId = -1;
        public const string PROP_CAMERAID = "CameraId";
        public const string FIELD_CAMERAID = "CameraId";
        public int CameraId
        {
            get { return _cameraId; }
            set { if (_cameraId != value) { _cameraId = value; this.NotifyPropertyChanged(PROP_CAMERAID); } }
        }

        /// <summary>
        /// Starts as the UNKNOWN camera name rather than null; IncDetails and Convert call ToString
        /// on it.
        /// </summary>
        private CameraName _cameraName = CameraName.UNKNOWN();
        public const string PROP_CAMERANAME = "CameraName";
        public const string FIELD_CAMERANAME = "CameraName";
        public CameraName CameraName
        {
            get { return _cameraName; }
            set { if (_cameraName != value) { _cameraName = value; this.NotifyPropertyChanged(PROP_CAMERANAME); } }
        }

        private int _laneId = -1;
        public const string PROP_LANEID = "LaneId";
        public const string FIELD_LANEID = "LaneId";
        public int LaneId
        {
            get { return _laneId; }
            set { if (_laneId != value) { _laneId = value; this.NotifyPropertyChanged(PROP_LANEID); } }
        }

        /// <summary>
        /// With these defaults a new instance reads as "no incident" in category ALL until real
        /// values arrive.
        /// </summary>
        private Aid.IncType _incType = Aid.IncType.NOINCIDENT();
        public const string PROP_INCTYPE = "IncType";
        public const string FIELD_INCTYPE = "IncType";
        public Aid.IncType IncType
        {
            get { return _incType; }
            set { if (_incType != value) { _incType = value; this.NotifyPropertyChanged(PROP_INCTYPE); } }
        }

        private Aid.IncCategory _incCategory = Aid.IncCategory.ALL();
        public const string PROP_INCCATEGORY = "IncCategory";
        public const string FIELD_INCCATEGORY = "IncCategory";
        public Aid.IncCategory IncCategory
        {
            get { return _incCategory; }
            set { if (_incCategory != value) { _incCategory = value; this.NotifyPropertyChanged(PROP_INCCATEGORY); } }
        }

        /// <summary>
        /// Finishing is encoded only by StopInc: any value other than DateTime.MinValue counts as
        /// finished, so setting StopInc back to MinValue reopens the incident. No flag is stored,
        /// which is why there is no setter and no FIELD_ constant.
        /// </summary>
        public bool Finished => _stopInc != DateTime.MinValue;
        public const string PROP_FINISHED = "Finished";

        /// <summary>
        /// An incident is acknowledged once an acknowledgement type exists and its inner value is
        /// not INCTYPE_COUNT, which acts as the "not acknowledged" marker. The AckIncType setter
        /// raises PROP_ACKED so bindings follow.
        /// </summary>
        public bool Acked
        {
            get
            {
                if ((_ackIncType != null) && (_ackIncType._incType != Aid.IncType.INCTYPE.INCTYPE_COUNT))
                    return true;
                else
                    return false;
            }
        }
        public const string PROP_ACKED = "Acked";

        /// <summary>
        /// "?" is the placeholder for an unknown route, as for EqtName, while the computer fields
        /// default to an empty string.
        /// </summary>
        private string _routeName = "?";
        public const string PROP_ROUTENAME = "RouteName";
        public const string FIELD_ROUTENAME = "Route";
        public string RouteName
        {
            get { return _routeName; }
            set
            {
                if (_routeName != value) { _routeName = value; this.NotifyPropertyChanged(PROP_ROUTENAME); }
            }
        }

        private int _metricPoint = -1;
        public const string PROP_METRICPOINT = "MetricPoint";
        public const string FIELD_METRICPOINT = "MetricPoint";
        public int MetricPoint
        {
            get { return _metricPoint; }
            set { if (_metricPoint != value) { _metricPoint = value; this.NotifyPropertyChanged(PROP_METRICPOINT); } }
        }

        /// <summary>
        /// DateTime.MinValue means "not set" for each of the three timestamps; Finished and
        /// GetNcsData depend on that convention for StopInc.
        /// </summary>
        private DateTime _startEvt = DateTime.MinValue;
        public const string PROP_STARTEVT = "StartEvt";
        public const string FIELD_STARTEVT = "StartEvt";
        public DateTime StartEvt
        {
            get { return _startEvt; }
            set { if (_startEvt != value) { _startEvt = value; this.NotifyPropertyChanged(PROP_STARTEVT); } }
        }

        private DateTime _startInc = DateTime.MinValue;
        public const string PROP_STARTINC = "StartInc";
        public const string FIELD_STARTINC = "StartInc";
        public DateTime StartInc
        {
            get { return _startInc; }
            set { if (_startInc != value) { _startInc = value; this.NotifyPropertyChanged(PROP_STARTINC); } }
        }

        private DateTime _stopInc = DateTime.MinValue;
        public const string PROP_STOPINC = "StopInc";
        public const string FIELD_STOPINC = "StopInc";
        public DateTime StopInc
        {
            get { return _stopInc; }
            // Besides storing the stop time, this recomputes Duration as whole seconds since
            // StartInc and notifies the derived Finished, ImgIncState and Duration. StartInc must
            // therefore be set first. For example, a start of 10:00:00 and a stop of 10:02:30
            // gives 150, and 2.9 seconds truncates to 2. The field is written directly, so the
            // Duration setter's own check is bypassed.
            set
            {
                if (_stopInc != value)
                {
                    _stopInc = value;
                    TimeSpan ts = _stopInc.Subtract(_startInc);
                    _duration = (int)ts.TotalSeconds;
                    this.NotifyPropertyChanged(PROP_STOPINC);
                    this.NotifyPropertyChanged(PROP_FINISHED);
                    this.NotifyPropertyChanged(PROP_IMGINCSTATE);
                    this.NotifyPropertyChanged(PROP_DURATION);
                }
            }
        }

        /// <summary>
        /// -1 means no duration has been computed yet. The public setter lets a caller overwrite
        /// the value StopInc computed, as Set does right after copying StopInc.
        /// </summary>
        private int _duration = -1;
        public const string PROP_DURATION = "Duration";
        public const string FIELD_DURATION = "Duration";
        public int Duration
        {
            get { return _duration; }
            set { if (_duration != value) { _duration = value; this.NotifyPropertyChanged(PROP_DURATION); } }
        }

        private Ralvero.Core.Types.Equipment.EqtType _eqtType;
        public const string PROP_EQTTYPE = "EqtType";
        public const string FIELD_EQTTYPE = "EqtType";
        public Ralvero.Core.Types.Equipment.EqtType EqtType
        {
            get { return _eqtType; }
            set { if (_eqtType != value) { _eqtType = value; this.NotifyPropertyChanged(PROP_EQTTYPE); } }
        }

       private Ralvero.Core.Types.Equipment.EqtModel _eqtModel;
        public const string PROP_EQTMODEL = "EqtModel";
        public const string FIELD_EQTMODEL = "EqtModel";
        public Ralvero.Core.Types.Equipment.EqtModel EqtModel
        {
            get { return _eqtModel; }
            set { if (_eqtModel != value) { _eqtModel = value; this.NotifyPropertyChanged(PROP_EQTMODEL); } }
        }

        private string _eqtName = "?";
        public const string FIELD_EQTNAME = "EqtName";
        public const string PROP_EQTNAME = "EqtName";
        public string EqtName
        {
            get { return _eqtName; }
            set { if (_eqtName != value) { _eqtName = value; this.NotifyPropertyChanged(PROP_EQTNAME); } }
        }

        private int _monitorId = -1;
        public const string PROP_MONITORID = "MonitorId";
        public const string FIELD_MONITORID = "MonitorId";
        public int MonitorId
        {
            get { return _monitorId; }
            set { if (_monitorId != value) { _monitorId = value; this.NotifyPropertyChanged(PROP_MONITORID); } }
        }

        private int _vehicleId = -1;
        public const string PROP_VEHICLEID = "VehicleId";
        public const string FIELD_VEHICLEID = "VehicleId";
        public int VehicleId
        {
            get { return _vehicleId; }
            set { if (_vehicleId != value) { _vehicleId = value; this.NotifyPropertyChanged(PROP_VEHICLEID); } }
        }

        private string _computerIp = "";
        public const string PROP_COMPUTERIP = "ComputerIp";
        public const string FIELD_COMPUTERIP = "ComputerIp";
        public string ComputerIp
        {
            get { return _computerIp; }
            set { if (_computerIp != value) { _computerIp = value; this.NotifyPropertyChanged(PROP_COMPUTERIP); } }
        }

        private string _computerName = "";
        public const string PROP_COMPUTERNAME = "ComputerName";
        public const string FIELD_COMPUTERNAME = "ComputerName";
        public string ComputerName
        {
            get { return _computerName; }
            set { if (_computerName != value) { _computerName = value; this.NotifyPropertyChanged(PROP_COMPUTERNAME); } }
        }

        private Aid.IncInfo _incInfo;
        public const string PROP_INCINFO = "IncInfo";
        public const string FIELD_INCINFO = "IncInfo";
        public Aid.IncInfo IncInfo
        {
            get { return _incInfo; }
            set { if (_incInfo != value) { _incInfo = value; this.NotifyPropertyChanged(PROP_INCINFO); } }
        }


/// <summary>
/// Only its own name is notified; no derived property reads it.
/// </summary>
private int _incPosM;
        public const string PROP_INCPOSM = "IncPosM";
        public const string FIELD_INCPOSM = "IncPosM";
        
        public int IncPosM
        {
            get { return _incPosM; }
            set { if (_incPosM != value) { _incPosM = value; this.NotifyPropertyChanged(PROP_INCPOSM); } }
        }

        /// <summary>
        /// Each packed field holds a position in its low 16 bits and a size in its high 16 bits,
        /// with -1 meaning nothing is set. For example, _incYHeight = 0x00320064 gives IncY = 100
        /// and IncHeight = 50. Both fields are written only through IncYHeight and IncXWidth, which
        /// notify both unpacked views.
        /// </summary>
        private int _incYHeight = -1;
        private int _incXWidth = -1;

        /// <summary>
        /// The -1 test must come first: -1 has every bit set, and masking it would yield 65535.
        /// </summary>
        public int IncY
        {
            get
            {
                if (_incYHeight == -1)
                    return -1;
                else
                    return _incYHeight & 0x0000FFFF;
            }
        }
        public const string PROP_INCY = "IncY";

        public int IncX
        {
            get
            {
                if (_incXWidth == -1)
                    return -1;
                else
                    return _incXWidth & 0x0000FFFF;
            }
        }
        public const string PROP_INCX = "IncX";

        /// <summary>
        /// Shifts the high half down and casts it to Int16, so sizes of 0x8000 and above read back
        /// as negative. An unset field yields 0 rather than -1.
        /// </summary>
        public int IncHeight
        {
            get
            {
                if (_incYHeight != -1)
                    return (Int16)(_incYHeight >> 16);
                else
                    return 0;
            }
        }
        public const string PROP_INCHEIGHT = "IncHeight";

        public int IncWidth
        {
            get
            {
                if (_incXWidth != -1)
                    return (Int16)(_incXWidth >> 16);
                else
                    return 0;
            }
        }
        public const string PROP_INCWIDTH = "IncWidth";

        /// <summary>
        /// The packed read/write form is what XmlSerializer and Set carry. The unpacked views have
        /// no setters, so callers pack (size &lt;&lt; 16) | position themselves.
        /// </summary>
        public int IncYHeight
        {
            get { return _incYHeight; }
            set
            {
                if (_incYHeight != value)
                {
                    _incYHeight = value;
                    this.NotifyPropertyChanged(PROP_INCY);
                    this.NotifyPropertyChanged(PROP_INCHEIGHT);
                }
            }
        }
        public int IncXWidth
        {
            get { return _incXWidth; }
            set
            {
                if (_incXWidth != value)
                {
                    _incXWidth = value;
                    this.NotifyPropertyChanged(PROP_INCX);
                    this.NotifyPropertyChanged(PROP_INCWIDTH);
                }
            }
        }

        /// <summary>
        /// -1 until the source image size is known; every percentage property divides by these two
        /// sizes.
        /// </summary>
        private int _imgWidth = -1;
        public const string PROP_IMGWIDTH = "ImgWidth";

        public int ImgWidth
        {
            get { return _imgWidth; }
            set { if (_imgWidth != value) { _imgWidth = value; this.NotifyPropertyChanged(PROP_IMGWIDTH); } }
        }

        private int _imgHeight = -1;
        public const string PROP_IMGHEIGHT = "ImgHeight";
        public int ImgHeight
        {
            get { return _imgHeight; }
            set { if (_imgHeight != value) { _imgHeight = value; this.NotifyPropertyChanged(PROP_IMGHEIGHT); } }
        }

        /// <summary>
        /// Position as a percentage of image width: IncX 320 on an ImgWidth of 640 gives 50.
        /// Returns -1 when no position is stored. A zero width yields infinity or NaN through float
        /// division instead of throwing.
        /// </summary>
        public float ArrowXpc
        {
            get
            {
                if (IncX == -1)
                    return -1;
                else
                    return 100f * IncX / ImgWidth;
            }
        }

        /// <summary>
        /// The vertical counterpart of ArrowXpc, computed as IncY over ImgHeight with the same -1
        /// rule.
        /// </summary>
        public float ArrowYpc
        {
            get
            {
                if (IncY == -1)
                    return -1;
                else
                    return 100f * IncY / ImgHeight;
            }
        }
        /// <summary>
        /// There is no unset check here. An unset size unpacks to 0, and a zero ImgWidth makes
        /// float division return NaN rather than throw.
        /// </summary>
        public float BoundingBoxWidthPc { get { return 100f * ((float)IncWidth) / ImgWidth; } }

        public float BoundingBoxHeightPc { get { return 100f * ((float)IncHeight) / ImgHeight; } }


        /// <summary>
        /// Null until the incident is acknowledged. Acked and ImgIncAck derive from it, which is
        /// why its setter raises three notifications.
        /// </summary>
        private Aid.IncType _ackIncType;
        public const string PROP_ACKTYPE = "AckIncType";
        public const string FIELD_ACKTYPE = "AckIncType";
        public Aid.IncType AckIncType
        {
            get { return _ackIncType; }
            set
            {
                if (_ackIncType != value)
                {
                    _ackIncType = value;
                    // Only the stored type is compared; Acked and the icon are notified together
                    // with it, so any binding on them refreshes in the same step.
                    this.NotifyPropertyChanged(PROP_ACKTYPE);
                    this.NotifyPropertyChanged(PROP_ACKED);
                    this.NotifyPropertyChanged(PROP_IMGINCACK);
                }
            }
        }

        /// <summary>
        /// Starts as a fresh instance rather than null; Convert calls ToString on Comment and Note
        /// without a null check.
        /// </summary>
        private EncodedString _comment = new EncodedString();
        public const string PROP_COMMENT = "Comment";
        public const string FIELD_COMMENT = "Comment";
        public EncodedString Comment
        {
            get { return _comment; }
            set { if (_comment != value) { _comment = value; this.NotifyPropertyChanged(PROP_COMMENT); } }
        }

        private EncodedString _note = new EncodedString();
        public const string PROP_NOTE = "Note";
        public const string FIELD_NOTE = "Note";
        public EncodedString Note
        {
            get { return _note; }
            set { if (_note != value) { _note = value; this.NotifyPropertyChanged(PROP_NOTE); } }
        }

        private string _seqPath = "";
        public const string PROP_SEQPATH = "SeqPath";
        public const string FIELD_SEQPATH = "SeqPath";
        public string SeqPath
        {
            get { return _seqPath; }
            set
            {
                if (_seqPath != value)
                {
                    _seqPath = value; this.NotifyPropertyChanged(PROP_SEQPATH);
                }
            }
        }

        private string _seqName = "";
        public const string PROP_SEQNAME = "SeqName";
        public const string FIELD_SEQNAME = "SeqName";
        public string SeqName
        {
            get { return _seqName; }
            set { if (_seqName != value) { _seqName = value; this.NotifyPropertyChanged(PROP_SEQNAME); } }
        }

        private string _ackUser = "";
        public const string PROP_ACKUSERLIST = "AckUser";
        public const string FIELD_ACKUSERLIST = "AckUser";
        public string AckUser
        {
            get { return _ackUser; }
            set { if (_ackUser != value) { _ackUser = value; this.NotifyPropertyChanged(PROP_ACKUSERLIST); } }
        }

        /// <summary>
        /// The first and last acknowledgement times are plain values; nothing here sets them when
        /// AckIncType changes, so callers keep them consistent.
        /// </summary>
        private DateTime _firstAckTime = DateTime.MinValue;
        public const string PROP_FIRSTACKTIME = "FirstAckTime";
        public const string FIELD_FIRSTACKTIME = "FirstAckTime";
        public DateTime FirstAckTime
        {
            get { return _firstAckTime; }
            set { if (_firstAckTime != value) { _firstAckTime = value; this.NotifyPropertyChanged(PROP_FIRSTACKTIME); } }
        }

        private DateTime _lastAckTime = DateTime.MinValue;
        public const string PROP_LASTACKTIME = "LastAckTime";
        public const string FIELD_LASTACKTIME = "LastAckTime";
        public DateTime LastAckTime
        {
            get { return _lastAckTime; }
            set { if (_lastAckTime != value) { _lastAckTime = value; this.NotifyPropertyChanged(PROP_LASTACKTIME); } }
        }

        private string _ackComputer = "";
        public const string PROP_ACKCOMPUTERLIST = "AckComputer";
        public const string FIELD_ACKCOMPUTERLIST = "AckComputer";
        public string AckComputer
        {
            get { return _ackComputer; }
            set { if (_ackComputer != value) { _ackComputer = value; this.NotifyPropertyChanged(PROP_ACKCOMPUTERLIST); } }
        }

        private string _filterName = "";

        /// <summary>
        /// Derived from the filter state object, not from _filterName; an absent filter state gives
        /// an empty string. The FilterState setter also raises this name so bound columns update.
        /// </summary>
        public string FilterName => (_filterState != null) ? _filterState._filterName : "";
        public const string PROP_FILTERNAME = "FilterName";
        public const string FIELD_FILTERNAME = "FilterName";

        private string _creationFilterName = "";
        public const string PROP_CREATIONFILTERNAME = "CreationFilterName";
        public const string FIELD_CREATIONFILTERNAME = "CreationFilterName";
        public string CreationFilterName
        {
            get { return _creationFilterName; }
            set { if (_creationFilterName != value) { _creationFilterName = value; this.NotifyPropertyChanged(PROP_CREATIONFILTERNAME); } }
        }

        /// <summary>
        /// Starts as IncFilter.Empty() rather than null, so FilterName has an object to read from.
        /// </summary>
        private Aid.IncFilter _filterState = Aid.IncFilter.Empty();
        public const string PROP_FILTERSTATE = "FilterState";
        public const string FIELD_FILTERSTATE = "FilteredState";
        public Aid.IncFilter FilterState
        {
            get { return _filterState; }
            set { if (_filterState != value) { _filterState = value; this.NotifyPropertyChanged(PROP_FILTERSTATE); this.NotifyPropertyChanged(PROP_FILTERNAME); } }
        }

        private DateTime _filterTime = DateTime.MinValue;
        public const string PROP_FILTERTIME = "FilterTime";
        public const string FIELD_FILTERTIME = "FilterTime";
        public DateTime FilterTime
        {
            get { return _filterTime; }
            set { if (_filterTime != value) { _filterTime = value; this.NotifyPropertyChanged(PROP_FILTERTIME); } }
        }

        private bool _archived;
        public const string PROP_ARCHIVED = "Archived";
        public const string FIELD_ARCHIVED = "Archived";
        public bool Archived
        {
            get { return _archived; }
            set { if (_archived != value) { _archived = value; this.NotifyPropertyChanged(PROP_ARCHIVED); } }
        }

        /// <summary>
        /// The icon depends only on Finished. The StopInc setter raises PROP_IMGINCSTATE, so rows
        /// redraw when the incident ends or reopens.
        /// </summary>
        public Bitmap ImgIncState
        { get { return this.Finished ? Bitmaps.CtrlListIncident.GetBmpStateFinished() : Bitmaps.CtrlListIncident.GetBmpStateOnGoing(); } }
        public const string PROP_IMGINCSTATE = "ImgIncState";


        /// <summary>
        /// Chooses among three icons: not acknowledged, acknowledged as a false alarm, or
        /// acknowledged as any other type, which is shown as a detection.
        /// </summary>
        public Bitmap ImgIncAck
        {
            get
            {
                if (this.Acked)
                    return (AckIncType == Aid.IncType.FALSE_ALARM()) ?
                        Bitmaps.CtrlListIncident.GetBmpStateAckFA() :
                        Bitmaps.CtrlListIncident.GetBmpStateAckDetec();
                else
                    return Bitmaps.CtrlListIncident.GetBmpStateNoAck();
            }
        }
        public const string PROP_IMGINCACK = "ImgIncAck";

        /// <summary>
        /// Two-line summary: the localized incident type, then the short start time, camera id and
        /// camera name. No setter raises PROP_DETAILS, so a binding on it refreshes only when
        /// something else triggers a reread.
        /// </summary>
        public string IncDetails => $"{IncType.ToLanguageString()}\n{StartInc.ToShortTimeString()} - {CameraId} {CameraName}";
        public const string PROP_DETAILS = "IncDetails";

        /// <summary>
        /// Maps each of five categories to its icon; any other category value yields null.
        /// </summary>
        public Bitmap ImgIncCat
        {
            get
            {
                if (IncCategory == Aid.IncCategory.AID()) return Bitmaps.CtrlListIncident.GetBmpCategoryAid();
                if (IncCategory == Aid.IncCategory.TECHNICAL()) return Bitmaps.CtrlListIncident.GetBmpCategoryTechnical();
                if (IncCategory == Aid.IncCategory.RECORD()) return Bitmaps.CtrlListIncident.GetBmpCategoryRecord();
                if (IncCategory == Aid.IncCategory.FUNCTIONAL()) return Bitmaps.CtrlListIncident.GetBmpCategoryFunctional();
                if (IncCategory == Aid.IncCategory.EXTERNAL()) return Bitmaps.CtrlListIncident.GetBmpCategoryExternal();
                return null;
            }
        }
        public const string PROP_IMGINCCAT = "ImgIncCat";

        /// <summary>
        /// Excluded from equality and from the default property list. Set gives the copy its own
        /// instance rebuilt from XML.
        /// </summary>
        private Images _imgContext;
        public const string PROP_IMGCONTEXT = "ImgContext";
        public const string FIELD_IMGCONTEXT = "ContextImage";
        public Images ImgContext
        {
            get { return _imgContext; }
            set
            {
                if (_imgContext != value)
                {
                    _imgContext = value;
                    NotifyPropertyChanged(PROP_IMGCONTEXT);
                }
            }
        }
        #endregion

        #region Basics methods

        /// <summary>
        /// Reflects over a throwaway instance, so the list also contains computed read-only
        /// properties such as Finished and IncDetails. With withImg false, the four image-valued
        /// properties are dropped. MyEquals relies on this to avoid comparing bitmaps and context
        /// images.
        /// </summary>
        public static List<string> GetPropertiesCollection(bool withImg = false)
        {
            List<string> l = new List<string>();

            IncidentsEx2 i = new IncidentsEx2();
            PropertyInfo[] pif = i.GetType().GetProperties();

            if (!withImg)
            {
                // The empty branch is the exclusion; every other name is appended in reflection
                // order.
                foreach (PropertyInfo pi in pif)
                    if (pi.Name == PROP_IMGINCSTATE || pi.Name == PROP_IMGINCACK || pi.Name == PROP_IMGINCCAT || pi.Name == PROP_IMGCONTEXT) { }
                    else l.Add(pi.Name);
            }
            else
            {
                foreach (PropertyInfo pi in pif)
                    l.Add(pi.Name);
            }
            return l;
        }

        /// <summary>
        /// Reports the runtime type of the property's default value on a new instance, for example
        /// System.Int32 for "CameraId". When that default is null, as for AckIncType or ImgContext,
        /// GetType throws and the method returns null. It also returns null for an unknown name,
        /// because GetProperty yields null there.
        /// </summary>
        public static Type GetPropertyType(string propertyName)
        {
            try
            {
                IncidentsEx2 i = new IncidentsEx2();
                return i.GetType().GetProperty(propertyName).GetValue(i, null).GetType();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Translates a property name to its stored field name, which is usually identical. Two
        /// differ here: "RouteName" gives "Route" and "FilterState" gives "FilteredState". Names
        /// not listed, such as Provider, EqtType, IncInfo or ImgContext, return null, so callers
        /// must handle null.
        /// </summary>
        public static string GetFieldName(string propertyName)
        {
            try
            {
                if (propertyName == PROP_ID) return FIELD_ID;
                if (propertyName == PROP_CAMERAID) return FIELD_CAMERAID;
                if (propertyName == PROP_CAMERANAME) return FIELD_CAMERANAME;
                if (propertyName == PROP_LANEID) return FIELD_LANEID;
                if (propertyName == PROP_INCTYPE) return FIELD_INCTYPE;
                if (propertyName == PROP_INCCATEGORY) return FIELD_INCCATEGORY;
                if (propertyName == PROP_ROUTENAME) return FIELD_ROUTENAME;
                if (propertyName == PROP_METRICPOINT) return FIELD_METRICPOINT;
                if (propertyName == PROP_STARTEVT) return FIELD_STARTEVT;
                if (propertyName == PROP_STARTINC) return FIELD_STARTINC;
                if (propertyName == PROP_STOPINC) return FIELD_STOPINC;
                if (propertyName == PROP_FILTERNAME) return FIELD_FILTERNAME;
                if (propertyName == PROP_FILTERSTATE) return FIELD_FILTERSTATE;
                if (propertyName == PROP_COMMENT) return FIELD_COMMENT;
                if (propertyName == PROP_NOTE) return FIELD_NOTE;
                if (propertyName == PROP_SEQNAME) return FIELD_SEQNAME;
                if (propertyName == PROP_SEQPATH) return FIELD_SEQPATH;
                if (propertyName == PROP_MONITORID) return FIELD_MONITORID;
                if (propertyName == PROP_VEHICLEID) return FIELD_VEHICLEID;
                if (propertyName == PROP_COMPUTERIP) return FIELD_COMPUTERIP;
                if (propertyName == PROP_COMPUTERNAME) return FIELD_COMPUTERNAME;
                if (propertyName == PROP_ACKTYPE) return FIELD_ACKTYPE;
                if (propertyName == PROP_ACKUSERLIST) return FIELD_ACKUSERLIST;
                if (propertyName == PROP_ACKCOMPUTERLIST) return FIELD_ACKCOMPUTERLIST;
                if (propertyName == PROP_FIRSTACKTIME) return FIELD_FIRSTACKTIME;
                if (propertyName == PROP_LASTACKTIME) return FIELD_LASTACKTIME;
                if (propertyName == PROP_DURATION) return FIELD_DURATION;
                return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Extract all incidents with options finished, onGoing, acked and notAcked
        /// </summary>
        /// <param name="incidentList"></param>
        /// <param name="onGoing"></param>
        /// <param name="finished"></param>
        /// <param name="acked"></param>
        /// <param name="notAcked"></param>
        /// <returns></returns>
        public static SortableBindingList<Ralvero.Core.Types.IncidentsEx2> Extract(SortableBindingList<Ralvero.Core.Types.IncidentsEx2> incidentList, bool onGoing, bool finished, bool acked, bool notAcked, bool approved, bool filtered)
        {
            // All Extract and ExtractL overloads share one shape: a null input gives an empty
            // result, each element is kept when the predicate passes, and any exception collapses
            // the whole result to null. This overload passes camera 0 and no type or category, so
            // only the state flags filter.
            try
            {
                SortableBindingList<Ralvero.Core.Types.IncidentsEx2> ret = new SortableBindingList<Ralvero.Core.Types.IncidentsEx2>();
                // Input order is preserved, and the result holds the same instances, so edits made
                // through the result change the source records.
                if (incidentList != null)
                    for (int i = 0; i < incidentList.Count; i++)
                        if (Match(incidentList[i], 0, onGoing, finished, acked, notAcked, approved, filtered, null, null))
                            ret.Add(incidentList[i]);
                return ret;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same as Extract but return a list
        /// </summary>
        /// <param name="incidentList"></param>
        /// <param name="onGoing"></param>
        /// <param name="finished"></param>
        /// <param name="acked"></param>
        /// <param name="notAcked"></param>
        /// <returns></returns>
        public static List<Ralvero.Core.Types.IncidentsEx2> ExtractL(SortableBindingList<Ralvero.Core.Types.IncidentsEx2> incidentList, bool onGoing, bool finished, bool acked, bool notAcked, bool approved, bool filtered)
        {
            try
            {
                List<Ralvero.Core.Types.IncidentsEx2> ret = new List<Ralvero.Core.Types.IncidentsEx2>();
                if (incidentList != null)
                    for (int i = 0; i < incidentList.Count; i++)
                        if (Match(incidentList[i], 0, onGoing, finished, acked, notAcked, approved, filtered, null, null))
                            ret.Add(incidentList[i]);
                return ret;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Extract all incidents with options CameraId, finished, onGoing, acked and notAcked
        /// </summary>
        /// <param name="incidentList"></param>
        /// <param name="onGoing"></param>
        /// <param name="finished"></param>
        /// <param name="acked"></param>
        /// <param name="notAcked"></param>
        /// <returns></returns>
        public static SortableBindingList<Ralvero.Core.Types.IncidentsEx2> Extract(SortableBindingList<Ralvero.Core.Types.IncidentsEx2> incidentList,
            int cameraId, bool onGoing, bool finished, bool acked, bool notAcked,
            bool approved, bool filtered, Aid.IncType incType)
        {
            // Adds a camera restriction and a single incident type; a null incType disables the
            // type test.
            try
            {
                SortableBindingList<Ralvero.Core.Types.IncidentsEx2> ret = new SortableBindingList<Ralvero.Core.Types.IncidentsEx2>();
                if (incidentList != null)
                    for (int i = 0; i < incidentList.Count; i++)
                        if (Match(incidentList[i], cameraId, onGoing, finished, acked, notAcked, approved, filtered, incType, null))
                            ret.Add(incidentList[i]);
                return ret;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same as Extract but return a list
        /// </summary>
        /// <param name="incidentList"></param>
        /// <param name="onGoing"></param>
        /// <param name="finished"></param>
        /// <param name="acked"></param>
        /// <param name="notAcked"></param>
        /// <returns></returns>
        public static List<Ralvero.Core.Types.IncidentsEx2> ExtractL(SortableBindingList<Ralvero.Core.Types.IncidentsEx2> incidentList,
            int cameraId, bool onGoing, bool finished, bool acked, bool notAcked,
            bool approved, bool filtered, Aid.IncType incType)
        {
            try
            {
                List<Ralvero.Core.Types.IncidentsEx2> ret = new List<Ralvero.Core.Types.IncidentsEx2>();
                if (incidentList != null)
                    for (int i = 0; i < incidentList.Count; i++)
                        if (Match(incidentList[i], cameraId, onGoing, finished, acked, notAcked, approved, filtered, incType, null))
                            ret.Add(incidentList[i]);
                return ret;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Extract all incidents with options CameraId, finished, onGoing, acked and notAcked
        /// </summary>
        /// <param name="incidentList"></param>
        /// <param name="onGoing"></param>
        /// <param name="finished"></param>
        /// <param name="acked"></param>
        /// <param name="notAcked"></param>
        /// <returns></returns>
        public static SortableBindingList<Ralvero.Core.Types.IncidentsEx2> Extract(SortableBindingList<Ralvero.Core.Types.IncidentsEx2> incidentList,
            int cameraId, bool onGoing, bool finished, bool acked, bool notAcked,
            bool approved, bool filtered, List<Aid.IncCategory> incCategories)
        {
            // Filters by a list of categories instead of a single type; a null list accepts every
            // category.
            try
            {
                SortableBindingList<Ralvero.Core.Types.IncidentsEx2> ret = new SortableBindingList<Ralvero.Core.Types.IncidentsEx2>();
                if (incidentList != null)
                    for (int i = 0; i < incidentList.Count; i++)
                        if (Match(incidentList[i], cameraId, onGoing, finished, acked, notAcked, approved, filtered, null, incCategories))
                            ret.Add(incidentList[i]);
                return ret;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Extract all incidents with options CameraId, finished, onGoing, acked and notAcked
        /// </summary>
        /// <param name="incidentList"></param>
        /// <param name="onGoing"></param>
        /// <param name="finished"></param>
        /// <param name="acked"></param>
        /// <param name="notAcked"></param>
        /// <returns></returns>
        public static SortableBindingList<Ralvero.Core.Types.IncidentsEx2> Extract(SortableBindingList<Ralvero.Core.Types.IncidentsEx2> incidentList,
            int cameraId, bool onGoing, bool finished, bool ackedDetect, bool ackedFA, bool notAcked,
            bool approved, bool filtered, List<Aid.IncCategory> incCategories)
        {
            // Uses MatchEx, which splits acknowledged incidents into detections and false alarms
            // so each kind can be shown or hidden separately.
            try
            {
                SortableBindingList<Ralvero.Core.Types.IncidentsEx2> ret = new SortableBindingList<Ralvero.Core.Types.IncidentsEx2>();
                if (incidentList != null)
                    for (int i = 0; i < incidentList.Count; i++)
                        if (MatchEx(incidentList[i], cameraId, onGoing, finished, ackedDetect, ackedFA, notAcked, approved, filtered, null, incCategories))
                            ret.Add(incidentList[i]);
                return ret;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Same as Extract but return a list
        /// </summary>
        /// <param name="incidentList"></param>
        /// <param name="onGoing"></param>
        /// <param name="finished"></param>
        /// <param name="acked"></param>
        /// <param name="notAcked"></param>
        /// <returns></returns>
        public static List<Ralvero.Core.Types.IncidentsEx2> ExtractL(SortableBindingList<Ralvero.Core.Types.IncidentsEx2> incidentList,
            int cameraId, bool onGoing, bool finished, bool acked, bool notAcked,
            bool approved, bool filtered, List<Aid.IncCategory> incCategories)
        {
            try
            {
                List<Ralvero.Core.Types.IncidentsEx2> ret = new List<Ralvero.Core.Types.IncidentsEx2>();
                if (incidentList != null)
                    for (int i = 0; i < incidentList.Count; i++)
                        if (Match(incidentList[i], cameraId, onGoing, finished, acked, notAcked, approved, filtered, null, incCategories))
                            ret.Add(incidentList[i]);
                return ret;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Each criterion is the OR of the two flags that cover it, and all criteria must hold.
        /// Passing both flags of a pair accepts everything on that axis; passing neither rejects
        /// everything. For example, onGoing true, finished false, acked false and notAcked true
        /// keeps only open, unacknowledged incidents. A cameraId of 0 or below, a null type or a
        /// null category list mean no restriction, while an empty list rejects all.
        /// </summary>
        private static bool Match(Ralvero.Core.Types.IncidentsEx2 incident, int cameraId, bool onGoing, bool finished, bool acked, bool notAcked, bool approved, bool filtered, Aid.IncType incType, List<Aid.IncCategory> incCategories)
        {
            bool cam = cameraId <= 0 || cameraId == incident.CameraId;
            bool stop = (finished && incident.Finished) || (onGoing && !incident.Finished);
            bool ack = (acked && incident.Acked) || (notAcked && !incident.Acked);
            bool fil = (approved && incident.FilteredState.IsApproved()) || (filtered && !incident.FilteredState.IsApproved());
            bool type = incType == null || incType == incident.IncType;
            bool cat = incCategories == null || incCategories.Contains(incident.IncCategory);
            return cam && stop && ack && fil && type && cat;
        }

        /// <summary>
        /// Identical to Match except for the acknowledgement test. An acknowledged incident passes
        /// through ackedDetect when its AckIncType differs from FALSE_ALARM, and through ackedFA
        /// when it equals it. notAcked still covers the unacknowledged ones.
        /// </summary>
        private static bool MatchEx(Ralvero.Core.Types.IncidentsEx2 incident, int cameraId, bool onGoing, bool finished, bool ackedDetect, bool ackedFA, bool notAcked, bool approved, bool filtered, Aid.IncType incType, List<Aid.IncCategory> incCategories)
        {
            bool cam = cameraId <= 0 || cameraId == incident.CameraId;
            bool stop = (finished && incident.Finished) || (onGoing && !incident.Finished);
            bool ack = (ackedDetect && incident.Acked && (incident.AckIncType != Aid.IncType.FALSE_ALARM())) || (ackedFA && incident.Acked && (incident.AckIncType == Aid.IncType.FALSE_ALARM())) || (notAcked && !incident.Acked);
            bool fil = (approved && incident.FilteredState.IsApproved()) || (filtered && !incident.FilteredState.IsApproved());
            bool type = incType == null || incType == incident.IncType;
            bool cat = incCategories == null || incCategories.Contains(incident.IncCategory);
            return cam && stop && ack && fil && type && cat;
        }


        /// <summary>
        /// For one camera, finds the ongoing AID-category incident with the latest StartInc and
        /// returns its marker and box as percentages of the image. The arrow outputs start at -1
        /// and the box outputs at 0, and they keep those values when the list is null, nothing
        /// qualifies or an error occurs. The return value says whether an incident was found.
        /// </summary>
        public static bool GetMostRecentActiveIncidentCoordinates(SortableBindingList<Ralvero.Core.Types.IncidentsEx2> incidentList,
            int cameraId,
            out float arrowXpc, out float arrowYpc, out float rectWidthPc, out float rectHeightPc)
        {
            arrowXpc = -1;
            arrowYpc = -1;
            rectWidthPc = 0;
            rectHeightPc = 0;
            try
            {
                if (incidentList == null)
                    return false;

                // minStartDT holds the latest start seen so far. The strict comparison keeps the
                // first of equal starts and never selects an incident whose StartInc is still
                // MinValue.
                int minIdx = -1;
                DateTime minStartDT = DateTime.MinValue;

                // The camera test here is exact equality, unlike Match, so 0 does not mean any
                // camera.
                for (int i = 0; i < incidentList.Count; i++)
                    if ((minStartDT < incidentList[i].StartInc) &&
                        (incidentList[i].CameraId == cameraId) &&
                        (!incidentList[i].Finished) &&
                        (incidentList[i].IncCategory == Aid.IncCategory.AID()))	// Warning : design decision taken, only AID incidents will be considered for Minimap visualisation
                    {
                        minStartDT = incidentList[i].StartInc;
                        minIdx = i;
                    }

                if (minIdx < 0)
                    return false;

                // Computed from the raw stored values, each in its own try, so a failure on one
                // output leaves the others computed.
                try { arrowXpc = 100f * incidentList[minIdx].IncX / incidentList[minIdx].ImgWidth; }
                catch { }

                try { arrowYpc = 100f * incidentList[minIdx].IncY / incidentList[minIdx].ImgHeight; }
                catch { }

                try { rectWidthPc = 100f * incidentList[minIdx].IncWidth / incidentList[minIdx].ImgWidth; }
                catch { }

                try { rectHeightPc = 100f * incidentList[minIdx].IncHeight / incidentList[minIdx].ImgHeight; }
                catch { }
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Copies each record into a new IncidentEx field by field and returns null for a null
        /// list. IncY and IncX become incLig and incCol. imageContext and filteredBySequenceName
        /// are always set to null and an empty string.
        /// </summary>
        public static List<IncidentEx> Convert(List<Ralvero.Core.Types.IncidentsEx2> incidentList)
        {
            if (incidentList == null)
                return null;

            List<IncidentEx> ret = new List<IncidentEx>();
            foreach (Ralvero.Core.Types.IncidentsEx2 i in incidentList)
            {
                IncidentEx ie  = new IncidentEx();
                ie.incidentId = i.Id;
                ie.monitorId = i.MonitorId;
                ie.cameraName = i.CameraName.ToString();
                ie.cameraId = i.CameraId;
                ie.laneId = i.LaneId;
                ie.routeName = i.RouteName;
                ie.computerIp = i.ComputerIp;
                ie.computerName = i.ComputerName;
                ie.metricPoint = i.MetricPoint;
                ie.incFinished = i.Finished;
                ie.evtTime = i.StartEvt;
                ie.startTime = i.StartInc;
                ie.endTime = i.StopInc;
                ie.seqName = i.SeqName;
                ie.seqPath = i.SeqPath;
                ie.ackComputerList = i.AckComputer;
                ie.ackUserList = i.AckUser;
                ie.incLig = i.IncY;
                ie.incCol = i.IncX;
                ie.imgWidth = i.ImgWidth;
                ie.imgHeight = i.ImgHeight;
                ie.imageContext = null;
                ie.incInfo = i.IncInfo;
                ie.ackInctype = i.AckIncType;
                ie.type = i.IncType;
                ie.category = i.IncCategory;
                ie.filter = i.FilteredState;
                ie.eqtType = i.EqtType;
                ie.eqtModel = i.EqtModel;
                ie.filteredBySequenceName = "";
                ie.comments = i.Comment.ToString();
                ie.notes = i.Note.ToString();

                ret.Add(ie);
            }
            return ret;
        }


        /// <summary>
        /// Copies another record's fields through the setters, so each changed value raises its
        /// notification; null input is ignored. StartInc is assigned before StopInc so the
        /// recomputed duration uses the new start, and Duration is copied afterwards so the
        /// source's stored duration wins.
        /// </summary>
        public void Set(IncidentsEx2 i)
        {
            if (i == null) return;

            Id = i.Id;
            Provider = i.Provider;
            CameraId = i.CameraId;
            CameraName = i.CameraName;
            LaneId = i.LaneId;
            IncType = i.IncType;
            IncCategory = i.IncCategory;
            RouteName = i.RouteName;
            MetricPoint = i.MetricPoint;
            StartEvt = i.StartEvt;
            StartInc = i.StartInc;
            StopInc = i.StopInc;
            EqtType = i.EqtType;
            EqtModel = i.EqtModel;
            EqtName = i.EqtName;
            MonitorId = i.MonitorId;
            VehicleId = i.VehicleId;
            ComputerIp = i.ComputerIp;
            ComputerName = i.ComputerName;
            IncInfo = i.IncInfo;
            IncPosM = i.IncPosM;
            // The packed fields are copied directly, bypassing their setters, so no IncX, IncY,
            // IncWidth or IncHeight notifications are raised here.
            _incYHeight = i._incYHeight;
            _incXWidth = i._incXWidth;
            ImgWidth = i.ImgWidth;
            ImgHeight = i.ImgHeight;
            AckIncType = i.AckIncType;
            Comment = i.Comment;
            Note = i.Note;
            SeqPath = i.SeqPath;
            SeqName = i.SeqName;
            AckUser = i.AckUser;
            AckComputer = i.AckComputer;
            FirstAckTime = i.FirstAckTime;
            LastAckTime = i.LastAckTime;
            _filterName = i.FilterName;
            FilterState = i.FilterState;
            CreationFilterName = i.CreationFilterName;
            FilterTime = i.FilterTime;
            Duration = i.Duration;
            // A null source context leaves the current one untouched. Otherwise a new Images is
            // rebuilt from the XML text, so the two records don't share the same object.
            if(i.ImgContext != null)
            {
                ImgContext = new Images(i.ImgContext.ToXmlString());
            }
        }

        /// <summary>
        /// Casting to object makes the null checks compare references instead of recursing into
        /// this operator. Two nulls are equal and one null is not; otherwise property values
        /// decide.
        /// </summary>
        public static bool operator ==(IncidentsEx2 a, IncidentsEx2 b)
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
        /// Mirrors ==, returning exactly its negation in every branch.
        /// </summary>
        public static bool operator !=(IncidentsEx2 a, IncidentsEx2 b)
        {
            if ((object)a != null && (object)b == null)
                return true;

            if ((object)a == null && (object)b != null)
                return true;

            if ((object)a == null && (object)b == null)
                return false;

            return !a.MyEquals(b);
        }

        // Use MyEquals for equality operator, because both cases are treated the same
        public override bool Equals(object obj)
        {
            // Delegates to MyEquals, so Equals(obj) and == agree for a non-null left operand.
            return MyEquals(obj);
        }

        /// <summary>
        /// Compares every public read/write property except the four image ones, calling Equals on
        /// each value in both directions so a null on one side matches only a null on the other.
        /// Computed read-only properties such as Finished are skipped because CanWrite is false. A
        /// null or DBNull argument gives false, and an object of another type makes GetValue throw,
        /// which the catch turns into false.
        /// </summary>
        private bool MyEquals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    return false;

                Type t = typeof(IncidentsEx2);
                PropertyInfo[] pif = t.GetProperties();

                // Rebuilt on every comparison; its exclusions are what keep image properties out
                // of the loop below.
                List<string> propCollection = GetPropertiesCollection(false);


                foreach (PropertyInfo pi in pif)
                {
                    if (pi.CanRead && pi.CanWrite && propCollection.Contains(pi.Name))
                    {
                        object val1 = t.GetProperty(pi.Name).GetValue(obj, null);
                        object val2 = t.GetProperty(pi.Name).GetValue(this, null);
                        if (val1 != null && !val1.Equals(val2))
                            return false;
                        if (val2 != null && !val2.Equals(val1))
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
            return base.GetHashCode();
        }

        /// <summary>
        /// One-line summary for logs; the "CId" label carries Id, and the start event is printed as
        /// short date plus long time.
        /// </summary>
        public override string ToString()
        {
            return "CId=" + Id + " CameraId=" + CameraId + " IncType=" + IncType + " IncCat=" + IncCategory + " Finished=" + Finished.ToString() + " StartEvt="
                + StartEvt.ToShortDateString() + " " + StartEvt.ToLongTimeString() + " AckType=" + AckIncType
                ;
        }



        #endregion

        #region Xml Methods
        /// <summary>
        /// XmlSerializer writes public read/write properties only, so read-only views such as IncX,
        /// Finished and the bitmaps are left out, and the packed IncYHeight and IncXWidth carry the
        /// geometry.
        /// </summary>
        public string ToXmlString()
        {
            System.IO.StringWriter writer = new System.IO.StringWriter();
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
            serializer.Serialize(writer, this);
            return writer.ToString();
        }

        /// <summary>
        /// Null or empty text gives a fresh default instance instead of throwing, while malformed
        /// XML still throws from Deserialize. Deserializing assigns through the setters, so StopInc
        /// recomputes Duration, and a Duration element read afterwards overwrites it.
        /// </summary>
        public static IncidentsEx2 FromXmlStr(string xmlStr)
        {
            if (xmlStr == null || xmlStr == "")
                return new IncidentsEx2();
            System.Xml.Serialization.XmlSerializer ser = new XmlSerializer(typeof(IncidentsEx2));
            System.IO.StringReader sr = new System.IO.StringReader(xmlStr);
            return (IncidentsEx2)ser.Deserialize(sr);
        }
        #endregion

        #region Ncs methods

        /// <summary>
        /// Appends one line per call to a semicolon-separated log and writes the header first only
        /// when the file is new. Path and file name are joined by plain concatenation, so path must
        /// end with a directory separator. Each writer opens in append mode and closes before the
        /// next opens.
        /// </summary>
        public void ToNcsFile(string path, string fileName)
        {
            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);

            if (!System.IO.File.Exists(path + fileName))
            {
                System.IO.StreamWriter sww = new System.IO.StreamWriter(path + fileName, true);
                sww.WriteLine(GetNcsHeader());
                sww.Close();
            }
            System.IO.StreamWriter sw = new System.IO.StreamWriter(path + fileName, true);
            sw.WriteLine(GetNcsData());
            sw.Close();
        }

        /// <summary>
        /// The column order must stay aligned with GetNcsData, field for field, ten columns in all.
        /// </summary>
        private string GetNcsHeader()
        {
            return
                "Time" + ";" +
                "IdCamera" + ";" +
                "IdLane" + ";" +
                "AlarmType" + ";" +
                "Begin/End" + ";" +
                "Evt Time" + ";" +
                "Beg Time" + ";" +
                "End Time" + ";" +
                "Seq path" + ";" +
                "Seq name"
                ;
        }

        /// <summary>
        /// A line for an open incident looks like
        /// "14:05:12;3;1;&lt;type&gt;;BEGIN;14:04:58;14:05:00;00:00:00;&lt;path&gt;;&lt;name&gt;".
        /// The first column is the time of writing, not of the incident, and an unset StopInc
        /// prints as 00:00:00. Values are not escaped, so a semicolon inside SeqPath or SeqName
        /// shifts later columns.
        /// </summary>
        private string GetNcsData()
        {
            String data = DateTime.Now.ToString("HH:mm:ss");
            data += ";" + CameraId.ToString();
            data += ";" + LaneId.ToString();
            data += ";" + IncType.ToString();
            // BEGIN or END follows Finished, which means whether StopInc is set.
            if (Finished)
                data += ";" + "END";
            else
                data += ";" + "BEGIN";
            data += ";" + StartEvt.ToString("HH:mm:ss");
            data += ";" + StartInc.ToString("HH:mm:ss");
            data += ";" + StopInc.ToString("HH:mm:ss");
            data += ";" + SeqPath;
            data += ";" + SeqName;
            return data;
        }
        #endregion

        #region Tools
        /// <summary>
        /// Returns the localized column label for a property name. Image properties map to an empty
        /// string and unknown names to "?". IncPosM and EqtName come back as their own names,
        /// untranslated.
        /// </summary>
        public static string TranslateProperty(string property, Languages languages)
        {
            switch (property)
            {
                case PROP_ID: return languages.global.incident.GetString_IncId();
                case PROP_PROVIDER: return languages.global.incident.GetString_Provider();
                case PROP_CAMERAID: return languages.global.incident.GetString_CameraId();
                case PROP_CAMERANAME: return languages.global.incident.GetString_CameraName();
                case PROP_LANEID: return languages.global.incident.GetString_LaneId();
                case PROP_INCTYPE: return languages.global.incident.GetString_IncType();
                case PROP_INCCATEGORY: return languages.global.incident.GetString_IncCategory();
                case PROP_FINISHED: return languages.global.incident.GetString_Finished();
                case PROP_ACKED: return languages.global.incident.GetString_Acked();
                case PROP_ROUTENAME: return languages.global.incident.GetString_RouteName();
                case PROP_METRICPOINT: return languages.global.incident.GetString_MetricPoint();
                case PROP_STARTEVT: return languages.global.incident.GetString_StartEvt();
                case PROP_STARTINC: return languages.global.incident.GetString_StartInc();
                case PROP_STOPINC: return languages.global.incident.GetString_StopInc();
                case PROP_DURATION: return languages.global.incident.GetString_Duration();
                case PROP_EQTTYPE: return languages.global.incident.GetString_EqtType();
                case PROP_EQTMODEL: return languages.global.incident.GetString_EqtModel();
                case PROP_MONITORID: return languages.global.incident.GetString_MonitorId();
                case PROP_VEHICLEID: return languages.global.incident.GetString_VehicleId();
                case PROP_COMPUTERIP: return languages.global.incident.GetString_ComputerIp();
                case PROP_COMPUTERNAME: return languages.global.incident.GetString_ComputerName();
                case PROP_INCINFO: return languages.global.incident.GetString_IncInfo();
                case PROP_INCPOSM: return "IncPosM";
                case PROP_INCY: return languages.global.incident.GetString_IncY();
                case PROP_INCX: return languages.global.incident.GetString_IncX();
                case PROP_IMGWIDTH: return languages.global.incident.GetString_ImgWidth();
                case PROP_IMGHEIGHT: return languages.global.incident.GetString_ImgHeight();
                case PROP_ACKTYPE: return languages.global.incident.GetString_AckType();
                case PROP_COMMENT: return languages.global.incident.GetString_Comment();
                case PROP_NOTE: return languages.global.incident.GetString_Note();
                case PROP_SEQPATH: return languages.global.incident.GetString_SeqPath();
                case PROP_SEQNAME: return languages.global.incident.GetString_SeqName();
                case PROP_ACKUSERLIST: return languages.global.incident.GetString_AckUserList();
                case PROP_FIRSTACKTIME: return languages.global.incident.GetString_FirstAckTime();
                case PROP_LASTACKTIME: return languages.global.incident.GetString_LastAckTime();
                case PROP_ACKCOMPUTERLIST: return languages.global.incident.GetString_AckComputerList();
                case PROP_FILTERNAME: return languages.global.incident.GetString_FilterName();
                case PROP_CREATIONFILTERNAME: return languages.global.incident.GetString_CreationFilterName();
                case FIELD_FILTERSTATE: return languages.global.incident.GetString_FilterState();
                case PROP_FILTERTIME: return languages.global.incident.GetString_FilterTime();
                case PROP_ARCHIVED: return languages.global.incident.GetString_Archived();
                case PROP_DETAILS: return languages.global.incident.GetString_IncDetails();
                case PROP_EQTNAME: return property;
                case PROP_IMGCONTEXT:
                case PROP_IMGINCACK:
                case PROP_IMGINCCAT:
                case PROP_IMGINCSTATE:
                    return "";
                default: return "?";
            }
        }
        #endregion
    }
}
