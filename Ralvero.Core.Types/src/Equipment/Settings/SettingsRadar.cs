/*
 * Holds settings for a radar device, all written to and read from XML text with XmlSerializer: the
 * serial link, an assigned camera, a list of trigger rows and one spatial-detection filter.
 * SettingsRadarContainer carries that XML text as a single attribute of its own XML element. A
 * settings object is stored with SettingsRadar.ToContainerNode; it is read back by building a
 * container from the node and then calling GetSettings or SettingsRadar.FromContainer. Every read
 * path returns a default SettingsRadar instead of failing when the text is missing or unreadable.
 * Equality compares the serialized text of two instances.
 */
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Xml;
using System.Xml.Serialization;
using Ralvero.Core.Controls.Languages.Type;
namespace Ralvero.Core.Types.Equipment.Settings
{
    /// <summary>
    /// A wrapper whose only state is the serialized SettingsRadar text; the empty initial buffer
    /// reads back as defaults.
    /// </summary>
    public class SettingsRadarContainer
    {
        public const String CFG_NODE_RADAR_CONT = "SettingsRadarContainer";

        private const String CFG_ATTR_SERIALIZABLE_BUFFER = "SerializableBuffer";
        public String SerializableBuffer = "";

        public SettingsRadarContainer()
        {
        }

        /// <summary>
        /// A null argument stores the XML of a default instance, so this constructor never leaves
        /// the buffer empty.
        /// </summary>
        public SettingsRadarContainer(SettingsRadar settings)
        {
            if (settings == null)
            {
                this.SerializableBuffer = (new SettingsRadar()).ToXmlString();
            }
            else
            {
                this.SerializableBuffer = settings.ToXmlString();
            }
        }

        /// <summary>
        /// If reading the attribute throws, the exception is dropped and SerializableBuffer keeps
        /// its empty value, which GetSettings turns into defaults.
        /// </summary>
        public SettingsRadarContainer(XmlNode node)
        {
            try
            {
                this.SerializableBuffer = xml.XML_ATTR_Get(node, CFG_ATTR_SERIALIZABLE_BUFFER);
            }
            catch
            {
            }
        }

        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            // CFG_NODE_RADAR_CONT names the element, and the whole settings XML becomes one
            // attribute value; if appending throws, the bare element is still returned.
            XmlNode nodeRes = xml.XML_NODE_Create(xmlDoc, CFG_NODE_RADAR_CONT);
            try
            {
                xml.XML_NODE_AppendAttribute(nodeRes, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SERIALIZABLE_BUFFER, this.SerializableBuffer));
            }
            catch
            {
            }

            return nodeRes;
        }

        /// <summary>
        /// Uses the same parsing and fallbacks as SettingsRadar.SettingsRadarFromXmlStr: empty text
        /// or any deserialization error gives a default instance.
        /// </summary>
        public SettingsRadar GetSettings()
        {
            try
            {
                if (this.SerializableBuffer == null || this.SerializableBuffer == "")
                {
                    return new SettingsRadar();
                }

                // Deserialisation
                XmlSerializer x = new XmlSerializer(typeof(SettingsRadar));
                StringReader stringReader = new StringReader(this.SerializableBuffer);
                return (SettingsRadar)x.Deserialize(stringReader);
            }
            catch
            {
                return new SettingsRadar();
            }
        }
    }
    [Serializable]
    public class SettingsRadar
    {
        /// <summary>
        /// This is a const, so XmlSerializer leaves it out of the text.
        /// </summary>
        public const int MaxTriggers = 16;
        public EqtModel Model = EqtModel.SMART_MICRO();
        public ComPort ComPort = Types.Base.ComPort.COM1();
        public BaudRate BaudRate = Types.Base.BaudRate.BR_115200();
        /// <summary>
        /// -1 is the unassigned default. UnassignedCamId reads true for any value of zero or less,
        /// such as -1 or 0, and false for 3. Because that property is get-only, it is not
        /// serialized and does not affect equality.
        /// </summary>
        public int CameraId = -1;
        public Boolean UnassignedCamId
        {
            get
            {
                if(this.CameraId>0)
                {
                    return false;
                }
                return true;
            }
        }
        public Boolean UseTriggers = true;
        /// <summary>
        /// Trigger rows are each written as a child element of the settings XML; their list order
        /// is kept and counts for equality.
        /// </summary>
        public BindingList<Trigger> Triggers = new BindingList<Trigger>();

        /// <summary>
        /// These filter values are read and written as a nested element of the settings XML.
        /// </summary>
        public SpacialDetection SpacialDet = new SpacialDetection();

        /// <summary>
        /// XmlSerializer requires this constructor when reading.
        /// </summary>
        public SettingsRadar()
        {
        }

        public static SettingsRadar SettingsRadarFromXmlStr(String xmlStr)
        {
            try
            {
                // Null or empty text gives defaults without parsing.
                if (xmlStr == null || xmlStr == "")
                {
                    return new SettingsRadar();
                }

                // Deserialisation
                XmlSerializer x = new XmlSerializer(typeof(SettingsRadar));
                StringReader r = new StringReader(xmlStr);
                return (SettingsRadar)x.Deserialize(r);
            }
            catch
            {
                // Errors are swallowed here, so a caller gets defaults rather than an exception.
                return new SettingsRadar();
            }
        }

        public String ToXmlString()
        {
            // Serializes public fields and read-write properties, including every trigger row and
            // the SpacialDet values, and this text is the basis of equality.
            StringWriter stringWriter = new StringWriter();

            // Serialisation
            XmlSerializer x = new XmlSerializer(this.GetType());
            x.Serialize(stringWriter, this);

            return stringWriter.ToString();
        }

        public override string ToString()
        {
            return "COMM=" + this.ComPort.ToString() + " " +
                   "BR=" + this.BaudRate.ToString() + " ";
        }

        public static SettingsRadar FromContainer(SettingsRadarContainer container)
        {
            // A null container gives defaults; otherwise the fallbacks of SettingsRadarFromXmlStr
            // apply to its buffer.
            SettingsRadar settings = null;
            if (container == null)
            {
                settings = new SettingsRadar();
            }
            else
            {
                settings = SettingsRadarFromXmlStr(container.SerializableBuffer);
            }
            return settings;
        }

        public XmlNode ToContainerNode(XmlDocument xmlDoc)
        {
            SettingsRadarContainer container = new SettingsRadarContainer(this);
            return container.ToXmlNode(xmlDoc);
        }

        /// <summary>
        /// Both null gives true and one null gives false. Otherwise the serialized texts must be
        /// identical, so trigger rows listed in a different order make two instances unequal.
        /// </summary>
        public static bool operator ==(SettingsRadar a, SettingsRadar b)
        {
            if (ReferenceEquals(a, null) && !ReferenceEquals(b, null))
            {
                return false;
            }
            else if (!ReferenceEquals(a, null) && ReferenceEquals(b, null))
            {
                return false;
            }
            
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
            {
                return true;
            }

            // Return true if the fields match:
            return a.ToXmlString() == b.ToXmlString();
        }

        /// <summary>
        /// Uses the same null cases as ==, with inverted results.
        /// </summary>
        public static bool operator !=(SettingsRadar a, SettingsRadar b)
        {

            if (!ReferenceEquals(a, null) && ReferenceEquals(b, null))
            {
                return true;
            }
            else if (ReferenceEquals(a, null) && !ReferenceEquals(b, null))
            {
                return true;
            }

            if (ReferenceEquals(a, null) && ReferenceEquals(b, null))
            { 
                return false;
            }

            return a.ToXmlString() != b.ToXmlString();
        }

        public override bool Equals(object obj)
        {
            try
            {
                // Null and DBNull are never equal. A non-SettingsRadar argument makes the cast
                // throw, and the catch returns false.
                if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                {
                    return false;
                }
                else
                {
                    return this.ToXmlString() == ((SettingsRadar)obj).ToXmlString();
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
        /// One trigger row: TriggerId starts at 1, LaneId at -1 and IncType at NOINCIDENT. Each
        /// setter raises PropertyChanged with its PROP_ name even when the value does not change.
        /// </summary>
        public class Trigger
        {

            public const string PROP_TriggerId = "TriggerId";
            public const string PROP_LaneId = "LaneId";
            public const string PROP_IncType = "IncType";

            private int _triggerId = 1;
            public int TriggerId { get { return this._triggerId; } set { this._triggerId = value; NotifyPropertyChanged(PROP_TriggerId); } }

            private int _laneId = -1;
            public int LaneId { get { return this._laneId; } set { this._laneId = value; NotifyPropertyChanged(PROP_LaneId); } }

            private Aid.IncType _incType =Aid.IncType.NOINCIDENT();
            public Aid.IncType IncType { get { return this._incType; } set { this._incType = value; NotifyPropertyChanged(PROP_IncType); } }

            /// <summary>
            /// Event
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Notify property changed
            /// </summary>
            /// <param name="name">Property name</param>
            private void NotifyPropertyChanged(String name)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
        }

        /// <summary>
        /// Plain values with no change events: LaneId starts at -1 and IncType at WRONGWAY. The
        /// Min/Max fields for length, speed and position per axis all start at 0, and nothing in
        /// this class relates a Min to its Max.
        /// </summary>
        public class SpacialDetection
        {
            public int LaneId = -1;
            public Aid.IncType IncType = Aid.IncType.WRONGWAY();
            public float MinLength = 0;

            public float MinSpeedX = 0;
            public float MaxSpeedX = 0;
            public float MinSpeedY = 0;
            public float MaxSpeedY = 0;

            public float MinPositionX = 0;
            public float MaxPositionX = 0;
            public float MinPositionY = 0;
            public float MaxPositionY = 0;
        }
    }
}
