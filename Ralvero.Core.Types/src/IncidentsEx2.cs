/*
 * Holds one incident record as an object that views can bind to. Most settable properties store a
 * backing field and raise PropertyChanged only when the value changes. Some setters also notify
 * derived read-only values such as Finished, Duration and the icon bitmaps. Image attachments sit
 * in a list keyed by image type, exposed both as Images objects and as bitmaps built with ToBitmap
 * on each read. Static helpers list property names by reflection, translate names and values for
 * display, compare incidents property by property, filter incident lists and convert them to
 * IncidentEx. Instances round-trip through XmlSerializer strings and files, and can append a
 * semicolon-separated line to a log file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

using Ralvero.Core.Controls.Bitmaps;
using Ralvero.Core.Controls.Languages;
using Ralvero.Core.Net;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;
using Ralvero.Core.Types.Classification;
using Ralvero.Core.Types.Equipment;
using Ralvero.Core.Types.Mask;
using Ralvero.Core.Types.Syst.Data;
using Ralvero.Core.Types.Xml;

namespace Ralvero.Core.Types
{
  /// <summary>
  /// PROP_ constants name the .NET properties and FIELD_ constants give the names used in filters.
  /// They match except for RouteName, whose field name is "Route", and Images, whose field name is
  /// "ContextImage".
  /// </summary>
  [Serializable]
  public class IncidentsEx2 : INotifyPropertyChanged
  {
    #region +++ Events +++

    /// <summary>
    /// Raised synchronously from the setters below with the name of the changed property. A derived
    /// property gets its own notice from the setter that changes its inputs.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises PropertyChanged with the given name and does nothing when no handler is attached. The
    /// name is passed on as given, so it must equal a real property name for a binding to refresh.
    /// </summary>
    private void NotifyPropertyChanged(string name)
    {
      // Copying the delegate to a local first means that a handler removed on another thread
      // between the null test and the call cannot cause a null dereference.
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null)
      {
        handler(this, new PropertyChangedEventArgs(name));
      }
    }

    #endregion

    #region +++ const +++

    #region - file extension -

    /// <summary>
    /// Suffixes appended by GetExportFileName: the first for plain XML output, the second when the
    /// caller asks for compression.
    /// </summary>
    const string Extension_XmlIncident = ".xml.inc";
    const string Extension_CompressedXmlIncident = ".cpr.inc";

    #endregion


    #endregion
    
    #region +++ Properties +++

    #region +++ Properties of class +++

    /// <summary>
    /// No initializer, so a new incident has Id 0. ToString prints it as CId, and Equals compares
    /// it like any other read/write property.
    /// </summary>
    int _id;
    /// <summary> Incident identifier </summary>
    public const string PROP_ID = "Id";
    /// <summary> Filter field name : Identifier </summary>
    public const string FIELD_ID = "Id";

    /// <summary>
    /// The setter compares with != and, only on a change, stores the value and raises
    /// PropertyChanged. Most properties below repeat this shape, so assigning an equal value again
    /// raises nothing.
    /// </summary>
    public int Id
    {
      get { return _id; }
      set
      {
        if (_id != value)
        {
          _id = value;
          NotifyPropertyChanged(FIELD_ID);
        }
      }
    }
    /// <summary>
    /// Starts as an empty string rather than null. GetWildCharPropertiesCollection removes this
    /// name from its column list.
    /// </summary>
    string _provider = "";
    /// <summary> Incident provider </summary>
    public const string PROP_PROVIDER = "Provider";
    /// <summary> Filter field name : Provider </summary>
    public const string FIELD_PROVIDER = "Provider";

    public string Provider
    {
      get { return _provider; }
      set
      {
        if (_provider != value)
        {
          _provider = value;
          NotifyPropertyChanged(FIELD_PROVIDER);
        }
      }
    }
    /// <summary>
    /// -1 marks an incident with no camera set. In Match a requested cameraId of 0 or below
    /// disables the camera test, while a positive id keeps only incidents carrying that id, so an
    /// incident left at -1 turns up only in unrestricted searches.
    /// </summary>
    int _cameraId = -1;
    /// <summary> Id camera </summary>
    public const string PROP_CAMERAID = "CameraId";
    /// <summary> Filter field name : Camera identifier </summary>
    public const string FIELD_CAMERAID = "CameraId";

    public int CameraId
    {
      get { return _cameraId; }
      set
      {
        if (_cameraId != value)
        {
          _cameraId = value;
          NotifyPropertyChanged(FIELD_CAMERAID);
        }
      }
    }
    /// <summary>
    /// Starts at CameraName.UNKNOWN() instead of null, so the CameraName.ToString() call in Convert
    /// has a value to work on even for a new incident.
    /// </summary>
    CameraName _cameraName = CameraName.UNKNOWN();
    /// <summary> Name camera </summary>
    public const string PROP_CAMERANAME = "CameraName";
    /// <summary> Filter field name : Camera name </summary>
    public const string FIELD_CAMERANAME = "CameraName";

    public CameraName CameraName
    {
      get { return _cameraName; }
      set
      {
        if (_cameraName != value)
        {
          _cameraName = value;
          NotifyPropertyChanged(FIELD_CAMERANAME);
        }
      }
    }
    int _laneId = -1;
    /// <summary> Lane identifier </summary>
    public const string PROP_LANEID = "LaneId";
    /// <summary> Filter field name : Lane identifier </summary>
    public const string FIELD_LANEID = "LaneId";

    public int LaneId
    {
      get { return _laneId; }
      set
      {
        if (_laneId != value)
        {
          _laneId = value;
          NotifyPropertyChanged(FIELD_LANEID);
        }
      }
    }
    /// <summary>
    /// A fresh incident has type NOINCIDENT(). Match compares this value with the requested incType
    /// when one is given, and GetExportFileName puts its text into the file name.
    /// </summary>
    Aid.IncType _incType = Aid.IncType.NOINCIDENT();
    /// <summary> Incident type </summary>
    public const string PROP_INCTYPE = "IncType";
    /// <summary> Filter field name : Incident type </summary>
    public const string FIELD_INCTYPE = "IncType";

    public Aid.IncType IncType
    {
      get { return _incType; }
      set
      {
        if (_incType != value)
        {
          _incType = value;
          NotifyPropertyChanged(FIELD_INCTYPE);
          // IncDetails is built from IncType, so its binding is told to refresh as well.
          NotifyPropertyChanged(PROP_DETAILS);
        }
      }
    }
    /// <summary>
    /// Defaults to ALL(). ComputeImgIncCategory and GetMostRecentActiveIncidentCoordinates compare
    /// this value against specific categories such as AID().
    /// </summary>
    Aid.IncCategory _incCategory = Aid.IncCategory.ALL();
    /// <summary> Incident category </summary>
    public const string PROP_INCCATEGORY = "IncCategory";
    /// <summary> Filter field name : Incident category </summary>
    public const string FIELD_INCCATEGORY = "IncCategory";

    public Aid.IncCategory IncCategory
    {
      get { return _incCategory; }
      set
      {
        if (_incCategory != value)
        {
          _incCategory = value;
          NotifyPropertyChanged(FIELD_INCCATEGORY);
        }
      }
    }

    #region - finished accessor -

    /// <summary> Incident finished </summary>
    public bool Finished
    {
      // An incident counts as finished once StopInc holds anything other than DateTime.MinValue.
      // Setting StopInc back to MinValue makes it read as ongoing again.
      get { return (_stopInc != DateTime.MinValue); }
    }
    /// <summary> Incident Finished </summary>
    public const string PROP_FINISHED = "Finished";

    #endregion

    #region - acked accessor -

    /// <summary> Incident acked </summary>
    public bool Acked
    {
      // True only when an ack type has been set and its underlying _incType is not INCTYPE_COUNT,
      // which serves here as the not-acked marker. The default null ack type reads as not acked.
      get { return (_ackIncType != null && _ackIncType._incType != Aid.IncType.INCTYPE.INCTYPE_COUNT); }
    }
    /// <summary> Incident acked </summary>
    public const string PROP_ACKED = "Acked";

    #endregion

    #region - Sorting ack accessor -

    /// <summary>
    /// Sort key for the ack column, which is one of three strings. The code builds it from the ack
    /// type through the steps below.
    /// </summary>
    public string SortAck
    {
      get
      {
        // Starts from the text of PROP_ACKED, "Acked", and the two tests below may overwrite it. A
        // null or UNKNOWN() ack type gives "NotAcked", FALSE_ALARM() gives "AckedFA", and any
        // other non-null type keeps "Acked".
        string val = PROP_ACKED;
        if (_ackIncType == null || _ackIncType == Aid.IncType.UNKNOWN())
        {
          val = "NotAcked";
        }
        if ((_ackIncType != null) && (_ackIncType == Aid.IncType.FALSE_ALARM()))
        {
          val = "AckedFA";
        }
        return val;
      }
    }

    /// <summary> Sorting ack </summary>
    public const string PROP_SORTACK = "SortAck";

    #endregion

    /// <summary>
    /// Defaults to "?" rather than an empty string, as EqtName does.
    /// </summary>
    string _routeName = "?";
    /// <summary> Route name </summary>
    public const string PROP_ROUTENAME = "RouteName";
    /// <summary> Filter field name : Route name </summary>
    public const string FIELD_ROUTENAME = "Route";

    public string RouteName
    {
      get { return _routeName; }
      set
      {
        if (_routeName != value)
        {
          _routeName = value;
          // Raised with PROP_ROUTENAME, not FIELD_ROUTENAME. The field name is "Route", which is
          // not a property name, so a binding on RouteName would not see a notice sent under that
          // name.
          NotifyPropertyChanged(PROP_ROUTENAME);
        }
      }
    }
    /// <summary>
    /// -1 until a metric point is assigned.
    /// </summary>
    int _metricPoint = -1;
    /// <summary> Metric point </summary>
    public const string PROP_METRICPOINT = "MetricPoint";
    /// <summary> Filter field name : Metric point </summary>
    public const string FIELD_METRICPOINT = "MetricPoint";

    public int MetricPoint
    {
      get { return _metricPoint; }
      set
      {
        if (_metricPoint != value)
        {
          _metricPoint = value;
          NotifyPropertyChanged(FIELD_METRICPOINT);
        }
      }
    }
    /// <summary>
    /// MinValue means not set. GetNcsData still formats it, which prints 00:00:00.
    /// </summary>
    DateTime _startEvt = DateTime.MinValue;
    /// <summary> Evt start time </summary>
    public const string PROP_STARTEVT = "StartEvt";
    /// <summary> Filter field name : Evt start time </summary>
    public const string FIELD_STARTEVT = "StartEvt";

    public DateTime StartEvt
    {
      get { return _startEvt; }
      set
      {
        if (_startEvt != value)
        {
          _startEvt = value;
          NotifyPropertyChanged(FIELD_STARTEVT);
        }
      }
    }
    /// <summary>
    /// Start of the incident. The StopInc setter reads it to compute Duration, OngoingDuration
    /// measures from it, and GetMostRecentActiveIncidentCoordinates uses it to pick the latest
    /// incident.
    /// </summary>
    DateTime _startInc = DateTime.MinValue;
    /// <summary> Incident start time </summary>
    public const string PROP_STARTINC = "StartInc";
    /// <summary> Filter field name : Incident start time </summary>
    public const string FIELD_STARTINC = "StartInc";

    public DateTime StartInc
    {
      get { return _startInc; }
      set
      {
        if (_startInc != value)
        {
          _startInc = value;
          NotifyPropertyChanged(FIELD_STARTINC);
        }
      }
    }
    /// <summary>
    /// MinValue is the ongoing marker. Finished, ComputeImgIncState and OngoingDuration branch on
    /// whether this field still holds MinValue, and GetNcsData branches on Finished.
    /// </summary>
    DateTime _stopInc = DateTime.MinValue;
    /// <summary> Incident end time </summary>
    public const string PROP_STOPINC = "StopInc";
    /// <summary> Filter field name : Incident end time </summary>
    public const string FIELD_STOPINC = "StopInc";

    public DateTime StopInc
    {
      get { return _stopInc; }
      set
      {
        if (_stopInc != value)
        {
          _stopInc = value;
          // Duration is recomputed from the current StartInc on each change. For example, StartInc
          // 10:00:00 and StopInc 10:02:30 give a span of 150 s and Duration 150. The int cast
          // drops fractions toward zero, and a StopInc earlier than StartInc gives a negative
          // value.
          TimeSpan span = _stopInc.Subtract(_startInc);
          _duration = (int)span.TotalSeconds;
          // The state icon is refreshed only if it was already built. A null cache is left for the
          // ImgIncState getter to fill on its first read.
          if (_imgIncState != null)
          {
            _imgIncState = ComputeImgIncState();
          }
          // One change to StopInc affects four bindings: the time itself, Finished, the state icon
          // and Duration. The Duration field was written directly, bypassing its setter, so this
          // explicit notice is the only one Duration gets.
          NotifyPropertyChanged(FIELD_STOPINC);
          NotifyPropertyChanged(PROP_FINISHED);
          NotifyPropertyChanged(PROP_IMGINCSTATE);
          NotifyPropertyChanged(PROP_DURATION);
        }
      }
    }
    /// <summary>
    /// -1 until StopInc is set or Duration is assigned directly.
    /// </summary>
    int _duration = -1;
    /// <summary> Incident duration </summary>
    public const string PROP_DURATION = "Duration";
    /// <summary> Filter field name : Incident duration </summary>
    public const string FIELD_DURATION = "Duration";

    /// <summary>
    /// A direct write overrides the value computed by the StopInc setter. Set assigns Duration
    /// after StopInc, so the copied value is the one that remains.
    /// </summary>
    public int Duration
    {
      get { return _duration; }
      set
      {
        if (_duration != value)
        {
          _duration = value;
          NotifyPropertyChanged(FIELD_DURATION);
        }
      }
    }

    #region - OngoingDuration accessor -

    /// <summary>
    /// Elapsed seconds of the incident. A finished incident gives the fixed StopInc minus StartInc
    /// span. An ongoing one gives the span from StartInc to the local clock, so the value grows on
    /// every read.
    /// </summary>
    public int OngoingDuration
    {
      get
      {
        // If incident is finished
        if (_stopInc != DateTime.MinValue)
        {
          // Compute duration = StopInc - StartInc
          TimeSpan span = _stopInc.Subtract(_startInc);
          return (int)span.TotalSeconds;
        }
        // If incident is ongoing
        else
        {
          // Compute ongoing duration = Now - StartInc
          TimeSpan span = DateTime.Now.Subtract(_startInc);
          // For example, StartInc 09:58:00 read at 10:00:30 gives 150. The result is recomputed on
          // each read and not stored, unlike Duration.
          return (int)span.TotalSeconds;
        }
      }
    }

    #endregion

    EqtType _eqtType;
    /// <summary> Equipment type name </summary>
    public const string PROP_EQTTYPE = "EqtType";
    /// <summary> Filter field name : Equipment type name </summary>
    public const string FIELD_EQTTYPE = "EqtType";

    public EqtType EqtType
    {
      get { return _eqtType; }
      set
      {
        if (_eqtType != value)
        {
          _eqtType = value;
          NotifyPropertyChanged(FIELD_EQTTYPE);
        }
      }
    }
    EqtModel _eqtModel;
    /// <summary> Equipment model name </summary>
    public const string PROP_EQTMODEL = "EqtModel";
    /// <summary> Filter field name : Equipment model name </summary>
    public const string FIELD_EQTMODEL = "EqtModel";

    public EqtModel EqtModel
    {
      get { return _eqtModel; }
      set
      {
        if (_eqtModel != value)
        {
          _eqtModel = value;
          NotifyPropertyChanged(FIELD_EQTMODEL);
        }
      }
    }
    /// <summary>
    /// Defaults to "?" like RouteName. TranslateProperty returns the name "EqtName" untranslated.
    /// </summary>
    string _eqtName = "?";
    /// <summary> Equipment name </summary>
    public const string PROP_EQTNAME = "EqtName";
    /// <summary> Filter field name : Equipment name </summary>
    public const string FIELD_EQTNAME = "EqtName";

    public string EqtName
    {
      get { return _eqtName; }
      set
      {
        if (_eqtName != value)
        {
          _eqtName = value;
          NotifyPropertyChanged(FIELD_EQTNAME);
        }
      }
    }
    int _monitorId = -1;
    /// <summary> Id monitor who detects incident </summary>
    public const string PROP_MONITORID = "MonitorId";
    /// <summary> Filter field name : Detection monitor identifier </summary>
    public const string FIELD_MONITORID = "MonitorId";

    public int MonitorId
    {
      get { return _monitorId; }
      set
      {
        if (_monitorId != value)
        {
          _monitorId = value;
          NotifyPropertyChanged(FIELD_MONITORID);
        }
      }
    }
    string _computerIp = "";
    /// <summary> Calculator detector ip </summary>
    public const string PROP_COMPUTERIP = "ComputerIp";
    /// <summary> Filter field name : Calculator detector IP address </summary>
    public const string FIELD_COMPUTERIP = "ComputerIp";

    public string ComputerIp
    {
      get { return _computerIp; }
      set
      {
        if (_computerIp != value)
        {
          _computerIp = value;
          NotifyPropertyChanged(FIELD_COMPUTERIP);
        }
      }
    }
    string _computerName = "";
    /// <summary> Calculator detector name </summary>
    public const string PROP_COMPUTERNAME = "ComputerName";
    /// <summary> Filter field name : Calculator detector name </summary>
    public const string FIELD_COMPUTERNAME = "ComputerName";

    public string ComputerName
    {
      get { return _computerName; }
      set
      {
        if (_computerName != value)
        {
          _computerName = value;
          NotifyPropertyChanged(FIELD_COMPUTERNAME);
        }
      }
    }
    /// <summary>
    /// Each incident starts with its own IncInfo instance. BoundingBoxes, IncWidth and IncHeight
    /// read the boxes from it.
    /// </summary>
    Aid.IncInfo _incInfo = new Aid.IncInfo();
    /// <summary> Incident info </summary>
    public const string PROP_INCINFO = "IncInfo";
    /// <summary> Filter field name : Incident info </summary>
    public const string FIELD_INCINFO = "IncInfo";

    public Aid.IncInfo IncInfo
    {
      get { return _incInfo; }
      set
      {
        if (_incInfo != value)
        {
          _incInfo = value;
          NotifyPropertyChanged(FIELD_INCINFO);
        }
      }
    }
    /// <summary>
    /// No initializer, so it starts at 0 rather than the -1 used by the other position fields.
    /// </summary>
    int _incPosM;
    /// <summary> Incident position in m</summary>
    public const string PROP_INCPOSM = "IncPosM";
    /// <summary> Filter field name : Incident position in meter </summary>
    public const string FIELD_INCPOSM = "IncPosM";

    public int IncPosM
    {
      get { return _incPosM; }
      set
      {
        if (_incPosM != value)
        {
          _incPosM = value;
          NotifyPropertyChanged(FIELD_INCPOSM);
        }
      }
    }
    /// <summary>
    /// -1 means no vertical position. ArrowYpc returns -1 in that case, and
    /// GetMostRecentActiveIncidentCoordinates computes a percentage only when the value is 0 or
    /// more.
    /// </summary>
    int _incY = -1;
    /// <summary> Incident position Y </summary>
    public const string PROP_INCY = "IncY";

    public int IncY
    {
      get { return _incY; }
      set
      {
        if (_incY != value)
        {
          _incY = value;
          NotifyPropertyChanged(PROP_INCY);
        }
      }
    }
    /// <summary>
    /// Same -1 convention as IncY, used by ArrowXpc and GetMostRecentActiveIncidentCoordinates for
    /// the horizontal axis.
    /// </summary>
    int _incX = -1;
    /// <summary> Incident position X </summary>
    public const string PROP_INCX = "IncX";

    public int IncX
    {
      get { return _incX; }
      set
      {
        if (_incX != value)
        {
          _incX = value;
          NotifyPropertyChanged(PROP_INCX);
        }
      }
    }
    /// <summary>
    /// -1 until the image size is known. ArrowXpc, ArrowYpc and the box percentages divide by
    /// ImgWidth and ImgHeight, so they give real percentages only once both hold actual sizes.
    /// </summary>
    int _imgWidth = -1;
    /// <summary> Image width </summary>
    public const string PROP_IMGWIDTH = "ImgWidth";

    public int ImgWidth
    {
      get { return _imgWidth; }
      set
      {
        if (_imgWidth != value)
        {
          _imgWidth = value;
          NotifyPropertyChanged(PROP_IMGWIDTH);
        }
      }
    }
    int _imgHeight = -1;
    /// <summary> Image height </summary>
    public const string PROP_IMGHEIGHT = "ImgHeight";

    public int ImgHeight
    {
      get { return _imgHeight; }
      set
      {
        if (_imgHeight != value)
        {
          _imgHeight = value;
          NotifyPropertyChanged(PROP_IMGHEIGHT);
        }
      }
    }

    #region - IncWidth accessor -

    /// <summary> Incident Width </summary>
    public int IncWidth
    {
      get
      {
        // Only the first bounding box is used, and an incident with no boxes reports width 0.
        if (BoundingBoxes.Count > 0)
        {
          return BoundingBoxes[0].Width;
        }
        else
        {
          return 0;
        }
      }
    }
    /// <summary> Incident Width </summary>
    public const string PROP_INCWIDTH = "IncWidth";

    #endregion

    #region - IncHeight accessor -

    /// <summary> Incident Height </summary>
    public int IncHeight
    {
      get
      {
        // Same rule as IncWidth: the height of the first box, or 0 when there are none.
        if (BoundingBoxes.Count > 0)
        {
          return BoundingBoxes[0].Height;
        }
        else
        {
          return 0;
        }
      }
    }
    /// <summary> Incident Height </summary>
    public const string PROP_INCHEIGHT = "IncHeight";

    #endregion

    #region - ArrowXpc accessor -

    /// <summary> IncX in percentage of image width, -1 if not defined </summary>
    public float ArrowXpc
    {
      get
      {
        // Percentage of the image width. For example, IncX 320 in a 640-wide image gives 100 × 320
        // / 640 = 50. The -1 sentinel is passed through as -1 instead of being scaled.
        if (IncX == -1) return -1;
        else
          return (100.0F * IncX) / ImgWidth;
      }
    }
    /// <summary> IncX in percentage of image width, -1 if not defined </summary>
    public const string PROP_ARROWXPC = "ArrowXpc";

    #endregion

    #region - ArrowYpc accessor -

    /// <summary> IncY in percentage of image height, -1 if not defined </summary>
    public float ArrowYpc
    {
      get
      {
        // Same conversion on the vertical axis. For example, IncY 120 in a 480-high image gives
        // 25.
        if (IncY == -1) return -1;
        else
          return (100.0F * IncY) / ImgHeight;
      }
    }
    /// <summary> IncY in percentage of image height, -1 if not defined </summary>
    public const string PROP_ARROWYPC = "ArrowYpc";

    #endregion

    #region - BoundingBoxes accessor -

    /// <summary> List of incident Bounding Box </summary>
    [XmlIgnore]
    public List<BoundingBox> BoundingBoxes
    {
      get
      {
        // Both IncInfo and its infoBoundingBox part may be null, so each is tested before the
        // boxes are read.
        if (_incInfo != null)
        {
          if (_incInfo.infoBoundingBox != null)
          {
            return _incInfo.infoBoundingBox.BoundingBoxes;
          }
        }
        // The fallback is a new empty list on each read, so adding boxes to it does not change the
        // incident.
        return new List<BoundingBox>();
      }
    }
    /// <summary> List of incident Bounding Box </summary>
    public const string PROP_BOUNDINGBOXES = "BoundingBoxes";

    #endregion

    #region - BoundingBoxesPc accessor -

    /// <summary> List of incident Bounding Box in percentage </summary>
    [XmlIgnore]
    public List<BoundingBoxPc> BoundingBoxesPc
    {
      get
      {
        // Rebuilt on every read by converting each box with the current ImgWidth and ImgHeight.
        // Nothing is cached, so a later size change shows up on the next read.
        List<BoundingBoxPc> boundingBoxesPc = new List<BoundingBoxPc>();
        foreach (BoundingBox boundingBox in this.BoundingBoxes)
        {
          boundingBoxesPc.Add(
            new BoundingBoxPc(
              boundingBox,
              this.ImgWidth,
              this.ImgHeight));
        }
        return boundingBoxesPc;
      }
    }
    /// <summary> List of incident Bounding Box in percentage </summary>
    public const string PROP_BOUNDINGBOXES_PC = "BoundingBoxesPc";

    #endregion

    /// <summary>
    /// No initializer, so a new incident has a null ack type. Acked, SortAck and ComputeImgIncAck
    /// all treat null as not acked.
    /// </summary>
    Aid.IncType _ackIncType;
    /// <summary> Incident acked  type </summary>
    public const string PROP_ACKTYPE = "AckIncType";
    /// <summary> Filter field name : Ack type </summary>
    public const string FIELD_ACKTYPE = "AckIncType";

    public Aid.IncType AckIncType
    {
      get { return _ackIncType; }
      set
      {
        if (_ackIncType != value)
        {
          _ackIncType = value;
          
          // As with StopInc, the ack icon is recomputed only when it is already cached. Otherwise
          // the getter builds it on first read.
          if (_imgIncAck != null)
          {
            _imgIncAck = ComputeImgIncAck();
          }
          
          // Acked and the ack icon both derive from this value, so their bindings are notified
          // together with the ack type itself.
          NotifyPropertyChanged(FIELD_ACKTYPE);
          NotifyPropertyChanged(PROP_ACKED);
          NotifyPropertyChanged(PROP_IMGINCACK);
        }
      }
    }
    /// <summary>
    /// Starts as a new EncodedString rather than null. Convert calls ToString on it, as it does on
    /// Note.
    /// </summary>
    EncodedString _comment = new EncodedString();
    /// <summary> Incident comment </summary>
    public const string PROP_COMMENT = "Comment";
    /// <summary> Filter field name : Comment </summary>
    public const string FIELD_COMMENT = "Comment";

    public EncodedString Comment
    {
      get { return _comment; }
      set
      {
        if (_comment != value)
        {
          _comment = value;
          NotifyPropertyChanged(FIELD_COMMENT);
        }
      }
    }
    EncodedString _note = new EncodedString();
    /// <summary> Incident Note </summary>
    public const string PROP_NOTE = "Note";
    /// <summary> Filter field name : Note </summary>
    public const string FIELD_NOTE = "Note";

    public EncodedString Note
    {
      get { return _note; }
      set
      {
        if (_note != value)
        {
          _note = value;
          NotifyPropertyChanged(FIELD_NOTE);
        }
      }
    }
    string _seqPath = "";
    /// <summary> Path location video record </summary>
    public const string PROP_SEQPATH = "SeqPath";
    /// <summary> Filter field name : Sequence path name </summary>
    public const string FIELD_SEQPATH = "SeqPath";

    public string SeqPath
    {
      get { return _seqPath; }
      set
      {
        if (_seqPath != value)
        {
          _seqPath = value;
          NotifyPropertyChanged(FIELD_SEQPATH);
        }
      }
    }
    string _seqName = "";
    /// <summary> Indicent video file name </summary>
    public const string PROP_SEQNAME = "SeqName";
    /// <summary> Filter field name : Sequence name </summary>
    public const string FIELD_SEQNAME = "SeqName";

    public string SeqName
    {
      get { return _seqName; }
      set
      {
        if (_seqName != value)
        {
          _seqName = value;
          NotifyPropertyChanged(FIELD_SEQNAME);
          // The video-clip icon depends on whether SeqName is blank. The cached icon is rebuilt
          // only when present, but the icon notice is raised either way.
          if (_imgVideoClip != null)
          {
            _imgVideoClip = ComputeImgVideoClip();
          }
          NotifyPropertyChanged(PROP_IMGVIDEOCLIP);
        }
      }
    }
    string _ackUser = "";
    /// <summary> List of Users who have ack incidents (split on "/") </summary>
    public const string PROP_ACKUSERLIST = "AckUser";
    /// <summary> Filter field name : Ack users list </summary>
    public const string FIELD_ACKUSERLIST = "AckUser";

    public string AckUser
    {
      get { return _ackUser; }
      set
      {
        if (_ackUser != value)
        {
          _ackUser = value;
          NotifyPropertyChanged(FIELD_ACKUSERLIST);
        }
      }
    }
    DateTime _firstAckTime = DateTime.MinValue;
    /// <summary> Incident first ack time </summary>
    public const string PROP_FIRSTACKTIME = "FirstAckTime";
    /// <summary> Filter field name : First ack time </summary>
    public const string FIELD_FIRSTACKTIME = "FirstAckTime";

    public DateTime FirstAckTime
    {
      get { return _firstAckTime; }
      set
      {
        if (_firstAckTime != value)
        {
          _firstAckTime = value;
          NotifyPropertyChanged(FIELD_FIRSTACKTIME);
        }
      }
    }
    DateTime _lastAckTime = DateTime.MinValue;
    /// <summary> Incident last ack time </summary>
    public const string PROP_LASTACKTIME = "LastAckTime";
    /// <summary> Filter field name : Last ack time </summary>
    public const string FIELD_LASTACKTIME = "LastAckTime";

    public DateTime LastAckTime
    {
      get { return _lastAckTime; }
      set
      {
        if (_lastAckTime != value)
        {
          _lastAckTime = value;
          NotifyPropertyChanged(FIELD_LASTACKTIME);
        }
      }
    }
    string _ackComputer = "";
    /// <summary> List of computers used to acquit (split on "/") </summary>
    public const string PROP_ACKCOMPUTERLIST = "AckComputer";
    /// <summary> Filter field name : Ack computers list </summary>
    public const string FIELD_ACKCOMPUTERLIST = "AckComputer";

    public string AckComputer
    {
      get { return _ackComputer; }
      set
      {
        if (_ackComputer != value)
        {
          _ackComputer = value;
          NotifyPropertyChanged(FIELD_ACKCOMPUTERLIST);
        }
      }
    }

    #region - FilterName accessor -

    /// <summary>
    /// The FilterName getter does not read this field; it takes the name from FilteredState. Set is
    /// the only code here that writes it.
    /// </summary>
    string _filterName = "";
    /// <summary> Filter name </summary>
    public const string PROP_FILTERNAME = "FilterName";
    /// <summary> Filter field name : Filter name </summary>
    public const string FIELD_FILTERNAME = "FilterName";

    public string FilterName
    {
      get
      {
        // Read-only: the name comes from the current filter state and is empty when that state is
        // null. To change it, replace FilteredState.
        if (_filteredState != null)
        {
          return _filteredState._filterName;
        }
        else
        {
          return "";
        }
      }
    }

    #endregion

    string _creationFilterName = "";
    /// <summary> Creation filter name  </summary>
    public const string PROP_CREATIONFILTERNAME = "CreationFilterName";
    /// <summary> Filter field name : Creation filter name </summary>
    public const string FIELD_CREATIONFILTERNAME = "CreationFilterName";

    public string CreationFilterName
    {
      get { return _creationFilterName; }
      set
      {
        if (_creationFilterName != value)
        {
          _creationFilterName = value;
          NotifyPropertyChanged(FIELD_CREATIONFILTERNAME);
        }
      }
    }
    /// <summary>
    /// Starts from IncFilter.Empty() rather than null, so FilterName, Match and MatchEx can read it
    /// on a new incident without a null test.
    /// </summary>
    Aid.IncFilter _filteredState = Aid.IncFilter.Empty();
    /// <summary> Filter state </summary>
    public const string PROP_FILTERSTATE = "FilteredState";
    /// <summary> Filter field name : Filter state </summary>
    public const string FIELD_FILTERSTATE = "FilteredState";

    public Aid.IncFilter FilteredState
    {
      get { return _filteredState; }
      set
      {
        if (_filteredState != value)
        {
          _filteredState = value;
          NotifyPropertyChanged(FIELD_FILTERSTATE);
          // FilterName has no setter and derives from this state, so its binding is refreshed
          // here, together with IncDetails.
          NotifyPropertyChanged(FIELD_FILTERNAME);
          NotifyPropertyChanged(PROP_DETAILS);
        }
      }
    }
    DateTime _filterTime = DateTime.MinValue;
    /// <summary> Filter time </summary>
    public const string PROP_FILTERTIME = "FilterTime";
    /// <summary> Filter field name : Filter time </summary>
    public const string FIELD_FILTERTIME = "FilterTime";

    public DateTime FilterTime
    {
      get { return _filterTime; }
      set
      {
        if (_filterTime != value)
        {
          _filterTime = value;
          NotifyPropertyChanged(FIELD_FILTERTIME);
        }
      }
    }

    #region - enum definition and const -

    /// <summary>
    /// Single-letter status markers. ARCHIVED, EXPORTED and SENT correspond by name to the
    /// Archived, Exported and SentToThirdParty flags.
    /// </summary>
    public const string ARCHIVED = "A";
    public const string NOTARCHIVED = "";
    public const string EXPORTED = "E";
    public const string SENT = "S";

    #endregion

    bool _archived = false;
    /// <summary> a yes/no boolean indicating if this incident was archived </summary>
    public const string PROP_ARCHIVED = "Archived";
    /// <summary> Filter field name : Archived </summary>
    public const string FIELD_ARCHIVED = "Archived";

    public bool Archived
    {
      get { return _archived; }
      set
      {
        if (_archived != value)
        {
          _archived = value;
          NotifyPropertyChanged(FIELD_ARCHIVED);
          // The archive icon is refreshed only if it was already built, and its notice is raised
          // either way.
          if (_imgArchive != null)
          {
            _imgArchive = ComputeImgArchive();
          }
          NotifyPropertyChanged(PROP_IMGARCHIVE);
        }
      }
    }
    bool _exported = false;
    /// <summary> a yes/no boolean indicating if this incident was exported </summary>
    public const string PROP_EXPORTED = "Exported";
    /// <summary> Filter field name : Exported </summary>
    public const string FIELD_EXPORTED = "Exported";

    public bool Exported
    {
      get { return _exported; }
      set
      {
        if (_exported != value)
        {
          _exported = value;
          NotifyPropertyChanged(FIELD_EXPORTED);
        }
      }
    }
    bool _sentToThirdParty = false;
    /// <summary> a yes/no boolean indicating if image was sent to third party </summary>
    public const string PROP_SENT = "SentToThirdParty";
    /// <summary> Filter field name : Sent to third party </summary>
    public const string FIELD_SENT = "SentToThirdParty";

    public bool SentToThirdParty
    {
      get { return _sentToThirdParty; }
      set
      {
        if (_sentToThirdParty != value)
        {
          _sentToThirdParty = value;
          NotifyPropertyChanged(FIELD_SENT);
        }
      }
    }

    #region - IncDetails accessor -

    /// <summary> Incident details for video display </summary>
    public string IncDetails
    {
      get
      {
        // Two-line caption. With a 24-hour culture, StartInc 10:42 and camera 3 give the type
        // text, a newline, then "10:42 - 3 " followed by the camera name. The time follows the
        // current culture's short time pattern.
        return this.IncType.ToString() + "\n" + this.StartInc.ToShortTimeString()
          + " - " + this.CameraId + " " + this.CameraName;
      }
    }
    /// <summary> Incident details for video display </summary>
    public const string PROP_DETAILS = "IncDetails";

    #endregion

    #region - ImgIncState accessor -

    /// <summary>
    /// Lazy icon cache: the getter computes the bitmap on first read, and the setters of its inputs
    /// recompute it only when it is already filled. The ack, video-clip and archive icons below use
    /// the same scheme.
    /// </summary>
    Bitmap _imgIncState = null;
    /// <summary> Incident state img, n/a if null </summary>
    public Bitmap ImgIncState
    {
      get
      {
        if (_imgIncState == null)
        {
          _imgIncState = ComputeImgIncState();
        }
        return _imgIncState;
      }
    }
    /// <summary> Incident state img, n/a if null </summary>
    private Bitmap ComputeImgIncState()
    {
      // Chooses the finished-state bitmap when StopInc is set, and the ongoing one while StopInc
      // is still MinValue.
      if (_stopInc != DateTime.MinValue)
      {
        return Bitmaps.CtrlListIncident.GetBmpStateFinished();
      }
      else
      {
        return Bitmaps.CtrlListIncident.GetBmpStateOnGoing();
      }
    }
    /// <summary> Incident state img, n/a if null </summary>
    public const string PROP_IMGINCSTATE = "ImgIncState";

    #endregion

    #region - ImgIncAck accessor -

    Bitmap _imgIncAck = null;
    /// <summary> Incident ack img, n/a if null </summary>
    public Bitmap ImgIncAck
    {
      get
      {
        if (_imgIncAck == null)
        {
          _imgIncAck = ComputeImgIncAck();
        }
        return _imgIncAck;
      }
    }
    /// <summary> Incident ack img, n/a if null </summary>
    private Bitmap ComputeImgIncAck()
    {
      // Same test as Acked. A FALSE_ALARM() ack gets its own icon, every other ack type gets the
      // detection icon, and no ack gets the not-acked icon.
      if (_ackIncType != null && _ackIncType._incType != Aid.IncType.INCTYPE.INCTYPE_COUNT)
      {
        if (_ackIncType == Aid.IncType.FALSE_ALARM())
        {
          return Bitmaps.CtrlListIncident.GetBmpStateAckFA();
        }
        else
        {
          return Bitmaps.CtrlListIncident.GetBmpStateAckDetec();
        }
      }
      else
      {
        return Bitmaps.CtrlListIncident.GetBmpStateNoAck();
      }
    }
    /// <summary> Incident ack img, n/a if null </summary>
    public const string PROP_IMGINCACK = "ImgIncAck";

    #endregion

    #region - ImgIncCat accessor -

    Bitmap _imgIncCat = null;
    /// <summary> Incident category img, n/a if null </summary>
    public Bitmap ImgIncCat
    {
      get
      {
        if (_imgIncCat == null)
        {
          _imgIncCat = ComputeImgIncCategory();
        }
        return _imgIncCat;
      }
    }
    /// <summary> Incident category img, n/a if null </summary>
    private Bitmap ComputeImgIncCategory()
    {
      // Compares IncCategory with each of five known categories in turn, and the first match picks
      // the icon.
      if (IncCategory == Aid.IncCategory.AID())
      {
        return Bitmaps.CtrlListIncident.GetBmpCategoryAid();
      }
      else if (IncCategory == Aid.IncCategory.TECHNICAL())
      {
        return Bitmaps.CtrlListIncident.GetBmpCategoryTechnical();
      }
      else if (IncCategory == Aid.IncCategory.RECORD())
      {
        return Bitmaps.CtrlListIncident.GetBmpCategoryRecord();
      }
      else if (IncCategory == Aid.IncCategory.FUNCTIONAL())
      {
        return Bitmaps.CtrlListIncident.GetBmpCategoryFunctional();
      }
      else if (IncCategory == Aid.IncCategory.EXTERNAL())
      {
        return Bitmaps.CtrlListIncident.GetBmpCategoryExternal();
      }
      // Any other category gives null, which the getter does not keep: a null cache makes it run
      // this chain again on the next read.
      return null;
    }
    /// <summary> Incident category img, n/a if null </summary>
    public const string PROP_IMGINCCAT = "ImgIncCat";

    #endregion

    #region - ImgVideoClip accessor -

    Bitmap _imgVideoClip = null;
    /// <summary>
    /// Cached like ImgIncState. The SeqName setter recomputes it when it is already cached.
    /// </summary>
    public Bitmap ImgVideoClip
    {
      get
      {
        if (_imgVideoClip == null)
        {
          _imgVideoClip = ComputeImgVideoClip();
        }
        return _imgVideoClip;
      }
    }
    private Bitmap ComputeImgVideoClip()
    {
      // A non-blank SeqName gets the clip icon. A null, empty or whitespace-only name gets a new
      // blank 40×40 bitmap; because of Trim, " " counts as blank.
      if (_seqName != null && _seqName.Trim() != "")
      {
        return Bitmaps.CtrlListIncident.GetBmpVideoClip();
      }
      else
      {
        // Return empty icon
        return new Bitmap(40,40);
      }
    }
    public const string PROP_IMGVIDEOCLIP = "ImgVideoClip";

    #endregion

    #region - ImgArchive accessor -

    Bitmap _imgArchive = null;
    /// <summary> Archived incident status img, n/a if null </summary>
    public Bitmap ImgArchive
    {
      get
      {
        if (_imgArchive == null)
        {
          _imgArchive = ComputeImgArchive();
        }
        return _imgArchive;
      }
    }
    /// <summary> Archived incident status img, n/a if null </summary>
    private Bitmap ComputeImgArchive()
    {
      // Archived incidents get the archive icon, and all others get a new blank 40×40 bitmap.
      if (_archived)
      {
        return Bitmaps.CtrlListIncident.GetBmpArchived();
      }
      else
      {
        // Return empty icon
        return new Bitmap(40, 40);
      }
    }
    /// <summary> Incident Archived, n/a if null </summary>
    public const string PROP_IMGARCHIVE = "ImgArchive";

    #endregion

    #region - Images list properties -

    /// <summary>
    /// Backing list for the image attachments. Lookups below take the first entry of a given
    /// ImgType, and AddImage and the typed setters refuse to add a second entry of a type already
    /// present.
    /// </summary>
    List<Images> _images = new List<Images>();
    /// <summary> List of images xml structure </summary>
    public List<Images> Images
    {
      set
      {
        // Compares list references, so assigning the same list object after editing it raises no
        // notice. A null list is accepted, and the helpers below test for it.
        if (_images != value)
        {
          _images = value;
          NotifyPropertyChanged(PROP_IMAGES);
        }
      }
      get { return _images; }
    }
    /// <summary> List of image xml structure </summary>
    public const string PROP_IMAGES = "Images";
    public const string FIELD_IMAGES = "ContextImage";

    #region - ContainsImage accessor -

    /// <summary>
    /// Linear scan for an entry of the requested type. A null list gives false, and so does any
    /// exception during the scan.
    /// </summary>
    public bool ContainsImage(Images.EImgType imgType)
    {
      try
      {
        if (_images != null)
        {
          foreach (Images img in _images)
          {
            if (img.ImgType == imgType)
            {
              return true;
            }
          }
        }
        return false;
      }
      catch
      {
        return false;
      }
    }

    #endregion

    #region - GetImage accessor -

    /// <summary>
    /// Returns the first entry of the requested type. It gives null when none matches, the list is
    /// null or the scan throws. All the typed XML and bitmap accessors below go through it.
    /// </summary>
    public Images GetImage(Images.EImgType imgType)
    {
      try
      {
        if (_images != null)
        {
          foreach (Images img in _images)
          {
            if (img.ImgType == imgType)
            {
              return img;
            }
          }
        }
        return null;
      }
      catch
      {
        return null;
      }
    }

    #endregion

    #region - GetDlConfirmationImageCount accessor -

    /// <summary>
    /// Counts the entries whose type, taken as an int, lies between DlConfirmation1 and
    /// DlConfirmation10 inclusive, which relies on those members forming one numbered block. For
    /// example, a list holding Context, DlConfirmation1 and DlConfirmation3 gives 2.
    /// </summary>
    public int GetDlConfirmationImageCount()
    {
      try
      {
        int count = 0;
        if (_images != null)
        {
          foreach (Images img in _images)
          {
            // DL confirmation img dtected
            if (
              ((int)img.ImgType >= (int)Xml.Images.EImgType.DlConfirmation1)
              && ((int)img.ImgType <= (int)Xml.Images.EImgType.DlConfirmation10))
            {
              count++;
            }
          }
        }
        return count;
      }
      catch
      {
        return 0;
      }
    }

    #endregion

    #region - AddImage method -

    /// <summary>
    /// Adds the image only when no entry of its ImgType exists yet, so a second image of the same
    /// type is dropped silently. A null image or a null list throws inside the try, the exception
    /// is swallowed, and the list stays as it was.
    /// </summary>
    public void AddImage(Images img)
    {
      try
      {
        if (GetImage(img.ImgType) == null)
        {
          _images.Add(img);
        }
      }
      catch
      {
      }
    }

    #endregion

    #region - ImagesXml accessor -

    /// <summary> A list containing the xml string corresponding to each image </summary>
    public List<string> ImagesXml
    {
      // Serializes each image with ToXmlString into a new list on every read. A null image list
      // gives an empty result.
      get
      {
        List<string> imagesXml = new List<string>();
        if (_images != null)
        {
          foreach (Images img in _images)
          {
            imagesXml.Add(img.ToXmlString());
          }
        }
        return imagesXml;
      }
    }
    /// <summary> A list containing the xml string corresponding to each Image </summary>
    public const string PROP_IMAGESXML = "ImagesXml";

    #endregion

    #region - ImgContext accessor -

    /// <summary> Image context xml, null if not defined </summary>
    public Images ImgContext
    {
      get
      {
        return GetImage(Xml.Images.EImgType.Context);
      }
      // Stores the given image as the Context entry: its ImgType is overwritten on the caller's
      // object. It is added only if no Context entry exists, so an existing one is kept. The
      // notice is raised even when nothing was added, while a null value or null list is ignored
      // without a notice.
      set
      {
        if (_images != null && value != null)
        {
          Images img = value;
          // The type is forced before the duplicate test, so whatever type the caller set is
          // replaced.
          img.ImgType = Xml.Images.EImgType.Context;
          if (GetImage(img.ImgType) == null)
          {
            _images.Add(img);
          }
          NotifyPropertyChanged(PROP_IMGCONTEXT);
        }
      }
    }
    /// <summary> Context Image </summary>
    public const string PROP_IMGCONTEXT = "ImgContext";

    #endregion

    #region - ContextImageXml accessor -

    /// <summary> Context Image, null if not defined </summary>
    public Images ContextImageXml
    {
      get
      {
        return GetImage(Xml.Images.EImgType.Context);
      }
    }
    /// <summary> Context Image </summary>
    public const string PROP_IMGXML_CONTEXT = "ContextImageXml";

    #endregion

    #region - Context1ImageXml accessor -

    /// <summary> Context 1 Image, null if not defined </summary>
    public Images Context1ImageXml
    {
      get
      {
        return GetImage(Xml.Images.EImgType.Context1);
      }
    }
    /// <summary> Context 1 Image </summary>
    public const string PROP_IMGXML_CONTEXT1 = "Context1ImageXml";

    #endregion

    #region - Context2ImageXml accessor -

    /// <summary> Context 2 Image, null if not defined </summary>
    public Images Context2ImageXml
    {
      get
      {
        return GetImage(Xml.Images.EImgType.Context2);
      }
    }
    /// <summary> Context 2 Image </summary>
    public const string PROP_IMGXML_CONTEXT2 = "Context2ImageXml";

    #endregion

    #region - Context3ImageXml accessor -

    /// <summary> Context 3 Image, null if not defined </summary>
    public Images Context3ImageXml
    {
      get
      {
        return GetImage(Xml.Images.EImgType.Context3);
      }
    }
    /// <summary> Context 3 Image </summary>
    public const string PROP_IMGXML_CONTEXT3 = "Context3ImageXml";

    #endregion

    #region - Context4ImageXml accessor -

    /// <summary> Context 4 Image, null if not defined </summary>
    public Images Context4ImageXml
    {
      get
      {
        return GetImage(Xml.Images.EImgType.Context4);
      }
    }
    /// <summary> Context 4 Image </summary>
    public const string PROP_IMGXML_CONTEXT4 = "Context4ImageXml";

    #endregion

    #region - Context5ImageXml accessor -

    /// <summary> Context 5 Image, null if not defined </summary>
    public Images Context5ImageXml
    {
      get
      {
        return GetImage(Xml.Images.EImgType.Context5);
      }
    }
    /// <summary> Context 5 Image </summary>
    public const string PROP_IMGXML_CONTEXT5 = "Context5ImageXml";

    #endregion

    #region - PlateImageXml accessor -

    /// <summary> Plate Image, null if not defined </summary>
    public Images PlateImageXml
    {
      get
      {
        return GetImage(Xml.Images.EImgType.Plate);
      }
      // Works like the ImgContext setter, but for the Plate type: it forces the type, keeps any
      // existing Plate entry and raises its notice.
      set
      {
        if (_images != null && value != null)
        {
          Images img = value;
          img.ImgType = Xml.Images.EImgType.Plate;
          if (GetImage(img.ImgType) == null)
          {
            _images.Add(img);
          }
          NotifyPropertyChanged(PROP_IMGXML_PLATE);
        }
      }
    }
    /// <summary> Plate Image </summary>
    public const string PROP_IMGXML_PLATE = "PlateImageXml";

    #endregion

    #region - HazMatImageXml accessor -

    /// <summary> HazMat Image, null if not defined </summary>
    public Images HazMatImageXml
    {
      get
      {
        return GetImage(Xml.Images.EImgType.HazMat);
      }
      // Works like the Plate setter, but for the HazMat type.
      set
      {
        if (_images != null && value != null)
        {
          Images img = value;
          img.ImgType = Xml.Images.EImgType.HazMat;
          if (GetImage(img.ImgType) == null)
          {
            _images.Add(img);
          }
          NotifyPropertyChanged(PROP_IMGXML_HAZMAT);
        }
      }
    }
    /// <summary> HazMat Image </summary>
    public const string PROP_IMGXML_HAZMAT = "HazMatImageXml";

    #endregion

    #region - ClassifImageXml accessor -

    /// <summary> Classification Image, null if not defined </summary>
    public Images ClassifImageXml
    {
      get
      {
        return GetImage(Xml.Images.EImgType.Classif);
      }
      // Works like the Plate setter, but for the Classif type.
      set
      {
        if (_images != null && value != null)
        {
          Images img = value;
          img.ImgType = Xml.Images.EImgType.Classif;
          if (GetImage(img.ImgType) == null)
          {
            _images.Add(img);
          }
          NotifyPropertyChanged(PROP_IMGXML_CLASSIF);
        }
      }
    }
    /// <summary> Classification Image </summary>
    public const string PROP_IMGXML_CLASSIF = "ClassifImageXml";

    #endregion

    #region - ImgContextBmp accessor -

    /// <summary>
    /// Looks up the Context entry and calls ToBitmap on it at every read. No bitmap is cached, and
    /// null means no Context image. The bitmap properties below repeat this for their own types.
    /// </summary>
    public Bitmap ContextImageBmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.Context);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_CONTEXT = "ContextImageBmp";

    #endregion

    #region - ImgContext1Bmp accessor -

    public Bitmap Context1ImageBmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.Context1);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_CONTEXT1 = "Context1ImageBmp";

    #endregion

    #region - ImgContext2Bmp accessor -

    public Bitmap Context2ImageBmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.Context2);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_CONTEXT2 = "Context2ImageBmp";

    #endregion

    #region - Context3ImageBmp accessor -

    public Bitmap Context3ImageBmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.Context3);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_CONTEXT3 = "Context3ImageBmp";

    #endregion

    #region - Context4ImageBmp accessor -

    public Bitmap Context4ImageBmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.Context4);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_CONTEXT4 = "Context4ImageBmp";

    #endregion

    #region - Context5ImageBmp accessor -

    public Bitmap Context5ImageBmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.Context5);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_CONTEXT5 = "Context5ImageBmp";

    #endregion

    #region - PlateImageBmp accessor -

    public Bitmap PlateImageBmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.Plate);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_PLATE = "PlateImageBmp";

    #endregion

    #region - HazMatImageBmp accessor -

    public Bitmap HazMatImageBmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.HazMat);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_HAZMAT = "HazMatImageBmp";

    #endregion

    #region - ClassifImageBmp accessor -

    public Bitmap ClassifImageBmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.Classif);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_CLASSIF = "ClassifImageBmp";

    #endregion

    #region - DlConfirmation1 accessor -

    /// <summary>
    /// First of ten DlConfirmation slots, each read the same way. GetDlConfirmationImageCount
    /// counts how many of these types are present.
    /// </summary>
    public Bitmap DlConfirmation1Bmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.DlConfirmation1);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_DLCONFIRM1 = "DlConfirmation1Bmp";

    #endregion

    #region - DlConfirmation2 accessor -

    public Bitmap DlConfirmation2Bmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.DlConfirmation2);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_DLCONFIRM2 = "DlConfirmation2Bmp";

    #endregion

    #region - DlConfirmation3 accessor -

    public Bitmap DlConfirmation3Bmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.DlConfirmation3);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_DLCONFIRM3 = "DlConfirmation3Bmp";

    #endregion

    #region - DlConfirmation4 accessor -

    public Bitmap DlConfirmation4Bmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.DlConfirmation4);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_DLCONFIRM4 = "DlConfirmation4Bmp";

    #endregion

    #region - DlConfirmation5 accessor -

    public Bitmap DlConfirmation5Bmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.DlConfirmation5);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_DLCONFIRM5 = "DlConfirmation5Bmp";

    #endregion

    #region - DlConfirmation6 accessor -

    public Bitmap DlConfirmation6Bmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.DlConfirmation6);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_DLCONFIRM6 = "DlConfirmation6Bmp";

    #endregion

    #region - DlConfirmation7 accessor -

    public Bitmap DlConfirmation7Bmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.DlConfirmation7);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_DLCONFIRM7 = "DlConfirmation7Bmp";

    #endregion

    #region - DlConfirmation8 accessor -

    public Bitmap DlConfirmation8Bmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.DlConfirmation8);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_DLCONFIRM8 = "DlConfirmation8Bmp";

    #endregion

    #region - DlConfirmation9 accessor -

    public Bitmap DlConfirmation9Bmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.DlConfirmation9);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_DLCONFIRM9 = "DlConfirmation9Bmp";

    #endregion

    #region - DlConfirmation10 accessor -

    public Bitmap DlConfirmation10Bmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.DlConfirmation10);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_DLCONFIRM10 = "DlConfirmation10Bmp";

    #endregion

    #region - ContextPrecBmp accessor -

    /// <summary>
    /// The ContextPrec type has a bitmap accessor but no XML accessor, and it appears only in
    /// GetImageBmpPropertiesCollection.
    /// </summary>
    public Bitmap ContextPrecBmp
    {
      get
      {
        Bitmap bmp = null;
        Images img = GetImage(Xml.Images.EImgType.ContextPrec);
        if (img != null)
        {
          bmp = img.ToBitmap();
        }
        return bmp;
      }
    }
    public const string PROP_IMGBMP_CONTEXTPREC = "ContextPrecBmp";

    #endregion

    #endregion

    #region - Ref key user properties -

    /// <summary>
    /// Ten free-form value slots. TranslateProperty labels the value column of slot N with
    /// RefKeyName N of an incident or RefKeyN_Name of a CameraRef.
    /// </summary>
    string _refKeyValue1 = "";
    public string RefKeyValue1
    {
      get { return _refKeyValue1; }
      set
      {
        if (_refKeyValue1 != value)
        {
          _refKeyValue1 = value;
          NotifyPropertyChanged(FIELD_REFKEYVALUE1);
        }
      }
    }
    public const string PROP_REFKEYVALUE1 = "RefKeyValue1";
    public const string FIELD_REFKEYVALUE1 = "RefKeyValue1";

    string _refKeyValue2 = "";
    public string RefKeyValue2
    {
      get { return _refKeyValue2; }
      set
      {
        if (_refKeyValue2 != value)
        {
          _refKeyValue2 = value;
          NotifyPropertyChanged(FIELD_REFKEYVALUE2);
        }
      }
    }
    public const string PROP_REFKEYVALUE2 = "RefKeyValue2";
    public const string FIELD_REFKEYVALUE2 = "RefKeyValue2";

    string _refKeyValue3 = "";
    public string RefKeyValue3
    {
      get { return _refKeyValue3; }
      set
      {
        if (_refKeyValue3 != value)
        {
          _refKeyValue3 = value;
          NotifyPropertyChanged(FIELD_REFKEYVALUE3);
        }
      }
    }
    public const string PROP_REFKEYVALUE3 = "RefKeyValue3";
    public const string FIELD_REFKEYVALUE3 = "RefKeyValue3";

    string _refKeyValue4 = "";
    public string RefKeyValue4
    {
      get { return _refKeyValue4; }
      set
      {
        if (_refKeyValue4 != value)
        {
          _refKeyValue4 = value;
          NotifyPropertyChanged(FIELD_REFKEYVALUE4);
        }
      }
    }
    public const string PROP_REFKEYVALUE4 = "RefKeyValue4";
    public const string FIELD_REFKEYVALUE4 = "RefKeyValue4";

    string _refKeyValue5 = "";
    public string RefKeyValue5
    {
      get { return _refKeyValue5; }
      set
      {
        if (_refKeyValue5 != value)
        {
          _refKeyValue5 = value;
          NotifyPropertyChanged(FIELD_REFKEYVALUE5);
        }
      }
    }
    public const string PROP_REFKEYVALUE5 = "RefKeyValue5";
    public const string FIELD_REFKEYVALUE5 = "RefKeyValue5";

    string _refKeyValue6 = "";
    public string RefKeyValue6
    {
      get { return _refKeyValue6; }
      set
      {
        if (_refKeyValue6 != value)
        {
          _refKeyValue6 = value;
          NotifyPropertyChanged(FIELD_REFKEYVALUE6);
        }
      }
    }
    public const string PROP_REFKEYVALUE6 = "RefKeyValue6";
    public const string FIELD_REFKEYVALUE6 = "RefKeyValue6";

    string _refKeyValue7 = "";
    public string RefKeyValue7
    {
      get { return _refKeyValue7; }
      set
      {
        if (_refKeyValue7 != value)
        {
          _refKeyValue7 = value;
          NotifyPropertyChanged(FIELD_REFKEYVALUE7);
        }
      }
    }
    public const string PROP_REFKEYVALUE7 = "RefKeyValue7";
    public const string FIELD_REFKEYVALUE7 = "RefKeyValue7";

    string _refKeyValue8 = "";
    public string RefKeyValue8
    {
      get { return _refKeyValue8; }
      set
      {
        if (_refKeyValue8 != value)
        {
          _refKeyValue8 = value;
          NotifyPropertyChanged(FIELD_REFKEYVALUE8);
        }
      }
    }
    public const string PROP_REFKEYVALUE8 = "RefKeyValue8";
    public const string FIELD_REFKEYVALUE8 = "RefKeyValue8";

    string _refKeyValue9 = "";
    public string RefKeyValue9
    {
      get { return _refKeyValue9; }
      set
      {
        if (_refKeyValue9 != value)
        {
          _refKeyValue9 = value;
          NotifyPropertyChanged(FIELD_REFKEYVALUE9);
        }
      }
    }
    public const string PROP_REFKEYVALUE9 = "RefKeyValue9";
    public const string FIELD_REFKEYVALUE9 = "RefKeyValue9";

    string _refKeyValue10 = "";
    public string RefKeyValue10
    {
      get { return _refKeyValue10; }
      set
      {
        if (_refKeyValue10 != value)
        {
          _refKeyValue10 = value;
          NotifyPropertyChanged(FIELD_REFKEYVALUE10);
        }
      }
    }
    public const string PROP_REFKEYVALUE10 = "RefKeyValue10";
    public const string FIELD_REFKEYVALUE10 = "RefKeyValue10";

    /// <summary>
    /// Label slots for the values above. GetPropertiesCollection removes these ten names, so they
    /// are not listed as columns or compared by Equals.
    /// </summary>
    string _refKeyName1 = "";
    public string RefKeyName1
    {
      get { return _refKeyName1; }
      set
      {
        if (_refKeyName1 != value)
        {
          _refKeyName1 = value;
          NotifyPropertyChanged(FIELD_REFKEYNAME1);
        }
      }
    }
    public const string PROP_REFKEYNAME1 = "RefKeyName1";
    public const string FIELD_REFKEYNAME1 = "RefKeyName1";

    string _refKeyName2 = "";
    public string RefKeyName2
    {
      get { return _refKeyName2; }
      set
      {
        if (_refKeyName2 != value)
        {
          _refKeyName2 = value;
          NotifyPropertyChanged(FIELD_REFKEYNAME2);
        }
      }
    }
    public const string PROP_REFKEYNAME2 = "RefKeyName2";
    public const string FIELD_REFKEYNAME2 = "RefKeyName2";

    string _refKeyName3 = "";
    public string RefKeyName3
    {
      get { return _refKeyName3; }
      set
      {
        if (_refKeyName3 != value)
        {
          _refKeyName3 = value;
          NotifyPropertyChanged(FIELD_REFKEYNAME3);
        }
      }
    }
    public const string PROP_REFKEYNAME3 = "RefKeyName3";
    public const string FIELD_REFKEYNAME3 = "RefKeyName3";

    string _refKeyName4 = "";
    public string RefKeyName4
    {
      get { return _refKeyName4; }
      set
      {
        if (_refKeyName4 != value)
        {
          _refKeyName4 = value;
          NotifyPropertyChanged(FIELD_REFKEYNAME4);
        }
      }
    }
    public const string PROP_REFKEYNAME4 = "RefKeyName4";
    public const string FIELD_REFKEYNAME4 = "RefKeyName4";

    string _refKeyName5 = "";
    public string RefKeyName5
    {
      get { return _refKeyName5; }
      set
      {
        if (_refKeyName5 != value)
        {
          _refKeyName5 = value;
          NotifyPropertyChanged(FIELD_REFKEYNAME5);
        }
      }
    }
    public const string PROP_REFKEYNAME5 = "RefKeyName5";
    public const string FIELD_REFKEYNAME5 = "RefKeyName5";

    string _refKeyName6 = "";
    public string RefKeyName6
    {
      get { return _refKeyName6; }
      set
      {
        if (_refKeyName6 != value)
        {
          _refKeyName6 = value;
          NotifyPropertyChanged(FIELD_REFKEYNAME6);
        }
      }
    }
    public const string PROP_REFKEYNAME6 = "RefKeyName6";
    public const string FIELD_REFKEYNAME6 = "RefKeyName6";

    string _refKeyName7 = "";
    public string RefKeyName7
    {
      get { return _refKeyName7; }
      set
      {
        if (_refKeyName7 != value)
        {
          _refKeyName7 = value;
          NotifyPropertyChanged(FIELD_REFKEYNAME7);
        }
      }
    }
    public const string PROP_REFKEYNAME7 = "RefKeyName7";
    public const string FIELD_REFKEYNAME7 = "RefKeyName7";

    string _refKeyName8 = "";
    public string RefKeyName8
    {
      get { return _refKeyName8; }
      set
      {
        if (_refKeyName8 != value)
        {
          _refKeyName8 = value;
          NotifyPropertyChanged(FIELD_REFKEYNAME8);
        }
      }
    }
    public const string PROP_REFKEYNAME8 = "RefKeyName8";
    public const string FIELD_REFKEYNAME8 = "RefKeyName8";

    string _refKeyName9 = "";
    public string RefKeyName9
    {
      get { return _refKeyName9; }
      set
      {
        if (_refKeyName9 != value)
        {
          _refKeyName9 = value;
          NotifyPropertyChanged(FIELD_REFKEYNAME9);
        }
      }
    }
    public const string PROP_REFKEYNAME9 = "RefKeyName9";
    public const string FIELD_REFKEYNAME9 = "RefKeyName9";

    string _refKeyName10 = "";
    public string RefKeyName10
    {
      get { return _refKeyName10; }
      set
      {
        if (_refKeyName10 != value)
        {
          _refKeyName10 = value;
          NotifyPropertyChanged(FIELD_REFKEYNAME10);
        }
      }
    }
    public const string PROP_REFKEYNAME10 = "RefKeyName10";
    public const string FIELD_REFKEYNAME10 = "RefKeyName10";

    #endregion

    #region - Video analytics specific properties -

    /// <summary>
    /// -1 is the unset value for the integer fields in this region.
    /// </summary>
    int _vehicleId = -1;
    public int VehicleId
    {
      get { return _vehicleId; }
      set
      {
        if (_vehicleId != value)
        {
          _vehicleId = value;
          NotifyPropertyChanged(FIELD_VEHICLEID);
        }
      }
    }
    public const string PROP_VEHICLEID = "VehicleId";
    public const string FIELD_VEHICLEID = "VehicleId";

    int _speed = -1;
    public int Speed
    {
      get { return _speed; }
      set
      {
        if (_speed != value)
        {
          _speed = value;
          NotifyPropertyChanged(FIELD_SPEED);
        }
      }
    }
    public const string PROP_SPEED = "Speed";
    public const string FIELD_SPEED = "Speed";

    int _headWayMSec = -1;
    public int HeadWayMSec
    {
      get { return _headWayMSec; }
      set
      {
        if (_headWayMSec != value)
        {
          _headWayMSec = value;
          NotifyPropertyChanged(FIELD_HEADWAY_MSEC);
        }
      }
    }
    public const string PROP_HEADWAY_MSEC = "HeadWayMSec";
    public const string FIELD_HEADWAY_MSEC = "HeadWayMSec";

    Direction _direction;
    public Direction Direction
    {
      get { return _direction; }
      set
      {
        if (_direction != value)
        {
          _direction = value;
          NotifyPropertyChanged(FIELD_DIRECTION);
        }
      }
    }
    public const string PROP_DIRECTION = "Direction";
    public const string FIELD_DIRECTION = "Direction";

    /// <summary>
    /// The string fields in this region have no initializer and start as null, unlike the other
    /// strings, which start as "" or "?". GetPropertyType returns null for them because there is no
    /// value to take a type from.
    /// </summary>
    string _plateValue;
    public string PlateValue
    {
      get { return _plateValue; }
      set
      {
        if (_plateValue != value)
        {
          _plateValue = value;
          NotifyPropertyChanged(FIELD_PLATE);
        }
      }
    }
    public const string PROP_PLATE = "PlateValue";
    public const string FIELD_PLATE = "PlateValue";

    string _plateNationality;
    public string PlateNationality
    {
      get { return _plateNationality; }
      set
      {
        if (_plateNationality != value)
        {
          _plateNationality = value;
          NotifyPropertyChanged(FIELD_PLATE_NATIONALITY);
        }
      }
    }
    public const string PROP_PLATE_NATIONALITY = "PlateNationality";
    public const string FIELD_PLATE_NATIONALITY = "PlateNationality";

    string _hazMatValue;
    public string HazMatValue
    {
      get { return _hazMatValue; }
      set
      {
        if (_hazMatValue != value)
        {
          _hazMatValue = value;
          NotifyPropertyChanged(FIELD_HAZMAT);
        }
      }
    }
    public const string PROP_HAZMAT = "HazMatValue";
    public const string FIELD_HAZMAT = "HazMatValue";

    /// <summary>
    /// Starts at Classification.UNKNOWN() rather than null. TranslatePropertyValue casts it to
    /// Classification when displaying ClassifValue.
    /// </summary>
    Classification.Classification _classifValue = Classification.Classification.UNKNOWN();
    public Classification.Classification ClassifValue
    {
      get { return _classifValue; }
      set
      {
        if (_classifValue != value)
        {
          _classifValue = value;
          NotifyPropertyChanged(FIELD_CLASSIF);
        }
      }
    }
    public const string PROP_CLASSIF = "ClassifValue";
    public const string FIELD_CLASSIF = "ClassifValue";

    string _make;
    public string MakeValue
    {
      get { return _make; }
      set
      {
        if (_make != value)
        {
          _make = value;
          NotifyPropertyChanged(FIELD_MAKE);
        }
      }
    }
    public const string PROP_MAKE = "MakeValue";
    public const string FIELD_MAKE = "MakeValue";

    string _model;
    public string ModelValue
    {
      get { return _model; }
      set
      {
        if (_model != value)
        {
          _model = value;
          NotifyPropertyChanged(FIELD_MODEL);
        }
      }
    }
    public const string PROP_MODEL = "ModelValue";
    public const string FIELD_MODEL = "ModelValue";

    string _color;
    public string ColorValue
    {
      get { return _color; }
      set
      {
        if (_color != value)
        {
          _color = value;
          NotifyPropertyChanged(FIELD_COLOR);
        }
      }
    }
    public const string PROP_COLOR = "ColorValue";
    public const string FIELD_COLOR = "ColorValue";


    #endregion

    #endregion

    #endregion

    #region +++ Methods +++

    #region - Set method -

    /// <summary> Set all properties with incident source (copy i into this) </summary>
    public void Set(IncidentsEx2 i)
    {
      // Copies the source values through the public setters, so each value that differs raises its
      // own PropertyChanged on this instance. A null source does nothing. Reference values such as
      // IncInfo, Comment and FilteredState are assigned as references, while the images are
      // rebuilt.
      if (i != null)
      {
        this.Id = i.Id;
        this.Provider = i.Provider;
        this.CameraId = i.CameraId;
        this.CameraName = i.CameraName;
        this.LaneId = i.LaneId;
        this.IncType = i.IncType;
        this.IncCategory = i.IncCategory;
        this.RouteName = i.RouteName;
        this.MetricPoint = i.MetricPoint;
        this.StartEvt = i.StartEvt;
        // StartInc must be copied before StopInc, because the StopInc setter computes Duration
        // from the current StartInc.
        this.StartInc = i.StartInc;
        this.StopInc = i.StopInc;
        this.EqtType = i.EqtType;
        this.EqtModel = i.EqtModel;
        this.EqtName = i.EqtName;
        this.MonitorId = i.MonitorId;
        this.VehicleId = i.VehicleId;
        this.ComputerIp = i.ComputerIp;
        this.ComputerName = i.ComputerName;
        this.IncInfo = i.IncInfo;
        this.IncPosM = i.IncPosM;
        this.IncX = i.IncX;
        this.IncY = i.IncY;
        this.ImgWidth = i.ImgWidth;
        this.ImgHeight = i.ImgHeight;
        this.AckIncType = i.AckIncType;
        this.Comment = i.Comment;
        this.Note = i.Note;
        this.SeqPath = i.SeqPath;
        this.SeqName = i.SeqName;
        this.AckUser = i.AckUser;
        this.AckComputer = i.AckComputer;
        this.FirstAckTime = i.FirstAckTime;
        this.LastAckTime = i.LastAckTime;
        // FilterName has no setter, so the backing field is written directly. The getter still
        // reads the name from FilteredState, which the next line copies.
        this._filterName = i.FilterName;
        this.FilteredState = i.FilteredState;
        this.CreationFilterName = i.CreationFilterName;
        this.FilterTime = i.FilterTime;
        // Assigned after StopInc, so the source's stored Duration replaces the value the StopInc
        // setter just computed.
        this.Duration = i.Duration;
        this.Archived = i.Archived;
        this.Exported = i.Exported;
        this.MakeValue = i.MakeValue;
        this.ModelValue = i.ModelValue;
        this.ColorValue = i.ColorValue;
        this.ClassifValue = i.ClassifValue;
        this.HazMatValue = i.HazMatValue;
        this.PlateValue = i.PlateValue;
        this.PlateNationality = i.PlateNationality;
        this.HeadWayMSec = i.HeadWayMSec;
        this.Speed = i.Speed;
        this.Direction = i.Direction;
        // Images are replaced, not merged. The current list is emptied, then each source image is
        // rebuilt from its XML string into a new Images object, so the two incidents hold separate
        // image objects.
        this.Images.Clear();
        if (i.Images != null)
        {
          foreach (Images ima in i.Images)
          {
            Images.Add(new Images(ima.ToXmlString()));
          }
        }
      }
    }

    #endregion

    #region - Equals methods -

    /// <summary> Equal method between two IncidentsEx2 </summary>
    public static bool operator ==(IncidentsEx2 a, IncidentsEx2 b)
    {
      // The null cases are handled first, with casts to object so that these tests do not call
      // this operator again. Two nulls are equal, a null and an instance are not, and two
      // instances are compared by MyEquals.
      if (((object)a != null) && ((object)b == null))
        return false;
      if (((object)a == null) && ((object)b != null))
        return false;
      if (((object)a == null) && ((object)b == null))
        return true;

      return a.MyEquals(b);
    }
    /// <summary> Not Equal method between two IncidentsEx2 </summary>
    public static bool operator !=(IncidentsEx2 a,
      IncidentsEx2 b)
    {
      // Mirrors == with the results inverted.
      if (((object)a != null) && ((object)b == null))
        return true;
      if (((object)a == null) && ((object)b != null))
        return true;
      if (((object)a == null) && ((object)b == null))
        return false;

      return !a.MyEquals(b);
    }

    /// <summary>
    /// Delegates to the property-by-property comparison in MyEquals.
    /// </summary>
    public override bool Equals(object obj)
    {
      return MyEquals(obj);
    }
    /// <summary>
    /// Compares this incident with obj one property at a time by reflection. Any exception during
    /// the comparison gives false.
    /// </summary>
    private bool MyEquals(object obj)
    {
      try
      {
        if (obj == null)
        {
          return false;
        }
        // A DBNull value is never equal to an incident.
        if (obj.GetType() == Type.GetType("System.DBNull"))
        {
          return false;
        }

        // Values are read through IncidentsEx2's PropertyInfo objects, so GetValue on an obj of
        // another type throws and the catch turns that into false.
        Type type = typeof(IncidentsEx2);

        // cache properties
        PropertyInfo[] propertiesInfo = type.GetProperties();

        // Don't compare images xml
        List<string> propertyColl = IncidentsEx2.GetPropertiesCollection();

        foreach (PropertyInfo fieldInfo in propertiesInfo)
        {
          if (fieldInfo.CanRead && fieldInfo.CanWrite)
          {
            // Only read/write properties named in GetPropertiesCollection() count, and that list
            // is rebuilt with a fresh instance on every comparison. Images, the RefKeyName slots
            // and the XML image accessors are excluded; ImgContext is not on the removal list, so
            // it is compared. The CanWrite test skips read-only values such as Finished and the
            // bitmaps.
            if (propertyColl.Contains(fieldInfo.Name))
            {
              object value1 = type.GetProperty(fieldInfo.Name).GetValue(obj, null);
              object value2 = type.GetProperty(fieldInfo.Name).GetValue(this, null);
              // Values are compared with Equals in both directions, which covers a null on either
              // side: null against null passes, and null against a value fails. For example, Id 5
              // against Id 5 passes, while RouteName "?" against "A7" returns false at once.
              if (value1 != null && !value1.Equals(value2))
              {
                return false;
              }
              else
              {
                if ((value2 != null) && !value2.Equals(value1))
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

    public override string ToString()
    {
      // One-line debug text such as "CId=12 CameraId=3 LId=2 IncType=… Finished=False StartEvt=…
      // AckType=…". Dates and times use the current culture, and a null ack type prints as
      // nothing.
      return "CId=" + Id
          + " CameraId=" + this.CameraId
          + " LId=" + LaneId
          + " IncType=" + IncType
          + " IncCat=" + IncCategory
          + " Finished=" + Finished.ToString()
          + " StartEvt=" + StartEvt.ToShortDateString() + " " + StartEvt.ToLongTimeString()
          + " StartInc=" + StartInc.ToShortDateString() + " " + StartInc.ToLongTimeString()
          + " AckType=" + AckIncType;
    }

    #endregion

    #region - GetExportFileName method -

    /// <summary> Build the filename for incident export </summary>
    public string GetExportFileName(bool useCompression)
    {
      // The name is the formatted StartInc, then "_C" with the camera id, "_L" with the lane id,
      // "_" with the incident type, "_" with LocalHost.hostName, and then the extension. For
      // example, camera 3 on lane 2 gives "<time>_C3_L2_<type>_<host>.xml.inc", or ".cpr.inc" when
      // useCompression is true.
      string filename = DateTimeConv.DateTimeToStringFileNameFormat(this.StartInc)
          + "_C" + this.CameraId
          + "_L" + this.LaneId
          + "_" + this.IncType
          + "_" + LocalHost.hostName;
      if (!useCompression)
      {
        return filename + Extension_XmlIncident; // Xml file
      }
      else
      {
        return filename + Extension_CompressedXmlIncident; // Xml compressed file
      }
    }

    #endregion

    #region - ToXmlString method -

    /// <summary> Serialize object in xml string,
    /// <para>Compress if requested </para></summary>
    public string ToXmlString(bool useCompression = false)
    {
      // Serialize object
      StringWriter w = new StringWriter();
      // A serializer is built for the runtime type on each call. It writes the public read/write
      // properties and skips members marked [XmlIgnore], such as BoundingBoxes and
      // BoundingBoxesPc.
      System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(this.GetType());
      x.Serialize(w, this);

      // Return result
      if (!useCompression)
      {
        return w.ToString();
      }
      else
      {
        // With compression, the XML text is passed to Compression.Compress_String and that result
        // is returned. FromXmlStr hands its input straight to the deserializer.
        return Compression.Compress_String(w.ToString());
      }
    }

    #endregion

    #region - ToXmlFile method -

    /// <summary> Serialize object in xml file </summary>
    public bool ToXmlFile(string fileName)
    {
      // Writes the XML to fileName, creating or overwriting the file as a StreamWriter does. It
      // returns true on success, and any exception, such as a missing directory, leads to false.
      try
      {
        // Serialize object
        TextWriter w = new StreamWriter(fileName);
        System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(this.GetType());
        x.Serialize(w, this);
        w.Close();

        // Return result
        return true;
      }
      catch
      {
      }
      return false;
    }

    #endregion

    #region - FromXmlStr method -

    /// <summary> Deserialize object from xml string </summary>
    public static IncidentsEx2 FromXmlStr(string xmlStr)
    {
      // Deserialize object
      if (xmlStr == null || xmlStr == "")
      {
        // A null or empty string gives a new default incident instead of an error.
        return new IncidentsEx2();
      }
      else
      {
        System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(IncidentsEx2));
        StringReader sr = new StringReader(xmlStr);
        // Malformed XML is not caught here; XmlSerializer throws InvalidOperationException to the
        // caller.
        IncidentsEx2 val = (IncidentsEx2)xs.Deserialize(sr);
        return val;
      }
    }

    #endregion

    #region - FromXmlFile method -

    /// <summary> Deserialize object from xml file </summary>
    public static IncidentsEx2 FromXmlFile(string fileName)
    {
      // Any failure, whether a missing file or bad XML, returns a new incident with default values
      // instead of throwing.
      try
      {
        // Deserialize object
        StreamReader sr = new StreamReader(fileName);
        System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(IncidentsEx2));
        IncidentsEx2 val = (IncidentsEx2)xs.Deserialize(sr);
        sr.Close();
        return val;
      }
      catch
      {
      }
      return new IncidentsEx2();
    }

    #endregion

    #region - ToNcsFile methods -

    // This method writes incident informations into ncs files
    public void ToNcsFile(string path, string fileName)
    {
      // Create directory if not exists
      if (!Directory.Exists(path))
      {
        // The folder is created first, so the writers below do not fail on a missing directory.
        Directory.CreateDirectory(path);
      }

      // If file not exists, write file header
      if (!System.IO.File.Exists(path + fileName))
      {
        // The header line is written only when the file does not exist yet, so later calls append
        // data lines only. The name is path plus fileName with no separator added, so path must
        // end with one.
        StreamWriter wHeader = new StreamWriter(path + fileName, true);
        wHeader.WriteLine(GetNcsHeader());
        wHeader.Close();
      }

      // Write incidents in file
      StreamWriter wData = new StreamWriter(path + fileName, true);
      // Opens the file again in append mode and adds one data line per call.
      wData.WriteLine(GetNcsData());
      wData.Close();
    }

    // Build ncs file header
    private string GetNcsHeader()
    {
      // Ten semicolon-separated column names. GetNcsData must emit its fields in the same order.
      return "Time"
      + ";IdCamera"
      + ";IdLane"
      + ";AlarmType"
      + ";Begin/End"
      + ";Evt Time"
      + ";Beg Time"
      + ";End Time"
      + ";Seq path"
      + ";Seq name";
    }
    // Build ncs file data
    private string GetNcsData()
    {
      // Time
      string line = DateTime.Now.ToString("HH:mm:ss");
      // IdCamera
      line = line + ";" + this.CameraId.ToString();
      // IdLane
      line = line + ";" + this.LaneId.ToString();
      // AlarmType
      line = line + ";" + this.IncType.ToString();
      // Begin/End
      if (this.Finished)
      {
        // Finished incidents are tagged END and ongoing ones BEGIN.
        line = line + ";" + "END";
      }
      else
      {
        line = line + ";" + "BEGIN";
      }
      // Evt Time
      line = line + ";" + this.StartEvt.ToString("HH:mm:ss");
      // Beg Time
      line = line + ";" + this.StartInc.ToString("HH:mm:ss");
      // End Time
      line = line + ";" + this.StopInc.ToString("HH:mm:ss");
      // Seq path
      line = line + ";" + this.SeqPath;
      // Seq name
      line = line + ";" + this.SeqName;

      // Example for an ongoing incident on camera 3, lane 2, logged at 10:05:00:
      // "10:05:00;3;2;<type>;BEGIN;10:04:58;10:04:59;00:00:00;<path>;<name>". The unset StopInc
      // prints as 00:00:00.
      return line;
    }

    #endregion

    #region - TranslateProperty methods -

    /// <summary>
    /// Maps a property name to its display label from languages.global.incident. Names it does not
    /// know, and a few hidden ones, come back unchanged.
    /// </summary>
    public static string TranslateProperty(string property, Languages languages)
    {
      if (languages == null)
      {
        // A null Languages is replaced with a new instance, so the labels then come from that
        // default instance.
        languages = new Languages();
      }

      switch (property)
      {
        case "Id":
          return languages.global.incident.GetString_IncId();
        case "Provider": /* Not displayed */
          return languages.global.incident.GetString_Provider();
        case "CameraId":
          return languages.global.incident.GetString_CameraId();
        case "CameraName":
          return languages.global.incident.GetString_CameraName();
        case "LaneId":
          return languages.global.incident.GetString_LaneId();
        case "IncType":
          return languages.global.incident.GetString_IncType();
        case "IncCategory":
          return languages.global.incident.GetString_IncCategory();
        case PROP_FINISHED:
          return languages.global.incident.GetString_Finished();
        case PROP_ACKED:
          return languages.global.incident.GetString_Acked();
        case PROP_ROUTENAME:
          return languages.global.incident.GetString_RouteName();
        case "MetricPoint":
          return languages.global.incident.GetString_MetricPoint();
        case "StartEvt":
          return languages.global.incident.GetString_StartEvt();
        case "StartInc":
          return languages.global.incident.GetString_StartInc();
        case "StopInc":
          return languages.global.incident.GetString_StopInc();
        case "Duration":
          return languages.global.incident.GetString_Duration();
        case "EqtType":
          return languages.global.incident.GetString_EqtType();
        case "EqtModel":
          return languages.global.incident.GetString_EqtModel();
        case "MonitorId": /* Not displayed */
          return languages.global.incident.GetString_MonitorId();
        case "ComputerIp": /* Not displayed */
          return languages.global.incident.GetString_ComputerIp();
        case "ComputerName":
          return languages.global.incident.GetString_ComputerName();
        case "IncInfo": /* Not displayed */
          return languages.global.incident.GetString_IncInfo();
        // IncPosM, and EqtName further down, return the raw name instead of a label.
        case FIELD_INCPOSM: /* Not displayed */
          return FIELD_INCPOSM;
        case PROP_INCY:
          return languages.global.incident.GetString_IncY();
        case PROP_INCX:
          return languages.global.incident.GetString_IncX();
        case PROP_INCHEIGHT:
          return languages.global.incident.GetString_IncHeight();
        case PROP_INCWIDTH:
          return languages.global.incident.GetString_IncWidth();
        case PROP_IMGWIDTH:
          return languages.global.incident.GetString_ImgWidth();
        case PROP_IMGHEIGHT:
          return languages.global.incident.GetString_ImgHeight();
        case "AckIncType":
          return languages.global.incident.GetString_AckType();
        case "Comment":
          return languages.global.incident.GetString_Comment();
        case "Note":
          return languages.global.incident.GetString_Note();
        case "SeqPath":
          return languages.global.incident.GetString_SeqPath();
        case "SeqName":
          return languages.global.incident.GetString_SeqName();
        case "AckUser":
          return languages.global.incident.GetString_AckUserList();
        case "FirstAckTime":
          return languages.global.incident.GetString_FirstAckTime();
        case "LastAckTime":
          return languages.global.incident.GetString_LastAckTime();
        case "AckComputer":
          return languages.global.incident.GetString_AckComputerList();
        case "FilterName":
          return languages.global.incident.GetString_FilterName();
        case "CreationFilterName":
          return languages.global.incident.GetString_CreationFilterName();
        case "FilteredState":
          return languages.global.incident.GetString_FilterState();
        case "FilterTime":
          return languages.global.incident.GetString_FilterTime();
        case "Archived": /* Not displayed */
          return languages.global.incident.GetString_Archived();
        case PROP_DETAILS:
          return languages.global.incident.GetString_IncDetails();
        case "EqtName": /* Not displayed */
          return property;
        case PROP_IMGCONTEXT:
        case PROP_IMGXML_CONTEXT:
        case PROP_IMGBMP_CONTEXT:
          return languages.global.incident.GetString_ImgContext();
        case PROP_IMGXML_CONTEXT1:
        case PROP_IMGBMP_CONTEXT1:
          // The numbered context images reuse the context label with the number appended, so
          // Context1ImageXml and Context1ImageBmp both get the label followed by "1".
          return languages.global.incident.GetString_ImgContext() + "1";
        case PROP_IMGXML_CONTEXT2:
        case PROP_IMGBMP_CONTEXT2:
          return languages.global.incident.GetString_ImgContext() + "2";
        case PROP_IMGBMP_CONTEXT3:
        case PROP_IMGXML_CONTEXT3:
          return languages.global.incident.GetString_ImgContext() + "3";
        case PROP_IMGXML_CONTEXT4:
        case PROP_IMGBMP_CONTEXT4:
          return languages.global.incident.GetString_ImgContext() + "4";
        case PROP_IMGXML_CONTEXT5:
        case PROP_IMGBMP_CONTEXT5:
          return languages.global.incident.GetString_ImgContext() + "5";
        case PROP_IMGXML_PLATE:
        case PROP_IMGBMP_PLATE:
          return languages.global.incident.GetString_ImgPlate();
        case PROP_IMGXML_HAZMAT:
        case PROP_IMGBMP_HAZMAT:
          return languages.global.incident.GetString_ImgHazMat();
        case PROP_IMGXML_CLASSIF:
        case PROP_IMGBMP_CLASSIF:
          return languages.global.incident.GetString_ImgClassif();
        // Icon columns get an empty header.
        case PROP_IMGINCACK: /* Not displayed */
          return "";
        case PROP_IMGINCCAT: /* Not displayed */
          return "";
        case PROP_IMGINCSTATE: /* Not displayed */
          return "";
        case PROP_IMGARCHIVE: /* Not displayed */
          return "";
        case PROP_IMGVIDEOCLIP: /* Not displayed */
          return "";
        case PROP_VEHICLEID:
          return languages.global.incident.GetString_VehicleId();
        case PROP_SPEED:
          return languages.global.incident.GetString_Speed();
        case PROP_HEADWAY_MSEC:
          return languages.global.incident.GetString_HeadWayMSec();
        case PROP_DIRECTION:
          return languages.global.incident.GetString_Direction();
        case PROP_PLATE:
          return languages.global.incident.GetString_Plate();
        case PROP_PLATE_NATIONALITY:
          return languages.global.incident.GetString_Nationality();
        case PROP_HAZMAT:
          return languages.global.incident.GetString_HazMat();
        case PROP_CLASSIF:
          return languages.global.incident.GetString_Classif();
        case PROP_MAKE:
          return languages.global.incident.GetString_VehicleMake();
        case PROP_MODEL:
          return languages.global.incident.GetString_VehicleModel();
        case PROP_COLOR:
          return languages.global.incident.GetString_VehicleColor();
        // Anything unmatched falls back to the property name, including the RefKey slots, which
        // the overloads below label first.
        default:
          return property;
      }
    }
    /// <summary>
    /// Adds RefKey handling. Both the value and the name property of slot N are labelled with the
    /// incident's RefKeyName N, or with the raw name when no incident is given. Other names go to
    /// the general overload.
    /// </summary>
    public static string TranslateProperty(string property, IncidentsEx2 incident, Languages languages)
    {
      switch (property)
      {
        case PROP_REFKEYVALUE1:
        case PROP_REFKEYNAME1:
          if (incident != null)
          {
            return incident.RefKeyName1;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE2:
        case PROP_REFKEYNAME2:
          if (incident != null)
          {
            return incident.RefKeyName2;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE3:
        case PROP_REFKEYNAME3:
          if (incident != null)
          {
            return incident.RefKeyName3;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE4:
        case PROP_REFKEYNAME4:
          if (incident != null)
          {
            return incident.RefKeyName4;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE5:
        case PROP_REFKEYNAME5:
          if (incident != null)
          {
            return incident.RefKeyName5;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE6:
        case PROP_REFKEYNAME6:
          if (incident != null)
          {
            return incident.RefKeyName6;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE7:
        case PROP_REFKEYNAME7:
          if (incident != null)
          {
            return incident.RefKeyName7;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE8:
        case PROP_REFKEYNAME8:
          if (incident != null)
          {
            return incident.RefKeyName8;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE9:
        case PROP_REFKEYNAME9:
          if (incident != null)
          {
            return incident.RefKeyName9;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE10:
        case PROP_REFKEYNAME10:
          if (incident != null)
          {
            return incident.RefKeyName10;
          }
          else
          {
            return property;
          }
        default:
          return IncidentsEx2.TranslateProperty(property, languages);
      }
    }
    /// <summary>
    /// Same as the incident overload, but the RefKey labels come from the camera reference's
    /// RefKeyN_Name.
    /// </summary>
    public static string TranslateProperty(string property, CameraRef cameraRef, Languages languages)
    {
      switch (property)
      {
        case PROP_REFKEYVALUE1:
        case PROP_REFKEYNAME1:
          if (cameraRef != null)
          {
            return cameraRef.RefKey1_Name;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE2:
        case PROP_REFKEYNAME2:
          if (cameraRef != null)
          {
            return cameraRef.RefKey2_Name;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE3:
        case PROP_REFKEYNAME3:
          if (cameraRef != null)
          {
            return cameraRef.RefKey3_Name;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE4:
        case PROP_REFKEYNAME4:
          if (cameraRef != null)
          {
            return cameraRef.RefKey4_Name;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE5:
        case PROP_REFKEYNAME5:
          if (cameraRef != null)
          {
            return cameraRef.RefKey5_Name;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE6:
        case PROP_REFKEYNAME6:
          if (cameraRef != null)
          {
            return cameraRef.RefKey6_Name;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE7:
        case PROP_REFKEYNAME7:
          if (cameraRef != null)
          {
            return cameraRef.RefKey7_Name;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE8:
        case PROP_REFKEYNAME8:
          if (cameraRef != null)
          {
            return cameraRef.RefKey8_Name;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE9:
        case PROP_REFKEYNAME9:
          if (cameraRef != null)
          {
            return cameraRef.RefKey9_Name;
          }
          else
          {
            return property;
          }
        case PROP_REFKEYVALUE10:
        case PROP_REFKEYNAME10:
          if (cameraRef != null)
          {
            return cameraRef.RefKey10_Name;
          }
          else
          {
            return property;
          }
        default:
          return IncidentsEx2.TranslateProperty(property, languages);
      }
    }

    #endregion

    #region - TranslatePropertyValue method -

    /// <summary>
    /// Reads the named property from src by reflection and turns it into display text. A null src,
    /// an unknown name or a null value gives an empty string.
    /// </summary>
    public static string TranslatePropertyValue(string propertyName, IncidentsEx2 src, Languages language)
    {
      string val = "";
      if (src != null)
      {
        PropertyInfo srcPropInfo = src.GetType().GetProperty(propertyName);
        if (srcPropInfo != null)
        {
          object srcVal = srcPropInfo.GetValue(src, null);
          if (srcVal != null)
          {
            // Typed values go through their ToLanguageString, so they appear in the chosen
            // language. IncType and AckIncType share the IncType cast.
            switch (propertyName)
            {
              case PROP_INCCATEGORY:
                val = ((Aid.IncCategory)srcVal).ToLanguageString(language);
                break;
              case PROP_INCTYPE:
              case PROP_ACKTYPE:
                val = ((Aid.IncType)srcVal).ToLanguageString(language);
                break;
              case PROP_EQTTYPE:
                val = ((EqtType)srcVal).ToLanguageString(language);
                break;
              case PROP_EQTMODEL:
                val = ((EqtModel)srcVal).ToLanguageString(language);
                break;
              case PROP_DIRECTION:
                val = ((Direction)srcVal).ToLanguageString(language);
                break;
              case PROP_CLASSIF:
                val = ((Classification.Classification)srcVal).ToLanguageString(language);
                break;
              default:
                // Everything else uses ToString. For example, Speed 90 gives "90", and a DateTime
                // is formatted by the current culture.
                val = srcVal.ToString();
                break;
            }
          }
        }
      }
      return val;
    }

    #endregion

    #region - GetPropertiesCollection method -

    /// <summary> Return a collection of incident properties name </summary>
    public static List<string> GetPropertiesCollection(bool withImg = false)
    {
      // Collects every public property name of IncidentsEx2 by reflection on a fresh instance,
      // then strips the names that are not data columns. GetProperties does not promise an order,
      // so callers should not rely on the order of this list.
      List<string> propColl = new List<string>();

      IncidentsEx2 dummy = new IncidentsEx2();
      foreach (PropertyInfo propInfo in dummy.GetType().GetProperties())
      {
        propColl.Add(propInfo.Name);
      }

      // List.Remove drops one occurrence and ignores names that are not present, so a missing name
      // does not throw.
      propColl.Remove(PROP_REFKEYNAME1);
      propColl.Remove(PROP_REFKEYNAME2);
      propColl.Remove(PROP_REFKEYNAME3);
      propColl.Remove(PROP_REFKEYNAME4);
      propColl.Remove(PROP_REFKEYNAME5);
      propColl.Remove(PROP_REFKEYNAME6);
      propColl.Remove(PROP_REFKEYNAME7);
      propColl.Remove(PROP_REFKEYNAME8);
      propColl.Remove(PROP_REFKEYNAME9);
      propColl.Remove(PROP_REFKEYNAME10);

      // The five icon bitmaps are removed here, and they are also listed in
      // GetExcludedFromExportPropertiesCollection.
      propColl.Remove(PROP_IMGINCSTATE);
      propColl.Remove(PROP_IMGINCCAT);
      propColl.Remove(PROP_IMGINCACK);
      propColl.Remove(PROP_IMGARCHIVE);
      propColl.Remove(PROP_IMGVIDEOCLIP);

      // Images, the raw list, is removed in every case.
      propColl.Remove(PROP_IMAGES);

      // Unless withImg is true, the nine XML image accessors are removed as well. The bitmap
      // accessors are left in this list.
      if (!withImg && !withImg)
      {
        foreach (string str in GetImageXmlPropertiesCollection())
        {
          propColl.Remove(str);
        }
      }

      return propColl;
    }
    /// <summary> Env wildchar properties join 
    /// <para> Could contain some metric properties align with algo </para></summary>
    public static List<string> GetWildCharPropertiesCollection(bool withImg = false)
    {
      // Starts from the base list and narrows it to the columns offered for wildcard matching.
      // Names already removed by GetPropertiesCollection, such as the icons, are removed again
      // with no effect. PlateImageBmp, HazMatImageBmp and ContextPrecBmp are not removed here, so
      // they remain.
      List<string> propColl = GetPropertiesCollection(withImg);

      propColl.Remove(PROP_INCY);
      propColl.Remove(PROP_INCX);
      propColl.Remove(PROP_INCWIDTH);
      propColl.Remove(PROP_INCHEIGHT);
      propColl.Remove(PROP_IMGWIDTH);
      propColl.Remove(PROP_IMGHEIGHT);
      propColl.Remove(PROP_IMGINCSTATE);
      propColl.Remove(PROP_IMGINCACK);
      propColl.Remove(PROP_IMGINCCAT);
      propColl.Remove(PROP_IMGARCHIVE);
      propColl.Remove(PROP_IMGVIDEOCLIP);
      propColl.Remove(PROP_PROVIDER);
      propColl.Remove(PROP_MONITORID);
      propColl.Remove(PROP_INCINFO);
      propColl.Remove(PROP_ARROWXPC);
      propColl.Remove(PROP_ARROWYPC);
      propColl.Remove(PROP_BOUNDINGBOXES);
      propColl.Remove(PROP_BOUNDINGBOXES_PC);
      propColl.Remove(PROP_EXPORTED);
      propColl.Remove(PROP_SENT);
      propColl.Remove(PROP_DETAILS);
      propColl.Remove(PROP_IMAGESXML);
      propColl.Remove(PROP_IMGBMP_CONTEXT);
      propColl.Remove(PROP_IMGBMP_CONTEXT1);
      propColl.Remove(PROP_IMGBMP_CONTEXT2);
      propColl.Remove(PROP_IMGBMP_CONTEXT3);
      propColl.Remove(PROP_IMGBMP_CONTEXT4);
      propColl.Remove(PROP_IMGBMP_CONTEXT5);
      propColl.Remove(PROP_IMGBMP_CLASSIF);
      propColl.Remove(PROP_IMGBMP_DLCONFIRM1);
      propColl.Remove(PROP_IMGBMP_DLCONFIRM2);
      propColl.Remove(PROP_IMGBMP_DLCONFIRM3);
      propColl.Remove(PROP_IMGBMP_DLCONFIRM4);
      propColl.Remove(PROP_IMGBMP_DLCONFIRM5);
      propColl.Remove(PROP_IMGBMP_DLCONFIRM6);
      propColl.Remove(PROP_IMGBMP_DLCONFIRM7);
      propColl.Remove(PROP_IMGBMP_DLCONFIRM8);
      propColl.Remove(PROP_IMGBMP_DLCONFIRM9);
      propColl.Remove(PROP_IMGBMP_DLCONFIRM10);
      // Vehicle make, model and colour are also dropped from this list, while the other vehicle
      // values such as PlateValue and ClassifValue stay.
      propColl.Remove(PROP_MAKE);
      propColl.Remove(PROP_MODEL);
      propColl.Remove(PROP_COLOR);

      return propColl;
    }
    /// <summary>
    /// Returns the wildcard list built with the default withImg of false. The argument given here
    /// does not change the result.
    /// </summary>
    public static List<string> GetPDFPropertiesCollection(bool withImg = false)
    {
      return GetWildCharPropertiesCollection();
    }

    /// <summary> Return a collection of incident xml properties images </summary>
    public static List<string> GetImageXmlPropertiesCollection()
    {
      // The nine XML image accessors, which GetPropertiesCollection removes unless withImg is
      // true.
      return new List<string>()
      {
        PROP_IMGXML_PLATE,
        PROP_IMGXML_HAZMAT,
        PROP_IMGXML_CLASSIF,
        PROP_IMGXML_CONTEXT,
        PROP_IMGXML_CONTEXT1,
        PROP_IMGXML_CONTEXT2,
        PROP_IMGXML_CONTEXT3,
        PROP_IMGXML_CONTEXT4,
        PROP_IMGXML_CONTEXT5
      };
    }

    /// <summary> Return a collection of incident bmp properties images </summary>
    public static List<string> GetImageBmpPropertiesCollection()
    {
      // The twenty bitmap accessors: plate, HazMat, classification, seven context images (Context,
      // Context1 to Context5 and ContextPrec) and the ten DlConfirmation slots.
      return new List<string>()
      {
        PROP_IMGBMP_PLATE,
        PROP_IMGBMP_HAZMAT,
        PROP_IMGBMP_CLASSIF,
        PROP_IMGBMP_CONTEXT,
        PROP_IMGBMP_CONTEXT1,
        PROP_IMGBMP_CONTEXT2,
        PROP_IMGBMP_CONTEXT3,
        PROP_IMGBMP_CONTEXT4,
        PROP_IMGBMP_CONTEXT5,
        PROP_IMGBMP_CONTEXTPREC,
        PROP_IMGBMP_DLCONFIRM1,
        PROP_IMGBMP_DLCONFIRM2,
        PROP_IMGBMP_DLCONFIRM3,
        PROP_IMGBMP_DLCONFIRM4,
        PROP_IMGBMP_DLCONFIRM5,
        PROP_IMGBMP_DLCONFIRM6,
        PROP_IMGBMP_DLCONFIRM7,
        PROP_IMGBMP_DLCONFIRM8,
        PROP_IMGBMP_DLCONFIRM9,
        PROP_IMGBMP_DLCONFIRM10,
      };
    }

    /// <summary> Return a collection of incident properties name excluded from export </summary>
    public static List<string> GetExcludedFromExportPropertiesCollection()
    {
      // The five icon bitmap names, which hold only display icons derived from other properties.
      return new List<string>()
      {
        PROP_IMGINCSTATE,
        PROP_IMGINCACK,
        PROP_IMGINCCAT,
        PROP_IMGARCHIVE,
        PROP_IMGVIDEOCLIP
      };
    }

    #endregion

    #region - GetPropertyType method -

    /// <summary>
    /// Returns the runtime type of the property's default value on a fresh incident; "Id" gives
    /// Int32 and "RouteName" gives String. An unknown name, or a property whose default is null
    /// such as PlateValue, throws inside the try and gives null.
    /// </summary>
    public static System.Type GetPropertyType(string propertyName)
    {
      try
      {
        IncidentsEx2 dummy = new IncidentsEx2();
        return dummy.GetType().GetProperty(propertyName).GetValue(dummy, null).GetType();
      }
      catch
      {
        return null;
      }
    }

    #endregion

    #region - GetFieldName method -

    /// <summary>
    /// Maps a property name to its filter field name. Only the properties listed here have a field,
    /// and all others, such as Speed or Provider, give null.
    /// </summary>
    public static string GetFieldName(string propertyName)
    {
      try
      {
        switch (propertyName)
        {
          case PROP_ID:
            return FIELD_ID;
          case PROP_CAMERAID:
            return FIELD_CAMERAID;
          case PROP_CAMERANAME:
            return FIELD_CAMERANAME;
          case "LaneId":
            return "LaneId";
          case "IncType":
            return "IncType";
          case "IncCategory":
            return "IncCategory";
          case "IncInfo":
            return "IncInfo";
          // The only mapping that changes the name: RouteName becomes "Route".
          case PROP_ROUTENAME:
            return FIELD_ROUTENAME;
          case "MetricPoint":
            return "MetricPoint";
          case "StartEvt":
            return "StartEvt";
          case "StartInc":
            return "StartInc";
          case "StopInc":
            return "StopInc";
          case PROP_FILTERNAME:
            return FIELD_FILTERNAME;
          case PROP_FILTERSTATE:
            return FIELD_FILTERSTATE;
          case PROP_COMMENT:
            return FIELD_COMMENT;
          case PROP_NOTE:
            return FIELD_NOTE;
          case "SeqName":
            return "SeqName";
          case "SeqPath":
            return "SeqPath";
          case "MonitorId":
            return "MonitorId";
          case PROP_VEHICLEID:
            return PROP_VEHICLEID;
          case PROP_COMPUTERIP:
            return PROP_COMPUTERIP;
          case PROP_COMPUTERNAME:
            return PROP_COMPUTERNAME;
          case PROP_ACKTYPE:
            return FIELD_ACKTYPE;
          case PROP_ACKUSERLIST:
            return FIELD_ACKUSERLIST;
          case PROP_ACKCOMPUTERLIST:
            return FIELD_ACKCOMPUTERLIST;
          case PROP_FIRSTACKTIME:
            return FIELD_FIRSTACKTIME;
          case PROP_LASTACKTIME:
            return FIELD_LASTACKTIME;
          case PROP_DURATION:
            return FIELD_DURATION;
          default:
            return null;
        }
      }
      catch
      {
        return null;
      }
    }

    #endregion

    #region - Extract methods (on list) -

    // Return a collection of incidents corresponding to the extraction filter
    public static SortableBindingList<IncidentsEx2> Extract(SortableBindingList<IncidentsEx2> incidentList,
      bool onGoing, bool finished, bool acked, bool notAcked, bool approved, bool filtered)
    {
      // Keeps the incidents that pass Match, in list order. A null input gives an empty list, and
      // any exception gives null.
      try
      {
        SortableBindingList<IncidentsEx2> incExtrCollFin = new SortableBindingList<IncidentsEx2>();
        if (incidentList != null)
        {
          foreach (IncidentsEx2 incidentInfEx2 in incidentList)
          {
            // Camera 0 disables the camera test, and the two nulls disable the type and category
            // tests, so only the status, ack and filter flags apply.
            if (Match(incidentInfEx2, 0,
              onGoing, finished, acked, notAcked, approved, filtered, null, null))
            {
              incExtrCollFin.Add(incidentInfEx2);
            }
          }
        }
        return incExtrCollFin;
      }
      catch
      {
        return null;
      }
    }
    // Return list of incidents corresponding to the extraction filter
    public static List<IncidentsEx2> ExtractL(SortableBindingList<IncidentsEx2> incidentList,
      bool onGoing, bool finished, bool acked, bool notAcked, bool approved, bool filtered)
    {
      // Same selection as the overload above, returned as a plain List.
      try
      {
        List<IncidentsEx2> incExtrCollFin = new List<IncidentsEx2>();
        if (incidentList != null)
        {
          foreach (IncidentsEx2 incidentInfEx2 in incidentList)
          {
            if (Match(incidentInfEx2, 0,
              onGoing, finished, acked, notAcked, approved, filtered, null, null))
            {
              incExtrCollFin.Add(incidentInfEx2);
            }
          }
        }
        return incExtrCollFin;
      }
      catch
      {
        return null;
      }
    }

    // Return a collection of incidents corresponding to the extraction filter
    public static SortableBindingList<IncidentsEx2> Extract(SortableBindingList<IncidentsEx2> incidentList,
      int cameraId, bool onGoing, bool finished, bool acked, bool notAcked, bool approved, bool filtered, Aid.IncType incType)
    {
      // Adds a camera id, 0 or less meaning any camera, and an exact incident type, null meaning
      // any type.
      try
      {
        SortableBindingList<IncidentsEx2> incExtrCollFin = new SortableBindingList<IncidentsEx2>();
        if (incidentList != null)
        {
          foreach (IncidentsEx2 incidentInfEx2 in incidentList)
          {
            if (Match(incidentInfEx2, cameraId,
              onGoing, finished, acked, notAcked, approved, filtered, incType, null))
            {
              incExtrCollFin.Add(incidentInfEx2);
            }
          }
        }
        return incExtrCollFin;
      }
      catch
      {
        return null;
      }
    }
    // Return a list of incidents corresponding to the extraction filter
    public static List<IncidentsEx2> ExtractL(SortableBindingList<IncidentsEx2> incidentList,
      int cameraId, bool onGoing, bool finished, bool acked, bool notAcked, bool approved, bool filtered, Aid.IncType incType)
    {
      // List form of the typed overload above. Both branches pass the same arguments to Match.
      try
      {
        List<IncidentsEx2> incExtrCollFin = new List<IncidentsEx2>();
        if (incidentList != null)
        {
          foreach (IncidentsEx2 incidentInfEx2 in incidentList)
          {
            if (incType != Aid.IncType.USER())
            {
              if (Match(incidentInfEx2, cameraId,
              onGoing, finished, acked, notAcked, approved, filtered, incType, null))
              {
                incExtrCollFin.Add(incidentInfEx2);
              }
            }
            else
            {
              if (Match(incidentInfEx2, cameraId,
              onGoing, finished, acked, notAcked, approved, filtered, incType, null))
              {
                incExtrCollFin.Add(incidentInfEx2);
              }
            }
          }
        }
        return incExtrCollFin;
      }
      catch
      {
        return null;
      }
    }

    // Return a collection of incidents corresponding to the extraction filter
    public static SortableBindingList<IncidentsEx2> Extract(SortableBindingList<IncidentsEx2> incidentList,
      int cameraId, bool onGoing, bool finished, bool acked, bool notAcked, bool approved, bool filtered, List<Aid.IncCategory> incCategories)
    {
      // Restricts by a list of allowed categories instead of a single type. A null list allows
      // every category.
      try
      {
        SortableBindingList<IncidentsEx2> incExtrCollFin = new SortableBindingList<IncidentsEx2>();
        if (incidentList != null)
        {
          foreach (IncidentsEx2 incidentInfEx2 in incidentList)
          {
            if (Match(incidentInfEx2, cameraId,
              onGoing, finished, acked, notAcked, approved, filtered, null, incCategories))
            {
              incExtrCollFin.Add(incidentInfEx2);
            }
          }
        }
        return incExtrCollFin;
      }
      catch
      {
        return null;
      }
    }
    // Return a collection of incidents corresponding to the extraction filter
    public static SortableBindingList<IncidentsEx2> Extract(SortableBindingList<IncidentsEx2> incidentList,
      int cameraId, bool onGoing, bool finished, bool ackedDetect, bool ackedFA, bool notAcked, bool approved, bool filtered, List<Aid.IncCategory> incCategories)
    {
      // Uses MatchEx, which splits acked incidents into detection acks and false-alarm acks, each
      // selected by its own flag.
      try
      {
        SortableBindingList<IncidentsEx2> incExtrCollFin = new SortableBindingList<IncidentsEx2>();
        if (incidentList != null)
        {
          foreach (IncidentsEx2 incidentInfEx2 in incidentList)
          {
            if (MatchEx(incidentInfEx2, cameraId,
              onGoing, finished, ackedDetect, ackedFA, notAcked, approved, filtered, null, incCategories))
            {
              incExtrCollFin.Add(incidentInfEx2);
            }
          }
        }
        return incExtrCollFin;
      }
      catch
      {
        return null;
      }
    }
    // Return list of incidents corresponding to the extraction filter
    public static List<IncidentsEx2> ExtractL(SortableBindingList<IncidentsEx2> incidentList,
      int cameraId, bool onGoing, bool finished, bool acked, bool notAcked, bool approved, bool filtered, List<Aid.IncCategory> incCategories)
    {
      // List form of the category overload above, with the same arguments passed to Match.
      try
      {
        List<IncidentsEx2> incExtrCollFin = new List<IncidentsEx2>();
        if (incidentList != null)
        {
          foreach (IncidentsEx2 incidentInfEx2 in incidentList)
          {
            if (Match(incidentInfEx2, cameraId,
              onGoing, finished, acked, notAcked, approved, filtered, null, incCategories))
            {
              incExtrCollFin.Add(incidentInfEx2);
            }
          }
        }
        return incExtrCollFin;
      }
      catch
      {
        return null;
      }
    }

    // Return true if the incident matches the criterias
    private static bool Match(IncidentsEx2 incident,
      int cameraId, bool onGoing, bool finished, bool acked, bool notAcked, bool approved, bool filtered, Aid.IncType incType, List<Aid.IncCategory> incCategories)
    {
      // A cameraId of 0 or below matches every camera; cameraId 3 keeps only incidents on camera
      // 3.
      bool cameraMatch = ((cameraId <= 0) || (cameraId == incident.CameraId));
      // Each flag pair is an OR of two cases, so passing both flags accepts everything and passing
      // neither rejects everything. For example, finished=true with onGoing=false keeps only
      // incidents whose StopInc is set.
      bool statusMatch = ((finished && incident.Finished) || (onGoing && !incident.Finished));
      bool ackMatch = ((acked && incident.Acked) || (notAcked && !incident.Acked));
      // Same pairing for the filter state: approved keeps incidents whose
      // FilteredState.IsApproved() is true, and filtered keeps the rest.
      bool filterMatch = ((approved && incident.FilteredState.IsApproved()) || (filtered && !incident.FilteredState.IsApproved()));
      // A null incType or a null category list means no restriction. Otherwise the incident's
      // value must be equal to the type or contained in the list.
      bool incMatch = ((incType == null) || (incType == incident.IncType));
      bool incCatMatch = ((incCategories == null) || (incCategories.Contains(incident.IncCategory)));

      // An incident is kept only when all six tests pass.
      return (cameraMatch && statusMatch && ackMatch && filterMatch && incMatch && incCatMatch);
    }
    // Return true if the incident matches the criterias
    private static bool MatchEx(IncidentsEx2 incident,
      int cameraId, bool onGoing, bool finished, bool ackedDetect, bool ackedFA, bool notAcked, bool approved, bool filtered, Aid.IncType incType, List<Aid.IncCategory> incCategories)
    {
      bool cameraMatch = ((cameraId <= 0) || (cameraId == incident.CameraId));
      bool statusMatch = ((finished && incident.Finished) || (onGoing && !incident.Finished));
      // An acked incident is sorted by its ack type: FALSE_ALARM() needs ackedFA and any other
      // type needs ackedDetect. Incidents that are not acked need notAcked.
      bool ackMatch = ((ackedDetect && incident.Acked && incident.AckIncType != Aid.IncType.FALSE_ALARM())
        || (ackedFA && incident.Acked && incident.AckIncType == Aid.IncType.FALSE_ALARM())
        || (notAcked && !incident.Acked));
      bool filterMatch = ((approved && incident.FilteredState.IsApproved()) || (filtered && !incident.FilteredState.IsApproved()));
      bool incMatch = ((incType == null) || (incType == incident.IncType));
      bool incCatMatch = ((incCategories == null) || (incCategories.Contains(incident.IncCategory)));

      return (cameraMatch && statusMatch && ackMatch && filterMatch && incMatch && incCatMatch);
    }

    // Search the most recent, not finished AID incident for specified camera 
    // Return true if found, false otherwise 
    // And its position if specified
    public static bool GetMostRecentActiveIncidentCoordinates(SortableBindingList<IncidentsEx2> incidentList,
      int cameraId, out Aid.IncType incType, out int laneId, out float arrowXpc, out float arrowYpc, out Direction direction, out List<BoundingBoxPc> boundingBoxesPc)
    {
      // The out parameters get their defaults before any test, so every return path, early ones
      // included, leaves them assigned: -1 percentages, a null type, lane 1, Direction.NA() and an
      // empty box list.
      arrowXpc = -1;
      arrowYpc = -1;
      incType = null;
      laneId = 1;
      direction = Direction.NA();
      boundingBoxesPc = new List<BoundingBoxPc>();
      try
      {
        // If incident list is not here
        if (incidentList == null)
        {
          // Return false = not found
          return false;
        }
        // index stays -1 when no incident qualifies, which leads to the false return below.
        int index = -1;
        DateTime maxTime = DateTime.MinValue;
        if (incidentList != null)
        {
          for (int i = 0; i < incidentList.Count; i++)
          {
            // Keeps the incident with the latest StartInc among those on the requested camera that
            // are still ongoing and in the AID() category. Because the test is strict, the earlier
            // entry wins when two share a start time. An incident whose StartInc is still MinValue
            // never qualifies, because maxTime starts at MinValue.
            if (maxTime < incidentList[i].StartInc
              && incidentList[i].CameraId == cameraId
              && !incidentList[i].Finished
              && incidentList[i].IncCategory == Aid.IncCategory.AID())
            {
              maxTime = incidentList[i].StartInc;
              index = i;
            }
          }
        }
        if (index < 0)
        {
          return false;
        }
        incType = incidentList[index].IncType;
        laneId = incidentList[index].LaneId;
        direction = incidentList[index].Direction;

        try
        {
          if (incidentList[index].IncX >= 0)
          {
            // A percentage is computed only for a non-negative position; IncX 200 with ImgWidth
            // 800 gives 25. Otherwise the -1 default stays.
            arrowXpc = (100 * (float)incidentList[index].IncX) / (float)incidentList[index].ImgWidth;
          }
        }
        catch
        {
        }

        try
        {
          if (incidentList[index].IncY >= 0)
          {
            arrowYpc = (100 * (float)incidentList[index].IncY) / (float)incidentList[index].ImgHeight;
          }
        }
        catch
        {
        }

        // The boxes are converted against the chosen incident's image size, in the same way
        // BoundingBoxesPc converts them.
        if (incidentList[index].BoundingBoxes != null)
        {
          foreach (BoundingBox bb in incidentList[index].BoundingBoxes)
          {
            boundingBoxesPc.Add(new BoundingBoxPc(
              bb,
              incidentList[index].ImgWidth,
              incidentList[index].ImgHeight));
          }
        }

        // All outputs now describe the single incident selected above.
        return true;
      }
      catch
      {
      }
      return false;
    }

    #endregion

    #region - Convert method -

    // Convert IncidentEx2List to IncidentEx list
    public static List<IncidentEx> Convert(List<IncidentsEx2> incidentList)
    {
      // Copies each incident into a new IncidentEx. A null list gives null, and an empty list
      // gives an empty result.
      if (incidentList == null)
      {
        return null;
      }

      List<IncidentEx> incExCollFin = new List<IncidentEx>();
      foreach (IncidentsEx2 incident in incidentList)
      {
        IncidentEx incEx = new IncidentEx();

        incEx.incidentId = incident.Id;
        incEx.monitorId = incident.MonitorId;
        incEx.cameraName = incident.CameraName.ToString();
        incEx.cameraId = incident.CameraId;
        incEx.laneId = incident.LaneId;
        incEx.routeName = incident.RouteName;
        incEx.computerIp = incident.ComputerIp;
        incEx.computerName = incident.ComputerName;
        incEx.metricPoint = incident.MetricPoint;
        incEx.incFinished = incident.Finished;
        incEx.evtTime = incident.StartEvt;
        incEx.startTime = incident.StartInc;
        incEx.endTime = incident.StopInc;
        incEx.seqName = incident.SeqName;
        incEx.seqPath = incident.SeqPath;
        incEx.ackComputerList = incident.AckComputer;
        incEx.ackUserList = incident.AckUser;
        // IncY is copied to incLig and IncX to incCol.
        incEx.incLig = incident.IncY;
        incEx.incCol = incident.IncX;
        incEx.imgWidth = incident.ImgWidth;
        incEx.imgHeight = incident.ImgHeight;
        // No context image is passed on, filteredBySequenceName is set to "", and Comment and Note
        // are converted to strings.
        incEx.imageContext = null;
        incEx.incInfo = incident.IncInfo;
        incEx.ackInctype = incident.AckIncType;
        incEx.type = incident.IncType;
        incEx.category = incident.IncCategory;
        incEx.filter = incident.FilteredState;
        incEx.eqtType = incident.EqtType;
        incEx.eqtModel = incident.EqtModel;
        incEx.filteredBySequenceName = "";
        incEx.comments = incident.Comment.ToString();
        incEx.notes = incident.Note.ToString();
        incExCollFin.Add(incEx);
      }
      return incExCollFin;
    }

    #endregion

    #endregion
  }
}
