/*
 * Stores per-camera analyser settings under SOFTWARE\RALVERO\Analyser in HKLM, with one subkey per
 * camera id. GetCameraActive and SetCameraActive each open the camera subkey through GetCameraKey,
 * read or write the CameraActive flag as text, and close the key again. Delete removes the whole
 * Analyser tree, camera subkeys included.
 */
using Ralvero.Core.Types.Base;
using System;
using System.Data;
using System.Net;
using Microsoft.Win32;
using System.Security.AccessControl;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
	/// <summary>
	/// Classe regroupant les paramètres de registre de l'analyseur
	/// </summary>
	public class Analyzer
    {
        
        #region Constantes
        /// <summary>
        /// The flag is stored as the text of a bool, "True" or "False", not as a DWORD.
        /// </summary>
        private const string CameraActiveName = "CameraActive";
        private const bool DefCameraActive = true;
        #endregion

        #region Méthodes internes

        #region GetCameraKey
        /// <summary>
        /// Opens or creates SOFTWARE\RALVERO\Analyser\CameraId&lt;n&gt; writable in the process's
        /// default registry view; for example, cameraId 3 gives ...\CameraId3. It then applies a
        /// security descriptor granting FullControl to IIS_IUSRS on Windows 6 and later, or to the
        /// local ASPNET account before that. Any failure other than adding the rule returns null,
        /// so callers must check.
        /// </summary>
        private static RegistryKey GetCameraKey(int cameraId)
        {
            RegistryKey ret;

            try
            {
                ret = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\Analyser\CameraId" + cameraId.ToString(), true);
                if (ret == null)
                {
                    ret = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\Analyser\CameraId" + cameraId.ToString());
                }

                RegistrySecurity rs = new RegistrySecurity();
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    string account = "IIS_IUSRS";

                    try
                    {
                        rs.AddAccessRule(new RegistryAccessRule(
                            account,
                            RegistryRights.FullControl,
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
                            RegistryRights.FullControl,
                            AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                ret.SetAccessControl(rs);
            }
            catch
            {
                ret = null;
            }

            return ret;
        }
        #endregion
   
        #region GetAnalyzerKey
        /// <summary>
        /// Opens or creates the Analyser key itself with no access rule applied, and returns null
        /// on failure.
        /// </summary>
        private static RegistryKey GetAnalyzerKey()
        {
            RegistryKey ret;
            try
            {
                ret = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\Analyser", true);
                if (ret == null)
                {
                    ret = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\Analyser");
                }
            }
            catch
            {
                ret = null;
            }

            return ret;
        }
        #endregion

        #region GetCameraActive
        public static bool GetCameraActive(int cameraId)
        {
            RegistryKey key;
            bool ret;

            key = GetCameraKey(cameraId);
            if (key == null)
            {
                // With no key the default true is returned and nothing is written.
                return DefCameraActive;
            }

            try
            {
                // Boolean.Parse accepts "True" or "false" in any case. A missing value, where
                // ToString is called on null, or any other text falls to the catch, which writes
                // "True" back so the next read succeeds.
                ret = Boolean.Parse(key.GetValue(CameraActiveName).ToString());
                key.Close();
            }
            catch
            {
                key.SetValue(CameraActiveName, DefCameraActive.ToString(), RegistryValueKind.String);
                key.Close();
                ret = DefCameraActive;
            }

            return ret;
            
        }
        #endregion

        #region SetCameraActive
        public static void SetCameraActive(int cameraId, bool cameraActive)
        {
            RegistryKey key;

            key = GetCameraKey(cameraId);
            if (key == null)
            {
                return;
            }

            try
            {
                // Written as a string to match the parse in GetCameraActive; write failures are
                // swallowed after the key is closed.
                key.SetValue(CameraActiveName, cameraActive.ToString(), RegistryValueKind.String);
                key.Close();
            }
            catch
            {
                key.Close();
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes the Analyser subtree along with every camera subkey, and returns false on any
        /// exception instead of throwing.
        /// </summary>
        public static bool Delete()
        {
            try
            {
                RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO", true);
                if (key != null) key.DeleteSubKeyTree("Analyser");
                key.Close();
                return true;
            }
            catch { return false; }
        }
        #endregion

        #endregion
    }
}
