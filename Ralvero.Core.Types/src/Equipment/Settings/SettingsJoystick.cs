/*
 * Holds the settings of a joystick controller: its model, serial port parameters, camera and
 * monitor ids, speed values and an optional table that translates PTZ ids to camera ids. The
 * XmlNode constructor reads every attribute in its own try block, so an attribute that is missing
 * or fails to parse leaves only that field at its default. The IdTranslation children of the node
 * become entries of the table in document order. ToXmlNode writes the same attributes back and
 * appends one IdTranslation child per table entry, so a node it produces can be read again by the
 * constructor.
 */
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;
using System.ComponentModel;
using System.IO.Ports;
using System.Xml;

namespace Ralvero.Core.Types.Equipment.Settings
{
    public class SettingsJoystick
    {
        /// <summary>
        /// One row of the translation table, mapping a PTZ id to a camera id; both ids are -1 when
        /// they are not set or fail to parse. The setters raise PropertyChanged, so a BindingList
        /// holding the rows can report edits to a single row and not only additions and removals.
        /// </summary>
        public class IdTranslation : INotifyPropertyChanged
        {
            public const string CFG_NODE_IDTRANSLATION = "IdTranslation";
            public const string PROP_PtzId = "PtzId";
            public const string PROP_CameraId = "CameraId";

            public int PtzId
            {
                set
                {
                    _ptzId = value;
                    NotifyPropertyChanged(PROP_PtzId);
                }
                get
                {
                    return _ptzId;
                }
            }

            public int CameraId
            {
                set
                {
                    _cameraId = value;
                    NotifyPropertyChanged(PROP_CameraId);
                }
                get
                {
                    return _cameraId;
                }
            }

            private int _ptzId = -1;
            private int _cameraId = -1;

            public IdTranslation()
            {
            }

            /// <summary>
            /// Writes the backing fields directly, so loading raises no PropertyChanged events.
            /// int.Parse throws on a missing or non-numeric value, and the catch then keeps -1 for
            /// that id only.
            /// </summary>
            public IdTranslation(XmlNode node)
            {
                try
                {
                    this._ptzId = int.Parse(xml.XML_ATTR_Get(node, PROP_PtzId));
                }
                catch { }

                try
                {
                    this._cameraId = int.Parse(xml.XML_ATTR_Get(node, PROP_CameraId));
                }
                catch { }
            }

            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_IDTRANSLATION);

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                     PROP_PtzId, this._ptzId));
                }
                catch { }

                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                    PROP_CameraId, this._cameraId));
                }
                catch { }

                return node;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Checks for subscribers first, because invoking a null event would throw.
            /// </summary>
            private void NotifyPropertyChanged(string name)
            {
                if (PropertyChanged != null)
                    PropertyChanged.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }

        public const string CFG_NODE_JOYSTICK = "SettingsJoystick";
        private const string CFG_ATTR_MODEL = "Model";
        private const string CFG_ATTR_COMMPORT = "CommPort";
        private const string CFG_ATTR_BAUDRATE = "BaudRate";
        private const string CFG_ATTR_DTRENABLE = "DtrEnable";
        private const string CFG_ATTR_RTSENABLE = "RtsEnable";
        private const string CFG_ATTR_HANDSHAKE = "HandShake";
        private const string CFG_ATTR_CAMERAID = "CameraId";
        private const string CFG_ATTR_MONITORID = "MonitorId";
        private const string CFG_ATTR_PANTILTSPEEDRANGE = "PanTiltSpeedRange";
        private const string CFG_ATTR_ZOOMSPEED = "ZoomSpeed";
        private const string CFG_ATTR_JOYSTICKIDISMATER = "JoystickIdIsMaster";
        private const string CFG_ATTR_USEPTZIDTRANSLATION = "UsePtzIdTranslation";

        /// <summary>
        /// Default model; the XML constructor also falls back to it when the stored model resolves
        /// to EQTMODEL_COUNT.
        /// </summary>
        public EqtModel eqtModel = EqtModel.JOYSTICK_PELCOD();
        public ComPort comPort = ComPort.COM1();
        public BaudRate baudRate = BaudRate.BR_4800();
        public bool dtrEnable = false;
        public bool rtsEnable = false;
        public Handshake handShake = Handshake.None;
        /// <summary>
        /// Camera and monitor ids start at -1 and keep that value when their attributes can't be
        /// parsed.
        /// </summary>
        public int cameraId = -1;
        public int monitorId = -1;
        /// <summary>
        /// Pan/tilt speed range and zoom speed defaults, used until the XML supplies valid
        /// integers.
        /// </summary>
        public int panTiltSpeedRange = 63;
        public int zoomSpeed = 1;
        public bool joystickIdIsMaster = false;
        /// <summary>
        /// Stored and round-tripped here; the constructor fills the table from the XML whatever
        /// this flag says.
        /// </summary>
        public bool usePtzIdTranslation = false;
        public BindingList<IdTranslation> IdTranslationTable = new BindingList<IdTranslation>();

        public SettingsJoystick()
        {
        }

        public SettingsJoystick(XmlNode node)
        {
            try
            {
                this.eqtModel = new EqtModel(
                xml.XML_ATTR_Get(node, CFG_ATTR_MODEL));
                // A model that parses to the EQTMODEL_COUNT member is replaced by the
                // JOYSTICK_PELCOD default.
                if (this.eqtModel._eqtModel == EqtModel.EQTMODEL.EQTMODEL_COUNT)
                {
                    this.eqtModel = EqtModel.JOYSTICK_PELCOD();
                }
            }
            catch { }
            try
            {
                // Port and baud rate are stored as their ToString text, which these string
                // constructors turn back into objects.
                this.comPort = new ComPort(xml.XML_ATTR_Get(node, CFG_ATTR_COMMPORT));
            }
            catch { }
            try
            {
                this.baudRate = new BaudRate(xml.XML_ATTR_Get(node, CFG_ATTR_BAUDRATE));
            }
            catch { }
            try
            {
                // bool.Parse accepts only "true" or "false", ignoring case and surrounding white
                // space; anything else, such as "1", throws, and the flag stays false. The same
                // holds for the other boolean attributes below.
                this.dtrEnable = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_DTRENABLE));
            }
            catch { }
            try
            {
                this.rtsEnable = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_RTSENABLE));
            }
            catch { }
            try
            {
                this.handShake = ComPort.HandShakeFromString(
                xml.XML_ATTR_Get(node, CFG_ATTR_HANDSHAKE));
            }
            catch { }
            try
            {
                this.cameraId = int.Parse(
                xml.XML_ATTR_Get(node, CFG_ATTR_CAMERAID));
            }
            catch { }
            try
            {
                this.monitorId = int.Parse(
                xml.XML_ATTR_Get(node, CFG_ATTR_MONITORID));
            }
            catch { }
            try
            {
                this.panTiltSpeedRange = int.Parse(
                xml.XML_ATTR_Get(node, CFG_ATTR_PANTILTSPEEDRANGE));
            }
            catch { }
            try
            {
                this.zoomSpeed = int.Parse(
                xml.XML_ATTR_Get(node, CFG_ATTR_ZOOMSPEED));
            }
            catch { }
            try
            {
                this.joystickIdIsMaster = bool.Parse(
                xml.XML_ATTR_Get(node, CFG_ATTR_JOYSTICKIDISMATER));
            }
            catch { }
            try
            {
                this.usePtzIdTranslation = bool.Parse(
                xml.XML_ATTR_Get(node, CFG_ATTR_USEPTZIDTRANSLATION));
            }
            catch { }
            try
            {
                // Only children named IdTranslation become entries; other child elements are
                // ignored, and duplicate rows are all added. The whole loop shares one try block,
                // so an exception partway through keeps the entries already added and drops the
                // rest.
                XmlNodeList nodeList = xml.XML_NODE_GetChilds(node);
                if (nodeList != null)
                {
                    foreach (XmlNode xNode in nodeList)
                    {
                        if (xNode.Name == IdTranslation.CFG_NODE_IDTRANSLATION)
                        {
                            this.IdTranslationTable.Add(new IdTranslation(xNode));
                        }
                    }
                }
            }
            catch { }
        }

        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_JOYSTICK);

            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                CFG_ATTR_MODEL, this.eqtModel));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                CFG_ATTR_COMMPORT, this.comPort.ToString()));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                CFG_ATTR_BAUDRATE, this.baudRate.ToString()));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                CFG_ATTR_DTRENABLE, this.dtrEnable));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                CFG_ATTR_RTSENABLE, this.rtsEnable));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                CFG_ATTR_HANDSHAKE, this.handShake));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                CFG_ATTR_CAMERAID, this.cameraId));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                CFG_ATTR_MONITORID, this.monitorId));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                CFG_ATTR_PANTILTSPEEDRANGE, this.panTiltSpeedRange));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                CFG_ATTR_ZOOMSPEED, this.zoomSpeed));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                CFG_ATTR_JOYSTICKIDISMATER, this.joystickIdIsMaster));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc,
                CFG_ATTR_USEPTZIDTRANSLATION, this.usePtzIdTranslation));
            }
            catch { }
            // Each entry is appended in its own try block, so one failing row is left out while
            // the others are still written in table order.
            foreach (IdTranslation id in this.IdTranslationTable)
            {
                try
                {
                    xml.XML_NODE_AppendChildNode(node,
                    id.ToXmlNode(xmlDoc));
                }
                catch { }
            }
            return node;
        }

        public override string ToString()
        {
            // The Telvonex joystick leaves out the COM port and baud rate, since those only apply to
            // serial models.
            if (this.eqtModel == EqtModel.JOYSTICK_TELVONEX())
            {
                // With cameraId 3, monitorId 2 and the default speed range 63, this ends in " -
                // CId=3 - MId=2 - 63".
                return this.eqtModel.ToString()
                + " - CId=" + this.cameraId.ToString()
                + " - MId=" + this.monitorId.ToString()
                + " - " + this.panTiltSpeedRange.ToString();
            }
            else
            {
                // Same layout, with the COM port and baud rate text inserted after the model.
                return this.eqtModel.ToString()
                + " - " + this.comPort.ToString()
                + " - " + this.baudRate.ToString()
                + " - CId=" + this.cameraId.ToString()
                + " - MId=" + this.monitorId.ToString()
                + " - " + this.panTiltSpeedRange.ToString();
            }
        }
    }
}
