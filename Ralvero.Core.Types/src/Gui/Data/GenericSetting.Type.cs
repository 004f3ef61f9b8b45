using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Gui.Base;
using Ralvero.Core.Types.Syst.Base;

namespace Ralvero.Core.Types.Gui.Data
{
    /// <summary>
    /// Generic setting
    /// </summary>
    [Serializable]
    public class GenericSetting : INotifyPropertyChanged
    {
        #region Attributes
        /// <summary>
        /// Every field starts non-null, so a fresh instance serializes and compares without null
        /// checks; only _right takes its type's default.
        /// </summary>
        private string _name = "";
        private string _detail = "";
        private SettingType _type = SettingType.STRING();
        private SettingCategory _category = SettingCategory.DESIGN();
        private SettingValue _value = new SettingValue();
        private SettingValue _defaultValue = new SettingValue();
        private AccessRight _right;

        /// <summary>
        /// Each PROP_ value equals its property's name and is what PropertyChanged carries, so
        /// string-based bindings resolve; FIELD_ holds the same text.
        /// </summary>
        public const string PROP_NAME = "Name";
        public const string FIELD_NAME = "Name";
        public const string PROP_DETAIL = "Detail";
        public const string FIELD_DETAIL = "Detail";
        public const string PROP_TYPE = "Type";
        public const string FIELD_TYPE = "Type";
        public const string PROP_CATEGORY = "Category";
        public const string FIELD_CATEGORY = "Category";
        public const string PROP_VALUE = "Value";
        public const string FIELD_VALUE = "Value";
        public const string PROP_DEFAULT_VALUE = "DefaultValue";
        public const string FIELD_DEFAULT_VALUE = "DefaultValue";
        public const string PROP_RIGHT = "Right";
        public const string FIELD_RIGHT = "Right";
        #endregion

        #region Static methods

        /// <summary>
        /// Get the collection of the properties of the class
        /// </summary>
        /// <param name="withImg">True if the image is included</param>
        /// <returns>Collection of the properties of the class</returns>
        public static List<string> GetPropertiesCollection(bool withImg = false)
        {
            // Returns the names of the public properties found by reflection, in whatever order
            // GetProperties yields, which .NET does not guarantee.
            List<string> properties = new List<string>();
            GenericSetting genericSetting = new GenericSetting();
            foreach (PropertyInfo info in genericSetting.GetType().GetProperties())
            {
                properties.Add(info.Name);
            }
            return properties;
        }

        #endregion
        #region INotifyPropertyChanged Members
        /// <summary>
        /// Raises when a property changes
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Function to raise when a property changes
        /// </summary>
        /// <param name="name">Name of the changed property</param>
        private void NotifyPropertyChanged(string name)
        {
            // With no subscribers the event is null, so it must be checked before invoking.
            if(PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(name));
        }
        #endregion
        #region Getter / Setter

        /// <summary>
        /// Get and set the name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // The event is raised only when the value actually changes, so assigning the same
                // value is silent.
                if (_name != value)
                {
                    _name = value;
                    NotifyPropertyChanged(PROP_NAME);
                }
            }
        }
        /// <summary>
        /// Get and set the detail.
        /// </summary>
        public string Detail
        {
            get { return _detail; }
            set
            {
                if (_detail != value)
                {
                    _detail = value;
                    NotifyPropertyChanged(PROP_DETAIL);
                }
            }
        }
        /// <summary>
        /// Get and sets the type.
        /// </summary>
        public SettingType Type
        {
            get { return _type; }
            set
            {
                // For the setting types below, "changed" means whatever their own != operator
                // decides.
                if (_type != value)
                {
                    _type = value;
                    NotifyPropertyChanged(PROP_TYPE);
                }
            }
        }

        /// <summary>
        /// Get and sets the category.
        /// </summary>
        public SettingCategory Category
        {
            get { return _category; }
            set
            {
                if (_category != value)
                {
                    _category = value;
                    NotifyPropertyChanged(PROP_CATEGORY);
                }
            }
        }

        /// <summary>
        /// Get and sets the value.
        /// </summary>
        public SettingValue Value
        {
            get { return _value; }
            set
            {
                if (_value != value)
                {
                    _value = value;
                    NotifyPropertyChanged(PROP_VALUE);
                }
            }
        }
        /// <summary>
        /// Get and sets the default value.
        /// </summary>
        public SettingValue DefaultValue
        {
            get { return _defaultValue; }
            set
            {
                if (_defaultValue != value)
                {
                    _defaultValue = value;
                    NotifyPropertyChanged(PROP_DEFAULT_VALUE);
                }
            }
        }

        /// <summary>
        /// Get and sets the access right.
        /// </summary>
        public AccessRight Right
        {
            get { return _right; }
            set
            {
                if (_right != value)
                {
                    _right = value;
                    NotifyPropertyChanged(PROP_RIGHT);
                }
            }
        }
        #endregion
        #region Misc.

        /// <summary>
        /// Parse the xml string to create a generic setting.
        /// </summary>
        /// <param name="xmlStr">XML string to load</param>
        /// <returns>Generic settings.</returns>
        public static GenericSetting GenericSettingFromXmlStr(string xmlStr)
        {
            try
            {
                // A null or empty string gives a default instance rather than an exception.
                if (string.IsNullOrEmpty(xmlStr))
                {
                    return new GenericSetting();
                }
                XmlSerializer mySerializer = new XmlSerializer(typeof(GenericSetting));
                StringReader stringReader = new StringReader(xmlStr);
                return (GenericSetting)mySerializer.Deserialize(stringReader);
            }
            catch
            {
                return new GenericSetting();
            }
        }

        /// <summary>
        /// Parse an xml encoded string to create a generic setting.
        /// </summary>
        /// <param name="xmlEncodedStr">XML string to load</param>
        /// <returns>Generic settings.</returns>
        public static GenericSetting GenericSettingFromXmlEncodedStr(string xmlEncodedStr)
        {
            try
            {
                // Expects the output of ToXmlEncodedString: compressed XML, not plain XML.
                if (string.IsNullOrEmpty(xmlEncodedStr))
                {
                    return new GenericSetting();
                }
                string xmlStr = Compression.Decompress_String(xmlEncodedStr);
                XmlSerializer mySerializer = new XmlSerializer(typeof(GenericSetting));
                StringReader stringReader = new StringReader(xmlStr);
                return (GenericSetting)mySerializer.Deserialize(stringReader);
            }
            catch
            {
                return new GenericSetting();
            }
        }

        /// <summary>
        /// Create an Xml string from the GenericSetting
        /// </summary>
        /// <returns>Xml string</returns>
        public string ToXmlString()
        {
            StringWriter stringWriter = new StringWriter();
            // Serializes with the runtime type, so a derived class writes its own root element.
            XmlSerializer mySerializer = new XmlSerializer(this.GetType());
            mySerializer.Serialize(stringWriter, this);
            return stringWriter.ToString();
        }

        /// <summary>
        /// Create an Xml string from the GenericSetting
        /// </summary>
        /// <returns>Xml string</returns>
        public string ToXmlEncodedString()
        {
            StringWriter stringWriter = new StringWriter();
            XmlSerializer mySerializer = new XmlSerializer(this.GetType());
            mySerializer.Serialize(stringWriter, this);
            // Same XML as ToXmlString, passed through Compression.Compress_String;
            // GenericSettingFromXmlEncodedStr reverses it.
            return Compression.Compress_String(stringWriter.ToString());
        }
        #endregion
        #region Overriden methods

        /// <summary>
        /// Check if the value of two generic setting are equal.
        /// </summary>
        /// <param name="a">First generic setting</param>
        /// <param name="b">Second generic setting</param>
        /// <returns>True if the value are equal</returns>
        public static bool operator ==(GenericSetting a, GenericSetting b)
        {
            // The static object.Equals is used instead of == because == here would call this
            // operator again and recurse.
            if (Equals(a, null) && !Equals(b, null))
                return false;

            if (!Equals(a, null) && Equals(b, null))
                return false;

            if (Equals(a, null) && Equals(b, null))
                return true;

            // Two settings are equal when every serialized property produces the same XML; each
            // comparison serializes both sides.
            return a.ToXmlString() == b.ToXmlString();
        }

        /// <summary>
        /// Check if the value of two generic setting are different.
        /// </summary>
        /// <param name="a">First generic setting</param>
        /// <param name="b">Second generic setting</param>
        /// <returns>True if the value are differents</returns>
        public static bool operator !=(GenericSetting a, GenericSetting b)
        {
            if (!Equals(a, null) && Equals(b, null))
                return true;

            if (Equals(a, null) && !Equals(b, null))
                return true;

            if (Equals(a, null) && Equals(b, null))
                return false;

            return a.ToXmlString() != b.ToXmlString();
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current instance.
        /// </summary>
        /// <param name="obj">Object to compare</param>
        /// <returns>True if the object are equals</returns>
        public override bool Equals(object obj)
        {
            try
            {
                // DBNull values coming from data sources count as not equal.
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                    return false;

                // A cast failure for any other type is caught below, so Equals returns false and
                // does not throw.
                GenericSetting objDetail = (GenericSetting)obj;
                return this.ToXmlString() == objDetail.ToXmlString();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the hashcode for this instance.
        /// </summary>
        /// <returns>Hashcode</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Convert in string.
        /// </summary>
        /// <returns>Value to string.</returns>
        public override string ToString()
        {
            return "to be done";
        }
        #endregion

        public static string TranslateProperty(string property, Controls.Languages.Languages languages)
        {
            return property;
        }
    }
}//EOF
