/*
 * Holds the serial-link and ID-mapping settings for a matrix device, with defaults in field
 * initializers, and converts them to and from XML text with XmlSerializer.
 * SettingsMatrixFromXmlStr and FromContainer read settings back and fall back to a default
 * instance when the input is empty or unreadable. ToXmlString and ToContainerNode write the
 * settings out, the latter by wrapping this object in a SettingsMatrixContainer. Equality, through
 * both operators and Equals, compares the XML text of two instances, so every serialized field and
 * every row of the two translation tables counts. The translate methods look up a device input or
 * output number by a linear search of those tables.
 */
using Ralvero.Core.Controls.Languages.Type;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Xml;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Equipment.Settings
{
    [Serializable]
    public class SettingsMatrix
    {
        /// <summary>
        /// These field initializers are the defaults that a new instance, and every fallback from
        /// an empty or failed read, carries.
        /// </summary>
        public EqtModel Model = EqtModel.MATRIX_BOSCH_LTC();
        public ComPort ComPort = Types.Base.ComPort.COM1();
        public BaudRate BaudRate = Types.Base.BaudRate.BR_115200();
        /// <summary>
        /// 10000 milliseconds is ten seconds.
        /// </summary>
        public int ResponseTimeOutMSec = 10000;

        /// <summary>
        /// Handshake is the System.IO.Ports enum; with DtrEnable and RtsEnable false, the default
        /// is no flow control and neither line enabled.
        /// </summary>
        public Handshake HandShake = Handshake.None;
        public Boolean DtrEnable = false;
        public Boolean RtsEnable = false;

        public Boolean OsdOn = false;
        public Boolean OsdOff = false;

        /// <summary>
        /// Rows map camera and monitor numbers to device input and output numbers. BindingList
        /// relays each row's PropertyChanged as an ItemChanged list event, and the row classes
        /// implement INotifyPropertyChanged for that.
        /// </summary>
        public BindingList<CameraIdTranslation> CameraIdTranslationTable = new BindingList<CameraIdTranslation>();
        public BindingList<MonitorIdTranslation> MonitorIdTranslationTable = new BindingList<MonitorIdTranslation>();

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to build instances when
        /// reading.
        /// </summary>
        public SettingsMatrix()
        {
        }

        public static SettingsMatrix SettingsMatrixFromXmlStr(String xmlStr)
        {
            try
            {
                // Null or empty text yields a default instance without any parse attempt.
                if (xmlStr == null || xmlStr == "")
                {
                    return new SettingsMatrix();
                }

                // Deserialisation
                XmlSerializer x = new XmlSerializer(typeof(SettingsMatrix));
                StringReader r = new StringReader(xmlStr);
                return (SettingsMatrix)x.Deserialize(r);
            }
            catch
            {
                // Any deserialization error, such as malformed XML or a different root element, is
                // swallowed and replaced by defaults, so callers get neither an exception nor null
                // from this method.
                return new SettingsMatrix();
            }
        }

        public String ToXmlString()
        {
            StringWriter stringWriter = new StringWriter();

            // Serialisation
            XmlSerializer x = new XmlSerializer(this.GetType());
            // XmlSerializer writes public fields and public read-write properties, so this text
            // covers all the state that equality compares.
            x.Serialize(stringWriter, this);

            return stringWriter.ToString();
        }

        public override string ToString()
        {
            return "COMM=" + this.ComPort.ToString() + " " +
                   "BR=" + this.BaudRate.ToString() + " ";
        }

        public static SettingsMatrix FromContainer(SettingsMatrixContainer container)
        {
            // A null container gives defaults; otherwise its buffered XML goes through
            // SettingsMatrixFromXmlStr with the same fallbacks.
            SettingsMatrix settings = null;
            if (container == null)
            {
                settings = new SettingsMatrix();
            }
            else
            {
                settings = SettingsMatrixFromXmlStr(container.SerializableBuffer);
            }
            return settings;
        }

        public XmlNode ToContainerNode(XmlDocument xmlDoc)
        {
            // The container takes this object's XML text, and turning it into a node is left to
            // the container.
            SettingsMatrixContainer container = new SettingsMatrixContainer(this);
            return container.ToXmlNode(xmlDoc);
        }

        /// <summary>
        /// Null cases are settled first: both null gives true and exactly one null gives false.
        /// Otherwise the two XML texts must match character for character, so two instances holding
        /// the same rows in a different order are unequal.
        /// </summary>
        public static bool operator ==(SettingsMatrix a, SettingsMatrix b)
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
        /// Mirrors the == operator case for case and returns the opposite result.
        /// </summary>
        public static bool operator !=(SettingsMatrix a, SettingsMatrix b)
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
                // DBNull, as met in data binding, counts as not equal. An object of any other type
                // makes the cast throw, and the catch returns false.
                if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                {
                    return false;
                }
                else
                {
                    return this.ToXmlString() == ((SettingsMatrix)obj).ToXmlString();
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
        /// One row of the camera table. Both numbers start at -1, and each setter raises
        /// PropertyChanged with its PROP_ name even when the value is unchanged.
        /// </summary>
        public class CameraIdTranslation : INotifyPropertyChanged
        {
            public const string PROP_CameraId = "CameraId";
            public const string PROP_InputId = "InputId";

            private int _cameraId = -1;
            public int CameraId { get { return this._cameraId; } set { this._cameraId = value; NotifyPropertyChanged(PROP_CameraId); } }

            private int _inputId = -1;
            public int InputId { get { return this._inputId; } set { this._inputId = value; NotifyPropertyChanged(PROP_InputId); } }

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
        /// Follows the same pattern as CameraIdTranslation, for monitor-to-output rows.
        /// </summary>
        public class MonitorIdTranslation : INotifyPropertyChanged
        {
            public const string PROP_MonitorId = "MonitorId";
            public const string PROP_OutputId = "OutputId";

            private int _monitorId = -1;
            public int MonitorId { get { return this._monitorId; } set { this._monitorId = value; NotifyPropertyChanged(PROP_MonitorId); } }

            private int _outputId = -1;
            public int OutputId { get { return this._outputId; } set { this._outputId = value; NotifyPropertyChanged(PROP_OutputId); } }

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
        /// Scans rows in order and returns the InputId of the first match, or -1 when no row
        /// matches. A cameraId of zero or less matches the first row whose CameraId is also zero or
        /// less. Example: with rows {CameraId 5, InputId 2} and {CameraId -1, InputId 7}, the
        /// results are 2 for 5, 7 for 0 and -1 for 9.
        /// </summary>
        public int TranslateCameraIdToInput(int cameraId)
        {
            foreach (CameraIdTranslation cameraIT in this.CameraIdTranslationTable)
            {
                if (cameraIT.CameraId == cameraId || (cameraId <= 0 && cameraIT.CameraId <= 0))
                {
                    return cameraIT.InputId;
                }
            }
            return -1;
        }
        /// <summary>
        /// Matches exactly, and the first row wins on duplicates. A result of -1 means no row
        /// matched, which a caller cannot tell apart from a matching row whose OutputId is still
        /// -1.
        /// </summary>
        public int TranslateMonitorIdToOutput(int monitorId)
        {
            foreach (MonitorIdTranslation monitorIT in this.MonitorIdTranslationTable)
            {
                if (monitorIT.MonitorId == monitorId)
                {
                    return monitorIT.OutputId;
                }
            }
            return -1;
        }
    }
}
