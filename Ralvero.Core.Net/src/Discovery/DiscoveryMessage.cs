/*
 * Converts discovery messages between objects and XML text shaped as Root, then Discovery, then
 * one message element, which is either an empty Request or an Identity with six attributes.
 * Senders build a DiscoveryMessage from a Request or an Identity and call ToString. Receivers pass
 * the received string to the string constructor, which fills at most one of Req and Ident and
 * leaves the other null. Callers tell the message kind by which property is non-null.
 */
using System.Xml;

namespace Ralvero.Core.Net.Discovery
{
	public class DiscoveryMessage
	{
		private const string DOC_ROOT_NODE = "Root";
		private const string CFG_NODE_DISCOVERY = "Discovery";

		private const string CFG_ATTR_TYPE = "Type";

		private Request _request = null;
		private Identity _identity = null;

		/// <summary>
		/// Carries no data, since only the element name matters. Both constructors ignore their
		/// input, and ToXmlNode emits an empty Request element.
		/// </summary>
		public class Request
		{
			public const string CFG_NODE_REQUEST = "Request";

			public Request()
			{
			}

			public Request(XmlNode requestNode)
			{
			}

			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode returnNode = xmlDoc.CreateNode("element", CFG_NODE_REQUEST, "");
				return returnNode;
			}
		}

		public class Identity
		{
			public const string CFG_NODE_IDENTITY = "Identity";

			private const string CFG_ATTR_COMPUTERNAME = "ComputerName";
			private const string CFG_ATTR_PRODUCTCODE = "ProductCode";
			private const string CFG_ATTR_PICOLOGRABBEROPTION = "PicoloGrabberOption";
			private const string CFG_ATTR_REDUNDANCYOPTION = "RedundancyOption";
			private const string CFG_ATTR_REDUNDANCYPRIMARY = "RedundancyPrimary";
			private const string CFG_ATTR_HOTSPAREOPTION = "HotSpareOption";

			/// <summary>
			/// These initializers are the values kept when a received Identity element lacks an
			/// attribute or its value cannot be read.
			/// </summary>
			public string ComputerName = "?";
			public string ProductCode = "";
			public bool PicoloGrabberOption = false;
			public bool RedundancyOption = false;
			public bool RedundancyPrimary = false;
			public bool HotSpareOption = false;

			public Identity(string name, string version, bool picoloGrabberOption, bool redundancyOption, bool redundancyPrimary, bool hotSpareOption)
			{
				ComputerName = name;
				ProductCode = version;
				PicoloGrabberOption = picoloGrabberOption;
				RedundancyOption = redundancyOption;
				RedundancyPrimary = redundancyPrimary;
				HotSpareOption = hotSpareOption;
			}

			/// <summary>
			/// Each attribute is read in its own try, so one missing or bad attribute cannot stop
			/// the rest. A missing attribute makes the lookup throw and leaves the field's
			/// initializer in place. Text that bool.TryParse rejects sets the flag to false.
			/// </summary>
			public Identity(XmlNode identityNode)
			{
				try
				{
					ComputerName = identityNode.Attributes[CFG_ATTR_COMPUTERNAME].Value;
				}
				catch
				{
				}
				try
				{
					ProductCode = identityNode.Attributes[CFG_ATTR_PRODUCTCODE].Value;
				}
				catch
				{
				}
				try
				{
					bool.TryParse(identityNode.Attributes[CFG_ATTR_PICOLOGRABBEROPTION].Value, out PicoloGrabberOption);
				}
				catch
				{
				}
				try
				{
					bool.TryParse(identityNode.Attributes[CFG_ATTR_REDUNDANCYOPTION].Value, out RedundancyOption);
				}
				catch
				{
				}
				try
				{
					bool.TryParse(identityNode.Attributes[CFG_ATTR_REDUNDANCYPRIMARY].Value, out RedundancyPrimary);
				}
				catch
				{
				}
				try
				{
					bool.TryParse(identityNode.Attributes[CFG_ATTR_HOTSPAREOPTION].Value, out HotSpareOption);
				}
				catch
				{
				}
			}

			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode returnNode = xmlDoc.CreateNode("element", CFG_NODE_IDENTITY, "");

				XmlAttribute name = xmlDoc.CreateAttribute(CFG_ATTR_COMPUTERNAME);
				name.Value = ComputerName;

				XmlAttribute version = xmlDoc.CreateAttribute(CFG_ATTR_PRODUCTCODE);
				version.Value = ProductCode;

				XmlAttribute picoloGrabberOption = xmlDoc.CreateAttribute(CFG_ATTR_PICOLOGRABBEROPTION);
				// bool.ToString writes True or False, which bool.TryParse in the XmlNode
				// constructor reads back without regard to case, so the flags round-trip.
				picoloGrabberOption.Value = PicoloGrabberOption.ToString();

				XmlAttribute redundancyOption = xmlDoc.CreateAttribute(CFG_ATTR_REDUNDANCYOPTION);
				redundancyOption.Value = RedundancyOption.ToString();

				XmlAttribute redundancyPrimary = xmlDoc.CreateAttribute(CFG_ATTR_REDUNDANCYPRIMARY);
				redundancyPrimary.Value = RedundancyPrimary.ToString();

				XmlAttribute hotSpareOption = xmlDoc.CreateAttribute(CFG_ATTR_HOTSPAREOPTION);
				hotSpareOption.Value = HotSpareOption.ToString();

				returnNode.Attributes.Append(name);
				returnNode.Attributes.Append(version);
				returnNode.Attributes.Append(picoloGrabberOption);
				returnNode.Attributes.Append(redundancyOption);
				returnNode.Attributes.Append(redundancyPrimary);
				returnNode.Attributes.Append(hotSpareOption);

				return returnNode;
			}
		}

		public Request Req
		{
			get { return _request; }
		}

		public Identity Ident
		{
			get { return _identity; }
		}

		public DiscoveryMessage(string xmlMessage)
		{
			LoadFromXmlString(xmlMessage);
		}

		public DiscoveryMessage(Request request)
		{
			_request = request;
		}

		public DiscoveryMessage(Identity identity)
		{
			_identity = identity;
		}

		private void LoadFromXmlString(string xmlMessage)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, the parser fetches nothing external that the received text refers
			// to.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(xmlMessage);

			// Only the first Discovery element anywhere in the document is used, and only its
			// first child decides the kind. A child with any other name leaves both Req and Ident
			// null.
			XmlNodeList lstNode = xmlDoc.GetElementsByTagName(CFG_NODE_DISCOVERY);
			if (lstNode == null || lstNode.Count == 0) return;
			if (lstNode[0].ChildNodes.Count == 0) return;

			XmlNode msgTypeNode = lstNode[0].ChildNodes[0];
			// These literals match Request.CFG_NODE_REQUEST and Identity.CFG_NODE_IDENTITY, so
			// renaming either constant means changing them here too.
			if (msgTypeNode.Name.CompareTo("Request") == 0) _request = new Request(msgTypeNode);
			else if (msgTypeNode.Name.CompareTo("Identity") == 0) _identity = new Identity(msgTypeNode);
		}

		public XmlNode ToXmlNode(XmlDocument xmlDoc)
		{
			XmlNode resultNode = xmlDoc.CreateNode("element", CFG_NODE_DISCOVERY, "");

			// Request wins if both are set, though each constructor sets only one. With neither
			// set, the Discovery element is emitted empty.
			if (_request != null) resultNode.AppendChild(_request.ToXmlNode(xmlDoc));
			else if (_identity != null) resultNode.AppendChild(_identity.ToXmlNode(xmlDoc));

			return resultNode;
		}

		private string ToXmlString()
		{
			XmlDocument xmlDoc = new XmlDocument();
			// The Discovery node needs a document element to be appended to. The returned markup
			// is what the string constructor parses back.
			xmlDoc.LoadXml("<" + DOC_ROOT_NODE + "></" + DOC_ROOT_NODE + ">");

			XmlNode discover = ToXmlNode(xmlDoc);
			if (discover == null) return null;

			xmlDoc.DocumentElement.AppendChild(discover);
			return xmlDoc.InnerXml;
		}

		public override string ToString()
		{
			return ToXmlString();
		}
	}
}
