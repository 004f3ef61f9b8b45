/*
 * Holds the supervised state of a video recorder for one camera: its camera offset, communication
 * and video error flags, identity strings and three sequence counters. It can load from a node, or
 * from a whole CameraState XML string whose CameraStateRec child it locates. It writes itself with
 * ToXmlNode, or with ToXmlString wrapped in a CameraState root, which the string constructor reads
 * back. CameraState uses errorComm and errorVideo in its fault ladder, nbSeq24H for 24-hour
 * recording availability, and productName and productVersion as fallbacks.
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
		/// sur un équipement enregistreur vidéo
		/// </summary>
		/// -----------------------------------------------------------------------
		/// Projet   : CiBASE
		/// Créé le 13/05/09
		/// -----------------------------------------------------------------------
		public class CameraStateRec
		{
			#region Attribut Xml

			private const String CFG_ATTR_GLOBAL_CAMERAOFFSET = "CameraOffset";
			private const String CFG_ATTR_GLOBAL_ERRORCOMM = "ErrorComm";
			private const String CFG_ATTR_GLOBAL_ERRORVIDEO = "ErrorVideo";
			private const String CFG_ATTR_GLOBAL_COMPUTERNAME = "ComputerName";
			private const String CFG_ATTR_GLOBAL_IPADDRESS = "IpAddress";
			private const String CFG_ATTR_GLOBAL_PRODUCTNAME = "ProductName";
			private const String CFG_ATTR_GLOBAL_PRODUCTVERSION = "ProductVersion";
			private const String CFG_ATTR_GLOBAL_NBSEQ = "NbSeq";
			private const String CFG_ATTR_GLOBAL_NBSEQ24H = "NbSeq24H";
			private const String CFG_ATTR_GLOBAL_NBSEQERR = "NbSeqErr";
			private const String CFG_ATTR_GLOBAL_LASTSTATEUTC = "LastStateUtc";

			#endregion
			#region Variables publiques

			/// <summary>
			/// CameraState.LoadFromNode recognises this child by this name, and the string
			/// constructor searches for it under the root.
			/// </summary>
			public const String CFG_NODE_CAMERASTATEREC = "CameraStateRec";
			public int cameraOffset;				// Offset de la caméra associée à l'enregistreur vidéo
			/// <summary>
			/// Defaults to true, so the recorder counts as unreachable until a report says
			/// otherwise.
			/// </summary>
			private bool _errorComm = true;			// Standard CiBASE, défaut de communication avec l'enregistreur vidéo
			public bool errorComm
			{
				get
				{
					return _errorComm;
				}
				// Setting true clears errorVideo. Setting false stamps lastStateUtc with the
				// current time.
				set
				{
					_errorComm = value;
					if ( _errorComm )
						errorVideo = false;
					else
						lastStateUtc = System.DateTime.UtcNow;
				}
			}
			public bool errorVideo;					// Probleme de digit, soudure...
			public string computerName = "?";		// Nom de l'équipement enregistreur vidéo
			public string ipAddress = "";			// Adresse IP de l'équipement enregistreur vidéo
			public string productName = "";			// Type du produit de l'équipement enregistreur vidéo
			public string productVersion = "";		// Version du produit de l'équipement enregistreur vidéo
			/// <summary>
			/// -1 means not reported. CameraState.nbSeq24H takes the maximum over devices, so -1
			/// never beats a real count.
			/// </summary>
			public int nbSeq = -1;					// Nombre de CFA sur le disque de l'analyseur
			public int nbSeq24H = -1;				// Nombre de CFA24H
			public int nbSeqErr = -1;				// Nombre de CFA vérouillés

			/// <summary>
			/// Backdated six minutes, so an unloaded recorder already looks stale.
			/// </summary>
			public DateTime lastStateUtc = DateTime.UtcNow.AddMilliseconds(-CameraState.PeriodElapsedStatusMs);

			// Keys
			public ReferentialKeys refKeys = new ReferentialKeys();
			#endregion

			#region Fonctions

			public CameraStateRec()
			{
			}

			/// <summary>
			/// errorComm goes through the setter before errorVideo is assigned, so the errorVideo
			/// argument is kept even when errorComm is true. Every string argument is stored as
			/// given, null included, and lastStateUtc ends at now.
			/// </summary>
			public CameraStateRec(int cameraOffset, bool errorComm, bool errorVideo, string computerName, string ipAddress, string productName, string productVersion)
			{
				this.cameraOffset = cameraOffset;
				this.errorComm = errorComm;
				this.errorVideo = errorVideo;
				this.computerName = computerName;
				this.ipAddress = ipAddress;
				this.productName = productName;
				this.productVersion = productVersion;
				lastStateUtc = System.DateTime.UtcNow;
			}

			/// <summary>
			/// A null node leaves every default in place.
			/// </summary>
			public CameraStateRec(XmlNode cameraStateNode)
			{
				LoadFromNode(cameraStateNode);
			}

			/// <summary>
			/// Expects a complete CameraState document, not a bare CameraStateRec element. It finds
			/// the root, then its CameraStateRec child. A null or empty string, a missing node or
			/// malformed XML leave the defaults, and errors are swallowed.
			/// </summary>
			public CameraStateRec(string xmlString)
			{
				try
				{
					if ( xmlString != null && xmlString != "" )
					{
						XmlDocument xmlDoc = new XmlDocument();
						xmlDoc.LoadXml(xmlString);

						XmlNode nodeCameraState_Root = null;
						try
						{
							nodeCameraState_Root = Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmlDoc, CameraState.CFG_NODE_ROOT);
						}
						catch
						{

						}
						if ( nodeCameraState_Root != null )
						{
							XmlNode nodeCameraStateRec = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeCameraState_Root, CFG_NODE_CAMERASTATEREC);
							if ( nodeCameraStateRec != null )
							{
								LoadFromNode( nodeCameraStateRec );
							}
						}
					}
				}
				catch
				{
				}
			}

			/// <summary>
			/// Public, so it can be called again on an existing instance. Only fields whose
			/// attributes read successfully are overwritten.
			/// </summary>
			public void LoadFromNode( XmlNode cameraStateNode )
			{
				if ( cameraStateNode != null )
				{
					try
					{
						// A missing or non-integer CameraOffset keeps the current value, which is
						// 0 for a new instance.
						cameraOffset = Int32.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_CAMERAOFFSET ) );
					}
					catch ( Exception )
					{
					}

					try
					{
						// Writes the backing field, so loading does not clear errorVideo or
						// restamp lastStateUtc.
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
						computerName = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_COMPUTERNAME );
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
						productVersion = Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_PRODUCTVERSION );
					}
					catch ( Exception )
					{
					}
					try
					{
						String stringLastStateUtc = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_LASTSTATEUTC);
						// Only a non-empty value replaces the timestamp, and a parse failure keeps
						// the previous one.
						if ( stringLastStateUtc != null && stringLastStateUtc != "" )
							lastStateUtc = DateTimeConv.StringToDateTime(stringLastStateUtc);
					}
					catch ( Exception )
					{
					}
					try
					{
						// Each counter keeps -1 when its attribute is missing or not an integer.
						nbSeq = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_NBSEQ));
					}
					catch ( Exception )
					{
					}
					try
					{
						nbSeq24H = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_NBSEQ24H));
					}
					catch ( Exception )
					{
					}
					try
					{
						nbSeqErr = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_NBSEQERR));
					}
					catch ( Exception )
					{
					}

					try
					{
						// The RefKeys child node feeds ReferentialKeys. If that throws, the
						// previous refKeys instance stays.
						refKeys = new ReferentialKeys(Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(cameraStateNode, "RefKeys"));
					}
					catch ( Exception )
					{
					}
				}
			}

			/// <summary>
			/// Writes the attributes in a fixed order, then refKeys as a child node. Each failure
			/// throws a new Exception naming the part, without the original, and
			/// CameraState.ToXmlDoc does not catch it.
			/// </summary>
			public System.Xml.XmlNode ToXmlNode( System.Xml.XmlDocument xmlDoc )
			{
				XmlNode cameraStateRec = Ralvero.Core.Syst.xml.XML_NODE_Create( xmlDoc, CFG_NODE_CAMERASTATEREC );
			
				

				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateRec, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_CAMERAOFFSET, cameraOffset ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode CameraOffset" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateRec, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_ERRORCOMM, _errorComm ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ErrorComm" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateRec, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_ERRORVIDEO, errorVideo ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ErrorVideo" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateRec, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_COMPUTERNAME, computerName ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ComputerName" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateRec, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CameraState.PROP_IPADDRESS, ipAddress ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode IpAddress" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateRec, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_PRODUCTNAME, productName ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ProductName" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateRec, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_PRODUCTVERSION, productVersion ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ProductVersion" );
				}
				try
				{
					// Formatted with DateTimeConv, the helper LoadFromNode uses to parse it.
					string stringLastStateUtc = DateTimeConv.DateTimeToString(lastStateUtc);
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateRec, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_LASTSTATEUTC, stringLastStateUtc));
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode LastStateUtc" );
				}
				try 
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateRec, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_NBSEQ, nbSeq ) );
				}
				catch 
				{
					throw new Exception( "CT_CameraState.ToXmlNode NbSeq" );
				}
				try 
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateRec, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_NBSEQ24H, nbSeq24H ) );
				}
				catch 
				{
					throw new Exception( "CT_CameraState.ToXmlNode NbSeq24H" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateRec, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_NBSEQERR, nbSeqErr ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode NbSeqErr" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(cameraStateRec, refKeys.ToXmlNode(xmlDoc));
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode RefKeys" );
				}
				return cameraStateRec;
			}

			/// <summary>
			/// Wraps the node in a CameraState root so the string constructor, which searches from
			/// that root, can read the result back. An exception from ToXmlNode propagates.
			/// </summary>
			public String ToXmlString()
			{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml( "<CameraState></CameraState>" );

				xml.AddNodeToDocument( xmlDoc, ToXmlNode( xmlDoc ) );

				return xmlDoc.InnerXml;
			}

			/// <summary>
			/// Compares the offset, flags, identity strings and all three counters, but not
			/// lastStateUtc or refKeys. A null argument throws inside the try and gives false.
			/// </summary>
			public bool IsSimilarTo(CameraStateRec cameraState)
			{
				try
				{
                    if (cameraOffset != cameraState.cameraOffset)
                        return false;
					if ( errorComm != cameraState.errorComm )
						return false;
					if ( errorVideo != cameraState.errorVideo )
						return false;
					if ( computerName != cameraState.computerName )
						return false;
					if ( ipAddress != cameraState.ipAddress )
						return false;
					if ( productName != cameraState.productName )
						return false;
					if ( productVersion != cameraState.productVersion )
						return false;
					if ( nbSeq != cameraState.nbSeq )
						return false;
					if ( nbSeqErr != cameraState.nbSeqErr )
						return false;
					if ( nbSeq24H != cameraState.nbSeq24H )
						return false;

					return true;
				}
				catch ( Exception )
				{
					return false;
				}

			}
			/// <summary>
			/// Copies _errorComm directly, so errorVideo and lastStateUtc are not altered by the
			/// setter.
			/// </summary>
			public CameraStateRec GetClone()
			{
				CameraStateRec cameraStateRec = new CameraStateRec();
				cameraStateRec.cameraOffset = this.cameraOffset;
				cameraStateRec._errorComm = this._errorComm;
				cameraStateRec.errorVideo = this.errorVideo;
				cameraStateRec.computerName = this.computerName;
				cameraStateRec.ipAddress = this.ipAddress;
				cameraStateRec.productName = this.productName;
				cameraStateRec.productVersion = this.productVersion;
				cameraStateRec.nbSeq = this.nbSeq;
				cameraStateRec.nbSeqErr = this.nbSeqErr;
				cameraStateRec.nbSeq24H = this.nbSeq24H;
				cameraStateRec.lastStateUtc = this.lastStateUtc;
				return cameraStateRec;
			}

			#endregion
		}
	}
}
