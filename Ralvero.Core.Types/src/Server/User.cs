/*
 * Holds a user account's name, password, role and the providers of the account and of its role,
 * all read-only after construction. The constructor stores the password decrypted where
 * Cryptography.DecryptString succeeds, and derives the role provider from the account provider.
 */
using Ralvero.Core.Syst;
namespace Ralvero.Core.Types.Server
{
	public class User
	{
		public enum EAccountProvider
		{
			System = 0,
			User = 1,
			Ldap = 2,
			NotDefined = 3,
		}

		private string _name;
		private string _pwd; 
		private string _role; 
		private EAccountProvider _accountProvider;
		private EAccountProvider _roleProvider;

		// ************************************************************
		public string Name
		{
			get
			{
				return _name;

			}
		}

		public string Pwd
		{
			get
			{
				return _pwd;
			}
		}

		public string Role
		{
			get
			{
				return _role;
			}
		}

		public EAccountProvider AccountProvider
		{
			get
			{
				return _accountProvider;
			}
		}

		public EAccountProvider RoleProvider
		{
			get
			{
				return _roleProvider;
			}
		}
		public User(string name, string pwd, string role, EAccountProvider accountProvider, EAccountProvider roleProvider)
		{
			_name = name;
			// If decryption throws or returns null, the password is kept exactly as passed, so Pwd
			// holds either the decrypted text or the input.
			try
			{
				_pwd = Core.Syst.Cryptography.DecryptString(pwd);
				if (_pwd == null)
				{
					_pwd = pwd;
				}
			}
			catch
			{
				_pwd = pwd;
			}
			_role = role;

			_accountProvider = accountProvider;
			// Only an Ldap account may keep a requested Ldap role provider; any other request for
			// such an account, for example a System role provider, becomes User. Every other
			// account provider is copied as its own role provider, and values outside the enum map
			// to NotDefined.
			switch (_accountProvider)
			{
				case EAccountProvider.Ldap:
					if (roleProvider == EAccountProvider.Ldap)
					{
						_roleProvider = roleProvider;
					}
					else
					{
						_roleProvider = EAccountProvider.User;
					}
					break;
				case EAccountProvider.User:
					_roleProvider = EAccountProvider.User;
					break;
				case EAccountProvider.System:
					_roleProvider = EAccountProvider.System;
					break;
				case EAccountProvider.NotDefined:
					_roleProvider = EAccountProvider.NotDefined;
					break;
				default:
					_roleProvider = EAccountProvider.NotDefined;
					break;
			}
		}
	}
}
