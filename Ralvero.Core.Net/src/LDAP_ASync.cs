/*
 * Runs the synchronous LDAP sequence on a worker thread: bind, read groups, read the user list,
 * copy the user fields into this object, then disconnect. Completion is reported through
 * OnConnected, which is raised on the worker thread. Handlers can read groups, users and the user
 * fields from there, but those that touch UI objects need to marshal back to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Ralvero.Core.Net;

namespace Ralvero.Core.Net
{
	public class LDAP_ASync
	{
		public delegate void OnConnectedEventHandler( bool connected, Exception ex );
		/// <summary>
		/// Raised once per run: true with null when the bind succeeded, or false with the exception
		/// when LDAP construction or AuthenticateUser threw. Errors while reading groups or the
		/// user list do not reach here, because LDAP swallows them.
		/// </summary>
		public event OnConnectedEventHandler OnConnected;

		private string _cn = null;
		private string _dc = "";
		private string _dn = null;
		private string _mail = null;
		private string _roleProperty = null;

		private string _samaccountname;
		private List<string> _groups = new List<string>();
		private List<LDAP.LDAP_User> _users = new List<LDAP.LDAP_User>();

		public string samaccountname { get { return _samaccountname; } }
		public string cn { get { return _cn; } }
		public string dc { get { return _dc; } }
		public string dn { get { return _dn; } }
		public string mail { get { return _mail; } }
		public string roleProperty { get { return _roleProperty; } }

		public List<string> groups { get { return _groups; } }
		public List<LDAP.LDAP_User> users { get { return _users; } }

		Thread _thread = null;

		string _ldapServerUrl;
		string _user;
		string _orgUnit;
		string _userPassword;

		LDAP.EAuthenticationMode _authenticationMode;
		LDAP.EAuthenticationType _authenticationType;

		string _rolePropertyName;
		string _userListOrgUnit;

		public LDAP_ASync()
		{
			// Constructeur de classe LDAP_ASync
		}

		/// <summary>
		/// Lance l'authentification dans un thread. Il faut attendre l'événement OnConnected
		/// pour avoir les infos du user, ses groupes et la liste des users ...
		/// </summary>
		public bool Start( string ldapServerUrl, string user, string orgUnit, string userPassword, LDAP.EAuthenticationMode authenticationMode, LDAP.EAuthenticationType authenticationType, string rolePropertyName, string userListOrgUnit )
		{
			try
			{
				// Parameters are stored only on the first call; _thread is never cleared, so any
				// later call returns false without starting anything.
				if( _thread == null )
				{
					_ldapServerUrl = ldapServerUrl;
					_user = user;
					_orgUnit = orgUnit;
					_userPassword = userPassword;
					_authenticationMode = authenticationMode;
					_authenticationType = authenticationType;
					_rolePropertyName = rolePropertyName;
					_userListOrgUnit = userListOrgUnit;

					_thread = new Thread( new ThreadStart( ThreadProc ) );
					_thread.Start();
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		public bool Dispose()
		{
			try
			{
				return false; ;
			}
			catch
			{
				return false;
			}
		}

		private void ThreadProc()
		{
			try
			{
				LDAP ldap = new LDAP( _ldapServerUrl );
				ldap.AuthenticateUser( _user, _orgUnit, _userPassword, _authenticationMode, _authenticationType, _rolePropertyName );

				// The lists are assigned whole once they are built, so a reader before OnConnected
				// sees the empty lists from construction.
				_groups = ldap.GetGroups();
				_users = ldap.GetUserList( _userListOrgUnit );

				_samaccountname = ldap.samaccountname;
				_cn = ldap.cn;
				_dc = ldap.dc;
				_dn = ldap.dn;
				_mail = ldap.mail;
				_roleProperty = ldap.roleProperty;

				ldap.DisconnectUser();

				if( OnConnected != null )
					OnConnected( true, null );
			}
			catch( Exception ex )
			{
				if( OnConnected != null )
					OnConnected( false, ex );
			}
		}
	}
}
