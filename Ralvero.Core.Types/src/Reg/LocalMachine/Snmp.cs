/*
 * Holds service-monitoring state in HKLM under StConfigKey.SnmpKey: two integer error codes, an
 * overall services state, the time of the last check, a check period and two folder names. Every
 * access calls GetSnmpKey, which opens or creates the key and applies a full-control rule for the
 * web-server identity. The access then reads or writes one value. Most values are kept as text and
 * parsed on read. Missing values get a default written back, except the two folder names, which
 * have no setter and fall back only in memory. Setters never throw to the caller.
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
    public class Snmp
    {
        /// <summary>
        /// Value names; raid_error and power_error differ from the raidError and powerError names
        /// used under the AnaRec subkey.
        /// </summary>
        private const string KeyRaidError = "raid_error";
        private const string KeyPowerError= "power_error";
        private const string KeyServicesState = "services_state";
        private const string KeyLastcheck = "lastServiceCheck";
        private const string KeyCheckPeriodMSec = "checkPeriodMSec";

        /// <summary>
        /// Stored by member name rather than by number, so reordering the members does not change
        /// what is written or how it is read.
        /// </summary>
        public enum ServicesState
        {
            Ok,
            Warning,
            Error
        };

        private static RegistryKey GetSnmpKey()
        {
            try
            {
                // There is no read-only fallback. If the writable open and CreateSubKey both give
                // null, SetAccessControl throws and the method returns null.
                RegistryKey myKey = Registry.LocalMachine.OpenSubKey(StConfigKey.SnmpKey, true);
                if (myKey == null)
                {
                    myKey = Registry.LocalMachine.CreateSubKey(StConfigKey.SnmpKey);
                }
                // A new RegistrySecurity holding only the full-control rule is applied, not the
                // key's current list.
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
                myKey.SetAccessControl(regSec);
                return myKey;
            }
            catch
            {
                return null;
            }
        }
        
        public static int PowerError
        {
            get
            {
                try
                {
                    RegistryKey myKey = GetSnmpKey();
                    if (myKey == null)
                    {
                        return -1;
                    }
                    // A value of any kind other than String, such as a DWORD 3, is deleted and
                    // treated as missing. The getter then writes "-1" and returns -1.
                    Object retVal= myKey.GetValue(KeyPowerError);
                    if (retVal != null
                     && myKey.GetValueKind(KeyPowerError) != RegistryValueKind.String)
                    { 
                        myKey.DeleteValue(KeyPowerError);
                        retVal = null;
                    }
                    if (retVal == null)
                    {
                        // SetValue with String kind stores the integer as its text, here "-1".
                        myKey.SetValue(KeyPowerError, -1, RegistryValueKind.String);
                        myKey.Close();
                        return -1;
                    }
                    // Text that is not an integer, such as "abc", makes Parse throw; the catch
                    // returns -1 and leaves that text in place.
                    int powerErr = int.Parse(retVal.ToString ());
                    myKey.Close();
                    return powerErr;
                }
                catch
                {
                    return -1;
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                { 
                    // An existing non-string value is removed first, so the name ends up holding
                    // the number as text, for example 5 stored as "5".
                    if (myKey.GetValue(KeyPowerError) != null
                     && myKey.GetValueKind(KeyPowerError) != RegistryValueKind.String)
                    {
                        myKey.DeleteValue(KeyPowerError);
                    }
                    myKey.SetValue(KeyPowerError, value, RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Same rules as PowerError, under the raid_error value name.
        /// </summary>
        public static int RaidError
        {
            get
            {
                try
                {
                    RegistryKey myKey = GetSnmpKey();
                    if (myKey == null)
                    {
                        return -1;
                    }
                    Object retVal= myKey.GetValue(KeyRaidError);
                    if (retVal != null
                     && myKey.GetValueKind(KeyRaidError) != RegistryValueKind.String)
                    { 
                        myKey.DeleteValue(KeyRaidError);
                        retVal = null;
                    }
                    if (retVal == null)
                    {
                        myKey.SetValue(KeyRaidError, -1, RegistryValueKind.String);
                        myKey.Close();
                        return -1;
                    }
                    int raidErr = int.Parse(retVal.ToString ());
                    myKey.Close();
                    return raidErr;
                }
                catch
                {
                    return -1;
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                { 
                    if (myKey.GetValue(KeyRaidError) != null
                     && myKey.GetValueKind(KeyRaidError) != RegistryValueKind.String)
                    {
                        myKey.DeleteValue(KeyRaidError);
                    }
                    myKey.SetValue(KeyRaidError, value, RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }

        
        public static ServicesState servicesState
        {
            get
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return ServicesState.Error;
                }
                else
                {
                    try
                    {
                        object value = myKey.GetValue(KeyServicesState);
                        if (value != null)
                        {
                            myKey.Close();
                            string svcState = value.ToString();
                            // Matching is exact and case-sensitive on the member names, so "ok" or
                            // "2" fall through to Error.
                            if (svcState== ServicesState.Ok.ToString())
                            {
                                return ServicesState.Ok;
                            }
                            if (value.ToString() == ServicesState.Warning.ToString())
                            {
                                return ServicesState.Warning;
                            }
                            else
                            {
                                return ServicesState.Error;
                            }
                        }
                        else
                        {
                            // A missing state is recorded as Error, so a fresh key reports failure
                            // until a setter stores Ok.
                            myKey.SetValue(KeyServicesState, ServicesState.Error.ToString());
                            myKey.Close();
                            return ServicesState.Error;
                        }
                    }
                    catch
                    {
                        myKey.SetValue(KeyServicesState, ServicesState.Error.ToString());
                        myKey.Close();
                        return ServicesState.Error;
                    }
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    // Writes the member name; a value outside the enum, such as (ServicesState)5,
                    // is stored as "5" and read back as Error.
                    myKey.SetValue(KeyServicesState, value.ToString(), RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }
        public static DateTime lastCheckServicesState
        {
            get
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return DateTime.MinValue;
                }
                else
                {
                    try
                    {
                        object value = myKey.GetValue(KeyLastcheck);
                        if (value != null)
                        {
                            // Parse uses the current culture, as does the setter's ToString, so a
                            // stored time reads back only under the same culture format.
                            // Unparsable text goes to the catch, which resets it to
                            // DateTime.MinValue.
                            DateTime toReturn = DateTime.Parse(value.ToString());
                            myKey.Close();
                            return toReturn;
                        }
                        else
                        {
                            // SetValue without a kind stores a DateTime as its text form, so the
                            // default written is the string of DateTime.MinValue.
                            myKey.SetValue(KeyLastcheck, DateTime.MinValue);
                            myKey.Close();
                            return DateTime.MinValue;
                        }
                    }
                    catch
                    {
                        myKey.SetValue(KeyLastcheck, DateTime.MinValue);
                        myKey.Close();
                        return DateTime.MinValue;
                    }
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    myKey.SetValue(KeyLastcheck, value.ToString(), RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// temps entre deux tests des services
        /// </summary>
        public static int checkPeriodMSec
        {
            get
            {
                // 10000 ms is returned when the key cannot be opened, the value is absent or its
                // text does not parse.
                int retVal = 10000;
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return retVal;
                }
                else
                {
                    try
                    {
                        object value = myKey.GetValue(KeyCheckPeriodMSec);
                        if (value != null)
                        {
                            // Parsing the text form accepts both the DWORD default written below
                            // and the string the setter writes: DWORD 10000 and "10000" both give
                            // 10000.
                            int toReturn = int.Parse(value.ToString());
                            myKey.Close();
                            return toReturn;
                        }
                        else
                        {
                            // No kind is given, so the int default is stored as a DWORD, while the
                            // setter stores text.
                            myKey.SetValue(KeyCheckPeriodMSec, retVal);
                            myKey.Close();
                            return retVal;
                        }
                    }
                    catch
                    {
                        myKey.SetValue(KeyCheckPeriodMSec, retVal);
                        myKey.Close();
                        return retVal;
                    }
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    myKey.SetValue(KeyCheckPeriodMSec, value.ToString(), RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }

        public static string SnmpSeqAnaPath
        {
            get
            {
                // The default folder name is returned when the value is missing but, unlike the
                // other getters here, it is never written back.
                string defaultValue = "SequencesAna";
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return defaultValue;
                }
                else
                {
                    try
                    {
                        object value = myKey.GetValue("sequencesAnaPath");
                        if (value != null)
                        {
                            string toReturn = value.ToString();
                            myKey.Close();
                            return toReturn;
                        }
                        else
                        {
                            myKey.Close();
                            return defaultValue;
                        }
                    }
                    catch
                    {
                        // Any read failure yields the default, and nothing is written to the key.
                        return defaultValue;
                    }
                }
            }
        }

        public static string SnmpSeqAna24HPath
        {
            get
            {
                // Same lookup as SnmpSeqAnaPath, under the sequencesAna24HPath value with its own
                // default.
                string defaultValue = "SequencesAna24H";
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return defaultValue;
                }
                else
                {
                    try
                    {
                        object value = myKey.GetValue("sequencesAna24HPath");
                        if (value != null)
                        {
                            string toReturn = value.ToString();
                            myKey.Close();
                            return toReturn;
                        }
                        else
                        {
                            myKey.Close();
                            return defaultValue;
                        }
                    }
                    catch
                    {
                        return defaultValue;
                    }
                }
            }
        }
    }
}
