/*
 * Keeps per-user installation settings in the HKCU\SOFTWARE\RALVERO\SYSTEM\Install registry key.
 * Each setting is a static property that opens the key through GetInstallKey, reads or writes one
 * named value, then closes the key. When the key can't be opened, getters return the built-in
 * default and write nothing. When the value is missing or won't parse, getters write the default
 * back so later reads find it. Integers are stored as DWORD values and booleans and paths as
 * strings, and setters drop any failure silently. The FTP and server-2 ports are not stored; they
 * are offsets computed from the stored base ports.
 */
namespace Ralvero.Core.Types.Reg.CurrentUser
{
	using System;
	using Microsoft.Win32;
	using System.IO;
	/// <summary>
	/// Description résumée de Install.
	/// </summary>
	public class Install
	{
		/// <summary>
		/// The path is relative to HKEY_CURRENT_USER, so each Windows user account has its own copy
		/// of these settings.
		/// </summary>
		private const string KeyPath = @"SOFTWARE\RALVERO\SYSTEM\Install";

		/// <summary>
		/// This name has no default constant; the useWmi getter uses false both as its fallback and
		/// as the value it seeds.
		/// </summary>
		private const string UseWmiKeyName = "useWmi";

		private const string RcontrolBasePortKeyName = "rControlBasePort";
		/// <summary>
		/// The base port anchors a group: rControlFtpPort adds 1 and rControlSrv2Port adds 3, so
		/// with this default they are 18001 and 18003.
		/// </summary>
		private const int DefaultRControlBasePort = 18000;

		private const string RcontrolRescueBasePortKeyName = "rControlRescueBasePort";
		/// <summary>
		/// This is the rescue counterpart of the base port; with this default rControlFtpRescuePort
		/// is 18101 and rControlSrv2RescuePort is 18103.
		/// </summary>
		private const int DefaultRControlRescueBasePort = 18100;

		private const string RXcontrolBasePortKeyName = "rXControlBasePort";
		private const int DefaultRXControlBasePort = 18004;

		private const string RXcontrolRescueBasePortKeyName = "rXControlRescueBasePort";
		private const int DefaultRXControlRescueBasePort = 18104;

        private const string RemoteControlShortTimeOutKeyName = "RemoteControlShortTimeOutMSec";
        /// <summary>
        /// One second, in milliseconds.
        /// </summary>
        private const int DefaultRemoteControlShortTimeOutMSec = 1000;

        private const string RemoteControlLongTimeOutKeyName = "RemoteControlLongTimeOutMSec";
		/// <summary>
		/// 60000 ms times 5 is 300000 ms, which is five minutes.
		/// </summary>
		private const int DefaultRemoteControlLongTimeOutMSec = 60000 * 5;

		private const string RcontrolTimeOutKeyName = "rControlTimeOutMsec";		
		/// <summary>
		/// This is the same five-minute product as the long remote-control timeout, but it is
		/// stored under its own value name and read independently.
		/// </summary>
		private const int DefaultRControlTimeOutMSec = 60000*5;

		private const string AutomaticRebootKeyName = "automaticReboot";		
		private const bool DefaultAutomaticReboot = true;

		private const string UseRequirementsKeyName = "useRequirements";		
		private const bool DefaultUseRequirements = true;

		private const string UnInstallBeforeInstallKeyName = "uninstallBeforeInstall";		
		private const bool DefaultUnInstallBeforeInstall = true;

		private const string InstallationPathKeyName = "pathDefinitionFiles";
		/// <summary>
		/// The definitionFilesPath getter writes this default back and also tries to create this
		/// folder.
		/// </summary>
		private const string DefaultInstallationPath = "c:\\RalveroDistributions";

		private const string ShowDefinitionsFilesErrorsKeyName = "showDefinitionsFilesErrors";		
		private const bool DefaultShowDefinitionsFilesErrors = false;

		private const string ShowCommInterfaceLogsKeyName = "showCommInterfaceLogs";		
		private const bool DefaultShowCommInterfaceLogs = false;

		private const string AutomaticFocusOnLogsKeyName = "automaticFocusOnLogs";		
		private const bool DefaultAutomaticFocusOnLogs = true;

        private const string ODSDomainKeyName = "odsDomain";
        private const string DefaultODSDomain = "ods.cloud.example";

        private const string ODSPushUrlApiKeyName = "odsPushUrlApi";
        private const string DefaultODSPushUrlApi = "/api/push/1.0/licenses-test/realtime0/push/?pushkey=YOUR_PUSH_KEY";

		/// <summary>
		/// Retourne la clé destinée au stockage des paramètres d'installation
		/// </summary>
		/// <returns>clé destinée au stockage des paramètres d'installation, null si indisponible</returns>
		private static RegistryKey GetInstallKey()
		{
			// Opens the key for writing and creates it on first use. Any registry error, such as
			// denied access, yields null, so callers fall back to defaults.
			try
			{
				RegistryKey KeyInstall= Registry.CurrentUser.OpenSubKey(KeyPath, true);
				if(KeyInstall==null)
				{
					KeyInstall=Registry.CurrentUser.CreateSubKey(KeyPath);
				}
				// Each call returns a new handle, which the caller owns and must Close; the
				// properties do this on their normal paths.
				return KeyInstall;
			}
			catch
			{return null;}
		}
		
		/// <summary>
		/// spécifie / obtient si l'utilisation de WMI est autorisée
		/// </summary>
		public static bool useWmi
		{	
			get
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall==null)
				{
					return false;
				}
				try
				{
					// A missing value makes GetValue return null, so ToString throws and control
					// moves to the catch. Text that bool.Parse rejects does the same; it accepts
					// only True or False, ignoring case and surrounding white space.
					bool val=bool.Parse(KeyInstall.GetValue(UseWmiKeyName).ToString());
					KeyInstall.Close();
					return val;
				}
				catch
				{
					bool value=false;
					// The value is stored as the text "False" rather than a number, the same way
					// the other boolean settings are stored and parsed.
					KeyInstall.SetValue(UseWmiKeyName,value.ToString(),RegistryValueKind.String);
					KeyInstall.Close();
					return value;
				}
			}
		}

		/// <summary>
		/// retourne le port FTP utilisé pour l'updateur
		/// </summary>
		public static int rControlFtpPort
		{
			get
			{
				// Computed on each read, not stored: a stored base port of 19000 gives 19001 here,
				// and changing rControlBasePort moves this port with it.
				return rControlBasePort+1;
			}
		}		

		/// <summary>
		/// retourne le port FTP utilisé pour l'updateur de secours
		/// </summary>
		public static int rControlFtpRescuePort
		{
			get
			{
				return rControlRescueBasePort+1;
			}
		}		

		/// <summary>
		/// retourne le port utilisé pour accèder au serveur 2 de l'updateur de prod
		/// </summary>
		public static int rControlSrv2Port
		{
			get
			{
				// Uses offset 3 from the base port; the rescue variant below uses the same offset
				// from the rescue base.
				return rControlBasePort+3;
			}
		}		

		/// <summary>
		/// retourne le port utilisé pour accèder au serveur 2 de l'updateur de secours
		/// </summary>
		public static int rControlSrv2RescuePort
		{
			get
			{
				return rControlRescueBasePort+3;
			}
		}		

		public static int rControlBasePort
		{
			get
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall==null)
				{
					return DefaultRControlBasePort;
				}
				try
				{
					// The DWORD comes back as a boxed int, so ToString and int.Parse round-trip
					// it. A value stored as text such as "18000" also parses, while non-numeric
					// text falls into the catch.
					int val=int.Parse(KeyInstall.GetValue(RcontrolBasePortKeyName).ToString());
					KeyInstall.Close();
					return val;
				}
				catch
				{
					// Seeds the default so the registry holds an editable value after the first
					// read. This also overwrites a stored value that was present but unparsable.
					KeyInstall.SetValue(RcontrolBasePortKeyName,DefaultRControlBasePort,RegistryValueKind.DWord);
					KeyInstall.Close();
					return DefaultRControlBasePort;
				}
			}
			// There is no range check: any int, including 0 or a negative number, is stored and
			// later returned unchanged by the getter.
			set
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall!=null)
				{
					// A failed write is swallowed, so callers can't tell whether the setting
					// changed.
					try
					{						
						KeyInstall.SetValue(RcontrolBasePortKeyName,value,RegistryValueKind.DWord);
						KeyInstall.Close();
					}
					catch
					{	
					}
				}
			}
		}
		
		public static int rControlRescueBasePort
		{
			get
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall==null)
				{
					return DefaultRControlRescueBasePort;
				}
				try
				{
					int val=int.Parse(KeyInstall.GetValue(RcontrolRescueBasePortKeyName).ToString());
					KeyInstall.Close();
					return val;
				}
				catch
				{
					KeyInstall.SetValue(RcontrolRescueBasePortKeyName,DefaultRControlRescueBasePort,RegistryValueKind.DWord);
					KeyInstall.Close();
					return DefaultRControlRescueBasePort;
				}
			}
			set
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall!=null)
				{
					try
					{						
						KeyInstall.SetValue(RcontrolRescueBasePortKeyName,value,RegistryValueKind.DWord);
						KeyInstall.Close();
					}
					catch
					{	
					}
				}
			}
		}
		
		public static int rXControlBasePort
		{
			get
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall==null)
				{
					return DefaultRXControlBasePort;
				}
				try
				{
					int val=int.Parse(KeyInstall.GetValue(RXcontrolBasePortKeyName).ToString());
					KeyInstall.Close();
					return val;
				}
				catch
				{
					KeyInstall.SetValue(RXcontrolBasePortKeyName,DefaultRXControlBasePort,RegistryValueKind.DWord);
					KeyInstall.Close();
					return DefaultRXControlBasePort;
				}
			}
			set
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall!=null)
				{
					try
					{						
						KeyInstall.SetValue(RXcontrolBasePortKeyName,value,RegistryValueKind.DWord);
						KeyInstall.Close();
					}
					catch
					{	
					}
				}
			}
		}
		
		public static int rXControlRescueBasePort
		{
			get
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall==null)
				{
					return DefaultRXControlRescueBasePort;
				}
				try
				{
					int val=int.Parse(KeyInstall.GetValue(RXcontrolRescueBasePortKeyName).ToString());
					KeyInstall.Close();
					return val;
				}
				catch
				{
					KeyInstall.SetValue(RXcontrolRescueBasePortKeyName,DefaultRXControlRescueBasePort,RegistryValueKind.DWord);
					KeyInstall.Close();
					return DefaultRXControlRescueBasePort;
				}
			}
			set
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall!=null)
				{
					try
					{						
						KeyInstall.SetValue(RXcontrolRescueBasePortKeyName,value,RegistryValueKind.DWord);
						KeyInstall.Close();
					}
					catch
					{	
					}
				}
			}
		}
		
		/// <summary>
		/// The timeout is in milliseconds; the default is 300000, or five minutes.
		/// </summary>
		public static int rControlTimeOutMSec
		{
			get
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall==null)
				{
					return DefaultRControlTimeOutMSec;
				}
				try
				{
					int val=int.Parse(KeyInstall.GetValue(RcontrolTimeOutKeyName).ToString());
					KeyInstall.Close();
					return val;
				}
				catch
				{
					KeyInstall.SetValue(RcontrolTimeOutKeyName,DefaultRControlTimeOutMSec,RegistryValueKind.DWord);
					KeyInstall.Close();
					return DefaultRControlTimeOutMSec;
				}
			}
			set
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall!=null)
				{
					try
					{						
						KeyInstall.SetValue(RcontrolTimeOutKeyName,value,RegistryValueKind.DWord);
						KeyInstall.Close();
					}
					catch
					{	
					}
				}
			}
		}
		
		/// <summary>
		/// This is read and written independently of RemoteControlLongTimeOutMSec; nothing here
		/// keeps the short timeout below the long one.
		/// </summary>
		public static int RemoteControlShortTimeOutMSec
		{
			get
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall==null)
				{
					return DefaultRemoteControlShortTimeOutMSec;
				}
				try
				{
					int val=int.Parse(KeyInstall.GetValue(RemoteControlShortTimeOutKeyName).ToString());
					KeyInstall.Close();
					return val;
				}
				catch
				{
					KeyInstall.SetValue(RemoteControlShortTimeOutKeyName,DefaultRemoteControlShortTimeOutMSec,RegistryValueKind.DWord);
					KeyInstall.Close();
					return DefaultRemoteControlShortTimeOutMSec;
				}
			}
			set
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall!=null)
				{
					try
					{						
						KeyInstall.SetValue(RemoteControlShortTimeOutKeyName,value,RegistryValueKind.DWord);
						KeyInstall.Close();
					}
					catch
					{	
					}
				}
			}
		}
		
		public static int RemoteControlLongTimeOutMSec
		{
			get
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall==null)
				{
					return DefaultRemoteControlLongTimeOutMSec;
				}
				try
				{
					int val=int.Parse(KeyInstall.GetValue(RemoteControlLongTimeOutKeyName).ToString());
					KeyInstall.Close();
					return val;
				}
				catch
				{
					KeyInstall.SetValue(RemoteControlLongTimeOutKeyName,DefaultRemoteControlLongTimeOutMSec,RegistryValueKind.DWord);
					KeyInstall.Close();
					return DefaultRemoteControlLongTimeOutMSec;
				}
			}
			set
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall!=null)
				{
					try
					{						
						KeyInstall.SetValue(RemoteControlLongTimeOutKeyName,value,RegistryValueKind.DWord);
						KeyInstall.Close();
					}
					catch
					{	
					}
				}
			}
		}
		
		public static bool automaticReboot
		{
			get
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall==null)
				{
					return DefaultAutomaticReboot;
				}
				try
				{
					// The default is true, so automatic reboot stays on until a value that parses
					// as false is stored.
					bool val=bool.Parse(KeyInstall.GetValue(AutomaticRebootKeyName).ToString());
					KeyInstall.Close();
					return val;
				}
				catch
				{
					KeyInstall.SetValue(AutomaticRebootKeyName,DefaultAutomaticReboot.ToString(),RegistryValueKind.String);
					KeyInstall.Close();
					return DefaultAutomaticReboot;
				}
			}
			set
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall!=null)
				{
					try
					{	
						// With RegistryValueKind.String the bool is stored in its ToString form,
						// "True" or "False", which is what the getter's bool.Parse expects.
						KeyInstall.SetValue(AutomaticRebootKeyName,value,RegistryValueKind.String);
						KeyInstall.Close();
					}
					catch
					{	
					}
				}
			}
		}

		public static bool useRequirements
		{
			get
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall==null)
				{
					return DefaultUseRequirements;
				}
				try
				{
					bool val=bool.Parse(KeyInstall.GetValue(UseRequirementsKeyName).ToString());
					KeyInstall.Close();
					return val;
				}
				catch
				{
					KeyInstall.SetValue(UseRequirementsKeyName,DefaultUseRequirements.ToString(),RegistryValueKind.String);
					KeyInstall.Close();
					return DefaultUseRequirements;
				}
			}
			set
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall!=null)
				{
					try
					{	
						KeyInstall.SetValue(UseRequirementsKeyName,value,RegistryValueKind.String);
						KeyInstall.Close();
					}
					catch
					{	
					}
				}
			}
		}

		public static bool showCommInterfaceLogs
		{
			get
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall==null)
				{
					return DefaultShowCommInterfaceLogs;
				}
				try
				{
					bool val=bool.Parse(KeyInstall.GetValue(ShowCommInterfaceLogsKeyName).ToString());
					KeyInstall.Close();
					return val;
				}
				catch
				{
					KeyInstall.SetValue(ShowCommInterfaceLogsKeyName,DefaultShowCommInterfaceLogs.ToString(),RegistryValueKind.String);
					KeyInstall.Close();
					return DefaultShowCommInterfaceLogs;
				}
			}
			set
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall!=null)
				{
					try
					{	
						KeyInstall.SetValue(ShowCommInterfaceLogsKeyName,value,RegistryValueKind.String);
						KeyInstall.Close();
					}
					catch
					{	
					}
				}
			}
		}

		public static bool showDefinitionsFilesErrors
		{
			get
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall==null)
				{
					return DefaultShowDefinitionsFilesErrors;
				}
				try
				{
					bool val=bool.Parse(KeyInstall.GetValue(ShowDefinitionsFilesErrorsKeyName).ToString());
					KeyInstall.Close();
					return val;
				}
				catch
				{
					KeyInstall.SetValue(ShowDefinitionsFilesErrorsKeyName,DefaultShowDefinitionsFilesErrors.ToString(),RegistryValueKind.String);
					KeyInstall.Close();
					return DefaultShowDefinitionsFilesErrors;
				}
			}
			set
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall!=null)
				{
					try
					{	
						KeyInstall.SetValue(ShowDefinitionsFilesErrorsKeyName,value,RegistryValueKind.String);
						KeyInstall.Close();
					}
					catch
					{	
					}
				}
			}
		}

		public static bool unInstallBeforeInstall
		{
			get
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall==null)
				{
					return DefaultUnInstallBeforeInstall;
				}
				try
				{
					// Follows the same read, seed and close pattern as the other boolean settings,
					// with a default of true.
					bool val=bool.Parse(KeyInstall.GetValue(UnInstallBeforeInstallKeyName).ToString());
					KeyInstall.Close();
					return val;
				}
				catch
				{
					KeyInstall.SetValue(UnInstallBeforeInstallKeyName,DefaultUnInstallBeforeInstall.ToString(),RegistryValueKind.String);
					KeyInstall.Close();
					return DefaultUnInstallBeforeInstall;
				}
			}
			set
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall!=null)
				{
					try
					{	
						KeyInstall.SetValue(UnInstallBeforeInstallKeyName,value,RegistryValueKind.String);
						KeyInstall.Close();
					}
					catch
					{	
					}
				}
			}
		}

		public static bool automaticFocusOnLogs
		{
			get
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall==null)
				{
					return DefaultAutomaticFocusOnLogs;
				}
				try
				{
					bool val=bool.Parse(KeyInstall.GetValue(AutomaticFocusOnLogsKeyName).ToString());
					KeyInstall.Close();
					return val;
				}
				catch
				{
					KeyInstall.SetValue(AutomaticFocusOnLogsKeyName,DefaultAutomaticFocusOnLogs.ToString(),RegistryValueKind.String);
					KeyInstall.Close();
					return DefaultAutomaticFocusOnLogs;
				}
			}
			set
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall!=null)
				{
					try
					{	
						KeyInstall.SetValue(AutomaticFocusOnLogsKeyName,value,RegistryValueKind.String);
						KeyInstall.Close();
					}
					catch
					{	
					}
				}
			}
		}

		public static string definitionFilesPath
		{
			get
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall==null)
				{
					return DefaultInstallationPath;
				}
				try
				{
					// Any stored value is returned through ToString, including an empty string;
					// only a missing value triggers the default.
					string val=KeyInstall.GetValue(InstallationPathKeyName).ToString();
					KeyInstall.Close();
					return val;
				}
				catch
				{
					// The default is written before the folder check, so the setting is seeded
					// even if folder creation fails.
					KeyInstall.SetValue(InstallationPathKeyName,DefaultInstallationPath,RegistryValueKind.String);
					KeyInstall.Close();
					try
					{
						// Folder creation errors, such as a missing drive or denied access, are
						// ignored, and the default path is still returned.
						if(!Directory.Exists(DefaultInstallationPath))
						{
							Directory.CreateDirectory(DefaultInstallationPath);
						}
					}
					catch{}
					return DefaultInstallationPath;
				}
			}
			set
			{
				RegistryKey KeyInstall=GetInstallKey();
				if(KeyInstall!=null)
				{
					try
					{						
						// The path is stored and the key closed before the folder is created. A
						// folder that can't be created therefore leaves the new path stored, and
						// the catch swallows the error.
						KeyInstall.SetValue(InstallationPathKeyName,value,RegistryValueKind.String);
						KeyInstall.Close();
						if(!Directory.Exists(value))
						{
							// Directory.CreateDirectory also creates any missing parent folders in
							// the path.
							Directory.CreateDirectory(value);
						}
					}
					catch
					{	
					}
				}
			}
		}
		
        public static string odsDomain
        {
            get
            {
                RegistryKey KeyInstall = GetInstallKey();
                if (KeyInstall == null)
                {
                    return DefaultODSDomain;
                }
                try
                {
                    // An empty stored string is returned as is; only a missing value leads to the
                    // default being seeded.
                    string val = KeyInstall.GetValue(ODSDomainKeyName).ToString();
                    KeyInstall.Close();
                    return val;
                }
                catch
                {
                    KeyInstall.SetValue(ODSDomainKeyName, DefaultODSDomain, RegistryValueKind.String);
                    KeyInstall.Close();
                    return DefaultODSDomain;
                }
            }
            set
            {
                RegistryKey KeyInstall = GetInstallKey();
                if (KeyInstall != null)
                {
                    try
                    {
                        KeyInstall.SetValue(ODSDomainKeyName, value, RegistryValueKind.String);
                        KeyInstall.Close();
                    }
                    catch
                    {
                    }
                }
            }
        }

        public static string odsPushUrlApi
        {
            get
            {
                RegistryKey KeyInstall = GetInstallKey();
                if (KeyInstall == null)
                {
                    return DefaultODSPushUrlApi;
                }
                try
                {
                    string val = KeyInstall.GetValue(ODSPushUrlApiKeyName).ToString();
                    KeyInstall.Close();
                    return val;
                }
                catch
                {
                    // This uses the same seeding as odsDomain; the two strings are kept as
                    // separate values, and nothing here joins them.
                    KeyInstall.SetValue(ODSPushUrlApiKeyName, DefaultODSPushUrlApi, RegistryValueKind.String);
                    KeyInstall.Close();
                    return DefaultODSPushUrlApi;
                }
            }
            set
            {
                RegistryKey KeyInstall = GetInstallKey();
                if (KeyInstall != null)
                {
                    try
                    {
                        // The text is stored unchanged, with no format check.
                        KeyInstall.SetValue(ODSPushUrlApiKeyName, value, RegistryValueKind.String);
                        KeyInstall.Close();
                    }
                    catch
                    {
                    }
                }
            }
        }

    }
}
