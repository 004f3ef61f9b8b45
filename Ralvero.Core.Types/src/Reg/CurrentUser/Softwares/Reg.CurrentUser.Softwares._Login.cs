/*
 * Persists the sign-in dialog's choices as string values in the current user's registry: the
 * protocol and lock flags, window position, culture, server list, user name and login mode. Every
 * getter and setter starts by calling GetLoginKey, which opens or creates the key and adds a rule
 * to its access list. If that call returns null, getters return a fixed default and setters do
 * nothing. Getters parse the stored text. When it is missing or does not parse, they write the
 * default back before returning it, so the next read finds text that parses.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Win32;
using Ralvero.Core.Controls.Languages;

namespace Ralvero.Core.Types.Reg.CurrentUser.Softwares
{
	/// <summary>
	/// Static settings for the sign-in dialog, kept under HKCU\SOFTWARE\RALVERO\Login. Every
	/// property opens a fresh key on each get or set, so there is no cached state and no instance
	/// to share.
	/// </summary>
	public class Login
	{
		/// <summary>
		/// Stored by member name rather than by number, so renaming a member makes existing
		/// registry text unmatched; the Mode getter would then reset it to "Ralvero".
		/// </summary>
		public enum LoginMode
		{
			Ralvero = 0,
			Drarefen = 1,
		}



		#region Private Constants

		/// <summary>
		/// Value names under the Login key; each property keeps its value as text under one of
		/// these names, so changing a name leaves the text saved under the old name unread.
		/// </summary>
		private const string KeyName_UseHttps									= "UseHttps";							
		private const string KeyName_UseHttpsAuthentication						= "UseHttpsAuthentication";			
		private const string KeyName_LockServer									= "LockServer";						
		private const string KeyName_LockUser									= "LockUser";							
		private const string KeyName_Left										= "Left";								
		private const string KeyName_Top										= "Top";								
		private const string KeyName_Language									= "Language";									
		private const string KeyName_Culture									= "Culture";									
		private const string KeyName_Server										= "Server";										
		private const string KeyName_User										= "User";								
		private const string KeyName_Mode										= "Mode";								

		#endregion



		#region Private Static Methods

		/// <summary>
		/// Opens the key writable, creating it when absent, then adds a read and set-value rule to
		/// its access control before returning it. Any failure, including SetAccessControl, yields
		/// null, and callers treat null as "use the default and write nothing".
		/// </summary>
		private static RegistryKey GetLoginKey()
		{
			try
			{
				// The key is opened writable because getters write defaults back as well as
				// setters writing values; the CreateSubKey fallback also yields a writable key and
				// creates RALVERO first if it is absent.
				RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RALVERO\Login", true);
				if (regKey == null)
				{
					regKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RALVERO\Login");
				}

				// Starting from the key's current access list means the rule below is added
				// alongside the existing entries instead of replacing them.
				System.Security.AccessControl.RegistrySecurity regSecurity = regKey.GetAccessControl();
				// Major version 6 and above takes the IIS_IUSRS group; older systems take the
				// host-local ASPNET account. A rule that cannot be built (for example, an unknown
				// account) is skipped, and the existing access list is still written back.
				if (System.Environment.OSVersion.Version.Major >= 6)
				{
					string username = "IIS_IUSRS";
					try
					{
						// ReadKey plus SetValue lets that account query, enumerate and change
						// values, but not create subkeys or change permissions.
						regSecurity.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(
							username, 
							System.Security.AccessControl.RegistryRights.ReadKey | System.Security.AccessControl.RegistryRights.SetValue, 
							System.Security.AccessControl.AccessControlType.Allow));
					}
					catch {}
				}
				else
				{
					// The account is qualified with the machine name, so a host named PC1 gives
					// PC1\ASPNET.
					string username = System.Net.Dns.GetHostName() + @"\ASPNET";
					try
					{
						regSecurity.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(
							username, 
							System.Security.AccessControl.RegistryRights.ReadKey | System.Security.AccessControl.RegistryRights.SetValue, 
							System.Security.AccessControl.AccessControlType.Allow));
					}
					catch {}
				}
				// This runs on every property access, so each get or set writes the access list
				// again; if it throws, for example when the user may not change permissions, the
				// outer catch returns null and the property uses its default.
				regKey.SetAccessControl(regSecurity);

				return regKey;
			}
			catch
			{
				// Open, create and access-list failures all end here alike, so callers cannot tell
				// which step failed.
				return null;
			}
		}

		#endregion



		#region Public Static Properties

		/// <summary>
		/// Stored as the text from bool.ToString, "True" or "False"; bool.Parse ignores case and
		/// surrounding spaces, so " true " also reads as true.
		/// </summary>
		public static bool UseHttps															
		{																					
			get
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return false;
				}

				try
				{
					// A missing value makes GetValue return null, so ToString throws and the catch
					// below runs; a DWORD 1 becomes "1", which bool.Parse rejects, so it is reset
					// the same way.
					string strValue = regKey.GetValue(KeyName_UseHttps).ToString();
					bool result = bool.Parse(strValue);
					regKey.Close();
					return result;
				}
				catch
				{
					// Writing "False" back means the next read parses instead of failing again.
					bool value = false;
					regKey.SetValue(KeyName_UseHttps, value.ToString(), RegistryValueKind.String);
					regKey.Close();
					return value;
				}
			}
			set
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return;
				}

				try
				{
					// Any exception from the write is caught and ignored, leaving the previously
					// stored text in place.
					regKey.SetValue(KeyName_UseHttps, value.ToString(), RegistryValueKind.String);
					regKey.Close();
				}
				catch {}
			}			
		}																					
																
		/// <summary>
		/// Same storage, default and reset rule as UseHttps, under its own value name.
		/// </summary>
		public static bool UseHttpsAuthentication															
		{																					
			get
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return false;
				}

				try
				{
					string strValue = regKey.GetValue(KeyName_UseHttpsAuthentication).ToString();
					bool result = bool.Parse(strValue);
					regKey.Close();
					return result;
				}
				catch
				{
					bool value = false;
					regKey.SetValue(KeyName_UseHttpsAuthentication, value.ToString(), RegistryValueKind.String);
					regKey.Close();
					return value;
				}
			}
			set
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return;
				}

				try
				{
					regKey.SetValue(KeyName_UseHttpsAuthentication, value.ToString(), RegistryValueKind.String);
					regKey.Close();
				}
				catch {}
			}			
		}
		
		/// <summary>
		/// Same text form and false default as UseHttps; it is read and reset independently of
		/// LockUser.
		/// </summary>
		public static bool LockServer														
		{																					
			get
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return false;
				}

				try
				{
					string strValue = regKey.GetValue(KeyName_LockServer).ToString();
					bool result = bool.Parse(strValue);
					regKey.Close();
					return result;
				}
				catch
				{
					bool value = false;
					regKey.SetValue(KeyName_LockServer, value.ToString(), RegistryValueKind.String);
					regKey.Close();
					return value;
				}
			}
			set
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return;
				}

				try
				{
					regKey.SetValue(KeyName_LockServer, value.ToString(), RegistryValueKind.String);
					regKey.Close();
				}
				catch {}
			}			
		}																					
																
		public static bool LockUser															
		{																					
			get
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return false;
				}

				try
				{
					string strValue = regKey.GetValue(KeyName_LockUser).ToString();
					bool result = bool.Parse(strValue);
					regKey.Close();
					return result;
				}
				catch
				{
					bool value = false;
					regKey.SetValue(KeyName_LockUser, value.ToString(), RegistryValueKind.String);
					regKey.Close();
					return value;
				}
			}
			set
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return;
				}

				try
				{
					regKey.SetValue(KeyName_LockUser, value.ToString(), RegistryValueKind.String);
					regKey.Close();
				}
				catch {}
			}			
		}																					
																
		/// <summary>
		/// -1 is both the result when the key cannot be opened and the reset value; text outside
		/// the int range, such as "99999999999", fails int.Parse and is replaced with "-1".
		/// </summary>
		public static int Left																
		{																					
			get
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return -1;
				}

				try
				{
					string strValue = regKey.GetValue(KeyName_Left).ToString();
					int result = int.Parse(strValue);
					regKey.Close();
					return result;
				}
				catch
				{
					int value = -1;
					regKey.SetValue(KeyName_Left, value.ToString(), RegistryValueKind.String);
					regKey.Close();
					return value;
				}
			}
			set
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return;
				}

				try
				{
					regKey.SetValue(KeyName_Left, value.ToString(), RegistryValueKind.String);
					regKey.Close();
				}
				catch {}
			}			
		}																	
																
		/// <summary>
		/// Read and reset independently of Left, so one can hold -1 while the other keeps a saved
		/// position.
		/// </summary>
		public static int Top																
		{																					
			get
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return -1;
				}

				try
				{
					string strValue = regKey.GetValue(KeyName_Top).ToString();
					int result = int.Parse(strValue);
					regKey.Close();
					return result;
				}
				catch
				{
					int value = -1;
					regKey.SetValue(KeyName_Top, value.ToString(), RegistryValueKind.String);
					regKey.Close();
					return value;
				}
			}
			set
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return;
				}

				try
				{
					regKey.SetValue(KeyName_Top, value.ToString(), RegistryValueKind.String);
					regKey.Close();
				}
				catch {}
			}			
		}																	

		/// <summary>
		/// The setter stores the culture's EnglishName, for example "English (United States)" for
		/// en-US, and the getter passes the stored text to Languages.GetCultureFromString.
		/// </summary>
		public static CultureInfo Culture												
		{																					
			get
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return Languages.GetDefaultCulture();
				}

				try
				{
					string strCulture = regKey.GetValue(KeyName_Culture).ToString();
					regKey.Close();
					return Languages.GetCultureFromString(strCulture);
				}
				catch
				{
					// A missing value arrives here through the null ToString; the name from
					// Languages.GetDefaultCultureName is stored, so the next read finds text under
					// this value name.
					regKey.SetValue(KeyName_Culture, Languages.GetDefaultCultureName(), RegistryValueKind.String);
					regKey.Close();
					return Languages.GetDefaultCulture();
				}
			}
			set
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return;
				}

				try
				{
					// A null culture throws on EnglishName; the catch ignores it and nothing is
					// written.
					regKey.SetValue(KeyName_Culture, value.EnglishName.ToString(), RegistryValueKind.String);
					regKey.Close();
				}
				catch {}
			}
		}
		
		/// <summary>
		/// Kept as one comma-separated string, so "a,b" yields ["a","b"]; a server name that
		/// contains a comma comes back as two entries.
		/// </summary>
		public static List<string> Servers													
		{																					
			get
			{
				List<string> servers = new List<string>();
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					servers.Add(@"localhost");
					return servers;
				}

				try
				{
					// Split keeps empty parts, so a stored empty string gives a one-item list
					// holding "", and "a,,b" gives three items.
					string[] values = regKey.GetValue(KeyName_Server).ToString().Split(',');
					foreach (string server in values)
					{
						servers.Add(server);
					}

					regKey.Close();
					return servers;
				}
				catch
				{
					servers.Add(@"localhost");
					regKey.SetValue(KeyName_Server, @"localhost", RegistryValueKind.String);
					regKey.Close();
					return servers;
				}
			}
			set
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return;
				}

				try
				{
					// The first item is joined without a leading comma. An empty first item is
					// treated as "nothing yet", so ["", "b"] stores "b". An empty list stores "",
					// which reads back as one blank entry.
					string strValue = "";
					// A null list throws here; the catch discards the exception and nothing is
					// written.
					foreach (string server in value)
					{
						if (strValue == "")
						{
							strValue = server;
						}
						else
						{
							strValue += "," + server;
						}
					}
					regKey.SetValue(KeyName_Server, strValue, RegistryValueKind.String);
					regKey.Close();
				}
				catch {}
			}			
		}																					
																
		/// <summary>
		/// "root" is returned without writing when the key cannot be opened, and is written back
		/// when the value is missing.
		/// </summary>
		public static string User															
		{																					
			get
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return "root";
				}

				try
				{
					// Any stored kind is turned into text, so a DWORD 5 reads as "5"; an empty
					// string is returned as it is, not replaced.
					string strValue = regKey.GetValue(KeyName_User).ToString();
					regKey.Close();
					return strValue;
				}
				catch
				{
					regKey.SetValue(KeyName_User, "root", RegistryValueKind.String);
					regKey.Close();
					return "root";
				}
			}
			set
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return;
				}

				try
				{
					// A null value throws on ToString and is ignored, so the previous name stays
					// stored.
					regKey.SetValue(KeyName_User, value.ToString(), RegistryValueKind.String);
					regKey.Close();
				}
				catch {}
			}			
		}																					

		/// <summary>
		/// Matched by enum name text, which is case-sensitive. Any other text, including a numeric
		/// "1", is overwritten with "Ralvero".
		/// </summary>
		public static LoginMode Mode															
		{																					
			get
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return LoginMode.Ralvero;
				}

				try
				{
					string strLoginMode = regKey.GetValue(KeyName_Mode).ToString();
					switch (strLoginMode)
					{
						case nameof(LoginMode.Ralvero):
						{
							regKey.Close();
							return LoginMode.Ralvero;
						}
						case nameof(LoginMode.Drarefen):
						{
							regKey.Close();
							return LoginMode.Drarefen;
						}
						// A number the enum does not define, such as (LoginMode)5 passed to the
						// setter, is stored as "5" and replaced here with "Ralvero".
						default :
						{						
							LoginMode er = LoginMode.Ralvero;
							regKey.SetValue(KeyName_Mode, er.ToString(), RegistryValueKind.String);
							regKey.Close();
							return er;
						}
					}
				}
				catch
				{
					// A missing value reaches this catch through the null ToString and is handled
					// like an unknown name.
					LoginMode er = LoginMode.Ralvero;
					regKey.SetValue(KeyName_Mode, er.ToString(), RegistryValueKind.String);
					regKey.Close();
					return er;
				}
			}
			set
			{
				RegistryKey regKey = GetLoginKey();
				if (regKey == null)
				{
					return;
				}

				try
				{
					regKey.SetValue(KeyName_Mode, value.ToString(), RegistryValueKind.String);
					regKey.Close();
				}
				catch {}
			}			
		}																					

		#endregion
	}	
}
