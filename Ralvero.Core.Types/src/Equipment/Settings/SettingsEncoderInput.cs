/*
 * Holds the settings of one encoder input, loads them from an XML node and writes them back, and
 * turns them into stream objects and a camera control setting. SettingsEncoder builds one instance
 * per child of its own node and calls ToXmlNode on each when saving, so the read and write paths
 * must agree on attribute and child names. When streams are requested, SettingsEncoder passes the
 * input's 1-based position in its list together with the encoder's user and password, and every
 * configured stream is built from these plus this input's shared camera id, stream name and
 * authentication flags. ComputePtzProtocolSettings maps the equipment model onto one control
 * protocol and its address type, carrying the allow flags into the result.
 */
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Settings;
using Ralvero.Core.Types.Settings.PtzControl;
using Ralvero.Core.Types.Streams;
using System.Collections.Generic;
using System.Xml;



namespace Ralvero.Core.Types.Equipment.Settings
{
    /// <summary>
    /// Settings for one encoder input: the camera it feeds, its live, recording and analytic stream
    /// definitions, optional SNMP entries and the pan/tilt/zoom moves the operator may use.
    /// </summary>
    public class SettingsEncoderInput
    {
        

        /// <summary>
        /// Within this class it only builds the default of streamName, by having "x" appended to
        /// it.
        /// </summary>
        public const string DefaultStreamName = "LiveC";

        

        /// <summary>
        /// SettingsEncoder.UnassignedCamId counts only ids above zero as assigned, so both this
        /// default of -1 and a stored 0 read as unassigned.
        /// </summary>
        public int cameraId = -1;

        
        
        /// <summary>
        /// Default is "LiveCx", not DefaultStreamName itself; a stored StreamName attribute
        /// replaces it.
        /// </summary>
        public string streamName = DefaultStreamName + "x";

        
        
        /// <summary>
        /// Passed unchanged to each stream's GetStream, together with rtspAuth and httpAuth; this
        /// class does nothing else with it.
        /// </summary>
        public int rtspKeepAliveSec = 0;

        
        
        public bool rtspAuth = false;

        
        
        public bool httpAuth = false;

        
        
        /// <summary>
        /// Only read and written here; nothing in this class acts on it.
        /// </summary>
        public bool animateThumbnails = false;

        
        
        /// <summary>
        /// A null stream field means that stream type is not configured; GetStreams, GetLiveStream
        /// and ToXmlNode all skip it.
        /// </summary>
        public SettingsEncoderInputStream liveStream = null;

        
        
        public SettingsEncoderInputStream recordingStream = null;

        
        
        public SettingsEncoderInputStream analyticStream = null;

        
        
        /// <summary>
        /// Stays null unless a child named VideoErrorMib was loaded, and is only written back when
        /// set.
        /// </summary>
        public SettingsGenericMibEntry videoErrorMibEntry = null;

        
        
        public SettingsGenericMibEntry movementMibEntry = null;

        
        
        /// <summary>
        /// Kept when the attribute is absent or empty, since the reader below only parses a
        /// non-empty value.
        /// </summary>
        public int thumbnailsRefreshPeriodSec = 360;

        
        
        /// <summary>
        /// The seven allow flags default to true, so a node without these attributes permits every
        /// move; ComputePtzProtocolSettings returns an empty result only when all seven are false.
        /// </summary>
        public bool allowPan = true;

        
        
        public bool allowTilt = true;

        
        
        public bool allowZoom = true;

        
        
        public bool allowFocus = true;

        
        
        public bool allowIris = true;

        
        
        public bool allowPreset = true;

        
        
        public bool allowTele = true;

        
        /// <summary>
        /// Serialized as one attribute through Aid.IncTypeListToString and read back with
        /// Aid.IncTypeListFromString.
        /// </summary>
        public List<Aid.IncType> selectedIncTypes = new List<Aid.IncType>();


        /// <summary>
        /// Written as the element name; SettingsEncoder reads every child of its node, whatever its
        /// name, as an input.
        /// </summary>
        public const string CFG_NODE_ENCODERINPUT = "EncoderInput";
        /// <summary>
        /// Used both to recognize the child on load and to name it on save, so a change here stays
        /// consistent in both directions but no longer matches nodes already stored under the old
        /// name.
        /// </summary>
        public const string CFG_NODE_VIDEOERRORMIB = "VideoErrorMib";
        public const string CFG_NODE_MOVEMENTMIB = "MovementMib";

        /// <summary>
        /// Stored XML is matched on these exact strings; renaming one makes existing files load the
        /// field's default instead of its value.
        /// </summary>
        private const string CFG_ATTR_CAMERAID = "CameraId";
        private const string CFG_ATTR_STREAMNAME = "StreamName";
        private const string CFG_ATTR_RTSPKEEPALIVE = "RtspKeepAlive";
        private const string CFG_ATTR_RTSPAUTH = "RtspAuth";
        private const string CFG_ATTR_HTTPAUTH = "HttpAuth";
        private const string CFG_ATTR_ANIMATETHUMBNAILS = "AnimateThumbnails";
        private const string CFG_ATTR_THUMBNAILSPERIODSEC = "ThumbnailsPeriodSec";

        
        private const string CFG_ATTR_ALLOWPAN = "AllowPan";

        
        private const string CFG_ATTR_ALLOWTILT = "AllowTilt";

        
        private const string CFG_ATTR_ALLOWZOOM = "AllowZoom";

        
        private const string CFG_ATTR_ALLOWFOCUS = "AllowFocus";

        
        private const string CFG_ATTR_ALLOWIRIS = "AllowIris";

        
        private const string CFG_ATTR_ALLOWPRESET = "AllowPreset";

        
        private const string CFG_ATTR_ALLOWTELE = "AllowTele";
        
        
        private const string CFG_ATTR_SELINCTYPES = "SelIncTypes";


        /// <summary>
        /// Every field keeps its initializer: camera id -1, stream name "LiveCx", no streams, no
        /// MIB entries and all moves allowed.
        /// </summary>
        public SettingsEncoderInput()
        {

        }

        /// <summary>
        /// Each attribute is read in its own try block, so a missing or malformed value keeps the
        /// field default and never stops the rest of the node from loading.
        /// </summary>
        public SettingsEncoderInput(XmlNode node)
        {
            try
            {
                // int.Parse throws on a missing or non-numeric value, in which case cameraId stays
                // -1.
                cameraId = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_CAMERAID));
            }
            catch { }

            try
            {
                // Unlike the parsed fields, whatever string comes back replaces the default, an
                // empty one included.
                streamName = xml.XML_ATTR_Get(node, CFG_ATTR_STREAMNAME);
            }
            catch { }

            try
            {
                rtspKeepAliveSec = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_RTSPKEEPALIVE));
            }
            catch { }

            try
            {
                // bool.Parse accepts "true" or "false" in any letter case, with surrounding
                // whitespace; anything else throws and the flag keeps its default.
                rtspAuth = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_RTSPAUTH));
            }
            catch { }

            try
            {
                httpAuth = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_HTTPAUTH));
            }
            catch { }

            try
            {
                animateThumbnails = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ANIMATETHUMBNAILS));
            }
            catch { }


            try
            {
                // An empty value is skipped explicitly here, but a non-numeric one still makes
                // int.Parse throw, so "abc" also leaves 360 in place.
                string s = xml.XML_ATTR_Get(node, CFG_ATTR_THUMBNAILSPERIODSEC);
                if (s != null && s != "")
                {
                    thumbnailsRefreshPeriodSec = int.Parse(s);
                }
            }
            catch { }

            try
            {
                // For example, AllowPan="yes" fails bool.Parse and allowPan stays true, so the
                // move remains permitted.
                allowPan = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ALLOWPAN));
            }
            catch
            { }

            try
            {
                allowTilt = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ALLOWTILT));
            }
            catch
            { }

            try
            {
                allowZoom = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ALLOWZOOM));
            }
            catch
            { }

            try
            {
                allowFocus = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ALLOWFOCUS));
            }
            catch
            { }

            try
            {
                allowIris = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ALLOWIRIS));
            }
            catch
            { }

            try
            {
                allowPreset = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ALLOWPRESET));
            }
            catch
            { }

            try
            {
                allowTele = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ALLOWTELE));
            }
            catch
            { }


            try
            {
                string s = xml.XML_ATTR_Get(node, CFG_ATTR_SELINCTYPES);
                // If the conversion throws, selectedIncTypes keeps its empty list.
                selectedIncTypes = Aid.IncTypeListFromString(s);
            }
            catch { }



            // A non-empty UrlExt on the input node itself marks the old layout, where the stream
            // was described inline; it becomes the live stream.
            string urlExt = xml.XML_ATTR_Get(node, "UrlExt");
            if (urlExt != null && urlExt != "") //Old format, in the input node
            {
                // The stream is read from the input node itself, and its stream type is not
                // checked, so it becomes the live stream whatever type it carries.
                SettingsEncoderInputStream set = new SettingsEncoderInputStream(node);
                liveStream = set;
            }

            //Inner input nodes
            try
            {
                // Child streams are read after the inline one, so a child LIVE stream overrides
                // the old-format live stream; with duplicates of one type, the last child wins.
                XmlNodeList childs = xml.XML_NODE_GetChilds(node);
                // With no children, only the old inline stream, if any, is configured.
                if (childs != null)
                {
                    foreach (XmlNode child in childs)
                    {
                        // Names are compared exactly and case-sensitively; a child with any other
                        // name is ignored.
                        if (child.Name == "EncoderInputStream")
                        {
                            SettingsEncoderInputStream set = new SettingsEncoderInputStream(child);
                            // A stream whose type is none of LIVE, RECORDING or ANALYTIC is parsed
                            // and then dropped.
                            if(set.streamType == StreamType.LIVE())
                            { liveStream = set; }
                            else if (set.streamType == StreamType.RECORDING())
                            { recordingStream = set; }
                            else if (set.streamType == StreamType.ANALYTIC())
                            { analyticStream = set; }
                        }
                        else if (child.Name == CFG_NODE_VIDEOERRORMIB)
                        {
                            // As with streams, a second VideoErrorMib child replaces the first.
                            SettingsGenericMibEntry e = new SettingsGenericMibEntry(child);
                            videoErrorMibEntry = e;
                        }
                        else if (child.Name == CFG_NODE_MOVEMENTMIB)
                        {
                            SettingsGenericMibEntry e = new SettingsGenericMibEntry(child);
                            movementMibEntry = e;
                        }

                    }
                }
            }
            catch
            { }

        }

        
        /// <summary>
        /// Writes every attribute plus one child per non-null stream and MIB entry; a failing item
        /// is skipped and the node is still returned.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            // Attributes are added in the order of the blocks below, each in its own try, so one
            // failing value leaves the others in place.
            XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_ENCODERINPUT);

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, cameraId));
            }
            catch
            { }

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STREAMNAME, streamName));
            }
            catch
            { }

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_RTSPKEEPALIVE, rtspKeepAliveSec));
            }
            catch
            { }

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_RTSPAUTH, rtspAuth));
            }
            catch
            { }

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_HTTPAUTH, httpAuth));
            }
            catch
            { }

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ANIMATETHUMBNAILS, animateThumbnails));
            }
            catch
            { }

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_THUMBNAILSPERIODSEC, thumbnailsRefreshPeriodSec));
            }
            catch
            { }

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ALLOWPAN, allowPan));
            }
            catch
            {}

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ALLOWTILT, allowTilt));
            }
            catch
            { }
         
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ALLOWZOOM, allowZoom));
            }
            catch
            { }

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ALLOWFOCUS, allowFocus));
            }
            catch
            { }

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ALLOWIRIS, allowIris));
            }
            catch
            { }

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ALLOWPRESET, allowPreset));
            }
            catch
            { }

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ALLOWTELE, allowTele));
            }
            catch
            { }


            try
            {
                // A failure here drops only the SelIncTypes attribute; the node is still written.
                string s=Aid.IncTypeListToString(selectedIncTypes);
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SELINCTYPES, s));
            }
            catch
            { }

            // Written order is live, analytic, recording; reading places streams by type, so this
            // order does not matter on load.
            if (liveStream != null)
            {
                try
                {
                    // The reader recognizes only children named EncoderInputStream, so the node
                    // built by the stream's ToXmlNode must carry that name to load back into a
                    // stream field.
                    xml.XML_NODE_AppendChildNode(node, liveStream.ToXmlNode(xmlDoc));
                }
                catch
                { }
            }


            if (analyticStream != null)
            {
                try
                {
                    xml.XML_NODE_AppendChildNode(node, analyticStream.ToXmlNode(xmlDoc));
                }
                catch
                { }
            }

            if (recordingStream != null)
            {
                try
                {
                    xml.XML_NODE_AppendChildNode(node, recordingStream.ToXmlNode(xmlDoc));
                }
                catch
                { }
            }

            if (videoErrorMibEntry != null)
            {
                try
                {
                    // The element name comes from the same constant the constructor matches, so
                    // this entry reloads into videoErrorMibEntry.
                    xml.XML_NODE_AppendChildNode(node, videoErrorMibEntry.ToXmlNode(xmlDoc, CFG_NODE_VIDEOERRORMIB));
                }
                catch
                { }
            }

            if (movementMibEntry != null)
            {
                try
                {
                    xml.XML_NODE_AppendChildNode(node, movementMibEntry.ToXmlNode(xmlDoc, CFG_NODE_MOVEMENTMIB));
                }
                catch
                { }
            }

            // Returned even if every append failed, giving a bare EncoderInput element;
            // SettingsEncoder appends it as is.
            return node;
        }


        /// <summary>
        /// Collects the live, analytic and recording streams in that order, leaving out any that
        /// are null or yield no stream. Any exception returns null instead of a partial list.
        /// </summary>
        public List<Stream> GetStreams(EqtAddress eqtAddress, int input, string user, string pwd){
            // One try covers all three streams, so an exception from any of them discards the ones
            // already built.
            try
            {
                List<Stream> res = new List<Stream>();

                if (liveStream != null)
                {
                    // All three stream types get the same stream name, camera id, input number and
                    // credentials; only the stream settings object differs.
                    Stream str = liveStream.GetStream(eqtAddress, streamName, cameraId, input, httpAuth, rtspKeepAliveSec, rtspAuth, user, pwd);
                    if (str != null)
                    { res.Add(str); }
                }

                if (analyticStream != null)
                {
                    Stream str = analyticStream.GetStream(eqtAddress, streamName, cameraId, input, httpAuth, rtspKeepAliveSec, rtspAuth, user, pwd);
                    // Example: with live and recording configured and analyticStream null, the
                    // result is [live, recording], in that order.
                    if (str != null)
                    { res.Add(str); }
                }

                if (recordingStream != null)
                {
                    Stream str = recordingStream.GetStream(eqtAddress, streamName, cameraId, input, httpAuth, rtspKeepAliveSec, rtspAuth, user, pwd);
                    if (str != null)
                    { res.Add(str); }
                }

                return res;
            }
            catch
            {
                // SettingsEncoder.GetStreams skips a null result, so this input then adds no
                // streams while later inputs keep their numbers.
                return null;
            }
        }

        /// <summary>
        /// Returns null when there is no live stream or building it throws.
        /// </summary>
        public Stream GetLiveStream(EqtAddress eqtAddress, int input, string user, string pwd)
        {
            try
            {
                if (liveStream != null)
                {
                    // Built with the same arguments as in GetStreams, so the result matches the
                    // live entry that GetStreams would give for the same input.
                    return liveStream.GetStream(eqtAddress, streamName, cameraId, input, httpAuth, rtspKeepAliveSec, rtspAuth, user, pwd);
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Picks the camera control protocol from the model. Returns null for a model not listed
        /// here, and an empty result when every move is disallowed.
        /// </summary>
        public PtzProtocolAndPtzfit ComputePtzProtocolSettings(EqtType eqtType, EqtModel eqtModel, EqtAddress eqtAddress, int httpPort, int input, string user, string pwd)
        {
            // The demo IP camera is excepted, so it still gets the simulated protocol with all
            // moves turned off.
            if (!allowPan &&!allowTilt && !allowZoom && !allowFocus && !allowIris && !allowTele && !allowPreset && eqtModel != EqtModel.DEMO_IPCAM())
            { 
                // Example: all seven flags false with an ONVIF model ends here; with the demo IP
                // camera model the same flags go on to the simulated branch below.
                return new PtzProtocolAndPtzfit();
            }

            // These four models share one protocol; their address takes the IP, input number and
            // credentials but no HTTP port, so the httpPort argument is not used on this path.
            if (eqtModel == EqtModel.NKF_ENC() || eqtModel == EqtModel.NKF_MSD() || eqtModel == EqtModel.NKF_BC() || eqtModel == EqtModel.NKF_FD())
            {
                PtzProtocolSettings.PtzAddressNkf ptzAdrNkf = new PtzProtocolSettings.PtzAddressNkf();
                ptzAdrNkf.ipCamera = eqtAddress.ip;
                ptzAdrNkf.input = input;
                ptzAdrNkf.user = user;
                ptzAdrNkf.pwd = pwd;

                // The base PtzAddress set here is replaced by the model-specific address just
                // below.
                PtzProtocolSettings tmpPtzProtocolSettings = new PtzProtocolSettings()
                {
                    ptzProtocol = PtzProtocolSettings.PtzProtocol.NKF(),
                    address = new PtzProtocolSettings.PtzAddress()
                };
                tmpPtzProtocolSettings.address = ptzAdrNkf;

                // allowPreset is tested only in the all-disallowed check above and is not part of
                // the arguments passed here.
                return new PtzProtocolAndPtzfit(tmpPtzProtocolSettings, allowPan, allowTilt, allowZoom, allowFocus, allowIris, allowTele);
            }
            else if (eqtModel == EqtModel.ONVIF())
            {
                // This address also carries httpPort, which the caller supplies.
                PtzProtocolSettings.PtzAddressOnVif ptzAdrOnVif = new PtzProtocolSettings.PtzAddressOnVif();
                ptzAdrOnVif.ipCamera = eqtAddress.ip;
                ptzAdrOnVif.httpPort = httpPort;
                ptzAdrOnVif.input = input;
                ptzAdrOnVif.user = user;
                ptzAdrOnVif.pwd = pwd;
                // Preset positions are polled only when the equipment is an IP camera, not an
                // encoder.
                return new PtzProtocolAndPtzfit(new PtzProtocolSettings { ptzProtocol = PtzProtocolSettings.PtzProtocol.ONVIF(), address = ptzAdrOnVif, poolingPresetPositions=(eqtType==EqtType.CAMERA_IP())}, allowPan, allowTilt, allowZoom,  allowFocus, allowIris, allowTele);
            }
            else if (eqtModel == EqtModel.TELVONEX_ENC() || eqtModel == EqtModel.TELVONEX_IPCAM() || eqtModel == EqtModel.TELVONEX_AIDCAM())
            {
                // These three models share the AXISVAPIX3 protocol value and, like ONVIF, include
                // the HTTP port and poll presets only for an IP camera.
                PtzProtocolSettings.PtzAddressTelvonex ptzAdrTelvonex = new PtzProtocolSettings.PtzAddressTelvonex();
                ptzAdrTelvonex.ipCamera = eqtAddress.ip;
                ptzAdrTelvonex.httpPort = httpPort;
                ptzAdrTelvonex.input = input;
                ptzAdrTelvonex.user = user;
                ptzAdrTelvonex.pwd = pwd;
                return new PtzProtocolAndPtzfit(new PtzProtocolSettings { ptzProtocol = PtzProtocolSettings.PtzProtocol.AXISVAPIX3(), address = ptzAdrTelvonex, poolingPresetPositions = (eqtType == EqtType.CAMERA_IP()) }, allowPan, allowTilt, allowZoom, allowFocus, allowIris, allowTele);
            }

            else if (eqtModel == EqtModel.DEMO_ENC() || eqtModel == EqtModel.DEMO_IPCAM())
            {
                // The simulated address is left with no IP, port or credentials.
                PtzProtocolSettings.PtzAddressSimul ptzAdrSimul = new PtzProtocolSettings.PtzAddressSimul();

                PtzProtocolSettings tmpPtzProtocolSettings = new PtzProtocolSettings()
                {
                    ptzProtocol = PtzProtocolSettings.PtzProtocol.SIMUL(),
                    address = new PtzProtocolSettings.PtzAddress()
                };
                tmpPtzProtocolSettings.address = ptzAdrSimul;

                return new PtzProtocolAndPtzfit(tmpPtzProtocolSettings, allowPan, allowTilt, allowZoom, allowFocus, allowIris, allowTele);
            }
            else if (eqtModel == EqtModel.PELCO_SPECTRA())
            {
                // Only the IP is set on this address; input, user, password and HTTP port are not
                // used for this model.
                PtzProtocolSettings.PtzAddressPelcoSpectra ptzAdrSpectra = new PtzProtocolSettings.PtzAddressPelcoSpectra();
                ptzAdrSpectra.ipCamera = eqtAddress.ip;

                PtzProtocolSettings tmpPtzProtocolSettings = new PtzProtocolSettings()
                {
                    ptzProtocol = PtzProtocolSettings.PtzProtocol.PELCO_SPECTRA(),
                    address = new PtzProtocolSettings.PtzAddress()
                };
                tmpPtzProtocolSettings.address = ptzAdrSpectra;

                return new PtzProtocolAndPtzfit(tmpPtzProtocolSettings, allowPan, allowTilt, allowZoom, allowFocus, allowIris, allowTele);
            }
            // Reached for any model not compared above; callers have to treat this null
            // differently from the empty result of the all-disallowed case.
            return null;
        }

    }//SettingsEncoderInput
}
