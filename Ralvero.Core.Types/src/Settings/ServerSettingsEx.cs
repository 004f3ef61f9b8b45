/*
 * Holds alternative-IP redundancy settings and converts them to and from XML text with
 * XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace Ralvero.Core.Types.Settings
{
    [Serializable]
    public class ServerSettingsEx
    {
        /// <summary>
        /// Exceptions are not caught: malformed XML reaches the caller, and a null string makes the
        /// StringReader constructor throw.
        /// </summary>
        public static ServerSettingsEx GetServerSettingsExFromXmlString(string xml)
        {
            var serializer = new XmlSerializer(typeof(ServerSettingsEx));
            using (StringReader reader = new StringReader(xml))
            {
                return (ServerSettingsEx)serializer.Deserialize(reader);
            }
        }

        public string ToXmlString()
        {
            var serializer = new XmlSerializer(typeof(ServerSettingsEx));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, this);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Created with the instance, so this field is not null before deserialization; its strings
        /// and lists start null.
        /// </summary>
        public AlternativeIpRedudancy AlternativeIpRedudancyConfig = new AlternativeIpRedudancy();

        /// <summary>
        /// Plain container for the alternative IP, a referent IP for the master and two slaves, and
        /// each one's list of available IPs.
        /// </summary>
        public class AlternativeIpRedudancy
        {
            public string AlternativeIp { get; set; }
            public string MasterReferentIp { get; set; }
            public string FirstSlaveReferentIp { get; set; }
            public string SecondSlaveReferentIp { get; set; }

            public List<string> MasterAvailableIp { get; set; }
            public List<string> FirstSlaveAvailableIp { get; set; }
            public List<string> SecondSlaveAvailableIp { get; set; }
        }
    }
}
