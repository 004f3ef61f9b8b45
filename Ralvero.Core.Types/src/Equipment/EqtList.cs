/*
 * Holds a bindable, sortable list of flat device rows and saves and loads it as XML through
 * XmlSerializer. Each nested Eqt row keeps type, address and state as strings, so they round-trip
 * through XML. Typed properties convert those strings to and from EqtType, EqtAddress and
 * EqtState. Setters raise PropertyChanged only when the value actually changes, so bound views
 * refresh. Row equality and hashing compare the full XML serialization of the row.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using Ralvero.Core.Syst;
using Ralvero.Core.Controls.Languages;

namespace Ralvero.Core.Types.Equipment
{
    public class EqtList
    {        
        /// <summary>
        /// A display and persistence row, separate from the richer
        /// Ralvero.Core.Types.Equipment.Eqt; all data lives in private fields exposed through
        /// notifying properties.
        /// </summary>
        public class Eqt : INotifyPropertyChanged
        {
            private int _id                  = -1;
            private string _name             = "";
            /// <summary>
            /// Stored as text so XmlSerializer writes a plain value; the EqtType property rebuilds
            /// the typed value from this string on every read.
            /// </summary>
            private string _type             = EqtType.ANALYZER().ToString();
            private string _address          = "";
            private string _state            = EqtState.NORESPONSE().ToString();
            private int _channel             = -1;// Analyzer camera index
            private int _cameraId            = -1;// Analyzer camera index
            private EqtModel _model          = EqtModel.UNKNOWN();
            private string _product          = "NA";
            private string _license          = "NA";

            /// <summary>
            /// These are the names passed to PropertyChanged. The typed setters raise the name of
            /// their string counterpart (Type, Address, State), and EqtName raises "Name".
            /// </summary>
            public const string PROP_ID           = "Id";
            public const string PROP_NAME         = "Name";
            public const string PROP_TYPE         = "Type";
            public const string PROP_EQTTYPE      = "EqtType";
            public const string PROP_ADDRESS      = "Address";
            public const string PROP_EQTADDRESS   = "EqtAddress";
            public const string PROP_STATE        = "State";
            public const string PROP_EQTSTATE     = "EqtState";
            public const string PROP_CHANNEL      = "Channel";
            public const string PROP_CAMERAID     = "CameraId";
            public const string PROP_MODEL        = "Model";
            public const string PROP_PRODUCT      = "Product";
            public const string PROP_LICENSE      = "License";

            // Return list of properties of type string
            // (Reflection)
            public static List<string> GetPropertiesCollection()
            {
                List<string> prop       = new List<string>();

                // Reflection on a fresh instance returns the name of every public property,
                // whatever its type, including int and typed ones such as Id and EqtType.
                foreach (System.Reflection.PropertyInfo p in new Eqt().GetType().GetProperties())
                {
                    prop.Add(p.Name);
                }

                return prop;
            }
            
            public event PropertyChangedEventHandler PropertyChanged;
            
            private void NotifyPropertyChanged(String name)
            {
                // Nothing happens when no handler is subscribed.
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
            }

            public int Id
            {
                get
                {
                    return _id;
                }
                set
                {
                    if (_id != value)
                    {
                        _id = value;
                        NotifyPropertyChanged(PROP_ID);
                    }
                }
            }

            public string EqtName
            {
                get
                {
                    return this._name;
                }
                set
                {
                    if (_name != value)
                    {
                        _name = value;
                        NotifyPropertyChanged(PROP_NAME);
                    }
                }
            }

            public string Type
            {
                get
                {
                    return this._type;
                }
                set
                {
                    if (_type != value)
                    {
                        _type = value;
                        NotifyPropertyChanged(PROP_TYPE);
                    }
                }
            }

            public EqtType EqtType
            {
                get
                {
                    // Each read returns a new EqtType built from the stored text.
                    return new EqtType(_type);
                }
                set
                {
                    // Change detection compares text forms. A null value throws here, and setting
                    // the same type twice raises no event.
                    if (_type != value.ToString())
                    {
                        _type = value.ToString();
                        NotifyPropertyChanged(PROP_TYPE);
                    }
                }
            }
                

            public string Address
            {
                get
                {
                    return this._address;
                }
                set
                {
                    if (_address != value)
                    {
                        _address = value;
                        NotifyPropertyChanged(PROP_ADDRESS);
                    }
                }
            }

            public EqtAddress EqtAddress
            {
                get
                {
                    return new EqtAddress(_address);
                }
                set
                {
                    // Same text-based comparison as EqtType; raises the Address notification, so
                    // listeners of Address see typed changes too.
                    if (_address != value.ToString())
                    {
                        _address = value.ToString();
                        NotifyPropertyChanged(PROP_ADDRESS);
                    }
                }
            }

            public string State
            {
                get
                {
                    return this._state;
                }
                set
                {
                    if (_state != value)
                    {
                        _state = value;
                        NotifyPropertyChanged(PROP_STATE);
                    }
                }
            }

            public EqtState EqtState
            {
                get
                {
                    return new EqtState(_state);
                }
                set
                {
                    // Same scheme for state, and it raises the State notification.
                    if (_state != value.ToString())
                    {
                        _state = value.ToString();
                        NotifyPropertyChanged(PROP_STATE);
                    }
                }
            }

            public int EqtChannel
            {
                get
                {
                    return _channel;
                }
                set
                {
                    if (_channel != value)
                    {
                        _channel = value;
                        NotifyPropertyChanged(PROP_CHANNEL);
                    }
                }
            }
            public int CameraId
            {
                get
                {
                    return _cameraId;
                }
                set
                {
                    if (_cameraId != value)
                    {
                        _cameraId = value;
                        NotifyPropertyChanged(PROP_CAMERAID);
                    }
                }
            }

            public EqtModel Model
            {
                get
                {
                    return _model;
                }
                set
                {
                    // Uses the != of EqtModel to decide whether to store the value and notify.
                    if (_model != value)
                    {
                        _model = value;
                        NotifyPropertyChanged(PROP_MODEL);
                    }
                }
            }



            public string Product
            {
                get { return _product; }
                set { if(_product != value) { _product = value; NotifyPropertyChanged(PROP_PRODUCT); } }
            }

            public string License
            {
                get { return _license; }
                set { if (_license != value) { _license = value; NotifyPropertyChanged(PROP_LICENSE); } }
            }
            
            // Local Constructor
            public static Eqt EqtFromXmlStr(string xmlStr)
            {
                try
                {
                    // A null or empty string, or any parse failure below, yields a default row, so
                    // callers never get null.
                    if (xmlStr == null || xmlStr == "")
                        return new Eqt();

                    XmlSerializer serializer = new XmlSerializer(typeof(Eqt));
                    StringReader reader = new StringReader(xmlStr);
                    return (Eqt)serializer.Deserialize(reader);
                }
                catch
                {
                    return new Eqt();
                } 
            }
            public string ToXmlString()
            {
                StringWriter sw = new StringWriter();
                // The serialized form covers the row's public read/write properties. Equality and
                // the hash code depend on it, so adding a serialized property changes which rows
                // compare equal.
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(sw, this);
                // Retourne le xml sous forme de string
                return sw.ToString();
            }

            public static bool operator ==(Eqt a, Eqt b)
            {
                // If both are null, or both are same instance, return true.
                if (System.Object.ReferenceEquals(a, b))
                    return true;

                // If one is null, but not both, return false.
                if (((object)a == null) || ((object)b == null))
                    return false;

                // Rows are equal when their XML texts match exactly, so a difference in Id or any
                // other serialized property makes them unequal.
                return a.ToXmlString() == b.ToXmlString();
            }

            public static bool operator !=(Eqt a, Eqt b)
            {
                return !(a == b);
            }

            public override bool Equals(object obj)
            {
                try
                {
                    // A non-row argument makes the cast throw, and a serialization failure also
                    // throws; both are caught and return false.
                    if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                        return false;
                    return ToXmlString() == ((Eqt)obj).ToXmlString();
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// Hash of the XML serialisation, consistent with the value equality above.
            /// </summary>
            public override int GetHashCode()
            {
                return ToXmlString().GetHashCode();
            }

            // To display fitting information
            public static string TranslateProperty(string property, Languages languages)
            {
              // Every known property name comes back unchanged and anything else gives "?"; the
              // languages argument is not read here.
              switch(property)
              {
                case PROP_ID:
                  return property;
                case PROP_NAME:
                  return property;
                case PROP_TYPE:
                  return property;
                case PROP_EQTTYPE:
                  return property;
                case PROP_ADDRESS:
                  return property;
                case PROP_EQTADDRESS:
                  return property;
                case PROP_STATE:
                  return property;
                case PROP_EQTSTATE:
                  return property;
                case PROP_CHANNEL:
                  return property;
                case PROP_CAMERAID:
                  return property;
                case PROP_MODEL:
                  return property;
                case PROP_PRODUCT:
                  return property;
                case PROP_LICENSE:
                  return property;
                default:
                  return "?";
              }
            }
            /// <summary>
            /// The parameterless constructor is required by XmlSerializer and used by
            /// GetPropertiesCollection.
            /// </summary>
            public Eqt()
            {

            }
 	    }

        // property that contains eqtList
        public SortableBindingList<Eqt>   Eqts             = new SortableBindingList<Eqt>();
        
        // Constructor (needed for readig from XmlFile (and others))
        public EqtList() 
        {
        }

        // Write to file
        public bool ToXmlFile(string fileName)
        {
            // A serialisation failure returns false, possibly leaving a truncated or empty file;
            // an open failure also returns false. The writer stays open if Close is not reached.
            try
            {
                // StreamWriter creates the file or overwrites an existing one before any
                // serialization starts.
                TextWriter tw = new StreamWriter(fileName);
                try
                {
                    XmlSerializer serializer = new XmlSerializer(this.GetType());
                    serializer.Serialize(tw, this);
                }
                catch
                {
                    tw.Close();
                    return false;
                }
                tw.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        // Write to string
        public string ToXmlString()
        {
            StringWriter sw = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(sw, this);
            // Retourne le xml sous forme de string
            return sw.ToString();
        }
        // Read from string :(
        public static EqtList FromXmlStr(string xmlStr)
        {
            // Null or empty input gives an empty list, while malformed XML is not caught and
            // surfaces as the exception thrown by XmlSerializer.
            if (xmlStr == null || xmlStr == "")
                return new EqtList();

            XmlSerializer serializer    = new XmlSerializer(typeof(EqtList));
            StringReader sr             = new StringReader(xmlStr);
            return (EqtList)serializer.Deserialize(sr);
        }
        // Read from file
        public static EqtList FromXmlFile(string fileName)
        {
            try
            {
                // Both a file that cannot be opened and contents that cannot be deserialized
                // produce an empty EqtList, so callers cannot tell a failure from an empty file.
                StreamReader tr = new StreamReader(fileName);
                EqtList eqtList = null;
                try {
                    XmlSerializer serializer = new XmlSerializer(typeof(EqtList));
                    eqtList = (EqtList)serializer.Deserialize(tr);
                }
                catch
                {
                    eqtList = new EqtList();
                }
                // Reached on both the success and the fallback path, so the file is closed when
                // deserialization fails.
                tr.Close();

                return eqtList;
            }
            catch
            {
                return new EqtList();
            }
        }
    }   
}
