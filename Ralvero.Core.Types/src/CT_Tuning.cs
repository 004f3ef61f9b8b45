/*
 * Holds a tuning as a flat list of section/variable/value parameters and converts it to and from
 * XML, a "CPR"-prefixed compressed string, or a file. CT_Tuning owns one CT_Parameters, which owns
 * a BindingList of CT_Parameter. Each level has a ToXmlNode that nests the level below, so the
 * output is a Tuning root holding one Pars node with one Par node per parameter. Loading runs the
 * other way: a constructor decompresses if needed, parses the XML, finds the Pars node and builds
 * one CT_Parameter per child. Lookups, purging and comparison match parameters by section and
 * variable name using linear scans.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Ralvero.Core.Types.Base;

namespace Ralvero.Core.Types
{
	public class CT_Tuning
	{
		#region defines
		public const string XCAM_ADDRESSES_SECTION = "XCam_Addresses";
		public const string XCAM_ADDRESSES_VARIABLE_IP = "IP";
		public const string XCAM_ADDRESSES_VARIABLE_PORT = "Port";
		public const string XCAM_ADDRESSES_VARIABLE_STREAMPORT = "VideoStreamPort";


		/// <summary>
		/// Accepts either plain XML or a string carrying the "CPR" prefix that
		/// ToXmlStringCompressed adds, and strips the prefix before decompressing. Returns true
		/// only when parsing succeeds and a Tuning node is found from the root. Any exception,
		/// including one from a null input or bad compressed data, yields false.
		/// </summary>
		public static bool IsValidXml(string xmlString) { 
			try
			{
				//if the tuning is the short part of an xml (find from stats detected tuning)
				string newUnCompress = null;
				if(xmlString.StartsWith("CPR"))
					newUnCompress = Ralvero.Core.Syst.Compression.Decompress_String(xmlString.Remove(0, 3));
				else
					newUnCompress = xmlString;
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(newUnCompress);
				return Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(doc, CFG_NODE_TUNING_NAME) != null;
			}
			catch 
			{
				return false;
			}
		}
		
		private const string CFG_NODE_TUNING_NAME		= "Tuning";
		public  const string CFG_NODE_PARAMETERS		= "Pars";
		private const string CFG_NODE_PARAMETER			= "Par";
		private const string CFG_ATTR_PRODUCTNAME		= "Pro";
		private const string CFG_ATTR_VERSION			= "V";
		private const string CFG_ATTR_SECTION			= "Sec";
		private const string CFG_ATTR_VARIABLE			= "Var";
		private const string CFG_ATTR_VALUE				= "Val";
		private const string CFG_ATTR_DATETIME			= "DT";
		private const string CFG_ATTR_USERLEVELS		= "UL";

		/// <summary>
		/// These two values bound a parameter's userLevels, and the XML constructor clamps loaded
		/// values into the range 1..2.
		/// </summary>
		public const int CT_CFG_PARAM_LEVEL_USER = 1;
		public const int CT_CFG_PARAM_LEVEL_RALVERO = 2;
		#endregion

		#region data

		public CT_Parameters parameters;
		#endregion

		public class CT_Parameters
		{
			#region defines
			private const string CFG_ATTR_ANACOUNTER			= "AnaCounter";
			#endregion

			/// <summary>
			/// One tuning entry. Its identity, as used by ==, != and Equals, is the section plus
			/// variable pair; Value, dateTime and userLevels are not compared. Setting Section,
			/// Variable or Value raises PropertyChanged, so views bound to the BindingList refresh.
			/// </summary>
			public class CT_Parameter:System.ComponentModel.INotifyPropertyChanged
			{
				#region defines
				public const string PROP_Section = "Section";
				public const string PROP_Variable = "Variable";
				public const string PROP_Value = "Value";
				#endregion

				#region PropertyChanged interface
				public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
				private void NotifyPropertyChanged(string name)
				{
					if (PropertyChanged != null)
						PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
				}
				#endregion

				#region constructor
				public CT_Parameter()
				{

				}

				/// <summary>
				/// Stores value as its ToString() text, so value must be non-null. The user level
				/// defaults to CT_CFG_PARAM_LEVEL_USER and the timestamp to now. Fields are set
				/// directly, so no PropertyChanged is raised.
				/// </summary>
				public CT_Parameter(string section, string variable, object value)
				{
					_section = section;
					_variable = variable;
					_value = value.ToString();
					userLevels = CT_Tuning.CT_CFG_PARAM_LEVEL_USER;
					dateTime = DateTime.Now;
				}

				public CT_Parameter(string section, string variable, int userLevel,
					object value)
				{
					_section = section;
					_variable = variable;
					_value = value.ToString();
					userLevels = userLevel;
					dateTime = DateTime.Now;
				}

				/// <summary>
				/// Each attribute is read in its own try, so a missing or bad attribute leaves that
				/// field at its default while the rest still load.
				/// </summary>
				public CT_Parameter(System.Xml.XmlNode nodeParameter)
				{
					try{_section = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_SECTION);}catch{}
					try{_variable = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_VARIABLE);}catch{}
					try{_value = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_VALUE);}catch{}
					try{userLevels = int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_USERLEVELS).ToString());}catch{}
					// A missing or unparsable UL leaves userLevels at 0, which this clamp raises
					// to 1; a stored 5 is lowered to 2.
					if(userLevels < CT_Tuning.CT_CFG_PARAM_LEVEL_USER) userLevels = CT_Tuning.CT_CFG_PARAM_LEVEL_USER;
					else if(userLevels > CT_Tuning.CT_CFG_PARAM_LEVEL_RALVERO) userLevels = CT_Tuning.CT_CFG_PARAM_LEVEL_RALVERO;
					try{string dtStr = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_DATETIME).ToString();
						dateTime = DateTimeConv.StringToDateTime(dtStr);}	
					catch
					{
						// Without a readable DT the entry is dated one day back, so
						// PurgeOldParameters treats it as older than any entry stamped now.
						dateTime = DateTime.Now.AddDays(-1);
					}
				}
				#endregion

				#region private data
				private string _section = "";
				private string _variable = "";
				private string _value = "";
				#endregion

				#region data
				public System.DateTime dateTime;
				public int userLevels;

				public string Section 
				{
					get { return _section; }
					set { _section = value ;
						NotifyPropertyChanged(PROP_Section);}
				}
				public string Variable 
				{
					get { return _variable; }
					set { _variable = value;
					NotifyPropertyChanged(PROP_Variable);}
				}
				public string Value 
				{
					get { return _value; }
					set { _value = value;
					NotifyPropertyChanged(PROP_Value);}
				}
				#endregion

				#region functions
				/// <summary>
				/// Writes one Par node with the attributes Sec, Var, Val, DT and UL, the same names
				/// that the CT_Parameter(XmlNode) constructor reads back.
				/// </summary>
				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode	XmlNodeParameters = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_PARAMETER);
            
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(XmlNodeParameters, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SECTION, _section));
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(XmlNodeParameters, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VARIABLE, _variable));
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(XmlNodeParameters, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VALUE, _value));
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(XmlNodeParameters, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DATETIME, DateTimeConv.DateTimeToString(dateTime)));

					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(XmlNodeParameters, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USERLEVELS, userLevels));

					return XmlNodeParameters;
				}

				public override string ToString()
				{
					return "[" + _section + "]" + _variable + "=" + _value+" "+dateTime.ToLongTimeString();
				}

				/// <summary>
				/// Null-safe: two nulls are equal and a single null is unequal. Otherwise only
				/// section and variable are compared, using ordinal string equality.
				/// </summary>
				public static bool operator == (CT_Parameter a, CT_Parameter b)
				{
					if(((object)a) != null  && ((object)b) == null ) return false;
					if(((object)a) == null  && ((object)b) != null ) return false;
					if(((object)a) == null  && ((object)b) == null ) return true;
					return a._section == b._section && a._variable == b._variable;
				}

				public static bool operator != (CT_Parameter a, CT_Parameter b)
				{
					if(((object)a) != null  && ((object)b) == null ) return true;
					if(((object)a) == null  && ((object)b) != null ) return true;
					if(((object)a) == null  && ((object)b) == null ) return false;
					return a.Section!=b.Section || a.Variable!=b.Variable;
				}

				/// <summary>
				/// Matches == for two parameters. A null obj makes the member access throw, and any
				/// other type makes the cast throw; in both cases the catch returns false.
				/// </summary>
				public override bool Equals(object obj)
				{
					try
					{
						return _section == ((CT_Parameter)obj)._section && _variable == ((CT_Parameter)obj)._variable;
					}
					catch
					{
						return false;
					}
				}

				public override int GetHashCode()
				{
					return base.GetHashCode();
				}
				#endregion
			}

			#region constructor
			/// <summary>
			/// Gives an empty set with no product name or version and an anaCounter of 0.
			/// </summary>
			public CT_Parameters()
			{
				parameterList = new BindingList<CT_Parameter>();
			}

			public CT_Parameters(System.Xml.XmlDocument xmlDoc)
			{
				// The list is created first, so an absent Pars node or one with no children still
				// yields a usable, empty set.
				parameterList = new BindingList<CT_Parameter>();
				XmlNode nodePars = Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmlDoc, CT_Tuning.CFG_NODE_PARAMETERS);
				if(nodePars == null)
					return;
            
				try
				{
					// AnaCounter is optional; an empty or non-numeric value leaves anaCounter at
					// 0.
					string val = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodePars, CFG_ATTR_ANACOUNTER);

					if(val!=null && val!="")
						anaCounter = int.Parse(val);
				}
				catch{}
            
				try
				{
					productName = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodePars, CFG_ATTR_PRODUCTNAME);
				}
				catch{}

				try
				{
					version = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodePars, CFG_ATTR_VERSION);
				}
				catch{}
		
				XmlNodeList nodesChilds = Ralvero.Core.Syst.xml.XML_NODE_GetChilds(nodePars);

				if(nodesChilds == null)
					return;
				
				//Get all childs
				for(int nChilds = 0 ; nChilds<nodesChilds.Count ; nChilds ++)
				{
					// Every node returned as a child of Pars becomes a parameter in document
					// order, so the list order mirrors the XML.
					parameterList.Add(new CT_Parameter(nodesChilds[nChilds] ));
				}
			}

			/// <summary>
			/// Same as the document constructor, but starts from an already located Pars node; a
			/// null node gives an empty set.
			/// </summary>
			public CT_Parameters(XmlNode nodeParameters)
			{
				parameterList = new BindingList<CT_Parameter>();

				if (nodeParameters == null) return;

				try
				{
					string val = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeParameters, CFG_ATTR_ANACOUNTER);

					if (val != null && val != "")
						anaCounter = int.Parse(val);
				}
				catch { }

				try
				{
					productName = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeParameters, CFG_ATTR_PRODUCTNAME);
				}
				catch { }

				try
				{
					version = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeParameters, CFG_ATTR_VERSION);
				}
				catch { }

				XmlNodeList nodesChilds = Ralvero.Core.Syst.xml.XML_NODE_GetChilds(nodeParameters);

				if (nodesChilds == null) return;

				//Get all childs
				for (int nChilds = 0; nChilds < nodesChilds.Count; nChilds++)
				{
					parameterList.Add(new CT_Parameter(nodesChilds[nChilds]));
				}
			}
			#endregion

		
			#region data
			public BindingList<CT_Parameter> parameterList = null;
			public string productName = "";
			public string version = "";
			public int anaCounter;
			#endregion

			#region functions
			/// <summary>
			/// Builds the Pars node with AnaCounter, Pro and V attributes, then appends each
			/// parameter's Par node in list order, which the loading constructors restore.
			/// </summary>
			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				XmlNode	XmlNodeParameters = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CT_Tuning.CFG_NODE_PARAMETERS);
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(XmlNodeParameters, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ANACOUNTER, this.anaCounter));

				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(XmlNodeParameters, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PRODUCTNAME, this.productName));
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(XmlNodeParameters, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VERSION, this.version));

				for(int p=0 ; p< parameterList.Count; p++)
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(XmlNodeParameters, parameterList[p].ToXmlNode(xmlDoc));
				}

				return XmlNodeParameters;
			}

			/// <summary>
			/// Functions that remove section elements
			/// </summary>
			/// <returns></returns>
			public void RemoveSection(string section)
			{
				// The index advances only when nothing is removed, because RemoveAt shifts the
				// next entry into the current slot. With sections A,A,B and section A, the loop
				// removes at index 0 twice and then steps past B.
				for (int nPar = 0; nPar < parameterList.Count;)
				{
					if (parameterList[nPar].Section == section)
						this.parameterList.RemoveAt(nPar);
					else
						nPar++;
				}
			}

			/// <summary>
			/// Returns the first index whose section and variable match, or -1; the value is
			/// ignored.
			/// </summary>
			public int GetParameterIndex(CT_Parameter parameter)
			{
				for (int nPar = 0; nPar < parameterList.Count; nPar++)
				{
					if (parameterList[nPar].Section == parameter.Section && parameterList[nPar].Variable == parameter.Variable)
						return nPar;
				}
				return -1;
			}
			/// <summary>
			/// Returns the first index of the parameter's section, or -1.
			/// </summary>
			public int GetSectionIndex(CT_Parameter parameter)
			{
				for (int nPar = 0; nPar < parameterList.Count; nPar++)
				{
					if (parameterList[nPar].Section == parameter.Section)
						return nPar;
				}
				return -1;
			}
			/// <summary>
			/// Returns the last index of the section. The whole list is scanned, so a section's
			/// entries need not be contiguous, and indexes between the first and last may belong to
			/// other sections.
			/// </summary>
			public int GetEndSectionIndex(CT_Parameter parameter)
			{
				int lastIndex = -1;
				for (int nPar = 0; nPar < parameterList.Count; nPar++)
				{
					if (parameterList[nPar].Section == parameter.Section)
						lastIndex = nPar;
				}
				return lastIndex;
			}
			#endregion

			public bool GetVariableValue(string sectionName, string variableName, out string value)
			{
				// Because value is cleared before the search, a miss returns false with value
				// empty. When duplicates exist, the first match wins.
				value = "";
				foreach (CT_Parameter p in parameterList)
				{
					if (p.Section == sectionName && p.Variable == variableName)
					{
						value = p.Value;
						return true;
					}
				}	
				return false;
			}
			
			/// <summary>
			/// Sets the first matching entry through the Value property, so PropertyChanged fires.
			/// When the pair is absent it returns false and changes nothing; it never adds an
			/// entry.
			/// </summary>
			public bool UpdateVariableValue(string sectionName, string variableName, string value)
			{
				foreach (CT_Parameter p in parameterList)
				{
					if (p.Section == sectionName && p.Variable == variableName)
					{
						p.Value = value;
						return true;
					}
				}
				return false;
			}

			/// <summary>
			/// Stricter than ==: section, variable and value must all match.
			/// </summary>
			public bool HaveParameter(CT_Parameter p)
			{
				foreach (CT_Parameter cp in parameterList)
				{
					if (cp.Section == p.Section && cp.Variable == p.Variable && cp.Value == p.Value)
						return true;
				}
				return false;
			}

			/// <summary>
			/// True when every entry of pList is present with the same value. An empty pList gives
			/// true; a null one throws inside and gives false.
			/// </summary>
			public bool ContainsList(BindingList<CT_Parameter> pList)
			{
				try
				{
					foreach (CT_Parameter p in pList)
					{
						if (!this.HaveParameter(p))
							return false;
					}
					return true;
				}
				catch
				{
					return false;
				}
			}

			/// <summary>
			/// Collects the entries of pList that HaveParameter rejects. Returns null rather than
			/// an empty list when all are present or when pList is empty or null, so callers must
			/// check for null.
			/// </summary>
			public BindingList<CT_Parameter> ParamsNotContained (BindingList<CT_Parameter> pList)
			{
				BindingList<CT_Parameter> retList = null;
				try
				{
					foreach (CT_Parameter p in pList)
					{
						if (!this.HaveParameter(p))
						{
							if (retList == null)
								retList = new BindingList<CT_Parameter>();
							retList.Add(p);
						}
					}
					return retList;
				}
				catch
				{
					return retList;
				}
			}
		}

		#region constructor
		public CT_Tuning()
		{
			parameters = new CT_Tuning.CT_Parameters();
		}

		/// <summary>
		/// A "CPR" prefix is stripped before decompressing. Without the prefix, decompression is
		/// still attempted, and if it throws the string is taken as plain XML. Any later parse
		/// failure leaves an empty parameter set.
		/// </summary>
		public CT_Tuning(string compressedXmlString)
		{
			string newUnCompress = null;

			if(compressedXmlString.StartsWith("CPR"))
				newUnCompress = Ralvero.Core.Syst.Compression.Decompress_String(compressedXmlString.Remove(0, 3));
			else
			{
				try
				{
					newUnCompress = Ralvero.Core.Syst.Compression.Decompress_String(compressedXmlString);
				}
				catch
				{
					newUnCompress = compressedXmlString;
				}
			}
			this.LoadFromUnCompressedString(newUnCompress);
		}

		/// <summary>
		/// Unlike the single-string constructor, this one parses a string without the prefix only
		/// as plain XML. Decompressing a prefixed string is outside any try here.
		/// </summary>
		public CT_Tuning(string compressedXmlString, out bool xmlError)
		{
			xmlError = false;
			string newUnCompress = null;
			if(compressedXmlString.StartsWith("CPR"))
				newUnCompress = Ralvero.Core.Syst.Compression.Decompress_String(compressedXmlString.Remove(0, 3));
			else
				newUnCompress = compressedXmlString;

			// The flag is true for an empty or unparsable string, false when the XML loaded.
			xmlError = !this.LoadFromUnCompressedString(newUnCompress);
		}

		//this is used to load a SQL tuning in a file
		public CT_Tuning(XmlNode nodeParameters)
		{
			// parameters is built directly from the given Pars node; a null node gives an empty
			// set.
			parameters = new CT_Parameters(nodeParameters);
		}

		/// <summary>
		/// Always leaves parameters non-null: a parsed document fills it, while an empty or null
		/// string or invalid XML leaves it empty. Returns true only in the parsed case.
		/// </summary>
		private bool LoadFromUnCompressedString(string unCompressedXmlString)
		{
			try
			{
				if (unCompressedXmlString.Length > 0)
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(unCompressedXmlString);
					parameters = new CT_Parameters(doc);
					return true;
				}
				else
				{
					parameters = new CT_Parameters();
					return false;
				}
			}
			catch
			{
				parameters = new CT_Parameters();
				return false;
			}
		}

		/// <summary>
		/// A non-null file name takes precedence, and xmlString is then ignored. When both are
		/// null, reading Length throws and the catch leaves an empty set, as it does for any load
		/// or parse error.
		/// </summary>
		public CT_Tuning(string xmlString, string xmlFileName)
		{
			try
			{
				if (xmlFileName != null)
				{
					XmlDocument doc = new XmlDocument();
					doc.Load(xmlFileName);
					parameters = new CT_Parameters(doc);
				}
				else if (xmlString.Length > 0)
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(xmlString);
					parameters = new CT_Parameters(doc);
				}
				else
				{
					parameters = new CT_Parameters();
				}
			}
			catch
			{
				parameters = new CT_Parameters();
			}
		}
		/// <summary>
		/// Wraps the Pars node in a Tuning root, the shape that IsValidXml and the loading
		/// constructors look for. InnerXml is returned without an XML declaration.
		/// </summary>
		public string ToXmlString()
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml("<" + CFG_NODE_TUNING_NAME + "></" + CFG_NODE_TUNING_NAME + ">");
			Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, parameters.ToXmlNode(xmlDoc));
			return xmlDoc.InnerXml;
		}

		public string ToXmlStringCompressed()
		{
			// The "CPR" prefix marks the result as compressed for the loading constructors and
			// IsValidXml. If compression returns null, the plain XML is returned without the
			// prefix, which those readers also accept.
			string compressedXmlString	= Ralvero.Core.Syst.Compression.Compress_String(this.ToXmlString());
			if(compressedXmlString != null)
				return "CPR" + compressedXmlString;
			else
				return this.ToXmlString();
		}

		public XmlDocument ToXmlDoc()
		{
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml("<" + CFG_NODE_TUNING_NAME + "></" + CFG_NODE_TUNING_NAME + ">");
			Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, parameters.ToXmlNode(xmlDoc));

			return xmlDoc;
		}
		public XmlNode ToXmlNode(XmlDocument xmlDoc)
		{
			return parameters.ToXmlNode(xmlDoc);
		}

		/// <summary>
		/// Creates the target directory if it is missing, then saves the document. Any failure,
		/// such as an invalid path or denied access, returns false instead of throwing.
		/// </summary>
		public bool ToFile(string fileName)
		{
			try
			{
				string directoryPath = Ralvero.Core.Syst.IO.ExtractPathFromPathAndFile(fileName);
				if(!Directory.Exists(directoryPath))
				{
					Directory.CreateDirectory(directoryPath);
				}
				XmlDocument xmlDoc = this.ToXmlDoc();
				xmlDoc.Save(fileName);
				return true;
			}
			catch
			{
				return false;
			}
		}

		#endregion

		#region public functions
		/// <summary>
		/// Keeps only parameters dated within 120 seconds of the newest one. For example, a newest
		/// entry at 10:05:00 sets the cutoff to 10:03:00, so an entry at 10:02:59 is removed and
		/// one at exactly 10:03:00 stays because the test is strictly less-than. On an empty list,
		/// reading index 0 throws and the method returns false.
		/// </summary>
		public bool PurgeOldParameters()
		{
			try
			{
				bool removed = false;
				DateTime last = parameters.parameterList[0].dateTime;

				for (int i = 1; i < parameters.parameterList.Count; i++)
				{
					if (parameters.parameterList[i].dateTime > last)
						last = parameters.parameterList[i].dateTime;
				}

				// As in RemoveSection, the index advances only when nothing was removed at that
				// slot.
				for (int i = 0; i < parameters.parameterList.Count; )
				{
					if (parameters.parameterList[i].dateTime < last.AddSeconds(-120.0))
					{
                        parameters.parameterList.RemoveAt(i);
						removed = true;
					}
					else
					{
						i++;
					}
				}

				return removed;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Compares product name and version, then each parameter position by position, so the same
		/// entries in a different order count as different. Timestamps and anaCounter are ignored.
		/// A null tuning makes the access throw, which returns false.
		/// </summary>
		public bool IsSimilarTo(CT_Tuning tuning)
		{
			try
			{
				if (this.parameters.productName != tuning.parameters.productName)
					return false;
				if (this.parameters.version != tuning.parameters.version)
					return false;
				if (this.parameters.parameterList.Count != tuning.parameters.parameterList.Count)
					return false;
				for (int i = 0; i < this.parameters.parameterList.Count; i++)
				{
					if (this.parameters.parameterList[i].Section != tuning.parameters.parameterList[i].Section)
						return false;
					if (this.parameters.parameterList[i].Variable != tuning.parameters.parameterList[i].Variable)
						return false;
					if (this.parameters.parameterList[i].Value != tuning.parameters.parameterList[i].Value)
						return false;
					if (this.parameters.parameterList[i].userLevels != tuning.parameters.parameterList[i].userLevels)
						return false;
				}
				return true;
			}
			catch { return false; }
		}

		public bool GetVariableValue(string sectionName, string variableName, out string value)
		{
			return this.parameters.GetVariableValue(sectionName, variableName, out value);
		}

		/// <summary>
		/// Builds new CT_Parameter objects instead of sharing them, so editing the clone's entries
		/// leaves this tuning unchanged. It copies the product name, the version, and each entry's
		/// section, variable, value, user level and timestamp.
		/// </summary>
		public CT_Tuning GetClone()
		{
			CT_Tuning retVal = new CT_Tuning();
			retVal.parameters.productName = this.parameters.productName;
			retVal.parameters.version = this.parameters.version;
			for(int nList=0 ; nList < this.parameters.parameterList.Count; nList++)
			{
				CT_Tuning.CT_Parameters.CT_Parameter p = new CT_Parameters.CT_Parameter();
				p.Section = this.parameters.parameterList[nList].Section;
				p.Variable = this.parameters.parameterList[nList].Variable;
				p.Value = this.parameters.parameterList[nList].Value;
				p.userLevels = this.parameters.parameterList[nList].userLevels;
				p.dateTime = this.parameters.parameterList[nList].dateTime;
				retVal.parameters.parameterList.Add(p);
			}
			return retVal;
		}


		#endregion
	}



}
