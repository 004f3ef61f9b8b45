/*
 * Holds supervision timing and alert settings (ping loss count and timeout, check periods, and
 * incident triggers on tag errors or warnings) and moves them to and from XML. Empty or unreadable
 * input yields the defaults below. Equality compares the serialized XML text.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace Ralvero.Core.Types.Settings
{
    [Serializable]
    public class EqtSupervision
    {
        /// <summary>
        /// Defaults: an error after 3 lost pings, each ping waiting up to 1000 ms. The periods are
        /// in seconds, from 10 s for pings to 360 s for remote settings. Any int is accepted.
        /// </summary>
        public int NbLostPingForError = 3;
        public int PingTimeOutMSec = 1000;
        public int PingCheckPeriodSec = 10;
        public int FastCheckPeriodSec = 60;
        public int ThumbnailCheckPeriodSec = 60;
        public int SlowCheckPeriodSec = 120;
        public int RemoteSettingsPeriodSec = 360;
        public int EqtPoolingTimeOutSec = 120;
        public bool TriggerIncidentOnTagError = true;
        public bool TriggerIncidentOnTagWarning = false;

        /// <summary>
        /// Returns these defaults for null, empty or unparsable XML. In XML that parses, any
        /// missing element keeps its field initializer value.
        /// </summary>
        public static EqtSupervision FromXmlStr(String xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "") { return new EqtSupervision(); }
                XmlSerializer serializer = new XmlSerializer(typeof(EqtSupervision));
                StringReader reader = new StringReader(xmlSettings);
                return (EqtSupervision)serializer.Deserialize(reader);
            }
            catch
            {
                return new EqtSupervision();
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
        /// Overwrites the file; false means opening or writing it failed.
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
        /// Equal when both are null or when the XML texts match; a null and an instance are never
        /// equal.
        /// </summary>
        public static bool operator ==(EqtSupervision a, EqtSupervision b)
        {
            if ((object)a != null && (object)b == null) { return false; }
            if ((object)a == null && (object)b != null) { return false; }
            if ((object)a == null && (object)b == null) { return true; }
            return (a.ToXmlString() == b.ToXmlString());
        }

        public static bool operator !=(EqtSupervision a, EqtSupervision b)
        {
            if ((object)a != null && (object)b == null) { return true; }
            if ((object)a == null && (object)b != null) { return true; }
            if ((object)a == null && (object)b == null) { return false; }
            return (a.ToXmlString() != b.ToXmlString());
        }

        /// <summary>
        /// The exception from a null argument or a failed cast is caught, and the answer is false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == System.DBNull.Value.GetType()) { return false; }
                return this.ToXmlString() == (obj as EqtSupervision).ToXmlString();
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
