/*
 * Stores and reads folder locations, impersonation credentials and a purge flag as named string
 * values under one writable HKLM registry key. Every property access calls GetFolders, which opens
 * or creates that key, grants the web-hosting account read/write rights on it, and hands the open
 * key to the caller, who must close it. Getters fall back to a default when the key or value
 * cannot be read, and setters swallow every failure. No state is kept between calls, so each
 * access reopens the key and reapplies its access rule.
 */
using System;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    public class Path
    {

        /// <summary>
        /// Each private constant is a value name under the FOLDERS key, and each property below
        /// reads and writes exactly one of them.
        /// </summary>
        private const String sequencePath = "sequencePath";
        private const String anaSequencePath = "sequenceAnaPath";
        private const String anaSequence24HPath = "sequenceAna24HPath";
        private const String anaImpersonationDomain = "imp_domain";
        private const String anaImpersonationPassword = "imp_password";
        private const String anaImpersonationUser = "imp_user";
        private const String anaSequencePurge = "networkPurgeSequence";
        private const String anaSequencePurgeNbDays = "PurgeSequenceNbDays";

        public const String HttpVideoClipPath = "VideoClips";
        

        /// <summary>
        /// Returns the FOLDERS key opened for writing, or null if any step fails; the caller owns
        /// the returned key and is responsible for closing it.
        /// </summary>
        private static Microsoft.Win32.RegistryKey GetFolders()
        {
            try
            {
                // Opening with writable true lets the setters call SetValue on the same key;
                // CreateSubKey also returns a writable key, so both branches give the same access.
                Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\SYSTEM\\FOLDERS", true);
                if (Key == null)
                {
                    Key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\SYSTEM\\FOLDERS");
                }

                // The key's current security descriptor is read, extended with one Allow rule and
                // written back, so existing rules stay in place.
                System.Security.AccessControl.RegistrySecurity Rs = Key.GetAccessControl();
                String ITEMP;
                // A major OS version of 6 or more selects the IIS_IUSRS group; below that, the
                // per-machine ASPNET account is chosen instead.
                if (System.Environment.OSVersion.Version.Major >= 6)
                {
                    ITEMP = "IIS_IUSRS";
                    try
                    {
                        // If the rule cannot be built or added, for example because the named
                        // account does not exist on this machine, the error is ignored and the
                        // unchanged descriptor is written back.
                        Rs.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(ITEMP, System.Security.AccessControl.RegistryRights.ReadKey | System.Security.AccessControl.RegistryRights.WriteKey, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // The account is qualified with the local host name, e.g. a host named WEB01
                    // gives "WEB01\ASPNET".
                    ITEMP = System.Net.Dns.GetHostName() + "\\ASPNET";
                    try
                    {
                        Rs.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(ITEMP, System.Security.AccessControl.RegistryRights.ReadKey | System.Security.AccessControl.RegistryRights.WriteKey, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                // Writing the ACL needs permission to change the key's security; if this throws,
                // the outer catch returns null even though the key itself was opened.
                Key.SetAccessControl(Rs);
                return Key;
            }
            catch
            {
                // Callers rely on this null: their own GetValue or SetValue call then throws
                // inside their try block and they take their fallback path.
                return null;
            }
        }

        /// <summary>
        /// Location of sequences Database to playback.
        /// </summary>
        public static String SequencesBD
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetFolders();
                try
                {
                    // RegistryKey.GetValue returns null for a missing value, so ToString throws
                    // and the catch returns the default; a null Key from GetFolders ends up the
                    // same way.
                    String ITEMP = Key.GetValue(sequencePath).ToString();
                    Key.Close();
                    return ITEMP;
                }
                catch
                {
                    // When the value is missing or unreadable, this fixed default path is returned
                    // instead of an empty string, unlike the other getters.
                    return @"C:\Ralvero\Workdir\SequencesBD";
                }
            }
            set
            {
                Microsoft.Win32.RegistryKey Key = GetFolders();
                try
                {
                    // The value is written as a REG_SZ string; a null Key or a failed write is
                    // silently ignored, so the caller gets no sign that nothing was stored.
                    Key.SetValue(sequencePath, value, Microsoft.Win32.RegistryValueKind.String);
                }
                catch
                {
                }
                // The null check is needed because GetFolders returns null on failure.
                if (Key != null) Key.Close();
            }
        }

        public static String Ana_SequencesPath
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetFolders();
                try
                {
                    String ITEMP = Key.GetValue(anaSequencePath).ToString();
                    Key.Close();
                    return ITEMP;
                }
                catch
                {
                    // An empty string stands for "not configured" here and in the other string
                    // getters below.
                    return "";
                }
            }
            set
            {
                Microsoft.Win32.RegistryKey Key = GetFolders();
                try
                {
                    Key.SetValue(anaSequencePath, value, Microsoft.Win32.RegistryValueKind.String);
                }
                catch
                {
                }
                if (Key != null) Key.Close();
            }
        }

        /// <summary>
        /// Location of the sequences for 24H searches
        /// </summary>
        public static String Ana_Sequences24HPath
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetFolders();
                try
                {
                    String ITEMP = Key.GetValue(anaSequence24HPath).ToString();
                    Key.Close();
                    return ITEMP;
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                Microsoft.Win32.RegistryKey Key = GetFolders();
                try
                {
                    Key.SetValue(anaSequence24HPath, value, Microsoft.Win32.RegistryValueKind.String);
                }
                catch
                {
                }
                if (Key != null) Key.Close();
            }
        }

        /// <summary>
        /// Impersonation domain...
        /// </summary>
        public static String Ana_ImpersonationDomain
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetFolders();
                try
                {
                    String ITEMP = Key.GetValue(anaImpersonationDomain).ToString();
                    Key.Close();
                    return ITEMP;
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                Microsoft.Win32.RegistryKey Key = GetFolders();
                try
                {
                    Key.SetValue(anaImpersonationDomain, value, Microsoft.Win32.RegistryValueKind.String);
                }
                catch
                {
                }
                if (Key != null) Key.Close();
            }
        }

        /// <summary>
        /// Impersonation password...
        /// </summary>
        public static String Ana_ImpersonationPassword
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetFolders();
                try
                {
                    String ITEMP = Key.GetValue(anaImpersonationPassword).ToString();
                    Key.Close();
                    // Stored encrypted; a value that does not decrypt was stored in clear text.
                    return Ralvero.Core.Syst.Cryptography.DecryptString(ITEMP) ?? ITEMP;
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                Microsoft.Win32.RegistryKey Key = GetFolders();
                try
                {
                    // The value is passed through EncryptString before it is written, matching the
                    // DecryptString step in the getter.
                    Key.SetValue(anaImpersonationPassword, Ralvero.Core.Syst.Cryptography.EncryptString(value), Microsoft.Win32.RegistryValueKind.String);
                }
                catch
                {
                }
                if (Key != null) Key.Close();
            }
        }

        /// <summary>
        /// Impersonation User...
        /// </summary>
        public static String Ana_ImpersonationUser
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetFolders();
                try
                {
                    String ITEMP = Key.GetValue(anaImpersonationUser).ToString();
                    Key.Close();
                    return ITEMP;
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                Microsoft.Win32.RegistryKey Key = GetFolders();
                try
                {
                    Key.SetValue(anaImpersonationUser, value, Microsoft.Win32.RegistryValueKind.String);
                }
                catch
                {
                }
                if (Key != null) Key.Close();
            }
        }

        /// <summary>
        /// Manage Auto Purge of Sequences folder.
        /// </summary>
        public static Boolean Ana_SequencePurge
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetFolders();
                try
                {
                    // The flag is stored as text, so reading it back goes through a parse of the
                    // stored string.
                    String ITEMP = Key.GetValue(anaSequencePurge).ToString();
                    Key.Close();
                    // Boolean.Parse accepts "True" or "False" in any letter case, which is what
                    // the setter's bool.ToString writes; any other text throws FormatException and
                    // yields false.
                    return Boolean.Parse(ITEMP);
                }
                catch
                {
                    // A missing key, missing value or unparsable text all give false, so purging
                    // is off unless explicitly enabled.
                    return false;
                }
            }
            set
            {
                Microsoft.Win32.RegistryKey Key = GetFolders();
                try
                {
                    // bool.ToString writes "True" or "False", which Boolean.Parse in the getter
                    // reads back.
                    Key.SetValue(anaSequencePurge, value.ToString(), Microsoft.Win32.RegistryValueKind.String);
                }
                catch
                {
                }
                if (Key != null) Key.Close();
            }
        }
    }
}
