/*
 * Persists the manager window's position, size and window state as string values in the current
 * user's registry. Each get or set obtains the key through GetManagerKey. If that returns null,
 * getters give a built-in default (-1 for Left and Top, 640 by 480 for size, Maximized) and
 * setters do nothing. Getters parse with int.Parse or by comparing member names, and nothing is
 * cached between calls.
 */
using System;
using Microsoft.Win32;

namespace Ralvero.Core.Types.Reg.CurrentUser.Softwares
{
	/// <summary>
	/// Window placement for the manager tool under HKCU\SOFTWARE\RALVERO\Manager. Each value is
	/// stored as a string and is rewritten with its default when it is missing or unparsable.
	/// </summary>
	public class Manager
	{
		#region Enumerations

		/// <summary>
		/// Stored by member name, so the numbers are never written; a stored "0" is not read as
		/// Normal but is reset to "Maximized".
		/// </summary>
		public	enum	WState
		{
			Normal		= 0,
			Maximized	= 1, 
		}
		#endregion



		#region Private Constants

		/// <summary>
		/// Value names under the Manager key; the other tools use the same names under their own
		/// keys, so the values do not mix.
		/// </summary>
		private const string	KeyName_Left							= "Left";								
		private const string	KeyName_Top								= "Top";	
		private const string	KeyName_Width							= "Width";								
		private const string	KeyName_Height							= "Height";		
		private const string	KeyName_WindowState						= "WindowState";						

		#endregion
		


		#region Private Static Methods

		/// <summary>
		/// Opens or creates the key, then applies a new ACL that grants read access to the web host
		/// group or account chosen by OS major version. Any exception returns null, and callers
		/// then use defaults without writing.
		/// </summary>
		private static RegistryKey GetManagerKey()
		{
			try
			{
				// Opened writable because getters may write defaults back as well as setters
				// writing values.
				RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RALVERO\Manager", true);
				if (regKey == null)
				{
					regKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RALVERO\Manager");
				}
				
				// A new, empty RegistrySecurity receives the single rule below; it is not read
				// from the key with GetAccessControl, so the key's current entries are not carried
				// into it.
				System.Security.AccessControl.RegistrySecurity regSecurity = new System.Security.AccessControl.RegistrySecurity();
				if (System.Environment.OSVersion.Version.Major >= 6)
				{
					string username = "IIS_IUSRS";
					try
					{
						// ReadKey lets the account query and enumerate values but not set them.
						regSecurity.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(
							username, 
							System.Security.AccessControl.RegistryRights.ReadKey, 
							System.Security.AccessControl.AccessControlType.Allow));
					}
					catch {}
				}
				else
				{
					string username = System.Net.Dns.GetHostName() + @"\ASPNET";
					try
					{
						regSecurity.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(
							username, 
							System.Security.AccessControl.RegistryRights.ReadKey, 
							System.Security.AccessControl.AccessControlType.Allow));
					}
					catch {}
				}
				// Any exception here, such as lacking the right to change permissions, sends
				// control to the catch, and the property uses its default.
				regKey.SetAccessControl(regSecurity);

				return regKey;
			}
			catch
			{
				return null;
			}
		}

		#endregion



		#region Public Static Properties
		
		/// <summary>
		/// int.Parse of "12" gives 12, while "12.5" fails and is replaced with "-1"; -1 also comes
		/// back when the key cannot be opened.
		/// </summary>
		public static int Left																
		{																					
			get
			{
				RegistryKey regKey = GetManagerKey();
				if (regKey == null)
				{
					return -1;
				}

				try
				{
					int iValue = int.Parse(regKey.GetValue(KeyName_Left).ToString());
					regKey.Close();
					return iValue;
				}
				catch
				{
					int iValue = -1;
					regKey.SetValue(KeyName_Left, iValue.ToString(), RegistryValueKind.String);
					regKey.Close();
					return iValue;
				}
			}
			set
			{
				RegistryKey regKey = GetManagerKey();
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
																
		public static int Top																
		{																					
			get
			{
				RegistryKey regKey = GetManagerKey();
				if (regKey == null)
				{
					return -1;
				}

				try
				{
					int iValue = int.Parse(regKey.GetValue(KeyName_Top).ToString());
					regKey.Close();
					return iValue;
				}
				catch
				{
					int iValue = -1;
					regKey.SetValue(KeyName_Top, iValue.ToString(), RegistryValueKind.String);
					regKey.Close();
					return iValue;
				}
			}
			set
			{
				RegistryKey regKey = GetManagerKey();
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
		/// 640 by 480 is the default size. No range check is applied, so a stored "0" or "-5" is
		/// returned as it is.
		/// </summary>
		public static int Width																
		{																					
			get
			{
				RegistryKey regKey = GetManagerKey();
				if (regKey == null)
				{
					return 640;
				}

				try
				{
					int iValue = int.Parse(regKey.GetValue(KeyName_Width).ToString());
					regKey.Close();
					return iValue;
				}
				catch
				{
					int iValue = 640;
					regKey.SetValue(KeyName_Width, iValue.ToString(), RegistryValueKind.String);
					regKey.Close();
					return iValue;
				}
			}
			set
			{
				RegistryKey regKey = GetManagerKey();
				if (regKey == null)
				{
					return;
				}

				try
				{
					regKey.SetValue(KeyName_Width, value.ToString(), RegistryValueKind.String);
					regKey.Close();
				}
				catch {}
			}			
		}																					
																
		public static int Height															
		{																					
			get
			{
				RegistryKey regKey = GetManagerKey();
				if (regKey == null)
				{
					return 480;
				}

				try
				{
					int iValue = int.Parse(regKey.GetValue(KeyName_Height).ToString());
					regKey.Close();
					return iValue;
				}
				catch
				{
					int iValue = 480;
					regKey.SetValue(KeyName_Height, iValue.ToString(), RegistryValueKind.String);
					regKey.Close();
					return iValue;
				}
			}
			set
			{
				RegistryKey regKey = GetManagerKey();
				if (regKey == null)
				{
					return;
				}

				try
				{
					regKey.SetValue(KeyName_Height, value.ToString(), RegistryValueKind.String);
					regKey.Close();
				}
				catch {}
			}			
		}																					
																
		public static WState WindowState													
		{																					
			get
			{
				RegistryKey regKey = GetManagerKey();
				if (regKey == null)
				{
					return WState.Maximized;
				}

				try
				{
					// Compared with ==, which is case-sensitive, so "maximized" matches no member
					// and is rewritten as "Maximized".
					string iValue = regKey.GetValue(KeyName_WindowState).ToString();
					if (iValue == WState.Normal.ToString())
					{
						regKey.Close();
						return WState.Normal;
					}
					if (iValue == WState.Maximized.ToString())
					{
						regKey.Close();
						return WState.Maximized;
					}

					WState temp = WState.Maximized;
					regKey.SetValue(KeyName_WindowState, temp.ToString(), RegistryValueKind.String);
					regKey.Close();
					return temp;
				}
				catch 
				{
					// A missing value reaches here through the null ToString and gets the same
					// Maximized default as unrecognised text.
					WState temp = WState.Maximized;
					regKey.SetValue(KeyName_WindowState, temp.ToString(), RegistryValueKind.String);
					regKey.Close();
					return temp;
				}
			}
			set
			{
				RegistryKey regKey = GetManagerKey();
				if (regKey == null)
				{
					return;
				}

				try
				{
					// Writes the member name; an undefined cast such as (WState)7 stores "7",
					// which the next read resets to "Maximized".
					regKey.SetValue(KeyName_WindowState, value.ToString(), RegistryValueKind.String);
					regKey.Close();
				}
				catch {}
			}			
		}																					

		#endregion
	}	
}
