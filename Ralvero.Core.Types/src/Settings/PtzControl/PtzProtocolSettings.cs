/*
 * Holds the settings for driving a PTZ camera and converts them to and from an XML string.
 * PtzProtocol wraps an enum so that protocol instances compare by value. Setting a protocol
 * through ptzProtocol, or loading one from XML, decides which PtzAddress subclass fills the
 * address field. Each address subclass reads its own child element under the settings node and
 * writes it back with ToXmlNode, with each field in its own try so that a bad value falls back to
 * its default. ToXmlDocument builds the root element, its attributes and the address child, and
 * the settings' equality and GetCopy both work on that serialized text.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using System.IO.Ports;

using Ralvero.Core.Syst;
using System.Globalization;
using System.Security.AccessControl;
using Ralvero.Core.Types.Base;

namespace Ralvero.Core.Types.Settings.PtzControl
{
    /// <summary>
    /// Contient tous les paramètres nécessaire pour piloter une caméra PTZ
    /// </summary>
    public class PtzProtocolSettings
    {
        #region Constantes
        /// <summary>
        /// These are the element name of the settings root and its four attribute names. The XML
        /// constructor reads these names and ToXmlDocument writes them, so renaming one changes the
        /// stored format on both sides.
        /// </summary>
        private const string CFG_NODE_SETTINGS = "PtzSettings";
        private const string CFG_ATTR_AUTODETECT = "AutoDetect";
        private const string CFG_ATTR_PROTOCOL = "Protocol";
        private const string CFG_ATTR_POOLINGPRESETPOSITION = "PoolingPresetPositions";
        private const string CFG_ATTR_SYNCHRONIZEPRESETS = "SynchronizePresets";

        #endregion Constantes

        #region Protocol Definition
        /// <summary>
        /// Wraps an EPtzProtocol value in a reference type whose == and != compare the wrapped
        /// value. This lets instances from the factories below be compared with instances parsed
        /// from text.
        /// </summary>
        public class PtzProtocol
        {
            /// <summary>
            /// Member order matters. GetProtocolCollection and the string constructor step through
            /// the values with ++ from PelcoD, the first member, up to None, so None has to stay
            /// last and new members must go before it to be reachable.
            /// </summary>
            public enum EPtzProtocol
            {
                PelcoD,                 // Pelco-D
                PelcoSpectra,           // Pelco-D avec prolongement Spectra
                Nkf,                    // Protocole Sony NKF
                TelvonexVapix3,             // Protocole HTTP API d'Telvonex 
                OnVif,                  // Protocole ONVIF
                IpToSerial,             // Socket TCP/IP vers Com
                Cohu696x,               // COM
                CohuT,                  // COM
                Specific,
                Simul,                  //Simulation mode manuel (pour debug)
                None                    // Pas de caméra PTZ
            }

            // Constructeurs
            public static PtzProtocol PELCO_D() { return new PtzProtocol(EPtzProtocol.PelcoD); }
            /// <summary>
            /// Each factory, PELCO_D above included, returns a fresh instance. Comparisons against
            /// them therefore work only through the overloaded == and !=, which compare the enum
            /// value rather than the reference.
            /// </summary>
            public static PtzProtocol PELCO_SPECTRA() { return new PtzProtocol(EPtzProtocol.PelcoSpectra); }
            public static PtzProtocol NKF() { return new PtzProtocol(EPtzProtocol.Nkf); }
            public static PtzProtocol AXISVAPIX3() { return new PtzProtocol(EPtzProtocol.TelvonexVapix3); }
            public static PtzProtocol ONVIF() { return new PtzProtocol(EPtzProtocol.OnVif); }
            public static PtzProtocol IPTOSERIAL() { return new PtzProtocol(EPtzProtocol.IpToSerial); }
            public static PtzProtocol COHU_696X() { return new PtzProtocol(EPtzProtocol.Cohu696x); }
            public static PtzProtocol COHU_T() { return new PtzProtocol(EPtzProtocol.CohuT); }
            public static PtzProtocol SPECIFIC() { return new PtzProtocol(EPtzProtocol.Specific); }
            public static PtzProtocol SIMUL() { return new PtzProtocol(EPtzProtocol.Simul); }
            public static PtzProtocol NONE() { return new PtzProtocol(EPtzProtocol.None); }

            /// <summary>
            /// Returns one new instance per enum value, in declaration order. With the eleven
            /// members shown, from PelcoD to None inclusive, the list holds eleven entries with
            /// None last.
            /// </summary>
            public static List<PtzProtocol> GetProtocolCollection()
            {
                List<PtzProtocol> list = new List<PtzProtocol>();

                // The bound is <=, so None is included here, unlike in the string constructor.
                for (EPtzProtocol protocol = EPtzProtocol.PelcoD; protocol <= EPtzProtocol.None; protocol++)
                    list.Add(new PtzProtocol(protocol));

                return list;
            }

            /// <summary>
            /// Defaults to None, which is the value the parameterless constructor gives and the
            /// value an unmatched name leaves in the string constructor.
            /// </summary>
            protected EPtzProtocol ePtzProtocol = EPtzProtocol.None;

            public PtzProtocol()
            {
            }

            /// <summary>
            /// Used by the factories and GetProtocolCollection to set the wrapped value directly.
            /// </summary>
            protected PtzProtocol(EPtzProtocol eProtocol)
            {
                ePtzProtocol = eProtocol;
            }

            /// <summary>
            /// Matches the text against enum member names with ordinal, case-sensitive equality,
            /// the same text ToString produces. For example "OnVif" gives OnVif, while "onvif",
            /// "ONVIF", an unknown name or null match nothing and leave None.
            /// </summary>
            public PtzProtocol(string strPtzProtocol)
            {
                // The loop stops before None, so "None" is never compared, but it still ends as
                // None through the field default. Member names are unique, so at most one
                // iteration assigns.
                for (EPtzProtocol protocol = EPtzProtocol.PelcoD; protocol < EPtzProtocol.None ; protocol++)
                    if (strPtzProtocol == protocol.ToString())
                        this.ePtzProtocol = protocol;
            }

            /// <summary>
            /// Returns the enum member name, which the string constructor turns back into the same
            /// value; for instance TelvonexVapix3 round-trips through the text "TelvonexVapix3".
            /// </summary>
            public override string ToString()
            {
                return ePtzProtocol.ToString();
            }

            /// <summary>
            /// Two nulls are equal, a null against an instance is not, and two instances are equal
            /// when they wrap the same enum value. The casts to object keep the null checks from
            /// calling this operator recursively.
            /// </summary>
            public static bool operator == (PtzProtocol a, PtzProtocol b)
            {
                if ((object)a == null && (object)b == null)
                    return true;
                if ((object)a == null || (object)b == null)
                    return false;

                return (a.ePtzProtocol == b.ePtzProtocol);
            }

            /// <summary>
            /// Mirrors == case by case, so a != b is always the negation of a == b.
            /// </summary>
            public static bool operator !=(PtzProtocol a, PtzProtocol b)
            {
                if ((object)a == null && (object)b == null)
                    return false;

                if ((object)a == null || (object)b == null)
                    return true;

                return (a.ePtzProtocol != b.ePtzProtocol);
            }

            /// <summary>
            /// A null argument passes the cast but makes the field access throw, and an argument of
            /// another type makes the cast throw. Both exceptions are caught and give false, so
            /// only another PtzProtocol with the same value returns true.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    return (this.ePtzProtocol == ((PtzProtocol)obj).ePtzProtocol );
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
            /// Builds a separate instance with the same enum value through the parameterless
            /// constructor and an object initializer. The initializer can set the protected field
            /// because it runs inside the class.
            /// </summary>
            private PtzProtocol GetCopy()
            {
                return new PtzProtocol()
                {
                    ePtzProtocol = this.ePtzProtocol
                };
            }

        }
        #endregion Protocol Defintion

        #region PtzAddress Definition
        /// <summary>
        /// Base of the per-protocol address types. It holds the connection fields common to them
        /// and the attribute names they read and write, and it decides equality on those five
        /// fields.
        /// </summary>
        public class PtzAddress
        {
            #region Constantes
            /// <summary>
            /// These attribute names are shared by the subclasses. HttpPort is read and written
            /// only by PtzAddressTelvonex and PtzAddressOnVif.
            /// </summary>
            protected const string CFG_ATTR_IPCAMERA = "IpCamera";
            protected const string CFG_ATTR_INPUT = "Input";
            protected const string CFG_ATTR_USER = "User";
            protected const string CFG_ATTR_PWD = "Pwd";
            protected const string CFG_ATTR_HTTPPORT = "HttpPort";
            #endregion Constantes

            /// <summary>
            /// Null handling matches PtzProtocol: two nulls are equal and one null is not.
            /// Otherwise the five base fields decide, with strings compared by value, so fields
            /// added by a subclass, such as port or the velocities, take no part.
            /// </summary>
            public static bool operator == (PtzAddress a, PtzAddress b)
            {
                if ((object)a != null && (object)b == null)
                    return false;

                if ((object)a == null && (object)b != null)
                    return false;

                if ((object)a == null && (object)b == null)
                    return true;

                // All five fields must match. Two addresses that differ only in password are
                // therefore unequal.
                return (a.ipCamera == b.ipCamera &&
                        a.input == b.input &&
                        a.user == b.user &&
                        a.pwd == b.pwd &&
                        a.httpPort == b.httpPort);
            }

            /// <summary>
            /// The exact negation of ==: the result is true when exactly one side is null or when
            /// any of the five base fields differs.
            /// </summary>
            public static bool operator !=(PtzAddress a, PtzAddress b)
            {
                if ((object)a != null && (object)b == null)
                    return true;

                if ((object)a == null && (object)b != null)
                    return true;

                if ((object)a == null && (object)b == null)
                    return false;

                return (a.ipCamera != b.ipCamera ||
                        a.input != b.input ||
                        a.user != b.user || 
                        a.pwd != b.pwd ||
                        a.httpPort != b.httpPort);
            }

            /// <summary>
            /// A null argument makes obj.GetType() throw, a DBNull is rejected explicitly, and an
            /// argument of another type fails the cast; each of these ends in false. For two
            /// addresses the result is the same as ==.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    // DBNull.Value is a singleton, so comparing against its runtime type filters
                    // out DBNull arguments before the cast is tried.
                    if (obj.GetType() == DBNull.Value.GetType())
                        return false;

                    return ((this.ipCamera == ((PtzAddress)obj).ipCamera ) &&
                            ( this.input == ((PtzAddress)obj).input ) &&
                            ( this.user == ((PtzAddress)obj).user ) &&
                            ( this.pwd == ((PtzAddress)obj).pwd) &&
                            ( this.httpPort == ((PtzAddress)obj).httpPort )
                            );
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
            /// The base has no element of its own and returns null. Each subclass overrides this
            /// method to build its named child element.
            /// </summary>
            public virtual XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                return null;
            }

            #region Members
            /// <summary>
            /// These defaults apply when an attribute is missing or fails to parse.
            /// PtzAddressSimul, PtzAddressPelcoD, PtzAddressCohu696x and PtzAddressSpecific reset
            /// ipCamera to an empty string in their constructors, so the ipCamera default here
            /// applies only to the other subclasses.
            /// </summary>
            public string ipCamera = "127.0.0.1";
            public int input = 1;
            public string user = "admin";
            public string pwd = "";
            public int httpPort = 80;
            #endregion Members
        }

        #region Simul Addressing
        /// <summary>
        /// Addressage pour le protocole simul
        /// </summary>
        public class PtzAddressSimul : PtzAddress
        {
            #region Constantes
            /// <summary>
            /// Name of this address's child element under the settings node. ToXmlNode writes this
            /// name and the XML constructor reads the same name.
            /// </summary>
            private const string CFG_NODE_SIMUL = "SimulAddress";
            #endregion Constantes

            #region Constructeurs
            /// <summary>
            /// Unlike the base, the simulated address starts with an empty IP.
            /// </summary>
            public PtzAddressSimul() { ipCamera = ""; }
            /// <summary>
            /// Reads the SimulAddress child of the given settings node. The empty IP is set first,
            /// so a missing IpCamera attribute leaves an empty string rather than the base default.
            /// </summary>
            public PtzAddressSimul(XmlNode nodeParent)
            {
                ipCamera = "";

                // This lookup is outside any try, so if it throws, the exception leaves the
                // constructor. In the settings constructor the outer catch then leaves address
                // unset.
                XmlNode nodeAddress = xml.XML_NODE_GetChildNode(nodeParent, CFG_NODE_SIMUL);

                // Ip de la caméra
                try
                {
                    ipCamera = xml.XML_ATTR_Get(nodeAddress, CFG_ATTR_IPCAMERA);
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    // Int32.Parse rejects text such as "2.0" or "abc", and the empty catch then
                    // keeps input at 1. Each attribute has its own try, so one bad value does not
                    // stop the attributes after it from loading.
                    input = Int32.Parse(xml.XML_ATTR_Get(nodeAddress, CFG_ATTR_INPUT));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    user = xml.XML_ATTR_Get(nodeAddress, CFG_ATTR_USER);
                }
                catch { }

                // Mot de passe
                try
                {
                    // The password is read through the crypted getter, the counterpart of
                    // XML_ATTR_CreateCrypted in ToXmlNode. Reading and writing must keep using
                    // this matching pair.
                    pwd = xml.XML_ATTR_GetCrypted(nodeAddress, CFG_ATTR_PWD);
                }
                catch { }
            }
            #endregion Constructeurs

            #region Méthodes
            /// <summary>
            /// Writes the same four attributes the constructor reads, under the same element name,
            /// so an instance survives a save and reload through the settings XML.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // The element is created on the caller's document but not attached here;
                // PtzProtocolSettings.ToXmlDocument appends it under the settings root.
                XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_SIMUL);

                // Ip de la caméra
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IPCAMERA, ipCamera));
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INPUT, input));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, user));
                }
                catch { }

                // Mot de passe
                try
                {
                    // Like the constructor, the writer uses the crypted variant for the password
                    // and the plain variant for the other attributes.
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_PWD, pwd));
                }
                catch { }

                return node;
            }

            /// <summary>
            /// For an empty IP this gives just "Ip=", which the settings ToString wraps in braces.
            /// </summary>
            public override string ToString()
            {
                return "Ip=" + ipCamera;
            }

            #endregion Méthodes
        }
        #endregion Simul Addressing

        #region PELCO-Spectra Addressing
        /// <summary>
        /// Addressage pour le protocole Pelco-D avec extension Spectra
        /// </summary>
        public class PtzAddressPelcoSpectra : PtzAddress
        {
            #region Constantes
            /// <summary>
            /// These are the element and attribute names for this address. The horizontal
            /// moving-velocity attribute is spelled "MovingHortVelocity". The constructor and
            /// ToXmlNode both use this constant, so changing it would stop existing files from
            /// loading that value.
            /// </summary>
            private const string CFG_NODE_PELCOSPECTRA= "PelcoSpectraAddress";
            private const string CFG_ATTR_MOVING_HORZ_VELOCITY = "MovingHortVelocity";
            private const string CFG_ATTR_MOVING_VERT_VELOCITY = "MovingVertVelocity";
            private const string CFG_ATTR_STEP_HORZ_VELOCITY = "StepHorzVelocity";
            private const string CFG_ATTR_STEP_VERT_VELOCITY = "StepVertVelocity";
            #endregion Constantes

            #region Members
            /// <summary>
            /// The velocities are stored as plain integers. No range check is made here, so any
            /// value that parses is kept, negatives included.
            /// </summary>
            public int movingHorzVelocity = 90;
            public int movingVertVelocity = 20;
            public int stepHorzVelocity = 1;
            public int stepVertVelocity = 1;
            #endregion Members

            #region Constructeurs
            public PtzAddressPelcoSpectra() {}
            /// <summary>
            /// Reads the PelcoSpectraAddress child: the four base attributes, then the four
            /// velocities, each in its own try. A missing or non-integer velocity keeps its
            /// default, for example 90 for the horizontal moving velocity. HttpPort is not read, so
            /// httpPort stays 80.
            /// </summary>
            public PtzAddressPelcoSpectra(XmlNode nodeParent)
            {
                XmlNode nodePelcoSpectra = xml.XML_NODE_GetChildNode(nodeParent, CFG_NODE_PELCOSPECTRA);

                // Ip de la caméra
                try
                {
                    ipCamera = xml.XML_ATTR_Get(nodePelcoSpectra, CFG_ATTR_IPCAMERA);
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    input = Int32.Parse(xml.XML_ATTR_Get(nodePelcoSpectra, CFG_ATTR_INPUT));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    user = xml.XML_ATTR_Get(nodePelcoSpectra, CFG_ATTR_USER);
                }
                catch { }

                // Mot de passe
                try
                {
                    pwd = xml.XML_ATTR_GetCrypted(nodePelcoSpectra, CFG_ATTR_PWD);
                }
                catch { }

                //MovingHorzVelocity
                try
                {
                    // A value that is present but too large for Int32 throws OverflowException,
                    // which this catch swallows, leaving 90.
                    movingHorzVelocity = Int32.Parse(xml.XML_ATTR_Get(nodePelcoSpectra, CFG_ATTR_MOVING_HORZ_VELOCITY));
                }
                catch { }

                //MovingVertVelocity
                try
                {
                    movingVertVelocity = Int32.Parse(xml.XML_ATTR_Get(nodePelcoSpectra, CFG_ATTR_MOVING_VERT_VELOCITY));
                }
                catch { }

                //StepHorzVelocity
                try
                {
                    stepHorzVelocity = Int32.Parse(xml.XML_ATTR_Get(nodePelcoSpectra, CFG_ATTR_STEP_HORZ_VELOCITY));
                }
                catch { }

                //StepVertVelocity
                try
                {
                    stepVertVelocity = Int32.Parse(xml.XML_ATTR_Get(nodePelcoSpectra, CFG_ATTR_STEP_VERT_VELOCITY));
                }
                catch { }
            }
            #endregion Constructeurs

            #region Méthodes
            /// <summary>
            /// Writes the four base attributes and the four velocities in the order the constructor
            /// reads them. httpPort is not written, matching the constructor.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_PELCOSPECTRA);

                // Ip de la caméra
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IPCAMERA, ipCamera));
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INPUT, input));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, user));
                }
                catch { }

                // Mot de passe
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_PWD, pwd));
                }
                catch { }

                // MovingHorzVelocity
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MOVING_HORZ_VELOCITY, movingHorzVelocity));
                }
                catch { }

                //MovingVertVelocity
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MOVING_VERT_VELOCITY, movingVertVelocity));
                }
                catch { }

                //StepHorzVelocity
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STEP_HORZ_VELOCITY, stepHorzVelocity));
                }
                catch { }

                //StepVertVelocity
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STEP_VERT_VELOCITY, stepVertVelocity));
                }
                catch { }
                return node;
            }

            /// <summary>
            /// Lists the IP and the four velocities; with the defaults the text ends with "
            /// MovHorzVel=90 MovVertVel=20 StepHorzVel=1 StepVertVel=1".
            /// </summary>
            public override string ToString()
            {
                return "Ip=" + ipCamera + " MovHorzVel=" + movingHorzVelocity + " MovVertVel=" + movingVertVelocity + " StepHorzVel=" + stepHorzVelocity + " StepVertVel=" + stepVertVelocity;
            }

            #endregion Méthodes
        }
        #endregion PELCO-Spectra Addressing

        #region NKF Addressing
        /// <summary>
        /// Addressage pour le protocole Sony NKF
        /// </summary>
        public class PtzAddressNkf : PtzAddress
        {
            #region Constantes
            /// <summary>
            /// Element name for this address and the name of its speed attribute.
            /// </summary>
            private const string CFG_NODE_NKF = "NkfAddress";
            private const string CFG_ATTR_PANTILTSPEEDRANGE = "PanTiltSpeedRange";
            #endregion Constantes

            #region Members
            /// <summary>
            /// A percentage of the full pan/tilt speed, per the field comment. The constructor
            /// accepts any integer and does not clamp it to 0 through 100.
            /// </summary>
            public int panTiltSpeedRange = 100; //100%
            #endregion Members

            #region Constructeurs
            public PtzAddressNkf() { }
            /// <summary>
            /// Reads the NkfAddress child: the four base attributes and the speed range. Each falls
            /// back to its own default when it is absent or not an integer.
            /// </summary>
            public PtzAddressNkf(XmlNode nodeParent)
            {
                XmlNode nodeAddressNkf = xml.XML_NODE_GetChildNode(nodeParent, CFG_NODE_NKF);

                // Ip de la caméra
                try
                {
                    ipCamera = xml.XML_ATTR_Get(nodeAddressNkf, CFG_ATTR_IPCAMERA);
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    input = Int32.Parse(xml.XML_ATTR_Get(nodeAddressNkf, CFG_ATTR_INPUT));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    user = xml.XML_ATTR_Get(nodeAddressNkf, CFG_ATTR_USER);
                }
                catch { }

                // Mot de passe
                try
                {
                    pwd = xml.XML_ATTR_GetCrypted(nodeAddressNkf, CFG_ATTR_PWD);
                }
                catch { }

                try // Vitesse de rotation (en pourcentage)
                {
                    panTiltSpeedRange = Int32.Parse(xml.XML_ATTR_Get(nodeAddressNkf, CFG_ATTR_PANTILTSPEEDRANGE));
                }
                catch { }
            }
            #endregion Constructeurs

            #region Méthodes
            /// <summary>
            /// Writes the NkfAddress element with the same five attributes the constructor reads.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_NKF);

                // Ip de la caméra
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IPCAMERA, ipCamera));
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INPUT, input));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, user));
                }
                catch { }

                // Mot de passe
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_PWD, pwd));
                }
                catch { }

                // Vitesse de rotation (en pourcentage)
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PANTILTSPEEDRANGE, panTiltSpeedRange));
                }
                catch { }

                return node;
            }

            /// <summary>
            /// Lists the IP, input, speed range, user name and pwd field on one line.
            /// </summary>
            public override string ToString()
            {
                return "Ip=" + ipCamera + " Input=" + input + " PanTiltRange=" + panTiltSpeedRange + " User=" + user + " Pwd=" + pwd;
            }

            #endregion Méthodes
        }
        #endregion NKF Addressing

        #region Telvonex Addressing
        /// <summary>
        /// Addressage pour le protocol Http API ver3 d'Telvonex
        /// </summary>
        public class PtzAddressTelvonex : PtzAddress
        {
            #region Constantes
            /// <summary>
            /// Element name for this address and the attribute holding the position precision.
            /// </summary>
            private const string CFG_NODE_TELVONEX = "TelvonexAddress";
            private const string CFG_ATTR_POSITIONPRECISION = "PositionPrecision";
            #endregion Constantes

            #region Members
            /// <summary>
            /// Position precision in degrees, per the constructor comment, stored as a decimal so
            /// that a value such as 0.1 is held exactly; it defaults to 1.
            /// </summary>
            public decimal positionPrecision = 1M;
            #endregion Members

            #region Constructeurs
            public PtzAddressTelvonex()
            {
            }

            /// <summary>
            /// Reads the TelvonexAddress child. Besides the base attributes it reads HttpPort,
            /// which most other address types skip. It parses the precision with a fixed culture,
            /// so the result does not depend on the machine's regional settings.
            /// </summary>
            public PtzAddressTelvonex(XmlNode nodeParent)
            {
                // A clone of the invariant culture is needed because InvariantCulture itself is
                // read-only; the decimal separator is then set to "." explicitly.
                CultureInfo ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();
                ci.NumberFormat.NumberDecimalSeparator = ".";

                // Only a leading sign and a decimal point are allowed. "0.5", ".5" and "-1.25"
                // parse, while "1,5", "1e-2" or a value with surrounding spaces throw and leave
                // the precision at 1.
                NumberStyles ns = NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;

                XmlNode nodeAddressTelvonex = xml.XML_NODE_GetChildNode(nodeParent, CFG_NODE_TELVONEX);

                // Ip de la caméra
                try
                {
                    ipCamera = xml.XML_ATTR_Get(nodeAddressTelvonex, CFG_ATTR_IPCAMERA);
                }
                catch { }

                // Numéro du port HTTP
                try
                {
                    // An HttpPort that is missing or not an integer keeps httpPort at 80.
                    httpPort = Int32.Parse(xml.XML_ATTR_Get(nodeAddressTelvonex, CFG_ATTR_HTTPPORT));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    user = xml.XML_ATTR_Get(nodeAddressTelvonex, CFG_ATTR_USER);
                }
                catch { }

                // Mot de passe
                try
                {
                    pwd = xml.XML_ATTR_GetCrypted(nodeAddressTelvonex, CFG_ATTR_PWD);
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    input = Int32.Parse(xml.XML_ATTR_Get(nodeAddressTelvonex, CFG_ATTR_INPUT));
                }
                catch { }

                // Précision de la position en degré
                try
                {
                    positionPrecision = Decimal.Parse(xml.XML_ATTR_Get(nodeAddressTelvonex, CFG_ATTR_POSITIONPRECISION), ns, ci);
                }
                catch { }
            }
            #endregion Constructeurs

            #region Méthodes
            /// <summary>
            /// Writes the attributes in the order IpCamera, HttpPort, Input, User, Pwd,
            /// PositionPrecision; the constructor reads them by the same names.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Uses the same fixed-culture setup as the constructor, so the written precision
                // has a "." separator whatever the machine's settings.
                CultureInfo ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();
                ci.NumberFormat.NumberDecimalSeparator = ".";

                XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_TELVONEX);

                // Ip de la caméra
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IPCAMERA, ipCamera));
                }
                catch { }

                // Numéro du port HTTP
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HTTPPORT, httpPort));
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INPUT, input));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, user));
                }
                catch { }

                // Mot de passe
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_PWD, pwd));
                }
                catch { }

                try // Précision de la position en degré
                {
                    // The "#.##" format keeps at most two decimals and drops a leading zero: 1 is
                    // written as "1", 0.5 as ".5" and 1.234 as "1.23". A precision finer than two
                    // decimals therefore comes back rounded after a reload. The constructor's
                    // number style accepts ".5".
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_POSITIONPRECISION, positionPrecision.ToString("#.##", ci)));
                }
                catch { }

                return node;
            }

            public override string ToString()
            {
                return "Ip=" + ipCamera + " Input=" + input + " User=" + user + " Pwd=" + pwd;
            }
            #endregion Méthodes
        }
        #endregion Telvonex Addressing

        #region OnVif Addressing
        /// <summary>
        /// Addressage pour le protocole OnVif
        /// </summary>
        public class PtzAddressOnVif : PtzAddress
        {
            #region Constantes
            /// <summary>
            /// Element name and precision attribute for this address. The precision attribute has
            /// the same name as in PtzAddressTelvonex but lives under a different element.
            /// </summary>
            private const string CFG_NODE_ONVIF = "OnVifAddress";
            private const string CFG_ATTR_POSITIONPRECISION = "PositionPrecision";
            #endregion Constantes

            #region Members
            /// <summary>
            /// The default precision is 0.01 degree, compared with 1 for Telvonex. With "#.##" this is
            /// written as ".01".
            /// </summary>
            public decimal positionPrecision = 0.01M;
            #endregion Members

            #region Constructeurs
            public PtzAddressOnVif()
            {
            }

            /// <summary>
            /// Reads the OnVifAddress child with the same culture and number rules as
            /// PtzAddressTelvonex, HttpPort included. Each attribute falls back to its default on
            /// its own.
            /// </summary>
            public PtzAddressOnVif(XmlNode nodeParent)
            {
                CultureInfo ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();
                ci.NumberFormat.NumberDecimalSeparator = ".";

                NumberStyles ns = NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;    

                // If the OnVifAddress child is absent, each read below fails or finds nothing, and
                // the fields keep their defaults, including the 0.01 precision.
                XmlNode nodeAddressOnVif = xml.XML_NODE_GetChildNode(nodeParent, CFG_NODE_ONVIF);

                // Ip de la caméra
                try
                {
                    ipCamera = xml.XML_ATTR_Get(nodeAddressOnVif, CFG_ATTR_IPCAMERA);
                }
                catch { }

                // Numéro du port HTTP
                try
                {
                    httpPort = Int32.Parse(xml.XML_ATTR_Get(nodeAddressOnVif, CFG_ATTR_HTTPPORT));
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    input = Int32.Parse(xml.XML_ATTR_Get(nodeAddressOnVif, CFG_ATTR_INPUT));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    user = xml.XML_ATTR_Get(nodeAddressOnVif, CFG_ATTR_USER);
                }
                catch { }

                // Mot de passe
                try
                {
                    pwd = xml.XML_ATTR_GetCrypted(nodeAddressOnVif, CFG_ATTR_PWD);
                }
                catch { }

                // Précision de la position en degré
                try
                {
                    // The parse rules are the same as for Telvonex: a sign and "." only, with the
                    // locale fixed. An unparsable value keeps 0.01.
                    positionPrecision = Decimal.Parse(xml.XML_ATTR_Get(nodeAddressOnVif, CFG_ATTR_POSITIONPRECISION), ns, ci);
                }
                catch { }
            }
            #endregion Constructeurs

            #region Méthodes
            /// <summary>
            /// Writes the OnVifAddress element with HttpPort and the precision, in the same layout
            /// as PtzAddressTelvonex.ToXmlNode.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                CultureInfo ci = (CultureInfo)CultureInfo.InvariantCulture.Clone();
                ci.NumberFormat.NumberDecimalSeparator = ".";

                XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_ONVIF);

                // Ip de la caméra
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IPCAMERA, ipCamera));
                }
                catch { }

                // Numéro du port HTTP
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HTTPPORT, httpPort));
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INPUT, input));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, user));
                }
                catch { }

                // Mot de passe
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_PWD, pwd));
                }
                catch { }

                try // Précision de la position en degré
                {
                    // Because the format keeps two decimals, the 0.01 default is the finest
                    // precision that survives a save and reload unchanged.
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_POSITIONPRECISION, positionPrecision.ToString("#.##", ci)));
                }
                catch { }
                return node;
            }

            public override string ToString()
            {
                return "Ip=" + ipCamera + " Input=" + input + " User=" + user + " Pwd=" + pwd;
            }

            #endregion Méthodes
        }

        #endregion OnVif Addressing

        #region IpToSerial Addressing
        /// <summary>
        /// Addressage pour le protocol IpToSerial
        /// </summary>
        public class PtzAddressIpToSerial : PtzAddress
        {
            #region Constantes
            /// <summary>
            /// Element and attribute names for this address. The Protocol attribute here names the
            /// serial conversion protocol. It is separate from the settings-level Protocol
            /// attribute, because it sits on a different element.
            /// </summary>
            private const string CFG_NODE_IPTOSERIAL = "IpToSerial";
            private const string CFG_ATTR_PORT = "Port";
            private const string CFG_ATTR_PROTOCOL = "Protocol";
            private const string CFG_ATTR_INPRESETPERIODSEC = "InPresetPoolPeriodSec";
            private const string CFG_ATTR_OUTOFPRESETPERIODSEC = "OutOfPresetPoolPeriodSec";

            #endregion Constantes

            #region Members
            /// <summary>
            /// Defaults for the TCP port, the conversion protocol and the two polling periods in
            /// seconds. The periods are not range-checked when they are read.
            /// </summary>
            public int port = 22345;
            public SerialProtocol protocol = SerialProtocol.COHU696x();
            public int inPresetPoolPeriodSec = 5;
            public int outOfPresetPoolPeriodSec = 60;
            #endregion Members

            #region Constructeurs
            public PtzAddressIpToSerial()
            {}

            /// <summary>
            /// Reads the IpToSerial child: the base attributes, the port, the conversion protocol
            /// and both polling periods, each in its own try.
            /// </summary>
            public PtzAddressIpToSerial(XmlNode nodeParent)
            {
                XmlNode nodeAddressIpToSerial = xml.XML_NODE_GetChildNode(nodeParent, CFG_NODE_IPTOSERIAL);

                // Ip de la caméra
                try
                {
                    ipCamera = xml.XML_ATTR_Get(nodeAddressIpToSerial, CFG_ATTR_IPCAMERA);
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    input = Int32.Parse(xml.XML_ATTR_Get(nodeAddressIpToSerial, CFG_ATTR_INPUT));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    user = xml.XML_ATTR_Get(nodeAddressIpToSerial, CFG_ATTR_USER);
                }
                catch { }

                // Mot de passe
                try
                {
                    pwd = xml.XML_ATTR_GetCrypted(nodeAddressIpToSerial, CFG_ATTR_PWD);
                }
                catch { }

                // Numero du port IP
                try
                {
                    port = Int32.Parse(xml.XML_ATTR_Get(nodeAddressIpToSerial, CFG_ATTR_PORT));
                }
                catch { }

                // Protocol for convertion
                try
                {
                    // If constructing the SerialProtocol throws, the catch keeps the COHU696x
                    // default.
                    protocol = new SerialProtocol(xml.XML_ATTR_Get(nodeAddressIpToSerial, CFG_ATTR_PROTOCOL));
                }
                catch { }

                // Indicateur de predispositionement
                try
                {
                    inPresetPoolPeriodSec = Int32.Parse(xml.XML_ATTR_Get(nodeAddressIpToSerial, CFG_ATTR_INPRESETPERIODSEC));
                }
                catch { }

                // Indicateur de predispositionement
                try
                {
                    outOfPresetPoolPeriodSec = Int32.Parse(xml.XML_ATTR_Get(nodeAddressIpToSerial, CFG_ATTR_OUTOFPRESETPERIODSEC));
                }
                catch { }
            }
            #endregion Constructeurs

            #region Méthodes
            /// <summary>
            /// Writes the same eight attributes the constructor reads, under the IpToSerial
            /// element.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_IPTOSERIAL);

                // Ip de la caméra
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IPCAMERA, ipCamera));
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INPUT, input));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, user));
                }
                catch { }

                // Mot de passe
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_PWD, pwd));
                }
                catch { }

                // Numero du port IP
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PORT, port));
                }
                catch { }

                // Protocol for convertion
                try
                {
                    // The SerialProtocol object itself is passed, not a string. The round trip
                    // relies on the text written here being accepted by the SerialProtocol string
                    // constructor on reload.
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PROTOCOL, protocol));
                }
                catch { }

                // Indicateur de predispositionement
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INPRESETPERIODSEC, inPresetPoolPeriodSec));
                }
                catch { }

                // Indicateur de predispositionement
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OUTOFPRESETPERIODSEC, outOfPresetPoolPeriodSec));
                }
                catch { }

                return node;
            }

            /// <summary>
            /// Lists the IP, port, conversion protocol, input and both polling periods.
            /// </summary>
            public override string ToString()
            {
                return "Ip=" + ipCamera + " Port=" + port + " Protocol=" + protocol + " Input=" + input + " InPresetPoolPeriodSec=" + inPresetPoolPeriodSec + " outOfPresetPoolPeriodSec=" + outOfPresetPoolPeriodSec;
            }
            #endregion Méthodes
        }
        #endregion IpToSerial Addressing

        #region Pelco-D Addressing
        /// <summary>
        /// Addressage pour le protocol Pelco-D
        /// </summary>
        public class PtzAddressPelcoD : PtzAddress
        {
            #region Constantes
            /// <summary>
            /// Element name and serial-line attribute names for this address. The COM, BaudRate,
            /// DtrEnable, RtsEnable, HandShake and Address names are the same strings that
            /// PtzAddressCohu696x uses under its own element.
            /// </summary>
            private const string CFG_NODE_PELCOD = "PelcoDAddress";
            private const string CFG_ATTR_COM = "COM";
            private const string CFG_ATTR_BAUDRATE = "BaudRate";
            private const string CFG_ATTR_DTRENABLE = "DtrEnable";
            private const string CFG_ATTR_RTSENABLE = "RtsEnable";
            private const string CFG_ATTR_HANDSHAKE = "HandShake";
            private const string CFG_ATTR_ADDRESS = "Address";
            #endregion Constantes

            #region Members
            /// <summary>
            /// The serial defaults are: no COM port, 4800 baud, DTR and RTS off, no handshake and
            /// device address 0. Handshake is the System.IO.Ports enum.
            /// </summary>
            public Ralvero.Core.Types.Base.ComPort comPort = ComPort.NONE();
            public Ralvero.Core.Types.Base.BaudRate baudRate = BaudRate.BR_4800();
            public bool dtrEnable = false;
            public bool rtsEnable = false;
            public Handshake handShake = Handshake.None;
            public int address = 0;
            #endregion Members

            #region Constructeurs
            /// <summary>
            /// The serial address starts with an empty IP instead of the base default.
            /// </summary>
            public PtzAddressPelcoD() 
            { 
                ipCamera = "";
            }

            /// <summary>
            /// Reads the PelcoDAddress child. The empty IP is set before the lookup so that it
            /// stays empty when IpCamera is absent. The serial settings follow, each with its own
            /// fallback.
            /// </summary>
            public PtzAddressPelcoD(XmlNode nodeParent)
            {             
                ipCamera = "";

                XmlNode nodeAddressPelcoD = xml.XML_NODE_GetChildNode(nodeParent, CFG_NODE_PELCOD);

                // Ip de la caméra
                try
                {
                    ipCamera = xml.XML_ATTR_Get(nodeAddressPelcoD, CFG_ATTR_IPCAMERA);
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    input = Int32.Parse(xml.XML_ATTR_Get(nodeAddressPelcoD, CFG_ATTR_INPUT));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    user = xml.XML_ATTR_Get(nodeAddressPelcoD, CFG_ATTR_USER);
                }
                catch { }

                // Mot de passe
                try
                {
                    pwd = xml.XML_ATTR_GetCrypted(nodeAddressPelcoD, CFG_ATTR_PWD);
                }
                catch { }

                // Port COM
                try
                {
                    // If the ComPort constructor throws, comPort keeps ComPort.NONE().
                    comPort = new ComPort(xml.XML_ATTR_Get(nodeAddressPelcoD, CFG_ATTR_COM));
                }
                catch { }

                // Vitesse de comm
                try
                {
                    // Unlike the other fields, this catch assigns the default explicitly. The
                    // value is the same BR_4800 the field starts with, so a bad or missing baud
                    // rate ends at 4800 either way.
                    baudRate = new BaudRate(xml.XML_ATTR_Get(nodeAddressPelcoD, CFG_ATTR_BAUDRATE));
                }
                catch
                {
                    this.baudRate = BaudRate.BR_4800();
                }
                
                // DTR
                try
                {
                    // Boolean.Parse accepts "True" or "false" in any letter case. Other text, such
                    // as "1" or "yes", throws, and DTR stays off.
                    dtrEnable = Boolean.Parse(xml.XML_ATTR_Get(nodeAddressPelcoD, CFG_ATTR_DTRENABLE));
                }
                catch { }

                // RTS
                try
                {
                    rtsEnable = Boolean.Parse(xml.XML_ATTR_Get(nodeAddressPelcoD, CFG_ATTR_RTSENABLE));
                }
                catch { }

                // Handshake
                try
                {
                    // The string is converted through ComPort.HandShakeFromString; if that call
                    // throws, handShake stays None.
                    handShake = ComPort.HandShakeFromString(xml.XML_ATTR_Get(nodeAddressPelcoD, CFG_ATTR_HANDSHAKE));
                }
                catch { }

                // Adresse
                try
                {
                    address = Int32.Parse(xml.XML_ATTR_Get(nodeAddressPelcoD, CFG_ATTR_ADDRESS));
                }
                catch { }
               
            }
            #endregion Constructeurs

            #region Méthodes
            /// <summary>
            /// Writes the base attributes and the serial attributes, in the order the constructor
            /// reads them, under PelcoDAddress.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_PELCOD);

                // Ip de la caméra
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IPCAMERA, ipCamera));
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {                    
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INPUT, input));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, user));
                }
                catch { }

                // Mot de passe
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_PWD, pwd));
                }
                catch { }

                try // Port COM
                {
                    // The COM port is written through its ToString, while the baud rate below is
                    // passed as an object. Reading back relies on each written form being accepted
                    // by the ComPort and BaudRate string constructors.
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COM, comPort.ToString()));
                }
                catch { }

                try // Vitesse de comm
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_BAUDRATE, baudRate));
                }
                catch { }
                
                try // DTR
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DTRENABLE, dtrEnable));
                }
                catch { }

                try // RTS
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_RTSENABLE, rtsEnable));
                }
                catch { }

                try // Handshake
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HANDSHAKE, handShake));
                }
                catch { }

                try // Adresse
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ADDRESS, address));
                }
                catch { }

                return node;
            }

            /// <summary>
            /// Shows the COM port and baud rate separated by a comma, followed by "#" and the
            /// device address, for example "#0" with the default address.
            /// </summary>
            public override string ToString()
            {
                return "COM=" + comPort + "," + baudRate + " #" + address;
            }

            #endregion Méthodes
        }
        #endregion Pelco-D Addressing

        #region Cohu 696x Addressing
        /// <summary>
        /// Addressage pour le protocol Cohu unidirectionnel
        /// </summary>
        public class PtzAddressCohu696x : PtzAddress
        {
            #region Constantes
            /// <summary>
            /// Element name and attribute names for this address. The serial attribute names match
            /// those of PtzAddressPelcoD, and the two polling-period names match those of
            /// PtzAddressIpToSerial.
            /// </summary>
            private const string CFG_NODE_COHUHD = "Cohu696x";
            private const string CFG_ATTR_COM = "COM";
            private const string CFG_ATTR_BAUDRATE = "BaudRate";
            private const string CFG_ATTR_ADDRESS = "Address";
            private const string CFG_ATTR_DTRENABLE = "DtrEnable";
            private const string CFG_ATTR_RTSENABLE = "RtsEnable";
            private const string CFG_ATTR_HANDSHAKE = "HandShake";
            private const string CFG_ATTR_INPRESETPERIODSEC = "InPresetPoolPeriodSec";
            private const string CFG_ATTR_OUTOFPRESETPERIODSEC = "OutOfPresetPoolPeriodSec";
            #endregion Constantes

            #region Members
            /// <summary>
            /// These are the same serial defaults as in PtzAddressPelcoD, but the port field is
            /// named com. Two polling periods in seconds are added, defaulting to 5 and 60.
            /// </summary>
            public Ralvero.Core.Types.Base.ComPort com = ComPort.NONE();
            public Ralvero.Core.Types.Base.BaudRate baudRate = BaudRate.BR_4800();
            public bool dtrEnable = false;
            public bool rtsEnable = false;
            public Handshake handShake = Handshake.None;
            public int address = 0;
            public int inPresetPoolPeriodSec = 5;
            public int outOfPresetPoolPeriodSec = 60;
            #endregion Members

            #region Constructeurs
            public PtzAddressCohu696x()
            {
                ipCamera = "";
            }

            /// <summary>
            /// Reads the Cohu696x child the same way PtzAddressPelcoD reads its element, then reads
            /// the two polling periods. Any attribute that is missing or unparsable keeps its
            /// default.
            /// </summary>
            public PtzAddressCohu696x(XmlNode nodeParent)
            {
                ipCamera = "";

                XmlNode nodeAddressCohu696x = xml.XML_NODE_GetChildNode(nodeParent, CFG_NODE_COHUHD);

                // Ip de la caméra
                try
                {
                    ipCamera = xml.XML_ATTR_Get(nodeAddressCohu696x, CFG_ATTR_IPCAMERA);
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    input = Int32.Parse(xml.XML_ATTR_Get(nodeAddressCohu696x, CFG_ATTR_INPUT));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    user = xml.XML_ATTR_Get(nodeAddressCohu696x, CFG_ATTR_USER);
                }
                catch { }

                // Mot de passe
                try
                {
                    pwd = xml.XML_ATTR_GetCrypted(nodeAddressCohu696x, CFG_ATTR_PWD);
                }
                catch { }

                // Port COM
                try
                {
                    com = new ComPort(xml.XML_ATTR_Get(nodeAddressCohu696x, CFG_ATTR_COM));
                }
                catch { }

                // Vitesse de comm.
                try
                {
                    // As in PtzAddressPelcoD, a failed baud-rate read explicitly restores BR_4800,
                    // the same value as the field default.
                    baudRate = new BaudRate(xml.XML_ATTR_Get(nodeAddressCohu696x, CFG_ATTR_BAUDRATE));
                }
                catch
                {
                    this.baudRate = BaudRate.BR_4800();
                }

                // DTR
                try
                {
                    dtrEnable = Boolean.Parse(xml.XML_ATTR_Get(nodeAddressCohu696x, CFG_ATTR_DTRENABLE));
                }
                catch { }

                // RTS
                try
                {
                    rtsEnable = Boolean.Parse(xml.XML_ATTR_Get(nodeAddressCohu696x, CFG_ATTR_RTSENABLE));
                }
                catch { }

                // Handshake
                try
                {
                    handShake = ComPort.HandShakeFromString(xml.XML_ATTR_Get(nodeAddressCohu696x, CFG_ATTR_HANDSHAKE));
                }
                catch { }

                // Adresse
                try
                {
                    address = Int32.Parse(xml.XML_ATTR_Get(nodeAddressCohu696x, CFG_ATTR_ADDRESS));
                }
                catch { }

                // Indicateur de predispositionement
                try
                {
                    inPresetPoolPeriodSec = Int32.Parse(xml.XML_ATTR_Get(nodeAddressCohu696x, CFG_ATTR_INPRESETPERIODSEC));
                }
                catch { }

                // Indicateur de predispositionement
                try
                {
                    outOfPresetPoolPeriodSec = Int32.Parse(xml.XML_ATTR_Get(nodeAddressCohu696x, CFG_ATTR_OUTOFPRESETPERIODSEC));
                }
                catch { }
            }
            #endregion Constructeurs

            #region Méthodes
            /// <summary>
            /// Writes the serial attributes followed by both polling periods, mirroring the
            /// constructor.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_COHUHD);

                // Ip de la caméra
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IPCAMERA, ipCamera));
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INPUT, input));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, user));
                }
                catch { }

                // Mot de passe
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_PWD, pwd));
                }
                catch { }

                // Port COM
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COM, com.ToString()));
                }
                catch { }

                // Vitesse de comm.
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_BAUDRATE, baudRate));
                }
                catch { }
                
                // DTR
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DTRENABLE, dtrEnable));
                }
                catch { }

                // RTS
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_RTSENABLE, rtsEnable));
                }
                catch { }

                // Handshake
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HANDSHAKE, handShake));
                }
                catch { }

                // Adresse
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ADDRESS, address));
                }
                catch { }

                // Indicateur de predispositionement
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INPRESETPERIODSEC, inPresetPoolPeriodSec));
                }
                catch { }

                // Indicateur de predispositionement hors poolage
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_OUTOFPRESETPERIODSEC, outOfPresetPoolPeriodSec));
                }
                catch { }

                return node;
            }

            /// <summary>
            /// The same text as the PtzAddressPelcoD string, with the two polling periods appended.
            /// </summary>
            public override string ToString()
            {
                return "COM=" + this.com+","+this.baudRate+" #"+this.address + " InPresetPoolPeriodSec=" + this.inPresetPoolPeriodSec + " outOfPresetPoolPeriodSec=" + this.outOfPresetPoolPeriodSec;
            }

            #endregion Méthodes
        }
        #endregion Cohu 696x

        #region Cohu T/2237 Addressing
        /// <summary>
        /// Addressage pour le protocol Cohu unidirectionnel T/2237 G5   
        /// </summary>
        public class PtzAddressCohuT : PtzAddress
        {
            #region Constantes
            /// <summary>
            /// Element name and TCP port attribute name for this address.
            /// </summary>
            private const string CFG_NODE_COHUT = "CohuT";
            private const string CFG_ATTR_PORT = "Port";
            #endregion Constantes

            #region Members
            /// <summary>
            /// The default TCP port. The constructor replaces it only when Port parses as an
            /// integer.
            /// </summary>
            public int port = 1237;
            #endregion Members

            #region Constructeurs
            public PtzAddressCohuT()
            {
            }

            /// <summary>
            /// Reads the CohuT child: the base attributes and the TCP port. httpPort stays at 80
            /// because HttpPort is not read.
            /// </summary>
            public PtzAddressCohuT(XmlNode nodeParent)
            {
                XmlNode nodeAddressCohuAdt = xml.XML_NODE_GetChildNode(nodeParent, CFG_NODE_COHUT);

                // Ip de la caméra
                try
                {
                    ipCamera = xml.XML_ATTR_Get(nodeAddressCohuAdt, CFG_ATTR_IPCAMERA);
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    input = Int32.Parse(xml.XML_ATTR_Get(nodeAddressCohuAdt, CFG_ATTR_INPUT));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    user = xml.XML_ATTR_Get(nodeAddressCohuAdt, CFG_ATTR_USER);
                }
                catch { }

                // Mot de passe
                try
                {
                    pwd = xml.XML_ATTR_GetCrypted(nodeAddressCohuAdt, CFG_ATTR_PWD);
                }
                catch { }

                // Port TCP/IP
                try
                {
                    port = Int32.Parse(xml.XML_ATTR_Get(nodeAddressCohuAdt, CFG_ATTR_PORT));
                }
                catch { }
            }
            #endregion Constructeurs

            #region Méthodes
            /// <summary>
            /// Writes the same five attributes the constructor reads, under the CohuT element.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_COHUT);

                // Ip de la caméra
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IPCAMERA, ipCamera));
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INPUT, input));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, user));
                }
                catch { }

                // Mot de passe
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_PWD, pwd));
                }
                catch { }

                // Port TCP/IP
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PORT, port));
                }
                catch { }

                return node;
            }

            /// <summary>
            /// Shows only the IP and the TCP port.
            /// </summary>
            public override string ToString()
            {
                return "Ip=" + ipCamera+" Port="+port;
            }

            #endregion Méthodes
        }
        #endregion Cohu T/2237 Addressing

        #region Specific Addressing
        /// <summary>
        /// Addressage pour le protocole spcécifique
        /// </summary>
        public class PtzAddressSpecific : PtzAddress
        {
            #region Constantes
            /// <summary>
            /// Element name for this address, which carries only the four base attributes.
            /// </summary>
            private const string CFG_NODE_SPECIFIC = "SpecificAddress";
            #endregion Constantes

            #region Constructeurs
            /// <summary>
            /// Starts with an empty IP, as PtzAddressSimul does.
            /// </summary>
            public PtzAddressSpecific() { ipCamera = ""; }
            /// <summary>
            /// Reads the SpecificAddress child the same way PtzAddressSimul reads SimulAddress: it
            /// sets the empty IP first, then reads the four base attributes.
            /// </summary>
            public PtzAddressSpecific(XmlNode nodeParent)
            {
                ipCamera = "";

                XmlNode nodeAddress = xml.XML_NODE_GetChildNode(nodeParent, CFG_NODE_SPECIFIC);

                // Ip de la caméra
                try
                {
                    ipCamera = xml.XML_ATTR_Get(nodeAddress, CFG_ATTR_IPCAMERA);
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    input = Int32.Parse(xml.XML_ATTR_Get(nodeAddress, CFG_ATTR_INPUT));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    user = xml.XML_ATTR_Get(nodeAddress, CFG_ATTR_USER);
                }
                catch { }

                // Mot de passe
                try
                {
                    pwd = xml.XML_ATTR_GetCrypted(nodeAddress, CFG_ATTR_PWD);
                }
                catch { }
            }
            #endregion Constructeurs

            #region Méthodes
            /// <summary>
            /// Writes the four base attributes under SpecificAddress.
            /// </summary>
            public override XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_SPECIFIC);

                // Ip de la caméra
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IPCAMERA, ipCamera));
                }
                catch { }

                // Numéro d'entrée de la caméra dans le codeur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INPUT, input));
                }
                catch { }

                // Nom d'utilisateur
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, user));
                }
                catch { }

                // Mot de passe
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_CreateCrypted(xmlDoc, CFG_ATTR_PWD, pwd));
                }
                catch { }

                return node;
            }

            /// <summary>
            /// Returns an empty string, so the settings ToString shows this protocol as "Specific
            /// {}".
            /// </summary>
            public override string ToString()
            {
                return "";
            }



            #endregion Méthodes
        }
        #endregion Specific Addressing

        #endregion PTZAddress Definition

        #region Members
        /// <summary>
        /// These top-level flags are stored as attributes of the settings root. autoDetect starts
        /// true, and the XML constructor also forces it back to true when the attribute is empty or
        /// missing.
        /// </summary>
        public bool autoDetect = true;
        public bool poolingPresetPositions = false;

        /// <summary>
        /// The raw stored flag. ToXmlDocument writes this field and the XML constructor sets it,
        /// while the public property filters it through the protocol's capability.
        /// </summary>
        private bool _synchronizeCameraPresets = false;

        /// <summary>
        /// Reads true only when both the stored flag and the current protocol's capability are
        /// true, and the setter stores false when the protocol lacks the capability. Example: with
        /// ONVIF set to true, switching to NKF reads false while the stored flag stays true, and
        /// switching back to ONVIF reads true again.
        /// </summary>
        public bool SynchronizeCameraPresets
        {
            get { return SynchronizeCameraPresetsCapability && _synchronizeCameraPresets; }
            set { this._synchronizeCameraPresets = SynchronizeCameraPresetsCapability && value; }
        }

        /// <summary>
        /// Starts as NONE, with address null. Assigning _protocol directly, as the XML constructor
        /// does, bypasses the ptzProtocol setter and its address reset.
        /// </summary>
        private PtzProtocol _protocol = PtzProtocol.NONE(); 

        /// <summary>
        /// Each check builds fresh instances and compares them through the overloaded ==, so a null
        /// _protocol simply yields false.
        /// </summary>
        public bool PositionCapability 
        {
            // Only the Telvonex VAPIX and ONVIF protocols report absolute position support.
            get { return(_protocol == PtzProtocol.AXISVAPIX3() || _protocol == PtzProtocol.ONVIF()); }
        }

        public bool SynchronizeCameraPresetsCapability
        {
            // Only Telvonex VAPIX and ONVIF allow preset synchronisation. This gates
            // SynchronizeCameraPresets.
            get { return (_protocol == PtzProtocol.AXISVAPIX3() || _protocol == PtzProtocol.ONVIF()); }
        }

        /// <summary>
        /// Setting the protocol replaces address with a fresh default instance of the matching
        /// subclass, discarding any previous address values. NONE or null leaves address as it was,
        /// so after switching to NONE the old address object remains.
        /// </summary>
        public PtzProtocol ptzProtocol
        {
            get { return _protocol; }
            set 
            { 
                _protocol = value;

                // This chain and the one in the XML constructor must cover the same protocols. A
                // new enum member needs an entry in both, or it gets no address.
                if (_protocol == PtzProtocol.SIMUL())
                    address = new PtzAddressSimul();
               
                else if (_protocol == PtzProtocol.PELCO_SPECTRA())
                    address = new PtzAddressPelcoSpectra();

                else if (_protocol == PtzProtocol.NKF())
                    address = new PtzAddressNkf();

                else if (_protocol == PtzProtocol.AXISVAPIX3())
                    address = new PtzAddressTelvonex();

                else if (_protocol == PtzProtocol.ONVIF())
                    address = new PtzAddressOnVif();

                else if (_protocol == PtzProtocol.PELCO_D())
                    address = new PtzAddressPelcoD();

                else if (_protocol == PtzProtocol.COHU_696X())
                    address = new PtzAddressCohu696x();

                else if (_protocol == PtzProtocol.COHU_T())
                    address = new PtzAddressCohuT();

                else if (_protocol == PtzProtocol.IPTOSERIAL())
                    address = new PtzAddressIpToSerial();

                else if (_protocol == PtzProtocol.SPECIFIC())
                    address = new PtzAddressSpecific();

            } 
        }
        /// <summary>
        /// Holds the subclass chosen for the current protocol. It is null after the parameterless
        /// constructor and after an XML load that fails or yields NONE.
        /// </summary>
        public PtzAddress address;
        #endregion Members

        #region Constructeurs
        /// <summary>
        /// Leaves autoDetect true, pooling and synchronisation off, the protocol NONE and address
        /// null.
        /// </summary>
        public PtzProtocolSettings()
        {
        }

        #endregion Constructeurs

        /// <summary>
        /// Parses a settings XML string. Any failure inside the outer try is swallowed, so a bad
        /// string gives an object with whatever was read before the failure and defaults for the
        /// rest.
        /// </summary>
        public PtzProtocolSettings(string xmlstring)
        {
            XmlDocument xmlDoc = new XmlDocument();

            // An empty string skips parsing and gives the same state as the parameterless
            // constructor. A null string passes this test and reaches LoadXml, whose exception the
            // outer catch swallows.
            if (xmlstring != "")
            {
                try
                {
                    xmlDoc.LoadXml(xmlstring);

                    //On recupère le noeud des paramètres
                    XmlNode nodeSettings = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_SETTINGS);

                    // Without a settings element the constructor returns early, leaving the
                    // defaults.
                    if (nodeSettings == null)
                        return;

                    try //Autodetect
                    {
                        // Empty or missing text keeps autoDetect true. Otherwise Boolean.Parse
                        // decides, and unparsable text such as "yes" throws into the catch,
                        // leaving the earlier value, which is also true.
                        string strAuto = xml.XML_ATTR_Get(nodeSettings, CFG_ATTR_AUTODETECT);

                        if(strAuto != null && strAuto!="")
                            this.autoDetect = System.Boolean.Parse(xml.XML_ATTR_Get(nodeSettings, CFG_ATTR_AUTODETECT));
                        else
                            this.autoDetect = true;
                    }
                    catch { }
                    
                    try //Get Parking Preset position of the Ptz
                    {
                        // A missing or unparsable value leaves polling off.
                        this.poolingPresetPositions = System.Boolean.Parse(xml.XML_ATTR_Get(nodeSettings, CFG_ATTR_POOLINGPRESETPOSITION));
                    }
                    catch { }

                    try //Synchronize camera Preset
                    {
                        // Sets the raw field, not the property, so the stored flag is kept even
                        // when the protocol loaded next lacks the synchronisation capability; the
                        // property still reads false in that case.
                        this._synchronizeCameraPresets = System.Boolean.Parse(xml.XML_ATTR_Get(nodeSettings, CFG_ATTR_SYNCHRONIZEPRESETS));
                    }
                    catch { }

                    try //protocol
                    {
                        // An unknown protocol name gives NONE through the string constructor. No
                        // branch below then matches, so address stays null.
                        this._protocol = new PtzProtocol(xml.XML_ATTR_Get(nodeSettings, CFG_ATTR_PROTOCOL));
                    }
                    catch { }

                    // ADRESSE
                    if (_protocol == PtzProtocol.SIMUL())
                        address = new PtzAddressSimul(nodeSettings);
                    else if (_protocol == PtzProtocol.PELCO_D())
                        address = new PtzAddressPelcoD(nodeSettings);
                    else if (_protocol == PtzProtocol.PELCO_SPECTRA())
                        address = new PtzAddressPelcoSpectra(nodeSettings);
                    else if (_protocol == PtzProtocol.COHU_696X())
                        address = new PtzAddressCohu696x(nodeSettings);
                    else if (_protocol == PtzProtocol.COHU_T())
                        address = new PtzAddressCohuT(nodeSettings);
                    else if (_protocol == PtzProtocol.IPTOSERIAL())
                        address = new PtzAddressIpToSerial(nodeSettings);
                    else if (_protocol == PtzProtocol.NKF())
                        address = new PtzAddressNkf(nodeSettings);
                    else if (_protocol == PtzProtocol.AXISVAPIX3())
                        address = new PtzAddressTelvonex(nodeSettings);
                    else if (_protocol == PtzProtocol.ONVIF())
                        address = new PtzAddressOnVif(nodeSettings);
                    else if (_protocol == PtzProtocol.SPECIFIC())
                        address = new PtzAddressSpecific(nodeSettings);

                }
                catch { }
            }
        }

        #region Méthodes
        /// <summary>
        /// Builds a new document whose PtzSettings root carries the AutoDetect, Protocol,
        /// PoolingPresetPositions and SynchronizePresets attributes, followed by the address
        /// element when a protocol is set. Each write has its own try, so an attribute that fails
        /// is left out and the rest are still written.
        /// </summary>
        public XmlDocument ToXmlDocument()
        {
            XmlDocument xmlDoc = new XmlDocument();

            XmlNode nodeConfig = xml.XML_NODE_Create(xmlDoc, CFG_NODE_SETTINGS);
            // The root is attached before attributes and the child element are added to it.
            xmlDoc.AppendChild(nodeConfig);

            // Autodetection
            try
            {
                xml.XML_NODE_AppendAttribute(nodeConfig, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_AUTODETECT, autoDetect));
            }
            catch { }

            // Protocol
            try
            {
                // The PtzProtocol object is passed. The protocol is restored on reload only if the
                // written text is the enum name that PtzProtocol.ToString gives, because the
                // string constructor matches those names.
                xml.XML_NODE_AppendAttribute(nodeConfig, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PROTOCOL, _protocol));
            }
            catch { }

            // Poll Preset position
            try
            {
                xml.XML_NODE_AppendAttribute(nodeConfig, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_POOLINGPRESETPOSITION, poolingPresetPositions));
            }
            catch { }

            // Synchronize Camera Preset
            try
            {
                // The raw flag is written, matching what the XML constructor reads back.
                xml.XML_NODE_AppendAttribute(nodeConfig, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SYNCHRONIZEPRESETS, this._synchronizeCameraPresets));
            }
            catch { }

            // Adresse
            try
            {
                // No address element is written for NONE. For any other protocol with a null
                // address the dereference throws, and the catch leaves the element out, so the
                // document holds only the root attributes.
                if (this._protocol != PtzProtocol.NONE())
                    xml.XML_NODE_AppendChildNode(nodeConfig, this.address.ToXmlNode(xmlDoc));
            }
            catch { }

            return xmlDoc;
        }

        /// <summary>
        /// Returns the InnerXml of the document, which is the root element and its content as one
        /// string. The operators, Equals and GetCopy all rely on this string.
        /// </summary>
        public string ToXmlString()
        {
            return this.ToXmlDocument().InnerXml;
        }

        /// <summary>
        /// Gives "Protocol {address}" when a protocol is set, "Protocol {?}" when address is null,
        /// and just the name for NONE. For example, a CohuT setup with the default port reads
        /// "CohuT {Ip=... Port=1237}".
        /// </summary>
        public override string ToString()
        {
            if (this._protocol != PtzProtocol.NONE())
            {
                if (this.address != null)
                    return this._protocol.ToString() + " {" + this.address.ToString() + "}";
                else
                    return this._protocol.ToString() + " {?}";
            }

            return this._protocol.ToString();
        }

        /// <summary>
        /// Null handling matches the nested types. Two instances are equal when their serialized
        /// XML strings are identical character for character.
        /// </summary>
        public static bool operator == (PtzProtocolSettings a, PtzProtocolSettings b)
        {
            if (((object)a != null) && ((object)b == null))
                return false;

            if (((object)a == null) && ((object)b != null))
                return false;
               
            if (((object)a == null) && ((object)b == null))
                return true;
          
            // Anything ToXmlDocument leaves out does not count, such as an address kept while the
            // protocol is NONE, or precision digits beyond two decimals. The stored
            // synchronisation flags must match even when the property reads false for both.
            return (a.ToXmlString() == b.ToXmlString());
        }

        public static bool operator !=(PtzProtocolSettings a, PtzProtocolSettings b)
        {
            if (((object)a != null) && ((object)b == null))
                return true;

            if (((object)a == null) && ((object)b != null))
                return true;

            if (((object)a == null) && ((object)b == null))
                return false;

            return (a.ToXmlString() != b.ToXmlString());
        }
        
        /// <summary>
        /// A null argument throws at GetType and an argument of another type throws at the cast;
        /// both end in false, as does a DBNull. Two settings objects compare by their XML strings,
        /// as with ==.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == DBNull.Value.GetType())
                    return false;

                return (this.ToXmlString() == ((PtzProtocolSettings)obj).ToXmlString());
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
        /// Copies by serializing and parsing back, so the copy shares no objects with the original.
        /// Only what ToXmlDocument writes carries over. For example, a PtzAddressOnVif precision
        /// with three decimals comes back rounded to two, and an address held under NONE becomes
        /// null.
        /// </summary>
        public PtzProtocolSettings GetCopy()
        {
            return new PtzProtocolSettings(this.ToXmlString());
        }
        #endregion Méthodes
    }
}
