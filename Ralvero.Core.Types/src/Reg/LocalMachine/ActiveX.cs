/*
 * Reads and writes three connection settings, ServerIp, User and Pwd, as string values under a
 * fixed HKLM key. Pwd passes through the project's Cryptography helper on the way in and out. Each
 * property access first calls ActiveXKey, which opens or creates the key and adds an allow rule
 * for the web-server identity to the key's access list. So every read or write also rewrites the
 * key's security. Nothing is cached, and each access is a fresh registry round trip.
 */
#region Using directives

using System;
using Microsoft.Win32;
using Ralvero.Core.Syst;
using System.Security.AccessControl;
using System.Net;

#endregion

namespace Ralvero.Core.Types.Reg.LocalMachine
	{
    /// <summary>
    /// Connection settings for the embedded viewer component, stored under StConfigKey.ActiveXKey
    /// in HKLM: server address and user as plain registry strings, the password encrypted. Reads
    /// return an empty string when the key or value is unavailable, and writes fail silently.
    /// </summary>
    public class ActiveX
    {
        /// <summary>
        /// Registry value names under the key; the three properties read and write only these
        /// names.
        /// </summary>
        private const string SectionServerIp = "ServerIp";
        private const string SectionUser = "User";
        private const string SectionPwd = "Pwd";
        /// <summary>
        /// Opens or creates the key and adds a read and set-value rule for the web server identity to
        /// its access list; the getters write their defaults back, so set-value is needed.
        /// </summary>
        private static RegistryKey ActiveXKey()
        {
            try
            {
                // Tries a writable open, then CreateSubKey, then a read-only open, and keeps the
                // first handle that is not null.
                RegistryKey myKey = Registry.LocalMachine.OpenSubKey(StConfigKey.ActiveXKey, true);
                if (myKey == null)
                {
                    myKey = Registry.LocalMachine.CreateSubKey(StConfigKey.ActiveXKey);
                }
                if (myKey == null)
                {
                    myKey = Registry.LocalMachine.OpenSubKey(StConfigKey.ActiveXKey, false);
                }
                // Starts from the key's current access list, so its existing entries are kept and
                // the rule below is added to them.
                RegistrySecurity regSec = myKey.GetAccessControl();
                // Major version 6 and later get the IIS_IUSRS group; earlier versions get the
                // local ASPNET account qualified by the host name, so a host named web01 gives
                // web01\ASPNET.
                if (Environment.OSVersion.Version.Major >= 6L)
                {
                    string strGroupSystem = "IIS_IUSRS";
                    try
                    {
                        // A rule that cannot be resolved is skipped, and the existing access list
                        // is still written back.
                        regSec.AddAccessRule(new RegistryAccessRule(strGroupSystem, RegistryRights.ReadKey | RegistryRights.SetValue, AccessControlType.Allow));
                    }
                    catch { }
                }
                else
                {
                    string strUserName = Dns.GetHostName() + "\\ASPNET";
                    try
                    {
                        regSec.AddAccessRule(new RegistryAccessRule(strUserName, RegistryRights.ReadKey | RegistryRights.SetValue, AccessControlType.Allow));
                    }
                    catch { }
                }
                // If this or any earlier step throws, including GetAccessControl when all three
                // opens gave null, the caller receives null instead of a handle.
                myKey.SetAccessControl(regSec);
                return myKey;
            }
            catch
            {
                return null;
            }
        }
        public static string ServerIp
        {
            get
            {
                RegistryKey myKey = ActiveXKey();
                if (myKey == null)
                {
                    return "";
                }
                else
                {
                    try
                    {
                        // When the value is absent GetValue returns null and the ToString call
                        // throws, so the catch below is the path that stores the empty default.
                        string value = myKey.GetValue(SectionServerIp).ToString();
                        if (value != null)
                        {
                            return value;
                        }
                        else
                        {
                            myKey.SetValue(SectionServerIp, "", RegistryValueKind.String);
                            myKey.Close();
                            return "";
                        }
                    }
                    catch
                    {
                        // The default write has its own try, so a read-only handle or a failed
                        // write still ends in an empty string rather than an exception.
                        try
                        {
                            myKey.SetValue(SectionServerIp, "", RegistryValueKind.String);
                            myKey.Close();
                        }
                        catch { }
                        return "";
                    }
                }
            }
            set
            {
                RegistryKey myKey = ActiveXKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    // A null value leaves the stored setting as it is, and the handle is still
                    // closed.
                    if (value != null)
                    {
                        myKey.SetValue(SectionServerIp, value.ToString(), RegistryValueKind.String);
                    }
                    myKey.Close();
                }
                catch { }
            }
        }
        /// <summary>
        /// Same read, default and write rules as ServerIp, under the User value name, with no
        /// encryption.
        /// </summary>
        public static string User
        {
            get
            {
                RegistryKey myKey = ActiveXKey();
                if (myKey == null)
                {
                    return "";
                }
                else
                {
                    try
                    {
                        string value = myKey.GetValue(SectionUser).ToString();
                        if (value != null)
                        {
                            return value;
                        }
                        else
                        {
                            myKey.SetValue(SectionUser, "", RegistryValueKind.String);
                            myKey.Close();
                            return "";
                        }
                    }
                    catch
                    {
                        try
                        {
                            myKey.SetValue(SectionUser, "", RegistryValueKind.String);
                            myKey.Close();
                        }
                        catch { }
                        return "";
                    }
                }
            }
            set
            {
                RegistryKey myKey = ActiveXKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    if (value != null)
                    {
                        myKey.SetValue(SectionUser, value.ToString(), RegistryValueKind.String);
                    }
                    myKey.Close();
                }
                catch { }
            }
        }
        public static string Pwd
        {
            get
            {
                RegistryKey myKey = ActiveXKey();
                if (myKey == null)
                {
                    return "";
                }
                else
                {
                    try
                    {
                        string value = myKey.GetValue(SectionPwd).ToString();
                        if (value != null)
                        {
                            // Stored encrypted; a value that does not decrypt was stored in clear
                            // text and is returned as it is.
                            return Cryptography.DecryptString(value) ?? value;
                        }
                        else
                        {
                            myKey.SetValue(SectionPwd, "", RegistryValueKind.String);
                            myKey.Close();
                            return "";
                        }
                    }
                    catch
                    {
                        try
                        {
                            // The default written here is an empty string in clear text, not an
                            // encrypted one.
                            myKey.SetValue(SectionPwd, "", RegistryValueKind.String);
                            myKey.Close();
                        }
                        catch { }
                        return "";
                    }
                }
            }
            set
            {
                RegistryKey myKey = ActiveXKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    if (value != null)
                    {
                        // Only the encrypted form reaches the registry; the getter runs it back
                        // through DecryptString.
                        myKey.SetValue(SectionPwd, Cryptography.EncryptString(value.ToString()), RegistryValueKind.String);
                    }
                    myKey.Close();
                }
                catch { }
            }
        }
    }
}
