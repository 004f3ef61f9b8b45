/*
 * Keeps two addresses, ReferentIp and AlternativeIp, as string values under
 * StConfigKey.AlternativeKey in HKLM, and lets callers test for that key or delete it. Reads and
 * writes go through GetAlternativeKey. It opens or creates the key and then calls GrantAcces to
 * apply a full-control rule for the web-server identity. ExistEntry only opens the key and never
 * creates it. Any property access does create it, so reading a property after DeleteEntry brings
 * the key back.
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
    public class AlternativeIpAddress
    {
        /// <summary>
        /// Value names under the key; both are written as REG_SZ strings.
        /// </summary>
        private const string SectionReferentIp = "ReferentIp";
        private const string SectionAlternativeIp = "AlternativeIp";
        /// <summary>
        /// Test si il y a une entrée dans le registre
        /// </summary>
        public static bool ExistEntry()
        {
            try
            {
                // Returns true as soon as this writable open gives a handle.
                RegistryKey myKey = Registry.LocalMachine.OpenSubKey(StConfigKey.AlternativeKey, true);
                if (myKey == null)
                {
                    // Reached only when the writable open gave null. If the key does not exist
                    // this handle is null too, GrantAcces throws on it, and the catch returns
                    // false.
                    myKey = Registry.LocalMachine.OpenSubKey(StConfigKey.AlternativeKey, false);
                    GrantAcces(myKey);
                }
                return (myKey != null);
            }
            catch
            {
                return false;
            }
        }

        public static void DeleteEntry()
        {
            // The false argument turns a missing key into a no-op; other failures, such as lacking
            // rights, reach the caller because nothing here catches them.
            Registry.LocalMachine.DeleteSubKeyTree(StConfigKey.AlternativeKey, false);
        }

        private static void GrantAcces(RegistryKey regDataBase)
        {
            // Starts from a new, empty RegistrySecurity instead of the key's current list, so the
            // only rule it carries is the one added below. If adding that rule fails, the empty
            // object is still applied.
            RegistrySecurity regSec = new RegistrySecurity();
            if (Environment.OSVersion.Version.Major >= 6L)
            {
                string strGroupSystem = "IIS_IUSRS";
                try
                {
                    regSec.AddAccessRule(new RegistryAccessRule(strGroupSystem, RegistryRights.FullControl, AccessControlType.Allow));
                }
                catch { }
            }
            else
            {
                string strUserName = Dns.GetHostName() + "\\ASPNET";
                try
                {
                    regSec.AddAccessRule(new RegistryAccessRule(strUserName, RegistryRights.FullControl, AccessControlType.Allow));
                }
                catch { }
            }
            // Exceptions from here, including one for a null key, propagate to the caller; both
            // callers catch them.
            regDataBase.SetAccessControl(regSec);
        }
        private static RegistryKey GetAlternativeKey()
        {
            try
            {
                // Open writable, then create, then open read-only, keeping the first handle that
                // is not null.
                RegistryKey myKey = Registry.LocalMachine.OpenSubKey(StConfigKey.AlternativeKey, true);
                if (myKey == null)
                {
                    myKey = Registry.LocalMachine.CreateSubKey(StConfigKey.AlternativeKey);
                }
                if (myKey == null)
                {
                    myKey = Registry.LocalMachine.OpenSubKey(StConfigKey.AlternativeKey, false);
                }
                // Runs on every property access, so each read or write reapplies the rule. A
                // failure here discards the handle and the caller gets null.
                GrantAcces(myKey);
                return myKey;
            }
            catch
            {
                return null;
            }
        }
        public static string ReferentIp
        {
            get
            {
                RegistryKey myKey = GetAlternativeKey();
                if (myKey == null)
                {
                    return "";
                }
                else
                {
                    try
                    {
                        // An absent value makes ToString throw on null, which sends control to the
                        // catch that stores the empty default.
                        string value = myKey.GetValue(SectionReferentIp).ToString();
                        if (value != null)
                        {
                            return value;
                        }
                        else
                        {
                            myKey.SetValue(SectionReferentIp, "", RegistryValueKind.String);
                            myKey.Close();
                            return "";
                        }
                    }
                    catch
                    {
                        try
                        {
                            myKey.SetValue(SectionReferentIp, "", RegistryValueKind.String);
                            myKey.Close();
                        }
                        catch { }
                        return "";
                    }
                }
            }
            set
            {
                RegistryKey myKey = GetAlternativeKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    // A null value is ignored and the stored address kept; the handle is closed
                    // either way.
                    if (value != null)
                    {
                        myKey.SetValue(SectionReferentIp, value.ToString(), RegistryValueKind.String);
                    }
                    myKey.Close();
                }
                catch { }
            }
        }
        public static string AlternativeIp
        {
            get
            {
                RegistryKey myKey = GetAlternativeKey();
                if (myKey == null)
                {
                    return "";
                }
                else
                {
                    try
                    {
                        // Same pattern as ReferentIp; the text comes back exactly as stored, with
                        // no address parsing or validation.
                        string value = myKey.GetValue(SectionAlternativeIp).ToString();
                        if (value != null)
                        {
                            return value;
                        }
                        else
                        {
                            myKey.SetValue(SectionAlternativeIp, "", RegistryValueKind.String);
                            myKey.Close();
                            return "";
                        }
                    }
                    catch
                    {
                        try
                        {
                            myKey.SetValue(SectionAlternativeIp, "", RegistryValueKind.String);
                            myKey.Close();
                        }
                        catch { }
                        return "";
                    }
                }
            }
            set
            {
                RegistryKey myKey = GetAlternativeKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    if (value != null)
                    {
                        myKey.SetValue(SectionAlternativeIp, value.ToString(), RegistryValueKind.String);
                    }
                    myKey.Close();
                }
                catch { }
            }
        }

    }
}
