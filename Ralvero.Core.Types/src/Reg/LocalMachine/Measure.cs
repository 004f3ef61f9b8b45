/*
 * Stores three measure-related switches as yes/no strings under the SYSTEM\Measure key of HKLM.
 * Every getter and setter takes a fresh key from GetMeasureKey and closes it itself. A getter
 * returns true only for the exact text yes, and false whenever the key or the value is
 * unavailable. Setters write yes or no, and skip the write without any error when no key is
 * available or the write fails.
 */
using System;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    public class Measure
    {


        private const String PurgeMeasureRTKeyName = "PurgeMeasureRT";
        private const String IncludeSystemMeasureKeyName = "IncludeSystemMeasure";
        private const String EnableMeasureCompressionKeyName = "EnableMeasureCompression";

        /// <summary>
        /// Tries opening writable, then creating, then opening read-only, swallowing each failure.
        /// A read-only key, or null, is returned straight away without touching its access rules.
        /// </summary>
        private static Microsoft.Win32.RegistryKey GetMeasureKey()
        {
            Microsoft.Win32.RegistryKey Key = null;
            try
            {
                Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\SYSTEM\\Measure", true);
            }
            catch
            {
            }
            try
            {
                if (Key == null)
                {
                    Key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\SYSTEM\\Measure");
                }
            }
            catch
            {
            }
            try
            {
                if (Key == null)
                {
                    Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\SYSTEM\\Measure", false);
                    return Key;
                }
            }
            catch
            {
            }
            // The rule grants read and write to IIS_IUSRS on OS major version 6 and later, and to
            // the host's local ASPNET account otherwise. A rule that can't be built is left out.
            try
            {
                System.Security.AccessControl.RegistrySecurity Rs = new System.Security.AccessControl.RegistrySecurity();
                String ITEMP;
                if (System.Environment.OSVersion.Version.Major >= 6)
                {
                    ITEMP = "IIS_IUSRS";
                    try
                    {
                        Rs.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(ITEMP, System.Security.AccessControl.RegistryRights.ReadKey | System.Security.AccessControl.RegistryRights.WriteKey, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    ITEMP = System.Net.Dns.GetHostName() + "\\ASPNET";
                    try
                    {
                        Rs.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(ITEMP, System.Security.AccessControl.RegistryRights.ReadKey | System.Security.AccessControl.RegistryRights.WriteKey, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                // This call has no guard of its own, so a failure to change the key's security
                // drops to the outer catch. The method then returns null even though a writable
                // key was opened.
                Key.SetAccessControl(Rs);
                return Key;
            }
            catch
            {
                return null;
            }
        }

        public static bool PurgeMeasureRT
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetMeasureKey();
                if (Key == null)
                {
                    return false;
                }

                try
                {
                    // The comparison is exact and case-sensitive, so Yes or YES read as false. A
                    // missing value makes ToString throw and lands in the catch.
                    String ITEMP = Key.GetValue(PurgeMeasureRTKeyName).ToString();
                    Key.Close();
                    return ITEMP == "yes";
                }
                catch
                {
                    // The write has its own try because the key may be the read-only fallback;
                    // either way the getter returns false.
                    try
                    {
                        Key.SetValue(PurgeMeasureRTKeyName, "yes", Microsoft.Win32.RegistryValueKind.String);
                    }
                    catch
                    {
                    }
                    Key.Close();
                    return false;
                }
            }
            set
            {
                Microsoft.Win32.RegistryKey Key = GetMeasureKey();
                if (Key == null)
                {
                    return;
                }
                try
                {
                    // true is stored as yes and false as no, the forms the getter compares
                    // against.
                    if (value)
                    {
                        Key.SetValue(PurgeMeasureRTKeyName, "yes", Microsoft.Win32.RegistryValueKind.String);
                    }
                    else
                    {
                        Key.SetValue(PurgeMeasureRTKeyName, "no", Microsoft.Win32.RegistryValueKind.String);
                    }
                    Key.Close();
                }
                catch
                {
                }
            }
        }
        public static bool IncludeSystemMeasure
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetMeasureKey();
                if (Key == null)
                {
                    return false;
                }

                try
                {
                    // Uses the same exact, case-sensitive match on yes as PurgeMeasureRT.
                    String ITEMP = Key.GetValue(IncludeSystemMeasureKeyName).ToString();
                    Key.Close();
                    return ITEMP == "yes";
                }
                catch
                {
                    // A missing IncludeSystemMeasure value is seeded with no, which agrees with
                    // the false returned.
                    try
                    {
                        Key.SetValue(IncludeSystemMeasureKeyName, "no", Microsoft.Win32.RegistryValueKind.String);
                    }
                    catch
                    {
                    }
                    Key.Close();
                    return false;
                }
            }
            set
            {
                Microsoft.Win32.RegistryKey Key = GetMeasureKey();
                if (Key == null)
                {
                    return;
                }
                try
                {
                    if (value)
                    {
                        Key.SetValue(IncludeSystemMeasureKeyName, "yes", Microsoft.Win32.RegistryValueKind.String);
                    }
                    else
                    {
                        Key.SetValue(IncludeSystemMeasureKeyName, "no", Microsoft.Win32.RegistryValueKind.String);
                    }
                    Key.Close();
                }
                catch
                {
                }
            }
        }

        public static bool EnableMeasureCompression
        {
            get
            {
                Microsoft.Win32.RegistryKey Key = GetMeasureKey();
                if (Key == null)
                {
                    return false;
                }

                try
                {
                    // Read the same way, so only the exact string yes turns compression on.
                    String ITEMP = Key.GetValue(EnableMeasureCompressionKeyName).ToString();
                    Key.Close();
                    return ITEMP == "yes";
                }
                catch
                {
                    try
                    {
                        Key.SetValue(EnableMeasureCompressionKeyName, "yes", Microsoft.Win32.RegistryValueKind.String);
                    }
                    catch
                    {
                    }
                    Key.Close();
                    return false;
                }
            }
            // As with the other setters, a key that can't be opened or written leaves the stored
            // value unchanged, and no error reaches the caller.
            set
            {
                Microsoft.Win32.RegistryKey Key = GetMeasureKey();
                if (Key == null)
                {
                    return;
                }
                try
                {
                    if (value)
                    {
                        Key.SetValue(EnableMeasureCompressionKeyName, "yes", Microsoft.Win32.RegistryValueKind.String);
                    }
                    else
                    {
                        Key.SetValue(EnableMeasureCompressionKeyName, "no", Microsoft.Win32.RegistryValueKind.String);
                    }
                    Key.Close();
                }
                catch
                {
                }
            }
        }
    }
}
