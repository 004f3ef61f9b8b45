/*
 * Converts System.Drawing images to and from byte arrays and Base64 text, and crops, scales or
 * masks them. Encoding methods save to a MemoryStream in BMP, PNG, JPEG or icon format and return
 * its bytes, and the JPEG path uses GetJpegEncoder and GetJpegEncoderParams to apply a quality
 * setting. Decoding goes back through Image.FromStream or the Bitmap stream constructor, and most
 * Base64 entry points return null instead of throwing. The resize and extract methods draw the
 * source onto a new Bitmap with Graphics, and HideAreaOfImage paints on a copy.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace Ralvero.Core.Syst
{
    public class Imaging
    {
        /// <summary>
        /// Saves as BMP, which is uncompressed, so the Base64 text grows with the pixel count. Any
        /// failure returns null.
        /// </summary>
        static public string ImageToBase64String(Bitmap image)
        {
            try
            {
                MemoryStream memoryStream = new MemoryStream();
                image.Save(memoryStream, ImageFormat.Bmp);
                string base64 = System.Convert.ToBase64String(memoryStream.ToArray());
                memoryStream.Close();
                return base64;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// quality is the JPEG quality level, normally 0 to 100. When no JPEG encoder exists,
        /// BitmapToJpegBytes returns null, ToBase64String throws, and the catch returns null.
        /// </summary>
        static public string ImageToJpegBase64String(Bitmap image, int quality = 100)
        {
            try
            {
                return System.Convert.ToBase64String(BitmapToJpegBytes(image, quality));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The stream is left open because Image.FromStream needs its source stream for the life of
        /// the image.
        /// </summary>
        static public Image ImageFromBase64String(string base64)
        {
            if(base64 == null)
                return null;

            try
            {
                MemoryStream memoryStream  = new MemoryStream(System.Convert.FromBase64String(base64));
                return Image.FromStream(memoryStream);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike the Base64 variant, null or invalid bytes throw here instead of returning null.
        /// </summary>
        static public Image ImageFromBytes(byte[] bytes)
        {
            MemoryStream memoryStream = new MemoryStream(bytes);
            return Image.FromStream(memoryStream);
        }

        static public Bitmap BitmapFromBase64String(string base64)
        {
            if (base64 == null)
                return null;

            try
            {
                MemoryStream memoryStream = new MemoryStream(System.Convert.FromBase64String(base64));
                // memoryStream.ToArray() returns the decoded bytes, which BytesToBitmap then turns
                // into a Bitmap. Null and decode failures both end as null.
                return Imaging.BytesToBitmap(memoryStream.ToArray());
            }
            catch
            {
                return null;
            }
        }

        static public Bitmap BytesToBitmap(byte[] bytes)
        {
            if(bytes == null)
                return null;

            try
            {
                // The bytes are written into a growable stream. Position is reset to 0 so the
                // Bitmap reads from the first byte instead of the end.
                MemoryStream memoryStream = new MemoryStream();
                memoryStream.Write(bytes, 0, bytes.Length);
                memoryStream.Position = 0;
                return new Bitmap(memoryStream);
            }
            catch { return null; }
        }

        /// <summary>
        /// Returns a Bitmap decoded by BytesToBitmap, not an Icon.
        /// </summary>
        static public Bitmap BytesToIcon(byte[] bytes)
        {
            return BytesToBitmap(bytes);
        }

        static public byte[] BitmapToJpegBytes(Bitmap bmp, int quality)
        {
            // Returns null when the system has no JPEG encoder.
            ImageCodecInfo jpegEncoder = GetJpegEncoder();

            if(jpegEncoder == null)
                return null;

            EncoderParameters encoderParams = Imaging.GetJpegEncoderParams(quality);
            MemoryStream memoryStream = new MemoryStream();
            bmp.Save(memoryStream, jpegEncoder, encoderParams);
            byte[] bytes = memoryStream.ToArray();
            memoryStream.Dispose();
            return bytes;
        }

        static public byte[] BitmapToBytes(Bitmap bmp)
        {
            MemoryStream memoryStream = new MemoryStream();
            bmp.Save(memoryStream, ImageFormat.Bmp);
            byte[] bytes = memoryStream.ToArray();
            memoryStream.Dispose();
            return bytes;
        }

        static public byte[] PngToBytes(Bitmap bmp)
        {
            MemoryStream memoryStream = new MemoryStream();
            bmp.Save(memoryStream, ImageFormat.Png);
            byte[] bytes = memoryStream.ToArray();
            memoryStream.Dispose();
            return bytes;
        }

        static public byte[] IconToBytes(Icon ico)
        {
            MemoryStream memoryStream = new MemoryStream();
            ico.Save(memoryStream);
            byte[] bytes = memoryStream.ToArray();
            memoryStream.Dispose();
            return bytes;
        }

        static public ImageCodecInfo GetJpegEncoder()
        {
            // Picks the first encoder whose MIME type is image/jpeg, or returns null if none
            // matches.
            foreach(ImageCodecInfo encoder in  ImageCodecInfo.GetImageEncoders())
            {
                if(encoder.MimeType == "image/jpeg")
                {
                    return encoder;
                }
            }

            return null;
        }

        static public EncoderParameters GetJpegEncoderParams(int quality)
        {
            EncoderParameters encoderParams = new EncoderParameters(1);
            // The value is cast to long because the Quality parameter is passed through
            // EncoderParameter's long constructor.
            encoderParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
            return encoderParams;
        }

        static public string GetResizedJpegBase64String(string base64, int reduction)
        {
            // A reduction of 0 returns "", which avoids a division by zero below.
            if (reduction == 0 || base64 == null || base64 == "")
                return "";

            // C# pour Resizer une image
            Image image = Imaging.ImageFromBase64String(base64);
            // Both dimensions are divided with integer division. For example, 800x600 with
            // reduction 4 gives 200x150, and a 5-pixel side divided by 4 becomes 1. The result is
            // re-encoded as JPEG at quality 75.
            int height = image.Height / reduction;
            int width = image.Width / reduction;

            Bitmap imageResized = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(imageResized);
            g.DrawImage(image, 0, 0, width, height);

            return Imaging.ImageToJpegBase64String(imageResized, 75);
        }

        static public Image ExtractImageFromBase64String(string base64, int XStart, int YStart, int XEnd, int YEnd)
        {
            if (base64 == null || base64 == "")
                return null;

            Image image = Imaging.ImageFromBase64String(base64);
            int height = YEnd - YStart;
            // The size is XEnd minus XStart and YEnd minus YStart. For example, XStart 10 and XEnd
            // 60 give a 50-pixel-wide result.
            int width = XEnd - XStart;

            Image imageExtracted = new Bitmap(width, height);
            // The three points are the destination's upper-left, upper-right and lower-left
            // corners. They cover the whole new bitmap, so the source rectangle is copied pixel
            // for pixel.
            Point[] point = new Point[3];
            point[0] = new Point(0, 0);
            point[1] = new Point(width, 0);
            point[2] = new Point(0, height);

            Rectangle rectangle = new Rectangle(XStart, YStart, width, height);
            GraphicsUnit unitPixel = GraphicsUnit.Pixel;

            Graphics graphics = Graphics.FromImage(imageExtracted);
            graphics.DrawImage(image, point, rectangle, unitPixel);

            return imageExtracted;
        }

        static public Image ExtractImageFromImage(Image imSrc, int XStart, int YStart, int XEnd, int YEnd)
        {
            if (imSrc == null)
                return null;

            // Math.Abs keeps the size positive. The source rectangle still starts at (XStart,
            // YStart), so the start values should name the upper-left corner.
            int height = Math.Abs(YEnd - YStart);
            int width = Math.Abs(XEnd - XStart);

            Image imageExtracted = new Bitmap(width, height);
            Point[] point = new Point[3];
            point[0] = new Point(0, 0);
            point[1] = new Point(width, 0);
            point[2] = new Point(0, height);

            Rectangle rectangle = new Rectangle(XStart, YStart, width, height);
            GraphicsUnit unitPixel = GraphicsUnit.Pixel;

            Graphics graphics = Graphics.FromImage(imageExtracted);
            graphics.DrawImage(imSrc, point, rectangle, unitPixel);

            return imageExtracted;
        }

        static public Image HideAreaOfImage(Image imSrc, int XStart, int YStart, int XEnd, int YEnd)
        {
            if (imSrc == null)
                return null;

            // Copying into a new Bitmap leaves imSrc unchanged. The black rectangle starts at
            // (XStart, YStart) and is sized by the absolute differences.
            Bitmap imageCopy = new Bitmap(imSrc);
            Rectangle rectangle = new Rectangle(XStart, YStart, Math.Abs(XEnd - XStart), Math.Abs(YEnd - YStart));
            SolidBrush brushBlack = new SolidBrush(Color.Black);

            Graphics graphics = Graphics.FromImage(imageCopy);
            graphics.FillRectangle(brushBlack, rectangle);
            return imageCopy;
        }
    }
}
