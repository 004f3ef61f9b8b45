/*
 * Holds one timestamped multi-camera measurement record: an id, a UTC time with a derived local
 * view, a period in milliseconds and a list of MeasureCamera entries. Each setter raises
 * PropertyChanged only when the stored value changes. Instances travel as XML text, either plain
 * or passed through Compression. The readers return a fresh default object on empty or unreadable
 * input instead of throwing. Equality through ==, != and Equals compares the serialized XML text
 * of both sides, not the references.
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
    public class MeasureMultiCamera : INotifyPropertyChanged
    {
        // Proprietes accessibles
        //---------------------------------------------------------------------------
        //---------------------------------------------------------------------------
        private int _id = -1;
        /// <summary>
        /// Each property has a PROP_ constant, which is the name passed to NotifyPropertyChanged,
        /// and a FIELD_ constant holding the same text.
        /// </summary>
        public const string PROP_ID = "Id";
        public const string FIELD_ID = "Id";
        /// <summary>
        /// Reads -1 on a new instance, and also on one built from empty or unreadable input.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                // Comparing first means that assigning the current value again raises no
                // PropertyChanged event.
                if (_id != value)
                {
                    _id = value;
                    NotifyPropertyChanged(PROP_ID);
                }
            }
        }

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
                    // DateTimeLocal has no setter and is computed from this field, so its
                    // listeners are told here as well.
                    NotifyPropertyChanged(PROP_DATETIMELOCAL);
                }
            }
        }

        public const string PROP_DATETIMELOCAL = "DateTimeLocal";
        /// <summary>
        /// Computed on every read through ToLocalTime, using the machine's current time zone. Being
        /// read-only, it is not written by XmlSerializer and so never enters the XML used for
        /// equality.
        /// </summary>
        public DateTime DateTimeLocal
        {
            get { return _dateTimeUtc.ToLocalTime(); }
        }

        private int _periodMSec = -1;
        public const string PROP_PERIODMSEC = "PeriodMSec";
        public const string FIELD_PERIODMSEC = "PeriodMSec";
        public int PeriodMSec
        {
            get { return _periodMSec; }
            set
            {
                if (_periodMSec != value)
                {
                    _periodMSec = value;
                    NotifyPropertyChanged(PROP_PERIODMSEC);
                }
            }
        }

        /// <summary>
        /// Starts as an empty list, so the getter returns null only if a caller assigns null.
        /// </summary>
        private List<MeasureCamera> _listMeasureCamera = new List<MeasureCamera>();
        public const string PROP_LIST_MEASURECAMERA = "ListMeasureCamera";
        public const string FIELD_LIST_MEASURECAMERA = "ListMeasureCamera";
        public List<MeasureCamera> ListMeasureCamera
        {
            get { return _listMeasureCamera; }
            set
            {
                // This compares list references. Adding or removing items through the getter
                // changes the content without raising any event; only assigning a different list
                // instance notifies listeners.
                if (_listMeasureCamera != value)
                {
                    _listMeasureCamera = value;
                    NotifyPropertyChanged(PROP_LIST_MEASURECAMERA);
                }
            }
        }


        //---------------------------------------------------------------------------
        public static List<string> GetPropertiesCollection(bool withImg = false)
        {
            // Reflects over the public properties of a throwaway instance, so the names include
            // the read-only DateTimeLocal as well as the serializable properties.
            List<string> ret = new List<string>();
            MeasureMultiCamera m = new MeasureMultiCamera();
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
        /// With no subscribers attached, the call does nothing.
        /// </summary>
        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        //]]>

        public MeasureMultiCamera()
        {
        }

        //---------------------------------------------------------------------
        public static MeasureMultiCamera MeasureCameraFromXmlStr(string xmlStr)
        {
            // Any failure, such as malformed XML or XML with another root, is caught below and
            // turned into a default instance. Callers therefore cannot tell bad input from empty
            // input.
            try
            {
                if (xmlStr == null || xmlStr == "")
                {
                    return new MeasureMultiCamera();
                }
                // XmlSerializer fills the public read/write properties from the elements it finds.
                // Properties absent from the XML keep their field-initializer defaults; for
                // example, Id stays -1.
                XmlSerializer deSerializer = new XmlSerializer(typeof(MeasureMultiCamera));
                StringReader reader = new StringReader(xmlStr);
                return (MeasureMultiCamera)deSerializer.Deserialize(reader);
            }
            catch
            {
                return new MeasureMultiCamera();
            }
        }

        //---------------------------------------------------------------------
        public static MeasureMultiCamera MeasureCameraFromXmlEncodedStr(string xmlEncodedStr)
        {
            try
            {
                if (xmlEncodedStr == null || xmlEncodedStr == "")
                {
                    return new MeasureMultiCamera();
                }
                // The encoded text is turned back into plain XML before deserializing. If
                // decompression throws, the catch returns a default instance.
                string xmlStr = Compression.Decompress_String(xmlEncodedStr);
                XmlSerializer deSerializer = new XmlSerializer(typeof(MeasureMultiCamera));
                StringReader reader = new StringReader(xmlStr);
                return (MeasureMultiCamera)deSerializer.Deserialize(reader);
            }
            catch
            {
                return new MeasureMultiCamera();
            }
        }

        //---------------------------------------------------------------------
        public string ToXmlString()
        {
            // Unlike the readers, this method does not catch serialization failures; they reach
            // the caller.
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
            // Produces the same XML as ToXmlString, then compresses it.
            // MeasureCameraFromXmlEncodedStr applies Decompress_String to such strings.
            return Compression.Compress_String(writer.ToString());
        }

        //---------------------------------------------------------------------
        public static bool operator ==(MeasureMultiCamera a, MeasureMultiCamera b)
        {
            // Casting to object makes these null tests reference comparisons. Using == on the
            // typed operands would call this operator again and recurse.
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

            // Both operands are non-null here. Distinct instances with equal ids, times, periods
            // and camera lists in the same order serialize identically and compare equal.
            return a.ToXmlString() == b.ToXmlString();
        }

        //---------------------------------------------------------------------
        public static bool operator !=(MeasureMultiCamera a, MeasureMultiCamera b)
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
                if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                {
                    return false;
                }
                else
                {
                    // An object of another type makes the cast throw InvalidCastException, which
                    // the catch turns into false.
                    return ToXmlString() == ((MeasureMultiCamera)obj).ToXmlString();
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
            return base.GetHashCode();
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
                case PROP_DATETIMEUTC: return "?";
                case PROP_DATETIMELOCAL: return "?";
                case PROP_PERIODMSEC: return "?";
                case PROP_LIST_MEASURECAMERA: return "?";
            }
            return "?";
        }
    }
}
