// Stand-in for a network camera, written for this project: the pictures it "sees" (a road drawn
// with the device name and the time, encoded as JPEG) and its server report archive (tar, gzip).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace DeviceStandIn
{
    public static class Media
    {
        public const int Width = 640, Height = 480;
        static readonly ImageCodecInfo JpegCodec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
        // libgdiplus text drawing is not thread-safe (concurrent DrawString crashes the process).
        static readonly object Drawing = new object();

        /// <summary>
        /// A 640x480 view of a road; a car moves along it with the seconds, the name, preset and
        /// UTC time are written on it.
        /// </summary>
        public static byte[] Jpeg(string deviceName, string preset, DateTime utc)
        {
            lock (Drawing)
            using (var bmp = new Bitmap(Width, Height))
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, 14f))
            using (var dash = new Pen(Color.White, 4f) { DashStyle = DashStyle.Dash })
            using (var shade = new SolidBrush(Color.FromArgb(160, 0, 0, 0)))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.FromArgb(96, 128, 80));
                g.FillRectangle(Brushes.LightSteelBlue, 0, 0, Width, 70);
                g.FillPolygon(Brushes.DimGray, new[] { new Point(250, 70), new Point(390, 70), new Point(630, Height), new Point(10, Height) });
                g.DrawLine(dash, 320, 70, 320, Height);

                double t = (utc.Second * 1000 + utc.Millisecond) / 60000.0;
                int y = 80 + (int)(t * (Height - 140));
                int w = 20 + y / 6;
                g.FillRectangle(Brushes.Firebrick, 330 + y / 8, y, w, w * 3 / 4);

                g.FillRectangle(shade, 0, Height - 56, Width, 56);
                g.DrawString(deviceName + (string.IsNullOrEmpty(preset) ? "" : " - " + preset), font, Brushes.White, 8, Height - 52);
                g.DrawString(utc.ToString("yyyy-MM-dd HH:mm:ss.f", System.Globalization.CultureInfo.InvariantCulture) + " UTC", font, Brushes.White, 8, Height - 28);

                using (var ms = new MemoryStream())
                using (var parameters = new EncoderParameters(1))
                {
                    parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 80L);
                    bmp.Save(ms, JpegCodec, parameters);
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// A gzip-compressed ustar archive of the given text files (path, content).
        /// </summary>
        public static byte[] TarGz(IEnumerable<KeyValuePair<string, string>> files, DateTime utc)
        {
            long mtime = (long)(utc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            using (var ms = new MemoryStream())
            {
                using (var gz = new GZipStream(ms, CompressionMode.Compress))
                {
                    foreach (var f in files)
                    {
                        byte[] data = Encoding.UTF8.GetBytes(f.Value);
                        byte[] header = new byte[512];
                        Field(header, 0, 100, f.Key);
                        Field(header, 100, 8, "0000644");
                        Field(header, 108, 8, "0000000");
                        Field(header, 116, 8, "0000000");
                        Field(header, 124, 12, Convert.ToString(data.Length, 8).PadLeft(11, '0'));
                        Field(header, 136, 12, Convert.ToString(mtime, 8).PadLeft(11, '0'));
                        Field(header, 148, 8, "        ");
                        header[156] = (byte)'0';
                        Field(header, 257, 6, "ustar");
                        Field(header, 263, 2, "00");
                        Field(header, 265, 32, "root");
                        Field(header, 297, 32, "root");
                        // The checksum is the byte sum with its own field read as spaces: six octal
                        // digits, a NUL and a space.
                        Field(header, 148, 8, Convert.ToString(header.Sum(b => (int)b), 8).PadLeft(6, '0') + "\0 ");
                        gz.Write(header, 0, header.Length);
                        gz.Write(data, 0, data.Length);
                        gz.Write(new byte[(512 - data.Length % 512) % 512], 0, (512 - data.Length % 512) % 512);
                    }
                    gz.Write(new byte[1024], 0, 1024);
                }
                return ms.ToArray();
            }
        }

        static void Field(byte[] header, int offset, int length, string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            Array.Copy(bytes, 0, header, offset, Math.Min(bytes.Length, length));
        }
    }
}
