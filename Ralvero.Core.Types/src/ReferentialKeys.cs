/*
 * Stores named keys, each with a list of distinct string values and a description, and converts
 * them to and from XML. ReferentialKeys keeps a list of ReferentialKey and builds one key from
 * each child of a given XML node. Its ToXmlNode writes a RefKeys node with one RefKey child per
 * key. AddKey merges a value into the first key whose name matches without regard to case, or it
 * appends a new key. Display labels for known key names come from a static Languages instance that
 * all keys share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Ralvero.Core.Controls.Languages;

namespace Ralvero.Core.Types
{
	public class ReferentialKeys
	{
		#region REFERENTIAL KEY ELEMENTS

		public class ReferentialKey
		{
			#region Fields

			public const string KEY_NAME_IPADDR = "IpAddress";
			public const string KEY_NAME_MGTUNITIP = "Mgt Unit Ip";
			public const string KEY_NAME_MGTUNITNAME = "Mgt Unit Name";
			public const string KEY_NAME_ANALYZER_PRODUCT = "productName";
			public const string KEY_NAME_ANALYZER_VERSION = "productVersion";
			public const string KEY_NAME_ANALYZER_PRODUCT_OLD = "ProductName";
			public const string KEY_NAME_ANALYZER_VERSION_OLD = "ProductVersion";
			public const string KEY_NAME_ANALYZER_LICENSE = "AnalyzerLicense";

			/// <summary>
			/// Reads the localized "all" string from the shared _language instance on each access.
			/// </summary>
			public static string AllValues
			{
				get { return _language.@global.generalStrings.GetString_GLOBAL_STRING_ALL(); }
			}

			public const string KEY_DESCRIPTION_IPADDR = "Analyzer Ip Address";
			public const string KEY_DESCRIPTION_MGTUNITIP = "Mgt Unit Ip";
			public const string KEY_DESCRIPTION_MGTUNITNAME = "Mgt Unit Name";
			public const string KEY_DESCRIPTION_ANALYZER_PRODUCT = "Analyzer Product";
			public const string KEY_DESCRIPTION_ANALYZER_VERSION = "Analyzer Version";
			public const string KEY_DESCRIPTION_ANALYZER_LICENSE = "Analyzer License";

			public const string CFG_NODE_REFERENTIALKEY = "RefKey";

			private const string CFG_ATTR_KEY_NAME = "Name";
			private const string CFG_ATTR_KEY_VALUE = "Value";
			/// <summary>
			/// ToXmlNode writes this attribute name and the XmlNode constructor reads it back, so
			/// changing it stops descriptions in existing XML from loading.
			/// </summary>
			private const string CFG_ATTR_KEY_DESCRIPTION = "Discription";

			public string keyName;
			/// <summary>
			/// Returns the first value, or an empty string when the list is empty; for values
			/// ["a","b"] it returns "a".
			/// </summary>
			public string keyValue
			{
				get { return (keyValues.Count > 0) ? keyValues[0] : ""; }
			}

			/// <summary>
			/// This list is public and can be changed directly. The constructors and AddKey add no
			/// null values and no duplicates.
			/// </summary>
			public List<string> keyValues = new List<string>();
			public string keyDescription = "";

			#endregion

			#region Constructor

			/// <summary>
			/// Referential key ctor
			/// </summary>
			public ReferentialKey()
			{
			}

			/// <summary>
			/// Referential key ctor
			/// </summary>
			/// <param name="keyName">Name of the the key</param>
			/// <param name="keyValues">Values of the key list</param>
			/// <param name="keyDescription">Description of the key</param>
			public ReferentialKey(string keyName, List<string> keyValues, string keyDescription)
			{
				this.keyName = keyName;

				// Skips null values and drops duplicates, keeping the first one in its original
				// order; ["x", null, "x", "y"] becomes ["x","y"]. A null list throws when
				// enumerated.
				foreach (var aKeyValue in keyValues)
				{
					if (aKeyValue != null)
					{
						if (!this.keyValues.Contains(aKeyValue))
							this.keyValues.Add(aKeyValue);
					}
				}

				// A null description leaves the default empty string.
				if (keyDescription != null)
					this.keyDescription = keyDescription;
			}

			/// <summary>
			/// Referential key ctor
			/// </summary>
			/// <param name="keyName">Name of the the key</param>
			/// <param name="keyValue">Value of the key</param>
			/// <param name="keyDescription">Description of the key</param>
			public ReferentialKey(string keyName, string keyValue, string keyDescription)
			{
				this.keyName = keyName;

				if (keyValue != null)
				{
					if (!this.keyValues.Contains(keyValue))
						this.keyValues.Add(keyValue);
				}

				if (keyDescription != null)
					this.keyDescription = keyDescription;
			}

			/// <summary>
			/// Referential key ctor
			/// </summary>
			/// <param name="keyName">Name of the the key</param>
			/// <param name="keyValue">Value of the key</param>
			public ReferentialKey(string keyName, string keyValue)
			{
				this.keyName = keyName;
				if (keyValue != null)
				{
					if (!this.keyValues.Contains(keyValue))
						this.keyValues.Add(keyValue);
				}

				// Derives the description from the key name. The switch compares strings with
				// case, so "productName" and the older "ProductName" each need their own case and
				// both map to the same text. Any other name, including the Mgt Unit names, gets an
				// empty description.
				switch (this.keyName)
				{
					case KEY_NAME_IPADDR:
						this.keyDescription = KEY_DESCRIPTION_IPADDR;
						break;

					case KEY_NAME_ANALYZER_PRODUCT:
					case KEY_NAME_ANALYZER_PRODUCT_OLD:
						this.keyDescription = KEY_DESCRIPTION_ANALYZER_PRODUCT;
						break;
					case KEY_NAME_ANALYZER_VERSION:
					case KEY_NAME_ANALYZER_VERSION_OLD:
						this.keyDescription = KEY_DESCRIPTION_ANALYZER_VERSION;
						break;
					case KEY_NAME_ANALYZER_LICENSE:
						this.keyDescription = KEY_DESCRIPTION_ANALYZER_LICENSE;
						break;
					default:
						this.keyDescription = "";
						break;
				}
			}

			/// <summary>
			/// Referential key ctor
			/// </summary>
			/// <param name="keyNode"></param>
			public ReferentialKey(XmlNode keyNode)
			{
				// Each attribute is read in its own try, so a failure leaves only that field at
				// its default: a null name, no values or an empty description. The other
				// attributes still load.
				try
				{
					this.keyName = Ralvero.Core.Syst.xml.XML_ATTR_Get(keyNode, CFG_ATTR_KEY_NAME);
				}
				catch
				{
				}
				try
				{
					string keyValue = Ralvero.Core.Syst.xml.XML_ATTR_Get(keyNode, CFG_ATTR_KEY_VALUE);
					if (keyValue != null)
						this.keyValues.Add(keyValue);
				}
				catch
				{
				}
				try
				{
					this.keyDescription = Ralvero.Core.Syst.xml.XML_ATTR_Get(keyNode, CFG_ATTR_KEY_DESCRIPTION);
				}
				catch
				{
				}
			}

			#endregion

			#region XML

			/// <summary>
			/// Referential key conversion to XmlNode
			/// </summary>
			/// <param name="xmlDoc">The XML document which will contain this node</param>
			/// <returns>The conversion result</returns>
			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				// Create node
				XmlNode keyNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_REFERENTIALKEY);

				// Append attributes
				try
				{
					// Each attribute is appended in its own try, so a failure drops only that
					// attribute from the node.
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(keyNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_KEY_NAME, this.keyName));
				}
				catch { }

				try
				{
					// Only the first value is written, so a key holding several values comes back
					// from XML with just one.
					if (this.keyValues.Count > 0)
						Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(keyNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_KEY_VALUE, this.keyValues[0]));
				}
				catch { }

				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(keyNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_KEY_DESCRIPTION, this.keyDescription));
				}
				catch { }
				return keyNode;
			}

			#endregion
		

			#region Utils

			/// <summary>
			/// Static and shared by every key; both AllValues and ToLanguageString read their
			/// strings from it.
			/// </summary>
			private static Ralvero.Core.Controls.Languages.Languages _language = new Ralvero.Core.Controls.Languages.Languages();
             
			/// <summary>
			/// Referential key utility method
			/// </summary>
			/// <returns></returns>
			public string ToLanguageString()
			{

				// Known names return localized labels, and any other name returns keyDescription.
				// "ProductName" gives the product label, while a key named "Custom" with
				// description "Site" returns "Site".
				switch (this.keyName)
				{
					case KEY_NAME_IPADDR:
						return _language.types.refKeys.GetString_GLOBAL_STRING_REFKEYS_IPADDRESS();
					case KEY_NAME_MGTUNITIP:
						return _language.types.refKeys.GetString_GLOBAL_STRING_REFKEYS_MGTUNITIP();
					case KEY_NAME_MGTUNITNAME:
						return _language.types.refKeys.GetString_GLOBAL_STRING_REFKEYS_MGTUNITNAME();
					case KEY_NAME_ANALYZER_PRODUCT:
					case KEY_NAME_ANALYZER_PRODUCT_OLD:
						return _language.types.refKeys.GetString_GLOBAL_STRING_REFKEYS_PRODUCT();
					case KEY_NAME_ANALYZER_VERSION:
					case KEY_NAME_ANALYZER_VERSION_OLD:
						return _language.types.refKeys.GetString_GLOBAL_STRING_REFKEYS_VERSION();
					case KEY_NAME_ANALYZER_LICENSE:
						return _language.types.refKeys.GetString_GLOBAL_STRING_REFKEYS_LICENSE();
					default:
						return this.keyDescription;
				}
			}

			#endregion
		}

		#endregion

		#region Fields

		public const string CFG_NODE_REFERENTIALKEYS = "RefKeys";
		#endregion

		#region Properties

		/// <summary>
		/// Both constructors set this list, so it is never null. keyCollection returns the list
		/// itself, and callers who edit it skip the merging that AddKey does.
		/// </summary>
		private List<ReferentialKey> _keys;

		/// <summary>
		/// List of referential keys
		/// </summary>
		public List<ReferentialKey> keyCollection
		{
			get { return _keys; }
		}

		#endregion

		#region Constructor

		/// <summary>
		/// ReferentialKeys ctor
		/// </summary>
		public ReferentialKeys()
		{
			this._keys = new List<ReferentialKey>();
		}

		/// <summary>
		/// ReferentialKeys ctor
		/// </summary>
		/// <param name="referentialNode">Xml referential keys</param>
		public ReferentialKeys(XmlNode referentialNode)
		{
			this._keys = new List<ReferentialKey>();

			// Any exception ends loading silently and keeps the keys read so far. Every child
			// becomes a key, whatever its element name.
			try
			{
				XmlNodeList nodeList = Ralvero.Core.Syst.xml.XML_NODE_GetChilds(referentialNode);
				if (nodeList == null) return;

				foreach (XmlNode keyNode in nodeList)
				{
					this._keys.Add(new ReferentialKey(keyNode));
				}
			}
			catch { }
		}

		#endregion

		#region Utils

		/// <summary>
		/// Add a referential key
		/// </summary>
		/// <param name="keyName">Name of the key</param>
		/// <param name="keyValue">Value of the key</param>
		/// <param name="keyDescription">Description of the key</param>
		/// <returns></returns>
		public bool AddKey(string keyName, string keyValue, string keyDescription)
		{
			// A null name returns false before any lookup.
			if (keyName == null) return false;
			try
			{
				foreach (var aKey in this._keys)
				{
					// Compares lowercased names. A stored key with a null name, for example one
					// read from XML without a Name attribute, throws here, and the catch turns
					// that into false.
					if ((aKey.keyName.ToLower() == keyName.ToLower()))
					{
						if (keyValue != null)
						{
							if (!aKey.keyValues.Contains(keyValue))
								aKey.keyValues.Add(keyValue);
						}

						// A match always replaces the description, and a null description clears
						// it. For key "Site" with description "A", AddKey("site", "2", null) adds
						// "2" and empties the description.
						if (keyDescription != null)
						{
							aKey.keyDescription = keyDescription;
						}
						else
						{
							aKey.keyDescription = "";
						}

						// Returns after the first matching key, so later keys with the same name
						// are left unchanged.
						return true;
					}
				}

				// With no match, the three-argument constructor builds the key, so a null value
				// gives an empty list and a null description gives "". The caller's casing of the
				// name is kept.
				ReferentialKey newKey = new ReferentialKey(keyName, keyValue, keyDescription);
				this._keys.Add(newKey);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Checks if a key is in list
		/// </summary>
		/// <param name="keyName"></param>
		/// <param name="keyValue"></param>
		/// <returns></returns>
		public bool Contains(string keyName, string keyValue)
		{
			foreach (var aKey in this._keys)
			{
				// The name match ignores case, but List.Contains matches the value exactly, with
				// case. A null keyName argument throws.
				if (aKey.keyName.ToLower() == keyName.ToLower() && aKey.keyValues.Contains(keyValue))
				{
					return true;
				}
			}
			return false;
		}

		public bool Contains(string keyName)
		{
			foreach (var aKey in this._keys)
			{
				// Finds a key by name alone, ignoring case; any values are not checked.
				if (aKey.keyName.ToLower() == keyName.ToLower())
				{
					return true;
				}
			}
			return false;
		}

		#endregion

		#region XML

		/// <summary>
		/// Referential keys conversion to XmlNode
		/// </summary>
		/// <param name="xmlDoc">The XML document which will contain this node</param>
		/// <returns>The conversion result</returns>
		public XmlNode ToXmlNode(XmlDocument xmlDoc)
		{
			XmlNode referentialsNode;
			XmlNode keyNode;

			// Create node
			referentialsNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_REFERENTIALKEYS);

			// Writes the keys in list order. An empty list yields an empty RefKeys node.
			foreach (ReferentialKey aKey in this._keys)
			{
				keyNode = aKey.ToXmlNode(xmlDoc);
				Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(referentialsNode, keyNode);
			}

			return referentialsNode;
		}

		#endregion
	}
}
