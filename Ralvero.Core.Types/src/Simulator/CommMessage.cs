/*
 * Defines the messages exchanged with the simulator and the payloads they carry. To send, a caller
 * fills a SetCameraState, IncStartStop or IncStartStopEx, turns it into XML with ToXmlString,
 * wraps that text in a CommMessage of the matching type and sends its ToString(). To receive, a
 * caller rebuilds the CommMessage from the text, checks messageType, and passes messageData to the
 * matching payload class's string constructor. CameraState uses a space-separated text form
 * instead of XML. While parsing, bad fields are caught and keep their defaults, so partial data
 * still loads.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;
using Ralvero.Core.Types;

namespace Ralvero.Core.Types.Simulator
{
    #region CommandMessage

    /// <summary>
    /// A message has a type and a data string. On the wire it is the enum name followed directly by
    /// Compression.Compress_String of the data, with no separator, so the receiver finds the type
    /// by matching a prefix.
    /// </summary>
    public class CommMessage
    {
        #region Port

        /// <summary>
        /// Port number exposed for simulator connections; nothing in this class opens it.
        /// </summary>
        public const int ApiSimulatorPort = 20010;

        #endregion

        #region Class

        /// <summary>
        /// XML payload that names one camera state flag (cameraStateType) and its new value, along
        /// with the computer name, redundancy number, input and camera id it is addressed with.
        /// </summary>
        public class SetCameraState
        {
            /// <summary>
            /// Count is not a state. It bounds the name lookup loop and is what
            /// CameraStateTypeFromString returns for an unknown name.
            /// </summary>
            public enum CameraStateType
            {
                ErrComm = 0,
                ErrVideo,
                ErrBouge,

                Count
            }

            /// <summary>
            /// Linear search that compares the text with each member name, case-sensitive. For
            /// example, "ErrVideo" gives ErrVideo, while "errvideo" or an empty string gives Count.
            /// </summary>
            public CameraStateType CameraStateTypeFromString( string strCameraStateType)
            {
                for (CameraStateType enumStr = CameraStateType.ErrComm; enumStr < CameraStateType.Count; enumStr++)
                {
                    if (strCameraStateType == enumStr.ToString()) return enumStr;
                }
                return CameraStateType.Count;
            }

            #region FIELDS
            /// <summary>
            /// The empty string and the -1 values remain when an attribute is absent or does not
            /// parse.
            /// </summary>
            public string computerName = "";
            public int redundancyNumber = -1;
            public int input = -1;
            public int cameraId = -1;
            /// <summary>
            /// Has no initializer, so it holds ErrComm (0) if parsing never sets it.
            /// </summary>
            public CameraStateType cameraStateType;
            public bool value;
            #endregion

            #region CONSTRUCTORS
            public SetCameraState()
            {

            }
            /// <summary>
            /// Each attribute is read in its own try, so a missing or malformed value leaves only
            /// that field at its default. The outer try also absorbs a null string (Length throws)
            /// and text that LoadXml rejects. An empty string gives the same object as the
            /// parameterless constructor.
            /// </summary>
            public SetCameraState(string xmlString)
            {
                try
                {
                    if (xmlString.Length > 0)
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(xmlString);
                        XmlNode xmlNode = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_SETCAMERASTATECMD);
                        try
                        {
                            computerName = xml.XML_ATTR_Get(xmlNode, CFG_ATTR_COMPUTERNAME);
                        }
                        catch { }
                        try
                        {
                            redundancyNumber = int.Parse(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_REDUNDANCYNUMBER));
                        }
                        catch { }
                        try
                        {
                            input = int.Parse(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_INPUT));
                        }
                        catch { }
                        try
                        {
                            cameraId = int.Parse(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_CAMERAID));
                        }
                        catch { }
                        try
                        {
                            // An unknown name is stored as Count rather than rejected.
                            cameraStateType = CameraStateTypeFromString(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_CAMERASTATETYPE));
                        }
                        catch { }
                        try
                        {
                            // bool.Parse accepts True or False in any letter case, which covers
                            // what bool's ToString writes.
                            value = bool.Parse(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_VALUE));
                        }
                        catch { }
                    }
                }
                catch { }

            }
            #endregion

            #region METHODES
            /// <summary>
            /// Serialises through ToXmlDoc. The InnerXml text is the form the string constructor
            /// reads.
            /// </summary>
            public string ToXmlString()
            {
                XmlDocument xmlDoc = ToXmlDoc();
                return xmlDoc.InnerXml;
            }
            public XmlDocument ToXmlDoc()
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Starts from an empty root element named like the one the reader searches for.
                // Each field is then added as an attribute, default values such as -1 included.
                xmlDoc.LoadXml("<" + CFG_NODE_SETCAMERASTATECMD + "></" + CFG_NODE_SETCAMERASTATECMD + ">");

                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COMPUTERNAME, computerName));
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_REDUNDANCYNUMBER, redundancyNumber));
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INPUT, input));
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, cameraId));
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERASTATETYPE, cameraStateType));
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_VALUE, value));

                return xmlDoc;
            }
            #endregion

            #region CFG
            /// <summary>
            /// Element and attribute names shared by the reader and the writer. Changing one
            /// changes the format both sides must agree on.
            /// </summary>
            private const string CFG_NODE_SETCAMERASTATECMD = "ApiSimulCameraStateCmd";

            private const string CFG_ATTR_COMPUTERNAME = "ComputerName";
            private const string CFG_ATTR_REDUNDANCYNUMBER = "RedundancyNumber";
            private const string CFG_ATTR_INPUT = "Input";
            private const string CFG_ATTR_CAMERAID = "CameraId";
            private const string CFG_ATTR_CAMERASTATETYPE = "CameraStateType";
            private const string CFG_ATTR_VALUE = "Value";
            #endregion

        }

        /// <summary>
        /// Status of one camera, carried as plain text rather than XML. ToString and the string
        /// constructor use the same field order.
        /// </summary>
        public class CameraState
        {
           
            #region FIELDS
            public int cameraId;
            public bool errVideo;
            public bool errComm;
            /// <summary>
            /// After the string constructor, this keeps its initial true only when parsing stops
            /// before the fourth token.
            /// </summary>
            public bool cameraActive = true;
            public bool errCamMove;
            public bool movingActive;
            #endregion

            #region CONSTRUCTORS
            /// <summary>
            /// The parameter order puts errComm before errVideo, unlike the field declarations. The
            /// text form follows this parameter order.
            /// </summary>
            public CameraState(int cameraId, bool errComm, bool errVideo, bool cameraActive, bool errCamMove, bool movingActive)
            {
                this.cameraId = cameraId;
                this.errComm = errComm;
                this.errVideo = errVideo;
                this.cameraActive = cameraActive;
                this.errCamMove = errCamMove;
                this.movingActive = movingActive;
            }

            /// <summary>
            /// Expects six space-separated tokens in the order ToString writes: id, errComm,
            /// errVideo, cameraActive, errCamMove, movingActive. For example, "7 False True True
            /// False False" gives camera 7 with a video error. Parsing stops at the first bad or
            /// missing token, since an index past the end throws into the same catch. Earlier
            /// fields keep their parsed values and later ones keep their defaults.
            /// </summary>
            public CameraState(string msg)
            {
                string[] sVal = msg.Split(new char[] { ' ' });
                try
                {
                    cameraId = int.Parse(sVal[0]);
                    errComm = bool.Parse(sVal[1]);
                    errVideo = bool.Parse(sVal[2]);
                    cameraActive = bool.Parse(sVal[3]);
                    errCamMove = bool.Parse(sVal[4]);
                    movingActive = bool.Parse(sVal[5]);
                }
                catch { }
            }
            #endregion

            #region METHODES
            public override string ToString()
            {
                return cameraId.ToString() + " " + errComm.ToString() + " " + errVideo.ToString() + " "
                    + cameraActive.ToString() + " " + errCamMove.ToString() + " " + movingActive.ToString();
            }
            #endregion

        }

        /// <summary>
        /// Incident payload holding camera, lane, incident type, the incStart flag and three
        /// timestamps, carried as attributes of one XML element.
        /// </summary>
        public class IncStartStop
        {
            #region FIELDS
            /// <summary>
            /// The -1 values remain when an attribute is missing or not an integer. The DateTime
            /// fields default to DateTime.MinValue.
            /// </summary>
            public int cameraId = -1;
            public int laneId = -1;
            public Aid.IncType incType;
            public bool incStart;
            public DateTime startEvt;
            public DateTime startInc;
            public DateTime stopInc;
            #endregion

            #region CONSTRUCTORS
            public IncStartStop()
            {

            }
            /// <summary>
            /// Uses the same per-attribute recovery as SetCameraState. Each read is isolated, so a
            /// bad attribute leaves only its own field at the default and the rest still load.
            /// </summary>
            public IncStartStop(string xmlString)
            {
                try
                {
                    if (xmlString.Length > 0)
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(xmlString);
                        XmlNode xmlNode = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_APISIMULINCCMD);
                        try
                        {
                            cameraId = int.Parse(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_CAMERAID));
                        }
                        catch { }
                        try
                        {
                            laneId = int.Parse(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_LANEID));
                        }
                        catch { }
                        try
                        {
                            // The incident type is built from its text form. If that constructor
                            // throws, incType keeps its default.
                            incType = new Aid.IncType(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_INCTYPE));
                        }
                        catch { }
                        try
                        {
                            incStart = bool.Parse(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_INCSTART));
                        }
                        catch { }
                        try
                        {
                            startEvt = DateTimeConv.StringToDateTime(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_STARTEVT));
                        }
                        catch { }
                        try
                        {
                            startInc = DateTimeConv.StringToDateTime(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_STARTEVT));
                        }
                        catch { }
                        try
                        {
                            stopInc = DateTimeConv.StringToDateTime(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_STOPINC));
                        }
                        catch { }
                    }
                }
                catch { }

            }
            #endregion

            #region METHODES
            public string ToXmlString()
            {
                XmlDocument xmlDoc = ToXmlDoc();
                return xmlDoc.InnerXml;
            }
            /// <summary>
            /// Timestamps go through DateTimeConv.DateTimeToString, the counterpart of the
            /// StringToDateTime calls used by the reader.
            /// </summary>
            public XmlDocument ToXmlDoc()
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml("<" + CFG_NODE_APISIMULINCCMD + "></" + CFG_NODE_APISIMULINCCMD + ">");

                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, cameraId));
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LANEID, laneId));
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCTYPE, incType));
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCSTART, incStart));
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STARTEVT, DateTimeConv.DateTimeToString(startEvt)));
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STARTEVT, DateTimeConv.DateTimeToString(startInc)));
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STOPINC, DateTimeConv.DateTimeToString(stopInc)));

                return xmlDoc;
            }
            #endregion

            #region CFG
            private const string CFG_NODE_APISIMULINCCMD = "ApiSimulIncCmd";

            private const string CFG_ATTR_CAMERAID = "CameraId";
            private const string CFG_ATTR_LANEID = "LaneId";
            private const string CFG_ATTR_INCTYPE = "IncType";
            private const string CFG_ATTR_INCSTART = "IncStart";
            private const string CFG_ATTR_STARTEVT = "StartEvt";
            private const string CFG_ATTR_STARTINC = "StartEvt";
            private const string CFG_ATTR_STOPINC = "StopInc";
            #endregion
        }


        /// <summary>
        /// Variant of IncStartStop without timestamps. It writes and looks for the same root
        /// element name, ApiSimulIncCmd, and uses the same attribute names for its four fields.
        /// </summary>
        public class IncStartStopEx
        {
            #region FIELDS
            public int cameraId = -1;
            public int laneId = -1;
            public Aid.IncType incType;
            public bool incStart;
            #endregion

            #region CONSTRUCTORS
            public IncStartStopEx()
            {

            }
            /// <summary>
            /// Each attribute is parsed on its own, as in the other payloads. An empty string
            /// leaves cameraId and laneId at -1.
            /// </summary>
            public IncStartStopEx(string xmlString)
            {
                try
                {
                    if (xmlString.Length > 0)
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(xmlString);
                        XmlNode xmlNode = xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_APISIMULINCCMD);
                        try
                        {
                            cameraId = int.Parse(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_CAMERAID));
                        }
                        catch { }
                        try
                        {
                            laneId = int.Parse(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_LANEID));
                        }
                        catch { }
                        try
                        {
                            incType = new Aid.IncType(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_INCTYPE));
                        }
                        catch { }
                        try
                        {
                            incStart = bool.Parse(xml.XML_ATTR_Get(xmlNode, CFG_ATTR_INCSTART));
                        }
                        catch { }
                    }
                }
                catch { }

            }
            #endregion

            #region METHODES
            public string ToXmlString()
            {
                XmlDocument xmlDoc = ToXmlDoc();
                return xmlDoc.InnerXml;
            }
            public XmlDocument ToXmlDoc()
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml("<" + CFG_NODE_APISIMULINCCMD + "></" + CFG_NODE_APISIMULINCCMD + ">");

                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, cameraId));
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LANEID, laneId));
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCTYPE, incType));
                xml.AddAtributeToDocument(xmlDoc, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCSTART, incStart));
  
                return xmlDoc;
            }
            #endregion

            #region CFG
            private const string CFG_NODE_APISIMULINCCMD = "ApiSimulIncCmd";

            private const string CFG_ATTR_CAMERAID = "CameraId";
            private const string CFG_ATTR_LANEID = "LaneId";
            private const string CFG_ATTR_INCTYPE = "IncType";
            private const string CFG_ATTR_INCSTART = "IncStart";
           #endregion
        }

        /// <summary>
        /// Members are sent by name, so renaming one changes the wire format. Count bounds the
        /// parsing loop, and ERR marks a message that could not be typed or was built with an
        /// unsupported type.
        /// </summary>
        public enum MessageType
        {
            ACK = 0,
            NACK,
            REQCFG,
            CFG,
            STACAMERA,
            SETSTACAMERA,
            REQINC,
            INCLIST,
            SETINC,
            SETINCEX,


            ERR,

            Count
        }

        #endregion

        #region METHODES

        public CommMessage(MessageType messageType)
        {
            this.messageType = messageType;
            this.messageData = "";
        }

        /// <summary>
        /// Only types that carry a payload keep the text. REQCFG and REQINC keep their type but
        /// leave messageData null, so ToString sends just the name. Any other type, for example
        /// ACK, becomes ERR with null data.
        /// </summary>
        public CommMessage(MessageType messageType, string message)
        {
            this.messageType = messageType;
            switch (messageType)
            {
                case MessageType.CFG: messageData = message; break;
                case MessageType.STACAMERA: messageData = message; break;
                case MessageType.INCLIST: messageData = message; break;
                case MessageType.SETINC: messageData = message; break;
                case MessageType.SETINCEX: messageData = message; break;
                case MessageType.SETSTACAMERA: messageData = message; break;
                case MessageType.REQCFG: break;
                case MessageType.REQINC: break;
                default: this.messageType = MessageType.ERR; break;
            }
        }

        /// <summary>
        /// Finds the type by prefix, and the loop starts at REQCFG, so ACK and NACK are never
        /// matched and such text stays ERR. SETINC comes before SETINCEX and is a prefix of it, so
        /// "SETINCEX..." first matches SETINC; only if decompressing the rest throws does the catch
        /// continue and let SETINCEX be tried. messageType is set before decompressing, so a throw
        /// leaves the last matching type with empty data.
        /// </summary>
        public CommMessage(string messageString)
        {
            messageType = MessageType.ERR;
            messageData = "";
            for (MessageType type = MessageType.REQCFG; type < MessageType.Count; type++)
            {
                if (messageString.StartsWith(type.ToString()))
                {
                    messageType = type;
                    try
                    {
                        string strData = messageString.Remove(0, type.ToString().Length);
                        // Text that is only the type name gives empty data without calling
                        // Decompress_String.
                        if (strData != null && strData != "") messageData = Compression.Decompress_String(strData);
                        break;
                    }
                    catch { continue; }
                }
            }
        }

        /// <summary>
        /// Writes the name followed by the compressed data with no separator, matching the prefix
        /// parsing above. Null data, as for REQCFG built with a message, sends the name alone.
        /// </summary>
        public override string ToString()
        {
            string ret = messageType.ToString();
            if (messageData != null) ret += Compression.Compress_String(messageData);
            return ret;
        }

        #endregion

        #region FIELDS
        public MessageType messageType = MessageType.ERR;
        public string messageData;
        #endregion
    }
    #endregion
}
