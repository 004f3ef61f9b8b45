/*
 * Holds one saved set of vehicle-list filter choices and stores it as XML text with XmlSerializer.
 * Each setter saves its field and then raises PropertyChanged with the text of the matching PROP_
 * constant. ToString produces indented XML with no declaration and no namespace attributes.
 * LoadStringBookmark turns that text back into an object, and LoadXmlBookmark reads a serialized
 * list. Both loaders catch all exceptions and return a fallback value instead.
 */
using System;
using ComponentModel = System.ComponentModel;
using Collections = System.Collections.Generic;
using IO = System.IO;
using Serialization = System.Xml.Serialization;
using Xml = System.Xml;

namespace Ralvero.Core.Types.Gui.Data
{
	[Serializable]
	public class SettingVehicleBookmark
	{

		#region Properties
		/// <summary>
		/// No INotifyPropertyChanged interface is declared on the class, so code must subscribe
		/// through the SettingVehicleBookmark type itself.
		/// </summary>
		public event ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Checking for null first keeps setters working when no handler is attached. Because
		/// setters store before calling this, handlers observe the updated value.
		/// </summary>
		private void NotifyPropertyChanged(string name)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new ComponentModel.PropertyChangedEventArgs(name));
		}

		/// <summary>
		/// The PROP_ and FIELD_ constants hold the same strings. As consts they are static and are
		/// skipped by XmlSerializer, which names elements after the properties.
		/// </summary>
		public const string PROP_ID = "BookmarkId";
		public const string FIELD_ID = "BookmarkId";
		/// <summary>
		/// The parameterless constructor runs before deserialization, so XML lacking BookmarkId
		/// yields -1.
		/// </summary>
		private int _id = -1;
		public int BookmarkId
		{
			get { return _id; }
			// No equality check is made, so reassigning the same value still fires the event.
			set { _id = value; NotifyPropertyChanged(PROP_ID); }
		}

		public const string PROP_BOOKMARKNAME = "BookmarkName";
		public const string FIELD_BOOKMARKNAME = "BookmarkName";
		private string _bookmarkName = string.Empty;
		public string BookmarkName
		{
			get { return _bookmarkName; }
			set { _bookmarkName = value; NotifyPropertyChanged(PROP_BOOKMARKNAME); }
		}


		public const string PROP_DATEPERIODTYPE = "DatePeriodType";
		public const string FIELD_DATEPERIODTYPE = "DatePeriodType";
		private int _datePeriodType = 0;
		public int DatePeriodType
		{
			get { return _datePeriodType; }
			set { _datePeriodType = value; NotifyPropertyChanged(PROP_DATEPERIODTYPE); }
		}
		

		public const string PROP_FROM = "From";
		public const string FIELD_FROM = "From";
		/// <summary>
		/// From, To and SpecificPeriodDate default to DateTime.MinValue, and their order is not
		/// validated.
		/// </summary>
		private DateTime _from;
		public DateTime From
		{
			get { return _from; }
			set { _from = value; NotifyPropertyChanged(PROP_FROM); }
		}

		public const string PROP_TO = "To";
		public const string FIELD_TO = "To";
		private DateTime _to;
		public DateTime To
		{
			get { return _to; }
			set { _to = value; NotifyPropertyChanged(PROP_TO); }
		}

		public const string PROP_SPECIFICPERIOD = "SpecificPeriodDate";
		public const string FIELD_SPECIFICPERIOD = "SpecificPeriodDate";
		private DateTime _specificPeriodDate;
		public DateTime SpecificPeriodDate
		{
			get { return _specificPeriodDate; }
			set { _specificPeriodDate = value; NotifyPropertyChanged(PROP_SPECIFICPERIOD); }
		}

		public const string PROP_SPECIFICPERIODTYPE = "SpecificPeriodType";
		public const string FIELD_SPECIFICPERIODTYPE = "SpecificPeriodType";
		private int _specificPeriodType;
		public int SpecificPeriodType
		{
			get { return _specificPeriodType; }
			set { _specificPeriodType = value; NotifyPropertyChanged(PROP_SPECIFICPERIODTYPE); }
		}

		public const string PROP_LASTPERIODTYPE = "LastPeriodType";
		public const string FIELD_LASTPERIODTYPE = "LastPeriodType";
		private int _lastPeriodType;
		public int LastPeriodType
		{
			get { return _lastPeriodType; }
			set { _lastPeriodType = value; NotifyPropertyChanged(PROP_LASTPERIODTYPE); }
		}

		public const string PROP_CAMERAID = "CameraIds";
		public const string FIELD_CAMERAID = "CameraIds";
		/// <summary>
		/// Setting a different list object raises the event. Items added to or removed from the
		/// existing list do not.
		/// </summary>
		private Collections.List<int> _cameraIds = new Collections.List<int>();
		public Collections.List<int> CameraIds
		{
			get { return _cameraIds; }
			set { _cameraIds = value; NotifyPropertyChanged(PROP_CAMERAID); }
		}


		public const string PROP_ENABLECAMERAFILTER = "EnableCameraFilter";
		public const string FIELD_ENABLECAMERAFILTER = "EnableCameraFilter";
		/// <summary>
		/// The three Enable...Filter flags all start true, so a newly created bookmark has the
		/// camera, lane and type filters switched on.
		/// </summary>
		private bool _enableCameraFilter = true;
		public bool EnableCameraFilter
		{
			get { return _enableCameraFilter; }
			set { _enableCameraFilter = value; NotifyPropertyChanged(PROP_ENABLECAMERAFILTER); }
		}

		public const string PROP_ENABLELANEFILTER = "EnableLaneFilter";
		public const string FIELD_ENABLELANEFILTER = "EnableLaneFilter";
		private bool _enableLaneFilter = true;
		public bool EnableLaneFilter
		{
			get { return _enableLaneFilter; }
			set { _enableLaneFilter = value; NotifyPropertyChanged(PROP_ENABLELANEFILTER); }
		}

		public const string PROP_ENABLETYPEFILTER = "EnableTypeFilter";
		public const string FIELD_ENABLETYPEFILTER = "EnableTypeFilter";
		private bool _enableTypeFilter = true;
		public bool EnableTypeFilter
		{
			get { return _enableTypeFilter; }
			set { _enableTypeFilter = value; NotifyPropertyChanged(PROP_ENABLETYPEFILTER); }
		}


		public const string PROP_LANEIDS = "LaneIds";
		public const string FIELD_LANEIDS = "LaneIds";
		private Collections.List<int> _laneIds = new Collections.List<int>();
		public Collections.List<int> LaneIds
		{
			get { return _laneIds; }
			set { _laneIds = value; NotifyPropertyChanged(PROP_LANEIDS); }
		}

		public const string PROP_VEHICLETYPES = "VehicleTypes";
		public const string FIELD_VEHICLETYPES = "VehicleTypes";
		/// <summary>
		/// VehicleTypes and VehicleTypeField are independent lists, and nothing keeps their lengths
		/// or contents in step.
		/// </summary>
		private Collections.List<string> _vehicleTypes = new Collections.List<string>();
		public Collections.List<string> VehicleTypes
		{
			get { return _vehicleTypes; }
			set { _vehicleTypes = value; NotifyPropertyChanged(PROP_VEHICLETYPES); }
		}

		public const string PROP_VEHICLETYPEFIELD = "VehicleTypeField";
		public const string FIELD_VEHICLETYPEFIELD = "VehicleTypeField";
		private Collections.List<string> _vehicleTypeField = new Collections.List<string>();
		public Collections.List<string> VehicleTypeField
		{
			get { return _vehicleTypeField; }
			set { _vehicleTypeField = value; NotifyPropertyChanged(PROP_VEHICLETYPEFIELD); }
		}

		public const string PROP_VEHICLEANDLOGIC = "VehicleAndLogic";
		public const string FIELD_VEHICLEANDLOGIC = "VehicleAndLogic";
		/// <summary>
		/// Starts false, the bool default, and is written to the XML as true or false.
		/// </summary>
		private bool _vehicleAndLogic;
		public bool VehicleAndLogic
		{
			get { return _vehicleAndLogic; }
			set { _vehicleAndLogic = value; NotifyPropertyChanged(PROP_VEHICLEANDLOGIC); }
		}

		public const string PROP_USECUSTOMFILTER = "UseCustomFilter";
		public const string FIELD_USECUSTOMFILTER = "UseCustomFilter";
		/// <summary>
		/// Defaults to false, and CustomFilter starts as an empty string rather than null.
		/// </summary>
		private bool _useCustomFilter = false;
		public bool UseCustomFilter
		{
			get { return _useCustomFilter; }
			set { _useCustomFilter = value; NotifyPropertyChanged(PROP_USECUSTOMFILTER); }
		}

		public const string PROP_CUSTOMFILTER = "CustomFilter";
		public const string FIELD_CUSTOMFILTER = "CustomFilter";
		private string _customFilter = string.Empty;
		public string CustomFilter
		{
			get { return _customFilter; }
			set { _customFilter = value; NotifyPropertyChanged(PROP_CUSTOMFILTER); }
		}

		/// <summary>
		/// Handlers see "LastUpdateTimeUtc", not the property name LastUpdateDateTimeUtc.
		/// </summary>
		public const string PROP_LASTUPDATETIMEUTC = "LastUpdateTimeUtc";
		public const string FIELD_LASTUPDATETIMEUTC = "LastUpdateTimeUtc";
		private DateTime _lastUpdateDateTimeUtc;
		public DateTime LastUpdateDateTimeUtc
		{
			get { return _lastUpdateDateTimeUtc; }
			// The DateTime is stored exactly as given, and no conversion to UTC happens here.
			set { _lastUpdateDateTimeUtc = value; NotifyPropertyChanged(PROP_LASTUPDATETIMEUTC); }
		}

		public const string PROP_UPDATEDBY = "UpdatedBy";
		public const string FIELD_UPDATEDBY = "UpdatedBy";
		/// <summary>
		/// UpdatedBy and Details start null. XmlSerializer skips null strings, so they stay null
		/// after saving and reloading.
		/// </summary>
		private string _updatedBy;
		public string UpdatedBy
		{
			get { return _updatedBy; }
			set { _updatedBy = value; NotifyPropertyChanged(PROP_UPDATEDBY); }
		}

		public const string PROP_DETAILS = "Details";
		public const string FIELD_DETAILS = "Details";
		private string _details;
		public string Details
		{
			get { return _details; }
			set { _details = value; NotifyPropertyChanged(PROP_DETAILS); }
		}
		#endregion

		#region Methods

		/// <summary>
		/// Serializes the whole object, so any implicit string conversion yields full XML.
		/// </summary>
		public override string ToString()
		{
			// Registering only the empty qualified name keeps xmlns:xsi and xmlns:xsd off the root
			// element.
			Serialization.XmlSerializerNamespaces ns = new Serialization.XmlSerializerNamespaces(new System.Xml.XmlQualifiedName[] { System.Xml.XmlQualifiedName.Empty });

			string bookmark = string.Empty;

			// Create an XmlWriterSettings object with the correct options.
			var settings = new System.Xml.XmlWriterSettings();
			settings.Indent = true;
			// Without the declaration, the result begins directly with the SettingVehicleBookmark
			// element.
			settings.OmitXmlDeclaration = true;
			settings.NewLineChars = Environment.NewLine;
			// Line breaks inside values such as CustomFilter are written as Environment.NewLine.
			settings.NewLineHandling = System.Xml.NewLineHandling.Replace;

			// GetType, not typeof, picks the serialized type, so a subclass instance is serialized
			// as the subclass.
			var serializer = new Serialization.XmlSerializer(this.GetType());
			using (var sww = new IO.StringWriter())
			using (var writer = System.Xml.XmlWriter.Create(sww, settings))
			{
				serializer.Serialize(writer, this, ns);
				bookmark = sww.ToString(); // Your XML
			}

			return bookmark;
		}

		/// <summary>
		/// Returns null for null, malformed or differently rooted text, because the starting value
		/// is default of a reference type.
		/// </summary>
		public static SettingVehicleBookmark LoadStringBookmark(string bookmark)
		{
			SettingVehicleBookmark bk = default(SettingVehicleBookmark);

			try
			{
				var serializer = new Serialization.XmlSerializer(typeof(SettingVehicleBookmark));
				var result = new IO.StringReader(bookmark);

				bk = (SettingVehicleBookmark)serializer.Deserialize(result);
			}
			catch { }

			return bk;
		}
		/// <summary>
		/// The list root must be ArrayOfSettingVehicleBookmark. An empty list comes back for empty
		/// text or any parse error, just as for a valid list with zero items.
		/// </summary>
		public static Collections.List<SettingVehicleBookmark> LoadXmlBookmark(string bookmarks)
		{
			Collections.List<SettingVehicleBookmark> bk = new Collections.List<SettingVehicleBookmark>();

			try
			{
				var serializer = new Serialization.XmlSerializer(typeof(Collections.List<SettingVehicleBookmark>));
				var result = new IO.StringReader(bookmarks);

				bk = (Collections.List<SettingVehicleBookmark>)serializer.Deserialize(result);
			}
			catch { }

			return bk;
		}
		#endregion
	}

	
}
