using System.Xml;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Streams
{
	/// <summary>
	/// Name of a stream and the camera it belongs to, saved as a "StreamName" node. Equality
	/// compares both, the name case-sensitively.
	/// </summary>
	public class StreamName
	{
		public const string CFG_NODE_STREAMNAME = "StreamName";
		private const string CFG_ATTR_NAME = "Name";
		private const string CFG_ATTR_CAMERAID = "CameraId";

		public string name = "";
		public int cameraId = 0;

		public StreamName(string name, int cameraId)
		{
			this.name = name;
			this.cameraId = cameraId;
		}

		/// <summary>
		/// A missing name attribute leaves ""; a missing or unreadable camera id throws.
		/// </summary>
		public StreamName(XmlNode node)
		{
			name = xml.XML_ATTR_Get(node, CFG_ATTR_NAME) ?? "";
			cameraId = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_CAMERAID));
		}

		public XmlNode ToXmlNode(XmlDocument xmlDoc)
		{
			XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_STREAMNAME);
			xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_NAME, name));
			xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, cameraId));
			return node;
		}

		public static bool operator ==(StreamName a, StreamName b)
		{
			if ((object)a == null || (object)b == null) return (object)a == (object)b;
			return a.name == b.name && a.cameraId == b.cameraId;
		}

		public static bool operator !=(StreamName a, StreamName b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return this == (obj as StreamName);
		}

		public override int GetHashCode()
		{
			return (name ?? "").GetHashCode() ^ cameraId;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
