/*
 * Holds the state of a camera reported through an LPR management unit. This covers where the
 * camera is placed (id, index, name, lane, direction, road, KP, gantry, site, group, DRE), the
 * unit's address, name and version, four status flags, and device information strings. The XML
 * constructor reads one attribute per property plus a RefKeys child, and ToXmlNode writes them
 * back, skipping any attribute that fails. CameraState reads the flags for its fault ladder and
 * uses CameraIndex, MgtUnitName, MgtUnitIp and MgtUnitVersion as fallbacks when no analyzer is
 * attached.
 */
#define TRACE
using System;
using System.Xml;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;
using Ralvero.Core.Types.Mask;

namespace Ralvero.Core.Types
{
	public partial class CameraState
	{

        /// <summary>
        /// Conteneur de l'ensemble des informations SUPERvisées par CiSUPER sur une caméra n
        /// sur un produit LPR Management Unit
        /// </summary>
        /// -----------------------------------------------------------------------
        /// Projet   : CiBASE
        /// Créé le 13/05/09
        /// -----------------------------------------------------------------------
        public class CameraStateLprMgtUnit
        {
			#region Attribut Xml

			/// <summary>
			/// CameraState.LoadFromNode compares child names against this to create the record.
			/// </summary>
			public const String CFG_NODE_CAMERASTATELPRMGTUNIT = "CameraStateLprMgtUnit";
			private const String CFG_ATTR_GLOBAL_LASTSTATEUTC = "LastStateUtc";

            /// <summary>
            /// Placement attributes, each mapped to one property below.
            /// </summary>
            private const String CFG_ATTR_CAMERAID = "CameraId";
            private const String CFG_ATTR_CAMERAINDEX = "CameraIndex";
            private const String CFG_ATTR_CAMERANAME = "CameraName";
			private const String CFG_ATTR_CAMERALANEID = "LaneId";
            private const String CFG_ATTR_CAMERADIRECTION = "Direction";
            private const String CFG_ATTR_CAMERAROAD = "Road";
            private const String CFG_ATTR_CAMERAKP = "CameraKP";
            private const String CFG_ATTR_CAMERAGANTRY = "Gantry";
            private const String CFG_ATTR_SITE = "Site";
            private const String CFG_ATTR_GRP_SITE = "GrpSite";
            private const String CFG_ATTR_DRE = "DRE";

            /// <summary>
            /// The unit's identity attributes and the four status flags.
            /// </summary>
            private const String CFG_ATTR_MGTUNITIP = "MgtUnitIp";
            private const String CFG_ATTR_MGTUNITNAME = "MgtUnitName";
            private const String CFG_ATTR_MGTUNITVERSION = "MgtUnitVersion";
            private const String CFG_ATTR_COMMERROR = "CommError";
            private const String CFG_ATTR_CAMERAACTIVE = "CameraActive";
			private const String CFG_ATTR_CAMERAERROR = "CameraError";
            private const String CFG_ATTR_CAMERAWARNING = "CameraWarning";

            /// <summary>
            /// Device information attributes, stored, written and compared as plain text.
            /// </summary>
            private const String CFG_ATTR_SENSORINFO = "SensorInfo";
            private const String CFG_ATTR_DEVINFO_PARTNUMBER = "DevInfoPartNumber";
            private const String CFG_ATTR_DEVINFO_SERIALNUMBER = "DevInfoSerialNumber";
            private const String CFG_ATTR_DEVINFO_FIRMWAREVERSION = "DevInfoFirmwareVersion";
            private const String CFG_ATTR_DEVINFO_CONFIGVERSION = "DevInfoConfigVersion";
            private const String CFG_ATTR_DEVINFO_MAC = "DevInfoMac";
            private const String CFG_ATTR_DEVINFO_IP = "DevInfoIp";
            private const String CFG_ATTR_DEVINFO_FIRMWAREMD5 = "DevInfoFirmwareMd5";
            private const String CFG_ATTR_DEVINFO_COUNTRYCFG = "DevInfoCountryCfg";
            private const String CFG_ATTR_DEVINFO_COUNTRIES = "DevInfoCountries";

			#endregion
			#region Variables publiques

            /// <summary>
            /// -1 until loaded or set.
            /// </summary>
            private int _cameraId = -1;
            public int CameraId
            {
                get { return _cameraId; }
                set { _cameraId = value; }
            }

            /// <summary>
            /// Defaults to 1. CameraState.cameraOffset returns it when no analyzer is attached, so
            /// a unit with no CameraIndex attribute gives offset 1.
            /// </summary>
            private int _cameraIndex = 1;
            public int CameraIndex
            {
                get { return _cameraIndex; }
                set { _cameraIndex = value; }
            }

            /// <summary>
            /// "?" is the default for placement and unit text fields that have not been loaded.
            /// </summary>
            private string _cameraName = "?";
            public string CameraName
            {
                get { return _cameraName; }
                set { _cameraName = value; }
            }

			/// <summary>
			/// 0 until a LaneId attribute parses.
			/// </summary>
			private int _laneId = 0;
			public int LaneId
			{
				get { return _laneId; }
				set { _laneId = value; }
			}

            /// <summary>
            /// Starts as Direction.APPROACHING(). The XML constructor replaces it with a Direction
            /// built from the attribute text.
            /// </summary>
            private Direction _direction = Direction.APPROACHING();
            public Direction Direction
            {
                get { return _direction; }
                set { _direction = value; }
            }

            /// <summary>
            /// Road, KP, gantry, site, group and DRE start as "?" and are not used by CameraState.
            /// </summary>
            private string _road = "?";
            public string Road
            {
                get { return _road; }
                set { _road = value; }
            }

            private string _cameraKp = "?";
            public string CameraKp
            {
                get { return _cameraKp; }
                set { _cameraKp = value; }
            }

            private string _gantry = "?";
            public string Gantry
            {
                get { return _gantry; }
                set { _gantry = value; }
            }

            private string _site = "?";
            public string Site
            {
                get { return _site; }
                set { _site = value; }
            }

            private string _grpSite = "?";
            public string GrpSite
            {
                get { return _grpSite; }
                set { _grpSite = value; }
            }

            private string _dre = "?";
            public string DRE
            {
                get { return _dre; }
                set { _dre = value; }
            }

            /// <summary>
            /// CameraState.ipAddress returns this when no analyzer or encoder is attached, and
            /// ipAddresses appends it after the analyzer addresses.
            /// </summary>
            private string _mgtUnitIp = "?";
            public string MgtUnitIp
            {
                get { return _mgtUnitIp; }
                set { _mgtUnitIp = value; }
            }

            /// <summary>
            /// CameraState.computerName returns this when no analyzer is attached.
            /// </summary>
            private string _mgtUnitName = "?";
            public string MgtUnitName
            {
                get { return _mgtUnitName; }
                set { _mgtUnitName = value; }
            }

            /// <summary>
            /// Parsed by CameraState.productVersion when there is no analyzer or recorder. Any
            /// exception from that parse makes productVersion null.
            /// </summary>
            private string _mgtUnitVersion = "?";
            public string MgtUnitVersion
            {
                get { return _mgtUnitVersion; }
                set { _mgtUnitVersion = value; }
            }

            /// <summary>
            /// True by default, so the unit reads as unreachable. Unlike errorComm on the other
            /// equipment classes, this setter has no side effects: CameraError and lastStateUtc are
            /// left alone.
            /// </summary>
            private bool _commError = true;
            public bool CommError
            {
                get { return _commError; }
                set { _commError = value; }
            }

            /// <summary>
            /// True by default. CameraState ranks an inactive camera between this unit's error and
            /// warning, and cameraActive ignores the flag while CommError is set.
            /// </summary>
            private bool _cameraActive = true;
            public bool CameraActive
            {
                get { return _cameraActive; }
                set { _cameraActive = value; }
            }

			/// <summary>
			/// Checked by primaryError right after CommError.
			/// </summary>
			private bool _cameraError;
			public bool CameraError
			{
				get { return _cameraError; }
				set { _cameraError = value; }
			}

            /// <summary>
            /// The lowest fault primaryError reports for this unit.
            /// </summary>
            private bool _cameraWarning;
            public bool CameraWarning
            {
                get { return _cameraWarning; }
                set { _cameraWarning = value; }
            }

            /// <summary>
            /// Device information fields default to "".
            /// </summary>
            private string _sensorInfo = "";
            public string SensorInfo
            {
                get { return _sensorInfo; }
                set { _sensorInfo = value; }
            }

            private string _devInfoPartNumber = "";
            public string DevInfoPartNumber
            {
                get { return _devInfoPartNumber; }
                set { _devInfoPartNumber = value; }
            }

            private string _devInfoSerialNumber = "";
            public string DevInfoSerialNumber
            {
                get { return _devInfoSerialNumber; }
                set { _devInfoSerialNumber = value; }
            }

            private string _devInfoFirmwareVersion = "";
            public string DevInfoFirmwareVersion
            {
                get { return _devInfoFirmwareVersion; }
                set { _devInfoFirmwareVersion = value; }
            }

            private string _devInfoConfigVersion = "";
            public string DevInfoConfigVersion
            {
                get { return _devInfoConfigVersion; }
                set { _devInfoConfigVersion = value; }
            }

            private string _devInfoMac = "";
            public string DevInfoMac
            {
                get { return _devInfoMac; }
                set { _devInfoMac = value; }
            }

            private string _devInfoIp = "";
            public string DevInfoIp
            {
                get { return _devInfoIp; }
                set { _devInfoIp = value; }
            }

            private string _devInfoFirmwareMd5 = "";
            public string DevInfoFirmwareMd5
            {
                get { return _devInfoFirmwareMd5; }
                set { _devInfoFirmwareMd5 = value; }
            }

            private string _devInfoCountryCfg = "";
            public string DevInfoCountryCfg
            {
                get { return _devInfoCountryCfg; }
                set { _devInfoCountryCfg = value; }
            }

            private string _devInfoCountries = "";
            public string DevInfoCountries
            {
                get { return _devInfoCountries; }
                set { _devInfoCountries = value; }
            }

            /// <summary>
            /// Backdated six minutes by its initializer, but the parameterless constructor
            /// overwrites it with the current time.
            /// </summary>
            public DateTime lastStateUtc = DateTime.UtcNow.AddMilliseconds(-CameraState.PeriodElapsedStatusMs);
            /// <summary>
            /// Written as a child node by ToXmlNode and loaded from the RefKeys child by the XML
            /// constructor.
            /// </summary>
            public ReferentialKeys refKeys = new ReferentialKeys();
			#endregion

			#region Fonctions

            /// <summary>
            /// Unlike the other equipment classes, the parameterless constructor stamps
            /// lastStateUtc with the current time. A default unit therefore looks freshly reported.
            /// </summary>
            public CameraStateLprMgtUnit()
			{
				lastStateUtc = System.DateTime.UtcNow;
			}

			/// <summary>
			/// Maps the generic equipment arguments onto this class: ipAddress to MgtUnitIp,
			/// eqtName to MgtUnitName, productVersion to MgtUnitVersion. A null name or version
			/// keeps "?", while ipAddress is stored as given. Flags go straight to the backing
			/// fields. There is no product-name argument; CameraState.productName uses
			/// ProductType_MediaLpr for this unit.
			/// </summary>
			public CameraStateLprMgtUnit(bool errorComm, bool error, bool warning, string ipAddress, string productVersion, string eqtName)
			{

                _commError = errorComm;
                _cameraError = error;
				_cameraWarning = warning;
				_mgtUnitIp = ipAddress;
				if ( eqtName != null )
					_mgtUnitName = eqtName;
				if ( productVersion != null )
					_mgtUnitVersion = productVersion;
				lastStateUtc = System.DateTime.UtcNow;
			}

            /// <summary>
            /// Each attribute is parsed in its own try, so a missing or malformed value leaves that
            /// field's default. For example, CameraIndex stays 1 if its attribute reads "x". Fields
            /// not found in the node keep the initializer values, including the backdated
            /// lastStateUtc.
            /// </summary>
            public CameraStateLprMgtUnit(XmlNode cameraStateNode)
			{
				if ( cameraStateNode != null )
				{
                    try
                    {
                        // Int32.Parse rejects empty or non-numeric text, and the catch keeps -1.
                        _cameraId = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_CAMERAID));
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _cameraIndex = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_CAMERAINDEX));
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // Text fields take whatever XML_ATTR_Get returns for their attribute.
                        _cameraName = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_CAMERANAME);
                    }
                    catch (Exception)
                    {
                    }
					try
					{
						_laneId = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_CAMERALANEID));
					}
					catch (Exception)
					{
					}
                    try
                    {
                        // The Direction is built from the attribute text. If that throws,
                        // APPROACHING stays.
                        _direction = new Mask.Direction(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_CAMERADIRECTION));
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _road = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_CAMERAROAD);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _cameraKp = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_CAMERAKP);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _gantry = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_CAMERAGANTRY);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _site = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_SITE);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _dre = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_DRE);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _grpSite = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GRP_SITE);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _mgtUnitIp = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_MGTUNITIP);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _mgtUnitName = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_MGTUNITNAME);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _mgtUnitVersion = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_MGTUNITVERSION);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // Boolean.Parse ignores case and surrounding spaces, so "True" and " false
                        // " both load. Any other text keeps the default of true.
                        _commError = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_COMMERROR));
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _cameraError = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_CAMERAERROR));
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // A missing CameraActive attribute keeps true, so the camera counts as
                        // active.
                        _cameraActive = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_CAMERAACTIVE));
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _cameraWarning = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_CAMERAWARNING));
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // Device information strings are copied as read, with no parsing.
                        _sensorInfo = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_SENSORINFO);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _devInfoPartNumber = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_DEVINFO_PARTNUMBER);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _devInfoSerialNumber = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_DEVINFO_SERIALNUMBER);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _devInfoFirmwareVersion = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_DEVINFO_FIRMWAREVERSION);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _devInfoConfigVersion = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_DEVINFO_CONFIGVERSION);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _devInfoMac = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_DEVINFO_MAC);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _devInfoIp = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_DEVINFO_IP);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _devInfoFirmwareMd5 = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_DEVINFO_FIRMWAREMD5);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _devInfoCountryCfg = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_DEVINFO_COUNTRYCFG);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        _devInfoCountries = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_DEVINFO_COUNTRIES);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // Looks up the RefKeys child and passes it to ReferentialKeys. If either
                        // step throws, the default ReferentialKeys created by the field
                        // initializer stays.
                        refKeys = new ReferentialKeys(Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(cameraStateNode, "RefKeys"));
                    }
                    catch (Exception)
                    {
                    }
					try
					{
						String stringLastStateUtc = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_LASTSTATEUTC);
						// Only a non-empty value replaces the timestamp, and a parse failure keeps
						// the backdated value.
						if ( stringLastStateUtc != null && stringLastStateUtc != "" )
							lastStateUtc = DateTimeConv.StringToDateTime(stringLastStateUtc);
					}
					catch ( Exception )
					{
					}
				}
			}

			/// <summary>
			/// Writes every property as an attribute in a fixed order, then RefKeys as a child
			/// node, then lastStateUtc. Unlike the other equipment classes, every failure is
			/// swallowed, so the returned node can lack attributes. Reloading such a node leaves
			/// those fields at their defaults, and this method never makes CameraState.ToXmlDoc
			/// throw.
			/// </summary>
			public System.Xml.XmlNode ToXmlNode( System.Xml.XmlDocument xmlDoc )
			{
                XmlNode cameraStateLprMgtUnit = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_CAMERASTATELPRMGTUNIT);
                try
                {
                    // Integers and booleans go through the same XML_ATTR_Create helper as strings.
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, _cameraId));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAINDEX, _cameraIndex));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERANAME, _cameraName));
                }
                catch
                {
                }
				try
				{
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERALANEID, _laneId));
				}
				catch
				{
				}
				try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERADIRECTION, _direction));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAROAD, _road));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAKP, _cameraKp));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAGANTRY, _gantry));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SITE, _site));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GRP_SITE, _grpSite));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DRE, _dre));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MGTUNITIP, _mgtUnitIp));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MGTUNITNAME, _mgtUnitName));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MGTUNITVERSION, _mgtUnitVersion));
                }
                catch
                {
                }
                try
                {
                    // The four status flags are written through their backing fields, the same
                    // values the properties return.
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COMMERROR, _commError));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAERROR, _cameraError));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAACTIVE, _cameraActive));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAWARNING, _cameraWarning));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SENSORINFO, _sensorInfo));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DEVINFO_PARTNUMBER, _devInfoPartNumber));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DEVINFO_SERIALNUMBER, _devInfoSerialNumber));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DEVINFO_FIRMWAREVERSION, _devInfoFirmwareVersion));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DEVINFO_CONFIGVERSION, _devInfoConfigVersion));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DEVINFO_MAC, _devInfoMac));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DEVINFO_IP, _devInfoIp));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DEVINFO_FIRMWAREMD5, _devInfoFirmwareMd5));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DEVINFO_COUNTRYCFG, _devInfoCountryCfg));
                }
                catch
                {
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DEVINFO_COUNTRIES, _devInfoCountries));
                }
                catch
                {
                }
                try
                {
                    // A failure here leaves the node without a RefKeys child. The XML constructor
                    // then keeps its default ReferentialKeys.
                    Ralvero.Core.Syst.xml.XML_NODE_AppendChildNode(cameraStateLprMgtUnit, refKeys.ToXmlNode(xmlDoc));
                }
                catch
                {
                }

				try
				{
					// Formatted by DateTimeConv, the same helper the XML constructor uses to parse
					// it.
					String stringLastStateUtc = DateTimeConv.DateTimeToString(lastStateUtc);
					Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateLprMgtUnit, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_LASTSTATEUTC, stringLastStateUtc));
				}
				catch
				{
				}

                return cameraStateLprMgtUnit;
			}


            /// <summary>
            /// Compares every placement, unit, flag and device information property, but neither
            /// refKeys nor lastStateUtc. A null argument throws inside the try and gives false.
            /// </summary>
            public bool IsSimilarTo(CameraStateLprMgtUnit cameraState)
			{
				try
				{
                    if (CameraId != cameraState.CameraId)
                        return false;
                    if (CameraIndex != cameraState.CameraIndex)
                        return false;
                    if (CameraName != cameraState.CameraName)
                        return false;
					if (LaneId != cameraState.LaneId)
						return false;
                    if (Direction != cameraState.Direction)
                        return false;
                    if (Road != cameraState.Road)
                        return false;
                    if (CameraKp != cameraState.CameraKp)
                        return false;
                    if (Gantry != cameraState.Gantry)
                        return false;
                    if (Site != cameraState.Site)
                        return false;
                    if (GrpSite != cameraState.GrpSite)
                        return false;
                    if (DRE != cameraState.DRE)
                        return false;
                    if (MgtUnitIp != cameraState.MgtUnitIp)
                        return false;
                    if (MgtUnitName != cameraState.MgtUnitName)
						return false;
					if ( MgtUnitVersion != cameraState.MgtUnitVersion )
						return false;
					if (CommError != cameraState.CommError)
                        return false;
                    if (CameraActive != cameraState.CameraActive)
                        return false;
                    if (CameraError != cameraState.CameraError)
                        return false;
                    if (CameraWarning != cameraState.CameraWarning)
                        return false;
                    if (SensorInfo != cameraState.SensorInfo)
                        return false;
                    if (DevInfoPartNumber != cameraState.DevInfoPartNumber)
                        return false;
                    if (DevInfoSerialNumber != cameraState.DevInfoSerialNumber)
                        return false;
                    if (DevInfoFirmwareVersion != cameraState.DevInfoFirmwareVersion)
                        return false;
                    if (DevInfoConfigVersion != cameraState.DevInfoConfigVersion)
                        return false;
                    if (DevInfoMac != cameraState.DevInfoMac)
                        return false;
                    if (DevInfoIp != cameraState.DevInfoIp)
                        return false;
                    if (DevInfoFirmwareMd5 != cameraState.DevInfoFirmwareMd5)
                        return false;
                    if (DevInfoCountryCfg != cameraState.DevInfoCountryCfg)
                        return false;
                    if (DevInfoCountries != cameraState.DevInfoCountries)
                        return false;

					return true;
				}
				catch ( Exception )
				{
					return false;
				}

			}
            /// <summary>
            /// Starts from the parameterless constructor and copies through the property setters,
            /// which have no side effects here. The constructor's fresh timestamp is then replaced
            /// by the source's lastStateUtc.
            /// </summary>
            public CameraStateLprMgtUnit GetClone()
			{
                CameraStateLprMgtUnit cameraStateLprMgtUnit = new CameraStateLprMgtUnit();
                cameraStateLprMgtUnit.CameraId = this.CameraId;
                cameraStateLprMgtUnit.CameraIndex = this.CameraIndex;
                cameraStateLprMgtUnit.CameraName = this.CameraName;
				cameraStateLprMgtUnit.LaneId = this.LaneId;
                cameraStateLprMgtUnit.Direction = this.Direction;
                cameraStateLprMgtUnit.Road = this.Road;
                cameraStateLprMgtUnit.CameraKp = this.CameraKp;
                cameraStateLprMgtUnit.Gantry = this.Gantry;
                cameraStateLprMgtUnit.Site = this.Site;
                cameraStateLprMgtUnit.GrpSite = this.GrpSite;
                cameraStateLprMgtUnit.DRE = this.DRE;
                cameraStateLprMgtUnit.MgtUnitIp = this.MgtUnitIp;
                cameraStateLprMgtUnit.MgtUnitName = this.MgtUnitName;
                cameraStateLprMgtUnit.MgtUnitVersion = this.MgtUnitVersion;
                cameraStateLprMgtUnit.CommError = this.CommError;
                cameraStateLprMgtUnit.CameraActive = this.CameraActive;
                cameraStateLprMgtUnit.CameraError = this.CameraError;
                cameraStateLprMgtUnit.CameraWarning = this.CameraWarning;
                cameraStateLprMgtUnit.SensorInfo = this.SensorInfo;
                cameraStateLprMgtUnit.DevInfoPartNumber = this.DevInfoPartNumber;
                cameraStateLprMgtUnit.DevInfoSerialNumber = this.DevInfoSerialNumber;
                cameraStateLprMgtUnit.DevInfoFirmwareVersion = this.DevInfoFirmwareVersion;
                cameraStateLprMgtUnit.DevInfoConfigVersion = this.DevInfoConfigVersion;
                cameraStateLprMgtUnit.DevInfoMac = this.DevInfoMac;
                cameraStateLprMgtUnit.DevInfoIp = this.DevInfoIp;
                cameraStateLprMgtUnit.DevInfoFirmwareMd5 = this.DevInfoFirmwareMd5;
                cameraStateLprMgtUnit.DevInfoCountryCfg = this.DevInfoCountryCfg;
                cameraStateLprMgtUnit.DevInfoCountries = this.DevInfoCountries;
                cameraStateLprMgtUnit.lastStateUtc = this.lastStateUtc;

				return cameraStateLprMgtUnit;
			}

			#endregion
		}
	}
}
