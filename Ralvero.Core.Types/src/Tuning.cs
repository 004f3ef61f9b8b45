/*
 * Models a tuning as an ordered list of modules, and each module holds named parameters with a
 * typed value, default, current value, limits, user level, read-only flag and availability. A
 * tuning can be read from XML text, either plain or compressed behind a "CPR" prefix, from a file,
 * from an XML node or from a flat CT_Tuning. It is written back the same ways, with one Pars
 * element per module and one Par element per parameter. Other methods compare tunings at several
 * levels of strictness, reshape one to match a definition tuning, merge analyzer-side values into
 * it and filter it by availability. Many of these move Module and Parameter objects between
 * tunings without copying them, so two tunings can share and change the same objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types {
	/// <summary>
	/// All state lives in the public modules list. Modules and parameters are looked up by name
	/// with ordinal ==, and the first match wins, so a later entry with a duplicate name cannot be
	/// reached by lookup.
	/// </summary>
	public class Tuning {

        #region Const

        public const int MinXmlStringSize = 17;

        /// <summary>
        /// Root element written by ToXmlDoc and ToXmlNode. The readers below try this name first,
        /// then the five public names in a fixed order.
        /// </summary>
        private const string CFG_NODE_TUNING_NAME = "Tuning";
		public const string CFG_NODE_TUNING_NAME_AID_SRV = "TuningAidSrv";
		public const string CFG_NODE_TUNING_NAME_AID = "TuningAid";
		public const string CFG_NODE_TUNING_NAME_REC_SRV = "TuningRecSrv";
		public const string CFG_NODE_TUNING_NAME_REC = "TuningRec";
        public const string CFG_NODE_TUNING_NAME_CONFIG = "Config";
      

        /// <summary>
        /// Holds only string constants naming modules and parameters. Each value must match the
        /// stored text exactly, because every lookup in this class compares names with ordinal
        /// string equality.
        /// </summary>
        public class AcapConfigParameters
        {
            public const string Stream_Module = "stream";
            public const string Stream_Param_Osd = "draw_OSD";

            public const string Image_Module = "image";
            public const string Image_Param_EnableDlIncident = "EnableDLIncident";
            public const string Image_Param_ImageNOffsetSec = "Image%IOffsetSec";
            public const string Image_Param_ImageBufferPeriodMSec = "ImageBufferPeriodMSec";
            public const string Image_Param_ImageBufferSize = "ImageBufferSize";
            public const string Image_Param_IncImageNb = "IncImageNb";
            public const string Image_Param_IncTypeTarget = "IncTypeTarget";
        }

        public class AnaRecParameters
        {
            /// <summary>
            /// The first six constants are allowed values and the rest are parameter names.
            /// RtspStream1LowerTransport and RtspStream2LowerTransport hold the same text, so both
            /// resolve to a single parameter name within a module.
            /// </summary>
            public const string RtspStreamMultiCast_unicast = "unicast";
            public const string RtspStreamMultiCast_multicast = "multicast";
            public const string RtspStreamCodec_h264 = "h264";
            public const string RtspStreamCodec_mpeg4 = "mpeg4";
            public const string RtspLowerTransport_udp = "udp";
            public const string RtspLowerTransport_tcp = "tcp";

            public const string RtspStream1Url = "stream1_url";
            public const string RtspStream1MultiCast = "stream1_unicast/multicast";
            public const string RtspStream1KeepAlive = "keep_alive(0-auto)";
            public const string RtspStream1Codec = "stream1_codec(mpeg4,h264)";
            public const string RtspStream1LowerTransport = "udp/tcp";
            public const string RtspStream1Decimation = "stream1_decimation";

            public const string RtspStream2Url = "stream2_url";
            public const string RtspStream2MultiCast = "stream2_unicast/multicast";
            public const string RtspStream2Codec = "stream2_codec(mpeg4,h264)";
            public const string RtspStream2LowerTransport = "udp/tcp";

            public const string Module_IP_Dai2 = "IP_Dai2";
            public const string CameraType = "CameraType";
            public const string CameraSensitivity = "CameraSensitivity";
        }

        public class RedLightParameters
        {
            public const string AmbRtsp = "AmbRtsp";
            public const string LprRtsp = "LprRtsp";
        }

        public class LprMgtUnitParameters
        {
            public const string ParamCameraName = "CameraName";
            public const string ParamRoad = "Route";
            public const string ParamRoadDirection = "Sens Autoroute";
            public const string ParamCameraKp = "CameraPk";
            public const string ParamGantry = "Portique";
            public const string ParamDRE = "DRE";
            public const string ParamSite = "Site";
            public const string ParamGrpSite = "GroupeSite";
            public const string LevenshteinTh = "LevenshteinTh";
            public const string ConfidenceRateTh = "ConfidenceRateTh";
        }
        #endregion

        #region IsValidXml

        /// <summary>
        /// Returns true when the text parses as XML and one of six root names is found. Any
        /// exception, including a null argument or a failed decompression, returns false. A leading
        /// "CPR" marks compressed text: the three prefix characters are removed and the rest is
        /// decompressed before parsing, which matches what ToXmlStringCompressed produces.
        /// </summary>
        public static bool IsValidXml(string xmlString) {
			try {
				string s = null;
				if (xmlString.StartsWith("CPR")) {
					s = Ralvero.Core.Syst.Compression.Decompress_String(xmlString.Remove(0,3));
				}
				else {
					s = xmlString;
				}
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(s);
				// Roots are tried in the order Tuning, TuningAidSrv, TuningRecSrv, TuningAid,
				// TuningRec, Config, and the first one found wins. The string constructor repeats
				// this same order.
				XmlNode nodeTuning = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_TUNING_NAME);
				if(nodeTuning == null) {
					nodeTuning = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_TUNING_NAME_AID_SRV);
				}
				if(nodeTuning == null) {
					nodeTuning = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_TUNING_NAME_REC_SRV);
				}
				if(nodeTuning == null) {
					nodeTuning = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_TUNING_NAME_AID);
				}
				if(nodeTuning == null) {
					nodeTuning = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_TUNING_NAME_REC);
				}
				if(nodeTuning == null) {
					nodeTuning = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_TUNING_NAME_CONFIG);
				}
				return nodeTuning != null;
			}
			catch {
				return false;
			}
		}

		#endregion

		#region Variables

		/// <summary>
		/// Many methods below add Module objects taken from another Tuning without copying them, so
		/// one Module can end up shared by two tunings.
		/// </summary>
		public List<Module> modules = new List<Module>();
		#endregion

		#region Constructors
		public Tuning() {}
				
		/// <summary>
		/// Wraps one module without copying it. ToAnaFolder uses this to write each module to its
		/// own file.
		/// </summary>
		public Tuning(Module module) {
			modules.Add(module);
		}

		/// <summary>
		/// Groups the flat CT_Tuning list by Section. The first parameter of a section creates a
		/// Module whose name and file name are both the section, and later parameters of that
		/// section join it. Example: entries (A,x), (B,y), (A,z) give modules A[x,z] and B[y].
		/// ReadOnly stays false here; the two-argument overload sets it.
		/// </summary>
		public Tuning(CT_Tuning ctTuning) {
			foreach(CT_Tuning.CT_Parameters.CT_Parameter ctParam in ctTuning.parameters.parameterList) {
				Module.Parameter p = new Module.Parameter();
				p.Name				  = ctParam.Variable;
				p.Value				  = ctParam.Value;
				p.UserLevels		= ctParam.userLevels;
				Module m = GetModule(ctParam.Section);
				if(m == null) {
					m = new Module(ctParam.Section, ctParam.Section);
					modules.Add(m);
				}
				m.parameters.Add(p);
			}
		}

		/// <summary>
		/// Same grouping as the one-argument overload, but every parameter gets the given readOnly
		/// flag.
		/// </summary>
		public Tuning(CT_Tuning ctTuning, bool readOnly) {
			foreach (CT_Tuning.CT_Parameters.CT_Parameter ctParam in ctTuning.parameters.parameterList) {
				Module.Parameter p = new Module.Parameter();
				p.Name					= ctParam.Variable;
				p.Value					= ctParam.Value;
				p.UserLevels		= ctParam.userLevels;
				p.ReadOnly			= readOnly;
				Module m = GetModule(ctParam.Section);
				if (m == null) {
					m = new Module(ctParam.Section, ctParam.Section);
					modules.Add(m);
				}
				m.parameters.Add(p);
			}
		}

		/// <summary>
		/// A non-null xmlFileName wins, and xmlString is then ignored. Any failure while loading or
		/// searching is swallowed and leaves an empty tuning. If the string is empty after
		/// decompression, LoadXml is skipped, so the search runs on an empty document and also
		/// yields no modules.
		/// </summary>
		public Tuning(string xmlString, string xmlFileName) {
			XmlNode nodeTuning=null;
			try {
				XmlDocument xmlDoc = new XmlDocument();
				if (xmlFileName != null) {
					xmlDoc.Load(xmlFileName);
				}
				else {
					string s = null;
					if (xmlString.StartsWith("CPR")) {
                        s = Ralvero.Core.Syst.Compression.Decompress_String(xmlString.Remove(0,3));
					}
					else {
						s = xmlString;
					}

                    if (s.Length > 0)
                    {
                        xmlDoc.LoadXml(s);
                    }
				}
				nodeTuning = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_TUNING_NAME);
				if(nodeTuning == null) {
					nodeTuning = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_TUNING_NAME_AID_SRV);
				}
				if(nodeTuning == null) {
					nodeTuning = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_TUNING_NAME_REC_SRV);
				}
				if(nodeTuning == null) {
					nodeTuning = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_TUNING_NAME_AID);
				}
				if(nodeTuning == null) {
					nodeTuning = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_TUNING_NAME_REC);
				}
                if (nodeTuning == null) {
                    nodeTuning = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_TUNING_NAME_CONFIG);
                }
			}
			catch {}

			// Each child of the found root becomes a Module. A child whose parse throws is skipped
			// instead of aborting the whole load.
			if(nodeTuning != null) {
				XmlNodeList l = xml.XML_NODE_GetChilds(nodeTuning);
				if(l != null) {
					foreach(XmlNode node in l) {
						try {
							modules.Add(new Module(node));
						}
						catch {}
					}
				}
			}
		}

		/// <summary>
		/// The node passed here is itself the root, and its children are the modules. Unlike the
		/// string constructor, a Module that throws here propagates to the caller.
		/// </summary>
		public Tuning(XmlNode nodeTuningDef) {
			if (nodeTuningDef != null) {
				XmlNodeList l = xml.XML_NODE_GetChilds(nodeTuningDef);
				if (l != null) {
					foreach (XmlNode node in l) {
						modules.Add(new Module(node));
					}
				}
			}
		}

		/// <summary>
		/// Passing a null file name forces the string path, so both compressed and plain text are
		/// accepted.
		/// </summary>
		public static Tuning FromConfigXmlString(string xmlString) {
			return new Tuning(xmlString, null);
		}

		#endregion

		#region ToXmlString

		public string ToXmlString() {
			return ToXmlDoc().InnerXml;
		}
		/// <summary>
		/// Same content as ToXmlString but under a Config root instead of Tuning. The readers above
		/// accept both roots.
		/// </summary>
		public string ToConfigXmlString() {
			return ToConfigXmlDoc().InnerXml;
		}

		/// <summary>
		/// The output starts with "CPR" so that IsValidXml and the string constructor know to
		/// decompress it. If Compress_String returns null, the plain XML is returned instead, and
		/// the readers accept that too.
		/// </summary>
		public string ToXmlStringCompressed() {
			string s = Ralvero.Core.Syst.Compression.Compress_String(ToXmlString());
			if (s != null) {
                return "CPR" + s;
			}
			else {
				return ToXmlString();
			}
		}

		#endregion

		#region ToXmlDoc

		/// <summary>
		/// Builds a new document with an empty Tuning root and attaches one Pars node per module in
		/// list order. Each module node is created against ret so that it belongs to that document.
		/// </summary>
		public XmlDocument ToXmlDoc() {
        XmlDocument ret = new XmlDocument();

			ret.LoadXml("<"+CFG_NODE_TUNING_NAME+"></"+CFG_NODE_TUNING_NAME+">");
            if (modules != null) {
                foreach (Module box in modules) {
					xml.AddNodeToDocument(ret, box.ToXmlNode(ret));
                }
            }
			return ret;
		}

		public XmlDocument ToConfigXmlDoc() {
			XmlDocument ret = new XmlDocument();
			ret.LoadXml("<"+CFG_NODE_TUNING_NAME_CONFIG+"></"+CFG_NODE_TUNING_NAME_CONFIG+">");
			if (modules != null) {
				foreach (Module box in modules) {
					xml.AddNodeToDocument(ret, box.ToXmlNode(ret));
				}
			}
			return ret;
		}


		/// <summary>
		/// Writes only when the serialized text differs from the text the file holds now, so an
		/// unchanged tuning leaves the file untouched. A missing or unreadable file leaves
		/// xmlDocOld empty, which never matches a built document, so the file gets written. Returns
		/// true both when it writes and when it skips, and false only when building or saving
		/// throws.
		/// </summary>
		public bool ToFile(string xmlFileName) {
			XmlDocument xmlDocOld = new XmlDocument();
			try {
				xmlDocOld.Load(xmlFileName);
			}
			catch {
			}

			try {
				XmlDocument xmlDoc = ToXmlDoc();
				if (xmlDoc.InnerXml != xmlDocOld.InnerXml) {
					xmlDoc.Save(xmlFileName);
				}
				return true;
			}
			catch {
				return false;
			}
		}
		#endregion

		#region ToXmlNode
		/// <summary>
		/// Builds a Tuning node inside a document the caller supplies, for embedding. Unlike
		/// ToXmlDoc, it does not attach the node anywhere.
		/// </summary>
		public XmlNode ToXmlNode(XmlDocument xmlDoc) {
			XmlNode ret = xml.XML_NODE_Create(xmlDoc, CFG_NODE_TUNING_NAME);

            if (modules != null) {
                foreach (Module box in modules) {
					xml.XML_NODE_AppendChildNode(ret, box.ToXmlNode(xmlDoc));
                }
            }
			return ret;
		}

		/// <summary>
		/// A null name falls back to the Tuning root name. Any other name becomes the element name,
		/// and the string reader only recognizes it if it is one of the six root names.
		/// </summary>
		public XmlNode ToXmlNode(XmlDocument xmlDoc, string name) {
			XmlNode ret = null;
			if (name != null) {
				ret = xml.XML_NODE_Create(xmlDoc, name);
			}
			else {
				ret = xml.XML_NODE_Create(xmlDoc, CFG_NODE_TUNING_NAME);
			}

			if (modules != null) {
				foreach (Module box in modules) {
					xml.XML_NODE_AppendChildNode(ret, box.ToXmlNode(xmlDoc));
				}
			}
			return ret;
		}
		#endregion

		#region ToString
		/// <summary>
		/// Example: two modules with 3 and 4 parameters give "Modules:2 Parameters:7".
		/// </summary>
		public override string ToString() {
			int i=0;
			foreach(Module mod in modules) {
				i += mod.parameters.Count;
			}
            return "Modules:" + modules.Count + " Parameters:" + i;
        }

		/// <summary>
		/// Nulls are handled by reference: two nulls are equal and one null is unequal. Otherwise
		/// the content is compared through MyEquals.
		/// </summary>
		public static bool operator ==(Tuning a, Tuning b) {
			if((object) a != null && (object) b == null) { return false; }
			if((object) a == null && (object) b != null) { return false; }
			if((object) a == null && (object) b == null) { return true; }
			return a.MyEquals(b);
		}

		public static bool operator !=(Tuning a, Tuning b) {
			if((object) a != null && (object) b == null) { return true; }
			if((object) a == null && (object) b != null) { return true; }
			if((object) a == null && (object) b == null) { return false; }
			return !a.MyEquals(b);
		}

		/// <summary>
		/// A null obj reaches MyEquals, where t.modules throws and the catch returns false.
		/// </summary>
		public override bool Equals(object obj) { 
			return MyEquals((Tuning)obj);
		}

		/// <summary>
		/// Equal when the module counts match and every module, looked up by name on each side,
		/// compares equal with Module's == operator (name, file name and parameters). The check
		/// runs in both directions because of duplicate names. Example: [A,A] against [A,B] passes
		/// the first loop, but the second loop finds no B here and returns false.
		/// </summary>
		public bool MyEquals(Tuning t) {
			try {
				if(modules.Count != t.modules.Count) { return false; }
				foreach(Module mod1 in modules) {
					Module mod2 = t.GetModule(mod1.ModuleName);
					if(mod2 == null) { return false; }
					if(mod1 != mod2) { return false; }
				}
				foreach(Module mod2 in t.modules) {
					Module mod1 = GetModule(mod2.ModuleName);
					if(mod1 == null) { return false; }
					if(mod2 != mod1) { return false; }
				}
				return true;
			}
			catch {
				return false;
			}
		}

		/// <summary>
		/// Same structure as MyEquals, but modules are compared with
		/// Module.IsSimilarExceptDefaultValues, which in the end checks only parameter names and
		/// the text of each Value.
		/// </summary>
		public bool IsSimilarExceptDefaultValues(Tuning t) {
			try {
				if(modules.Count != t.modules.Count) { return false; }
				foreach(Module mod1 in modules) {
					Module mod2 = t.GetModule(mod1.ModuleName);
					if(mod2 == null) { return false; }
					if(!mod1.IsSimilarExceptDefaultValues(mod2)) { return false; }
				}
				foreach(Module mod2 in t.modules) {
					Module mod1 = GetModule(mod2.ModuleName);
					if(mod1 == null) { return false; }
					if(!mod2.IsSimilarExceptDefaultValues(mod1)) { return false; }
				}
				return true;
			}
			catch {
				return false;
			}
		}

		/// <summary>
		/// Pairs modules as MyEquals does. At parameter level it ignores Value and CurrentValue,
		/// but it still checks defaults, limits, levels, the read-only flag and possible values.
		/// </summary>
		public bool IsSimilarExceptCurrentValues(Tuning t) {
			try {
				if(modules.Count != t.modules.Count) { return false; }
				foreach(Module mod1 in modules) {
					Module mod2 = t.GetModule(mod1.ModuleName);
					if(mod2 == null) { return false; }
					if(!mod1.IsSimilarExceptCurrentValues(mod2)) { return false; }
				}
				foreach(Module mod2 in t.modules) {
					Module mod1 = GetModule(mod2.ModuleName);
					if(mod1 == null) { return false; }
					if(!mod2.IsSimilarExceptCurrentValues(mod1)) { return false; }
				}
				return true;
			}
			catch {
				return false;
			}
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
		#endregion

		#region GetParameter
		/// <summary>
		/// Used by CorrectFromDefinition on both this tuning and the definition.
		/// </summary>
		bool ContainsModule(string moduleName) {
			if(modules != null) {
				foreach(Module mod in modules) {
					if(mod.ModuleName == moduleName) {
						return true;
					}
				}
			}
			return false;
		}
		public Module GetModule(string moduleName) {
			if(modules != null) {
				foreach(Module mod in modules) {
					if(mod.ModuleName == moduleName) {
						return mod;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Searches every module in list order and returns the first parameter with that name, so
		/// the same name in a later module is never reached. GetParameterEx with a module name
		/// narrows the search.
		/// </summary>
		public Module.Parameter GetParameter(string parameterName) {
			if(modules != null) {
				foreach(Module mod in modules) {
					foreach(Module.Parameter p in mod.parameters) {
						if(p.Name == parameterName) {
							return p;
						}
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Searches only modules with a matching name. If two modules share that name, the second
		/// is searched when the first lacks the parameter.
		/// </summary>
		public Module.Parameter GetParameterEx(string moduleName, string parameterName) {
			if(modules != null) {
				foreach(Module mod in modules) {
					if(mod.ModuleName == moduleName) {
						foreach(Module.Parameter p in mod.parameters) {
							if(p.Name == parameterName) {
								return p;
							}
						}
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Reports where the first match lives through the out values, which stay empty strings
		/// when nothing is found. AddParameterIfNotExistFromDefinition uses them to recreate the
		/// module.
		/// </summary>
		Module.Parameter GetParameterEx(string parameterName, out string moduleName, out string fileName) {
			moduleName = "";
			fileName = "";
			if(modules != null) {
				foreach(Module mod in modules) {
					foreach(Module.Parameter p in mod.parameters) {
						if(p.Name == parameterName) {
							moduleName = mod.ModuleName;
							fileName = mod.FileName;
							return p;
						}
					}
				}
			}
			return null;
		}
		Module.Parameter GetParameterEx(string moduleName, string parameterName, out string fileName) {
			fileName = "";
			if(modules != null) {
				foreach(Module mod in modules) {
					if(mod.ModuleName == moduleName) {
						foreach(Module.Parameter p in mod.parameters) {
							if(p.Name == parameterName) {
								fileName = mod.FileName;
								return p;
							}
						}
					}
				}
			}
			return null;
		}
		#endregion

		#region XmlModifications
		/// <summary>
		/// Reshapes this tuning to match the definition in three passes and returns true if any
		/// pass changed something. First, modules the definition lacks are removed, and each kept
		/// module is corrected parameter by parameter. Second, definition modules missing here are
		/// added as the same objects, not copies. Third, every parameter is marked as available on
		/// both sides.
		/// </summary>
		public bool CorrectFromDefinition(Tuning tuningDefinition) {
			bool bModif=false;

			int i=0;
			// The index only advances when nothing is removed, so the item that shifts into slot i
			// is still checked. Example: [X,Y,Z] with only Y defined: X is removed at i=0, Y (now
			// at 0) is corrected and i becomes 1, Z is removed at i=1, leaving [Y].
			while(i<modules.Count) {
				if(tuningDefinition.ContainsModule(modules[i].ModuleName) == false) {
					modules.RemoveAt(i);
					bModif = true;
				}
				else {
					if(modules[i].CorrectFromDefinition(tuningDefinition.GetModule(modules[i].ModuleName))) {
						bModif = true;
					}
					i++;
				}      
			}

			foreach (Module box in tuningDefinition.modules) {
				if (ContainsModule(box.ModuleName) == false) {
					modules.Add(box);
					bModif = true;
				}
			}

			// Runs after the additions, so modules just taken from the definition are also forced
			// to Both. Each parameter that was not already Both counts as a change.
			foreach (Module box in modules) {
				foreach (Module.Parameter param in box.parameters) {
					if (param.AvailableOn != Module.Parameter.EAvailableOn.Both) {
						param.AvailableOn = Module.Parameter.EAvailableOn.Both;
						bModif = true;
					}
				}
			}
			return bModif;
		}

		/// <summary>
		/// Returns true only when something was added. A missing module is created with
		/// fileNameToAdd; for an existing module that argument is ignored and the module keeps its
		/// file name. The parameter object itself is inserted, not a copy.
		/// </summary>
		public bool AddParameterIfNotExist(string moduleNameToAdd, string fileNameToAdd, Module.Parameter parameterToAdd) {
			if (parameterToAdd != null) {
				Tuning.Module module = GetModule(moduleNameToAdd);
				if (module == null) {
					Tuning.Module newModule = new Tuning.Module(moduleNameToAdd, fileNameToAdd);
					newModule.parameters.Add(parameterToAdd);
					modules.Add(newModule);
					return true;
				}
				else {
					if (module.GetParameter(parameterToAdd.Name) == null) {
						module.parameters.Add(parameterToAdd);
						return true;
					} else {
						return false;
					}
				}
			}
			return false;
		}



		/// <summary>
		/// Takes the first match across all definition modules and adds that same parameter object
		/// under its module and file name. Returns false when the definition has no such name or
		/// this tuning already has it in that module.
		/// </summary>
		public bool AddParameterIfNotExistFromDefinition(Tuning tuningDefinition, string parameterName) {
			string moduleName="";
			string fileName = "";
			Module.Parameter parameter = tuningDefinition.GetParameterEx(parameterName, out moduleName, out fileName);
			if(parameter != null) {
				return AddParameterIfNotExist(moduleName, fileName, parameter);
			}
			return false;
		}


		/// <summary>
		/// Same as the overload above, but restricted to the named definition module, which also
		/// supplies the file name.
		/// </summary>
		public bool AddParameterIfNotExistFromDefinition(Tuning tuningDefinition, string moduleName, string parameterName) {
			string fileName = "";
			Module.Parameter parameter = tuningDefinition.GetParameterEx(moduleName, parameterName, out fileName);
			if(parameter != null) {
				return AddParameterIfNotExist(moduleName, fileName, parameter);
			}
			return false;
		}
		#endregion

		#region Extractions
		/// <summary>
		/// Deep copy: each module is cloned through an XML round trip, so the clone shares no
		/// Module or Parameter objects with this tuning.
		/// </summary>
		public Tuning GetClone() {
            Tuning ret = new Tuning();
            foreach (Module box in modules) {
                ret.modules.Add(box.GetClone());
            }
            return ret;
        }

		/// <summary>
		/// Keeps only the modules and parameters of this tuning whose names the definition also
		/// has, and takes each file name from the definition module. The kept Parameter objects are
		/// shared, so edits made through the result also change this tuning. Two modules here with
		/// the same name merge into one result module.
		/// </summary>
		public Tuning ExtractFromDefinition(Tuning tuningDefinition) {
			Tuning t = new Tuning();
			foreach(Module mod in this.modules) {
				Module m = tuningDefinition.GetModule(mod.ModuleName);
				if(m!= null) {
					Module m2 = t.GetModule(mod.ModuleName);
					if(m2 == null) {
						m2 = new Module(mod.ModuleName, m.FileName);
						t.modules.Add(m2);
					}

					foreach(Module.Parameter p in mod.parameters) {
						if(m.GetParameter(p.Name) != null) {
							m2.parameters.Add(p);
						}
					}
				}
			}
			return t;
		}

		/// <summary>
		/// Result modules are new objects, but their parameters are the same objects as here. A
		/// parameter whose AvailableOn is NotDefined appears in neither this extraction nor
		/// ExtractForAnalyzer.
		/// </summary>
		public Tuning ExtractForServer() {
			Tuning t = new Tuning();
			foreach(Module mod in this.modules) {
				t.modules.Add(mod.ExtractForServer());
			}
			return t;
		}

		public Tuning ExtractForAnalyzer() {
			Tuning t = new Tuning();
			foreach(Module mod in this.modules) {
				t.modules.Add(mod.ExtractForAnalyzer());
			}
			return t;
		}
		#endregion

		#region UPDATE VALUES

		/// <summary>
		/// Merges analyzer-side state into this tuning and labels each parameter with where it
		/// exists. A matched parameter takes the analyzer's Value as its CurrentValue, along with
		/// its limits, type, default, levels, possible values and read-only flag, and becomes Both.
		/// A parameter found only here becomes Server. Analyzer parameters or modules missing here
		/// are appended as the analyzer's own objects and marked Analyzer, which also changes them
		/// inside tuningAna. A null argument does nothing.
		/// </summary>
		public void LoadCurrentValues(Tuning tuningAna) {
			if(tuningAna != null) {
				foreach(Module box in this.modules) {
					Module boxAna = tuningAna.GetModule(box.ModuleName);
					if(boxAna != null) {
						// dans le cas ds derection montante des DRE, le tuning est commun et les B ne sont pas correct et différents
						if (boxAna.FileName.StartsWith("B") && boxAna.FileName.Contains("_")) {
							box.Corrupted = (box.FileName == "" || box.FileName != boxAna.FileName);
						}
						else {
							box.FileName = boxAna.FileName;
						}
						foreach(Module.Parameter p in box.parameters) {
							Module.Parameter pAna = boxAna.GetParameter(p.Name);
							if(pAna != null) {
								p.ReadOnly = pAna.ReadOnly;
								p.CurrentValue = pAna.Value;
								p.MinValue = pAna.MinValue;
								p.MaxValue = pAna.MaxValue;
								p.DataType = pAna.DataType;
								p.DefaultValue = pAna.DefaultValue;
								p.UserLevels = pAna.UserLevels;
								p.PossibleVal = pAna.PossibleVal;
								p.AvailableOn = Module.Parameter.EAvailableOn.Both;
							}
							else {
								p.AvailableOn = Module.Parameter.EAvailableOn.Server;
							}
						}
					}
					else {
						foreach(Module.Parameter p in box.parameters) {
							p.AvailableOn = Module.Parameter.EAvailableOn.Server;                           
						}
					}
				}
				foreach(Module boxAna in tuningAna.modules) {
					Module box = this.GetModule(boxAna.ModuleName);
					if(box != null) {
						foreach(Module.Parameter pAna in boxAna.parameters) {
							if(box.GetParameter(pAna.Name) == null) {
								pAna.AvailableOn = Module.Parameter.EAvailableOn.Analyzer;
								box.parameters.Add(pAna);
							}
						}
					}
					else {
						foreach(Module.Parameter pAna in boxAna.parameters) {
							pAna.AvailableOn = Module.Parameter.EAvailableOn.Analyzer;
						}
						this.modules.Add(boxAna);
					}
				}
			}
		}


		/// <summary>
		/// Unknown modules and parameters are added as the given objects. Existing parameters get
		/// only their Value, through Parameter.UpdateValue, which skips read-only ones. Unlike
		/// UpdateValue, this method also adds and returns nothing.
		/// </summary>
		public void AddOrUpdateValue(Tuning tuningToAdd) {
			if(tuningToAdd != null) {
				foreach(Module modToAdd in tuningToAdd.modules) {  
					Module mod = this.GetModule(modToAdd.ModuleName);
					if(mod == null) {
						this.modules.Add(modToAdd);
					}
					else {
						foreach(Module.Parameter pToAdd in modToAdd.parameters) {
							Module.Parameter p = mod.GetParameter(pToAdd.Name);
							if(p == null) {
								mod.parameters.Add(pToAdd);
							}
							else {
								p.UpdateValue(pToAdd);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Changes only parameters present on both sides and never adds. Returns true when at least
		/// one Value was actually replaced, so read-only parameters and equal values leave it
		/// false.
		/// </summary>
		public bool UpdateValue(Tuning tuningToUpdate) {
			bool ret = false;
			if(tuningToUpdate != null) {
				foreach(Module modToUpdate in tuningToUpdate.modules) {  
					Module mod = this.GetModule(modToUpdate.ModuleName);
					if(mod != null) {
						foreach(Module.Parameter pToUpdate in modToUpdate.parameters) {
							Module.Parameter p = mod.GetParameter(pToUpdate.Name);
							if(p != null) {
								if (p.UpdateValue(pToUpdate)){
									ret = true;
								}
							}
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Same as AddOrUpdateValue, except that existing parameters go through Parameter.Update,
		/// which copies type, value, default, possible values, limits and levels even on read-only
		/// parameters.
		/// </summary>
		public void AddOrUpdate(Tuning tuningToAdd) {
			if(tuningToAdd != null) {
				foreach(Module modToAdd in tuningToAdd.modules) {   
					Module mod = this.GetModule(modToAdd.ModuleName);
					if(mod == null) {
						this.modules.Add(modToAdd);
					}
					else {
						foreach(Module.Parameter pToAdd in modToAdd.parameters) {
							Module.Parameter p = mod.GetParameter(pToAdd.Name);
							if(p == null) {
								mod.parameters.Add(pToAdd);
							}
							else {
								p.Update(pToAdd);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets every parameter to the given availability and copies Value into CurrentValue, so
		/// both sides read as agreeing. An exception on one parameter is swallowed and the loop
		/// goes on.
		/// </summary>
		public void SetAvailableOnAndCurrentValue(Module.Parameter.EAvailableOn availableOn) {
			foreach(Module box in this.modules) {
				foreach(Module.Parameter param in box.parameters) {
					try {
						param.AvailableOn = availableOn;
						param.CurrentValue = param.Value;
					}
					catch {
					}
				}
			}
		}
		#endregion

		#region TO CAMERA FOLDER
		/// <summary>
		/// Writes each module to its own "folderName\fileName.par.xml" file through ToFile, so
		/// unchanged files are not rewritten. A failed write sets the result to false, but the
		/// remaining modules are still tried. An exception outside ToFile, such as a null FileName,
		/// ends the loop and returns false.
		/// </summary>
		public bool ToAnaFolder(string folderName, int cameraIndex) {
			try {
				bool ret = true;
				if (modules != null) {
					foreach (Module box in modules) {
						string fileName = box.FileName;
						// Example: FileName "B3_cam" with cameraIndex 0 gives sensor "B3",
						// replacement "B1" and the file "B1_cam.par.xml". Replace swaps every
						// occurrence of the prefix text, not only the first. Names that do not
						// start with "B" or that lack "_" are kept unchanged.
						int spaceIndex = fileName.IndexOf("_");
						if (spaceIndex >= 0 && fileName.StartsWith("B")) {
							string sensor = fileName.Substring(0, spaceIndex);
							string sensorToChg = "B" + (cameraIndex + 1);

							fileName = fileName.Replace(sensor, sensorToChg);
						}

						string file2 = folderName + "\\" + fileName + ".par.xml";

						Tuning t = new Tuning(box);
						if (t.ToFile(file2) == false) {
							ret = false;
						}
					}
				}
				return ret;
			}
			catch {
				return false;
			}
		}
		

		#endregion
		/// <summary>
		/// Flattens the modules into CT_Tuning entries of module name, parameter name and the
		/// Value's text, and carries user levels but not the read-only flag or limits. When
		/// GetParameterIndex returns a non-negative index for a new entry, that entry is
		/// overwritten, so a later duplicate replaces an earlier one instead of being appended.
		/// </summary>
		public CT_Tuning ToTuning() {
			CT_Tuning ret = new CT_Tuning();
			if(modules != null) {
				foreach (Module mod in modules) {
					if(mod.parameters != null) {
						foreach (Module.Parameter p in mod.parameters) {
							CT_Tuning.CT_Parameters.CT_Parameter parameter = new CT_Tuning.CT_Parameters.CT_Parameter(mod.ModuleName, p.Name, p.Value.ToString());
						    parameter.userLevels = p.UserLevels;
							int index = ret.parameters.GetParameterIndex(parameter);
							if(index < 0) {
								ret.parameters.parameterList.Add(parameter);
							}
							else {
								ret.parameters.parameterList[index] = parameter;
							}
						}
					}
				}
			}
			return ret;
		}

		#region

        /// <summary>
        /// Returns oldValue only when the parameter is not found. When it is found but its Value
        /// text is not a valid int, TryParse still writes its out value, so the result is 0 rather
        /// than oldValue. The same rule makes GetBoolParameterValue return false.
        /// </summary>
        public int GetIntParameterValue(string moduleName, string paramName, int oldValue) {
			int value = oldValue;
			Module.Parameter p = GetParameterEx(moduleName, paramName);
			if(p != null) {
				int.TryParse(p.Value.ToString(), out value);
			}
			return value;
		}

		public bool GetBoolParameterValue(string moduleName, string paramName, bool oldValue) {
			bool value = oldValue;
			Module.Parameter p = GetParameterEx(moduleName, paramName);
			if(p != null) {
				bool.TryParse(p.Value.ToString(), out value);
			}
			return value;
		}

		/// <summary>
		/// Returns the Value's text. oldValue is used only when the module or the parameter is
		/// missing.
		/// </summary>
		public string GetStringParameterValue(string moduleName, string paramName, string oldValue) {
			string value = oldValue;
			Module.Parameter p = GetParameterEx(moduleName, paramName);
			if(p != null) {
				value = p.Value.ToString();
			}
			return value;
		}
		
		#endregion

		#region Module Class

		/// <summary>
		/// One named group of parameters tied to a file name. It is serialized as a Pars element
		/// with Module and FileName attributes and one Par child per parameter.
		/// </summary>
		public class Module {

			#region Const
			public const string CFG_NODE_MODULE	 = "Pars";
		private	const string CFG_ATTR_MODULE	 = "Module";
			private const string CFG_ATTR_FILENAME = "FileName";
			private const string CFG_ATTR_CORRUPTED = "Corrupted";
            private const string CFG_ATTR_ANACOUNTER = "AnaCounter";
            #endregion

            #region Variables
            private string _moduleName		 = "";
			private string _fileName		 = ""; 
			private bool _corrupted = false;

			
			public string ModuleName {
				get {
					return _moduleName;
				}
				set {
					_moduleName = value;
				}
			}

			public string FileName {
				get {
					return _fileName;
				}
				set {
					_fileName = value;
				}
			}

			/// <summary>
			/// Set by Tuning.LoadCurrentValues when file names disagree. It is written to XML only
			/// when true and is not part of equality.
			/// </summary>
			public bool Corrupted {
				get {
					return _corrupted;
				}
				set {
					_corrupted = value;
				}
			}
			
			/// <summary>
			/// A BindingList so that bound controls see additions and removals. Changes to an item
			/// are only reported for Value, the one property that raises PropertyChanged.
			/// </summary>
			public BindingList<Parameter> parameters = new BindingList<Parameter>();

			#endregion

			#region Constructors
			public Module() {
			}

			/// <summary>
			/// Null arguments keep the empty-string defaults, so the name and file name are
			/// non-null after this constructor.
			/// </summary>
			public Module(string moduleName, string fileName) {
				if(moduleName != null) {
					_moduleName = moduleName;
				}
				if(fileName != null) {
					_fileName = fileName;
				}
			}

			/// <summary>
			/// Each attribute read is guarded on its own, so a failure on one leaves that field at
			/// its default and the rest still load. Corrupted stays false when its attribute is
			/// empty or does not parse. A parameter whose name was already seen is dropped, keeping
			/// the first one.
			/// </summary>
			public Module(XmlNode nodeModule) {
				if(nodeModule != null) {
					try {
						_moduleName = xml.XML_ATTR_Get(nodeModule, CFG_ATTR_MODULE);
					}
					catch {
					}
					try {
						_fileName = xml.XML_ATTR_Get(nodeModule, CFG_ATTR_FILENAME);
					}
					catch {
					}
					try {
						string s = xml.XML_ATTR_Get(nodeModule, CFG_ATTR_CORRUPTED);
						if(s!=null && s != "") {
							bool.TryParse(s, out _corrupted);
						}
					}
					catch {
					}
                    
                    XmlNodeList l = xml.XML_NODE_GetChilds(nodeModule);

                    if (l != null) {
						for (int i=0; i<l.Count; i++) {

							Parameter p = new Parameter(l[i]);
							if (!ContainsParameter(p.Name)) {
								parameters.Add(p);
							}
						}
					}
				}
			}
		#endregion

		#region ToXmlNode
		/// <summary>
		/// Corrupted is written only when true. The reader treats a missing attribute as false, so
		/// the flag still survives a round trip.
		/// </summary>
		public XmlNode ToXmlNode(XmlDocument xmlDoc) {
			XmlNode ret = xml.XML_NODE_Create(xmlDoc, CFG_NODE_MODULE);
				xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MODULE, _moduleName));
				xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FILENAME, _fileName));
				if (_corrupted) {
					xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CORRUPTED, _corrupted));
				}
				for(int i=0; i<parameters.Count; i++) {
					xml.XML_NODE_AppendChildNode(ret, parameters[i].ToXmlNode(xmlDoc));
				}
				return ret;
			}
			#endregion

			#region == and !=
			/// <summary>
			/// Compares content, not references: name, file name and the set of parameters matched
			/// by name, with each pair compared by Parameter's == operator. Corrupted is not
			/// compared.
			/// </summary>
			public static bool operator ==(Module a, Module b) {
				if((object) a != null && (object) b == null) { return false; }
				if((object) a == null && (object) b != null) { return false; }
				if((object) a == null && (object) b == null) { return true; }
				return a.Equals(b);
			}

			public static bool operator !=(Module a, Module b) {
				if((object) a != null && (object) b == null) { return true; }
				if((object) a == null && (object) b != null) { return true; }
				if((object) a == null && (object) b == null) { return false; }
				return !a.MyEquals(b);
			}

			public override bool Equals(object obj) {
				return MyEquals((Module)obj);
			}

			/// <summary>
			/// Parameter order does not matter because parameters are matched by name in both
			/// directions. A null m throws inside the try and returns false.
			/// </summary>
			public bool MyEquals(Module m) {
				try {
					if(_moduleName != m._moduleName) { return false; }
					if(_fileName != m._fileName) { return false; }
					if(parameters.Count != m.parameters.Count) { return false; }
					foreach(Parameter p1 in parameters) {
						Parameter p2 = m.GetParameter(p1.Name);
						if(p2 == null) { return false; }
						if(p2 != p1) { return false; }
					}
					foreach(Parameter p2 in m.parameters) {
						Parameter p1 = GetParameter(p2.Name);
						if(p1 == null) { return false; }
						if(p1 != p2) { return false; }
					}
					return true;
				}
				catch {
					return false;
				}
			}

			/// <summary>
			/// Requires equal module and file names, then compares each parameter only by name and
			/// Value text. Defaults, limits, levels and flags are ignored.
			/// </summary>
			public bool IsSimilarExceptDefaultValues(Module m) {
				try {
					if(_moduleName != m._moduleName) { return false; }
					if(_fileName != m._fileName) { return false; }
					if(parameters.Count != m.parameters.Count) { return false; }
					foreach(Parameter p1 in parameters) {
						Parameter p2 = m.GetParameter(p1.Name);
						if(p2 == null) { return false; }
						if(!p2.IsSimilarExceptDefaultValues(p1)) { return false; }
					}
					foreach(Parameter p2 in m.parameters) {
						Parameter p1 = GetParameter(p2.Name);
						if(p1 == null) { return false; }
						if(!p1.IsSimilarExceptDefaultValues(p2)) { return false; }
					}
					return true;
				}
				catch {
					return false;
				}
			}

			/// <summary>
			/// Module and file names must match. Each parameter is then compared on everything
			/// IsSimilarExceptCurrentValues covers, which leaves out Value and CurrentValue.
			/// </summary>
			public bool IsSimilarExceptCurrentValues(Module m) {
				try {
					if(_moduleName != m._moduleName) { return false; }
					if(_fileName != m._fileName) { return false; }
					if(parameters.Count != m.parameters.Count) { return false; }
					foreach(Parameter p1 in parameters) {
						Parameter p2 = m.GetParameter(p1.Name);
						if(p2 == null) { return false; }
						if(!p2.IsSimilarExceptCurrentValues(p1)) { return false; }
					}
					foreach(Parameter p2 in m.parameters) {
						Parameter p1 = GetParameter(p2.Name);
						if(p1 == null) { return false; }
						if(!p1.IsSimilarExceptCurrentValues(p2)) { return false; }
					}
					return true;
				}
				catch {
					return false;
				}
			}

			public override int GetHashCode() {
				return base.GetHashCode();
			}
			#endregion

			#region ToString
			public override string ToString() {
				return _moduleName;
			}
			#endregion

			#region GetParameter
			public bool ContainsParameter(string parameterName) {
				if(parameters != null) {
					foreach(Parameter p in parameters) {
						if(p.Name == parameterName) {
							return true;
						}
					}
				}
				return false;
			}

			public Parameter GetParameter(string parameterName) {
				if(parameters != null) {
					foreach(Parameter p in parameters) {
						if(p.Name == parameterName) {
							return p;
						}
					}
				}
				return null;
			}

            #endregion

            #region Corrections
            /// <summary>
            /// Adopts the definition's file name, drops parameters the definition lacks, corrects
            /// the rest with Parameter.CorrectFromDefinition, then appends the definition's missing
            /// parameters as the same objects. After a removal i stays in place, so the item
            /// shifted into slot i is checked next. Returns true if anything changed.
            /// </summary>
            public bool CorrectFromDefinition(Module definitionModule){
				bool ret = false;

				if(_fileName != definitionModule.FileName) {
					_fileName = definitionModule.FileName;
					ret = true;
				}

				int i=0;
				while(i<this.parameters.Count) {
					if(definitionModule.ContainsParameter(this.parameters[i].Name) == false) {
						parameters.RemoveAt(i);
						ret = true;
					}
					else {
						if(this.parameters[i].CorrectFromDefinition(definitionModule.GetParameter(this.parameters[i].Name)) == true) {
							ret = true;
						}
						i++;
					}      
				}

				foreach(Parameter param in definitionModule.parameters) {
					if(ContainsParameter(param.Name) == false) {
						this.parameters.Add(param);
						ret = true;
					}
				}
				return ret;
			}
			#endregion

			#region Extractions 
			public Module ExtractForServer() {
				Module m = new Module(this.ModuleName, this.FileName);
				foreach(Parameter p in this.parameters) {
					if(p.AvailableOn == Parameter.EAvailableOn.Both || p.AvailableOn == Parameter.EAvailableOn.Server) {
						m.parameters.Add(p);
					}
				}
				return m;
			}

			public Module ExtractForAnalyzer() {
				Module m = new Module(this.ModuleName, this.FileName);
				foreach(Parameter p in this.parameters) {
					if(p.AvailableOn == Parameter.EAvailableOn.Both || p.AvailableOn == Parameter.EAvailableOn.Analyzer) {
						m.parameters.Add(p);
					}
				}
				return m;
			}

			/// <summary>
			/// Copies by serializing into a throwaway document and parsing back, so the copy keeps
			/// only what ToXmlNode writes and the Parameter XML constructor reads. For example, a
			/// non-numeric CurrentValue on an int parameter is lost on the way back. Any failure
			/// returns an empty module instead of throwing.
			/// </summary>
			public Module GetClone() {
				try {
					XmlDocument xmlDoc = new XmlDocument();
					xmlDoc.LoadXml("<Temp></Temp>");
					XmlNode xmlNode = this.ToXmlNode(xmlDoc);
					Module m = new Module(xmlNode);
					return m;
				}
				catch {
					return new Module();
				}
			}
			#endregion

			#region Parameter Class

			/// <summary>
			/// One tunable value with its type, default, current value, limits, user level,
			/// read-only flag and availability. When a parameter is read from XML, the runtime
			/// types of value, default and limits follow DataType.
			/// </summary>
			public class Parameter : INotifyPropertyChanged {


				#region Const
				/// <summary>
				/// Attribute names of a Par element. The reader matches them exactly, so changing
				/// one stops it from reading text stored under the old name.
				/// </summary>
				private	const string CFG_NODE_PARAMETER = "Par";
				private const string CFG_ATTR_NAME = "Var";
				private const string CFG_ATTR_READONLY = "ROnly";
                private const string CFG_ATTR_SORTLEVEL = "SortLevel";
                private const string CFG_ATTR_USERLEVEL = "Level";
				private const string CFG_ATTR_TYPE = "Type";
				private const string CFG_ATTR_VALUE_MAX = "Max";
				private const string CFG_ATTR_VALUE_MIN = "Min";
				private const string CFG_ATTR_VALUE_DEFAULT = "Default";
				private const string CFG_ATTR_VALUE_CURRENT = "Current";
				private const string CFG_ATTR_VALUE = "Val";
				private const string CFG_ATTR_AVAILABLEON = "AvailableOn";
				private const string CFG_ATTR_POSSIBLEVALUE = "PossibleVal";
				private const string CFG_ATTR_TYPE_INT		= "Int";
				private const string CFG_ATTR_TYPE_STRING	= "String";
				private const string CFG_ATTR_TYPE_BOOL		= "Bool";	
				private const string CFG_ATTR_TYPE_FLOAT	= "Float";
                /// <summary>
                /// The XML constructor clamps any level it reads into the range of these two
                /// values.
                /// </summary>
                public const int CT_CFG_PARAM_LEVEL_USER    = 1;
                public const int CT_CFG_PARAM_LEVEL_RALVERO = 2;

                /// <summary>
                /// Of these property names, only PROP_Value is raised by this class.
                /// </summary>
                public const string PROP_Name = "Name";
				public const string PROP_Value = "Value";
				public const string PROP_Default = "Default";
				public const string PROP_PossibleVal = "PossibleVal";
				public const string PROP_PossibleValList = "PossibleValList";
				public const string PROP_Current = "Current";
                #endregion

                #region Variables
                private string _name = "";
				private object _value = "";
				private object _defaultValue = "";
				private string _possibleVal = "";
				private List<string> _possibleValList = new List<string>();
				private object _currentValue = "";
				/// <summary>
				/// A bare Parameter defaults to string type, the full int range as limits, level 1,
				/// not read-only and NotDefined availability. Equals and == call ToString on value,
				/// default and limits, so none of them may be null.
				/// </summary>
				private Type _dataType = string.Empty.GetType();
				private object _minValue = int.MinValue;
				private object _maxValue = int.MaxValue;
				private int _userLevels = CT_CFG_PARAM_LEVEL_USER;
				private bool _readOnly;
				private EAvailableOn _availableOn = EAvailableOn.NotDefined;


				/// <summary>
				/// Read back from the AvailableOn attribute by name with Enum.Parse, so renaming a
				/// member stops stored text from loading. An unknown name is swallowed and leaves
				/// NotDefined.
				/// </summary>
				public enum EAvailableOn {
					Server,
					Analyzer,
					Both,
					NotDefined
				}

				#endregion

				#region INotifyPropertyChanged Members
				private void NotifyPropertyChanged(string name) {
					if(PropertyChanged != null) {
						PropertyChanged(this, new PropertyChangedEventArgs(name));
					}
				}
				public event PropertyChangedEventHandler PropertyChanged;
				#endregion

				#region Constructors

				#region PROPERTIES
				public string Name {
					get {
						return _name;
					}
					set {
						_name = value;
					}
				}
				public object Value {
					get {
						return _value;
					}
					set {
						_value = value;
						NotifyPropertyChanged(PROP_Value);
					}
				}
				public object DefaultValue {
					get {
						return _defaultValue;
					}
					set {
						_defaultValue = value;
					}
				}
				public string PossibleVal {
					get {
						return _possibleVal;
					}
					set {
						_possibleVal = value;
					}
				}
				/// <summary>
				/// Parsed from PossibleVal on every read, so each get returns a new list and
				/// changes made to it are not kept. An empty or null PossibleVal gives an empty
				/// list.
				/// </summary>
				public List<string> PossibleValList {
					get {
						if (string.IsNullOrEmpty(_possibleVal) == false) {
							return Ralvero.Core.Types.Base.ListTools.StringListFromString(_possibleVal);
						}
						return new List<string>();
					}
				}

				public object CurrentValue {
					get {
						return _currentValue;
					}
					set {
						_currentValue = value;
					}
				}
				public Type DataType {
					get {
						return _dataType;
					}
					set {
						_dataType = value;
					}
				}
				public object MinValue {
					get {
						return _minValue;
					}
					set {
						_minValue = value;
					}
				}
				public object MaxValue {
					get {
						return _maxValue;
					}
					set {
						_maxValue = value;
					}
				}

				public int UserLevels {
					get {
						return _userLevels;
					}
					set {
						_userLevels = value;
					}
				}
				public bool ReadOnly {
					get {
						return _readOnly;
					}
					set {
						_readOnly = value;
					}
				}
				public EAvailableOn AvailableOn {
					get {
						return _availableOn;
					}
					set {
						_availableOn = value;
					}
				}
				#endregion

				#region CONSTRUCTORS
				public Parameter() {
				}
				/// <summary>
				/// Copies the listed fields one by one. The copy starts with no PropertyChanged
				/// subscribers.
				/// </summary>
				public Parameter(Parameter p) {
					_name = p.Name;
					_readOnly = p.ReadOnly;
					_value = p.Value;
					_defaultValue = p.DefaultValue;
					_currentValue = p.CurrentValue;
					_dataType = p.DataType;
					_minValue = p.MinValue;
					_maxValue = p.MaxValue;
					_userLevels = p.UserLevels;
					_availableOn = p.AvailableOn;
				}

				/// <summary>
				/// Reads a Par element one attribute at a time. ROnly accepts "yes" or "no", or
				/// anything bool.Parse accepts; a bad value is swallowed and leaves false.
				/// </summary>
				public Parameter(XmlNode nodeParameter) {
					try {
						_name = xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_NAME);
					}
					catch {
					}
					try {
						string s = xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_READONLY);
						if(s != null) {
							if(s == "yes") {
								_readOnly = true;
							}
							else if(s == "no") {
								_readOnly = false;
							}
							else {
								_readOnly = bool.Parse(xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_READONLY));
							}
						}
					}
					catch {
					}
					try {
						string s = xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_AVAILABLEON);
						if(s != null && s.Trim() != "") {
							_availableOn = (EAvailableOn)Enum.Parse(typeof(EAvailableOn), s);
						}
					}
					catch {
					}


					// A missing or non-numeric Level parses as 0 and is raised to 1, and 5 is
					// lowered to 2, so levels stay within the two level constants.
					int.TryParse(xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_USERLEVEL), out _userLevels);

					if(_userLevels < 1) {
						_userLevels = 1;
					}
					else if(_userLevels > 2) {
						_userLevels = 2;
					}

					try {

						// The Type attribute selects the parse branch: Int, Bool and Float map to
						// int, bool and double. Any other text, or no attribute, means string.
						if(xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_TYPE) == CFG_ATTR_TYPE_INT) {
							_dataType = (int.MinValue).GetType();
						}
						else if(xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_TYPE) == CFG_ATTR_TYPE_BOOL) {
							_dataType = true.GetType();
						}
						else if(xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_TYPE) == CFG_ATTR_TYPE_FLOAT) {
							_dataType = (double.MinValue).GetType();
						}
						else {
							_dataType = string.Empty.GetType();
						}

						string sDefault = xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_VALUE_DEFAULT);
						if(sDefault == null) {
							sDefault = "";
						}
						string sCurrent = xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_VALUE_CURRENT);
						string sValue = xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_VALUE);
						string sPossibleValue = xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_POSSIBLEVALUE);

						string sMin = xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_VALUE_MIN);
						string sMax = xml.XML_ATTR_Get(nodeParameter, CFG_ATTR_VALUE_MAX);
						// Example for Int with Min="0", Max missing, Default="3" and Val="x": the
						// limits become 0 and int.MaxValue, the default is 3, and the value falls
						// back to 3. Current is set only when it parses; otherwise it keeps its
						// previous content.
						if(_dataType == (int.MinValue).GetType()) {

							int iMin = int.MinValue;
							if(!int.TryParse(sMin, out iMin)) {
								iMin = int.MinValue;
							}
							_minValue = iMin;

							int iMax = int.MaxValue;
							if(!int.TryParse(sMax, out iMax)) {
								iMax = int.MaxValue;
							}
							_maxValue = iMax;

							int iDefault = 0;
							int.TryParse(sDefault, out iDefault);
							_defaultValue = iDefault;

							int iCurrent = 0;
							if(int.TryParse(sCurrent, out iCurrent)) {
								_currentValue = iCurrent;
							}

							int iValue = iDefault;
							if(!int.TryParse(sValue, out iValue)) {
								iValue = iDefault;
							}
							_value = iValue;
						}
						else if(_dataType == (double.MinValue).GetType()) {

							double iMin = double.MinValue;
							if(!double.TryParse(sMin, out iMin)) {
								iMin = double.MinValue;
							}
							_minValue = iMin;

							double iMax = double.MaxValue;
							if(!double.TryParse(sMax, out iMax)) {
								iMax = double.MaxValue;
							}
							_maxValue = iMax;

							double iDefault = 0;
							double.TryParse(sDefault, out iDefault);
							_defaultValue = iDefault;

							double iCurrent = 0;
							if(double.TryParse(sCurrent, out iCurrent)) {
								_currentValue = iCurrent;
							}
							double iValue = iDefault;
							if(!double.TryParse(sValue, out iValue)) {
								iValue = iDefault;
							}
							_value = iValue;
						}
						else if(_dataType == (true).GetType()) {

							bool bDefault = false;
							if(sDefault == "yes") {
								bDefault = true;
							}
							else if(sDefault == "no") {
								bDefault = false;
							}
							else {
								bool.TryParse(sDefault, out bDefault);
							}
							_defaultValue = bDefault;
							if(sCurrent == "yes") {
								_currentValue = true;
							}
							else if(sCurrent == "no") {
								_currentValue = false;
							}
							else {
								bool bCurrent = false;
								if(bool.TryParse(sCurrent, out bCurrent)) {
									_currentValue = bCurrent;
								}
							}


							bool iValue = bDefault;
							if(sValue == "yes") {
								iValue = true;
							}
							else if(sValue == "no") {
								iValue = false;
							}
							else {
								if(!bool.TryParse(sValue, out iValue)) {
									iValue = bDefault;
								}
							}
							_value = iValue;
						}
						else {
							_defaultValue = sDefault;
							if(sPossibleValue != null) {
								_possibleVal = sPossibleValue;
							}
							if(sCurrent != null) {
								_currentValue = sCurrent;
							}
							if(sValue == null) {
								_value = _defaultValue;
							}
							else {
								_value = sValue;
							}
						}
					}
					catch {
					}
				}

				/// <summary>
				/// DataType comes from value's runtime type, so these overloads produce string,
				/// bool or int parameters. For the non-int overloads the limits stay at the int
				/// defaults.
				/// </summary>
				public Parameter(string name, string currentValue, string value, string defValue) {
					_name = name;
					_currentValue = currentValue;
					_value = value;
					_defaultValue = defValue;
					_dataType = value.GetType();
				}

				public Parameter(string name, string currentValue, string value, string defValue, string possibleValue) {
					_name = name;
					_currentValue = currentValue;
					_value = value;
					_defaultValue = defValue;
					_possibleVal = possibleValue;
					_dataType = value.GetType();
				}
				public Parameter(string name, bool currentValue, bool value, bool defValue) {
					_name = name;
					_currentValue = currentValue;
					_value = value;
					_defaultValue = defValue;
					_dataType = value.GetType();
				}

				public Parameter(string name, int currentValue, int value, int defValue, int minValue, int maxValue) {
					_name = name;
					_currentValue = currentValue;
					_value = value;
					_defaultValue = defValue;
					_minValue = minValue;
					_maxValue = maxValue;
					_dataType = value.GetType();
				}

				public Parameter(string name, int currentValue, int value, int defValue, int minValue, int maxValue, int userLevel) {
					_name = name;
					_currentValue = currentValue;
					_value = value;
					_defaultValue = defValue;
					_minValue = minValue;
					_maxValue = maxValue;
					_dataType = value.GetType();
					_userLevels = userLevel;
				}
				#endregion
				#endregion

				#region ToXmlNode
				/// <summary>
				/// Writes the fields as attributes in a fixed order and skips Current when it is
				/// null. Bools become "yes" or "no" to match what the reader accepts. Min and Max
				/// are written only for int and double, and PossibleVal only for strings.
				/// </summary>
				public XmlNode ToXmlNode(XmlDocument xmlDoc) {
					XmlNode ret = xml.XML_NODE_Create(xmlDoc, CFG_NODE_PARAMETER);
					xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_NAME, _name));
					if(_readOnly == true) {
						xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_READONLY, "yes"));
					}
					else {
						xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_READONLY, "no"));
					}
					xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_AVAILABLEON, _availableOn.ToString()));
					xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USERLEVEL, _userLevels.ToString()));
					
					xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VALUE_DEFAULT, _defaultValue));
					if(_currentValue != null) {
						xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VALUE_CURRENT, _currentValue));
					}

					if(_dataType == typeof(int)) {
						xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VALUE, _value));
						
						xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TYPE, CFG_ATTR_TYPE_INT));
						xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VALUE_MIN, _minValue));
						xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VALUE_MAX, _maxValue));
					}
					else if(_dataType == typeof(bool)) {
						// Compares the value's text with the text of true, so a boxed true or the
						// string "True" gives "yes" and any other text gives "no".
						if(_value.ToString() == true.ToString()) {
							xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VALUE, "yes"));
						}
						else {
							xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VALUE, "no"));
						}
						
						xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TYPE, CFG_ATTR_TYPE_BOOL));
					}
					else if(_dataType == typeof(double)) {
						xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VALUE, _value));
						
						xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TYPE, CFG_ATTR_TYPE_FLOAT));
						xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VALUE_MIN, _minValue));
						xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VALUE_MAX, _maxValue));
					}
					else {
						xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VALUE, _value));
						
						xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TYPE, CFG_ATTR_TYPE_STRING));
						xml.XML_NODE_AppendAttribute(ret, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_POSSIBLEVALUE, _possibleVal));
					}
					return ret;
				}

				#endregion

				#region ToString

				public override string ToString() {
					return _value.ToString();
				}

				/// <summary>
				/// Multi-line display text. Ints show their limits, bools show both literals, and
				/// strings show their possible values when set. Double parameters take one of the
				/// string branches.
				/// </summary>
				public string ToToolTipString() {
					string strMinMax = "";
					if (_dataType == typeof(int)) {
						strMinMax = "Default : " + DefaultValue + "\nActual : " + CurrentValue + "\n(int Values : Min=" + MinValue + "/Max=" + MaxValue + ")";
					}
					else if (_dataType == typeof(bool)) {
						strMinMax = "Default : " + DefaultValue + "\nActual : " + CurrentValue + "\n(bool Values : " + false + "/" + true + ")";
					}
					else if (!string.IsNullOrEmpty(_possibleVal)) {
						strMinMax = "Default : " + DefaultValue + "\nActual : " + CurrentValue + "\nPossible : " + _possibleVal + "\n(string)";
					}
					else {
						strMinMax = "Default : " + DefaultValue + "\nActual : " + CurrentValue + "\n(string)";
					}

					return "Available on : " + _availableOn + "\n" +
							 "ReadOnly=" + ReadOnly + "\n" +
							 strMinMax;
				}

				#endregion ToString

				#region Operators

				/// <summary>
				/// Value, default and limits are compared by text, so int 5 and string "5" match
				/// there, but DataType is compared too. ReadOnly, CurrentValue and AvailableOn are
				/// not part of equality.
				/// </summary>
				public static bool operator ==(Parameter a, Parameter b) {
					if((object) a != null && (object) b == null) { return false; }
					if((object) a == null && (object) b != null) { return false; }
					if((object) a == null && (object) b == null) { return true; }

					if (a._name != b._name) { return false; }
					if (a._value.ToString() != b._value.ToString()) { return false; }
					if (a._defaultValue.ToString() != b._defaultValue.ToString()) { return false; }
					if (a._dataType != b._dataType) { return false; }
					if (a._minValue.ToString() != b._minValue.ToString() || a._maxValue.ToString() != b._maxValue.ToString()) { return false; }
					if (a._userLevels != b._userLevels) { return false; }
					if (a._possibleVal != b._possibleVal) { return false; }

					return true;
				}

				/// <summary>
				/// Mirrors == field by field and returns true at the first difference. Any change
				/// to one operator has to be repeated in the other and in Equals.
				/// </summary>
				public static bool operator !=(Parameter a, Parameter b) {
					if ((object)a != null && (object)b == null) { return true; }
					if ((object)a == null && (object)b != null) { return true; }
					if ((object)a == null && (object)b == null) { return false; }

					if (a._name != b._name) { return true; }
					if (a._value.ToString() != b._value.ToString()) { return true; }
					if (a._defaultValue.ToString() != b._defaultValue.ToString()) { return true; }
					if (a._dataType != b._dataType) { return true; }
					if (a._minValue.ToString() != b._minValue.ToString() || a._maxValue.ToString() != b._maxValue.ToString()) { return true; }
					if (a._userLevels != b._userLevels) { return true; }
					if (a._possibleVal != b._possibleVal) { return true; }

					return false;
				}

				/// <summary>
				/// A null obj or a non-Parameter obj throws inside the try and returns false.
				/// </summary>
				public override bool Equals(object obj) {
					try {
                        return _name == ((Parameter)obj)._name
                            && _value.ToString() == ((Parameter)obj)._value.ToString()
                            && _defaultValue.ToString() == ((Parameter)obj)._defaultValue.ToString()
                            && _dataType == ((Parameter)obj)._dataType  
                            && _minValue.ToString() == ((Parameter)obj)._minValue.ToString()
                            && _maxValue.ToString() == ((Parameter)obj)._maxValue.ToString()
                            && _userLevels == ((Parameter)obj)._userLevels
                            && _possibleVal == ((Parameter)obj)._possibleVal
                            ;

					}
					catch {
						return false;
					}
				}

				/// <summary>
				/// Compares only the name and the Value text. Module.IsSimilarExceptDefaultValues
				/// calls this.
				/// </summary>
				public bool IsSimilarExceptDefaultValues(Parameter p) {
					try {
						return _name == p._name &&
								_value.ToString() == p._value.ToString();
					}
					catch {
						return false;
					}
				}

				/// <summary>
				/// Limits are compared with object.Equals, which is type-sensitive: boxed int 10
				/// and double 10.0 differ, unlike the text comparison in ==. Value and CurrentValue
				/// are not compared.
				/// </summary>
				public bool IsSimilarExceptCurrentValues(Parameter p) {
					try {
						return _name == p._name &&
								_defaultValue.ToString() == p._defaultValue.ToString() &&
								_possibleVal.ToString() == p._possibleVal.ToString() &&
								object.Equals(_minValue, p._minValue) &&
								object.Equals(_maxValue, p._maxValue) &&
								_userLevels == p._userLevels &&
								_readOnly == p._readOnly;
					}
					catch {
						return false;
					}
				}

				public override int GetHashCode() {	// à redéfinir car recommandation micro si on a redéfinit Equals
					return base.GetHashCode();
				}
				#endregion

				#region XmlCorrections
				/// <summary>
				/// Copies the read-only flag, type, level and default from the definition, then
				/// checks the value against the type. For int and double the limits are copied and
				/// the value is clamped: with limits 0..10, a value of 15 becomes 10 and -3 becomes
				/// 0. If the value cannot be cast or parsed, it resets to the default. Bools must
				/// already be boxed bools, and strings only sync PossibleVal. Returns true if
				/// anything changed.
				/// </summary>
				public bool CorrectFromDefinition(Parameter definitionParameter) {
					bool bModif = false;

					if(_readOnly != definitionParameter.ReadOnly) {
						_readOnly = definitionParameter.ReadOnly;
						bModif = true;
					}

					if(_dataType != definitionParameter.DataType) {
						_dataType = definitionParameter.DataType;
						bModif = true;
					}

					if(_userLevels != definitionParameter._userLevels) {
						_userLevels = definitionParameter._userLevels;
						bModif = true;
					}

					if(_defaultValue.ToString() != definitionParameter._defaultValue.ToString()) {
						_defaultValue = definitionParameter._defaultValue;
						bModif = true;
					}

					if(_dataType == (int.MinValue).GetType()) {
						try {
							if(!object.Equals(_minValue, definitionParameter._minValue)) {
								_minValue = definitionParameter._minValue;
								bModif = true;
							}
							if(!object.Equals(_maxValue, definitionParameter._maxValue)) {
								_maxValue = definitionParameter._maxValue;
								bModif = true;
							}

							// Value may hold a boxed int or its text, so the cast is tried first
							// and the parse second.
							int i;
							try {
								i = (int)_value;
							}
							catch {
								i = int.Parse(_value.ToString());
							}

							if(i < (int)_minValue) {
								_value = _minValue;
								bModif = true;
							}
							else if(i > (int)_maxValue) {
								_value = _maxValue;
								bModif = true;
							}
						}
						catch{
							_value = _defaultValue;
							bModif = true;
						}
					}
					else if(_dataType == (double.MinValue).GetType()) {
						try {
							if(!object.Equals(_minValue, definitionParameter._minValue)) {
								_minValue = definitionParameter._minValue;
								bModif = true;
							}
							if(!object.Equals(_maxValue, definitionParameter._maxValue)) {
								_maxValue = definitionParameter._maxValue;
								bModif = true;
							}

							double d;
							try {
								d = (double)_value;
							}
							catch {
								d = double.Parse(_value.ToString());
							}

							if(d < (double)_minValue) {
								_value = _minValue;
								bModif = true;
							}
							else if(d > (double)_maxValue) {
								_value = _maxValue;
								bModif = true;
							}
						}
						catch {
							_value = _defaultValue;
							bModif = true;
						}
					}
					else if(_dataType == (true).GetType()) {
						try {
							bool b = (bool)_value;
						}
						catch {
							_value = _defaultValue;
							bModif = true;
						}
					}
					else if (_possibleVal != definitionParameter._possibleVal) {
						_possibleVal = definitionParameter._possibleVal;
						bModif = true;
					}
					return bModif;
				}
				#endregion

				#region Update values
				/// <summary>
				/// Changes Value only when this parameter is not read-only and the text differs,
				/// and returns whether it changed. It assigns the field directly, so
				/// PropertyChanged is not raised.
				/// </summary>
				public bool UpdateValue(Parameter p) {
					if(ReadOnly == false && _value.ToString() != p._value.ToString()) {
						_value = p._value;
						return true;
					}
					else {
						return false;
					}
				}

				/// <summary>
				/// Copies the definition fields and the value unconditionally, even on read-only
				/// parameters. Name, read-only flag, current value and availability are kept.
				/// </summary>
				public void Update(Parameter p) {
					_dataType = p._dataType;
					_value = p._value;
					_defaultValue = p._defaultValue;
					_possibleVal = p._possibleVal;
					_minValue = p._minValue;
					_maxValue = p._maxValue;
					_userLevels = p._userLevels;
				}
				#endregion
			}
			#endregion
		}

		#endregion
	}
}
