/*
 * Builds, finds, compares and serializes video stream descriptions: a camera name and id, a stream
 * type, the source equipment address and protocol settings. The static factories fill a
 * StreamSettings tree with RTSP, MJPEG or proprietary live parameters. BuildAnalyzerLiveStream
 * tries three sources in turn: the known live streams, the analyzer equipment, then the analyzer
 * camera state. It then passes the result through CorrectLiveStreamFromWildChars, so a "%server"
 * placeholder becomes the real server name. Instances round-trip through the XmlNode constructor
 * and ToXmlNode, and equality looks at name, type and settings but not at the equipment address.
 */
using System;
using System.Xml;
using System.Net.Sockets;
using System.Collections.Generic;

using Ralvero.Core.Syst;
using Ralvero.Core.Types.Equipment;
using Ralvero.Core.Net;

namespace Ralvero.Core.Types.Streams
{
    /// <summary>
    /// Classe de gestion des flux vidéos
    /// </summary>
    public class Stream
    {
        /// <summary>
        /// Caractère générique pour échanger l'adresse du serveur dans une URL
        /// </summary>
        public const string WildChar_ServerAddress = "%server";

        /// <summary>
        /// Leaves the field defaults in place: name "?" with id 0, LIVE type, a loopback equipment
        /// address and null settings.
        /// </summary>
        public Stream()
        {
        }

        /// <summary>
        /// Stores the four references as given without any checks, so a null name or settings
        /// passes straight through to the fields.
        /// </summary>
        public Stream(StreamName name, StreamType type, EqtAddress eqtAddress, StreamSettings settings)
        {
            this.name = name;
            this.type = type;
            this.eqtAddress = eqtAddress;
            this.settings = settings;
        }

        /// <summary>
        /// The first source that yields a stream wins: the supplied live list matched by camera id,
        /// then the analyzer equipment's own stream, then one built from cameraState. The winner
        /// goes through wildcard correction with serverName before being returned, and the result
        /// is null only when all three come up empty.
        /// </summary>
        public static Stream BuildAnalyzerLiveStream(List<Stream> liveStreams, Eqt eqtAna, int cameraId, CameraState cameraState, string serverName, bool forceToRalveroProtocol)
        {
            Stream stream = null;

            if (liveStreams != null)
            {
                // Matches on camera id alone, so the first list entry for that id wins whatever
                // its type.
                stream = FindStreamByIdFromList(liveStreams, cameraId);
            }

            if (stream == null)
            {
                if (eqtAna != null)
                {
                    stream = eqtAna.GetAnalyzerStreamFromEqt(cameraId);
                }
            }

            if (stream == null)
            {
                // Only here does forceToRalveroProtocol matter; streams found in the list or on
                // the equipment are returned as they are.
                stream = BuildStreamFromAnalyzerCameraState(cameraId, cameraState, serverName, forceToRalveroProtocol);
            }

            // Runs even when stream is null, which the method tolerates; a stream carrying the
            // placeholder gets it replaced here.
            CorrectLiveStreamFromWildChars(stream, serverName);

            return (stream);
        }

        /// <summary>
        /// Asks the analyzer first and falls back to the recorder only when the analyzer gives no
        /// stream for the camera. Any exception from either lookup is swallowed and turned into
        /// null.
        /// </summary>
        public static Stream BuildPermanentRecStream(Eqt eqtAna, Eqt eqtRec, int cameraId)
        {
            try
            {
                Stream stream = null;

                if (stream == null)
                {
                    if (eqtAna != null)
                    {
                        stream = eqtAna.GetPermanentRecStreamFromEqt(cameraId);
                    }
                }

                if (stream == null)
                {
                    if (eqtRec != null)
                    {
                        stream = eqtRec.GetPermanentRecStreamFromEqt(cameraId);
                    }
                }

                return (stream);

            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a live stream from the analyzer's reported state. Major version 7 and above gets
        /// RTSP on the main IP, else the secondary IP, else the main IP anyway. Older analyzers, or
        /// a forced proprietary protocol, get an RALVERO stream on the server. Returns null when
        /// cameraState is null or no port is known.
        /// </summary>
        public static Stream BuildStreamFromAnalyzerCameraState(int cameraId, CameraState cameraState, string serverName, bool forceToRalveroProtocol)
        {
            if (cameraState == null)
                return null;

            // les analyseurs >= 7 savent faire du RTSP
            var productVersion = cameraState.productVersion;
            // Setting forceToRalveroProtocol, or a missing or pre-7 version, skips the whole RTSP
            // branch and falls through to the proprietary cases below.
            if (!forceToRalveroProtocol && productVersion != null && productVersion.major >= 7)
            {
                // essayer de construire un RTSP à partir de l'ip principale
                if (cameraState.main != null && cameraState.main.errorComm == false && cameraState.main.errorVideo == false)
                {
                    // A null or empty main ipAddress makes the builder return null here rather
                    // than going on to the secondary IP.
                    return BuildLiveRtspStreamFromAnalyzerIp(cameraState.main.ipAddress, cameraId);
                }

                // essayer de construire un RTSP à partir de l'ip secondaire
                if (cameraState.secondary != null && cameraState.secondary.errorComm == false && cameraState.secondary.errorVideo == false)
                {
                    return BuildLiveRtspStreamFromAnalyzerIp(cameraState.secondary.ipAddress, cameraId);
                }

                // flux en défaut; essayer quand même de retourner un flux pour éventuellement une ouverture via player OCX
                if (cameraState.main == null)
                    return null;
                // Returned although the main link reports errors, so callers get a non-null stream
                // whenever main exists, even with errorComm or errorVideo set.
                return BuildLiveRtspStreamFromAnalyzerIp(cameraState.main.ipAddress, cameraId);
            }

            // cas des analyseurs sans RTSP
            if (cameraState.errorComm == false && cameraState.videoStreamServerPort != 0)
            {
                // Proprietary live stream: only the protocol and the IP and port are filled in,
                // with no RTSP or MJPEG block.
                StreamSettings settings = new StreamSettings();
                settings.liveSettings = new StreamSettings.StreamLiveSettings();
                settings.liveSettings.protocol = StreamProtocol.RALVERO();
                // A server name recognised as local becomes the loopback literal; any other name
                // is used as given for the stream IP.
                if (LocalHost.IsLocalHost(serverName))
                    settings.liveSettings.ralveroLiveSettings.streamIp = "127.0.0.1";
                else
                    settings.liveSettings.ralveroLiveSettings.streamIp = serverName;
                // The camera port is offset from the server base port, e.g. videoStreamServerPort
                // 8000 with cameraOffset 2 gives 8002.
                settings.liveSettings.ralveroLiveSettings.streamPort = cameraState.videoStreamServerPort + cameraState.cameraOffset;
                return new Stream(new StreamName("LiveC" + cameraId, cameraId), StreamType.LIVE(), null, settings);
            }

            // cas des analyseurs sans RTSP et qui ne connaissent pas encore le video stream server port
            if (cameraState.errorComm == false && cameraState.videoStreamPort != 0)
            {
                // Reached only when videoStreamServerPort is 0, since a communication error
                // already failed the previous test; the analyzer's own video stream port is then
                // used without any camera offset.
                StreamSettings settings = new StreamSettings();
                settings.liveSettings = new StreamSettings.StreamLiveSettings();
                settings.liveSettings.protocol = StreamProtocol.RALVERO();
                if (LocalHost.IsLocalHost(serverName))
                    settings.liveSettings.ralveroLiveSettings.streamIp = "127.0.0.1";
                else
                    settings.liveSettings.ralveroLiveSettings.streamIp = serverName;
                settings.liveSettings.ralveroLiveSettings.streamPort = cameraState.videoStreamPort;
                return new Stream(new StreamName("LiveC" + cameraId, cameraId), StreamType.LIVE(), null, settings);
            }

            // Communication error, or both ports still 0: no stream can be built.
            return null;
        }

        // construire un flux pour l'enregistrement permanent
        public static Stream BuildPermanentRecordingRtspStreamFromAnalyzerIp(string analyzerIp, int cameraId, DateTime dateTime)
        {
            // A null or empty IP or a negative camera id gives null; camera id 0 is accepted.
            if (analyzerIp == null || analyzerIp == "")
                return null;
            if (cameraId < 0)
                return null;

            // Same fixed RTSP profile as the live builders: H264, unicast over UDP, no HTTP
            // authentication, keep-alive 0 and empty credentials.
            StreamSettings settings = new StreamSettings();
            settings.liveSettings = new StreamSettings.StreamLiveSettings();
            settings.liveSettings.rtspLiveSettings = new StreamSettings.StreamLiveSettings.StreamLiveRtspSettings();
            settings.liveSettings.rtspLiveSettings.codec = StreamCodec.H264();
            settings.liveSettings.rtspLiveSettings.deliveryTransport = StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.DELIVERY_TRANSPORT.UNICAST;
            settings.liveSettings.rtspLiveSettings.lowerTransport = StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.LOWER_TRANSPORT.UDP;
            settings.liveSettings.rtspLiveSettings.httpAuth = false;
            settings.liveSettings.rtspLiveSettings.keepAliveSec = 0;
            settings.liveSettings.rtspLiveSettings.user = "";
            settings.liveSettings.rtspLiveSettings.pwd = "";
            // The start instant is encoded as date=YYYYMMDD and time=HHMMSS with zero padding, so
            // hour 9, minute 5, second 0 becomes time=090500, followed by camera=<id>.
            settings.liveSettings.rtspLiveSettings.url = "rtsp://" + analyzerIp + "/Rec24H&date=" + dateTime.Year.ToString("0000") + dateTime.Month.ToString("00") + dateTime.Day.ToString("00") + "&time=" + dateTime.Hour.ToString("00") + dateTime.Minute.ToString("00") + dateTime.Second.ToString("00") + "&camera=" + cameraId;

            // Name and type are the same as those from BuildLiveRtspStreamFromAnalyzerIp for the
            // same camera; only the URL in settings differs.
            return new Stream(new StreamName("AnaRec" + cameraId, cameraId), StreamType.LIVE(), new EqtAddress(analyzerIp), settings);
        }

        /// <summary>
        /// Builds the analyzer live RTSP URL from a bare IP, e.g. camera 3 gives the path
        /// "/Live&amp;Camera=3"; the IP is also wrapped as the stream's EqtAddress.
        /// </summary>
        public static Stream BuildLiveRtspStreamFromAnalyzerIp(string analyzerIp, int cameraId)
        {
            if (analyzerIp == null || analyzerIp == "")
                return null;
            if (cameraId < 0)
                return null;

            StreamSettings settings = new StreamSettings();
            settings.liveSettings = new StreamSettings.StreamLiveSettings();
            settings.liveSettings.rtspLiveSettings = new StreamSettings.StreamLiveSettings.StreamLiveRtspSettings();
            settings.liveSettings.rtspLiveSettings.codec = StreamCodec.H264();
            settings.liveSettings.rtspLiveSettings.deliveryTransport = StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.DELIVERY_TRANSPORT.UNICAST;
            settings.liveSettings.rtspLiveSettings.lowerTransport = StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.LOWER_TRANSPORT.UDP;
            settings.liveSettings.rtspLiveSettings.httpAuth = false;
            settings.liveSettings.rtspLiveSettings.keepAliveSec = 0;
            settings.liveSettings.rtspLiveSettings.user = "";
            settings.liveSettings.rtspLiveSettings.pwd = "";
            settings.liveSettings.rtspLiveSettings.url = "rtsp://" + analyzerIp + "/Live&Camera=" + cameraId;

            return new Stream(new StreamName("AnaRec" + cameraId, cameraId), StreamType.LIVE(), new EqtAddress(analyzerIp), settings);
        }

        /// <summary>
        /// Same as the IP variant, but the host comes from the caller's EqtAddress, and that same
        /// instance ends up on the returned stream.
        /// </summary>
        public static Stream BuildLiveRtspStreamFromAnalyzer(EqtAddress eqtAddress, int cameraId)
        {
            if (eqtAddress == null)
                return null;
            if (cameraId < 0)
                return null;

            StreamSettings settings = new StreamSettings();
            settings.liveSettings = new StreamSettings.StreamLiveSettings();
            settings.liveSettings.rtspLiveSettings = new StreamSettings.StreamLiveSettings.StreamLiveRtspSettings();
            settings.liveSettings.rtspLiveSettings.codec = StreamCodec.H264();
            settings.liveSettings.rtspLiveSettings.deliveryTransport = StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.DELIVERY_TRANSPORT.UNICAST;
            settings.liveSettings.rtspLiveSettings.lowerTransport = StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.LOWER_TRANSPORT.UDP;
            settings.liveSettings.rtspLiveSettings.httpAuth = false;
            settings.liveSettings.rtspLiveSettings.keepAliveSec = 0;
            settings.liveSettings.rtspLiveSettings.user = "";
            settings.liveSettings.rtspLiveSettings.pwd = "";
            settings.liveSettings.rtspLiveSettings.url = "rtsp://" + eqtAddress.ip + "/Live&Camera=" + cameraId;

            return new Stream(new StreamName("AnaRec" + cameraId, cameraId), StreamType.LIVE(), eqtAddress, settings);
        }

        /// <summary>
        /// There is no camera id check here: any id is accepted and used only in the "AnaLpr" name.
        /// urlExt is appended after the slash without changes.
        /// </summary>
        public static Stream BuildLiveRtspStreamFromAnalyzerLpr(EqtAddress eqtAddress, int cameraId, string urlExt)
        {
            if (eqtAddress == null)
                return null;

            StreamSettings settings = new StreamSettings();
            settings.liveSettings = new StreamSettings.StreamLiveSettings();
            settings.liveSettings.rtspLiveSettings = new StreamSettings.StreamLiveSettings.StreamLiveRtspSettings();
            settings.liveSettings.rtspLiveSettings.codec = StreamCodec.H264();
            settings.liveSettings.rtspLiveSettings.deliveryTransport = StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.DELIVERY_TRANSPORT.UNICAST;
            settings.liveSettings.rtspLiveSettings.lowerTransport = StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.LOWER_TRANSPORT.UDP;
            settings.liveSettings.rtspLiveSettings.httpAuth = false;
            settings.liveSettings.rtspLiveSettings.keepAliveSec = 0;
            settings.liveSettings.rtspLiveSettings.user = "";
            settings.liveSettings.rtspLiveSettings.pwd = "";
            settings.liveSettings.rtspLiveSettings.url = "rtsp://" + eqtAddress.ip + "/" + urlExt;

            return new Stream(new StreamName("AnaLpr" + cameraId, cameraId), StreamType.LIVE(), eqtAddress, settings);
        }

        /// <summary>
        /// Parses the full URL only to pull out host, user and password; a URL the parser rejects
        /// gives null. The original rtspUrl is stored unchanged as the stream URL, and the name is
        /// the type's string form followed by "C" and the camera id.
        /// </summary>
        public static Stream BuildRtspStreamFromRtspUrl(int cameraId, string rtspUrl, StreamType streamType)
        {
            string ip, usr, pwd, url;
            if (StreamUrl.ExtractIpUserPwdUrlFromRtspUrl(rtspUrl, out ip, out usr, out pwd, out url) == false)
                return null;

            // The equipment address comes from the host extracted from the URL, not from any
            // address the caller supplies.
            EqtAddress eqtAddress = new EqtAddress(ip);

            StreamSettings settings = new StreamSettings();
            settings.liveSettings = new StreamSettings.StreamLiveSettings();
            settings.liveSettings.rtspLiveSettings = new StreamSettings.StreamLiveSettings.StreamLiveRtspSettings();
            settings.liveSettings.rtspLiveSettings.codec = StreamCodec.H264();
            settings.liveSettings.rtspLiveSettings.deliveryTransport = StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.DELIVERY_TRANSPORT.UNICAST;
            settings.liveSettings.rtspLiveSettings.lowerTransport = StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.LOWER_TRANSPORT.UDP;
            settings.liveSettings.rtspLiveSettings.httpAuth = false;
            settings.liveSettings.rtspLiveSettings.keepAliveSec = 0;
            settings.liveSettings.rtspLiveSettings.user = usr;
            settings.liveSettings.rtspLiveSettings.pwd = pwd;
            settings.liveSettings.rtspLiveSettings.url = rtspUrl;

            return new Stream(new StreamName(streamType + "C" + cameraId, cameraId), streamType, eqtAddress, settings);
        }

        /// <summary>
        /// MJPEG over HTTP from a management unit. With userServerAddress set, the host is left as
        /// the "%server" placeholder for CorrectLiveStreamFromWildChars to replace; otherwise the
        /// unit's own IP is written in. Credentials are stored while httpAuth stays false.
        /// </summary>
        public static Stream BuildLiveMJpegStreamFromMgtUnit(EqtAddress eqtAddress, int cameraId, bool userServerAddress, int httpPort, string httpUser, string httpPwd)
        {
            if (eqtAddress == null)
                return null;
            if (cameraId < 0)
                return null;

            StreamSettings settings = new StreamSettings();
            settings.liveSettings = new StreamSettings.StreamLiveSettings();
            settings.liveSettings.mjpegLiveSettings = new StreamSettings.StreamLiveSettings.StreamLiveMJpegSettings();
            settings.liveSettings.mjpegLiveSettings.httpAuth = false;
            settings.liveSettings.mjpegLiveSettings.user = httpUser;
            settings.liveSettings.mjpegLiveSettings.pwd = httpPwd;
            if (userServerAddress)
                settings.liveSettings.mjpegLiveSettings.url = "http://%server:" + httpPort + "/jpeg?live&lprmgtunit&cameraid=" + cameraId;
            else
                settings.liveSettings.mjpegLiveSettings.url = "http://" + eqtAddress.ip + ":" + httpPort + "/jpeg?live&lprmgtunit&cameraid=" + cameraId;

            return new Stream(new StreamName("MgtUnit" + cameraId, cameraId), StreamType.LIVE(), eqtAddress, settings);
        }

        /// <summary>
        /// Corriger les WildChars dans les URL
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="serverName"></param>
        public static void CorrectLiveStreamFromWildChars(Stream stream, string serverName)
        {
            // Mutates the stream in place. A null stream or any null level of settings is
            // tolerated, and at most one URL is rewritten, with every occurrence of the
            // placeholder in it replaced.
            if (stream != null && stream.settings != null && stream.settings.liveSettings != null)
            {
                // MJPEG is checked first; the RTSP URL is looked at only when the MJPEG block or
                // its URL is null, so a stream with both set never has its RTSP URL corrected.
                if (stream.settings.liveSettings.mjpegLiveSettings != null && stream.settings.liveSettings.mjpegLiveSettings.url != null)
                {
                    if (stream.settings.liveSettings.mjpegLiveSettings.url.Contains(WildChar_ServerAddress))
                    {
                        stream.settings.liveSettings.mjpegLiveSettings.url = stream.settings.liveSettings.mjpegLiveSettings.url.Replace(WildChar_ServerAddress, serverName);
                        return;
                    }
                }
                else if (stream.settings.liveSettings._rtspLiveSettings != null && stream.settings.liveSettings.rtspLiveSettings.url != null)
                {
                    if (stream.settings.liveSettings.rtspLiveSettings.url.Contains(WildChar_ServerAddress))
                    {
                        stream.settings.liveSettings.rtspLiveSettings.url = stream.settings.liveSettings.rtspLiveSettings.url.Replace(WildChar_ServerAddress, serverName);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan in list order that returns the first stream with that camera id, or null for
        /// a null list or no match.
        /// </summary>
        public static Stream FindStreamByIdFromList(List<Stream> streamList, int cameraId)
        {
            if (streamList == null)
                return null;

            foreach (Stream stream in streamList)
                if (stream.name.cameraId == cameraId)
                    return stream;

            return null;
        }

        /// <summary>
        /// Requires both the camera id and the exact name text; a null type acts as a wildcard,
        /// otherwise StreamType's == decides.
        /// </summary>
        public static Stream FindStreamByIdFromList(List<Stream> streamList, int cameraId, string name, StreamType type)
        {
            if (streamList == null)
                return null;

            foreach (Stream stream in streamList)
                if (stream.name.cameraId == cameraId && stream.name.name == name)
                    if (type == null || type == stream.type)
                        return stream;

            return null;
        }

        /// <summary>
        /// Always returns a new list, empty for a null input or no match, so callers can iterate
        /// without a null check.
        /// </summary>
        public static List<Stream> FindStreamFromType(List<Stream> streamList, StreamType streamType)
        {
            List<Stream> streams = new List<Stream>();

            if (streamList != null)
                foreach (Stream stream in streamList)
                    if (stream.type == streamType)
                        streams.Add(stream);

            return streams;
        }

        /// <summary>
        /// The default lets an XML node without a StreamName child still produce an object with id
        /// 0.
        /// </summary>
        public StreamName name = new StreamName("?", 0); // nom et id de la camera
        public StreamType type = StreamType.LIVE(); // type du flux (MAIN, LIVE, ...)
        /// <summary>
        /// Defaults to the loopback address; the XML constructor overwrites it only when the
        /// attribute is present and non-empty.
        /// </summary>
        public EqtAddress eqtAddress = new EqtAddress("127.0.0.1"); // adresse physique de l'équipement qui a permis la création du flux
        /// <summary>
        /// Null unless a constructor supplies it; ToXmlNode and the wildcard correction both accept
        /// that.
        /// </summary>
        public StreamSettings settings; // Paramètres

        // XML
        public const string CFG_NODE_STREAM = "Stream";
        /// <summary>
        /// Attribute names shared by the XML constructor and ToXmlNode, so changing one stops nodes
        /// written with the old name from being read back.
        /// </summary>
        public const string CFG_ATTR_TYPE = "Type";
        public const string CFG_ATTR_EQTADDRESS = "EqtAddress";

        /// <summary>
        /// Each piece is read on its own. A failing Type or EqtAddress read is swallowed and leaves
        /// the field default. Missing StreamName or StreamSettings children leave the name at "?"/0
        /// and settings null. Errors thrown while parsing those children are not caught.
        /// </summary>
        public Stream(XmlNode nodeStream)
        {
            try
            {
                type = new StreamType(xml.XML_ATTR_Get(nodeStream, CFG_ATTR_TYPE));
            }
            catch { }
            try
            {
                string ipAddress = xml.XML_ATTR_Get(nodeStream, CFG_ATTR_EQTADDRESS);
                if (ipAddress != null && ipAddress != "")
                    eqtAddress = new EqtAddress(ipAddress);
            }
            catch { }

            XmlNode nodeName = xml.XML_NODE_GetChildNode(nodeStream, "StreamName");
            if (nodeName != null)
                name = new StreamName(nodeName);

            XmlNode node = xml.XML_NODE_GetChildNode(nodeStream, "StreamSettings");
            if (node != null)
                settings = new StreamSettings(node);
        }

        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            return ToXmlNode(xmlDoc, CFG_NODE_STREAM);
        }

        /// <summary>
        /// Writes Type and EqtAddress as attributes and name and settings as child nodes, the
        /// layout the XmlNode constructor reads back. nodeName lets the element carry another name,
        /// and the constructor does not check the element name.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xmlDoc, string nodeName)
        {
            XmlNode nodeStream = xml.XML_NODE_Create(xmlDoc, nodeName);
            xml.XML_NODE_AppendAttribute(nodeStream, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TYPE, type));
            if (eqtAddress != null)
                xml.XML_NODE_AppendAttribute(nodeStream, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_EQTADDRESS, eqtAddress.ToString()));

            xml.XML_NODE_AppendChildNode(nodeStream, name.ToXmlNode(xmlDoc));
            // Skipped when settings is null, which the XML constructor can produce when the
            // StreamSettings node is absent.
            if (settings != null)
                xml.XML_NODE_AppendChildNode(nodeStream, settings.ToXmlNode(xmlDoc));

            return nodeStream;
        }

        public override string ToString()
        {
            return name.ToString();
        }

        /// <summary>
        /// Two nulls are equal and one null is not. Otherwise name, type and settings must all
        /// compare equal through their own operators. The equipment address is ignored, so the same
        /// camera from two addresses compares equal.
        /// </summary>
        public static bool operator ==(Stream a, Stream b)
        {
            if (((object)a != null) && ((object)b == null))
                return false;

            if (((object)a == null) && ((object)b != null))
                return false;

            if (((object)a == null) && ((object)b == null))
                return true;

            return (a.name == b.name) && (a.type == b.type) && (a.settings == b.settings);
        }

        /// <summary>
        /// Exact negation of ==, written out rather than delegated, so the two must be edited
        /// together.
        /// </summary>
        public static bool operator !=(Stream a, Stream b)
        {
            if (((object)a != null) && ((object)b == null))
                return true;

            if (((object)a == null) && ((object)b != null))
                return true;

            if (((object)a == null) && ((object)b == null))
                return false;

            return (a.name != b.name) || (a.type != b.type) || (a.settings != b.settings);
        }

        /// <summary>
        /// Any non-Stream argument, including null, throws inside the try and yields false; DBNull
        /// is rejected explicitly before the cast. Compares the same three fields as ==.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                // si c'est une DBNULL, ça fait faux
                if (obj.GetType() == Type.GetType("System.DBNull"))
                    return false;

                return (this.name == ((Stream)obj).name) && (this.type == ((Stream)obj).type) && (this.settings == ((Stream)obj).settings);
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
    /// Lookup helpers matching on camera id, with an overload that also filters on type.
    /// </summary>
    public class StreamTools
    {
        public static Stream FindStreamFromList(List<Stream> streamList, int cameraId)
        {
            foreach (Stream stream in streamList)
                if (stream.name.cameraId == cameraId)
                    return stream;

            return null;
        }

        /// <summary>
        /// Returns the first stream matching both camera id and type, using StreamType's ==; the
        /// stream name is not looked at.
        /// </summary>
        public static Stream FindStreamFromList(List<Stream> streamList, int cameraId, StreamType type)
        {
            foreach (Stream stream in streamList)
                if (stream.name.cameraId == cameraId && stream.type == type)
                    return stream;

            return null;
        }
    }
}
