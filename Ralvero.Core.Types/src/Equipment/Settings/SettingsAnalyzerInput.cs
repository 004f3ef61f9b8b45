/*
 * Keeps the settings of one analyzer input as properties whose setters raise PropertyChanged, so
 * bound views can follow edits. The settings are camera and lane ids, thumbnail animation, stream
 * output choices and two informational stream URLs. The node constructor loads each value from an
 * attribute of an AnalyzerInput element through the property setters, and ToXmlNode writes the
 * same attributes back; both are keyed by the CFG_ATTR_ constants. GetStream checks the
 * UseStreamAsOutput flag to decide whether to build a live RTSP stream for the analyzer at a given
 * address and camera.
 */
using System;
using System.Xml;
using Ralvero.Core.Syst;
using Ralvero.Core.Net;
using Ralvero.Core.Types.Base;
using Ralvero.Core.Types.Streams;
using System.ComponentModel;

namespace Ralvero.Core.Types.Equipment.Settings
{
    /// <summary>
    /// SettingsAnalyzerInput
    /// </summary>
    public class SettingsAnalyzerInput: INotifyPropertyChanged
    {        
        /// <summary>
        /// XML node name
        /// </summary>
        public const string CFG_NODE_ANALYZERINPUT = "AnalyzerInput";
        /// <summary>
        /// These are the XML attribute names. The two URL attributes differ from their property
        /// names (UrlStream1 versus InfoUrlStream1), so the PROP_ constants cannot stand in for
        /// them.
        /// </summary>
        private const string CFG_ATTR_CAMERAID = "CameraId";
        private const string CFG_ATTR_LANEID = "LaneId";
        private const string CFG_ATTR_ANIMATETHUMBNAILS = "AnimateThumbnails";
        private const string CFG_ATTR_USESTREAMASOUTPUT = "UseStreamAsOutput";
        private const string CFG_ATTR_STREAMAUTO = "StreamAuto";
        private const string CFG_ATTR_STREAMNAME = "StreamName";
        private const string CFG_ATTR_INFO_URLSTREAM1 = "UrlStream1";
        private const string CFG_ATTR_INFO_URLSTREAM2 = "UrlStream2";

        /// <summary>
        /// Properties
        /// </summary>
        private int _cameraId = -1;
        /// <summary>
        /// These defaults are kept when no value loads: camera id -1, lane id 100, thumbnails
        /// animated.
        /// </summary>
        private int _laneId = 100;
        private bool _animateThumbnails = true;
        
        /// <summary>
        /// The PROP_ constants match the property names and are the names PropertyChanged reports,
        /// so listeners can compare against them.
        /// </summary>
        public const string PROP_CameraId = "CameraId";
        public int CameraId
        {
            // Each setter stores the value and notifies unconditionally, even when the new value
            // equals the old one.
            set { _cameraId = value; NotifyPropertyChanged(PROP_CameraId); }
            get { return _cameraId; }
        }

        public const string PROP_LaneId = "LaneId";
        public int LaneId
        {
            set { _laneId = value; NotifyPropertyChanged(PROP_LaneId); }
            get { return _laneId; }
        }

        public const string PROP_AnimateThumbnails = "AnimateThumbnails";
        public bool AnimateThumbnails
        {
            set { _animateThumbnails = value; NotifyPropertyChanged(PROP_AnimateThumbnails); }
            get { return _animateThumbnails; }
        }

        private bool _useStreamAsOutput = false;
        public const string PROP_UseStreamAsOutput = "UseStreamAsOutput";
        public bool UseStreamAsOutput
        {
            set { _useStreamAsOutput = value; NotifyPropertyChanged(PROP_UseStreamAsOutput); }
            get { return _useStreamAsOutput; }
        }

        /// <summary>
        /// StreamAuto starts true and UseStreamAsOutput starts false, so on a fresh instance
        /// GetStream returns null.
        /// </summary>
        private bool _streamAuto = true;
        public const string PROP_StreamAuto = "StreamAuto";
        public bool StreamAuto
        {
            set { _streamAuto = value; NotifyPropertyChanged(PROP_StreamAuto); }
            get { return _streamAuto; }
        }

        private string _streamName = "";
        public const string PROP_StreamName = "StreamName";
        public string StreamName
        {
            set { _streamName = value; NotifyPropertyChanged(PROP_StreamName); }
            get { return _streamName; }
        }

        private string _infoUrlStream1 = "";
        public const string PROP_InfoUrlStream1 = "InfoUrlStream1";
        public string InfoUrlStream1
        {
            set { _infoUrlStream1 = value; NotifyPropertyChanged(PROP_InfoUrlStream1); }
            get { return _infoUrlStream1; }
        }

        private string _infoUrlStream2 = "";
        public const string PROP_InfoUrlStream2 = "InfoUrlStream2";
        public string InfoUrlStream2
        {
            set { _infoUrlStream2 = value; NotifyPropertyChanged(PROP_InfoUrlStream2); }
            get { return _infoUrlStream2; }
        }



        /// <summary>
        /// Constructor
        /// </summary>
        public SettingsAnalyzerInput()
        {
            
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="node"></param>
        public SettingsAnalyzerInput(XmlNode node)
        {
            //CameraId           
            try
            {
                // Assigning through the property raises PropertyChanged, but no handler can be
                // attached before the constructor returns, so loading notifies no one.
                CameraId = Int32.Parse(xml.XML_ATTR_Get(node,CFG_ATTR_CAMERAID));
            }
            catch { }

            //LaneId           
            try
            {
                // Each value has its own try, so a missing or unparsable attribute leaves that one
                // at its default while the rest still load.
                LaneId = Int32.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_LANEID));
            }
            catch { }

            //AnimateThumbnails
            try
            {
                AnimateThumbnails = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_ANIMATETHUMBNAILS));
            }
            catch { }

            //Recording Settings
            try { UseStreamAsOutput = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_USESTREAMASOUTPUT)); } catch { }
            // The same per-attribute pattern, one line each. The string values take the text as
            // read, with no parsing.
            try { StreamAuto = Boolean.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_STREAMAUTO)); } catch { }
            try { StreamName = xml.XML_ATTR_Get(node, CFG_ATTR_STREAMNAME); } catch { }

            //Info Urls
            try { InfoUrlStream1 = xml.XML_ATTR_Get(node, CFG_ATTR_INFO_URLSTREAM1); } catch { }
            try { InfoUrlStream2 = xml.XML_ATTR_Get(node, CFG_ATTR_INFO_URLSTREAM2); } catch { }
            
        }

        /// <summary>
        /// Convert node to XML
        /// </summary>
        /// <returns></returns>
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            //Node
            XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_ANALYZERINPUT);
            
            //CameraId
            try
            {
                // Values are read through their getters. Each append has its own try, so one
                // failing attribute is simply left out of the element.
                XmlAttribute attrCameraId = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, CameraId);
                xml.XML_NODE_AppendAttribute(node, attrCameraId);
            }
            catch { }

            //LaneId
            try
            {
                XmlAttribute attrLaneId = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LANEID, LaneId);
                xml.XML_NODE_AppendAttribute(node, attrLaneId);
            }
            catch { }

            //AnimateThumbnails
            try
            {
                XmlAttribute attrAnimateThumbnails = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ANIMATETHUMBNAILS, AnimateThumbnails);
                xml.XML_NODE_AppendAttribute(node, attrAnimateThumbnails);
            }
            catch { }

            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USESTREAMASOUTPUT, UseStreamAsOutput)); } catch { }
            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STREAMAUTO, StreamAuto)); } catch { }
            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STREAMNAME, StreamName)); } catch { }

            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INFO_URLSTREAM1, InfoUrlStream1)); } catch { }
            try { xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INFO_URLSTREAM2, InfoUrlStream2)); } catch { }

            //Node
            return node;
        }
        /// <summary>
        /// INotifyPropertyChanged implementation
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notify property changed
        /// </summary>
        /// <param name="name"></param>
        void NotifyPropertyChanged(string name)
        {
            // Skips raising the event when no handler is attached, since invoking a null event
            // would throw.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// GetStream
        /// </summary>
        /// <param name="eqtAddress"></param>
        /// <returns></returns>
        public Stream GetStream(EqtAddress eqtAddress, int cameraId)
        {
            // Returns null in three cases: stream output is off, the camera id is zero or below,
            // or the builder throws. For example, with UseStreamAsOutput true, cameraId 0 gives
            // null and cameraId 3 gives the built stream.
            try
            {
                if (!UseStreamAsOutput)
                    return null;

                if (cameraId<=0)
                    return null;

                // Uses the cameraId argument, not the CameraId property, together with the
                // analyzer address.
                return Stream.BuildLiveRtspStreamFromAnalyzer(eqtAddress, cameraId);
            }
            catch { return null; }
        }
    }
}
