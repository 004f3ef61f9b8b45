/*
 * Records the progress of one database task (its settings, last update and last import/export
 * times, remaining objects to sync, task state and a path-valid flag). It uses the same XML
 * round-trip and XML-text equality as the other settings types. The constructor starts every
 * record in the Idle state, including the fallback record from FromXmlStr.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using Ralvero.Core.Types.Xml;

namespace Ralvero.Core.Types.Settings
{
    [Serializable]
    public class DbTaskProgress
    {
        /// <summary>
        /// The PROP_ constants name the properties as strings for lookup by name.
        /// </summary>
        public const string PROP_SETTINGS = "Settings";
        public DbTaskSettings Settings { get; set; }

        public const string PROP_LASTUPDATE_DATETIME_UTC = "LastUpdateDateTimeUtc";
        public DateTime LastUpdateDateTimeUtc { get; set; }

        public const string PROP_LASTIMPORTEXPORT_DATETIME_UTC = "LastImportExportDateTimeUtc";
        public DateTime LastImportExportDateTimeUtc { get; set; }

        public const string PROP_NBREMAININGOBJ = "NbRemainingObjToSync";
        public int NbRemainingObjToSync { get; set; }

        public const string PROP_TASTSTATE = "TaskState";
        public TaskState State { get; set; }

        public const string PROP_ISPATHVALID = "IsPathValid";
        public bool IsPathValid { get; set; }

        /// <summary>
        /// XmlSerializer calls this constructor before applying XML values, so State stays Idle
        /// only when the XML has no State element.
        /// </summary>
        public DbTaskProgress()
        {
            State = TaskState.IDLE();
        }

        /// <summary>
        /// Null, empty or unparsable XML returns a new Idle record whose Settings is null, so
        /// callers reading Settings must allow for null.
        /// </summary>
        public static DbTaskProgress FromXmlStr(String xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "") { return new DbTaskProgress(); }
                XmlSerializer serializer = new XmlSerializer(typeof(DbTaskProgress));
                StringReader reader = new StringReader(xmlSettings);
                return (DbTaskProgress)serializer.Deserialize(reader);
            }
            catch
            {
                return new DbTaskProgress();
            }
        }

        public String ToXmlString()
        {
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(writer, this);
            return writer.ToString();
        }

        /// <summary>
        /// Overwrites fileName, and reports a failure to open or write as false rather than as an
        /// exception.
        /// </summary>
        public bool ToXmlFile(String fileName)
        {
            try
            {
                TextWriter writer = new StreamWriter(fileName);
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(writer, this);
                writer.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Compares the full XML text, so two records that differ only in a timestamp are unequal;
        /// two nulls are equal.
        /// </summary>
        public static bool operator ==(DbTaskProgress a, DbTaskProgress b)
        {
            if ((object)a != null && (object)b == null) { return false; }
            if ((object)a == null && (object)b != null) { return false; }
            if ((object)a == null && (object)b == null) { return true; }
            return (a.ToXmlString() == b.ToXmlString());
        }

        public static bool operator !=(DbTaskProgress a, DbTaskProgress b)
        {
            if ((object)a != null && (object)b == null) { return true; }
            if ((object)a == null && (object)b != null) { return true; }
            if ((object)a == null && (object)b == null) { return false; }
            return (a.ToXmlString() != b.ToXmlString());
        }

        /// <summary>
        /// A null argument or an object of another type makes the call throw inside the try, which
        /// returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == System.DBNull.Value.GetType()) { return false; }
                return this.ToXmlString() == (obj as DbTaskProgress).ToXmlString();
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
