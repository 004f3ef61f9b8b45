/*
 * Holds the configuration of one HAZMAT camera and converts it to and from the attributes of a
 * single XML element. The parameterless constructor sets defaults for the network, lane and
 * context-sensor fields. The XmlNode constructor reads each attribute in its own try block, so
 * when reading or parsing one attribute throws, that field keeps its earlier value. ToXmlNode
 * writes the fields back under the same attribute names. ToString gives a one-line summary, and
 * UnassignedCamId tells whether cameraId holds a positive id.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Ralvero.Core.Types.Equipment.Settings
{
    /// <summary>
    /// Classe de settings pour le HAZMAT Survision
    /// </summary>
    public class SettingsHazMatCamera
    {
        /// <summary>
        /// Element name given to XML_NODE_Create by ToXmlNode; the XmlNode constructor does not
        /// check the name of the node it is handed.
        /// </summary>
        public const string CFG_NODE_HAZMATCAMERA = "SettingsHazMatCamera";

        /// <summary>
        /// Attribute for <see cref="SettingsHazMatCamera.eqtModel"/>.
        /// </summary>
        private const string CFG_ATTR_MODEL = "Model";


        /// <summary>
        /// Attribute for <see cref="SettingsHazMatCamera.cameraId"/>.
        /// </summary>
        private const string CFG_ATTR_CAMERAID = "CameraId";
        /// <summary>
        /// These names are the keys both read by the XmlNode constructor and written by ToXmlNode,
        /// so renaming one stops nodes saved under the old name from loading that setting.
        /// </summary>
        private const string CFG_ATTR_CAMERAIDS_TOSTOP = "CameraIdsToStop";
        private const string CFG_ATTR_USEALARMTIMEOUT = "UseAlarmTimeOut";
        private const string CFG_ATTR_ALARMTIMEOUTSEC = "AlarmTimeOutSec";
        /// <summary>
        /// AlarmTimeOutSec is read into alarmTimeOut1Sec and AlarmTimeOut2Sec into
        /// alarmTimeOut2Sec, so the key and field names do not line up one for one.
        /// </summary>
        private const string CFG_ATTR_ALARMTIMEOUT2SEC = "AlarmTimeOut2Sec";
        private const string CFG_ATTR_STOPPERIODSEC = "StopPeriodSec";
        private const string CFG_ATTR_MINIMUMRELIABILITY = "MinimumReliability";
        private const string CFG_ATTR_ANIMATE = "Animate";
        private const string CFG_ATTR_LANE_ID = "LaneId";
        private const string CFG_ATTR_PORTCMD = "PortCmd";
        private const string CFG_ATTR_PORTSTREAM = "PortStream";
        private const string CFG_ATTR_PORTTIME = "PortTime";
        private const string CFG_ATTR_DIRECTION = "Direction";
        private const string CFG_ATTR_STARTALARM = "StartAlarm";
        private const string CFG_ATTR_STOPALARMIFNOSTARTALARM = "StopAlarmIfNoStartAlarm";
        private const string CFG_ATTR_STORETOPLATEDB = "StoreToPlateDb";
        /// <summary>
        /// The key is EnablePlateImgCropping and it maps to enablePlateImgCropping, not to
        /// enableCtxImage, despite the CTXIMG in the constant's name.
        /// </summary>
        private const string CFG_ATTR_ENABLE_CTXIMG_CROPPING = "EnablePlateImgCropping";
        private const string CFG_ATTR_ENABLE_CTXIMG = "EnableCtxImg";
        private const string CFG_ATTR_USE_CTXSENSOR = "UseCtxSensor";
        private const string CFG_ATTR_CTXSENSOR_IP = "CtxSensor_Ip";
        private const string CFG_ATTR_CTXSENSOR_PORTCMD = "CtxSensor_PortCmd";
        private const string CFG_ATTR_CTXSENSOR_PORTSTREAM = "CtxSensor_PortStream";
        private const string CFG_ATTR_CTXSENSOR_PORTTIME = "CtxSensor_PortTime";


        /// <summary>
        /// Field initializers run for both constructors, so these values still stand after the
        /// XmlNode constructor fails to read the matching attribute.
        /// </summary>
        public EqtModel eqtModel = EqtModel.HAZMAT_SURVISION();


        /// <summary>
        /// Set to -1 by the parameterless constructor; any value of 0 or below makes
        /// UnassignedCamId true.
        /// </summary>
        public int cameraId;

        public bool useAlarmTimeOut = true;
        /// <summary>
        /// Defaults in seconds: 240 for the first timeout, 3600 for the second and 120 for the stop
        /// period. Each is replaced only when its attribute parses as an integer.
        /// </summary>
        public int alarmTimeOut1Sec = 240;
        public int alarmTimeOut2Sec = 3600;
        public int stopPeriodSec = 120;
        /// <summary>
        /// Has no initializer, so it is -1 after the parameterless constructor but 0 when the
        /// XmlNode constructor cannot parse MinimumReliability.
        /// </summary>
        public int minimumReliability;
        public bool animateThumbnails = true;
        public bool storeToPlateDb = false;
        public bool startAlarm = true;

        public int laneId;
        public int portCmd;
        public int portStream;
        public int portTime;
        public Mask.Direction direction;

        /// <summary>
        /// Only the XmlNode constructor fills this list, converting the attribute string with
        /// ListTools.IntListFromString; the parameterless constructor leaves it null.
        /// </summary>
        public List<int> cameraIdsToStop;
        public bool stopAlarmIfNoStartAlarm=false;

        public bool enablePlateImgCropping = true;
        public bool enableCtxImage;
             
        public bool useCtxSensor;
        public string ipCtxSensor;
        public int portCmdCtxSensor;
        public int portStreamCtxSensor;
        public int portTimeCtxSensor;

        /// <summary>
        /// Sets the fields that have no initializer. Command, stream and time ports become 30000,
        /// 30001 and 30002 for both the camera and the context sensor. Lane, camera and minimum
        /// reliability become -1, direction becomes approaching, the context image is on, and the
        /// context sensor is off with an empty address.
        /// </summary>
        public SettingsHazMatCamera()
        {
            portCmd = 30000;
            portStream = 30001;
            portTime = 30002;

            laneId = -1;
            cameraId = -1;
            minimumReliability = -1;
            direction = Core.Types.Mask.Direction.APPROACHING();

            enableCtxImage = true;

            useCtxSensor = false;
            ipCtxSensor = "";
            portCmdCtxSensor = 30000;
            portStreamCtxSensor = 30001;
            portTimeCtxSensor = 30002;

        }

        /// <summary>
        /// Does not chain to the parameterless constructor. A field without an initializer whose
        /// attribute fails therefore keeps its type default: ports, laneId, cameraId and
        /// minimumReliability are 0; direction, ipCtxSensor and cameraIdsToStop are null;
        /// enableCtxImage and useCtxSensor are false. For example, CameraId="5" gives cameraId 5,
        /// while PortCmd="abc" makes Int32.Parse throw and leaves portCmd at 0.
        /// </summary>
        public SettingsHazMatCamera(XmlNode node)
        {
            try { eqtModel = new EqtModel(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_MODEL)); } catch { }
            // Boolean.Parse accepts only true or false, in any case and with surrounding white
            // space; any other text throws, and animateThumbnails keeps its initializer value
            // true.
            try { animateThumbnails = System.Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_ANIMATE)); }
            catch { }
            try { cameraId = System.Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_CAMERAID)); }
            catch { }
            try { useAlarmTimeOut= System.Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_USEALARMTIMEOUT)); }
            catch { }
            try { alarmTimeOut1Sec = System.Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_ALARMTIMEOUTSEC)); }
            catch { }
            try { alarmTimeOut2Sec= System.Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_ALARMTIMEOUT2SEC)); }
            catch { }
            try { stopPeriodSec = System.Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STOPPERIODSEC)); }
            catch { }
            try { minimumReliability = System.Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_MINIMUMRELIABILITY)); }
            catch { }
            try
            {
                // If either the read or the list conversion throws, cameraIdsToStop stays null.
                String cameraIdsToStopStr=Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_CAMERAIDS_TOSTOP);
                cameraIdsToStop = Types.Base.ListTools.IntListFromString(cameraIdsToStopStr);
            }
            catch { }

            try { stopAlarmIfNoStartAlarm = System.Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STOPALARMIFNOSTARTALARM)); }
            catch { }
            try { laneId = System.Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_LANE_ID)); }
            catch { }
            try { portCmd = System.Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_PORTCMD)); }
            catch { }
            try { portStream = System.Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_PORTSTREAM)); }
            catch { }
            try { portTime = System.Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_PORTTIME)); }
            catch { }
            // Direction is built from the raw attribute string; if that constructor throws,
            // direction stays null here.
            try { direction = new Mask.Direction(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_DIRECTION)); }
            catch { }
            try { startAlarm = System.Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STARTALARM)); }
            catch { }
            try { storeToPlateDb = System.Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_STORETOPLATEDB)); }
            catch { }
            try { enablePlateImgCropping = System.Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_ENABLE_CTXIMG_CROPPING)); }
            catch { }
            try { enableCtxImage = System.Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_ENABLE_CTXIMG)); }
            catch { }

            try { useCtxSensor = System.Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_USE_CTXSENSOR)); }
            catch { }
            // Taken as the raw string with no parsing, so any text is accepted; if the read
            // throws, ipCtxSensor stays null.
            try { ipCtxSensor = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_CTXSENSOR_IP); }
            catch { }
            try { portCmdCtxSensor = System.Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_CTXSENSOR_PORTCMD)); }
            catch { }
            try { portStreamCtxSensor = System.Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_CTXSENSOR_PORTSTREAM)); }
            catch { }
            try { portTimeCtxSensor = System.Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_CTXSENSOR_PORTTIME)); }
            catch { }
        }

        /// <summary>
        /// Creates the element and adds one attribute per field. Each append is in its own try
        /// block, so an attribute that cannot be built is left out while the others are still
        /// written. The names match those read by the XmlNode constructor, so the returned node can
        /// be loaded back by it.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            XmlNode node = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_HAZMATCAMERA);
            // ATTR
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MODEL, eqtModel)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, cameraId)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USEALARMTIMEOUT, useAlarmTimeOut)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ALARMTIMEOUTSEC, alarmTimeOut1Sec)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ALARMTIMEOUT2SEC, alarmTimeOut2Sec)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STOPPERIODSEC, stopPeriodSec)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MINIMUMRELIABILITY, minimumReliability)); }
            catch { }
            // The list is written with ListTools.IntListToString and read back with
            // IntListFromString, so the two must agree on the string format.
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAIDS_TOSTOP, Types.Base.ListTools.IntListToString(cameraIdsToStop))); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STOPALARMIFNOSTARTALARM, stopAlarmIfNoStartAlarm)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ANIMATE, animateThumbnails)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LANE_ID, laneId)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PORTCMD, portCmd)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PORTSTREAM, portStream)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_PORTTIME, portTime)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DIRECTION, direction)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STARTALARM, startAlarm)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STORETOPLATEDB, storeToPlateDb)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ENABLE_CTXIMG_CROPPING, enablePlateImgCropping)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ENABLE_CTXIMG, enableCtxImage)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_USE_CTXSENSOR, useCtxSensor)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CTXSENSOR_IP, ipCtxSensor)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CTXSENSOR_PORTCMD, portCmdCtxSensor)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CTXSENSOR_PORTSTREAM, portStreamCtxSensor)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CTXSENSOR_PORTTIME, portTimeCtxSensor)); }
            catch { }
            return node;
        }

        /// <summary>
        /// Builds name=value pairs, each followed by a space, so the result ends with a trailing
        /// space. eqtModel and stopAlarmIfNoStartAlarm are not included. For example, cameraId 3
        /// and laneId 1 start the string with "C=3 laneId=1 ".
        /// </summary>
        public override string ToString()
        {
            String str;
            str = "C=" + cameraId + " ";
            str += "laneId=" + laneId + " ";
            str += "Dir=" + direction + " ";
            str += "PortCmd=" + portCmd + " ";
            str += "PortTime=" + portTime + " ";
            str += "PortStream=" + portStream + " ";
            str += "alarmTimeOut1Sec=" + alarmTimeOut1Sec + " ";
            str += "alarmTimeOut2Sec=" + alarmTimeOut2Sec + " ";
            str += "stopPeriodSec=" + stopPeriodSec + " ";
            str += "minimumReliability=" + minimumReliability + " ";
            str += "animateThumbnails=" + animateThumbnails + " ";
            str += "startAlarm=" + startAlarm + " ";
            str += "storeToPlateDb=" + storeToPlateDb + " ";
            str += "enableCtxImage=" + enableCtxImage + " ";
            str += "useCtxSensor=" + useCtxSensor + " ";
            str += "ipCtxSensor=" + ipCtxSensor + " ";
            str += "portCmdCtxSensor=" + portCmdCtxSensor + " ";
            str += "portStreamCtxSensor=" + portStreamCtxSensor + " ";
            str += "portTimeCtxSensor=" + portTimeCtxSensor + " ";
            str += "cameraIdsToStop=" + Types.Base.ListTools.IntListToString(cameraIdsToStop)+ " ";
            str += "enablePlateImgCropping=" + enablePlateImgCropping + " ";
            return str;
        }

        /// <summary>
        /// True for any cameraId of 0 or below. This covers the -1 set by the parameterless
        /// constructor and the 0 left when the XmlNode constructor cannot parse CameraId; cameraId
        /// 4 gives false.
        /// </summary>
        public bool UnassignedCamId { get { if (cameraId > 0) return false; else return true; } }


    }

}
