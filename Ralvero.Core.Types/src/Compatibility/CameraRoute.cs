/*
 * Holds one camera's position on a road and converts it to and from XML in two ways. ToXmlString
 * and FromXmlStr use XmlSerializer on the public properties. ToXmlNode and the XmlNode constructor
 * read and write named attributes directly. The == and != operators and Equals compare two
 * instances by their ToXmlString output. The camera name is stored in the form produced by
 * Compression.UTF8_To_CTBase64, and the CameraName property converts on each get and set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;

namespace Ralvero.Core.Types.Compatibility
{
	/// <summary>
	/// XmlSerializer handles only the public read/write properties, so serialized equality covers
	/// id, name, group, tags, road, filter, metric point and direction; IsFilterAvailable has no
	/// setter and is left out.
	/// </summary>
	[Serializable]
	public class CameraRoute
	{
		#region XML tag constants
		/// <summary>
		/// ToXmlNode and the XmlNode constructor share these attribute names, so renaming one
		/// breaks reading nodes written with the old name.
		/// </summary>
		public const string CFG_NODE_CAMERAROUTE = "CameraRoute";
		const string CFG_ATTR_CAMERAID = "CameraId";
		const string CFG_ATTR_CAMERANAME = "CameraName";
		const string CFG_ATTR_GROUPID = "GroupId";
		const string CFG_ATTR_FILTERNAME = "FilterName";
		const string CFG_ATTR_ROADNAME = "RoadName";
		const string CFG_ATTR_METRICPOINT = "MetricPoint";
		const string CFG_ATTR_LOOKINGPOSMP = "LookingPosMP";
		const string CFG_ATTR_TAGS = "Tags";
		#endregion

		#region Variables
		protected int _cameraId = 0;
		/// <summary>
		/// Returns a default instance for a null or empty string and also when deserialization
		/// throws, so callers never get null back.
		/// </summary>
		public static CameraRoute FromXmlStr(string xmlSettings)
		{
			try
			{
				if (xmlSettings == null || xmlSettings == "")
				{
					return new CameraRoute();
				}
				else
				{

					XmlSerializer serializer = new XmlSerializer(typeof(CameraRoute));
					StringReader sr = new StringReader(xmlSettings);
					return (CameraRoute)serializer.Deserialize(sr);
				}
			}
			catch { return new CameraRoute(); }
		}
		/// <summary>
		/// Returns true on the first entry with a matching id. A null list gives false, and any
		/// exception, such as a null entry reached before a match, is caught and also gives false.
		/// </summary>
		public static bool CameraRouteListContainsCameraId(List<CameraRoute> cameraRoutes, int cameraId)
		{
			try
			{
				if (cameraRoutes == null)
				{
					return false;
				}
				foreach (var cameraRoute in cameraRoutes)
				{
					if (cameraRoute.CameraId == cameraId)
					{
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
		#endregion

		#region Accessors

		/// <summary>
		/// Only the empty string counts as no filter, so a null filter name reports true.
		/// </summary>
		public bool IsFilterAvailable
		{
			get
			{
				if (this._filterName != string.Empty)
					return true;
				return false;
			}
		}

		public int CameraId
		{
			get { return _cameraId; }
			set { _cameraId = value; }
		}
		/// <summary>
		/// Holds the encoded form; ToXmlNode writes this stored value, not the decoded name.
		/// </summary>
		protected string _cameraName = Ralvero.Core.Syst.Compression.UTF8_To_CTBase64("");
		public string CameraName
		{
			get
			{
				try
				{
					// If decoding throws, the stored value is returned as it is.
					return Ralvero.Core.Syst.Compression.CTBase64_To_UTF8(_cameraName);
				}
				catch { return _cameraName; }
			}
			set { _cameraName = Ralvero.Core.Syst.Compression.UTF8_To_CTBase64(value); }
		}
		protected int _groupId = -1;
		public int GroupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}
		protected List<string> _cameraTags = new List<string>();
		public List<string> CameraTags
		{
			get { return _cameraTags; }
			set { _cameraTags = value; }
		}
		protected string _routeName = "[Unassigned]";
		public string RouteName
		{
			get { return _routeName; }
			set { this._routeName = value; }
		}
		protected string _filterName = "";
		public string FilterName
		{
			get { return _filterName; }
			set { this._filterName = value; }
		}
		/// <summary>
		/// With the default -1, Routes lookups reject this camera as a reference because they
		/// require a metric point above 0.
		/// </summary>
		protected int _cameraMP = -1;
		public int MetricPoint
		{
			get { return _cameraMP; }
			set { _cameraMP = value; }
		}
		protected bool _lookingPosMP = true;
		public bool LookingPosMP
		{
			get { return _lookingPosMP; }
			set { _lookingPosMP = value; }
		}
		#endregion

		#region Constructors
		public CameraRoute()
		{
		}

		public CameraRoute(int cameraId)
		{
			_cameraId = cameraId;
		}

		/// <summary>
		/// Sets only id, metric point, road, filter and direction. Name, group and tags keep their
		/// field defaults.
		/// </summary>
		public CameraRoute(int cameraId, int cameraMP, string routeName, string FilterName, bool lookingPosMP, CT_Mask mask)
		{
			this._cameraId = cameraId;
			this._cameraMP = cameraMP;
			this._routeName = routeName;
			this._filterName = FilterName;
			this._lookingPosMP = lookingPosMP;
		}

		/// <summary>
		/// Sets id, name, group, metric point, road, filter and direction; tags keep their defaults.
		/// </summary>
		public CameraRoute(int cameraId, string cameraName, int groupId, int cameraMP, string routeName, string FilterName, bool lookingPosMP)
		{
			this._cameraId = cameraId;
			// Goes through the property setter, so the stored field receives the encoded form of
			// the given name.
			this.CameraName = cameraName;
			this._groupId = groupId;
			this._cameraMP = cameraMP;
			this._routeName = routeName;
			this._filterName = FilterName;
			this._lookingPosMP = lookingPosMP;
		}

		/// <summary>
		/// Copies id, metric point, road, filter and direction. Name, group and tags keep their
		/// defaults, and a null source leaves every field at its default.
		/// </summary>
		public CameraRoute(CameraRoute cameraRouteBase)
		{
			if (cameraRouteBase != null)
			{
				this._cameraId = cameraRouteBase.CameraId;
				this._cameraMP = cameraRouteBase.MetricPoint;
				this._routeName = cameraRouteBase.RouteName;
				this._filterName = cameraRouteBase.FilterName;
				this._lookingPosMP = cameraRouteBase.LookingPosMP;
			}
		}

		/// <summary>
		/// Each attribute is read and parsed in its own try block, so a missing or unparsable
		/// attribute keeps its field default while the others still load; for example,
		/// MetricPoint="abc" leaves -1.
		/// </summary>
		public CameraRoute(XmlNode nodeCameraRoute)
		{
			try { _cameraId = int.Parse(xml.XML_ATTR_Get(nodeCameraRoute, CFG_ATTR_CAMERAID)); }
			catch { }
			// Assigned without conversion because ToXmlNode writes the already-encoded field,
			// which keeps the round trip symmetric.
			try { _cameraName = xml.XML_ATTR_Get(nodeCameraRoute, CFG_ATTR_CAMERANAME); }
			catch { }
			try { _groupId = int.Parse(xml.XML_ATTR_Get(nodeCameraRoute, CFG_ATTR_GROUPID)); }
			catch { }
			try { _routeName = xml.XML_ATTR_Get(nodeCameraRoute, CFG_ATTR_ROADNAME); }
			catch { }
			try { _filterName = xml.XML_ATTR_Get(nodeCameraRoute, CFG_ATTR_FILTERNAME); }
			catch { }
			try { _cameraMP = int.Parse(xml.XML_ATTR_Get(nodeCameraRoute, CFG_ATTR_METRICPOINT)); }
			catch { }
			try { _lookingPosMP = bool.Parse(xml.XML_ATTR_Get(nodeCameraRoute, CFG_ATTR_LOOKINGPOSMP)); }
			catch { }
			try { _cameraTags = ListTools.StringListFromString(xml.XML_ATTR_Get(nodeCameraRoute, CFG_ATTR_TAGS)); }
			catch { }
		}
		#endregion

		#region System methods
		/// <summary>
		/// Two nulls are equal and one null is unequal; otherwise both instances are serialized and
		/// the XML strings are compared.
		/// </summary>
		public static bool operator ==(CameraRoute a, CameraRoute b)
		{
			if (((object)a != null) && ((object)b == null))
				return false;
			if (((object)a == null) && ((object)b != null))
				return false;
			if (((object)a == null) && ((object)b == null))
				return true;
			return (a.ToXmlString() == b.ToXmlString());
		}

		public static bool operator !=(CameraRoute a, CameraRoute b)
		{
			if (((object)a != null) && ((object)b == null))
				return true;
			if (((object)a == null) && ((object)b != null))
				return true;
			if (((object)a == null) && ((object)b == null))
				return false;
			return (a.ToXmlString() != b.ToXmlString());
		}

		/// <summary>
		/// A null argument throws inside the try block and yields false, as do DBNull and any
		/// non-CameraRoute argument, which fails the cast.
		/// </summary>
		public override bool Equals(Object obj)
		{
			try
			{
				if (obj.GetType() == System.Type.GetType("System.DBNull"))
				{
					return false;
				}
				CameraRoute cameraRoute = (CameraRoute)obj;
				return (this.ToXmlString() == cameraRoute.ToXmlString());
			}
			catch { return false; }
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		public override string ToString()
		{
			// For example, id 5, metric point 120 and filter "A" give "Id=5 MP=120 Filter=A".
			return "Id=" + this._cameraId.ToString() + " MP=" + this._cameraMP.ToString() + " Filter=" + this._filterName;
		}
		#endregion

		#region XML methods
		/// <summary>
		/// A new serializer is built on each call, and the equality operators call this twice per
		/// comparison.
		/// </summary>
		public string ToXmlString()
		{
			var stringWriter = new StringWriter();
			XmlSerializer serializer = new XmlSerializer(this.GetType());
			serializer.Serialize(stringWriter, this);
			return stringWriter.ToString();
		}

		public XmlNode ToXmlNode(XmlDocument xmlDoc)
		{
			XmlNode newCameraRouteNode = xml.XML_NODE_Create(xmlDoc, CameraRoute.CFG_NODE_CAMERAROUTE);
			xml.XML_NODE_AppendAttribute(newCameraRouteNode, xml.XML_ATTR_Create(xmlDoc, CameraRoute.CFG_ATTR_CAMERAID, this._cameraId));
			// Writes the stored encoded name, while ToXmlString emits the decoded CameraName
			// through the property getter.
			xml.XML_NODE_AppendAttribute(newCameraRouteNode, xml.XML_ATTR_Create(xmlDoc, CameraRoute.CFG_ATTR_CAMERANAME, this._cameraName));
			xml.XML_NODE_AppendAttribute(newCameraRouteNode, xml.XML_ATTR_Create(xmlDoc, CameraRoute.CFG_ATTR_GROUPID, this._groupId));
			xml.XML_NODE_AppendAttribute(newCameraRouteNode, xml.XML_ATTR_Create(xmlDoc, CameraRoute.CFG_ATTR_ROADNAME, this._routeName));
			xml.XML_NODE_AppendAttribute(newCameraRouteNode, xml.XML_ATTR_Create(xmlDoc, CameraRoute.CFG_ATTR_FILTERNAME, this._filterName));
			xml.XML_NODE_AppendAttribute(newCameraRouteNode, xml.XML_ATTR_Create(xmlDoc, CameraRoute.CFG_ATTR_METRICPOINT, this._cameraMP));
			xml.XML_NODE_AppendAttribute(newCameraRouteNode, xml.XML_ATTR_Create(xmlDoc, CameraRoute.CFG_ATTR_LOOKINGPOSMP, this._lookingPosMP));
			xml.XML_NODE_AppendAttribute(newCameraRouteNode, xml.XML_ATTR_Create(xmlDoc, CameraRoute.CFG_ATTR_TAGS, ListTools.StringListToString(_cameraTags)));
			return newCameraRouteNode;
		}
		#endregion
	}
}
