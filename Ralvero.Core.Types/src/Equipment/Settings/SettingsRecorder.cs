/*
 * Reads and writes the XML settings of a recorder and of each of its inputs. SettingsRecorder
 * takes its model, user, encrypted password and HTTPS flag from attributes of its own node. It
 * then scans the child nodes, building a SettingsRecorderInput for each RecorderInput child and a
 * SettingsAnalyzerRecording from a Recordings child. ToXmlNode writes the same attributes and
 * children back. Every attribute read and write sits in its own try block, so a missing or
 * malformed value leaves only that field at its initializer and does not stop the others.
 */
using System.Collections.Generic;
using System.Xml;

namespace Ralvero.Core.Types.Equipment.Settings
{
	/// <summary>
	/// Settings for a recorder input
	/// </summary>
	public class SettingsRecorderInput
	{
		#region xml constants

		public const string CFG_NODE_RECORDERINPUT = "RecorderInput";
		private const string CFG_ATTR_CAMERAID = "CameraId";
		private const string CFG_ATTR_ANIMATETHUMBNAILS = "AnimateThumbnails";
		private const string CFG_ATTR_STREAMAUTO = "StreamAuto";
		private const string CFG_ATTR_STREAMNAME = "StreamName";
		private const string CFG_ATTR_INFO_URL = "Url";
		#endregion

		/// <summary>
		/// -1 is the value for "no camera"; UnassignedCamId on SettingsRecorder counts only values
		/// above 0 as assigned.
		/// </summary>
		public int cameraId = -1;
		public bool animateThumbnails = false;
		public bool streamAuto = true;
		public string streamName = "";
		public string infoUrl = "";

		#region constructor
		public SettingsRecorderInput()
		{ }

		public SettingsRecorderInput(XmlNode node)
		{
			// If the attribute text is not a valid integer, int.Parse throws, the catch swallows
			// it and cameraId stays -1.
			try { cameraId = int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_CAMERAID)); }
			catch { }
			// bool.Parse accepts only "True" or "False", in any case. Anything else throws and
			// leaves the field at its initializer.
			try { animateThumbnails = bool.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_ANIMATETHUMBNAILS)); }
			catch { }
			try { streamAuto = bool.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STREAMAUTO)); }
			catch { }
			try { streamName = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STREAMNAME); }
			catch { }
			try { infoUrl = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_INFO_URL); }
			catch { }
		}
		#endregion

		#region xml
		/// <summary>
		/// Writes the five attributes in a fixed order, and each is read back by name in the
		/// XmlNode constructor. A failing attribute is skipped, and the node is still returned with
		/// the rest.
		/// </summary>
		public XmlNode ToXmlNode(XmlDocument xmlDoc)
		{
			XmlNode node = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_RECORDERINPUT);
			try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, cameraId)); }
			catch { }
			try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ANIMATETHUMBNAILS, animateThumbnails)); }
			catch { }
			try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STREAMAUTO, streamAuto)); }
			catch { }
			try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STREAMNAME, streamName)); }
			catch { }
			try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INFO_URL, infoUrl)); }
			catch { }
			return node;
		}
		#endregion
	}

	/// <summary>
	/// Settings for a recorder equipment
	/// </summary>
	public class SettingsRecorder
	{
		#region xml constants
		public const string CFG_NODE_RECORDER = "SettingsRecorder";
		private const string CFG_ATTR_MODEL = "Model";
		private const string CFG_ATTR_USER = "User";
		private const string CFG_ATTR_PWD = "Pwd";
		private const string CFG_ATTR_USEHTTPS = "UseHttps";
		#endregion

		public EqtModel eqtModel = EqtModel.RALVERO_RECORDER();
		public bool useHttps = false;
		public string user = "System";
		public string pwd = "<default-password>";
		public List<SettingsRecorderInput> recorderInputs = new List<SettingsRecorderInput>();
		/// <summary>
		/// Stays null unless a Recordings child is read. ToXmlNode then writes no Recordings child.
		/// </summary>
		public SettingsAnalyzerRecording recording;

		#region constructor
		public SettingsRecorder() { }

		/// <summary>
		/// The model is replaced only by a non-empty attribute; otherwise the RALVERO_RECORDER
		/// default stays.
		/// </summary>
		public SettingsRecorder(XmlNode node)
		{
			try
			{
				string strModel = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_MODEL);
				// The null-or-empty check keeps the RALVERO_RECORDER default when the attribute is
				// blank.
				if (strModel != null && strModel != "")
					eqtModel = new EqtModel(strModel);
			}
			catch { }

			try { user = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_USER); }
			catch { }
			// Read with the crypted helper, matching XML_ATTR_CreateCrypted in ToXmlNode, so the
			// password is stored in its transformed form and held here as plain text.
			try { pwd = Ralvero.Core.Syst.xml.XML_ATTR_GetCrypted(node, CFG_ATTR_PWD); }
			catch { }
			try { useHttps = bool.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_USEHTTPS)); }
			catch { }

			try
			{
				XmlNodeList nodeList = Ralvero.Core.Syst.xml.XML_NODE_GetChilds(node);
				if (nodeList != null)
				{
					foreach (XmlNode node2 in nodeList)
					{
						// Children are matched by name, and other names are ignored. Inputs are
						// appended in document order. If several Recordings children exist, each
						// one replaces the previous, so the last wins.
						if (node2.Name == SettingsRecorderInput.CFG_NODE_RECORDERINPUT)
							recorderInputs.Add(new SettingsRecorderInput(node2));
						else if (node2.Name == "Recordings")
							recording = new SettingsAnalyzerRecording(node2);
					}
				}
			}
			catch { }
		}
		#endregion
		#region xml
		public XmlNode ToXmlNode(XmlDocument xmlDoc)
		{
			XmlNode node = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_RECORDER);
			try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MODEL, eqtModel)); }
			catch { }
			try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, user)); }
			catch { }
			try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_PWD, pwd)); }
			catch { }
			try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USEHTTPS, useHttps)); }
			catch { }
			// The recording is written before the inputs. Order does not matter on reading, since
			// children are matched by name.
			if (recording != null)
			{
				try { Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(node, recording.ToXmlNode(xmlDoc)); }
				catch { }
			}
			foreach (SettingsRecorderInput recInput in recorderInputs)
			{
				try { Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(node, recInput.ToXmlNode(xmlDoc)); }
				catch { }
			}
			return node;
		}
		#endregion

		/// <summary>
		/// Model text, then the camera ids separated by commas. Two inputs with ids 3 and 5 give
		/// "&lt;model&gt; 3,5", and no inputs give the model text alone.
		/// </summary>
		public override string ToString()
		{
			string rep = eqtModel.ToString();
			for (int i = 0; i < recorderInputs.Count; i++)
			{
				if (i > 0)
					rep += ",";
				else
					rep += " ";
				rep += recorderInputs[i].cameraId.ToString();
			}
			return rep;
		}
		/// <summary>
		/// True when there are no inputs, or when no input has a cameraId above 0. For example,
		/// inputs with ids -1 and 0 give true, while ids -1 and 4 give false.
		/// </summary>
		public bool UnassignedCamId
		{
			get
			{
				bool unassignedCamId = false;
				if (recorderInputs.Count > 0)
				{
					bool assignedCamId = false;
					foreach (SettingsRecorderInput si in recorderInputs)
					{
						if (si.cameraId > 0)
							assignedCamId = true;
					}
					unassignedCamId = !assignedCamId;
				}
				else
					unassignedCamId = true;
				return unassignedCamId;
			}
		}
	}
}
