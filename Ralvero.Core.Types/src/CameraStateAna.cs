/*
 * Holds the state one video analyser reports for a camera, and moves that state to and from XML.
 * LoadFromNode reads each attribute on its own. ToXmlNode writes the same attribute names back,
 * adding a RefKeys child and a LastStateUtc attribute. The string constructor and ToXmlString wrap
 * the node in a CameraState root so that the two can read each other's output. The errorComm
 * setter resets the video, activity and movement flags. Loading and cloning therefore write the
 * _errorComm backing field directly. CameraState reads errorComm, errorVideo, cameraActive,
 * camMoving and the naming fields of up to three of these objects to work out its overall fault
 * and address.
 */
#define TRACE
using System;
using System.Xml;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;

namespace Ralvero.Core.Types	// Anciennement CT_CameraState
{
	public partial class CameraState
	{
		/// <summary>
		/// Conteneur de l'ensemble des informations SUPERvisées par CiSUPER sur une caméra n
		/// sur un équipement vidéo (analyseur vidéo ou encodeur vidéo) 
		/// </summary>
		/// -----------------------------------------------------------------------
		/// Projet   : CiBASE
		/// Créé le 13/05/09
		/// -----------------------------------------------------------------------
		public class CameraStateAna
		{
			#region Attribut Xml

			/// <summary>
			/// These constants are the attribute names used both when reading and when writing.
			/// Renaming one changes the stored format: a document written with the old name would
			/// no longer supply that field on load.
			/// </summary>
			private const String CFG_ATTR_GLOBAL_CAMERAOFFSET = "CameraOffset";
			private const String CFG_ATTR_GLOBAL_REDUNDANCYNUMBER = "RedundancyNumber";
			private const String CFG_ATTR_GLOBAL_ERRORCOMM = "ErrorComm";
			private const String CFG_ATTR_GLOBAL_ERRORCOMM_DATETIME = "ErrorCommDT";
			private const String CFG_ATTR_GLOBAL_ERRORVIDEO = "ErrorVideo";
			private const String CFG_ATTR_GLOBAL_ERRORVIDEOREC = "ErrorVideoRec";
			private const String CFG_ATTR_GLOBAL_CAMMOVING = "CamMoving";
			private const String CFG_ATTR_GLOBAL_IFGNUMBER = "IfgNumber";
			private const String CFG_ATTR_GLOBAL_CAMMOVINGACTIVE = "CamMovingActive";
			private const String CFG_ATTR_GLOBAL_CAMERAACTIVE = "CameraActive";
			private const String CFG_ATTR_GLOBAL_COMPUTERNAME = "ComputerName";
			private const String CFG_ATTR_GLOBAL_IPADDRESS = "IpAddress";
			private const String CFG_ATTR_GLOBAL_VIDEOSTREAMPORT = "VideoStreamPort";
			private const String CFG_ATTR_GLOBAL_VIDEOSTREAMSERVERPORT = "VideoStreamServerPort";
			private const String CFG_ATTR_GLOBAL_VIDEOSTREAMSERVERIP = "VideoStreamServerIp";
			private const String CFG_ATTR_GLOBAL_SEQFOLDERNAME = "SeqFolderName";
			private const String CFG_ATTR_GLOBAL_SEQ24HFOLDERNAME = "Seq24HFolderName";
			private const String CFG_ATTR_GLOBAL_PRODUCTNAME = "ProductName";
			private const String CFG_ATTR_GLOBAL_PRODUCTOPTION = "ProductOption";
			private const String CFG_ATTR_GLOBAL_PRODUCTVERSION = "ProductVersion";
			private const String CFG_ATTR_GLOBAL_FIRMWAREVERSION = "FirmwareVersion";
			private const String CFG_ATTR_GLOBAL_FIRMWARECFG = "FirmwareCfg";
			private const String CFG_ATTR_GLOBAL_CPTERRCOMM = "CptErrComm";
			private const String CFG_ATTR_GLOBAL_CPTERRCOMM_INITTIME = "CptErrComm_InitTime";
			private const String CFG_ATTR_GLOBAL_CPTERRCOMM_TIME = "CptErrComm_Time";
			private const String CFG_ATTR_GLOBAL_CPTERRVIDEO = "CptErrVideo";
			private const String CFG_ATTR_GLOBAL_CPTERRVIDEO_INITTIME = "CptErrVideo_InitTime";
			private const String CFG_ATTR_GLOBAL_CPTERRVIDEO_TIME = "CptErrVideo_Time";
			private const String CFG_ATTR_GLOBAL_CNG = "Cng";
			private const String CFG_ATTR_GLOBAL_VISIBILITE = "Visibilite";
			private const String CFG_ATTR_GLOBAL_VISIBILITE24H = "Visibilite24H";
			private const String CFG_ATTR_GLOBAL_NBSEQ = "NbSeq";
			private const String CFG_ATTR_GLOBAL_NBSEQ24H = "NbSeq24H";
			private const String CFG_ATTR_GLOBAL_NBSEQERR = "NbSeqErr";
			private const String CFG_ATTR_GLOBAL_MEMINIT = "MemInit";
			private const String CFG_ATTR_GLOBAL_MEMUSED = "MemUsed";
			private const String CFG_ATTR_GLOBAL_MEMTOTAL = "MemTotal";
			private const String CFG_ATTR_GLOBAL_IPINIT = "IP_Initialization";
			private const String CFG_ATTR_GLOBAL_CYCLETIMEMSEC = "CycleTimeMSec";
			private const String CFG_ATTR_GLOBAL_REALCYCLETIMEMSEC = "RealCycleTimeMSec";
			private const String CFG_ATTR_GLOBAL_USEDCYCLETIMEMSEC = "UsedCycleTimeMSec";
			private const String CFG_ATTR_GLOBAL_RECCYCLETIMEMSEC = "RecCycleTimeMSec";
			private const String CFG_ATTR_GLOBAL_RECREALCYCLETIMEMSEC = "RecRealCycleTimeMSec";
			private const String CFG_ATTR_GLOBAL_RECUSEDCYCLETIMEMSEC = "RecUsedCycleTimeMSec";
			private const String CFG_ATTR_GLOBAL_LICENSESTATE = "LicenseState";
			private const String CFG_ATTR_GLOBAL_TEMPERATURE = "Temperature";
			/// <summary>
			/// Stored as a string produced by DateTimeConv.DateTimeToString. LoadFromNode converts
			/// it back with DateTimeConv.StringToDateTime.
			/// </summary>
			private const String CFG_ATTR_GLOBAL_LASTSTATEUTC = "LastStateUtc";

			#endregion

			#region Variables publiques

			/// <summary>
			/// Element name that CameraState.LoadFromNode matches to fill main, secondary and
			/// tertiary. The string constructor also looks for it under a CameraState root.
			/// </summary>
			public const String CFG_NODE_CAMERASTATEANA = "CameraStateAna";
			/// <summary>
			/// CameraState.cameraOffset returns this value from the first analyser present, in the
			/// order main, secondary, tertiary.
			/// </summary>
			public int cameraOffset;				// Offset de la caméra associée à l'analyseur vidéo
			/// <summary>
			/// Stays -1 until loaded or assigned. It takes part in IsSimilarTo, so a change counts
			/// as a difference.
			/// </summary>
			public int redundancyNumber = -1;		// Numéro de redondance de l'équipement vidéo
			/// <summary>
			/// Starts as true, so a new analyser counts as unreachable until a state is received.
			/// </summary>
			private bool _errorComm = true;			// Standard CiBASE, défaut de communication avec l'équipement vidéo
			/// <summary>
			/// CameraState reads this flag in nearly every aggregate property. A true value makes
			/// the analyser count toward the group comm, no-video, inactive and moving totals in
			/// primaryError.
			/// </summary>
			public bool errorComm
			{
				get
				{
					return _errorComm;
				}
				// Any assignment, true or false, resets the video, activity and movement flags, so
				// set errorComm before those flags, never after. The time is recorded only on a
				// change from false to true.
				set
				{
					// Only a change from false to true writes the timestamp, so setting true again
					// keeps the time of the first failure. The text uses local time in the current
					// culture's short date and long time formats, unlike lastStateUtc, which is
					// UTC.
					if ( value == true && _errorComm == false )	// si on passe de false en true
						errorCommDateTime = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
					_errorComm = value;
					errorVideo = false;
					cameraActive = true;
					camMoving = false;
				}
			}
			/// <summary>
			/// Stays empty until the first false-to-true change of errorComm, or until a value is
			/// loaded from the ErrorCommDT attribute.
			/// </summary>
			public string errorCommDateTime = "";	// Dernière erreur de com avec l'équipement vidéo
			/// <summary>
			/// CameraState.errorVideo returns this value from the first reachable analyser. The
			/// picking order in computerName, ipAddress and the port properties prefers an analyser
			/// where it is false.
			/// </summary>
			public bool errorVideo;					// Probleme de digit, soudure...
			public bool errorVideoRec;				// Erreur de signal vidéo sur l'enregistreur
			public int ifgNumber = -1;				// Numéro d'interface vidéo sur l'analyseur vidéo
			public bool camMoving;					// caméra en mouvement
			public bool camMovingActive;			// détection de mouvement activée
			/// <summary>
			/// Defaults to true, so a new analyser is not reported as inactive.
			/// CameraState.cameraActive ignores it anyway while errorComm is true.
			/// </summary>
			public bool cameraActive = true;
			/// <summary>
			/// CameraState.computerName can return this "?" default when it picks an analyser whose
			/// name was never loaded.
			/// </summary>
			public string computerName = "?";		// Nom de l'équipement vidéo
			public string ipAddress = "";			// Adresse IP de l'équipement vidéo
			/// <summary>
			/// -1 means no port is known. CameraState.videoStreamPort returns 0 only when no
			/// analyser exists, so a present analyser can pass -1 through to callers.
			/// </summary>
			public int videoStreamPort = -1;		// Port vidéo de l'équipement vidéo
			public string videoStreamServerIp = "";	// Ip Addr du serveur vidéo
			public int videoStreamServerPort = -1;	// Port du serveur vidéo
			/// <summary>
			/// Unlike firmwareVersion and firmwareCfg, these string fields take the value
			/// XML_ATTR_Get returns, with no null check after it.
			/// </summary>
			public string seqFolderName = "SequencesAna";	// Nom du folder associé aux clips
			public string seq24HFolderName = "SequencesAna24H";	// Nom du folder associé aux clips 24h
			public string productName = "";			// Type du produit de l'équipement vidéo
			public string productOption = "";		// Option du produit de l'équipement vidéo
			public string productVersion = "";		// Version du produit de l'équipement vidéo
			public string firmwareVersion = "";		// Version du firmware de l'équipement vidéo
			public string firmwareCfg = "";			// Version de la configuration du firmware de l'équipement vidéo
			/// <summary>
			/// These counters and their time strings are serialised and cloned. They are not part
			/// of IsSimilarTo, so changes to them alone never mark the state as different.
			/// </summary>
			public int cptErrComm = -1;				// Compteur d'erreur de communication
			public string cptErrCommInitTime = "";	// Temps initial de comptage des erreurs de com
			public string cptErrCommTime = "";		// Temps final de comptage des erreurs de com
			public int cptErrVideo = -1;			// Compteur d'erreur de signal vidéo
			public string cptErrVideoInitTime = "";	// Temps initial de comptage des erreurs de signal vidéo
			public string cptErrVideoTime = "";		// Temps final de comptage des erreurs de signal vidéo
			public int cng = -1;					// Condition niveau de gris, FR_COMPONENTE n°2
			public int visibilite = -1;				// Visibilite, FR_COMPONENTE n°5
			public int visibilite24H = -1;			// Visibilite 24H, FR_COMPONENTE n°5
			/// <summary>
			/// -1 means unknown. CameraState.nbSeq24H keeps the largest value among analysers and
			/// recorder, and fctRecAvailable needs it to be above 0.
			/// </summary>
			public int nbSeq = -1;					// Nombre de CFA sur le disque de l'analyseur
			public int nbSeq24H = -1;				// Nombre de CFA24H
			public int nbSeqErr = -1;				// Nombre de CFA vérouillés
			public int memInit = -1;				// Virtual memory Init (octets)
			public int memUsed = -1;				// Virtual memory Used (octets)
			public int memTotal = -1;				// Virtual memory Total (octets)
			/// <summary>
			/// Raw stored value. ToXmlNode, IsSimilarTo and GetClone use this field, not the
			/// masking property below, so the value survives a round trip even while the analyser
			/// is unreachable.
			/// </summary>
			public int ipInitializationInt = -1; //FR_COMPONENTE n°0
			/// <summary>
			/// Hides the stored value (-1) while the analyser is unreachable or without video.
			/// </summary>
			public int ipInitialization //FR_COMPONENTE n°0
			{
				get
				{
					// Example: with a stored value of 5 and errorComm true, the property gives -1.
					// CameraState.ipInitialization keeps the largest value across devices, so an
					// unreachable analyser never raises that result.
					if ( errorComm || errorVideo )
						return -1;
					else
						return ipInitializationInt;
				}
			}

			/// <summary>
			/// Cycle times default to -1. They are serialised and cloned but not compared in
			/// IsSimilarTo.
			/// </summary>
			public int cycleTimeMSec = -1;
			public int realCycleTimeMSec = -1;
			public int usedCycleTimeMSec = -1;
			public int recCycleTimeMSec = -1;
			public int recRealCycleTimeMSec = -1;
			public int recUsedCycleTimeMSec = -1;
			/// <summary>
			/// Compared in IsSimilarTo, so a licence change counts as a difference.
			/// </summary>
			public String licenseState = "";		// Etat de la license
			/// <summary>
			/// Serialised and cloned but not compared in IsSimilarTo.
			/// </summary>
			public int temperature = -1;			// Température

            /// <summary>
            /// Starts one elapsed period in the past so that the new state reads as stale.
            /// </summary>
            public DateTime lastStateUtc = DateTime.UtcNow.AddMilliseconds(-Ralvero.Core.Types.CameraState.PeriodElapsedStatusMs);
			// Keys
			public ReferentialKeys refKeys = new ReferentialKeys();
			#endregion

			#region Fonctions

			/// <summary>
			/// Constructeur sans paramètres
			/// </summary>
			/// -----------------------------------------------------------------------
			/// Créé le  : 12/05/09
			/// -----------------------------------------------------------------------
			public CameraStateAna()
			{
			}

			/// <summary>
			/// Constructeur à partir d'un noeud Xml
			/// </summary>
			/// -----------------------------------------------------------------------
			/// Créé le  : 06/07/10
			/// -----------------------------------------------------------------------
			public CameraStateAna(XmlNode cameraStateNode)
			{
				// A null node leaves every default, including _errorComm at true, so the analyser
				// counts as unreachable.
				LoadFromNode(cameraStateNode);
			}

			/// <summary>
			/// Constructeur à partir d'un document xml
			/// </summary>
			/// -----------------------------------------------------------------------
			/// Créé le  : 12/05/09
			/// -----------------------------------------------------------------------
			public CameraStateAna(string xmlString)
			{
				// Expects a CameraState root holding a CameraStateAna child, the shape ToXmlString
				// produces. Any parse error is swallowed, and the object keeps its defaults.
				try
				{
					if ( xmlString != null && xmlString != "" )
					{
						XmlDocument xmlDoc = new XmlDocument();
						xmlDoc.LoadXml(xmlString);

						XmlNode nodeCameraState_Root = null;
						try
						{
							// A failed root lookup leaves the variable null, and the check below
							// then skips loading.
							nodeCameraState_Root = Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmlDoc, CameraState.CFG_NODE_ROOT);
						}
						catch
						{
						}
						if ( nodeCameraState_Root != null )
						{
							XmlNode nodeCameraStateAna = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeCameraState_Root, CFG_NODE_CAMERASTATEANA);
							if ( nodeCameraStateAna != null )
							{
								LoadFromNode( nodeCameraStateAna );
							}
						}
					}
				}
				catch
				{
				}
			}

			/// <summary>
			/// Méthode de chargement de l'état de l'analyseur à partir d'un noeud Xml
			/// </summary>
			/// -----------------------------------------------------------------------
			/// Créé le  : 06/07/10
			/// -----------------------------------------------------------------------
			public void LoadFromNode( XmlNode cameraStateNode )
			{
				// Each attribute is parsed on its own. A missing or invalid one leaves its current
				// value without affecting the others.
				if ( cameraStateNode != null )
				{
					// Each field has its own try, so a bad CameraOffset does not stop the fields
					// after it from loading.
					try
					{
						cameraOffset = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_CAMERAOFFSET ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						redundancyNumber = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_REDUNDANCYNUMBER ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						// Writes the backing field directly, so loading does not trigger the reset
						// logic in the errorComm setter.
						_errorComm = Boolean.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_ERRORCOMM ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						errorCommDateTime = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_ERRORCOMM_DATETIME );
					}
					catch ( Exception )
					{
					}
					try
					{
						// Because _errorComm was written directly just above, this value is kept
						// even when ErrorComm is true. Through the setter it would have been reset
						// to false.
						errorVideo = Boolean.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_ERRORVIDEO ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						errorVideoRec = Boolean.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_ERRORVIDEOREC ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						camMoving = Boolean.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_CAMMOVING ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						ifgNumber = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_IFGNUMBER ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						camMovingActive = Boolean.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_CAMMOVINGACTIVE ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						// Loaded after ErrorComm, so a stored false survives. This matches the
						// XML, where CameraActive is written after IpAddress.
						cameraActive = Boolean.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_CAMERAACTIVE ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						computerName = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_COMPUTERNAME );
					}
					catch ( Exception )
					{
					}
					try
					{
						// Reads the attribute name shared with the other sub-states, so every
						// device stores its address under the same name.
						ipAddress = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CameraState.PROP_IPADDRESS );
					}
					catch ( Exception )
					{
					}
					try
					{
						videoStreamPort = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_VIDEOSTREAMPORT ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						videoStreamServerPort = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_VIDEOSTREAMSERVERPORT ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						videoStreamServerIp = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_VIDEOSTREAMSERVERIP );
					}
					catch ( Exception )
					{
						// The only field here that a failed read resets. The other fields keep the
						// value they had before.
						videoStreamServerIp = "";
					}
					try
					{
						seqFolderName = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_SEQFOLDERNAME );
					}
					catch ( Exception )
					{
					}
					try
					{
						seq24HFolderName = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_SEQ24HFOLDERNAME );
					}
					catch ( Exception )
					{
					}
					try
					{
						productName = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_PRODUCTNAME );
					}
					catch ( Exception )
					{
					}
					try
					{
						productOption = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_PRODUCTOPTION );
					}
					catch ( Exception )
					{
					}
					try
					{
						productVersion = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_PRODUCTVERSION );
					}
					catch ( Exception )
					{
					}
					try
					{

						firmwareVersion = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_FIRMWAREVERSION );
						// Keeps the field non-null when the attribute is missing.
						if ( firmwareVersion == null )
							firmwareVersion = "";
					}
					catch ( Exception )
					{

					}
					try
					{
						firmwareCfg = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_FIRMWARECFG );
						// Same null guard as firmwareVersion, so firmwareCfg stays a string for
						// the equality test in IsSimilarTo.
						if ( firmwareCfg == null )
							firmwareCfg = "";
					}
					catch ( Exception )
					{

					}
					try
					{
						cptErrComm = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_CPTERRCOMM ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						cptErrCommInitTime = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_CPTERRCOMM_INITTIME );
					}
					catch ( Exception )
					{
					}
					try
					{
						cptErrCommTime = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_CPTERRCOMM_TIME );
					}
					catch ( Exception )
					{
					}
					try
					{
						cptErrVideo = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_CPTERRVIDEO ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						cptErrVideoInitTime = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_CPTERRVIDEO_INITTIME );
					}
					catch ( Exception )
					{
					}
					try
					{
						cptErrVideoTime = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_CPTERRVIDEO_TIME );
					}
					catch ( Exception )
					{
					}
					try
					{
						cng = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_CNG ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						visibilite = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_VISIBILITE ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						visibilite24H = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_VISIBILITE24H ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						nbSeq = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_NBSEQ ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						// A missing or non-numeric NbSeq24H keeps the previous value, -1 on a new
						// object, which CameraState treats as no 24 h sequences.
						nbSeq24H = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_NBSEQ24H ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						nbSeqErr = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_NBSEQERR ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						memInit = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_MEMINIT ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						memUsed = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_MEMUSED ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						memTotal = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_MEMTOTAL ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						// Written to the raw field, because the ipInitialization property has no
						// setter.
						ipInitializationInt = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_IPINIT ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						cycleTimeMSec = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_CYCLETIMEMSEC ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						realCycleTimeMSec = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_REALCYCLETIMEMSEC ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						usedCycleTimeMSec = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_USEDCYCLETIMEMSEC));
					}
					catch ( Exception )
					{
					}
					try
					{
						recCycleTimeMSec = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_RECCYCLETIMEMSEC));
					}
					catch ( Exception )
					{
					}
					try
					{
						recRealCycleTimeMSec = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_RECREALCYCLETIMEMSEC));
					}
					catch ( Exception )
					{
					}
					try
					{
						recUsedCycleTimeMSec = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_RECUSEDCYCLETIMEMSEC));
					}
					catch ( Exception )
					{
					}
					try
					{
						licenseState = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_LICENSESTATE);
					}
					catch ( Exception )
					{
					}
					try
					{
						temperature = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_TEMPERATURE));
					}
					catch ( Exception )
					{
					}
					try
					{
						// A new ReferentialKeys replaces the previous keys whenever its
						// constructor succeeds. If it throws, the previous keys are kept.
						refKeys = new ReferentialKeys(Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(cameraStateNode, "RefKeys"));
					}
					catch ( Exception )
					{
					}
					try
					{
						// A missing or empty LastStateUtc keeps the stale default. A document
						// without this attribute therefore still counts as older than
						// PeriodElapsedStatusMs.
						String stringLastStateUtc = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_LASTSTATEUTC);
						if ( stringLastStateUtc != null && stringLastStateUtc != "" )
							lastStateUtc = DateTimeConv.StringToDateTime(stringLastStateUtc);
					}
					catch ( Exception )
					{
					}
				}
			}

			/// <summary>
			/// Méthode de création du noeud Xml associé à l'état de l'analyseur
			/// </summary>
			/// -----------------------------------------------------------------------
			/// Créé le  : 06/07/10
			/// -----------------------------------------------------------------------
			public System.Xml.XmlNode ToXmlNode( System.Xml.XmlDocument xmlDoc )
			{
				// Any attribute that fails aborts the whole node with an exception naming that
				// attribute.
				XmlNode cameraStateAna = Ralvero.Core.Syst.xml.XML_NODE_Create( xmlDoc, CFG_NODE_CAMERASTATEANA );

				// Unlike LoadFromNode, this method stops at the first attribute that cannot be
				// added. The exception it throws replaces the original one.
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_CAMERAOFFSET, cameraOffset ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode CameraOffset" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_REDUNDANCYNUMBER, redundancyNumber ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode RedundancyNumber" );
				}
				try
				{
					// Writes the backing field, which holds the same value the errorComm getter
					// returns.
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_ERRORCOMM, _errorComm ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ErrorComm" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_ERRORCOMM_DATETIME, errorCommDateTime ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ErrorCommDT" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_ERRORVIDEO, errorVideo ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ErrorVideo" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_ERRORVIDEOREC, errorVideoRec ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ErrorVideo" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_CAMMOVING, camMoving ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode CamMoving" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_IFGNUMBER, ifgNumber ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode IfgNumber" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_CAMMOVINGACTIVE, camMovingActive ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode CamMovingActive" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_COMPUTERNAME, computerName ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ComputerName" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CameraState.PROP_IPADDRESS, ipAddress ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode IpAddress" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_CAMERAACTIVE, cameraActive ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode CameraActive" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_VIDEOSTREAMPORT, videoStreamPort ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode VideoStreamPort" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_VIDEOSTREAMSERVERPORT, videoStreamServerPort ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode VideoStreamServerPort" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_VIDEOSTREAMSERVERIP, videoStreamServerIp ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode VideoStreamServerIp" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_SEQFOLDERNAME, seqFolderName ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode SeqFolderName" );
				}
				try 
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_SEQ24HFOLDERNAME, seq24HFolderName ) );
				}
				catch 
				{
					throw new Exception( "CT_CameraState.ToXmlNode Seq24HFolderName" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_PRODUCTNAME, productName ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ProductName" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_PRODUCTOPTION, productOption ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ProductOption" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_PRODUCTVERSION, productVersion ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ProductVersion" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_FIRMWAREVERSION, firmwareVersion ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode FirmwareVersion" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_FIRMWARECFG, firmwareCfg ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode FirmwareCfg" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_CPTERRCOMM, cptErrComm ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode CptErrComm" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_CPTERRCOMM_INITTIME, cptErrCommInitTime ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode CptErrComm_InitTime" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_CPTERRCOMM_TIME, cptErrCommTime ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode CptErrComm_Time" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_CPTERRVIDEO, cptErrVideo ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode CptErrVideo" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_CPTERRVIDEO_INITTIME, cptErrVideoInitTime ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode CptErrVideo_InitTime" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_CPTERRVIDEO_TIME, cptErrVideoTime ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode CptErrVideo_Time" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_CNG, cng ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode Cng" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_VISIBILITE, visibilite ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode Visibilite" );
				}
				try 
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_VISIBILITE24H, visibilite24H ) );
				}
				catch 
				{
					throw new Exception( "CT_CameraState.ToXmlNode Visibilite24H" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_NBSEQ, nbSeq ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode NbSeq" );
				}
				try 
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_NBSEQ24H, nbSeq24H ) );
				}
				catch 
				{
					throw new Exception( "CT_CameraState.ToXmlNode NbSeq24H" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_NBSEQERR, nbSeqErr ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode NbSeqErr" );
				}
				try 
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_MEMINIT, memInit ) );
				}
				catch 
				{
					throw new Exception( "CT_CameraState.ToXmlNode MemInit" );
				}
				try 
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_MEMUSED, memUsed ) );
				}
				catch 
				{
					throw new Exception( "CT_CameraState.ToXmlNode MemUsed" );
				}
				try 
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_MEMTOTAL, memTotal ) );
				}
				catch 
				{
					throw new Exception( "CT_CameraState.ToXmlNode MemTotal" );
				}
				try
				{
					// Writes the raw ipInitializationInt, so a value masked by the property while
					// errorComm is true is still stored.
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_IPINIT, ipInitializationInt ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode IP_Initialization" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_CYCLETIMEMSEC, cycleTimeMSec ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode CycleTimeMSec" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_REALCYCLETIMEMSEC, realCycleTimeMSec ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode RealCycleTimeMSec" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_USEDCYCLETIMEMSEC, usedCycleTimeMSec));
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode UsedCycleTimeMSec" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_RECCYCLETIMEMSEC, recCycleTimeMSec));
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode RecCycleTimeMSec" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_RECREALCYCLETIMEMSEC, recRealCycleTimeMSec));
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode RecRealCycleTimeMSec" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_RECUSEDCYCLETIMEMSEC, recUsedCycleTimeMSec));
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode RecUsedCycleTimeMSec" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_LICENSESTATE, licenseState));
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode LicenseState" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_TEMPERATURE, temperature));
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode Temperature" );
				}

				try
				{
					// The RefKeys child is found again by name in LoadFromNode. A refKeys that
					// fails to serialise aborts the whole node.
					Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(cameraStateAna, refKeys.ToXmlNode(xmlDoc));
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode RefKeys" );
				}

				try
				{
					// Uses the same DateTimeConv format that LoadFromNode parses.
					string stringLastStateUtc = DateTimeConv.DateTimeToString(lastStateUtc);
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateAna, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_LASTSTATEUTC, stringLastStateUtc));
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode LastStateUtc" );
				}

				return cameraStateAna;
			}

			/// <summary>
			/// Wraps the node in a CameraState root so the string constructor, which searches for
			/// that root, can load the result.
			/// </summary>
			public String ToXmlString()
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml( "<CameraState></CameraState>" );

				xml.AddNodeToDocument( xmlDoc, ToXmlNode( xmlDoc ) );

				return xmlDoc.InnerXml;
			}

			/// <summary>
			/// Compares the configuration and status fields only. Counters, cycle times, memory,
			/// temperature and timestamps are left out, so changes in those alone do not count as a
			/// difference.
			/// </summary>
			public bool IsSimilarTo(CameraStateAna cameraState)
			{
				// A null argument throws at the first field access, and the catch turns it into
				// false.
				try
				{
					if ( cameraOffset != cameraState.cameraOffset )
						return false;
					if ( redundancyNumber != cameraState.redundancyNumber )
						return false;
					// Compares through the getter, which returns the backing field unchanged.
					if ( errorComm != cameraState.errorComm )
						return false;
					if ( errorVideo != cameraState.errorVideo )
						return false;
					if ( errorVideoRec != cameraState.errorVideoRec )
						return false;
					if ( camMoving != cameraState.camMoving ) 
						return false;
					if ( camMovingActive != cameraState.camMovingActive )
						return false;
					if ( ifgNumber != cameraState.ifgNumber )
						return false;
					if ( cameraActive != cameraState.cameraActive )
						return false;
					// String comparison with != is ordinal and case-sensitive, and null differs
					// from "".
					if ( computerName != cameraState.computerName )
						return false;
					if ( ipAddress != cameraState.ipAddress )
						return false;
					if ( videoStreamPort != cameraState.videoStreamPort )
						return false;
					if ( videoStreamServerIp != cameraState.videoStreamServerIp )
						return false;
					if ( videoStreamServerPort != cameraState.videoStreamServerPort )
						return false;
					if ( videoStreamServerIp != cameraState.videoStreamServerIp )
						return false;
					if ( seqFolderName != cameraState.seqFolderName )
						return false;
					if ( seq24HFolderName != cameraState.seq24HFolderName )
						return false;
					if ( productName != cameraState.productName )
						return false;
					if ( productOption != cameraState.productOption )
						return false;
					if ( productVersion != cameraState.productVersion )
						return false;
					if ( firmwareVersion != cameraState.firmwareVersion )
						return false;
					if ( firmwareCfg != cameraState.firmwareCfg )
						return false;
					if ( nbSeq != cameraState.nbSeq )
						return false;
					if ( nbSeq24H != cameraState.nbSeq24H )
						return false;
					if ( nbSeqErr != cameraState.nbSeqErr )
						return false;
					// Compares the raw value, so two analysers with different stored values differ
					// even when both properties return -1.
					if ( ipInitializationInt != cameraState.ipInitializationInt )
						return false;
					if ( licenseState != cameraState.licenseState )
						return false;
					return true;
				}
				catch ( Exception )
				{
					return false;
				}

			}

			/// <summary>
			/// Copies _errorComm directly so the setter does not reset the video flags on the
			/// clone. refKeys is not copied and keeps its fresh default.
			/// </summary>
			public CameraStateAna GetClone()
			{
				CameraStateAna cameraStateAna = new CameraStateAna();
				cameraStateAna.cameraOffset = this.cameraOffset;
				cameraStateAna.redundancyNumber = this.redundancyNumber;
				cameraStateAna._errorComm = this._errorComm;
				cameraStateAna.errorCommDateTime = this.errorCommDateTime;
				cameraStateAna.errorVideo = this.errorVideo;
				cameraStateAna.errorVideoRec = this.errorVideoRec;
				cameraStateAna.camMoving = this.camMoving;
				cameraStateAna.ifgNumber = this.ifgNumber;
				cameraStateAna.camMovingActive = this.camMovingActive;
				cameraStateAna.cameraActive = this.cameraActive;
				cameraStateAna.computerName = this.computerName;
				cameraStateAna.ipAddress = this.ipAddress;
				cameraStateAna.videoStreamPort = this.videoStreamPort;
				cameraStateAna.videoStreamServerIp = this.videoStreamServerIp;
				cameraStateAna.videoStreamServerPort = this.videoStreamServerPort;
				cameraStateAna.seqFolderName = this.seqFolderName;
				cameraStateAna.seq24HFolderName = this.seq24HFolderName;
				cameraStateAna.productName = this.productName;
				cameraStateAna.productOption = this.productOption;
				cameraStateAna.productVersion = this.productVersion;
				cameraStateAna.firmwareVersion = this.firmwareVersion;
				cameraStateAna.firmwareCfg = this.firmwareCfg;
				cameraStateAna.cptErrComm = this.cptErrComm;
				cameraStateAna.cptErrCommInitTime = this.cptErrCommInitTime;
				cameraStateAna.cptErrCommTime = this.cptErrCommTime;
				cameraStateAna.cptErrVideo = this.cptErrVideo;
				cameraStateAna.cptErrVideoInitTime = this.cptErrVideoInitTime;
				cameraStateAna.cptErrVideoTime = this.cptErrVideoTime;
				cameraStateAna.cng = this.cng;
				cameraStateAna.visibilite = this.visibilite;
				cameraStateAna.visibilite24H = this.visibilite24H;
				cameraStateAna.nbSeq = this.nbSeq;
				cameraStateAna.nbSeq24H = this.nbSeq24H;
				cameraStateAna.nbSeqErr = this.nbSeqErr;
				cameraStateAna.memInit = this.memInit;
				cameraStateAna.memUsed = this.memUsed;
				cameraStateAna.memTotal = this.memTotal;
				cameraStateAna.ipInitializationInt = this.ipInitializationInt;
				cameraStateAna.cycleTimeMSec = this.cycleTimeMSec;
				cameraStateAna.realCycleTimeMSec = this.realCycleTimeMSec;
				cameraStateAna.usedCycleTimeMSec = this.usedCycleTimeMSec;
				cameraStateAna.recCycleTimeMSec = this.recCycleTimeMSec;
				cameraStateAna.recRealCycleTimeMSec = this.recRealCycleTimeMSec;
				cameraStateAna.recUsedCycleTimeMSec = this.recUsedCycleTimeMSec;
				cameraStateAna.licenseState = this.licenseState;
				cameraStateAna.temperature = this.temperature;
				// Copying the timestamp keeps the clone exactly as fresh or as stale as the
				// source.
				cameraStateAna.lastStateUtc = this.lastStateUtc;
				return cameraStateAna;
			}
			#endregion
		};
	}
}
