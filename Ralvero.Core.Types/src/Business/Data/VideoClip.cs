/*
 * Describes a recorded video sequence from one camera: ids, camera and sequence names, slave file
 * names, a sequence path and a start time, each raising PropertyChanged when it changes. Besides
 * XML round-tripping, static reflection helpers list the property names, report a property's
 * runtime type, and map property names to field names and localized labels. Equality compares
 * every public read/write property by reflection. The hash mixes the seven backing fields of those
 * same properties, so equal clips hash alike.
 */
using Ralvero.Core.Controls.Languages;
using Ralvero.Core.Syst;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Business.Data
{
    // No SQL
    [Serializable()]
    public class VideoClip : INotifyPropertyChanged
    {
        /// <summary>
        /// Ids start at 0 and strings start empty rather than null, so a default clip has no null
        /// members apart from what callers assign.
        /// </summary>
        private int _id = 0;
        public const string PROP_ID = "Id";
        public const string FIELD_ID = "Id";
        private int _cameraId = 0;
        public const string PROP_CAMERAID = "CameraId";
        public const string FIELD_CAMERAID = "CameraId";
        private string _cameraName = "";
        public const string PROP_CAMERANAME = "CameraName";
        public const string FIELD_CAMERANAME = "CameraName";
        private string _seqName = "";
        public const string PROP_SEQNAME = "SeqName";
        public const string FIELD_SEQNAME = "SeqName";
        private string _slaveFileNames = "";
        public const string PROP_SLAVEFILENAMES = "SlaveFileNames";
        public const string FIELD_SLAVEFILENAMES = "SlaveFileNames";
        private string _seqPath = "";
        public const string PROP_SEQPATH = "SeqPath";
        public const string FIELD_SEQPATH = "SeqPath";
        /// <summary>
        /// DateTime.MinValue is the start time of a clip that was never given one.
        /// </summary>
        private DateTime _startTime = DateTime.MinValue;
        public const string PROP_STARTTIME = "StartTime";
        public const string FIELD_STARTTIME = "StartTime";

        // Notification de changement de valeur de champ pour notification GUI
        //---------------------------------------------------------------------
        //![CDATA[
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Forwards the property name to PropertyChanged subscribers; with none attached it does
        /// nothing.
        /// </summary>
        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        //]]>

        // Renvoie la liste des proprietes accessibles
        //---------------------------------------------------------------------
        public static List<string> GetPropertiesCollection(bool withImg=false)
        {
            List<string> ret = new List<string>();
            VideoClip c = new VideoClip();
            // Reflection over all public properties, so the read-only SeqPathList is listed too.
            // MyEquals filters this list down to read/write properties.
            PropertyInfo[] props = c.GetType().GetProperties();
            if (withImg == false)
            {
                foreach (var pi in props)
                {
                    ret.Add(pi.Name);
                }
            }
            else
            {
                foreach (var pi in props)
                {
                    ret.Add(pi.Name);
                }
            }
            return ret;
        }

        // Recupere le type de la propriete demandee
        //---------------------------------------------------------------------
        public static Type GetPropertyType(string propertyName)
        {
            try
            {
                VideoClip c = new VideoClip();
                // Returns the runtime type of a default instance's current value, for example
                // String for SeqName. An unknown name makes GetProperty return null, and the
                // resulting NullReferenceException, like a null value, is caught and yields null.
                return c.GetType().GetProperty(propertyName).GetValue(c, null).GetType();
            }
            catch
            {
                return null;
            }
        }

        // Recupere le nom du champ associe a la propriete demandee
        //---------------------------------------------------------------------
        public static string GetFieldName(string propertyName)
        {
            try
            {
                // Only these four names map to a field; CameraName, SlaveFileNames, StartTime,
                // SeqPathList and unknown names return null. Each field name matches its property
                // name.
                if (propertyName == PROP_ID) return FIELD_ID;
                if (propertyName == PROP_CAMERAID) return FIELD_CAMERAID;
                if (propertyName == PROP_SEQNAME) return FIELD_SEQNAME;
                if (propertyName == PROP_SEQPATH) return FIELD_SEQPATH;
                return null;
            }
            catch
            {
                return null;
            }
        }

        // Constructeur
        //---------------------------------------------------------------------
        public VideoClip()
        {
        }

        // Set from another item
        //---------------------------------------------------------------------
        public void Set(VideoClip i)
        {
            // A null source leaves this clip unchanged.
            if (i != null)
            {
                // Only Id, CameraId, SeqName and SeqPath are copied. CameraName, SlaveFileNames
                // and StartTime keep their current values. Each assignment goes through the
                // setter, so copied values that differ raise PropertyChanged.
                Id = i.Id;
                this.CameraId = i.CameraId;
                SeqName = i.SeqName;
                SeqPath = i.SeqPath;
            }
        }

        #region Proprietes accessibles

        //---------------------------------------------------------------------
        // Proprietes accessibles
        //---------------------------------------------------------------------
        //---------------------------------------------------------------------
        public int Id
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    NotifyPropertyChanged(PROP_ID);
                }
            }
        }

        //---------------------------------------------------------------------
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

        //---------------------------------------------------------------------
        public string CameraName
        {
            get { return _cameraName; }
            set
            {
                if (_cameraName != value)
                {
                    _cameraName = value;
                    NotifyPropertyChanged(PROP_CAMERANAME);
                }
            }
        }

        //---------------------------------------------------------------------
        public string SeqName
        {
            get { return _seqName; }
            set
            {
                if (_seqName != value)
                {
                    _seqName = value;
                    NotifyPropertyChanged(PROP_SEQNAME);
                }
            }
        }

        //---------------------------------------------------------------------
        public string SlaveFileNames
        {
            get { return _slaveFileNames; }
            set
            {
                if (_slaveFileNames != value)
                {
                    _slaveFileNames = value;
                    NotifyPropertyChanged(PROP_SLAVEFILENAMES);
                }
            }
        }

        //---------------------------------------------------------------------
        public string SeqPath
        {
            get { return _seqPath; }
            set
            {
                if (_seqPath != value)
                {
                    _seqPath = value;
                    NotifyPropertyChanged(PROP_SEQPATH);
                }
            }
        }

        //---------------------------------------------------------------------
        public DateTime StartTime
        {
            get { return _startTime; }
            set
            {
                if (_startTime != value)
                {
                    _startTime = value;
                    NotifyPropertyChanged(PROP_STARTTIME);
                }
            }
        }

        //---------------------------------------------------------------------
        public SequencePath SeqPathList
        {
            // A new SequencePath is built from the raw path string on every read. Having no
            // setter, it is skipped by MyEquals and by XmlSerializer.
            get { return new SequencePath(_seqPath); }
        }

        #endregion

        //---------------------------------------------------------------------
        public static bool operator ==(VideoClip a, VideoClip b)
        {
            // The object casts keep these null checks as reference comparisons, so this operator
            // does not call itself.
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

            // Both operands are present, so equality falls to the property-by-property comparison.
            return a.MyEquals(b);
        }

        //---------------------------------------------------------------------
        public static bool operator !=(VideoClip a, VideoClip b)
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

            return !a.MyEquals(b);
        }

        //---------------------------------------------------------------------
        public override bool Equals(Object obj)
        {
            // Shares the comparison with the operators, so ==, != and Equals agree.
            return MyEquals(obj);
        }

        //---------------------------------------------------------------------
        private bool MyEquals(Object obj)
        {
            try
            {
                // Null and DBNull values compare unequal to any clip.
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                {
                    return false;
                }

                System.Type t = typeof(VideoClip);
                PropertyInfo[] pInfo = t.GetProperties();

                List<string> props = VideoClip.GetPropertiesCollection();
                foreach (PropertyInfo p in pInfo)
                {
                    // Only properties that can be both read and written are compared; this leaves
                    // out SeqPathList.
                    if (p.CanRead && p.CanWrite && props.Contains(p.Name))
                    {
                        // If obj is not a VideoClip, GetValue throws, and the catch below turns
                        // that into false.
                        object v1 = t.GetProperty(p.Name).GetValue(obj, null);
                        object v2 = t.GetProperty(p.Name).GetValue(this, null);
                        // The check runs in both directions so that nulls are handled
                        // symmetrically. With v1 null and v2 "", the first block is skipped, but
                        // v2.Equals(null) is false and the clips differ. When both are null, the
                        // property counts as equal.
                        if (v1 != null)
                        {
                            if (!v1.Equals(v2))
                            {
                                return false;
                            }
                        }
                        if (v2 != null)
                        {
                            if (!v2.Equals(v1))
                            {
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        //---------------------------------------------------------------------
        public override int GetHashCode()
        {
            unchecked
            {
                // Starts from 17 and folds in each field with a factor of 31, so field order
                // matters. For example, Id 2 gives 17*31+2 = 529, and then CameraId 0 gives 529*31
                // = 16399. unchecked lets the product wrap instead of throwing on overflow.
                int hash = 17;
                hash = hash * 31 + _id.GetHashCode();
                hash = hash * 31 + _cameraId.GetHashCode();
                // Null strings contribute 0, matching MyEquals, which treats two nulls as equal.
                hash = hash * 31 + (_cameraName != null ? _cameraName.GetHashCode() : 0);
                hash = hash * 31 + (_seqName != null ? _seqName.GetHashCode() : 0);
                hash = hash * 31 + (_slaveFileNames != null ? _slaveFileNames.GetHashCode() : 0);
                hash = hash * 31 + (_seqPath != null ? _seqPath.GetHashCode() : 0);
                hash = hash * 31 + _startTime.GetHashCode();
                return hash;
            }
        }

        //---------------------------------------------------------------------
        public override string ToString()
        {
            // For example, a clip with Id 5 gives "CId=5".
            return "CId=" + Id;
        }

        //---------------------------------------------------------------------
        public string ToXmlString()
        {
            // Serialization errors are not caught and reach the caller.
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(writer, this);
            return writer.ToString();
        }

        //---------------------------------------------------------------------
        public static VideoClip FromXmlStr(string xmlStr)
        {
            // Empty or null text yields a default clip. Unlike the measure classes, malformed XML
            // is not caught here, so the Deserialize exception propagates.
            if (xmlStr == null || xmlStr == "")
            {
                return new VideoClip();
            }
            XmlSerializer deSerializer = new XmlSerializer(typeof(VideoClip));
            StringReader reader = new StringReader(xmlStr);
            return (VideoClip)deSerializer.Deserialize(reader);
        }

        //---------------------------------------------------------------------
        // Traduction d'une propriete dans la langue specifiee
        //---------------------------------------------------------------------
        public static string TranslateProperty(string property, Languages languages)
        {
            // Only these four properties have a localized label, taken from the incident strings
            // of the given languages.
            switch (property)
            {
                case PROP_ID: return languages.@global.incident.GetString_IncId();
                case PROP_CAMERAID: return languages.@global.incident.GetString_CameraId();
                case PROP_SEQNAME: return languages.@global.incident.GetString_SeqName();
                case PROP_SEQPATH: return languages.@global.incident.GetString_SeqPath();
            }
            // Any other property name, including CameraName and StartTime, is returned unchanged
            // as its own label.
            return property;
        }
    }
}
