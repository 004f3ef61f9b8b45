/*
 * Defines three XML-serialisable message types for the ADL Core server: an input JPEG image, a
 * classification result and a service state. Each type offers the same three methods. ToXmlString
 * serialises the public fields with XmlSerializer, and ToXmlFile writes that XML to a file and
 * reports success as a bool. FromXmlStr rebuilds an instance from the text produced by ToXmlString
 * of the same type, and returns null instead of throwing.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Adl
{
    /// <summary>
    /// Classe sous forme de chaine xml pour transmettre une image jpeg sous forme de tableau de byte
    /// </summary>
    [Serializable]
    public class InputImage
    {
        /// <summary>
        /// Public so that XmlSerializer includes it; a byte array is written as base64 text in the
        /// XML.
        /// </summary>
        public byte[] JpegByte;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances when
        /// deserialising.
        /// </summary>
        public InputImage() { }

        public InputImage(byte[] jpegBytes) {
            JpegByte = jpegBytes;
        }

        /// <summary>
        /// Converti cet instance en string XML 
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            // A new serializer is built on each call, and GetType() serialises the runtime type of
            // the instance.
            StringWriter stringWriter = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(GetType());

            serializer.Serialize(stringWriter, this);

            return stringWriter.ToString();
        }

        public bool ToXmlFile(string fileName)
        {
            try
            {
                // Creates or overwrites the file. Any failure, such as a missing folder or denied
                // access, returns false.
                TextWriter writer = new StreamWriter(fileName);
                XmlSerializer serializer = new XmlSerializer(GetType());
                serializer.Serialize(writer, this);
                writer.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creation d'une instance à partir d'une chaine xml
        /// </summary>
        /// <param name="xmlSettings">InputImage xml string generate by InputImage.ToXmlString() function</param>
        /// <returns></returns>
        public static InputImage FromXmlStr(string xmlSettings)
        {
            try
            {
                // Null, empty and malformed XML all give null, so callers must check for null
                // instead of catching exceptions.
                if (xmlSettings == null || xmlSettings == "")
                {
                    return null;
                }

                XmlSerializer ser = new XmlSerializer(typeof(InputImage));
                StringReader reader = new StringReader(xmlSettings);
                return (InputImage)ser.Deserialize(reader);
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Class sous forme de chaine xml pour résultat de classification d'une image
    /// </summary>
    [Serializable]
    public class Classification
    {
        /// <summary>
        /// Enum values are written to XML by name, e.g.
        /// &lt;ClassificationResult&gt;Vehicle&lt;/ClassificationResult&gt;.
        /// </summary>
        public enum EClassification { Road, Vehicle, NotReady, Error }
        /// <summary>
        /// Starts as Error, so an instance whose XML omits this element reads back as Error.
        /// </summary>
        public EClassification ClassificationResult = EClassification.Error;
        public double Probability;
        /// <summary>
        /// Truncates toward zero: a Probability of 0.876 gives 87, while ToString rounds the same
        /// value to 88.
        /// </summary>
        public int ProbabilityPc { get { return (int)(Probability * 100); } }

        /// <summary>
        /// Converti cet instance en Xml string
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            StringWriter stringWriter = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(GetType());

            serializer.Serialize(stringWriter, this);

            return stringWriter.ToString();
        }

        public bool ToXmlFile(string fileName)
        {
            try
            {
                TextWriter writer = new StreamWriter(fileName);
                XmlSerializer serializer = new XmlSerializer(GetType());
                serializer.Serialize(writer, this);
                writer.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creation d'une instance à partir d'une chaine xml
        /// </summary>
        /// <param name="xmlSettings">Classification xml string generate by Classification.ToXmlString() function</param>
        /// <returns></returns>
        public static Classification FromXmlStr(string xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "" )
                {
                    return null;
                }

                // Deserialize expects the root element written by Classification.ToXmlString. XML
                // of another type throws, and the catch turns that into null.
                XmlSerializer ser = new XmlSerializer(typeof(Classification));
                StringReader reader = new StringReader(xmlSettings);
                return (Classification)ser.Deserialize(reader);
            }
            catch
            {
                return null;
            }
        }

        public override string ToString()
        {
            // The "0" format rounds, e.g. Vehicle at 0.876 prints "C=Vehicle P=88".
            return "C=" + ClassificationResult + " P=" + (100 * Probability).ToString("0");
        }
    }

   /// <summary>
    /// Class sous forme de chaine xml pour l'envoi de l'état du service ADL Core
    /// </summary>
    [Serializable]
    public class State
    {
        public enum EError { ServiceNotRuning, UnknownError, NoError }
        /// <summary>
        /// Defaults to UnknownError, which is also the value read back when the XML omits this
        /// element.
        /// </summary>
        public EError Error = EError.UnknownError;
        /// <summary>
        /// Not shown by ToString, but part of equality because equality compares the whole XML
        /// text.
        /// </summary>
        public int PendingRequests;

        /// <summary>
        /// Converti cet instance en Xml string
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            StringWriter stringWriter = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(GetType());

            serializer.Serialize(stringWriter, this);

            return stringWriter.ToString();
        }

        public bool ToXmlFile(string fileName)
        {
            try
            {
                TextWriter writer = new StreamWriter(fileName);
                XmlSerializer serializer = new XmlSerializer(GetType());
                serializer.Serialize(writer, this);
                writer.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creation d'une instance à partir d'une chaine xml
        /// </summary>
        /// <param name="xmlSettings">State xml string generate by State.ToXmlString() function</param>
        /// <returns></returns>
        public static State FromXmlStr(string xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "")
                {
                    return null;
                }

                XmlSerializer ser = new XmlSerializer(typeof(State));
                StringReader reader = new StringReader(xmlSettings);
                return (State)ser.Deserialize(reader);
            }
            catch
            {
                return null;
            }
        }

        public override string ToString()
        {
            return "State=" + Error;
        }

        /// <summary>
        /// Equality compares the full XML text, so Error and PendingRequests must both match. Two
        /// nulls are equal, and one null is not.
        /// </summary>
        public static bool operator ==(State a, State b)
        {
            if(ReferenceEquals(a, null) && !ReferenceEquals(b, null)) return false;
            if(!ReferenceEquals(a, null) && ReferenceEquals(b, null)) return false;
            if(ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
            return (a.ToXmlString() == b.ToXmlString());
        }

        public static bool operator !=(State a, State b)
        {
            if(!ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
            if(ReferenceEquals(a, null) && !ReferenceEquals(b, null)) return true;
            if(ReferenceEquals(a, null) && ReferenceEquals(b, null)) return false;
            return (a.ToXmlString() != b.ToXmlString());
        }

        /// <summary>
        /// A null argument throws inside the try and a non-State argument fails the cast; both land
        /// in the catch and return false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if(obj.GetType() == DBNull.Value.GetType()) return false;
                return (this.ToXmlString() == ((State)obj).ToXmlString());
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
