/*
 * Reads and writes database server addresses and an overload flag as string values in one
 * local-machine registry key, creating the key on first use. Every accessor gets the key from
 * GetDataBaseKey, which also tries to rewrite the key's access control on each call, so every read
 * or write first reapplies the ACL. When a value is missing or unreadable, the getters return an
 * empty string, an empty list or false, and three of them also write that default back. Slave
 * addresses are stored as one string and converted to and from a list through ListTools.
 */
using Ralvero.Core.Types.Base;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Security.AccessControl;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    /// <summary>
    /// Database server addresses and the RT overload flag under
    /// SOFTWARE\RALVERO\SYSTEM\DataBaseAnaRec, shared with the web server account via the key ACL.
    /// </summary>
    public class DataBaseAnaRec
    {
        /// <summary>
        /// The key is first opened for writing, then created if that fails, then opened read-only
        /// as a last resort, and the caller closes the key it gets back. An exception at any step,
        /// including SetAccessControl, returns null, and every caller answers null with its default
        /// value.
        /// </summary>
        private static RegistryKey GetDataBaseKey()
        {
            try
            {
                RegistryKey dataBaseKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\DataBaseAnaRec", true);
                if (dataBaseKey == null)
                    dataBaseKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\DataBaseAnaRec");
                if (dataBaseKey == null)
                    dataBaseKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\DataBaseAnaRec", false);
                // The security object starts with no rules and gets at most one, chosen by OS
                // version. If adding that rule throws, the empty catch leaves it with no rules,
                // and it is still applied at the end.
                RegistrySecurity rs = new RegistrySecurity();
                // Major version 6 and above means Windows Vista or Server 2008 and later; there
                // the IIS_IUSRS group gets read access, while older systems give the local ASPNET
                // account full control.
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    string iis_iusr = "IIS_IUSRS";
                    try
                    {
                        rs.AddAccessRule(new RegistryAccessRule(iis_iusr, RegistryRights.ReadKey, AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // The account name is qualified with the host name; for example, host SRV01
                    // gives SRV01\ASPNET.
                    string aspnet = System.Net.Dns.GetHostName() + "\\ASPNET";
                    try
                    {
                        rs.AddAccessRule(new RegistryAccessRule(aspnet, RegistryRights.FullControl, AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }

                dataBaseKey.SetAccessControl(rs);

                return dataBaseKey;
            }
            catch
            {
                return null;
            }
        }

        #region Connected server Eqt ip
        private const string ConnectedServerEqtIp = "ConnectedServerEqtIp";
        /// <summary>
        /// Unlike the master and slave values, a missing value here reads as an empty string and no
        /// default is written. Assigning null leaves the stored value unchanged.
        /// </summary>
        public static string connectedServerEqtIp
        {
            get
            {
                RegistryKey dataBaseKey = GetDataBaseKey();
                if (dataBaseKey == null)
                    return "";

                try
                {
                    // GetValue returns null for a missing value, so ToString throws and the catch
                    // returns an empty string.
                    string value = dataBaseKey.GetValue(ConnectedServerEqtIp).ToString();

                    dataBaseKey.Close();
                    return value;
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                RegistryKey dataBaseKey = GetDataBaseKey();
                if (dataBaseKey == null)
                    return;

                try
                {
                    if (value != null)
                        dataBaseKey.SetValue(ConnectedServerEqtIp, value.ToString(), RegistryValueKind.String);

                    dataBaseKey.Close();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region Master server Eqt ip
        private const string MasterServerEqtIp = "MasterServerEqtIp";
        public static string masterServerEqtIp
        {
            get
            {
                RegistryKey dataBaseKey = GetDataBaseKey();
                if (dataBaseKey == null)
                    return "";

                try
                {
                    string value = dataBaseKey.GetValue(MasterServerEqtIp).ToString();

                    dataBaseKey.Close();
                    return value;
                }
                catch
                {
                    // A missing value ends up here. An empty string is stored so later reads find
                    // it, and an empty string is returned whether or not that write succeeds.
                    try
                    {
                        dataBaseKey.SetValue(MasterServerEqtIp, "", RegistryValueKind.String);

                        dataBaseKey.Close();
                        return "";
                    }
                    catch
                    {
                        return "";
                    }
                }
            }
            set
            {
                RegistryKey dataBaseKey = GetDataBaseKey();
                if (dataBaseKey == null)
                    return;

                try
                {
                    // Null is stored as an empty string, so after assigning null the getter
                    // returns "" and does not fail.
                    if (value == null)
                        dataBaseKey.SetValue(MasterServerEqtIp, "", RegistryValueKind.String);
                    else
                        dataBaseKey.SetValue(MasterServerEqtIp, value.ToString(), RegistryValueKind.String);

                    dataBaseKey.Close();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region Slave servers Eqt ips
        private const string SlaveServerEqtIp = "SlaveServerEqtIp";
        /// <summary>
        /// Each get builds a new list from the stored string, so adding to or removing from the
        /// returned list does not change the registry. To save a change, assign the whole list back
        /// through the setter.
        /// </summary>
        public static List<string> slaveServerEqtIps
        {
            get
            {
                RegistryKey dataBaseKey = GetDataBaseKey();
                if (dataBaseKey == null)
                    return new List<string>();

                try
                {
                    string value = dataBaseKey.GetValue(SlaveServerEqtIp).ToString();

                    dataBaseKey.Close();
                    // The stored text is parsed by ListTools.StringListFromString, the counterpart
                    // of the StringListToString call in the setter, so the two must agree on the
                    // format.
                    return ListTools.StringListFromString(value);
                }
                catch
                {
                    try
                    {
                        // When the value is missing, an empty string is seeded, and an empty list
                        // is returned even if seeding fails.
                        dataBaseKey.SetValue(SlaveServerEqtIp, "", RegistryValueKind.String);

                        dataBaseKey.Close();
                        return new List<string>();
                    }
                    catch
                    {
                        return new List<string>();
                    }
                }
            }
            set
            {
                RegistryKey dataBaseKey = GetDataBaseKey();
                if (dataBaseKey == null)
                    return;

                try
                {
                    if (value == null)
                        dataBaseKey.SetValue(SlaveServerEqtIp, "", RegistryValueKind.String);
                    else
                        dataBaseKey.SetValue(SlaveServerEqtIp, ListTools.StringListToString(value), RegistryValueKind.String);

                    dataBaseKey.Close();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region Incident RT Overloaded

        private const string KeyIncidentRtOverloaded = "IncidentRtOverloaded";
        /// <summary>
        /// The flag is stored as the text "True" or "False", which is what bool.ToString produces.
        /// </summary>
        public static bool IncidentRTOverloaded
        {
            get
            {
                RegistryKey dataBaseKey = GetDataBaseKey();
                if (dataBaseKey == null)
                    return false;

                try
                {
                    string value = dataBaseKey.GetValue(KeyIncidentRtOverloaded).ToString();
                    // An empty stored value is replaced by "False" and reads as false.
                    if (value == null || value == "")
                    {
                        dataBaseKey.SetValue(KeyIncidentRtOverloaded, false.ToString(), RegistryValueKind.String);

                        dataBaseKey.Close();
                        return false;
                    }

                    dataBaseKey.Close();
                    // bool.Parse accepts "True" or "false" in any letter case. Other text such as
                    // "1", or a missing value, throws, and the catch below overwrites it with
                    // "False" and returns false.
                    return bool.Parse(value);
                }
                catch
                {
                    try
                    {
                        dataBaseKey.SetValue(KeyIncidentRtOverloaded, false.ToString(), RegistryValueKind.String);

                        dataBaseKey.Close();
                        return false;
                    }
                    catch
                    {
                        dataBaseKey.Close();
                        return false;
                    }
                }
            }
            set
            {
                RegistryKey dataBaseKey = GetDataBaseKey();
                if (dataBaseKey == null)
                    return;

                try
                {
                    // For example, assigning true stores "True", which the getter's bool.Parse
                    // reads back as true.
                    dataBaseKey.SetValue(KeyIncidentRtOverloaded, value.ToString(), RegistryValueKind.String);

                    dataBaseKey.Close();
                }
                catch
                {
                }
            }
        }

        #endregion
    }
}
