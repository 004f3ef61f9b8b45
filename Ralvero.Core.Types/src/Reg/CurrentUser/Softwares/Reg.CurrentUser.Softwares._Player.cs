/*
 * Persists the player window's position and size as text values in the current user's registry; no
 * window state is kept. Each accessor opens the key through GetPlayerKey. If that returns null,
 * getters give -1 for Left and Top or 640 by 480 for size, and setters write nothing. Getters
 * parse with int.Parse; on a missing or unparsable value they store the default and return it.
 */
using System;
using Microsoft.Win32;

namespace Ralvero.Core.Types.Reg.CurrentUser.Softwares
{
	/// <summary>
	/// Window placement for the player tool under HKCU\SOFTWARE\RALVERO\Player. The UseDirectShow
	/// name is declared but no property reads or writes it.
	/// </summary>
	public class Player
	{
		#region Private Constants

		private const string	KeyName_Left							= "Left";								
		private const string	KeyName_Top								= "Top";	
		private const string	KeyName_Width							= "Width";								
		private const string	KeyName_Height							= "Height";		
		private const string	KeyName_DirectShow						= "UseDirectShow";						

		#endregion
		


		#region Private Static Methods

		/// <summary>
		/// Opens the Player key writable, creating it if absent, and writes a fresh access list
		/// with one FullControl allow rule for the account picked by OS major version; any
		/// exception yields null.
		/// </summary>
		private static RegistryKey GetPlayerKey()
		{
			try
			{
				RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RALVERO\Player", true);
				if (regKey == null)
				{
					regKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RALVERO\Player");
				}
				
				// The rule set starts empty rather than from the key's current access list.
				System.Security.AccessControl.RegistrySecurity regSecurity = new System.Security.AccessControl.RegistrySecurity();
				if (System.Environment.OSVersion.Version.Major >= 6)
				{
					string username = "IIS_IUSRS";
					try
					{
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
				// If this throws, the catch returns null and the caller falls back to its default
				// without writing.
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
		/// A missing value makes GetValue return null, so ToString throws and the catch writes
		/// "-1"; "abc" fails int.Parse and is reset the same way.
		/// </summary>
		public static int Left																
		{																					
			get
			{
				RegistryKey regKey = GetPlayerKey();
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
				RegistryKey regKey = GetPlayerKey();
				if (regKey == null)
				{
					return;
				}

				try
				{
					// Stored as the int's text, for example 120 as "120", which the getter parses
					// back.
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
				RegistryKey regKey = GetPlayerKey();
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
				RegistryKey regKey = GetPlayerKey();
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
		/// 640 is both the result of a failed open and the value written back on a bad read; a
		/// stored "0" is returned as 0.
		/// </summary>
		public static int Width																
		{																					
			get
			{
				RegistryKey regKey = GetPlayerKey();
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
				RegistryKey regKey = GetPlayerKey();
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
		/// 480 is the default height, handled like Width; the two values are read and reset
		/// separately.
		/// </summary>
		public static int Height															
		{																					
			get
			{
				RegistryKey regKey = GetPlayerKey();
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
				RegistryKey regKey = GetPlayerKey();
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
																
		#endregion
	}	
}
