/*
 * Holds one measured value tied to a lane, a camera, a UTC time and a period in seconds, along
 * with its measure type and unit. Every setter raises PropertyChanged only when the value really
 * changes, and the UTC setter also notifies the derived local time. Objects travel as XML text,
 * either plain or compressed through Compression. The readers return a default instance on empty
 * or unreadable input. ==, !=, Equals and GetHashCode all work from the serialized XML text, so
 * they agree with one another.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;

using System.IO;
using System.Xml.Serialization;

using Ralvero.Core.Syst;
using Ralvero.Core.Controls.Languages;

namespace Ralvero.Core.Types.Business.Data
{
    // No SQL
    [Serializable]
    public class MeasureObjectDetailed : INotifyPropertyChanged
    {
        // Proprietes accessibles
        //---------------------------------------------------------------------------
        //---------------------------------------------------------------------------
        private int _laneId = -1;
        /// <summary>
        /// Each property has a PROP_ constant used in change notifications and a FIELD_ constant
        /// with the same text.
        /// </summary>
        public const string PROP_LANEID = "LaneId";
        public const string FIELD_LANEID = "LaneId";
        /// <summary>
        /// Reads -1 on a new instance, and also when the XML carries no LaneId element.
        /// </summary>
        public int LaneId
        {
            get { return _laneId; }
            set
            {
                if (_laneId != value)
                {
                    _laneId = value;
                    NotifyPropertyChanged(PROP_LANEID);
                }
            }
        }

        /// <summary>
        /// DateTime.MinValue is the value of a record whose time was never set.
        /// </summary>
        private DateTime _dateTimeUtc = DateTime.MinValue;
        public const string PROP_DATETIMEUTC = "DateTimeUtc";
        public const string FIELD_DATETIMEUTC = "DateTimeUtc";
        public DateTime DateTimeUtc
        {
            get { return _dateTimeUtc; }
            set
            {
                if (_dateTimeUtc != value)
                {
                    _dateTimeUtc = value;
                    NotifyPropertyChanged(PROP_DATETIMEUTC);
                    // DateTimeLocal is computed from this field and has no setter, so its
                    // listeners are told here too.
                    NotifyPropertyChanged(PROP_DATETIMELOCAL);
                }
            }
        }

        public const string PROP_DATETIMELOCAL = "DateTimeLocal";
        /// <summary>
        /// Converted on every read with the machine's current time zone. Being read-only, it is
        /// left out of the XML and therefore out of equality and hashing.
        /// </summary>
        public DateTime DateTimeLocal
        {
            get { return _dateTimeUtc.ToLocalTime(); }
        }

        private int _cameraId = -1;
        public const string PROP_CAMERAID = "CameraId";
        public const string FIELD_CAMERAID = "CameraId";
        /// <summary>
        /// Defaults to -1 like LaneId, and it is compared as part of the XML text, so two measures
        /// from different cameras are never equal.
        /// </summary>
        public int CameraId
        {
            get { return _cameraId; }
            set
            {
                if (_cameraId != value)
                {
                    _cameraId = value;
                    NotifyPropertyChanged(PROP_CAMERAID);
                }
            }
        }

        private int _periodSec = -1;
        public const string PROP_PERIODSEC = "PeriodSec";
        public const string FIELD_PERIODSEC = "PeriodSec";
        /// <summary>
        /// A count of seconds, unlike the millisecond period of MeasureMultiCamera. It starts at
        /// -1.
        /// </summary>
        public int PeriodSec
        {
            get { return _periodSec; }
            set
            {
                if (_periodSec != value)
                {
                    _periodSec = value;
                    NotifyPropertyChanged(PROP_PERIODSEC);
                }
            }
        }

        private float _value = -1;
        public const string PROP_VALUE = "Value";
        public const string FIELD_VALUE = "Value";
        public float Value
        {
            get { return _value; }
            set
            {
                // Float comparison means that assigning NaN always counts as a change and raises
                // the event, because NaN != NaN.
                if (_value != value)
                {
                    _value = value;
                    NotifyPropertyChanged(PROP_VALUE);
                }
            }
        }

        private Base.MeasureType _type;
        public const string PROP_MESTYPE = "Type";
        public const string FIELD_MESTYPE = "Type";
        public Base.MeasureType Type
        {
            get { return _type; }
            set
            {
                if (_type != value)
                {
                    _type = value;
                    NotifyPropertyChanged(PROP_MESTYPE);
                }
            }
        }

        /// <summary>
        /// Starts from Base.Unit.NONE(). The setter relies on Base.Unit's != operator to decide
        /// whether a new unit is a change.
        /// </summary>
        private Base.Unit _unit = Base.Unit.NONE();
        public const string PROP_UNIT = "Unit";
        public const string FIELD_UNIT = "Unit";
        public Base.Unit Unit
        {
            get { return _unit; }
            set
            {
                if (_unit != value)
                {
                    _unit = value;
                    NotifyPropertyChanged(PROP_UNIT);
                }
            }
        }

        //---------------------------------------------------------------------------
        public static List<string> GetPropertiesCollection(bool withImg = false)
        {
            // The names come from reflection over a fresh instance's public properties, so
            // DateTimeLocal appears alongside the serializable properties.
            List<string> ret = new List<string>();
            MeasureObjectDetailed m = new MeasureObjectDetailed();
            PropertyInfo[] props = m.GetType().GetProperties();
            foreach (var pi in props)
            {
                ret.Add(pi.Name);
            }
            return ret;
        }

        //---------------------------------------------------------------------------
        // Notification de changement de valeur de champ pour notification GUI
        //---------------------------------------------------------------------------
        //![CDATA[
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Sends the given property name to any PropertyChanged subscribers; with none attached it
        /// does nothing.
        /// </summary>
        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        //]]>

        public MeasureObjectDetailed()
        {
        }

        //---------------------------------------------------------------------
        public static MeasureObjectDetailed MeasureObjectDetailedFromXmlStr(string xmlStr)
        {
            // Errors from malformed or foreign XML are swallowed by the catch below, so empty
            // input and bad input both give a default instance with every number at -1.
            try
            {
                if (xmlStr == null || xmlStr == "")
                {
                    return new MeasureObjectDetailed();
                }
                // XmlSerializer sets only the public read/write properties present in the XML; the
                // others keep their initializer defaults.
                XmlSerializer deSerializer = new XmlSerializer(typeof(MeasureObjectDetailed));
                StringReader reader = new StringReader(xmlStr);
                return (MeasureObjectDetailed)deSerializer.Deserialize(reader);
            }
            catch
            {
                return new MeasureObjectDetailed();
            }
        }

        //---------------------------------------------------------------------
        public static MeasureObjectDetailed MeasureObjectDetailedFromXmlEncodedStr(string xmlEncodedStr)
        {
            try
            {
                if (xmlEncodedStr == null || xmlEncodedStr == "")
                {
                    return new MeasureObjectDetailed();
                }
                // The encoded text is decompressed to plain XML before deserializing; a
                // decompression error also ends in the catch.
                string xmlStr = Compression.Decompress_String(xmlEncodedStr);
                XmlSerializer deSerializer = new XmlSerializer(typeof(MeasureObjectDetailed));
                StringReader reader = new StringReader(xmlStr);
                return (MeasureObjectDetailed)deSerializer.Deserialize(reader);
            }
            catch
            {
                return new MeasureObjectDetailed();
            }
        }

        //---------------------------------------------------------------------
        public string ToXmlString()
        {
            // No try/catch here, so a serialization error surfaces to the caller, unlike in the
            // readers.
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(writer, this);
            return writer.ToString();
        }

        //---------------------------------------------------------------------
        public string ToXmlEncodedString()
        {
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(writer, this);
            // Produces the same XML as ToXmlString, compressed;
            // MeasureObjectDetailedFromXmlEncodedStr decompresses such text.
            return Compression.Compress_String(writer.ToString());
        }

        //---------------------------------------------------------------------
        public static bool operator ==(MeasureObjectDetailed a, MeasureObjectDetailed b)
        {
            // Casts to object keep these checks as reference comparisons instead of re-entering
            // this operator.
            if ((object)a != null && (object)b == null)
            {
                return false;
            }

            if (((object)a == null && (object)b != null))
            {
                return false;
            }

            if (((object)a == null && (object)b == null))
            {
                return true;
            }

            // With both operands present, equality means identical XML. For example, two measures
            // differing only in CameraId, say 1 and 2, serialize differently and compare unequal.
            return a.ToXmlString() == b.ToXmlString();
        }

        //---------------------------------------------------------------------
        public static bool operator !=(MeasureObjectDetailed a, MeasureObjectDetailed b)
        {
            // Mirrors operator == branch by branch, returning the opposite result in each case.
            if ((object)a != null && (object)b == null)
            {
                return true;
            }

            if (((object)a == null && (object)b != null))
            {
                return true;
            }

            if (((object)a == null && (object)b == null))
            {
                return false;
            }

            return a.ToXmlString() != b.ToXmlString();
        }

        //---------------------------------------------------------------------
        public override bool Equals(Object obj)
        {
            try
            {
                // Null and DBNull values compare unequal to any instance.
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                {
                    return false;
                }
                else
                {
                    // If obj is not a MeasureObjectDetailed, the cast throws InvalidCastException
                    // and the catch returns false.
                    return ToXmlString() == ((MeasureObjectDetailed)obj).ToXmlString();
                }
            }
            catch
            {
                return false;
            }
        }

        //---------------------------------------------------------------------
        public override int GetHashCode()
        {
            // Uses the same XML text as Equals, so equal objects share a hash. Mutating a property
            // changes the hash, so an instance must not change while stored as a key in a
            // hash-based collection.
            return ToXmlString().GetHashCode();
        }

        //---------------------------------------------------------------------
        public override string ToString()
        {
            return "to be done";
        }

        //---------------------------------------------------------------------
        // Traduction d'une propriete dans la langue specifiee
        //---------------------------------------------------------------------
        public static string TranslateProperty(string property, Languages languages)
        {
            switch (property)
            {
                case PROP_LANEID: return "?";
                case PROP_DATETIMEUTC: return "?";
                case PROP_DATETIMELOCAL: return "?";
                case PROP_CAMERAID: return "?";
                case PROP_PERIODSEC: return "?";
                case PROP_VALUE: return "?";
                case PROP_MESTYPE: return "?";
                case PROP_UNIT: return "?";
            }
            return "?";
        }
    }
}
