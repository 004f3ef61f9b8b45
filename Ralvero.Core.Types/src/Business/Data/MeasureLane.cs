/*
 * Represents one lane of a camera measurement, made of a lane id and the MeasureObject values
 * recorded on it, and raises PropertyChanged when either changes. It serializes to plain XML with
 * ToXmlString, or to that XML run through Compression.Compress_String with ToXmlEncodedString.
 * Each form has a matching static reader that returns a default lane instead of throwing. ==, !=
 * and Equals compare the plain XML of both lanes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;

using Ralvero.Core.Types.Xml;
using Ralvero.Core.Syst;

using Ralvero.Core.Types.Business.Base;
using Ralvero.Core.Controls.Languages.Type;

using Ralvero.Core.Controls.Languages;

namespace Ralvero.Core.Types.Business.Data
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot("MeasureLane")]
    public class MeasureLane : INotifyPropertyChanged
    {

        #region Constants
        public const String PROP_LANEID = "LaneId";
        public const String FIELD_LANEID = "LaneId";

        public const String PROP_LIST_MEASUREOBJECT = "ListMeasureObject";
        public const String FIELD_LIST_MEASUREOBJECT = "ListMeasureObject";

        #endregion Constants

        #region Properties

        /// <summary>
        /// Collects by reflection the public property names of a new instance, which are LaneId and
        /// ListMeasureObject.
        /// </summary>
        public static List<string> GetPropertiesCollection(bool withImg = false)
        {
            List<string> lstProperties = new List<string>();

            MeasureLane measLane = new MeasureLane();
            foreach (System.Reflection.PropertyInfo prop in measLane.GetType().GetProperties())
                lstProperties.Add(prop.Name);

            return lstProperties;
        }

        #endregion Properties

        #region Notifications

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion Notifications

        #region Attributes

        /// <summary>
        /// -1 marks a lane id that was never set; it stays -1 in every default lane returned by the
        /// readers below.
        /// </summary>
        int _laneId = -1;
        /// <summary>
        /// Backs ListMeasureObject and is the only store of this lane's objects.
        /// </summary>
        List<MeasureObject> _listMeasureLane = new List<MeasureObject>();

        #endregion Attributes

        #region Getters / Setters

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = MeasureLane.FIELD_LANEID)]
        public int LaneId
        {
            get
            {
                return _laneId;
            }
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
        /// Serialized as a child element. Only assigning a different list reference raises
        /// PropertyChanged; editing the current list in place does not.
        /// </summary>
        public List<MeasureObject> ListMeasureObject
        {
            get
            {
                return _listMeasureLane;
            }
            set
            {
                if (_listMeasureLane != value)
                {
                    _listMeasureLane = value;
                    NotifyPropertyChanged(PROP_LIST_MEASUREOBJECT);
                }
            }
        }

        #endregion Getters / Setters

        #region Public_methods

        public MeasureLane()
        {
            // for xml serializer
        }
        /// <summary>
        /// Null or empty input, malformed XML and any other exception all give a new lane with
        /// LaneId -1 and an empty list.
        /// </summary>
        public static MeasureLane MeasureLaneFromXmlStr(string xmlStr)
        {
            try
            {
                if (xmlStr == null || xmlStr == "")
                    return new MeasureLane();
                
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(MeasureLane));
                System.IO.StringReader reader = new System.IO.StringReader(xmlStr);
                return (MeasureLane)xs.Deserialize(reader);
            }
            catch
            {
                return new MeasureLane();
            }

        }
        /// <summary>
        /// Expects exactly the output of ToXmlEncodedString. Unlike MeasureCamera's encoded form
        /// there is no "CPR" prefix to strip, so the whole string is decompressed. Any failure
        /// falls back to a default lane.
        /// </summary>
        public static MeasureLane MeasureLaneFromXmlEncodedStr(string xmlEncodedStr)
        {
            try
            {
                if (xmlEncodedStr == null || xmlEncodedStr == "")
                    return new MeasureLane();
                string strDecompressed = Ralvero.Core.Syst.Compression.Decompress_String(xmlEncodedStr);
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(MeasureLane));
                System.IO.StringReader reader = new System.IO.StringReader(strDecompressed);
                return (MeasureLane)xs.Deserialize(reader);
            }
            catch
            {
                return new MeasureLane();
            }
        }
        public string ToXmlString()
        {

            System.IO.StringWriter writer = new System.IO.StringWriter();
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(this.GetType());
            xs.Serialize(writer, this);
            return writer.ToString();
        }
        /// <summary>
        /// Produces the same XML as ToXmlString, compressed and with no prefix;
        /// MeasureLaneFromXmlEncodedStr reads it back.
        /// </summary>
        public string ToXmlEncodedString()
        {

            System.IO.StringWriter writer = new System.IO.StringWriter();
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(this.GetType());
            xs.Serialize(writer, this);
            return Ralvero.Core.Syst.Compression.Compress_String(writer.ToString());
        }
        /// <summary>
        /// The Object casts keep the null checks off this operator. Two non-null lanes are equal
        /// when their plain XML matches, so the lane id and every object, in list order, must
        /// agree.
        /// </summary>
        public static bool operator ==(MeasureLane a, MeasureLane b)
        {
            if (a as Object != null && (Object)b == null)
                return false;
            if (a as Object == null && (Object)b != null)
                return false;
            if (a as Object == null && (Object)b == null)
                return true;
            return (a.ToXmlString() == b.ToXmlString());
        }
        public static bool operator !=(MeasureLane a, MeasureLane b)
        {
            if (a as Object != null && (Object)b == null)
                return true;
            if (a as Object == null && (Object)b != null)
                return true;
            if (a as Object == null && (Object)b == null)
                return false;
            return (a.ToXmlString() != b.ToXmlString());
        }

        /// <summary>
        /// Accepts only an exact MeasureLane. Any other type is logged as a warning and gives
        /// false, as do null, DBNull and any exception while serializing.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                    return false;
                if (obj.GetType() != typeof(Ralvero.Core.Types.Business.Data.MeasureLane))
                {
                    CLog.Log("Ralvero.Core.Types", CLog.CT_EVT_TYPE.WARNING, CLog.CT_EVT_CODE.WRONG_CAST, CLog.CT_FUNCTION.COMPARE, "", "Bad type in MeasureLane.Equals " + obj.GetType().ToString() + " Stack : " + CLog.StackTraceString());
                    return false;
                }
                return (ToXmlString() == ((MeasureLane)obj).ToXmlString());
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Uses object's identity hash, which is not derived from LaneId or from the objects that
        /// Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Example: LaneId 1 with four objects gives "MeasureLane LaneId=1 NbMeasObj=4".
        /// </summary>
        public override string ToString()
        {
            return "MeasureLane" + " LaneId=" + LaneId.ToString()
                    + " NbMeasObj=" + this.ListMeasureObject.Count.ToString();
        }
        public static string TranslateProperty(string property, Ralvero.Core.Controls.Languages.Languages languages)
        {
            string strTr = "?";
            if (property == PROP_LANEID)
             {}
            else if (property == PROP_LIST_MEASUREOBJECT)
             {
             }
            return strTr;
        }
        #endregion Public_methods
    }
}
