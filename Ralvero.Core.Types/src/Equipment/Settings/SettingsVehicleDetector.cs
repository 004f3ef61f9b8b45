using Ralvero.Core.Types.Base;
using Ralvero.Core.Types.Mask;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Equipment.Settings
{
	#region SettingsVehicleDetectorContainer

	/// <summary>
	/// Class container of the basic DB type for the SettingsVehicleDetector type. 
	/// Because there is no native support for a class in this DB type, a surrogate container
	/// was necessary. A share constructor is provided over the SettingsVehicleDetector type,
	/// which will make the SerializableBuffer property for the container. Using the GetSettings()
	/// method will reconstitute the container, so one can have SettingsVehicleDetector as a result
	/// of a SQL query. When saving a SettingsVehicleDetector to the DB, simply wrap it with the container
	/// (i.e. "new SettingsVehicleDetectorContainer(mySettings)".
	/// </summary>
	public class SettingsVehicleDetectorContainer
	{
		public const string CFG_NODE_VEHDETECTOR_CONT = "SettingsVehicleDetectorContainer";
		private const string CFG_ATTR_SERIALIZABLE_BUFFER = "SerializableBuffer";

		/// <summary>
		/// Full XmlSerializer output of a SettingsVehicleDetector. An empty value stands for
		/// default settings.
		/// </summary>
		public string SerializableBuffer = "";

		#region constructor
		public SettingsVehicleDetectorContainer(SettingsVehicleDetector settings)
		{
			// settings must not be null. Serialization is not wrapped in a try, so its exceptions
			// reach the caller.
			this.SerializableBuffer = settings.ToXmlString();
		}

		public SettingsVehicleDetectorContainer(XmlNode node)
		{
			try { SerializableBuffer = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_SERIALIZABLE_BUFFER); }
			catch { }
		}
		#endregion

		#region xml
		public XmlNode ToXmlNode(XmlDocument xmlDoc)
		{
			XmlNode node = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_VEHDETECTOR_CONT);
			try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SERIALIZABLE_BUFFER, SerializableBuffer)); }
			catch { }
			return node;
		}
		#endregion

		#region services
		/// <summary>
		/// Same logic as SettingsVehicleDetectorFromXmlStr. An empty buffer, or any exception while
		/// deserializing, yields a new default instance instead of an error.
		/// </summary>
		public SettingsVehicleDetector GetSettings()
		{
			SettingsVehicleDetector settings;

			try
			{
				if (SerializableBuffer == null || SerializableBuffer == "")
					return new SettingsVehicleDetector();

				XmlSerializer ser = new XmlSerializer(typeof(SettingsVehicleDetector));
				StringReader reader = new StringReader(SerializableBuffer);
				settings = (SettingsVehicleDetector)ser.Deserialize(reader);
				return settings;
			}
			catch { }

			return new SettingsVehicleDetector();
		}
		#endregion
	}
	#endregion

	/// <summary>
	/// XmlSerializer writes every public field and needs the public parameterless constructor
	/// below. Any field type added here must itself be serializable by XmlSerializer.
	/// </summary>
	[Serializable]
	public class SettingsVehicleDetector
	{		
		public EqtModel Model = EqtModel.VEHDETECTOR_SURVISION_10(); 

		public int CameraId = -1; 
		public int LaneId = -1; 
		public Direction Direction = Direction.APPROACHING(); 

		/// <summary>
		/// All ...MSec values are milliseconds; here 2 * 1000 = 2000 ms.
		/// </summary>
		public int MergeDelayMSec = 2 * 1000;
		public int PlateImgHorizontalMargin = 30;
		public int PlateImgVerticalMargin = 10;
		public int ContextImgScaleMaxWidth = 600;
		public int ContextImgScaleMaxHeight = 600;

		public int ContextImgJpgQuality = 70;
		public int PlateImgJpgQuality = 70;

		// LPR Sensor settings
        public bool EnableLprSensor = false; 
        public string LprIp; 
        public int LprCmdPort = 11011; 
        public int LprStreamPort = 10001; 
		public int LprTimePort = 10000;
		/// <summary>
		/// Confidence values default to -1.
		/// </summary>
		public int LprConfidence = -1; 
        public bool StoreLprToDB = true; 

		// HazMat Sensor settings
		public bool EnableHazMatSensor = false;
		public string HazMatIp; 
        public int HazMatCmdPort = 11011; 
        public int HazMatStreamPort = 10001;
		public int HazMatTimePort = 10000;
		public int HazMatConfidence = -1;
        public bool StoreHazMatToDB = false; 
        public bool EnableImgCropping = true; 
		      
		public int WrwIncLengthMSec = 1000; 
        /// <summary>
        /// 60 * 1000 = 60000 ms, 90 * 1000 = 90000 ms and 2 * 60 * 1000 = 120000 ms on the next
        /// lines.
        /// </summary>
        public int HazMatIncLengthMSec = 60 * 1000; 
        public int HazMatIncLengthWithStopMSec = 90 * 1000; 
        public int StopIncTimeIntervalSinceMSec = 2 * 60 * 1000; 
        public IOMode HazMatSensorMode = IOMode.NA();
        public MatchingMode HazMatMatchingMode = MatchingMode.HAZMATCODE(); 
        public System.Collections.Generic.List<int> HazMatCamIdsToStop = new System.Collections.Generic.List<int>();

		// Classif Sensor settings
		public bool EnableClassifSensor = false;
		public string ClassifIp;
		public int ClassifCmdPort = 11011;
		public int ClassifStreamPort = 10001;
		public int ClassifTimePort = 10000;
		public int ClassifConfidence = -1;
		public bool StoreClassifToDB = false;
		       
		public bool EnableWrwInc = false;
        public bool EnableHazMatInc = false; 
        public bool EnableHeadwayInc = false; 
        public bool EnableOverspeedInc = false; 

		public int HeadWayIncLengthMSec = 1000;
        public int HeadWayMinForLightVehMSec = 2 * 1000; // min headway for light vehicles (<3.5T)
        public int HeadWayMinForTruckMSec = 2 * 1000; // min headway for trucks or light vehicles towing a trailer
        public int HeadWayMinValidSpeedKmH = 80; // below this speed, measurement is dropped.

		public int OverSpeedIncLengthMSec = 1000;
        public int OverSpeedMaxValidSpeedKmH = 200; // above this speed, measurement is dropped
        public int OverSpeedMaxLightVehSpeedKmH = 130; // max speed for light vehicles (<3.5T)
        public int OverSpeedMaxTruckSpeedKmH = 110; // max speed for trucks or light vehicles towing a trailer

        // Context camera settings.
        public bool EnableContextSensor = false;
        public string ContextIp;
        public int ContextCmdPort = 11011;
        public int ContextStreamPort = 10001;
		public int ContextTimePort = 10000;
		public bool EnableContextImg = false;		

        // Animation Overlay settings.
        public bool EnableAnimate = false;

		public string HeadWayIncName = "TooClose";
		public string OverSpeedIncName = "TooFast";
		public string MixedIncName = "TooFast TooClose";

        #region constructor

        public SettingsVehicleDetector()
		{}

        #endregion

        #region xml services

        /// <summary>
        /// Static form of GetSettings for a raw XML string. Null, empty or undeserializable text
        /// gives a default instance.
        /// </summary>
        public static SettingsVehicleDetector SettingsVehicleDetectorFromXmlStr(string xmlStr)
		{
			SettingsVehicleDetector settings;

			try
			{
				if (xmlStr == null || xmlStr == "")
					return new SettingsVehicleDetector();

				XmlSerializer ser = new XmlSerializer(typeof(SettingsVehicleDetector));
				StringReader reader = new StringReader(xmlStr);
				settings = (SettingsVehicleDetector)ser.Deserialize(reader);
				return settings;
			}
			catch { }

			return new SettingsVehicleDetector(); 
		}

		/// <summary>
		/// Creates a new serializer per call. StringWriter reports UTF-16, so the XML declaration
		/// in the returned text names that encoding.
		/// </summary>
		public string ToXmlString()
		{
			StringWriter writer = new StringWriter();
			XmlSerializer ser = new XmlSerializer(this.GetType());
			ser.Serialize(writer, this);
			return writer.ToString();
		}
        #endregion


		#region services
		public override string ToString()
		{
			string result;
			// Model, camera and lane ids, and direction, with a trailing space. CameraId 3 and
			// LaneId 1 give "<model> C=3 LaneId=1 Dir=<direction> ".
			result = Model.ToString() + " C=" + CameraId.ToString() + " " +
				"LaneId=" + LaneId.ToString() + " " +
						"Dir=" + Direction.ToString() + " ";
			return result;
		}

		/// <summary>
		/// A null container gives default settings. Otherwise the container's buffer is
		/// deserialized, with the same fallback to defaults on failure.
		/// </summary>
		public static SettingsVehicleDetector FromContainer(SettingsVehicleDetectorContainer container)
		{
			SettingsVehicleDetector settings = null;
			if (container == null)
				settings = new SettingsVehicleDetector();
			else
				settings = SettingsVehicleDetector.SettingsVehicleDetectorFromXmlStr(container.SerializableBuffer);
			return settings;
		}

		/// <summary>
		/// Wraps this instance in a container, so the resulting node carries the whole serialized
		/// settings in one attribute.
		/// </summary>
		public XmlNode ToContainerNode(XmlDocument xmlDoc)
		{
			SettingsVehicleDetectorContainer container = new SettingsVehicleDetectorContainer(this);
			return container.ToXmlNode(xmlDoc);
		}

		#region Comparaison operators

		/// <summary>
		/// The casts to object make the null tests compare references instead of calling this
		/// operator again. Two nulls are equal and one null is unequal. Otherwise, two distinct
		/// instances with the same field values are equal because their XML text matches.
		/// </summary>
		public static bool operator ==(SettingsVehicleDetector a, SettingsVehicleDetector b)
		{
			if (((object)a != null) && ((object)b == null))
				return false;
			if (((object)a == null) && ((object)b != null))
				return false;
			if (((object)a == null) && ((object)b == null))
				return true;

			return a.ToXmlString() == b.ToXmlString();
		}

		/// <summary>
		/// Exact negation of operator == for each of the same four cases.
		/// </summary>
		public static bool operator !=(SettingsVehicleDetector a, SettingsVehicleDetector b)
		{
			if (((object)a != null) && ((object)b == null))
				return true;
			if (((object)a == null) && ((object)b != null))
				return true;
			if (((object)a == null) && ((object)b == null))
				return false;

			return a.ToXmlString() != b.ToXmlString();
		}

		/// <summary>
		/// Verifies equality with another object
		/// </summary>
		public override bool Equals(object obj)
		{
			try
			{
				// A database value may arrive as DBNull, which is treated as unequal. Any other
				// non-detector type makes the cast throw, and the catch returns false.
				if ((obj == null) || (obj.GetType() == System.Type.GetType("System.DBNull")))
					return false;
				return (this.ToXmlString() == ((SettingsVehicleDetector)obj).ToXmlString());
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
		/// True for any CameraId of 0 or below, including the default -1.
		/// </summary>
		public bool UnassignedCamId
		{
			get
			{
				if (this.CameraId > 0)
					return false;

				return true;
			}
		}
		#endregion

		#endregion
	}
}
