/*
 * Holds the connection and identity settings of one camera device, plus data last read from it, as
 * an XML-serializable object. ToXmlString and FromXmlStr turn an instance into XML text and back.
 * The ==, != and Equals members compare two instances by that text, so only properties that
 * XmlSerializer writes count toward equality. User and Pwd are kept out of the XML through the
 * ShouldSerialize pattern, and MaskFromCamera and PlainConfigFromCamera through XmlIgnore. ID is
 * computed from the address, the ports and, for simulators, the name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Ralvero.Core;
using Ralvero.Core.TypesBase;
using Ralvero.Core.Types.Syst.Base;
using Ralvero.Core.TypesBase.Syst.Base;
using Ralvero.Core.Types;
using static Ralvero.Core.Http.XCam.HttpXCamV21;

namespace Ralvero.Core.CameraDevice
{
    public partial class Types
    {
        /// <summary>
        /// XmlSerializer creates instances through the implicit public parameterless constructor,
        /// so the field initializers below are the values kept by any property missing from the
        /// XML.
        /// </summary>
        [System.Serializable]
        public class CameraDeviceSettings
        {
            // Property definitions
            #region Properties

            #region DeviceType

            private EDeviceType _deviceType = EDeviceType.TELVONEX;

            /// <summary>
            /// Defaults to TELVONEX; of the enum values, only SIMULATOR changes the shape of ID.
            /// </summary>
            public EDeviceType DeviceType
            {
                get { return _deviceType; }
                set { _deviceType = value; }
            }
            #endregion // DeviceType
            #region IpAddress

            public const string PROP_IpAddress = "IpAddress";
            private String _ipAddress = "0.0.0.0";

            public String IpAddress
            {
                get { return _ipAddress; }
                set { _ipAddress = value; }
            }

            #endregion // IpAddress
            #region Login

            private String _user = "";

            public String User
            {
                get { return _user; }
                set { _user = value; }
            }

            /// <summary>
            /// XmlSerializer calls ShouldSerializeUser and, since it returns false, never writes
            /// User; an object read back by FromXmlStr has an empty user, and two objects differing
            /// only in User compare equal.
            /// </summary>
            public bool ShouldSerializeUser() { return false; } // don't serialize this

            #endregion // User
            #region Password

            private String _pwd = "";

            public String Pwd
            {
                get { return _pwd; }
                set { _pwd = value; }
            }
            /// <summary>
            /// As with User, the password never reaches the XML text, so it neither survives
            /// FromXmlStr nor affects ==, != or Equals.
            /// </summary>
            public bool ShouldSerializePwd() { return false; } // don't serialize this
            #endregion // Password
            #region Name

            public const string PROP_Name = "Name";
            private String _name = "";

            public String Name
            {
                get { return _name; }
                set { _name = value; }
            }

            #endregion // Name
            #region CameraInfo

            public const string PROP_CameraInfo = "CameraInfo";
            /// <summary>
            /// Each instance starts with its own TelvonexCameraInfo; the public read/write property
            /// is written into the XML and so takes part in equality.
            /// </summary>
            protected TelvonexCameraInfo _cameraInfo = new TelvonexCameraInfo();

            public TelvonexCameraInfo CameraInfo
            {
                get { return _cameraInfo; }
                set { _cameraInfo = value; }
            }

            #endregion // CameraInfo
            #region AppVersion

            public const string PROP_AppVersion = "AppVersion";
            /// <summary>
            /// Has no initializer, so it stays null until set.
            /// </summary>
            protected Ralvero.Core.TypesBase.Syst.Base.Version _appVersion;
            public Ralvero.Core.TypesBase.Syst.Base.Version AppVersion
            {
                get { return _appVersion; }
                set { _appVersion = value; }
            }
            #endregion // AppVersion // Version

            #region SnapshotBase64

            public const string PROP_SnapshotBase64 = "SnapshotBase64";
            /// <summary>
            /// Empty by default and serialized like the other strings, so a differing snapshot text
            /// alone makes two settings objects unequal.
            /// </summary>
            protected string _snapshotBase64 = "";

            public string SnapshotBase64
            {
                get { return _snapshotBase64; }
                set { _snapshotBase64 = value; }
            }

            #endregion // SnapshotBase64

            #region AcapHttpPort
            /// <summary>
            /// Default ports are 8080 here, 80 for VAPIX and plain HTTP, and 443 for HTTPS; none of
            /// them is range-checked.
            /// </summary>
            protected int _acapHttpPort = 8080;

            public int AcapHttpPort
            {
                get { return _acapHttpPort; }
                set { _acapHttpPort = value; }
            }
            #endregion // AcapHttpPort

            #region VapixHttpPort
            protected int _vapixHttpPort = 80;

            public int VapixHttpPort
            {
                get { return _vapixHttpPort; }
                set { _vapixHttpPort = value; }
            }

            #endregion // VapixHttpPort
            #region HttpPort
            protected int _httpPort = 80;

            public int HttpPort
            {
                get { return _httpPort; }
                set { _httpPort = value; }
            }

            #endregion // HttpPort
            #region HttpsPort
            protected int _httpsPort = 443;

            public int HttpsPort
            {
                get { return _httpsPort; }
                set { _httpsPort = value; }
            }

            #endregion // HttpsPort
            #region EnableSecureConnection
            protected bool _enableSecureConnection = false;

            public bool EnableSecureConnection
            {
                get { return _enableSecureConnection; }
                set { _enableSecureConnection = value; }
            }

            #endregion // EnableSecureConnection
            #region ID

            public const string PROP_ID = "ID";

            /// <summary>
            /// Read-only, so XmlSerializer does not write it, and two objects can share an ID yet
            /// compare unequal, for instance when only DeviceType, or Name on a non-simulator,
            /// differs.
            /// </summary>
            public string ID
            {
                get
                {
                    // HttpPort is the camera port the UI edits; VapixHttpPort is never set by it.
                    if (_deviceType == Types.EDeviceType.SIMULATOR)
                    {
                        // HttpsPort and the credentials are not part of the ID; two devices
                        // differing only there share an ID.
                        return string.Format("{0}:{1}-{2}-{3}", _ipAddress, _httpPort, _acapHttpPort, _name);
                    }
                    else
                    {
                        return string.Format("{0}:{1}-{2}", _ipAddress, _httpPort, _acapHttpPort);
                    }
                }
            }
            #endregion // ID
            #region MaskFromCamera

            public const string PROP_MaskFromCamera = "MaskFromCamera";
            private Ralvero.Core.Types.CT_Mask _maskFromCamera = new Ralvero.Core.Types.CT_Mask();

            /// <summary>
            /// XmlIgnore keeps the mask out of ToXmlString, so it is lost on a FromXmlStr round
            /// trip and ignored by equality; StringMaskFromCamera is a separate serialized string,
            /// and this class does not convert between the two.
            /// </summary>
            [XmlIgnore]
            public Ralvero.Core.Types.CT_Mask MaskFromCamera
            {
                get { return _maskFromCamera; }
                set
                {
                    // The test uses whatever != CT_Mask provides, or reference comparison if it
                    // has none; when the two compare equal, the current instance is kept.
                    if (value != _maskFromCamera)
                    {
                        _maskFromCamera = value;
                    }
                }
            }

            #endregion // MaskFromCamera
            #region StringMaskFromCamera

            /// <summary>
            /// Empty rather than null by default; unlike MaskFromCamera it is serialized, so it
            /// counts toward equality.
            /// </summary>
            private string _stringMaskFromCamera = string.Empty;

            public string StringMaskFromCamera
            {
                get { return _stringMaskFromCamera; }
                set { _stringMaskFromCamera = value; }
            }
            #endregion // StringMaskFromCamera
            #region PlainConfigFromCamera
            public const string PROP_PlainConfigFromCamera = "PlainConfigFromCamera";
            protected Ralvero.Core.Types.Tuning _plainConfigFromCamera = null;

            /// <summary>
            /// Null until set and excluded by XmlIgnore, so FromXmlStr always returns it as null;
            /// StringPlainConfigFromCamera is the string that does get serialized.
            /// </summary>
            [XmlIgnore]
            public Ralvero.Core.Types.Tuning PlainConfigFromCamera
            {
                get { return _plainConfigFromCamera; }
                set
                {
                    if (value != _plainConfigFromCamera)
                    {
                        _plainConfigFromCamera = value;
                    }
                }
            }

            #endregion // PlainConfigFromCamera
            #region StringPlainConfigFromCamera

            private string _stringPlainConfigFromCamera = string.Empty;

            public string StringPlainConfigFromCamera
            {
                get { return _stringPlainConfigFromCamera; }
                set { _stringPlainConfigFromCamera = value; }
            }

            #endregion // StringPlainConfigFromCamera
            #region PtzPresetListFromCamera
            public const string PROP_PtzPresetListFromCamera = "PtzPresetListFromCamera";
            /// <summary>
            /// Starts as an empty list per instance; being public, its items are written to the XML
            /// and count toward equality.
            /// </summary>
            private List<Ralvero.Core.Http.XCam.HttpXCamV21.PtzPreset> _presetListFromCamera = new List<PtzPreset>();

            public List<Ralvero.Core.Http.XCam.HttpXCamV21.PtzPreset> PtzPresetListFromCamera
            {
                get { return _presetListFromCamera; }
                set
                {
                    // Both lists are sorted with PtzPreset's default comparer and compared item by
                    // item, so a list holding the same presets in another order leaves the current
                    // list, and its order, in place; a null value makes OrderBy throw
                    // ArgumentNullException.
                    if (!value.OrderBy(t => t).SequenceEqual(_presetListFromCamera.OrderBy(t => t)))
                    {
                        _presetListFromCamera = value;
                    }
                }
            }
            #endregion // PtzPresetListFromCamera
            #endregion // Properties

            #region Operator Methods

            // Overload == operator
            public static bool operator ==(Types.CameraDeviceSettings a, Types.CameraDeviceSettings b)
            {
                // Casting to object makes these null tests reference checks; comparing a and b
                // directly would call this operator again and recurse.
                if ((object)a != null && (object)b == null) { return false; }
                if ((object)a == null && (object)b != null) { return false; }
                // Two nulls are equal; once both are non-null, each side is fully serialized on
                // every call and the two XML strings are compared.
                if ((object)a == null && (object)b == null) { return true; }
                else { 
                    // avoid being strict
                    return (a.ToXmlString() == b.ToXmlString());
                }
            }

            // Overload != operator
            public static bool operator !=(Types.CameraDeviceSettings a, Types.CameraDeviceSettings b)
            {
                // Returns the negation of == in each of the same cases, using the same reference
                // checks and XML comparison.
                if ((object)a != null && (object)b == null) { return true; }
                if ((object)a == null && (object)b != null) { return true; }
                if ((object)a == null && (object)b == null) { return false; }
                else { 
                    // avoid being strict
                    return (a.ToXmlString() != b.ToXmlString());
                }
            }

            // Overload Equals method
            public override bool Equals(object obj)
            {
                // A null or non-CameraDeviceSettings argument fails the as cast and yields false;
                // otherwise the result matches == on the serialized text.
                CameraDeviceSettings other = obj as CameraDeviceSettings;
                if ((object)other == null) { return false; }
                return (ToXmlString() == other.ToXmlString());
            }

            // Needed for build
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            // Overload ToString method
            public override string ToString()
            {
                // Returns the same constant text for every instance, with no property values in
                // it.
                return ("DeviceSetting");
            }
            
            #endregion // Operator Methods

            #region XML Serialisation methods

            /// <summary>
            /// A new serializer is built from the runtime type on each call, so a derived instance
            /// is written under its own element name; the result is a whole XML document with its
            /// declaration.
            /// </summary>
            public string ToXmlString()
            {
                System.IO.StringWriter Str_W = new System.IO.StringWriter();
                XmlSerializer XmlSerializer = new XmlSerializer(this.GetType());
                XmlSerializer.Serialize(Str_W, this);
                return Str_W.ToString();
            }

            /// <summary>
            /// Null or empty input gives a new default instance rather than an error; other text
            /// goes to XmlSerializer, which throws InvalidOperationException on malformed XML or a
            /// root element other than CameraDeviceSettings.
            /// </summary>
            public static CameraDeviceSettings FromXmlStr(string xmlStr)
            {
                if (xmlStr == null || xmlStr == "") { return new CameraDeviceSettings(); }
                XmlSerializer XmlSerializer = new XmlSerializer(typeof(CameraDeviceSettings));
                System.IO.StringReader Str_R = new System.IO.StringReader(xmlStr);
                return (CameraDeviceSettings)XmlSerializer.Deserialize(Str_R);
            }

            #endregion // XML Serialisation methods
        }
    }
}
