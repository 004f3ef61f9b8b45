/*
 * Holds one camera address (camera id and port, both -1 until set) and converts it to and from an
 * XML string whose root wraps a single XCamAddress element. The string constructor finds that
 * element from the root and reads each attribute separately. ToXmlString and ToXmlDoc build the
 * same shape back, so their output can be fed to the string constructor.
 */
using System.Xml;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Settings
{
	public class XCamSetting
	{
		// Chaine xml
		private const string CFG_NODE_ROOT_NAME = "XCamSettings";

		#region "Constantes de nom de noeud XML"

		public class XCamAddress
		{
			public const string CFG_NODE_XCamAddress = "XCamAddress";

			private const string CFG_ATTR_CAMERAID = "CameraId";
			private const string CFG_ATTR_PORT = "Port";
			public int cameraId = -1;
			public int port = -1;

			public XCamAddress()
			{
			}

			public XCamAddress(XmlNode xmlNode)
			{
				// A missing or non-numeric attribute keeps the -1 default rather than failing the
				// whole address.
				try { cameraId = int.Parse(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_CAMERAID)); }
				catch { }
				try { port = int.Parse(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_PORT)); }
				catch { }
			}

			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode xmlNode = xml.XML_NODE_Create(xmlDoc, CFG_NODE_XCamAddress);

				XmlAttribute attributeCameraId = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, cameraId);
				xml.XML_NODE_AppendAttribute(xmlNode, attributeCameraId);

				XmlAttribute attributePort = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PORT, port);
				xml.XML_NODE_AppendAttribute(xmlNode, attributePort);

				return xmlNode;
			}
		}

		#endregion

		public XCamAddress xCamAddress;


		public XCamSetting()
		{
			this.xCamAddress = new XCamAddress();
		}


		/// <summary>
		/// Constructeur à partir du xml mis en chaine
		/// </summary>
		/// <param name="xmlString">La chaine de xml</param>
		public XCamSetting(string xmlString)
		{
			// Lit le message xml en chaine de caractère
			try
			{
				// A null string throws here and lands in the catch, so null, empty and malformed
				// input all give the -1 defaults.
				if (xmlString.Length > 0)
				{
					var document = new XmlDocument();
					document.LoadXml(xmlString);
					XmlNode xmlNode = xml.XML_NODE_FindFromRoot(document, XCamAddress.CFG_NODE_XCamAddress);
					xCamAddress = new XCamAddress(xmlNode);
				}
				else
				{
					xCamAddress = new XCamAddress();
				}
			}
			catch
			{
				xCamAddress = new XCamAddress();
			}
		}

		public string ToXmlString()
		{
			//Création de l'en-tête xml
			XmlDocument xmlDoc = new XmlDocument();
			// Builds the same document as ToXmlDoc and returns only its text.
			xmlDoc.LoadXml("<" + CFG_NODE_ROOT_NAME + ">" + "</" + CFG_NODE_ROOT_NAME + ">");

			// Enregistrement du noeud dans le xml
			xml.AddNodeToDocument(xmlDoc, xCamAddress.ToXmlNode(xmlDoc));
			return xmlDoc.InnerXml;
		}
		public XmlDocument ToXmlDoc()
		{
			//Création de l'en-tête xml
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml("<" + CFG_NODE_ROOT_NAME + ">" + "</" + CFG_NODE_ROOT_NAME + ">");

			// Enregistrement du noeud dans le xml
			xml.AddNodeToDocument(xmlDoc, xCamAddress.ToXmlNode(xmlDoc));
			return xmlDoc;
		}
	}
}
