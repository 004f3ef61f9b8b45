/*
 * Builds a zip package in memory with System.IO.Packaging. Parts are added as byte arrays,
 * GetBytes flushes and returns the whole archive, and Close releases the package and the stream.
 * Every error is swallowed, so a failed step gives no sign, and GetBytes reports failure only as
 * null.
 */
using System;
using System.Linq;
using System.IO.Packaging;
using System.IO;

namespace Ralvero.Core.Syst
{
    public class ZipArchive
    {
        private Package package;
        private MemoryStream mstream;

        public ZipArchive()
        {
            try
            {
                mstream = new MemoryStream();
                package = Package.Open(mstream, FileMode.Create);
            }
            catch
            {
            }
        }

        public byte[] GetBytes()
        {
            try
            {
                package.Flush();
                return mstream.ToArray();
            }
            catch
            {
                return null;
            }
        }

        public void Close()
        {
            try
            {
                package.Close();
                mstream.Close();
            }
            catch
            {
            }
        }

        public void AddFileToZip(Byte[] datas, string Name)
        {
            try
            {
                // Name must be a relative URI such as docs/a.txt, which CreatePartUri turns into
                // /docs/a.txt; a repeated name throws here and is ignored.
                Uri partUri = PackUriHelper.CreatePartUri(new Uri(Name, UriKind.Relative));
                PackagePart part = this.package.CreatePart(partUri, "");
                Stream sourceStream = part.GetStream();
                sourceStream.Write(datas, 0, datas.Length); 
            }
            catch
            {
            }
        }
    }
}
