/*
 * Holds the settings of a management unit for plate-reading cameras and converts them to and from
 * an XML element whose attributes carry the scalar values and whose child elements each become a
 * SettingsLprMgtUnitInput. Reading goes through the XmlNode constructor and writing through
 * ToXmlNode, which use the same attribute-name constants, so the pair round-trips the settings.
 * The input list is shared state for CameraIds, ToString, GetStream and UnassignedCamId, which all
 * walk it in list order. SettingsMatrixContainer stores a SettingsMatrix as one XML text attribute
 * and turns it back into an object with XmlSerializer.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;
using Ralvero.Core.Types.Equipment;
using Ralvero.Core.Types.Equipment.Settings;
using Ralvero.Core.Types.Streams;

namespace Ralvero.Core.Types.Equipment.Settings
{
    public class SettingsLprMgtUnit
    {
		// web services urls


		// ws standart v6.4
		public const string UgUrlWs64 = "RalveroLapiWeb/RalveroLapiToSiWS.asmx";
        public const string UgUrlWs80 = "RalveroLprMgtUnit/LprMgtUnit.asmx";

        // ws settings SILV v6.4
        public const string UgUrlSilvWs64 = "RalveroLapiWeb/RalveroLapiWS.asmx";
        public const string UgUrlSilvWs80 = "RalveroLprMgtUnit/LprMgtUnitSilv.asmx";

        // ws lpr server
        public const string LprServerWs = "RalveroWeb/LprServer.asmx";
        public const string LprServerWs64 = "RalveroSrvLapiWeb/RalveroLprServerWS.asmx";

        /// <summary>
        /// Element name that ToXmlNode gives the node it creates.
        /// </summary>
        public const string CFG_NODE_LPRMGTUNIT = "SettingsLprMgtUnit";
		/// <summary>
		/// These strings are the persisted attribute keys; renaming one makes previously saved XML
		/// lose that value on the next read.
		/// </summary>
		private const string CFG_ATTR_MODEL = "Model";
		private const string CFG_ATTR_USER = "User";
		private const string CFG_ATTR_PWD = "Pwd";
		private const string CFG_ATTR_HTTPS = "Https";
		private const string CFG_ATTR_LPRSERVERWSURL = "LprServerWsUrl";
		private const string CFG_ATTR_SUBSCRIPTIONCHANNEL = "SubscriptionChannel";
		private const string CFG_ATTR_PLATEDATAMAXSUBSCRIPTIONTIMEMN = "PlateDataMaxSubscriptionTimeMn";
		private const string CFG_ATTR_SUBSCRIPTION = "Subscription";
		private const string CFG_ATTR_COMPATIBILITYMODETOV64 = "CompatibilityModeToV64";
        /// <summary>
        /// The key is read and written with exactly this spelling, so it must stay as is to match
        /// stored files.
        /// </summary>
        private const string CFG_ATTR_RETRIEVEALLNOTTRANSITTEDDATA = "RetrieveAllNotTransmitttedData";
        private const string CFG_ATTR_TRANSMITPLATEDATA = "TransmitPlateData";
		private const string CFG_ATTR_TRANSMITTECHNICALDATA = "TransmitTechnicalData";
		private const string CFG_ATTR_TRANSMITTHUMBNAILDATA = "TransmitThumbnailData";
		private const string CFG_ATTR_TRANSMITPLATEIMAGE = "TransmitPlateImage";
		private const string CFG_ATTR_TRANSMITCONTEXTIMAGE = "TransmitContextImage";
		private const string CFG_ATTR_MGTUNITPURGEPERIODSEC = "MgtUnitPurgePeriodSec";
		private const string CFG_ATTR_SYNCTUNIGFROMREFKEYS = "SyncTuningFromRefKeys";
		private const string CFG_ATTR_PLATEDATAENDOFSUBSCRIPTION = "PlateDataEndOfSubscription";

		/// <summary>
		/// Field initializers are the values that remain whenever the XML constructor cannot read
		/// or parse the matching attribute.
		/// </summary>
		public EqtModel eqtModel = EqtModel.RALVERO_MGT_UNIT();
		public string user = "System";
		public string pwd = "PASSWORD_PLACEHOLDER";
		public bool Https = false;
		public string LprServerWsUrl = "http://10.0.0.1/RalveroWeb/LprServer.asmx";
		public int SubscriptionChannel = 4;
		public int PlateDataMaxSubscriptionTimeMn = 10;
		public bool Subscription = true;
		public bool CompatibilityModeToV64 = false;
        public bool RetrieveAllNotTransmitttedData = false;
        public bool TransmitPlateData = false;
        public bool TransmitTechnicalData = true;
		public bool TransmitThumbnailData = true;
		public bool TransmitPlateImage = false;
		public bool TransmitContextImage = false;
		public int MgtUnitPurgePeriodSec = 3600;
		public bool SyncTuningFromRefKeys = false;
		/// <summary>
		/// Set from the clock when the object is built, so a node without a readable
		/// end-of-subscription attribute gets the construction time.
		/// </summary>
		public DateTime PlateDataEndOfSubscriptionUtc = DateTime.UtcNow;
		public List<SettingsLprMgtUnitInput> lprMgtUnitInputs = new List<SettingsLprMgtUnitInput>();

		/// <summary>
		/// Builds a fresh list on every call, in input order and with duplicates kept, so changing
		/// the returned list does not touch the inputs; it is null only when the input list itself
		/// is null.
		/// </summary>
		public List<int> CameraIds
		{
			get
			{
				if (lprMgtUnitInputs != null)
				{
					List<int> cameraIds = new List<int>();
					foreach (SettingsLprMgtUnitInput item in lprMgtUnitInputs)
					{
						cameraIds.Add(item.cameraId);
					}
					return cameraIds;
				}
				return null;
			}
		}

		public SettingsLprMgtUnit() { }

        /// <summary>
        /// Each attribute is read inside its own try block, so one bad or failing attribute leaves
        /// the others unaffected.
        /// </summary>
        public SettingsLprMgtUnit(XmlNode node)
        {
			try
			{
				string model = xml.XML_ATTR_Get(node, CFG_ATTR_MODEL);
				// An empty or missing model text keeps the default model instead of building one
				// from nothing.
				if (model != null && model != "")
				{
					this.eqtModel = new EqtModel(model);
				}
			} catch { }

            try { user = xml.XML_ATTR_Get(node, CFG_ATTR_USER); } catch { }

            // The password is stored encrypted and decrypted here; ToXmlNode writes it with the
            // matching crypted helper.
            try { pwd = xml.XML_ATTR_GetCrypted(node, CFG_ATTR_PWD); } catch { }

            // bool.TryParse writes false to its out argument whenever parsing fails, so any text
            // other than true or false, case-insensitive, sets the flag to false instead of
            // keeping its default. The other boolean attributes below behave the same way.
            try { bool.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_HTTPS), out Https); } catch { }

            try
			{
				string lprServerWsUrlBuffer = xml.XML_ATTR_Get(node, CFG_ATTR_LPRSERVERWSURL);
				// Only a null result keeps the default URL; an empty string is accepted and
				// replaces it.
				if (lprServerWsUrlBuffer != null)
				{
					LprServerWsUrl = lprServerWsUrlBuffer;
				}
			} catch { }

			try
			{
				int val;
				// Unlike the booleans, integer fields change only when parsing succeeds, so text
				// such as "abc" keeps the default channel 4.
				if (int.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_SUBSCRIPTIONCHANNEL), out val))
				{
					SubscriptionChannel = val;
				}
			}
			catch { }

			try
			{
				int val;
				if (int.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_PLATEDATAMAXSUBSCRIPTIONTIMEMN), out val))
				{
					PlateDataMaxSubscriptionTimeMn = val;
				}
			}
			catch { }

			try { bool.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_SUBSCRIPTION), out Subscription); } catch { }

			try { bool.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_COMPATIBILITYMODETOV64), out CompatibilityModeToV64); } catch { }

            try { bool.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_RETRIEVEALLNOTTRANSITTEDDATA), out RetrieveAllNotTransmitttedData); } catch { }

			// Example: if this attribute holds "yes", TryParse fails and TransmitTechnicalData
			// becomes false even though its default is true.
			try { bool.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_TRANSMITTECHNICALDATA), out TransmitTechnicalData); } catch { }

			try { bool.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_TRANSMITTHUMBNAILDATA), out TransmitThumbnailData); } catch { }

            try { bool.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_TRANSMITPLATEDATA), out TransmitPlateData); } catch { }

            try { bool.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_TRANSMITPLATEIMAGE), out TransmitPlateImage); } catch { }

            try { bool.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_TRANSMITCONTEXTIMAGE), out TransmitContextImage); } catch { }

            try { bool.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_SYNCTUNIGFROMREFKEYS), out SyncTuningFromRefKeys); } catch { }

            try
            {
                // Every child element becomes an input, with no check of its name, and the list
                // order follows the document order, which ToXmlNode reproduces when writing.
                XmlNodeList xmlNodeList = xml.XML_NODE_GetChilds(node);
                if (xmlNodeList != null)
                {
                    foreach (XmlNode item in xmlNodeList)
                    {
                        lprMgtUnitInputs.Add(new SettingsLprMgtUnitInput(item));
                    }
                }
            }
            catch { }

			try
			{
				int val;
				if (int.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_MGTUNITPURGEPERIODSEC), out val))
				{
					MgtUnitPurgePeriodSec = val;
				}
			}
			catch { }
			
			try
			{
				string dateTimeUtcBuffer = xml.XML_ATTR_Get(node, CFG_ATTR_PLATEDATAENDOFSUBSCRIPTION);
				// If the conversion throws, the catch keeps the construction-time UtcNow value.
				PlateDataEndOfSubscriptionUtc = DateTimeConv.StringToDateTime(dateTimeUtcBuffer);
			}
			catch { }
		}


		/// <summary>
		/// Each attribute is appended in its own try block, so a value that cannot be written is
		/// left out of the node and the rest still appear.
		/// </summary>
		public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
			XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_LPRMGTUNIT);

			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MODEL, eqtModel)); } catch { }

			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, user)); } catch { }

			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_PWD, pwd)); } catch { }

			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HTTPS, Https)); } catch { }

			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LPRSERVERWSURL, LprServerWsUrl)); } catch { }

			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SUBSCRIPTIONCHANNEL, SubscriptionChannel)); } catch { }

			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PLATEDATAMAXSUBSCRIPTIONTIMEMN, PlateDataMaxSubscriptionTimeMn)); } catch { }

			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SUBSCRIPTION, Subscription)); } catch { }

			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COMPATIBILITYMODETOV64, CompatibilityModeToV64)); } catch { }

            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_RETRIEVEALLNOTTRANSITTEDDATA, RetrieveAllNotTransmitttedData)); } catch { }

            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TRANSMITTECHNICALDATA, TransmitTechnicalData)); } catch { }

			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TRANSMITTHUMBNAILDATA, TransmitThumbnailData)); } catch { }

            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TRANSMITPLATEDATA, TransmitPlateData)); } catch { }

            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TRANSMITPLATEIMAGE, TransmitPlateImage)); } catch { }

			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TRANSMITCONTEXTIMAGE, TransmitContextImage)); } catch { }

			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SYNCTUNIGFROMREFKEYS, SyncTuningFromRefKeys)); } catch { }

			// Inputs are written as child elements in list order; the XML constructor turns every
			// child back into an input.
			foreach (SettingsLprMgtUnitInput lprMgtUnitInput in lprMgtUnitInputs)
			{
				try { xml.XML_NODE_AppendChildNode(node, lprMgtUnitInput.ToXmlNode(xmlDoc)); } catch { }
			}

			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MGTUNITPURGEPERIODSEC, MgtUnitPurgePeriodSec)); } catch { }

			// The date goes through DateTimeConv so that the constructor's StringToDateTime can
			// read it back.
			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PLATEDATAENDOFSUBSCRIPTION, DateTimeConv.DateTimeToString(PlateDataEndOfSubscriptionUtc))); } catch { }

			return node;
        }

        /// <summary>
        /// Appends the camera ids after the model text, a space before the first and commas between
        /// the rest. Example: model text M with cameras 3 and 5 gives "M 3,5"; with no inputs the
        /// result is just the model text.
        /// </summary>
        public override string ToString()
        {
            string s = this.eqtModel.ToString();
            for (int num = 0; num < this.lprMgtUnitInputs.Count; num++)
            {
                if (num <= 0)
                {
                    s = string.Concat(s, " ");
                }
                else
                {
                    s = string.Concat(s, ",");
                }
                s = string.Concat(s, this.lprMgtUnitInputs[num].cameraId.ToString());
            }
            return s;
        }

		/// <summary>
		/// Hands the request to the first input whose cameraId matches and returns its stream; it
		/// returns null when no input matches or when that call throws.
		/// </summary>
		public Stream GetStream(EqtAddress eqtAddress, int cameraId, bool useServerAddress, int httpPort, string httpUser, string httpPwd)
        {
			if (lprMgtUnitInputs == null)
				return null;

			try
			{
				foreach (SettingsLprMgtUnitInput item in lprMgtUnitInputs)
				{
					if (item.cameraId == cameraId)
					{
						return item.GetStream(eqtAddress, item.cameraId, useServerAddress, httpPort, httpUser, httpPwd);
					}
				}
			}
			catch { }
			return null;
        }

		/// <summary>
		/// True when no input has a camera id assigned
		/// </summary>
		public bool UnassignedCamId
		{
			// Returns true when the list is empty or no input has a camera id above zero. Example:
			// ids {0, 0} give true, ids {0, 4} give false.
			get
			{
				bool result = false;

				if (lprMgtUnitInputs.Count > 0)
				{
					bool unassignedCamId = false;
					foreach (SettingsLprMgtUnitInput item in lprMgtUnitInputs)
					{
						if (item.cameraId > 0)
						{
							// The local is set when an assigned id is found, so the result is its
							// negation.
							unassignedCamId = true;
						}
					}
					result = !unassignedCamId;
				}
				else
				{
					result = true;
				}

				return result;
			}
		}
	}

	/// <summary>
	/// Keeps a SettingsMatrix as serialized XML text so it can be stored in a single attribute of
	/// its own element.
	/// </summary>
	public class SettingsMatrixContainer
	{
		public const string CFG_NODE_MATRIX_CONT = "SettingsMatrixContainer";
		private const string CFG_ATTR_SERIALIZABLE_BUFFER = "SerializableBuffer";

		public string SerializableBuffer = "";

		public SettingsMatrixContainer() { }

		public SettingsMatrixContainer(SettingsMatrix settings)
		{
			if (settings == null)
			{
				SettingsRadar defaultSettings = new SettingsRadar();
				this.SerializableBuffer = defaultSettings.ToXmlString();
			}
			else
			{
				// The stored text must be in the form XmlSerializer reads, since GetSettings
				// deserializes it that way.
				this.SerializableBuffer = settings.ToXmlString();
			}
		}

		public SettingsMatrixContainer(XmlNode node)
		{
			// If the read throws, the buffer stays an empty string, which GetSettings turns into a
			// fresh SettingsMatrix.
			try { SerializableBuffer = xml.XML_ATTR_Get(node, CFG_ATTR_SERIALIZABLE_BUFFER); } catch { }
		}

		public XmlNode ToXmlNode(XmlDocument xmlDoc)
		{
			XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_MATRIX_CONT);

			try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SERIALIZABLE_BUFFER, SerializableBuffer)); } catch { }

			return node;
		}

		/// <summary>
		/// Never returns null from its own code: an empty or null buffer and any deserialization
		/// failure both give a new default SettingsMatrix, so bad stored text cannot be told apart
		/// from no stored settings.
		/// </summary>
		public SettingsMatrix GetSettings()
		{
			try
			{
				if (SerializableBuffer == null || SerializableBuffer == "")
					return new SettingsMatrix();

				var xmlSrl = new System.Xml.Serialization.XmlSerializer(typeof(SettingsMatrix));
				System.IO.StringReader read = new System.IO.StringReader(SerializableBuffer);
				return (SettingsMatrix)xmlSrl.Deserialize(read);
			}
			catch
			{
				return new SettingsMatrix();
			}
		}
	}
}
