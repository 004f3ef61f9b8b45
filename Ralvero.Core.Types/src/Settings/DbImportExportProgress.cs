/*
 * Keeps a list of per-task progress records and round-trips it through XmlSerializer, falling back
 * to an empty instance when the input is empty or cannot be parsed. GetLastImportExportDtUtc reads
 * the last import/export time for one task id. Equality compares the serialized XML text.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Ralvero.Core.Types.Xml;

namespace Ralvero.Core.Types.Settings
{
    [Serializable]
    public class DbImportExportProgress
    {
        public static DbImportExportProgress FromXmlStr(String xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "") { return new DbImportExportProgress(); }
                XmlSerializer serializer = new XmlSerializer(typeof(DbImportExportProgress));
                StringReader reader = new StringReader(xmlSettings);
                return (DbImportExportProgress)serializer.Deserialize(reader);
            }
            catch
            {
                return new DbImportExportProgress();
            }
        }

        public String ToXmlString()
        {
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(writer, this);
            return writer.ToString();
        }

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
        /// Records are matched by Settings.Id, and nothing stops two records from sharing an id.
        /// </summary>
        public List<DbTaskProgress> TaskList = new List<DbTaskProgress>();

        /// <summary>
        /// Scans the whole list and keeps the time of the last record whose Settings.Id matches, so
        /// with duplicates the later entry wins. DateTime.MinValue means no record has that id.
        /// </summary>
        public DateTime GetLastImportExportDtUtc(int id)
        {
            DateTime dt = DateTime.MinValue;
            foreach (DbTaskProgress taskProgress in TaskList)
            { 
                if (taskProgress.Settings.Id == id)
                {
                    dt = taskProgress.LastImportExportDateTimeUtc;
                }
            }
            return dt;
        }

        /// <summary>
        /// Equal when both are null; otherwise equal only when the XML is identical, so every task
        /// record and timestamp counts.
        /// </summary>
        public static bool operator ==(DbImportExportProgress a, DbImportExportProgress b)
        {
            if ((object)a != null && (object)b == null) { return false; }
            if ((object)a == null && (object)b != null) { return false; }
            if ((object)a == null && (object)b == null) { return true; }
            return (a.ToXmlString() == b.ToXmlString());
        }

        public static bool operator !=(DbImportExportProgress a, DbImportExportProgress b)
        {
            if ((object)a != null && (object)b == null) { return true; }
            if ((object)a == null && (object)b != null) { return true; }
            if ((object)a == null && (object)b == null) { return false; }
            return (a.ToXmlString() != b.ToXmlString());
        }

        /// <summary>
        /// A null argument or an object that is not a DbImportExportProgress raises an exception
        /// inside the try and ends in false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == System.DBNull.Value.GetType()) { return false; }
                return this.ToXmlString() == (obj as DbImportExportProgress).ToXmlString();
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
