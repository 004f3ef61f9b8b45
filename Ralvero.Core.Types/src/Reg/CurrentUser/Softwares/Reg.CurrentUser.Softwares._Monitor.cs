/*
 * Persists the monitor window's position, size and window state as text values in the current
 * user's registry. Every accessor first obtains the key through GetMonitorKey. When that returns
 * null, getters return fixed defaults and setters return without writing. Because nothing is
 * cached, two accessors called one after the other each open the key and write its access list
 * again.
 */
using System;
using Microsoft.Win32;

namespace Ralvero.Core.Types.Reg.CurrentUser.Softwares
{
	/// <summary>
	/// Window placement for the monitor tool under HKCU\SOFTWARE\RALVERO\Monitor. It uses the same
	/// value names, defaults and write-back-on-bad-read rule as Manager, but keeps its own key.
	/// </summary>
	public class Monitor
	{
		#region Enumerations

		/// <summary>
		/// Stored by member name; the numbers are never written, so a stored "1" is not taken as
		/// Maximized but is reset to "Maximized".
		/// </summary>
		public	enum	WState
		{
			Normal		= 0,
			Maximized	= 1, 
		}
		#endregion



		#region Private Constants

		private const string	KeyName_Left							= "Left";								
		private const string	KeyName_Top								= "Top";	
		private const string	KeyName_Width							= "Width";								
		private const string	KeyName_Height							= "Height";		
		private const string	KeyName_WindowState						= "WindowState";						

		#endregion
		


		#region Private Static Methods

		/// <summary>
		/// Opens the Monitor key writable, creating it if absent. It then writes a fresh access
		/// list holding one FullControl allow rule, for the account chosen by OS major version. Any
		/// exception yields null, which callers treat as "use defaults, write nothing".
		/// </summary>
		private static RegistryKey GetMonitorKey()
		{
			try
			{
				RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RALVERO\Monitor", true);
				if (regKey == null)
				{
					regKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RALVERO\Monitor");
				}
				
				System.Security.AccessControl.RegistrySecurity regSecurity = new System.Security.AccessControl.RegistrySecurity();
				// Major version 6 and above picks IIS_IUSRS; below that, the host-qualified ASPNET
				// account is used, such as PC1\ASPNET on a host named PC1.
				if (System.Environment.OSVersion.Version.Major >= 6)
				{
					string username = "IIS_IUSRS";
					try
					{
						// FullControl also lets that account create and delete subkeys and change
						// the key's permissions, a wider grant than the ReadKey rule used for
						// Manager.
						regSecurity.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(
							username, 
							System.Security.AccessControl.RegistryRights.FullControl, 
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
							System.Security.AccessControl.RegistryRights.FullControl, 
							System.Security.AccessControl.AccessControlType.Allow));
					}
					catch {}
				}
				// A failure here drops the opened key and returns null below, so one permission
				// error makes every accessor fall back to its default.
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
		/// -1 is both the result of a failed open and the reset value, so a caller cannot tell a
		/// failed open from a stored "-1".
		/// </summary>
		public static int Left																
		{																					
			get
			{
				RegistryKey regKey = GetMonitorKey();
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
				RegistryKey regKey = GetMonitorKey();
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
				RegistryKey regKey = GetMonitorKey();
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
				RegistryKey regKey = GetMonitorKey();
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
		/// The default width is 640. The value is returned as parsed with no range check, so "0" is
		/// returned as 0.
		/// </summary>
		public static int Width																
		{																					
			get
			{
				RegistryKey regKey = GetMonitorKey();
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
				RegistryKey regKey = GetMonitorKey();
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
																
		/// <summary>
		/// The default height is 480, handled the same way as Width.
		/// </summary>
		public static int Height															
		{																					
			get
			{
				RegistryKey regKey = GetMonitorKey();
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
				RegistryKey regKey = GetMonitorKey();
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
				RegistryKey regKey = GetMonitorKey();
				if (regKey == null)
				{
					return WState.Maximized;
				}

				try
				{
					// A stored DWORD becomes its number as text, so 1 gives "1", which matches no
					// member name and is reset to "Maximized".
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
					WState temp = WState.Maximized;
					regKey.SetValue(KeyName_WindowState, temp.ToString(), RegistryValueKind.String);
					regKey.Close();
					return temp;
				}
			}
			set
			{
				RegistryKey regKey = GetMonitorKey();
				if (regKey == null)
				{
					return;
				}

				try
				{
					// Writes the member name, "Normal" or "Maximized", which the getter's
					// comparisons expect.
					regKey.SetValue(KeyName_WindowState, value.ToString(), RegistryValueKind.String);
					regKey.Close();
				}
				catch {}
			}			
		}																					

		#endregion
	}	
}
