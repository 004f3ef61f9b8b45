/*
 * Reads one encoder input stream's settings from an XML element's attributes and writes them back
 * under the same attribute names. From them it builds a stream URL or a Stream with live settings.
 * The constructor reads each attribute in its own try block, so a bad value keeps that field's
 * initializer default and the other fields are still read. ToUrl, ToString(ip, ...) and GetStream
 * all build the URL with StreamUrl.BuildStreamUrl from port, selectedProtocol and urlExt.
 * GetStream then picks one kind of live settings, testing the codec first and the protocol second.
 */
using System;

using Ralvero.Core.Syst;
using Ralvero.Core.Types.Streams;
using System.Xml;

namespace Ralvero.Core.Types.Equipment.Settings
{
    /// <summary>
    /// One input stream of an encoder. It holds what is needed to build the stream URL and the live
    /// stream settings.
    /// </summary>
    public class SettingsEncoderInputStream
    {
        /// <summary>
        /// This is the element name that ToXmlNode creates. The constructor does not check the name
        /// of the node it is given.
        /// </summary>
        public const string CFG_NODE_ENCODERINPUTSTREAM = "EncoderInputStream";
        public const string CFG_ATTR_URLEXT = "UrlExt";
        private const string CFG_ATTR_MULTICAST = "MultiCast";
        private const string CFG_ATTR_PORT = "Port";
        private const string CFG_ATTR_SELSTREAMDISPLAYRATIO = "SelStreamDisplayRatio";
        /// <summary>
        /// The codec is stored under the "SelEncoderName" attribute. Changing this string would
        /// leave codecs already saved under that name unread.
        /// </summary>
        private const string CFG_ATTR_SELCODECNAME = "SelEncoderName";
        private const string CFG_ATTR_SELPROTOCOL = "SelProtocol";
        private const string CFG_ATTR_SELLOWERTRANSPORT = "SelLowerTransport";
        private const string CFG_ATTR_SELENCODERURL = "SelEncoderUrl";
        private const string CFG_ATTR_FPSDECIMATION = "FpsDecimation";
        private const string CFG_ATTR_STREAMTYPE = "StreamType";

        public bool multiCast = false;
        public string urlExt = "";
        /// <summary>
        /// 554 is the default here and is also kept when the Port attribute is missing, empty or
        /// not a number.
        /// </summary>
        public int port = 554;
        public StreamCodec selectedCodec = StreamCodec.H264();
        public StreamProtocol selectedProtocol = StreamProtocol.RTSP();
        public StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.LOWER_TRANSPORT selectedLowerTransport = StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.LOWER_TRANSPORT.UDP;
        public StreamType streamType = StreamType.LIVE();
        public string selectedEncoderUrl = "";
        /// <summary>
        /// This value is used only by the RTSP branch of GetStream, which copies it into
        /// rtspLiveSettings.fpsDecimation.
        /// </summary>
        public int fpsDecimation = 1;

        public SettingsEncoderInputStream()
        {
        }

        /// <summary>
        /// Each field that fails to read keeps the default from its declaration. For example, a
        /// node whose Port attribute is "abc" still gets its UrlExt, codec and protocol, and its
        /// port stays 554.
        /// </summary>
        public SettingsEncoderInputStream(XmlNode node)
        {
            try
            {
                this.urlExt = xml.XML_ATTR_Get(node, CFG_ATTR_URLEXT);
            }
            catch { }
            try
            {
                // bool.Parse accepts "true" or "false" in any letter case, with surrounding
                // whitespace allowed. Any other text throws, and multiCast stays false.
                this.multiCast = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_MULTICAST));
            }
            catch { }
            try
            {
                // A missing or empty port keeps 554 instead of reaching int.Parse.
                string sPort = xml.XML_ATTR_Get(node, CFG_ATTR_PORT);
                if ((sPort != null) && (sPort != ""))
                {
                    // A value such as "8554" becomes 8554. A value that is not an integer throws
                    // inside the try block, so port stays 554.
                    this.port = int.Parse(sPort);
                }
            }
            catch { }
            try
            {
                // The text read here is what ToXmlNode writes with selectedCodec.ToString(). If
                // the attribute cannot be turned into a codec, H264 is kept.
                this.selectedCodec = new StreamCodec(xml.XML_ATTR_Get(node, CFG_ATTR_SELCODECNAME));
            }
            catch { }
            try
            {
                this.selectedProtocol = new StreamProtocol(xml.XML_ATTR_Get(node, CFG_ATTR_SELPROTOCOL));
            }
            catch { }
            try
            {
                // Enum.Parse expects the member name that ToXmlNode writes with ToString(). On
                // failure, UDP is kept.
                this.selectedLowerTransport = (StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.LOWER_TRANSPORT)Enum.Parse(typeof(StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.LOWER_TRANSPORT), xml.XML_ATTR_Get(node, CFG_ATTR_SELLOWERTRANSPORT));
            }
            catch { }
            try
            {
                this.selectedEncoderUrl = xml.XML_ATTR_Get(node, CFG_ATTR_SELENCODERURL);
            }
            catch { }
            try
            {
                // The type read here becomes the type of the Stream that GetStream returns. If
                // reading fails, LIVE is kept.
                this.streamType = new StreamType(xml.XML_ATTR_Get(node, CFG_ATTR_STREAMTYPE));
            }
            catch { }
            try
            {
                // A missing or empty value keeps a decimation of 1.
                string sFpsDecimation = xml.XML_ATTR_Get(node, CFG_ATTR_FPSDECIMATION);
                if ((sFpsDecimation != null) && (sFpsDecimation != ""))
                {
                    // For example, "2" gives a decimation of 2. Text that is not an integer
                    // throws, and 1 is kept.
                    this.fpsDecimation = int.Parse(sFpsDecimation);
                }
            }
            catch { }
        }

        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            // Every attribute goes in its own try block, so a value that fails to write is left
            // out and the rest are still appended. The constructor then keeps its default for the
            // missing attribute.
            XmlNode n = xml.XML_NODE_Create(xmlDoc, CFG_NODE_ENCODERINPUTSTREAM);
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_URLEXT, this.urlExt));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MULTICAST, this.multiCast));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PORT, this.port));
            }
            catch { }
            try
            {
                // The codec, protocol and lower transport are written through ToString(), because
                // the constructor parses them back from that text.
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SELCODECNAME, this.selectedCodec.ToString()));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SELPROTOCOL, this.selectedProtocol.ToString()));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SELLOWERTRANSPORT, this.selectedLowerTransport.ToString()));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SELENCODERURL, this.selectedEncoderUrl));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STREAMTYPE, this.streamType));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(n, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_FPSDECIMATION, this.fpsDecimation));
            }
            catch { }
            return n;
        }

        /// <summary>
        /// The multicast flag is not part of the URL. ToString(ip, ...) appends " MultiCast" when
        /// it is set.
        /// </summary>
        public string ToUrl(string ip, bool auth, string user, string pwd)
        {
            // This uses the same URL builder as ToString(ip, ...) and GetStream. Here the caller's
            // auth flag decides whether user and pwd go into the URL.
            return StreamUrl.BuildStreamUrl(ip, port, this.selectedProtocol, this.urlExt, auth, user, pwd);
        }

        public string ToString(string ip, bool auth, string user, string pwd)
        {
            string url = StreamUrl.BuildStreamUrl(ip, port, this.selectedProtocol, this.urlExt, auth, user, pwd);

            if (this.multiCast)
            {
                // A URL "X" becomes "X MultiCast", so this text is meant for display and is not a
                // usable URL.
                return url + " MultiCast";
            }
            else
            {
                return url;
            }
        }

        /// <summary>
        /// Returns null when cameraId is zero or below, when the built URL is empty or whitespace,
        /// or when anything throws.
        /// </summary>
        public Stream GetStream(EqtAddress eqtAddress, string streamName, int cameraId, int input, bool httpAuth,
            int rtspKeepAliveSec, bool rtspAuth, string user, string pwd)
        {
            // The parameters feed different branches. httpAuth reaches only the MJPEG and RTSP
            // settings, and rtspAuth only decides whether credentials go into the URL. input is
            // used only by BOSCH, and rtspKeepAliveSec only by RTSP.
            try
            {
                // This check runs before the URL is built. A cameraId of 0 returns null even when
                // the address and port are valid.
                if (cameraId <= 0)
                {
                    return null;
                }

                // If eqtAddress is null, reading its ip throws. The catch at the end then makes
                // the method return null.
                string sUrl = StreamUrl.BuildStreamUrl(eqtAddress.ip, port, selectedProtocol, urlExt, rtspAuth, user, pwd);

                if ((sUrl == null) || (sUrl.Trim() == ""))
                {
                    return null;
                }

                StreamSettings streamSettings = new StreamSettings();
                // A fresh liveSettings object is created, and each branch below fills exactly one
                // kind of sub-settings in it.
                streamSettings.liveSettings = new StreamSettings.StreamLiveSettings();
                // The codec is tested before the protocol, so MJPEG and VWAVE take their own
                // branch even when the protocol is BOSCH.
                if (selectedCodec == StreamCodec.MJPEG())
                {
                    // The MJPEG settings get only the URL and credentials. The lower transport,
                    // keep-alive and fps decimation are not carried.
                    streamSettings.liveSettings.mjpegLiveSettings = new StreamSettings.StreamLiveSettings.StreamLiveMJpegSettings();
                    streamSettings.liveSettings.mjpegLiveSettings.url = sUrl;
                    streamSettings.liveSettings.mjpegLiveSettings.httpAuth = httpAuth;
                    streamSettings.liveSettings.mjpegLiveSettings.user = user;
                    streamSettings.liveSettings.mjpegLiveSettings.pwd = pwd;
                    if (multiCast && (streamSettings.liveSettings.rtspLiveSettings != null))
                    {
                        streamSettings.liveSettings.rtspLiveSettings.deliveryTransport = StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.DELIVERY_TRANSPORT.MULTICAST;
                    }
                }
                else if (selectedCodec == StreamCodec.VWAVE())
                {
                    // The VWAVE settings carry the equipment ip and this port as well as the built
                    // URL. No credentials are passed to them.
                    streamSettings.liveSettings.vwUdpLiveSettings = new StreamSettings.StreamLiveSettings.StreamLiveVwUdpSettings();
                    streamSettings.liveSettings.vwUdpLiveSettings.ip = eqtAddress.ip;
                    streamSettings.liveSettings.vwUdpLiveSettings.port = this.port;
                    streamSettings.liveSettings.vwUdpLiveSettings.vwUrl = sUrl;
                }
                else if (selectedProtocol == StreamProtocol.BOSCH())
                {
                    // The BOSCH settings are described by input and ip instead of the built URL.
                    streamSettings.liveSettings.boschLiveSettings = new StreamSettings.StreamLiveSettings.StreamLiveBoschSettings();
                    streamSettings.liveSettings.boschLiveSettings.input = input;
                    streamSettings.liveSettings.boschLiveSettings.ip = eqtAddress.ip;
                    // The stream id is fixed at 0 whatever the input.
                    streamSettings.liveSettings.boschLiveSettings.streamId = 0;
                }
                else
                {
                    // Every other codec and protocol combination becomes an RTSP stream. It
                    // carries the lower transport, keep-alive, fps decimation and credentials.
                    streamSettings.liveSettings.rtspLiveSettings = new StreamSettings.StreamLiveSettings.StreamLiveRtspSettings();
                    streamSettings.liveSettings.rtspLiveSettings.codec = this.selectedCodec;
                    streamSettings.liveSettings.rtspLiveSettings.lowerTransport = this.selectedLowerTransport;
                    streamSettings.liveSettings.rtspLiveSettings.keepAliveSec = rtspKeepAliveSec;
                    streamSettings.liveSettings.rtspLiveSettings.url = sUrl;
                    streamSettings.liveSettings.rtspLiveSettings.httpAuth = httpAuth;
                    streamSettings.liveSettings.rtspLiveSettings.user = user;
                    streamSettings.liveSettings.rtspLiveSettings.pwd = pwd;
                    streamSettings.liveSettings.rtspLiveSettings.fpsDecimation = fpsDecimation;
                    // Multicast changes only the delivery transport. The lower transport set above
                    // is still copied from selectedLowerTransport.
                    if (multiCast)
                    {
                        streamSettings.liveSettings.rtspLiveSettings.deliveryTransport = StreamSettings.StreamLiveSettings.StreamLiveRtspSettings.DELIVERY_TRANSPORT.MULTICAST;
                    }
                }


                // The stream is named from streamName and cameraId, typed by streamType, and bound
                // to the given equipment address.
                return new Stream(new StreamName(streamName, cameraId), this.streamType, eqtAddress, streamSettings);
            }
            catch { }

            // This is reached only when a step inside the try block throws, for example while
            // building the URL or constructing the Stream.
            return null;
        }
    }
}
