/*
 * Describes one vehicle classification result: class number, axle count, confidence, time, the
 * camera and lane that produced it, and a Classification value, with PropertyChanged raised
 * whenever a property changes. ClassifDetailFromXmlStr and ToXmlString convert it to and from XML
 * through XmlSerializer, and ==, != and Equals compare those XML strings. Beside the notifying
 * properties it exposes public fields (timestamps, class and axle numbers, reliability, image
 * bytes). XmlSerializer includes public fields, so these fields also take part in the comparison.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Ralvero.Core.Syst;

using Ralvero.Core.Types.Xml;
using Ralvero.Core.Controls.Languages;

namespace Ralvero.Core.Types.Classification
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot("ClassificationDetail")]
    public class ClassifDetail : INotifyPropertyChanged
    {
        /// <summary>
        /// -1 and "?" mark values not yet set; a new instance and every fallback of
        /// ClassifDetailFromXmlStr carry them.
        /// </summary>
        private int _classNumber = -1;
        private int _axlesNumber = -1;
        private DateTime _dateTimeUtc = DateTime.MinValue;
        private int _condifence = -1;
        private int _cameraId = -1;
        private string _cameraName = "?";
        private string _cameraIp = "?";
        private int _laneId = -1;
        /// <summary>
        /// Classification.ALL() holds the CLASSIFICATION_COUNT sentinel, whose ToString is empty,
        /// so an unset detail shows no class name.
        /// </summary>
        private Classification _classification = Classification.ALL();

        public static int VC_UNKNWON = 0;
        public static int VC_LIGHTVEHICLE = 1;
        public static int VC_TRUCK = 2;
        public ClassifDetail()
        {
        }
        /// <summary>
        /// Null, empty or unreadable input yields a default instance instead of an exception, so a
        /// failed parse looks the same as an empty detail.
        /// </summary>
        public static ClassifDetail ClassifDetailFromXmlStr(string xmlStr)
        {
            try
            {
                if (xmlStr == null || xmlStr == "")
                    return new ClassifDetail();

                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(Ralvero.Core.Types.Classification.ClassifDetail));
                StringReader reader = new StringReader(xmlStr);
                return (Ralvero.Core.Types.Classification.ClassifDetail)xs.Deserialize(reader);
            }
            catch
            {
                return new ClassifDetail();
            }
        }
        public string ToXmlString()
        {

            StringWriter writer = new StringWriter();
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(this.GetType());
            xs.Serialize(writer, this);
            return writer.ToString();
        }
        /// <summary>
        /// Casting to Object keeps the null checks from calling this operator again. Two non-null
        /// details are equal when their XML text matches exactly, so a difference in any serialized
        /// property or public field makes them unequal.
        /// </summary>
        public static bool operator ==(ClassifDetail a, ClassifDetail b)
        {
            if (a as Object != null && (Object)b == null)
                return false;
            if (a as Object == null && (Object)b != null)
                return false;
            if (a as Object == null && (Object)b == null)
                return true;
            return (a.ToXmlString() == b.ToXmlString());
        }
        public static bool operator !=(ClassifDetail a, ClassifDetail b)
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
        /// Casting an object of any other type throws, and the catch turns that into false; no
        /// warning is logged on this path.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj == null)
                    return false;
                return (ToXmlString() == ((ClassifDetail)obj).ToXmlString());
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Uses object's identity hash, which is not derived from the XML that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Example: camera 3, class 2, 5 axles and confidence 80 give "CamId=3 ClassNb=2 AxlesNb5
        /// Confidence=80%"; the axle label has no equals sign.
        /// </summary>
        public override string ToString()
        {
            return "CamId=" + _cameraId.ToString()
                    + " ClassNb=" + _classNumber.ToString()
                    + " AxlesNb" + _axlesNumber.ToString()
                    + " Confidence=" + _condifence.ToString() + "%";
        }

        /// <summary>
        /// These are plain fields, not properties: assigning them raises no PropertyChanged, and
        /// XmlSerializer writes each one as its own element.
        /// </summary>
        public uint uTimeStampNewMs;
        public uint uTimeStampEndMs;
        public int iClassNumber;
        public int iAxlesNumber;
        public uint uReliabilityInPercent;
        public byte[] pucJpegRebuildedImage;


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes PropertyChanged only when a handler is attached; each setter calls it only after
        /// the value really changes.
        /// </summary>
        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Defaults to 0, unlike the -1 markers above, and is written as the Id attribute.
        /// </summary>
        int _id;
        public const String PROP_ID = "Id";
        public const String FIELD_ID = "Id";
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = ClassifDetail.FIELD_ID)]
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
        int _localId;
        public const String PROP_LOCALID = "LocalId";
        public const String FIELD_LOCALID = "LocalId";
        /// <summary>
        /// XmlIgnore keeps LocalId out of the XML, so two details that differ only in LocalId are
        /// still equal under ==, != and Equals.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int LocalId
        {
            get
            {
                return _localId;
            }
            set
            {
                if (_localId != value)
                {
                    _localId = value;
                    NotifyPropertyChanged(PROP_LOCALID);
                }
            }
        }
        public const String PROP_CLASSNUMBER = "ClassNumber";
        public const String FIELD_CLASSNUMBER = "ClassNumber";
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = ClassifDetail.FIELD_CLASSNUMBER)]
        public int ClassNumber
        {
            get
            {
                return _classNumber;
            }
            set
            {
                if (_classNumber != value)
                {
                    _classNumber = value;
                    NotifyPropertyChanged(PROP_CLASSNUMBER);
                }
            }
        }
        public const String PROP_AXLESNUMBER = "AxlesNumber";
        public const String FIELD_AXLESNUMBER = "AxlesNumber";
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = ClassifDetail.FIELD_AXLESNUMBER)]
        public int AxlesNumber
        {
            get
            {
                return _axlesNumber;
            }
            set
            {
                if (_axlesNumber != value)
                {
                    _axlesNumber = value;
                    NotifyPropertyChanged(PROP_AXLESNUMBER);
                }
            }
        }
        public const String PROP_DATETIMEUTC = "DateTimeUtc";
        public const String FIELD_DATETIMEUTC = "DateTimeUtc";
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = ClassifDetail.FIELD_DATETIMEUTC)]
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
                    NotifyPropertyChanged(PROP_DATETIMEUTC);
                }
            }
        }
        /// <summary>
        /// The spelling matches the Condifence property, so the notification names the member that
        /// bindings see; the same text is used as the XML attribute name.
        /// </summary>
        public const String PROP_CONFIDENCE = "Condifence";
        public const String FIELD_CONFIDENCE = "Condifence";
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = ClassifDetail.FIELD_CONFIDENCE)]
        public int Condifence
        {
            get
            {
                return _condifence;
            }
            set
            {
                if (_condifence != value)
                {
                    _condifence = value;
                    NotifyPropertyChanged(PROP_CONFIDENCE);
                }
            }
        }
        public const String PROP_CAMERAID = "CameraId";
        public const String FIELD_CAMERAID = "CameraId";
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = ClassifDetail.FIELD_CAMERAID)]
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
        public const String PROP_CAMERANAME = "CameraName";
        public const String FIELD_CAMERANAME = "CameraName";
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = ClassifDetail.FIELD_CAMERANAME)]
        public string CameraName
        {
            get
            {
                return _cameraName;
            }
            set
            {
                if (_cameraName != value)
                {
                    _cameraName = value;
                    NotifyPropertyChanged(PROP_CAMERANAME);
                }
            }
        }
        public const String PROP_CAMERAIP = "CameraIp";
        public const String FIELD_CAMERAIP = "CameraIp";
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = ClassifDetail.FIELD_CAMERAIP)]
        public string CameraIp
        {
            get
            {
                return _cameraIp;
            }
            set
            {
                if (_cameraIp != value)
                {
                    _cameraIp = value;
                    NotifyPropertyChanged(PROP_CAMERAIP);
                }
            }
        }
        public const String PROP_LANEID = "LaneId";
        public const String FIELD_LANEID = "LaneId";
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = ClassifDetail.FIELD_LANEID)]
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
        public const String PROP_CLASSIFICATION = "Classification";
        public const String FIELD_CLASSIFICATION = "Classification";
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = ClassifDetail.FIELD_CLASSIFICATION)]
        public Classification Classification
        {
            get
            {
                return _classification;
            }
            set
            {
                if (_classification != value)
                {
                    _classification = value;
                    NotifyPropertyChanged(PROP_CLASSIFICATION);
                }
            }
        }

        Ralvero.Core.Types.Xml.Images _imgClass;	
        public const String PROP_IMG_CLASS = "ImageClass";
        public const String FIELD_IMG_CLASS = "ImageClass";
        /// <summary>
        /// Has no XML attribute of its own, so XmlSerializer names its element ImgClass rather than
        /// FIELD_IMG_CLASS. The setter raises PropertyChanged with "ImageClass", so a listener must
        /// match that string and not the property name.
        /// </summary>
        public Ralvero.Core.Types.Xml.Images ImgClass
        {
            get
            {
                return _imgClass;
            }
            set
            {
                if (_imgClass != value)
                {
                    _imgClass = value;
                    NotifyPropertyChanged(PROP_IMG_CLASS);
                }
            }
        }

    }
}
