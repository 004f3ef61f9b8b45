/*
 * Records the supervised state of a classifier attached to the camera: a communication-loss flag,
 * error and warning flags, identity strings, and the time of the last report of reachability. The
 * XML constructor and ToXmlNode map these to attributes of a CameraStateClassif node.
 * CameraState.LoadFromNode dispatches that node here, and CameraState.ToXmlDoc embeds it. In
 * primaryError, classifier faults are checked after the LPR and management unit faults, in the
 * order errorComm, error, warning. IsSimilarTo and GetClone support CameraState's comparison and
 * cloning.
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
		/// sur un produit Classifieur
		/// </summary>
		/// -----------------------------------------------------------------------
		/// Projet   : CiBASE
		/// Créé le 21/04/10
		/// -----------------------------------------------------------------------
		public class CameraStateClassif
		{
			#region Attribut Xml

			public const String CFG_NODE_CAMERASTATECLASSIF = "CameraStateClassif";
			private const String CFG_ATTR_GLOBAL_ERRORCOMM = "ErrorComm";
			private const String CFG_ATTR_GLOBAL_ERROR = "Error";
			private const String CFG_ATTR_GLOBAL_WARNING = "Warning";
			private const String CFG_ATTR_GLOBAL_IPADDRESS = "IpAddress";
			private const String CFG_ATTR_GLOBAL_PRODUCTNAME = "ProductName";
			private const String CFG_ATTR_GLOBAL_PRODUCTVERSION = "ProductVersion";
			private const String CFG_ATTR_GLOBAL_LASTSTATEUTC = "LastStateUtc";
			private const String CFG_ATTR_GLOBAL_EQTNAME = "EqtName";

			#endregion
			#region Variables publiques

			/// <summary>
			/// Starts true, so a classifier counts as unreachable until something reports
			/// otherwise.
			/// </summary>
			private bool _errorComm = true;
			public bool errorComm
			{
				get
				{
					return _errorComm;
				}
				// Setting true also clears error, but warning is left as it is. Setting false
				// stamps lastStateUtc with the current time, so each report of reachability
				// refreshes it.
				set
				{
					_errorComm = value;
					if ( _errorComm )
						error = false;
					else
						lastStateUtc = System.DateTime.UtcNow;
				}
			}
			public bool error;
			public bool warning;
			public string ipAddress = "";
			public string productName = "";
			public string productVersion = "";
			public string eqtName = "";
            /// <summary>
            /// Backdated six minutes, so a new record already looks stale.
            /// </summary>
            public DateTime lastStateUtc = DateTime.UtcNow.AddMilliseconds(-CameraState.PeriodElapsedStatusMs);
			#endregion

			#region Fonctions

			public CameraStateClassif()
			{
			}

			/// <summary>
			/// errorComm goes through the setter before error is assigned, so the error argument
			/// wins even when errorComm is true. lastStateUtc is then set to now in every case.
			/// Null product strings keep their "" defaults, but ipAddress is stored as given.
			/// </summary>
			public CameraStateClassif( bool errorComm, bool error, bool warning, string ipAddress, string productName, string productVersion, string eqtName)
			{

				this.errorComm = errorComm;
				this.error = error;
				this.warning = warning;
				this.ipAddress = ipAddress;
				if ( productName != null )
					this.productName = productName;
				if ( eqtName != null )
					this.eqtName = eqtName;
				if ( productVersion != null )
					this.productVersion = productVersion;
				lastStateUtc = System.DateTime.UtcNow;
			}

			public CameraStateClassif(XmlNode cameraStateNode)
			{
				if ( cameraStateNode != null )
				{
					try
					{
						// Writes the backing field, so the setter neither clears a loaded Error
						// nor restamps lastStateUtc.
						_errorComm = Boolean.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_ERRORCOMM ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						// Each attribute is read in its own try, so a missing or malformed value
						// leaves only that field at its default. Boolean.Parse ignores case, so
						// "True" loads as well.
						error = Boolean.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_ERROR ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						warning = Boolean.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_WARNING ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						// Read under the IpAddress name shared with the outer class.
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

					try
					{
						String stringLastStateUtc = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_LASTSTATEUTC);
						// The timestamp is replaced only by a non-empty value. A value that cannot
						// be parsed keeps the backdated default.
						if ( stringLastStateUtc != null && stringLastStateUtc != "" )
							lastStateUtc = DateTimeConv.StringToDateTime(stringLastStateUtc);
					}
					catch ( Exception )
					{
					}
				}
			}

			/// <summary>
			/// Writes the attributes in a fixed order. Any failure throws a new Exception that
			/// names the attribute and drops the original, and it passes through
			/// CameraState.ToXmlDoc to its caller.
			/// </summary>
			public System.Xml.XmlNode ToXmlNode( System.Xml.XmlDocument xmlDoc )
			{
				XmlNode cameraStateClassif = Ralvero.Core.Syst.xml.XML_NODE_Create( xmlDoc, CFG_NODE_CAMERASTATECLASSIF );
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateClassif, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_ERRORCOMM, _errorComm ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ErrorComm" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateClassif, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_ERROR, error ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode Error" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateClassif, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_WARNING, warning ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode Warning" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateClassif, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CameraState.PROP_IPADDRESS, ipAddress ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode IpAddress" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateClassif, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_PRODUCTNAME, productName ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ProductName" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateClassif, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_EQTNAME, eqtName ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode EqtName" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateClassif, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_PRODUCTVERSION, productVersion ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ProductVersion" );
				}

				try
				{
					// The text comes from DateTimeConv, the same helper the XML constructor uses
					// to read it back.
					String stringLastStateUtc = DateTimeConv.DateTimeToString(lastStateUtc);
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateClassif, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_LASTSTATEUTC, stringLastStateUtc));
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode LastStateUtc" );
				}
				return cameraStateClassif;
			}

			/// <summary>
			/// Compares the three flags and the four identity strings, but not lastStateUtc. A null
			/// argument throws inside the try and gives false.
			/// </summary>
			public bool IsSimilarTo(CameraStateClassif cameraState)
			{
				try
				{
					if ( errorComm != cameraState.errorComm )
						return false;
					if ( warning != cameraState.warning )
						return false;
					if ( error != cameraState.error )
						return false;
					if ( ipAddress != cameraState.ipAddress )
						return false;
					if ( productName != cameraState.productName )
						return false;
					if ( eqtName != cameraState.eqtName )
						return false;
					if ( productVersion != cameraState.productVersion )
						return false;
					return true;
				}
				catch ( Exception )
				{
					return false;
				}

			}
			/// <summary>
			/// Copies _errorComm directly, so error and lastStateUtc come over unchanged instead of
			/// being altered by the setter.
			/// </summary>
			public CameraStateClassif GetClone()
			{
				CameraStateClassif cameraStateClassif = new CameraStateClassif();
				cameraStateClassif._errorComm = this._errorComm;
				cameraStateClassif.warning = this.warning;
				cameraStateClassif.error = this.error;
				cameraStateClassif.ipAddress = this.ipAddress;
				cameraStateClassif.productName = this.productName;
				cameraStateClassif.eqtName = this.eqtName;
				cameraStateClassif.productVersion = this.productVersion;
				cameraStateClassif.lastStateUtc = this.lastStateUtc;

				return cameraStateClassif;
			}

			#endregion
		}
	}
}
