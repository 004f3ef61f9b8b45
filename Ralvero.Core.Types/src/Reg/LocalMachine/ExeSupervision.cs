/*
 * Keeps a per-program watchdog in HKLM under SOFTWARE\RALVERO\SYSTEM\ExeSupervision, storing for
 * each exe name a timeout in seconds and the UTC time of its last heartbeat. A supervised program
 * calls UpdateExeWatchDog to refresh both. A supervisor calls ExeWatchDogTimeOut, which reports a
 * timeout once the last heartbeat plus the stored timeout lies in the past. Timestamps are written
 * with DateTimeConv.DateTimeToString and read with StringToDateTime, so the two must stay
 * symmetric.
 */
using Ralvero.Core.Types.Base;
using Microsoft.Win32;
using System;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    public class ExeSupervision
    {
        /// <summary>
        /// These are prefixes of per-exe value names; the exe name is appended as given.
        /// </summary>
        private const string EXE_WD_LASTDT = "ExeWD_Utc_";
        private const string EXE_WD_TIMEOUT = "ExeWD_TimeOutSec_";
        private const int DEFAULT_TIMEOUT_SEC = 60;

        #region GetExeSupervisionKey
        /// <summary>
        /// Récupère la clef de registre du chien de garde
        /// </summary>
        private static RegistryKey GetExeSupervisionKey()
        {
            RegistryKey ret;

            try
            {
                ret = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\ExeSupervision", true);
                if (ret == null)
                {
                    ret = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\ExeSupervision");
                }
            }
            catch
            {
                ret = null;
            }

            return ret;
        }
       #endregion

       #region GetExeTimeOutSec
        /// <summary>
        /// Récupère le time out d'un traitement
        /// </summary>
        private static int GetExeTimeOutSec(string exeName)
        {
            RegistryKey key;
            int ret;

            key = GetExeSupervisionKey();
            if (key == null)
            {
                return DEFAULT_TIMEOUT_SEC;
            }

            try
            {
                // A missing or non-numeric timeout is replaced by 60 seconds and stored, so
                // reading a timeout can create the value.
                ret = Int32.Parse(key.GetValue(EXE_WD_TIMEOUT + exeName).ToString());
                key.Close();
            }
            catch
            {
                key.SetValue(EXE_WD_TIMEOUT + exeName, DEFAULT_TIMEOUT_SEC, RegistryValueKind.DWord); // Int32
                key.Close();
                ret = DEFAULT_TIMEOUT_SEC;
            }

            return ret;
        }
        #endregion

        #region SetExeTimeOutSec
        /// <summary>
        /// Défini le timeout d'un traitement
        /// </summary>
        private static void SetExeTimeOutSec(string exeName, int timeOutSec)
        {
            RegistryKey key = GetExeSupervisionKey();
            if (key != null)
            {
                // Exceptions from this write are not caught and reach the caller of
                // UpdateExeWatchDog.
                key.SetValue(EXE_WD_TIMEOUT + exeName, timeOutSec, RegistryValueKind.DWord); // Int32
                key.Close();
            }
        }
        #endregion  
        
        #region UpdateExeWatchDog
        /// <summary>
        /// Met à jour le chien de garde d'un traitement
        /// </summary>
        public static bool UpdateExeWatchDog(string exeName, int timeOutSec)
        {
            // The timeout is written through its own key, opened and closed in SetExeTimeOutSec,
            // before the key is opened again for the timestamp.
            SetExeTimeOutSec(exeName, timeOutSec);

            RegistryKey key = GetExeSupervisionKey();
            if (key == null)
            {
                return false;
            }

            try
            {
                string dtStr = DateTimeConv.DateTimeToString(DateTime.UtcNow);
                // Stored as a REG_SZ in DateTimeConv format; the method returns true only when
                // this write succeeds.
                key.SetValue(EXE_WD_LASTDT + exeName, dtStr, RegistryValueKind.String);
                key.Close();
                return true;
            }
            catch
            {
                key.Close();
                return false;
            }
        }
        #endregion  

        #region UpdateExeWatchDog
        public static bool UpdateExeWatchDog(string exeName)
        {
            // Writes the 60-second default, replacing any other timeout stored earlier for this
            // exe.
            return UpdateExeWatchDog(exeName, DEFAULT_TIMEOUT_SEC);
        }
        #endregion

        #region ExeWatchDogTimeOut
        /// <summary>
        /// Test si le chien de garde d'un exe est en timeout
        /// </summary>
        /// <param name="exeName">Nom de l'exe à superviser</param>
        /// <returns>True si l'exe a connu un timeout</returns>
        public static bool ExeWatchDogTimeOut(string exeName)
        {
            try
            {
                RegistryKey key = GetExeSupervisionKey();
                if (key == null) { return false; }

                // A program that never called UpdateExeWatchDog has no value, so ToString throws
                // and the catch returns false; programs never seen are not reported.
                string dtStr = key.GetValue(EXE_WD_LASTDT + exeName.ToString()).ToString();
                key.Close();
                if(dtStr == null || dtStr == "")
                {
                    return false;
                }
                
                DateTime dt = DateTimeConv.StringToDateTime(dtStr);
                // Example: a last heartbeat at 10:00:00 UTC with a 60 s timeout reports a timeout
                // from just after 10:01:00. GetExeTimeOutSec opens the key again and may create
                // the timeout value.
                return DateTime.UtcNow > dt.AddSeconds(GetExeTimeOutSec(exeName));
            }
            catch
            {
                return false;
            }
        }
        #endregion
    
    }
}
