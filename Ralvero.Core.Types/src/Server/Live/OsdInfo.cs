/*
 * Holds the settings of two on-screen text overlays and converts them to and from an Osd XML
 * element with OsdText children. The XML constructor fills Text1 and then Text2 from the first
 * OsdText children, and ToXmlNode always writes both, so a saved node reads back with the same two
 * entries in the same order. Each OsdText reads its position, font size, colours and text from
 * attributes. Colours go through ColorFromStoredName, so the names ToXmlNode writes come back as
 * the same colours.
 */
using System;
using System.Xml;
using System.Globalization;
using Ralvero.Core.Syst;
using System.Drawing;

namespace Ralvero.Core.Types.Server.Live
{
	public class OsdInfo
	{
		public const string CFG_NODE_OSD = "Osd";

		public OsdText Text1;
		public OsdText Text2;

		public OsdInfo()
		{
			Text1 = new OsdText();
			Text2 = new OsdText();
		}

		/// <summary>
		/// Only the first two OsdText children are used. If fewer are present, the missing ones
		/// get default values.
		/// </summary>
		public OsdInfo(XmlNode node)
		{

			// Text1 and Text2 are still null here, which is how the loop tells which slot to fill
			// next; children with any other name are skipped.
			XmlNodeList 	nodeList = xml.XML_NODE_GetChilds(node);
			foreach (XmlNode curNode in nodeList)
			{
				if (curNode.Name == OsdText.CFG_NODE_OSDTEXT)
				{
					if (Text1 == null)
						Text1 = new OsdText(curNode);
					else if (Text2 == null)
						Text2 = new OsdText(curNode);
				}
			}
			// With zero or one OsdText child, the unfilled slots get default-valued texts, so
			// neither field is null after construction.
			if (Text1 == null)
				Text1 = new OsdText();
			if (Text2 == null)
				Text2 = new OsdText();
		}
 
		public XmlNode ToXmlNode(XmlDocument xmlDoc)
		{
			XmlNode osdNode = xml.XML_NODE_Create(xmlDoc, CFG_NODE_OSD);
			xml.XML_NODE_AppendChildNode(osdNode, Text1.ToXmlNode(xmlDoc));
			xml.XML_NODE_AppendChildNode(osdNode, Text2.ToXmlNode(xmlDoc));

			return osdNode;
		}

		public class OsdText
		{
			public const string CFG_NODE_OSDTEXT = "OsdText";
			private const string CFG_ATTR_POSHORZPC = "PosHorzPc";
			private const string CFG_ATTR_POSVERTPC = "PosVertPc";
			private const string CFG_ATTR_FONTSIZE = "FontSize";
			private const string CFG_ATTR_FORCOLOR = "ForColor";
			private const string CFG_ATTR_BACKCOLOR = "BackColor";
			private const string CFG_ATTR_TEXT = "Text";

			/// <summary>
			/// These defaults are used by the parameterless constructor; the XML constructor keeps
			/// them only where reading an attribute throws.
			/// </summary>
			public int PosHorzPc = 0;
			public int PosVertPc =  0;
			public int FontSize =  32;
			public Color ForColor = Color.Black;
			public Color BackgroundColor = Color.Transparent;

			public string Text = "";

			public OsdText()
			{ }

			public OsdText(XmlNode node)
			{
				try
				{
					// Int32.TryParse writes 0 when the string does not parse, so a non-numeric
					// value gives 0 rather than the field default; the default survives only if
					// the attribute read itself throws.
					Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_POSHORZPC), out PosHorzPc);
				}
				catch { }
				try
				{
					Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_POSVERTPC), out PosVertPc);
				}
				catch { }
				try
				{
					Int32.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_FONTSIZE), out FontSize);
				}
				catch { }
				try
				{
					ForColor = ColorFromStoredName(xml.XML_ATTR_Get(node, CFG_ATTR_FORCOLOR));
				}
				catch { }
				try
				{
					BackgroundColor = ColorFromStoredName(xml.XML_ATTR_Get(node, CFG_ATTR_BACKCOLOR));
				}
				catch { }
				try
				{
					Text = (xml.XML_ATTR_Get(node, CFG_ATTR_TEXT));
				}
				catch { }
			}

			/// <summary>
			/// Color.FromName gives a known colour for a recognised name; otherwise the text is
			/// tried as hex ARGB. For example, "Red" is known, while "ff00ff00" is not, and it
			/// parses to 0xFF00FF00, an opaque pure green.
			/// </summary>
			private static Color ColorFromStoredName(string name)
			{
				Color color = Color.FromName(name);
				int argb;
				if (!color.IsKnownColor && Int32.TryParse(name, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
					color = Color.FromArgb(argb);
				return color;
			}

			/// <summary>
			/// Colours are stored by Name, so a colour not created from a known name is written as
			/// ARGB hex, which the XML constructor reads back.
			/// </summary>
			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode textNode = xml.XML_NODE_Create(xmlDoc, CFG_NODE_OSDTEXT);
				try
				{
					xml.XML_NODE_AppendAttribute(textNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_POSHORZPC, PosHorzPc));
				}
				catch { }

				try
				{
					xml.XML_NODE_AppendAttribute(textNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_POSVERTPC, PosVertPc));
				}
				catch { }

				try
				{
					xml.XML_NODE_AppendAttribute(textNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FONTSIZE, FontSize));
				}
				catch { }

				try
				{
					xml.XML_NODE_AppendAttribute(textNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FORCOLOR, ForColor.Name));
				}
				catch { }

				try
				{
					xml.XML_NODE_AppendAttribute(textNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_BACKCOLOR, BackgroundColor.Name));
				}
				catch { }

				try
				{
					xml.XML_NODE_AppendAttribute(textNode, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TEXT, Text));
				}
				catch { }
			
				return textNode;
			}
		}
	}
}
