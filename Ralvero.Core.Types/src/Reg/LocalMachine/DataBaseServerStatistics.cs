/*
 * Keeps two overload flags and a set of named per-table counters as values under HKLM registry
 * keys, so the state outlives any one process. Every read or write goes through a private helper
 * that opens or creates the key and grants a web worker account full control on it. Flags are
 * stored as the text "True"/"False" and counters as DWORDs. Missing or unreadable values fall back
 * to false or to a fresh count instead of throwing.
 */
using Ralvero.Core.Types.Reg;
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using Ralvero.Core.Types;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    public class DataBaseServerStatistics
    {
        private const string KeyIncidentRtOverloaded = "IncidentRtOverloaded";
        private const string KeyIncidentHistoricOverloaded = "IncidentHistoricOverloaded";

        /// <summary>
        /// Returns a writable handle to the server statistics key, or null when opening, creating
        /// or securing it throws. The caller closes the returned key.
        /// </summary>
        private static RegistryKey GetDataBaseServerStatisticsKey()
        {
            try
            {
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RalveroRegistryLocation.DataBaseServerStatistics, true);
                // OpenSubKey returns null for a key that does not exist yet, so CreateSubKey makes
                // it; the read-only open is the last fallback.
                if (key == null)
                    key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(RalveroRegistryLocation.DataBaseServerStatistics);
                if (key == null)
                    key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RalveroRegistryLocation.DataBaseServerStatistics,false);

                // This is a fresh security object holding only the rule added below; the key's
                // existing security is not read first.
                System.Security.AccessControl.RegistrySecurity registrySecurity = new System.Security.AccessControl.RegistrySecurity();
                // Major version 6 and up is Windows Vista / Server 2008 onward, where IIS workers
                // run under the IIS_IUSRS group; earlier systems use the host-qualified ASPNET
                // account.
                if (System.Environment.OSVersion.Version.Major >= 6)
                {
                    string usr_1 = "IIS_IUSRS";
                    try
                    {
                        // Exceptions from adding the rule are swallowed; only failures in the
                        // outer steps make the helper return null.
                        registrySecurity.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(usr_1, System.Security.AccessControl.RegistryRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch { }
                }
                else
                {
                    string usr_2 = System.Net.Dns.GetHostName() + @"\ASPNET";
                    try
                    {
                        registrySecurity.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(usr_2, System.Security.AccessControl.RegistryRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch { }
                } 


                // If this throws, the outer catch returns null instead of the key.
                key.SetAccessControl(registrySecurity);

                return key;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Evaluation short-circuits: when the real-time flag reads true, the historic value is not
        /// read, so a missing historic value is not seeded on that call.
        /// </summary>
        public static bool IncidentOverloaded
        {
            get
            {
                return (IncidentRTOverloaded || IncidentHistoricOverloaded);
            }
        }
        
        /// <summary>
        /// The getter seeds the value as "False" when it is absent or unreadable; the setter stores
        /// value.ToString(), so true is stored as "True".
        /// </summary>
        public static bool IncidentRTOverloaded
        {
            get
            {
                Microsoft.Win32.RegistryKey key = GetDataBaseServerStatisticsKey();
                if (key == null)
                    return false;

                try
                {
                    // An absent value makes GetValue return null and ToString throw, so the catch
                    // writes the default in that case; the empty check covers a blank value that
                    // is present.
                    string val = key.GetValue(KeyIncidentRtOverloaded).ToString();
                    if ((val  == null) || (val == ""))
                    {
                        key.SetValue(KeyIncidentRtOverloaded, false.ToString(), RegistryValueKind.String);
                        key.Close();
                        return false;
                    }
                    key.Close();

                    // bool.Parse accepts only "True"/"False", ignoring case; for example, stored
                    // "yes" throws, and the catch rewrites it as "False" and returns false.
                    return bool.Parse(val);
                }
                catch
                {
                    // Resets the stored value so the next read parses; if this write also fails,
                    // the key is still closed and false returned.
                    try
                    {
                        key.SetValue(KeyIncidentRtOverloaded, false.ToString(), RegistryValueKind.String);
                        key.Close();
                        return false;
                    }
                    catch 
                    {
                        key.Close();
                        return false;
                    }
                }
            }
            // Does nothing, with no signal to the caller, when the key cannot be opened or the
            // write fails.
            set
            {
                Microsoft.Win32.RegistryKey key = GetDataBaseServerStatisticsKey();
                if (key == null)
                    return;

                try
                {
                    key.SetValue(KeyIncidentRtOverloaded, value.ToString(), RegistryValueKind.String);
                    key.Close();
                }
                catch { }
            }
        }
        
        public static bool IncidentHistoricOverloaded
        {
            get
            {
                Microsoft.Win32.RegistryKey key = GetDataBaseServerStatisticsKey();
                if (key == null)
                    return false;

                try
                {
                    string val = key.GetValue(KeyIncidentHistoricOverloaded).ToString();
                    if ((val == null) || (val == ""))
                    {
                        key.SetValue(KeyIncidentHistoricOverloaded, false.ToString(), RegistryValueKind.String);
                        key.Close();
                        return false;
                    }
                    key.Close();

                    return bool.Parse(val);
                }
                catch
                {
                    try
                    {
                        key.SetValue(KeyIncidentHistoricOverloaded, false.ToString(), RegistryValueKind.String);
                        key.Close();
                        return false;
                    }
                    catch
                    {
                        key.Close();
                        return false;
                    }
                }
            }
            set
            {
                Microsoft.Win32.RegistryKey key = GetDataBaseServerStatisticsKey();
                if (key == null)
                    return;

                try
                {
                    key.SetValue(KeyIncidentHistoricOverloaded, value.ToString(), RegistryValueKind.String);
                    key.Close();
                }
                catch { }
            }
        }

    }

    /// <summary>
    /// Named counters kept as DWORD values in a second key, plus a Counts record that reports the
    /// change between two snapshots of one counter.
    /// </summary>
    public class DataBaseStatistics
	{
        /// <summary>
        /// OldCount and NewCount start at -1, marking a snapshot not yet taken.
        /// </summary>
        public class Counts : IComparable<Counts>
        {
            public string VarName = "";
            public int OldCount = -1;
            private int _newCount = -1;
            private string _info = "";

            public int NewCount
            {
                get
                {
                    return _newCount;
                }
                set
                {
                    _newCount = value;
                    // Appends the delta, computed from the value just stored. Example: OldCount 5
                    // and NewCount set to 8 appends " 3"; setting NewCount to 10 afterwards gives
                    // " 3 5".
                    _info += " " + Count.ToString();
                }
            }

            public string Info
            {
                get
                {
                    return _info;
                }
            }

            public int Count
            {
                get
                {
                    // Returns 0 while either side is still -1, so the marker never leaks into the
                    // delta. Example: -1 and 12 give 0; 4 and 12 give 8.
                    if ((_newCount >= 0) && (OldCount >= 0))
                        return _newCount - OldCount;
                    return 0;
                }
            }

            public override string ToString()
            {
                return VarName + "=" + Count.ToString();
            }

            /// <summary>
            /// Orders by name with culture-sensitive comparison; any counter ranks after null.
            /// </summary>
            public int CompareTo(DataBaseStatistics.Counts compare)
            {
                if (compare == null)
                    return 1;

                return VarName.CompareTo(compare.VarName);
            }
        }

        private static RegistryKey GetDataBaseStatisticsKey()
        {
            try
            {

                RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RalveroRegistryLocation.DataBaseStatistics, true);
                if (key == null)
                    key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(RalveroRegistryLocation.DataBaseStatistics);
                if (key == null)
                    key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RalveroRegistryLocation.DataBaseStatistics,false);

                System.Security.AccessControl.RegistrySecurity registrySecurity = new System.Security.AccessControl.RegistrySecurity();
                if (System.Environment.OSVersion.Version.Major >= 6)
                {
                    string usr_1 = "IIS_IUSRS";
                    try
                    {
                        registrySecurity.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(usr_1, System.Security.AccessControl.RegistryRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch { }
                }
                else
                {
                    string usr_2 = System.Net.Dns.GetHostName() + @"\ASPNET";
                    try
                    {
                        registrySecurity.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(usr_2, System.Security.AccessControl.RegistryRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch { }
                } 


                key.SetAccessControl(registrySecurity);

                return key;
            }
            catch
            {
                return null;
            }
        }
        
		/// <summary>
		/// Returns the incremented count, or -1 when the key is unavailable. Example: a stored 41
		/// becomes 42, and 42 is returned.
		/// </summary>
		public static int IncTableStatisticsCount(string varName)
		{
			Microsoft.Win32.RegistryKey key = GetDataBaseStatisticsKey();
            if (key == null)
                return -1;

            int num = 1;
			try
			{
				// A DWORD comes back as a boxed int, so ToString gives decimal text. When the
				// value is absent, ToString throws and control reaches the catch with num still 1.
				string stringVal = key.GetValue(varName).ToString();
				if ((stringVal != null) && (stringVal != ""))
                    num = int.Parse(stringVal) + 1;
				key.SetValue(varName, num, RegistryValueKind.DWord);
			}
			catch
			{
				try
				{
					// Stores num as it stood when the exception occurred, which is 1 after a read
					// or parse failure, and num is returned even if this write fails.
					key.SetValue(varName, num, RegistryValueKind.DWord);
				}
				catch
				{
				}
			}
			key.Close();

            return num;
		}

        /// <summary>
        /// Sets only NewCount, so each record keeps OldCount -1, Count 0 and Info " 0" until the
        /// caller assigns OldCount. Non-integer values are skipped, and the list keeps the
        /// registry's value order.
        /// </summary>
        public static System.Collections.Generic.List<Counts> GetTableStatisticsCounts()
        {
            System.Collections.Generic.List<Counts> result = new List<Counts>();

            Microsoft.Win32.RegistryKey key = GetDataBaseStatisticsKey();
            if (key != null)
            {
                string[] names = key.GetValueNames();

                foreach (string name in names)
                {
                    string val = key.GetValue(name).ToString();

                    DataBaseStatistics.Counts counts = new Counts();
                    counts.VarName = name;
                    int num = -1;
                    if (int.TryParse(val, out num))
                    { 
                        counts.NewCount = num;
                        result.Add(counts);
                    }
                }
            }

            return result;
        }
	}
}
