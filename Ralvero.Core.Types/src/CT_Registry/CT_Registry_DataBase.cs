/*
 * Stores and reads the database connection settings, row limits, redundancy modes and per-network
 * supervision flags as values in one DataBase subkey under HKEY_LOCAL_MACHINE. Every accessor and
 * helper first calls GetDataBaseKey, which opens or creates that subkey and grants the web-server
 * account read and write rights. It then reads or writes one named value and closes the key.
 * Getters heal the store: when a value is absent or cannot be parsed, they write the default back
 * and return it, so the next read finds a valid entry. Setters do nothing when the key cannot be
 * obtained or the write throws.
 */
using Microsoft.Win32;
using System;
using System.Net;
using Ralvero.Core.Syst;
namespace Ralvero.Core.Types.CT_Registry
{
    public class CT_Registry_DataBase 
    {
        // **************************************** KEYS
        private static readonly string Engine = "db_Engine";
        private static readonly string DbIpAddress = "db_IpAddress";
        private static readonly string DbPooling = "db_Pooling";
        /// <summary>
        /// Public so callers can compare against the fallback address that dbIpAddress returns and
        /// stores.
        /// </summary>
        public const string DbIpAddressDefaultValue = "127.0.0.1";
        public const bool DbDefaultPooling = true;

        private static readonly string DbMaxPoolSize = "db_MaxPoolSize";
        /// <summary>
        /// The maxPoolSize getter writes this as a DWord the first time it is read. The getter
        /// parses value.ToString(), so a DWord and a string holding digits read the same.
        /// </summary>
        private static readonly int DbDefaultMaxPoolSize = 1000;

        private static readonly string DbMaxSelectRowsForIncident = "db_MaxSelectRowsForIncident";
        private static readonly int DbDefaultMaxSelectRowsForIncident = 2000;

        private static readonly string DbMaxSelectRowsForLpr = "db_MaxSelectRowsForLpr";
        private static readonly string DbMaxSelectRowsForLprOnUg = "db_MaxSelectRowsForLprOnUg";
        /// <summary>
        /// These are two separate limits: the OnUg value defaults to 1000 rows and the plain Lpr
        /// value to 10000.
        /// </summary>
        private static readonly int DbDefaultMaxSelectRowsForLprOnUg = 1000;
        private static readonly int DbDefaultMaxSelectRowsForLpr = 10000;


        /// <summary>
        /// SQL Server instance, login and login-password value names. sqlServerSaPwd keeps the
        /// password entry encrypted.
        /// </summary>
        private static readonly string SqlServerInstanceName = "db_SqlServerInstanceName";
        public const string SqlServerDefaultInstanceName = "SQLSERVER";
        private static readonly string SqlServerUser = "db_SqlServerSaUser";
        private static readonly string SqlServerDefaultUser = "sa";
        private static readonly string SqlServerPwd = "db_SqlServerSaPwd";
        private static readonly string SqlServerDefaultPwd = "";
        private static readonly string SqlServerUserAlter = "db_SqlServerUserAlter";
        public const bool SqlServerDefaultUserAlter = true;

        /// <summary>
        /// Value names for the redundancy modes. Only setters exist for them here, and
        /// StrModeToMode turns the stored names back into RedMode values.
        /// </summary>
        private static readonly string keyRed_CurrentMode = "red_CurrentMode";
        private static readonly string keyRed_DefaultMode = "red_DefaultMode";
        // **************************************** KEYS

        // **************************************** ENUM
        public enum DbEngine
        {
            /// <summary>
            /// The engine property stores and reads these by member name, so renaming a member
            /// leaves existing registry text unparsable. Enum.TryParse also accepts digits, so a
            /// stored "1" reads as SqlServer. Count only marks the end of the list.
            /// </summary>
            MySql = 0,
            SqlServer,
            Memory,
            PostgreSql,
            Count
        }

        public enum EStandAloneMode
        {
            /// <summary>
            /// StandAloneModeFromString loops from Normal up to, but not including, Count. Members
            /// must therefore stay contiguous from 0, with Count last.
            /// </summary>
            Normal = 0,
            StandAlone,
            Unknown,
            Count
        }
        // **************************************** ENUM

        private static RegistryKey GetDataBaseKey()
        {
            // First opens the subkey writable, then creates it if it is missing, then as a last
            // resort opens it read-only. If the key is still null, GetAccessControl throws, and
            // the outer catch turns any failure into a null return that every caller checks.
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\SYSTEM\\DataBase", true);
                if(key==null)
                    key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\SYSTEM\\DataBase");
                if(key==null)
                    key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\SYSTEM\\DataBase",false);
                // Starts from the key's current security and adds one Allow rule, so existing
                // rules are kept.
                System.Security.AccessControl.RegistrySecurity rs = key.GetAccessControl();
                // A Windows major version of 6 or later selects the IIS_IUSRS group; earlier
                // versions use the machine-local ASPNET account, written as hostname\ASPNET. The
                // rule grants ReadKey and WriteKey, and a failure to build it is swallowed.
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    String userName = "IIS_IUSRS";
                    try
                    {
                        rs.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(userName, System.Security.AccessControl.RegistryRights.ReadKey | System.Security.AccessControl.RegistryRights.WriteKey, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch
                    {                        
                    }
                }
                else
                {
                    String userName = Dns.GetHostName() + "\\ASPNET";
                    try
                    {
                        rs.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(userName, System.Security.AccessControl.RegistryRights.ReadKey | System.Security.AccessControl.RegistryRights.WriteKey, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                // Applying the rule requires the right to change permissions. When that fails, the
                // key is still returned and used with whatever access it was opened with.
                try
                {
                    key.SetAccessControl(rs);
                }
                catch
                {
                }
                // The caller owns the returned key and closes it; every accessor in this class
                // does so on its normal paths.
                return key;
            }
            catch
            {
                return null;
            }
        }

        // *************************************************************
        // ************************************************* PROPERTIES
        // *************************************************************
        public static DbEngine engine
        {
            get
            {
                // A missing value makes ToString throw, and an unknown name makes TryParse return
                // false. Both fall through to writing "MySql" and returning MySql. A null key
                // returns MySql without writing anything.
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return DbEngine.MySql;
                try
                {
                    DbEngine dbEngine;
                    if (Enum.TryParse(key.GetValue(Engine).ToString(), out dbEngine))
                    {
                        key.Close();
                        return dbEngine;
                    }
                }
                catch
                {
                }
                key.SetValue(Engine, DbEngine.MySql.ToString());               
                key.Close();
                return DbEngine.MySql;
            }
            set
            {
                // All setters follow one rule: a null key or a failed write leaves the registry
                // unchanged and raises nothing, so a caller cannot tell a failed save from a
                // successful one.
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return;
                try
                {
                    // Stored as the member name, for example SqlServer, which is exactly the text
                    // the getter parses.
                    key.SetValue(Engine, value.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    key.Close();
                }
                catch
                {
                }
            }
        }

        // *************************************************************
        // ************************************************* PROPERTIES
        // *************************************************************
        public static string sqlServerInstanceName
        {
            get
            {
                // Any stored value, whatever its registry kind, is returned through ToString
                // without validation. Only an absent value or an exception causes
                // SqlServerDefaultInstanceName to be written and returned.
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return SqlServerDefaultInstanceName;
                try
                {
                    object value = key.GetValue(SqlServerInstanceName);
                    if (value != null)
                    {
                        String strValue = value.ToString();
                        key.Close();
                        return strValue;
                    }
                    else
                    {
                        key.SetValue(SqlServerInstanceName, SqlServerDefaultInstanceName);
                        key.Close();
                        return SqlServerDefaultInstanceName;
                    }
                }
                catch
                {
                    key.SetValue(SqlServerInstanceName, SqlServerDefaultInstanceName);
                    key.Close();
                    return SqlServerDefaultInstanceName;
                }
            }
            set
            {
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return;
                try
                {
                    // Assigning null stores the default instance name instead of removing the
                    // value, so the next read returns the default.
                    if (value != null)
                        key.SetValue(SqlServerInstanceName, value.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    else
                        key.SetValue(SqlServerInstanceName, SqlServerDefaultInstanceName, Microsoft.Win32.RegistryValueKind.String);
                    key.Close();
                }
                catch
                {
                }
            }
        }
        // *************************************************************
        // ************************************************* PROPERTIES
        // *************************************************************
        public static string sqlServerSaUser
        {
            get
            {
                // Follows the same read-or-heal pattern as sqlServerInstanceName, with
                // SqlServerDefaultUser as the fallback. In the setter, null also stores that
                // default.
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return SqlServerDefaultUser;
                try
                {
                    object value = key.GetValue(SqlServerUser);
                    if (value != null)
                    {
                        String strValue = value.ToString();
                        key.Close();
                        return strValue;
                    }
                    else
                    {
                        key.SetValue(SqlServerUser, SqlServerDefaultUser);
                        key.Close();
                        return SqlServerDefaultUser;
                    }
                }
                catch
                {
                    key.SetValue(SqlServerUser, SqlServerDefaultUser);
                    key.Close();
                    return SqlServerDefaultUser;
                }
            }
            set
            {
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return;
                try
                {
                    if (value != null)
                        key.SetValue(SqlServerUser, value.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    else
                        key.SetValue(SqlServerUser, SqlServerDefaultUser, Microsoft.Win32.RegistryValueKind.String);

                    key.Close();
                }
                catch
                {
                }
            }
        }
        // *************************************************************
        // ************************************************* PROPERTIES
        // *************************************************************
        public static string sqlServerSaPwd
        {
            get
            {
                // The stored value is normally encrypted text that Cryptography.DecryptString
                // turns back into the password. An empty stored value is returned as is, without
                // decryption.
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return "";
                try
                {
                    object value = key.GetValue(SqlServerPwd);
                    if (value != null)
                    {
                        String strValue = value.ToString();
                        String strPwd = "";
                        if (strValue != "")
                        {
                            // A value starting with a double quote is treated as plain text. Every
                            // quote is removed, the result is encrypted and written back over the
                            // entry, and the plain text is returned. For example, a stored "abc"
                            // in quotes returns abc and leaves EncryptString("abc") behind, so
                            // later reads take the decrypt branch.
                            if (strValue.StartsWith("\""))
                            {
                                strPwd = strValue.Replace("\"", "");
                                key.SetValue(SqlServerPwd, Cryptography.EncryptString(strPwd));
                            }
                            else
                                strPwd = Cryptography.DecryptString(strValue);
                        }

                        key.Close();
                        return strPwd;
                    }
                    else
                    {
                        key.SetValue(SqlServerPwd, "");
                        key.Close();
                        return "";
                    }
                }
                catch
                {
                    // Any failure, including one thrown by DecryptString, replaces the stored
                    // value with an empty string and returns empty.
                    key.SetValue(SqlServerPwd, "");
                    key.Close();
                    return "";
                }
            }
            set
            {
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return;
                try
                {
                    // The setter always encrypts before storing, so values written here always
                    // take the getter's decrypt branch.
                    if (value != null)
                        key.SetValue(SqlServerPwd, Cryptography.EncryptString(value.ToString()), Microsoft.Win32.RegistryValueKind.String);
                    else
                        key.SetValue(SqlServerPwd, "", Microsoft.Win32.RegistryValueKind.String);

                    key.Close();
                }
                catch
                {
                }
            }
        }

        // *************************************************************
        // ************************************************* PROPERTIES
        // *************************************************************
        public static bool sqlServerUserAlter
        {
            get
            {
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return SqlServerDefaultUserAlter;
                try
                {
                    object value = key.GetValue(SqlServerUserAlter);
                    if (value != null)
                    {
                        // Boolean.Parse accepts True or False in any letter case; any other text
                        // throws, and the catch resets the value to SqlServerDefaultUserAlter,
                        // which is true. The default write passes a bool object, which SetValue
                        // stores as the string "True", the same form the setter writes.
                        bool bValue = Boolean.Parse(value.ToString());
                        key.Close();
                        return bValue;
                    }
                    else
                    {
                        key.SetValue(SqlServerUserAlter, SqlServerDefaultUserAlter);
                        key.Close();
                        return SqlServerDefaultUserAlter;
                    }
                }
                catch
                {
                    key.SetValue(SqlServerUserAlter, SqlServerDefaultUserAlter);
                    key.Close();
                    return SqlServerDefaultUserAlter;
                }
            }
            set
            {
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return;
                try
                {
                    key.SetValue(SqlServerUserAlter, value.ToString(), Microsoft.Win32.RegistryValueKind.String);

                    key.Close();
                }
                catch
                {
                }
            }
        }

        // *************************************************************
        // ************************************************* PROPERTIES
        // *************************************************************
        public enum RedMode
        {
            /// <summary>
            /// StrModeToMode walks from NoRed up to Count, so new members belong before Count.
            /// red_CurrentMode and red_DefaultMode store the member names.
            /// </summary>
            NoRed=0,
            MasterRun,
            MasterInit,
            MasterError,
            SlaveRun,
            SlaveInit,
            SlaveError,
            Unknown,
            Count
        };

        /// <summary>
        /// Write-only. The mode is stored as its member name, for example MasterRun, which is the
        /// form StrModeToMode accepts.
        /// </summary>
        public static RedMode red_CurrentMode
        {
            set
            {
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return;
                try
                {
                    key.SetValue(keyRed_CurrentMode, value.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    key.Close();
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Stored the same way as red_CurrentMode, under a separate value name.
        /// </summary>
        public static RedMode red_DefaultMode
        {
            set
            {
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return;
                try
                {
                    key.SetValue(keyRed_DefaultMode, value.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    key.Close();
                }
                catch
                {
                }
            }
        }




        // *************************************************************
        // ************************************************* PROPERTIES
        // *************************************************************
        public static string dbIpAddress
        {
            get
            {
                // Returns the stored text with no address validation. An absent value or a failure
                // writes and returns DbIpAddressDefaultValue. In the setter, null also stores that
                // default.
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return DbIpAddressDefaultValue;
                try
                {
                    object value = key.GetValue(DbIpAddress);
                    if (value != null)
                    {
                        String strValue = value.ToString();
                        key.Close();
                        return strValue;
                    }
                    else
                    {
                        key.SetValue(DbIpAddress, DbIpAddressDefaultValue);
                        key.Close();
                        return DbIpAddressDefaultValue;
                    }
                }
                catch
                {
                    key.SetValue(DbIpAddress, DbIpAddressDefaultValue );
                    key.Close();
                    return DbIpAddressDefaultValue;
                }
            }
            set
            {
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return;
                try
                {
                    if (value != null)
                        key.SetValue(DbIpAddress, value.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    else
                        key.SetValue(DbIpAddress, DbIpAddressDefaultValue, Microsoft.Win32.RegistryValueKind.String);
                    key.Close();
                }
                catch
                {                    
                }
            }
        }

        // *************************************************************
        // ************************************************* PROPERTIES
        // *************************************************************
        public static bool pooling
        {
            get
            {
                // Handles the value like sqlServerUserAlter, falling back to DbDefaultPooling,
                // which is true, for an absent or non-boolean value.
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return CT_Registry_DataBase.DbDefaultPooling;
                try
                {
                    object value = key.GetValue(DbPooling);
                    if (value != null)
                    {                       
                        bool bValue = Boolean.Parse(value.ToString());
                        key.Close();
                        return bValue;
                    }
                    else
                    {
                        key.SetValue(DbPooling, CT_Registry_DataBase.DbDefaultPooling);
                        key.Close();
                        return CT_Registry_DataBase.DbDefaultPooling;
                    }
                }
                catch
                {
                    key.SetValue(DbPooling, CT_Registry_DataBase.DbDefaultPooling);
                    key.Close();
                    return CT_Registry_DataBase.DbDefaultPooling;
                }
            }
            set
            {
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return;
                try
                {
                    key.SetValue(DbPooling, value.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    key.Close();
                }
                catch
                {
                }
            }
        }


        // *************************************************************
        // ************************************************* PROPERTIES
        // *************************************************************
        public static int maxPoolSize
        {
            get
            {
                // Int32.Parse of the value's text accepts both a DWord (1000 reads as "1000") and
                // a string of digits. Text such as "abc" throws, and the catch overwrites it with
                // the DWord 1000. There is no range check, so 0 or a negative number is returned
                // unchanged.
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return DbDefaultMaxPoolSize;
                try
                {
                    object value = key.GetValue(DbMaxPoolSize);
                    if (value != null)
                    {
                        int intValue = Int32.Parse(value.ToString());
                        key.Close();
                        return intValue;
                    }
                    else
                    {
                        key.SetValue(DbMaxPoolSize, DbDefaultMaxPoolSize);
                        key.Close();
                        return DbDefaultMaxPoolSize;
                    }
                }
                catch
                {
                    key.SetValue(DbMaxPoolSize, DbDefaultMaxPoolSize);
                    key.Close();
                    return DbDefaultMaxPoolSize;
                }
            }
            set
            {
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return;
                try
                {
                    key.SetValue(DbMaxPoolSize, value, Microsoft.Win32.RegistryValueKind.DWord);
                    key.Close();
                }
                catch
                {
                }
            }
        }

        public static int maxSelectRowsForIncident
        {
            get
            {
                // Uses the same parse-or-heal pattern as maxPoolSize, with a default of 2000 rows.
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return DbDefaultMaxSelectRowsForIncident;
                try
                {
                    object value = key.GetValue(DbMaxSelectRowsForIncident);
                    if (value != null)
                    {
                        int intValue = Int32.Parse(value.ToString());
                        key.Close();
                        return intValue;
                    }
                    else
                    {
                        key.SetValue(DbMaxSelectRowsForIncident, DbDefaultMaxSelectRowsForIncident);
                        key.Close();
                        return DbDefaultMaxSelectRowsForIncident;
                    }
                }
                catch
                {
                    key.SetValue(DbMaxSelectRowsForIncident, DbDefaultMaxSelectRowsForIncident);
                    key.Close();
                    return DbDefaultMaxSelectRowsForIncident;
                }
            }
            set
            {
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return;
                try
                {
                    key.SetValue(DbMaxSelectRowsForIncident, value, Microsoft.Win32.RegistryValueKind.DWord);
                    key.Close();
                }
                catch
                {
                }
            }
        }
        // *************************************************************
        // ************************************************* PROPERTIES
        // *************************************************************
        public static int maxSelectRowsForLpr
        {
            get
            {
                // Uses the same parse-or-heal pattern as maxPoolSize, with a default of 10000
                // rows.
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return DbDefaultMaxSelectRowsForLpr;
                try
                {
                    object value = key.GetValue(DbMaxSelectRowsForLpr);
                    if (value != null)
                    {
                        int intValue = Int32.Parse(value.ToString());
                        key.Close();
                        return intValue;
                    }
                    else
                    {
                        key.SetValue(DbMaxSelectRowsForLpr, DbDefaultMaxSelectRowsForLpr);
                        key.Close();
                        return DbDefaultMaxSelectRowsForLpr;
                    }
                }
                catch
                {
                    key.SetValue(DbMaxSelectRowsForLpr, DbDefaultMaxSelectRowsForLpr);
                    key.Close();
                    return DbDefaultMaxSelectRowsForLpr;
                }
            }
            set
            {
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return;
                try
                {
                    key.SetValue(DbMaxSelectRowsForLpr, value, Microsoft.Win32.RegistryValueKind.DWord);
                    key.Close();
                }
                catch
                {
                }
            }
        }

        // *************************************************************
        // ************************************************* PROPERTIES
        // *************************************************************
        public static int maxSelectRowsForLprOnUg
        {
            get
            {
                // Uses the same parse-or-heal pattern as maxPoolSize, with a default of 1000 rows.
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return DbDefaultMaxSelectRowsForLprOnUg;
                try
                {
                    object value = key.GetValue(DbMaxSelectRowsForLprOnUg);
                    if (value != null)
                    {
                        int intValue = Int32.Parse(value.ToString());
                        key.Close();
                        return intValue;
                    }
                    else
                    {
                        key.SetValue(DbMaxSelectRowsForLprOnUg, DbDefaultMaxSelectRowsForLprOnUg);
                        key.Close();
                        return DbDefaultMaxSelectRowsForLprOnUg;
                    }
                }
                catch
                {
                    key.SetValue(DbMaxSelectRowsForLprOnUg, DbDefaultMaxSelectRowsForLprOnUg);
                    key.Close();
                    return DbDefaultMaxSelectRowsForLprOnUg;
                }
            }
            set
            {
                RegistryKey key = GetDataBaseKey();
                if (key == null)
                    return;
                try
                {
                    key.SetValue(DbMaxSelectRowsForLprOnUg, value, Microsoft.Win32.RegistryValueKind.DWord);
                    key.Close();
                }
                catch
                {
                }
            }
        }

        public static bool IsThisNetworkToBeSupervised(String networkName )
        {
             // The network name itself is used as the value name inside the DataBase subkey, so it
             // shares that namespace with the fixed settings; a name such as db_Pooling would read
             // that setting. A missing or non-boolean value writes "False" and returns false, so
             // every network queried gets an entry.
             bool isToBeSupervised=false;
             RegistryKey key = GetDataBaseKey();
             if (key == null)
                 return isToBeSupervised;
             try
             {
                bool boolValue = bool.Parse(key.GetValue(networkName).ToString());
                key.Close();
                return boolValue;
             }
             catch
             {
                 key.SetValue(networkName, isToBeSupervised.ToString(), Microsoft.Win32.RegistryValueKind.String);
                 key.Close();
                 return isToBeSupervised;
             }             
        }


        public static void SetThisNetworkToBeSupervised(String networkName , bool value )
        {
            RegistryKey key = GetDataBaseKey();
            if (key == null)
                return;
            try
            {
                // Stores True or False as a string, the form Boolean.Parse reads back in
                // IsThisNetworkToBeSupervised.
                key.SetValue(networkName, value.ToString(), Microsoft.Win32.RegistryValueKind.String);
                key.Close();
            }
            catch
            {
            }
        }


        public static RedMode StrModeToMode(String strMode)
        {
            // Matching compares lowercased member names, so "masterinit" and "MASTERINIT" both
            // give MasterInit. The text is not trimmed, so " MasterRun" does not match. Count is
            // never returned because the loop stops before it, and null or unmatched text gives
            // Unknown.
            if (strMode == null)
                return RedMode.Unknown;

            for (RedMode mode = RedMode.NoRed; mode < RedMode.Count; mode++)
            {
                if(mode.ToString().ToLower() == strMode.ToLower())
                    return mode;
            }
            return RedMode.Unknown;
        }


        public static EStandAloneMode StandAloneModeFromString(String strStandAloneMode)
        {
            // Works like StrModeToMode: "standalone" gives StandAlone, while null, "count" or any
            // unmatched text gives Unknown.
            if(strStandAloneMode==null)
                return EStandAloneMode.Unknown;
            for( EStandAloneMode standAloneMode = EStandAloneMode.Normal ; standAloneMode < EStandAloneMode.Count ; standAloneMode++)
            {
                if(standAloneMode.ToString().ToLower() == strStandAloneMode.ToLower())
                    return standAloneMode;
            }
            return EStandAloneMode.Unknown;
        }
    }
}
