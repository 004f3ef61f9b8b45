/*
 * Holds a nested tree of settings (network endpoints, analytic flags, incident filters with
 * per-image score rules, simulation and degraded-mode options) and moves it to and from XML with
 * XmlSerializer. FromXmlStr yields a default instance on empty or unreadable input.
 * CorrectSettings can then fill an empty server list and an empty filter list with defaults.
 * GetDlImageSettings finds one image rule by walking Filter.IncSettings. Equality is decided by
 * comparing the serialized XML text of both instances.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.ComponentModel;
using static Ralvero.Core.Types.Adl.Classification;
using Ralvero.Core.Types.Xml;
using static Ralvero.Core.Types.Xml.Images;

namespace Ralvero.Core.Types.Settings
{
    [Serializable]
    public class Adl
    {
        /// <summary>
        /// Server addresses start empty, and CorrectSettings adds a loopback address while the list
        /// is still empty.
        /// </summary>
        public class NetworkSettings
        {
            public List<String> ServerIps = new List<string>();
            public int ServerPort = 8085;
        }

        public class AnalyticSettings
        {
            public bool ForceCameraSensitivity = false;
            public bool ForceCameraType = true;
        }

        public class SimulationSettings
        {            
            public List<int> CameraIds { get { return _cameraIds; } set { _cameraIds = value; } }
            public List<int> LaneIds { get { return _laneIds; } set { _laneIds = value; } }
            public int PeriodSec { get { return _periodSec; } set { _periodSec = value; } }

            private List<int> _cameraIds = new List<int>();
            private List<int> _laneIds = new List<int>();
            private int _periodSec = 60;

            public static String PROP_CameraId = "CameraId";
        }

        /// <summary>
        /// One image rule inside an incident filter: an event-time offset in seconds, a
        /// classification starting at Vehicle, a score starting at the STOP_F default of 50, and a
        /// Not flag starting false.
        /// </summary>
        public class DlImageSettings
        {
            private int _evtTimeOffsetSec = 0;
            private EClassification _class = EClassification.Vehicle;
            private int _score = DefaultScoreStopF;

            private bool _not;

            /// <summary>
            /// Default scores used by the DefaultStopF (50) and DefaultStopC (90) factories; a new
            /// DlImageSettings starts at the STOP_F value.
            /// </summary>
            public const int DefaultScoreStopF = 50;
            public const int DefaultScoreStopC = 90;

            public int EvtTimeOffsetSec { get { return _evtTimeOffsetSec; } set { _evtTimeOffsetSec = value; } }
            public EClassification Class { get { return _class; } set { _class = value; } }
            public int Score { get { return _score; } set { _score = value; } }

            public bool Not { get { return _not; } set { _not = value; } }

            /// <summary>
            /// XmlSerializer needs a public parameterless constructor; the two-argument one below
            /// is what the default filter factories use.
            /// </summary>
            public DlImageSettings()
            {

            }

            public DlImageSettings(int evtTimeOffsetSec, int score)
            {
                _evtTimeOffsetSec = evtTimeOffsetSec;
                _score = score;
            }

            /// <summary>
            /// Property names as strings, matching the property identifiers above.
            /// </summary>
            public static String PROP_EvtTimeOffsetSec = "EvtTimeOffsetSec";
            public static String PROP_Class = "Class";
            public static String PROP_Score = "Score";
            public static String PROP_Not = "Not";
        }

        /// <summary>
        /// The Min/Max constants give ranges of 10–1000 entries and 1–30 seconds for the trigger
        /// fields below. The defaults of 50/25 entries and 10/5 seconds fall inside those ranges.
        /// </summary>
        public class DlDegradedMode
        {
            public enum EDegradedAction
            {
                ForceApproved,
                ForceFiltered
            }

            public enum EDegradedTrigger
            {
                IncidentQueue,
                IncidentDelay,
                None
            }

            public const int MaxIncidentTriggerQueueSize = 1000;
            public const int MinIncidentTriggerQueueSize = 10;
            public const int MaxIncidentTriggerDelay = 30;
            public const int MinIncidentTriggerDelay = 1;
            public const int DefaultStartIncidentTriggerQueueSize = 50;
            public const int DefaultStopIncidentTriggerQueueSize = 25;
            public const int DefaultIncidentStartTriggerDelaySec = 10;
            public const int DefaultIncidentStopTriggerDelaySec = 5;

            /// <summary>
            /// With no initializer these actions start as ForceApproved, the enum's first member
            /// (value 0).
            /// </summary>
            public EDegradedAction AdlServerFailureDegradedAction;
            public EDegradedAction ImagesFailureDegradedAction;

            public EDegradedAction IncidentQueueDegradedAction;
            public EDegradedTrigger IncidentQueueDegradedTrigger = EDegradedTrigger.IncidentDelay;

            public int IncidentStartTriggerQueueSize = DefaultStartIncidentTriggerQueueSize;
            public int IncidentStopTriggerQueueSize = DefaultStopIncidentTriggerQueueSize;

            public int IncidentStartTriggerQueueDelaySec = DefaultIncidentStartTriggerDelaySec;
            public int IncidentStopTriggerQueueDelaySec = DefaultIncidentStopTriggerDelaySec;
        }


        /// <summary>
        /// Filter for one incident type: how many defects are allowed, whether it is active, and an
        /// ordered list of image rules whose position GetDlImageSettings ties to an image type.
        /// </summary>
        public class IncFilterSettings
        {
            /// <summary>
            /// Builds the STOP_F default: two allowed defects and five image rules with offsets 1
            /// to 5 seconds, each at score 50.
            /// </summary>
            public static IncFilterSettings DefaultStopF()
            {
                IncFilterSettings f = new IncFilterSettings();

                f.IncType = Aid.IncType.STOP_F();
                f.AllowedNumberOfDefects = 2;
                for (int i = 1; i <= 5; i++)
                {
                    f.Images.Add(new DlImageSettings(i, DlImageSettings.DefaultScoreStopF));
                }
                return f;
            }

            /// <summary>
            /// Same shape as DefaultStopF, but no defects allowed and each of the five rules at
            /// score 90.
            /// </summary>
            public static IncFilterSettings DefaultStopC()
            {
                IncFilterSettings c = new IncFilterSettings();

                c.IncType = Aid.IncType.STOP_C();
                c.AllowedNumberOfDefects = 0;

                for (int i = 1; i <= 5; i++)
                {
                    c.Images.Add(new DlImageSettings(i, DlImageSettings.DefaultScoreStopC));
                }

                return c;
            }

            /// <summary>
            /// Returns the incident type's own text, so a filter displays as its type.
            /// </summary>
            public override string ToString()
            {
               return this.IncType.ToString();
            }


            public Aid.IncType IncType = Aid.IncType.STOP_F();
            public int AllowedNumberOfDefects;
            public bool Activated = true;
            /// <summary>
            /// BindingList raises ListChanged when rules are added or removed, so bound views
            /// follow the edits.
            /// </summary>
            public BindingList<DlImageSettings> Images = new BindingList<DlImageSettings>();
        }


        public class FilterSettings
        {
            public List<CameraId> CameraIdList = new List<CameraId>();
            public List<IncFilterSettings> IncSettings = new List<IncFilterSettings>();

            public BoundingBoxExtension BBoxExtension = new BoundingBoxExtension();

            /// <summary>
            /// Returns the first entry whose IncType equals incType. When none matches, it returns
            /// a fresh default (STOP_F type, no images) that is not added to IncSettings, so
            /// changes made to it are not kept.
            /// </summary>
            public IncFilterSettings GetIncSettings(Aid.IncType incType)
            {
                foreach (var s in IncSettings)
                {
                    if (s.IncType == incType) { return s; }
                }
                return new IncFilterSettings();
            }

            /// <summary>
            /// Same scan as GetIncSettings, which lets callers tell a real match from that method's
            /// default fallback.
            /// </summary>
            public bool Contains(Aid.IncType incType)
            {
                foreach (var s in IncSettings)
                {
                    if (s.IncType == incType) { return true; }
                }
                return false;
            }

            /// <summary>
            /// Builds a new list holding each CameraIdList entry's cameraId on every read, so
            /// adding to the returned list does not change the settings.
            /// </summary>
            public List<int> CameraIds
            {
                get
                {
                    List<int> ret = new List<int>();

                    foreach (CameraId t in CameraIdList)
                    {
                        ret.Add(t.cameraId);
                    }
                    return ret;
                }
            }

            /// <summary>
            /// Margins added to a bounding box; all four start at 0.
            /// </summary>
            public class BoundingBoxExtension
            {
                public int Left;
                public int Rigth;
                public int Top;
                public int Bottom;
            }
        }

        /// <summary>
        /// Image rules are matched by position: index i belongs to the image type whose integer
        /// value is 12 + i. For example, an imgType of value 14 selects Images[2] if that filter
        /// has at least three rules. If the first filter with this IncType has too few rules, later
        /// filters with the same type are still searched. Null is returned when nothing matches.
        /// </summary>
        public DlImageSettings GetDlImageSettings(Aid.IncType incType, EImgType imgType)
        {
            foreach (IncFilterSettings incFilterSetting in Filter.IncSettings)
            {
                if (incFilterSetting.IncType == incType)
                {
                    for (int i = 0; i < incFilterSetting.Images.Count; i++)
                    {
                        if (12 + i == (int)imgType)
                        {
                            return incFilterSetting.Images[i];
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Every section is created up front, so a new or fallback Adl never has null sections.
        /// </summary>
        public NetworkSettings Network = new NetworkSettings();
        public AnalyticSettings Analytics = new AnalyticSettings();
        public FilterSettings Filter = new FilterSettings();
        public SimulationSettings Simulation = new SimulationSettings();
        public DlDegradedMode DegradedMode = new DlDegradedMode();


        public Adl()
        {

        }

        /// <summary>
        /// Null, empty and unparsable input all produce the same default Adl, because the catch
        /// swallows any deserialization error.
        /// </summary>
        public static Adl FromXmlStr(String xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "") { return new Adl(); }
                XmlSerializer serializer = new XmlSerializer(typeof(Adl));
                StringReader reader = new StringReader(xmlSettings);
                return (Adl)serializer.Deserialize(reader);
            }
            catch
            {
                return new Adl();
            }
        }

        public bool CorrectSettings()
        {
            bool bCorrected = false;
            if (Network.ServerIps.Count == 0)
            {
                Network.ServerIps.Add("127.0.0.1");
                bCorrected = true;
            }
            if (Filter.IncSettings.Count == 0)
            {
                Filter.IncSettings.Add(IncFilterSettings.DefaultStopF());
                Filter.IncSettings.Add(IncFilterSettings.DefaultStopC());
                bCorrected = true;
            }
            return bCorrected;
        }

        /// <summary>
        /// Serializes the runtime type, and the result is what ==, != and Equals compare.
        /// </summary>
        public String ToXmlString()
        {
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(writer, this);
            return writer.ToString();
        }

        /// <summary>
        /// Overwrites an existing file, and returns false instead of throwing when the file cannot
        /// be opened or written.
        /// </summary>
        public bool ToXmlFile(String fileName)
        {
            try
            {
                TextWriter writer = new StreamWriter(fileName);
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(writer, this);
                writer.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Two nulls are equal and null never equals an instance; otherwise the XML texts must
        /// match exactly. The object casts keep the null checks from calling this operator again.
        /// </summary>
        public static bool operator ==(Adl a, Adl b)
        {
            if ((object)a != null && (object)b == null) { return false; }
            if ((object)a == null && (object)b != null) { return false; }
            if ((object)a == null && (object)b == null) { return true; }
            return (a.ToXmlString() == b.ToXmlString());
        }

        public static bool operator !=(Adl a, Adl b)
        {
            if ((object)a != null && (object)b == null) { return true; }
            if ((object)a == null && (object)b != null) { return true; }
            if ((object)a == null && (object)b == null) { return false; }
            return (a.ToXmlString() != b.ToXmlString());
        }

        /// <summary>
        /// A null argument or a non-Adl object makes a call throw inside the try, which is caught
        /// and gives false; DBNull gets false directly.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == System.DBNull.Value.GetType()) { return false; }
                return this.ToXmlString() == (obj as Adl).ToXmlString();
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
    }
}
