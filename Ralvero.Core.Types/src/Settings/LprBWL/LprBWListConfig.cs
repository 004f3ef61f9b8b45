using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.IO;

namespace Ralvero.Core.Types.Settings.LprBWL
{
	/// <summary>
	/// Class LprBWListConfig.	
	/// </summary>
	/// <stereotype type="data" />
	[Serializable()]
	public class LprBWListConfig
	{
        #region [Enum]
        /// <summary>
        /// Numeric values are written by name in the XML, so renaming a member breaks loading of
        /// saved settings, while renumbering does not.
        /// </summary>
        public enum EUpdateType
        {
            Automatic = 0,
            Manual = 1,
            NotDefined = 2
        }
        #endregion [Enum]
        #region [Param]
        // AutoUpdate
        public bool EnableNetworkSynchronization = false;

        // Accès au réseau
        public string NetworkUser = "";
        public string NetworkDomain = "";
        public string NetworkPwd = "";
        /// <summary>
        /// Chemin des listes BWL.
        /// </summary>
        public string NetworkPath = "";

        /// <summary>
        /// Fréquence de recherche de mise à jour
        /// </summary>
        public int PeriodicitySec = 30;

        /// <summary>
        /// Nationalité
        /// </summary>
        public bool UseNationality = false;

        // BLACK LISTE
        /// <summary>
        /// Date de création de la dernière liste noire.
        /// </summary>
        public DateTime LastBlackListFileDateTime = DateTime.MinValue;

        /// <summary>
        /// Date de la dernière mise à jour de la liste.
        /// </summary>
        public DateTime LastBlackListUpdateDateTime = DateTime.MinValue;

        /// <summary>
        /// Type de la dernière mise à jour de la liste.
        /// </summary>
        public EUpdateType LastBlackListUpdateType = EUpdateType.NotDefined;
        
        /// <summary>
        /// Taille du dernier fichier pour compression des listes.
        /// </summary>
        public uint BlackListFileSize = 0;

        public uint BlackListCheckSum = 0;

        // WHITE LISTE
        /// <summary>
        /// Date de création de la dernière liste blanche.
        /// </summary>
        public DateTime LastWhiteListFileDateTime = DateTime.MinValue;

        /// <summary>
        /// Date de la dernière mise à jour de la liste.
        /// </summary>
        public DateTime LastWhiteListUpdateDateTime = DateTime.MinValue;
        
        /// <summary>
        /// Type de la dernière mise à jour de la liste.
        /// </summary>
        public EUpdateType LastWhiteListUpdateType  = EUpdateType.NotDefined;

        /// <summary>
        /// Taille du fichier pour compression des listes.
        /// </summary>
        public uint WhiteListFileSize = 0;

        public uint WhiteListCheckSum = 0;
        #endregion [Param]
        #region [Cstor]
        /// <summary>
        /// Default constructor.
        /// </summary>
        public LprBWListConfig()
		{
		}

        /// <summary>
        /// Null, empty or unparsable XML all give a default instance, so a caller cannot tell a bad
        /// string from a missing one.
        /// </summary>
        public static LprBWListConfig FromXmlStr(string xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "")
                    return new LprBWListConfig();

                LprBWListConfig lprBWLConfig = new LprBWListConfig();
                XmlSerializer deserializer = new XmlSerializer(typeof(LprBWListConfig));
                StringReader stringReader = new StringReader(xmlSettings);
                // The instance built just above is replaced by the deserialized one; fields absent
                // from the XML keep their initializer values.
                lprBWLConfig = (LprBWListConfig)deserializer.Deserialize(stringReader);

                return lprBWLConfig;
            }
            catch
            {
                return new LprBWListConfig();
            }
        }
        #endregion [Cstor]
        #region [XML]
        /// <summary>
        /// The output is the basis of equality below, so any public field added to this class also
        /// takes part in comparisons.
        /// </summary>
        public string ToXmlString()
        {
            var stringWriter = new StringWriter();
            var serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(stringWriter, this);

            return stringWriter.ToString();
        }
        
        /// <summary>
        /// Any IO or serialization failure gives false instead of an exception.
        /// </summary>
        public bool ToXmlFile(string fileName)
        {
            try
            {
                TextWriter tw = new StreamWriter(fileName);
                XmlSerializer serializer = new XmlSerializer(GetType());
                serializer.Serialize(tw, this);
                tw.Close();
                return true;
            }
            catch { return false; }
        }
        #endregion [XML]            
        #region [Operator]

        /// <summary>
        /// Two configs are equal when their full XML text matches, so every field, including dates,
        /// sizes and checksums, must agree.
        /// </summary>
        public static bool operator ==(LprBWListConfig a, LprBWListConfig b)
        {                
            // If both are null, or both are same instance, return true.
            if (((object)a != null) && ((object)b == null))
                return false;
            if (((object)a == null) && ((object)b != null))
                return false;
            if (((object)a == null) && ((object)b == null))
                return true;

            // The builders add nothing to the strings; the result depends only on the two XML
            // texts.
            string a1;
            string a2;
            System.Text.StringBuilder aSb1 = new System.Text.StringBuilder();
            System.Text.StringBuilder aSb2 = new System.Text.StringBuilder();

            aSb1.Append(a.ToXmlString());
            aSb2.Append(b.ToXmlString());

            a1 = aSb1.ToString();
            a2 = aSb2.ToString();

            return (a1.Equals(a2));
        }
        
        /// <summary>
        /// Mirrors the equality operator, so a != b is always the negation of a == b for the same
        /// inputs.
        /// </summary>
        public static bool operator !=(LprBWListConfig a, LprBWListConfig b)
        {
            // If both are null, or both are same instance, return true.
            if (((object)a != null) && ((object)b == null))
                return true;
            if (((object)a == null) && ((object)b != null))
                return true;
            if (((object)a == null) && ((object)b == null))
                return false;

            string a1;
            string a2;
            System.Text.StringBuilder aSb1 = new System.Text.StringBuilder();
            System.Text.StringBuilder aSb2 = new System.Text.StringBuilder();

            aSb1.Append(a.ToXmlString());
            aSb2.Append(b.ToXmlString());

            a1 = aSb1.ToString();
            a2 = aSb2.ToString();

            return (!a1.Equals(a2));
        }

        /// <summary>
        /// A null argument throws inside the try and is caught, so Equals(null) returns false; an
        /// object of another type fails the cast and also returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == typeof(DBNull))
                    return false;

                LprBWListConfig MyLprBWLConfig;
                MyLprBWLConfig = (LprBWListConfig)obj;

                string ao1;
                string ao2;
                System.Text.StringBuilder o1 = new System.Text.StringBuilder();
                System.Text.StringBuilder o2 = new System.Text.StringBuilder();

                o1.Append(ToXmlString());
                o2.Append(MyLprBWLConfig.ToXmlString());

                ao1 = o1.ToString();
                ao2 = o2.ToString();

                return ao1.Equals(ao2);
            }
            catch { return false; }
        }
        
        /// <summary>
        /// Uses the reference hash while Equals compares content, so two equal configs can hash
        /// differently in dictionaries and sets.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion [Operator]
    }
}
