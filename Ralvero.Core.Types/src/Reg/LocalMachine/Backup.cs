/*
 * Stores the dates of the last daily, weekly and monthly backups as string values under one HKLM
 * key. Each getter or setter opens the key through GetBackupKey, which creates it when absent and
 * grants IIS_IUSRS (or the local ASPNET account before major version 6) read and write rights,
 * then reads or writes one value and closes the key. If the key cannot be opened, reads give
 * DateTime.MinValue and writes do nothing. An absent or unparsable value is rewritten as
 * DateTime.MinValue and returned.
 */
using Microsoft.Win32;
using System;
using System.Net;
using System.Security.AccessControl;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
	/// <summary>
	/// Définit la valeur des bases de registre des backups systèmes.
	/// </summary>
	public class Backup
	{
		private const string MainKeyName = "SOFTWARE\\RALVERO\\SYSTEM\\Backup";

		/// <summary>
		/// Returns the key open for writing, or null when opening, creating or setting its security
		/// throws. The caller closes a non-null key.
		/// </summary>
		private static RegistryKey GetBackupKey()
		{
			try
			{
				RegistryKey keyResult = Registry.LocalMachine.OpenSubKey(MainKeyName, true);

				if (keyResult == null)
				{
					keyResult = Registry.LocalMachine.CreateSubKey(MainKeyName);
				}

				// Starts from a new RegistrySecurity rather than the key's current one, so the
				// security applied below carries only the single rule added here. Http instead
				// edits the key's existing rules.
				RegistrySecurity sec = new RegistrySecurity();
				
				// Major version 6 or above selects the IIS_IUSRS group. Earlier versions get the
				// ASPNET account qualified by the host name.
				if (Environment.OSVersion.Version.Major >= 6) // VISTA
				{
					string usr = "IIS_IUSRS";

					try
					{
						sec.AddAccessRule(new RegistryAccessRule(usr, RegistryRights.ReadKey | RegistryRights.WriteKey, AccessControlType.Allow));
					}
					catch
					{}
				}
				else // XP
				{
					string usr = Dns.GetHostName() + @"\ASPNET";

					try
					{
						sec.AddAccessRule(new RegistryAccessRule(usr, RegistryRights.ReadKey | RegistryRights.WriteKey, AccessControlType.Allow));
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

		private const string KeyLastDayBackup = "lastDayBackup";
		// Retourne la dernière fois que la base a eu une sauvegarde journalière
		public static DateTime LastDayBackup
		{
			get
			{
				RegistryKey cfgKey = GetBackupKey();

				if (cfgKey == null)
				{
					return DateTime.MinValue;
				}

				try
				{
					object val = cfgKey.GetValue(KeyLastDayBackup);

					if (val != null)
					{
						// Parses with the current culture, as the setter's ToString writes it.
						// Text that fails, e.g. a date written under another format, drops to the
						// catch and is reset to MinValue.
						DateTime time = DateTime.Parse(val.ToString());

						cfgKey.Close();

						return time;
					}
					else
					{
						// SetValue with a DateTime object stores its ToString text, so a first
						// read seeds the value with DateTime.MinValue as a string.
						cfgKey.SetValue(KeyLastDayBackup, DateTime.MinValue);

						cfgKey.Close();

						return DateTime.MinValue;
					}
				}
				catch
				{
					cfgKey.SetValue(KeyLastDayBackup, DateTime.MinValue);

					cfgKey.Close();

					return DateTime.MinValue;
				}
			}
			set
			{
				RegistryKey cfgKey = GetBackupKey();

				if (cfgKey == null)
				{
					return;
				}

				try
				{
					cfgKey.SetValue(KeyLastDayBackup, value.ToString(), RegistryValueKind.String);
					cfgKey.Close();
				}
				catch
				{ }
			}
		}
		
		private const string KeyLastWeekBackup = "lastWeekBackup";
		// Retourne la dernière fois que la base a eu une sauvegarde hebdomadaire
		public static DateTime LastWeekBackup
		{
			get
			{
				RegistryKey cfgKey = GetBackupKey();

				if (cfgKey == null)
				{
					return DateTime.MinValue;
				}

				try
				{
					object val = cfgKey.GetValue(KeyLastWeekBackup);

					if (val != null)
					{
						DateTime time = DateTime.Parse(val.ToString());

						cfgKey.Close();

						return time;
					}
					else
					{
						cfgKey.SetValue(KeyLastWeekBackup, DateTime.MinValue);

						cfgKey.Close();

						return DateTime.MinValue;
					}
				}
				catch
				{
					cfgKey.SetValue(KeyLastWeekBackup, DateTime.MinValue);

					cfgKey.Close();

					return DateTime.MinValue;
				}
			}
			set
			{
				RegistryKey cfgKey = GetBackupKey();

				if (cfgKey == null)
				{
					return;
				}

				try
				{
					cfgKey.SetValue(KeyLastWeekBackup, value.ToString(), RegistryValueKind.String);
					cfgKey.Close();
				}
				catch
				{ }
			}
		}
		
		private const string KeyLastMonthBackup = "lastMonthBackup";
		// Retourne la dernière fois que la base a eu une sauvegarde mensuelle
		public static DateTime LastMonthBackup
		{
			get
			{
				RegistryKey cfgKey = GetBackupKey();

				if (cfgKey == null)
				{
					return DateTime.MinValue;
				}

				try
				{
					object val = cfgKey.GetValue(KeyLastMonthBackup);

					if (val != null)
					{
						DateTime time = DateTime.Parse(val.ToString());

						cfgKey.Close();

						return time;
					}
					else
					{
						cfgKey.SetValue(KeyLastMonthBackup, DateTime.MinValue);

						cfgKey.Close();

						return DateTime.MinValue;
					}
				}
				catch
				{
					cfgKey.SetValue(KeyLastMonthBackup, DateTime.MinValue);

					cfgKey.Close();

					return DateTime.MinValue;
				}
			}
			set
			{
				RegistryKey cfgKey = GetBackupKey();

				if (cfgKey == null)
				{
					return;
				}

				try
				{
					// When the key cannot be opened or the write throws, the setter returns
					// silently and the previous date stays stored.
					cfgKey.SetValue(KeyLastMonthBackup, value.ToString(), RegistryValueKind.String);
					cfgKey.Close();
				}
				catch
				{ }
			}
		}
	}
}
