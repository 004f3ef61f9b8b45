/*
 * Opens a zip file on disk in update mode and adds entries from byte arrays, from files on disk,
 * or through a stream the caller writes to. The changes reach the file when Dispose runs. The
 * class does not implement IDisposable, so Dispose must be called directly, not through using.
 */
using System.IO;
using System.IO.Compression;

namespace Ralvero.Core.Syst
{
    public class ZipArchiveEx
    {
        private System.IO.Compression.ZipArchive _archive = null;
        /// <summary>
        /// ZipFile.Open in Update mode creates the file when it is missing.
        /// </summary>
        public ZipArchiveEx(string zipPathAndFileName)
        {
            _archive = System.IO.Compression.ZipFile.Open(zipPathAndFileName, ZipArchiveMode.Update);
        }

        public void AddFileToZip(string zipFileName, byte[] fileBytes)
        {
            System.IO.Stream fs = _archive.CreateEntry(zipFileName).Open();
            fs.Write(fileBytes, 0, fileBytes.Length);
            fs.Close();
        }

        public void AddFileToZip(string zipFileName, string fileName)
        {
            System.IO.Stream fs = _archive.CreateEntry(zipFileName).Open();
            byte[] fileBytes = System.IO.File.ReadAllBytes(fileName);

            fs.Write(fileBytes, 0, fileBytes.Length);
            fs.Close();
        }

        public System.IO.Stream AddFileToZip(string fileName)
        {
            return _archive.CreateEntry(fileName).Open();
        }
       
        public void Dispose()
        {
            if (_archive != null)
            {
                _archive.Dispose();
                _archive = null;
            }
        }
    }
}
