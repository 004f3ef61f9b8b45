/*
 * Starts the desktop application and owns the settings and credentials for the whole run. Main
 * registers skins, logs system info, shows a splash screen, then loads configuration. A legacy
 * settings file is recovered and renamed first if present; otherwise the plain settings file and
 * the encoded credentials file are loaded and merged. If no other process with the same name is
 * running, Main runs the main form on the shared settings. When the form closes, Main either wipes
 * the user folders and restarts, or saves both files. Each load failure is logged and shown, the
 * bad file is renamed with an ".error" suffix, and defaults are used.
 */
using System;
using System.Diagnostics;
using Process = System.Diagnostics.Process;
using System.Globalization;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using Telvonex.Core.Types;
using Telvonex.Core.Types.Settings;
using Telvonex.UI.APVD.Controls;
using Telvonex.UI.Common.Controls;
using Telvonex.UI.Common.Languages;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base.Serialization;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraSplashScreen;

namespace Telvonex.Software.APVD.Desktop
{
    static class Program
    {
        /// <summary>
        /// Holds the same settings instance that is handed to the main form, so the form's edits
        /// are what SaveSettings writes. It shares its name with its type; the file path members
        /// such as SettingsFile are static members of that type.
        /// </summary>
        private static APVDConfigSettings APVDConfigSettings;
        private static APVDConfigCredentials APVDConfigCredentials;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Must run before any window is created, including the splash screen and dialogs shown
            // below.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Skins are registered and form skinning is enabled before any DevExpress form is
            // shown.
            BonusSkins.Register();
            SkinManager.EnableFormSkins();

            Telvonex.Core.Types.Software.Set_APVDDesktop();

            // Log some basics about the system
            LogSystemInfo();

            // Splashscreen
            SplashScreenManager.ShowForm(typeof(MainSplashScreen));

            // Recover the legacy settings file if present
            if (File.Exists(APVDConfigSettings.OldSettingsFile))
            {
                try
                {
                    // The legacy format carries credentials inside the settings;
                    // ExtractCredentials separates them.
                    APVDConfigSettings = (APVDConfigSettings)LegacyEncodedSerializer.FromXmlFile(APVDConfigSettings.OldSettingsFile, typeof(APVDConfigSettings));
                    APVDConfigCredentials = APVDConfigSettings.ExtractCredentials();
                    // The file is renamed with a "_yyyyMMdd_HHmmss.recovered" suffix, so the next
                    // start finds no legacy file and takes the normal load path. The invariant
                    // culture keeps the timestamp digits stable.
                    File.Move(APVDConfigSettings.OldSettingsFile, APVDConfigSettings.OldSettingsFile + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture) + ".recovered");
                }
                catch (Exception ex)
                {
                    CLog.LogEx(APVDConfigSettings.AppDataFolder, CLog.CT_MOD_NAMES.CT_HMI.ToString(), CLog.CT_EVT_TYPE.CT_EVT_ERREUR, "Load legacy settings", CLog.CT_FUNCTION.CT_111, WindowsIdentity.GetCurrent().Name, ex.Message?.ToString());

                    // Backup
                    if (File.Exists(APVDConfigSettings.OldSettingsFile))
                    {
                        // Renaming the failed file to ".error" stops the same failure on every
                        // start. The existence check is repeated because the move inside the try
                        // may have run before the failure.
                        File.Move(APVDConfigSettings.OldSettingsFile, APVDConfigSettings.OldSettingsFile + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture) + ".error");
                    }

                    // Falls back to the normal files and merges the credentials into the settings,
                    // as the else branch does.
                    APVDConfigSettings = LoadSettings();
                    APVDConfigCredentials = LoadCredentials();
                    APVDConfigSettings.Update(APVDConfigCredentials);
                }
            }
            else
            {
                APVDConfigSettings = LoadSettings();
                APVDConfigCredentials = LoadCredentials();
                APVDConfigSettings.Update(APVDConfigCredentials);
            }

            // Multiple instances management
            if (!IsProcessAlreadyStarted())
            {
                // When another instance is running, no form is shown and nothing is saved.
                FormApvdDesktopMain FormMain = new FormApvdDesktopMain(APVDConfigSettings);
                // Every settings update raised by the form saves both files immediately, not only
                // at exit.
                FormMain.OnUpdateAppSettings += Main_OnUpdateSettings;

                Application.Run(FormMain);
                // Runs after the message loop ends, so the main control is shut down before the
                // form is disposed.
                FormMain.ManageClose();
                FormMain.Dispose();

                // Log Closing software
                CLog.LogEx(APVDConfigSettings.AppDataFolder, CLog.CT_MOD_NAMES.CT_HMI.ToString(), CLog.CT_EVT_TYPE.CT_EVT_INFO, CLog.CT_EVT_CODE.CT_OPER_96_HMI_EXIT_SW, CLog.CT_FUNCTION.CT_111, WindowsIdentity.GetCurrent().Name);

                // Reset to factory detected: DELETE settings and RESTART
                if (FormMain.ResetFactory)
                {
                    // Returning straight after the reset skips the saves below, which would
                    // otherwise rewrite files in the folders just deleted.
                    ResetToFactory(new TranslateMain());
                    return;
                }

                // Normal exit writes settings and credentials to their separate files.
                SaveSettings(APVDConfigSettings);
                SaveCredentials(APVDConfigCredentials);
            }
        }

        /// <summary>
        /// Load the user settings file
        /// </summary>
        /// <returns>APVDConfigSettings</returns>
        private static APVDConfigSettings LoadSettings()
        {
            APVDConfigSettings settingsToload = null;
            TranslateMain translate = new TranslateMain();

            try
            {
                // A missing file leaves settingsToload null, which falls through to defaults with
                // no dialog.
                if (File.Exists(APVDConfigSettings.SettingsFile))
                {
                    settingsToload = (APVDConfigSettings)NotEncodedSerializer.FromXmlFile(APVDConfigSettings.SettingsFile, typeof(APVDConfigSettings));
                }
            }
            catch (Exception ex)
            {
                // Log
                CLog.LogEx(APVDConfigSettings.AppDataFolder, CLog.CT_MOD_NAMES.CT_HMI.ToString(), CLog.CT_EVT_TYPE.CT_EVT_ERREUR, "Load settings", CLog.CT_FUNCTION.CT_111, WindowsIdentity.GetCurrent().Name, ex.Message?.ToString());

                FormGenericDialog form = new FormGenericDialog(translate.TranslateForm.FineParking.Warning_FailToLoadUserSettings(), translate.TranslateForm.Common.Button_Ok(), DialogResult.OK);
                form.ShowDialog();

                // Backup
                if (File.Exists(APVDConfigSettings.SettingsFile))
                {
                    // Renamed rather than deleted, so the unreadable file is kept while the next
                    // start sees no file and uses defaults.
                    File.Move(APVDConfigSettings.SettingsFile, APVDConfigSettings.SettingsFile + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture) + ".error");
                }
            }

            // Reached on both a missing file and a failed parse.
            if (settingsToload == null)
            {
                settingsToload = new APVDConfigSettings();
            }

            return settingsToload;
        }

        /// <summary>
        /// Load the credentials file
        /// </summary>
        /// <returns>APVDConfigCredentials</returns>
        private static APVDConfigCredentials LoadCredentials()
        {
            APVDConfigCredentials credentialToload = null;
            TranslateMain translate = new TranslateMain();

            try
            {
                if (File.Exists(APVDConfigSettings.CredentialFile))
                {
                    // Credentials go through DPApiEncodedSerializer, while settings use
                    // NotEncodedSerializer.
                    credentialToload = (APVDConfigCredentials)DPApiEncodedSerializer.FromXmlFile(APVDConfigSettings.CredentialFile, typeof(APVDConfigCredentials));
                }
            }
            catch (Exception ex)
            {
                // Log
                CLog.LogEx(APVDConfigSettings.AppDataFolder, CLog.CT_MOD_NAMES.CT_HMI.ToString(), CLog.CT_EVT_TYPE.CT_EVT_ERREUR, "Load credentials", CLog.CT_FUNCTION.CT_111, WindowsIdentity.GetCurrent().Name, ex.Message?.ToString());

                FormGenericDialog form = new FormGenericDialog(translate.TranslateForm.FineParking.Warning_FailToLoadUserSettings(), translate.TranslateForm.Common.Button_Ok(), DialogResult.OK);
                form.ShowDialog();

                // Backup
                if (File.Exists(APVDConfigSettings.CredentialFile))
                {
                    // Same backup rule as for settings: "_yyyyMMdd_HHmmss.error" is appended.
                    File.Move(APVDConfigSettings.CredentialFile, APVDConfigSettings.CredentialFile + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture) + ".error");
                }
            }

            if (credentialToload == null)
            {
                credentialToload = new APVDConfigCredentials();
            }

            return credentialToload;
        }

        /// <summary>
        /// Save the user settings
        /// </summary>
        /// <param name="settingsToSave">APVDConfigSettings to save</param>
        private static void SaveSettings(APVDConfigSettings settingsToSave)
        {
            // A null argument writes nothing.
            if (settingsToSave != null)
            {
                settingsToSave.ToXmlFile(APVDConfigSettings.SettingsFile);
            }
        }

        /// <summary>
        /// Save the credentials
        /// </summary>
        /// <param name="credentialsToSave">APVDConfigCredentials to save</param>
        private static void SaveCredentials(APVDConfigCredentials credentialsToSave)
        {
            if (credentialsToSave != null)
            {
                credentialsToSave.ToXmlFile(APVDConfigSettings.CredentialFile);
            }
        }

        /// <summary>
        /// If software exe is already started, multiple instances ?
        /// </summary>
        /// <returns>true if software is already started</returns>
        private static bool IsProcessAlreadyStarted()
        {
            bool isAlreadyStarted = false;

            // The list includes the current process, so a length above 1 means at least one other
            // process has the same name.
            Process[] processesByName = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);

            if (processesByName != null && processesByName.Length > 1)
            {
                TranslateMain translate = new TranslateMain();
                FormGenericDialog form = new FormGenericDialog(translate.TranslateForm.FineParking.Warning_SoftwareAlreadyStarted(), translate.TranslateForm.Common.Button_Ok(), DialogResult.OK);
                form.ShowDialog();

                // The warning dialog is modal, so the caller waits until it is closed before Main
                // returns.
                isAlreadyStarted = true;
            }

            return isAlreadyStarted;
        }

        /// <summary>
        /// Reset to factory
        /// </summary>
        /// <param name="translate">Translate</param>
        private static void ResetToFactory(TranslateMain translate)
        {
            try
            {
                // Both folders are deleted recursively. If the first delete succeeds and the
                // second throws, the first stays deleted.
                if (Directory.Exists(APVDConfigSettings.UserSettingsFolder))
                {
                    Directory.Delete(APVDConfigSettings.UserSettingsFolder, true);
                }
                if (Directory.Exists(APVDConfigSettings.AppDataFolder))
                {
                    Directory.Delete(APVDConfigSettings.AppDataFolder, true);
                }
            }
            catch (Exception ex)
            {
                // The exception message is shown directly, with only the button text translated.
                FormGenericDialog dialog = new FormGenericDialog(ex.Message, translate.TranslateForm.Common.Button_Ok(), DialogResult.OK);
                dialog.ShowDialog();
            }
            finally
            {
                // In finally, so the application restarts whether or not the deletion succeeded.
                Application.Restart();
            }
        }

        /// <summary>
        /// Save settings and credentials on settings update
        /// </summary>
        private static void Main_OnUpdateSettings()
        {
            // Settings are saved first, then copied into the credentials with Update, so the
            // credentials file is written from the current settings.
            SaveSettings(APVDConfigSettings);
            APVDConfigCredentials.Update(APVDConfigSettings);
            SaveCredentials(APVDConfigCredentials);
        }

        /// <summary>
        /// Writes four separate entries under the current Windows user: OS platform and version,
        /// .NET version, current culture, and UI culture, each with its English name and culture
        /// code.
        /// </summary>
        private static void LogSystemInfo()
        {
            // Logs
            CLog.LogEx(APVDConfigSettings.AppDataFolder, CLog.CT_MOD_NAMES.CT_HMI.ToString(), CLog.CT_EVT_TYPE.CT_EVT_INFO, "System info", CLog.CT_FUNCTION.CT_111, WindowsIdentity.GetCurrent().Name, "Operating system = " + Environment.OSVersion.Platform.ToString() + " " + Environment.OSVersion.VersionString);
            CLog.LogEx(APVDConfigSettings.AppDataFolder, CLog.CT_MOD_NAMES.CT_HMI.ToString(), CLog.CT_EVT_TYPE.CT_EVT_INFO, "System info", CLog.CT_FUNCTION.CT_111, WindowsIdentity.GetCurrent().Name, "DotNET Framework = " + DotNetVersion.GetDotNetVersion());
            CLog.LogEx(APVDConfigSettings.AppDataFolder, CLog.CT_MOD_NAMES.CT_HMI.ToString(), CLog.CT_EVT_TYPE.CT_EVT_INFO, "System info", CLog.CT_FUNCTION.CT_111, WindowsIdentity.GetCurrent().Name, "CurrentCulture = " + CultureInfo.CurrentCulture.EnglishName + "(" + CultureInfo.CurrentCulture.Name + ")");
            CLog.LogEx(APVDConfigSettings.AppDataFolder, CLog.CT_MOD_NAMES.CT_HMI.ToString(), CLog.CT_EVT_TYPE.CT_EVT_INFO, "System info", CLog.CT_FUNCTION.CT_111, WindowsIdentity.GetCurrent().Name, "CurrentUICulture = " + CultureInfo.CurrentUICulture.EnglishName + "(" + CultureInfo.CurrentUICulture.Name + ")");
        }
    }
}
