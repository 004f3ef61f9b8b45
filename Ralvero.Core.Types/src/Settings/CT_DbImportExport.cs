/*
 * Holds database import and export settings as a list of task entries, each of which can carry an
 * incident filter and a vehicle filter, and converts every one of these objects to XML text or a
 * file and back with XmlSerializer. DbImportExportSettings owns the TaskList and looks tasks up by
 * purpose and target. DbTaskSettings carries one task's mode, path, network user, domain and
 * password strings, and period, and nests an IncFilterSettings and a VehFilterSettings. Equality
 * works in two styles. The container and the two filter classes compare their serialized XML text,
 * while DbTaskSettings compares its read-write properties by reflection, which in turn calls the
 * filters' XML comparison. Parsing does not throw: empty or unreadable XML yields a default
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Settings
{
    #region DbImportExportSettings
    /// <summary>
    /// The only data here is the public TaskList field, so that field is all XmlSerializer writes
    /// and all the XML-based equality below compares.
    /// </summary>
    [Serializable]
    public class DbImportExportSettings
    {

        #region Constructor
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; TaskList already starts as an
        /// empty list from its field initialiser.
        /// </summary>
        public DbImportExportSettings() { }
        #endregion Constructor

        #region Xml & Serialization
        /// <summary>
        /// Null, empty or unparsable input all return a fresh instance with an empty TaskList, so a
        /// caller cannot tell bad XML from no XML; a wrong root element also ends in the catch.
        /// </summary>
        public static DbImportExportSettings FromXmlStr(string xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "")
                    return new DbImportExportSettings();
                System.Xml.Serialization.XmlSerializer _Serializer = new System.Xml.Serialization.XmlSerializer(typeof(DbImportExportSettings));
                System.IO.StringReader _Reader = new System.IO.StringReader(xmlSettings);
                return (DbImportExportSettings)_Serializer.Deserialize(_Reader);
            }
            catch
            {
                return new DbImportExportSettings();
            }
        }
        /// <summary>
        /// The text produced here is what ==, != and Equals compare, so two containers are equal
        /// only when every serialized task field matches, in the same order.
        /// </summary>
        public string ToXmlString()
        {
            System.IO.StringWriter writer = new System.IO.StringWriter();
            System.Xml.Serialization.XmlSerializer _Serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
            _Serializer.Serialize(writer, this);
            return writer.ToString();
        }
        /// <summary>
        /// Creates or overwrites fileName and returns true once the XML is written; any exception,
        /// such as a bad path or missing folder, is turned into false.
        /// </summary>
        public bool ToXmlFile(string fileName)
        {
            try
            {
                System.IO.TextWriter writer = new System.IO.StreamWriter(fileName);
                XmlSerializer _Serializer = new XmlSerializer(this.GetType());
                _Serializer.Serialize(writer, this);
                writer.Close();
                return true;
            }
            catch { return false; }
        }
        #endregion Xml & Serialization

        #region Similar & Operator overloading
        /// <summary>
        /// Pairs tasks by index, so the same tasks in a different order are not similar, and a
        /// count mismatch returns early. Each pair goes through DbTaskSettings.IsSimilar, which
        /// ignores UserAction, so containers differing only in that flag still match here but not
        /// under ==.
        /// </summary>
        public bool IsSimilar(DbImportExportSettings obj)
        {
            if (obj == null)
                return false;
            if (TaskList.Count != obj.TaskList.Count)
                return false;
            for (int i = 0; i < TaskList.Count; i++)
            {
                if(TaskList[i].IsSimilar(obj.TaskList[i]) == false)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Two nulls are equal and one null is not; otherwise identical XML text from ToXmlString
        /// decides.
        /// </summary>
        public static bool operator ==(DbImportExportSettings a, DbImportExportSettings b)
        {
            if (!ReferenceEquals(a, null) && ReferenceEquals(b, null)) return false;
            if (ReferenceEquals(a, null) && !ReferenceEquals(b, null)) return false;
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
            return (a.ToXmlString() == b.ToXmlString());
        }
        public static bool operator !=(DbImportExportSettings a, DbImportExportSettings b)
        {
            if (!ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
            if (ReferenceEquals(a, null) && !ReferenceEquals(b, null)) return true;
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return false;
            return (a.ToXmlString() != b.ToXmlString());
        }
        /// <summary>
        /// A null obj throws on GetType and an obj of another type throws on the cast; both land in
        /// the catch and give false, while DBNull is rejected before the cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == System.Type.GetType("System.DBNull")) return false;
                return (ToXmlString() == (((DbImportExportSettings)obj)).ToXmlString());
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
        #endregion Similar & Operator overloading

        #region Public methods
        /// <summary>
        /// Linear scan returning the first task whose Purpose and Target both match, so later
        /// duplicates are never returned; null when nothing matches. An exception in the loop, such
        /// as reading a null entry, is swallowed and also gives null.
        /// </summary>
        public DbTaskSettings FindTask(DbTaskSettings.ETaskPurpose purpose, DbTaskSettings.ETaskTarget target)
        {
            try
            {
                foreach (DbTaskSettings t in TaskList)
                {
                    if ((t.Purpose == purpose) && (t.Target == target)) return t;
                }
            }
            catch { }
            return null;
        }
        #endregion Public methods

        #region Variables
        /// <summary>
        /// Public field rather than property, written by XmlSerializer as a sequence of
        /// DbTaskSettings elements; list order matters for IsSimilar and for the XML equality.
        /// </summary>
        public List<DbTaskSettings> TaskList = new List<DbTaskSettings>();
        #endregion Variables
    }

    #endregion DbImportExportSettings

    #region DbTaskSettings
    /// <summary>
    /// One import or export task. Each PROP_ constant holds the name of the property declared
    /// beside it, so code can refer to a property by name, as IsSimilar does with PROP_USERACTION.
    /// </summary>
    [Serializable]
    public class DbTaskSettings
    {
        public const string PROP_ID = "Id"; public int Id { get; set; }
        public const string PROP_NAME = "Name"; public string Name { get; set; }
        public const string PROP_ENABLE = "Enable"; public bool Enable { get; set; }
        public const string PROP_COMPRESSION = "Compression"; public bool Compression { get; set; }
        public const string PROP_INCFILTER = "IncFilter"; public IncFilterSettings IncFilter { get; set; }
        public const string PROP_VEHFILTER = "VehFilter"; public VehFilterSettings VehFilter { get; set; }

        #region Enum : ETaskMode
        /// <summary>
        /// NotDefined is the value the constructor gives this enum and ETaskPurpose, ETaskTarget
        /// and EPathType, so a task whose field was not set can be recognised.
        /// </summary>
        public enum ETaskMode { Manual, Auto, NotDefined }
        public const string PROP_MODE = "Mode"; public ETaskMode Mode { get; set; }
        #endregion Enum : ETaskMode

        #region Enum : ETaskPurpose
        public enum ETaskPurpose { Import, Export, NotDefined }
        public const string PROP_PURPOSE = "Purpose"; public ETaskPurpose Purpose { get; set; }
        #endregion Enum : ETaskPurpose

        #region Enum : ETaskTarget
        public enum ETaskTarget { Incident, Vehicle, BlackListRef, WhiteListRef, NotDefined }
        public const string PROP_TARGET = "Target"; public ETaskTarget Target { get; set; }
        #endregion Enum : ETaskTarget

        public const string PROP_USERACTION = "UserAction"; public bool UserAction { get; set; }
        public const string PROP_NETWORK_USER = "NetworkUser"; public string NetworkUser { get; set; }
        public const string PROP_NETWORK_DOMAIN = "NetworkDomain"; public string NetworkDomain { get; set; }
        public const string PROP_NETWORK_PWD = "NetworkPwd"; public string NetworkPwd { get; set; }

        #region Enum : EPathType
        public enum EPathType { Local, Network, Removable, NotDefined }
        public const string PROP_PATH = "Path"; public string Path { get; set; }
        public const string PROP_PATHTYPE = "PathType"; public EPathType PathType { get; set; }
        #endregion Enum : EPathType

        public const string PROP_PERIODICITYSEC = "PeriodicitySec"; public int PeriodicitySec { get; set; }

        public const string PROP_DETAIL = "Detail";
        /// <summary>
        /// Read-only summary; for example, Export, Vehicle, 60 and C:\data give "Export
        /// Vehicle(PeriodSec=60 Path=C:\data)", and a null Path leaves nothing after "Path=".
        /// Having no setter, it is neither serialized nor compared by IsSimilar or MyEquals.
        /// </summary>
        public string Detail
        {
            get
            {
                return Purpose + " " + Target + "(PeriodSec=" + PeriodicitySec + " Path=" + Path+ ")";
            }
        }


        #region Constructor
        /// <summary>
        /// Compression and UserAction stay false, and the strings and both filters stay null.
        /// XmlSerializer runs this constructor before applying elements, so a value absent from the
        /// XML keeps the default set here.
        /// </summary>
        public DbTaskSettings()
        {
            Id = -1;
            Enable = false;
            Target = ETaskTarget.NotDefined;
            Purpose = ETaskPurpose.NotDefined;
            PathType = EPathType.NotDefined;
            Mode = ETaskMode.NotDefined;
            PeriodicitySec = 60;
        }
        #endregion Constructor

        #region Xml & Serialization
        /// <summary>
        /// Any failure yields new DbTaskSettings(), so a caller sees Id -1 and PeriodicitySec 60
        /// rather than an exception.
        /// </summary>
        public static DbTaskSettings FromXmlStr(string xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "")
                    return new DbTaskSettings();
                System.Xml.Serialization.XmlSerializer _Serializer = new System.Xml.Serialization.XmlSerializer(typeof(DbTaskSettings));
                System.IO.StringReader _Reader = new System.IO.StringReader(xmlSettings);
                return (DbTaskSettings)_Serializer.Deserialize(_Reader);
            }
            catch
            {
                return new DbTaskSettings();
            }
        }
        /// <summary>
        /// IncFilter and VehFilter are written as nested child elements; a null filter is left out
        /// of the output.
        /// </summary>
        public string ToXmlString()
        {
            System.IO.StringWriter writer = new System.IO.StringWriter();
            System.Xml.Serialization.XmlSerializer _Serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
            _Serializer.Serialize(writer, this);
            return writer.ToString();
        }
        /// <summary>
        /// Overwrites fileName; true on success, false on any exception.
        /// </summary>
        public bool ToXmlFile(string fileName)
        {
            try
            {
                System.IO.TextWriter writer = new System.IO.StreamWriter(fileName);
                XmlSerializer _Serializer = new XmlSerializer(this.GetType());
                _Serializer.Serialize(writer, this);
                writer.Close();
                return true;
            }
            catch { return false; }
        }
        #endregion Xml & Serialization

        #region Similar & Operator overloading
        /// <summary>
        /// Walks every public read-write property except UserAction and compares values with Equals
        /// in both directions. Enums, numbers and strings compare by value, while IncFilter and
        /// VehFilter use their XML-text Equals. A null or DBNull argument, or any reflection error,
        /// returns false.
        /// </summary>
        public bool IsSimilar(DbTaskSettings obj)
        {
            try
            {
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull")) return false;
                Type thisType = typeof(DbTaskSettings);
                System.Reflection.PropertyInfo[] ps = thisType.GetProperties();
                foreach (System.Reflection.PropertyInfo p in ps)
                {
                    if (p.Name != PROP_USERACTION)
                    {
                        if ((p.CanRead) && (p.CanWrite))
                        {
                            object objValue1 = thisType.GetProperty(p.Name).GetValue(this, null);
                            object objValue2 = thisType.GetProperty(p.Name).GetValue(obj, null);
                            // The value is checked both ways so a mismatch is caught whichever
                            // side is null. With IncFilter null here and set on obj, the first
                            // test is skipped and the second calls obj's filter Equals(null),
                            // which returns false.
                            if (objValue1 != null) if (!objValue1.Equals(objValue2)) return false;
                            if (objValue2 != null) if (!objValue2.Equals(objValue1)) return false;
                        }
                    }
                }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Null cases are settled first; non-null pairs go to MyEquals, which, unlike IsSimilar,
        /// includes UserAction.
        /// </summary>
        public static bool operator ==(DbTaskSettings a, DbTaskSettings b)
        {
            if (!ReferenceEquals(a, null) && ReferenceEquals(b, null)) return false;
            if (ReferenceEquals(a, null) && !ReferenceEquals(b, null)) return false;
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
            return a.MyEquals(b);
        }
        public static bool operator !=(DbTaskSettings a, DbTaskSettings b)
        {
            if (!ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
            if (ReferenceEquals(a, null) && !ReferenceEquals(b, null)) return true;
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return false;
            return !a.MyEquals(b);
        }
        public override bool Equals(object obj)
        {
            return MyEquals(obj);
        }
        /// <summary>
        /// Runs the same reflection walk as IsSimilar with no property excluded, so two tasks
        /// differing only in UserAction are similar but not equal. An obj of another type makes
        /// GetValue throw, which is caught and gives false.
        /// </summary>
        private bool MyEquals(object obj)
        {
            try
            {
                if (obj == null) return false;
                if (obj.GetType() == System.Type.GetType("System.DBNull")) return false;
                Type thisType = typeof(DbTaskSettings);
                System.Reflection.PropertyInfo[] ps = thisType.GetProperties();
                foreach (System.Reflection.PropertyInfo p in ps)
                {
                    if ((p.CanRead) && (p.CanWrite))
                    {
                        object objValue1 = thisType.GetProperty(p.Name).GetValue(this, null);
                        object objValue2 = thisType.GetProperty(p.Name).GetValue(obj, null);
                        if (objValue1 != null) if (!objValue1.Equals(objValue2)) return false;
                        if (objValue2 != null) if (!objValue2.Equals(objValue1)) return false;
                    }
                }
                return true;
            }
            catch { return false; }
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion Similar & Operator overloading
    }

    #endregion DbTaskSettings

    #region IncFilterSettings
    /// <summary>
    /// Incident filter made of flags plus two lists. The constructor does not create the lists, so
    /// they stay null until set or deserialized. Equality is by XML text, so list contents and
    /// their order both count.
    /// </summary>
    [Serializable]
    public class IncFilterSettings
    {

        public const string PROP_ONGOING = "Ongoing"; public bool Ongoing { get; set; }
        public const string PROP_FINISHED = "Finished"; public bool Finished { get; set; }
        public const string PROP_ACKEDDETECT = "AckedDetect"; public bool AckedDetect { get; set; }
        public const string PROP_ACKEDFA = "AckedFA"; public bool AckedFA { get; set; }
        public const string PROP_NOTACKED = "NotAcked"; public bool NotAcked { get; set; }
        public const string PROP_INCTYPELIST = "IncTypeList"; public List<Aid.IncType> IncTypeList { get; set; }
        public const string PROP_INCCATLIST = "IncCatList"; public List<Aid.IncCategory> IncCatList { get; set; }
        public const string PROP_INCLUDE_RT = "IncludeRT"; public bool IncludeRT { get; set; }
        public const string PROP_INCLUDE_HISTO = "IncludeHisto"; public bool IncludeHisto { get; set; }

        #region Constructor
        public IncFilterSettings() { }
        #endregion Constructor

        #region Xml & Serialization
        /// <summary>
        /// Null, empty or unparsable input gives a default instance with every flag false and both
        /// lists null.
        /// </summary>
        public static IncFilterSettings FromXmlStr(string xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "")
                    return new IncFilterSettings();
                System.Xml.Serialization.XmlSerializer _Serializer = new System.Xml.Serialization.XmlSerializer(typeof(IncFilterSettings));
                System.IO.StringReader _Reader = new System.IO.StringReader(xmlSettings);
                return (IncFilterSettings)_Serializer.Deserialize(_Reader);
            }
            catch
            {
                return new IncFilterSettings();
            }
        }
        public string ToXmlString()
        {
            System.IO.StringWriter writer = new System.IO.StringWriter();
            System.Xml.Serialization.XmlSerializer _Serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
            _Serializer.Serialize(writer, this);
            return writer.ToString();
        }
        public bool ToXmlFile(string fileName)
        {
            try
            {
                System.IO.TextWriter writer = new System.IO.StreamWriter(fileName);
                XmlSerializer _Serializer = new XmlSerializer(this.GetType());
                _Serializer.Serialize(writer, this);
                writer.Close();
                return true;
            }
            catch { return false; }
        }
        #endregion Xml & Serialization

        #region Operator overloading
        /// <summary>
        /// Both null is equal and one null is not; otherwise both sides are serialized and the two
        /// strings compared.
        /// </summary>
        public static bool operator ==(IncFilterSettings a, IncFilterSettings b)
        {
            if (!ReferenceEquals(a, null) && ReferenceEquals(b, null)) return false;
            if (ReferenceEquals(a, null) && !ReferenceEquals(b, null)) return false;
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
            return (a.ToXmlString() == b.ToXmlString());
        }
        public static bool operator !=(IncFilterSettings a, IncFilterSettings b)
        {
            if (!ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
            if (ReferenceEquals(a, null) && !ReferenceEquals(b, null)) return true;
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return false;
            return (a.ToXmlString() != b.ToXmlString());
        }
        /// <summary>
        /// Called from DbTaskSettings' reflection comparison; a null obj throws on GetType and a
        /// foreign type throws on the cast, and both are caught as false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == System.Type.GetType("System.DBNull")) return false;
                return (ToXmlString() == (((IncFilterSettings)obj)).ToXmlString());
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
        #endregion Operator overloading

    }
    
    #endregion IncFilterSettings

    #region VehFilterSettings
    /// <summary>
    /// Vehicle filter flags, each false by default. Like IncFilterSettings, it round-trips through
    /// XML and compares by XML text.
    /// </summary>
    [Serializable]
    public class VehFilterSettings
    {

        public const string PROP_ISPLATE = "IsPlate"; public bool IsPlate { get; set; }
        public const string PROP_ISNOTPLATE = "IsNotPlate"; public bool IsNotPlate { get; set; }
        public const string PROP_ISHAZMAT = "IsHazMat"; public bool IsHazMat { get; set; }
        public const string PROP_ISNOTHAZMAT = "IsNotHazMat"; public bool IsNotHazMat { get; set; }
        public const string PROP_INCLUDE_RT = "IncludeRT"; public bool IncludeRT { get; set; }
        public const string PROP_INCLUDE_HISTO = "IncludeHisto"; public bool IncludeHisto { get; set; }

        #region Constructor
        public VehFilterSettings() { }
        #endregion Constructor

        #region Xml & Serialization
        /// <summary>
        /// Null, empty or unparsable input gives a default instance with every flag false.
        /// </summary>
        public static VehFilterSettings FromXmlStr(string xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "")
                    return new VehFilterSettings();
                System.Xml.Serialization.XmlSerializer _Serializer = new System.Xml.Serialization.XmlSerializer(typeof(VehFilterSettings));
                System.IO.StringReader _Reader = new System.IO.StringReader(xmlSettings);
                return (VehFilterSettings)_Serializer.Deserialize(_Reader);
            }
            catch
            {
                return new VehFilterSettings();
            }
        }
        public string ToXmlString()
        {
            System.IO.StringWriter writer = new System.IO.StringWriter();
            System.Xml.Serialization.XmlSerializer _Serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
            _Serializer.Serialize(writer, this);
            return writer.ToString();
        }
        public bool ToXmlFile(string fileName)
        {
            try
            {
                System.IO.TextWriter writer = new System.IO.StreamWriter(fileName);
                XmlSerializer _Serializer = new XmlSerializer(this.GetType());
                _Serializer.Serialize(writer, this);
                writer.Close();
                return true;
            }
            catch { return false; }
        }
        #endregion Xml & Serialization

        #region Operator overloading
        public static bool operator ==(VehFilterSettings a, VehFilterSettings b)
        {
            if (!ReferenceEquals(a, null) && ReferenceEquals(b, null)) return false;
            if (ReferenceEquals(a, null) && !ReferenceEquals(b, null)) return false;
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
            return (a.ToXmlString() == b.ToXmlString());
        }
        public static bool operator !=(VehFilterSettings a, VehFilterSettings b)
        {
            if (!ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
            if (ReferenceEquals(a, null) && !ReferenceEquals(b, null)) return true;
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return false;
            return (a.ToXmlString() != b.ToXmlString());
        }
        /// <summary>
        /// Any exception, from a null argument or one that is not VehFilterSettings, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == System.Type.GetType("System.DBNull")) return false;
                return (ToXmlString() == (((VehFilterSettings)obj)).ToXmlString());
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
        #endregion Operator overloading

    }

    #endregion VehFilterSettings

}
