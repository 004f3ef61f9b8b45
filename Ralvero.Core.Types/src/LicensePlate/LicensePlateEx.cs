/*
 * Holds one plate detection record whose public properties serve both change notification and XML
 * serialization. Each setter assigns and raises PropertyChanged only when the new value differs,
 * passing a PROP_ name; FilterState raises two notifications because FilterName is read from it.
 * ToXmlString serializes the object with XmlSerializer, and LicensePlateExFromXmlStr reads it
 * back, returning a default instance on any failure. The equality operators and Equals compare
 * those serialized strings, so two records are equal when every serialized property matches.
 */
namespace Ralvero.Core.Types.LicensePlate
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;

	/// <summary>
	/// Provides an extended version of License Plate
	/// </summary>
	[Serializable]
	public class LicensePlateEx : System.ComponentModel.INotifyPropertyChanged
	{
		#region Attributes : LicensePlateData specifics

		private int		_id;													// Deducted field : must not matters in choice

		/// <summary>
		/// PROP_ constants are the names passed to PropertyChanged; each has a FIELD_ companion
		/// that usually holds the same text.
		/// </summary>
		public const string	PROP_ID			="Id";
		public const string	FIELD_ID		="Id";

		private int		_localId;												// Deducted field : must not matters in choice

		public const string	PROP_LOCALID	="LocalId";
		public const string	FIELD_LOCALID	="LocalId";

		/// <summary>
		/// Unset values start as placeholders: "?" for text, -1 for numbers and DateTime.MinValue
		/// for times, and a default record serializes and prints with them.
		/// </summary>
		private string	_plate			="?";

		public const string PROP_PLATE		="Plate";
		public const string FIELD_PLATE		="Plate";

		private DateTime	_dateTimeUtc	= DateTime.MinValue;					// utc plate detection

		public const string PROP_DATETIMEUTC ="DateTimeUtc";
		/// <summary>
		/// The FIELD_ text differs from the PROP_ text here (PlateDateTime against DateTimeUtc), as
		/// it also does for Route and FilteredState, so the two names cannot be swapped.
		/// </summary>
		public const string FIELD_DATETIMEUTC="PlateDateTime";

		private int		_confidence		= -1;									// Percent

		public const string PROP_CONFIDENCE ="Confidence";
		public const string FIELD_CONFIDENCE="Confidence";

		private string	_nationality	="?";

		public const string PROP_NATIONALITY ="Nationality";
		public const string FIELD_NATIONALITY="Nationality";

		private int		_speed			=-1;									// OLD : Spd. KM/H

		public const string PROP_SPEED		="Speed";
		public const string FIELD_SPEED		="Speed";

		private int		_cameraId		= -1;									// Tools/Devices GUID

		public const string PROP_CAMERAID	="CameraId";
		public const string FIELD_CAMERAID	="CameraId";

		private string	_cameraName		="?";

		public const string PROP_CAMERANAME	="CameraName";
		public const string FIELD_CAMERANAME="CameraName";

		private string	_cameraIp		="?";

		public const string PROP_CAMERAIP	="CameraIp";
		public const string FIELD_CAMERAIP	="CameraIp";

		private int		_laneId			=-1;									// OLD : lid. Multilane ID [1;8]. Dependant of ITEnvironment lanes definitions

		public const string PROP_LANEID		="LaneId";
		public const string FIELD_LANEID	="LaneId";

		private string	_direction		="?";									// going or coming

		public const string PROP_DIRECTION	="Direction";
		public const string FIELD_DIRECTION	="Direction";

		/// <summary>
		/// Starts from Classification.ALL() instead of null; the setter detects changes with the !=
		/// operator of that type.
		/// </summary>
		private Classification.Classification _plateClassif = Classification.Classification.ALL();

		public const string PROP_CLASSIFICATION	="PlateClassification";
		public const string FIELD_CLASSIFICATION	="PlateClassification";

		private int		_classConfidence	= -1;									// Percent

		public const string PROP_CLASSCONFIDENCE ="ClassConfidence";
		public const string FIELD_CLASSCONFIDENCE="ClassConfidence";

		private int		_headWayMSec		=-1;									// Millisec (NEW)

		public const string PROP_HEADWAY_MSEC ="HeadWayMSec";
		public const string FIELD_HEADWAY_MSEC="HeadWayMSec";

		private DateTime _classTimeUtc		= DateTime.MinValue;					// utc classification time

		public const string PROP_CLASSTIMEUTC ="ClassDateTimeUtc";
		public const string FIELD_CLASSTIMEUTC="ClassDateTimeUtc";

		private DateTime _outSizeTimeUtc	= DateTime.MinValue;					// utc out size inspection time (times for outsize

		public const string PROP_OUTSIZETIMEUTC ="OutSizeDateTimeUtc";
		public const string FIELD_OUTSIZETIMEUTC="OutSizeDateTimeUtc";

		private bool	_outSize			= false;								// out size flag (not yet used)

		public const string PROP_OUTSIZE	="OutSize";
		public const string FIELD_OUTSIZE	="OutSize";
		
		private string	_routeName			="?";									// Routes names are auto-determined from cameras used (example : camA-->camB)

		public const string PROP_ROUTENAME	="RouteName";
		public const string FIELD_ROUTENAME	="Route";
		
		private int		_metricPoint		=-1;									// Metric points

		public const string PROP_METRICPOINT	="MetricPoint";
		public const string FIELD_METRICPOINT	="MetricPoint";

		/// <summary>
		/// Starts as IncFilter.Empty(), but the setter accepts null, which FilterName handles by
		/// returning an empty string.
		/// </summary>
		private Aid.IncFilter _filterState	=Aid.IncFilter.Empty();
		
		public const string PROP_FILTERNAME		="FilterName";
		public const string FIELD_FILTERNAME	="FilterName";
		public const string PROP_FILTERSTATE	="FilterState";
		public const string FIELD_FILTERSTATE	="FilteredState";

		private DateTime _filterTime		= DateTime.MinValue;					// utc filter time

		public const string PROP_FILTERTIME		="FilterTime";
		public const string FIELD_FILTERTIME	="FilterTime";

		private string	_mgtUnitIp			="?";									// MgtUnit informations (lpr management unit)
		private string	_mgtUnitName			="?";

		public const string PROP_MGTUNIT_IP		="MgtUnitIp";
		public const string PROP_MGTUNIT_NAME	="MgtUnitName";

		public const string FIELD_MGTUNIT_IP	="MgtUnitIp";
		public const string FIELD_MGTUNIT_NAME	="MgtUnitName";

		private string	_comment			="?";									// Distant user

		public const string PROP_COMMENT	="Comment";
		public const string FIELD_COMMENT	="Comment";

		private string	_note				="?";									// Distant user

		public const string PROP_NOTE		="Note";
		public const string FIELD_NOTE		="Note";

		private bool	_archived			=false;									// record is not archived yet

		public const string PROP_ARCHIVED	="Archived";
		public const string FIELD_ARCHIVED	="Archived";

		private int		_plateLig			=-1;

		public const string PROP_PLATELIG	="PlateLig";
		public const string FIELD_PLATELIG	="PlateLig";

		private int		_plateCol			=-1;

		public const string PROP_PLATECOL	="PlateCol";
		public const string FIELD_PLATECOL	="PlateCol";

		private int		_plateWidth			=-1;

		public const string PROP_PLATEWIDTH		="PlateWidth";
		public const string FIELD_PLATEWIDTH	="PlateWidth";

		private int		_plateHeight		=-1;

		public const string PROP_PLATEHEIGHT	="PlateHeight";
		public const string FIELD_PLATEHEIGHT	="PlateHeight";

		#endregion

		#region Attributes : LicensePlateData specifics Images

		/// <summary>
		/// Images start null; XmlSerializer writes no element for a null property, so two records
		/// without images match on this part of the XML.
		/// </summary>
		private Ralvero.Core.Types.Xml.Images _imgContext=null;

		public const string PROP_IMG_CONTEXT	="ImgContext";
		public const string FIELD_IMG_CONTEXT	="ImageContext";

		private Ralvero.Core.Types.Xml.Images _imgPlate=null;

		public const string PROP_IMG_PLATE	="ImgPlate";
		public const string FIELD_IMG_PLATE	="ImagePlate";

		private Ralvero.Core.Types.Xml.Images _imgClass=null;

		public const string PROP_IMG_CLASS	="ImageClass";
		public const string FIELD_IMG_CLASS	="ImageClass";

		#endregion

		#region Methods

		/// <summary>
		/// Collects public property names by reflection on a fresh instance and skips any name
		/// equal to one of the three FIELD_IMG_ constants. Read-only FilterName is included, and
		/// reflection does not guarantee the order of the names.
		/// </summary>
		public static List<string> GetPropertiesCollection()
		{
			LicensePlateEx l=new LicensePlateEx();
			Type t=l.GetType();

			PropertyInfo[] properties=t.GetProperties();

			List<string> propertiesCol=(new List<string>());

			foreach(PropertyInfo property in properties)
			{
				if((property.Name!=LicensePlateEx.FIELD_IMG_PLATE)&&
					(property.Name!=LicensePlateEx.FIELD_IMG_CONTEXT)&&
					(property.Name!=LicensePlateEx.FIELD_IMG_CLASS))
				{
					propertiesCol.Add(property.Name);
				}
			}

			return(propertiesCol);
		}

		#endregion

		#region INotifyPropertyChanged

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Runs the handlers synchronously on the setter's thread; with no subscribers, nothing
		/// happens.
		/// </summary>
		private void NotifyPropertyChanged(string name)
		{
			if(PropertyChanged!=null)
			{
				PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Every property below follows the same compare, assign, notify order, so assigning the
		/// current value raises no event.
		/// </summary>
		public int	Id
		{
			get
			{
				return(_id);
			}
			set
			{
				if(_id!=value)
				{
					_id=value;
					NotifyPropertyChanged(PROP_ID);
				}
			}
		}


		public int	LocalId
		{
			get
			{
				return(_localId);
			}
			set
			{
				if(_localId!=value)
				{
					_localId=value;
					NotifyPropertyChanged(PROP_LOCALID);
				}
			}
		}

		/// <summary>
		/// String != compares by value, so assigning equal text from another string instance raises
		/// no event.
		/// </summary>
		public string	Plate
		{
			get
			{
				return(_plate);
			}
			set
			{
				if(_plate!=value)
				{
					_plate=value;
					NotifyPropertyChanged(PROP_PLATE);
				}
			}
		}

		/// <summary>
		/// DateTime equality compares ticks only, so a value that differs from the current one only
		/// in Kind is not stored and raises no event.
		/// </summary>
		public DateTime	DateTimeUtc
		{
			get
			{
				return(_dateTimeUtc);
			}
			set
			{
				if(_dateTimeUtc!=value)
				{
					_dateTimeUtc=value;
					NotifyPropertyChanged(PROP_DATETIMEUTC);
				}
			}
		}

		public int	Confidence
		{
			get
			{
				return(_confidence);
			}
			set
			{
				if(_confidence!=value)
				{
					_confidence=value;
					NotifyPropertyChanged(PROP_CONFIDENCE);
				}
			}
		}

		public string	Nationality
		{
			get
			{
				return(_nationality);
			}
			set
			{
				if(_nationality!=value)
				{
					_nationality=value;
					NotifyPropertyChanged(PROP_NATIONALITY);
				}
			}
		}

		public	int	Speed
		{
			get
			{
				return(_speed);
			}
			set
			{
				if(_speed!=value)
				{
					_speed=value;
					NotifyPropertyChanged(PROP_SPEED);
				}
			}
		}

		public int	CameraId
		{
			get
			{
				return(_cameraId);
			}
			set
			{
				if(_cameraId!=value)
				{
					_cameraId=value;
					NotifyPropertyChanged(PROP_CAMERAID);
				}
			}
		}

		public string	CameraName
		{
			get
			{
				return(_cameraName);
			}
			set
			{
				if(_cameraName!=value)
				{
					_cameraName=value;
					NotifyPropertyChanged(PROP_CAMERANAME);
				}
			}
		}

		public string	CameraIp
		{
			get
			{
				return(_cameraIp);
			}
			set
			{
				if(_cameraIp!=value)
				{
					_cameraIp=value;
					NotifyPropertyChanged(PROP_CAMERAIP);
				}
			}
		}

		public int		LaneId
		{
			get
			{
				return(_laneId);
			}
			set
			{
				if(_laneId!=value)
				{
					_laneId=value;
					NotifyPropertyChanged(PROP_LANEID);
				}	
			}
		}

		public string	Direction
		{
			get
			{
				return(_direction);
			}
			set
			{
				if(_direction!=value)
				{
					_direction=value;
					NotifyPropertyChanged(PROP_DIRECTION);
				}
			}
		}

		public Classification.Classification	PlateClassification
		{
			get
			{
				return(_plateClassif);
			}
			set
			{
				if(_plateClassif!=value)
				{
					_plateClassif=value;
					NotifyPropertyChanged(PROP_CLASSIFICATION);
				}
			}
		}

		public int		ClassConfidence
		{
			get
			{
				return(_classConfidence);
			}
			set
			{
				if(_classConfidence!=value)
				{
					_classConfidence=value;
					NotifyPropertyChanged(PROP_CLASSCONFIDENCE);
				}
			}
		}
		
		public int		HeadWayMSec
		{
			get
			{
				return(_headWayMSec);
			}
			set
			{
				if(_headWayMSec!=value)
				{
					_headWayMSec=value;
					NotifyPropertyChanged(PROP_HEADWAY_MSEC);
				}
			}
		}

		public DateTime	ClassDateTimeUtc
		{
			get
			{
				return(_classTimeUtc);
			}
			set
			{
				if(_classTimeUtc!=value)
				{
					_classTimeUtc=value;
					NotifyPropertyChanged(PROP_CLASSTIMEUTC);
				}
			}
		}

		public DateTime	OutSizeDateTimeUtc
		{
			get
			{
				return(_outSizeTimeUtc);
			}
			set
			{
				if(_outSizeTimeUtc!=value)
				{
					_outSizeTimeUtc=value;
					NotifyPropertyChanged(PROP_OUTSIZETIMEUTC);
				}
			}
		}

		public bool OutSize
		{
			get
			{
				return(_outSize);
			}
			set
			{
				if(_outSize!=value)
				{
					_outSize=value;
					NotifyPropertyChanged(PROP_OUTSIZE);
				}
			}
		}

		public string	RouteName
		{
			get
			{
				return(_routeName);
			}
			set
			{
				if(_routeName!=value)
				{
					_routeName=value;
					NotifyPropertyChanged(PROP_ROUTENAME);
				}
			}
		}


		public int		MetricPoint
		{
			get
			{
				return(_metricPoint);
			}
			set
			{
				if(_metricPoint!=value)
				{
					_metricPoint=value;
					NotifyPropertyChanged(PROP_METRICPOINT);
				}
			}
		}

		/// <summary>
		/// Read-only and taken from FilterState; it returns "" when FilterState is null. Having no
		/// setter, it is not written by XmlSerializer and so takes no part in equality.
		/// </summary>
		public string	FilterName
		{
			get
			{
				if(_filterState!=null)
				{
					return(_filterState._filterName);
				}

				return("");
			}
		}

		public Aid.IncFilter	FilterState
		{
			get
			{
				return(_filterState);
			}
			set
			{
				// FilterName is raised too because its value comes from this field; FilterState is
				// announced first.
				if(_filterState!=value)
				{
					_filterState=value;

					NotifyPropertyChanged(PROP_FILTERSTATE);
					NotifyPropertyChanged(PROP_FILTERNAME);
				}
			}
		}

		public DateTime	FilterTime
		{
			get
			{
				return(_filterTime);
			}
			set
			{
				if(_filterTime!=value)
				{
					_filterTime=value;
					NotifyPropertyChanged(PROP_FILTERTIME);
				}
			}
		}

		public string MgtUnitIp
		{
			get
			{
				return(_mgtUnitIp);
			}
			set
			{
				if(_mgtUnitIp!=value)
				{
					_mgtUnitIp=value;
					NotifyPropertyChanged(PROP_MGTUNIT_IP);
				}
			}
		}

		public string MgtUnitName
		{
			get
			{
				return(_mgtUnitName);
			}
			set
			{
				if(_mgtUnitName!=value)
				{
					_mgtUnitName=value;
					NotifyPropertyChanged(PROP_MGTUNIT_NAME);
				}
			}
		}

		public string	Comment
		{
			get
			{
				return(_comment);
			}
			set
			{
				if(_comment!=value)
				{
					_comment=value;
					NotifyPropertyChanged(PROP_COMMENT);
				}
			}
		}

		public string	Note
		{
			get
			{
				return(_note);
			}
			set
			{
				if(_note!=value)
				{
					_note=value;
					NotifyPropertyChanged(PROP_NOTE);
				}
			}
		}

		public bool Archived
		{
			get
			{
				return(_archived);
			}
			set
			{
				if(_archived!=value)
				{
					_archived=value;
					NotifyPropertyChanged(PROP_ARCHIVED);
				}
			}
		}

		public int PlateLig
		{
			get
			{
				return(_plateLig);
			}
			set
			{
				if(_plateLig!=value)
				{
					_plateLig=value;
					NotifyPropertyChanged(PROP_PLATELIG);
				}
			}
		}

		public int PlateCol
		{
			get
			{
				return(_plateCol);
			}
			set
			{
				if(_plateCol!=value)
				{
					_plateCol=value;
					NotifyPropertyChanged(PROP_PLATECOL);
				}
			}
		}
		public int PlateWidth
		{
			get
			{
				return(_plateWidth);
			}
			set
			{
				if(_plateWidth!=value)
				{
					_plateWidth=value;
					NotifyPropertyChanged(PROP_PLATEWIDTH);
				}
			}
		}

		public int PlateHeight
		{
			get
			{
				return(_plateHeight);
			}
			set
			{
				if(_plateHeight!=value)
				{
					_plateHeight=value;
					NotifyPropertyChanged(PROP_PLATEHEIGHT);
				}
			}
		}

		#endregion

		#region Properties : Images

		public Ralvero.Core.Types.Xml.Images ImgContext
		{
			get
			{
				return(_imgContext);
			}
			set
			{
				if(_imgContext!=value)
				{
					_imgContext=(Ralvero.Core.Types.Xml.Images)value;
					NotifyPropertyChanged(PROP_IMG_CONTEXT);
				}
			}
		}

		/// <summary>
		/// Images go through the same change check; they are serialized with the rest of the record
		/// and therefore count in equality.
		/// </summary>
		public Ralvero.Core.Types.Xml.Images ImgPlate
		{
			get
			{
				return(_imgPlate);
			}
			set
			{
				if(_imgPlate!=value)
				{
					_imgPlate=(Ralvero.Core.Types.Xml.Images)value;
					NotifyPropertyChanged(PROP_IMG_PLATE);
				}
			}
		}

		public Ralvero.Core.Types.Xml.Images ImgClass
		{
			get
			{
				return(_imgClass);
			}
			set
			{
				if(_imgClass!=value)
				{
					_imgClass=(Ralvero.Core.Types.Xml.Images)value;
					NotifyPropertyChanged(PROP_IMG_CLASS);
				}
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Leaves every field at its declared placeholder; XmlSerializer needs this public
		/// parameterless constructor to create instances.
		/// </summary>
		public LicensePlateEx
		(
		)
		{}

		#endregion

		#region Methods

		/// <summary>
		/// Null or empty input and any deserialization exception, such as malformed XML or a wrong
		/// root, both return a default instance, so callers cannot tell bad input from no input.
		/// </summary>
		public static LicensePlateEx LicensePlateExFromXmlStr(string xmlSettings)
		{
			try
			{
				if(xmlSettings==null||xmlSettings=="")
				{
					return(new LicensePlateEx());
				}

				System.Xml.Serialization.XmlSerializer deserializer =
					new System.Xml.Serialization.XmlSerializer(typeof(LicensePlateEx));

				System.IO.StringReader xmlReader = new System.IO.StringReader(xmlSettings);

				return((LicensePlateEx)deserializer.Deserialize(xmlReader));
			}
			catch
			{
				return(new LicensePlateEx());
			}
		}

		/// <summary>
		/// Serializes with the runtime type, so a derived class also writes its own members;
		/// StringWriter reports UTF-16, which appears in the XML declaration.
		/// </summary>
		public string	ToXmlString()
		{
			// create serializer

			System.IO.StringWriter strWriter = new System.IO.StringWriter();

			System.Xml.Serialization.XmlSerializer serializer =
				new System.Xml.Serialization.XmlSerializer(this.GetType());

			// serialize to xml

			serializer.Serialize(strWriter, this);

			return(strWriter.ToString());
		}

		/// <summary>
		/// ==
		/// </summary>
		public static bool operator ==(LicensePlateEx a, LicensePlateEx b)
		{
			// The object casts compare references without re-entering this operator. Two nulls are
			// equal and a single null is unequal; otherwise both records are serialized and the
			// XML strings are compared, which costs two full serializations per comparison.
			if((object)a!=null && (object)b==null)
				return false;
			if((object)a==null && (object)b!=null)
				return false;
			if((object)a==null && (object)b==null)
				return true;

			return a.ToXmlString()==b.ToXmlString();
		}

		/// <summary>
		/// !=
		/// </summary>
		public static bool operator !=(LicensePlateEx a, LicensePlateEx b)
		{
			// Returns the opposite of == in every case, including the null cases.
			if((object)a!=null && (object)b==null)
				return true;
			if((object)a==null && (object)b!=null)
				return true;
			if((object)a==null && (object)b==null)
				return false;

			return a.ToXmlString()!=b.ToXmlString();
		}

		/// <summary>
		/// equals
		/// </summary>
		public override bool Equals(object obj) 
		{
			// A null argument returns false, and so does an argument that is not a LicensePlateEx,
			// through the caught cast exception; serialization errors also end as false.
			try
			{
				if(obj==null)
					return false;

				return ToXmlString()==((LicensePlateEx)obj).ToXmlString();
			}
			catch
			{
				return false;
			}
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
		/// ToString()
		/// </summary>
		public override string ToString()
		{
			// For CameraId 3, Plate "AB123", Nationality "F", Speed 90 and Confidence 85 this
			// gives "CamId=3 Plate=AB123 Country=F Speed=90 Confidence=85%"; a default record
			// prints "CamId=-1 Plate=? Country=? Speed=-1 Confidence=-1%".
			return "CamId="+CameraId.ToString()+
				" Plate="+Plate+
				" Country="+Nationality+
				" Speed="+Speed.ToString()+
				" Confidence="+Confidence.ToString()+"%";
		}

		#endregion
	}
}
