/*
 * Holds a camera's model, serial number, version strings, CPU and its list of applications as
 * public fields. Instances are compared by their serialized XML text.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Syst.Base
{
    public class TelvonexCameraInfo
    {
        #region variables

        public string Model = "";
        public string SerialNumber = "";
        public string FirmwareVersion = "";
        public string VapixVersion = "";
        public string Cpu = "";

        /// <summary>
        /// Serialized as a nested list of application elements; since comparison goes through the
        /// XML text, the same applications in a different order make two instances unequal.
        /// </summary>
        public List<TelvonexApplication> Applications = new List<TelvonexApplication>();

        #endregion

        public TelvonexCameraInfo() { }

        // Defines comparison 
        public static bool operator ==(TelvonexCameraInfo a, TelvonexCameraInfo b)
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

            return a.ToXmlString() == b.ToXmlString();
        }
        public static bool operator !=(TelvonexCameraInfo a, TelvonexCameraInfo b)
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
            // The is test makes null and any other type return false without throwing.
            if (!(obj is TelvonexCameraInfo))
            {
                return (false);
            }
            return this.ToXmlString() == ((TelvonexCameraInfo)obj).ToXmlString();
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Builds a new serializer on each call, and every == or != comparison of two non-null
        /// instances calls it twice.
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
