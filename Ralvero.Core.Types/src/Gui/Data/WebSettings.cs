/*
 * Stores eight lists of GenericSetting values and six nested containers that each hold one such
 * list. Each type raises PropertyChanged when a list property is given a different list object,
 * and converts itself to and from XML text. Data comes in through the static FromXml factories.
 * They parse with XmlSerializer, after Compression.Decompress_String for the encoded variants, and
 * return a fresh empty instance on null, empty or unreadable input. Data goes out through
 * ToXmlString, or through ToXmlEncodedString, which compresses that text. Equality is defined on
 * the serialized text: ==, != and Equals all serialize both sides and compare the strings.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;

using Ralvero.Core.Controls.Languages;
using Ralvero.Core.Controls.Languages.Type;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Gui.Data
{
    /// <summary>
    /// The attribute serves runtime serialization. The XML methods below use XmlSerializer, which
    /// works from public read/write properties and the public parameterless constructor at the end
    /// of the class, not from this attribute.
    /// </summary>
    [Serializable()]
    public class WebSettings : INotifyPropertyChanged
    {
        #region static methods

        /// <summary>
        /// Creates a default instance only to reach its Type, then returns the names of its public
        /// properties. For this class these are the eight list properties, from CommonSettings to
        /// CamSettings. Type.GetProperties does not promise any particular order, so callers should
        /// look names up rather than rely on their position.
        /// </summary>
        public static List<string> GetPropertiesCollection(bool withImg = false)
        {
            List<string> properties = new List<string>();

            System.Reflection.PropertyInfo[] myPropertyInfo;

            WebSettings tempObj = new WebSettings();

            // GetProperties with no binding flags returns public properties only. The
            // PropertyChanged event, the private backing fields and the string constants are not
            // properties, so none of them appear in the result.
            myPropertyInfo = tempObj.GetType().GetProperties();

            for (int i = 0; i < myPropertyInfo.Length; i++)
            {
                // Only the name of each property is kept; its type and attributes are dropped.
                properties.Add(myPropertyInfo[i].Name);
            }

            return properties;
        }

        /// <summary>
        /// Each PROP_/FIELD_ pair holds the exact name of the matching public property. The FIELD_
        /// value is what NotifyPropertyChanged reports, so a binding on the property receives the
        /// name it expects. Renaming a property without updating its pair would break that match.
        /// </summary>
        public const string PROP_COMMONSETTINGS = "CommonSettings";
        public const string FIELD_COMMONSETTINGS = "CommonSettings";

        public const string PROP_EQTSETTINGS = "EqtSettings";
        public const string FIELD_EQTSETTINGS = "EqtSettings";

        public const string PROP_EQTCONFIGSETTINGS = "EqtConfigSettings";
        public const string FIELD_EQTCONFIGSETTINGS = "EqtConfigSettings";
        
        public const string PROP_INCSETTING = "IncSettings";
        public const string FIELD_INCSETTING = "IncSettings";

        public const string PROP_STATSETTING = "StatSettings";
        public const string FIELD_STATSETTING = "StatSettings";

        /// <summary>
        /// The value is StrmSettings, the public property name, not the backing field name
        /// _streamSettings. Notifications and reflection only see the property.
        /// </summary>
        public const string PROP_STREAMSETTING = "StrmSettings";
        public const string FIELD_STREAMSETTING = "StrmSettings";

        public const string PROP_VEHICLESETTING = "VehSettings";
        public const string FIELD_VEHICLESETTING = "VehSettings";

        public const string PROP_CAMERASETTING = "CamSettings";
        public const string FIELD_CAMERASETTING = "CamSettings";

        #endregion

        #region events ans delegates

        /// <summary>
        /// Raised with the property name when one of the eight list properties is given a different
        /// list object. Adding, removing or editing items inside a list does not raise it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
        #region delegate pour evenement

        /// <summary>
        /// With no subscribers the event field is null. The check skips the call instead of
        /// throwing a NullReferenceException.
        /// </summary>
        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

        #region attributes

        /// <summary>
        /// Every list starts empty rather than null. A freshly built instance, or a fallback one
        /// from a failed parse, can therefore be iterated and serialized at once. A setter can
        /// still store null later.
        /// </summary>
        private List<GenericSetting> _commonSettings = new List<GenericSetting>();
        private List<GenericSetting> _eqtSettings = new List<GenericSetting>();
        private List<GenericSetting> _eqtConfigSettings = new List<GenericSetting>();
        private List<GenericSetting> _incSettings = new List<GenericSetting>();
        private List<GenericSetting> _statSettings = new List<GenericSetting>();
        private List<GenericSetting> _streamSettings = new List<GenericSetting>();
        private List<GenericSetting> _vehicleSettings = new List<GenericSetting>();
        private List<GenericSetting> _cameraSettings = new List<GenericSetting>();
       
        #endregion

        #region properties of attributes

        /// <summary>
        /// XmlSerializer writes this as an element named CommonSettings, with one GenericSetting
        /// child element per item. The getter hands out the stored list itself, so a caller's edits
        /// change this object's state without any notification.
        /// </summary>
        public List<GenericSetting> CommonSettings
        {
            get
            {
                return (this._commonSettings);
            }

            set
            {
                // List<T> does not overload !=, so this compares references. Assigning the list
                // that is already stored does nothing. Assigning a different list object with
                // identical items still raises the event. For example, CommonSettings =
                // CommonSettings raises nothing, while CommonSettings = new
                // List<GenericSetting>(CommonSettings) raises "CommonSettings".
                if (_commonSettings != value)
                {
                    this._commonSettings = value;
                    this.NotifyPropertyChanged(FIELD_COMMONSETTINGS);
                }
            }
        }

        /// <summary>
        /// Same pattern as CommonSettings: the XML element is named EqtSettings and the live list
        /// is returned.
        /// </summary>
        public List<GenericSetting> EqtSettings
        {
            get
            {
                return (this._eqtSettings);
            }

            set
            {
                if (_eqtSettings != value)
                {
                    this._eqtSettings = value;
                    this.NotifyPropertyChanged(FIELD_EQTSETTINGS);
                }
            }
        }

        /// <summary>
        /// The XML element name is EqtConfigSettings. The setter reports FIELD_EQTCONFIGSETTINGS,
        /// whose value is that same name.
        /// </summary>
        public List<GenericSetting> EqtConfigSettings
        {
            get
            {
                return (this._eqtConfigSettings);
            }

            set
            {
                if (_eqtConfigSettings != value)
                {
                    this._eqtConfigSettings = value;
                    this.NotifyPropertyChanged(FIELD_EQTCONFIGSETTINGS);
                }
            }
        }

        public List<GenericSetting> IncSettings
        {
            get
            {
                return (this._incSettings);
            }

            set
            {
                if (_incSettings != value)
                {
                    this._incSettings = value;
                    this.NotifyPropertyChanged(FIELD_INCSETTING);
                }
            }
        }

        public List<GenericSetting> StatSettings
        {
            get
            {
                return (this._statSettings);
            }

            set
            {
                if (_statSettings != value)
                {
                    this._statSettings = value;
                    this.NotifyPropertyChanged(FIELD_STATSETTING);
                }
            }
        }

        /// <summary>
        /// The property is StrmSettings while its backing field is _streamSettings. Both the XML
        /// element and the notification use StrmSettings.
        /// </summary>
        public List<GenericSetting> StrmSettings
        {
            get
            {
                return (this._streamSettings);
            }

            set
            {
                // Like every setter here, replacing the list with null passes this reference test
                // and stores null.
                if (_streamSettings != value)
                {
                    this._streamSettings = value;
                    this.NotifyPropertyChanged(FIELD_STREAMSETTING);
                }
            }
        }
       

        /// <summary>
        /// The XML element and the notified name are both VehSettings.
        /// </summary>
        public List<GenericSetting> VehSettings
        {
            get
            {
                return (this._vehicleSettings);
            }

            set
            {
                if (_vehicleSettings != value)
                {
                    this._vehicleSettings = value;
                    this.NotifyPropertyChanged(FIELD_VEHICLESETTING);
                }
            }
        }

        /// <summary>
        /// The XML element and the notified name are both CamSettings. This is the last of the
        /// eight list properties that GetPropertiesCollection reports.
        /// </summary>
        public List<GenericSetting> CamSettings
        {
            get
            {
                return (this._cameraSettings);
            }

            set
            {
                if (_cameraSettings != value)
                {
                    this._cameraSettings = value;
                    this.NotifyPropertyChanged(FIELD_CAMERASETTING);
                }
            }
        }

        #endregion
        #region methods

        /// <summary>
        /// Turns XML text written by ToXmlString back into an instance. Null or empty input, and
        /// any exception from parsing or casting, return a new default instance with eight empty
        /// lists. The result is therefore never null, and a malformed string cannot be told apart
        /// from an empty one. The constructor runs before the elements are read, so a property
        /// missing from the XML keeps its empty list. For example, "&lt;WebSettings /&gt;" gives
        /// all eight lists empty.
        /// </summary>
        public static WebSettings WebSettingsFromXmlStr(string xmlStr)
        {
            WebSettings varLang;

            try
            {
                // IsNullOrEmpty treats null and "" alike. Whitespace-only text is not caught here;
                // it fails inside Deserialize and reaches the catch instead.
                if (string.IsNullOrEmpty(xmlStr))
                {
                    return new WebSettings();
                }

                // A new serializer is built on every call. The root element must be WebSettings;
                // any other root makes Deserialize throw, which the catch turns into a default
                // instance.
                XmlSerializer mySerializer = new XmlSerializer(typeof(WebSettings));
                StringReader myReader = new StringReader(xmlStr);

                // A serializer bound to typeof(WebSettings) produces a WebSettings or throws, so
                // this cast matches its output.
                varLang = (WebSettings)mySerializer.Deserialize(myReader);

                return varLang;
            }
            catch
            {
                // Every exception type ends here. The caller gets default settings and never sees
                // why the parse failed.
                return new WebSettings();
            }
        }

        /// <summary>
        /// Same contract as WebSettingsFromXmlStr, but the input first goes through
        /// Compression.Decompress_String. This mirrors the Compress_String call in
        /// ToXmlEncodedString. Plain, uncompressed XML passed here takes the same path as any other
        /// input.
        /// </summary>
        public static WebSettings WebSettingsFromXmlEncodedStr(string xmlEncodedStr)
        {
            WebSettings varLang;

            try
            {
                if (string.IsNullOrEmpty(xmlEncodedStr))
                {
                    return new WebSettings();
                }

                // This call sits inside the try, so an exception from decompression is absorbed as
                // well. An undecodable string therefore also yields a default instance.
                string xmlStr = Compression.Decompress_String(xmlEncodedStr);

                XmlSerializer mySerializer = new XmlSerializer(typeof(WebSettings));
                StringReader myReader = new StringReader(xmlStr);

                varLang = (WebSettings)mySerializer.Deserialize(myReader);

                return varLang;
            }
            catch
            {
                return new WebSettings();
            }
        }

        /// <summary>
        /// Serializes through a StringWriter, so the result is a complete XML document whose
        /// declaration names utf-16 encoding, with WebSettings as the root. This text is the basis
        /// of ==, != and Equals. Anything that changes it, such as the order of items within a
        /// list, also changes equality.
        /// </summary>
        public string ToXmlString()
        {
            StringWriter myString = new StringWriter();
            // The serializer is built for the runtime type of this object, not a fixed typeof.
            // Serializing and deserializing therefore agree only while that type is WebSettings.
            XmlSerializer mySerializer = new XmlSerializer(this.GetType());

            mySerializer.Serialize(myString, this);

            return myString.ToString();
        }

        /// <summary>
        /// Produces the same XML as ToXmlString and passes it through Compression.Compress_String.
        /// WebSettingsFromXmlEncodedStr reads this form, while WebSettingsFromXmlStr expects the
        /// uncompressed text.
        /// </summary>
        public string ToXmlEncodedString()
        {
            StringWriter myString = new StringWriter();
            XmlSerializer mySerializer = new XmlSerializer(this.GetType());

            mySerializer.Serialize(myString, this);

            return Compression.Compress_String(myString.ToString());
        }
        #endregion

        #region operator
        /// <summary>
        /// The casts to object make these null tests reference comparisons; writing a == null here
        /// would call this operator again and recurse without end. Two nulls are equal and one null
        /// is unequal. Two instances are equal only when their serialized XML matches character for
        /// character. For example, lists holding items x then y in one instance and y then x in the
        /// other compare unequal.
        /// </summary>
        public static Boolean operator ==(WebSettings a, WebSettings b)
        {
            if (((object)a != null) && ((object)b == null))
            {
                return false;
            }

            if (((object)a == null) && ((object)b != null))
            {
                return false;
            }

            // After the two mixed cases above, this branch is reached only when both are null or
            // both are non-null.
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }

            // Both sides are fully serialized on every comparison, so the cost grows with the
            // total size of all eight lists.
            if (a.ToXmlString() == b.ToXmlString())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each branch returns the opposite of the matching branch in ==, so a != b gives the same
        /// result as !(a == b) for every pair of inputs.
        /// </summary>
        public static Boolean operator !=(WebSettings a, WebSettings b)
        {
            if (((object)a != null) && ((object)b == null))
            {
                return true;
            }

            if (((object)a == null) && ((object)b != null))
            {
                return true;
            }
            if (((object)a == null) && ((object)b == null))
            {
                return false;
            }

            if (a.ToXmlString() == b.ToXmlString())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false for null and for DBNull.Value. Any other argument that is not a
        /// WebSettings makes the cast throw InvalidCastException, which the catch absorbs as false.
        /// For two WebSettings instances the comparison is the same XML text test as ==.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                // Type.GetType with this string resolves to the DBNull type, so a database null
                // value passed in compares unequal without reaching the cast.
                if ((obj == null) || (obj.GetType() == Type.GetType("System.DBNull")))
                {
                    return false;
                }

                // An exception thrown while serializing either side also lands in the catch and
                // yields false.
                return (this.ToXmlString() == ((WebSettings)obj).ToXmlString());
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

        public override string ToString()
        {
            return "to be done";
        }
        #endregion
        #region subclass

        /// <summary>
        /// A standalone container with a single List of GenericSetting values and the same
        /// notification, XML and equality logic as WebSettings. The WebSettings properties are
        /// plain lists, not this type, so this container is serialized on its own with
        /// EquipmentSettings as the root element.
        /// </summary>
        [Serializable()]
        public class EquipmentSettings : INotifyPropertyChanged
        {
            #region static methods

            /// <summary>
            /// Returns a one-item list, {"List"}, because List is the only public property of this
            /// type.
            /// </summary>
            public static List<string> GetPropertiesCollection(bool withImg = false)
            {
                List<string> properties = new List<string>();

                System.Reflection.PropertyInfo[] myPropertyInfo;

                EquipmentSettings tempObj = new EquipmentSettings();

                myPropertyInfo = tempObj.GetType().GetProperties();

                for (int i = 0; i < myPropertyInfo.Length; i++)
                {
                    properties.Add(myPropertyInfo[i].Name);
                }

                return properties;
            }

            /// <summary>
            /// Both constants hold the name of the List property; the setter reports FIELD_LIST and
            /// TranslateProperty switches on it.
            /// </summary>
            public const string PROP_LIST = "List";
            public const string FIELD_LIST = "List";
            #endregion

            #region events ans delegates

            /// <summary>
            /// Raised with "List" only when List is given a different list object, never for
            /// changes inside the list.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            #endregion
            #region delegate pour evenement

            /// <summary>
            /// The null check lets the setter run safely when nothing is subscribed.
            /// </summary>
            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

            #endregion

            #region attributes

            /// <summary>
            /// Starts empty, so callers can read and enumerate List on any new or fallback instance
            /// without a null check.
            /// </summary>
            private List<GenericSetting> _list = new List<GenericSetting>();
            #endregion

            #region properties of attributes


            /// <summary>
            /// Serialized as a List element with one GenericSetting child per item. The getter
            /// returns the live list.
            /// </summary>
            public List<GenericSetting> List
            {
                get
                {
                    return (this._list);
                }

                set
                {
                    // This is a reference test: only a different list object, including null,
                    // stores a new value and raises FIELD_LIST.
                    if (_list != value)
                    {
                        this._list = value;
                        this.NotifyPropertyChanged(FIELD_LIST);
                    }
                }
            }

            #endregion

            #region methods

            /// <summary>
            /// Expects XML whose root element is EquipmentSettings, as ToXmlString below writes it.
            /// WebSettings XML, or any other root, fails in Deserialize and yields an
            /// EquipmentSettings with an empty List. Null, empty and malformed input give the same
            /// empty result.
            /// </summary>
            public static EquipmentSettings EquipmentSettingsFromXmlStr(string xmlStr)
            {
                EquipmentSettings varLang;

                try
                {
                    if (string.IsNullOrEmpty(xmlStr))
                    {
                        return new EquipmentSettings();
                    }

                    XmlSerializer mySerializer = new XmlSerializer(typeof(EquipmentSettings));
                    StringReader myReader = new StringReader(xmlStr);

                    varLang = (EquipmentSettings)mySerializer.Deserialize(myReader);

                    return varLang;
                }
                catch
                {
                    return new EquipmentSettings();
                }
            }

            /// <summary>
            /// Decompresses with Compression.Decompress_String, then parses as
            /// EquipmentSettingsFromXmlStr does. Null, empty, undecodable or unparseable input all
            /// give a new instance with an empty List.
            /// </summary>
            public static EquipmentSettings EquipmentSettingsFromXmlEncodedStr(string xmlEncodedStr)
            {
                EquipmentSettings varLang;

                try
                {
                    if (string.IsNullOrEmpty(xmlEncodedStr))
                    {
                        return new EquipmentSettings();
                    }

                    string xmlStr = Compression.Decompress_String(xmlEncodedStr);

                    XmlSerializer mySerializer = new XmlSerializer(typeof(EquipmentSettings));
                    StringReader myReader = new StringReader(xmlStr);

                    varLang = (EquipmentSettings)mySerializer.Deserialize(myReader);

                    return varLang;
                }
                catch
                {
                    return new EquipmentSettings();
                }
            }

            /// <summary>
            /// Serializes this instance on its own, root EquipmentSettings and one List element.
            /// The string feeds both the compressed form and the equality operators.
            /// </summary>
            public string ToXmlString()
            {
                StringWriter myString = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());

                mySerializer.Serialize(myString, this);

                return myString.ToString();
            }

            /// <summary>
            /// Compresses the exact text ToXmlString returns. Only
            /// EquipmentSettingsFromXmlEncodedStr reads it back.
            /// </summary>
            public string ToXmlEncodedString()
            {
                StringWriter myString = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());

                mySerializer.Serialize(myString, this);

                return Compression.Compress_String(myString.ToString());
            }
            #endregion

            #region operator
            /// <summary>
            /// Null handling matches WebSettings: two nulls are equal, one null is unequal.
            /// Otherwise the serialized texts decide, so an empty List and a List holding one
            /// GenericSetting are unequal, and so are the same items in a different order.
            /// </summary>
            public static Boolean operator ==(EquipmentSettings a, EquipmentSettings b)
            {
                if (((object)a != null) && ((object)b == null))
                {
                    return false;
                }

                if (((object)a == null) && ((object)b != null))
                {
                    return false;
                }

                if (((object)a == null) && ((object)b == null))
                {
                    return true;
                }

                if (a.ToXmlString() == b.ToXmlString())
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Each branch is the negation of the matching branch in ==.
            /// </summary>
            public static Boolean operator !=(EquipmentSettings a, EquipmentSettings b)
            {
                if (((object)a != null) && ((object)b == null))
                {
                    return true;
                }

                if (((object)a == null) && ((object)b != null))
                {
                    return true;
                }
                if (((object)a == null) && ((object)b == null))
                {
                    return false;
                }

                if (a.ToXmlString() == b.ToXmlString())
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// False for null, DBNull and any argument of another type, since the cast throws and
            /// the exception is caught. A WebSettings argument also gives false here, because it
            /// cannot be cast to EquipmentSettings.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if ((obj == null) || (obj.GetType() == Type.GetType("System.DBNull")))
                    {
                        return false;
                    }

                    return (this.ToXmlString() == ((EquipmentSettings)obj).ToXmlString());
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

            public override string ToString()
            {
                return "to be done";
            }
            #endregion

            /// <summary>
            /// Returns its input unchanged for every property name. The FIELD_LIST case only breaks
            /// out of the switch to the shared return, so "List" comes back as "List".
            /// </summary>
            public static string TranslateProperty(string property, Languages languages)
            {
                switch (property)
                {
                    case EquipmentSettings.FIELD_LIST:
                        break;
                }

                return property;
            }
        }

        /// <summary>
        /// Same single-list shape as EquipmentSettings, with its own PropertyChanged event and
        /// IncidentSettings as its XML root element.
        /// </summary>
        [Serializable()]
        public class IncidentSettings : INotifyPropertyChanged
        {
            #region static methods

            /// <summary>
            /// Yields {"List"} through the same reflection walk over a temporary default instance.
            /// </summary>
            public static List<string> GetPropertiesCollection(bool withImg = false)
            {
                List<string> properties = new List<string>();

                System.Reflection.PropertyInfo[] myPropertyInfo;

                IncidentSettings tempObj = new IncidentSettings();

                myPropertyInfo = tempObj.GetType().GetProperties();

                for (int i = 0; i < myPropertyInfo.Length; i++)
                {
                    properties.Add(myPropertyInfo[i].Name);
                }

                return properties;
            }

            /// <summary>
            /// The same "List" name as in the other containers, kept as a separate constant in each
            /// class.
            /// </summary>
            public const string PROP_LIST = "List";
            public const string FIELD_LIST = "List";
            #endregion

            #region events ans delegates

            public event PropertyChangedEventHandler PropertyChanged;

            #endregion
            #region delegate pour evenement

            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

            #endregion

            #region attributes

            /// <summary>
            /// Initialized empty so a default instance never exposes a null List.
            /// </summary>
            private List<GenericSetting> _list = new List<GenericSetting>();
            #endregion

            #region properties of attributes

          
            /// <summary>
            /// Replacing this list with a different object raises "List". Editing the returned
            /// list's items does not raise anything.
            /// </summary>
            public List<GenericSetting> List
            {
                get
                {
                    return (this._list);
                }

                set
                {
                    if (_list != value)
                    {
                        this._list = value;
                        this.NotifyPropertyChanged(FIELD_LIST);
                    }
                }
            }

            #endregion

            #region methods

            /// <summary>
            /// The root element must be IncidentSettings. XML saved from an EquipmentSettings does
            /// not parse here even though its List content has the same shape; it returns an empty
            /// IncidentSettings instead.
            /// </summary>
            public static IncidentSettings IncidentSettingsFromXmlStr(string xmlStr)
            {
                IncidentSettings varLang;

                try
                {
                    if (string.IsNullOrEmpty(xmlStr))
                    {
                        return new IncidentSettings();
                    }

                    XmlSerializer mySerializer = new XmlSerializer(typeof(IncidentSettings));
                    StringReader myReader = new StringReader(xmlStr);

                    varLang = (IncidentSettings)mySerializer.Deserialize(myReader);

                    return varLang;
                }
                catch
                {
                    return new IncidentSettings();
                }
            }

            /// <summary>
            /// Runs the input through Compression.Decompress_String and then parses it as
            /// IncidentSettingsFromXmlStr does. Any failure in either step returns an empty
            /// instance.
            /// </summary>
            public static IncidentSettings IncidentSettingsFromXmlEncodedStr(string xmlEncodedStr)
            {
                IncidentSettings varLang;

                try
                {
                    if (string.IsNullOrEmpty(xmlEncodedStr))
                    {
                        return new IncidentSettings();
                    }

                    string xmlStr = Compression.Decompress_String(xmlEncodedStr);

                    XmlSerializer mySerializer = new XmlSerializer(typeof(IncidentSettings));
                    StringReader myReader = new StringReader(xmlStr);

                    varLang = (IncidentSettings)mySerializer.Deserialize(myReader);

                    return varLang;
                }
                catch
                {
                    return new IncidentSettings();
                }
            }

            /// <summary>
            /// The XML root is IncidentSettings, which is what tells this text apart from an
            /// equipment or camera container with the same list.
            /// </summary>
            public string ToXmlString()
            {
                StringWriter myString = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());

                mySerializer.Serialize(myString, this);

                return myString.ToString();
            }

            public string ToXmlEncodedString()
            {
                StringWriter myString = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());

                mySerializer.Serialize(myString, this);

                return Compression.Compress_String(myString.ToString());
            }
            #endregion

            #region operator
            /// <summary>
            /// Reference null checks through object casts avoid recursing into this operator.
            /// Non-null pairs compare their serialized XML, which includes item order.
            /// </summary>
            public static Boolean operator ==(IncidentSettings a, IncidentSettings b)
            {
                if (((object)a != null) && ((object)b == null))
                {
                    return false;
                }

                if (((object)a == null) && ((object)b != null))
                {
                    return false;
                }

                if (((object)a == null) && ((object)b == null))
                {
                    return true;
                }

                if (a.ToXmlString() == b.ToXmlString())
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Mirrors == branch for branch with inverted results.
            /// </summary>
            public static Boolean operator !=(IncidentSettings a, IncidentSettings b)
            {
                if (((object)a != null) && ((object)b == null))
                {
                    return true;
                }

                if (((object)a == null) && ((object)b != null))
                {
                    return true;
                }
                if (((object)a == null) && ((object)b == null))
                {
                    return false;
                }

                if (a.ToXmlString() == b.ToXmlString())
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Any argument that is not an IncidentSettings ends in the catch as false, because the
            /// cast throws.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if ((obj == null) || (obj.GetType() == Type.GetType("System.DBNull")))
                    {
                        return false;
                    }

                    return (this.ToXmlString() == ((IncidentSettings)obj).ToXmlString());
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

            public override string ToString()
            {
                return "to be done";
            }
            #endregion

            /// <summary>
            /// The FIELD_LIST case breaks out at once, so every name, "List" included, is returned
            /// exactly as given.
            /// </summary>
            public static string TranslateProperty(string property, Languages languages)
            {
                switch (property)
                {
                    case IncidentSettings.FIELD_LIST:
                        break;
                }

                return property;
            }
        }

        /// <summary>
        /// Another single-list container, with StatisticsSettings as its root element. Its
        /// GetPropertiesCollection takes no parameter, and its two parsing factories carry the
        /// names EquipmentSettingsFromXmlStr and EquipmentSettingsFromXmlEncodedStr while building
        /// StatisticsSettings objects.
        /// </summary>
        [Serializable()]
        public class StatisticsSettings : INotifyPropertyChanged
        {
            #region static methods

            /// <summary>
            /// Returns {"List"}, the name of the one public property.
            /// </summary>
            public static List<string> GetPropertiesCollection()
            {
                List<string> properties = new List<string>();

                System.Reflection.PropertyInfo[] myPropertyInfo;

                StatisticsSettings tempObj = new StatisticsSettings();

                myPropertyInfo = tempObj.GetType().GetProperties();

                for (int i = 0; i < myPropertyInfo.Length; i++)
                {
                    properties.Add(myPropertyInfo[i].Name);
                }

                return properties;
            }

            public const string PROP_LIST = "List";
            public const string FIELD_LIST = "List";
            #endregion

            #region events ans delegates

            public event PropertyChangedEventHandler PropertyChanged;

            #endregion
            #region delegate pour evenement

            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

            #endregion

            #region attributes

            /// <summary>
            /// Starts as an empty list so the fallback instance from a failed parse is usable at
            /// once.
            /// </summary>
            private List<GenericSetting> _list = new List<GenericSetting>();
            #endregion

            #region properties of attributes

            /// <summary>
            /// Replacing the list with a different object notifies "List"; the getter exposes the
            /// live list.
            /// </summary>
            public List<GenericSetting> List
            {
                get
                {
                    return (this._list);
                }

                set
                {
                    if (_list != value)
                    {
                        this._list = value;
                        this.NotifyPropertyChanged(FIELD_LIST);
                    }
                }
            }

            #endregion

            #region methods

            /// <summary>
            /// Parses into a StatisticsSettings and requires StatisticsSettings as the root
            /// element. Callers reach it as StatisticsSettings.EquipmentSettingsFromXmlStr, which
            /// is separate from the method of the same name on EquipmentSettings and returns a
            /// different type.
            /// </summary>
            public static StatisticsSettings EquipmentSettingsFromXmlStr(string xmlStr)
            {
                StatisticsSettings varLang;

                try
                {
                    if (string.IsNullOrEmpty(xmlStr))
                    {
                        return new StatisticsSettings();
                    }

                    XmlSerializer mySerializer = new XmlSerializer(typeof(StatisticsSettings));
                    StringReader myReader = new StringReader(xmlStr);

                    varLang = (StatisticsSettings)mySerializer.Deserialize(myReader);

                    return varLang;
                }
                catch
                {
                    return new StatisticsSettings();
                }
            }

            /// <summary>
            /// Decompresses, then parses as a StatisticsSettings. Null, empty or failing input
            /// gives an instance with an empty List.
            /// </summary>
            public static StatisticsSettings EquipmentSettingsFromXmlEncodedStr(string xmlEncodedStr)
            {
                StatisticsSettings varLang;

                try
                {
                    if (string.IsNullOrEmpty(xmlEncodedStr))
                    {
                        return new StatisticsSettings();
                    }

                    string xmlStr = Compression.Decompress_String(xmlEncodedStr);

                    XmlSerializer mySerializer = new XmlSerializer(typeof(StatisticsSettings));
                    StringReader myReader = new StringReader(xmlStr);

                    varLang = (StatisticsSettings)mySerializer.Deserialize(myReader);

                    return varLang;
                }
                catch
                {
                    return new StatisticsSettings();
                }
            }

            /// <summary>
            /// Serializes with a StatisticsSettings root; this text drives the equality operators
            /// and the compressed form.
            /// </summary>
            public string ToXmlString()
            {
                StringWriter myString = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());

                mySerializer.Serialize(myString, this);

                return myString.ToString();
            }

            public string ToXmlEncodedString()
            {
                StringWriter myString = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());

                mySerializer.Serialize(myString, this);

                return Compression.Compress_String(myString.ToString());
            }
            #endregion

            #region operator
            /// <summary>
            /// Two nulls are equal and one null is unequal; otherwise instances are equal only when
            /// their XML texts match exactly.
            /// </summary>
            public static Boolean operator ==(StatisticsSettings a, StatisticsSettings b)
            {
                if (((object)a != null) && ((object)b == null))
                {
                    return false;
                }

                if (((object)a == null) && ((object)b != null))
                {
                    return false;
                }

                if (((object)a == null) && ((object)b == null))
                {
                    return true;
                }

                if (a.ToXmlString() == b.ToXmlString())
                {
                    return true;
                }

                return false;
            }

            public static Boolean operator !=(StatisticsSettings a, StatisticsSettings b)
            {
                if (((object)a != null) && ((object)b == null))
                {
                    return true;
                }

                if (((object)a == null) && ((object)b != null))
                {
                    return true;
                }
                if (((object)a == null) && ((object)b == null))
                {
                    return false;
                }

                if (a.ToXmlString() == b.ToXmlString())
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Null, DBNull and other types give false. A cast or serialization exception is caught
            /// and also yields false.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if ((obj == null) || (obj.GetType() == Type.GetType("System.DBNull")))
                    {
                        return false;
                    }

                    return (this.ToXmlString() == ((StatisticsSettings)obj).ToXmlString());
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

            public override string ToString()
            {
                return "to be done";
            }
            #endregion

            /// <summary>
            /// Has no switch at all and returns the name as given.
            /// </summary>
            public static string TranslateProperty(string property, Languages languages)
            {
                return property;
            }
        }

        /// <summary>
        /// Single-list container serialized under the root element StreamSettings. This class is
        /// separate from the StrmSettings list property of WebSettings, which holds a plain
        /// List&lt;GenericSetting&gt;.
        /// </summary>
        [Serializable()]
        public class StreamSettings : INotifyPropertyChanged
        {
            #region static methods

            /// <summary>
            /// Returns {"List"}. Like the StatisticsSettings version, it takes no arguments.
            /// </summary>
            public static List<string> GetPropertiesCollection()
            {
                List<string> properties = new List<string>();

                System.Reflection.PropertyInfo[] myPropertyInfo;

                StreamSettings tempObj = new StreamSettings();

                myPropertyInfo = tempObj.GetType().GetProperties();

                for (int i = 0; i < myPropertyInfo.Length; i++)
                {
                    properties.Add(myPropertyInfo[i].Name);
                }

                return properties;
            }

            public const string PROP_LIST = "List";
            public const string FIELD_LIST = "List";
            #endregion

            #region events ans delegates

            public event PropertyChangedEventHandler PropertyChanged;

            #endregion
            #region delegate pour evenement

            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

            #endregion

            #region attributes

            /// <summary>
            /// Empty on construction, so deserialized XML without a List element still leaves a
            /// usable, empty list.
            /// </summary>
            private List<GenericSetting> _list = new List<GenericSetting>();
            #endregion

            #region properties of attributes

            /// <summary>
            /// Raises "List" only when a different list object is stored.
            /// </summary>
            public List<GenericSetting> List
            {
                get
                {
                    return (this._list);
                }

                set
                {
                    if (_list != value)
                    {
                        this._list = value;
                        this.NotifyPropertyChanged(FIELD_LIST);
                    }
                }
            }

            #endregion

            #region methods

            /// <summary>
            /// Builds a StreamSettings from plain XML with root StreamSettings, despite sharing its
            /// method name with the EquipmentSettings factory. Any failure returns an empty
            /// StreamSettings.
            /// </summary>
            public static StreamSettings EquipmentSettingsFromXmlStr(string xmlStr)
            {
                StreamSettings varLang;

                try
                {
                    if (string.IsNullOrEmpty(xmlStr))
                    {
                        return new StreamSettings();
                    }

                    XmlSerializer mySerializer = new XmlSerializer(typeof(StreamSettings));
                    StringReader myReader = new StringReader(xmlStr);

                    varLang = (StreamSettings)mySerializer.Deserialize(myReader);

                    return varLang;
                }
                catch
                {
                    return new StreamSettings();
                }
            }

            /// <summary>
            /// Decompresses first, so it reads what ToXmlEncodedString writes; a failure in either
            /// step returns an empty StreamSettings.
            /// </summary>
            public static StreamSettings EquipmentSettingsFromXmlEncodedStr(string xmlEncodedStr)
            {
                StreamSettings varLang;

                try
                {
                    if (string.IsNullOrEmpty(xmlEncodedStr))
                    {
                        return new StreamSettings();
                    }

                    string xmlStr = Compression.Decompress_String(xmlEncodedStr);

                    XmlSerializer mySerializer = new XmlSerializer(typeof(StreamSettings));
                    StringReader myReader = new StringReader(xmlStr);

                    varLang = (StreamSettings)mySerializer.Deserialize(myReader);

                    return varLang;
                }
                catch
                {
                    return new StreamSettings();
                }
            }

            /// <summary>
            /// The StreamSettings root element is what the two factories above require when reading
            /// the text back.
            /// </summary>
            public string ToXmlString()
            {
                StringWriter myString = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());

                mySerializer.Serialize(myString, this);

                return myString.ToString();
            }

            public string ToXmlEncodedString()
            {
                StringWriter myString = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());

                mySerializer.Serialize(myString, this);

                return Compression.Compress_String(myString.ToString());
            }
            #endregion

            #region operator
            /// <summary>
            /// Compares by serialized XML after the reference null checks. Two instances holding
            /// equal lists are equal even though they are different objects.
            /// </summary>
            public static Boolean operator ==(StreamSettings a, StreamSettings b)
            {
                if (((object)a != null) && ((object)b == null))
                {
                    return false;
                }

                if (((object)a == null) && ((object)b != null))
                {
                    return false;
                }

                if (((object)a == null) && ((object)b == null))
                {
                    return true;
                }

                if (a.ToXmlString() == b.ToXmlString())
                {
                    return true;
                }

                return false;
            }

            public static Boolean operator !=(StreamSettings a, StreamSettings b)
            {
                if (((object)a != null) && ((object)b == null))
                {
                    return true;
                }

                if (((object)a == null) && ((object)b != null))
                {
                    return true;
                }
                if (((object)a == null) && ((object)b == null))
                {
                    return false;
                }

                if (a.ToXmlString() == b.ToXmlString())
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// A cast failure for any non-StreamSettings argument is caught and reported as false.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if ((obj == null) || (obj.GetType() == Type.GetType("System.DBNull")))
                    {
                        return false;
                    }

                    return (this.ToXmlString() == ((StreamSettings)obj).ToXmlString());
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

            public override string ToString()
            {
                return "to be done";
            }
            #endregion

            /// <summary>
            /// Returns the property name unchanged.
            /// </summary>
            public static string TranslateProperty(string property, Languages languages)
            {
                return property;
            }
        }

        /// <summary>
        /// Single-list container serialized under the root element VehicleSettings, parallel to the
        /// VehSettings list of WebSettings but not referenced by it.
        /// </summary>
        [Serializable()]
        public class VehicleSettings : INotifyPropertyChanged
        {
            #region static methods

            /// <summary>
            /// Returns {"List"}, taken from a temporary default instance.
            /// </summary>
            public static List<string> GetPropertiesCollection(bool withImg = false)
            {
                List<string> properties = new List<string>();

                System.Reflection.PropertyInfo[] myPropertyInfo;

                VehicleSettings tempObj = new VehicleSettings();

                myPropertyInfo = tempObj.GetType().GetProperties();

                for (int i = 0; i < myPropertyInfo.Length; i++)
                {
                    properties.Add(myPropertyInfo[i].Name);
                }

                return properties;
            }

            public const string PROP_LIST = "List";
            public const string FIELD_LIST = "List";
            #endregion

            #region events ans delegates

            public event PropertyChangedEventHandler PropertyChanged;

            #endregion
            #region delegate pour evenement

            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

            #endregion

            #region attributes

            /// <summary>
            /// Initialized empty so List is never null until a caller assigns null.
            /// </summary>
            private List<GenericSetting> _list = new List<GenericSetting>();
            #endregion

            #region properties of attributes

            /// <summary>
            /// Serialized as a List element. Replacing the list with a different object raises
            /// "List".
            /// </summary>
            public List<GenericSetting> List
            {
                get
                {
                    return (this._list);
                }

                set
                {
                    if (_list != value)
                    {
                        this._list = value;
                        this.NotifyPropertyChanged(FIELD_LIST);
                    }
                }
            }

            #endregion
            #region methods

            /// <summary>
            /// Parses XML with root VehicleSettings into a VehicleSettings, despite the
            /// EquipmentSettings name. Null, empty or malformed text returns an empty instance.
            /// </summary>
            public static VehicleSettings EquipmentSettingsFromXmlStr(string xmlStr)
            {
                VehicleSettings varLang;

                try
                {
                    if (string.IsNullOrEmpty(xmlStr))
                    {
                        return new VehicleSettings();
                    }

                    XmlSerializer mySerializer = new XmlSerializer(typeof(VehicleSettings));
                    StringReader myReader = new StringReader(xmlStr);

                    varLang = (VehicleSettings)mySerializer.Deserialize(myReader);

                    return varLang;
                }
                catch
                {
                    return new VehicleSettings();
                }
            }

            /// <summary>
            /// Passes the input through Compression.Decompress_String before parsing. All failures
            /// fall back to an empty VehicleSettings.
            /// </summary>
            public static VehicleSettings EquipmentSettingsFromXmlEncodedStr(string xmlEncodedStr)
            {
                VehicleSettings varLang;

                try
                {
                    if (string.IsNullOrEmpty(xmlEncodedStr))
                    {
                        return new VehicleSettings();
                    }

                    string xmlStr = Compression.Decompress_String(xmlEncodedStr);

                    XmlSerializer mySerializer = new XmlSerializer(typeof(VehicleSettings));
                    StringReader myReader = new StringReader(xmlStr);

                    varLang = (VehicleSettings)mySerializer.Deserialize(myReader);

                    return varLang;
                }
                catch
                {
                    return new VehicleSettings();
                }
            }

            /// <summary>
            /// The output carries a VehicleSettings root and is the text compared by ==, != and
            /// Equals.
            /// </summary>
            public string ToXmlString()
            {
                StringWriter myString = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());

                mySerializer.Serialize(myString, this);

                return myString.ToString();
            }

            public string ToXmlEncodedString()
            {
                StringWriter myString = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());

                mySerializer.Serialize(myString, this);

                return Compression.Compress_String(myString.ToString());
            }
            #endregion

            #region operator
            /// <summary>
            /// Two nulls are equal and one null is unequal; otherwise the exact serialized texts
            /// decide.
            /// </summary>
            public static Boolean operator ==(VehicleSettings a, VehicleSettings b)
            {
                if (((object)a != null) && ((object)b == null))
                {
                    return false;
                }

                if (((object)a == null) && ((object)b != null))
                {
                    return false;
                }

                if (((object)a == null) && ((object)b == null))
                {
                    return true;
                }

                if (a.ToXmlString() == b.ToXmlString())
                {
                    return true;
                }

                return false;
            }

            public static Boolean operator !=(VehicleSettings a, VehicleSettings b)
            {
                if (((object)a != null) && ((object)b == null))
                {
                    return true;
                }

                if (((object)a == null) && ((object)b != null))
                {
                    return true;
                }
                if (((object)a == null) && ((object)b == null))
                {
                    return false;
                }

                if (a.ToXmlString() == b.ToXmlString())
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Returns false for null, for DBNull and, through the caught cast exception, for any
            /// other type.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if ((obj == null) || (obj.GetType() == Type.GetType("System.DBNull")))
                    {
                        return false;
                    }

                    return (this.ToXmlString() == ((VehicleSettings)obj).ToXmlString());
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

            public override string ToString()
            {
                return "to be done";
            }
            #endregion

            /// <summary>
            /// Returns the property name as given.
            /// </summary>
            public static string TranslateProperty(string property, Languages languages)
            {
                return property;
            }

        }

        /// <summary>
        /// Single-list container serialized under the root element CameraSettings. Its factories
        /// are named after the class, CameraSettingsFromXmlStr and CameraSettingsFromXmlEncodedStr.
        /// </summary>
        [Serializable()]
        public class CameraSettings : INotifyPropertyChanged
        {
            #region static methods

            /// <summary>
            /// Returns {"List"}, the only public property name.
            /// </summary>
            public static List<string> GetPropertiesCollection(bool withImg = false)
            {
                List<string> properties = new List<string>();

                System.Reflection.PropertyInfo[] myPropertyInfo;

                CameraSettings tempObj = new CameraSettings();

                myPropertyInfo = tempObj.GetType().GetProperties();

                for (int i = 0; i < myPropertyInfo.Length; i++)
                {
                    properties.Add(myPropertyInfo[i].Name);
                }

                return properties;
            }

            public const string PROP_LIST = "List";
            public const string FIELD_LIST = "List";
            #endregion

            #region events ans delegates

            public event PropertyChangedEventHandler PropertyChanged;

            #endregion
            #region delegate pour evenement

            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

            #endregion

            #region attributes

            /// <summary>
            /// Empty on construction, so a default or fallback CameraSettings can be enumerated at
            /// once.
            /// </summary>
            private List<GenericSetting> _list = new List<GenericSetting>();

            #endregion

            #region properties of attributes

            /// <summary>
            /// Stores a new list and raises "List" only when the assigned object differs by
            /// reference.
            /// </summary>
            public List<GenericSetting> List
            {
                get
                {
                    return (this._list);
                }

                set
                {
                    if (_list != value)
                    {
                        this._list = value;
                        this.NotifyPropertyChanged(FIELD_LIST);
                    }
                }
            }

            #endregion

            #region methods

            /// <summary>
            /// Requires CameraSettings as the root element. Null, empty, whitespace-only or
            /// malformed text returns a new instance with an empty List.
            /// </summary>
            public static CameraSettings CameraSettingsFromXmlStr(string xmlStr)
            {
                CameraSettings varLang;

                try
                {
                    if (string.IsNullOrEmpty(xmlStr))
                    {
                        return new CameraSettings();
                    }

                    XmlSerializer mySerializer = new XmlSerializer(typeof(CameraSettings));
                    StringReader myReader = new StringReader(xmlStr);

                    varLang = (CameraSettings)mySerializer.Deserialize(myReader);

                    return varLang;
                }
                catch
                {
                    return new CameraSettings();
                }
            }

            /// <summary>
            /// Applies Compression.Decompress_String and then parses. An exception from either step
            /// is caught and gives an empty CameraSettings.
            /// </summary>
            public static CameraSettings CameraSettingsFromXmlEncodedStr(string xmlEncodedStr)
            {
                CameraSettings varLang;

                try
                {
                    if (string.IsNullOrEmpty(xmlEncodedStr))
                    {
                        return new CameraSettings();
                    }

                    string xmlStr = Compression.Decompress_String(xmlEncodedStr);

                    XmlSerializer mySerializer = new XmlSerializer(typeof(CameraSettings));
                    StringReader myReader = new StringReader(xmlStr);

                    varLang = (CameraSettings)mySerializer.Deserialize(myReader);

                    return varLang;
                }
                catch
                {
                    return new CameraSettings();
                }
            }

            /// <summary>
            /// Serializes this instance with a CameraSettings root; the string serves equality and
            /// compression.
            /// </summary>
            public string ToXmlString()
            {
                StringWriter myString = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());

                mySerializer.Serialize(myString, this);

                return myString.ToString();
            }

            public string ToXmlEncodedString()
            {
                StringWriter myString = new StringWriter();
                XmlSerializer mySerializer = new XmlSerializer(this.GetType());

                mySerializer.Serialize(myString, this);

                return Compression.Compress_String(myString.ToString());
            }
            #endregion

            #region operator
            /// <summary>
            /// Reference null checks come first, then a character-for-character comparison of the
            /// two XML texts.
            /// </summary>
            public static Boolean operator ==(CameraSettings a, CameraSettings b)
            {
                if (((object)a != null) && ((object)b == null))
                {
                    return false;
                }

                if (((object)a == null) && ((object)b != null))
                {
                    return false;
                }

                if (((object)a == null) && ((object)b == null))
                {
                    return true;
                }

                if (a.ToXmlString() == b.ToXmlString())
                {
                    return true;
                }

                return false;
            }

            public static Boolean operator !=(CameraSettings a, CameraSettings b)
            {
                if (((object)a != null) && ((object)b == null))
                {
                    return true;
                }

                if (((object)a == null) && ((object)b != null))
                {
                    return true;
                }
                if (((object)a == null) && ((object)b == null))
                {
                    return false;
                }

                if (a.ToXmlString() == b.ToXmlString())
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Arguments of other types make the cast throw; the catch returns false.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if ((obj == null) || (obj.GetType() == Type.GetType("System.DBNull")))
                    {
                        return false;
                    }

                    return (this.ToXmlString() == ((CameraSettings)obj).ToXmlString());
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

            public override string ToString()
            {
                return "to be done";
            }
            #endregion

            /// <summary>
            /// The unqualified FIELD_LIST is this class's own constant, "List". Its case only
            /// breaks, so every input is returned unchanged.
            /// </summary>
            public static string TranslateProperty(string property, Languages languages)
            {
                switch (property)
                {
                    case FIELD_LIST:
                        break;
                }

                return property;
            }
        }

        #endregion

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor and calls this one before filling
        /// properties from the XML. The field initializers run as part of this call, which is why
        /// every list starts empty after both construction and deserialization.
        /// </summary>
        public WebSettings()
        {
        }

        /// <summary>
        /// Returns the name unchanged, whether it is one of the eight property names or any other
        /// string.
        /// </summary>
        public static string TranslateProperty(string property, Languages languages)
        {
            return property;
        }
    }
}
