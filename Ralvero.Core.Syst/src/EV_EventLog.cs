/*
 * Writes the last day of entries from a Windows event log into a caller-supplied stream as
 * semicolon-separated UTF-8 text, starting with a header row and listing the newest entry first.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.IO;


namespace Ralvero.Core.Syst
{
    public class EV_EventLog
    {
        /// <summary>
        /// Swallows every exception, so the output may stop partway. The stream is neither flushed
        /// nor closed here.
        /// </summary>
        public static void EventLog_Write(EventLog logEvent, Stream fileStream)
        {
            try
            {
                string sLine = "Type;Date;Heure;Source;Catégorie;Événement;Utilisateur;Ordinateur;Message\n";
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(sLine);
                fileStream.Write(bytes, 0, bytes.Length);

                // Walks from the highest index down and stops at the first entry more than a day
                // old. For example, an entry 30 hours old ends the loop, and entries at lower
                // indexes are not examined.
                for (int i = logEvent.Entries.Count - 1; i >= 0; i--)
                {
                    EventLogEntry entry = logEvent.Entries[i];

                    if(DateTime.Now > entry.TimeGenerated.AddDays(1))
                        break;

                    // The header has nine columns and therefore eight separators. Prefixing each
                    // continuation line with eight semicolons places it under the Message column.
                    string msg = entry.Message.Replace("\n", "\n;;;;;;;;");
                    string username = entry.UserName == null ? "N/A" : entry.UserName;
                    
                    sLine = entry.EntryType + ";" + entry.TimeGenerated.ToShortDateString() + ";" + entry.TimeGenerated.ToLongTimeString() + ";" + entry.Source 
                        + ";" + entry.Category + ";" + entry.InstanceId + ";" + username + ";" + entry.MachineName + ";" + msg + "\n";
                    bytes = System.Text.Encoding.UTF8.GetBytes(sLine);
                    fileStream.Write(bytes, 0, bytes.Length);
                }
            }
            catch
            {

            }
        }

        public const string EventLog_Application = "Application";

    }
}
