using System;
using System.Xml.Serialization;
using System.IO;

using Ralvero.Core.Syst;
using LDAP = Ralvero.Core.Net.LDAP;

namespace Ralvero.Core.Types.Settings.UserAndRoles
{
	/// <summary>
	/// Parametres pour Ldap / AD
	/// </summary>
	[Serializable]
	public class LdapSettings
	{
		/// <summary>
		/// Flag on off daccès LDAP
		/// </summary>
		public Boolean EnableLdap = false;

		/// <summary>
		/// Url du serveur AD 
		/// </summary>
		public String LdapServerUrl = "LDAP://servername:389/dc=ralvero,dc=com";

		/// <summary>
		/// Mode authentification LDAP  Only/Primary/Secondary
		/// </summary>
		public LDAP.EAuthenticationMode AuthenticationMode;

		/// <summary>
		/// Type authentification LDAP: Anonymous Basic Sealing Signing
		/// </summary>
		public LDAP.EAuthenticationType AuthenticationType;

		/// <summary>
		/// Unite organisationnelle (OU) LDAP
		/// </summary>
		public String LdapOu = "";

		/// <summary>
		/// true si le role de l'utilisateur  est défini a partir d'un de ses ou, false si c'est a partir d'une propriete
		/// </summary>
		public Boolean RoleIsDefinedFromOu = true;

		/// <summary>
		/// Nom de la propriete LDAP qui définit le role dans l'arbre
		/// </summary>
		public String RolePropertyName = "";

		/// <summary>
		/// true si le role de l'utilisateur doit etre recupere dans l'arbre AD
		/// </summary>
		public Boolean RoleIsDefinedFromProperty = false;

		/// <summary>
		/// UserSynchro is serialized as a nested element holding the sync account fields.
		/// </summary>
		public UserSync UserSynchro = new UserSync();

		public class UserSync
		{
            /// <summary>
            /// Only the encrypted form is kept in the private field. Each read decrypts, and each
            /// write encrypts. Only UserPwdCrypted is written; a UserPwd element in clear text, as
            /// older files hold, is still read.
            /// </summary>
            public string UserPwd
            {
                get
                {
                    return Cryptography.DecryptString(this._userPwd);
                }
                set
                {
                    this._userPwd = Cryptography.EncryptString(value);
                }
            }           
            public bool ShouldSerializeUserPwd() { return false; }

            /// <summary>
            /// The encrypted form of UserPwd, as written to XML.
            /// </summary>
            public string UserPwdCrypted
            {
                get
                {
                    return this._userPwd;
                }
                set
                {
                    this._userPwd = value;
                }
            }

			public String UsersOu = "ou=users";

			public String UserName = "";

            private string _userPwd = "";
		}

		#region Constructeurs
		/// <summary>
		/// Constructeur
		/// </summary>
		public LdapSettings()
		{
		}
		#endregion

		#region Methodes

		/// <summary>
		/// Creation de settings a partir d'une string xml
		/// </summary>
		/// <param name="xmlSettings">Settings en format xml</param>
		/// <returns></returns>
		public static LdapSettings FromXmlStr(String xmlSettings)
		{
			// Any error, malformed XML included, returns default settings instead of throwing.
			try
			{
				if (xmlSettings == null || xmlSettings == "")
					return new LdapSettings();
				XmlSerializer serializer = new XmlSerializer(typeof(LdapSettings));
				System.IO.StringReader r = new System.IO.StringReader(xmlSettings);
				return (LdapSettings)serializer.Deserialize(r);
			}
			catch
			{
				return new LdapSettings();
			}
		}

		/// <summary>
		/// Renvoi les settings en format xml
		/// </summary>
		/// <returns></returns>
		public String ToXmlString()
		{
			System.IO.StringWriter outStr = new StringWriter();
			XmlSerializer serializer = new XmlSerializer(this.GetType());
			serializer.Serialize(outStr, this);
			return outStr.ToString();
		}

		/// <summary>
		/// Met les setting dans un fichier
		/// </summary>
		/// <param name="fileName">Ficheir dans lequel mettre les settings</param>
		/// <returns></returns>
		public bool ToXmlFile(string fileName)
		{
			// Creates or overwrites fileName. Any failure returns false instead of throwing.
			try
			{
				System.IO.TextWriter w = new System.IO.StreamWriter(fileName);
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
				serializer.Serialize(w, this);
				w.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}
		#region Operator egalite
		/// <summary>
		/// Opeator == standard
		/// </summary>
		/// <param name="a">Premier élément a chopcmpré</param>
		/// <param name="b">Deuxième élément a chopcmpré</param>
		/// <returns></returns>
		public static bool operator ==(LdapSettings a, LdapSettings b)
		{
			// Si a et b sont null, on retourne true
			if (((object)a != null) && ((object)b == null))
				return false;

			if (((object)a == null) && ((object)b != null))
				return false;

			if (((object)a == null) && ((object)b == null))
				return true;
			// Equality compares the whole serialized XML, including the enum modes and the nested
			// UserSync element.
			return (a.ToXmlString() == b.ToXmlString());
		}

		/// <summary>
		/// Opeator != standard
		/// </summary>
		/// <param name="a">Premier élément a chopcmpré</param>
		/// <param name="b">Deuxième élément a chopcmpré</param>
		/// <returns></returns>
		public static bool operator !=(LdapSettings a, LdapSettings b)
		{
			if (((object)a != null) && ((object)b == null))
				return true;

			if (((object)a == null) && ((object)b != null))
				return true;

			if (((object)a == null) && ((object)b == null))
				return false;
			return (a.ToXmlString() != b.ToXmlString());
		}

		/// <summary>
		/// Fonction eqautls par defaut du type
		/// </summary>
		/// <param name="obj">Object a comparé avec this</param>
		/// <returns>si les types sont egaux</returns>
		public override bool Equals(object obj)
		{
			try
			{
				// A null obj throws on GetType and the catch returns false. DBNull returns false.
				// Any other type fails the cast and also returns false.
				if (obj.GetType() == System.DBNull.Value.GetType())
					return false;
				return (this.ToXmlString() == ((LdapSettings)obj).ToXmlString());
			}
			catch
			{
				return false;
			}
		}


		/// <summary>
		/// Hashcode par défaut
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion
		#endregion
	} //LdapSettings
}
