/*
 * Describes one event reported by a camera device: when it started and stopped, its lane, a
 * counter, a preset name and a snapshot image. Each setter stores a value only when it differs
 * from the current one, and then raises PropertyChanged with the matching PROP_ name, so
 * subscribers hear only real changes. Whether the event is ongoing is derived from StopTimeUtc
 * rather than stored. ToXmlString and FromXmlStr convert it to XML and back, and equality compares
 * that XML, which leaves out the snapshot and the read-only properties.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ralvero.Core.CameraDevice;
using Ralvero.Core.Types;
using System.Drawing;

namespace Ralvero.Core.CameraDevice
{
    public partial class Types
    {
        [Serializable]
        public class DeviceEvent
        {
            // Property definitions
            #region Properties
            #region EventState
            public const string PROP_EventState = "EventState";
            protected EEventState _eventState = new EEventState();

            public EEventState EventState
            {
                get {
                    // DateTime.MinValue, the default stop time, means Ongoing; any other stop
                    // time, even one earlier than StartTimeUtc, means Terminated. This property is
                    // read-only and so never written to the XML, but the state still round-trips
                    // through StopTimeUtc.
                    if (_stopTimeUtc == DateTime.MinValue)
                    {
                        return EEventState.Ongoing;
                    }
                    return EEventState.Terminated;
                }
            }
            #endregion // EventState
            #region StopTimeUtc
            public const string PROP_StopTimeUtc = "StopTimeUtc";
            /// <summary>
            /// MinValue marks an event with no stop time yet; setting a real time ends the event,
            /// and setting MinValue back makes it Ongoing again.
            /// </summary>
            protected DateTime _stopTimeUtc = DateTime.MinValue;

            public DateTime StopTimeUtc
            {
                get { return _stopTimeUtc; }
                set { 
                    // Assigning the current value stores nothing and raises no notification.
                    if (value != StopTimeUtc)
                    {
                        _stopTimeUtc = value;
                        NotifyPropertyChanged(PROP_StopTimeUtc);
                    }
                }
            }

            #endregion // StopTimeUtc
            #region StartTimeUtc
            public const string PROP_StartTimeUtc = "StartTimeUtc";
            protected DateTime _startTimeUtc = DateTime.MinValue;

            public DateTime StartTimeUtc
            {
                get { return _startTimeUtc; }
                set {
                    if (value != StartTimeUtc)
                    {
                        _startTimeUtc = value;
                        NotifyPropertyChanged(PROP_StartTimeUtc);
                        // StartTimeLocal is derived from this field, so its change is announced
                        // together with StartTimeUtc.
                        NotifyPropertyChanged(PROP_StartTimeLocal);
                    }
                }
            }

            #endregion // StartTimeUtc
            #region StartTimeLocal
            public const string PROP_StartTimeLocal = "StartTimeLocal";

            public DateTime StartTimeLocal
            {
                // ToLocalTime uses the machine's time zone; a value of Kind Unspecified is treated
                // as UTC, and one already of Kind Local is returned unchanged. The property is
                // read-only, so it is not serialized.
                get { return _startTimeUtc.ToLocalTime(); }
            }

            #endregion // StartTimeLocal

            #region LaneId
            public const string PROP_LaneId = "LaneId";
            /// <summary>
            /// LaneId and CounterSec start at -1 and PresetName as empty, on new objects and on
            /// deserialized ones lacking those elements.
            /// </summary>
            protected int _laneId = -1;

            public int LaneId
            {
                get { return _laneId; }
                set {
                    if (value != _laneId)
                    {
                        _laneId = value;
                        NotifyPropertyChanged(PROP_LaneId);
                    }
                }
            }

            #endregion // LaneId
            #region CounterSec
            public const string PROP_CounterSec = "CounterSec";
            protected int _counterSec = -1;

            public int CounterSec
            {
                get { return _counterSec; }
                set {
                    if (value != _counterSec)
                    {
                        _counterSec = value;
                        NotifyPropertyChanged(PROP_CounterSec);
                    }
                }
            }

            #endregion // CounterSec
            #region PresetName
            public const string PROP_PresetName = "PresetName";
            protected string _presetName = "";

            public string PresetName
            {
                get { return _presetName; }
                set {
                    // String != compares contents, so assigning an equal string from another
                    // source raises nothing.
                    if (value != _presetName)
                    {
                        _presetName = value;
                        NotifyPropertyChanged(PROP_PresetName);
                    }
                }
            }

            #endregion // PresetName
            #region Snapshot
            public const string PROP_Snapshot = "Snapshot";
            /// <summary>
            /// A 100x100 blank bitmap is made per instance; Image is not XML-serializable, so
            /// Snapshot is left out of ToXmlString.
            /// </summary>
            protected Image _snapshot = new Bitmap(100, 100);

            [XmlIgnore]
            public Image Snapshot
            {
                get { return _snapshot; }
                set {
                    // Image has no == operator, so this compares references: assigning the same
                    // object raises nothing, while a different image with identical pixels still
                    // counts as a change.
                    if (value != _snapshot)
                    {
                        _snapshot = value;
                        NotifyPropertyChanged(PROP_Snapshot);
                    }
                }
            }

            #endregion // Snapshot
            #endregion // Properties

            #region INotifyPropertyChanged

            /// <summary>
            /// Events are not serialized, so a FromXmlStr result starts with no subscribers, and
            /// the setters run during deserialization notify nobody.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// With no subscribers the event is null and nothing is raised; otherwise each handler
            /// receives this object and the property name, for example "StartTimeUtc".
            /// </summary>
            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

            #endregion // INotifyPropertyChanged

            #region Operator Methods

            /// <summary>
            /// The object casts keep the null tests from calling this operator again; two nulls are
            /// equal, a single null is not, and two objects are compared by their XML.
            /// </summary>
            public static bool operator ==(Types.DeviceEvent a, Types.DeviceEvent b)
            {
                if ((object)a != null && (object)b == null) { return false; }
                if ((object)a == null && (object)b != null) { return false; }
                if ((object)a == null && (object)b == null) { return true; }
                else { 
                    // avoid being strict
                    return (a.ToXmlString() == b.ToXmlString());
                }
            }
            // Overload != operator
            public static bool operator !=(Types.DeviceEvent a, Types.DeviceEvent b)
            {
                // Mirrors ==, returning the negation in each of the same cases.
                if ((object)a != null && (object)b == null) { return true; }
                if ((object)a == null && (object)b != null) { return true; }
                if ((object)a == null && (object)b == null) { return false; }
                else { 
                    // avoid being strict
                    return (a.ToXmlString() != b.ToXmlString());
                }
            }

            // Overload Equals method
            public override bool Equals(object obj)
            {
                // The direct cast throws for a null argument (NullReferenceException on the call)
                // or a differently typed one (InvalidCastException); the catch turns that, or any
                // serialization failure, into false.
                try { return (ToXmlString() == ((DeviceEvent)obj).ToXmlString()); }
                catch { return false; }
            }

            // Needed for build
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            // Overload ToString method
            public override string ToString()
            {
                return ("DeviceEvent");
            }
            
            #endregion // Operator Methods


            #region XML Serialisation methods

            /// <summary>
            /// Only StartTimeUtc, StopTimeUtc, LaneId, CounterSec and PresetName are written, since
            /// EventState and StartTimeLocal are read-only and fields are protected.
            /// </summary>
            public string ToXmlString()
            {
                System.IO.StringWriter Str_W = new System.IO.StringWriter();
                XmlSerializer XmlSerializer = new XmlSerializer(this.GetType());
                XmlSerializer.Serialize(Str_W, this);
                return Str_W.ToString();
            }

            /// <summary>
            /// Null or empty text gives a new Ongoing event with -1 lane and counter; any result
            /// gets a fresh blank bitmap from the field initializer, as no image is ever read from
            /// the XML.
            /// </summary>
            public static DeviceEvent FromXmlStr(string xmlStr)
            {
                if (xmlStr == null || xmlStr == "") { return new DeviceEvent(); }
                XmlSerializer XmlSerializer = new XmlSerializer(typeof(DeviceEvent));
                System.IO.StringReader Str_R = new System.IO.StringReader(xmlStr);
                return (DeviceEvent)XmlSerializer.Deserialize(Str_R);
            }

            #endregion // XML Serialisation methods
        }
    }
}
