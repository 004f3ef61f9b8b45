/*
 * Gathers third-party legal texts when an instance is constructed, by recursively scanning the
 * install folder taken from _path.ralveroBinPath and then the current working directory. It looks
 * for files named "License *.txt", "Component *.txt" and "Header.txt". Each license file becomes a
 * License, with its title cut from the file name and its body from the file text; each component
 * file becomes a ComponentObj, and the first header file found supplies Header. Install-folder
 * entries are added first, and an entry the list already reports containing is skipped.
 * File-system errors are swallowed, leaving empty lists or an empty header. Because XmlSerializer
 * also uses the constructor, any deserialization repeats the scans.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace Ralvero.Core.Types.Syst.Base.ThirdPartyLicenses
{
    /// <summary>
    /// Only Header is a read-write property; LicenseList and ComponentList are public fields, so
    /// the reflection-based equality compares Header alone.
    /// </summary>
    [Serializable]
    public class ThirdPartyLicensesInfos
    {
        public const string PROP_Header = "Header";
        public string Header { get; set; }
        
        
        #region Constructors
        /// <summary>
        /// Order matters: _licPath must be set before the three scans run, because each scan
        /// searches the install folder first. The field initialiser for _path runs before this
        /// body, so _path.ralveroBinPath is available here.
        /// </summary>
        public ThirdPartyLicensesInfos()
        {
            // If ralveroBinPath is null or empty, Directory.Exists returns false and each scan
            // covers only the working directory.
            _licPath = _path.ralveroBinPath;
            // Replaces the empty lists made by the field initialisers, which run before this body.
            LicenseList = GetLicenseList();
            ComponentList = GetComponentList();
            Header = GetHeader();
        }
        #endregion Constructors

        #region Operator overloading
        /// <summary>
        /// Both null is equal and one null is not; otherwise MyEquals decides, which in practice
        /// compares Header only.
        /// </summary>
        public static bool operator ==(ThirdPartyLicensesInfos a, ThirdPartyLicensesInfos b)
        {
            if (!ReferenceEquals(a, null) && ReferenceEquals(b, null)) return false;
            if (ReferenceEquals(a, null) && !ReferenceEquals(b, null)) return false;
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
            return a.MyEquals(b);
        }
        public static bool operator !=(ThirdPartyLicensesInfos a, ThirdPartyLicensesInfos b)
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
        /// Keeps public properties with both getter and setter, here only Header, and compares
        /// values both ways. For example, with this Header "A" and obj Header null, the first test
        /// is skipped and "A".Equals(null) returns false. An obj of another type makes GetValue
        /// throw, caught as false.
        /// </summary>
        private bool MyEquals(object obj)
        {
            try
            {
                if (obj == null) return false;
                if (obj.GetType() == System.Type.GetType("System.DBNull")) return false;
                Type thisType = typeof(ThirdPartyLicensesInfos);
                System.Reflection.PropertyInfo[] ps = thisType.GetProperties();
                foreach (System.Reflection.PropertyInfo p in ps)
                {
                    if ((p.CanRead) && (p.CanWrite))
                    {
                        object objValue1 = thisType.GetProperty(p.Name).GetValue(obj, null);
                        object thisValue = thisType.GetProperty(p.Name).GetValue(this, null);
                        if (objValue1 != null) if (!objValue1.Equals(thisValue)) return false;
                        if (thisValue != null) if (!thisValue.Equals(objValue1)) return false;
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
        #endregion Operator overloading

        #region Xml & Serialization
        /// <summary>
        /// Writes public read-write properties and public fields; private state such as _licPath
        /// and _path is not written.
        /// </summary>
        public string ToXmlString()
        {
            System.IO.StringWriter writer = new System.IO.StringWriter();
            System.Xml.Serialization.XmlSerializer _Serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
            _Serializer.Serialize(writer, this);
            return writer.ToString();
        }
        /// <summary>
        /// Unlike the settings classes, nothing is caught here, so malformed XML throws from
        /// Deserialize. Both branches construct an instance, so the disk scans run before any XML
        /// values are applied.
        /// </summary>
        public static ThirdPartyLicensesInfos FromXmlStr(string xmlStr)
        {
            if (xmlStr == null || xmlStr == "")
                return new ThirdPartyLicensesInfos();
            System.Xml.Serialization.XmlSerializer _Serializer = new System.Xml.Serialization.XmlSerializer(typeof(ThirdPartyLicensesInfos));
            System.IO.StringReader _Reader = new System.IO.StringReader(xmlStr);
            return (ThirdPartyLicensesInfos)_Serializer.Deserialize(_Reader);
        }
        #endregion Xml & Serialization

        #region Utility
        /// <summary>
        /// Both scans share one try, so an exception in the first, such as an inaccessible
        /// subfolder under AllDirectories, skips the second and returns whatever was gathered so
        /// far.
        /// </summary>
        private Ralvero.Core.Syst.SortableBindingList<License> GetLicenseList()
        {
            Ralvero.Core.Syst.SortableBindingList<License> rc = new Ralvero.Core.Syst.SortableBindingList<License>();
            try
            {
                // First : from Ralvero Libs
                if (System.IO.Directory.Exists(_licPath))
                {
                    System.Collections.Generic.List<string> filePaths = System.IO.Directory.GetFiles(_licPath, LICENSE_PATTERN, System.IO.SearchOption.AllDirectories).ToList<string>();
                    foreach (string filePath in filePaths)
                    {
                        License l = GetLicense(filePath);
                        if (!rc.Contains(l)) rc.Add(l);
                    }
                }
                // Second: from local Working directory
                System.Collections.Generic.List<string> workDirPaths = System.IO.Directory.GetFiles(System.IO.Directory.GetCurrentDirectory(), LICENSE_PATTERN, System.IO.SearchOption.AllDirectories).ToList<string>();
                // If the working directory lies inside the install folder, the same file is read
                // twice, and the Contains test keeps the second copy out when it compares equal.
                foreach (string filePath in workDirPaths)
                {
                    License l = GetLicense(filePath);
                    if (!rc.Contains(l)) rc.Add(l);
                }
            }
            catch { }
            return rc;
        }
        /// <summary>
        /// Uses the same two-stage scan as GetLicenseList, turning "Component *.txt" files into
        /// ComponentObj entries through GetComponent.
        /// </summary>
        private Ralvero.Core.Syst.SortableBindingList<ComponentObj> GetComponentList()
        {
            Ralvero.Core.Syst.SortableBindingList<ComponentObj> rc = new Ralvero.Core.Syst.SortableBindingList<ComponentObj>();
            try
            {
                // First : from Ralvero Libs
                if (System.IO.Directory.Exists(_licPath))
                {
                    System.Collections.Generic.List<string> filePaths = System.IO.Directory.GetFiles(_licPath, COMPONENT_PATTERN, System.IO.SearchOption.AllDirectories).ToList<string>();
                    foreach (string filePath in filePaths)
                    {
                        ComponentObj l = GetComponent(filePath);
                        if (!rc.Contains(l)) rc.Add(l);
                    }
                }
                // Second: from local Working directory
                System.Collections.Generic.List<string> workDirPaths = System.IO.Directory.GetFiles(System.IO.Directory.GetCurrentDirectory(), COMPONENT_PATTERN, System.IO.SearchOption.AllDirectories).ToList<string>();
                foreach (string filePath in workDirPaths)
                {
                    ComponentObj l = GetComponent(filePath);
                    if (!rc.Contains(l)) rc.Add(l);
                }
            }
            catch { }
            return rc;
        }
        /// <summary>
        /// Returns the text of the first Header.txt the install-folder scan reports, else the first
        /// one found under the working directory, else "". With several header files, the order
        /// Directory.GetFiles returns decides which one wins.
        /// </summary>
        private string GetHeader()
        {
            string rc = "";
            try
            {
                // First : from Ralvero Libs
                if (System.IO.Directory.Exists(_licPath))
                {
                    string[] headerPaths = System.IO.Directory.GetFiles(_licPath, HEADER_PATTERN, System.IO.SearchOption.AllDirectories);
                    if (headerPaths.Length > 0) { rc = System.IO.File.ReadAllText(headerPaths[0]); return rc; }
                }
                // Second: from local Working directory
                if (System.IO.Directory.Exists(System.IO.Directory.GetCurrentDirectory()))
                {
                    string[] headerPaths = System.IO.Directory.GetFiles(System.IO.Directory.GetCurrentDirectory(), HEADER_PATTERN, System.IO.SearchOption.AllDirectories);
                    if (headerPaths.Length > 0) { rc = System.IO.File.ReadAllText(headerPaths[0]); return rc; }
                }
            }
            catch { }
            return rc;
        }
        /// <summary>
        /// Title is the file name without extension minus the "License " prefix. For example,
        /// "License Foo.txt" gives "License Foo", and Substring(8, 11 - 8) yields "Foo". Returns
        /// null if the file no longer exists or cannot be read.
        /// </summary>
        private License GetLicense(string filePath)
        {
            License rc = null;
            try
            {
                if (System.IO.File.Exists(filePath))
                {
                    string fn = System.IO.Path.GetFileNameWithoutExtension(filePath);
                    rc = new License();
                    rc.Title = fn.Substring(LICENSE_MASK.Length, (fn.Length - LICENSE_MASK.Length));
                    rc.Body = System.IO.File.ReadAllText(filePath);
                }
            }
            catch { }
            return rc;
        }
        /// <summary>
        /// Uses the same scheme with the 10-character "Component " prefix: "Component Bar.txt"
        /// gives Component "Bar" and License set to the whole file text.
        /// </summary>
        private ComponentObj GetComponent(string filePath)
        {
            ComponentObj rc = null;
            try
            {
                if (System.IO.File.Exists(filePath))
                {
                    string fn = System.IO.Path.GetFileNameWithoutExtension(filePath);
                    rc = new ComponentObj();
                    rc.Component = fn.Substring(COMPONENT_MASK.Length, (fn.Length - COMPONENT_MASK.Length));
                    rc.License = System.IO.File.ReadAllText(filePath);
                }
            }
            catch { }
            return rc;
        }
        #endregion Utility

        #region Classes definition
        /// <summary>
        /// One component name paired with its license text; equality compares both strings.
        /// </summary>
        [Serializable]
        public class ComponentObj
        {
            public const string PROP_Component = "Component";
            public const string PROP_LICENSE = "License";
            public string Component { get; set; }
            public string License { get; set; }

            #region Operator overloading
            public static bool operator ==(ComponentObj a, ComponentObj b)
            {
                if (!ReferenceEquals(a, null) && ReferenceEquals(b, null)) return false;
                if (ReferenceEquals(a, null) && !ReferenceEquals(b, null)) return false;
                if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
                return a.MyEquals(b);
            }
            public static bool operator !=(ComponentObj a, ComponentObj b)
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
            /// Component and License are the only read-write properties; each is compared in both
            /// directions, and a pair of nulls on both sides counts as equal.
            /// </summary>
            private bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null) return false;
                    if (obj.GetType() == System.Type.GetType("System.DBNull")) return false;
                    Type thisType = typeof(ComponentObj);
                    System.Reflection.PropertyInfo[] ps = thisType.GetProperties();
                    foreach (System.Reflection.PropertyInfo p in ps)
                    {
                        if ((p.CanRead) && (p.CanWrite))
                        {
                            object thisValue = thisType.GetProperty(p.Name).GetValue(this, null);
                            object objValue1 = thisType.GetProperty(p.Name).GetValue(obj, null);
                            if (thisValue != null) if (!thisValue.Equals(objValue1)) return false;
                            if (objValue1 != null) if (!objValue1.Equals(thisValue)) return false;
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
            #endregion Operator overloading

            #region Xml & Serialization
            public string ToXmlString()
            {
                System.IO.StringWriter writer = new System.IO.StringWriter();
                System.Xml.Serialization.XmlSerializer _Serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
                _Serializer.Serialize(writer, this);
                return writer.ToString();
            }
            /// <summary>
            /// Nothing is caught, so invalid XML throws; null or empty input gives an object with
            /// both strings null.
            /// </summary>
            public static ComponentObj FromXmlStr(string xmlStr)
            {
                if (xmlStr == null || xmlStr == "")
                    return new ComponentObj();
                System.Xml.Serialization.XmlSerializer _Serializer = new System.Xml.Serialization.XmlSerializer(typeof(ComponentObj));
                System.IO.StringReader _Reader = new System.IO.StringReader(xmlStr);
                return (ComponentObj)_Serializer.Deserialize(_Reader);
            }
            #endregion Xml & Serialization

        }
        /// <summary>
        /// Raises PropertyChanged when Title or Body change so bound views can refresh; both start
        /// as empty strings, not null.
        /// </summary>
        [Serializable]
        public class License : System.ComponentModel.INotifyPropertyChanged
        {
            public const string PROP_TITLE = "Title";
            /// <summary>
            /// This holds "License" rather than "Body", so listeners see Body changes announced
            /// under the name "License".
            /// </summary>
            public const string PROP_BODY = "License";

            #region PropertyChanged implementation
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises the event only when a handler is attached; the setters call it only on a real
            /// change, so assigning the same text raises nothing.
            /// </summary>
            private void NotifyPropertyChanged(String name)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
            #endregion PropertyChanged implementation

            #region Variables
            protected string _Title = "";
            public string Title
            {
                get { return _Title; }
                set
                {
                    if (_Title != value)
                    {
                        _Title = value;
                        NotifyPropertyChanged(PROP_TITLE);
                    }
                }
            }

            protected string _Body = "";
            public string Body
            {
                get { return _Body; }
                set
                {
                    if (_Body != value)
                    {
                        _Body = value;
                        NotifyPropertyChanged(PROP_BODY);
                    }
                }
            }
            #endregion Variables

            #region Operator overloading
            public static bool operator ==(License a, License b)
            {
                if (!ReferenceEquals(a, null) && ReferenceEquals(b, null)) return false;
                if (ReferenceEquals(a, null) && !ReferenceEquals(b, null)) return false;
                if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
                return a.MyEquals(b);
            }
            public static bool operator !=(License a, License b)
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
            /// Compares Title and Body both ways; the PropertyChanged event is not a property and
            /// plays no part.
            /// </summary>
            private bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null) return false;
                    if (obj.GetType() == System.Type.GetType("System.DBNull")) return false;
                    Type thisType = typeof(License);
                    System.Reflection.PropertyInfo[] ps = thisType.GetProperties();
                    foreach (System.Reflection.PropertyInfo p in ps)
                    {
                        if ((p.CanRead) && (p.CanWrite))
                        {
                            object objValue1 = thisType.GetProperty(p.Name).GetValue(obj, null);
                            object thisValue = thisType.GetProperty(p.Name).GetValue(this, null);
                            if (objValue1 != null) if (!objValue1.Equals(thisValue)) return false;
                            if (thisValue != null) if (!thisValue.Equals(objValue1)) return false;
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
            #endregion Operator overloading

            #region Xml & Serialization
            public string ToXmlString()
            {
                System.IO.StringWriter writer = new System.IO.StringWriter();
                System.Xml.Serialization.XmlSerializer _Serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
                _Serializer.Serialize(writer, this);
                return writer.ToString();
            }
            /// <summary>
            /// Null or empty input gives Title and Body of ""; otherwise the deserializer assigns
            /// through the setters, which raise PropertyChanged before any handler can be attached.
            /// </summary>
            public static License FromXmlStr(string xmlStr)
            {
                if (xmlStr == null || xmlStr == "")
                    return new License();
                System.Xml.Serialization.XmlSerializer _Serializer = new System.Xml.Serialization.XmlSerializer(typeof(License));
                System.IO.StringReader _Reader = new System.IO.StringReader(xmlStr);
                return (License)_Serializer.Deserialize(_Reader);
            }
            #endregion Xml & Serialization
        }
        #endregion Classes definition

        #region Local parameters
        /// <summary>
        /// Only its ralveroBinPath is read, once, in the constructor.
        /// </summary>
        Types.CT_Registry.CT_Registry_Path _path = new CT_Registry.CT_Registry_Path();
        string _licPath = "";
        /// <summary>
        /// Search patterns for Directory.GetFiles. Each mask must equal the text of its pattern
        /// before the *, because GetLicense and GetComponent cut off exactly the mask's length.
        /// </summary>
        private const string COMPONENT_PATTERN = "Component *.txt";
        private const string COMPONENT_MASK = "Component ";
        private const string LICENSE_PATTERN = "License *.txt";
        private const string LICENSE_MASK = "License ";
        private const string HEADER_PATTERN = "Header.txt";
        private const string LEGAL_EXT = ".txt";
        /// <summary>
        /// Filled by the constructor's scans; being fields, they are serialized to XML but play no
        /// part in the equality comparison.
        /// </summary>
        public Ralvero.Core.Syst.SortableBindingList<ComponentObj> ComponentList = new Ralvero.Core.Syst.SortableBindingList<ComponentObj>();
        public Ralvero.Core.Syst.SortableBindingList<License> LicenseList = new Ralvero.Core.Syst.SortableBindingList<License>();
        #endregion Local parameters

    }
}
