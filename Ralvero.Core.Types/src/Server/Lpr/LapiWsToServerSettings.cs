/*
 * Holds a set of settings with defaults, plus an ordered list of per-unit subscriptions. They
 * round-trip through an XML string whose root element carries the scalar settings as attributes
 * and holds a SubscriptionList child. ToXmlString builds that document through ToXmlDoc and the
 * string constructor reads it back; each nested class serializes itself, and the list writes its
 * units in order. IsSimilarTo compares every scalar field and then each subscription pairwise by
 * position. Parse and comparison failures are swallowed, so bad input leaves defaults in place and
 * a failed comparison returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Core.Syst;
using System.Xml;

namespace Ralvero.Core.Types.Server.Lpr
{
	public class LapiWsToServerSettings
	{
		private const string CFG_ROOT_NODE = "LapiWsToServerSettings";

		private const string CFG_ATTR_IAS_IP = "IpIAS";
		private const string CFG_ATTR_BASELIVESTREAMPORT = "BaseLiveStreamPort";
		private const string CFG_ATTR_BASELIVEREDUCTION = "BaseLiveReduction";
		private const string CFG_ATTR_SERVERPLATEPURGEINDAYS = "ServerPlatePurgeInDays";
		private const string CFG_ATTR_SUBSCRIPTION_CANAL = "SubscriptionCanal";
		private const string CFG_ATTR_SUBSCRIPTION_TIMEOUT_MIN = "SubscriptionTimeoutMin";

		/// <summary>
		/// These defaults are kept by the parameterless constructor, by a null XML string, and by
		/// any attribute whose parse fails.
		/// </summary>
		public string ipIAS = "127.0.0.1";
		public int baseLiveStreamPort = 6000;
		public int baseLiveReduction = 2;
		public int serverPlatePurgeInDays = 3;
		public int subscriptionCanal = 4;
		public int subscriptionTimeoutMin = 10;

		public SubscriptionList subscriptionList;

		public LapiWsToServerSettings()
		{
			subscriptionList = new SubscriptionList();
		}

		public LapiWsToServerSettings(string xmlString)
		{
			subscriptionList = new SubscriptionList();
			// A null string keeps all defaults and an empty list.
			if (xmlString == null)
				return;

			try
			{
				// If loading the XML or finding the root throws, the outer catch leaves every
				// field at its default and subscriptionList empty.
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(xmlString);
				XmlNode cfgNode = xml.XML_NODE_FindFromRoot(doc, CFG_ROOT_NODE);

				// This read has no inner try, so if it throws, the outer catch skips every later
				// field and the subscription list, which keep their defaults.
				ipIAS					= xml.XML_ATTR_Get(cfgNode, CFG_ATTR_IAS_IP);
				try 
				{
					// Int32.Parse throws on a missing or non-numeric value, and the empty catch
					// then keeps the field's default.
					subscriptionCanal	= Int32.Parse(xml.XML_ATTR_Get(cfgNode, CFG_ATTR_SUBSCRIPTION_CANAL));
				}
				catch { }
				try 
				{ 
					baseLiveStreamPort = Int32.Parse(xml.XML_ATTR_Get(cfgNode, CFG_ATTR_BASELIVESTREAMPORT)); 
				} 
				catch { }
				try 
				{ 
					baseLiveReduction = Int32.Parse(xml.XML_ATTR_Get(cfgNode, CFG_ATTR_BASELIVEREDUCTION)); 
				} 
				catch { }
				try 
				{ 
					serverPlatePurgeInDays = Int32.Parse(xml.XML_ATTR_Get(cfgNode, CFG_ATTR_SERVERPLATEPURGEINDAYS)); 
				} 
				catch { }
				try 
				{ 
					subscriptionTimeoutMin = Int32.Parse(xml.XML_ATTR_Get(cfgNode, CFG_ATTR_SUBSCRIPTION_TIMEOUT_MIN));
				} 
				catch { }

				// Replaces the empty list created at the start; the SubscriptionList constructor
				// catches its own failures.
				XmlNode subList = xml.XML_NODE_GetChildNode(cfgNode, SubscriptionList.CFG_NODE_MGTUNITLIST);
				subscriptionList = new SubscriptionList(subList);
			}
			catch { }
		}


		public XmlDocument ToXmlDoc()
		{
			XmlDocument doc = new XmlDocument();
			// Creates the root element under the name the string constructor looks for, so
			// ToXmlString output can be read back by it.
			doc.LoadXml("<" + LapiWsToServerSettings.CFG_ROOT_NODE + "></" + LapiWsToServerSettings.CFG_ROOT_NODE + ">");

			xml.AddAtributeToDocument(doc, xml.XML_ATTR_Create(doc, CFG_ATTR_IAS_IP, ipIAS));
			xml.AddAtributeToDocument(doc, xml.XML_ATTR_Create(doc, CFG_ATTR_SUBSCRIPTION_CANAL, subscriptionCanal));
			xml.AddAtributeToDocument(doc, xml.XML_ATTR_Create(doc, CFG_ATTR_BASELIVESTREAMPORT, baseLiveStreamPort));
			xml.AddAtributeToDocument(doc, xml.XML_ATTR_Create(doc, CFG_ATTR_BASELIVEREDUCTION, baseLiveReduction));
			xml.AddAtributeToDocument(doc, xml.XML_ATTR_Create(doc, CFG_ATTR_SERVERPLATEPURGEINDAYS, serverPlatePurgeInDays));
			xml.AddAtributeToDocument(doc, xml.XML_ATTR_Create(doc, CFG_ATTR_SUBSCRIPTION_TIMEOUT_MIN, subscriptionTimeoutMin));

			xml.AddNodeToDocument(doc, subscriptionList.ToXmlNode(doc));


			return doc;
		}

		public string ToXmlString()
		{
			XmlDocument doc = ToXmlDoc();
			// The document's InnerXml is the root element's markup, the same form the string
			// constructor accepts.
			return doc.InnerXml;
		}

		/// <summary>
		/// Compare les paramètres essentiels, devant entrainer, si changement, une reconnection.
		/// </summary>
		public bool IsSimilarTo(LapiWsToServerSettings lapiWsToServerSettings)
		{
			// A null argument throws on the first field access and the catch turns that into
			// false; a null subscription list on either side ends the same way.
			try
			{
				if (ipIAS != lapiWsToServerSettings.ipIAS) return false;
				if (subscriptionCanal != lapiWsToServerSettings.subscriptionCanal) return false;
				if (baseLiveStreamPort != lapiWsToServerSettings.baseLiveStreamPort) return false;
				if (baseLiveReduction != lapiWsToServerSettings.baseLiveReduction) return false;
				if (serverPlatePurgeInDays != lapiWsToServerSettings.serverPlatePurgeInDays) return false;
				if (subscriptionTimeoutMin != lapiWsToServerSettings.subscriptionTimeoutMin) return false;

				// The list comparison is order-sensitive, so the same units in a different order
				// count as a change.
				if (!subscriptionList.IsSimilarTo(lapiWsToServerSettings.subscriptionList)) 
					return false;


				return true;
			}
			catch { }
			return false;

		}


		/// <summary>
		/// One unit's subscription, made of its Ip, its Name and boolean flags, serialized as one
		/// MgtUnitSubscription element with each field as an attribute.
		/// </summary>
		public class MgtUnitSubscription
		{
			public const string CFG_NODE_MU = "MgtUnitSubscription";
			private const string CFG_ATTR_MU_IP = "Ip";
			private const string CFG_ATTR_MU_NAME = "Name";
			private const string CFG_ATTR_MU_SEND_NONTRANSPLATE = "SendNonTransmittedPlates";
			private const string CFG_ATTR_MU_SEND_CONTEXTIMG = "SendPlateContextImg";
			private const string CFG_ATTR_MU_SEND_PLATEIMG = "SendPlateImg";
			private const string CFG_ATTR_MU_SEND_PLATE = "SendPlates";
			private const string CFG_ATTR_MU_SEND_TECHDATA = "SendTechnicalData";
			private const string CFG_ATTR_MU_SUSCRIBE = "Subscribe";


			public string Ip = "127.0.0.1";
			public string Name = "?";
			public bool SendNonTransmittedPlates = false;
			public bool SendPlateContextImg = false;
			public bool SendPlateImg = false;
			public bool SendPlates = false;
			/// <summary>
			/// Subscribe and SendTechnicalData default to true, and the other flags default to
			/// false.
			/// </summary>
			public bool Subscribe = true;
			public bool SendTechnicalData = true;

			public MgtUnitSubscription(){}

			public MgtUnitSubscription(XmlNode node)
			{
				try 
				{
					// Ip and Name are read only inside the outer try, so if reading Ip throws,
					// Name and every flag keep their defaults.
					Ip = xml.XML_ATTR_Get(node, CFG_ATTR_MU_IP);
					Name = xml.XML_ATTR_Get(node, CFG_ATTR_MU_NAME);
					try 
					{
						// Boolean.Parse accepts "True" or "False" in any case, with surrounding
						// whitespace; anything else throws, and the flag keeps its default.
						SendNonTransmittedPlates = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_MU_SEND_NONTRANSPLATE)); 
					} 
					catch { }

					try 
					{
						SendPlateContextImg = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_MU_SEND_CONTEXTIMG));
					} 
					catch { }

					try 
					{ 
						SendPlateImg = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_MU_SEND_PLATEIMG)); 
					} 
					catch { }

					try 
					{ 
						SendPlates = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_MU_SEND_PLATE));
					} 
					catch { }
					try 
					{ 
						SendTechnicalData = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_MU_SEND_TECHDATA));
					} 
					catch { }
					try 
					{ 
						Subscribe = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_MU_SUSCRIBE));
					} 
					catch { }

				}
				catch { }
			}
			
			public  XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				// Writes every field as an attribute, under the same names the XML constructor
				// reads.
				XmlNode node =

					xml.XML_NODE_Create(xmlDoc, CFG_NODE_MU);

				xml.XML_NODE_AppendAttribute(node,
					xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MU_IP, Ip));
				xml.XML_NODE_AppendAttribute(node,
					xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MU_NAME, Name));
				xml.XML_NODE_AppendAttribute(node,
					xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MU_SEND_NONTRANSPLATE, SendNonTransmittedPlates));
				xml.XML_NODE_AppendAttribute(node,
					xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MU_SEND_CONTEXTIMG, SendPlateContextImg));
				xml.XML_NODE_AppendAttribute(node,
					xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MU_SEND_PLATEIMG, SendPlateImg));
				xml.XML_NODE_AppendAttribute(node,
					xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MU_SEND_PLATE, SendPlates));
				xml.XML_NODE_AppendAttribute(node,
					xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MU_SEND_TECHDATA, SendTechnicalData));
				xml.XML_NODE_AppendAttribute(node, 
					xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MU_SUSCRIBE, Subscribe));

				return node;
			}

			/// <summary>
			/// Compare les paramètres essentiels, devant entrainer, si changement, une reconnection.
			/// </summary>
			public bool IsSimilarTo(MgtUnitSubscription unit)
			{
				// A null unit throws on the first access, and the catch turns that into false.
				try
				{
					if (Ip != unit.Ip) return false;
					if (Name != unit.Name) return false;
					if (SendNonTransmittedPlates != unit.SendNonTransmittedPlates) return false;
					if (SendPlateContextImg != unit.SendPlateContextImg) return false;
					if (SendPlateImg != unit.SendPlateImg) return false;
					if (SendPlates != unit.SendPlates) return false;
					if (SendTechnicalData != unit.SendTechnicalData) return false;
					if (Subscribe != unit.Subscribe) return false;
					

					return true;
				}
				catch { }
				return false;

			}

		}


		/// <summary>
		/// An ordered list of unit subscriptions, serialized as a SubscriptionList element with one
		/// child per unit.
		/// </summary>
		public class SubscriptionList
		{
			public const string CFG_NODE_MGTUNITLIST = "SubscriptionList";
			public List<MgtUnitSubscription> list;

			public SubscriptionList()
			{
				list = new List<MgtUnitSubscription>();
			}

			public SubscriptionList(XmlNode nodeList)
			{
				try
				{
					// The list is created first, so a failure while reading children leaves the
					// units added so far rather than a null list.
					list = new List<MgtUnitSubscription>();
					XmlNodeList muNodes = xml.XML_NODE_GetChilds(nodeList);
					if (muNodes != null)
					{
						for (int i = 0; i < muNodes.Count; i++)
						{
							// Children with other names are skipped.
							if (xml.XML_NODE_GetNodeName(muNodes[i]) == MgtUnitSubscription.CFG_NODE_MU)
							{
								MgtUnitSubscription muS = new MgtUnitSubscription(muNodes[i]);
								if (muS != null)
									list.Add(muS);
							}
						}
					}
				}
				catch { }
			}

			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode subscriptionListNode =
					xml.XML_NODE_Create(xmlDoc, CFG_NODE_MGTUNITLIST);

				// Units are written in list order, which is the order the XML constructor reads
				// them back and the order IsSimilarTo compares them.
				for (int i = 0; i < list.Count; i++ )
				{
					XmlNode mgtUNode = list[i].ToXmlNode(xmlDoc);
					xml.XML_NODE_AppendChildNode(subscriptionListNode,mgtUNode);
				}
				return subscriptionListNode;
			}

			public bool IsSimilarTo(SubscriptionList srcList)
			{
				// Lists of different lengths differ at once; otherwise units are compared pairwise
				// by index, so two empty lists are similar.
				if(srcList.list.Count != this.list.Count)
					return false;

				for (int i = 0; i < this.list.Count && this.list.Count > 0 ; i++)
				{
					if(!srcList.list[i].IsSimilarTo(this.list[i]))
						return false;
				}

				return true;
			}
		}




	}
}
