/*
 * Holds a box as four integer edges plus a class label and score, and can build one from a pixel
 * box by scaling it to whole percentages of the image size. Equality, inequality and hashing all
 * compare the XmlSerializer text of the object, so every public field takes part. FromXmlStr turns
 * that same text back into an object.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Ralvero.Core.Types
{
    [Serializable]
    public class BoundingBoxDl
    {
        public int Left;
        public int Right;
        public int Top;
        public int Bottom;

        public int Width
        {
            get
            {
                // Width is 0 when either edge is negative, otherwise Right minus Left; for
                // example, 10 and 35 give 25.
                if (Left >= 0 && Right >= 0)
                    return Right - Left;
                return 0;
            }
        }

        public int Height
        {
            get
            {
                if (Top >= 0 && Bottom >= 0)
                    return Bottom - Top;
                return 0;
            }
        }

        public string Class = "";
        public int Score = -1;

        public BoundingBoxDl()
        {
        }

        /// <summary>
        /// Each edge is scaled with truncating integer division: Left 50 in a 200-pixel-wide image
        /// gives 25, and 199 in 400 gives 49. A size of 0 or less leaves that pair of edges at 0.
        /// </summary>
        public BoundingBoxDl(BoundingBox bBox, int imgWidth, int imgHeight)
        {
            // pourcentages d'images
            if (imgWidth > 0)
            {
                Left = (100 * bBox.Left) / imgWidth;
                Right = (100 * bBox.Right) / imgWidth;
            }

            if (imgHeight > 0)
            {
                Top = (100 * bBox.Top) / imgHeight;
                Bottom = (100 * bBox.Bottom) / imgHeight;
            }
        }

        /// <summary>
        /// The null checks cast to object so they do not call this operator again; two nulls are
        /// equal.
        /// </summary>
        public static bool operator ==(BoundingBoxDl a, BoundingBoxDl b)
        {
            if (((object)a != null) && ((object)b == null))
                return false; // one is null

            if (((object)a == null) && ((object)b != null))
                return false; // one is null

            if (((object)a == null) && ((object)b == null))
                return true; // both are null

            return a.MyEquals(b);
        }

        public static bool operator !=(BoundingBoxDl a, BoundingBoxDl b)
        {
            if (((object)a != null) && ((object)b == null))
                return true; // one is null

            if (((object)a == null) && ((object)b != null))
                return true; // one is null

            if (((object)a == null) && ((object)b == null))
                return false; //  both are null

            return !a.MyEquals(b);
        }

        public override bool Equals(Object obj)
        {
            return this.MyEquals(obj);
        }

        private bool MyEquals(Object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                    return false; // means is different

                // Casting an object of another type throws, and the catch turns that into false.
                return (this.ToXmlString() == ((BoundingBoxDl)obj).ToXmlString());
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Built from the same XML text as MyEquals, so equal boxes give equal hash codes.
            return this.ToXmlString().GetHashCode();
        }

        public string ToXmlString()
        {
            StringWriter sw = new StringWriter();
            XmlSerializer xs = new XmlSerializer(this.GetType());
            xs.Serialize(sw, this);

            return sw.ToString();
        }

        public static BoundingBoxDl FromXmlStr(string xmlStr)
        {
            // Null or empty text gives a new box with all edges 0, an empty Class and Score -1.
            if (xmlStr == null || xmlStr == "")
            {
                return new BoundingBoxDl();
            }

            XmlSerializer mySerializer = new XmlSerializer(typeof(BoundingBoxDl));
            StringReader myXmlReader = new StringReader(xmlStr);
            return (BoundingBoxDl)mySerializer.Deserialize(myXmlReader);
        }
    }
}
