/*
 * Reads database-maintenance switches from a local-machine registry key, creating the key if it
 * does not exist. Each of the four read-only properties opens the key through GetDbManagerKey,
 * parses the stored text as a boolean and closes the key. A missing or unparseable value is
 * overwritten with "True" and read as true, so the first read repairs the registry. There are no
 * setters, so turning a switch off means writing "False" into the key by other means.
 */
using Microsoft.Win32;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    /// <summary>
    /// Database maintenance switches under SOFTWARE\RALVERO\SYSTEM\DbManager. Unlike
    /// ServerSupervision, the key ACL is never changed here. Every switch defaults to true.
    /// </summary>
    public class DbManager
    {
        /// <summary>
        /// Get DbManager !!Won't not use Security Directive for ASP, this class is meant to use only on local Server
        /// </summary>
        /// <returns></returns>
        private static RegistryKey GetDbManagerKey()
        {
            try
            {
                RegistryKey dbManagerKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\DbManager", true);
                if (dbManagerKey != null)
                    return dbManagerKey;
                else
                    return Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\DbManager");
            }
            catch
            {
                return null;
            }
        }

        #region Enable long incidents status
        private const string KeyEnableStatusCheck = "EnableStatusCheck";
        public static bool EnableStatusCheck
        {
            get
            {
                RegistryKey dbManagerKey = GetDbManagerKey();

                if (dbManagerKey == null)
                    return true;

                try
                {
                    // A missing value makes GetValue return null, so ToString throws and the catch
                    // writes the default.
                    string value = dbManagerKey.GetValue(KeyEnableStatusCheck).ToString();

                    bool b = true;
                    // TryParse accepts "True" or "false" in any letter case. Text such as "0" or
                    // "yes" fails, so it is replaced with "True" and the switch reads as on.
                    if (!bool.TryParse(value, out b))
                    {
                        dbManagerKey.SetValue(KeyEnableStatusCheck, true.ToString());
                        dbManagerKey.Close();
                        return true;
                    }

                    dbManagerKey.Close();
                    return b;
                }
                catch
                {
                    // This write is outside any try, so if it fails, the exception leaves the
                    // getter and no default is returned.
                    dbManagerKey.SetValue(KeyEnableStatusCheck, true.ToString());
                    dbManagerKey.Close();
                    return true;
                }
            }
        }
        #endregion

        #region Enable long incidents mask
        private const string KeyEnableMaskCheck = "EnableMaskCheck";
        public static bool EnableMaskCheck
        {
            get
            {
                RegistryKey dbManagerKey = GetDbManagerKey();

                if (dbManagerKey == null)
                    return true;

                try
                {
                    // Same read-and-repair rule as EnableStatusCheck: a stored "False" returns
                    // false, and anything unparseable or missing is reset to "True".
                    string value = dbManagerKey.GetValue(KeyEnableMaskCheck).ToString();

                    bool b = true;
                    if (!bool.TryParse(value, out b))
                    {
                        dbManagerKey.SetValue(KeyEnableMaskCheck, true.ToString());
                        dbManagerKey.Close();
                        return true;
                    }

                    dbManagerKey.Close();
                    return b;
                }
                catch
                {
                    // As in the other getters, an exception from this fallback write reaches the
                    // caller.
                    dbManagerKey.SetValue(KeyEnableMaskCheck, true.ToString());
                    dbManagerKey.Close();
                    return true;
                }
            }
        }
        #endregion

        #region Enable incidents purge fast
        private const string KeyEnablePurgeFast = "EnablePurgeFast";
        public static bool EnablePurgeFast
        {
            get
            {
                RegistryKey dbManagerKey = GetDbManagerKey();

                if (dbManagerKey == null)
                    return true;

                try
                {
                    // Stored "false" turns fast purging off. A blank or misspelled value is
                    // rewritten as "True", which turns it back on.
                    string value = dbManagerKey.GetValue(KeyEnablePurgeFast).ToString();

                    bool b = true;
                    if (!bool.TryParse(value, out b))
                    {
                        dbManagerKey.SetValue(KeyEnablePurgeFast, true.ToString());
                        dbManagerKey.Close();
                        return true;
                    }

                    dbManagerKey.Close();
                    return b;
                }
                catch
                {
                    dbManagerKey.SetValue(KeyEnablePurgeFast, true.ToString());
                    dbManagerKey.Close();
                    return true;
                }
            }
        }
        #endregion

        #region Enable incidents purge slow
        private const string KeyEnablePurgeSlow = "EnablePurgeSlow";
        public static bool EnablePurgeSlow
        {
            get
            {
                RegistryKey dbManagerKey = GetDbManagerKey();

                if (dbManagerKey == null)
                    return true;

                try
                {
                    // Same pattern for slow purging. A stored "False" in any letter case is the
                    // only way this getter returns false.
                    string value = dbManagerKey.GetValue(KeyEnablePurgeSlow).ToString();

                    bool b = true;
                    if (!bool.TryParse(value, out b))
                    {
                        dbManagerKey.SetValue(KeyEnablePurgeSlow, true.ToString());
                        dbManagerKey.Close();
                        return true;
                    }

                    dbManagerKey.Close();
                    return b;
                }
                catch
                {
                    dbManagerKey.SetValue(KeyEnablePurgeSlow, true.ToString());
                    dbManagerKey.Close();
                    return true;
                }
            }
        }
        #endregion
    }
}
