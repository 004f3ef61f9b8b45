/*
 * Holds a list of named measurement points and converts it to and from XML, with a Data root and
 * one Point element per entry. Points are appended with AddPoint and written by ToXmlString as
 * indented XML without declaration or namespace attributes, while FromXmlStr turns bad or empty
 * input into an empty instance. Equality compares the points in order through LogPoint.Equals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Ralvero.Core.TypesBase.Syst.Data
{
    [XmlRoot("Data")]
    public class LogData
    {
        #region Constructors
        /// <summary>
        /// Points has no setter, so this list is the one AddPoint fills and the XmlSerializer adds
        /// deserialized Point elements to.
        /// </summary>
        public LogData() { Points = new List<LogPoint>(); }
        #endregion

        #region Properties
        [XmlElement("Point")]
        public List<LogPoint> Points { get; }

        #endregion

        #region Operators
        public static bool operator ==(LogData a, LogData b)
        {
            if ((object)a != null && (object)b == null)
                return false;
            if ((object)a == null && (object)b != null)
                return false;
            if ((object)a == null && (object)b == null)
                return true;
            // Both non-null: compared through MyEquals, which compares Points item by item.
            return a.MyEquals(b);
        }

        public static bool operator !=(LogData a, LogData b)
        {
            if ((object)a != null && (object)b == null)
                return true;
            if ((object)a == null && (object)b != null)
                return true;
            if ((object)a == null && (object)b == null)
                return false;
            return !a.MyEquals(b);
        }
        #endregion

        #region Methods

        public static LogData FromXmlStr(string xmlStr)
        {
            try
            {
                // Null, empty or malformed XML yields an empty LogData rather than an exception.
                if (string.IsNullOrEmpty(xmlStr)) { return new LogData(); }
                XmlSerializer serializer = new XmlSerializer(typeof(LogData));
                StringReader reader = new StringReader(xmlStr);
                return (LogData)serializer.Deserialize(reader);
            }
            catch
            {
                return new LogData();
            }
        }
        public override bool Equals(object obj)
        {
            return this.MyEquals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Each point is appended at the end, so the order of calls sets the order in the XML and
        /// in equality checks.
        /// </summary>
        public void AddPoint(string name, double value, string unit)
        {
            LogPoint point = new LogPoint(name, value, unit);
            Points.Add(point);
        }

        public string ToXmlString()
        {
            // The single empty namespace keeps the serializer from adding xmlns:xsi and xmlns:xsd
            // attributes to the root.
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces(new XmlQualifiedName[] { XmlQualifiedName.Empty });
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;
            StringWriter writer = new StringWriter();

            using (XmlWriter xwriter = XmlWriter.Create(writer, settings))
            {
                serializer.Serialize(xwriter, this, ns);

                return writer.ToString();
            }
        }
        private bool MyEquals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull")) { return false; }
                // Rejecting other types first keeps the cast to LogData further down from
                // throwing.
                if (!(obj is LogData)) { return false; }
                System.Type myType = typeof(LogData);
                System.Reflection.PropertyInfo[] props = myType.GetProperties();
                foreach (System.Reflection.PropertyInfo prop in props)
                {
                    // Points is get-only, so this loop finds no property to compare; the Points
                    // check below decides the result.
                    if (prop.CanRead && prop.CanWrite)
                    {
                        object value1 = myType.GetProperty(prop.Name).GetValue(this, null); // if property type is a class, it must implements this method too.
                        object value2 = myType.GetProperty(prop.Name).GetValue(obj, null);
                        if ((value1 != null) && !value1.Equals(value2)) { return false; }
                        if ((value2 != null) && !value2.Equals(value1)) { return false; }
                    }
                }
                // SequenceEqual needs equal counts and pairwise LogPoint.Equals in the same order,
                // so the same points in another order are unequal, while two empty lists are
                // equal.
                if (!Points.SequenceEqual(((LogData)obj).Points)) { return false; }
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
