/*
 * Collects the paths of IP_*.dll files in the given folder, not its subfolders, and passes each
 * through ExtractFileNameFromPathAndFile into a list.
 */
using System.Collections.Generic;

namespace Ralvero.Core.FwkC.Imp
{
    public class AnalyticList
    {
        public static IEnumerable<string> GetAnalytics(string path)
        {
            List<string> l = new List<string>();

            // Any exception is swallowed, so the caller gets the entries added before it, possibly
            // none.
            try
            {
                foreach (string d in System.IO.Directory.EnumerateFiles(path, "IP_*.dll", System.IO.SearchOption.TopDirectoryOnly))
                {
                    l.Add(Ralvero.Core.Syst.IO.ExtractFileNameFromPathAndFile(d));
                }
            }
            catch
            {
            }
            return l;

        }
    }
}
