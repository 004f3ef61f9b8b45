/*
 * Builds the folder and file paths under the work directory's AdlCore folder, where images and
 * results are exchanged, and recovers request ids from those file names. CheckFolder creates the
 * Image and Result subfolders if they are missing and ignores any error.
 */
using System.IO;
using Ralvero.Core.Types.CT_Registry;

namespace Ralvero.Core.Types.Adl
{
    public class PathHelper
    {
        const string AdlCore = "AdlCore";
        const string ImageFolder = "Image";
        const string ResultFolder = "Result";
        const string DiscardCalcFile = "DlServerDiscardCalc";

        /// <summary>
        /// Repertoire de base pour car adl server
        /// </summary>
        public static string AdlCorePath { get { return Path.Combine(CT_Registry_Path.WorkDirPath, AdlCore); } }

        /// <summary>
        /// Repertoire des images pour adl server
        /// </summary>
        public static string AdlImageFolder { get { return Path.Combine(AdlCorePath, ImageFolder); } }

        /// <summary>
        /// Repertoire des résultats pour adl server
        /// </summary>
        public static string AdlResultFolder { get { return Path.Combine(AdlCorePath, ResultFolder); } }

        /// <summary>
        /// Names take the form &lt;id&gt;-&lt;UTC ticks&gt; with no extension, e.g. id 42 gives
        /// ...\Result\42-&lt;ticks&gt;.
        /// </summary>
        public static string CreateNewResultFileName(int id) {
            return Path.Combine(AdlResultFolder, id.ToString() + "-" + System.DateTime.UtcNow.Ticks);
        }

        public static string CreateNewImageFileName(int id) {
            return Path.Combine(AdlImageFolder, id.ToString() + "-" + System.DateTime.UtcNow.Ticks);
        }

        /// <summary>
        /// Returns the text before the first '-', so 42-&lt;ticks&gt; gives 42. A non-numeric
        /// prefix gives 0 from TryParse, a negative id such as -1 also gives 0 because its prefix
        /// is empty, and null gives -1 from the catch.
        /// </summary>
        public static int FileNameToId(string pathOrFileName)
        {
            try
            {
                int result = -1;
                int.TryParse(Path.GetFileName(pathOrFileName).Split(new char[] { '-' })[0], out result);
                return result;
            }
            catch
            {
                return -1;
            }
        }

        public static void CheckFolder() {

            try {
                if(!Directory.Exists(AdlImageFolder)) Directory.CreateDirectory(AdlImageFolder);
                if(!Directory.Exists(AdlResultFolder)) Directory.CreateDirectory(AdlResultFolder);
            }
            catch {}
        }
    }
}
