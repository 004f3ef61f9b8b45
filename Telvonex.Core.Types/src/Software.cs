/*
 * Holds process-wide folder paths and a support-mode flag, filled by choosing the desktop or the
 * support profile. Both Set_ methods resolve three folders under a company folder named per app,
 * creating any that are missing. The user settings folder sits under per-user local application
 * data. The data and log folders share one path under machine-wide common application data. Until
 * a Set_ method runs, the paths stay unset.
 */
using System;
using System.IO;
using System.Security.Permissions;

namespace Telvonex.Core.Types
{
    public class Software
    {
        public static string AppDataFolderPath = string.Empty;
        public static string AppUserSettingsPath = string.Empty;
        public static string AppLogPath = string.Empty;
        public static Boolean SupportMode = false;

        const string TelvonexName = "Telvonex_Communications_AB";
        const string Desktop_ApvdAppName = "TelvonexParkingViolationDetection";
        const string Support_ApvdAppName = "TelvonexParkingViolationDetectionSupport";
        
        public static void Set_APVDDesktop()
        {
            AppDataFolderPath = GetAppFolderPath(TelvonexName, Desktop_ApvdAppName);
            AppUserSettingsPath = GetUserSettingsPath(TelvonexName, Desktop_ApvdAppName);
            AppLogPath = GetAppLogPath(TelvonexName, Desktop_ApvdAppName);
            SupportMode = false;
        }

        /// <summary>
        /// Mirrors Set_APVDDesktop with the support app name, so the two profiles keep separate
        /// folders, and sets SupportMode to true.
        /// </summary>
        public static void Set_APVDSupport()
        {
            AppDataFolderPath = GetAppFolderPath(TelvonexName, Support_ApvdAppName);
            AppUserSettingsPath = GetUserSettingsPath(TelvonexName, Support_ApvdAppName);
            AppLogPath = GetAppLogPath(TelvonexName, Support_ApvdAppName);
            SupportMode = true;
        }

        static string GetUserSettingsPath(string telvonexName, string appName)
        {
            string programsDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string appFolder = programsDataFolder + @"\" + telvonexName + @"\" + appName;
            // Directory.CreateDirectory also creates missing parent folders, so the company folder
            // need not exist beforehand.
            if (!Directory.Exists(appFolder)) Directory.CreateDirectory(appFolder);
            return appFolder;
        }

        static string GetAppFolderPath(string telvonexName, string appName)
        {
            string programsDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string appFolder = programsDataFolder + @"\" + telvonexName + @"\" + appName;
            if(!Directory.Exists(appFolder)) Directory.CreateDirectory(appFolder);
            return appFolder;
        }

        static string GetAppLogPath(string telvonexName, string appName)
        {
            string programsDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Builds exactly the path GetAppFolderPath does, so the log folder and the app data
            // folder are the same directory.
            string appFolder = programsDataFolder + @"\" + telvonexName + @"\" + appName;
            if (!Directory.Exists(appFolder)) Directory.CreateDirectory(appFolder);
            return appFolder;
        }
    }

}
