/*
 * Wraps System.DirectoryServices to bind one user to an LDAP server and read directory data
 * through that bind. The constructor derives the base DC path and a dotted domain from the server
 * URL. AuthenticateUser builds the bind name, forces the bind, then fills the user fields from a
 * search. GetGroups and GetUserList reuse the bound _directoryEntry, so they return data only
 * between a successful AuthenticateUser and DisconnectUser, and empty lists otherwise. LDAP_User
 * is an XML-serializable snapshot of one account whose equality compares serialized text.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Text;
using System.IO;
using System.Xml.Serialization;

namespace Ralvero.Core.Net
{
	public class LDAP
	{
		private string _cn = null;
		private string _dc = "";
		private string _dn = null;
		private string _mail = null;
		private string _roleProperty = null;

		string _ldapServerUrl = "";
		/// <summary>
		/// Used as a ready-made filter term in AuthenticateUser's lookup; when it is null, the
		/// lookup falls back to the user principal name.
		/// </summary>
		string _uidOrCn = null;
		private string _uid;
		private string _upn = null;
		private string _samaccountname;
		/// <summary>
		/// The bound entry shared by AuthenticateUser, GetGroups, GetUserList and DisconnectUser;
		/// null means not connected.
		/// </summary>
		DirectoryEntry _directoryEntry = null;
		/// <summary>
		/// Dotted domain built from _dc, used as the suffix of the user principal name in UserName
		/// mode.
		/// </summary>
		string _dns = "";

		/// <summary>
		/// Count has no case of its own in AuthenticateUser and falls to its default CN branch.
		/// </summary>
		public enum EAuthenticationMode { UserName, DistinguishName_Uid, DistinguishName_Cn, Count };
		public enum EAuthenticationType { None, Secured, Count };

		public string samaccountname { get { return _samaccountname; } }
		public string cn { get { return _cn; } }
		public string dc { get { return _dc; } }
		public string dn { get { return _dn; } }
		public string mail { get { return _mail; } }
		public string roleProperty { get { return _roleProperty; } }

		private EAuthenticationMode _authenticationMode;

		private EAuthenticationType _authenticationType;

		public LDAP( string ldapServerUrl )
		{
			_ldapServerUrl = ldapServerUrl;
			_dc = LdapServerUrlToDc( ldapServerUrl );
			_dns = _dc.ToLower().Replace( "dc=", "" ).Replace( ",", "." );
		}

		/// <summary>
		/// Escapes the characters that have special meaning in an LDAP search filter as a backslash
		/// plus two hex digits, so the value is matched literally; for instance "a*b" becomes
		/// "a\2ab". Null passes through as null.
		/// </summary>
		private static string EscapeFilterValue( string value )
		{
			if( value == null )
				return null;
			StringBuilder sb = new StringBuilder();
			foreach( char c in value )
			{
				switch( c )
				{
					case '\\': sb.Append( "\\5c" ); break;
					case '*': sb.Append( "\\2a" ); break;
					case '(': sb.Append( "\\28" ); break;
					case ')': sb.Append( "\\29" ); break;
					case '\0': sb.Append( "\\00" ); break;
					default: sb.Append( c ); break;
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Runs in three stages: build the bind identity and entry, force the bind, then look up
		/// extra attributes. Errors in the first two stages are rethrown as SystemException
		/// carrying only the message, and a bind failure disconnects first. Errors in the lookup
		/// stage are swallowed, so a caller can see a successful bind with some fields still null.
		/// </summary>
		public void AuthenticateUser( string user, string orgUnit, string userPassword, EAuthenticationMode authenticationMode, EAuthenticationType authenticationType, string rolePropertyName )
		{
			// Création du context de recherche
			try
			{
				_authenticationMode = authenticationMode;
				_authenticationType = authenticationType;

				// Secured maps to encrypted binding; every other value binds with no extra flags.
				AuthenticationTypes at = AuthenticationTypes.None;
				if( _authenticationType == EAuthenticationType.Secured )
					at = AuthenticationTypes.Encryption;

				switch( _authenticationMode )
				{
					case EAuthenticationMode.DistinguishName_Cn:
						_cn = "CN=" + user;
						_dn = UidOrCnToDn( _cn, orgUnit, _dc );
						_directoryEntry = new DirectoryEntry( _ldapServerUrl, _dn, userPassword, at );
						break;
					case EAuthenticationMode.DistinguishName_Uid:
						_uid = "UID=" + user;
						_dn = UidOrCnToDn( _uid, orgUnit, _dc );
						_directoryEntry = new DirectoryEntry( _ldapServerUrl, _dn, userPassword, at );
						break;
					case EAuthenticationMode.UserName:
						_upn = user + "@" + _dns;
						_directoryEntry = new DirectoryEntry( _ldapServerUrl, _upn, userPassword, at );
						break;
					default:
						_cn = "CN=" + user;
						_dn = UidOrCnToDn( _cn, orgUnit, _dc );
						_directoryEntry = new DirectoryEntry( _ldapServerUrl, _dn, userPassword, at );
						break;
				}
			}
			catch( System.Exception ex )
			{
				throw new System.SystemException( ex.Message );
			}

			// Access to the native object will raise the authentification exception ...
			try
			{
				// Creating a DirectoryEntry does not contact the server; loading its properties
				// and native object is what performs the bind and raises on bad credentials.
				_directoryEntry.RefreshCache();
				Object native = _directoryEntry.NativeObject;
			}
			catch( System.SystemException ex )
			{
				DisconnectUser();
				throw new System.SystemException( ex.Message );
			}

			try
			{
				// Recherche d'information supplémentaires sur le user
				DirectorySearcher search = new DirectorySearcher( _directoryEntry );
				// The lookup runs only when _uidOrCn or _upn has a value; otherwise the method
				// returns with just the bind identity fields set. The UPN is escaped before it
				// goes into the filter.
				if( _uidOrCn != null )
					search.Filter = string.Format( "(&(objectClass=user)({0}))", _uidOrCn );
				else if( _upn != null )
					search.Filter = string.Format( "(&(objectClass=user)(userPrincipalName={0}))", EscapeFilterValue( _upn ) );
				else
					return;

				search.PropertiesToLoad.Add( "distinguishedName" );
				search.PropertiesToLoad.Add( "cn" );
				search.PropertiesToLoad.Add( "uid" );
				search.PropertiesToLoad.Add( "samaccountname" );
				search.PropertiesToLoad.Add( "mail" );
				if( rolePropertyName != null && rolePropertyName != "" )
					search.PropertiesToLoad.Add( rolePropertyName );

				// Each match overwrites the fields, so with several results the last one wins, and
				// an attribute missing on an entry leaves the earlier value in place. The role
				// attribute is read only when a name was supplied.
				SearchResultCollection searchResults = search.FindAll();
				foreach( SearchResult result in searchResults )
				{
					DirectoryEntry de = result.GetDirectoryEntry();

					if( de.Properties["distinguishedName"].Value != null )
						_dn = de.Properties["distinguishedName"].Value.ToString();
					if( de.Properties["cn"].Value != null )
						_cn = de.Properties["cn"].Value.ToString();
					if( de.Properties["uid"].Value != null )
						_uid = de.Properties["uid"].Value.ToString();
					if( de.Properties["samaccountname"].Value != null )
						_samaccountname = de.Properties["samaccountname"].Value.ToString();
					if( de.Properties["mail"].Value != null )
						_mail = de.Properties["mail"].Value.ToString();
					if( rolePropertyName != null && rolePropertyName != "" )
					{
						if( de.Properties[rolePropertyName].Value != null )
							_roleProperty = de.Properties[rolePropertyName].Value.ToString();
					}
					de.Close();
					de.Dispose();
				}
				searchResults.Dispose();
				search.Dispose();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Closes and drops the bound entry and swallows any error; a second call does nothing
		/// because the entry is then null. Afterwards GetGroups and GetUserList return empty lists.
		/// </summary>
		public void DisconnectUser()
		{
			try
			{
				if( _directoryEntry != null )
				{
					_directoryEntry.Close();
					_directoryEntry.Dispose();
					_directoryEntry = null;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Retourne la liste des groupes dans lequelle ce trouve l'utilisateur connecté.
		/// </summary>
		public List<string> GetGroups()
		{
			// Collects group names with two searches under the bound entry: groups listing the
			// user's DN in member, then groups listing it in uniquemember. The cn values of each
			// hit are appended, so a group found by both searches appears twice. On any error, the
			// names gathered so far are returned.
			List<string> groups = new List<string>();

			try
			{
				if( _directoryEntry != null )
				{
					DirectorySearcher search = new DirectorySearcher( _directoryEntry );

					search.Filter = string.Format( "(member={0})", EscapeFilterValue( _dn ) );

					SearchResultCollection results = search.FindAll();
					if( results != null )
					{
						foreach( SearchResult childResult in results )
						{
							for( int i = 0; i < childResult.Properties["cn"].Count; i++ )
							{
								string cn = childResult.Properties["cn"][i].ToString();
								groups.Add( cn );
							}
							for( int i = 0; i < childResult.Properties["member"].Count; i++ )
							{
								string member = childResult.Properties["member"][i].ToString();
							}
						}
						results.Dispose();
					}

					search.Filter = string.Format( "(uniquemember={0})", EscapeFilterValue( _dn ) );

					results = search.FindAll();
					if( results != null )
					{
						foreach( SearchResult childResult in results )
						{
							for( int i = 0; i < childResult.Properties["cn"].Count; i++ )
							{
								string cn = childResult.Properties["cn"][i].ToString();
								groups.Add( cn );
							}
							for( int i = 0; i < childResult.Properties["member"].Count; i++ )
							{
								string member = childResult.Properties["member"][i].ToString();
							}
						}
						results.Dispose();
					}

					search.Dispose();
				}
			}
			catch
			{
			}

			return groups;
		}

		/// <summary>
		/// Data holder for one account. The public parameterless constructor is what XmlSerializer
		/// needs, and every public field, roleProvided included, goes into the XML output and
		/// therefore into equality.
		/// </summary>
		[Serializable]
		public class LDAP_User
		{
			// le serialzee de .net buggue, il faut lui fournir un constructeur sans paramètres ...
			public LDAP_User()
			{
				// default constructor
			}

			public EAuthenticationMode authenticationMode;
			public string uid;
			public string cn;
			public string dn;
			public string samaccountname;
			public string mail;

			public string ToXmlString()
			{
				// Ecriture XML
				StringWriter sw = new StringWriter();
				
				XmlSerializer ser = new XmlSerializer( this.GetType() );
				ser.Serialize( sw, this );

				return sw.ToString();
			}

			/// <summary>
			/// Null, empty or unparseable XML all yield a default instance instead of an error.
			/// </summary>
			static public LDAP_User FromXmlStr( string xmlSettings )
			{
				// Lecture de settings
				try
				{
					if( xmlSettings == null || xmlSettings == "" )
						return new LDAP_User();

					XmlSerializer ser = new XmlSerializer( typeof( LDAP_User ) );
					System.IO.StringReader sr = new System.IO.StringReader( xmlSettings );
					
					return (LDAP_User)ser.Deserialize( sr );
				}
				catch
				{
					return new LDAP_User();
				}
			}

			public bool roleProvided=false;

			/// <summary>
			/// Returns false instead of throwing when the file cannot be written or serialization
			/// fails.
			/// </summary>
			public bool ToXmlFile( string fileName )
			{
				try
				{
					// Ecriture XML
					TextWriter TW = new StreamWriter( fileName );
					XmlSerializer Ser = new XmlSerializer( this.GetType() );
					Ser.Serialize( TW, this );
					TW.Close();
					return true;
				}
				catch
				{
					return false;
				}
			}

			/// <summary>
			/// Lists only non-null fields as name=value pairs, each followed by a space, e.g.
			/// "uid=u1 cn=user1 "; if all are null, the result is an empty string.
			/// </summary>
			public override string ToString()
			{
				string r = "";
				if( samaccountname != null )
					r += "samaccountname=" + samaccountname + " ";
				if( uid != null )
					r += "uid=" + uid + " ";
				if( cn != null )
					r += "cn=" + cn + " ";
				if( dn != null )
					r += "dn=" + dn + " ";
				if( mail != null )
					r += "mail=" + mail + " ";

				return r;
			}

			#region Gestion des ==, != etc ...

			/// <summary>
			/// Two nulls are equal and one null is unequal; otherwise users compare by their full
			/// XML text, so every public field must match.
			/// </summary>
			public static bool operator ==( LDAP_User a, LDAP_User b )
			{
				// If one is null, but not both, return false.
				if( (object)a != null && (object)b == null )
					return false;
				if( (object)a == null && (object)b != null )
					return false;
				if( (object)a == null && (object)b == null )
					return true;

				return a.ToXmlString() == b.ToXmlString();
			}

			public static bool operator !=( LDAP_User a, LDAP_User b )
			{
				// If one is null, but not both, return true.
				if( (object)a != null && (object)b == null )
					return true;
				if( (object)a == null && (object)b != null )
					return true;

				if( (object)a == null && (object)b == null )
					return false;

				return a.ToXmlString() != b.ToXmlString();
			}

			/// <summary>
			/// A null argument throws inside the try and yields false, as does DBNull or any object
			/// that is not an LDAP_User.
			/// </summary>
			public override bool Equals( object obj )
			{
				try
				{
					if( obj.GetType() == System.DBNull.Value.GetType() )
						return false;

					return this.ToXmlString() == (obj as LDAP_User).ToXmlString();
				}
				catch
				{
					return false;
				}
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			#endregion
		}

		/// <summary>
		/// Searches in two steps: first the entry whose distinguishedName is userListOrgUnit joined
		/// to the base DC, then every user object beneath it. Example: "OU=Users" with dc
		/// "DC=corp,DC=example" searches for "OU=Users,DC=corp,DC=example". Each user gets this
		/// instance's authentication mode, and roleProvided keeps its default. On an error, the
		/// users collected so far are returned.
		/// </summary>
		public List<LDAP_User> GetUserList( string userListOrgUnit )
		{
			List<LDAP_User> users = new List<LDAP_User>();

			try
			{
				if( _directoryEntry != null )
				{
					DirectorySearcher searchOrgUnit = new DirectorySearcher( _directoryEntry );

					searchOrgUnit.Filter = string.Format( "(distinguishedName={0})", EscapeFilterValue( userListOrgUnit + "," + dc ) );

					SearchResultCollection results = searchOrgUnit.FindAll();
					if( results != null )
					{
						foreach( SearchResult childResult in results )
						{
							DirectorySearcher searchUsers = new DirectorySearcher( childResult.GetDirectoryEntry() );

							searchUsers.Filter = "(objectClass=user)";

							SearchResultCollection userResults = searchUsers.FindAll();
							if( userResults != null )
							{
								foreach( SearchResult userResult in userResults )
								{
									LDAP_User user = new LDAP_User();
									user.authenticationMode = _authenticationMode;

									DirectoryEntry de = userResult.GetDirectoryEntry();
									if( de.Properties["distinguishedName"].Value != null )
										user.dn = de.Properties["distinguishedName"].Value.ToString();
									if( de.Properties["cn"].Value != null )
										user.cn = de.Properties["cn"].Value.ToString();
									if( de.Properties["uid"].Value != null )
										user.uid = de.Properties["uid"].Value.ToString();
									if( de.Properties["samaccountname"].Value != null )
										user.samaccountname = de.Properties["samaccountname"].Value.ToString();
									if( de.Properties["mail"].Value != null )
										user.mail = de.Properties["mail"].Value.ToString();

									users.Add( user );
								}
								userResults.Dispose();
							}
						}
						results.Dispose();
					}

					searchOrgUnit.Dispose();
				}
			}
			catch
			{
			}

			return users;
		}

		/// <summary>
		/// Splits on slashes and commas and keeps, in order and in their original case, the parts
		/// starting with "dc=" in any case, joined by commas; a URL with no such parts gives an
		/// empty string.
		/// </summary>
		public static string LdapServerUrlToDc( string ldapServerUrl )
		{
			// Retourne un string qui contient le dc=xx,dc=xx,etc ...
			string res = "";
			string[] parts = ldapServerUrl.Split( new char[] { '/', ',' } );
			foreach( string d in parts )
			{
				if( d.StartsWith( "dc=", StringComparison.OrdinalIgnoreCase ) )
				{
					if( res != "" )
						res += ",";
					res += d;
				}
			}
			return res;
		}

		/// <summary>
		/// A name without "=" gets a "uid=" prefix. An orgUnit containing "=" is appended as it is;
		/// otherwise each comma-separated name becomes an ou= part, so "Users,Staff" adds
		/// ",ou=Users,ou=Staff". The DC is appended last when it is non-empty. A null name throws
		/// inside the try and returns an empty string.
		/// </summary>
		public static string UidOrCnToDn( string uidorCn, string orgUnit, string dc )
		{
			string res = "";

			try
			{
				// User
				if( uidorCn.Contains( "=" ) )
					res = uidorCn;
				else
					res = "uid=" + uidorCn;

				// orgUnits
				if( orgUnit != null && orgUnit != "" )
				{
					if( orgUnit.Contains( "=" ) )
						res += "," + orgUnit;
					else
					{
						string[] units = orgUnit.Split( new char[] { ',' } );
						foreach( string u in units )
							res += ",ou=" + u;
					}
				}

				// DC
				if( dc != null && dc != "" )
					res += "," + dc;
			}
			catch
			{
			}

			return res;
		}
	}
}
