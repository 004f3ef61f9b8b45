/*
 * Models one application entry read from XML whose root element is "application", with every value
 * held as a string attribute. FromXmlStrWithEx deserializes and lets errors through, and
 * FromXmlStr wraps it and falls back to an empty instance. IsValid, IsRalvero and IsRunning test
 * the License, Vendor and Status text. Equality and hashing both walk the public read/write
 * properties by reflection, so a new property of that kind joins both without further change.
 */
using Ralvero.Core.Controls.Languages;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Syst.Base
{
    // application name="Ipsec LDAP Support" 
    // niceName="Ipsec LDAP Support" 
    // vendor="Telvonex Communications AB" 
    // version="2.0" 
    // applicationid="2085"
    // license="Valid" 
    // licenseExpirationDate="2007-05-05?/> 
    // status="Running" 
    // configurationPage="config.xml">
    // validationResult="" /> 

    [XmlRootAttribute("application")]
    [XmlType("application")]
    public class TelvonexApplication
    {

        #region propriétés

        /// <summary>
        /// Each property is written as an XML attribute named exactly like the property, because
        /// XmlAttribute is given no name.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string NiceName { get; set; }

        [XmlAttribute]
        public string Vendor { get; set; }

        [XmlAttribute]
        public string Version { get; set; }

        [XmlAttribute]
        public string ApplicationID { get; set; }

        [XmlAttribute]
        public string License { get; set; }

        [XmlAttribute]
        public string LicenseExpirationDate { get; set; }

        [XmlAttribute]
        public string Status { get; set; }

        [XmlAttribute]
        public string ConfigurationPage { get; set; }

        [XmlAttribute]
        public string ValidationResult { get; set; }

        #endregion 

        /// <summary>
        /// Compares the whole lowercased license text to "valid", so "Valid" and "VALID" count but
        /// " valid" does not; a null License throws.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (License.ToLower() == "valid") return (true);
                return (false);
            }
        }

        /// <summary>
        /// True when the vendor contains "ralvero" anywhere, in any case. Vendor must be set.
        /// </summary>
        public bool IsRalvero
        {
            get
            {
                if (Vendor.ToLower().Contains("ralvero"))
                    return (true);
                return (false);
            }
        }

        /// <summary>
        /// Any status that contains "running", in any case, counts; a null Status throws.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                if (Status.ToLower().Contains("running"))
                    return (true);
                return (false);
            }
        }

        public TelvonexApplication() { }

        /// <summary>
        /// Never throws: bad XML gives an application with all properties null, and IsValid,
        /// IsRalvero and IsRunning then throw on it.
        /// </summary>
        public static TelvonexApplication FromXmlStr(string xmlStr)
        {
            try
            {
                return FromXmlStrWithEx(xmlStr);
            }
            catch
            {
                return (new TelvonexApplication());
            }
        }

        /// <summary>
        /// Null or empty input returns a new instance with all properties null; malformed XML makes
        /// Deserialize throw to the caller.
        /// </summary>
        public static TelvonexApplication FromXmlStrWithEx(string xmlStr)
        {
            if (xmlStr == null || xmlStr == "")
            {
                return (new TelvonexApplication());
            }
            XmlSerializer mySerializer = new XmlSerializer(typeof(TelvonexApplication));
            StringReader sr = new StringReader(xmlStr);

            return (TelvonexApplication)mySerializer.Deserialize(sr);
        }

        // Defines comparison 
        public static bool operator ==(TelvonexApplication a, TelvonexApplication b)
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
        public static bool operator !=(TelvonexApplication a, TelvonexApplication b)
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

        private bool MyEquals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                {
                    return (false);
                }

                Type MyType = typeof(TelvonexApplication);
                // Only public read/write properties take part, so the computed IsValid, IsRalvero
                // and IsRunning are skipped.
                PropertyInfo[] props = MyType.GetProperties();
                foreach (PropertyInfo pi in props)
                {
                    if (pi.CanRead && pi.CanWrite)
                    {
                        object val1 = MyType.GetProperty(pi.Name).GetValue(this, null);
                        object val2 = MyType.GetProperty(pi.Name).GetValue(obj, null);

                        // Each value is compared in both directions, so null against a value gives
                        // false and two nulls match.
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

        /// <summary>
        /// Starts at 17 and, for each read/write property, multiplies by 31 and adds the value's
        /// hash, with null as 0 and overflow wrapping. It walks the same properties that MyEquals
        /// compares, so equal instances get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 17;
            foreach (PropertyInfo pi in typeof(TelvonexApplication).GetProperties())
            {
                if (pi.CanRead && pi.CanWrite)
                {
                    object val = pi.GetValue(this, null);
                    hash = unchecked(hash * 31 + (val == null ? 0 : val.GetHashCode()));
                }
            }
            return hash;
        }

        public string ToXmlString()
        {
            StringWriter writer = new StringWriter();
            XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
            xmlSerializer.Serialize(writer, this);
            return writer.ToString();
        }

        public override string ToString()
        {
            return (Name + " " + Version + " " + License);
        }

        /// <summary>
        /// Maps Name to Name, Vendor to Manufacturer and Status to State; the other properties are
        /// not carried over.
        /// </summary>
        public ServiceState ToServiceState()
        {
            return (new ServiceState()
            {
                Name = Name,
                Manufacturer = Vendor,
                State = Status
            });
        }
    }
}
