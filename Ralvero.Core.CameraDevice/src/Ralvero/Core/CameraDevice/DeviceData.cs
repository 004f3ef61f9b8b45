/*
 * Carries the state, model and app version reported for a camera device, as an XML-serializable
 * object. ToXmlString and FromXmlStr convert it to XML text and back. The ==, != and Equals
 * members compare two instances by that text, so all three properties decide equality. Unlike in
 * CameraDeviceSettings, the app version here is a plain string.
 */
using System;
using System.Xml.Serialization;
using Ralvero.Core;
using Ralvero.Core.TypesBase;

namespace Ralvero.Core.CameraDevice
{
    public partial class Types
    {
        [Serializable]
        public class DeviceData
        {
            // Property definitions
            #region Properties


            #region DeviceState
            public const string PROP_DeviceState = "DeviceState";
            /// <summary>
            /// A new object, or one read from XML that lacks a DeviceState element, is NotVerified
            /// rather than Ready, the enum's zero value.
            /// </summary>
            protected EDeviceState _deviceState = EDeviceState.NotVerified;

            public EDeviceState DeviceState
            {
                get { return _deviceState; }
                set { _deviceState = value; }
            }
            #endregion // DeviceState

            #region Model

            public const string PROP_Model = "Model";
            /// <summary>
            /// Model and AppVersion default to empty strings, so two fresh instances compare equal.
            /// </summary>
            protected string _model = "";

            public string Model
            {
                get { return _model; }
                set { _model = value; }
            }

            #endregion // Model
            #region AppVersion
            public const string PROP_AppVersion = "AppVersion";
            protected string _appVersion = "";

            public string AppVersion
            {
                get { return _appVersion; }
                set { _appVersion = value; }
            }

            #endregion // AppVersion
            #endregion // Properties

            #region Operator Methods

            /// <summary>
            /// The object casts make the null tests reference checks and keep the operator from
            /// calling itself; two nulls are equal, a single null is not, and two objects are
            /// compared by their serialized XML.
            /// </summary>
            public static bool operator ==(Types.DeviceData a, Types.DeviceData b)
            {
                if ((object)a != null && (object)b == null) { return false; }
                if ((object)a == null && (object)b != null) { return false; }
                if ((object)a == null && (object)b == null) { return true; }
                else { 
                    // avoid being strict
                    return (a.ToXmlString() == b.ToXmlString());
                }
            }
            // Overload != operator
            public static bool operator !=(Types.DeviceData a, Types.DeviceData b)
            {
                // Mirrors ==, returning the negation in each of the same cases.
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
                // A null or differently typed argument gives false through the as cast.
                DeviceData other = obj as DeviceData;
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
                return ("DeviceData");
            }
            
            #endregion // Operator Methods


            #region XML Serialisation methods

            /// <summary>
            /// A new serializer is built on each call from the runtime type of the instance.
            /// </summary>
            public string ToXmlString()
            {
                System.IO.StringWriter Str_W = new System.IO.StringWriter();
                XmlSerializer XmlSerializer = new XmlSerializer(this.GetType());
                XmlSerializer.Serialize(Str_W, this);
                return Str_W.ToString();
            }

            /// <summary>
            /// Null or empty text yields a default DeviceData in the NotVerified state; malformed
            /// XML makes Deserialize throw InvalidOperationException.
            /// </summary>
            public static DeviceData FromXmlStr(string xmlStr)
            {
                if (xmlStr == null || xmlStr == "") { return new DeviceData(); }
                XmlSerializer XmlSerializer = new XmlSerializer(typeof(DeviceData));
                System.IO.StringReader Str_R = new System.IO.StringReader(xmlStr);
                return (DeviceData)XmlSerializer.Deserialize(Str_R);
            }

            #endregion // XML Serialisation methods
        }
    }
}
