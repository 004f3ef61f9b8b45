/*
 * Holds one named data export user and converts it to and from XML text in the same way as the
 * settings class, with Name as its only serialized value. Equality compares the serialized XML, so
 * two users are equal exactly when their names match, and the hash code is derived from Name to
 * agree with that.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Settings.Interface.DataExport
{
    [Serializable]
    public class DataExportUser
    {
        public const string PROP_NAME = "Name";

        public string Name { get; set; }

        public static DataExportUser FromXmlStr(string xmlSettings)
        {
            try
            {

                // Null, empty or unparsable text all produce a user whose Name is null.
                if (xmlSettings == null || xmlSettings == "")
                {

                    return new DataExportUser();
                }

                XmlSerializer desXmlSerializer = new XmlSerializer(typeof(DataExportUser));
                StringReader xmlReader = new StringReader(xmlSettings);

                return (DataExportUser)desXmlSerializer.Deserialize(xmlReader);
            }
            catch
            {
                return new DataExportUser();
            }
        }

        public DataExportUser(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Required by XmlSerializer, which creates the object through this constructor and then
        /// sets Name from the XML; Name stays null here.
        /// </summary>
        public DataExportUser()
        {
        }

        public string ToXmlString()
        {

            StringWriter xmlWriter = new StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
            xmlSerializer.Serialize(xmlWriter, this);
            return xmlWriter.ToString();
        }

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

        /// <summary>
        /// Two nulls are equal and a single null is not; otherwise the XML texts are compared, e.g.
        /// users named "a" and "a" are equal, while "a" and "A" are not.
        /// </summary>
        public static bool operator ==(DataExportUser a, DataExportUser b)
        {
            if ((object)a != null && (object)b == null)
                return false;
            if ((object)a == null && (object)b != null)
                return false;
            if ((object)a == null && (object)b == null)
                return true;
            return a.ToXmlString() == b.ToXmlString();
        }

        public static bool operator !=(DataExportUser a, DataExportUser b)
        {
            if ((object)a != null && (object)b == null)
                return true;
            if ((object)a == null && (object)b != null)
                return true;
            if ((object)a == null && (object)b == null)
                return false;
            return a.ToXmlString() != b.ToXmlString();
        }

        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == typeof(DBNull))
                    return false;
                return this.ToXmlString() == ((DataExportUser)obj).ToXmlString();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A null Name hashes to 0 and any other name uses the string hash, so users that compare
        /// equal also hash equal.
        /// </summary>
        public override int GetHashCode()
        {
            return Name == null ? 0 : Name.GetHashCode();
        }
    }
}
