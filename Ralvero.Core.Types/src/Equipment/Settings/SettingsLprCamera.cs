/*
 * Holds the configuration of one LPR camera and converts it to and from the attributes of a single
 * XML element. The parameterless constructor sets the LPR model plus port, lane and context-sensor
 * defaults. The XmlNode constructor reads each attribute in its own try block and keeps the
 * earlier value when reading or parsing throws, and ToXmlNode writes the same attribute names
 * back. ToString summarizes the camera, and UnassignedCamId reports whether cameraId holds a
 * positive id.
 */
using System;
using System.Xml;

namespace Ralvero.Core.Types.Equipment.Settings
{
    /// <summary>
    /// Classe de settings pour la camÈra
    /// </summary>
    public class SettingsLprCamera
    {
        public const string CFG_NODE_LPRCAMERA = "SettingsLprCamera";

        /// <summary>
        /// Attribute for <see cref="SettingsLprCamera.eqtModel"/>.
        /// </summary>
        private const string CFG_ATTR_MODEL = "Model";
        /// <summary>
        /// Attribute for <see cref="SettingsLprCamera.cameraId"/>.
        /// </summary>
        private const string CFG_ATTR_SENSOR_ID = "CameraId";
        /// <summary>
        /// These keys are shared by the XmlNode constructor and ToXmlNode, and they match the names
        /// SettingsHazMatCamera uses for the same settings.
        /// </summary>
        private const string CFG_ATTR_ANIMATE = "Animate";
        private const string CFG_ATTR_LANE_ID = "LaneId";
        private const string CFG_ATTR_PORTCMD = "PortCmd";
        private const string CFG_ATTR_PORTSTREAM = "PortStream";
        private const string CFG_ATTR_PORTTIME = "PortTime";
        private const string CFG_ATTR_DIRECTION = "Direction";
        private const string CFG_ATTR_ENABLE_CTXIMG = "EnableCtxImg";
        private const string CFG_ATTR_USE_CTXSENSOR = "UseCtxSensor";
        private const string CFG_ATTR_CTXSENSOR_IP = "CtxSensor_Ip";
        private const string CFG_ATTR_CTXSENSOR_PORTCMD = "CtxSensor_PortCmd";
        private const string CFG_ATTR_CTXSENSOR_PORTSTREAM = "CtxSensor_PortStream";
        private const string CFG_ATTR_CTXSENSOR_PORTTIME = "CtxSensor_PortTime";

        /// <summary>
        /// Has no initializer, so the XmlNode constructor leaves it null when Model cannot be read
        /// or converted; ToString then starts with just a space.
        /// </summary>
        public EqtModel eqtModel;

        public int cameraId;
        public int laneId;
        public int portCmd;
        public int portStream;
        public int portTime;
        public Mask.Direction direction;

        public bool animateThumbnails = true;

        public bool enableCtxImage;
             
        public bool useCtxSensor;
        public string ipCtxSensor;
        public int portCmdCtxSensor;
        public int portStreamCtxSensor;
        public int portTimeCtxSensor;

        /// <summary>
        /// Defaults are the LPR model, lane and camera -1, and ports 30000, 30001 and 30002 for
        /// both the camera and the context sensor. Direction is approaching, the context image is
        /// on, and the context sensor is off with an empty address.
        /// </summary>
        public SettingsLprCamera()
        {
            eqtModel = EqtModel.LPR_SURVISION();

            laneId = -1;
            cameraId = -1;
            portCmd = 30000;
            portStream = 30001;
            portTime = 30002;

            direction = Core.Types.Mask.Direction.APPROACHING();

            enableCtxImage = true;

            useCtxSensor = false;
            ipCtxSensor = "";
            portCmdCtxSensor = 30000;
            portStreamCtxSensor = 30001;
            portTimeCtxSensor = 30002;

        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so only animateThumbnails starts with a
        /// preset value. Any other field whose attribute fails keeps its type default, such as
        /// portCmd 0, cameraId 0, direction null or enableCtxImage false.
        /// </summary>
        public SettingsLprCamera(XmlNode node)
        {
         

            try { eqtModel = new EqtModel(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_MODEL)); }
            catch { }
            try
            {
                // Unlike the other fields, a null or empty Animate value is skipped here instead
                // of being left to throw, and animateThumbnails keeps true either way. Only
                // non-empty text reaches Boolean.Parse: "false" sets the flag false, while "no"
                // throws and leaves it true.
                string str = Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_ANIMATE);
                if (!(str == null || str == ""))
                    animateThumbnails = System.Boolean.Parse(str);
            }
            catch { }
            try { cameraId = System.Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_SENSOR_ID)); }
            catch { }
            try { laneId = System.Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_LANE_ID)); }
            catch { }
            try { portCmd = System.Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_PORTCMD)); }
            catch { }
            try { portStream = System.Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_PORTSTREAM)); }
            catch { }
            try { portTime = System.Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_PORTTIME)); }
            catch { }
            try { direction = new Mask.Direction(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_DIRECTION)); }
            catch { }
            try { enableCtxImage = System.Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_ENABLE_CTXIMG)); }
            catch { }

            try { useCtxSensor = System.Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(node, CFG_ATTR_USE_CTXSENSOR)); }
            catch { }
            // Stored as the raw string, without parsing.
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
        /// Creates the element and adds one attribute per field, each in its own try block, so one
        /// that fails is skipped and the rest are still written. The names match those the XmlNode
        /// constructor reads.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            XmlNode node = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_LPRCAMERA);
            // ATTR
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MODEL, eqtModel)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ANIMATE, animateThumbnails)); }
            catch { }
            try { Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(node, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SENSOR_ID, cameraId)); }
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


        public override string ToString()
        {
            // Starts with the model's string form followed by a space.
            String str=eqtModel+" ";
            // Camera details are added only when eqtModel == a freshly obtained LPR_SURVISION()
            // value is true, which depends on how EqtModel defines ==. For any other model the
            // string holds the model alone.
            if (eqtModel == EqtModel.LPR_SURVISION())
            {
                str += "C=" + cameraId + " ";
                str += "Dir=" + direction + " ";
                str += "PortCmd=" + portCmd + " ";
                str += "PortTime=" + portTime + " ";
                str += "PortStream=" + portStream + " ";
               
            }
            return str;
        }

        /// <summary>
        /// True for cameraId 0 or below, so both the -1 default and the 0 left after a failed
        /// CameraId parse count as unassigned; cameraId 7 gives false.
        /// </summary>
        public bool UnassignedCamId { get { if (cameraId > 0) return false; else return true; } }


    }

}
