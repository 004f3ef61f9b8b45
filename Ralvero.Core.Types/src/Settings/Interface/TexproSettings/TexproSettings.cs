/*
 * Holds one port setting, 17777 by default, and converts it to and from XML text with
 * XmlSerializer. The public field _port is the only value written and read. IsSimilarTo compares
 * only that port.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace Ralvero.Core.Types.Settings.Interface.TexproSettings
{
	/// <summary>
	/// Class TexproSettings.	
	/// </summary>
	/// <stereotype type="data" />
	[Serializable()]
	public class TexproSettings
	{
		public int _port;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public TexproSettings()
		{
            _port = 17777;
		}

        public static TexproSettings TexproSettingsFromXmlStr(string xmlSettings)
        {
	        // Null or empty input returns the defaults. Malformed XML is not caught here, so the
	        // serializer's exception reaches the caller; XmlServerSettings.FromXmlStr instead
	        // falls back to defaults.
	        if (xmlSettings == null || xmlSettings == "")
	            return new TexproSettings();

	        TexproSettings zTexproSettings = new TexproSettings();
	        XmlSerializer deserializer = new XmlSerializer(typeof(TexproSettings));
	        StringReader stringReader = new StringReader(xmlSettings);
	        zTexproSettings = (TexproSettings)deserializer.Deserialize(stringReader);

	        return zTexproSettings;
        }

        public string ToXmlString()
        {
            var stringWriter = new StringWriter();
            var serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(stringWriter, this);

            return stringWriter.ToString();
        }

        public bool IsSimilarTo(TexproSettings settings)
        {
            // A null argument throws on settings._port and lands in the catch, so the result is
            // false rather than an exception.
            try
            {
                if (_port != settings._port)
                    return false;

                return true;            
            }

            catch (System.Exception)
            {                
                return false;
            }
        }

	}
}
