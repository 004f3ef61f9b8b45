/*
 * Reads and writes the lprFormat flag in the per-user HKCU\SOFTWARE\RALVERO\SYSTEM\VehMonitor key,
 * creating the key on first use. Every access goes through GetVehMonitorKey, which also grants
 * full control to a web-server account. If any step there throws, the getter returns false and the
 * setter does nothing. A missing or unparsable flag is reset to the text "False".
 */
namespace Ralvero.Core.Types.Reg.CurrentUser
{
	using System;
	using Microsoft.Win32;
    using System.Security.AccessControl;
    using System.Security.Permissions;
    using System.Security.Principal;
    using System.Net;
    using System.IO;
	/// <summary>
	/// Description résumée de VehMonitor.
	/// </summary>
	public class VehMonitor
	{
		private const string LprFormat = "lprFormat";		
		
		
		/// <summary>
		/// Retourne la clé destinée au stockage des paramètres de VehMonitor
		/// </summary>
		/// <returns>clé destinée au stockage des paramètres de VehMonitor, null si indisponible</returns>
		private static RegistryKey GetVehMonitorKey()
		{
			try
			{
				RegistryKey vmKey= Registry.CurrentUser.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\VehMonitor", true);
				if(vmKey==null)
				{
					vmKey=Registry.CurrentUser.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\VehMonitor");
				}
                // A new security object with one allow rule is applied on every key access, not
                // only when the key is created.
                RegistrySecurity regSec = new RegistrySecurity();
                string UserName;
                // Major version 6 or above selects IIS_IUSRS; older versions use ASPNET qualified
                // with the local host name.
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    UserName = "IIS_IUSRS";
                    try
                    {
                        regSec.AddAccessRule(new RegistryAccessRule(UserName, RegistryRights.FullControl, AccessControlType.Allow));
                    }
                    catch {}
                }
                else
                {               
                    UserName = Dns.GetHostName() + "\\ASPNET";
                    try
                    {
		                regSec.AddAccessRule(new RegistryAccessRule(UserName, RegistryRights.FullControl, AccessControlType.Allow));
                    }
                    catch{}
                }
		                // A failure here is not caught locally, so it makes the whole method
		                // return null.
		                vmKey.SetAccessControl(regSec);
				return vmKey;
			}
			catch
			{return null;}
		}
		
		/// <summary>
		/// spécifie / obtient si l'utilisation du format LPR est activé
		/// </summary>
		public static bool lprFormat
		{	
			get
			{
				RegistryKey vmKey=GetVehMonitorKey();
				if(vmKey==null)
				{
					return false;
				}
				try
				{
					bool val=bool.Parse(vmKey.GetValue(LprFormat).ToString());
					vmKey.Close();
					return val;
				}
				catch
				{
					vmKey.SetValue(LprFormat,false.ToString(),RegistryValueKind.String);
					vmKey.Close();
					return false;
				}
			}
			set
			{
				RegistryKey vmKey=GetVehMonitorKey();
				if(vmKey==null){return;}
				try
				{
					vmKey.SetValue(LprFormat,value.ToString(),RegistryValueKind.String);
					vmKey.Close();
				}
				catch
				{
				}
			}
		}
		

	}
}
