/*
 * Reads HTTP timeouts, a server connection limit and a camera-notification flag from one HKLM key,
 * seeding each absent value with its built-in default. Every getter opens the key through
 * GetHttpKey, which creates it if needed and adds a full-control rule for IIS_IUSRS or the local
 * ASPNET account to the key's existing rules. The getter then reads one value and closes the key.
 * Any failure to open the key, read the value or parse it returns the default, so every path
 * yields either the parsed value or the default. The class has no setters.
 */
using Microsoft.Win32;
using System;
using System.Net;
using System.Security.AccessControl;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
	/// <summary>
	/// Définit la valeur des bases de registre des paramètres HTTP.
	/// </summary>
	public class Http
	{
		private const string MainKeyName = "SOFTWARE\\RALVERO\\SYSTEM\\HTTP";

		/// <summary>
		/// Defaults are in milliseconds. Each one is written as a DWORD the first time its value is
		/// read and found absent; e.g. a first read of XCamTimeOutMSec stores and returns 30000,
		/// i.e. 30 s.
		/// </summary>
		private const int DefaultHttpXCamTimeOutMSec = 30000;
		private const int DefaultHttpVapixTimeOutMSec = 60000;
		private const int DefaultHttpVapixPtzTimeOutMSec = 10000;
		private const int DefaultHttpSiquraTimeOutMSec = 60000;
		private const int DefaultHttpSiquraPtzTimeOutMSec = 10000;
		private const int DefaultHttpMaxIncomingConnections = 1024;
		/// <summary>
		/// Stored as DWORD 0, because SetValue with RegistryValueKind.DWord converts the bool to an
		/// integer.
		/// </summary>
		private const bool DefaultHttpXCamRespondToNotif = false;
		
		/// <summary>
		/// Returns the key open for writing, or null if opening, creating or updating its security
		/// throws. A non-null key is closed by the calling getter.
		/// </summary>
		private static RegistryKey GetHttpKey()
		{
			try
			{
				RegistryKey keyResult = Registry.LocalMachine.OpenSubKey(MainKeyName, true);

				if (keyResult == null)
				{
					keyResult = Registry.LocalMachine.CreateSubKey(MainKeyName);
				}

				// Reads the key's current security, so existing rules are kept and the
				// full-control rule is added to them. Every property read comes through here and
				// reapplies the rule.
				RegistrySecurity sec = keyResult.GetAccessControl();
				
				if (Environment.OSVersion.Version.Major >= 6) // VISTA
				{
					string usr = "IIS_IUSRS";

					try
					{
						sec.AddAccessRule(new RegistryAccessRule(usr, RegistryRights.FullControl, AccessControlType.Allow));
					}
					catch
					{}
				}
				else // XP
				{
					string usr = Dns.GetHostName() + @"\ASPNET";

					try
					{
						sec.AddAccessRule(new RegistryAccessRule(usr, RegistryRights.FullControl, AccessControlType.Allow));
					}
					catch
					{ }
				}
				
				keyResult.SetAccessControl(sec);

				return keyResult;
			}
			catch
			{
				return null;
			}
		}

		private const string KeyHttpXCamRespondToNotif = "KeyHttpXCamRespondToNotif";
		// Retourne le flag indiquant si l'application peut attendre des notifs de la part des cameras
		public static bool HttpXCamRespondToNotif
		{
			get
			{
				try
				{
					RegistryKey cfgKey = GetHttpKey();

					if (cfgKey == null)
					{
						return false;
					}

					object val = cfgKey.GetValue(KeyHttpXCamRespondToNotif);

					if (val == null)
					{
						cfgKey.SetValue(KeyHttpXCamRespondToNotif, DefaultHttpXCamRespondToNotif, RegistryValueKind.DWord);
						cfgKey.Close();

						return DefaultHttpXCamRespondToNotif;
					}

					string text = val.ToString();
					int number;
					// Accepts both forms. DWORD 1 reads as "1" and gives true, and 0 gives false.
					// A string such as "True" fails TryParse and goes to Boolean.Parse. Text like
					// "yes" throws, and the catch returns the default false.
					bool cycle = Int32.TryParse(text, out number) ? number != 0 : Boolean.Parse(text);

					cfgKey.Close();

					return cycle;
				}
				catch
				{
				}

				return DefaultHttpXCamRespondToNotif;
			}
		}	

		private const string KeyHttpXCamTimeOutMSec = "HttpXCamTimeOutMSec";
		// Retourne le timeout pour les commandes HTTP des caméras XCam
		public static int XCamTimeOutMSec
		{
			get
			{
				try
				{
					RegistryKey cfgKey = GetHttpKey();

					if (cfgKey == null)
					{
						return DefaultHttpXCamTimeOutMSec;
					}

					object val = cfgKey.GetValue(KeyHttpXCamTimeOutMSec);

					if (val == null)
					{
						cfgKey.SetValue(KeyHttpXCamTimeOutMSec, DefaultHttpXCamTimeOutMSec, RegistryValueKind.DWord);
						cfgKey.Close();

						return DefaultHttpXCamTimeOutMSec;
					}

					// A DWORD comes back as Int32, so 0xFFFFFFFF reads as -1, and a numeric REG_SZ
					// such as "45000" also parses. Any parsed value is returned as stored,
					// including 0 or negatives. Non-numeric text drops to the catch and yields
					// 30000.
					int cycle = Int32.Parse(val.ToString());

					cfgKey.Close();

					return cycle;
				}
				catch
				{
				}

				return DefaultHttpXCamTimeOutMSec;
			}
		}	

		private const string KeyHttpVapixTimeOutMSec = "HttpVapixTimeOutMSec";
		// Retourne le timeout pour les commandes HTTP des caméras Telvonex
		public static int VapixTimeOutMSec
		{
			get
			{
				try
				{
					RegistryKey cfgKey = GetHttpKey();

					if (cfgKey == null)
					{
						return DefaultHttpVapixTimeOutMSec;
					}

					object val = cfgKey.GetValue(KeyHttpVapixTimeOutMSec);

					if (val == null)
					{
						cfgKey.SetValue(KeyHttpVapixTimeOutMSec, DefaultHttpVapixTimeOutMSec, RegistryValueKind.DWord);
						cfgKey.Close();

						return DefaultHttpVapixTimeOutMSec;
					}

					int cycle = Int32.Parse(val.ToString());

					cfgKey.Close();

					return cycle;
				}
				catch
				{
				}

				return DefaultHttpVapixTimeOutMSec;
			}
		}	

		private const string KeyHttpVapixPtzTimeOutMSec = "HttpVapixPtzTimeOutMSec";
		// Retourne le timeout pour les commandes HTTP PTZ des caméras Telvonex
		public static int VapixPtzTimeOutMSec
		{
			get
			{
				try
				{
					RegistryKey cfgKey = GetHttpKey();

					if (cfgKey == null)
					{
						return DefaultHttpVapixPtzTimeOutMSec;
					}

					object val = cfgKey.GetValue(KeyHttpVapixPtzTimeOutMSec);

					if (val == null)
					{
						cfgKey.SetValue(KeyHttpVapixPtzTimeOutMSec, DefaultHttpVapixPtzTimeOutMSec, RegistryValueKind.DWord);
						cfgKey.Close();

						return DefaultHttpVapixPtzTimeOutMSec;
					}

					int cycle = Int32.Parse(val.ToString());

					cfgKey.Close();

					return cycle;
				}
				catch
				{
				}

				return DefaultHttpVapixPtzTimeOutMSec;
			}
		}	

		private const string KeyHttpSiquraTimeOutMSec = "HttpSiquraTimeOutMSec";
		// Retourne le timeout pour les commandes HTTP des caméras Siqura
		public static int SiquraTimeOutMSec
		{
			get
			{
				try
				{
					RegistryKey cfgKey = GetHttpKey();

					if (cfgKey == null)
					{
						return DefaultHttpSiquraTimeOutMSec;
					}

					object val = cfgKey.GetValue(KeyHttpSiquraTimeOutMSec);

					if (val == null)
					{
						cfgKey.SetValue(KeyHttpSiquraTimeOutMSec, DefaultHttpSiquraTimeOutMSec, RegistryValueKind.DWord);
						cfgKey.Close();

						return DefaultHttpSiquraTimeOutMSec;
					}

					int cycle = Int32.Parse(val.ToString());

					cfgKey.Close();

					return cycle;
				}
				catch
				{
				}

				return DefaultHttpSiquraTimeOutMSec;
			}
		}	

		private const string KeyHttpSiquraPtzTimeOutMSec = "HttpSiquraPtzTimeOutMSec";
		// Retourne le timeout pour les commandes HTTP PTZ des caméras Siqura
		public static int SiquraPtzTimeOutMSec
		{
			get
			{
				try
				{
					RegistryKey cfgKey = GetHttpKey();

					if (cfgKey == null)
					{
						return DefaultHttpSiquraPtzTimeOutMSec;
					}

					object val = cfgKey.GetValue(KeyHttpSiquraPtzTimeOutMSec);

					if (val == null)
					{
						cfgKey.SetValue(KeyHttpSiquraPtzTimeOutMSec, DefaultHttpSiquraPtzTimeOutMSec, RegistryValueKind.DWord);
						cfgKey.Close();

						return DefaultHttpSiquraPtzTimeOutMSec;
					}

					// Unlike Backup, stored text that fails to parse is left untouched. Only an
					// absent value is seeded, here with 10000.
					int cycle = Int32.Parse(val.ToString());

					cfgKey.Close();

					return cycle;
				}
				catch
				{
				}

				return DefaultHttpSiquraPtzTimeOutMSec;
			}
		}	

		private const string KeyHttpMaxIncomingConnections = "HttpMaxIncomingConnections";
		// Retourne le nombre maximum de connections simmultanées au serveur HTTP de l'application
		public static int MaxServerIncomingConnections
		{
			get
			{
				try
				{
					RegistryKey cfgKey = GetHttpKey();

					if (cfgKey == null)
					{
						return DefaultHttpMaxIncomingConnections;
					}

					object val = cfgKey.GetValue(KeyHttpMaxIncomingConnections);

					if (val == null)
					{
						cfgKey.SetValue(KeyHttpMaxIncomingConnections, DefaultHttpMaxIncomingConnections, RegistryValueKind.DWord);
						cfgKey.Close();

						return DefaultHttpMaxIncomingConnections;
					}

					// Same lookup as the timeouts: an absent value is seeded with 1024, and an
					// unparsable one returns 1024 without rewriting it.
					int cycle = Int32.Parse(val.ToString());

					cfgKey.Close();

					return cycle;
				}
				catch
				{
				}

				return DefaultHttpMaxIncomingConnections;
			}
		}	
	}
}
