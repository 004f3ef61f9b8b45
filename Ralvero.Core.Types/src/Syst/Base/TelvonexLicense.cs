/*
 * Holds the parts of a license key as public string fields, which XmlSerializer maps to child
 * elements of a "LicenseKey" root. FromXmlStrWithEx deserializes and lets errors reach the caller,
 * and FromXmlStr wraps it and returns an empty instance with all fields null on any error.
 * ToXmlString writes the same shape back. The == and != operators settle null cases themselves and
 * otherwise call MyEquals, as Equals does.
 */
using Ralvero.Core.Controls.Languages;
using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Syst.Base
{
    [XmlRootAttribute("LicenseKey")]
    [XmlType("LicenseKey")]
    public class TelvonexLicense
    {

        /// <summary>
        /// Each field becomes a child element with the field's name, such as ApplicationID, and
        /// stays null until XML supplies it.
        /// </summary>
        public string Info;
        public string FormatVersion;
        public string ApplicationID;
        public string MinimumMajorVersion;
        public string MinimumMinorVersion;
        public string MaximumMajorVersion;
        public string MaximumMinorVersion;
        public string ExpirationDate;
        public string DeviceID;
        public string SignatureKeyID;
        public string Signature;

        public TelvonexLicense() { }

        public static TelvonexLicense FromXmlStr(string xmlStr)
        {
            try
            {
                return FromXmlStrWithEx(xmlStr);
            }
            catch
            {
                return (new TelvonexLicense());
            }
        }

        /// <summary>
        /// Null or empty input gives an empty instance; malformed XML or a different root element
        /// makes Deserialize throw.
        /// </summary>
        public static TelvonexLicense FromXmlStrWithEx(string xmlStr)
        {
            if (xmlStr == null || xmlStr == "")
            {
                return (new TelvonexLicense());
            }
            XmlSerializer mySerializer = new XmlSerializer(typeof(TelvonexLicense));
            StringReader sr = new StringReader(xmlStr);

            return (TelvonexLicense)mySerializer.Deserialize(sr);
        }

        // Defines comparison 
        public static bool operator ==(TelvonexLicense a, TelvonexLicense b)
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
        public static bool operator !=(TelvonexLicense a, TelvonexLicense b)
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
        /// Returns false for null or DBNull and for any exception raised during the comparison.
        /// </summary>
        private bool MyEquals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                {
                    return (false);
                }

                Type MyType = typeof(TelvonexLicense);
                PropertyInfo[] props = MyType.GetProperties();
                foreach (PropertyInfo pi in props)
                {
                    if (pi.CanRead && pi.CanWrite)
                    {
                        object val1 = MyType.GetProperty(pi.Name).GetValue(this, null);
                        object val2 = MyType.GetProperty(pi.Name).GetValue(obj, null);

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

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Serializes with the runtime type, so a derived class would also write its own extra
        /// members.
        /// </summary>
        public string ToXmlString()
        {
            StringWriter writer = new StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
            xmlSerializer.Serialize(writer, this);
            return writer.ToString();
        }
    }
}
