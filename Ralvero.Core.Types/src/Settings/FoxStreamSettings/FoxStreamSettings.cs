using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using Ralvero.Core.Types.Equipment.Settings;
using System.Collections.Generic;

namespace Ralvero.Core.Types.Settings.FoxStreamSettings
{
	/// <summary>
	/// Classe contenant les parametres pour la platine FoxStream
	/// </summary>
	[Serializable]
	public class FoxStreamClientSettings
	{
		/// <summary>
		/// Adresse ip de la platine
		/// </summary>
		public String Ip;

		/// <summary>
		/// Port de la platine
		/// </summary>
		public Int32 Port;

		/// <summary>
		/// Permet de savoir pour quelle camera on doit dans envoyer les requetes au chassis
		/// </summary>
		public BindingList<SettingsAnalyzerInput> CamIdList;

		/// <summary>
		/// Liste des différentes périodes de mesures disponible dans le chassis
		/// </summary>
		public BindingList<SettingsAnalyzer.MesPeriod> MesPeriodSecList;

		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public FoxStreamClientSettings()
		{
			// These defaults apply when FromXmlStr gets null or "", and for elements absent from
			// the XML.
			Ip = "127.0.0.1";
			Port = 4000;
			CamIdList = new BindingList<SettingsAnalyzerInput>();
			MesPeriodSecList = new BindingList<SettingsAnalyzer.MesPeriod>();
		}
		#endregion

		#region Methodes

		/// <summary>
		/// Creation de settings a partir d'une string xml
		/// </summary>
		/// <param name="xmlSettings">Settings en format xml</param>
		/// <returns></returns>
		public static FoxStreamClientSettings FromXmlStr(String xmlSettings)
		{
			// Unlike SCountSettings, malformed XML is not caught here: the exception from
			// Deserialize reaches the caller.
			if (xmlSettings == null || xmlSettings == "")
				return new FoxStreamClientSettings();
			XmlSerializer serializer = new XmlSerializer(typeof(FoxStreamClientSettings));
			System.IO.StringReader r = new System.IO.StringReader(xmlSettings);
			return (FoxStreamClientSettings)serializer.Deserialize(r);
		}

		/// <summary>
		/// Renvoi les settings en format xml
		/// </summary>
		/// <returns></returns>
		public string ToXmlString()
		{
			System.IO.StringWriter outStr = new StringWriter();
			XmlSerializer serializer = new XmlSerializer(this.GetType());
			serializer.Serialize(outStr, this);
			return outStr.ToString();
		}


        /// <summary>
        /// Lists are compared position by position, then Ip and Port. The same entries in a
        /// different order count as different.
        /// </summary>
        public bool IsSimilarTo(FoxStreamClientSettings settings)
        {
            if (settings == null)
                return false;

            // A null list on either side ends in the catch and returns false rather than throwing.
            try
            {
                if (this.CamIdList.Count != settings.CamIdList.Count)
                    return false;
                for (int i=0; i < this.CamIdList.Count; i++)
                {
                    // Elements are compared with their own type's != operator.
                    if (this.CamIdList[i] != settings.CamIdList[i])
                        return false;

                }
                if (this.MesPeriodSecList.Count != settings.MesPeriodSecList.Count)
                    return false;
                for (int i = 0; i < this.MesPeriodSecList.Count; i++)
                {
                    if (this.MesPeriodSecList[i] != settings.MesPeriodSecList[i])
                        return false;
                }
            }
            catch
            {
                return false;
            }

            if (this.Ip != settings.Ip)
                return false;

            if (this.Port != settings.Port)
                return false;

            return true;
        }

		#endregion
	} //FoxStreamClientSettings

	/// <summary>
	/// Classe contenant les parametres pour la platine FoxStream
	/// </summary>
	[Serializable]
	public class FoxStreamSettings
	{
		public List<FoxStreamClientSettings> ListClientSettings;

		#region Constructeurs
		/// <summary>
		/// Constructeur
		/// </summary>
		public FoxStreamSettings()
		{
			ListClientSettings = new List<FoxStreamClientSettings>();
		}
		#endregion

		#region Methodes

		/// <summary>
		/// Creation de settings a partir d'une string xml
		/// </summary>
		/// <param name="xmlSettings">Settings en format xml</param>
		/// <returns></returns>
		public static FoxStreamSettings FromXmlStr(String xmlSettings)
		{
			// Malformed XML throws to the caller. Only null or "" yields defaults.
			if (xmlSettings == null || xmlSettings == "")
				return new FoxStreamSettings();
			XmlSerializer serializer = new XmlSerializer(typeof(FoxStreamSettings));
			System.IO.StringReader r = new System.IO.StringReader(xmlSettings);
			return (FoxStreamSettings)serializer.Deserialize(r);
		}

		/// <summary>
		/// Renvoi les settings en format xml
		/// </summary>
		/// <returns></returns>
		public string ToXmlString()
		{
			System.IO.StringWriter outStr = new StringWriter();
			XmlSerializer serializer = new XmlSerializer(this.GetType());
			serializer.Serialize(outStr, this);
			return outStr.ToString();
		}

        /// <summary>
        /// Client settings are compared positionally, so reordering the list makes the objects
        /// dissimilar.
        /// </summary>
        public bool IsSimilarTo(FoxStreamSettings settings)
        {
            try
            {
                if (settings == null)
                    return false;

                if (ListClientSettings.Count != settings.ListClientSettings.Count)
                    return false;
                for (int i=0; i < ListClientSettings.Count; i++)
                {
                    if (!ListClientSettings[i].IsSimilarTo(settings.ListClientSettings[i]))
                        return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion
    } //FoxStreamSettings
}
