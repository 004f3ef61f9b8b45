using Ralvero.Core.Types.Base;
using Microsoft.Win32;
using System;
using System.Data;
using System.Net;
using System.Security.AccessControl;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    /// <summary>
    /// Service watchdogs: each service writes a UTC timestamp under "ServiceWD_Utc_&lt;name&gt;".
    /// It counts as timed out once that timestamp is older than twice the check period.
    /// </summary>
    public class ServiceSupervision
    {
        private const string ServiceWD = "ServiceWD_Utc_";
        private const string ServiceRebootCnt = "ServiceRebootCnt_";
        private const string ServiceCheckPeriodSec = "ServiceCheckPeriodSec";
        private const int DefaultServiceCheckPeriodSec = 60;

        #region GetServiceSupervisionKey
        private static RegistryKey GetServiceSupervisionKey()
        {
            RegistryKey ret;

            try
            {
                // Uses the 32-bit registry view explicitly, so 32-bit and 64-bit processes share
                // the same key under WOW64. AdlCore does the same, while the Analyzer,
                // ExeSupervision and EqtSupervision keys use the default view of the calling
                // process.
                RegistryKey rootKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                ret = rootKey.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\ServiceSupervision", true);
                if (ret == null)
                {
                    ret = rootKey.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\ServiceSupervision");
                }

                RegistrySecurity rs = new RegistrySecurity();
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    string account = "IIS_IUSRS";

                    try
                    {
                        rs.AddAccessRule(new RegistryAccessRule(
                            account,
                            RegistryRights.ReadKey | RegistryRights.WriteKey,
                            AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    string account = Dns.GetHostName() + @"\ASPNET";
                    // IIS 5.x : Added access for user "ASPNET"
                    try
                    {
                        rs.AddAccessRule(new RegistryAccessRule(
                            account,
                            RegistryRights.ReadKey | RegistryRights.WriteKey,
                            AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                // Here a failure to set the ACL is tolerated and the key is still returned. This
                // lets callers without rights to change security keep reading and writing values.
                try
                {
                    ret.SetAccessControl(rs);
                }
                catch
                {
                }
            }
            catch
            {
                ret = null;
            }

            return ret;
        }
        #endregion

        #region serviceCheckPeriodSec
        /// <summary>
        /// Period in seconds, 60 by default. A missing or non-integer value is overwritten with the
        /// default as a DWORD.
        /// </summary>
        public static int serviceCheckPeriodSec
        {
            get
            {
                int ret;
                RegistryKey key;
                key = GetServiceSupervisionKey();
                if (key == null)
                {
                    return DefaultServiceCheckPeriodSec;
                }

                try
                {
                    ret = Int32.Parse(key.GetValue(ServiceCheckPeriodSec).ToString());
                    key.Close();
                }
                catch
                {
                    key.SetValue(ServiceCheckPeriodSec, DefaultServiceCheckPeriodSec, RegistryValueKind.DWord);
                    key.Close();
                    ret = DefaultServiceCheckPeriodSec;
                }
                return ret;
            }
        }
        #endregion


        /// <summary>
        /// Force le chien de garde d'un service en timeout
        /// </summary>
        /// <param name="serviceName">Nom du service à superviser</param>
        public static bool PutInTimeOutServiceWatchDogEx(string serviceName)
        {
            RegistryKey key = GetServiceSupervisionKey();
            if (key == null) return false;

            try
            {
                // Writing DateTime.MinValue makes any later timeout check see the watchdog as
                // expired at once.
                string dtStr = DateTimeConv.DateTimeToString(DateTime.MinValue);
                key.SetValue(ServiceWD + serviceName, dtStr, RegistryValueKind.String);
                key.Close();
                return true;
            }
            catch (Exception ex)
            {
                key.Close();
                // Unlike UpdateServiceWatchDog, write failures reach the caller as exceptions
                // instead of a false result.
                throw ex;
            }
        }

        /// <summary>
        /// Met à jour le chien de garde d'un service
        /// </summary>
        /// <param name="serviceName">Nom du service à superviser</param>
        public static bool UpdateServiceWatchDog(string serviceName)
        {
            // Returns false instead of throwing on a write failure; the Ex variant rethrows.
            RegistryKey key = GetServiceSupervisionKey();
            if (key == null) return false;

            try
            {
                string dtStr = DateTimeConv.DateTimeToString(DateTime.UtcNow);
                key.SetValue(ServiceWD + serviceName, dtStr, RegistryValueKind.String);
                key.Close();
                return true;
            }
            catch
            {
                key.Close();
                return false;
            }
        }

        /// <summary>
        /// Met à jour le chien de garde d'un service
        /// </summary>
        /// <param name="serviceName">Nom du service à superviser</param>
        public static bool UpdateServiceWatchDogEx(string serviceName)
        {
            RegistryKey key = GetServiceSupervisionKey();
            if (key == null) return false;

            try
            {
                string dtStr = DateTimeConv.DateTimeToString(DateTime.UtcNow);
                key.SetValue(ServiceWD + serviceName, dtStr, RegistryValueKind.String);
                key.Close();
                return true;
            }
            catch (Exception ex)
            {
                key.Close();
                throw ex;
            }
        }

        /// <summary>
        /// Test si le chien de garde d'un service est en timeout
        /// </summary>
        /// <param name="serviceName">Nom du service à superviser</param>
        /// <returns>True si le service a connu un timeout</returns>
        public static bool ServiceWatchDogTimeOut(string serviceName)
        {
            try
            {
                RegistryKey key = GetServiceSupervisionKey();
                if (key == null)
                    return false;

                // on dois verifier que la clef ne soit pas a null pour tpouvoir faire le to class
                if (key.GetValue(ServiceWD + serviceName) == null)
                {
                    key.Close();
                    return false;
                }

                string dtStr = key.GetValue(ServiceWD + serviceName).ToString();
                if(dtStr == null || dtStr == "")
                {
                    key.Close();
                    return false;
                }

                key.Close();

                DateTime dt = DateTimeConv.StringToDateTime(dtStr);
                // With the default 60 s period, a timestamp older than 120 s counts as a timeout.
                // The period getter reopens the key, which is why the key is closed first.
                return DateTime.UtcNow > dt.AddSeconds(2 * serviceCheckPeriodSec);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Test si le chien de garde d'un service est en timeout
        /// </summary>
        /// <param name="serviceName">Nom du service à superviser</param>
        /// <returns>True si le service a connu un timeout</returns>
        public static bool ServiceWatchDogTimeOut(CT_Process.CT_WindowsServiceNames.WindowsServiceNames serviceName)
        {
            try
            {
                RegistryKey key = GetServiceSupervisionKey();
                if (key == null)
                    return false;

                // If the value is absent, ToString on null throws and the catch returns false,
                // giving the same result as the string overload. The name is the enum member's
                // name.
                string dtStr = key.GetValue(ServiceWD + serviceName.ToString()).ToString();
                key.Close();

                if(dtStr == null || dtStr == "")
                {
                    return false;
                }

                DateTime dt = DateTimeConv.StringToDateTime(dtStr);
                return DateTime.UtcNow > dt.AddSeconds(2 * serviceCheckPeriodSec);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Récupère le nombre de redémarrages d'un service
        /// </summary>
        /// <param name="serviceName">Nom du service à superviser</param>
        /// <returns>Le nombre de redémarrages, -1 si inconnu</returns>
        public static int GetServiceRebootCnt(string serviceName)
        {
            try
            {
                // Returns -1 whenever the count is absent, empty, unreadable or not an integer.
                RegistryKey key = GetServiceSupervisionKey();
                if (key == null)
                    return -1;


                // on dois verifier que la clef ne soit pas a null pour tpouvoir faire le to class
                if (key.GetValue(ServiceRebootCnt + serviceName) == null)
                {
                    key.Close();
                    return -1;
                }

                string rebootCntStr = key.GetValue(ServiceRebootCnt + serviceName).ToString();
                if (rebootCntStr == null || rebootCntStr == "")
                {
                    key.Close();
                    return -1;
                }

                key.Close();
                
                return Int32.Parse(rebootCntStr);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Met à jour le nombre de redémarrages d'un service
        /// </summary>
        /// <param name="serviceName">Nom du service à superviser</param>
        /// <param name="rebootCnt">Nbre de redémarrage à venir</param>
        public static void SetServiceRebootCnt(string serviceName, int rebootCnt)
        {
            try
            {
                RegistryKey key = GetServiceSupervisionKey();
                if (key == null)
                    return;

                // Stored as a DWORD; its string form is what GetServiceRebootCnt parses back.
                // Failures are silently ignored.
                key.SetValue(ServiceRebootCnt + serviceName, rebootCnt, RegistryValueKind.DWord); // Int32
                key.Close();
            }
            catch
            {

            }
        }
    }
}
