using System;
using Ralvero.Core.Types;
using System.Drawing;
using System.IO;
using System.Xml;

namespace Ralvero.Core.Types
{
    /// <summary>
    /// The CT_Image class is used to represent a Ralvero Image.
    /// </summary>
    public class CT_Image
    {
        /// <summary>
        /// CIF width image definition.
        /// </summary>
        public const int CIF_WIDTH=352;

        /// <summary>
        /// CIF height image definition.
        /// </summary>
        public const int CIF_HEIGHT=288;

        #region private const definitions
        /// <summary>
        /// CFG_NODE_IMG_NAME
        /// </summary>
        private const string CFG_NODE_IMG_NAME="Image";

        /// <summary>
        /// CFG_ATTR_IMG_WIDTH
        /// </summary>
        private const string CFG_ATTR_IMG_WIDTH="Width";

        /// <summary>
        /// CFG_ATTR_IMG_HEIGHT
        /// </summary>
        private const string CFG_ATTR_IMG_HEIGHT="Height";

        /// <summary>
        /// CFG_ATTR_IMG_REDUCTION
        /// </summary>
        private const string CFG_ATTR_IMG_REDUCTION="Reduction";

        /// <summary>
        /// CFG_ATTR_IMG_FORMAT
        /// </summary>
        private const string CFG_ATTR_IMG_FORMAT="Format";

        /// <summary>
        /// CFG_ATTR_IMG_BITS
        /// </summary>
        private const string CFG_ATTR_IMG_BITS="Bits";
        #endregion

        /// <summary>
        /// Image formats
        /// </summary>
        public enum ImgFormats
        {
            /// <summary>
            /// Bitmap
            /// </summary>
            Bitmap=0,

            /// <summary>
            /// Jpeg
            /// </summary>
            Jpeg=1
        }

        #region public fields
        /// <summary>
        /// height of the image
        /// </summary>
        public int height;

        /// <summary>
        /// width of the image
        /// </summary>
        public int width;

        /// <summary>
        /// reduction rate
        /// </summary>
        public int reduction;

        /// <summary>
        /// image format (bitmap or JPEG)
        /// </summary>
        public ImgFormats imgFormat;
        #endregion

        #region private fields
        /// <summary>
        /// Bitmap representation
        /// </summary>
        private Image _image;

        /// <summary>
        /// Base 64 representation
        /// </summary>
        private string _imageBitsBase64;

        /// <summary>
        /// To provide access to the image.
        /// </summary>
        public Image image
        {
            get
            {
                return _image;
            }
            set
            {
                _image=value;
                // Setting the image refreshes width and height from it, so a size passed in
                // beforehand is overwritten. A null value throws here, after the field has already
                // been set.
                width=_image.Width;
                height=image.Height;
            }
        }
        #endregion

        #region constructors
        /// <summary>
        /// default constructor
        /// </summary>
        public CT_Image()
        {
            imgFormat=ImgFormats.Bitmap;
            width=0;
            height=0;
            reduction=1;
            _image=null;
        }

        /// <summary>
        /// constructor with bitmap args
        /// </summary>
        /// <param name="bmp">bmp</param>
        /// <param name="aReduction">aReduction</param>
        public CT_Image(Bitmap bmp,int aReduction)
        {
            imgFormat=ImgFormats.Bitmap;
            reduction=aReduction;
            image=bmp;
        }

        /// <summary>
        /// constructor with image args
        /// </summary>
        /// <param name="bmp">bmp</param>
        /// <param name="aReduction">aReduction</param>
        public CT_Image(Image bmp,int aReduction)
        {
            imgFormat=ImgFormats.Bitmap;
            reduction=aReduction;
            image=bmp;
        }

        /// <summary>
        /// constructor with Xml args
        /// </summary>
        /// <param name="xmlString">xmlString</param>
        public CT_Image(string xmlString)
        {
            LoadFromXmlString(xmlString);
        }

        /// <summary>
        /// constructor with a bitmap from binary stream
        /// </summary>
        /// <param name="stream">stream</param>
        /// <param name="length">length</param>
        public CT_Image(Stream stream,int length)
        {
            imgFormat=ImgFormats.Bitmap;
            // The -1 size marks "not yet known" only until the next line, because assigning the
            // image replaces both values with the decoded size.
            height=-1;
            width=-1;
            // This constructor always uses a reduction of 2 and ignores any factor the caller may
            // have in mind.
            reduction=2;
            var binaryReader=new BinaryReader(stream);
            // ReadBytes returns fewer than length bytes if the stream ends early, so a short
            // stream gives a truncated buffer and the decode below may fail.
            var buffer=binaryReader.ReadBytes(length);
            // The raw bytes are kept as Base64 so the JPEG exports can reuse them unchanged
            // instead of re-encoding.
            _imageBitsBase64=System.Convert.ToBase64String(buffer);
            image=Ralvero.Core.Syst.Imaging.ImageFromBase64String(_imageBitsBase64);
        }
        
        /// <summary>
        /// constructor with Base64
        /// </summary>
        /// <param name="height">height</param>
        /// <param name="width">width</param>
        /// <param name="reduction">reduction</param>
        /// <param name="imageBitsBase64">imageBitsBase64</param>
        public CT_Image(int height,int width,int reduction,string imageBitsBase64)
        {
            imgFormat=ImgFormats.Bitmap;
            this.height=height;
            this.width=width;
            this.reduction=reduction;
            // Keeping the given Base64 text makes both JPEG exports return it as is, whatever
            // quality they are asked for.
            _imageBitsBase64=imageBitsBase64;
            // The size passed in is only provisional, since the image setter replaces width and
            // height with those of the decoded picture.
            image=Ralvero.Core.Syst.Imaging.ImageFromBase64String(imageBitsBase64);
        }
        
        /// <summary>
        /// constructor with raw bits format
        /// </summary>
        /// <param name="height">height</param>
        /// <param name="width">width</param>
        /// <param name="reduction">reduction</param>
        /// <param name="imageBits">imageBits</param>
        /// <param name="imgFormat">imgFormat</param>
        public CT_Image(int height,int width,int reduction,byte[] imageBits,ImgFormats imgFormat)
        {
            this.imgFormat=imgFormat;
            this.height=height;
            this.width=width;
            this.reduction=reduction;
            // No Base64 copy is kept here, so the JPEG exports re-encode from the decoded image at
            // the requested quality.
            image=Ralvero.Core.Syst.Imaging.ImageFromBytes(imageBits);
        }

        /// <summary>
        /// constructor with file
        /// </summary>
        /// <param name="xmlString">the xml reprsentation of the image is contained in the xml string</param>
        /// <param name="fileName">if the xmlString is null or null string, the xml representation of the image is contained in the xml file</param>
        public CT_Image(string xmlString,string fileName)
        {
            // The XML string wins over the file name when both are given. When both are null or
            // empty, the fields keep their type defaults: reduction 0, size 0, no image.
            if((xmlString!=null)&&(xmlString!=""))
                LoadFromXmlString(xmlString);
            else if ((fileName!=null)&&(fileName!=""))
            {
                XmlDocument xmlDoc=new XmlDocument();
                xmlDoc.Load(fileName);
                LoadFromXmlDocument(xmlDoc);
            }
        }
        #endregion

        #region internal methods
        /// <summary>
        /// Loads an image from an XML string
        /// </summary>
        /// <param name="xmlString">XML string</param>
        private void LoadFromXmlString(string xmlString)
        {
            if ((xmlString!=null)&&(xmlString!=""))
            {
                XmlDocument xmlDoc=new XmlDocument();
                xmlDoc.LoadXml(xmlString);
                LoadFromXmlDocument(xmlDoc);
            }
        }

        /// <summary>
        /// Loads an image from an XML document
        /// </summary>
        /// <param name="xmlDoc">XML document</param>
        private void LoadFromXmlDocument(XmlDocument xmlDoc)
        {
            // The Format, Width, Height, Reduction and Bits attributes are all read from this one
            // node.
            XmlNode imageNode=Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmlDoc,CFG_NODE_IMG_NAME);
            
            // Bitmap is set before the attempt so that a missing or unreadable Format attribute
            // still leaves a defined format.
            imgFormat=ImgFormats.Bitmap;
            try
            {
                // Only the exact text "Jpeg" selects JPEG; any other value, including a
                // differently cased one, falls back to Bitmap.
                if(Ralvero.Core.Syst.xml.XML_ATTR_Get(imageNode,CFG_ATTR_IMG_FORMAT)==ImgFormats.Jpeg.ToString())
                    imgFormat=ImgFormats.Jpeg;
                else
                    imgFormat=ImgFormats.Bitmap;
            }
            catch {}            

            // Each attribute is parsed in its own try block, so a missing or non-numeric value
            // leaves that field unchanged and the rest still load.
            try
            {
                width=int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(imageNode,CFG_ATTR_IMG_WIDTH));
            }
            catch {}

            try
            {
                height=int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(imageNode,CFG_ATTR_IMG_HEIGHT));
            }
            catch {}
                
            try
            {
                reduction=int.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(imageNode,CFG_ATTR_IMG_REDUCTION));
            }
            catch {}
            
            try
            {
                // Decoding the image last means its real size overrides the Width and Height
                // attributes read above. If decoding fails, the stored values stay in place.
                image=Ralvero.Core.Syst.Imaging.ImageFromBase64String(Ralvero.Core.Syst.xml.XML_ATTR_Get(imageNode,CFG_ATTR_IMG_BITS));
            }
            catch {}
        }
        #endregion        

        #region public methods (bitmap)
        /// <summary>
        /// Export to XML string
        /// </summary>
        /// <returns>The Xml string</returns>
        public string ToXmlString()
        {
            return ToXmlDoc().InnerXml;
        }

        #region Private methods
        /// <summary>
        /// Create Xml Doc
        /// </summary>
        /// <returns>The Xml document</returns>
        private XmlDocument ToXmlDoc()
        {
            var xmlDoc=new XmlDocument();
            xmlDoc.LoadXml("<"+CFG_NODE_IMG_NAME+"></"+CFG_NODE_IMG_NAME+">");

            Ralvero.Core.Syst.xml.AddAtributeToDocument(xmlDoc,Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc,CFG_ATTR_IMG_WIDTH,width));
            Ralvero.Core.Syst.xml.AddAtributeToDocument(xmlDoc,Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc,CFG_ATTR_IMG_HEIGHT,height));
            Ralvero.Core.Syst.xml.AddAtributeToDocument(xmlDoc,Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc,CFG_ATTR_IMG_REDUCTION,reduction));
            // The cast requires the held image to be a Bitmap, and the bits are re-encoded from
            // the decoded picture rather than taken from any stored Base64 text.
            Ralvero.Core.Syst.xml.AddAtributeToDocument(xmlDoc,Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc,CFG_ATTR_IMG_BITS,Ralvero.Core.Syst.Imaging.ImageToBase64String((Bitmap)image)));
            // The format is always written as Bitmap, whatever imgFormat holds, so a JPEG-loaded
            // image saved this way is described as a bitmap.
            Ralvero.Core.Syst.xml.AddAtributeToDocument(xmlDoc,Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc,CFG_ATTR_IMG_FORMAT,ImgFormats.Bitmap.ToString()));
            return xmlDoc;
        }
        #endregion

        /// <summary>
        /// Save to File
        /// </summary>
        /// <param name="filename">filename</param>
        public void Save(string filename)
        {
            ToXmlDoc().Save(filename);
        }
        #endregion

        #region public methods (JPEG)
        /// <summary>
        /// Returns the JPEG encoded image bits in Base64 format
        /// </summary>
        /// <param name="quality">JPEG quality</param>
        /// <returns>The Base64 string</returns>
        public string ToJpegBase64String(int quality)
        {
            // Stored Base64 text is returned unchanged, so quality only matters for images that
            // were built without it.
            if (_imageBitsBase64==null)
                return Ralvero.Core.Syst.Imaging.ImageToJpegBase64String((Bitmap)image,quality);
            return _imageBitsBase64;
        }

        /// <summary>
        /// Returns Bitmap as JPeg bits
        /// </summary>
        /// <param name="quality">JPEG quality</param>
        /// <returns>The JPEG bytes</returns>
        public byte[] ToJpegBytes(int quality)
        {
            // This always re-encodes from the image, unlike the Base64 exports, so the stored text
            // is never used here.
            return Ralvero.Core.Syst.Imaging.BitmapToJpegBytes((Bitmap)image,quality);
        }

        /// <summary>
        /// Return the xml representation of this JPEG image
        /// </summary>
        /// <param name="quality">JPEG quality</param>
        /// <returns>The Xml string</returns>
        public string ToJpegXmlString(int quality)
        {
            var xmlDoc=new XmlDocument();
            xmlDoc.LoadXml("<"+CFG_NODE_IMG_NAME+"></"+CFG_NODE_IMG_NAME+">");

            Ralvero.Core.Syst.xml.AddAtributeToDocument(xmlDoc,Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc,CFG_ATTR_IMG_WIDTH,width));
            Ralvero.Core.Syst.xml.AddAtributeToDocument(xmlDoc,Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc,CFG_ATTR_IMG_HEIGHT,height));
            Ralvero.Core.Syst.xml.AddAtributeToDocument(xmlDoc,Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc,CFG_ATTR_IMG_REDUCTION,reduction));

            // The same rule as ToJpegBase64String decides the bits: stored text when present,
            // otherwise a fresh encoding at the given quality.
            if (_imageBitsBase64==null)
                Ralvero.Core.Syst.xml.AddAtributeToDocument(xmlDoc,Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc,CFG_ATTR_IMG_BITS,Ralvero.Core.Syst.Imaging.ImageToJpegBase64String((Bitmap)image,quality)));
            else
                Ralvero.Core.Syst.xml.AddAtributeToDocument(xmlDoc,Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc,CFG_ATTR_IMG_BITS,_imageBitsBase64));

            // The format is always written as Jpeg, so reading this XML back sets imgFormat to
            // Jpeg.
            Ralvero.Core.Syst.xml.AddAtributeToDocument(xmlDoc,Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc,CFG_ATTR_IMG_FORMAT,ImgFormats.Jpeg.ToString()));

            return xmlDoc.InnerXml;
        }
        #endregion
    }
}
