/*
 * Holds one saved set of measurement-view filter choices and round-trips it through XML with
 * XmlSerializer. The class implements INotifyPropertyChanged, and every setter raises
 * PropertyChanged after storing its value. ToString serializes straight to a StringWriter, so its
 * output keeps the XML declaration and the default namespace attributes. LoadStringBookmark and
 * LoadXmlBookmark parse a single bookmark and a list, and neither passes on a parse failure.
 */
using System;
using ComponentModel = System.ComponentModel;
using Collections = System.Collections.Generic;
using IO = System.IO;
using Serialization = System.Xml.Serialization;

namespace Ralvero.Core.Types.Gui.Data
{
	[Serializable]
	public class SettingMeasureBookmark : ComponentModel.INotifyPropertyChanged
	{

		#region Properties
		public event ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The null check avoids a NullReferenceException when nothing is subscribed. The call
		/// comes after the field is stored, so handlers read the new value.
		/// </summary>
		private void NotifyPropertyChanged(string name)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new ComponentModel.PropertyChangedEventArgs(name));
		}

		/// <summary>
		/// Const members are not serialized. Element names come from the property names, here
		/// FilterId, which match these strings.
		/// </summary>
		public const string PROP_ID = "FilterId";
		public const string FIELD_ID = "FilterId";
		/// <summary>
		/// A FilterId of -1 remains after loading XML that omits the element, because the
		/// constructor runs before the elements are read.
		/// </summary>
		private int _id = -1;
		public int FilterId
		{
			get { return _id; }
			// Raises the event on every assignment, including an unchanged value.
			set { _id = value; NotifyPropertyChanged(PROP_ID); }
		}

		public const string PROP_FILTERNAME = "FilterName";
		public const string FIELD_FILTERNAME = "FilterName";
		private string _filterName = string.Empty;
		public string FilterName
		{
			get { return _filterName; }
			set { _filterName = value; NotifyPropertyChanged(PROP_FILTERNAME); }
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
		/// Date fields start at DateTime.MinValue, and nothing enforces an order between From and
		/// To.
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

		public const string PROP_PERIOD = "Period";
		public const string FIELD_PERIOD = "Period";
		/// <summary>
		/// Like FilterId, Period starts at -1 and keeps that value when the XML has no Period
		/// element.
		/// </summary>
		private int _period = -1;
		public int Period
		{
			get { return _period; }
			set { _period = value; NotifyPropertyChanged(PROP_PERIOD); }
		}


		public const string PROP_ROUTE = "Route";
		public const string FIELD_ROUTE = "Route";
		private string _route = string.Empty;
		public string Route
		{
			get { return _route; }
			set { _route = value; NotifyPropertyChanged(PROP_ROUTE); }
		}


		public const string PROP_CAMERAID = "CameraIds";
		public const string FIELD_CAMERAID = "CameraIds";
		/// <summary>
		/// Replacing a list raises the event, but changes made through the returned list raise
		/// nothing.
		/// </summary>
		private Collections.List<int> _cameraIds = new Collections.List<int>();
		public Collections.List<int> CameraIds
		{
			get { return _cameraIds; }
			set { _cameraIds = value; NotifyPropertyChanged(PROP_CAMERAID); }
		}

		public const string PROP_LANEIDS = "LaneIds";
		public const string FIELD_LANEIDS = "LaneIds";
		private Collections.List<int> _laneIds = new Collections.List<int>();
		public Collections.List<int> LaneIds
		{
			get { return _laneIds; }
			set { _laneIds = value; NotifyPropertyChanged(PROP_LANEIDS); }
		}



		public const string PROP_MEASURTYPES = "MeasureTypes";
		public const string FIELD_MEASURTYPES = "MeasureTypes";
		/// <summary>
		/// Measure types are unchecked strings, and duplicates are kept.
		/// </summary>
		private Collections.List<string> _measureTypes = new Collections.List<string>();
		public Collections.List<string> MeasureTypes
		{
			get { return _measureTypes; }
			set { _measureTypes = value; NotifyPropertyChanged(PROP_MEASURTYPES); }
		}

		public const string PROP_AUTOREFRESH = "AutoRefresh";
		public const string FIELD_AUTOREFRESH = "AutoRefresh";
		private bool _autorefresh;
		public bool AutoRefresh
		{
			get { return _autorefresh; }
			set { _autorefresh = value; NotifyPropertyChanged(PROP_AUTOREFRESH); }
		}

		/// <summary>
		/// The text raised for LastUpdateDateTimeUtc is "LastUpdateTimeUtc", so handlers must
		/// compare against this constant, not the property name.
		/// </summary>
		public const string PROP_LASTUPDATETIMEUTC = "LastUpdateTimeUtc";
		public const string FIELD_LASTUPDATETIMEUTC = "LastUpdateTimeUtc";
		private DateTime _lastUpdateDateTimeUtc;
		public DateTime LastUpdateDateTimeUtc
		{
			get { return _lastUpdateDateTimeUtc; }
			set { _lastUpdateDateTimeUtc = value; NotifyPropertyChanged(PROP_LASTUPDATETIMEUTC); }
		}

		public const string PROP_UPDATEDBY = "UpdatedBy";
		public const string FIELD_UPDATEDBY = "UpdatedBy";
		/// <summary>
		/// UpdatedBy and Details default to null, and a null string is omitted from the XML, so
		/// they load back as null.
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
		/// Unlike the incident and vehicle bookmarks, this writes through the TextWriter overload.
		/// The text therefore starts with an XML declaration naming utf-16, the StringWriter's
		/// encoding, and the root element carries xsi and xsd namespace attributes.
		/// LoadStringBookmark still reads this form.
		/// </summary>
		public override string ToString()
		{
			var serializer = new Serialization.XmlSerializer(this.GetType());
			using (var sw = new IO.StringWriter())
			{
				serializer.Serialize(sw, this);

				// The buffer is read inside the using block, after Serialize has returned.
				return sw.ToString(); // Your XML
			}
		}


		/// <summary>
		/// On failure this returns a new default instance, not null, so a bad string looks like an
		/// empty bookmark with FilterId -1 and callers get no error signal.
		/// </summary>
		public static SettingMeasureBookmark LoadStringBookmark(string bookmark)
		{
			SettingMeasureBookmark bk = new SettingMeasureBookmark();

			try
			{
				var serializer = new Serialization.XmlSerializer(typeof(SettingMeasureBookmark));
				var result = new IO.StringReader(bookmark);

				bk = (SettingMeasureBookmark)serializer.Deserialize(result);
			}
			catch { }

			return bk;
		}
		/// <summary>
		/// Parses a list whose root element is ArrayOfSettingMeasureBookmark. Any failure,
		/// including empty text, returns an empty list.
		/// </summary>
		public static Collections.List<SettingMeasureBookmark> LoadXmlBookmark(string bookmarks)
		{
			Collections.List<SettingMeasureBookmark> bk = new Collections.List<SettingMeasureBookmark>();

			try
			{
				var serializer = new Serialization.XmlSerializer(typeof(Collections.List<SettingMeasureBookmark>));
				var result = new IO.StringReader(bookmarks);

				bk = (Collections.List<SettingMeasureBookmark>)serializer.Deserialize(result);
			}
			catch { }

			return bk;
		}
		#endregion
	}
}
