/*
 * Describes one stream source (codec, protocol, URL extension, URI and port) and converts it to
 * and from XML text with XmlSerializer. ToXmlString writes what StreamSourceFromXmlStr reads back.
 * Equality through ==, != and Equals compares only Codec, Protocol and UrlExt, and the hash is
 * built from the same three fields, so two sources that differ only in Uri or Port count as equal.
 */
using System;
using System.Xml.Serialization;
using System.IO;

using Ralvero.Core.Syst;
using Ralvero.Core.Types;

namespace Ralvero.Core.Types.Streams
{
    /// <summary>
    /// Describes a stream source; Port defaults to -1 and Uri to empty.
    /// </summary>
    public class StreamSource
    {
        public StreamCodec Codec;
        public StreamProtocol Protocol;
        public string UrlExt = "";
        public string Uri = "";
        public int Port = -1;

        public StreamSource() { }

        /// <summary>
        /// Leaves Uri empty and Port at -1. Those two are set only by assigning the public fields
        /// or by deserialization.
        /// </summary>
        public StreamSource(StreamCodec codec, StreamProtocol protocol, string urlExt)
        {
            Codec = codec;
            Protocol = protocol;
            UrlExt = urlExt;
        }

        /// <summary>
        /// Never throws: null, empty or malformed XML all give a default source.
        /// </summary>
        public static StreamSource StreamSourceFromXmlStr(string xmlSettings)
        {
            try
            {
                // Returning early here gives the same default source as the catch below, without
                // raising an exception for blank input.
                if (xmlSettings == null || xmlSettings == "") return new StreamSource();
                XmlSerializer deserializer = new XmlSerializer(typeof(StreamSource));
                StringReader strReader = new StringReader(xmlSettings);
                return (StreamSource)deserializer.Deserialize(strReader);
            }
            catch
            {
                return new StreamSource();
            }
        }

        public string ToXmlString()
        {
            StringWriter writer = new StringWriter();
            // GetType() is the runtime type, so a derived instance is written under its own root
            // element rather than StreamSource's.
            XmlSerializer serAddrs = new XmlSerializer(GetType());
            serAddrs.Serialize(writer, this);
            return writer.ToString();
        }

        /// <summary>
        /// Only Codec, Protocol and UrlExt are compared; Uri and Port are ignored.
        /// </summary>
        public static bool operator ==(StreamSource a, StreamSource b)
        {
            if (((object)a != null) && ((object)b == null))
                return false;

            if (((object)a == null) && ((object)b != null))
                return false;

            if (((object)a == null) && ((object)b == null))
                return true;

            // Codec and Protocol go through their own == operators. UrlExt uses string value
            // equality, so an empty UrlExt and a null one are not equal.
            return (a.Codec == b.Codec) && (a.Protocol == b.Protocol) && (a.UrlExt == b.UrlExt);
        }

        public static bool operator !=(StreamSource a, StreamSource b)
        {
            if (((object)a != null) && ((object)b == null))
                return true;

            if (((object)a == null) && ((object)b != null))
                return true;

            if (((object)a == null) && ((object)b == null))
                return false;

            // This must stay the exact negation of == field by field, or a pair could be both
            // equal and unequal.
            return (a.Codec != b.Codec) || (a.Protocol != b.Protocol) || (a.UrlExt != b.UrlExt);
        }

        public override bool Equals(object obj)
        {
            // A null obj throws at GetType and a non-StreamSource throws at the cast. The catch
            // turns both into false.
            try
            {
                // si c'est une DBNULL, ça fait faux
                if (obj.GetType() == Type.GetType("System.DBNull"))
                    return false;

                return (this.Codec == ((StreamSource)obj).Codec)
                    && (this.Protocol == ((StreamSource)obj).Protocol)
                    && (this.UrlExt == ((StreamSource)obj).UrlExt);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Value-based hash over Codec, Protocol and UrlExt, matching equality.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 17;
                // unchecked lets the multiply wrap instead of throwing on overflow. With all three
                // fields null the result is 17*31*31*31 = 506447.
                hash = hash * 31 + ((object)Codec == null ? 0 : Codec.GetHashCode());
                hash = hash * 31 + ((object)Protocol == null ? 0 : Protocol.GetHashCode());
                hash = hash * 31 + (UrlExt == null ? 0 : UrlExt.GetHashCode());
                return hash;
            }
        }

        public override string ToString()
        {
            // Throws when Codec or Protocol is null, as with a default-constructed source.
            return Codec.ToString() + " " + Protocol.ToString() + " " + UrlExt;
        }
    }
}
