/*
 * Describes an LPR device attached to the camera: a communication-loss flag, error and warning
 * flags, address and product strings, and the time of the last reachable report. The XML
 * constructor and ToXmlNode move these through the attributes of a CameraStateLpr node, which
 * CameraState.LoadFromNode recognises by name. primaryError checks the LPR device first among the
 * add-on devices, so an LPR warning outranks a communication loss on the classifier, vehicle,
 * HazMat or radar. IsSimilarTo and GetClone are called from CameraState's matching methods.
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
		/// sur un produit LPR
		/// </summary>
		/// -----------------------------------------------------------------------
		/// Projet   : CiBASE
		/// Créé le 13/05/09
		/// -----------------------------------------------------------------------
		public class CameraStateLpr
		{
			#region Attribut Xml

			public const String CFG_NODE_CAMERASTATELPR = "CameraStateLpr";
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
			/// True by default, so the device reads as unreachable until updated.
			/// </summary>
			private bool _errorComm = true;
			public bool errorComm
			{
				get
				{
					return _errorComm;
				}
				// Setting true clears error and keeps warning. Setting false refreshes
				// lastStateUtc to the current time.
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
            /// Six minutes in the past at creation, the same span as
            /// CameraState.PeriodElapsedStatusMs.
            /// </summary>
            public DateTime lastStateUtc = DateTime.UtcNow.AddMilliseconds(-CameraState.PeriodElapsedStatusMs);
			#endregion

			#region Fonctions

			public CameraStateLpr()
			{
			}

			/// <summary>
			/// error is assigned after the errorComm setter has run, so the caller's error value is
			/// kept. lastStateUtc is set to now afterwards whatever errorComm was. Null product
			/// name, equipment name or version keep "", and ipAddress is taken as is.
			/// </summary>
			public CameraStateLpr(bool errorComm, bool error, bool warning, string ipAddress, string productName, string productVersion, string eqtName)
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

			public CameraStateLpr(XmlNode cameraStateNode)
			{
				if ( cameraStateNode != null )
				{
					try
					{
						// Uses the backing field, so loading neither clears Error nor stamps a
						// fresh time.
						_errorComm = Boolean.Parse( Ralvero.Core.Syst.xml.XML_ATTR_Get( cameraStateNode, CFG_ATTR_GLOBAL_ERRORCOMM ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						// A missing or unparsable attribute leaves its field at the default; the
						// other attributes still load.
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
						// The attribute name comes from CameraState.PROP_IPADDRESS.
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
						// Only a non-empty value replaces the default, and a bad value leaves it.
						if ( stringLastStateUtc != null && stringLastStateUtc != "" )
							lastStateUtc = DateTimeConv.StringToDateTime(stringLastStateUtc);
					}
					catch ( Exception )
					{
					}
				}
			}

			/// <summary>
			/// Attributes are written in a fixed order. Any failure becomes a new Exception naming
			/// the attribute, without the original, and reaches CameraState.ToXmlDoc's caller.
			/// </summary>
			public System.Xml.XmlNode ToXmlNode( System.Xml.XmlDocument xmlDoc )
			{
				XmlNode cameraStateLpr = Ralvero.Core.Syst.xml.XML_NODE_Create( xmlDoc, CFG_NODE_CAMERASTATELPR );
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateLpr, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_ERRORCOMM, _errorComm ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ErrorComm" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateLpr, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_ERROR, error ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode Error" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateLpr, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_WARNING, warning ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode Warning" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateLpr, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CameraState.PROP_IPADDRESS, ipAddress ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode IpAddress" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateLpr, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_PRODUCTNAME, productName ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ProductName" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateLpr, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_EQTNAME, eqtName ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode EqtName" );
				}
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute( cameraStateLpr, Ralvero.Core.Syst.xml.XML_ATTR_Create( xmlDoc, CFG_ATTR_GLOBAL_PRODUCTVERSION, productVersion ) );
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode ProductVersion" );
				}

				try
				{
					String stringLastStateUtc = DateTimeConv.DateTimeToString(lastStateUtc);
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLpr, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_LASTSTATEUTC, stringLastStateUtc));
				}
				catch
				{
					throw new Exception( "CT_CameraState.ToXmlNode LastStateUtc" );
				}
				return cameraStateLpr;
			}

			/// <summary>
			/// Compares flags and identity strings only; the timestamp is not compared. A null
			/// argument gives false through the catch.
			/// </summary>
			public bool IsSimilarTo(CameraStateLpr cameraState)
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
			/// Copies _errorComm rather than the property, so no setter side effect touches error
			/// or lastStateUtc.
			/// </summary>
			public CameraStateLpr GetClone()
			{
				CameraStateLpr cameraStateLpr = new CameraStateLpr();
				cameraStateLpr._errorComm = this._errorComm;
				cameraStateLpr.warning = this.warning;
				cameraStateLpr.error = this.error;
				cameraStateLpr.ipAddress = this.ipAddress;
				cameraStateLpr.productName = this.productName;
				cameraStateLpr.eqtName = this.eqtName;
				cameraStateLpr.productVersion = this.productVersion;
				cameraStateLpr.lastStateUtc = this.lastStateUtc;

				return cameraStateLpr;
			}

			#endregion
		}
	}
}
