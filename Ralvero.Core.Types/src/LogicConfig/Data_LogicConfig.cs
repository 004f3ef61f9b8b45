/*
 * Reads and writes an XML document whose root element is "LCResults" and whose children are bar,
 * link, situation and relay-output entries. The outer class loads the XML from a string or a file
 * path, walks the root's children and picks the nested type by element name; that type's
 * constructor parses the attributes. Each nested type writes itself back with ToXmlNode, and
 * ToXmlDoc rebuilds the whole document from the lists. Any exception while reading or parsing an
 * attribute is swallowed, so that field keeps its default.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.LogicConfig
{
	public class Data_LogicConfig
	{
		/// <summary>
		/// Holds one "Bar" entry with four integer attributes. Each field starts at -1 and stays -1
		/// when its attribute is missing or not a valid integer.
		/// </summary>
		public class Data_TEBar
		{
			public const string CFG_NODE_TEBar = "Bar";

			private const string CFG_ATTR_ID = "id";
			private const string CFG_ATTR_ALMOSTFULL = "almostFull";
			private const string CFG_ATTR_PRESENCE = "presence";
			private const string CFG_ATTR_STOP = "stop";

			public int id = -1;

			public int val_almostFull = -1;
			public int val_presence = -1;
			public int val_stop = -1;

			public Data_TEBar()
			{
			}

			public Data_TEBar(XmlNode node)
			{
				// Each attribute sits in its own try block, so one bad value does not stop the
				// rest. For example, stop="abc" leaves val_stop at -1 while id, almostFull and
				// presence still load.
				try
				{ id = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ID)); }
				catch { }

				try
				{ val_almostFull = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ALMOSTFULL)); }
				catch { }

				try
				{ val_presence = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_PRESENCE)); }
				catch { }

				try
				{ val_stop = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_STOP)); }
				catch { }
			}

			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode node;

				// Attributes are written in the same order as the constants: id, almostFull,
				// presence, stop.
				node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_TEBar);

				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ID, id));
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ALMOSTFULL, val_almostFull));
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PRESENCE, val_presence));
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STOP, val_stop));

				return node;
			}

            /// <summary>
            /// All fields are ints, so the clone shares no state with this instance.
            /// </summary>
            public Data_TEBar GetClone()
            {
                return new Data_TEBar()
                {
                    id = this.id,
                    val_almostFull = this.val_almostFull,
                    val_presence = this.val_presence,
                    val_stop = this.val_stop
                };
            }
		}

		/// <summary>
		/// Holds one "Link" entry, built the same way as Data_TEBar but with four different integer
		/// attributes, each defaulting to -1.
		/// </summary>
		public class Data_TELink
		{
			public const string CFG_NODE_TELink = "Link";

			private const string CFG_ATTR_ID = "id";
			private const string CFG_ATTR_FLUID = "fluid";
			private const string CFG_ATTR_SATURATED = "saturated";
			private const string CFG_ATTR_AVAILABLESPACE = "availableSpace";
			private const string CFG_ATTR_DENSE = "dense";

			public int id = -1;

			public int val_fluid = -1;
			public int val_saturated = -1;
			public int val_availableSpace = -1;
			public int val_dense = -1;

			public Data_TELink()
			{
			}

			public Data_TELink(XmlNode node)
			{
				// The attributes are read in a different order from the declared fields, but each
				// is looked up by name, so the order has no effect.
				try
				{ id = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ID)); }
				catch { }

				try
				{ val_availableSpace = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_AVAILABLESPACE)); }
				catch { }

				try
				{ val_dense = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_DENSE)); }
				catch { }

				try
				{ val_fluid = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_FLUID)); }
				catch { }

				try
				{ val_saturated = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_SATURATED)); }
				catch { }
			}

			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode node;

				node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_TELink);

				// Output order is id, availableSpace, dense, fluid, saturated, which differs from
				// the constant declaration order.
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ID, id));
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_AVAILABLESPACE, val_availableSpace));
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DENSE, val_dense));
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FLUID, val_fluid));
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SATURATED, val_saturated));

				return node;
			}
            public Data_TELink GetClone()
            {
                return new Data_TELink()
                {
                    id = this.id,
                    val_availableSpace = this.val_availableSpace,
                    val_dense = this.val_dense,
                    val_fluid = this.val_fluid,
                    val_saturated = this.val_saturated
                };
            }
		}


		/// <summary>
		/// Has no parameterless constructor, so instances come only from an XML node.
		/// </summary>
		public class Data_TS
		{
			public const string CFG_NODE_TS = "Situation";

			private const string CFG_ATTR_ID = "id";
			private const string CFG_ATTR_STATE = "state";

			public int id = -1;

			/// <summary>
			/// Has no initializer, unlike id, so a missing or bad state attribute leaves 0 rather
			/// than -1.
			/// </summary>
			public int val_state;

			public Data_TS(XmlNode node)
			{
				try
				{ id = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ID)); }
				catch { }

				try
				{ val_state = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_STATE)); }
				catch { }
			}

			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode node;

				node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_TS);

				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ID, id));
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STATE, val_state));

				return node;
			}
		}

		public class Data_Outputs
		{
			public const string CFG_NODE_OUTPUTS = "Relays";

			private const string CFG_ATTR_NB = "nb";
			private const string CFG_ATTR_STATE = "state";

			/// <summary>
			/// nb is kept separately from listOutputs and is never checked against the list's
			/// length.
			/// </summary>
			public int nb;
            public string val_state = "";
            public List<int> listOutputs = new List<int>();

			public Data_Outputs(XmlNode node)
			{
				try
				{ nb = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_NB)); }
				catch { }

				try
				{ val_state = xml.XML_ATTR_Get(node, CFG_ATTR_STATE); }
				catch { }

                // The comma-separated state text becomes one list entry per piece, and a piece
                // that does not parse becomes 0. For example, "1,x,3" gives [1, 0, 3].
                string[] tabState = val_state.Split(',');
                for (int i = 0; i < tabState.Length; i++)
                {
                    try
                    {
                        listOutputs.Add(int.Parse(tabState[i]));
                    }
                    catch { listOutputs.Add(0); }
                }

            }

			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode node;

				node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_OUTPUTS);

                // val_state is rebuilt from listOutputs and overwrites the text that was parsed,
                // so edits must go to listOutputs to reach the XML. For example, [1, 0, 3] is
                // written as "1,0,3".
                val_state = "";
                for (int i = 0; i < listOutputs.Count; i++)
                {
                    if (i == 0)
                        val_state = listOutputs[i].ToString();
                    else
                        val_state += "," + listOutputs[i].ToString();
                }

				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_NB, nb));
				xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STATE, val_state));

				return node;
			}
		}

		/// <summary>
		/// Stays null unless a "Relays" child was found. If there are several, the last one read
		/// replaces the earlier ones.
		/// </summary>
		public Data_Outputs data_OutPuts;

		public List<Data_TEBar> ListTEBar = new List<Data_TEBar>();
		public List<Data_TELink> ListTELink = new List<Data_TELink>();
		public List<Data_TS> ListTS = new List<Data_TS>();

		private const string CFG_NODE_ROOT = "LCResults";

		/// <summary>
		/// A non-empty xmlSetting wins over fileName. If both are null or empty, the empty
		/// XmlDocument is still passed on to loading.
		/// </summary>
		public Data_LogicConfig(string xmlSetting, string fileName)
		{
			XmlDocument xmlDoc;

			xmlDoc = new XmlDocument();
			if ((xmlSetting != null) && (xmlSetting != ""))
				xmlDoc.LoadXml(xmlSetting);
			else if ((fileName != null) && (fileName != ""))
				xmlDoc.Load(fileName);

			LoadFromXmlDocument(xmlDoc);
		}

		private void LoadFromXmlDocument(XmlDocument xmlDoc)
		{
			XmlNode root;
			XmlNodeList childs;

			root = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_ROOT);
			// The child list is checked for null below, so a missing root just leaves every list
			// empty.
			childs = xml.XML_NODE_GetChilds(root);

			if (childs != null)
			{
				foreach (XmlNode node in childs)
				{
					// Element names must match exactly, including case. Children with any other
					// name are skipped.
					if (node.Name == Data_TEBar.CFG_NODE_TEBar)
						ListTEBar.Add(new Data_TEBar(node));
					else if (node.Name == Data_TELink.CFG_NODE_TELink)
						ListTELink.Add(new Data_TELink(node));
					else if (node.Name == Data_TS.CFG_NODE_TS)
						ListTS.Add(new Data_TS(node));
					else if (node.Name == Data_Outputs.CFG_NODE_OUTPUTS)
						data_OutPuts = new Data_Outputs(node);
				}
			}
		}

		/// <summary>
		/// Writes all bars, then all links, then all situations, then the outputs, so the order of
		/// interleaved elements in the source is not kept.
		/// </summary>
		public XmlDocument ToXmlDoc()
		{
			XmlDocument xmlDoc = new XmlDocument();

			XmlNode root = xml.XML_NODE_Create(xmlDoc, CFG_NODE_ROOT);

			xmlDoc.AppendChild(root);

			foreach (Data_TEBar v in ListTEBar)
			{
				root.AppendChild(v.ToXmlNode(xmlDoc));
			}

			foreach (Data_TELink d in ListTELink)
			{
				root.AppendChild(d.ToXmlNode(xmlDoc));
			}


			foreach (Data_TS s in ListTS)
			{
				root.AppendChild(s.ToXmlNode(xmlDoc));
			}

            // The outputs element is left out when none was loaded.
            if (data_OutPuts != null)
                root.AppendChild(data_OutPuts.ToXmlNode(xmlDoc));

            return xmlDoc;
		}

		public string ToXmlString()
		{
			// Builds a new document on each call, and no XML declaration node is added to it.
			return ToXmlDoc().OuterXml;
		}
	}
}
