/*
 * Wraps the camera's HTTP command set as static calls and defines the XML data types that travel
 * in those requests and replies. Each network call turns a COMMAND or NOTIF member name into a
 * request path, sometimes with a query or an XML body. It builds the request through the
 * GetWebRequest helpers of the base class and reads the reply with GetWebResponse. The reply is
 * then either parsed with the matching FromXmlStr method or handed to HasSucceeded for a yes or
 * no. Most nested classes follow one pattern: an XmlSerializer round trip through ToXmlString and
 * FromXmlStrWithEx, a FromXmlStr wrapper that turns parse errors into an empty instance, and value
 * equality by reflection over public read/write properties. GetIpCameraInfoG chains the info,
 * status, subscription and stream calls into one InfoGeneric tag set, and the Incident conversions
 * map between the XML shape and the incident types used elsewhere; no state is kept between calls.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.IO;
using System.Web.Script.Serialization;
using System.Collections.Generic;
using System.Net;
using System.Linq;
using System.Reflection;

using Ralvero.Core.Types;

using Ralvero.Core.Syst;
using Ralvero.Core.Types.Syst.Base;


using Ralvero.Core.Types.Equipment;
using static Ralvero.Core.Types.Equipment.EqtInfoState;
using Ralvero.Core.Http.XCam;

using Tag = Ralvero.Core.Types.Syst.Base.Tag;
using EqtTag = Ralvero.Core.Types.Equipment.EqtInfoState.Tag;


namespace Ralvero.Core.Http.XCam
{
    /// <summary>
    ///   This class implements the X-CAM http protocol.
    /// </summary>
    public class HttpXCamV21 : HttpXCamProtocol
    {
        /// <summary>
        /// Thirty seconds written in milliseconds, the same unit as the timeOutMSec parameters
        /// below, which each method applies only when they are above zero.
        /// </summary>
        private const int HttpTimeOutMSec = 30000;

        /// <summary>
        /// Any reply that GetWebResponse returns without throwing counts as reachable; the body is
        /// not examined.
        /// </summary>
        public static bool PingHost(string ip, int port, string user, string pwd, int timeOutMSec = -1, bool hideException = true)
        {
            // The probe is a complete HTTP exchange with the given credentials, so a camera that
            // accepts connections but fails the exchange counts as unreachable.
            try
            {
                // getprotocolversion is the probe command; its member name becomes the request
                // path through ToString.
                String method = COMMAND.getprotocolversion.ToString();
                // Called without a class prefix, GetWebRequest resolves to the static helper
                // inherited from HttpXCamProtocol.
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                // The reply text is read but not kept; only whether reading it threw decides the
                // result.
                String response = HttpXCamProtocol.GetWebResponse(request);
                // Any reply that arrives in full makes the camera count as reachable, even one
                // whose body reports an error.
                return true;
            }
            catch
            {
                // With hideException false, the bare throw rethrows the original exception with
                // its stack trace intact.
                if (hideException)
                    return false;
                else
                    throw;
            }
        }

        //=====================================================================

        public static InfoGeneric GetIpCameraInfoG(string ip, int port, string user, string pwd)
        {
            // Any exception in the steps below discards the tags gathered so far. The catch
            // returns a fresh InfoGeneric carrying only the protocol error flag.
            try
            {
                //=================================
                //camera
                InfoGeneric infoGen = new InfoGeneric(EqtType.CAMERA_IP());

                //=================================
                //XCam info
                Info info = HttpXCamV21.GetInfo(ip, port, user, pwd);
                // GetInfo returns null only when the request fails. A reply that does not parse
                // yields an empty Info, which counts as success here and adds no tags.
                if (info != null)
                {
                    // Tags are merged in the order the camera listed them in its info reply.
                    foreach (Tag tag in info.TagList)
                    {
                        infoGen.AddOrUpdateTag(tag);
                    }

                    // The error flag is written after each call. A failed status call after a good
                    // info call sets it to true again, so the later call decides.
                    infoGen.AddOrUpdateTag(new Tag(EqtTag.PROTOCOL_ERROR_XCAMHTTP(false)));
                }
                else
                    infoGen.AddOrUpdateTag(new Tag(EqtTag.PROTOCOL_ERROR_XCAMHTTP(true)));

                //=================================
                //XCam status
                Status status = HttpXCamV21.GetStatus(ip, port, user, pwd);
                // The status request is made whatever the info step returned, so one answering
                // command is enough to yield some tags.
                if (status != null)
                {
                    // Status tags are merged after the info tags into the same InfoGeneric.
                    foreach (Tag tag in status.TagList)
                    {
                        infoGen.AddOrUpdateTag(tag);
                    }

                    // Reaching this point means the status request went through, even when its
                    // body held no tags.
                    infoGen.AddOrUpdateTag(new Tag(EqtTag.PROTOCOL_ERROR_XCAMHTTP(false)));
                }
                else
                    infoGen.AddOrUpdateTag(new Tag(EqtTag.PROTOCOL_ERROR_XCAMHTTP(true)));


                //=================================
                //XCam subscription list
                SubscriptionList subList = HttpXCamV21.GetSubscriptionList(ip, port, user, pwd);
                // A null list means the request failed and no CONNECTEDCOMPUTERS tag is added. An
                // empty list adds the tag with an empty string.
                if (subList != null)
                {
                    // This inner try only rethrows, so a failure while building the tag still ends
                    // in the outer catch and its fallback result.
                    try
                    {
                        // The value is the comma-joined subscriber addresses built by
                        // SubscriptionList.ToString.
                        infoGen.AddOrUpdateTag(new Tag(EqtTag.CONNECTEDCOMPUTERS(subList.ToString(), EqtTag.Protocol.XCAM_HTTP)));
                    }
                    catch
                    {
                        // A bare throw keeps the original stack trace on its way to the outer
                        // catch.
                        throw;
                    }
                }

                //=================================
                //XCam stream source list
                string strTag = infoGen.GetTagValueString(EqtTag.GenericTags.ConnectedComputers.ToString());


                //=================================
                //XcamV21 Streaming list

                StreamSourceList videoList = HttpXCamV21.GetStreamList(ip, port, user, pwd);
                // GetStreamList returns null on failure. GetVideoInput still builds input 1 in
                // that case, so encoderInputs always gains one entry.
                infoGen.encoderInputs.Add(GetVideoInput(videoList));


                // On this path the result holds whatever tags the steps produced, the error flag
                // as last written by the status step, and the one encoder input added just above.
                return infoGen;
            }
            catch
            {
                //=================================
                //camera
                InfoGeneric infoGen = new InfoGeneric(EqtType.CAMERA_IP());
                // This fallback replaces any partial result, so callers never see a mix of
                // gathered tags and an error flag set by the catch.
                infoGen.AddOrUpdateTag(new Tag(EqtTag.PROTOCOL_ERROR_XCAMHTTP(true)));
                return infoGen;
            }
        }

        //=====================================================================
        public static EncoderVideoInput GetVideoInput(StreamSourceList streamSourceList)
        {
            // There is always exactly one input, numbered 1 and named "1". Each stream source
            // becomes one encoder on it, in list order. A null list yields the input with no
            // encoders.
            EncoderVideoInput videoInput = new EncoderVideoInput(1);
            // The tele capability is set to false for this input whatever the stream list
            // contains.
            videoInput.cameraCapabilities.tele = false;
            videoInput.name = "1";

            // Null reaches here when GetStreamList's request failed, and the input is then
            // returned with no encoders.
            if (streamSourceList != null)
            {
                // Sources are read in list order, so encoder order on the input matches the stream
                // order of the reply.
                foreach (Ralvero.Core.Types.Streams.StreamSource source in streamSourceList.List)
                {
                    // A source without UrlExt makes StartsWith throw here. In GetIpCameraInfoG
                    // that ends in the fallback error result.
                    string url = source.UrlExt;
                    if (url.StartsWith("http://"))
                    {
                        string[] parts = url.Split('/');
                        // The kept piece gets a leading slash, giving "/stream1". A URL ending in
                        // '/' has an empty last piece and becomes just "/", and any query text
                        // stays attached to the piece.
                        url = "/" + parts[parts.Length - 1];
                    }

                    // Codec and Protocol are passed through unchanged, together with the shortened
                    // or original URL.
                    EncoderVideoInput.Encoder encoder = new EncoderVideoInput.Encoder(source.Codec, source.Protocol, url);
                    videoInput.encoders.Add(encoder);
                }
            }

            // The input carries zero or more encoders, one per source in the list.
            return videoInput;
        }


        //=====================================================================

        [Serializable]
        public class UTCTime
        {
            /// <summary>
            /// Date and Time are kept as text exactly as exchanged. GetUtcDateTime joins them with
            /// a single space before parsing.
            /// </summary>
            public string Date { get; set; }
            /// <summary>
            /// Time is the second half of the text GetUtcDateTime parses, after Date and one space.
            /// Neither property is checked when it is set or read from XML.
            /// </summary>
            public string Time { get; set; }

            //=====================================================================
            public UTCTime()
            {
            }

            //=====================================================================
            public string ToXmlString()
            {
                // The serializer writes an XML declaration naming utf-16, because that is the
                // encoding a StringWriter reports.
                StringWriter stringWriter = new StringWriter();
                // The serializer is built for the runtime type, so a derived class would be
                // written with its own members and root name.
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                // The returned text is a complete document with declaration and UTCTime root,
                // ready to read back through FromXmlStrWithEx.
                return stringWriter.ToString();
            }

            //=====================================================================
            public static UTCTime FromXmlStr(string xmlStr)
            {
                try
                {
                    // This never throws. Malformed XML or a wrong root element yields a default
                    // instance, so a caller cannot tell a bad reply from an empty one.
                    // FromXmlStrWithEx shows the error instead.
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // The fallback has Date and Time both null.
                    return new UTCTime();
                }
            }


            //=====================================================================
            public static bool operator ==(UTCTime a, UTCTime b)
            {
                // Casting to object keeps these null tests from calling this operator again, which
                // would recurse without end. Two nulls are equal; one null is not.
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                // Both operands are non-null here, so MyEquals runs on a real instance.
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(UTCTime a, UTCTime b)
            {
                // This mirrors == exactly, so a != b is always the negation of a == b.
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                // Equals and the two operators all end in MyEquals, so they give the same answer
                // for two non-null operands.
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                // The reflection calls inside can throw, and the catch below turns any such error
                // into false.
                try
                {
                    // A DBNull value, as read from a data reader, is treated like null and never
                    // compares equal.
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    // The type is fixed to UTCTime rather than taken from obj, so the property
                    // list does not depend on what was passed in.
                    Type t = typeof(UTCTime);
                    // GetProperties with no arguments returns the public properties of UTCTime,
                    // here Date and Time.
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            // Properties are read by reflection and by name. Only those with both
                            // getter and setter count, so a read-only property is left out. An
                            // argument of another type makes GetValue throw, and the catch turns
                            // that into false.
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            // Both directions are tested, so a value on one side and null on the
                            // other counts as different, while two nulls count as equal.
                            if (v1 != null && !v1.Equals(v2)) return false;
                            // Boxed values use their own Equals. DateTime compares ticks only and
                            // ignores Kind, double compares exactly, and string compares
                            // ordinally.
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    // Reaching this line means Date and Time matched as text. "12:00:00" equals
                    // "12:00:00", but "12:00" and "12:00:00" are different even though they name
                    // the same moment.
                    return true;
                }
                catch
                {
                    // A false from here cannot be told apart from a real mismatch.
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            //=====================================================================
            public static UTCTime FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give a default instance. Any other text must be a UTCTime document,
                // or Deserialize throws InvalidOperationException.
                if (xmlStr == null || xmlStr == "") return new UTCTime();

                // A serializer built for UTCTime expects a root element named UTCTime, and any
                // other root makes Deserialize throw.
                XmlSerializer serializer = new XmlSerializer(typeof(UTCTime));
                StringReader stringReader = new StringReader(xmlStr);
                // The cast matches the serializer's type, so the only failure on this line is an
                // exception from Deserialize itself.
                return (UTCTime)serializer.Deserialize(stringReader);
            }
        }
        //=====================================================================

        [Serializable]
        public class Info
        {
            /// <summary>
            /// No values are assigned, so the members number from 0 in declaration order:
            /// NotRunning is 0, Running is 3 and Unknown is 5.
            /// </summary>
            public enum EState
            {
                NotRunning,
                Starting,
                Init,
                Running,
                LicenceNotValid,
                Unknown
            }

            /// <summary>
            /// TagList is a public field, and XmlSerializer writes it as a sequence of Tag
            /// elements.
            /// </summary>
            public List<Tag> TagList = new List<Tag>();

            //=====================================================================
            public Info()
            {
            }

            //=====================================================================
            public string ToXmlString()
            {
                // Each Tag in TagList is written in list order under the Info root element.
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public static Info FromXmlStr(string xmlStr)
            {
                try
                {
                    // This never throws. A bad reply gives an Info with an empty TagList.
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // GetIpCameraInfoG treats this empty Info as a successful call that simply
                    // adds no tags.
                    return new Info();
                }
            }


            //=====================================================================
            public static bool operator ==(Info a, Info b)
            {
                // The object casts avoid recursing into this operator. Two nulls are equal.
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                // Both sides are non-null here, and MyEquals decides.
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(Info a, Info b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    Type t = typeof(Info);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    // A reflection error surfaces as false, the same value as a real mismatch.
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            //=====================================================================
            public static Info FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give an empty Info; other text must deserialize as Info or throw.
                if (xmlStr == null || xmlStr == "") return new Info();

                // The serializer expects Info as the root element name.
                XmlSerializer serializer = new XmlSerializer(typeof(Info));
                StringReader stringReader = new StringReader(xmlStr);
                return (Info)serializer.Deserialize(stringReader);
            }
        }

        //=====================================================================
        [Serializable]
        public class Status
        {
            public const int MinXmlStringSize = 17;

            /// <summary>
            /// Status carries its tags in a public field, serialized the same way as Info.
            /// </summary>
            public List<Tag> TagList = new List<Tag>();

            //=====================================================================
            public Status()
            {
            }

            //=====================================================================
            public string ToXmlString()
            {
                // StatusUpdate posts exactly this text, declaration included.
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public static Status FromXmlStr(string xmlStr)
            {
                try
                {
                    // A bad reply gives a Status with an empty TagList rather than an exception.
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // GetStatus keeps this empty Status as a successful reply, so the caller gets
                    // an empty TagList rather than null.
                    return new Status();
                }
            }


            //=====================================================================
            public static bool operator ==(Status a, Status b)
            {
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                // MyEquals is reached only with two non-null operands.
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(Status a, Status b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    Type t = typeof(Info);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            //=====================================================================
            public static Status FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give an empty Status without invoking the serializer.
                if (xmlStr == null || xmlStr == "") return new Status();

                // The root element must be Status for Deserialize to succeed.
                XmlSerializer serializer = new XmlSerializer(typeof(Status));
                StringReader stringReader = new StringReader(xmlStr);
                return (Status)serializer.Deserialize(stringReader);
            }
        }

        //=====================================================================
        [Serializable]
        public class SubscriptionList
        {
            /// <summary>
            /// Subscribers is a public field serialized as a list of Subscriber elements. ToString
            /// below reads it.
            /// </summary>
            public List<Subscriber> Subscribers = new List<Subscriber>();

            //=====================================================================
            public SubscriptionList()
            {
            }

            //=====================================================================
            public string ToXmlString()
            {
                // Subscribers are written as Subscriber elements inside the root, in list order.
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public static SubscriptionList FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // An empty list prints as "" through ToString, and GetIpCameraInfoG still
                    // stores that empty text as a tag.
                    return new SubscriptionList();
                }
            }


            //=====================================================================
            public static bool operator ==(SubscriptionList a, SubscriptionList b)
            {
                // The null checks come before MyEquals, so it is never called with a null
                // receiver.
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(SubscriptionList a, SubscriptionList b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    Type t = typeof(SubscriptionList);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            //==================================
            public override string ToString()
            {
                // ret starts empty, and the loop also uses that emptiness to tell whether anything
                // has been written yet.
                string ret = "";
                // Addresses are joined by commas in list order, and duplicates are kept. A null or
                // empty list gives "". Two subscribers give "a,b".
                if (Subscribers != null)
                {
                    foreach (Subscriber s in Subscribers)
                    {
                        // The comma test looks at the text so far, not at the position. With
                        // addresses "" then "b", the first leaves ret empty, so "b" is appended
                        // without a comma and the result is "b".
                        if (ret != "")
                            ret += ",";
                        // A null address appends nothing. After a first entry it leaves an empty
                        // item, as in "a,,b".
                        ret += s.IPAddress;
                    }
                }
                return ret;
            }

            //=====================================================================
            public static SubscriptionList FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give an empty list; any other text must be a SubscriptionList
                // document.
                if (xmlStr == null || xmlStr == "") return new SubscriptionList();

                // Deserialize needs SubscriptionList as the root element.
                XmlSerializer serializer = new XmlSerializer(typeof(SubscriptionList));
                StringReader stringReader = new StringReader(xmlStr);
                return (SubscriptionList)serializer.Deserialize(stringReader);
            }
        }

        //=====================================================================
        [Serializable]
        public class Subscriber
        {
            /// <summary>
            /// Property names are the element names of the subscriber XML shown below.
            /// XmlSerializer keeps the property order when writing.
            /// </summary>
            public string IPAddress { get; set; }
            /// <summary>
            /// A port element absent from the XML leaves 0, which IsSimilar reads as any port when
            /// this object is the filter.
            /// </summary>
            public int HttpPort { get; set; }
            /// <summary>
            /// HttpUser stays null when its element is absent and becomes "" for an empty element
            /// such as the one in the sample below. IsSimilar treats those two cases differently.
            /// </summary>
            public string HttpUser { get; set; }
            public int FtpPort { get; set; }
            public string FtpUser { get; set; }
            /// <summary>
            /// RemainingSec takes part in equality like the other five properties.
            /// </summary>
            public int RemainingSec { get; set; }
            //  <Subscriber><IPAddress>172.31.80.1</IPAddress><HttpPort>8080</HttpPort><HttpUser></HttpUser><FtpPort>18001</FtpPort><FtpUser>RalveroSeqF</FtpUser><RemainingSec>85</RemainingSec></Subscriber>

            //=====================================================================
            public Subscriber()
            {
            }

            //=====================================================================
            public string ToXmlString()
            {
                // The declaration names utf-16, taken from the StringWriter.
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public bool IsSimilar(Subscriber s)
            {
                // The argument's fields act as a filter. A zero port or a null user there matches
                // anything, while the address must match exactly (ordinal, case-sensitive).
                // RemainingSec is never compared.
                if (s == null) return false;
                if (IPAddress != s.IPAddress) return false;
                // Because the filter is one-sided, the test is not symmetric. If this has HttpPort
                // 8080 and s has 0, they match; swap the two and they do not.
                if (s.HttpPort > 0) { if (this.HttpPort != s.HttpPort) return false; }
                // Only null is a wildcard; an empty user string must match exactly.
                if (s.HttpUser != null) { if (this.HttpUser != s.HttpUser) return false; }
                // FtpPort follows the HttpPort rule: zero or a negative value in s skips the
                // check.
                if (s.FtpPort > 0) { if (this.FtpPort != s.FtpPort) return false; }
                // FtpUser follows the HttpUser rule: null in s skips the check, while "" must
                // equal this.FtpUser.
                if (s.FtpUser != null) { if (this.FtpUser != s.FtpUser) return false; }
                // true here means the address matched and every field that s set also matched.
                return true;
            }

            //=====================================================================
            public static Subscriber FromXmlStr(string xmlStr)
            {
                try
                {
                    // This never throws. Malformed text gives a Subscriber with null strings and
                    // zero ports.
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // The fallback has null strings and zero ports, the same as an instance built
                    // from empty input.
                    return new Subscriber();
                }
            }


            //=====================================================================
            public static bool operator ==(Subscriber a, Subscriber b)
            {
                // Two null subscribers are equal; one null is not.
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(Subscriber a, Subscriber b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    // A DBNull argument is treated like null.
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    // All six properties are compared, RemainingSec included. Two readings of one
                    // subscriber that differ only in RemainingSec are unequal here, yet they can
                    // still match through IsSimilar.
                    Type t = typeof(Subscriber);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            // Getters run by reflection; an argument that is not a Subscriber
                            // throws here, and the catch gives false.
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            // One side null and the other set counts as different; both null
                            // counts as equal.
                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    // A reflection error becomes false, indistinguishable from a mismatch.
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            //=====================================================================
            public static Subscriber FromXmlStrWithEx(string xmlStr)
            {
                // A Subscriber built from empty input has every field at its default, so as an
                // IsSimilar filter it matches on the address alone.
                if (xmlStr == null || xmlStr == "") return new Subscriber();

                // The root element must be Subscriber, as in the sample above.
                XmlSerializer serializer = new XmlSerializer(typeof(Subscriber));
                StringReader stringReader = new StringReader(xmlStr);
                return (Subscriber)serializer.Deserialize(stringReader);
            }
        }

        //=====================================================================
        [Serializable]
        public class VideoClip
        {
            /// <summary>
            /// VideoClip is one video clip as listed by the camera. Its property names are the
            /// element names, and StartDateTimeUtc is expected in UTC.
            /// </summary>
            public string FileName { get; set; }
            /// <summary>
            /// LaneId is an int and stays 0 when its element is absent.
            /// </summary>
            public int LaneId { get; set; }
            public string IncType { get; set; }
            public string Path { get; set; }
            public DateTime StartDateTimeUtc { get; set; }
            /// <summary>
            /// DurationSec is a whole number of seconds stored as an int.
            /// </summary>
            public int DurationSec { get; set; }
            /// <summary>
            /// SizeMB is a double, so fractional sizes such as 1.5 survive the XML round trip.
            /// </summary>
            public double SizeMB { get; set; }

            //=====================================================================
            public VideoClip()
            {
            }

            //=====================================================================
            public VideoClip(string fileName)
            {
                // Only the file name is set; the other fields keep their defaults until filled.
                FileName = fileName;
            }

            //=====================================================================
            public string ToXmlString()
            {
                // This text is the body that the four video clip notifications post.
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public static VideoClip FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // The fallback has a null FileName and DateTime.MinValue as its start time.
                    return new VideoClip();
                }
            }


            //=====================================================================
            public static bool operator ==(VideoClip a, VideoClip b)
            {
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(VideoClip a, VideoClip b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    // DBNull and null never equal a clip. Every read/write property takes part,
                    // including SizeMB, compared as an exact double.
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    // The properties read are the seven declared on VideoClip, so two clips must
                    // agree on every one of them to be equal.
                    Type t = typeof(VideoClip);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            // A clip compared with an object of another type makes GetValue throw,
                            // which gives false.
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            //=====================================================================
            public static VideoClip FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give an empty clip. Other text must have VideoClip as its root
                // element.
                if (xmlStr == null || xmlStr == "") return new VideoClip();

                // The serializer expects VideoClip as the root element.
                XmlSerializer serializer = new XmlSerializer(typeof(VideoClip));
                StringReader stringReader = new StringReader(xmlStr);
                return (VideoClip)serializer.Deserialize(stringReader);
            }
        }

        //=====================================================================
        [Serializable]
        public class VideoClipList
        {
            /// <summary>
            /// XmlSerializer writes this field as a List element holding one VideoClip element per
            /// clip, in list order.
            /// </summary>
            public List<VideoClip> List = new List<VideoClip>();

            //=====================================================================
            public VideoClipList()
            {
            }

            //=====================================================================
            public string ToXmlString()
            {
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public static VideoClipList FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // A reply that does not parse yields this empty list.
                    return new VideoClipList();
                }
            }


            //=====================================================================
            public static bool operator ==(VideoClipList a, VideoClipList b)
            {
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(VideoClipList a, VideoClipList b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    Type t = typeof(VideoClipList);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            //=====================================================================
            public static VideoClipList FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give an empty clip list without calling the serializer.
                if (xmlStr == null || xmlStr == "") return new VideoClipList();

                XmlSerializer serializer = new XmlSerializer(typeof(VideoClipList));
                StringReader stringReader = new StringReader(xmlStr);
                return (VideoClipList)serializer.Deserialize(stringReader);
            }
        }

        //=====================================================================
        [Serializable]
        public class LogFile
        {
            //=====================================================================
            public string FileName { get; set; }
            /// <summary>
            /// Start and stop times are read with whatever Kind the XML text implies; no conversion
            /// happens here.
            /// </summary>
            public DateTime StartDateTimeUtc { get; set; }
            /// <summary>
            /// StopDateTimeUtc stays DateTime.MinValue when its element is absent.
            /// </summary>
            public DateTime StopDateTimeUtc { get; set; }
            /// <summary>
            /// SizeMB is a double and stays 0 when absent.
            /// </summary>
            public double SizeMB { get; set; }

            //=====================================================================
            public LogFile()
            {
            }

            //=====================================================================
            public LogFile(string fileName)
            {
                // Only the file name is set; the times stay DateTime.MinValue and the size stays
                // 0.
                FileName = fileName;
            }

            //=====================================================================
            public string ToXmlString()
            {
                // The entry is written with FileName, the two times and SizeMB as child elements.
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public static LogFile FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // The fallback has no name, DateTime.MinValue times and zero size.
                    return new LogFile();
                }
            }


            //=====================================================================
            public static bool operator ==(LogFile a, LogFile b)
            {
                // The null handling matches the other types: two nulls equal, one null not.
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(LogFile a, LogFile b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    // The four LogFile properties are the ones compared.
                    Type t = typeof(LogFile);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            //=====================================================================
            public static LogFile FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give a LogFile with no name. Wrong XML throws
                // InvalidOperationException.
                if (xmlStr == null || xmlStr == "") return new LogFile();

                // The root element must be LogFile.
                XmlSerializer serializer = new XmlSerializer(typeof(LogFile));
                StringReader stringReader = new StringReader(xmlStr);
                return (LogFile)serializer.Deserialize(stringReader);
            }
        }

        //=====================================================================
        [Serializable]
        public class LogFileList
        {
            public const int MinXmlStringSize = 27;
            //=====================================================================
            public List<LogFile> List = new List<LogFile>();

            //=====================================================================
            public LogFileList()
            {
            }

            //=====================================================================
            public string ToXmlString()
            {
                // The list is written as LogFile elements inside List, in list order.
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public static LogFileList FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // GetLogFileList passes this empty list on when the reply does not parse.
                    return new LogFileList();
                }
            }


            //=====================================================================
            public static bool operator ==(LogFileList a, LogFileList b)
            {
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(LogFileList a, LogFileList b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    Type t = typeof(LogFileList);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            //=====================================================================
            public static LogFileList FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give an empty log list.
                if (xmlStr == null || xmlStr == "") return new LogFileList();

                XmlSerializer serializer = new XmlSerializer(typeof(LogFileList));
                StringReader stringReader = new StringReader(xmlStr);
                return (LogFileList)serializer.Deserialize(stringReader);
            }
        }
        
        //=====================================================================
        [Serializable]
        public class MeasureFile
        {
            //=====================================================================
            public string FileName { get; set; }
            /// <summary>
            /// XmlSerializer keeps the Kind implied by the text: "Z" gives Utc, no offset gives
            /// Unspecified.
            /// </summary>
            public DateTime StartDateTimeUtc { get; set; }
            public DateTime StopDateTimeUtc { get; set; }
            /// <summary>
            /// SizeMB is a double and stays 0 when absent.
            /// </summary>
            public double SizeMB { get; set; }
            /// <summary>
            /// PeriodMSec is a double in milliseconds, so a one-minute file is 60000.
            /// </summary>
            public double PeriodMSec { get; set; }

            //=====================================================================
            public MeasureFile()
            {
            }

            //=====================================================================
            public MeasureFile(string fileName)
            {
                // Only the name is set. The times stay DateTime.MinValue, and SizeMB and
                // PeriodMSec stay 0.
                FileName = fileName;
            }

            //=====================================================================
            public string ToXmlString()
            {
                // The five MeasureFile properties are written as child elements.
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public static MeasureFile FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // The fallback has every field at its default.
                    return new MeasureFile();
                }
            }


            //=====================================================================
            public static bool operator ==(MeasureFile a, MeasureFile b)
            {
                // Two null measure files are equal; otherwise every read/write property is
                // compared.
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(MeasureFile a, MeasureFile b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    // All five properties are compared, PeriodMSec included, each double compared
                    // exactly.
                    Type t = typeof(MeasureFile);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            //=====================================================================
            public static MeasureFile FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give an empty MeasureFile; otherwise Deserialize decides.
                if (xmlStr == null || xmlStr == "") return new MeasureFile();

                // The root element must be MeasureFile.
                XmlSerializer serializer = new XmlSerializer(typeof(MeasureFile));
                StringReader stringReader = new StringReader(xmlStr);
                return (MeasureFile)serializer.Deserialize(stringReader);
            }
        }

        //=====================================================================
        [Serializable]
        public class MeasureFileList
        {
            /// <summary>
            /// Entries keep the order they had in the XML.
            /// </summary>
            public List<MeasureFile> List = new List<MeasureFile>();
            //=====================================================================
            public MeasureFileList()
            {
            }

            //=====================================================================
            public string ToXmlString()
            {
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public static MeasureFileList FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // A reply that does not parse gives this empty list.
                    return new MeasureFileList();
                }
            }


            //=====================================================================
            public static bool operator ==(MeasureFileList a, MeasureFileList b)
            {
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(MeasureFileList a, MeasureFileList b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    Type t = typeof(MeasureFileList);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            //=====================================================================
            public static MeasureFileList FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give an empty measure file list.
                if (xmlStr == null || xmlStr == "") return new MeasureFileList();

                XmlSerializer serializer = new XmlSerializer(typeof(MeasureFileList));
                StringReader stringReader = new StringReader(xmlStr);
                return (MeasureFileList)serializer.Deserialize(stringReader);
            }
        }

        //=====================================================================
        [Serializable]
        public class TimeZoneOffset
        {
            /// <summary>
            /// The offset is a whole number of minutes, positive east of UTC.
            /// </summary>
            public int STOffsetMn { get; set; }

            //=====================================================================
            public TimeZoneOffset()
            {
                // XmlSerializer calls this constructor first, so a reply that lacks STOffsetMn
                // also ends up with 60.
                STOffsetMn = 60; // paris time by default (dst is managed internally by the camera)
            }

            //=====================================================================
            public string ToXmlString()
            {
                // A freshly built instance writes STOffsetMn as 60 unless it was changed.
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public static TimeZoneOffset FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // Because the fallback carries the constructor default, a reply that fails to
                    // parse looks the same as a camera set to 60 minutes.
                    return new TimeZoneOffset();
                }
            }


            //=====================================================================
            public static bool operator ==(TimeZoneOffset a, TimeZoneOffset b)
            {
                // Two null offsets are equal; otherwise STOffsetMn decides.
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(TimeZoneOffset a, TimeZoneOffset b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    Type t = typeof(TimeZoneOffset);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            // STOffsetMn is the only property, so two offsets are equal exactly
                            // when their minute values match.
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            //=====================================================================
            public static TimeZoneOffset FromLocalZone()
            {
                // get local time zone (no dst must be included in that calculation) 
                System.TimeZone z = System.TimeZone.CurrentTimeZone;

                // The new instance starts at 60 minutes, and the next line always overwrites that
                // value.
                TimeZoneOffset timeZoneOffset = new TimeZoneOffset();
                // The offset is in minutes east of UTC: UTC+1 gives 60 and UTC-3:30 gives -210.
                // The cast truncates any fraction of a minute.
                timeZoneOffset.STOffsetMn = (int)(System.TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes);
                // BaseUtcOffset is the standard offset only, so a zone at UTC+1 with summer time
                // still gives 60 in summer.
                return timeZoneOffset;
            }

            //=====================================================================
            public static TimeZoneOffset FromXmlStrWithEx(string xmlStr)
            {
                // An empty reply gives the default 60-minute offset.
                if (xmlStr == null || xmlStr == "") return new TimeZoneOffset();

                // The root element must be TimeZoneOffset.
                XmlSerializer serializer = new XmlSerializer(typeof(TimeZoneOffset));
                StringReader stringReader = new StringReader(xmlStr);
                return (TimeZoneOffset)serializer.Deserialize(stringReader);
            }
        }
        //=====================================================================
        [Serializable]
        public class StreamSourceList
        {
            /// <summary>
            /// Stream sources use the shared StreamSource type, so its XML shape is defined outside
            /// this file.
            /// </summary>
            public List<Ralvero.Core.Types.Streams.StreamSource> List = new List<Ralvero.Core.Types.Streams.StreamSource>();

            //=====================================================================
            public StreamSourceList()
            {
            }

            //=====================================================================
            public string ToXmlString()
            {
                // Each StreamSource is written as an element inside List, in list order.
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public static StreamSourceList FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // GetStreamList passes this empty list on, and GetVideoInput then builds an
                    // input with no encoders.
                    return new StreamSourceList();
                }
            }


            //=====================================================================
            public static bool operator ==(StreamSourceList a, StreamSourceList b)
            {
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(StreamSourceList a, StreamSourceList b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    // The reflection comparison runs over the list type's own properties.
                    Type t = typeof(StreamSourceList);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            //=====================================================================
            public static StreamSourceList FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give an empty source list.
                if (xmlStr == null || xmlStr == "") return new StreamSourceList();

                // The root element must be StreamSourceList.
                XmlSerializer serializer = new XmlSerializer(typeof(StreamSourceList));
                StringReader stringReader = new StringReader(xmlStr);
                return (StreamSourceList)serializer.Deserialize(stringReader);
            }
        }

        //=====================================================================
        [Serializable]
        public class MeasureCamera
        {

            //=====================================================================
            public int Id { get; set; }
            /// <summary>
            /// DateTimeUtc is carried into the business object by ToMeasureCamera.
            /// </summary>
            public DateTime DateTimeUtc { get; set; }
            /// <summary>
            /// DateTimeLocal is serialized, and it counts in the XML text comparison used by == and
            /// Equals.
            /// </summary>
            public DateTime DateTimeLocal { get; set; }


            /// <summary>
            /// PeriodMSec is an int here, unlike the double in MeasureFile; one minute is 60000.
            /// </summary>
            public int PeriodMSec { get; set; }
            /// <summary>
            /// This property has no initialiser. It is null until it is set or read from XML.
            /// </summary>
            public List<Ralvero.Core.Types.Business.Data.MeasureLane> ListMeasureLane { get; set; }

            //=====================================================================
            public MeasureCamera()
            {
            }

            //=====================================================================
            // The XML may be given either gzipped (prefixed with "CPR") or as plain XML.

            public static MeasureCamera MeasureCameraFromXmlStr(string xmlStr)
            {
                try
                {
                    // Unlike the FromXmlStr methods of the other types, this one returns null, not
                    // an empty instance, for empty input and for any failure, including a bad
                    // compressed payload.
                    if (xmlStr == null || xmlStr == "") return null;
                    // "CPR" is the marker that ToXmlString(true) writes in front of the compressed
                    // text, so the two must change together. Well-formed XML cannot begin with
                    // these letters, so plain XML never takes this branch.
                    if (xmlStr.StartsWith("CPR"))  // it's gzipped XML
                    {// Remove gzip header
                        // Exactly the three marker characters are removed; everything after them
                        // is handed to Decompress_String as is.
                        xmlStr = xmlStr.Remove(0, 3);

                        // Decompress_String receives the text after the marker and must return the
                        // plain MeasureCamera XML. Any exception it raises ends as null.
                        string myGzipString = Compression.Decompress_String(xmlStr);

                        // After decompression the text is read by a MeasureCamera serializer, just
                        // as in the plain branch.
                        XmlSerializer gpserializer = new XmlSerializer(typeof(MeasureCamera));
                        StringReader gpstringReader = new StringReader(myGzipString);

                        return (MeasureCamera)gpserializer.Deserialize(gpstringReader);


                    }
                    else // it's plaintext XML
                    {
                        // Plain XML must have MeasureCamera as its root, or Deserialize throws and
                        // the result is null.
                        XmlSerializer serializer = new XmlSerializer(typeof(MeasureCamera));
                        StringReader stringReader = new StringReader(xmlStr);

                        return (MeasureCamera)serializer.Deserialize(stringReader);
                    }
                    

                }
                catch
                {
                    // Null is the only failure signal, so callers must test for it before use.
                    return null;
                }
            }

            /// <summary>
            /// Produces plain XML when encode is false, and the marker followed by compressed text
            /// when it is true. MeasureCameraFromXmlStr reads both forms back.
            /// </summary>
            public string ToXmlString(bool encode)
            {
                // The plain XML is produced first; compression, when asked for, applies to that
                // exact text.
                StringWriter stringWriter = new StringWriter();
                // The serializer uses the runtime type, like the other ToXmlString methods.
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                // When encode is false the plain XML goes out unchanged; when true, the marker is
                // followed by the compressed form of that same XML.
                if (encode)
                    return "CPR" + Compression.Compress_String(stringWriter.ToString());
                else
                    return stringWriter.ToString();
            }

            //=====================================================================
            public Ralvero.Core.Types.Business.Data.MeasureCamera ToMeasureCamera(int cameraId)
            {
                // The business-layer object is filled property by property, and the values are
                // assigned as they are.
                Ralvero.Core.Types.Business.Data.MeasureCamera meas = new Ralvero.Core.Types.Business.Data.MeasureCamera();
                meas.Id = this.Id;
                meas.DateTimeUtc = this.DateTimeUtc;
                // CameraId comes from the argument because the XML carries none. DateTimeLocal is
                // not carried over; only the UTC time is.
                meas.CameraId = cameraId;
                meas.PeriodMSec = this.PeriodMSec;
                meas.ListMeasureLane = this.ListMeasureLane;
                return meas;
            }


            //=====================================================================
            public static bool operator ==(MeasureCamera a, MeasureCamera b)
            {
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                // Two instances are equal when their serialized XML matches character for
                // character. That covers every public property, including DateTime text and its
                // Kind suffix. Each comparison serializes both sides.
                return a.ToXmlString(false) == b.ToXmlString(false);
            }

            //=====================================================================
            public static bool operator !=(MeasureCamera a, MeasureCamera b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                // This is the exact negation of the == text comparison, so the two operators
                // always agree.
                return a.ToXmlString(false) != b.ToXmlString(false);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                try
                {
                    // Null and DBNull give false before any serialization runs.
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;
                    // An argument of another type makes the "as" cast yield null. Calling
                    // ToXmlString on it throws, and the catch turns that into false.
                    return this.ToXmlString(false) == (obj as MeasureCamera).ToXmlString(false);
                }
                catch
                {
                    // false here also covers a serialization failure on either side.
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        //=====================================================================
        [Serializable]
        public class IndividualMeasureFile
        {
            //=====================================================================
            public string FileName { get; set; }
            /// <summary>
            /// These are the same fields as LogFile. Equality compares each one exactly, DateTime
            /// by ticks.
            /// </summary>
            public DateTime StartDateTimeUtc { get; set; }
            public DateTime StopDateTimeUtc { get; set; }
            /// <summary>
            /// StopDateTimeUtc and SizeMB default to DateTime.MinValue and 0 when their elements
            /// are absent.
            /// </summary>
            public double SizeMB { get; set; }

            //=====================================================================
            public IndividualMeasureFile()
            {
            }

            //=====================================================================
            public IndividualMeasureFile(string fileName)
            {
                // Only the file name is set; the other fields keep their defaults.
                FileName = fileName;
            }

            //=====================================================================
            public string ToXmlString()
            {
                // Written with IndividualMeasureFile as the root element.
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public static IndividualMeasureFile FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // The fallback has every field at its default.
                    return new IndividualMeasureFile();
                }
            }


            //=====================================================================
            public static bool operator ==(IndividualMeasureFile a, IndividualMeasureFile b)
            {
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(IndividualMeasureFile a, IndividualMeasureFile b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    // The four properties declared above are compared.
                    Type t = typeof(IndividualMeasureFile);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            //=====================================================================
            public static IndividualMeasureFile FromXmlStrWithEx(string xmlStr)
            {
                if (xmlStr == null || xmlStr == "") return new IndividualMeasureFile();

                // The root element must be IndividualMeasureFile.
                XmlSerializer serializer = new XmlSerializer(typeof(IndividualMeasureFile));
                StringReader stringReader = new StringReader(xmlStr);
                return (IndividualMeasureFile)serializer.Deserialize(stringReader);
            }
        }

        //=====================================================================
        [Serializable]
        public class IndividualMeasureFileList
        {
            /// <summary>
            /// Entries keep the XML order.
            /// </summary>
            public List<IndividualMeasureFile> List = new List<IndividualMeasureFile>();
            //=====================================================================
            public IndividualMeasureFileList()
            {
            }

            //=====================================================================
            public string ToXmlString()
            {
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public static IndividualMeasureFileList FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // A reply that does not parse yields this empty list.
                    return new IndividualMeasureFileList();
                }
            }


            //=====================================================================
            public static bool operator ==(IndividualMeasureFileList a, IndividualMeasureFileList b)
            {
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(IndividualMeasureFileList a, IndividualMeasureFileList b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    Type t = typeof(IndividualMeasureFileList);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            //=====================================================================
            public static IndividualMeasureFileList FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give an empty list.
                if (xmlStr == null || xmlStr == "") return new IndividualMeasureFileList();

                XmlSerializer serializer = new XmlSerializer(typeof(IndividualMeasureFileList));
                StringReader stringReader = new StringReader(xmlStr);
                return (IndividualMeasureFileList)serializer.Deserialize(stringReader);
            }
        }

        //=====================================================================
        [Serializable]
        public class Template
        {
            //=====================================================================
            public string Format { get; set; }//0=text, costum
            /// <summary>
            /// Template fields are plain strings and an int. Format and Source take whatever text
            /// the camera sends.
            /// </summary>
            public string Source { get; set; }//measurements, surveillance,lane,parameters
            /// <summary>
            /// Value is plain text and is not interpreted here.
            /// </summary>
            public string Value { get; set; }
            /// <summary>
            /// ChannelId is an int and stays 0 when its element is absent.
            /// </summary>
            public int ChannelId { get; set; }

            //=====================================================================
            public Template()
            {
            }
            //=====================================================================
            public string ToXmlString()
            {
                // The four Template properties are written as child elements.
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public static Template FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // The fallback has null strings and ChannelId 0.
                    return new Template();
                }
            }


            //=====================================================================
            public static bool operator ==(Template a, Template b)
            {
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(Template a, Template b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    // Format, Source, Value and ChannelId are compared, the strings ordinally.
                    Type t = typeof(Template);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            //=====================================================================
            public static Template FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give an empty Template.
                if (xmlStr == null || xmlStr == "") return new Template();

                // The root element must be Template.
                XmlSerializer serializer = new XmlSerializer(typeof(Template));
                StringReader stringReader = new StringReader(xmlStr);
                return (Template)serializer.Deserialize(stringReader);
            }
        }

        //=====================================================================
        [Serializable]
        public class TemplateList
        {
            /// <summary>
            /// Templates keep the order they have in the XML.
            /// </summary>
            public List<Template> List = new List<Template>();
            //=====================================================================
            public TemplateList()
            {
            }

            //=====================================================================
            public string ToXmlString()
            {
                // Each Template is written as an element inside List.
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public static TemplateList FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // A bad reply yields this empty list.
                    return new TemplateList();
                }
            }


            //=====================================================================
            public static bool operator ==(TemplateList a, TemplateList b)
            {
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(TemplateList a, TemplateList b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    Type t = typeof(TemplateList);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            //=====================================================================
            public static TemplateList FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give an empty template list.
                if (xmlStr == null || xmlStr == "") return new TemplateList();

                XmlSerializer serializer = new XmlSerializer(typeof(TemplateList));
                StringReader stringReader = new StringReader(xmlStr);
                return (TemplateList)serializer.Deserialize(stringReader);
            }
        }

        //=====================================================================
        [Serializable]
        public class PtzPreset : IComparable
        {
            /// <summary>
            /// Name, ID and InUse are attributes of the preset element. Location is a child element
            /// whose Pan, Tilt and Zoom are attributes.
            /// </summary>
            [XmlAttribute(AttributeName = "Name")]
            public string Name { get; set; }

            /// <summary>
            /// ID is written as an attribute in decimal text.
            /// </summary>
            [XmlAttribute(AttributeName = "ID")]
            public int ID { get; set; }

            /// <summary>
            /// As an attribute the bool is written as lowercase "true" or "false", and only those
            /// forms or 1 and 0 read back.
            /// </summary>
            [XmlAttribute(AttributeName = "InUse")]
            public bool InUse { get; set; }

            /// <summary>
            /// PresetLocation is nested in PtzPreset and is serialized as its Location child
            /// element.
            /// </summary>
            [Serializable]
            public class PresetLocation
            {
                /// <summary>
                /// Attribute doubles are written in invariant form, so a pan of 12.5 appears as
                /// Pan="12.5" whatever the local culture.
                /// </summary>
                [XmlAttribute(AttributeName = "Pan")]
                public double Pan { get; set; }

                [XmlAttribute(AttributeName = "Tilt")]
                public double Tilt { get; set; }

                [XmlAttribute(AttributeName = "Zoom")]
                public double Zoom { get; set; }

                public PresetLocation()
                {
                }

                /// <summary>
                /// The result is 0 when Pan, Tilt and Zoom all match exactly. It is -1 for any
                /// difference, a null argument or another type, and it never returns 1.
                /// </summary>
                public int CompareTo(object that)
                {
                    int ret = 0;

                    if (that == null)
                        ret = -1;
                    else
                    {
                        PresetLocation p = that as PresetLocation;

                        if (p == null) ret = -1;
                        else
                        {
                            // Each mismatch sets ret to -1 and later checks never reset it, so one
                            // difference is enough: pan 10 against 10.0001 already gives -1.
                            if (this.Pan != p.Pan)
                                ret = -1;
                            if (this.Tilt != p.Tilt)
                                ret = -1;
                            if (this.Zoom != p.Zoom)
                                ret = -1;
                        }
                    }
                    return ret;
                }
                //=====================================================================
                public override bool Equals(object obj)
                {
                    // Equals goes through the reflection comparison, not through CompareTo.
                    return MyEquals(obj);
                }

                //=====================================================================
                bool MyEquals(object obj)
                {
                    try
                    {
                        if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                        // Pan, Tilt and Zoom are compared as doubles, so a position must match
                        // exactly.
                        Type t = typeof(PresetLocation);
                        PropertyInfo[] listProp = t.GetProperties();
                        foreach (PropertyInfo prop in listProp)
                        {
                            if (prop.CanRead && prop.CanWrite)
                            {
                                object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                                object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                                if (v1 != null && !v1.Equals(v2)) return false;
                                if (v2 != null && !v2.Equals(v1)) return false;
                            }
                        }
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }

                //=====================================================================
                public override int GetHashCode()
                {
                    return base.GetHashCode();
                }
            }
            /// <summary>
            /// Location is null after deserialization when the element is absent. CreatePtzPreset
            /// always sets it.
            /// </summary>
            public PresetLocation Location { get; set; }

            /// <summary>
            /// MaskBase64 is kept as text; nothing in this class decodes it.
            /// </summary>
            public string MaskBase64 { get; set; }
            /// <summary>
            /// SnapshotBase64 is likewise kept as text.
            /// </summary>
            public string SnapshotBase64 { get; set; }

            //=====================================================================
            public PtzPreset()
            {
            }

            //=====================================================================
            public string ToXmlString()
            {
                // Name, ID and InUse land on the root element as attributes, and Location as a
                // child element with its own attributes.
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public static PtzPreset FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // The fallback has a null Location and a null Name.
                    return new PtzPreset();
                }
            }


            //=====================================================================
            public static bool operator ==(PtzPreset a, PtzPreset b)
            {
                // Preset equality also includes the Base64 mask and snapshot text.
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(PtzPreset a, PtzPreset b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    // Equality covers Location (by PresetLocation value equality), MaskBase64 and
                    // SnapshotBase64. Two presets at the same position with different images are
                    // unequal.
                    Type t = typeof(PtzPreset);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            /// <summary>
            /// Gives 0 when ID, Name, InUse and Location all match and -1 otherwise. Unlike Equals,
            /// it ignores MaskBase64 and SnapshotBase64.
            /// </summary>
            public int CompareTo(object that)
            {
                int ret = 0;
                if (that == null)
                    ret = -1;
                else
                {
                    PtzPreset p = that as PtzPreset;

                    if (p == null) ret = -1;
                    else
                    {
                        // ID and InUse compare by value and Name ordinally, and each of them can
                        // only set ret to -1.
                        if (this.ID != p.ID)
                            ret = -1;
                        if (this.Name != p.Name)
                            ret = -1;
                        if (this.InUse != p.InUse)
                            ret = -1;
                        // Location is compared through PresetLocation.CompareTo, so this preset's
                        // Location must be set before the call.
                        if (this.Location.CompareTo(p.Location) != 0)
                            ret = -1;
                    }

                }
                return ret;
            }

            //=====================================================================
            public static PtzPreset FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give a preset with a null Location.
                if (xmlStr == null || xmlStr == "") return new PtzPreset();

                // The root element must be PtzPreset.
                XmlSerializer serializer = new XmlSerializer(typeof(PtzPreset));
                StringReader stringReader = new StringReader(xmlStr);
                return (PtzPreset)serializer.Deserialize(stringReader);
            }
            /// <summary>
            /// Builds a preset in memory with its position filled in; nothing is sent to the
            /// camera.
            /// </summary>
            public static PtzPreset CreatePtzPreset(String name, int id, bool inUse, double pan, double tilt, double zoom)
            {
                // Location is always created, so presets built here never have a null position.
                // MaskBase64 and SnapshotBase64 stay null and are left out of the XML.
                PtzPreset preset = new PtzPreset();
                preset.Name = name;
                preset.ID = id;
                preset.InUse = inUse;
                preset.Location = new PtzPreset.PresetLocation();
                preset.Location.Pan = pan;
                preset.Location.Tilt = tilt;
                preset.Location.Zoom = zoom;
                return preset;
            }
        }

        //=====================================================================
        [Serializable]
        public class PtzPresetList
        {
            public const int MinXmlStringSize = 31;

            //----------------------------------------
            public List<PtzPreset> List = new List<PtzPreset>();
            //=====================================================================
            public PtzPresetList()
            {
            }

            //=====================================================================
            public string ToXmlString()
            {
                // Each preset is written as a PtzPreset element inside List.
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }

            //=====================================================================
            public static PtzPresetList FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // A reply that cannot be parsed gives this empty list.
                    return new PtzPresetList();
                }
            }


            //=====================================================================
            public static bool operator ==(PtzPresetList a, PtzPresetList b)
            {
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(PtzPresetList a, PtzPresetList b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    Type t = typeof(PtzPresetList);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            //=====================================================================
            public static PtzPresetList FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give an empty preset list.
                if (xmlStr == null || xmlStr == "") return new PtzPresetList();

                // The root element must be PtzPresetList.
                XmlSerializer serializer = new XmlSerializer(typeof(PtzPresetList));
                StringReader stringReader = new StringReader(xmlStr);
                return (PtzPresetList)serializer.Deserialize(stringReader);
            }
        }
        //=====================================================================
        [Serializable]
        public class BBox
        {
            /// <summary>
            /// Attribute names are lowercase in the XML while the properties are capitalised. Only
            /// the AttributeName values matter on the wire.
            /// </summary>
            [XmlAttribute(AttributeName = "top")]
            public int Top { get; set; }

            [XmlAttribute(AttributeName = "bottom")]
            public int Bottom { get; set; }

            [XmlAttribute(AttributeName = "right")]
            public int Right { get; set; }

            [XmlAttribute(AttributeName = "left")]
            public int Left { get; set; }

            //=====================================================================
            public BBox()
            {
            }

            //=====================================================================
            public static BBox FromBoundingBox(BoundingBox b)
            {
                // The four edges are copied one to one; a null argument throws.
                BBox bx = new BBox();
                // Values are copied unchanged, so Bottom - Top on the copy equals the height
                // FromIncidentEx2 computes from the source.
                bx.Top = b.Top;
                bx.Bottom = b.Bottom;
                bx.Right = b.Right;
                bx.Left = b.Left;
                return bx;
            }
        }
        /// <summary>
        /// Image is one picture attached to an Incident, with its type, Base64 JPEG text and time
        /// carried as attributes.
        /// </summary>
        [Serializable]
        public class Image
        {
            /// <summary>
            /// XmlSerializer writes and reads these member names as text in the "type" attribute.
            /// Renaming a member changes the accepted values, and unknown text makes
            /// deserialization throw.
            /// </summary>
            public enum EImageType
            {
                Context,
                ContextBeforeIncident,
                DlConfirmation,
                NotDefined,
            }
            /// <summary>
            /// The enum is stored in the "type" attribute by member name, for example
            /// type="DlConfirmation".
            /// </summary>
            [XmlAttribute(AttributeName = "type")]
            public EImageType ImgType { get; set; }

            /// <summary>
            /// The JPEG travels as Base64 inside an attribute, so the whole image is held in one
            /// attribute value.
            /// </summary>
            [XmlAttribute(AttributeName = "base64Jpeg")]
            public string Base64Jpeg { get; set; }

            /// <summary>
            /// The initialiser runs in the constructor, which XmlSerializer calls before it reads
            /// attributes. An image without a dateTimeUtc attribute therefore carries the time it
            /// was deserialized, not a time from the device.
            /// </summary>
            [XmlAttribute(AttributeName = "dateTimeUtc")]
            public System.DateTime DateTimeUtc = DateTime.UtcNow;

            //=====================================================================
            public Image()
            {
            }

            //=====================================================================
            public Ralvero.Core.Types.Xml.Images.EImgType ToImgType()
            {
                try
                {
                    // Values outside the four named members, such as a cast integer, fall through
                    // to NotDefined.
                    switch (ImgType)
                    {
                        // ContextBeforeIncident is the one case whose target member has a
                        // different name, ContextPrec.
                        case EImageType.ContextBeforeIncident:
                            return Ralvero.Core.Types.Xml.Images.EImgType.ContextPrec;
                        // A single confirmation image maps to DlConfirmation1 here, while
                        // ToIncidentEx2 numbers several of them from DlConfirmation1 upward.
                        case EImageType.DlConfirmation:
                            return Ralvero.Core.Types.Xml.Images.EImgType.DlConfirmation1;
                        case EImageType.Context:
                            return Ralvero.Core.Types.Xml.Images.EImgType.Context;
                        case EImageType.NotDefined:
                            return Ralvero.Core.Types.Xml.Images.EImgType.NotDefined;

                    }
                }
                catch
                {
                }
                return Ralvero.Core.Types.Xml.Images.EImgType.NotDefined;
            }
        }

        //=====================================================================
        [Serializable]
        public class Incident
        {
            /// <summary>
            /// Incident is one incident as exchanged in XML. Property names are element names, and
            /// times are expected in UTC.
            /// </summary>
            public string IncType { get; set; }
            /// <summary>
            /// IncCategory is kept as text, as IncType is.
            /// </summary>
            public string IncCategory { get; set; }
            /// <summary>
            /// LaneId is an int and stays 0 when absent.
            /// </summary>
            public int LaneId { get; set; }
            /// <summary>
            /// This is the preset name as text, not an instance of the PtzPreset class.
            /// </summary>
            public string PtzPreset { get; set; }
            public DateTime StartDateTimeUtc { get; set; }
            public DateTime EventDateTimeUtc { get; set; }
            /// <summary>
            /// StopDateTimeUtc stays DateTime.MinValue when its element is absent.
            /// </summary>
            public DateTime StopDateTimeUtc { get; set; }
            /// <summary>
            /// SeqName passes through every conversion unchanged.
            /// </summary>
            public string SeqName { get; set; }
            /// <summary>
            /// Height and Width are filled by FromIncidentEx2 from the first bounding box.
            /// </summary>
            public int Height { get; set; }
            public int Width { get; set; }
            /// <summary>
            /// Line and Column are the incident position. FromIncidentEx2 takes them from IncY and
            /// IncX, and ToIncidentEx gives them back as incLig and incCol.
            /// </summary>
            public int Line { get; set; }
            public int Column { get; set; }
            public int DurationSec { get; set; }
            /// <summary>
            /// The context image travels as one Base64 JPEG string.
            /// </summary>
            public string Base64JPEGImage { get; set; }
            /// <summary>
            /// BBoxes and Images are public fields. XmlSerializer still writes and reads them, but
            /// the reflection-based equality below reads properties only, so these two lists take
            /// no part in ==.
            /// </summary>
            public List<BBox> BBoxes = new List<BBox>();
            public List<Image> Images = new List<Image>();

            //=====================================================================
            public Incident()
            {
            }

            //=====================================================================
            public static Incident FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // The fallback has null strings, zero numbers, DateTime.MinValue times and
                    // empty lists.
                    return new Incident();
                }
            }

            //=====================================================================
            public static Incident FromIncidentEx2(IncidentsEx2 inc)
            {
                // Fields not set here (PtzPreset, DurationSec, Base64JPEGImage, Images) keep their
                // defaults. Null strings are left out when the incident is serialized.
                Incident ids = new Incident();
                ids.LaneId = inc.LaneId;
                // IncType and IncCategory are reduced to their ToString text, and ToIncidentEx and
                // ToIncidentEx2 rebuild objects from that text.
                ids.IncType = inc.IncType.ToString();
                ids.IncCategory = inc.IncCategory.ToString();
                // ToUniversalTime treats a value of Kind Unspecified as local time and converts a
                // Local value. A value already marked Utc is left unchanged. Start, stop and event
                // times all follow this rule.
                ids.StartDateTimeUtc = inc.StartInc.ToUniversalTime();
                ids.StopDateTimeUtc = inc.StopInc.ToUniversalTime();
                ids.EventDateTimeUtc = inc.StartEvt.ToUniversalTime();
                // IncY becomes Line and IncX becomes Column.
                ids.Line = inc.IncY;
                ids.Column = inc.IncX;
                // Only the first bounding box feeds Height and Width. With no boxes both stay 0.
                if (inc.BoundingBoxes.Count > 0)
                {
                    // Height is Bottom - Top: a box from top 40 to bottom 100 gives 60.
                    ids.Height = inc.BoundingBoxes[0].Bottom - inc.BoundingBoxes[0].Top;
                    // Width is Right - Left on the same box: left 20 and right 80 give 60.
                    ids.Width = inc.BoundingBoxes[0].Right - inc.BoundingBoxes[0].Left;
                }
                // Every box is copied in source order, including the first one already used above.
                foreach (Ralvero.Core.Types.BoundingBox bbox in inc.BoundingBoxes)
                {
                    ids.BBoxes.Add(BBox.FromBoundingBox(bbox));
                }
                // SeqName is copied as is; a null name is omitted from the XML.
                ids.SeqName = inc.SeqName;
                return ids;
            }

            //=====================================================================
            public string ToXmlString()
            {
                // Incident XML from this method keeps the declaration, unlike the two incident
                // list types.
                StringWriter stringWriter = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(stringWriter, this);
                return stringWriter.ToString();
            }


            //=====================================================================
            public static bool operator ==(Incident a, Incident b)
            {
                // Incident equality is decided by MyEquals, which reads properties only.
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(Incident a, Incident b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    // Equality covers the public read/write properties of Incident. That includes
                    // the Base64 image text, so two reports that differ only in image bytes are
                    // unequal.
                    Type t = typeof(Incident);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            //=====================================================================
            public IncidentEx ToIncidentEx(int cameraId)
            {
                // A new IncidentEx is filled from the XML fields. cameraId comes from the caller
                // because the XML carries none.
                IncidentEx inc = new IncidentEx();
                // A converted incident always starts as unfinished. This method never sets
                // incFinished to true.
                inc.incFinished = false;
                // The type object is rebuilt from its text form.
                inc.type = new Ralvero.Core.Types.Aid.IncType(this.IncType);
                inc.category = new Ralvero.Core.Types.Aid.IncCategory(IncCategory);
                inc.cameraId = cameraId;
                inc.laneId = LaneId;
                // The XML PtzPreset string becomes the preset name of the converted incident.
                inc.presetName = this.PtzPreset;

                // ToLocalTime treats a value of Kind Unspecified as UTC, so a time read without
                // offset is still shifted. Rebuilding from the fields drops the milliseconds and
                // leaves Kind Unspecified: 12:00:05.750 UTC at UTC+1 becomes 13:00:05.
                DateTime dt = StartDateTimeUtc.ToLocalTime();
                inc.startTime = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);

                // The event time follows the same rule: converted to local time and truncated to
                // whole seconds.
                DateTime evtLocal = EventDateTimeUtc.ToLocalTime();
                inc.evtTime = new DateTime(evtLocal.Year, evtLocal.Month, evtLocal.Day, evtLocal.Hour, evtLocal.Minute, evtLocal.Second);

                // The stop time is truncated the same way. A default StopDateTimeUtc,
                // DateTime.MinValue, may convert to a value near the minimum and is kept as is.
                DateTime endLocal = StopDateTimeUtc.ToLocalTime();
                inc.endTime = new DateTime(endLocal.Year, endLocal.Month, endLocal.Day, endLocal.Hour, endLocal.Minute, endLocal.Second);

                // seqName is copied unchanged, null included.
                inc.seqName = SeqName;
                // The context image is decoded only when Base64 text is present; otherwise
                // imageContext keeps its default.
                if (!string.IsNullOrEmpty(Base64JPEGImage))
                    inc.imageContext = new Ralvero.Core.Types.Xml.Images(cameraId, Ralvero.Core.Syst.Imaging.BitmapFromBase64String(this.Base64JPEGImage));
                // Line becomes incLig and Column becomes incCol.
                inc.incLig = Line;
                inc.incCol = Column;
                return inc;
            }

            //=====================================================================
            public Ralvero.Core.Types.IncidentsEx2 ToIncidentEx2(int cameraId, string ip)
            {
                // A fresh IncidentsEx2 is filled, with the camera id and computer address taken
                // from the caller.
                Ralvero.Core.Types.IncidentsEx2 inc = new Ralvero.Core.Types.IncidentsEx2();
                inc.CameraId = cameraId;
                inc.ComputerIp = ip;
                inc.IncType = new Ralvero.Core.Types.Aid.IncType(this.IncType);
                inc.IncCategory = new Ralvero.Core.Types.Aid.IncCategory(this.IncCategory);
                inc.LaneId = this.LaneId;
                // These times go back to local here, the reverse of FromIncidentEx2. A round trip
                // keeps the instant but not the Kind the caller started with.
                inc.StartEvt = this.EventDateTimeUtc.ToLocalTime();
                inc.StartInc = this.StartDateTimeUtc.ToLocalTime();
                inc.StopInc = this.StopDateTimeUtc.ToLocalTime();
                // Line and Column go back to IncY and IncX, the reverse of FromIncidentEx2.
                inc.IncY = this.Line;
                inc.IncX = this.Column;
                // Unlike ToIncidentEx, ImgContext is built even when Base64JPEGImage is null or
                // empty, and the decoder's handling of that text decides the result.
                inc.ImgContext = new Ralvero.Core.Types.Xml.Images(cameraId, Ralvero.Core.Syst.Imaging.BitmapFromBase64String(this.Base64JPEGImage));
                inc.SeqName = this.SeqName;
                // cpt counts only the images actually added, so it always equals the offset of the
                // next confirmation slot.
                int cpt = 0;
                Ralvero.Core.Types.Xml.Images ims;
                // Only DlConfirmation images are copied, oldest first. Context and other image
                // types in Images are dropped here. Sorting by DateTimeUtc makes the numbering
                // independent of the order in the XML.
                foreach (Image img in Images.Where(i => i.ImgType == Image.EImageType.DlConfirmation).OrderBy(j => j.DateTimeUtc))
                {
                    ims = new Ralvero.Core.Types.Xml.Images(cameraId, Ralvero.Core.Syst.Imaging.BitmapFromBase64String(img.Base64Jpeg));
                    // The time from the image's dateTimeUtc attribute is kept on the converted
                    // image.
                    ims.ImgDateTimeUtc = img.DateTimeUtc;
                    // This is enum arithmetic. The n-th confirmation image, counted from zero in
                    // time order, gets DlConfirmation1 plus n. With three images the
                    // types are _1, _1 + 1 and _1 + 2, so the result depends on the confirmation
                    // members being consecutive in EImgType.
                    ims.ImgType = Ralvero.Core.Types.Xml.Images.EImgType.DlConfirmation1 + cpt;
                    inc.Images.Add(ims);
                    cpt++;
                }

                // Boxes are copied field by field in list order. A camera reply without boxes
                // leaves the list empty.
                Ralvero.Core.Types.BoundingBox bb;
                foreach (BBox b in this.BBoxes)
                {
                    // Each box becomes a new BoundingBox with the same four edges.
                    bb = new Ralvero.Core.Types.BoundingBox();
                    bb.Top = b.Top;
                    bb.Bottom = b.Bottom;
                    bb.Left = b.Left;
                    bb.Right = b.Right;
                    inc.BoundingBoxes.Add(bb);
                }

                return inc;
            }

            //=====================================================================
            public static Incident FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give an Incident with empty BBoxes and Images lists.
                if (xmlStr == null || xmlStr == "") return new Incident();

                // The root element must be Incident.
                XmlSerializer serializer = new XmlSerializer(typeof(Incident));
                StringReader stringReader = new StringReader(xmlStr);
                return (Incident)serializer.Deserialize(stringReader);
            }

            //=====================================================================
            public override string ToString()
            {
                // The summary is built by concatenation and shows no image bytes, only the Base64
                // length.
                String str = "";
                if (IncType != null) str += "IncType=" + IncType.ToString(); else str += "IncType=null";
                // Times show only the time of day in the current culture's long time format; the
                // date is not shown.
                if (StartDateTimeUtc != null) str += "StartDateTimeUtc=" + StartDateTimeUtc.ToLongTimeString(); else str += "StartDateTimeUtc=null";
                if (EventDateTimeUtc != null) str += "EventDateTimeUtc=" + EventDateTimeUtc.ToLongTimeString(); else str += "EventDateTimeUtc=null";
                // A 4000-character Base64 string shows as Base64JPEGImageLength=4000.
                if (Base64JPEGImage != null) str += "Base64JPEGImageLength=" + Base64JPEGImage.Length.ToString(); else str += "Base64JPEGImage=null";
                // BBoxes and Images start as empty lists, so their counts appear unless one was
                // set to null.
                if (BBoxes != null) str += " BBoxesCount=" + BBoxes.Count.ToString(); else str += " BBoxes=null";
                if (Images != null) str += " ImagesCount=" + Images.Count.ToString(); else str += " Images=null";

                return str;
            }
        }

        //=====================================================================
        [Serializable]
        public class StartedIncidentList
        {
            /// <summary>
            /// Incidents keep the XML order, which is also the order of the converted list.
            /// </summary>
            public List<Incident> List = new List<Incident>();

            //=====================================================================
            public StartedIncidentList()
            {
            }

            //=====================================================================
            public string ToXmlString()
            {
                // The serializer is built for the runtime type.
                XmlSerializer serializer = new XmlSerializer(this.GetType());

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;
                // Indenting makes the text multi-line; readers must accept whitespace between
                // elements.
                settings.Indent = true;
                // No XML declaration is written, so the text carries no encoding label. The
                // Encoding setting does not change text written to a StringWriter.
                settings.OmitXmlDeclaration = true;
                using (StringWriter stringWriter = new StringWriter())
                {
                    // The inner using disposes the XmlWriter, which flushes it into the
                    // StringWriter before ToString reads it. Reading inside the inner block can
                    // return truncated text.
                    using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter, settings))
                    {
                        serializer.Serialize(xmlWriter, this);
                    }

                    return stringWriter.ToString();
                }
            }

            //=====================================================================
            public static StartedIncidentList FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // This never throws; a reply that does not parse yields an empty list.
                    return new StartedIncidentList();
                }
            }


            //=====================================================================
            public static bool operator ==(StartedIncidentList a, StartedIncidentList b)
            {
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(StartedIncidentList a, StartedIncidentList b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    Type t = typeof(StartedIncidentList);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            //=====================================================================
            public static StartedIncidentList FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give an empty started-incident list.
                if (xmlStr == null || xmlStr == "") return new StartedIncidentList();

                // The root element must be StartedIncidentList.
                XmlSerializer serializer = new XmlSerializer(typeof(StartedIncidentList));
                StringReader stringReader = new StringReader(xmlStr);
                return (StartedIncidentList)serializer.Deserialize(stringReader);
            }
        }

        //=====================================================================
        [Serializable]
        public class IncidentList
        {
            public const int MinXmlStringSize = 29;

            /// <summary>
            /// Incidents keep the XML order.
            /// </summary>
            public List<Incident> List = new List<Incident>();

            //=====================================================================
            public IncidentList()
            {
            }

            //=====================================================================
            public string ToXmlString()
            {
                XmlSerializer serializer = new XmlSerializer(this.GetType());

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;
                settings.Indent = true;
                // Like StartedIncidentList, the output has no declaration and is indented.
                settings.OmitXmlDeclaration = true;
                using (StringWriter stringWriter = new StringWriter())
                {
                    // Disposing the writer before reading flushes all pending output into the
                    // string.
                    using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter, settings))
                    {
                        serializer.Serialize(xmlWriter, this);
                    }

                    return stringWriter.ToString();
                }
            }

            //=====================================================================
            public static IncidentList FromXmlStr(string xmlStr)
            {
                try
                {
                    return FromXmlStrWithEx(xmlStr);
                }
                catch
                {
                    // A malformed incident list is reported as an empty one.
                    return new IncidentList();
                }
            }


            //=====================================================================
            public static bool operator ==(IncidentList a, IncidentList b)
            {
                if ((object)a != null && (object)b == null) return false;
                if ((object)a == null && (object)b != null) return false;
                if ((object)a == null && (object)b == null) return true;
                return a.MyEquals(b);
            }

            //=====================================================================
            public static bool operator !=(IncidentList a, IncidentList b)
            {
                if ((object)a != null && (object)b == null) return true;
                if ((object)a == null && (object)b != null) return true;
                if ((object)a == null && (object)b == null) return false;
                return !a.MyEquals(b);
            }

            //=====================================================================
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            //=====================================================================
            bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull")) return false;

                    Type t = typeof(IncidentList);
                    PropertyInfo[] listProp = t.GetProperties();
                    foreach (PropertyInfo prop in listProp)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            object v1 = t.GetProperty(prop.Name).GetValue(this, null);
                            object v2 = t.GetProperty(prop.Name).GetValue(obj, null);

                            if (v1 != null && !v1.Equals(v2)) return false;
                            if (v2 != null && !v2.Equals(v1)) return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            //=====================================================================
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            //=====================================================================
            public static IncidentList FromXmlStrWithEx(string xmlStr)
            {
                // Null and "" give an empty incident list.
                if (xmlStr == null || xmlStr == "") return new IncidentList();

                // The root element must be IncidentList.
                XmlSerializer serializer = new XmlSerializer(typeof(IncidentList));
                StringReader stringReader = new StringReader(xmlStr);
                return (IncidentList)serializer.Deserialize(stringReader);
            }
        }

        //=====================================================================
        public enum COMMAND
        {
            /// <summary>
            /// Each member name is sent as the request path through ToString(), so renaming,
            /// recasing or retyping a member changes the URL the camera receives. Only the names
            /// matter; the numeric values are never sent. "Commands" keeps its capital C because
            /// ResetToDefault posts to exactly that path.
            /// </summary>
            getcurrentpreset,
            getprotocolversion,
            /// <summary>
            /// getsnap is the command whose reply GetSnap reads as image bytes.
            /// </summary>
            getsnap,
            getmask,
            /// <summary>
            /// getmaskwithpresetname and getmaskwithfilename are never sent as paths. They only
            /// serve as lookup keys in GetMethodPrototype and GetMethodExample, which map them to
            /// getmask with a presetname or filename query.
            /// </summary>
            getmaskwithpresetname,
            getmaskwithfilename,
            /// <summary>
            /// setmask carries the mask document as the request body.
            /// </summary>
            setmask,
            /// <summary>
            /// getstartedincidentlist is read by GetOnGoingIncidentList and converted to IncidentEx
            /// items.
            /// </summary>
            getstartedincidentlist,
            getincidentlist,

            /// <summary>
            /// subscription takes its parameters in the query string that Subscription builds.
            /// </summary>
            subscription,
            removesubscription,
            checksubscription,
            getsubscriptionlist,

            /// <summary>
            /// gettuning and settuning exchange Tuning XML.
            /// </summary>
            gettuning,
            settuning,

            /// <summary>
            /// getinfo and getstatus are the first two requests GetIpCameraInfoG makes.
            /// </summary>
            getinfo,
            getstatus,
            /// <summary>
            /// getutctime and setutctime carry the camera clock as separate date and time text.
            /// </summary>
            getutctime,
            setutctime,
            gettimezone,
            settimezone,

            /// <summary>
            /// startuser and stopuser are sent as bare paths with no query or body.
            /// </summary>
            startuser,
            stopuser,
            getvideocliplist,
            getstreamlist,

            /// <summary>
            /// getconfig and setconfig use the config form of Tuning XML, not the tuning form.
            /// </summary>
            getconfig,
            setconfig,
            getlogfilelist,
            getlogfile,
            dbggetbugreport,
            /// <summary>
            /// resetcameramotion is sent by ResetCameraMove.
            /// </summary>
            resetcameramotion,
            /// <summary>
            /// resetsoftrebootcnt is sent by ResetRebootCnt.
            /// </summary>
            resetsoftrebootcnt,
            reboot,
            reset,
            /// <summary>
            /// reinit is sent by ReInit.
            /// </summary>
            reinit,

            getindividualmeasurefile,
            getindividualmeasurefilelist,

            getmeasure,
            getmeasurefilelist,
            getmeasurefile,

            getlegalnotice,

            getctcloudjson,

            getfilelist,

            /// <summary>
            /// triggerincident gets its query appended by TriggerIncident.
            /// </summary>
            triggerincident,
            /// <summary>
            /// getptzpresetlist may carry includeimage and includemask flags.
            /// </summary>
            getptzpresetlist,
            Commands
        }


        //=====================================================================
        public static bool Subscription(string ip, int port, string user, string pwd, int serverHttpPort, string serverUser, string serverPwd, int subscriptionTimeOutSec, int serverFtpPort, string serverFtpUser, string serverFtpPwd)
        {
            try
            {
                //===================================
                // /subscription?port=<number>&user=<username>&pass=<password>&timeout=<duration>&ftpport=<ftpport>&ftpuser=<ftpuser>&ftppass=<ftppass>
                String method = COMMAND.subscription.ToString() + "?";
                bool isFirst = true;

                // isFirst is still true here because port is always the first parameter. The flag
                // keeps the separator rule the same for each optional parameter.
                if (!isFirst) method += "&";
                // With port 8080 the method so far reads "subscription?port=8080", and every later
                // parameter is therefore preceded by '&'.
                method += "port=" + serverHttpPort;
                isFirst = false;

                // Credentials are sent when either is non-null: user "op" with a null password
                // adds "&user=op&pass=".
                if (serverUser != null || serverPwd != null)
                {
                    if (!isFirst) method += "&";
                    // EscapeDataString percent-encodes '&', '=' and spaces, so a credential stays
                    // one query value. Null server credentials are sent as empty values.
                    method += "user=" + Uri.EscapeDataString(serverUser ?? "") + "&" + "pass=" + Uri.EscapeDataString(serverPwd ?? "");
                    isFirst = false;
                }
                // A timeout of zero or less leaves the parameter out of the request.
                if (subscriptionTimeOutSec > 0)
                {
                    if (!isFirst) method += "&";
                    // A timeout of 120 adds "&timeout=120".
                    method += "timeout=" + subscriptionTimeOutSec;
                    isFirst = false;
                }
                // FTP parameters are added only when the port is positive and the user is not
                // blank. For port 18001 and user "seq" without password the method gains
                // "&ftpport=18001&ftpuser=seq".
                if (serverFtpPort > 0 && serverFtpUser != null && serverFtpUser.Trim() != "")
                {
                    if (!isFirst) method += "&";
                    // Port and user travel together. Only the user needs escaping, since the port
                    // is an int.
                    method += "ftpport=" + serverFtpPort + "&" + "ftpuser=" + Uri.EscapeDataString(serverFtpUser);
                    // A blank or whitespace-only password drops just the ftppass parameter and
                    // keeps port and user.
                    if (serverFtpPwd != null && serverFtpPwd.Trim() != "")
                        method += "&" + "ftppass=" + Uri.EscapeDataString(serverFtpPwd);
                }
                //===================================
                HttpWebRequest request = HttpXCamProtocol.GetWebRequest(ip, port, user, pwd, method);
                // The reply is kept for HasSucceeded, which also receives the full method string
                // with its query.
                String response = HttpXCamProtocol.GetWebResponse(request);

                // Success depends on HasSucceeded reading the reply text. Network and HTTP errors
                // throw and are returned as false, so false does not tell a refusal from an
                // unreachable camera.
                return HttpXCamProtocol.HasSucceeded(response, ip, method);
            }
            catch
            {
                return false;
            }
        }

        //=====================================================================
        public static bool CheckSubscription(string ip, int port, string user, string pwd)
        {
            try
            {
                // Success depends only on HasSucceeded reading the reply; any exception gives
                // false.
                String method = COMMAND.checksubscription.ToString();
                // The path is the bare command name, with no query or body.
                HttpWebRequest request = HttpXCamProtocol.GetWebRequest(ip, port, user, pwd, method);
                String response = HttpXCamProtocol.GetWebResponse(request);

                return HttpXCamProtocol.HasSucceeded(response, ip, method);
            }
            catch
            {
                return false;
            }
        }

        //=====================================================================
        public static bool RemoveSubscription(string ip, int port, string user, string pwd)
        {
            try
            {
                // Removal follows the same rule: an error or an unsuccessful reply both give
                // false.
                String method = COMMAND.removesubscription.ToString();
                // As with checksubscription, the path is the bare command name.
                HttpWebRequest request = HttpXCamProtocol.GetWebRequest(ip, port, user, pwd, method);
                String response = HttpXCamProtocol.GetWebResponse(request);

                return HttpXCamProtocol.HasSucceeded(response, ip, method);
            }
            catch
            {
                return false;
            }
        }

        //=====================================================================
        public static SubscriptionList GetSubscriptionList(string ip, int port, string user, string pwd)
        {
            try
            {
                String method = COMMAND.getsubscriptionlist.ToString();
                HttpWebRequest request = HttpXCamProtocol.GetWebRequest(ip, port, user, pwd, method);
                String response = HttpXCamProtocol.GetWebResponse(request);

                // A bad body yields an empty list, not null. Null means the request failed, and
                // GetIpCameraInfoG relies on that.
                return SubscriptionList.FromXmlStr(response);
            }
            catch
            {
                // Null is the failure signal that makes GetIpCameraInfoG skip the
                // CONNECTEDCOMPUTERS tag.
                return null;
            }
        }

        //=====================================================================
        public static Info GetInfo(string ip, int port, string user, string pwd, int timeOutMSec = -1)
        {
            try
            {
                String method = COMMAND.getinfo.ToString();
                HttpWebRequest request = HttpXCamProtocol.GetWebRequest(ip, port, user, pwd, method);
                // A timeout of zero or less keeps whatever timeout GetWebRequest set.
                if (timeOutMSec > 0)
                {
                    // The timeout applies to this request only.
                    request.Timeout = timeOutMSec;
                }

                String response = HttpXCamProtocol.GetWebResponse(request);
                Info info = Info.FromXmlStr(response);
                if (info == null)
                    info = new Info();
                // After a completed request the returned Info is never null.
                return info;
            }
            catch
            {
                // Null means the request failed, and GetIpCameraInfoG turns that into the error
                // flag.
                return null;
            }
        }

        //=====================================================================
        public static Status GetStatus(string ip, int port, string user, string pwd, int timeOutMSec = -1, bool hideException = true)
        {
            try
            {
                String method = COMMAND.getstatus.ToString();
                // Request failures return null unless hideException is false. A body that does not
                // parse returns an empty Status instead.
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                if (timeOutMSec > 0)
                {
                    request.Timeout = timeOutMSec;
                }

                String response = HttpXCamProtocol.GetWebResponse(request);
                Status status = Status.FromXmlStr(response);
                // This check makes sure a completed request never returns a null Status.
                if (status == null)
                {
                    status = new Status();
                }

                return status;
            }
            catch
            {
                // The bare throw keeps the original stack trace.
                if (hideException)
                    return null;
                else
                    throw;
            }
        }

        //=====================================================================
        public static List<IncidentEx> GetOnGoingIncidentList(string ip, int port, string user, string pwd, int cameraId)
        {
            try
            {
                String method = COMMAND.getstartedincidentlist.ToString();
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                String response = HttpXCamProtocol.GetWebResponse(request);

                // cameraId is stamped on every converted incident.
                return XmlStringStartedIncidentListToIncidentList(response, cameraId);
            }
            catch
            {
                // On any failure the result is an empty list, never null.
                return new List<IncidentEx>();
            }
        }

        //=====================================================================
        public static List<Incident> GetIncidentList(string ip, int port, string user, string pwd, bool includeImage, int timeOutMSec = -1, bool hideException = true)
        {
            try
            {
                String method = COMMAND.getincidentlist.ToString();
                // The incident list uses a lowercase "true" literal, unlike the capitalised flags
                // of the preset list.
                if (includeImage)
                    method += "?includeimage=true";
                // With includeImage the path becomes "getincidentlist?includeimage=true".
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                if (timeOutMSec > 0)
                {
                    request.Timeout = timeOutMSec;
                }
                String response = HttpXCamProtocol.GetWebResponse(request);

                // Parse errors are absorbed by FromXmlStr and give an empty list. hideException
                // governs only failures of the request itself.
                return IncidentList.FromXmlStr(response).List;
            }
            catch
            {
                if (hideException)
                    return new List<Incident>();
                else
                    throw;
            }
        }

        //=====================================================================
        public static bool SetMask(string ip, int port, string user, string pwd, CT_Mask mask, int timeOutMSec = -1)
        {
            // There is no catch here: transport errors and a null mask reach the caller. The body
            // is the inner XML of the mask document.
            String method = COMMAND.setmask.ToString();
            HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, mask.ToXmlDoc().InnerXml);
            if (timeOutMSec > 0)
            {
                request.Timeout = timeOutMSec;
            }

            String response = HttpXCamProtocol.GetWebResponse(request);

            // HasSucceeded decides the result from the reply text and the setmask method name.
            return HttpXCamProtocol.HasSucceeded(response, ip, method);
        }

        //=====================================================================
        public static CT_Mask GetMask(string ip, int port, string user, string pwd, bool isXCamNg, int timeOutMSec = -1, bool hideException = true)
        {
            try
            {
                String method = COMMAND.getmask.ToString();
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                if (timeOutMSec > 0)
                {
                    request.Timeout = timeOutMSec;
                }

                String response = HttpXCamProtocol.GetWebResponse(request);

                XmlDocument xmlDoc = new XmlDocument();
                // LoadXml throws on text that is not well-formed XML, and that error follows the
                // hideException rule. After loading, only the first child node's markup is handed
                // on, not the whole document.
                xmlDoc.LoadXml(response);

                // isXCamNg is passed through unchanged to the CT_Mask constructor.
                CT_Mask mask = new CT_Mask(xmlDoc.FirstChild.OuterXml, isXCamNg);

                return mask;
            }
            catch
            {
                if (hideException)
                    return null;
                else
                    throw;
            }
        }


        //=====================================================================
        public static Tuning GetTuning(string ip, int port, string user, string pwd)
        {
            try
            {
                String method = COMMAND.gettuning.ToString();
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                String response = HttpXCamProtocol.GetWebResponse(request);

                // The cast to string picks the Tuning constructor whose second parameter is a
                // string.
                return new Tuning(response, (string)null);
            }
            catch
            {
                // Null covers both a transport failure and a Tuning constructor that throws.
                return null;
            }
        }

        //=====================================================================
        public static bool SetTuning(string ip, int port, string user, string pwd, Tuning tuning)
        {
            // There is no catch here: failures and a null tuning propagate to the caller.
            String method = COMMAND.settuning.ToString();
            HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, tuning.ToXmlString());
            String response = HttpXCamProtocol.GetWebResponse(request);

            return HttpXCamProtocol.HasSucceeded(response, ip, method);
        }

        //=====================================================================
        /// <summary>
        /// Returns the last snapshot of the camera (/getsnap).
        /// </summary>
        public static System.Drawing.Image GetSnap(string ip, int port, string user, string pwd, int timeOutMSec = -1, bool hideException = true)
        {
            try
            {
                String method = COMMAND.getsnap.ToString();
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                if (timeOutMSec > 0)
                {
                    request.Timeout = timeOutMSec;
                }

                System.Drawing.Image img = null;
                // GetResponse is used directly because the image decoder needs the binary body
                // stream, while GetWebResponse yields text.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    Stream stream = response.GetResponseStream();
                    // The body is decoded as an image. A reply that is not an image throws and
                    // follows the hideException rule.
                    img = System.Drawing.Image.FromStream(stream);
                    response.Close();
                }

                // img is set whenever the using block finishes, because FromStream either returns
                // an image or throws.
                return img;
            }
            catch
            {
                if (hideException)
                    return null;
                else
                    throw;
            }
        }

        //=====================================================================
        public static DateTime GetUtcDateTime(string ip, int port, string user, string pwd)
        {
            try
            {
                String method = COMMAND.getutctime.ToString();
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                String response = HttpXCamProtocol.GetWebResponse(request);

                UTCTime utc = UTCTime.FromXmlStr(response);
                // DateTime.Parse uses the current culture, so the device's date and time text must
                // be readable in it. The result has Kind Unspecified even though it holds UTC. A
                // failed request, or an empty UTCTime whose null parts give " ", ends in
                // DateTime.MinValue.
                return DateTime.Parse(utc.Date + " " + utc.Time);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        //=====================================================================
        public static bool SetUtcDateTime(string ip, int port, string user, string pwd, DateTime utcDateTime)
        {
            try
            {
                // Fields are padded by hand instead of with a format string, so the '/' and ':'
                // separators never follow the current culture. A time of 9:05:03 gives "09:05:03".
                string date = utcDateTime.Year.ToString("0000") + "/" + utcDateTime.Month.ToString("00") + "/" + utcDateTime.Day.ToString("00");
                string time = utcDateTime.Hour.ToString("00") + ":" + utcDateTime.Minute.ToString("00") + ":" + utcDateTime.Second.ToString("00");

                // Kind is not checked or converted. The caller must pass a value already in UTC,
                // and fractions of a second are dropped.
                String method = COMMAND.setutctime.ToString() + "?date=" + date + "&time=" + time;
                // The '/' and ':' characters go into the query unescaped.
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                String response = HttpXCamProtocol.GetWebResponse(request);

                return HttpXCamProtocol.HasSucceeded(response, ip, method);
            }
            catch
            {
                return false;
            }
        }

        //=====================================================================

        public static TimeZoneOffset GetTimeZoneOffset(string ip, int port, string user, string pwd)
        {
            try
            {
                String method = COMMAND.gettimezone.ToString();
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                String response = HttpXCamProtocol.GetWebResponse(request);
                // A bad reply yields the default offset from the constructor rather than null.
                // Null comes only from a failed request.
                TimeZoneOffset timeZoneOffset = TimeZoneOffset.FromXmlStr(response);

                return timeZoneOffset;
            }
            catch
            {
                // Null here means the request failed.
                return null;
            }
        }

        //=====================================================================
        public static bool SetTimeZoneOffset(string ip, int port, string user, string pwd, TimeZoneOffset timeZoneOffset)
        {
            try
            {
                String method = COMMAND.settimezone.ToString();
                // The offset is posted as the XML body, not as a query parameter.
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, timeZoneOffset.ToXmlString());
                String response = HttpXCamProtocol.GetWebResponse(request);

                return HttpXCamProtocol.HasSucceeded(response, ip, method);
            }
            catch
            {
                // A null timeZoneOffset also ends here, since its ToXmlString call throws inside
                // the try.
                return false;
            }
        }

        //=====================================================================
        public static bool StartUserRecord(string ip, int port, string user, string pwd)
        {
            try
            {
                // An exception and an unsuccessful reply both end in false.
                String method = COMMAND.startuser.ToString();
                // No query or body is sent with startuser.
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                String response = HttpXCamProtocol.GetWebResponse(request);
                return HttpXCamProtocol.HasSucceeded(response, ip, method);
            }
            catch
            {
                return false;
            }
        }

        //=====================================================================
        public static bool StopUserRecord(string ip, int port, string user, string pwd)
        {
            try
            {
                String method = COMMAND.stopuser.ToString();
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                String response = HttpXCamProtocol.GetWebResponse(request);

                return HttpXCamProtocol.HasSucceeded(response, ip, method);
            }
            catch
            {
                return false;
            }
        }

        //=====================================================================
        public static StreamSourceList GetStreamList(string ip, int port, string user, string pwd)
        {
            try
            {
                String method = COMMAND.getstreamlist.ToString();
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                String response = HttpXCamProtocol.GetWebResponse(request);

                // A bad body gives an empty StreamSourceList. Null comes only from a failed
                // request.
                return StreamSourceList.FromXmlStr(response);
            }
            catch
            {
                // GetIpCameraInfoG passes this null to GetVideoInput, which then builds an input
                // with no encoders.
                return null;
            }
        }

        //=====================================================================
        public static Tuning GetConfig(string ip, int port, string user, string pwd, int timeOutMSec = -1, bool hideException = true)
        {
            try
            {
                String method = COMMAND.getconfig.ToString();
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                // The timeout applies to this request only.
                if (timeOutMSec > 0)
                {
                    request.Timeout = timeOutMSec;
                }

                String response = HttpXCamProtocol.GetWebResponse(request);

                // Exceptions from FromConfigXmlString are caught as well and follow the
                // hideException rule.
                return Tuning.FromConfigXmlString(response);
            }
            catch
            {
                if (hideException)
                    return null;
                else
                    throw;
            }
        }

        //=====================================================================
        public static bool SetConfig(string ip, int port, string user, string pwd, Tuning cfg, int timeOutMSec = -1)
        {
            // There is no catch here: failures and a null configuration propagate to the caller.
            String method = COMMAND.setconfig.ToString();
            // The body is the config form, ToConfigXmlString, which pairs with the
            // FromConfigXmlString parse in GetConfig.
            HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, cfg.ToConfigXmlString());
            if (timeOutMSec > 0)
            {
                request.Timeout = timeOutMSec;
            }

            String response = HttpXCamProtocol.GetWebResponse(request);

            return HttpXCamProtocol.HasSucceeded(response, ip, method);
        }

        //=====================================================================
        public static bool ResetCameraMove(string ip, int port, string user, string pwd)
        {
            try
            {
                // Failures of every kind collapse to false.
                String method = COMMAND.resetcameramotion.ToString();
                // The path is the bare resetcameramotion name.
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                String response = HttpXCamProtocol.GetWebResponse(request);

                return HttpXCamProtocol.HasSucceeded(response, ip, method);
            }
            catch
            {
                return false;
            }
        }

        //=====================================================================
        public static bool ReInit(string ip, int port, string user, string pwd)
        {
            try
            {
                // Any exception gives false, so false cannot tell an unreachable camera from a
                // refusal.
                String method = COMMAND.reinit.ToString();
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                String response = HttpXCamProtocol.GetWebResponse(request);

                return HttpXCamProtocol.HasSucceeded(response, ip, method);
            }
            catch
            {
                return false;
            }
        }

        //=====================================================================
        public static bool ResetRebootCnt(string ip, int port, string user, string pwd)
        {
            try
            {
                // The same false covers both transport errors and an unsuccessful reply.
                String method = COMMAND.resetsoftrebootcnt.ToString();
                // The path is resetsoftrebootcnt, the COMMAND name, with no query.
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                String response = HttpXCamProtocol.GetWebResponse(request);

                return HttpXCamProtocol.HasSucceeded(response, ip, method);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// /triggerincident?inctype=[INCTYPESTR]&amp;laneid=[LANEID]&amp;durationSec=[DURANTIONSEC]
        /// </summary>
        public static bool TriggerIncident(string ip, int port, string user, string pwd, Ralvero.Core.Types.Aid.IncType incType, int laneId, int durationSec, int timeOutMSec = -1, bool hideException = true)
        {
            try
            {
                //Generate a valid test incident
                //triggerincident?inctype=ParkingViolation&laneid=1&durationSec=5

                string reqStr = HttpXCamV21.COMMAND.triggerincident.ToString() + "?inctype=" + incType.ToString() + "&laneid=" + laneId.ToString() + "&durationSec=" + durationSec.ToString();

                // With lane 1 and 5 seconds the query ends in "&laneid=1&durationSec=5"; the
                // parameter name durationSec keeps its capital S.
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, reqStr);
                if (timeOutMSec > 0)
                {
                    request.Timeout = timeOutMSec;
                }

                String response = HttpXCamProtocol.GetWebResponse(request);
                // The full request string, with its query, is passed as the method name for the
                // success check.
                return HttpXCamProtocol.HasSucceeded(response, ip, reqStr);
            }
            catch (Exception e)
            {
                if (hideException)
                    return false;
                else
                    throw e;
            }
        }

        //=====================================================================
        public static LogFileList GetLogFileList(string ip, int port, string user, string pwd, int timeOutMSec = -1, bool hideException = true)
        {
            try
            {
                String method = COMMAND.getlogfilelist.ToString();
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                if (timeOutMSec > 0)
                {
                    request.Timeout = timeOutMSec;
                }

                String response = HttpXCamProtocol.GetWebResponse(request);

                // A malformed list gives an empty LogFileList even when hideException is false.
                // Only request failures reach the catch.
                return LogFileList.FromXmlStr(response);
            }
            catch (Exception e)
            {
                if (hideException)
                    return null;
                else
                    throw e;
            }
        }

        /// <summary>
        /// Opens one log file on the camera and hands back the open body stream instead of text.
        /// </summary>
        public static Stream GetLogFile(string ip, int port, string user, string pwd, Ralvero.Core.Types.Syst.Base.FileInfo file, int timeOutMSec = -1, bool hideException = true)
        {
            try
            {
                //getlogfile?fileName=yyyy_MM_dd_xx.csv
                String method = COMMAND.getlogfile.ToString() + "?filename=" + Uri.EscapeDataString(file.FileName ?? "");
                // The name is percent-escaped, so "log 1.csv" is sent as "log%201.csv", and a null
                // FileName sends an empty value. The query key is the lowercase filename.
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);

                // The response is not disposed here. The returned stream holds the open
                // connection, and the caller owns it and must close it.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                return response.GetResponseStream();


            }
            catch (Exception e)
            {
                if (hideException)
                    return null;
                else
                    throw e;
            }
        }

        /// <summary>
        /// Fetches the camera's bug report through GetWebResponseWithFileBuff and returns its text
        /// and stream pair.
        /// </summary>
        public static Tuple<string, Stream> GetBugReport(string ip, int port, string user, string pwd, int timeOutMSec = -1, bool hideException = true)
        {
            try
            {
                //dbggetbugreport
                String method = COMMAND.dbggetbugreport.ToString();
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                // The pair is returned exactly as GetWebResponseWithFileBuff builds it. A hidden
                // failure gives null.
                Tuple<string, Stream> response = HttpXCamProtocol.GetWebResponseWithFileBuff(request);
                return response;
            }
            catch (Exception e)
            {
                if (hideException)
                    return null;
                else
                    throw e;
            }
        }

        //=====================================================================
        public static List<PtzPreset> GetPtzPresetList(string ip, int port, string user, string pwd, int timeOutMSec = -1, bool hideException = true)
        {
            // This overload asks for neither images nor masks, so the request has no query.
            return GetPtzPresetList(ip, port, user, pwd, false, false, timeOutMSec, hideException);
        }

        //=====================================================================
        public static List<PtzPreset> GetPtzPresetList(string ip, int port, string user, string pwd, bool includeImage, bool includeMask, int timeOutMSec = -1, bool hideException = true)
        {
            try
            {
                String method = COMMAND.getptzpresetlist.ToString();
                if (includeImage)
                {
                    // bool.ToString() writes "True" with a capital T. Both flags on give
                    // "getptzpresetlist?includeimage=True&includemask=True".
                    method = method + "?includeimage=" + includeImage.ToString();
                }
                if (includeMask)
                {
                    // The mask flag takes "?" when it is the only parameter and "&" when it
                    // follows includeimage.
                    if (includeImage) method += "&"; else method += "?";
                    // With only the mask flag the path is "getptzpresetlist?includemask=True".
                    method = method + "includemask=" + includeMask.ToString();
                }
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                if (timeOutMSec > 0)
                {
                    request.Timeout = timeOutMSec;
                }

                String response = HttpXCamProtocol.GetWebResponse(request);

                // FromXmlStr never returns null, so reading .List is always possible. A malformed
                // reply gives an empty list even when hideException is false, because only request
                // failures reach the catch.
                return PtzPresetList.FromXmlStr(response).List;
            }
            catch (Exception e)
            {
                if (hideException)
                    return new List<PtzPreset>();
                else
                    throw e;
            }
        }

        //=====================================================================
        public static string GetLegalNotice(string ip, int port, string user, string pwd)
        {
            try
            {
                // The raw reply text is returned unparsed; null means the request failed.
                String method = COMMAND.getlegalnotice.ToString();
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method);
                String response = HttpXCamProtocol.GetWebResponse(request);

                return response;
            }
            catch
            {
                return null;
            }
        }

        //=====================================================================
        public static bool ResetToDefault(string ip, int port, string user, string pwd, int timeOutMSec = -1, bool hideException = true)
        {
            try
            {
                String method = COMMAND.Commands.ToString();

                // The body is a fixed Commands document with CommandType "Default", posted to the
                // "Commands" path.
                HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, "<Commands><Command CommandType=\"Default\"/></Commands>");
                if (timeOutMSec > 0)
                {
                    request.Timeout = timeOutMSec;
                }
                String response = HttpXCamProtocol.GetWebResponse(request);

                // The same "Commands" path string is handed to HasSucceeded along with the reply.
                return HttpXCamProtocol.HasSucceeded(response, ip, method);
            }
            catch (Exception e)
            {
                if (hideException)
                    return false;
                else
                    throw e;
            }
        }

        //=====================================================================
        public enum NOTIF
        {
            /// <summary>
            /// The same rule applies to notifications: the member name becomes the path of the
            /// posted event. These names must stay lowercase and spelled exactly as they are.
            /// </summary>
            startincident,
            /// <summary>
            /// stopincident posts the same Incident shape as startincident.
            /// </summary>
            stopincident,
            maskupdate,
            tuningupdate,

            startvideoclip,
            stopvideoclip,
            videocliptransferred,
            deletevideoclip,

            /// <summary>
            /// measure and individualmeasure post measurement XML.
            /// </summary>
            measure,
            individualmeasure,

            /// <summary>
            /// info and status post Info and Status XML.
            /// </summary>
            info,
            status,

            /// <summary>
            /// configupdate posts Tuning XML.
            /// </summary>
            configupdate,
        }

        //=====================================================================
        public static bool StartIncident(string ip, int port, string user, string pwd, IncidentsEx2 inc)
        {
            String method = NOTIF.startincident.ToString();
            // The incident is converted to the XML shape first. A null inc throws, since nothing
            // here catches.
            Incident incXcam = Incident.FromIncidentEx2(inc);
            HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, incXcam.ToXmlString());
            String response = HttpXCamProtocol.GetWebResponse(request);

            return HttpXCamProtocol.HasSucceeded(response, ip, method);
        }

        //=====================================================================
        public static bool StopIncident(string ip, int port, string user, string pwd, IncidentsEx2 inc)
        {
            String method = NOTIF.stopincident.ToString();
            // The stop notification converts the incident the same way, so stop and start bodies
            // have the same shape.
            Incident incXcam = Incident.FromIncidentEx2(inc);
            HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, incXcam.ToXmlString());
            String response = HttpXCamProtocol.GetWebResponse(request);

            return HttpXCamProtocol.HasSucceeded(response, ip, method);
        }

        //=====================================================================
        public static bool MaskUpdate(string ip, int port, string user, string pwd, CT_Mask mask)
        {
            String method = NOTIF.maskupdate.ToString();

            // The notification body is the mask's own XML text.
            HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, mask.ToXmlString());
            String response = HttpXCamProtocol.GetWebResponse(request);

            return HttpXCamProtocol.HasSucceeded(response, ip, method);
        }

        //=====================================================================
        public static bool TuningUpdate(string ip, int port, string user, string pwd, Tuning tuning)
        {
            String method = NOTIF.tuningupdate.ToString();

            // The tuning is posted in its own XML form, the same text SetTuning sends.
            HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, tuning.ToXmlString());
            String response = HttpXCamProtocol.GetWebResponse(request);

            return HttpXCamProtocol.HasSucceeded(response, ip, method);
        }

        //=====================================================================
        public static bool ConfigUpdate(string ip, int port, string user, string pwd, Tuning config)
        {
            String method = NOTIF.configupdate.ToString();

            // The configuration is posted through ToXmlString, not the ToConfigXmlString form that
            // SetConfig uses.
            HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, config.ToXmlString());
            String response = HttpXCamProtocol.GetWebResponse(request);

            return HttpXCamProtocol.HasSucceeded(response, ip, method);
        }

        //===============================
        // The current http 1.1 protocol server is expected to generate a 204 No content response for startvideoclip, stopvideoclip, videocliptransferred, deletevideoclip
        //===============================
        public static bool StartVideoClip(string ip, int port, string user, string pwd, VideoClip video)
        {
            String method = NOTIF.startvideoclip.ToString();

            // The request is built with the Text content type and the clip XML as its body. The
            // 204 answer has no body for HasSucceeded to read, so fetching it is the check: an
            // error status throws.
            HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, HttpXCamProtocol.ContentType.Text, video.ToXmlString());
            HttpXCamProtocol.GetWebResponse(request);
            // true is returned whenever no exception was raised; this method has no path that
            // returns false.
            return true;
        }

        //=====================================================================
        public static bool StopVideoClip(string ip, int port, string user, string pwd, VideoClip video)
        {
            String method = NOTIF.stopvideoclip.ToString();

            // This is the same request shape as StartVideoClip, with the stopvideoclip path.
            HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, HttpXCamProtocol.ContentType.Text, video.ToXmlString());
            HttpXCamProtocol.GetWebResponse(request);
            return true;
        }

        //=====================================================================
        public static bool VideoClipTransferred(string ip, int port, string user, string pwd, VideoClip video)
        {
            String method = NOTIF.videocliptransferred.ToString();

            // This is the same request shape, with the videocliptransferred path.
            HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, HttpXCamProtocol.ContentType.Text, video.ToXmlString());
            HttpXCamProtocol.GetWebResponse(request);
            return true;
        }

        //=====================================================================
        public static bool DeleteVideoClip(string ip, int port, string user, string pwd, VideoClip video)
        {
            String method = NOTIF.deletevideoclip.ToString();

            // This is the same request shape, with the deletevideoclip path.
            HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, HttpXCamProtocol.ContentType.Text, video.ToXmlString());
            HttpXCamProtocol.GetWebResponse(request);
            return true;
        }

        //=====================================================================
        public static bool Measure(string ip, int port, string user, string pwd, Ralvero.Core.Types.Business.Data.MeasureCamera meas)
        {
            String method = NOTIF.measure.ToString();

            // false is the same flag value that selects plain XML in the nested
            // MeasureCamera.ToXmlString.
            HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, meas.ToXmlString(false));
            String response = HttpXCamProtocol.GetWebResponse(request);

            return HttpXCamProtocol.HasSucceeded(response, ip, method);
        }

        //=====================================================================
        public static bool IndividualMeasure(string ip, int port, string user, string pwd, Ralvero.Core.Types.Business.Data.MeasureCamera meas)
        {
            String method = NOTIF.individualmeasure.ToString();

            // Individual measures are posted the same way; only the path differs.
            HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, meas.ToXmlString(false));
            String response = HttpXCamProtocol.GetWebResponse(request);

            return HttpXCamProtocol.HasSucceeded(response, ip, method);
        }

        //=====================================================================
        public static bool StatusUpdate(string ip, int port, string user, string pwd, Status status)
        {
            String method = NOTIF.status.ToString();

            // The Status is serialized with its declaration and posted as the body.
            HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, status.ToXmlString());
            String response = HttpXCamProtocol.GetWebResponse(request);

            return HttpXCamProtocol.HasSucceeded(response, ip, method);
        }

        //=====================================================================
        public static bool InfoUpdate(string ip, int port, string user, string pwd, Info info)
        {
            String method = NOTIF.info.ToString();

            // The Info is posted the same way, as its full serialized XML.
            HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, info.ToXmlString());
            String response = HttpXCamProtocol.GetWebResponse(request);

            return HttpXCamProtocol.HasSucceeded(response, ip, method);
        }

        //=====================================================================
        public static bool UnknownEvent(string ip, int port, string user, string pwd, string unknownEvent)
        {
            // The same text serves as both the request path and the posted body.
            String method = unknownEvent;

            // With unknownEvent "ping" the path is "ping" and the body is also "ping".
            HttpWebRequest request = GetWebRequest(ip, port, user, pwd, method, unknownEvent);
            String response = HttpXCamProtocol.GetWebResponse(request);

            return HttpXCamProtocol.HasSucceeded(response, ip, method);
        }

        //=====================================================================
        private static List<IncidentEx> XmlStringStartedIncidentListToIncidentList(string postData, int cameraId)
        {
            // The list is created first, so a normal return is never null.
            List<IncidentEx> listIncidents = new List<IncidentEx>();

            // Empty input gives an empty list, and malformed XML also gives an empty list through
            // FromXmlStr. Order follows the XML.
            if (!string.IsNullOrEmpty(postData))
            {
                // FromXmlStr absorbs parse errors and gives an empty list in that case.
                StartedIncidentList xcamList = StartedIncidentList.FromXmlStr(postData);
                foreach (Incident inc in xcamList.List)
                {
                    // One incident whose conversion throws aborts the whole loop.
                    // GetOnGoingIncidentList then returns an empty list, losing every incident.
                    IncidentEx seqInc = inc.ToIncidentEx(cameraId);
                    listIncidents.Add(seqInc);
                }
            }

            return listIncidents;
        }

        //=====================================================================
        private static List<IncidentEx> XmlStringIncidentListToIncidentList(string postData, int cameraId)
        {
            List<IncidentEx> listIncidents = new List<IncidentEx>();

            // Empty input skips parsing and returns the empty list.
            if (!string.IsNullOrEmpty(postData))
            {
                IncidentList xcamList = IncidentList.FromXmlStr(postData);
                foreach (Incident inc in xcamList.List)
                {
                    // Each incident is converted with the same cameraId, in XML order.
                    IncidentEx seqInc = inc.ToIncidentEx(cameraId);
                    listIncidents.Add(seqInc);
                }
            }

            return listIncidents;
        }


        //=====================================================================
        //=====================================================================
        /// <summary>
        /// Method to test unknown request
        /// </summary>
        public static string SendCustomRequest(string request, string user, string pwd, string postData)
        {
            try
            {
                // This GetWebRequest overload takes the whole request string instead of ip, port
                // and method.
                HttpWebRequest req = GetWebRequest(request, user, pwd, postData);
                HttpWebResponse resp = (HttpWebResponse)req.GetResponse();

                TextReader readStream = new StreamReader(resp.GetResponseStream());
                // The whole body is read into one string.
                string result = readStream.ReadToEnd();

                return result;
            }
            catch (Exception e)
            {
                // The exception message is returned in place of the body, so the result is always
                // text and an error looks like a reply.
                return e.Message;
            }
        }

        //=====================================================================
        /// <summary>
        /// Method to test unknown request
        /// </summary>
        public static string SendCustomRequest(string request, string user, string pwd, string postData, int timeOutMilliSec)
        {
            try
            {
                // ContentType.None and the explicit timeout select the other GetWebRequest
                // overload.
                HttpWebRequest req = GetWebRequest(request, user, pwd, ContentType.None, postData, timeOutMilliSec);
                HttpWebResponse resp = (HttpWebResponse)req.GetResponse();

                TextReader readStream = new StreamReader(resp.GetResponseStream());
                string result = readStream.ReadToEnd();

                return result;
            }
            catch (Exception e)
            {
                // As in the first overload, the exception text stands in for the body.
                return e.Message;
            }
        }

        //=====================================================================
        public static string GetMethodPrototype(string method)
        {
            string meth = "";

            // Matching is ordinal and case-sensitive against the enum names; anything else yields
            // "unknown". This only builds text and sends nothing.
            if (method == COMMAND.getsnap.ToString())
                meth = "http://ip:port/getsnap";
            else if (method == COMMAND.getincidentlist.ToString())
                meth = "http://ip:port/getincidentlist";
            else if (method == COMMAND.getcurrentpreset.ToString())
                meth = "http://ip:port/getcurrentpreset";
            else if (method == COMMAND.getmask.ToString())
                meth = "http://ip:port/getmask";
            else if (method == COMMAND.getmaskwithpresetname.ToString())
                meth = "http://ip:port/getmask?presetname=”NAME”";
            else if (method == COMMAND.getmaskwithfilename.ToString())
                meth = "http://ip:port/getmask?filename=”NAME.xml”";
            else if (method == COMMAND.setmask.ToString())
                meth = "http://ip:port/setmask";

            else if (method == COMMAND.getstartedincidentlist.ToString())
                meth = "http://ip:port/getstartedincidentlist";

            else if (method == COMMAND.subscription.ToString())
                meth = "http://ip:port/subscription?port=<number>&user=<username>&pass=<password>&timeout=<duration>&ftpport=<ftpport>&ftpuser=<ftpuser>&ftppass=<ftppass>&mode=<INFO;STATUS;INCIDENT;MEASURE;INDIVIDUALMEASURE;CONFIG;TUNING;MASK;VIDEOCLIP>";
            else if (method == COMMAND.removesubscription.ToString())
                meth = "http://ip:port/removesubscription";

            else if (method == COMMAND.checksubscription.ToString())
                meth = "http://ip:port/checksubscription";

            else if (method == COMMAND.getsubscriptionlist.ToString())
                meth = "http://ip:port/getsubscriptionlist";

            else if (method == COMMAND.gettuning.ToString())
                meth = "http://ip:port/gettuning";

            else if (method == COMMAND.settuning.ToString())
                meth = "http://ip:port/settuning";

            else if (method == COMMAND.getinfo.ToString())
                meth = "http://ip:port/getinfo";

            else if (method == COMMAND.getstatus.ToString())
                meth = "http://ip:port/getstatus";

            else if (method == COMMAND.getutctime.ToString())
                meth = "http://ip:port/getutctime";

            else if (method == COMMAND.setutctime.ToString())
                meth = "http://ip:port/setutctime?date=<date_yyyy/MM/dd>&time=<time_ss:mm:ss>";

            else if (method == COMMAND.gettimezone.ToString())
                meth = "http://ip:port/gettimezone";

            else if (method == COMMAND.settimezone.ToString())
                meth = "http://ip:port/settimezone";

            else if (method == COMMAND.startuser.ToString())
                meth = "http://ip:port/startuser";

            else if (method == COMMAND.stopuser.ToString())
                meth = "http://ip:port/stopuser";

            else if (method == COMMAND.getvideocliplist.ToString())
                meth = "http://ip:port/getvideocliplist";

            else if (method == COMMAND.getprotocolversion.ToString())
                meth = "http://ip:port/getprotocolversion";

            else if (method == COMMAND.getstreamlist.ToString())
                meth = "http://ip:port/getstreamlist";

            else if (method == COMMAND.reboot.ToString())
                meth = "http://ip:port/reboot?type=xxx (with xxx=software, hardware or factory)";

            else if (method == COMMAND.getconfig.ToString())
                meth = "http://ip:port/getconfig";

            else if (method == COMMAND.setconfig.ToString())
                meth = "http://ip:port/setconfig";

            else if (method == COMMAND.resetcameramotion.ToString())
                meth = "http://ip:port/resetcameramotion";

            else if (method == COMMAND.resetsoftrebootcnt.ToString())
                meth = "http://ip:port/resetsoftrebootcnt";

            else if (method == COMMAND.reinit.ToString())
                meth = "http://ip:port/reinit";

            else if (method == COMMAND.reset.ToString())
                meth = "http://ip:port/reinit?type=xxx (with xxx=softfactory or hardfactory)";

            else if (method == COMMAND.getlogfilelist.ToString())
                meth = "http://ip:port/getlogfilelist";

            else if (method == COMMAND.getlogfile.ToString())
                meth = "http://ip:port/getlogfile?fileName=yyyy_MM_dd_xx.csv";

            else if (method == COMMAND.getmeasurefilelist.ToString())
                meth = "http://ip:port/getmeasurefilelist";

            else if (method == COMMAND.getmeasure.ToString())
                meth = "http://ip:port/getmeasure?periodMSec=ss";

            else if (method == COMMAND.getmeasurefile.ToString())
                meth = "http://ip:port/getmeasurefile?date=<date_yyyyMMdd>&fileName=period_<period in second>.xxx.csv (with xxx=utc or local)";

            else if (method == COMMAND.getlegalnotice.ToString())
                meth = "http://ip:port/getlegalnotice";

            else if (method == COMMAND.getctcloudjson.ToString())
                meth = "http://ip:port/getctcloudjson";

            else if (method == COMMAND.getindividualmeasurefile.ToString())
                meth = "http://ip:port/getindividualmeasurefile?date=<date_yyyyMMdd>&fileName=individualmeasurement.utc";

            else if (method == COMMAND.getindividualmeasurefilelist.ToString())
                meth = "http://ip:port/getindividualmeasurefilelist";
            else if (method == COMMAND.getfilelist.ToString())
                meth = "http://ip:port/getfilelist?filetype=[MEASURE,INDIVIDUALMEASURE,LOG,BACKUP,LEGALNOTICE,CONFIG,LICENSE,PARAMETER,MASK]";

            else if (method == COMMAND.Commands.ToString())
                meth = "http://ip:port/<Commands><Command CommandType=\"[TYPE]\"/></Commands>";

            else if (method == COMMAND.triggerincident.ToString())
                meth = "http://ip:port/triggerincident?inctype=[INCTYPESTR]&laneid=[LANEID]&durationSec=[DURANTIONSEC]";

            else if (method == COMMAND.getptzpresetlist.ToString())
                meth = "http://ip:port/getptzpresetlist";
            else
                meth = "unknown";

            // The text is descriptive only; placeholders such as ip, port and <number> are left
            // for the reader to fill.
            return meth;
        }

        //=====================================================================
        public static string GetMethodExample(string method, string ip, int port)
        {
            string meth = "";

            // Same matching as GetMethodPrototype, with ip and port filled in. Nothing is sent.
            if (method == COMMAND.getsnap.ToString())
                meth = "http://" + ip + ":" + port + "/getsnap";
            else if (method == COMMAND.getincidentlist.ToString())
                meth = "http://" + ip + ":" + port + "/getincidentlist";
            else if (method == COMMAND.getcurrentpreset.ToString())
                meth = "http://" + ip + ":" + port + "/getcurrentpreset";
            else if (method == COMMAND.getmask.ToString())
                meth = "http://" + ip + ":" + port + "/getmask";
            else if (method == COMMAND.getmaskwithpresetname.ToString())
                meth = "http://" + ip + ":" + port + "/getmask?presetname=”NAME”";
            else if (method == COMMAND.getmaskwithfilename.ToString())
                meth = "http://" + ip + ":" + port + "/getmask?filename=”NAME.xml”";
            else if (method == COMMAND.setmask.ToString())
                meth = "http://" + ip + ":" + port + "/setmask";
            else if (method == COMMAND.getstartedincidentlist.ToString())
                meth = "http://" + ip + ":" + port + "/getstartedincidentlist";
            else if (method == COMMAND.subscription.ToString())
                meth = "http://" + ip + ":" + port + "/subscription?port=8080&user=&pass=&timeout=60&ftpport=18001&ftpuser=RalveroSeqF&ftppass=FTP_PASSWORD&mode=ALL";
            else if (method == COMMAND.removesubscription.ToString())
                meth = "http://" + ip + ":" + port + "/removesubscription";
            else if (method == COMMAND.checksubscription.ToString())
                meth = "http://" + ip + ":" + port + "/checksubscription";
            else if (method == COMMAND.getsubscriptionlist.ToString())
                meth = "http://" + ip + ":" + port + "/getsubscriptionlist";
            else if (method == COMMAND.gettuning.ToString())
                meth = "http://" + ip + ":" + port + "/gettuning";
            else if (method == COMMAND.settuning.ToString())
                meth = "http://" + ip + ":" + port + "/settuning";
            else if (method == COMMAND.getinfo.ToString())
                meth = "http://" + ip + ":" + port + "/getinfo";
            else if (method == COMMAND.getstatus.ToString())
                meth = "http://" + ip + ":" + port + "/getstatus";
            else if (method == COMMAND.getutctime.ToString())
                meth = "http://" + ip + ":" + port + "/getutctime";
            else if (method == COMMAND.setutctime.ToString())
            {
                // The example uses the current UTC time so it can be run as shown.
                DateTime dt = DateTime.UtcNow;
                // In custom formats '/' and ':' stand for the current culture's separators, so
                // this example can differ from the fixed '/' and ':' that SetUtcDateTime writes.
                meth = "http://" + ip + ":" + port + "/setutctime?date=" + dt.ToString("yyyy/MM/dd") + "&time=" + dt.ToString("HH:mm:ss");
            }
            else if (method == COMMAND.gettimezone.ToString())
                meth = "http://" + ip + ":" + port + "/gettimezone";

            else if (method == COMMAND.settimezone.ToString())
                meth = "http://" + ip + ":" + port + "/settimezone";

            else if (method == COMMAND.startuser.ToString())
                meth = "http://" + ip + ":" + port + "/startuser";

            else if (method == COMMAND.stopuser.ToString())
                meth = "http://" + ip + ":" + port + "/stopuser";

            else if (method == COMMAND.getvideocliplist.ToString())
                meth = "http://" + ip + ":" + port + "/getvideocliplist";

            else if (method == COMMAND.getprotocolversion.ToString())
                meth = "http://" + ip + ":" + port + "/getprotocolversion";

            else if (method == COMMAND.getstreamlist.ToString())
                meth = "http://" + ip + ":" + port + "/getstreamlist";

            else if (method == COMMAND.reboot.ToString())
                meth = "http://" + ip + ":" + port + "/reboot?type=software";

            else if (method == COMMAND.getconfig.ToString())
                meth = "http://" + ip + ":" + port + "/getconfig";

            else if (method == COMMAND.setconfig.ToString())
                meth = "http://" + ip + ":" + port + "/setconfig";

            else if (method == COMMAND.resetcameramotion.ToString())
                meth = "http://" + ip + ":" + port + "/resetcameramotion";

            else if (method == COMMAND.resetsoftrebootcnt.ToString())
                meth = "http://" + ip + ":" + port + "/resetrebootcnt";

            else if (method == COMMAND.reinit.ToString())
                meth = "http://" + ip + ":" + port + "/reinit";

            else if (method == COMMAND.reset.ToString())
                meth = "http://" + ip + ":" + port + "/reset?type=softfactory";

            else if (method == COMMAND.getlogfilelist.ToString())
                meth = "http://" + ip + ":" + port + "/getlogfilelist";

            else if (method == COMMAND.getlogfile.ToString())
            {
                // The example file name uses today's UTC date with a "_01" suffix.
                DateTime dt = DateTime.UtcNow;
                // Underscores are literal in the format, so this name does not depend on the
                // culture.
                meth = "http://" + ip + ":" + port + "/getlogfile?fileName=" + dt.ToString("yyyy_MM_dd") + "_01.csv";
            }
            else if (method == COMMAND.getmeasure.ToString())
                meth = "http://" + ip + ":" + port + "/getmeasure?periodMSec=60000";

            else if (method == COMMAND.getmeasurefilelist.ToString())
                meth = "http://" + ip + ":" + port + "/getmeasurefilelist";

            else if (method == COMMAND.getmeasurefile.ToString())
            {
                DateTime dt = DateTime.UtcNow;
                // yyyyMMdd has no separators and so does not depend on the culture; the file name
                // part is fixed text.
                meth = "http://" + ip + ":" + port + "/getmeasurefile?date=" + dt.ToString("yyyyMMdd") + "&fileName=period_60.utc.csv";
            }
            else if (method == COMMAND.getlegalnotice.ToString())
                meth = "http://" + ip + ":" + port + "/getlegalnotice";

            else if (method == COMMAND.getctcloudjson.ToString())
                meth = "http://" + ip + ":" + port + "/getctcloudjson";

            else if (method == COMMAND.getindividualmeasurefile.ToString())
            {
                DateTime dt = DateTime.UtcNow;
                meth = "http://" + ip + ":" + port + "/getindividualmeasurefile?date=" + dt.ToString("yyyyMMdd") + "&fileName=individualmeasurement.utc";
            }
            else if (method == COMMAND.getindividualmeasurefilelist.ToString())
                meth = "http://" + ip + ":" + port + "/getindividualmeasurefilelist";

            else if (method == COMMAND.getfilelist.ToString())
                meth = "http://" + ip + ":" + port + "/getfilelist?filetype=\"\"";

            else if (method == COMMAND.triggerincident.ToString())
                meth = "http://" + ip + ":" + port + "/triggerincident?inctype=ParkingViolation&laneid=1&durationSec=5";

            else if (method == COMMAND.Commands.ToString())
                meth = "http://" + ip + ":" + port + "/<Commands><Command CommandType=\"[TYPE]\"/></Commands>";

            else if (method == COMMAND.getptzpresetlist.ToString())
                meth = "http://" + ip + ":" + port + "/getptzpresetlist";
            else
                meth = "unknown";

            return meth;
        }
        /// <summary>
        /// Builds an example subscription URL with the caller's notification port and credentials
        /// inserted as given, without escaping.
        /// </summary>
        public static string GetMethodSubscriptionExample(string method, string ip, int port, int notifHttpPort, string notifHttpUser, string notifHttpPwd)
        {
            string meth = "";

            // Only the subscription command has an example here; every other name yields
            // "unknown".
            if (method == COMMAND.subscription.ToString())
            {
                // Port 8080 with user "op" and an empty password gives
                // "...?port=8080&user=op&pass=&timeout=120..." followed by the fixed FTP part.
                meth = "http://" + ip + ":" + port + "/subscription?port=" + notifHttpPort + "&user=" + notifHttpUser + "&pass=" + notifHttpPwd + "&timeout=120&ftpport=18001&ftpuser=RalveroSeq&ftppass=FTP_PASSWORD&mode=\"\"";
            }
            else
                meth = "unknown";

            return meth;
        }
    }
}
