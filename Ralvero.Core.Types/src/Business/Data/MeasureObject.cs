/*
 * Holds a single measured value together with its measure type, category and unit, and notifies
 * PropertyChanged listeners when any of them changes. Instances travel as XML text, either plain
 * or passed through Compression. The readers return a default object on empty or unreadable input.
 * Equality and hashing both derive from the serialized XML text, so instances that serialize alike
 * are equal and also hash alike.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;

using System.IO;
using System.Xml.Serialization;

using Ralvero.Core.Syst;
using Ralvero.Core.Controls.Languages;

namespace Ralvero.Core.Types.Business.Data
{
    // No SQL
    [Serializable]
    public class MeasureObject : INotifyPropertyChanged
    {
        // Proprietes accessibles
        //---------------------------------------------------------------------------
        //---------------------------------------------------------------------------
        private float _value = -1;
        /// <summary>
        /// A new instance reads -1 until a value is assigned or deserialized. Float comparison in
        /// the setter means that assigning NaN always counts as a change, because NaN != NaN.
        /// </summary>
        public const string PROP_VALUE = "Value";
        public const string FIELD_VALUE = "Value";
        public float Value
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
        /// _type and _category start at the default value of their Base types, while _unit starts
        /// from Base.Unit.NONE().
        /// </summary>
        private Base.MeasureType _type;
        public const string PROP_MESTYPE = "Type";
        public const string FIELD_MESTYPE = "Type";
        public Base.MeasureType Type
        {
            get { return _type; }
            set
            {
                if (_type != value)
                {
                    _type = value;
                    NotifyPropertyChanged(PROP_MESTYPE);
                }
            }
        }

        private Base.MeasureCategory _category;
        public const string PROP_CATEGORY = "Category";
        public const string FIELD_CATEGORY = "Category";
        public Base.MeasureCategory Category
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

        private Base.Unit _unit = Base.Unit.NONE();
        public const string PROP_UNIT = "Unit";
        public const string FIELD_UNIT = "Unit";
        public Base.Unit Unit
        {
            get { return _unit; }
            set
            {
                // Uses Base.Unit's own inequality, so whether a new Unit object counts as a change
                // depends on how that type defines !=.
                if (_unit != value)
                {
                    _unit = value;
                    NotifyPropertyChanged(PROP_UNIT);
                }
            }
        }

        //---------------------------------------------------------------------------
        public static List<string> GetPropertiesCollection(bool withImg = false)
        {
            // Reflects over the public properties of a throwaway instance and returns their names.
            List<string> ret = new List<string>();
            MeasureObject m = new MeasureObject();
            PropertyInfo[] props = m.GetType().GetProperties();
            foreach (var pi in props)
            {
                ret.Add(pi.Name);
            }
            return ret;
        }

        //---------------------------------------------------------------------------
        // Notification de changement de valeur de champ pour notification GUI
        //---------------------------------------------------------------------------
        //![CDATA[
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        //]]>

        public MeasureObject()
        {
        }

        //---------------------------------------------------------------------
        public static MeasureObject MeasureObjectFromXmlStr(string xmlStr)
        {
            // Malformed XML, or XML with another root element, is caught below and yields a
            // default instance, the same result as empty input.
            try
            {
                if (xmlStr == null || xmlStr == "")
                {
                    return new MeasureObject();
                }
                // Only public read/write properties are filled; anything missing from the XML
                // keeps its initializer default, such as Value = -1.
                XmlSerializer deSerializer = new XmlSerializer(typeof(MeasureObject));
                StringReader reader = new StringReader(xmlStr);
                return (MeasureObject)deSerializer.Deserialize(reader);
            }
            catch
            {
                return new MeasureObject();
            }
        }

        //---------------------------------------------------------------------
        public static MeasureObject MeasureObjectFromXmlEncodedStr(string xmlEncodedStr)
        {
            try
            {
                if (xmlEncodedStr == null || xmlEncodedStr == "")
                {
                    return new MeasureObject();
                }
                // The encoded text is decompressed to plain XML first. A failure there also falls
                // into the catch and yields a default instance.
                string xmlStr = Compression.Decompress_String(xmlEncodedStr);
                XmlSerializer deSerializer = new XmlSerializer(typeof(MeasureObject));
                StringReader reader = new StringReader(xmlStr);
                return (MeasureObject)deSerializer.Deserialize(reader);
            }
            catch
            {
                return new MeasureObject();
            }
        }

        //---------------------------------------------------------------------
        public string ToXmlString()
        {
            // Serialization errors are not caught here and reach the caller.
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(writer, this);
            return writer.ToString();
        }

        //---------------------------------------------------------------------
        public string ToXmlEncodedString()
        {
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(writer, this);
            // The same XML as ToXmlString, passed through Compression.Compress_String. The encoded
            // reader above decompresses such strings before deserializing.
            return Compression.Compress_String(writer.ToString());
        }

        //---------------------------------------------------------------------
        public static bool operator ==(MeasureObject a, MeasureObject b)
        {
            // The object casts keep these tests as reference checks, so the operator does not call
            // itself.
            if ((object)a != null && (object)b == null)
            {
                return false;
            }

            if (((object)a == null && (object)b != null))
            {
                return false;
            }

            if (((object)a == null && (object)b == null))
            {
                return true;
            }

            // Both operands are non-null. Equal XML text means equal Value, Type, Category and
            // Unit as serialized.
            return a.ToXmlString() == b.ToXmlString();
        }

        //---------------------------------------------------------------------
        public static bool operator !=(MeasureObject a, MeasureObject b)
        {
            // Mirrors operator == branch by branch, returning the opposite result in each case.
            if ((object)a != null && (object)b == null)
            {
                return true;
            }

            if (((object)a == null && (object)b != null))
            {
                return true;
            }

            if (((object)a == null && (object)b == null))
            {
                return false;
            }

            return a.ToXmlString() != b.ToXmlString();
        }

        //---------------------------------------------------------------------
        public override bool Equals(Object obj)
        {
            try
            {
                // Null and DBNull values compare unequal to any instance.
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                {
                    return false;
                }
                else
                {
                    // Only an object whose runtime type is exactly MeasureObject is compared. Any
                    // other type, subclasses included, is logged through CLog with a stack trace
                    // and reported unequal.
                    if (obj.GetType() != typeof(MeasureObject))
                    {
                        CLog.Log("Ralvero.Core.Types", CLog.CT_EVT_TYPE.NOT_USED, CLog.CT_EVT_CODE.NOT_PROVIDED, CLog.CT_FUNCTION.NOT_PROVIDED,
                            "", "Bad type in MeasureObject.Equals " + obj.GetType().ToString() + " Stack : " + CLog.StackTraceString());
                        return false;
                    }
                    return ToXmlString() == ((MeasureObject)obj).ToXmlString();
                }
            }
            catch
            {
                return false;
            }
        }

        //---------------------------------------------------------------------
        public override int GetHashCode()
        {
            // Hashes the same XML text that Equals compares, so equal objects give equal hash
            // codes. Changing any property changes the hash, so an instance must not be mutated
            // while it sits in a hash-based collection.
            return ToXmlString().GetHashCode();
        }

        //---------------------------------------------------------------------
        public override string ToString()
        {
            // Example output: Type X, Value 2.5 and Unit U give "MeasureObj Type=X Value=2.5
            // Unit=U". Category is not included.
            return "MeasureObj Type=" + Type.ToString() + " Value=" + Value.ToString() + " Unit=" + Unit.ToString();
        }

        //---------------------------------------------------------------------
        // Traduction d'une propriete dans la langue specifiee
        //---------------------------------------------------------------------
        public static string TranslateProperty(string property, Languages languages)
        {
            switch (property)
            {
                case PROP_VALUE: return "?";
                case PROP_MESTYPE: return "?";
                case PROP_CATEGORY: return "?";
                case PROP_UNIT: return "?";
            }
            return "?";
        }
    }
}
