/*
 * Gathers diagnostic data into a bug-report zip and writes text or stream contents to disk from
 * the UI. Each public method catches every exception itself and reports it in a modal dialog owned
 * by the given form, so callers never see a throw. The two write methods also log the failure with
 * the current Windows account name after the dialog closes.
 */
using Telvonex.Core.Types.Settings;
using Telvonex.UI.Common.Languages;
using Ralvero.Core.Syst;
using DevExpress.Data;
using DevExpress.Export;
using DevExpress.XtraEditors;
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;

namespace Telvonex.UI.Common.Controls.Helper
{
    public class SaveFile
    {
        #region Methods

        /// <summary>
        /// Extract files and save the bug report
        /// </summary>
        /// <param name="folderPath"></param>
        /// <param name="translate"></param>
        /// <param name="parent"></param>
        public static void SaveBugReport(string folderPath, TranslateMain translate, XtraForm parent)
        {
            // Declared outside the try so the finally block can dispose whatever archive was
            // opened, even when a later step throws.
            ZipArchiveEx zip = null;

            try
            {
                zip = new ZipArchiveEx(folderPath);

                //Logs
                string[] logFiles = Directory.GetFiles(APVDConfigSettings.AppDataFolder, "*.xlog", SearchOption.AllDirectories);
                // Only logs written within the last 24 hours are kept, and both times are UTC: a
                // log last written 23 hours before the call is included, while one from 25 hours
                // before is skipped.
                foreach (String logFile in logFiles)
                {
                    DateTime date = File.GetLastWriteTimeUtc(logFile);
                    DateTime yesterday = DateTime.UtcNow.AddDays(-1);
                    if (date > yesterday)
                    {
                        string fileName = IO.ExtractFileNameFromPathAndFile(logFile);

                        zip.AddFileToZip("Logs\\" + fileName, logFile);
                    }
                }

                //UserSettings
                var userSettingsFiles = Directory.GetFiles(APVDConfigSettings.UserSettingsFolder);
                foreach (string userFile in userSettingsFiles)
                {
                    // The suffix test has no leading dot, so any name ending in these letters
                    // matches, for example both settings.xml and settingsxml.
                    if (userFile.EndsWith("error") || userFile.EndsWith("recovered") || userFile.EndsWith("xml"))
                    {
                        string fileName = IO.ExtractFileNameFromPathAndFile(userFile);
                        zip.AddFileToZip("UserSettings\\" + fileName, userFile);
                    }
                }

                //EventViewer
                using (EventLog evtLog = new EventLog("Application"))
                {
                    // The archive returns a writable stream for a new entry. The Application event
                    // log is serialized into it, and the stream is closed before the archive is
                    // disposed in the finally block.
                    Stream outputZip = zip.AddFileToZip("EventViewer\\Application.evt.csv");
                    EV_EventLog.EventLog_Write(evtLog, outputZip);
                    outputZip.Close();
                }
            }
            catch (Exception err)
            {
                // A failure at any step stops collecting further content and shows the exception
                // message. The partly built archive is still disposed below.
                FormGenericDialog dialog = new FormGenericDialog(err.Message, translate.TranslateForm.Common.Button_Yes(), DialogResult.OK, parent);
                dialog.ShowDialog();
            }
            finally
            {
                if (zip != null)
                {
                    zip.Dispose();
                }
            }
        }

        /// <summary>
        /// Write data to file
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="data"></param>
        /// <param name="translate"></param>
        /// <param name="parent"></param>
        public static void WriteToFile(string filename, string data, TranslateMain translate, XtraForm parent)
        {
            try
            {
                // Creates the file, or overwrites all of its existing content with the text.
                File.WriteAllText(filename, data);
            }
            catch (Exception err)
            {
                FormGenericDialog dialog = new FormGenericDialog(translate.TranslateForm.Common.Error_SaveFileFailed(), translate.TranslateForm.Common.Button_Yes(), DialogResult.OK, parent);
                dialog.ShowDialog();

                // Runs only after the user dismisses the dialog, because ShowDialog blocks until
                // then.
                CLog.LogEx(APVDConfigSettings.AppDataFolder, CLog.CT_MOD_NAMES.NAV_FORM_ELEM_MESSAGES_NAME.ToString(), CLog.CT_EVT_TYPE.ERROR, "SaveToFile", CLog.CT_FUNCTION.NAV_FORM_ELEM_MESSAGES_REFRESH, WindowsIdentity.GetCurrent().Name, err.Message);
            }
        }

        /// <summary>
        /// Write data to file
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="data"></param>
        /// <param name="translate"></param>
        /// <param name="parent"></param>
        public static void WriteToFile(string filename, Tuple<string, Stream> data, TranslateMain translate, XtraForm parent)
        {
            try
            {
                // File.Create truncates any existing file, so a shorter payload leaves no trailing
                // bytes from the old content.
                using (var s = File.Create(filename))
                {
                    // Rewinds first so the whole stream is copied even if its producer left the
                    // position at the end. This needs a seekable stream; a non-seekable one throws
                    // and ends up in the catch.
                    data.Item2.Seek(0, SeekOrigin.Begin);
                    data.Item2.CopyTo(s);
                }
            }
            catch (Exception err)
            {
                FormGenericDialog dialog = new FormGenericDialog(translate.TranslateForm.Common.Error_SaveFileFailed(), translate.TranslateForm.Common.Button_Yes(), DialogResult.OK, parent);
                dialog.ShowDialog();

                CLog.LogEx(APVDConfigSettings.AppDataFolder, CLog.CT_MOD_NAMES.NAV_FORM_ELEM_MESSAGES_NAME.ToString(), CLog.CT_EVT_TYPE.ERROR, "SaveToFile", CLog.CT_FUNCTION.NAV_FORM_ELEM_MESSAGES_REFRESH, WindowsIdentity.GetCurrent().Name, err.Message);
            }
        }

        #endregion
    }
}
