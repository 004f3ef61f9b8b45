/*
 * Holds the server configuration as a tree of objects with public fields and converts it to and
 * from an XML string. The string constructor loads the text and finds the ServerSettings node. It
 * reads three boolean attributes, then passes each named child node (Seq, Stream, SeqStatistics,
 * Backup, Cameras, Incidents, Logs) to the XmlNode constructor of the matching nested class.
 * ToXmlString walks the same tree the other way, asking each nested object for a node built on one
 * shared XmlDocument. Each attribute read has its own try block or TryParse, so a missing or
 * malformed value falls back to a default instead of aborting the whole load.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Ralvero.Core.Types.Base;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Settings
{
	/// <summary>
	/// Classe des settings du serveur
	/// </summary>
	public class CT_ServerSettings
	{
		/// <summary>
		/// The three global flags are read one by one in the string constructor.
		/// spareSettingValidated and workstationTimeUpdate stay false whenever their attribute
		/// cannot be read or parsed.
		/// </summary>
		public bool spareSettingValidated;              //-- Parametrage de la spare valide ?
		public bool workstationTimeUpdate;              //-- met à jour l'heure de la workstation depuis le serveur toutes les heures
		/// <summary>
		/// This is the only global flag initialized to true, so an unreadable TimeServer attribute
		/// leaves the time server enabled.
		/// </summary>
		public bool timeServer = true;                  //-- Serveur de temps activé
		/// <summary>
		/// Both constructors assign every section object: the parameterless one with built-in
		/// defaults, the XML one from parsed child nodes. ToXmlString then dereferences each
		/// section without a null test.
		/// </summary>
		public CT_ServerSettingsStream stream;
		public CT_ServerSettingsSeq seq;
		public CT_ServerSettingsSeqStatistics seqStatistics;
		public CT_ServerSettingsBackup backup;
		public CT_ServerSettingsCameras cameras;
		public CT_ServerSettingsIncidents incidents;
		public CT_ServerSettingsLogs logs;

		/// <summary>
		/// This name is looked up from the document root when parsing. ToXmlString writes the same
		/// name as the literal root element of its output.
		/// </summary>
		private const string CFG_NODE_SERVER_SETTINGS = "ServerSettings";
		private const string CFG_ATTR_GLOBAL_SPARESETTINGVALIDATED = "SpareSettingValidated";
		private const string CFG_ATTR_GLOBAL_TIMESERVER = "TimeServer";
		private const string CFG_ATTR_GLOBAL_WORKSTATIONTIMEUPDATE = "WorkstationTimeUpdate";

		/// <summary>
		/// Constructeur par defaut
		/// </summary>
		public CT_ServerSettings()
		{
			// Each section starts from its own parameterless constructor, so a fresh instance
			// carries each section's built-in defaults.
			this.stream = new CT_ServerSettingsStream();
			this.seq = new CT_ServerSettingsSeq();
			this.seqStatistics = new CT_ServerSettingsSeqStatistics();
			this.backup = new CT_ServerSettingsBackup();
			this.cameras = new CT_ServerSettingsCameras();
			this.incidents = new CT_ServerSettingsIncidents();
			this.logs = new CT_ServerSettingsLogs();
		}

		/// <summary>
		/// Constructeur avec xml string en param
		/// </summary>
		/// <param name="xmlString"></param>
		public CT_ServerSettings(string xmlString)
		{
			// This constructor does not chain to the parameterless one. Every section field is
			// assigned further down from a parsed child node instead.
			XmlDocument xmlDocument = new XmlDocument();
			// LoadXml throws XmlException on text that is not well-formed XML, and nothing here
			// catches it, so a bad string fails the whole construction.
			xmlDocument.LoadXml(xmlString);
			// Every global attribute and child node below is read relative to this node.
			XmlNode nodeSettings = Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmlDocument, CFG_NODE_SERVER_SETTINGS);

			//-- Attributs généraux --------------------------------------------
			//-- SpareSettingValidated 
			try
			{
				// Boolean.Parse accepts only "true" or "false", in any letter case and with
				// surrounding whitespace. Any other text, or a null value, throws, and the empty
				// catch keeps the field's current value.
				this.spareSettingValidated = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSettings, CFG_ATTR_GLOBAL_SPARESETTINGVALIDATED));
			}
			catch
			{
			}

			// GlobalTimeServer
			try
			{
				// The same pattern applies here; a failed read keeps the initializer value true.
				this.timeServer = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSettings, CFG_ATTR_GLOBAL_TIMESERVER));
			}
			catch
			{
			}

			// WorkstationTimeUpdate
			try
			{
				// A failed read leaves workstationTimeUpdate at false.
				this.workstationTimeUpdate = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSettings, CFG_ATTR_GLOBAL_WORKSTATIONTIMEUPDATE));
			}
			catch
			{
			}

			// Seq -----------------------------------------
			XmlNode nodeSeq = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeSettings, "Seq");
			// Each section constructor receives whatever the child lookup returned and applies its
			// own fallback per attribute, so one bad section does not reset the others.
			this.seq = new CT_ServerSettingsSeq(nodeSeq);

			// Stream --------------------------------------
			XmlNode nodeStream = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeSettings, "Stream");
			// Seq is parsed before Stream although ToXmlString writes Stream first. Each child is
			// requested by its own name, so the order of child nodes in the text is not relied on
			// here.
			this.stream = new CT_ServerSettingsStream(nodeStream);

			// SeqStatistics -----------------------------	
			XmlNode nodeSeqStatistics = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeSettings, "SeqStatistics");
			this.seqStatistics = new CT_ServerSettingsSeqStatistics(nodeSeqStatistics);

			// Backup ------------------------------------
			XmlNode nodeBackup = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeSettings, "Backup");
			this.backup = new CT_ServerSettingsBackup(nodeBackup);

			// Cameras -----------------------------------
			XmlNode nodeCameras = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeSettings, "Cameras");
			// A camera entry whose construction throws is skipped inside this constructor rather
			// than failing the whole load.
			this.cameras = new CT_ServerSettingsCameras(nodeCameras);

			// Incidents -----------------------------------
			XmlNode nodeIncidents = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeSettings, "Incidents");
			this.incidents = new CT_ServerSettingsIncidents(nodeIncidents);

			// Logs -----------------------------------
			XmlNode nodeLogs = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeSettings, "Logs");
			// Besides purge days and enable flags, Logs also restores the stored enable times that
			// drive the advanced-log properties.
			this.logs = new CT_ServerSettingsLogs(nodeLogs);
		}

		/// <summary>
		/// Retourne un xml string des settings
		/// </summary>
		/// <returns></returns>
		public string ToXmlString()
		{
			// A new document is built on every call, so repeated calls produce independent strings
			// and no state is kept between them.
			XmlDocument xmlDocument = new XmlDocument();
			// The root element is written literally here and must stay equal to
			// CFG_NODE_SERVER_SETTINGS, which the string constructor looks up when reading.
			xmlDocument.LoadXml("<ServerSettings></ServerSettings>");

			// Attributs généraux ----------------------------------------
			// SpareSettingValidated
			Ralvero.Core.Syst.xml.AddAtributeToDocument(xmlDocument, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDocument, CFG_ATTR_GLOBAL_SPARESETTINGVALIDATED, this.spareSettingValidated));
			// GlobalTimeServer
			Ralvero.Core.Syst.xml.AddAtributeToDocument(xmlDocument, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDocument, CFG_ATTR_GLOBAL_TIMESERVER, this.timeServer));
			// WorkstationTimeUpdate
			Ralvero.Core.Syst.xml.AddAtributeToDocument(xmlDocument, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDocument, CFG_ATTR_GLOBAL_WORKSTATIONTIMEUPDATE, this.workstationTimeUpdate));

			// Stream ------------------------
			XmlNode nodeStream = this.stream.ToXmlNode(xmlDocument);
			// Each section builds its node with this same xmlDocument. System.Xml refuses to
			// insert a node that was created by a different XmlDocument.
			Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDocument, nodeStream);

			// Seq ---------------------------
			XmlNode nodeSeq = this.seq.ToXmlNode(xmlDocument);
			// The Seq node carries its nested ExternalFolder child when
			// thirdPartyVideoClipSettings is not null.
			Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDocument, nodeSeq);

			// SeqStatistics ------------------
			XmlNode nodeSeqStatistics = this.seqStatistics.ToXmlNode(xmlDocument);
			Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDocument, nodeSeqStatistics);

			// Backup -------------------------
			XmlNode nodeBackup = this.backup.ToXmlNode(xmlDocument);
			Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDocument, nodeBackup);

			// Cameras ------------------------
			XmlNode nodeCameras = this.cameras.ToXmlNode(xmlDocument);
			Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDocument, nodeCameras);

			// Incidents ------------------------
			XmlNode nodeIncidents = this.incidents.ToXmlNode(xmlDocument);
			Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDocument, nodeIncidents);

			// Logs ------------------------
			XmlNode nodeLogs = this.logs.ToXmlNode(xmlDocument);
			Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDocument, nodeLogs);

			// InnerXml is the serialized root element with all its attributes and children. No XML
			// declaration appears, because none was loaded.
			return xmlDocument.InnerXml;
		}


		/// <summary>
		/// Settings SEQ
		/// </summary>
		public class CT_ServerSettingsSeq
		{
			/// <summary>
			/// This constant is public so the node name can be referenced from outside the class.
			/// </summary>
			public const string CFG_NODE_SEQ = "Seq";
			private const string CFG_ATTR_SEQFOLDER = "SeqFolder";
			private const string CFG_ATTR_SEQFOLDERSEC = "SeqFolderSec";
			private const string CFG_ATTR_SEQFOLDERSLAVE = "SeqFolderSlave";
			private const string CFG_ATTR_SEQSHAREDNAME = "SeqSharedName";
			private const string CFG_ATTR_SEQMINDISKSPACEMB = "SeqMinDiskSpaceMB";
			private const string CFG_ATTR_SEQPURGEDAYS = "SeqPurgeDays";
			private const string CFG_ATTR_SEQPURGEFILTEREDDAYS = "SeqPurgeFilteredDays";
			private const string CFG_ATTR_SEQNOTIFYDISKSPACECRITICAL = "SeqNotifyDiskSpaceCritical";

			/// <summary>
			/// The drive property derives its drive letter from the first character of this folder.
			/// </summary>
			public string seqFolder;                            //-- Repertoire des sequences
			public string seqFolderSlave;						//-- Repertoire des sequences esclaves
			public string seqFolderSec;                         //-- Repertoire des sequences lissées
			public string seqSharedName;                        //-- Nom du partage reseau
			public int seqMinDiskSpaceMB;                       //-- Espace disque minimum pour les sequences
			/// <summary>
			/// These initializers cover the parameterless constructor, which does not set the purge
			/// fields itself. The XML constructor assigns the same values explicitly when parsing
			/// fails.
			/// </summary>
			public int seqPurgeDays = 30;                          //-- Nombre de jours de conservation des sequences
			public int seqPurgeFilteredDays = 10;                  //-- nombre de jours de conservation des séquences lissées
			public bool seqNotifiyDiskSpaceCritical;                        //-- configuration de l'alerte espace disque insuffisant sur les séquences

			/// <summary>
			/// Uses the same fallback values that the XML constructor restores for missing
			/// attributes, so keep the two in step when a default changes.
			/// </summary>
			public CT_ServerSettingsSeq()
			{
				this.seqFolder = @"d:\ralvero\workdir\sequencesBD";
				this.seqFolderSlave = @"d:\ralvero\workdir\sequencesBD";
				this.seqFolderSec = "";
				this.seqSharedName = "SequencesBD";
				this.seqMinDiskSpaceMB = 8192;
				this.seqNotifiyDiskSpaceCritical = false;
			}

			public CT_ServerSettingsSeq(XmlNode nodeSeq)
			{
				//-- Attributs particuliers ----------------------------------------------
				try
				{
					// seqFolder has no initializer, so it is still null here if the read throws.
					// The null test that follows restores the default, and it also covers a read
					// that returns null.
					this.seqFolder = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeq, CFG_ATTR_SEQFOLDER);
				}
				catch
				{
				}
				if (this.seqFolder == null)
				{
					this.seqFolder = @"d:\ralvero\workdir\sequencesBD";
				}

				// SeqFolderSlaves
				try
				{
					// The slave folder follows the same read-then-null-test pattern and falls back
					// to the same default path as seqFolder.
					this.seqFolderSlave = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeq, CFG_ATTR_SEQFOLDERSLAVE);
				}
				catch
				{
				}
				if (this.seqFolderSlave == null)
				{
					this.seqFolderSlave = @"d:\ralvero\workdir\sequencesBD";
				}

				
				// SeqFolderSec 
				try
				{
					this.seqFolderSec = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeq, CFG_ATTR_SEQFOLDERSEC);
				}
				catch
				{
				}
				if (this.seqFolderSec == null)
				{
					// An empty string is used rather than null, so ToXmlNode always has a value to
					// write for this attribute.
					this.seqFolderSec = "";
				}

				// SeqSharedName
				try
				{
					this.seqSharedName = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeq, CFG_ATTR_SEQSHAREDNAME);
				}
				catch
				{
				}
				if (this.seqSharedName == null)
				{
					this.seqSharedName = "SequencesBD";
				}

				// SeqMinDiskSpaceMB
				try
				{
					// Numeric fields set their default inside the catch instead. Int32.Parse
					// throws on null, empty or non-numeric text, and on values beyond the Int32
					// range such as "9999999999"; each of these cases gives 8192 here.
					this.seqMinDiskSpaceMB = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeq, CFG_ATTR_SEQMINDISKSPACEMB));
				}
				catch
				{
					this.seqMinDiskSpaceMB = 8192;
				}

				// SeqPurgeDays
				try
				{
					// Any integer is accepted, including 0 or negative values; no range check is
					// applied.
					this.seqPurgeDays = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeq, CFG_ATTR_SEQPURGEDAYS));
				}
				catch
				{
					this.seqPurgeDays = 30;
				}

				// SeqPurgeFilteredDays
				try
				{
					this.seqPurgeFilteredDays = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeq, CFG_ATTR_SEQPURGEFILTEREDDAYS));
				}
				catch
				{
					this.seqPurgeFilteredDays = 10;
				}

				// SeqNotifiyDiskSpaceCritical
				try
				{
					// Uses the same Boolean.Parse rules as the global flags; any failure gives
					// false.
					this.seqNotifiyDiskSpaceCritical = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeq, CFG_ATTR_SEQNOTIFYDISKSPACECRITICAL));
				}
				catch
				{
					this.seqNotifiyDiskSpaceCritical = false;
				}							

				// ExternalFolder ---------------------------------------------
				XmlNode nodeExternalFolder = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeSeq, CT_ServerSettings.CT_ServerSettingsSeq.ThirdPartyVideoClipSettings.CFG_NODE_EXTERNAL_FOLDER);
				if (nodeExternalFolder != null)
				{
					this.thirdPartyVideoClipSettings = new CT_ServerSettings.CT_ServerSettingsSeq.ThirdPartyVideoClipSettings(nodeExternalFolder);
				}
			}

			/// <summary>
			/// This field is initialized at its declaration, so both constructors start with a
			/// default ThirdPartyVideoClipSettings even though the declaration appears after them.
			/// </summary>
			public ThirdPartyVideoClipSettings thirdPartyVideoClipSettings = new ThirdPartyVideoClipSettings();

			/// <summary>
			/// Returns the lower-cased first character of seqFolder: "D:\Video" gives "d". A null
			/// or empty folder gives "c".
			/// </summary>
			public string drive
			{
				get
				{
					if (this.seqFolder != null && this.seqFolder.Length > 0)
					{
						// ToLower is applied to the whole string before indexing, but only the
						// first character is kept.
						return this.seqFolder.ToLower()[0].ToString();
					}
					else {
						return "c";
					}					
				}
			}

			/// <summary>
			/// Same rule as drive, applied to seqFolderSlave; a null or empty slave folder also
			/// gives "c".
			/// </summary>
			public string driveSlave
			{
				get
				{
					if (this.seqFolderSlave != null && this.seqFolderSlave.Length > 0)
					{
						return this.seqFolderSlave.ToLower()[0].ToString();
					}
					else
					{
						return "c";
					}
				}
			}

			/// <summary>
			/// Writes every field as an attribute of a new Seq node and nests the ExternalFolder
			/// node. The node is returned for the caller to attach.
			/// </summary>
			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				//-- Noeud 
				XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_SEQ);

				//-- Attributs particuliers ------------

				// SeqFolder
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SEQFOLDER, this.seqFolder));

				// SeqFolderSec
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SEQFOLDERSEC, this.seqFolderSec));

				// SeqFolderSlaves
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SEQFOLDERSLAVE, this.seqFolderSlave));

				// SeqSharedName
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SEQSHAREDNAME, this.seqSharedName));

				// SeqMinDiskSpaceMB
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SEQMINDISKSPACEMB, this.seqMinDiskSpaceMB));

				// SeqPurgeDays
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SEQPURGEDAYS, this.seqPurgeDays));

				// SeqPurgeFilteredDays
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SEQPURGEFILTEREDDAYS, this.seqPurgeFilteredDays));

				// SeqNotifiyDiskSpaceCritical
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SEQNOTIFYDISKSPACECRITICAL, this.seqNotifiyDiskSpaceCritical));

				// The field is public and may be set to null. In that case no ExternalFolder child
				// is written, and reading the XML back yields the initializer default.
				if (this.thirdPartyVideoClipSettings != null)
				{
					XmlNode nodeExternalFolder = this.thirdPartyVideoClipSettings.ToXmlNode(xmlDoc);
					Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, nodeExternalFolder);
				}

				return xmlNode;
			}

			/// <summary>
			/// Parametres du dossier externe des vidéos
			/// </summary>
			public class ThirdPartyVideoClipSettings
			{

				/// <summary>
				/// Defaults come from these initializers, and Enabled starts false. The XML
				/// constructor overwrites each field independently.
				/// </summary>
				public bool Enabled;
				public string Path = @"\\ipaddress\ressource";
				public string User = "user";
				public string Pwd = "";
				public string Domain = ".";

				/// <summary>
				/// Null cases are settled first: two nulls are equal, and one null is not. The
				/// casts to object make these plain reference tests instead of recursive calls to
				/// this operator. Otherwise all five fields must match, with strings compared by
				/// value.
				/// </summary>
				public static bool operator ==(ThirdPartyVideoClipSettings a, ThirdPartyVideoClipSettings b)
				{
					if (((object)a) != null && ((object)b) == null)
					{
						return false;
					}
					else if (((object)a) == null && ((object)b) != null)
					{
						return false;
					}
					else if (((object)a) == null && ((object)b) == null)
					{
						return true;
					}

					return a.Enabled == b.Enabled && a.Path == b.Path && a.User == b.User && a.Pwd == b.Pwd && a.Domain == b.Domain;
				}


				/// <summary>
				/// Mirrors == field by field rather than negating it, so both operators must be
				/// updated together when a field is added.
				/// </summary>
				public static bool operator !=(ThirdPartyVideoClipSettings a, ThirdPartyVideoClipSettings b)
				{
					if (((object)a) != null && ((object)b) == null)
					{
						return true;
					}
					else if (((object)a) == null && ((object)b) != null)
					{
						return true;
					}
					else if (((object)a) == null && ((object)b) == null)
					{
						return false;
					}


					return a.Enabled != b.Enabled || a.Path != b.Path || a.User != b.User || a.Pwd != b.Pwd || a.Domain != b.Domain;
				}

				/// <summary>
				/// A DBNull argument is rejected first. Any other type makes the casts throw
				/// InvalidCastException, which the catch turns into false.
				/// </summary>
				public override bool Equals(object obj)
				{
					if (obj.GetType() == Type.GetType("System.DBNull"))
					{
						return false;
					}

					try
					{
						return
							this.Enabled == ((ThirdPartyVideoClipSettings)obj).Enabled &&
							this.Path == ((ThirdPartyVideoClipSettings)obj).Path &&
							this.User == ((ThirdPartyVideoClipSettings)obj).User &&
							this.Pwd == ((ThirdPartyVideoClipSettings)obj).Pwd &&
							this.Domain == ((ThirdPartyVideoClipSettings)obj).Domain;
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

				/// <summary>
				/// Leaves every field at its initializer value.
				/// </summary>
				public ThirdPartyVideoClipSettings()
				{
				}

				/// <summary>
				/// This constant is public so CT_ServerSettingsSeq can find and write the child
				/// node by this name.
				/// </summary>
				public const string CFG_NODE_EXTERNAL_FOLDER = "ExternalFolder";

				private const string CFG_ATTR_ENABLED = "Enabled";
				private const string CFG_ATTR_PATH = "Path";
				private const string CFG_ATTR_USER = "User";
				private const string CFG_ATTR_PWD = "Pwd";
				private const string CFG_ATTR_DOMAIN = "Domain";

				/// <summary>
				/// Unlike the Seq string fields, no null test follows these reads. Only a thrown
				/// exception keeps an initializer value; whatever the read returns, null included,
				/// replaces it.
				/// </summary>
				public ThirdPartyVideoClipSettings(XmlNode nodeExternalFolder)
				{
					//-- Attributs particuliers ----------------------------------------------
					try
					{
						this.Enabled = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeExternalFolder, CFG_ATTR_ENABLED));
					}
					catch
					{
					}

					try
					{
						this.Path = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeExternalFolder, CFG_ATTR_PATH);
					}
					catch
					{
					}

					try
					{
						this.User = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeExternalFolder, CFG_ATTR_USER);
					}
					catch
					{
					}

					try
					{
						this.Pwd = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeExternalFolder, CFG_ATTR_PWD);
					}
					catch
					{
					}

					try
					{
						this.Domain = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeExternalFolder, CFG_ATTR_DOMAIN);
					}
					catch
					{
					}
				}

				/// <summary>
				/// Writes the five fields as attributes of a new ExternalFolder node, which
				/// CT_ServerSettingsSeq.ToXmlNode appends to its own node.
				/// </summary>
				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					//-- Noeud 
					XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_EXTERNAL_FOLDER);

					//-- Attributs particuliers ------------
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ENABLED, this.Enabled));
					// Path, User, Pwd and Domain are written exactly as stored.
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PATH, this.Path));
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, this.User));
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PWD, this.Pwd));
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DOMAIN, this.Domain));

					return xmlNode;
				}
			}

		}


		/// <summary>
		/// Settings Stream
		/// </summary>
		public class CT_ServerSettingsStream
		{
			public const string CFG_NODE_STREAM = "Stream";
			private const string CFG_ATTR_SERVERPORT = "ServerPort";
			private const string CFG_ATTR_SERVERPORTRED = "ServerPortRed";
			private const string CFG_ATTR_RTSPPORT = "RtspPort";
			private const string CFG_ATTR_RTSPUSER = "RtspUser";
			private const string CFG_ATTR_RTSPPWD = "RtspPwd";
			private const string CFG_ATTR_HTTPPORT = "HttpPort";
			private const string CFG_ATTR_HTTPUSER = "HttpUser";
			private const string CFG_ATTR_HTTPPWD = "HttpPwd";

			/// <summary>
			/// serverPort and serverPortRed share the default 11000; RTSP defaults to 554 and HTTP
			/// to 8080. These initializers are the values kept when a port attribute fails to
			/// parse.
			/// </summary>
			public int serverPort = 11000;
			public int serverPortRed = 11000;
			public int rtspPort = 554;
			/// <summary>
			/// The user names default to "Admin" and the passwords to an empty string. The XML
			/// constructor restores these after a null read.
			/// </summary>
			public string rtspUser = "Admin";
			public string rtspPwd = "";
			public int httpPort = 8080;
			public string httpUser = "Admin";
			public string httpPwd = "";


			public CT_ServerSettingsStream()
			{
			}

			/// <summary>
			/// Each attribute is read independently, so a failure leaves only that field at its
			/// initializer value. The user and password strings are then tested for null, because a
			/// read that returns null would otherwise overwrite the initializer.
			/// </summary>
			public CT_ServerSettingsStream(XmlNode nodeSeq)
			{
				//-- Attributs particuliers ----------------------------------------------
				try
				{
					// Int32.Parse throws on null, text or out-of-range values, and the empty catch
					// keeps 11000.
					this.serverPort = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeq, CFG_ATTR_SERVERPORT));
				}
				catch
				{
				}

				try
				{
					this.serverPortRed = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeq, CFG_ATTR_SERVERPORTRED));
				}
				catch
				{
				}

				try
				{
					this.rtspPort = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeq, CFG_ATTR_RTSPPORT));
				}
				catch
				{
				}

				try
				{
					this.rtspUser = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeq, CFG_ATTR_RTSPUSER);
				}
				catch
				{
				}

				try
				{
					this.rtspPwd = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeq, CFG_ATTR_RTSPPWD);
				}
				catch
				{
				}

				// Placed after both RTSP reads, this test catches a null coming from either a
				// missing value or an explicit null return.
				if (this.rtspUser == null)
				{
					this.rtspUser = "Admin";
				}

				if (this.rtspPwd == null)
				{
					this.rtspPwd = "";
				}

				try
				{
					this.httpPort = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeq, CFG_ATTR_HTTPPORT));
				}
				catch
				{
				}

				try
				{
					this.httpUser = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeq, CFG_ATTR_HTTPUSER);
				}
				catch
				{
				}

				try
				{
					this.httpPwd = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeq, CFG_ATTR_HTTPPWD);
				}
				catch
				{
				}

				// The same null restoration is applied to the HTTP credentials.
				if (this.httpUser == null)
				{
					this.httpUser = "Admin";
				}

				if (this.httpPwd == null)
				{
					this.httpPwd = "";
				}
			}

			/// <summary>
			/// Writes all eight fields as attributes of a new Stream node, in the order of the
			/// constants.
			/// </summary>
			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				//-- Noeud 
				XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_STREAM);

				//-- Attributs particuliers ------------

				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SERVERPORT, this.serverPort));
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SERVERPORTRED, this.serverPortRed));
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_RTSPPORT, this.rtspPort));
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_RTSPUSER, this.rtspUser));
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_RTSPPWD, this.rtspPwd));
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HTTPPORT, this.httpPort));
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HTTPUSER, this.httpUser));
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HTTPPWD, this.httpPwd));

				return xmlNode;
			}

			/// <summary>
			/// Compares all eight stream fields with == (strings compared by value). A null
			/// argument gives false, and so does any exception, through the catch.
			/// </summary>
			public Boolean IsSimilarTo(CT_ServerSettingsStream stream)
			{
				//-- Comparaison sur les paramètres impactant la dispo du flux 
				try
				{
					if (stream == null)
					{
						return false;
					}

					return stream.httpPort == this.httpPort && stream.httpUser == this.httpUser && stream.httpPwd == this.httpPwd &&
					 stream.rtspPort == this.rtspPort && stream.rtspUser == this.rtspUser && stream.rtspPwd == this.rtspPwd &&
					 stream.serverPort == this.serverPort && stream.serverPortRed == this.serverPortRed;
				}
				catch
				{
					return false;
				}
			}
		}


		/// <summary>
		/// Settings Seqs statistics
		/// </summary>
		public class CT_ServerSettingsSeqStatistics
		{
			public const string CFG_NODE_SEQSTATISTICS = "SeqStatistics";
			private const string CFG_ATTR_SEQUSEDDISKSPACEMB = "SeqUsedDiskSpaceMB";
			private const string CFG_ATTR_SEQDISKSPACEMB = "SeqDiskSpaceMB";
			private const string CFG_ATTR_SEQUSEDDISKSPACESLAVEMB = "SeqUsedDiskSpaceSlaveMB";
			private const string CFG_ATTR_SEQDISKSPACESLAVEMB = "SeqDiskSpaceSlaveMB";

			/// <summary>
			/// All four counters use -1 both as the constructor default and as the parse fallback,
			/// so -1 marks a value that was never set or could not be read.
			/// </summary>
			public int seqUsedDiskSpaceMB;
			public int seqDiskSpaceMB;
			public int seqUsedDiskSpaceSlaveMB;
			public int seqDiskSpaceSlaveMB;

			public CT_ServerSettingsSeqStatistics()
			{
				this.seqUsedDiskSpaceMB = -1;
				this.seqDiskSpaceMB = -1;
				this.seqUsedDiskSpaceSlaveMB = -1;
				this.seqDiskSpaceSlaveMB = -1;
			}

			/// <summary>
			/// Each counter is parsed on its own; for example, "abc" or a missing value gives -1
			/// for that counter only.
			/// </summary>
			public CT_ServerSettingsSeqStatistics(XmlNode nodeSeqStatistics)
			{
				//-- Attributs particuliers ----------------------------------------------
				// SeqUsedDiskSpaceMB
				try
				{
					this.seqUsedDiskSpaceMB = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeqStatistics, CFG_ATTR_SEQUSEDDISKSPACEMB));
				}
				catch
				{
					this.seqUsedDiskSpaceMB = -1;
				}

				// SeqDiskSpaceMB
				try
				{
					this.seqDiskSpaceMB = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeqStatistics, CFG_ATTR_SEQDISKSPACEMB));
				}
				catch
				{
					this.seqDiskSpaceMB = -1;
				}

				// SeqUsedDiskSpaceSlaveMB
				try
				{
					this.seqUsedDiskSpaceSlaveMB = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeqStatistics, CFG_ATTR_SEQUSEDDISKSPACESLAVEMB));
				}
				catch
				{
					this.seqUsedDiskSpaceSlaveMB = -1;
				}

				// SeqDiskSpaceSlaveMB
				try
				{
					this.seqDiskSpaceSlaveMB = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeSeqStatistics, CFG_ATTR_SEQDISKSPACESLAVEMB));
				}
				catch
				{
					this.seqDiskSpaceSlaveMB = -1;
				}
			}

			/// <summary>
			/// Writes the four counters, including any -1 values, so a round trip keeps the marker
			/// intact.
			/// </summary>
			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				//-- Noeud 
				XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_SEQSTATISTICS);

				//-- Attributs particuliers ------------
				// SeqUsedDiskSpaceMB
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SEQUSEDDISKSPACEMB, this.seqUsedDiskSpaceMB));

				// SeqDiskSpaceMB
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SEQDISKSPACEMB, this.seqDiskSpaceMB));

				// SeqUsedDiskSpaceSlaveMB
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SEQUSEDDISKSPACESLAVEMB, this.seqUsedDiskSpaceSlaveMB));

				// SeqDiskSpaceSlaveMB
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SEQDISKSPACESLAVEMB, this.seqDiskSpaceSlaveMB));

				return xmlNode;
			}
		}


		/// <summary>
		/// Classe Settings du backup
		/// </summary>
		public class CT_ServerSettingsBackup
		{
			public const string CFG_NODE_BACKUP = "Backup";
			private const string CFG_ATTR_BACKUP_AUTOMATIC = "Automatic";
			private const string CFG_ATTR_BACKUP_PERIODICITY = "Periodicity";
			private const string CFG_ATTR_BACKUP_TIME_MIN = "Min";
			private const string CFG_ATTR_BACKUP_TIME_HOUR = "Hour";
			private const string CFG_ATTR_BACKUP_PATH1 = "Path1";
			private const string CFG_ATTR_BACKUP_PATH2 = "Path2";

			public enum Periodicity
			{
				/// <summary>
				/// The explicit numbers fix each name's value. The XML form uses the names, not
				/// these numbers.
				/// </summary>
				Day = 0,
				Week = 1,
				Month = 2
			}

			/// <summary>
			/// The comparison is case-sensitive against the names that ToString produces. "Day" and
			/// "Week" map to themselves; any other string, including null, "day" or "Month", yields
			/// Month.
			/// </summary>
			public Periodicity StringToPeriodicity(string strPeriodicity)
			{
				if (strPeriodicity == Periodicity.Day.ToString())
				{
					return Periodicity.Day;
				}
				else if (strPeriodicity == Periodicity.Week.ToString())
				{
					return Periodicity.Week;
				}
				else 
				{
					return Periodicity.Month;
				}
			}

			/// <summary>
			/// The defaults are an automatic weekly backup at 01:00 with empty paths.
			/// </summary>
			public bool automatic = true;                                   // Sauvegarde atomatique exécutee ?
			public Periodicity periodicity = Periodicity.Week;              // Periodicite des sauvegardes
			/// <summary>
			/// Hour and minute are stored as read, with no range check, so "25" would be kept.
			/// </summary>
			public int timeHour = 1;                                        // Heure de la sauvegarde 
			public int timeMin;                                             // Minute de la sauvegarde 
			public string path1 = "";                                      // Path sauvegarde primaire
			public string path2 = "";                                      // Path sauvegarde secondaire


			public CT_ServerSettingsBackup()
			{
			}

			/// <summary>
			/// Every attribute has its own try block. Parse failures fall back to the defaults, and
			/// the two paths get an extra null test at the end.
			/// </summary>
			public CT_ServerSettingsBackup(XmlNode nodeBackup)
			{
				//-- Attributs particuliers ----------------------------------------------
				// Activation backup 
				try
				{
					this.automatic = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeBackup, CFG_ATTR_BACKUP_AUTOMATIC));
				}
				catch
				{
				}

				// Periodicite de la sauvegarde (day, week, month)
				try
				{
					// If the read returns null rather than throwing, StringToPeriodicity yields
					// Month instead of the Week initializer. Only an exception keeps Week.
					this.periodicity = this.StringToPeriodicity(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeBackup, CFG_ATTR_BACKUP_PERIODICITY));
				}
				catch
				{
				}

				// Heure de la sauvegarde 
				try
				{
					// Int32.Parse failures reset the hour to 1, matching the initializer.
					this.timeHour = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeBackup, CFG_ATTR_BACKUP_TIME_HOUR));
				}
				catch
				{
					this.timeHour = 1;
				}
				// Min de la sauvegarde 
				try
				{
					this.timeMin = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeBackup, CFG_ATTR_BACKUP_TIME_MIN));
				}
				catch
				{
					this.timeMin = 0;
				}

				// Path sauvegarde primaire 
				try
				{
					// The catch sets an empty string, and the null tests below cover a read that
					// returns null without throwing.
					this.path1 = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeBackup, CFG_ATTR_BACKUP_PATH1);
				}
				catch
				{
					this.path1 = "";
				}

				// Path sauvegarde secondaire 
				try
				{
					this.path2 = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeBackup, CFG_ATTR_BACKUP_PATH2);
				}
				catch
				{
					this.path2 = "";
				}

				// After these two tests, both paths are non-null strings, so ToXmlNode never
				// writes a null path.
				if (this.path1 == null)
				{
					this.path1 = "";
				}

				if (this.path2 == null)
				{
					this.path2 = "";
				}
			}

			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				//-- Noeud 
				XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_BACKUP);

				//-- Attributs particuliers ------------
				// Activation backup 
				XmlAttribute xmlAttributeAutomatic = Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_BACKUP_AUTOMATIC, this.automatic);
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, xmlAttributeAutomatic);

				// Periodicite de la sauvegarde (day, week, month)
				XmlAttribute xmlAttributePeriodicity = Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_BACKUP_PERIODICITY, this.periodicity.ToString());
				// The attribute created just above holds periodicity.ToString(), which is "Day",
				// "Week" or "Month", the exact spellings StringToPeriodicity matches on reload.
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, xmlAttributePeriodicity);

				// Heure de la sauvegarde 
				XmlAttribute xmlAttributeHour = Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_BACKUP_TIME_HOUR, this.timeHour);
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, xmlAttributeHour);


				// Min de la sauvegarde 
				XmlAttribute xmlAttributeMin = Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_BACKUP_TIME_MIN, this.timeMin);
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, xmlAttributeMin);

				// Path sauvegarde primaire 
				XmlAttribute xmlAttributePath1 = Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_BACKUP_PATH1, this.path1);
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, xmlAttributePath1);

				// Path sauvegarde secondaire 
				XmlAttribute xmlAttributePath2 = Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_BACKUP_PATH2, this.path2);
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, xmlAttributePath2);

				return xmlNode;
			}
		}


		/// <summary>
		/// Classe Settings des cameras
		/// </summary>
		public class CT_ServerSettingsCameras
		{
			public const string CFG_NODE_CAMERAS = "Cameras";

			/// <summary>
			/// Order matters: Equals compares cameras position by position, and GetCameraIdIndex
			/// returns positions in this list.
			/// </summary>
			public List<CT_ServerSettingsCamera> cameraList = new List<CT_ServerSettingsCamera>();      // Liste des cameras


			public CT_ServerSettingsCameras()
			{
			}

			/// <summary>
			/// Deep copy: each camera and its slave list are duplicated, so edits on the copy leave
			/// the source untouched. A null argument throws NullReferenceException in the foreach.
			/// </summary>
			public CT_ServerSettingsCameras(CT_ServerSettingsCameras cameras)
			{
				// Camera list
				foreach (CT_ServerSettingsCamera c in cameras.cameraList)
				{
					this.cameraList.Add(new CT_ServerSettingsCamera(c));
				}
			}

			/// <summary>
			/// Every child node is handed to the camera constructor; the node names are not
			/// checked.
			/// </summary>
			public CT_ServerSettingsCameras(XmlNode nodeCameras)
			{
				// Camera list -------------------
				XmlNodeList nodeCameraList = Ralvero.Core.Syst.xml.XML_NODE_GetChilds(nodeCameras);
				// A null child list leaves cameraList empty, the same result as a Cameras section
				// with no entries.
				if (nodeCameraList == null)
				{
					return;
				}

				// Add all
				for (int i = 0; i < nodeCameraList.Count; i++)
				{
					// A camera whose construction throws is skipped, so one bad entry does not
					// drop the others.
					try
					{
						CT_ServerSettingsCamera camera = new CT_ServerSettingsCamera(nodeCameraList[i]);
						this.cameraList.Add(camera);
					}
					catch
					{
					}
				}
			}

			/// <summary>
			/// Appends one child node per camera, in list order, which the XML constructor reads
			/// back in the same order.
			/// </summary>
			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				// Noeud 
				XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_CAMERAS);

				// Cameras
				for (int i = 0; i < cameraList.Count; i++)
				{
					CT_ServerSettingsCamera c = cameraList[i];
					Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(xmlNode, c.ToXmlNode(xmlDoc));
				}

				return xmlNode;
			}

			/// <summary>
			/// Linear scan that returns true on the first camera whose cameraId matches.
			/// </summary>
			public bool ExistCameraId(int cameraId)
			{
				for (int i = 0; i < cameraList.Count; i++)
				{
					if (cameraList[i].cameraId == cameraId)
					{
						return true;
					}
				}
				return false;
			}

			/// <summary>
			/// Returns the index of the first match, or -1 when there is none. For example, ids
			/// [4,9,9] with cameraId 9 give 1.
			/// </summary>
			public int GetCameraIdIndex(int cameraId)
			{
				for (int i = 0; i < cameraList.Count; i++)
				{
					if (cameraList[i].cameraId == cameraId)
					{
						return i;
					}
				}
				return -1;
			}

			/// <summary>
			/// After the same null handling as the other operators, both operators delegate to
			/// Equals for non-null operands.
			/// </summary>
			public static bool operator ==(CT_ServerSettingsCameras a, CT_ServerSettingsCameras b)
			{
				if (((object)a) != null && ((object)b) == null)
				{
					return false;
				}
				else if (((object)a) == null && ((object)b) != null)
				{
					return false;
				}
				else if (((object)a) == null && ((object)b) == null)
				{
					return true;
				}

				return a.Equals(b);
			}


			public static bool operator !=(CT_ServerSettingsCameras a, CT_ServerSettingsCameras b)
			{
				if (((object)a) != null && ((object)b) == null)
				{
					return true;
				}
				else if (((object)a) == null && ((object)b) != null)
				{
					return true;
				}
				else if (((object)a) == null && ((object)b) == null)
				{
					return false;
				}

				return !a.Equals(b);
			}

			/// <summary>
			/// Two lists are equal when they have the same count and each pair at the same position
			/// is equal, so [1,2] and [2,1] differ. A null or foreign argument throws inside the
			/// try, and the catch returns false.
			/// </summary>
			public override bool Equals(object obj)
			{
				try
				{
					if (obj.GetType() == Type.GetType("System.DBNull"))
					{
						return false;
					}

					if (this.cameraList.Count != ((CT_ServerSettingsCameras)obj).cameraList.Count)
					{
						return false;
					}
					for (int i = 0; i < cameraList.Count; i++)
					{
						if (!this.cameraList[i].Equals(((CT_ServerSettingsCameras)obj).cameraList[i]))
						{
							return false;
						}
					}
					return true;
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


			/// <summary>
			/// Settings d'une Camera
			/// </summary>
			public class CT_ServerSettingsCamera
			{
				public const string CFG_NODE_CAMERA = "Camera";

				private const string CFG_ATTR_CAMERAID = "CameraId";
				private const string CFG_ATTR_SLAVECAMERAIDS = "SlaveCameraIds";

				public int cameraId;
				/// <summary>
				/// Holds the ids of this camera's slaves. Both reading and writing drop any entry
				/// equal to cameraId.
				/// </summary>
				public List<int> slaveCameraIds;                                  //-- Liste esclaves d'une camera

				public CT_ServerSettingsCamera()
				{
					this.slaveCameraIds = new List<int>();
				}

				/// <summary>
				/// Copies the id and builds a new slave list, so the two cameras never share a
				/// list.
				/// </summary>
				public CT_ServerSettingsCamera(CT_ServerSettingsCamera c)
				{
					this.cameraId = c.cameraId;
					this.slaveCameraIds = new List<int>();
					foreach (int i in c.slaveCameraIds)
					{
						this.slaveCameraIds.Add(i);
					}
				}

				/// <summary>
				/// cameraId must be parsed first because the slave loop below filters out that id.
				/// If cameraId fails to parse, it stays 0, and a slave id of 0 is then dropped.
				/// </summary>
				public CT_ServerSettingsCamera(XmlNode nodeCamera)
				{
					// cameraId
					try
					{
						this.cameraId = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeCamera, CFG_ATTR_CAMERAID));
					}
					catch
					{
					}

					// slaveCameraIds
					try
					{
						// The list is created inside the try but before any parse, so it exists
						// even when the attribute is missing or malformed.
						this.slaveCameraIds = new List<int>();
						String slavesIdStr = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeCamera, CFG_ATTR_SLAVECAMERAIDS);
						if (slavesIdStr != null && slavesIdStr != "")
						{
							// For example, cameraId 5 with "3,5,7" gives slaves [3,7]. A bad entry
							// such as "3,x,7" throws at "x", and the catch keeps what was added so
							// far, here [3].
							String[] slavesId = slavesIdStr.Split(',');
							foreach (String id in slavesId)
							{
								// Int32.Parse accepts leading and trailing whitespace, so "3, 7"
								// also reads as [3,7].
								int tmpId = Int32.Parse(id);
								if (tmpId != this.cameraId) {
									this.slaveCameraIds.Add(tmpId);
								}
							}
						}
					}
					catch
					{
					}

				}

				public XmlNode ToXmlNode(XmlDocument xmlDoc)
				{
					XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_CAMERA);
					XmlAttribute xmlAttributeFactory = Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, this.cameraId);
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, xmlAttributeFactory);

					// The ids are built into a comma-separated string, so [3,7] gives "3,7", the
					// format the XML constructor splits on. An empty list gives an empty
					// attribute, which that constructor reads back as no slaves.
					String slavesId = "";
					for (int i = 0; i < this.slaveCameraIds.Count; i++)
					{
						if (slavesId != "")
						{
							slavesId += ",";
						}
						// Ids equal to cameraId are not written, the same rule the XML constructor
						// applies when reading.
						if (slaveCameraIds[i] != this.cameraId)
						{
							slavesId += this.slaveCameraIds[i].ToString();
						}
						
					}
					xmlAttributeFactory = Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SLAVECAMERAIDS, slavesId);
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, xmlAttributeFactory);

					return xmlNode;
				}

				/// <summary>
				/// Produces a debug string such as "Id=5 Slaves=3,7", or "Id=5 No Slaves" for an
				/// empty list. The first flag places commas only between ids that are actually
				/// written.
				/// </summary>
				public override string ToString()
				{
					String slave = "Id=" + this.cameraId;
					if (this.slaveCameraIds.Count == 0)
					{
						slave += " No Slaves";
					}
					else
					{
						slave += " Slaves=";
						bool first = true;
						for (int i = 0; i < this.slaveCameraIds.Count; i++)
						{
							if (this.slaveCameraIds[i] != this.cameraId)
							{
								if (!first) {
									slave += ",";
								}
								slave += this.slaveCameraIds[i];
								first = false;
							}
							
						}
					}
					return slave;
				}

				/// <summary>
				/// After null handling, both operators delegate to Equals.
				/// </summary>
				public static bool operator ==(CT_ServerSettingsCamera a, CT_ServerSettingsCamera b)
				{
					if (((object)a) != null && ((object)b) == null)
					{
						return false;
					}
					else if (((object)a) == null && ((object)b) != null)
					{
						return false;
					}
					else if (((object)a) == null && ((object)b) == null)
					{
						return true;
					}

					return a.Equals(b);
				}


				public static bool operator !=(CT_ServerSettingsCamera a, CT_ServerSettingsCamera b)
				{
					if (((object)a) != null && ((object)b) == null)
					{
						return true;
					}
					else if (((object)a) == null && ((object)b) != null)
					{
						return true;
					}
					else if (((object)a) == null && ((object)b) == null)
					{
						return false;
					}

					return !a.Equals(b);
				}

				/// <summary>
				/// Compares cameraId first, then the slave lists element by element in order, so
				/// [3,7] and [7,3] differ. Null or foreign arguments end in the catch and give
				/// false.
				/// </summary>
				public override bool Equals(object obj)
				{
					try
					{
						if (obj.GetType() == Type.GetType("System.DBNull"))
						{
							return false;
						}

						if (this.cameraId != ((CT_ServerSettingsCamera)obj).cameraId)
						{
							return false;
						}

						if (this.slaveCameraIds.Count != ((CT_ServerSettingsCamera)obj).slaveCameraIds.Count)
						{
							return false;
						}
						for (int i = 0; i < this.slaveCameraIds.Count; i++)
						{
							if (this.slaveCameraIds[i] != ((CT_ServerSettingsCamera)obj).slaveCameraIds[i])
							{
								return false;
							}
						}

						return true;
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
			}		
		}


		/// <summary>
		/// Settings des Incidents
		/// </summary>
		public class CT_ServerSettingsIncidents
		{
			public const string CFG_NODE_INCIDENTS = "Incidents";
			private const string CFG_ATTR_GLOBAL_PURGE_SHORTTERMINC_DAYS = "PurgeShortTermIncDays";
			private const string CFG_ATTR_GLOBAL_PURGE_LONGTERMINC_DAYS = "PurgeLongTermIncDays";
			private const string CFG_ATTR_GLOBAL_NBMAX_SHORTTERMINC = "NbMaxShortTermInc";

			/// <summary>
			/// The defaults are 30 days for short-term incidents, 60 days for long-term incidents,
			/// and a cap of 1000.
			/// </summary>
			public int PurgeShortTermIncDays = 30;                                          //-- Duree de conservation des incidents méhodique
			public int PurgeLongTermIncDays = 60;                               //-- Duree de conservation des incidents mensuels
			public int NbMaxShortTermInc = 1000;                                //-- Nb Max d'incidents méhodiques simultanés à verrouiller lors d'une purge

			public CT_ServerSettingsIncidents()
			{
			}

			/// <summary>
			/// TryParse writes its out field even on failure (0), so each default is assigned again
			/// inside the if. For example, "abc" first sets 0, then 30. A null read also makes
			/// TryParse return false instead of throwing.
			/// </summary>
			public CT_ServerSettingsIncidents(XmlNode nodeBackup)
			{
				//-- Attributs particuliers ----------------------------------------------
				// PurgeShortTermIncDays 
				if (!Int32.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeBackup, CFG_ATTR_GLOBAL_PURGE_SHORTTERMINC_DAYS), out this.PurgeShortTermIncDays))
				{
					this.PurgeShortTermIncDays = 30;
				}

				// PurgeLongTermIncDays 
				if (!Int32.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeBackup, CFG_ATTR_GLOBAL_PURGE_LONGTERMINC_DAYS), out this.PurgeLongTermIncDays))
				{
					this.PurgeLongTermIncDays = 60;
				}

				// NbMaxShortTermInc 
				if (!Int32.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeBackup, CFG_ATTR_GLOBAL_NBMAX_SHORTTERMINC), out this.NbMaxShortTermInc))
				{
					this.NbMaxShortTermInc = 1000;
				}
			}

			/// <summary>
			/// Writes the three counters as attributes of a new Incidents node.
			/// </summary>
			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				//-- Noeud 
				XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_INCIDENTS);


				//-- Attributs particuliers ------------
				// PurgeShortTermIncDays 
				XmlAttribute xmlAttributePurgeShortTermIncDays = Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_PURGE_SHORTTERMINC_DAYS, this.PurgeShortTermIncDays);
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, xmlAttributePurgeShortTermIncDays);

				// PurgeLongTermIncDays 
				XmlAttribute xmlAttributePurgeLongTermIncDays = Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_PURGE_LONGTERMINC_DAYS, this.PurgeLongTermIncDays);
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, xmlAttributePurgeLongTermIncDays);

				// NbMaxShortTermInc 
				XmlAttribute xmlAttributeNbMaxShortTermInc = Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_NBMAX_SHORTTERMINC, this.NbMaxShortTermInc);
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, xmlAttributeNbMaxShortTermInc);

				return xmlNode;
			}

		}


		/// <summary>
		/// Classe Settings des Logs
		/// </summary>
		public class CT_ServerSettingsLogs
		{
			public const string CFG_NODE_LOGS = "Logs";
			private const string CFG_ATTR_GLOBAL_PURGE_LOGFILE_DAYS = "PurgeLogFileDays";
			private const string CFG_ATTR_GLOBAL_PURGE_LOGFILE_DAYS_ANAREC = "PurgeLogFileDaysAnaRec";
			private const string CFG_ATTR_GLOBAL_ENABLE_LOGS_SERVER = "EnableLogsServer";
			private const string CFG_ATTR_GLOBAL_ENABLE_LOGS_ANAREC = "EnableLogsAnaRec";
			private const string CFG_ATTR_GLOBAL_ENABLE_ADVANCED_LOGS_SERVER_DT = "EnableAdvancedLogsServerDt";
			private const string CFG_ATTR_GLOBAL_ENABLE_ADVANCED_LOGS_ANAREC_DT = "EnableAdvancedLogsAnaRecDt";

			/// <summary>
			/// The purge days default to 180 and both enable flags to true. The XML constructor
			/// restores these when parsing fails.
			/// </summary>
			public int PurgeLogFileDays = 180;                                          //-- Duree de conservation des logs
			public int PurgeLogFileDaysAnaRec = 180;                                    //-- Duree de conservation des logs de l'analyseenregistreur
			public bool EnableLogsServer = true;
			public bool EnableLogsAnaRec = true;
			/// <summary>
			/// Holds the UTC time at which advanced server logging was switched on;
			/// DateTime.MinValue means it is off.
			/// </summary>
			private DateTime _enableAdvancedLogsServerDtUtc = DateTime.MinValue;
			/// <summary>
			/// Reads true only within 24 hours of being set. Set at 10:00 UTC, it reads true until
			/// 10:00 UTC the next day, then turns false without any further write.
			/// </summary>
			public bool EnableAdvancedLogsServer
			{
				get
				{
					return _enableAdvancedLogsServerDtUtc > DateTime.UtcNow.AddDays(-1);
				}
				set
				{
					if (value == true)
					{
						// Setting true again restarts the 24-hour window from the current time.
						this._enableAdvancedLogsServerDtUtc = DateTime.UtcNow;
					}
					else
					{
						// MinValue lies before any UtcNow minus one day, so the getter reads false
						// at once.
						this._enableAdvancedLogsServerDtUtc = DateTime.MinValue;
					}
				}
			}
			private DateTime _enableAdvancedLogsAnaRecDtUtc = DateTime.MinValue;
			/// <summary>
			/// Follows the same 24-hour rule as EnableAdvancedLogsServer, with its own timestamp.
			/// </summary>
			public bool EnableAdvancedLogsAnaRec
			{
				get
				{
					return this._enableAdvancedLogsAnaRecDtUtc > DateTime.UtcNow.AddDays(-1);
				}
				set
				{
					if (value == true)
					{
						this._enableAdvancedLogsAnaRecDtUtc = DateTime.UtcNow;
					}
					else
					{
						this._enableAdvancedLogsAnaRecDtUtc = DateTime.MinValue;
					}
				}
			}

			public CT_ServerSettingsLogs()
			{
			}

			/// <summary>
			/// As in Incidents, TryParse sets its out field to 0 or false on failure, so the
			/// defaults are assigned again.
			/// </summary>
			public CT_ServerSettingsLogs(XmlNode nodeBackup)
			{
				// PurgeLogFileDays 
				if (!int.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeBackup, CFG_ATTR_GLOBAL_PURGE_LOGFILE_DAYS), out this.PurgeLogFileDays))
				{
					this.PurgeLogFileDays = 180;
				}

				// PurgeLogFileDaysAnaRec 
				if (!int.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeBackup, CFG_ATTR_GLOBAL_PURGE_LOGFILE_DAYS_ANAREC), out this.PurgeLogFileDaysAnaRec))
				{
					this.PurgeLogFileDaysAnaRec = 180;
				}

				// EnableLogsServer 
				if (!Boolean.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeBackup, CFG_ATTR_GLOBAL_ENABLE_LOGS_SERVER), out this.EnableLogsServer))
				{
					this.EnableLogsServer = true;
				}

				// EnableLogsAnaRec 
				if (!Boolean.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeBackup, CFG_ATTR_GLOBAL_ENABLE_LOGS_ANAREC), out this.EnableLogsAnaRec))
				{
					this.EnableLogsAnaRec = true;
				}

				// EnableAdvancedLogsServer
				string EnableAdvancedLogsServerDtStr = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeBackup, CFG_ATTR_GLOBAL_ENABLE_ADVANCED_LOGS_SERVER_DT);
				// The stored enable time is restored as it was saved, so a reload keeps the
				// original 24-hour window rather than starting a new one. How missing or malformed
				// text is converted is left to DateTimeConv.StringHttpToDateTime.
				this._enableAdvancedLogsServerDtUtc = DateTimeConv.StringHttpToDateTime(EnableAdvancedLogsServerDtStr);

				// EnableAdvancedLogsAnaRec
				string EnableAdvancedLogsAnaRecDtStr = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeBackup, CFG_ATTR_GLOBAL_ENABLE_ADVANCED_LOGS_ANAREC_DT);
				this._enableAdvancedLogsAnaRecDtUtc = DateTimeConv.StringHttpToDateTime(EnableAdvancedLogsAnaRecDtStr);
			}

			/// <summary>
			/// Writes the purge days and enable flags, then the two raw enable timestamps.
			/// </summary>
			public XmlNode ToXmlNode(XmlDocument xmlDoc)
			{
				//-- Noeud 
				XmlNode xmlNode = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_LOGS);


				//-- Attributs particuliers ------------
				// PurgeLogFileDays 
				XmlAttribute xmlAttributePurgeLogFileDays = Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_PURGE_LOGFILE_DAYS, this.PurgeLogFileDays);
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, xmlAttributePurgeLogFileDays);

				// PurgeLogFileDaysAnaRec 
				XmlAttribute xmlAttributePurgeLogFileDaysAnaRec = Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_PURGE_LOGFILE_DAYS_ANAREC, this.PurgeLogFileDaysAnaRec);
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, xmlAttributePurgeLogFileDaysAnaRec);

				// EnableLogsServer
				XmlAttribute xmlAttributeEnableLogsServer = Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_ENABLE_LOGS_SERVER, this.EnableLogsServer);
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, xmlAttributeEnableLogsServer);

				// EnableLogsAnaRec
				XmlAttribute xmlAttributeEnableLogsAnaRec = Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_ENABLE_LOGS_ANAREC, this.EnableLogsAnaRec);
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, xmlAttributeEnableLogsAnaRec);

				// EnableAdvancedLogsServer
				string EnableAdvancedLogsServerDtStr = DateTimeConv.DateTimeToStringHttp(_enableAdvancedLogsServerDtUtc);
				XmlAttribute xmlAttributeEnableAdvancedLogs = Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_ENABLE_ADVANCED_LOGS_SERVER_DT, EnableAdvancedLogsServerDtStr);
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, xmlAttributeEnableAdvancedLogs);

				// EnableAdvancedLogsAnaRec
				string EnableAdvancedLogsAnaRecDtStr = DateTimeConv.DateTimeToStringHttp(_enableAdvancedLogsAnaRecDtUtc);
				XmlAttribute xmlAttributeEnableAdvancedLogsAnaRec = Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_ENABLE_ADVANCED_LOGS_ANAREC_DT, EnableAdvancedLogsAnaRecDtStr);
				Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(xmlNode, xmlAttributeEnableAdvancedLogsAnaRec);

				return xmlNode;
			}
		}
	}
}
