/*
 * Holds the list of screen settings for a media manager application and converts the whole object
 * to and from an XML string with XmlSerializer. Loading never throws: null, empty or unparsable
 * input gives a fresh object with an empty ListScreen.
 */
using System;
using System.Collections.Generic;
namespace Ralvero.Core.Types.Gui.MediaManager
{
	/// <summary>
	/// Enregistre les paramètres d'une app. MediaManager
	/// </summary>
	[ Serializable() ]
	public class MediaManagerSettings
	{
		// Public members
		/// <summary>
		/// List of all screens attributed to media manager
		/// </summary>
		public List<ScreenSettings> ListScreen = new List<ScreenSettings>();
		
		#region Contructors
		public MediaManagerSettings()
		{
		}
		#endregion Contructors

		#region Load and save settings from/to string
		// Load from string
		public static MediaManagerSettings MediaManagerSettingsFromXmlStr(string xmlSettings)
		{
			try
			{
				// An empty or null string and any deserialization exception are handled the same
				// way, so malformed XML can't be told apart from no settings.
				if((xmlSettings == null) || (xmlSettings == ""))
					return new MediaManagerSettings();
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(MediaManagerSettings));
				System.IO.StringReader stringReader = new System.IO.StringReader(xmlSettings);
				return (MediaManagerSettings) serializer.Deserialize(stringReader);
			}
			catch
			{
				return new MediaManagerSettings();
			}
		}
		
		// Save to string
		public string ToXmlString()
		{
			System.IO.StringWriter stringWriter = new System.IO.StringWriter();
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
			serializer.Serialize(stringWriter, this);
			return stringWriter.ToString();
		}
		#endregion Load and save settings from/to string
	}
}
