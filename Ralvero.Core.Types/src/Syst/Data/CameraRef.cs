using System;
using System.IO;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Syst.Data
{
	/// <summary>
	/// Where a camera stands on the road network: road, metric point and viewing direction,
	/// plus the ten reference keys (column name and this camera's value) shown with its
	/// incidents and vehicles. Unset ids and metric points are -1.
	/// </summary>
	[Serializable]
	public class CameraRef
	{
		protected int _cameraId = -1;
		protected string _cameraName = "";
		protected string _roadName = "";
		protected string _filterName = "";
		protected int _metricPoint = -1;
		/// <summary>
		/// True when the camera looks toward increasing metric points.
		/// </summary>
		protected bool _lookingPosMp;

		public int CameraId { get { return _cameraId; } set { _cameraId = value; } }
		public string CameraName { get { return _cameraName; } set { _cameraName = value; } }
		public string RoadName { get { return _roadName; } set { _roadName = value; } }
		public string FilterName { get { return _filterName; } set { _filterName = value; } }
		public int MetricPoint { get { return _metricPoint; } set { _metricPoint = value; } }
		public bool LookingPosMp { get { return _lookingPosMp; } set { _lookingPosMp = value; } }

		public string RefKey1_Name { get; set; } = "";
		public string RefKey2_Name { get; set; } = "";
		public string RefKey3_Name { get; set; } = "";
		public string RefKey4_Name { get; set; } = "";
		public string RefKey5_Name { get; set; } = "";
		public string RefKey6_Name { get; set; } = "";
		public string RefKey7_Name { get; set; } = "";
		public string RefKey8_Name { get; set; } = "";
		public string RefKey9_Name { get; set; } = "";
		public string RefKey10_Name { get; set; } = "";

		public string RefKey1_Value { get; set; } = "";
		public string RefKey2_Value { get; set; } = "";
		public string RefKey3_Value { get; set; } = "";
		public string RefKey4_Value { get; set; } = "";
		public string RefKey5_Value { get; set; } = "";
		public string RefKey6_Value { get; set; } = "";
		public string RefKey7_Value { get; set; } = "";
		public string RefKey8_Value { get; set; } = "";
		public string RefKey9_Value { get; set; } = "";
		public string RefKey10_Value { get; set; } = "";

		/// <summary>
		/// Serializes with the runtime type.
		/// </summary>
		public string ToXmlString()
		{
			StringWriter stream = new StringWriter();
			XmlSerializer s = new XmlSerializer(this.GetType());
			s.Serialize(stream, this);
			return stream.ToString();
		}
	}
}
