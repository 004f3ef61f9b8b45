/*
 * Holds the connection, limit and user settings of a data export server and converts them to and
 * from XML text with XmlSerializer. The constructor supplies the defaults that FromXmlStr keeps
 * for any element missing from the input. Equality is decided by comparing the serialized XML of
 * two instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Settings.Interface.DataExport
{
    [Serializable]
    public class DataExportSettings
    {
        public string ServerAddress
        {
            get;
            set;
        }

        public int ServerPort
        {
            get;
            set;
        }

        public int NbClientMax
        {
            get;
            set;
        }

        public int MessageSizeMaxByte
        {
            get;
            set;
        }

        public int KeepAlivePeriodSec
        {
            get;
            set;
        }

        public int SubscriptionPeriodSec
        {
            get;
            set;
        }

        public int MessageTimeOutMSec
        {
            get;
            set;
        }

        /// <summary>
        /// Created empty by the constructor, so items can be added without a null check. Its order
        /// is part of the equality check, because the XML lists users in order.
        /// </summary>
        public List<DataExportUser> Users
        {
            get;
            set;
        }

        public IncFilterSettings IncFilter
        {
            get;
            set;
        }

        public string SiteRefKeyName { get; set; }

        public static DataExportSettings FromXmlStr(string xmlSettings)
        {
            try
            {

                if (xmlSettings == null || xmlSettings == "")
                {

                    return new DataExportSettings();
                }

                XmlSerializer desXmlSerializer = new XmlSerializer(typeof(DataExportSettings));
                StringReader xmlReader = new StringReader(xmlSettings);

                return (DataExportSettings)desXmlSerializer.Deserialize(xmlReader);
            }
            catch
            {
                // Malformed XML, or XML for another type, ends here and gives the same default
                // instance as null or empty input, so callers cannot tell bad text from no text.
                return new DataExportSettings();
            }
        }

        /// <summary>
        /// XmlSerializer calls this parameterless constructor before filling in elements, so these
        /// values survive for any element absent from the XML.
        /// </summary>
        public DataExportSettings()
        {
            MessageSizeMaxByte = 100000000;
            ServerPort = 34000;
            NbClientMax = 1;
            KeepAlivePeriodSec = 10;
            SubscriptionPeriodSec = 60;
            MessageTimeOutMSec = 5000;
            IncFilter = new IncFilterSettings();
            Users = new List<DataExportUser>();
        }

        public string ToXmlString()
        {

            StringWriter xmlWriter = new StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
            xmlSerializer.Serialize(xmlWriter, this);
            return xmlWriter.ToString();
        }

        /// <summary>
        /// Overwrites any existing file, and returns false instead of throwing when the path cannot
        /// be opened or serialization fails.
        /// </summary>
        public bool ToXmlFile(string fileName)
        {
            try
            {
                TextWriter file = new StreamWriter(fileName);
                XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
                xmlSerializer.Serialize(file, this);
                file.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool operator ==(DataExportSettings a, DataExportSettings b)
        {
            // The casts to object force a reference comparison, which keeps these null checks from
            // calling this operator again. Both null counts as equal, and one null as unequal.
            if ((object)a != null && (object)b == null)
                return false;
            if ((object)a == null && (object)b != null)
                return false;
            if ((object)a == null && (object)b == null)
                return true;
            return a.ToXmlString() == b.ToXmlString();
        }

        public static bool operator !=(DataExportSettings a, DataExportSettings b)
        {
            if ((object)a != null && (object)b == null)
                return true;
            if ((object)a == null && (object)b != null)
                return true;
            if ((object)a == null && (object)b == null)
                return false;
            return a.ToXmlString() != b.ToXmlString();
        }

        /// <summary>
        /// A null argument throws inside GetType and an object of another type throws at the cast;
        /// both are caught and give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == typeof(DBNull))
                    return false;
                return this.ToXmlString() == ((DataExportSettings)obj).ToXmlString();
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
    }
}
