/*
 * Stores server health and licence figures as string values under one local machine registry key,
 * without caching anything in memory. Every property accessor calls GetServerSupervisionKey for a
 * fresh writable handle, reads or writes exactly one value, and closes the handle after a
 * successful operation. Getting the handle also reapplies the key's access rule, so each read and
 * each write first changes the key's permissions. Setters report nothing: a missing key or a
 * failed write leaves the stored value as it was. Numbers are written as formatted text, and
 * getters parse them back with a comma treated as a decimal point.
 */
namespace Ralvero.Core.Types.Reg.LocalMachine
{
    using System;
    using Microsoft.Win32;
    using System.Security.AccessControl;

	/// <summary>
	/// Server health and licence figures kept under SOFTWARE\RALVERO\SYSTEM\ServerSupervision. All
	/// values are stored as registry strings and parsed back on read. Readers get a sentinel
	/// instead of an exception: null for text, false for bools, -1 for numbers.
	/// </summary>
	public class ServerSupervision
	{
        /// <summary>
        /// Opens or creates the key and then rewrites its access control so the web server worker
        /// account can read and write it.
        /// </summary>
        private static RegistryKey GetServerSupervisionKey()
        {
            // One try covers opening, creating and changing permissions, so a failure at any of
            // these steps gives the same null result.
            try
            {
                // Opening with writable set to true needs write rights on the key; a caller
                // without them gets an exception, and the outer catch turns it into null.
                RegistryKey serverSupervisionKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\ServerSupervision", true);
                // Null here means the key does not exist yet, so it is created on first use
                // instead of being reported as missing.
                if (serverSupervisionKey == null)
                    serverSupervisionKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\ServerSupervision");
                // CreateSubKey can still give null, so this check keeps SetAccessControl from
                // being called on a null key.
                if (serverSupervisionKey == null)
                    return null;

                // The ACL starts empty and only the rule added below goes into it.
                // SetAccessControl then applies this security object to the key.
                RegistrySecurity rs = new RegistrySecurity();
                // Major version 6 and above uses the IIS_IUSRS group. Older systems use the
                // machine-local ASPNET account, named as host\ASPNET.
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    // Both branches grant FullControl, not just read rights, so the web worker
                    // account can also change these values through the same accessors.
                    string iis_iusr = "IIS_IUSRS";
                    try
                    {
                        // AddAccessRule failures are swallowed so the key is still returned, just
                        // without the added rule.
                        rs.AddAccessRule(new RegistryAccessRule(iis_iusr, RegistryRights.FullControl, AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // The machine's host name becomes the account's domain part, so on a host
                    // named SRV01 the rule targets SRV01\ASPNET.
                    string aspnet = System.Net.Dns.GetHostName() + "\\ASPNET";
                    try
                    {
                        rs.AddAccessRule(new RegistryAccessRule(aspnet, RegistryRights.FullControl, AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }

                // Needs rights to change the key's permissions. If this throws, the outer catch
                // returns null and every accessor falls back to its sentinel.
                serverSupervisionKey.SetAccessControl(rs);

                // The caller owns this open handle and must close it, which each accessor does
                // after a successful read or write.
                return serverSupervisionKey;
            }
            catch
            {
                // Open, create and permission failures all give this same null, and callers never
                // learn which step failed.
                return null;
            }
        }

        #region product name
        /// <summary>
        /// Each constant is the registry value name that both the getter and the setter of its
        /// property use, so renaming one side alone breaks the round trip.
        /// </summary>
        private const string KeyName_ProductName = "ProductName";
        /// <summary>
        /// Free text read and written unchanged, with null standing for "unavailable".
        /// </summary>
        public static string ProductName
        {
            get
            {
                // Each read opens a new handle, so a value written by another process shows up on
                // the next read.
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                // A missing key and a missing value both give null, so callers cannot tell these
                // two cases apart.
                if (serverSupervisionKey == null)
                    return null;

                try
                {
                    // A missing value throws here and the getter returns null. The key is left
                    // open on that path.
                    string ret = serverSupervisionKey.GetValue(KeyName_ProductName).ToString();

                    serverSupervisionKey.Close();
                    // An empty stored string comes back as "", not null, so callers that only test
                    // for null treat an empty product name as present.
                    return ret;
                }
                catch
                {
                    return null;
                }
            }
            // Failures here are silent, so a caller learns whether the write took effect only by
            // reading the value back.
            set
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return;

                try
                {
                    // Passing a null value makes SetValue throw, and the catch drops it, so null
                    // never clears the stored text.
                    serverSupervisionKey.SetValue(KeyName_ProductName, value, RegistryValueKind.String);
                    // Close comes after SetValue, so it runs only when the write succeeded.
                    serverSupervisionKey.Close();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region product version
        private const string KeyName_ProductVersion = "ProductVersion";
        /// <summary>
        /// Same pattern as ProductName: raw text with null as the sentinel, and no version parsing
        /// or checking here.
        /// </summary>
        public static string ProductVersion
        {
            get
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return null;

                try
                {
                    string ret = serverSupervisionKey.GetValue(KeyName_ProductVersion).ToString();

                    serverSupervisionKey.Close();
                    return ret;
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return;

                try
                {
                    // A null value is dropped by the catch, as in the ProductName setter, and the
                    // previous version text stays in place.
                    serverSupervisionKey.SetValue(KeyName_ProductVersion, value, RegistryValueKind.String);
                    serverSupervisionKey.Close();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region license actif
        private const string KeyName_LicenseActive = "LicenseActive";
        /// <summary>
        /// False is also the answer when the key cannot be opened, so missing licence information
        /// reads as an inactive licence.
        /// </summary>
        public static bool LicenseActive
        {
            get
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return false;

                try
                {
                    // bool.Parse ignores case and surrounding white space, so "true" and " False "
                    // are accepted as well as the text the setter writes.
                    string ret = serverSupervisionKey.GetValue(KeyName_LicenseActive).ToString();

                    serverSupervisionKey.Close();
                    // The value is stored as "True"/"False"; any other text, or a missing value,
                    // reads as false.
                    return bool.Parse(ret);
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return;

                try
                {
                    // Written as bool.ToString text rather than a DWORD so the getter can parse it
                    // back with bool.Parse.
                    serverSupervisionKey.SetValue(KeyName_LicenseActive, value.ToString(), RegistryValueKind.String);
                    serverSupervisionKey.Close();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region license type
        private const string KeyName_LicenseType = "LicenseType";
        /// <summary>
        /// Returned as raw text with no check against a fixed set of licence types.
        /// </summary>
        public static string LicenseType
        {
            get
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return null;

                try
                {
                    string ret = serverSupervisionKey.GetValue(KeyName_LicenseType).ToString();

                    serverSupervisionKey.Close();
                    return ret;
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return;

                try
                {
                    serverSupervisionKey.SetValue(KeyName_LicenseType, value, RegistryValueKind.String);
                    serverSupervisionKey.Close();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region license options
        private const string KeyName_LicenseOptions = "LicenseOptions";
        /// <summary>
        /// Options are kept as one string; any inner structure is left to whoever writes and reads
        /// it.
        /// </summary>
        public static string LicenseOptions
        {
            get
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return null;

                try
                {
                    string ret = serverSupervisionKey.GetValue(KeyName_LicenseOptions).ToString();

                    serverSupervisionKey.Close();
                    return ret;
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return;

                try
                {
                    serverSupervisionKey.SetValue(KeyName_LicenseOptions, value, RegistryValueKind.String);
                    serverSupervisionKey.Close();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region total memory GB
        private const string KeyName_TotalMemoryGB = "TotalMemoryGB";
        /// <summary>
        /// Reads -1 when the memory size is unknown, so a caller must test for a negative number
        /// before using it.
        /// </summary>
        public static float TotalMemoryGB
        {
            get
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return -1;

                try
                {
                    // A value stored by other means as a number rather than text still goes
                    // through ToString and is then parsed like text.
                    string ret = serverSupervisionKey.GetValue(KeyName_TotalMemoryGB).ToString();

                    serverSupervisionKey.Close();
                    // -1 marks "unknown". The stored text has no grouping, so a comma (for example
                    // "15,87") is read as the decimal separator whatever the current culture.
                    return float.Parse(ret.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    return -1;
                }
            }
            set
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return;

                // ToString("0.00") uses the current culture, so a comma culture writes "15,87";
                // the getter's Replace turns this back into "15.87" and then 15.87, so the round
                // trip works in either culture.
                try
                {
                    // Stored with two decimals: 15.8732 becomes "15.87" under an invariant-style
                    // culture, so a read never returns more precision than that.
                    serverSupervisionKey.SetValue(KeyName_TotalMemoryGB, value.ToString("0.00"), RegistryValueKind.String);
                    serverSupervisionKey.Close();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region allocated memory GB
        private const string KeyName_AllocatedMemoryGB = "AllocatedMemoryGB";
        /// <summary>
        /// Same encoding and sentinel as TotalMemoryGB; a stored -1 cannot be told apart from a
        /// read failure.
        /// </summary>
        public static float AllocatedMemoryGB
        {
            get
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return -1;

                try
                {
                    string ret = serverSupervisionKey.GetValue(KeyName_AllocatedMemoryGB).ToString();

                    serverSupervisionKey.Close();
                    // Example: a stored "3,50" becomes "3.50", which the invariant culture parses
                    // as 3.5.
                    return float.Parse(ret.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    return -1;
                }
            }
            set
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return;

                try
                {
                    // Rounded to two decimals on write, so the value read back can differ slightly
                    // from the float that was set.
                    serverSupervisionKey.SetValue(KeyName_AllocatedMemoryGB, value.ToString("0.00"), RegistryValueKind.String);
                    serverSupervisionKey.Close();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region CPU Usage
        private const string KeyName_CpuUsage = "CpuUsage";
        /// <summary>
        /// Reads -1 when usage is unknown; no range is enforced, so values above 100 or below 0 are
        /// stored as given.
        /// </summary>
        public static int CpuUsage
        {
            get
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return -1;

                try
                {
                    string ret = serverSupervisionKey.GetValue(KeyName_CpuUsage).ToString();

                    serverSupervisionKey.Close();
                    // Stored as plain integer text, for example "42". Unparsable or missing text
                    // gives -1.
                    return int.Parse(ret);
                }
                catch
                {
                    return -1;
                }
            }
            set
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return;

                try
                {
                    // Written without a format string, so 42 is stored as "42", the plain integer
                    // text that int.Parse in the getter expects.
                    serverSupervisionKey.SetValue(KeyName_CpuUsage, value.ToString(), RegistryValueKind.String);
                    serverSupervisionKey.Close();
                }
                catch
                {
                }
            }
        }

        #endregion

        #region up time
        private const string KeyName_UpTime = "UpTime";
        /// <summary>
        /// Text with null as the sentinel, so the writer and its readers must agree on the format
        /// themselves.
        /// </summary>
        public static string UpTime
        {
            get
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return null;

                try
                {
                    // Returned exactly as stored; this class gives uptime no fixed format.
                    string ret = serverSupervisionKey.GetValue(KeyName_UpTime).ToString();

                    serverSupervisionKey.Close();
                    return ret;
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return;

                try
                {
                    // A null value makes SetValue throw and the catch drops the write, so the
                    // previous uptime text stays.
                    serverSupervisionKey.SetValue(KeyName_UpTime, value, RegistryValueKind.String);
                    serverSupervisionKey.Close();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region total disk space
        private const string KeyName_TotalDiskSpaceGb = "TotalDiskSpaceGb";
        /// <summary>
        /// Float in gigabytes with -1 for "unknown", encoded the same way as the memory figures.
        /// </summary>
        public static float TotalDiskSpaceGb
        {
            get
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return -1;

                try
                {
                    string ret = serverSupervisionKey.GetValue(KeyName_TotalDiskSpaceGb).ToString();

                    serverSupervisionKey.Close();
                    // -1 when the key, the value or the parse fails, so callers cannot tell these
                    // cases apart.
                    return float.Parse(ret.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    return -1;
                }
            }
            set
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return;

                try
                {
                    // Same two-decimal culture-dependent format as the memory figures.
                    serverSupervisionKey.SetValue(KeyName_TotalDiskSpaceGb, value.ToString("0.00"), RegistryValueKind.String);
                    serverSupervisionKey.Close();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region total used disk space
        private const string KeyName_TotalUsedDiskSpaceGb = "TotalUsedDiskSpaceGb";
        /// <summary>
        /// Stored on its own, separate from TotalDiskSpaceGb; nothing here checks that used space
        /// stays at or below the total.
        /// </summary>
        public static float TotalUsedDiskSpaceGb
        {
            get
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return -1;

                try
                {
                    string ret = serverSupervisionKey.GetValue(KeyName_TotalUsedDiskSpaceGb).ToString();

                    serverSupervisionKey.Close();
                    // The comma to point replacement lets a value written under a comma culture,
                    // such as "120,25", read back as 120.25.
                    return float.Parse(ret.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                }
                catch
                {
                    return -1;
                }
            }
            set
            {
                RegistryKey serverSupervisionKey = GetServerSupervisionKey();
                if (serverSupervisionKey == null)
                    return;

                try
                {
                    // Same two-decimal culture-dependent format as the memory figures.
                    serverSupervisionKey.SetValue(KeyName_TotalUsedDiskSpaceGb, value.ToString("0.00"), RegistryValueKind.String);
                    serverSupervisionKey.Close();
                }
                catch
                {
                }
            }
        }
        #endregion

    }

}
