/*
 * Keeps a list of per-camera network settings (id, IP string, command port, stream port) and
 * converts it to and from an XML document whose root holds one child element per camera. Loading
 * goes through a private Load that walks the root's children and builds one CameraSettings from
 * each. The overload taking an id list then adds default entries for missing ids and drops entries
 * whose id is absent, so the list ends up matching the given ids. Saving rebuilds a fresh document
 * from cameraSettingsList each time, so edits made through SetValues or RemoveCamSettingNotInList
 * appear in the next ToXmlDoc, ToFile or ToXmlString.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
// System
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Settings
{
	public class CT_XCamToApiSettings
	{
		public const string XCamToApiSettingsFileName = "XCamToApi.xml";

		/// <summary>
		/// Shared by every load, edit and save method; if the XML repeats a cameraId, both entries
		/// are kept, and SetValues then updates only the first.
		/// </summary>
		public List<CameraSettings> cameraSettingsList;

		#region "Constantes de nom de noeud XML"
		private const string CFG_NODE_ROOT_NAME = "XCamToApi";

		public class CameraSettings
		{

			private const string CFG_NODE_CAMERASETTINGS = "CameraSettings";

			private const string CFG_ATTR_CAMERAID = "CameraId";
			private const string CFG_ATTR_PORT = "Port";
			private const string CFG_ATTR_STREAMPORT = "StreamPort";
			private const string CFG_ATTR_IPADRESS = "IpAdress";
			public int cameraId;
			public string ipAdress = "192.168.0.1";
			public int port = 10000;
			public int streamPort = 6010;
			/// <summary>
			/// Position of the source node among the root's children, used only to derive a default
			/// stream port.
			/// </summary>
			private int _index;
			public CameraSettings(int cameraId)
			{
				this.cameraId = cameraId;
			}
			public CameraSettings(int cameraId, string ipAdress, int port, int streamPort)
			{
				this.cameraId = cameraId;
				this.ipAdress = ipAdress;
				this.port = port;
				this.streamPort = streamPort;
			}
			/// <summary>
			/// Each attribute is read in its own try, so a missing or non-numeric attribute leaves
			/// that field at its initialiser instead of failing the whole entry.
			/// </summary>
			public CameraSettings(XmlNode node, int index)
			{
				_index = index;
				try { cameraId = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_CAMERAID)); }
				catch { }
				try { ipAdress = xml.XML_ATTR_Get(node, CFG_ATTR_IPADRESS); }
				catch { }
				try { port = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_PORT)); }
				catch { }
				try { streamPort = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_STREAMPORT)); }
				catch
				{
					// Without a usable StreamPort each camera still gets a distinct port from its
					// position, e.g. the third child (index 2) gets 6012.
					streamPort = 6010 + _index;
				}
			}
			/// <summary>
			/// A failed attribute is skipped silently, so the returned node may lack some
			/// attributes; reading it back then falls to the defaults above.
			/// </summary>
			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_CAMERASETTINGS);
				try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, cameraId)); }
				catch { }
				try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IPADRESS, ipAdress)); }
				catch { }
				try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PORT, port)); }
				catch { }
				try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STREAMPORT, streamPort)); }
				catch { }
				return node;

			}



		}
		#endregion


		public CT_XCamToApiSettings()
		{
			cameraSettingsList = new List<CameraSettings>();
		}

		public bool HasIdCam(int idCam)
		{
			foreach (var itm in cameraSettingsList)
			{
				if (itm.cameraId == idCam) { return true; }
			}
			return false;
		}

		public void RemoveCamSettingNotInList(List<int> idCamList)
		{
			// Walks backwards so that RemoveAt does not shift the entries still to be visited.
			for (int i = cameraSettingsList.Count - 1; i >= 0; i--)
			{
				if (!idCamList.Contains(cameraSettingsList[i].cameraId))
				{
					cameraSettingsList.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// Updates the first entry with this id and stops; if none matches, one new entry is
		/// appended, so a second call with the same new id updates it instead of adding another.
		/// </summary>
		public void SetValues(int idCam, string IP, int port, int videstreamPort)
		{

			foreach (CameraSettings itm in cameraSettingsList)
			{
				if (itm.cameraId == idCam)
				{
					itm.ipAdress = IP;
					itm.port = port;
					itm.streamPort = videstreamPort;
					return;
				}
			}
			var settings = new CameraSettings(idCam, IP, port, videstreamPort);
			cameraSettingsList.Add(settings);
		}

		#region SAVE AND LOAD

		private void Load(XmlDocument xmlDoc)
		{
			// Récupération du noeud racine
			XmlNode xmlNode = xml.XML_NODE_FindFromRoot(xmlDoc, CT_XCamToApiSettings.CFG_NODE_ROOT_NAME);
			if (xmlNode == null)
				return;

			XmlNodeList cameraSettingsNodeList = xml.XML_NODE_GetChilds(xmlNode);
			if (cameraSettingsNodeList != null)
			{
				int i = 0;
				// Entries are appended to whatever cameraSettingsList already holds; nothing is
				// cleared first.
				foreach (XmlNode camNode in cameraSettingsNodeList)
				{
					try
					{
						// i++ is evaluated before the constructor runs, so the index advances for
						// every child even if building that entry fails.
						cameraSettingsList.Add(new CameraSettings(camNode, i++));
					}
					catch
					{
					}
				}
			}
		}
		/// <summary>
		/// Reconciles the loaded entries with cameraIdList, e.g. XML ids 1,2 with list 2,3 load as
		/// [1,2], gain a default 3, then lose 1, ending as [2,3] with 2 keeping its XML values.
		/// </summary>
		private void Load(XmlDocument xmlDoc, List<int> cameraIdList)
		{
			// Récupération du noeud racine
			XmlNode xmlNode = xml.XML_NODE_FindFromRoot(xmlDoc, CT_XCamToApiSettings.CFG_NODE_ROOT_NAME);
			XmlNodeList cameraSettingsNodeList = null;
			if (xmlNode != null)
				cameraSettingsNodeList = xml.XML_NODE_GetChilds(xmlNode);
			if (cameraSettingsNodeList != null)
			{
				int i = 0;
				foreach (XmlNode camNode in cameraSettingsNodeList)
				{
					try
					{
						cameraSettingsList.Add(new CameraSettings(camNode, i++));
					}
					catch
					{
					}
				}
			}

			foreach (int item in cameraIdList)
			{
				bool hasIt = false;
				foreach (CameraSettings setting in cameraSettingsList)
				{
					if (setting.cameraId == item) { hasIt = true; }
				}
				if (!hasIt)
				{
					cameraSettingsList.Add(new CameraSettings(item));
				}
			}

			for (int i = cameraSettingsList.Count - 1; i >= 0; i--)
			{
				bool hasIt = false;
				foreach (int id in cameraIdList)
				{
					if (cameraSettingsList[i].cameraId == id) { hasIt = true; }
				}
				if (!hasIt)
				{
					cameraSettingsList.RemoveAt(i);
				}
			}
		}


		/// <summary>
		/// A malformed string makes LoadXml throw to the caller, because this constructor has no
		/// try around it.
		/// </summary>
		public CT_XCamToApiSettings(string xmlString, List<int> cameraIdList)
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(xmlString);

			// Chargement du fichier
			this.Load(xmlDoc,cameraIdList);
		}

		public bool LoadFromFile(string fileName)
		{
			try
			{
				// Création du document xml
				XmlDocument xmlDoc = new XmlDocument();

				// Chargement du fichier en chaine
				if (System.IO.File.Exists(fileName))
				{
					// A missing file is not an error in itself: Load then runs on an empty
					// document.
					xmlDoc.Load(fileName);
				}
				// Chargement du fichier
				this.Load(xmlDoc);
				// False only when loading or parsing throws; a document without the root element
				// still returns true with nothing added.
				return (true);
			}
			catch
			{
			}
			// Une erreur est survenu
			return (false);
		}

		public bool LoadFromFile(string fileName, List<int> cameraIdList)
		{
			try
			{
				// Création du document xml
				XmlDocument xmlDoc = new XmlDocument();

				// Chargement du fichier en chaine
				if (System.IO.File.Exists(fileName))
				{
					xmlDoc.Load(fileName);
				}
				// Chargement du fichier
				this.Load(xmlDoc,cameraIdList);
				return (true);
			}
			catch
			{
			}
			// Une erreur est survenu
			return (false);
		}

		public XmlDocument ToXmlDoc()
		{
			//Création de l'en-tête xml
			XmlDocument xmlDoc = new XmlDocument();
			// Starts from a bare root element so that each camera node is attached under it.
			xmlDoc.LoadXml("<" + CFG_NODE_ROOT_NAME + ">" + "</" + CFG_NODE_ROOT_NAME + ">");
			// Enregistrement du noeud dans le xml
			foreach (var item in cameraSettingsList)
			{

				xml.AddNodeToDocument(xmlDoc, item.ToXmlNode(xmlDoc));
			}
			return xmlDoc;
		}

		public bool ToFile(string fileName)
		{
			try
			{
				this.ToXmlDoc().Save(fileName);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public string ToXmlString()
		{
			try
			{
				// Null signals that building the document failed, which differs from the text of
				// an empty root.
				return this.ToXmlDoc().InnerXml;
			}
			catch
			{
				return null;
			}
		}
		#endregion
	}
}
