/*
 * Holds a name and a path, both starting as "?", and raises PropertyChanged when either setter
 * receives a different value. Instances round-trip through XmlSerializer as strings, and
 * BinaryFromXmlStr returns a default instance instead of throwing. Equality compares the public
 * read/write properties by reflection. GetHashCode combines the same two strings, so equal
 * instances hash alike.
 */
namespace Ralvero.Core.Types.Syst.Base
{
    using Ralvero.Core.Syst;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Reflection;
    using System.Xml.Serialization;

    [Serializable]
    public class Binary
    {
        /// <summary>
        /// Raised from the Name and Path setters only, and only when the new value differs from the
        /// stored one.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        public const string PROP_NAME = "Name";
        public string Name
        {
            get { return this._name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    NotifyPropertyChanged(PROP_NAME);
                }
            }
        }

        public const string PROP_PATH = "Path";
        public string Path
        {
            get { return this._path; }
            set
            {
                if (_path != value)
                {
                    _path = value;
                    NotifyPropertyChanged(PROP_PATH);
                }
            }
        }

        private string _name = "?";
        private string _path = "?";

        public Binary()
        {
        }

        /// <summary>
        /// Goes through the setters, so a null argument replaces the "?" default; no handler can be
        /// attached yet, so nothing is raised here.
        /// </summary>
        public Binary(string path, string name)
        {
            Path = path;
            Name = name;
        }

        #region Serialization

        /// <summary>
        /// Null or empty input and any deserialization failure both give a default instance with
        /// both values "?", so a caller cannot tell a failed read from an empty one.
        /// </summary>
        public static Binary BinaryFromXmlStr(string xmlStr)
        {
            try
            {
                if (xmlStr == null || xmlStr == "")
                {
                    return (new Binary());
                }
                XmlSerializer mySerializer = new XmlSerializer(typeof(Binary));
                StringReader sr = new StringReader(xmlStr);

                return ((Binary)mySerializer.Deserialize(sr));
            }
            catch
            {
                return (new Binary());
            }
        }

        /// <summary>
        /// Each call builds a new XmlSerializer for the runtime type and writes the whole object
        /// into a fresh string.
        /// </summary>
        public string ToXmlString()
        {
            StringWriter writer = new StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
            xmlSerializer.Serialize(writer, this);
            return writer.ToString();
        }
        #endregion

        // Defines comparison 
        public static bool operator ==(Binary a, Binary b)
        {
            // The casts to object keep these null checks from recursing into the operator; two
            // nulls are equal, and a single null is not.
            if (((object)a != null) && ((object)b == null))
            {
                return (false);
            }
            if (((object)a == null) && ((object)b != null))
            {
                return (false);
            }
            if (((object)a == null) && ((object)b == null))
            {
                return (true);
            }

            return a.MyEquals(b);
        }
        public static bool operator !=(Binary a, Binary b)
        {
            if (((object)a != null) && ((object)b == null))
            {
                return (true);
            }
            if (((object)a == null) && ((object)b != null))
            {
                return (true);
            }
            if (((object)a == null) && ((object)b == null))
            {
                return (false);
            }

            return !a.MyEquals(b);
        }

        public override bool Equals(object obj)
        {
            return MyEquals(obj);
        }

        /// <summary>
        /// The name's hash is multiplied by 397 before the XOR with the path's, so swapping name
        /// and path does not always give the same hash; a null string counts as 0.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return ((_name == null ? 0 : _name.GetHashCode()) * 397) ^ (_path == null ? 0 : _path.GetHashCode());
            }
        }

        /// <summary>
        /// Compares Name and Path, the public read/write properties, by reading each one from both
        /// objects; reading them from an object that is not a Binary throws, and the catch returns
        /// false.
        /// </summary>
        private bool MyEquals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                {
                    return (false);
                }

                Type MyType = typeof(Binary);
                PropertyInfo[] props = MyType.GetProperties();
                foreach (PropertyInfo pi in props)
                {
                    if (pi.CanRead && pi.CanWrite)
                    {
                        object val1 = MyType.GetProperty(pi.Name).GetValue(this, null);
                        object val2 = MyType.GetProperty(pi.Name).GetValue(obj, null);

                        // The check runs in both directions, so a null on one side and a value on
                        // the other gives false, while two nulls pass.
                        if (val1 != null)
                        {
                            if (!val1.Equals(val2))
                            {
                                return (false);
                            }
                        }
                        if (val2 != null)
                        {
                            if (!val2.Equals(val1))
                            {
                                return (false);
                            }
                        }
                    }
                }

                return (true);
            }
            catch
            {
                return (false);
            }
        }

        public override string ToString()
        {
            return ("Name=" + _name + " Path=" + _path);
        }
    }
}
