/*
 * Holds the state of a video encoder or IP camera attached to a camera, and converts it to and
 * from XML. The typed constructors go through the errorComm setter and then stamp lastStateUtc
 * with the current time. The XML constructor and GetClone write _errorComm directly and keep the
 * loaded or copied time. CameraState reads cameraOffset, whose sign tells an encoder input from an
 * IP camera, and maskSupport, which makes the encoder count as an analysis device. ToXmlNode
 * writes the same attribute names the XML constructor reads, plus a RefKeys child.
 */
#define TRACE

using System;
using System.Xml;

using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;

namespace Ralvero.Core.Types
{
	public partial class CameraState
	{

		/// <summary>
		/// Conteneur de l'ensemble des informations SUPERvisées par CiSUPER sur une caméra n
		/// sur équipement vidéo codeur vidéo
		/// </summary>
		/// -----------------------------------------------------------------------
		/// Projet   : CiBASE
		/// Créé le 13/05/09
		/// -----------------------------------------------------------------------
		public class CameraStateEnc
		{
			#region Attribut Xml

			private const String CFG_ATTR_GLOBAL_CAMERAOFFSET = "CameraOffset";
			private const String CFG_ATTR_GLOBAL_ERRORCOMM = "ErrorComm";
			private const String CFG_ATTR_GLOBAL_ERRORVIDEO = "ErrorVideo";
			private const String CFG_ATTR_GLOBAL_CAMERAMOVING = "CameraMoving";
			private const String CFG_ATTR_GLOBAL_IPADDRESS = "IpAddress";
			private const String CFG_ATTR_GLOBAL_PRODUCTNAME = "ProductName";
			private const String CFG_ATTR_GLOBAL_PRODUCTVERSION = "ProductVersion";
			private const String CFG_ATTR_GLOBAL_LASTSTATEUTC = "LastStateUtc";
			private const String CFG_ATTR_GLOBAL_EQTNAME = "EqtName";
            /// <summary>
            /// These three attributes are read with TryParse instead of try/catch, so failures are
            /// handled by the return value.
            /// </summary>
            private const String CFG_ATTR_GLOBAL_MASKSUPPORT = "MaskSupport";
            private const String CFG_ATTR_GLOBAL_CAMERAACTIVE = "CameraActive";
            private const String CFG_ATTR_GLOBAL_IPINITIALIZATION = "IpInitialization";

			#endregion

			#region Variables publiques

			/// <summary>
			/// Element name that CameraState.LoadFromNode matches to fill its encoder field.
			/// </summary>
			public const String CFG_NODE_CAMERASTATEENC = "CameraStateEnc";
			/// <summary>
			/// A negative offset identifies an IP camera, which changes the codes in
			/// CameraState.primaryError.
			/// </summary>
			public int cameraOffset;				// Offset de la caméra associée à l'encodeur vidéo
			/// <summary>
			/// Starts as true, so in CameraState.primaryError a new encoder reports COMM_ENCODER,
			/// or COMM_CAMERAIP when cameraOffset is negative, until a state arrives.
			/// </summary>
			private bool _errorComm = true;			// Standard CiBASE, défaut de communication avec l'encodeur vidéo
			public bool errorComm
			{
				get
				{
					return _errorComm;
				}
				set
				{
					// Same rule as the recorder: setting comm error clears the video error, and
					// clearing it stamps the contact time.
					_errorComm = value;
					// Each assignment of false renews lastStateUtc, even when the flag was already
					// false. Assigning true leaves the time unchanged.
					if ( _errorComm )
						errorVideo = false;
					else
						lastStateUtc = System.DateTime.UtcNow;
				}
			}
			public bool errorVideo;					// Défaut de signal vidéo
			/// <summary>
			/// CameraState.primaryError ignores this flag while errorComm is true.
			/// </summary>
			public bool cameraMoving;				// Détection de mouvement
			public string ipAddress = "";			// Adresse IP de l'équipement vidéo
			public string productName = "";			// Type du produit de l'équipement vidéo
			public string productVersion = "";		// Version du produit de l'équipement vidéo
			public string eqtName = "";			    // Name du produit de l'équipement vidéo
            /// <summary>
            /// Starts one elapsed period in the past, so a new encoder reads as stale.
            /// </summary>
            public DateTime lastStateUtc = DateTime.UtcNow.AddMilliseconds(-CameraState.PeriodElapsedStatusMs);
            /// <summary>
            /// With mask support the encoder is treated as an analysis device in
            /// CameraState.errorCommAna and cameraActiveImplemented.
            /// </summary>
            public bool maskSupport ;
            /// <summary>
            /// Unlike the analyser's value, this one is not hidden during comm or video errors.
            /// CameraState.ipInitialization takes it into its maximum as it stands.
            /// </summary>
            public int ipInitialization = -1;
            /// <summary>
            /// Defaults to true. CameraState.cameraActive checks it only while the encoder is
            /// reachable.
            /// </summary>
            public bool cameraActive = true;

            // Keys
			public ReferentialKeys refKeys = new ReferentialKeys();

			#endregion

			#region Fonctions

			public CameraStateEnc()
			{
			}

			/// <summary>
			/// ipAddress is assigned even when null. The other strings keep their "" default when
			/// given null.
			/// </summary>
			public CameraStateEnc(int cameraOffset, bool errorComm, bool errorVideo, string ipAddress, string productName, string productVersion, string eqtName)
			{
				this.cameraOffset = cameraOffset;
				// The order matters because the errorComm setter clears errorVideo.
				this.errorComm = errorComm;
				this.errorVideo = errorVideo;
				this.ipAddress = ipAddress;
				if ( productName != null )
					this.productName = productName;
				if ( eqtName != null )
					this.eqtName = eqtName;
				if ( productVersion != null )
					this.productVersion = productVersion;
				// Stamped unconditionally, so an encoder built with errorComm true still counts as
				// freshly reported.
				this.lastStateUtc = System.DateTime.UtcNow;
			}
            /// <summary>
            /// Same order as the shorter constructor: errorComm first, so that the errorVideo
            /// argument is not cleared afterwards by the setter.
            /// </summary>
            public CameraStateEnc(int cameraOffset, bool errorComm, bool errorVideo,bool cameraMoving, string ipAddress, string productName, string productVersion, string eqtName, bool maskSupport, bool cameraActive, int ipInitialization)
            {
                this.cameraOffset = cameraOffset;
                this.errorComm = errorComm;
                this.errorVideo = errorVideo;
                this.cameraMoving = cameraMoving;
                this.ipAddress = ipAddress;
                if (productName != null)
                    this.productName = productName;
                if (eqtName != null)
                    this.eqtName = eqtName;
                if (productVersion != null)
                    this.productVersion = productVersion;
                this.lastStateUtc = System.DateTime.UtcNow;
                this.maskSupport = maskSupport;
                this.cameraActive = cameraActive;           
                this.ipInitialization = ipInitialization;
            }

			/// <summary>
			/// A null node leaves every default, including the comm error and the stale timestamp.
			/// </summary>
			public CameraStateEnc(XmlNode cameraStateNode)
			{
				if ( cameraStateNode != null )
				{
					try
					{
						cameraOffset = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_CAMERAOFFSET ) );
					}
					catch ( Exception )
					{
					}

					try
					{
						// Writing the backing field keeps the loaded ErrorVideo intact and leaves
						// lastStateUtc to come from its own attribute.
						_errorComm = Boolean.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_ERRORCOMM ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						errorVideo = Boolean.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_ERRORVIDEO ) );
					}
					catch ( Exception )
					{
					}

					try
					{
						cameraMoving = Boolean.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_CAMERAMOVING ) );
					}
					catch ( Exception )
					{
					}

					try
					{
						ipAddress = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CameraState.PROP_IPADDRESS );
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
						eqtName = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_EQTNAME );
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
                    // TryParse writes false or 0 when parsing fails. CameraActive and
                    // IpInitialization are therefore only assigned when parsing succeeds,
                    // so that a missing attribute keeps the defaults true and -1.
                    Boolean.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_MASKSUPPORT), out maskSupport); 
                    bool parsedCameraActive;
                    // Example: a missing or unparsable CameraActive keeps true, and a bad
                    // IpInitialization keeps -1.
                    if (Boolean.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_CAMERAACTIVE), out parsedCameraActive))
                        cameraActive = parsedCameraActive;
                    int parsedIpInitialization;
                    if (Int32.TryParse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_IPINITIALIZATION), out parsedIpInitialization))
                        ipInitialization = parsedIpInitialization;
					try
					{
						// An empty or missing value keeps the current lastStateUtc, the stale
						// default on a new object.
						String stringLastStateUtc = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_LASTSTATEUTC);
						if ( stringLastStateUtc != null && stringLastStateUtc != "" )
							lastStateUtc = DateTimeConv.StringToDateTime(stringLastStateUtc);
					}
					catch ( Exception )
					{
					}

					try
					{
						// Replaced only when the ReferentialKeys constructor succeeds.
						refKeys = new ReferentialKeys(Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(cameraStateNode, "RefKeys"));
					}
					catch ( Exception )
					{
					}
				}
			}

			public System.Xml.XmlNode ToXmlNode( System.Xml.XmlDocument xmlDoc )
			{
				// Any attribute that cannot be added aborts the whole node with an exception. This
				// differs from the XML constructor, which tolerates bad attributes.
				XmlNode cameraStateEnc = Ralvero.Core.Syst.xml.XML_NODE_Create( xmlDoc, CFG_NODE_CAMERASTATEENC );

				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateEnc, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_CAMERAOFFSET, cameraOffset ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode CameraOffset" );
				}
				try
				{
					// Writes the backing field, which holds the same value the getter returns.
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateEnc, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_ERRORCOMM, _errorComm ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ErrorComm" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateEnc, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_ERRORVIDEO, errorVideo ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ErrorVideo" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateEnc, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_CAMERAMOVING, cameraMoving ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode CameraMoving" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateEnc, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CameraState.PROP_IPADDRESS, ipAddress ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode IpAddress" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateEnc, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_PRODUCTNAME, productName ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ProductName" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateEnc, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_EQTNAME, eqtName ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode EqtName" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateEnc, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_PRODUCTVERSION, productVersion ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ProductVersion" );
				}
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateEnc, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_MASKSUPPORT, maskSupport));
                }
                catch
                {
                    throw new Exception("CT_CameraState.ToXmlNode ProductVersion");
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateEnc, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_CAMERAACTIVE, cameraActive));
                }
                catch
                {
                    throw new Exception("CT_CameraState.ToXmlNode ProductVersion");
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateEnc, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_IPINITIALIZATION, ipInitialization));
                }
                catch
                {
                    throw new Exception("CT_CameraState.ToXmlNode ProductVersion");
                }

				try
				{
					// Same DateTimeConv format that the XML constructor parses.
					String stringLastStateUtc = DateTimeConv.DateTimeToString(lastStateUtc);
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateEnc, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_LASTSTATEUTC, stringLastStateUtc));
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode LastStateUtc" );
				}
				try
				{
					// The RefKeys child is found again by name in the XML constructor.
					Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(cameraStateEnc, refKeys.ToXmlNode(xmlDoc));
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode RefKeys" );
				}
				return cameraStateEnc;
			}

			/// <summary>
			/// lastStateUtc and refKeys are not compared.
			/// </summary>
			public bool IsSimilarTo(CameraStateEnc cameraState)
			{
				// A null argument throws at the first field access, and the catch returns false.
				try
				{
					if ( cameraOffset != cameraState.cameraOffset )
						return false;
					if ( errorComm != cameraState.errorComm )
						return false;
					if ( errorVideo != cameraState.errorVideo )
						return false;
					if ( cameraMoving != cameraState.cameraMoving )
						return false;
					if ( ipAddress != cameraState.ipAddress )
						return false;
					if ( productName != cameraState.productName )
						return false;
					if ( eqtName != cameraState.eqtName )
						return false;
					if ( productVersion != cameraState.productVersion )
						return false;
                    if (maskSupport != cameraState.maskSupport)
                        return false;
                    if (cameraActive != cameraState.cameraActive)
                        return false;
                    if (ipInitialization != cameraState.ipInitialization)
                        return false;
					return true;
				}
				catch ( Exception )
				{
					return false;
				}
				
			}
			public CameraStateEnc GetClone()
			{
				// _errorComm is copied directly so the setter neither clears errorVideo nor renews
				// lastStateUtc on the clone. refKeys is not copied and keeps its new default.
				CameraStateEnc cameraStateEnc = new CameraStateEnc();
				cameraStateEnc.cameraOffset = this.cameraOffset;
				cameraStateEnc._errorComm = this._errorComm;
				cameraStateEnc.errorVideo = this.errorVideo;
				cameraStateEnc.cameraMoving = this.cameraMoving;
				cameraStateEnc.ipAddress = this.ipAddress;
				cameraStateEnc.productName = this.productName;
				cameraStateEnc.eqtName = this.eqtName;
				cameraStateEnc.productVersion = this.productVersion;
				// Copied so the clone keeps the source's freshness.
				cameraStateEnc.lastStateUtc = this.lastStateUtc;
                cameraStateEnc.maskSupport = this.maskSupport;
                cameraStateEnc.cameraActive = this.cameraActive;
                cameraStateEnc.ipInitialization = this.ipInitialization;
				return cameraStateEnc;
			}

			#endregion
		}
	}
}
