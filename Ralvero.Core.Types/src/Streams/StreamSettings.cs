/*
 * Describes where a stream comes from as one of three exclusive kinds (live, cyclical or
 * sequence). Each kind sits in a private slot, and the property setters keep only one slot filled.
 * The object is saved to and read from XML through the static xml helpers. Live settings repeat
 * the pattern one level down: a StreamProtocol picks which of five protocol holders is filled.
 * Each nested holder pairs an XmlNode constructor, which reads each attribute in its own try so a
 * bad value leaves that field's default, with a ToXmlNode that writes the same names back.
 * Equality is written by hand at every level.
 */
using Ralvero.Core.Net;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Equipment;
using Ralvero.Core.Types.Streams;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using static Ralvero.Core.Syst.xml;

namespace Ralvero.Core.Types.Streams
{
    /// <summary>
    /// Callers work through the three slot properties; Type reports or switches the kind, and
    /// ToXmlString together with the string constructor saves and restores the whole object.
    /// </summary>
    public class StreamSettings
    {
        /// <summary>
        /// The root element name; ToXmlString writes the same text as a literal, so renaming this
        /// constant alone does not change the output.
        /// </summary>
        public const string DOC_ROOT_NODE = "Settings";
        /// <summary>
        /// Equals the "StreamSettings" literals used by ToXmlNode and by the string constructor's
        /// lookup.
        /// </summary>
        public const string CFG_NODE_SETTINGS = "StreamSettings";
        private const string CFG_ATTR_PROTOCOL = "Protocol";

        /// <summary>
        /// Settings for a stream that cycles through named streams. It is stored as a
        /// CyclicalSettings element with a PeriodInSec attribute and one child per name.
        /// </summary>
        public class StreamCyclicalSettings
        {
            /// <summary>
            /// Compares element by element in order, so the same names in a different order count
            /// as different; two empty lists are similar. A null list throws and is caught, which
            /// returns false.
            /// </summary>
            public static bool StreamsAreSimilar(List<StreamName> streamNames1, List<StreamName> streamNames2)
            {
                try
                {
                    // Checking the counts first keeps the indexed loop inside both lists; [A,B]
                    // against [A] returns false here without comparing any element.
                    if (streamNames1.Count != streamNames2.Count)
                    {
                        return false;
                    }
                    // Stops at the first differing position, so [A,B,C] against [A,X,C] is decided
                    // at index 1.
                    for (int index = 0; index < streamNames1.Count; index++)
                    {
                        if (streamNames1[index] != streamNames2[index])
                        {
                            return false;
                        }
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// LoadFromNode looks up the literal "CyclicalSettings", which must stay equal to this
            /// value.
            /// </summary>
            public const string CFG_NODE_CYCLICAL = "CyclicalSettings";
            private const string CFG_ATTR_PERIODSEC = "PeriodInSec";
            private const string CFG_ATTR_STREAMNAMES = "StreamNames";

            /// <summary>
            /// Default rotation period in seconds, used when the XML lacks a parsable PeriodInSec.
            /// </summary>
            public int periodInSec = 5;

            /// <summary>
            /// Starts as an empty list rather than null, so ToString and the comparisons work on a
            /// freshly built instance.
            /// </summary>
            public List<StreamName> streamNames = new List<StreamName>();

            public StreamCyclicalSettings()
            {
            }

            /// <summary>
            /// The period and the names are read in separate tries, so a bad period does not stop
            /// the names from loading.
            /// </summary>
            public StreamCyclicalSettings(XmlNode nodeCyclical)
            {
                try
                {
                    // A missing or non-numeric attribute keeps the default of 5.
                    periodInSec = int.Parse(XML_ATTR_Get(nodeCyclical, CFG_ATTR_PERIODSEC));
                }
                catch { }
                try
                {
                    // Every child node is read as a StreamName, in document order, which is the
                    // order the rotation uses and the order StreamsAreSimilar compares.
                    XmlNodeList childs = XML_NODE_GetChilds(nodeCyclical);
                    if (childs != null)
                    {
                        // One unreadable child ends the loop through the catch, so later names are
                        // dropped while earlier ones stay.
                        foreach (XmlNode node in childs)
                        {
                            StreamName newElem = new StreamName(node);
                            streamNames.Add(newElem);
                        }
                    }
                }
                catch { }
            }

            /// <summary>
            /// The element itself is created outside any try, so a failure there reaches the
            /// caller; the period and each name are written in their own tries.
            /// </summary>
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode nodeSettings = XML_NODE_Create(xmlDoc, CFG_NODE_CYCLICAL);
                try
                {
                    // The period goes on the CyclicalSettings element itself, beside the name
                    // children.
                    XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_PERIODSEC, periodInSec));
                }
                catch { }
                // Unlike the loader, a name whose ToXmlNode throws is skipped and the names after
                // it are still written.
                foreach (StreamName streamName in streamNames)
                {
                    try
                    {
                        XML_NODE_AppendChildNode(nodeSettings, streamName.ToXmlNode(xmlDoc));
                    }
                    catch { }
                }
                return nodeSettings;
            }

            /// <summary>
            /// Names are joined with ';', for example "... 5sec streams : A;B"; an empty list
            /// prints "none".
            /// </summary>
            public override string ToString()
            {
                string debug = "";
                foreach (StreamName streamName in streamNames)
                {
                    // The first name is taken as is and each later one gets a ';' prefix, so the
                    // text never starts or ends with a separator.
                    if (debug.Length == 0)
                    {
                        debug = streamName.ToString();
                    }
                    else
                    {
                        debug = debug + ";" + streamName.ToString();
                    }
                }
                // Both branches start with the stream type text and the period; only the list part
                // differs.
                if (debug.Length > 0)
                {
                    return StreamType.CYCLICAL().ToString() + " " + periodInSec.ToString() + "sec streams : " + debug;
                }
                else
                {
                    return StreamType.CYCLICAL().ToString() + " " + periodInSec.ToString() + "sec streams : none";
                }
            }

            /// <summary>
            /// Both null count as equal; one null counts as different; otherwise both the period
            /// and the ordered name list must match.
            /// </summary>
            public static bool operator ==(StreamCyclicalSettings a, StreamCyclicalSettings b)
            {
                if ((object)a != null && (object)b == null)
                {
                    return false;
                }
                if ((object)a == null && (object)b != null)
                {
                    return false;
                }
                if ((object)a == null && (object)b == null)
                {
                    return true;
                }
                // Reached only with two non-null objects; the period is checked first, so a period
                // mismatch skips the walk through the list.
                return (a.periodInSec == b.periodInSec) && StreamsAreSimilar(a.streamNames, b.streamNames);
            }

            /// <summary>
            /// Written as the field-by-field negation of operator == rather than by calling it, so
            /// a change to one must be repeated in the other.
            /// </summary>
            public static bool operator !=(StreamCyclicalSettings a, StreamCyclicalSettings b)
            {
                if ((object)a != null && (object)b == null)
                {
                    return true;
                }
                if ((object)a == null && (object)b != null)
                {
                    return true;
                }
                if ((object)a == null && (object)b == null)
                {
                    return false;
                }
                return (a.periodInSec != b.periodInSec) || !StreamsAreSimilar(a.streamNames, b.streamNames);
            }

            public override bool Equals(object obj)
            {
                try
                {
                    // A DBNull argument is treated as not equal; null and objects of other types
                    // fall into the catch and also return false.
                    if (obj.GetType() == typeof(DBNull))
                    {
                        return false;
                    }
                    return (periodInSec == ((StreamCyclicalSettings)obj).periodInSec) && StreamsAreSimilar(streamNames, ((StreamCyclicalSettings)obj).streamNames);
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

        /// <summary>
        /// A stream taken from a named sequence on a server; both names are compared as exact,
        /// case-sensitive strings.
        /// </summary>
        public class StreamSeqSettings
        {
            /// <summary>
            /// The SeqSettings element with SeqName and ServerName attributes; LoadFromNode looks
            /// it up by the same literal.
            /// </summary>
            public const string CFG_NODE_SEQUENCE = "SeqSettings";
            private const string CFG_ATTR_SEQNAME = "SeqName";
            private const string CFG_ATTR_SERVERNAME = "ServerName";

            /// <summary>
            /// Both names start empty, so two default instances compare equal.
            /// </summary>
            public string seqName = "";
            public string serverName = "";

            public StreamSeqSettings()
            {
            }

            /// <summary>
            /// The two attributes are read in separate tries, so the server name still loads when
            /// reading the sequence name fails.
            /// </summary>
            public StreamSeqSettings(XmlNode nodeSeq)
            {
                try
                {
                    // A failure here leaves the empty-string default in place.
                    seqName = XML_ATTR_Get(nodeSeq, CFG_ATTR_SEQNAME);
                }
                catch { }
                try
                {
                    serverName = XML_ATTR_Get(nodeSeq, CFG_ATTR_SERVERNAME);
                }
                catch { }
            }

            /// <summary>
            /// Both attributes are written even when empty, each in its own try.
            /// </summary>
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode nodeSettings = XML_NODE_Create(xmlDoc, CFG_NODE_SEQUENCE);
                try
                {
                    XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_SEQNAME, seqName));
                }
                catch { }
                try
                {
                    XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_SERVERNAME, serverName));
                }
                catch { }
                return nodeSettings;
            }

            public override string ToString()
            {
                // For seqName S and serverName H this gives the sequence type text followed by "
                // Name=S Server=H".
                return StreamType.SEQUENCE().ToString() + " Name=" + seqName + " Server=" + serverName;
            }

            public static bool operator ==(StreamSeqSettings a, StreamSeqSettings b)
            {
                // The null tests cast to object so they do not call this operator again.
                if ((object)a != null && (object)b == null)
                {
                    return false;
                }
                if ((object)a == null && (object)b != null)
                {
                    return false;
                }
                if ((object)a == null && (object)b == null)
                {
                    return true;
                }
                return (a.seqName == b.seqName) && (a.serverName == b.serverName);
            }

            public static bool operator !=(StreamSeqSettings a, StreamSeqSettings b)
            {
                if ((object)a != null && (object)b == null)
                {
                    return true;
                }
                if ((object)a == null && (object)b != null)
                {
                    return true;
                }
                if ((object)a == null && (object)b == null)
                {
                    return false;
                }
                return (a.seqName != b.seqName) || (a.serverName != b.serverName);
            }

            /// <summary>
            /// There is no DBNull test here. Still, a DBNull or any other foreign obj throws at the
            /// cast, and a null obj throws on the field access, so each returns false through the
            /// catch, as in the sibling types.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    return seqName == ((StreamSeqSettings)obj).seqName && serverName == ((StreamSeqSettings)obj).serverName;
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

        /// <summary>
        /// Holds settings for exactly one transport protocol at a time, chosen by protocol or by
        /// assigning one of the typed setting properties.
        /// </summary>
        public class StreamLiveSettings
        {
            /// <summary>
            /// Settings for the RALVERO protocol, stored as the StreamLiveRalveroSettings element
            /// with StreamIp, StreamPort and V5Protocol attributes.
            /// </summary>
            public class StreamLiveRalveroSettings
            {
                public const string CFG_NODE_RALVERO = "StreamLiveRalveroSettings";
                private const string CFG_ATTR_STREAMIP = "StreamIp";
                private const string CFG_ATTR_STREAMPORT = "StreamPort";
                private const string CFG_ATTR_V5PROTOCOL = "V5Protocol";

                /// <summary>
                /// Defaults are kept when an attribute is missing or cannot be parsed.
                /// </summary>
                public string streamIp = "127.0.0.1";
                public int streamPort = 0;
                public bool v5Protocol = false;

                public StreamLiveRalveroSettings()
                {
                }

                /// <summary>
                /// bool.Parse accepts "True" or "false" in any letter case; any other text throws
                /// and leaves v5Protocol false.
                /// </summary>
                public StreamLiveRalveroSettings(XmlNode nodeRalvero)
                {
                    try
                    {
                        streamIp = XML_ATTR_Get(nodeRalvero, CFG_ATTR_STREAMIP);
                    }
                    catch { }
                    try
                    {
                        // A value such as "554x" fails int.Parse and leaves streamPort at 0.
                        streamPort = int.Parse(XML_ATTR_Get(nodeRalvero, CFG_ATTR_STREAMPORT));
                    }
                    catch { }
                    try
                    {
                        v5Protocol = bool.Parse(XML_ATTR_Get(nodeRalvero, CFG_ATTR_V5PROTOCOL));
                    }
                    catch { }
                }

                /// <summary>
                /// v5Protocol is written and read back even though the equality members ignore it.
                /// </summary>
                public XmlNode ToXmlNode(XmlDocument xmlDoc)
                {
                    XmlNode nodeSettings = XML_NODE_Create(xmlDoc, CFG_NODE_RALVERO);
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_STREAMIP, streamIp));
                    }
                    catch { }
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_STREAMPORT, streamPort));
                    }
                    catch { }
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_V5PROTOCOL, v5Protocol));
                    }
                    catch { }
                    return nodeSettings;
                }

                public override string ToString()
                {
                    // The flag only adds a trailing " V5Protocol" marker after the ip:port text.
                    if (v5Protocol)
                    {
                        return StreamProtocol.RALVERO().ToString() + " " + streamIp + ":" + streamPort + " V5Protocol";
                    }
                    else
                    {
                        return StreamProtocol.RALVERO().ToString() + " " + streamIp + ":" + streamPort;
                    }
                }

                /// <summary>
                /// v5Protocol is left out of the comparison, so two settings that differ only in
                /// that flag count as equal.
                /// </summary>
                public static bool operator ==(StreamLiveRalveroSettings a, StreamLiveRalveroSettings b)
                {
                    if ((object)a != null && (object)b == null)
                    {
                        return false;
                    }
                    if ((object)a == null && (object)b != null)
                    {
                        return false;
                    }
                    if ((object)a == null && (object)b == null)
                    {
                        return true;
                    }
                    return (a.streamIp == b.streamIp) && (a.streamPort == b.streamPort);
                }

                /// <summary>
                /// Mirrors operator ==, so only streamIp and streamPort are compared.
                /// </summary>
                public static bool operator !=(StreamLiveRalveroSettings a, StreamLiveRalveroSettings b)
                {
                    if ((object)a != null && (object)b == null)
                    {
                        return true;
                    }
                    if ((object)a == null && (object)b != null)
                    {
                        return true;
                    }
                    if ((object)a == null && (object)b == null)
                    {
                        return false;
                    }
                    return (a.streamIp != b.streamIp) || (a.streamPort != b.streamPort);
                }

                /// <summary>
                /// Compares the same two fields as operator ==, so v5Protocol is ignored here too.
                /// A null obj throws at GetType and returns false.
                /// </summary>
                public override bool Equals(object obj)
                {
                    try
                    {
                        if (obj.GetType() == typeof(DBNull))
                        {
                            return false;
                        }
                        return (streamIp == ((StreamLiveRalveroSettings)obj).streamIp) && (streamPort == ((StreamLiveRalveroSettings)obj).streamPort);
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

            /// <summary>
            /// RTSP source settings. The transport enums are stored in XML by their names and read
            /// back through the two parsers below.
            /// </summary>
            public class StreamLiveRtspSettings
            {
                /// <summary>
                /// The parser matches members by their ToString names, so renaming a member stops
                /// older files from reading back to it.
                /// </summary>
                public enum DELIVERY_TRANSPORT
                {
                    UNICAST = 0,
                    MULTICAST = 1,
                    /// <summary>
                    /// Counts the values above; the parsers below hard-code 2 as their loop bound,
                    /// so adding a value here also needs that bound raised.
                    /// </summary>
                    D_MAX
                }

                /// <summary>
                /// L_MAX plays the same counting role as D_MAX, and StringToLowerTransport's bound
                /// of 2 must be raised the same way when a value is added.
                /// </summary>
                public enum LOWER_TRANSPORT
                {
                    TCP = 0,
                    UDP = 1,
                    L_MAX
                }

                /// <summary>
                /// Matches the exact, case-sensitive enum name; anything else, including null,
                /// yields UDP, which is also the field default.
                /// </summary>
                public static LOWER_TRANSPORT StringToLowerTransport(string strLowerTransport)
                {
                    // Tries TCP, then UDP, comparing each member's name. "TCP" returns on the
                    // first pass, while "tcp" matches nothing and falls through to UDP.
                    for (LOWER_TRANSPORT current = LOWER_TRANSPORT.TCP; (int)current < 2; current++)
                    {
                        if (current.ToString() == strLowerTransport)
                        {
                            return current;
                        }
                    }
                    return LOWER_TRANSPORT.UDP;
                }

                /// <summary>
                /// Unknown or missing text falls back to UNICAST.
                /// </summary>
                public static DELIVERY_TRANSPORT StringToDeliveryTransport(string strDeliveryTransport)
                {
                    // "MULTICAST" matches on the second pass; "multicast" or an empty string
                    // returns UNICAST.
                    for (DELIVERY_TRANSPORT current = DELIVERY_TRANSPORT.UNICAST; (int)current < 2; current++)
                    {
                        if (current.ToString() == strDeliveryTransport)
                        {
                            return current;
                        }
                    }
                    return DELIVERY_TRANSPORT.UNICAST;
                }

                public string StreamIpAddress
                {
                    get
                    {
                        try
                        {
                            return this.url.Replace("rtsp://", "").Split('/')[0];
                        }
                        catch
                        {
                            return null;
                        }
                    }
                }

                public const string CFG_NODE_RTSP = "StreamLiveRtspSettings";
                private const string CFG_ATTR_URL = "RtspUrl";
                private const string CFG_ATTR_LOWERTRANSPORT = "LowerTransport";
                private const string CFG_ATTR_DELIVERYTRANSPORT = "DeliveryTransport";
                private const string CFG_ATTR_CODEC = "Codec";
                private const string CFG_ATTR_KEEPALIVE = "KeepAlive";
                private const string CFG_ATTR_HTTPAUTH = "HttpAuth";
                private const string CFG_ATTR_USER = "User";
                private const string CFG_ATTR_PWD = "Pwd";
                private const string CFG_ATTR_FPSDECIMATION = "FpsDecimation";

                /// <summary>
                /// Starts as the bare scheme, so a default instance has no host and StreamIpAddress
                /// returns an empty string.
                /// </summary>
                public string url = "rtsp://";
                public LOWER_TRANSPORT lowerTransport = LOWER_TRANSPORT.UDP;
                public DELIVERY_TRANSPORT deliveryTransport = DELIVERY_TRANSPORT.UNICAST;
                public StreamCodec codec = StreamCodec.H264();
                public int keepAliveSec = 0;
                public bool httpAuth = false;
                public string user = "";
                public string pwd = "";
                /// <summary>
                /// Decimation factor; 1 is the default. It is the one field that the
                /// EqualsExceptFpsDecimation variants skip.
                /// </summary>
                public int fpsDecimation = 1;

                public StreamLiveRtspSettings()
                {
                }

                /// <summary>
                /// Each of the nine attributes is read in its own try, so one missing or malformed
                /// value leaves only that field at its default.
                /// </summary>
                public StreamLiveRtspSettings(XmlNode nodeRtsp)
                {
                    try
                    {
                        url = XML_ATTR_Get(nodeRtsp, CFG_ATTR_URL);
                    }
                    catch { }
                    try
                    {
                        // Unknown values fall back to UDP inside the parser rather than throwing.
                        lowerTransport = StringToLowerTransport(XML_ATTR_Get(nodeRtsp, CFG_ATTR_LOWERTRANSPORT));
                    }
                    catch { }
                    try
                    {
                        // An unknown DeliveryTransport value becomes UNICAST inside the parser,
                        // which matches the field default.
                        deliveryTransport = StringToDeliveryTransport(XML_ATTR_Get(nodeRtsp, CFG_ATTR_DELIVERYTRANSPORT));
                    }
                    catch { }
                    try
                    {
                        // The attribute text goes to StreamCodec's string constructor; if that
                        // throws, the H264 default stays.
                        codec = new StreamCodec(XML_ATTR_Get(nodeRtsp, CFG_ATTR_CODEC));
                    }
                    catch { }
                    try
                    {
                        // int.Parse throws on missing or non-numeric text, which keeps the 0
                        // default.
                        keepAliveSec = int.Parse(XML_ATTR_Get(nodeRtsp, CFG_ATTR_KEEPALIVE));
                    }
                    catch { }
                    try
                    {
                        // An absent or empty attribute leaves httpAuth false, so older files
                        // without this attribute still load.
                        string debug = XML_ATTR_Get(nodeRtsp, CFG_ATTR_HTTPAUTH);
                        if (debug != null && debug != "")
                        {
                            // bool.Parse ignores letter case; text such as "yes" throws and leaves
                            // httpAuth false.
                            httpAuth = bool.Parse(debug);
                        }
                    }
                    catch { }
                    try
                    {
                        user = XML_ATTR_Get(nodeRtsp, CFG_ATTR_USER);
                    }
                    catch { }
                    try
                    {
                        pwd = XML_ATTR_Get(nodeRtsp, CFG_ATTR_PWD);
                    }
                    catch { }
                    try
                    {
                        // TryParse writes 0 when parsing fails, so a missing attribute turns the
                        // default of 1 into 0 rather than keeping it.
                        int.TryParse(XML_ATTR_Get(nodeRtsp, CFG_ATTR_FPSDECIMATION), out fpsDecimation);
                    }
                    catch { }
                }

                /// <summary>
                /// Writes the same nine attribute names the constructor reads, each in its own try,
                /// so a failing attribute is left out and the rest are still written.
                /// </summary>
                public XmlNode ToXmlNode(XmlDocument xmlDoc)
                {
                    XmlNode nodeSettings = XML_NODE_Create(xmlDoc, CFG_NODE_RTSP);
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_URL, url));
                    }
                    catch { }
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_LOWERTRANSPORT, lowerTransport));
                    }
                    catch { }
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_DELIVERYTRANSPORT, deliveryTransport));
                    }
                    catch { }
                    try
                    {
                        // The codec object is passed straight to the attribute writer and read
                        // back through the StreamCodec string constructor, so the two must agree
                        // on the text form.
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_CODEC, codec));
                    }
                    catch { }
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_KEEPALIVE, keepAliveSec));
                    }
                    catch { }
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_HTTPAUTH, httpAuth));
                    }
                    catch { }
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, user));
                    }
                    catch { }
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_PWD, pwd));
                    }
                    catch { }
                    try
                    {
                        // Always written, so a file produced here reads back with its decimation
                        // intact.
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_FPSDECIMATION, fpsDecimation));
                    }
                    catch { }
                    return nodeSettings;
                }

                public override string ToString()
                {
                    // Credentials and decimation are left out of this text, so it can be logged
                    // without showing the password.
                    return StreamProtocol.RTSP().ToString() + " url=" + url + " " + deliveryTransport + " " + lowerTransport + " " + codec + " KEEPALIVE=" + keepAliveSec;
                }

                public static bool operator ==(StreamLiveRtspSettings a, StreamLiveRtspSettings b)
                {
                    if ((object)a != null && (object)b == null)
                    {
                        return false;
                    }
                    if ((object)a == null && (object)b != null)
                    {
                        return false;
                    }
                    if ((object)a == null && (object)b == null)
                    {
                        return true;
                    }
                    // Compares every persisted field, the password included.
                    return (a.codec == b.codec) && (a.deliveryTransport == b.deliveryTransport) && (a.keepAliveSec == b.keepAliveSec) && (a.lowerTransport == b.lowerTransport) && (a.url == b.url) && (a.httpAuth == b.httpAuth) && (a.user == b.user) && (a.pwd == b.pwd) && (a.fpsDecimation == b.fpsDecimation);
                }

                /// <summary>
                /// The field-by-field negation of operator ==. A field added there must also be
                /// added here, in Equals and in EqualsExceptFpsDecimation.
                /// </summary>
                public static bool operator !=(StreamLiveRtspSettings a, StreamLiveRtspSettings b)
                {
                    if ((object)a != null && (object)b == null)
                    {
                        return true;
                    }
                    if ((object)a == null && (object)b != null)
                    {
                        return true;
                    }
                    if ((object)a == null && (object)b == null)
                    {
                        return false;
                    }
                    return (a.codec != b.codec) || (a.deliveryTransport != b.deliveryTransport) || (a.keepAliveSec != b.keepAliveSec) || (a.lowerTransport != b.lowerTransport) || (a.url != b.url) || (a.httpAuth != b.httpAuth) || (a.user != b.user) || (a.pwd != b.pwd) || (a.fpsDecimation != b.fpsDecimation);
                }

                /// <summary>
                /// The same fields as operator == minus fpsDecimation; a null argument returns
                /// false.
                /// </summary>
                public bool EqualsExceptFpsDecimation(StreamLiveRtspSettings obj)
                {
                    try
                    {
                        if (obj == null)
                        {
                            return false;
                        }
                        return (codec == obj.codec) && (deliveryTransport == obj.deliveryTransport) && (keepAliveSec == obj.keepAliveSec) && (lowerTransport == obj.lowerTransport) && (url == obj.url) && (httpAuth == obj.httpAuth) && (user == obj.user) && (pwd == obj.pwd);
                    }
                    catch
                    {
                        return false;
                    }
                }

                /// <summary>
                /// A null obj throws at GetType and an obj of another type throws at the cast; both
                /// return false through the catch.
                /// </summary>
                public override bool Equals(object obj)
                {
                    try
                    {
                        if (obj.GetType() == typeof(DBNull))
                        {
                            return false;
                        }
                        return (codec == ((StreamLiveRtspSettings)obj).codec) && (deliveryTransport == ((StreamLiveRtspSettings)obj).deliveryTransport) && (keepAliveSec == ((StreamLiveRtspSettings)obj).keepAliveSec) && (lowerTransport == ((StreamLiveRtspSettings)obj).lowerTransport) && (url == ((StreamLiveRtspSettings)obj).url) && (httpAuth == ((StreamLiveRtspSettings)obj).httpAuth) && (user == ((StreamLiveRtspSettings)obj).user) && (pwd == ((StreamLiveRtspSettings)obj).pwd) && (fpsDecimation == ((StreamSettings.StreamLiveSettings.StreamLiveRtspSettings)obj).fpsDecimation);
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

            /// <summary>
            /// HTTP MJPEG source; it is selected by the HTTP protocol value.
            /// </summary>
            public class StreamLiveMJpegSettings
            {
                /// <summary>
                /// HttpAuth, User and Pwd use the same attribute names as in the RTSP element,
                /// under a different element name.
                /// </summary>
                public const string CFG_NODE_MJPEG = "StreamLiveMJpegSettings";
                private const string CFG_ATTR_URL = "MjpegUrl";
                private const string CFG_ATTR_HTTPAUTH = "HttpAuth";
                private const string CFG_ATTR_USER = "User";
                private const string CFG_ATTR_PWD = "Pwd";

                /// <summary>
                /// Starts as the bare scheme, like the RTSP default.
                /// </summary>
                public string url = "http://";
                public bool httpAuth = false;
                public string user = "";
                public string pwd = "";

                public StreamLiveMJpegSettings()
                {
                }

                /// <summary>
                /// Each of the four attributes is read in its own try, so a failure leaves only
                /// that field at its default.
                /// </summary>
                public StreamLiveMJpegSettings(XmlNode nodeRtsp)
                {
                    try
                    {
                        url = XML_ATTR_Get(nodeRtsp, CFG_ATTR_URL);
                    }
                    catch { }
                    try
                    {
                        // Same rule as for RTSP: only a non-empty attribute overrides the false
                        // default.
                        string debug = XML_ATTR_Get(nodeRtsp, CFG_ATTR_HTTPAUTH);
                        if (debug != null && debug != "")
                        {
                            httpAuth = bool.Parse(debug);
                        }
                    }
                    catch { }
                    try
                    {
                        user = XML_ATTR_Get(nodeRtsp, CFG_ATTR_USER);
                    }
                    catch { }
                    try
                    {
                        pwd = XML_ATTR_Get(nodeRtsp, CFG_ATTR_PWD);
                    }
                    catch { }
                }

                /// <summary>
                /// Writes the four attributes the constructor reads, each in its own try.
                /// </summary>
                public XmlNode ToXmlNode(XmlDocument xmlDoc)
                {
                    XmlNode nodeSettings = XML_NODE_Create(xmlDoc, CFG_NODE_MJPEG);
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_URL, url));
                    }
                    catch { }
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_HTTPAUTH, httpAuth));
                    }
                    catch { }
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_USER, user));
                    }
                    catch { }
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_PWD, pwd));
                    }
                    catch { }
                    return nodeSettings;
                }

                public override string ToString()
                {
                    // Only the URL is printed, leaving the credentials out.
                    return StreamProtocol.HTTP().ToString() + " url=" + url;
                }

                public static bool operator ==(StreamLiveMJpegSettings a, StreamLiveMJpegSettings b)
                {
                    if ((object)a != null && (object)b == null)
                    {
                        return false;
                    }
                    if ((object)a == null && (object)b != null)
                    {
                        return false;
                    }
                    if ((object)a == null && (object)b == null)
                    {
                        return true;
                    }
                    // All four fields, pwd included, must match.
                    return (a.url == b.url) && (a.httpAuth == b.httpAuth) && (a.user == b.user) && (a.pwd == b.pwd);
                }

                public static bool operator !=(StreamLiveMJpegSettings a, StreamLiveMJpegSettings b)
                {
                    if ((object)a != null && (object)b == null)
                    {
                        return true;
                    }
                    if ((object)a == null && (object)b != null)
                    {
                        return true;
                    }
                    if ((object)a == null && (object)b == null)
                    {
                        return false;
                    }
                    return (a.url != b.url) || (a.httpAuth != b.httpAuth) || (a.user != b.user) || (a.pwd != b.pwd);
                }

                /// <summary>
                /// Same fields as operator ==; a null obj or one of another type returns false
                /// through the catch.
                /// </summary>
                public override bool Equals(object obj)
                {
                    try
                    {
                        if (obj.GetType() == typeof(DBNull))
                        {
                            return false;
                        }
                        return (url == ((StreamLiveMJpegSettings)obj).url) && (httpAuth == ((StreamLiveMJpegSettings)obj).httpAuth) && (user == ((StreamLiveMJpegSettings)obj).user) && (pwd == ((StreamLiveMJpegSettings)obj).pwd);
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

            /// <summary>
            /// input and streamId default to 0 when missing or unparsable.
            /// </summary>
            public class StreamLiveBoschSettings
            {
                /// <summary>
                /// The element is found by this name, and it holds Ip, Input and StreamId
                /// attributes.
                /// </summary>
                public const string CFG_NODE_BOSCH = "StreamLiveBoschSettings";
                private const string CFG_ATTR_IP = "Ip";
                private const string CFG_ATTR_INPUT = "Input";
                private const string CFG_ATTR_STREAMID = "StreamId";

                public string ip = "";
                public int input;
                public int streamId;

                public StreamLiveBoschSettings()
                {
                }

                /// <summary>
                /// Each attribute is read in its own try, so a bad Input value does not stop
                /// StreamId from loading.
                /// </summary>
                public StreamLiveBoschSettings(XmlNode nodeRtsp)
                {
                    try
                    {
                        ip = XML_ATTR_Get(nodeRtsp, CFG_ATTR_IP);
                    }
                    catch { }
                    try
                    {
                        // A value such as "two" fails int.Parse and leaves input at 0.
                        input = int.Parse(XML_ATTR_Get(nodeRtsp, CFG_ATTR_INPUT));
                    }
                    catch { }
                    try
                    {
                        streamId = int.Parse(XML_ATTR_Get(nodeRtsp, CFG_ATTR_STREAMID));
                    }
                    catch { }
                }

                /// <summary>
                /// Writes Ip, Input and StreamId in their own tries, matching what the constructor
                /// reads.
                /// </summary>
                public XmlNode ToXmlNode(XmlDocument xmlDoc)
                {
                    XmlNode nodeSettings = XML_NODE_Create(xmlDoc, CFG_NODE_BOSCH);
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_IP, ip));
                    }
                    catch { }
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_INPUT, input));
                    }
                    catch { }
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_STREAMID, streamId));
                    }
                    catch { }
                    return nodeSettings;
                }

                public override string ToString()
                {
                    // input is not printed but does take part in equality.
                    return StreamProtocol.BOSCH().ToString() + " ip=" + ip + " streamId=" + streamId;
                }

                public static bool operator ==(StreamLiveBoschSettings a, StreamLiveBoschSettings b)
                {
                    if ((object)a != null && (object)b == null)
                    {
                        return false;
                    }
                    if ((object)a == null && (object)b != null)
                    {
                        return false;
                    }
                    if ((object)a == null && (object)b == null)
                    {
                        return true;
                    }
                    return (a.ip == b.ip) && (a.input == b.input) && (a.streamId == b.streamId);
                }

                /// <summary>
                /// Mirrors operator == over ip, input and streamId.
                /// </summary>
                public static bool operator !=(StreamLiveBoschSettings a, StreamLiveBoschSettings b)
                {
                    if ((object)a != null && (object)b == null)
                    {
                        return true;
                    }
                    if ((object)a == null && (object)b != null)
                    {
                        return true;
                    }
                    if ((object)a == null && (object)b == null)
                    {
                        return false;
                    }
                    return (a.ip != b.ip) || (a.input != b.input) || (a.streamId != b.streamId);
                }

                /// <summary>
                /// Same three fields as operator ==; a null obj or one of another type returns
                /// false through the catch.
                /// </summary>
                public override bool Equals(object obj)
                {
                    try
                    {
                        if (obj.GetType() == typeof(DBNull))
                        {
                            return false;
                        }
                        return (ip == ((StreamLiveBoschSettings)obj).ip) && (input == ((StreamLiveBoschSettings)obj).input) && (streamId == ((StreamLiveBoschSettings)obj).streamId);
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

            /// <summary>
            /// port defaults to 5001 when the attribute is missing or not numeric.
            /// </summary>
            public class StreamLiveVwUdpSettings
            {
                /// <summary>
                /// This is the last element name the StreamLiveSettings loader checks, after the
                /// other four.
                /// </summary>
                public const string CFG_NODE_VWUDP = "StreamLiveVWUDPSettings";
                private const string CFG_ATTR_IP = "Ip";
                private const string CFG_ATTR_PORT = "Port";
                private const string CFG_ATTR_URL = "Url";

                public string ip = "";
                public int port = 5001;
                /// <summary>
                /// Stored under the Url attribute rather than a name of its own.
                /// </summary>
                public string vwUrl = "";

                public StreamLiveVwUdpSettings()
                {
                }

                /// <summary>
                /// Each of the three attributes is read in its own try, so a bad Port keeps 5001
                /// while ip and vwUrl still load.
                /// </summary>
                public StreamLiveVwUdpSettings(XmlNode nodeRtsp)
                {
                    try
                    {
                        ip = XML_ATTR_Get(nodeRtsp, CFG_ATTR_IP);
                    }
                    catch { }
                    try
                    {
                        // A value such as "50o1" fails int.Parse and keeps 5001.
                        port = int.Parse(XML_ATTR_Get(nodeRtsp, CFG_ATTR_PORT));
                    }
                    catch { }
                    try
                    {
                        vwUrl = XML_ATTR_Get(nodeRtsp, CFG_ATTR_URL);
                    }
                    catch { }
                }

                /// <summary>
                /// Writes Ip, Port and Url in that order, each in its own try.
                /// </summary>
                public XmlNode ToXmlNode(XmlDocument xmlDoc)
                {
                    XmlNode nodeSettings = XML_NODE_Create(xmlDoc, CFG_NODE_VWUDP);
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_IP, ip));
                    }
                    catch { }
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_PORT, port));
                    }
                    catch { }
                    try
                    {
                        XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_URL, vwUrl));
                    }
                    catch { }
                    return nodeSettings;
                }

                public override string ToString()
                {
                    // With ip "h", the default port and an empty vwUrl this gives "VWUDP ip=h
                    // port=5001 url=", ending with an empty url.
                    return StreamProtocol.VWUDP().ToString() + " ip=" + ip + " port=" + port + " url=" + vwUrl;
                }

                public static bool operator ==(StreamLiveVwUdpSettings a, StreamLiveVwUdpSettings b)
                {
                    if ((object)a != null && (object)b == null)
                    {
                        return false;
                    }
                    if ((object)a == null && (object)b != null)
                    {
                        return false;
                    }
                    if ((object)a == null && (object)b == null)
                    {
                        return true;
                    }
                    return (a.ip == b.ip) && (a.port == b.port) && (a.vwUrl == b.vwUrl);
                }

                /// <summary>
                /// Mirrors operator == over ip, port and vwUrl.
                /// </summary>
                public static bool operator !=(StreamLiveVwUdpSettings a, StreamLiveVwUdpSettings b)
                {
                    if ((object)a != null && (object)b == null)
                    {
                        return true;
                    }
                    if ((object)a == null && (object)b != null)
                    {
                        return true;
                    }
                    if ((object)a == null && (object)b == null)
                    {
                        return false;
                    }
                    return (a.ip != b.ip) || (a.port != b.port) || (a.vwUrl != b.vwUrl);
                }

                /// <summary>
                /// Compares ip, port and vwUrl; a DBNull, null or foreign obj gives false.
                /// </summary>
                public override bool Equals(object obj)
                {
                    try
                    {
                        if (obj.GetType() == typeof(DBNull))
                        {
                            return false;
                        }
                        return (ip == ((StreamLiveVwUdpSettings)obj).ip) && (port == ((StreamLiveVwUdpSettings)obj).port) && (vwUrl == ((StreamLiveVwUdpSettings)obj).vwUrl);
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

            /// <summary>
            /// Element name for the live settings; LoadFromNode looks it up by the same literal.
            /// </summary>
            public const string CFG_NODE_LIVESETTINGS = "StreamLiveSettings";
            private const string CFG_ATTR_PROTOCOL = "Protocol";
            private const string CFG_ATTR_DISPLAYRATIO = "DisplayRatio";

            /// <summary>
            /// These slots are public, so writing one directly skips the property setters and
            /// leaves protocol and the other slots unchanged.
            /// </summary>
            public StreamLiveRalveroSettings _ralveroLiveSettings;
            public StreamLiveRtspSettings _rtspLiveSettings;
            public StreamLiveMJpegSettings _mjpegLiveSettings;
            public StreamLiveBoschSettings _boschLiveSettings;
            public StreamLiveVwUdpSettings _vwUdpLiveSettings;
            /// <summary>
            /// Starts at NONE with every slot null; only the constructors and setters below fill a
            /// slot.
            /// </summary>
            private StreamProtocol _protocol = StreamProtocol.NONE();
            /// <summary>
            /// Changing the protocol replaces the settings with fresh defaults for the new protocol
            /// and clears the others; setting the same value again keeps the existing settings.
            /// </summary>
            public StreamProtocol protocol
            {
                get
                {
                    return _protocol;
                }
                set
                {
                    // StreamProtocol's != compares enum values, so assigning a new instance that
                    // holds the current value does nothing. A null value counts as different,
                    // passes this test and ends in the last branch, which clears four slots.
                    if (_protocol != value)
                    {
                        _protocol = value;
                        // Each branch creates fresh default settings for the new protocol, so
                        // switching away and back discards what was configured before.
                        if (_protocol == StreamProtocol.RALVERO())
                        {
                            _ralveroLiveSettings = new StreamLiveRalveroSettings();
                            _rtspLiveSettings = null;
                            _mjpegLiveSettings = null;
                            _boschLiveSettings = null;
                        }
                        else
                        {
                            if (_protocol == StreamProtocol.RTSP())
                            {
                                _ralveroLiveSettings = null;
                                _rtspLiveSettings = new StreamLiveRtspSettings();
                                _mjpegLiveSettings = null;
                                _boschLiveSettings = null;
                            }
                            else
                            {
                                if (_protocol == StreamProtocol.HTTP())
                                {
                                    _ralveroLiveSettings = null;
                                    _rtspLiveSettings = null;
                                    _mjpegLiveSettings = new StreamLiveMJpegSettings();
                                    _boschLiveSettings = null;
                                }
                                else
                                {
                                    if (_protocol == StreamProtocol.BOSCH())
                                    {
                                        _ralveroLiveSettings = null;
                                        _rtspLiveSettings = null;
                                        _mjpegLiveSettings = null;
                                        _boschLiveSettings = new StreamLiveBoschSettings();
                                    }
                                    else
                                    {
                                        // VWUDP and NONE both clear the four slots above; VWUDP
                                        // also gets new defaults, while NONE leaves
                                        // _vwUdpLiveSettings as it was.
                                        _ralveroLiveSettings = null;
                                        _rtspLiveSettings = null;
                                        _mjpegLiveSettings = null;
                                        _boschLiveSettings = null;
                                        if (_protocol == StreamProtocol.VWUDP())
                                        {
                                            _vwUdpLiveSettings = new StreamLiveVwUdpSettings();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Assigning any typed settings forces the matching protocol. Only ralveroLiveSettings,
            /// which loads first, leaves the other slots as they were, still written by ToXmlNode;
            /// the others go through protocol, which clears the slots loaded before theirs.
            /// </summary>
            public StreamLiveRalveroSettings ralveroLiveSettings
            {
                get
                {
                    return _ralveroLiveSettings;
                }
                set
                {
                    _protocol = StreamProtocol.RALVERO();
                    _ralveroLiveSettings = value;
                }
            }

            public StreamLiveRtspSettings rtspLiveSettings
            {
                get
                {
                    return _rtspLiveSettings;
                }
                set
                {
                    // The protocol is set first: a protocol change fills the slot with defaults,
                    // which the next line replaces with value. In the reverse order the protocol
                    // change would overwrite value with a fresh default. When the protocol is
                    // already RTSP nothing is reset and only the slot changes; assigning null
                    // leaves protocol RTSP with an empty slot.
                    protocol = StreamProtocol.RTSP();
                    _rtspLiveSettings = value;
                }
            }

            public StreamLiveMJpegSettings mjpegLiveSettings
            {
                get
                {
                    return _mjpegLiveSettings;
                }
                set
                {
                    // Same order as for RTSP: switch to HTTP first, then store value over the
                    // fresh default.
                    protocol = StreamProtocol.HTTP();
                    _mjpegLiveSettings = value;
                }
            }

            public StreamLiveBoschSettings boschLiveSettings
            {
                get
                {
                    return _boschLiveSettings;
                }
                set
                {
                    // Same order: the protocol switch first, then the slot.
                    protocol = StreamProtocol.BOSCH();
                    _boschLiveSettings = value;
                }
            }

            public StreamLiveVwUdpSettings vwUdpLiveSettings
            {
                get
                {
                    return _vwUdpLiveSettings;
                }
                set
                {
                    // Same order; switching to VWUDP clears the four other slots, and the next
                    // line stores value.
                    protocol = StreamProtocol.VWUDP();
                    _vwUdpLiveSettings = value;
                }
            }

            /// <summary>
            /// Leaves protocol NONE with every slot null.
            /// </summary>
            public StreamLiveSettings()
            {
            }

            /// <summary>
            /// Only the first child found is loaded, in the order Ralvero, RTSP, MJPEG, Bosch,
            /// VWUDP. The Protocol attribute is not read back; the protocol is taken from which
            /// child is present. A null node leaves protocol NONE.
            /// </summary>
            public StreamLiveSettings(XmlNode nodeSettings)
            {
                // Everything is in one try, so an exception from a lookup leaves protocol where it
                // had got to, which is NONE if no child had been found yet.
                try
                {
                    if (nodeSettings != null)
                    {
                        // The child names are the literal values of the nested CFG_NODE constants.
                        // The fields are written directly, which needs no clearing because every
                        // slot of a new instance is null.
                        XmlNode nodeRalvero = XML_NODE_GetChildNode(nodeSettings, "StreamLiveRalveroSettings");
                        if (nodeRalvero != null)
                        {
                            // The field is set directly rather than through the protocol property,
                            // so no default settings are built before the loaded ones are stored.
                            _protocol = StreamProtocol.RALVERO();
                            _ralveroLiveSettings = new StreamLiveRalveroSettings(nodeRalvero);
                        }
                        else
                        {
                            XmlNode nodeRtsp = XML_NODE_GetChildNode(nodeSettings, "StreamLiveRtspSettings");
                            if (nodeRtsp != null)
                            {
                                _protocol = StreamProtocol.RTSP();
                                _rtspLiveSettings = new StreamLiveRtspSettings(nodeRtsp);
                            }
                            else
                            {
                                XmlNode nodeMjpeg = XML_NODE_GetChildNode(nodeSettings, "StreamLiveMJpegSettings");
                                if (nodeMjpeg != null)
                                {
                                    _protocol = StreamProtocol.HTTP();
                                    _mjpegLiveSettings = new StreamLiveMJpegSettings(nodeMjpeg);
                                }
                                else
                                {
                                    XmlNode nodeBosch = XML_NODE_GetChildNode(nodeSettings, "StreamLiveBoschSettings");
                                    if (nodeBosch != null)
                                    {
                                        _protocol = StreamProtocol.BOSCH();
                                        _boschLiveSettings = new StreamLiveBoschSettings(nodeBosch);
                                    }
                                    else
                                    {
                                        XmlNode nodeVWUDP = XML_NODE_GetChildNode(nodeSettings, "StreamLiveVWUDPSettings");
                                        if (nodeVWUDP != null)
                                        {
                                            _protocol = StreamProtocol.VWUDP();
                                            _vwUdpLiveSettings = new StreamLiveVwUdpSettings(nodeVWUDP);
                                        }
                                        else
                                        {
                                            // No known child was found, so protocol stays NONE,
                                            // and equality treats this as matching any other NONE
                                            // live settings.
                                            _protocol = StreamProtocol.NONE();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }
            }

            /// <summary>
            /// Every non-null slot is written, not only the one matching the protocol, so stale
            /// slots also reach the XML; the loader later picks the first one in its own order.
            /// </summary>
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // The element is created outside the tries, so a failure to create it reaches the
                // caller.
                XmlNode nodeSettings = XML_NODE_Create(xmlDoc, CFG_NODE_LIVESETTINGS);
                try
                {
                    XML_NODE_AppendAttribute(nodeSettings, XML_ATTR_Create(xmlDoc, CFG_ATTR_PROTOCOL, _protocol));
                }
                catch { }
                // All slots are written in one try, so a slot whose ToXmlNode throws also stops
                // every later slot from being written.
                try
                {
                    if ((object)_ralveroLiveSettings != null)
                    {
                        XML_NODE_AppendChildNode(nodeSettings, _ralveroLiveSettings.ToXmlNode(xmlDoc));
                    }
                    if ((object)_rtspLiveSettings != null)
                    {
                        XML_NODE_AppendChildNode(nodeSettings, _rtspLiveSettings.ToXmlNode(xmlDoc));
                    }
                    if ((object)_mjpegLiveSettings != null)
                    {
                        XML_NODE_AppendChildNode(nodeSettings, _mjpegLiveSettings.ToXmlNode(xmlDoc));
                    }
                    if ((object)_boschLiveSettings != null)
                    {
                        XML_NODE_AppendChildNode(nodeSettings, _boschLiveSettings.ToXmlNode(xmlDoc));
                    }
                    if ((object)_vwUdpLiveSettings != null)
                    {
                        XML_NODE_AppendChildNode(nodeSettings, _vwUdpLiveSettings.ToXmlNode(xmlDoc));
                    }
                }
                catch { }
                return nodeSettings;
            }

            /// <summary>
            /// When several slots are set, the last one checked wins, with VWUDP taking precedence,
            /// which is the reverse of the loader's order.
            /// </summary>
            public override string ToString()
            {
                // With only an RTSP slot set, the result is the LIVE type text followed by the
                // RTSP text. With no slot set it ends in the NONE protocol name.
                string debug = StreamProtocol.NONE().ToString();
                if ((object)_ralveroLiveSettings != null)
                {
                    debug = _ralveroLiveSettings.ToString();
                }
                if ((object)_rtspLiveSettings != null)
                {
                    debug = _rtspLiveSettings.ToString();
                }
                if ((object)_mjpegLiveSettings != null)
                {
                    debug = _mjpegLiveSettings.ToString();
                }
                if ((object)_boschLiveSettings != null)
                {
                    debug = _boschLiveSettings.ToString();
                }
                if ((object)_vwUdpLiveSettings != null)
                {
                    debug = _vwUdpLiveSettings.ToString();
                }
                return StreamType.LIVE().ToString() + " " + debug;
            }

            public static bool operator ==(StreamLiveSettings a, StreamLiveSettings b)
            {
                if ((object)a != null && (object)b == null)
                {
                    return false;
                }
                if ((object)a == null && (object)b != null)
                {
                    return false;
                }
                if ((object)a == null && (object)b == null)
                {
                    return true;
                }
                // Only the slot for the shared protocol is compared. With NONE, or any protocol
                // not listed, two objects are equal as soon as their protocols match.
                if (a.protocol != b.protocol)
                {
                    return false;
                }
                if (a.protocol == StreamProtocol.RALVERO())
                {
                    // The nested operator counts two null slots as equal, so two RALVERO objects
                    // with empty slots match here.
                    return a._ralveroLiveSettings == b._ralveroLiveSettings;
                }
                if (a.protocol == StreamProtocol.RTSP())
                {
                    return a._rtspLiveSettings == b._rtspLiveSettings;
                }
                if (a.protocol == StreamProtocol.HTTP())
                {
                    return a._mjpegLiveSettings == b._mjpegLiveSettings;
                }
                if (a.protocol == StreamProtocol.BOSCH())
                {
                    return a._boschLiveSettings == b._boschLiveSettings;
                }
                // Reached only with VWUDP or an unlisted protocol; the latter counts as equal.
                return a.protocol != StreamProtocol.VWUDP() || a._vwUdpLiveSettings == b._vwUdpLiveSettings;
            }

            public static bool operator !=(StreamLiveSettings a, StreamLiveSettings b)
            {
                if ((object)a != null && (object)b == null)
                {
                    return true;
                }
                if ((object)a == null && (object)b != null)
                {
                    return true;
                }
                if ((object)a == null && (object)b == null)
                {
                    return false;
                }
                // From here on, mirrors operator == branch for branch, returning the negated
                // result of each slot comparison.
                if (a.protocol != b.protocol)
                {
                    return true;
                }
                if (a.protocol == StreamProtocol.RALVERO())
                {
                    return a._ralveroLiveSettings != b._ralveroLiveSettings;
                }
                if (a.protocol == StreamProtocol.RTSP())
                {
                    return a._rtspLiveSettings != b._rtspLiveSettings;
                }
                if (a.protocol == StreamProtocol.HTTP())
                {
                    return a._mjpegLiveSettings != b._mjpegLiveSettings;
                }
                if (a.protocol == StreamProtocol.BOSCH())
                {
                    return a._boschLiveSettings != b._boschLiveSettings;
                }
                // For an unlisted protocol this is false, matching operator ==, which calls such
                // objects equal.
                return a.protocol == StreamProtocol.VWUDP() && a._vwUdpLiveSettings != b._vwUdpLiveSettings;
            }

            /// <summary>
            /// Like operator == except RTSP compares without fpsDecimation; a null RTSP slot on
            /// this side throws and is reported as false through the catch.
            /// </summary>
            public bool EqualsExceptFpsDecimation(StreamLiveSettings obj)
            {
                try
                {
                    if (obj == null)
                    {
                        return false;
                    }
                    if (protocol != obj.protocol)
                    {
                        return false;
                    }
                    if (protocol == StreamProtocol.RALVERO())
                    {
                        return _ralveroLiveSettings == obj._ralveroLiveSettings;
                    }
                    if (protocol == StreamProtocol.RTSP())
                    {
                        // When only obj's RTSP slot is null, the nested method's own null test
                        // returns false.
                        return _rtspLiveSettings.EqualsExceptFpsDecimation(obj._rtspLiveSettings);
                    }
                    if (protocol == StreamProtocol.HTTP())
                    {
                        return _mjpegLiveSettings == obj._mjpegLiveSettings;
                    }
                    if (protocol == StreamProtocol.BOSCH())
                    {
                        return _boschLiveSettings == obj._boschLiveSettings;
                    }
                    if (protocol == StreamProtocol.VWUDP())
                    {
                        return _vwUdpLiveSettings == obj._vwUdpLiveSettings;
                    }
                    // NONE or an unlisted protocol counts as equal once the protocols match, as in
                    // operator ==.
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// A null obj throws at GetType and a foreign obj throws at the cast, both returning
            /// false. Otherwise it follows the same per-protocol rule as operator ==.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if (obj.GetType() == typeof(DBNull))
                    {
                        return false;
                    }
                    if (protocol != ((StreamLiveSettings)obj).protocol)
                    {
                        return false;
                    }
                    if (protocol == StreamProtocol.RALVERO())
                    {
                        return _ralveroLiveSettings == ((StreamLiveSettings)obj)._ralveroLiveSettings;
                    }
                    else
                    {
                        if (protocol == StreamProtocol.RTSP())
                        {
                            return _rtspLiveSettings == ((StreamLiveSettings)obj)._rtspLiveSettings;
                        }
                        else
                        {
                            if (protocol == StreamProtocol.HTTP())
                            {
                                return _mjpegLiveSettings == ((StreamLiveSettings)obj)._mjpegLiveSettings;
                            }
                            else
                            {
                                if (protocol == StreamProtocol.BOSCH())
                                {
                                    return _boschLiveSettings == ((StreamLiveSettings)obj)._boschLiveSettings;
                                }
                                if (protocol == StreamProtocol.VWUDP())
                                {
                                    return _vwUdpLiveSettings == ((StreamLiveSettings)obj)._vwUdpLiveSettings;
                                }
                                return true;
                            }
                        }
                    }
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

            /// <summary>
            /// Builds a live stream named "Live" with index 0. Only RTSP and HTTP encoders get
            /// protocol settings; any other encoder protocol gives a live stream with protocol
            /// NONE. HTTP basic auth is turned on only when a non-empty password is given.
            /// </summary>
            public static Stream BuildLiveStreamFromEncoder(string ipAddress, string user, string pwd, EqtInfoState.EncoderVideoInput.Encoder encoder)
            {
                // Starts from empty live settings with protocol NONE, which is what stays when the
                // encoder protocol is neither RTSP nor HTTP.
                StreamSettings.StreamLiveSettings streamLiveSettings = new StreamSettings.StreamLiveSettings();
                // Compared by enum value through StreamProtocol's ==, so any instance holding RTSP
                // matches.
                if (encoder.protocol == StreamProtocol.RTSP())
                {
                    // The rtspLiveSettings setter switches the protocol to RTSP before storing the
                    // new object; the next lines fill that same object through the getter.
                    streamLiveSettings.rtspLiveSettings = new StreamSettings.StreamLiveSettings.StreamLiveRtspSettings();
                    streamLiveSettings.rtspLiveSettings.codec = encoder.codec;
                    // Encoder-built RTSP streams always start as unicast over UDP, whatever the
                    // encoder reports.
                    streamLiveSettings.rtspLiveSettings.deliveryTransport = StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.DELIVERY_TRANSPORT.UNICAST;
                    streamLiveSettings.rtspLiveSettings.lowerTransport = StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.LOWER_TRANSPORT.UDP;
                    // A null or "" pwd gives httpAuth false, and "x" gives true, whatever user
                    // holds.
                    streamLiveSettings.rtspLiveSettings.httpAuth = pwd != null && pwd != "";
                    // user and pwd are stored as given, null included.
                    streamLiveSettings.rtspLiveSettings.user = user;
                    streamLiveSettings.rtspLiveSettings.pwd = pwd;
                    // The port argument -1 and the flag true are passed through to BuildStreamUrl
                    // together with the credentials.
                    streamLiveSettings.rtspLiveSettings.url = StreamUrl.BuildStreamUrl(ipAddress, -1, StreamProtocol.RTSP(), encoder.urlExt, true, user, pwd);
                }
                else
                {
                    if (encoder.protocol == StreamProtocol.HTTP())
                    {
                        // Same steps as for RTSP, through the mjpegLiveSettings setter, which
                        // switches the protocol to HTTP; this type has no codec or transport
                        // fields.
                        streamLiveSettings.mjpegLiveSettings = new StreamSettings.StreamLiveSettings.StreamLiveMJpegSettings();
                        streamLiveSettings.mjpegLiveSettings.httpAuth = pwd != null && pwd != "";
                        streamLiveSettings.mjpegLiveSettings.user = user;
                        streamLiveSettings.mjpegLiveSettings.pwd = pwd;
                        // Built the same way as the RTSP URL, with HTTP as the protocol argument.
                        streamLiveSettings.mjpegLiveSettings.url = StreamUrl.BuildStreamUrl(ipAddress, -1, StreamProtocol.HTTP(), encoder.urlExt, true, user, pwd);
                    }
                }
                // Assigning liveSettings clears the other two slots, so the result is always of
                // LIVE type.
                StreamSettings streamSettings = new StreamSettings();
                streamSettings.liveSettings = streamLiveSettings;
                // EqtAddress gets the same ipAddress that was used to build the URL.
                return new Stream(new StreamName("Live", 0), StreamType.LIVE(), new EqtAddress(ipAddress), streamSettings);
            }
        }

        /// <summary>
        /// Only one of these three slots is meant to be non-null at a time; the setters below keep
        /// that by clearing the other two whenever one is assigned.
        /// </summary>
        private StreamLiveSettings _liveSettings = new StreamLiveSettings();
        /// <summary>
        /// Null until a cyclical configuration is assigned or loaded.
        /// </summary>
        private StreamCyclicalSettings _cyclicalSettings;
        private StreamSeqSettings _seqSettings;
        /// <summary>
        /// Derived from which slot is non-null, checked in order live, cyclical, sequence; a fresh
        /// instance always reports LIVE because _liveSettings starts non-null, and reports NONE
        /// only after every slot has been cleared.
        /// </summary>
        public StreamType Type
        {
            get
            {
                if (_liveSettings != null)
                {
                    return StreamType.LIVE();
                }
                if (_cyclicalSettings != null)
                {
                    return StreamType.CYCLICAL();
                }
                if (_seqSettings != null)
                {
                    return StreamType.SEQUENCE();
                }
                return StreamType.NONE();
            }
            set
            {
                // ANALYTIC and RECORDING map onto the live slot, so reading Type back after
                // setting either returns LIVE, not the value that was set.
                if (value == StreamType.LIVE() || value == StreamType.ANALYTIC() || value == StreamType.RECORDING())
                {
                    // An existing live slot is kept as is, so setting LIVE again does not wipe its
                    // protocol settings.
                    if (_liveSettings == null)
                    {
                        // The liveSettings setter clears the cyclical and sequence slots, so
                        // setting LIVE on a cyclical stream switches it to empty live settings.
                        liveSettings = new StreamLiveSettings();
                    }
                }
                else
                {
                    if (value == StreamType.CYCLICAL())
                    {
                        if (_cyclicalSettings == null)
                        {
                            // The cyclicalSettings setter clears the live slot. On a fresh
                            // instance, whose live slot is filled, Type = CYCLICAL therefore
                            // replaces it with an empty cyclical configuration; an existing
                            // cyclical slot is kept.
                            cyclicalSettings = new StreamCyclicalSettings();
                        }
                    }
                    else
                    {
                        if (value == StreamType.SEQUENCE())
                        {
                            if (_seqSettings == null)
                            {
                                // Same rule for SEQUENCE: new empty sequence settings are created
                                // only when none exist, and the setter clears the other two slots.
                                seqSettings = new StreamSeqSettings();
                            }
                        }
                        else
                        {
                            // Any other value clears the live slot, and through the liveSettings
                            // setter also the cyclical and sequence slots, which leaves the object
                            // at NONE.
                            liveSettings = null;
                        }
                    }
                }
            }
        }

        public StreamLiveSettings liveSettings
        {
            get
            {
                return _liveSettings;
            }
            // Assigning null here clears all three slots, not just this one.
            set
            {
                // Setting new live settings always drops any cyclical or sequence configuration.
                _liveSettings = value;
                _cyclicalSettings = null;
                _seqSettings = null;
            }
        }

        public StreamCyclicalSettings cyclicalSettings
        {
            get
            {
                return _cyclicalSettings;
            }
            set
            {
                // Assigning null here leaves every slot null, so Type then reports NONE.
                _liveSettings = null;
                _cyclicalSettings = value;
                _seqSettings = null;
            }
        }

        public StreamSeqSettings seqSettings
        {
            get
            {
                return _seqSettings;
            }
            set
            {
                // Same clearing rule as the other setters; assigning null leaves the object at
                // NONE.
                _liveSettings = null;
                _cyclicalSettings = null;
                _seqSettings = value;
            }
        }

        /// <summary>
        /// Starts with empty live settings whose protocol is NONE.
        /// </summary>
        public StreamSettings()
        {
        }

        public StreamSettings(string xmlString)
        {
            if (xmlString != null && xmlString != "")
            {
                XmlDocument xmlDoc = new XmlDocument();
                // LoadXml is outside any try, so malformed XML throws out of this constructor; a
                // null or empty string instead yields default live settings.
                xmlDoc.LoadXml(xmlString);
                // Looks for the StreamSettings node anywhere from the root, which matches what
                // ToXmlString writes under its Settings root.
                XmlNode nodeSettings = xml.XML_NODE_FindFromRoot(xmlDoc, "StreamSettings");
                // A document without a StreamSettings element keeps the default empty live
                // settings.
                if (nodeSettings != null)
                {
                    LoadFromNode(nodeSettings);
                }
            }
        }

        /// <summary>
        /// Expects the StreamSettings element itself, not its parent or the document; a null node
        /// keeps the default live settings.
        /// </summary>
        public StreamSettings(XmlNode nodeSettings)
        {
            LoadFromNode(nodeSettings);
        }

        /// <summary>
        /// The first child found wins, in the order live, cyclical, sequence, and the rest of the
        /// node is ignored. If none of the three children is present, the current slots are left
        /// untouched, so a new object keeps its default empty live settings.
        /// </summary>
        private void LoadFromNode(XmlNode nodeSettings)
        {
            // Exceptions are swallowed, so a malformed node leaves whatever state had been set
            // before the failure.
            try
            {
                if (nodeSettings != null)
                {
                    // Each branch assigns all three fields directly. The cyclical and sequence
                    // branches must clear the live slot that the field initializer filled.
                    XmlNode nodeLive = XML_NODE_GetChildNode(nodeSettings, "StreamLiveSettings");
                    if (nodeLive != null)
                    {
                        _liveSettings = new StreamLiveSettings(nodeLive);
                        _cyclicalSettings = null;
                        _seqSettings = null;
                    }
                    else
                    {
                        XmlNode nodeCyclical = XML_NODE_GetChildNode(nodeSettings, "CyclicalSettings");
                        if (nodeCyclical != null)
                        {
                            _liveSettings = null;
                            _cyclicalSettings = new StreamCyclicalSettings(nodeCyclical);
                            _seqSettings = null;
                        }
                        else
                        {
                            XmlNode nodeSeq = XML_NODE_GetChildNode(nodeSettings, "SeqSettings");
                            if (nodeSeq != null)
                            {
                                _liveSettings = null;
                                _cyclicalSettings = null;
                                _seqSettings = new StreamSeqSettings(nodeSeq);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes every non-null slot. Because the setters and the loader keep one slot filled, the
        /// element gets at most one child.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            XmlNode nodeSettings = XML_NODE_Create(xmlDoc, "StreamSettings");
            // All three slots are written in one try, so a failure stops any later slot from being
            // added.
            try
            {
                if ((object)_liveSettings != null)
                {
                    XML_NODE_AppendChildNode(nodeSettings, _liveSettings.ToXmlNode(xmlDoc));
                }
                if ((object)_cyclicalSettings != null)
                {
                    XML_NODE_AppendChildNode(nodeSettings, _cyclicalSettings.ToXmlNode(xmlDoc));
                }
                if ((object)_seqSettings != null)
                {
                    XML_NODE_AppendChildNode(nodeSettings, _seqSettings.ToXmlNode(xmlDoc));
                }
            }
            catch { }
            return nodeSettings;
        }

        public string ToXmlString()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The root name matches DOC_ROOT_NODE, and the StreamSettings node is added beneath
            // it, so the output reads back through the string constructor.
            xmlDoc.LoadXml("<Settings></Settings>");
            AddNodeToDocument(xmlDoc, ToXmlNode(xmlDoc));
            // InnerXml returns the whole document's markup, root included, with no XML declaration
            // because none was loaded.
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Uses the same slot order as the Type getter and falls back to the NONE type text when
        /// every slot is null.
        /// </summary>
        public override string ToString()
        {
            if ((object)_liveSettings != null)
            {
                return _liveSettings.ToString();
            }
            if ((object)_cyclicalSettings != null)
            {
                return _cyclicalSettings.ToString();
            }
            if ((object)_seqSettings != null)
            {
                return _seqSettings.ToString();
            }
            return StreamType.NONE().ToString();
        }

        public static bool operator ==(StreamSettings a, StreamSettings b)
        {
            if ((object)a != null && (object)b == null)
            {
                return false;
            }
            if ((object)a == null && (object)b != null)
            {
                return false;
            }
            if ((object)a == null && (object)b == null)
            {
                return true;
            }
            // A match on the first non-null slot of a settles it; if the slots of a and b differ
            // in kind, each comparison sees one null side and the result is false.
            if ((object)a._liveSettings != null && a._liveSettings == b._liveSettings)
            {
                return true;
            }
            // Reached when a has no live slot or its live slot differs. For two live RTSP streams
            // that differ only in url, the live test fails, the next two slots of a are null, and
            // the result is false.
            if ((object)a._cyclicalSettings != null && a._cyclicalSettings == b._cyclicalSettings)
            {
                return true;
            }
            if ((object)a._seqSettings != null && a._seqSettings == b._seqSettings)
            {
                return true;
            }
            // Two objects with every slot null compare unequal, even to themselves.
            return false;
        }

        public static bool operator !=(StreamSettings a, StreamSettings b)
        {
            if ((object)a != null && (object)b == null)
            {
                return true;
            }
            if ((object)a == null && (object)b != null)
            {
                return true;
            }
            if ((object)a == null && (object)b == null)
            {
                return false;
            }
            // Each test returns false exactly where operator == would return true, which keeps the
            // two operators opposite for non-null arguments.
            if ((object)a._liveSettings != null && a._liveSettings == b._liveSettings)
            {
                return false;
            }
            if ((object)a._cyclicalSettings != null && a._cyclicalSettings == b._cyclicalSettings)
            {
                return false;
            }
            if ((object)a._seqSettings != null && a._seqSettings == b._seqSettings)
            {
                return false;
            }
            // Mirrors operator ==, so two all-null objects count as different.
            return true;
        }

        /// <summary>
        /// Casting a non-StreamSettings object throws and lands in the catch, which returns false;
        /// a null obj also ends in the catch through GetType.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == typeof(DBNull))
                {
                    return false;
                }
                // The same first-match rule as operator ==, reading the other side through a cast.
                if ((object)_liveSettings != null && _liveSettings == ((StreamSettings)obj)._liveSettings)
                {
                    return true;
                }
                if ((object)_cyclicalSettings != null && _cyclicalSettings == ((StreamSettings)obj)._cyclicalSettings)
                {
                    return true;
                }
                if ((object)_seqSettings != null && _seqSettings == ((StreamSettings)obj)._seqSettings)
                {
                    return true;
                }
                // Reached when no non-null slot of this object matched, including when every slot
                // of this object is null.
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same as Equals except that for RTSP live streams fpsDecimation is ignored, so a change
        /// to decimation alone does not count as a difference.
        /// </summary>
        public bool EqualsExceptFpsSettings(StreamSettings obj)
        {
            try
            {
                // A null obj returns false directly rather than through the catch.
                if (obj == null)
                {
                    return false;
                }
                // For two live RTSP settings that differ only in fpsDecimation, 1 against 2, this
                // returns true where Equals returns false.
                if ((object)_liveSettings != null && _liveSettings.EqualsExceptFpsDecimation(obj._liveSettings))
                {
                    return true;
                }
                // The cyclical test is the same as in Equals, since decimation exists only on RTSP
                // live settings.
                if ((object)_cyclicalSettings != null && _cyclicalSettings == obj._cyclicalSettings)
                {
                    return true;
                }
                // Same sequence test as Equals, reached only when the live and cyclical tests did
                // not return.
                if ((object)_seqSettings != null && _seqSettings == obj._seqSettings)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the reference hash while equality compares values, so equal objects can hash
        /// differently; these types should not be used as keys in hashed collections.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
