/*
 * Holds the measurements one camera reported, grouped into MeasureLane entries that each carry
 * MeasureObject values, and raises PropertyChanged when a scalar or a list reference changes.
 * ToXmlString writes the object with XmlSerializer, optionally compressed behind a "CPR" prefix.
 * MeasureCameraFromXmlStrWithEx reads either form back, and MeasureCameraFromXmlStr wraps it so
 * that any failure becomes a fresh default instance. Equality (==, != and Equals) compares the
 * uncompressed XML of both sides, so every serialized value and every lane counts.
 * To_CT_MeasuresCamera flattens lanes and objects into a CT_MeasuresCamera for the Imp.Measure
 * types.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;

using Ralvero.Core.Types.Xml;
using Ralvero.Core.Types.Imp.Measure;
using Ralvero.Core.Controls.Languages;

using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Business.Data
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot("MeasureCamera")]
    public class MeasureCamera : INotifyPropertyChanged
    {

        #region Constants

        /// <summary>
        /// Each PROP_ constant is the name passed to PropertyChanged and each FIELD_ constant the
        /// XML name, so both repeat the property names to keep subscribers and serialized output
        /// matched.
        /// </summary>
        public const String PROP_ID = "Id";
        public const String FIELD_ID = "Id";

        public const String FIELD_DATA = "Data";

        public const String PROP_DATETIMEUTC = "DateTimeUtc";
        public const String FIELD_DATETIMEUTC = "DateTimeUtc";
        /// <summary>
        /// There is no FIELD_ pair because DateTimeLocal has no setter, so XmlSerializer never
        /// writes it; this name is only raised as a change notification.
        /// </summary>
        public const String PROP_DATETIMELOCAL = "DateTimeLocal";

        public const String PROP_CAMERAID = "CameraId";
        public const String FIELD_CAMERAID = "CameraId";

        public const String PROP_PERIODMSEC = "PeriodMSec"; // période de temps des mesures
        public const String FIELD_PERIODMSEC = "PeriodMSec"; // période de temps des mesures

        public const String PROP_LIST_MEASURELANE = "ListMeasureLane";
        public const String FIELD_LIST_MEASURELANE = "ListMeasureLane";

        #endregion Constants

        #region Properties

        /// <summary>
        /// Builds the list by reflecting over the public properties of a new instance, so it
        /// includes the read-only DateTimeLocal and the ListMeasureLane collection alongside the
        /// serialized scalars.
        /// </summary>
        public static List<string> GetPropertiesCollection(bool withImg = false)
        {
            List<string> lstProperties = new List<string>();

            MeasureCamera measCam = new MeasureCamera();
            foreach (System.Reflection.PropertyInfo prop in measCam.GetType().GetProperties())
                lstProperties.Add(prop.Name);

            return lstProperties;
        }
        #endregion Properties

        #region Notifications

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Invokes PropertyChanged only when at least one handler is attached; each setter below
        /// calls it only after the stored value has actually changed.
        /// </summary>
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
        /// -1 and DateTime.MinValue mark values never set; a new instance, the empty-input result
        /// of the parsers and the fallback of MeasureCameraFromXmlStr all carry them.
        /// </summary>
        int _id = -1;
        DateTime _dateTimeUtc = DateTime.MinValue;
        int _cameraId = -1;
        int _periodMSec= -1;
        List<MeasureLane> _listMeasureLane = new List<MeasureLane>();

        #endregion Attributes

        #region Getters / Setters

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName=MeasureCamera.FIELD_ID)]
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    NotifyPropertyChanged(PROP_ID);
                }
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = MeasureCamera.FIELD_DATETIMEUTC)]
        public DateTime DateTimeUtc
        {
            get
            {
                return _dateTimeUtc;
            }
            set
            {
                if (_dateTimeUtc != value)
                {
                    _dateTimeUtc = value;
                    NotifyPropertyChanged(MeasureCamera.PROP_DATETIMEUTC);
                    // DateTimeLocal is computed from the same field, so a UTC change also
                    // announces the local value to bound views.
                    NotifyPropertyChanged(MeasureCamera.PROP_DATETIMELOCAL);
                }
            }
        }
        public DateTime DateTimeLocal
        {
            get
            {
                // DateTime.ToLocalTime converts using the machine's time zone and treats a value
                // of Unspecified kind as UTC.
                return _dateTimeUtc.ToLocalTime();
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = MeasureCamera.FIELD_CAMERAID)]
        public int CameraId
        {
            get
            {
                return _cameraId;
            }
            set
            {
                if (_cameraId != value)
                {
                    _cameraId = value;
                    NotifyPropertyChanged(PROP_CAMERAID);
                }
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = MeasureCamera.FIELD_PERIODMSEC)]
        public int PeriodMSec
        {
            get
            {
                return _periodMSec;
            }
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
        /// Serialized as a child element named ListMeasureLane that holds each lane. The setter
        /// notifies only when a different list reference is assigned; adding or removing lanes in
        /// the current list raises nothing.
        /// </summary>
        public List<MeasureLane> ListMeasureLane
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
                    NotifyPropertyChanged(PROP_LIST_MEASURELANE);
                }
            }
        }

        #endregion Getters / Setters

        #region Public_methods

        public MeasureCamera()
        {
            // for xml serializer
        }
        /// <summary>
        /// Parses the same way as MeasureCameraFromXmlStrWithEx, but any exception, such as
        /// malformed XML or a failed decompression, yields a default instance, so callers cannot
        /// tell a failure apart from empty input.
        /// </summary>
        public static MeasureCamera MeasureCameraFromXmlStr(string xmlStr)
        {
            try
            {
                return MeasureCameraFromXmlStrWithEx(xmlStr);
            }
            catch
            {
                return new MeasureCamera();
            }

        }
        public static MeasureCamera MeasureCameraFromXmlStrWithEx(string xmlStr)
        {
            if (xmlStr == null || xmlStr == "")
                return new MeasureCamera();
            // A "CPR" prefix marks text produced by ToXmlString(true). The three marker characters
            // are removed and the rest is decompressed before it is deserialized; anything else is
            // read as plain XML. Exceptions from either path reach the caller.
            if (xmlStr.StartsWith("CPR"))
            {
                xmlStr = xmlStr.Remove(0, 3);
                string strDecompressed = Ralvero.Core.Syst.Compression.Decompress_String(xmlStr);
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(MeasureCamera));
                System.IO.StringReader reader = new System.IO.StringReader(strDecompressed);
                return (MeasureCamera)xs.Deserialize(reader);
            }
            else
            {
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(MeasureCamera));
                System.IO.StringReader reader = new System.IO.StringReader(xmlStr);
                return (MeasureCamera)xs.Deserialize(reader);
            }

        }
        /// <summary>
        /// With encode false the result is the raw XML that the equality members compare. With
        /// encode true that XML goes through Compression.Compress_String and gets a "CPR" prefix,
        /// which is the form MeasureCameraFromXmlStrWithEx recognises.
        /// </summary>
        public string ToXmlString(bool encode)
        {

            System.IO.StringWriter writer = new System.IO.StringWriter();
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(this.GetType());
            xs.Serialize(writer, this);
            if (encode)
            {
                return "CPR" + Ralvero.Core.Syst.Compression.Compress_String(writer.ToString());
            }
            else
                return writer.ToString();
        }
        /// <summary>
        /// Produces one CT_Measure per MeasureObject across all lanes, each tagged with this
        /// camera's id and its own lane's id; two lanes holding 3 and 2 objects give five measures.
        /// The container time is DateTimeLocal, not the UTC value.
        /// </summary>
        public Ralvero.Core.Types.Imp.Measure.CT_MeasuresCamera To_CT_MeasuresCamera()
        {
            Ralvero.Core.Types.Imp.Measure.CT_MeasuresCamera measCam = new CT_MeasuresCamera();
            measCam.cameraId = this.CameraId;
            measCam.time = this.DateTimeLocal;
            foreach (MeasureLane measLane in this._listMeasureLane)
            {
                foreach (MeasureObject measObj in measLane.ListMeasureObject)
                {
                    Ralvero.Core.Types.Imp.Measure.CT_MeasuresCamera.CT_Measure meas = new CT_MeasuresCamera.CT_Measure();
                    meas.cameraId = this.CameraId;
                    meas.laneId = measLane.LaneId;
                    meas.measureType = new CT_MeasureType(measObj.Type.ToString());
                    meas.unit = measObj.Unit.To_CT_Unit();
                    meas.value = measObj.Value;
                    // category
                    if (measObj.Category == Ralvero.Core.Types.Business.Base.MeasureCategory.TRAFFIC())
                    {
                        // TRAFFIC sets trafic here; the branches below set maintenance for
                        // MAINTENANCE and system for every other category, so exactly one flag is
                        // set per measure.
                        meas.category.trafic = true;
                    }
                    else if (measObj.Category == Ralvero.Core.Types.Business.Base.MeasureCategory.MAINTENANCE())
                    {
                        meas.category.maintenance = true;
                    }
                    else
                    {
                        meas.category.system = true;
                    }
                    measCam.AddMeasure(meas);
                }
            }
            return measCam;
        }
        /// <summary>
        /// Returns the first lane whose LaneId matches, or null when none does. With duplicate ids
        /// the later lanes are never reached, and any exception during the scan also ends in null.
        /// </summary>
        public MeasureLane FindLane(int laneId)
        {
            try
            {
                foreach (Business.Data.MeasureLane lane in _listMeasureLane)
                {
                    if (lane.LaneId == laneId)
                        return lane;
                }
            }
            catch
            {            
            }
            return null;
        }
        /// <summary>
        /// The casts to Object make the null checks compare references instead of calling this
        /// operator again. Two nulls are equal and one null is not. Two instances are equal when
        /// their uncompressed XML strings are identical, which covers Id, DateTimeUtc, CameraId,
        /// PeriodMSec and the content of every lane.
        /// </summary>
        public static bool operator ==(MeasureCamera a, MeasureCamera b)
        {
            if (a as Object != null && (Object)b == null)
                return false;
            if (a as Object == null && (Object)b != null)
                return false;
            if (a as Object == null && (Object)b == null)
                return true;
            return (a.ToXmlString(false) == b.ToXmlString(false));
        }
        public static bool operator !=(MeasureCamera a, MeasureCamera b)
        {
            if (a as Object != null && (Object)b == null)
                return true;
            if (a as Object == null && (Object)b != null)
                return true;
            if (a as Object == null && (Object)b == null)
                return false;
            return (a.ToXmlString(false) != b.ToXmlString(false));
        }

        /// <summary>
        /// Only an exact MeasureCamera can match. A different type, including a subclass, is logged
        /// as a warning and reported unequal, while null and DBNull return false without logging.
        /// Any exception while serializing also gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                    return false;
                if (obj.GetType() != typeof(Ralvero.Core.Types.Business.Data.MeasureCamera))
                {
                    CLog.Log("Ralvero.Core.Types", CLog.CT_EVT_TYPE.WARNING, CLog.CT_EVT_CODE.WRONG_CAST, CLog.CT_FUNCTION.COMPARE, "", "Bad type in MeasureCamera.Equals " + obj.GetType().ToString() + " Stack : " + CLog.StackTraceString());
                    return false;
                }
                return (ToXmlString(false) == ((MeasureCamera)obj).ToXmlString(false));
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Hashes only Id, CameraId and PeriodMSec, which are all part of the XML that Equals
        /// compares, so equal objects share a hash; unchecked lets the multiplication wrap.
        /// Example: Id 1, CameraId 2 and PeriodMSec 3 give 397 ^ 2 = 399, then 399 * 397 = 158403,
        /// then 158403 ^ 3 = 158400. Changing these values after the object is stored in a hashed
        /// collection changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return (Id * 397 ^ CameraId) * 397 ^ PeriodMSec;
            }
        }
        /// <summary>
        /// Example: CameraId 2, PeriodMSec 3 and no lanes give "MeasureCam CamId=2 PeriodMSec=3
        /// NbMeasLane=0".
        /// </summary>
        public override string ToString()
        {
            return "MeasureCam" 
                    + " CamId=" + this.CameraId.ToString()
                    + " PeriodMSec=" + this.PeriodMSec.ToString()
                    + " NbMeasLane=" + this.ListMeasureLane.Count.ToString();
        }
        public static string TranslateProperty(string property, Ralvero.Core.Controls.Languages.Languages languages)
        {
            string strTr = "?";
            if (property == PROP_ID)
             { }
            else if (property == PROP_CAMERAID)
             {}
            else if (property == PROP_PERIODMSEC)
             {}
            else if (property == PROP_DATETIMEUTC)
             {}
            else if (property == PROP_DATETIMELOCAL)
             {
             }
            else if (property == PROP_LIST_MEASURELANE)
             {
             }
            return strTr;
        }
        #endregion Public_methods
    }
}
