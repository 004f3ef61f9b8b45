/*
 * Describes a file together with the computer it belongs to (name, IP, type), its size in
 * megabytes and a timestamp, and raises PropertyChanged whenever a setter changes a value. It
 * converts to and from XML text with XmlSerializer, and optionally through
 * Ralvero.Core.Syst.Compression for a compressed string form. Both readers return a default
 * instance on null, empty or unreadable input. Equality serializes both sides and compares the XML
 * text, so every serialized property takes part in it.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Syst.Base
{
    public class FileInfo : INotifyPropertyChanged
    {


        #region INotifyPropertyChanged

        /// <summary>
        /// Raised by each setter only when the new value differs, carrying that property's PROP_
        /// constant as the name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion // INotifyPropertyChanged

        #region Properties

        /// <summary>
        /// Each PROP_ constant holds the same text as its property name, so handlers can compare
        /// against these constants instead of literals.
        /// </summary>
        public const string PROP_DATETIME = "DateTime";
        /// <summary>
        /// DateTime.MinValue stands for a time that was never set.
        /// </summary>
        private DateTime _dateTime = DateTime.MinValue;
        public DateTime DateTime
        {
            get { return this._dateTime; }
            set
            {
                if (_dateTime != value)
                {
                    _dateTime = value;
                    NotifyPropertyChanged(PROP_DATETIME);
                }
            }
        }

        public const string PROP_COMPUTERNAME = "ComputerName";
        private string _computerName = "";
        public string ComputerName
        {
            get { return this._computerName; }
            set
            {
                if (_computerName != value)
                {
                    _computerName = value;
                    NotifyPropertyChanged(PROP_COMPUTERNAME);
                }
            }
        }

        public const string PROP_COMPUTERIP = "ComputerIp";
        private string _computerIp = "";
        public string ComputerIp
        {
            get { return this._computerIp; }
            set
            {
                if (_computerIp != value)
                {
                    _computerIp = value;
                    NotifyPropertyChanged(PROP_COMPUTERIP);
                }
            }
        }

        public const string PROP_COMPUTERTYPE = "ComputerType";
        private string _computerType = "";
        public string ComputerType
        {
            get { return this._computerType; }
            set
            {
                if (_computerType != value)
                {
                    _computerType = value;
                    NotifyPropertyChanged(PROP_COMPUTERTYPE);
                }
            }
        }

        public const string PROP_SIZEMB = "SizeMB";
        /// <summary>
        /// Starts at -1, so an instance that was never given a size can be told apart from one
        /// sized at zero.
        /// </summary>
        private double _sizeMB = -1;
        public double SizeMB
        {
            get { return this._sizeMB; }
            set
            {
                if (_sizeMB != value)
                {
                    _sizeMB = value;
                    NotifyPropertyChanged(PROP_SIZEMB);
                }
            }
        }

        public const string PROP_FILENAME = "FileName";
        private string _fileName = "";
        public string FileName
        {
            get { return this._fileName; }
            set
            {
                if (_fileName != value)
                {
                    _fileName = value;
                    NotifyPropertyChanged(PROP_FILENAME);
                }
            }
        }

        #endregion 

        public FileInfo() { }

        #region Xml

        /// <summary>
        /// Null or empty input and any failure while deserializing give a new default instance, so
        /// the caller never sees an error for a bad string.
        /// </summary>
        public static FileInfo FileInfoFromXmlStr(string xmlStr)
        {
            try
            {
                if (xmlStr == null || xmlStr == "")
                {
                    return (new FileInfo());
                }
                XmlSerializer mySerializer = new XmlSerializer(typeof(FileInfo));
                System.IO.StringReader sr = new System.IO.StringReader(xmlStr);

                return ((FileInfo)mySerializer.Deserialize(sr));
            }
            catch
            {
                return (new FileInfo());
            }
        }

        /// <summary>
        /// Reverses ToXmlEncodedString: the string is decompressed first and then deserialized, and
        /// a failure in either step also yields a default instance.
        /// </summary>
        public static FileInfo FileInfoFromXmlEncodedStr(string xmlEncodedStr)
        {
            try
            {
                if (xmlEncodedStr == null || xmlEncodedStr == "")
                {
                    return (new FileInfo());
                }
                string decodedStr = Ralvero.Core.Syst.Compression.Decompress_String(xmlEncodedStr);
                XmlSerializer mySerializer = new XmlSerializer(typeof(FileInfo));
                System.IO.StringReader sr = new System.IO.StringReader(decodedStr);
   
                return ((FileInfo)mySerializer.Deserialize(sr));
            }
            catch
            {
                return (new FileInfo());
            }
        }

        public string ToXmlString()
        {
            System.IO.StringWriter writer = new System.IO.StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
            xmlSerializer.Serialize(writer, this);
            return writer.ToString();
        }

        /// <summary>
        /// Produces the same XML as ToXmlString and passes it through Compress_String, so
        /// FileInfoFromXmlEncodedStr is the matching reader.
        /// </summary>
        public string ToXmlEncodedString()
        {
            System.IO.StringWriter writer = new System.IO.StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
            xmlSerializer.Serialize(writer, this);
            return Ralvero.Core.Syst.Compression.Compress_String(writer.ToString());
        }

        #endregion

        #region ==

        // Defines comparison 
        public static bool operator ==(FileInfo a, FileInfo b)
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

            // Comparing the serialized text covers every serialized property at once, at the cost
            // of two serializations per comparison.
            return a.ToXmlString() == b.ToXmlString();
        }
        public static bool operator !=(FileInfo a, FileInfo b)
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

            return a.ToXmlString() != b.ToXmlString();
        }

        public override bool Equals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                {
                    return (false);
                }

                // Casting an object that is not a FileInfo throws, and the catch reports that, or
                // any serialization error, as false.
                return (this.ToXmlString() == ((FileInfo)obj).ToXmlString());
            }
            catch
            {
                return (false);
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // The output puts the computer name in quotes, followed by the IP, the file name and
            // the date in parentheses; the date is formatted with the current culture.
            return ("\"" + ComputerName + "\" - " + ComputerIp + " - " + this.FileName + "(" + this.DateTime.ToString() + ")");
        }

        #endregion
    }
}
