/*
 * Converts strings, byte arrays and DataTables to and from GZip-compressed or Base64 text.
 * Compress_Bytes and Decompress_Bytes do the compression, and the string and DataTable helpers
 * wrap them, using UTF-8 for text and Base64 to carry bytes as strings. A separate pair of methods
 * marks Base64 text with the BASE64= prefix so it can be told apart from plain text.
 * Decompress_String hands back its input unchanged when the input looks like XML or cannot be
 * decoded.
 */
using System;
using System.Text;
using System.IO.Compression;
using System.IO;
using System.Data;

namespace Ralvero.Core.Syst
{
    public class Compression
    {
        public const string PREFIX_BASE64 = "BASE64=";

        /// <summary>
        /// The GZipStream is opened with leaveOpen true because closing it writes the gzip trailer.
        /// memoryStream must still be readable afterwards for ToArray to return the complete
        /// output.
        /// </summary>
        public static byte[] Compress_Bytes(byte[] bytes)
        {
            MemoryStream memoryStream = new MemoryStream();
            GZipStream gzipStream = new GZipStream(memoryStream, CompressionMode.Compress, true);
            gzipStream.Write(bytes, 0, bytes.Length);
            gzipStream.Close();
            byte[] bytesCompressed = memoryStream.ToArray();
            memoryStream.Close();
            return bytesCompressed;
        }

        /// <summary>
        /// Returns null for null input or for fewer than four bytes, since a shorter array cannot
        /// hold the size field read next.
        /// </summary>
        public static byte[] Decompress_Bytes(byte[] bytes)
        {
            if (bytes == null)
                return null;

            if(bytes.Length < 4)
                return null;

            // A gzip stream ends with a 4-byte field giving the uncompressed size. For example,
            // compressing 10 bytes leaves 10 there, so a 10-byte buffer is allocated. BitConverter
            // reads it in the machine's byte order.
            Int32 iLength = BitConverter.ToInt32(bytes, bytes.Length - 4);
            GZipStream gzipStream = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress, true);
            byte[] bytesUncompressed = new byte[iLength];
            int offset = 0;
            // Read may return fewer bytes than requested, so the loop repeats until the buffer is
            // full. A zero return ends it early and leaves the remaining bytes as zero.
            while (offset < bytesUncompressed.Length)
            {
                int read = gzipStream.Read(bytesUncompressed, offset, bytesUncompressed.Length - offset);
                if (read == 0)
                    break;
                offset += read;
            }
            gzipStream.Close();
            return bytesUncompressed;
        }

        public static byte[] Compress_StringToByte(string str)
        {
            if (str == null)
                return null;

            return Compress_Bytes(UTF8Encoding.UTF8.GetBytes(str)); 
        }

        public static string Compress_String(string str)
        {
            if (str == null)
                return null;

            // The Base64 output can be stored in text fields, and Decompress_String reverses it.
            return System.Convert.ToBase64String(Compress_Bytes(UTF8Encoding.UTF8.GetBytes(str)));
        }

        /// <summary>
        /// Both null and the empty string yield null.
        /// </summary>
        public static string Decompress_String(string str)
        {
            if (str == null || str == "")
                return null;

            try
            {
                // Base64 never contains '<', so text starting with it is taken as uncompressed XML
                // and returned unchanged.
                if (str.StartsWith("<"))
                {
                    return str;
                }

                // Decoded data shorter than four bytes makes Decompress_Bytes return null, and the
                // method then returns "".
                byte[] bytes = Decompress_Bytes(System.Convert.FromBase64String(str));

                if(bytes != null)
                {
                    return UTF8Encoding.UTF8.GetString(bytes);
                }
                return "";
            }
            catch
            {
                // Invalid Base64 or gzip data returns the input as it is, so plain text passes
                // through.
                return str;
            }
        }

        /// <summary>
        /// Returns "" when the bytes are null or shorter than four.
        /// </summary>
        public static string Decompress_StringFromByte(byte[] bytes)
        {
            byte[] bytesUncompressed = Decompress_Bytes(bytes);

            if (bytesUncompressed != null)
            {
                return UTF8Encoding.UTF8.GetString(bytesUncompressed);
            }
            return "";
        }

        /// <summary>
        /// WriteSchema stores column definitions alongside the rows, which lets
        /// Decompress_DataTable rebuild the table. Any failure yields null.
        /// </summary>
        public static string Compress_DataTable(DataTable table)
        {
            try
            {
                if (table == null)
                    return null;

                MemoryStream memoryStream = new MemoryStream();
                table.WriteXml(memoryStream, XmlWriteMode.WriteSchema);
                byte[] bytesUncompressed = memoryStream.ToArray();
                memoryStream.Dispose();
                return System.Convert.ToBase64String(Compress_Bytes(bytesUncompressed));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reverses Compress_DataTable. This method has no try block, so malformed input throws.
        /// </summary>
        public static DataTable Decompress_DataTable(string strCompressedTable)
        {
            if (strCompressedTable == null)
                return null;

            MemoryStream memoryStream = new MemoryStream(Decompress_Bytes(System.Convert.FromBase64String(strCompressedTable)));
            DataTable table = new DataTable();
            table.ReadXml(memoryStream);
            memoryStream.Dispose();
            return table;
        }

        /// <summary>
        /// Calling it twice changes nothing, because text already starting with BASE64= is returned
        /// unchanged. For example, "abc" becomes "BASE64=" followed by the Base64 of its UTF-8
        /// bytes.
        /// </summary>
        public static string UTF8_To_CTBase64(string str)
        {
            if (str == null)
                return null;

            if (str.Length >= (7) && str.Substring(0, 7) == PREFIX_BASE64)
            {
                return str;
            }

            // El codigo actual es UTF8, hay que convertirlo
            string s64 = System.Convert.ToBase64String(UTF8Encoding.UTF8.GetBytes(str));
            return PREFIX_BASE64 + s64;
        }

        /// <summary>
        /// str must not be null, because Length is read first. Text without the prefix comes back
        /// unchanged, and "BASE64=" alone yields "".
        /// </summary>
        public static string CTBase64_To_UTF8(string str)
        {
            if (str.Length < 7)
                return str;

            if (str.Substring(0, 7) != PREFIX_BASE64)
            {
                // No esta codificado en BASE64, ya que no tiene el prefijo
                return str;
            }

            string sub = str.Substring(PREFIX_BASE64.Length);

            if (sub == "")
                return "";

            return UTF8Encoding.UTF8.GetString(System.Convert.FromBase64String(sub));
        }

        /// <summary>
        /// Both null and "" map to null rather than to an empty Base64 string.
        /// </summary>
        public static string UTF8_To_Base64(string str)
        {
            string retval = null;
            if (!string.IsNullOrEmpty(str))
            {
                retval = System.Convert.ToBase64String(UTF8Encoding.UTF8.GetBytes(str));
            }

            return retval;
        }

        /// <summary>
        /// Empty or null input yields null. Invalid Base64 throws FormatException from Convert.
        /// </summary>
        public static string Base64_To_UTF8(string strBase64)
        {
            string retval = null;
            if (!string.IsNullOrEmpty(strBase64))
            {
                byte[] bytes = System.Convert.FromBase64String(strBase64);
                return UTF8Encoding.UTF8.GetString(bytes);
            }

            return retval;
        }
    }
}
