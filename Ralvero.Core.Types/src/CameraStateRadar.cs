/*
 * Carries the supervised state of a radar attached to the camera: a communication-loss flag, error
 * and warning flags, identity strings, and the time it was last reachable. The XML constructor
 * reads a CameraStateRadar node attribute by attribute, and ToXmlNode writes the same attributes
 * back. CameraState.LoadFromNode dispatches on that node name. CameraState checks ErrorComm, Error
 * and Warning last among the add-on devices, so any other add-on fault hides a radar fault.
 * ElapsedState turns LastStateUtc into a staleness test, and IsSimilarTo and GetClone serve
 * CameraState's comparison and copying.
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
        /// sur un produit radar
        /// </summary>
        /// -----------------------------------------------------------------------
        /// Projet   : CiBASE
        /// Créé le 26/10/10
        /// -----------------------------------------------------------------------
        public class CameraStateRadar
        {
            #region Attribut Xml
            public const String CFG_NODE_CAMERASTATERADAR = "CameraStateRadar";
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
            /// Starts true, so a new radar record reads as unreachable.
            /// </summary>
            private bool _errorComm = true;
            public bool ErrorComm
            {
                get
                {
                    return _errorComm;
                }
                // Setting true clears Error and leaves Warning as it is. Setting false stamps
                // LastStateUtc with the current time, so each report of reachability keeps
                // ElapsedState false for six more minutes.
                set
                {
                    _errorComm = value;
                    if (_errorComm)
                        Error = false;
                    else
                        LastStateUtc = System.DateTime.UtcNow;
                }
            }
            public bool Error;
            public bool Warning;
            /// <summary>
            /// True when the last reachable report is more than six minutes old. Example:
            /// LastStateUtc at 10:00 reads as elapsed from just after 10:06. A default-constructed
            /// radar starts exactly six minutes back, so it reads as elapsed as soon as any time
            /// has passed.
            /// </summary>
            public bool ElapsedState
            {
                get
                {
                    // Uses strict "<", so a timestamp exactly six minutes old does not count yet.
                    return LastStateUtc < System.DateTime.UtcNow.AddMilliseconds(-CameraState.PeriodElapsedStatusMs);
                }
            }
            public string IpAddress = "";
            public string ProductName = "";
            public string ProductVersion = "";
            public string EqtName = "";
            /// <summary>
            /// Backdated by PeriodElapsedStatusMs. This is the reason ElapsedState is true for a
            /// radar that was never reported.
            /// </summary>
            public DateTime LastStateUtc = DateTime.UtcNow.AddMilliseconds(-CameraState.PeriodElapsedStatusMs);
            #endregion

            #region Fonctions

            public CameraStateRadar()
            {
            }

            /// <summary>
            /// The ErrorComm setter runs before Error is assigned, so the error argument is kept
            /// even when errorComm is true. LastStateUtc ends at now in every case, which makes
            /// ElapsedState false. A null ProductName, EqtName or ProductVersion keeps "", while
            /// IpAddress takes the argument as is.
            /// </summary>
            public CameraStateRadar(bool errorComm, bool error, bool warning, string ipAddress, string productName, string productVersion, string eqtName)
            {

                ErrorComm = errorComm;
                Error = error;
                Warning = warning;
                IpAddress = ipAddress;
                if (productName != null)
                    ProductName = productName;
                if (eqtName != null)
                    EqtName = eqtName;
                if (productVersion != null)
                    this.ProductVersion = productVersion;
                LastStateUtc = System.DateTime.UtcNow;
            }

            public CameraStateRadar(XmlNode cameraStateNode)
            {
                if (cameraStateNode != null)
                {
                    try
                    {
                        // Assigns the backing field, so the setter neither clears a loaded Error
                        // nor moves LastStateUtc to now.
                        _errorComm = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_ERRORCOMM));
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // Each attribute is read in its own try, so a missing or malformed value
                        // keeps only that field's default. Boolean.Parse ignores case, so "True"
                        // works.
                        Error = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_ERROR));
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        Warning = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_WARNING));
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // The attribute name comes from CameraState.PROP_IPADDRESS, as in the
                        // other equipment classes.
                        IpAddress = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CameraState.PROP_IPADDRESS);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        ProductName = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_PRODUCTNAME);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        EqtName = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_EQTNAME);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        ProductVersion = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_PRODUCTVERSION);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        String stringLastStateUtc = Ralvero.Core.Syst.xml.XML_ATTR_Get(cameraStateNode, CFG_ATTR_GLOBAL_LASTSTATEUTC);
                        // Only a non-empty value replaces the timestamp. A parse failure keeps the
                        // backdated default, so the loaded radar reads as elapsed.
                        if (stringLastStateUtc != null && stringLastStateUtc != "")
                            LastStateUtc = DateTimeConv.StringToDateTime(stringLastStateUtc);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            /// <summary>
            /// Writes the attributes in a fixed order. A failure throws a new Exception that names
            /// the attribute and drops the original, and it is not caught by CameraState.ToXmlDoc.
            /// </summary>
            public System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument xmlDoc)
            {
                XmlNode cameraStateRadar = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_CAMERASTATERADAR);
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateRadar, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_ERRORCOMM, _errorComm));
                }
                catch
                {
                    throw new Exception("CT_CameraState.ToXmlNode ErrorComm");
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateRadar, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_ERROR, Error));
                }
                catch
                {
                    throw new Exception("CT_CameraState.ToXmlNode Error");
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateRadar, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_WARNING, Warning));
                }
                catch
                {
                    throw new Exception("CT_CameraState.ToXmlNode Warning");
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateRadar, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CameraState.PROP_IPADDRESS, IpAddress));
                }
                catch
                {
                    throw new Exception("CT_CameraState.ToXmlNode IpAddress");
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateRadar, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_PRODUCTNAME, ProductName));
                }
                catch
                {
                    throw new Exception("CT_CameraState.ToXmlNode ProductName");
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateRadar, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_EQTNAME, EqtName));
                }
                catch
                {
                    throw new Exception( "CT_CameraState.ToXmlNode EqtName" );
                }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateRadar, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_PRODUCTVERSION, ProductVersion));
                }
                catch
                {
                    throw new Exception("CT_CameraState.ToXmlNode ProductVersion");
                }

                try
                {
                    // Written with DateTimeConv, the helper the XML constructor uses to parse it
                    // back.
                    String stringLastStateUtc = DateTimeConv.DateTimeToString(LastStateUtc);
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(cameraStateRadar, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_GLOBAL_LASTSTATEUTC, stringLastStateUtc));
                }
                catch
                {
                    throw new Exception("CT_CameraState.ToXmlNode LastStateUtc");
                }
                return cameraStateRadar;
            }

            /// <summary>
            /// Compares the flags and identity strings, but not LastStateUtc, so two records can be
            /// similar while only one of them is elapsed. A null argument throws inside the try and
            /// gives false.
            /// </summary>
            public bool IsSimilarTo(CameraStateRadar cameraState)
            {
                try
                {
                    if (ErrorComm != cameraState.ErrorComm)
                        return false;
                    if (Warning != cameraState.Warning)
                        return false;
                    if (Error != cameraState.Error)
                        return false;
                    if (IpAddress != cameraState.IpAddress)
                        return false;
                    if (ProductName != cameraState.ProductName)
                        return false;
                    if (EqtName != cameraState.EqtName)
                        return false;
                    if (ProductVersion != cameraState.ProductVersion)
                        return false;
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }

            }
            /// <summary>
            /// Copies _errorComm directly, so Error and LastStateUtc come over exactly, and
            /// ElapsedState matches the source.
            /// </summary>
            public CameraStateRadar GetClone()
            {
                CameraStateRadar cameraStateRadar = new CameraStateRadar();
                cameraStateRadar._errorComm = this._errorComm;
                cameraStateRadar.Warning = this.Warning;
                cameraStateRadar.Error = this.Error;
                cameraStateRadar.IpAddress = this.IpAddress;
                cameraStateRadar.ProductName = this.ProductName;
                cameraStateRadar.EqtName = this.EqtName;
                cameraStateRadar.ProductVersion = this.ProductVersion;
                cameraStateRadar.LastStateUtc = this.LastStateUtc;

                return cameraStateRadar;
            }

            #endregion
        }
    }
}
