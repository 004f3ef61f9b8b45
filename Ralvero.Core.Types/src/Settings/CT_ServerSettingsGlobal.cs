/*
 * Reads, holds and writes back a server settings document: one root element with an impersonation
 * element and a license element, each storing its values as attributes. The string constructor
 * parses the XML, finds the root and passes each child node to the node constructor of the
 * matching nested class. ToXmlString does the reverse: it asks each nested object for its node and
 * adds that node to a new document. Each attribute is read and written in its own try block, so a
 * missing or malformed value falls back to a default without stopping the others. The license part
 * keeps a master set and a slave set of limits, and its getters report the larger value of each
 * pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Ralvero.Core.Types.Settings
{
    /// <summary>
    /// Holds the two settings sections as public fields; callers may replace either one or set it
    /// to null, and ToXmlString then leaves that section out.
    /// </summary>
    public class CT_ServerSettingsGlobal
    {

        #region CONST
        /// <summary>
        /// Name of the root element, used to find the root when parsing and to build the empty root
        /// when writing, so both directions agree on the tag.
        /// </summary>
        private const string CFG_NODE_SERVER_SETTINGS_GLOBAL = "ServerSettingsGlobal";
        #endregion

        #region Attribute

        public CT_ServerSettingsImpersonation impersonation;

        public CT_ServerSettingsLicense license;

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Empty constructor.
        /// </summary>
        public CT_ServerSettingsGlobal()
        {
            // A new object holds both sections with their defaults, so serializing it right away
            // gives a document with both child elements.
            impersonation = new CT_ServerSettingsImpersonation();
            license = new CT_ServerSettingsLicense();
        }

        /// <summary>
        /// Constructor with an xml string
        /// </summary>
        /// <param name="xmlString">the xml string that contain the settings</param>
        public CT_ServerSettingsGlobal(string xmlString)
        {
            // LoadXml throws on malformed text and nothing here catches it, so a bad string fails
            // the whole construction, unlike the per-attribute fallbacks in the nested
            // constructors.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xmlString);
            // Finds the root by the same constant that ToXmlString uses for the outer tag.
            XmlNode nodeRoot = Ralvero.Core.Syst.xml.XML_NODE_FindFromRoot(xmlDoc, CFG_NODE_SERVER_SETTINGS_GLOBAL);            

            // Each child is looked up by the public constant of its nested class, the same name
            // that class's ToXmlNode gives the element it creates.
            XmlNode nodeImpersonation = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeRoot, CT_ServerSettingsImpersonation.CFG_NODE_IMPERSONATION);
            impersonation = new CT_ServerSettingsImpersonation(nodeImpersonation);

            // The license node is looked up under the same root independently of the impersonation
            // node, so the order of the two children in the XML does not matter here.
            XmlNode nodeLicense = Ralvero.Core.Syst.xml.XML_NODE_GetChildNode(nodeRoot, CT_ServerSettingsLicense.CFG_NODE_LICENSE);
            license = new CT_ServerSettingsLicense(nodeLicense);
        }

        #endregion

        #region XML IN/OUT

        /// <summary>
        /// Create an xml string with this object settings
        /// </summary>
        /// <returns>the xml string with the settings</returns>
        public string ToXmlString()
        {
            XmlDocument xmlDoc = new XmlDocument();            
            // The document starts as an empty root element built from the constant and has no XML
            // declaration, so the returned text begins directly with the root tag.
            xmlDoc.LoadXml("<" + CFG_NODE_SERVER_SETTINGS_GLOBAL + "></" + CFG_NODE_SERVER_SETTINGS_GLOBAL + ">");

            // A null section is skipped instead of dereferenced, so the output then has only the
            // other child element.
            if (impersonation != null)
            {
                // The node is created through xmlDoc so it belongs to this document and can be
                // added to it.
                XmlNode nodeImpersonation = impersonation.ToXmlNode(xmlDoc);
                Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, nodeImpersonation);
            }

            if (license != null)
            {
                XmlNode nodeLicense = license.ToXmlNode(xmlDoc);
                Ralvero.Core.Syst.xml.AddNodeToDocument(xmlDoc, nodeLicense);
            }

            // InnerXml gives the markup of the whole document as one string, the form the string
            // constructor takes back in.
            return xmlDoc.InnerXml;
        }

        #endregion

        #region Sub Class

        /// <summary>
        /// Class for the server settings for the license
        /// </summary>
        public class CT_ServerSettingsLicense
        {            

            #region Xml CONST

            /// <summary>
            /// Public so the outer class can find this element by name when parsing; the other
            /// names below are attribute names on that element.
            /// </summary>
            public const string CFG_NODE_LICENSE = "License";
            private const string CFG_ATTR_LICENSETYPE = "LicenseType";
            private const string CFG_ATTR_LICENSEACTIVE = "LicenseActive";
            private const string CFG_ATTR_LICENSEEXPIRATION = "LicenseExpiration";
            private const string CFG_ATTR_LICENSEVERSION = "LicenseVersion";
            private const string CFG_ATTR_LICENSEOPTION = "LicenseOptions";
            private const string CFG_ATTR_DATA_MAXMONITORSCREEN = "DataMaxMonitorScreen";
            private const string CFG_ATTR_DATA_MAXMWORKSTATION = "DataMaxWorkstation";
            private const string CFG_ATTR_DATA_MAXCAMERA = "DataMaxCamera";
            private const string CFG_ATTR_DATA_MAXADLCAMERA = "DataMaxAdlCamera";

            #endregion

            #region Attribute

            /// <summary>
            /// Indicate if the license is enable for || with the slave license
            /// </summary>
            public bool licenseActive = false;

            /// <summary>
            /// Indicate when the license is expired for || with the slave license
            /// </summary>
            public int licenseExpiration;

            /// <summary>
            /// the type of the license ( Pro || Standard )
            /// </summary>
            public String licenseType = "";

            /// <summary>
            /// The version of the license ( 2E || 2I ... )
            /// </summary>
            public String licenseVersion = "";

            /// <summary>
            /// These initial values are also the fallbacks: the node constructor's catch blocks
            /// reset to the same numbers, and the empty and int constructors keep them, so an unset
            /// license allows one monitor screen, one workstation and zero cameras of either kind.
            /// </summary>
            private int dataMaxMonitorScreen  = 1;
            private int dataMaxWorkstation = 1;
            private int dataMaxCamera = 0;
            private int dataMaxAdlCamera = 0;
            /// <summary>
            /// Master options; replaced by the node constructor and by SetInfoMaster, and merged
            /// with the slave options by LicenseOption.
            /// </summary>
            private List<string> licenseOptions = new List<string>();

            /// <summary>
            /// Builds a new list each time: master entries first, then slave entries, skipping any
            /// text already present, so duplicates inside one list are dropped as well. For example
            /// master A;B;A and slave B;C give A, B, C. Contains is a linear search, so the cost
            /// grows with the square of the option count. Changing the returned list does not
            /// change either stored list.
            /// </summary>
            public List<string> LicenseOption
            {
                get
                {
                    List<string> resultat = new List<string>();
                    if (licenseOptions != null)
                    {
                        foreach (string licence in licenseOptions)
                        {
                            if (!resultat.Contains(licence))
                                resultat.Add(licence);
                        }
                    }

                    if (licenseOptionsSlave != null)
                    {
                        foreach (string licence in licenseOptionsSlave)
                        {
                            if (!resultat.Contains(licence))
                                resultat.Add(licence);
                        }
                    }

                    return resultat;
                }
            }

            /// <summary>
            /// The slave attributes mirror the master ones with a Slave suffix and are written to
            /// and read from the same License element.
            /// </summary>
            private const string CFG_ATTR_LICENSETYPESLAVE = "LicenseTypeSlave";
            private const string CFG_ATTR_LICENSEACTIVESLAVE = "LicenseActiveSlave";
            private const string CFG_ATTR_LICENSEEXPIRATIONSLAVE = "LicenseExpirationSlave";
            private const string CFG_ATTR_LICENSEVERSIONSLAVE = "LicenseVersionSlave";
            private const string CFG_ATTR_LICENSEOPTIONSLAVE = "LicenseOptionsSlave";
            private const string CFG_ATTR_DATA_MAXMONITORSCREENSLAVE = "DataMaxMonitorScreenSlave";
            private const string CFG_ATTR_DATA_MAXMWORKSTATIONSLAVE = "DataMaxWorkstationSlave";
            private const string CFG_ATTR_DATA_MAXCAMERASLAVE = "DataMaxCameraSlave";
            private const string CFG_ATTR_DATA_MAXADLCAMERASLAVE = "DataMaxAdlCameraSlave";            

            /// <summary>
            /// Indicate if the license is enable for || with the master license
            /// </summary>
            public bool licenseActiveSlave = false;

            /// <summary>
            /// Indicate when the license is expired for || with the master license
            /// </summary>
            public int licenseExpirationSlave;

            /// <summary>
            /// the type of the license ( Pro || Standard )
            /// </summary>
            public String licenseTypeSlave = "";

            /// <summary>
            /// The version of the license ( 2E || 2I ... )
            /// </summary>
            public String licenseVersionSlave = "";

            /// <summary>
            /// Same initial values as the master limits, so with neither side set each getter
            /// returns the shared default.
            /// </summary>
            private int dataMaxMonitorScreenSlave = 1;
            private int dataMaxWorkstationSlave = 1;
            private int dataMaxCameraSlave = 0;
            private int dataMaxAdlCameraSlave = 0;
            private List<string> licenseOptionsSlave = new List<string>();

            #endregion

            #region Get/Set

            /// <summary>
            /// Get the maximum system stations ( etherNet )
            /// </summary>
            public int MaxWorkStation
            {
                // Returns the larger of the master and slave workstation limits; master 2 and
                // slave 5 give 5. On a tie the slave value is returned, which is the same number.
                get
                {
                    if (dataMaxWorkstation > dataMaxWorkstationSlave)
                        return dataMaxWorkstation;
                    return dataMaxWorkstationSlave;
                }
            }

            /// <summary>
            /// Get max camera analog on the system ( || with the slave license ) 
            /// </summary>
            public int MaxCamera
            {
                // Same larger-of-two rule for analog cameras; master 0 and slave 16 give 16.
                get
                {
                    if (dataMaxCamera > dataMaxCameraSlave)
                        return dataMaxCamera;
                    return dataMaxCameraSlave;
                }
            }

            /// <summary>
            /// Get max camera IP on the system ( || with the slave license )
            /// </summary>
            public int MaxAdlCamera
            {
                // Same larger-of-two rule for AdlCamera limits; a license set through the int
                // constructor with 8 and a slave left at 0 gives 8.
                get
                {
                    if (dataMaxAdlCamera > dataMaxAdlCameraSlave)
                        return dataMaxAdlCamera;
                    return dataMaxAdlCameraSlave;
                }
            }

            /// <summary>
            /// Get the monitor max screen per workstaion ( || with the slave license )
            /// </summary>
            public int MaxMonitorScreen
            {
                // Same larger-of-two rule for screens; with both at the default of 1 the result is
                // 1.
                get
                {
                    if (dataMaxMonitorScreen > dataMaxMonitorScreenSlave)
                        return dataMaxMonitorScreen;
                    return dataMaxMonitorScreenSlave;
                }
            }
            #endregion

            #region CONSTRUCTOR

            /// <summary>
            /// Empty constructor.
            /// </summary>
            public CT_ServerSettingsLicense()
            {
            }

            /// <summary>
            /// Constructor with dataMaxAdlCamera
            /// </summary>
            /// <param name="dataMaxAdlCamera">nbc ams</param>
            public CT_ServerSettingsLicense(int dataMaxAdlCamera)
            {
                // Only the master AdlCamera limit is set here; every other field keeps its
                // initializer, so MaxWorkStation and MaxMonitorScreen return 1.
                this.dataMaxAdlCamera = dataMaxAdlCamera;
            }

            /// <summary>
            /// Constructor with an xml node
            /// </summary>
            /// <param name="nodeLicense">the xml node of the license</param>
            public CT_ServerSettingsLicense(XmlNode nodeLicense)
            {
                // Each attribute has its own try, so one missing or unparsable value does not stop
                // the reads after it. This one has an empty catch and so keeps the "" initializer
                // on failure.
                try
                {
                    licenseType = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_LICENSETYPE);
                }
                catch { }
                try
                {
                    // Boolean.Parse accepts only true or false, ignoring case and surrounding
                    // white space; any other text, such as 1 or yes, lands in the catch and leaves
                    // the license inactive.
                    licenseActive = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_LICENSEACTIVE));
                }
                catch
                {
                    licenseActive = false;
                }
                try
                {
                    licenseVersion = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_LICENSEVERSION);
                }
                catch
                {
                    licenseVersion = "";
                }
                try
                {
                    // Int32.Parse throws on empty, non-numeric or out-of-range text, such as 12a
                    // or 3000000000, and the catch then stores 0.
                    licenseExpiration = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_LICENSEEXPIRATION));
                }
                catch
                {
                    licenseExpiration = 0;
                }
                try
                {
                    // On failure the default of 1 is stored, matching the field initializer rather
                    // than zero.
                    dataMaxMonitorScreen = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_DATA_MAXMONITORSCREEN));
                }
                catch
                {
                    dataMaxMonitorScreen = 1;
                }
                try
                {
                    dataMaxWorkstation = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_DATA_MAXMWORKSTATION));
                }
                catch
                {
                    dataMaxWorkstation = 1;
                }
                try
                {
                    dataMaxCamera = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_DATA_MAXCAMERA));
                }
                catch
                {
                    dataMaxCamera = 0;
                }
                try
                {
                    dataMaxAdlCamera = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_DATA_MAXADLCAMERA));
                }
                catch
                {
                    dataMaxAdlCamera = 0;
                }

                // The list is replaced before the read, so a failed read leaves an empty list
                // rather than any earlier content.
                licenseOptions = new List<string>();
                try
                {
                    // Split keeps empty entries, so an empty attribute gives one empty option and
                    // A;;B gives three entries with an empty one in the middle; these empty
                    // strings then also take part in the LicenseOption merge.
                    string[] licences = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_LICENSEOPTION).Split(';');
                    foreach (string licence in licences)
                    {
                        licenseOptions.Add(licence);
                    }
                }
                catch
                {
                }
               

                // The slave block repeats the master reads with the Slave attribute names and the
                // same defaults.
                try
                {
                    licenseTypeSlave = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_LICENSETYPESLAVE);
                }
                catch { }
                try
                {
                    licenseActiveSlave = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_LICENSEACTIVESLAVE));
                }
                catch
                {
                    licenseActiveSlave = false;
                }
                try
                {
                    licenseVersionSlave = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_LICENSEVERSIONSLAVE);
                }
                catch
                {
                    licenseVersionSlave = "";
                }
                try
                {
                    licenseExpirationSlave = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_LICENSEEXPIRATIONSLAVE));
                }
                catch
                {
                    licenseExpirationSlave = 0;
                }
                try
                {
                    dataMaxMonitorScreenSlave = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_DATA_MAXMONITORSCREENSLAVE));
                }
                catch
                {
                    dataMaxMonitorScreenSlave = 1;
                }
                try
                {
                    dataMaxWorkstationSlave = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_DATA_MAXMWORKSTATIONSLAVE));
                }
                catch
                {
                    dataMaxWorkstationSlave = 1;
                }
                try
                {
                    dataMaxCameraSlave = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_DATA_MAXCAMERASLAVE));
                }
                catch
                {
                    dataMaxCameraSlave = 0;
                }
                try
                {
                    dataMaxAdlCameraSlave = Int32.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_DATA_MAXADLCAMERASLAVE));
                }
                catch
                {
                    dataMaxAdlCameraSlave = 0;
                }

                // Reset before the read for the same reason as the master list.
                licenseOptionsSlave = new List<string>();
                try
                {
                    string[] licences = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeLicense, CFG_ATTR_LICENSEOPTIONSLAVE).Split(';');
                    foreach (string licence in licences)
                    {
                        licenseOptionsSlave.Add(licence);
                    }
                }
                catch
                {
                }
                
            }

            #endregion
            
            #region XML IN/OUT

            /// <summary>
            /// Create the xml node with this object settings
            /// </summary>
            /// <param name="xmlDoc">an xml document</param>
            /// <returns>the xml node with the license settings</returns>
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // The attributes written here use the names the node constructor reads, so the
                // node this returns can be passed back to that constructor.
                XmlNode nodeLicense = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_LICENSE);

                // Each append sits in its own try, so a failure on one attribute leaves only that
                // attribute out and the rest are still written.
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LICENSETYPE, licenseType));
                }
                catch { }
                try
                {
                    // If the written text is not true or false, the node constructor's
                    // Boolean.Parse fails on it and falls back to false.
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LICENSEACTIVE, licenseActive));
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LICENSEVERSION, licenseVersion));
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LICENSEEXPIRATION, licenseExpiration));
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DATA_MAXMONITORSCREEN, dataMaxMonitorScreen));
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DATA_MAXMWORKSTATION, dataMaxWorkstation));
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DATA_MAXCAMERA, dataMaxCamera));
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DATA_MAXADLCAMERA, dataMaxAdlCamera));
                }
                catch { }

                try
                {
                    // Options are joined with ';' to match the Split in the node constructor. A
                    // null entry still gets its separator, so A, null, B is written as A;;B and
                    // reads back with an empty string in the middle.
                    string licencesString = "";
                    for (int i = 0; i < licenseOptions.Count; i++)
                    {
                        if (i > 0)
                            licencesString += ";";

                        if(licenseOptions[i] != null)
                            licencesString += licenseOptions[i];
                    }

                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LICENSEOPTION, licencesString));
                }
                catch { }
                
                
                // The slave attributes go into the same element after the master ones, in the same
                // order.
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LICENSETYPESLAVE, licenseTypeSlave));
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LICENSEACTIVESLAVE, licenseActiveSlave));
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LICENSEVERSIONSLAVE, licenseVersionSlave));
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LICENSEEXPIRATIONSLAVE, licenseExpirationSlave));
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DATA_MAXMONITORSCREENSLAVE, dataMaxMonitorScreenSlave));
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DATA_MAXMWORKSTATIONSLAVE, dataMaxWorkstationSlave));
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DATA_MAXCAMERASLAVE, dataMaxCameraSlave));
                }
                catch { }
                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DATA_MAXADLCAMERASLAVE, dataMaxAdlCameraSlave));
                }
                catch { }

                try
                {
                    // Same joining as for the master options, so the slave list round-trips the
                    // same way.
                    string licencesString = "";
                    for (int i = 0; i < licenseOptionsSlave.Count; i++)
                    {
                        if (i > 0)
                            licencesString += ";";

                        if (licenseOptionsSlave[i] != null)
                            licencesString += licenseOptionsSlave[i];
                    }

                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeLicense, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LICENSEOPTIONSLAVE, licencesString));
                }
                catch { }                

                // The node is returned unattached; the caller decides where it goes in the
                // document.
                return nodeLicense;
            }
            #endregion

            #region PUBLIC METHODS


            /// <summary>
            /// Replaces the four master limits, and the master option list when the given list is
            /// not null; a null list keeps the current options. The list reference itself is
            /// stored, so later changes by the caller show up in LicenseOption and ToXmlNode. Type,
            /// active flag, version and expiration are not changed.
            /// </summary>
            public void SetInfoMaster(List<string>licenseOptions, int maxCameras, int maxAdlCameras, int maxWorkstations, int maxScreens)
            {
                if(licenseOptions != null)
                    this.licenseOptions = licenseOptions;

                this.dataMaxCamera = maxCameras;
                this.dataMaxAdlCamera = maxAdlCameras;
                this.dataMaxWorkstation = maxWorkstations;
                this.dataMaxMonitorScreen = maxScreens;                
            }

            /// <summary>
            /// Same as SetInfoMaster but for the slave fields; the Max getters then compare these
            /// values with the master ones.
            /// </summary>
            public void SetInfoSlave(List<string> licenseOptions, int maxCameras, int maxAdlCameras, int maxWorkstations, int maxScreens)
            {
                if (licenseOptions != null)
                    this.licenseOptionsSlave = licenseOptions;

                this.dataMaxCameraSlave = maxCameras;
                this.dataMaxAdlCameraSlave = maxAdlCameras;
                this.dataMaxWorkstationSlave = maxWorkstations;
                this.dataMaxMonitorScreenSlave = maxScreens;
            }
            #endregion
        }

        /// <summary>
        /// Class for the server settings for the impersonation
        /// </summary>
        public class CT_ServerSettingsImpersonation
        {
            #region CONST

            /// <summary>
            /// Public so the outer class can find this element; despite the NODE prefix, the other
            /// names are attribute names on it.
            /// </summary>
            public const string CFG_NODE_IMPERSONATION = "Impersonation";
            private const string CFG_NODE_IMPERSONATION_USER = "User";
            private const string CFG_NODE_IMPERSONATION_DOMAIN = "Domain";
            private const string CFG_NODE_IMPERSONATION_PWD = "Pwd";
            private const string CFG_NODE_IMPERSONATION_VALIDACCOUNT = "ValidAccount";

            #endregion

            #region Attributes

            /// <summary>
            /// The user of the account for the impersonation.
            /// </summary>
            public string user;

            /// <summary>
            /// The domain of the account for the impersonation
            /// </summary>
            public string domain;

            /// <summary>
            /// Holds the password in the form returned by EncryptString; this stored form is what
            /// ToXmlNode writes and what the node constructor loads.
            /// </summary>
            private string _pwd;

            /// <summary>
            /// The password of encoded version the account
            /// </summary>
            public string pwd
            {
                get
                {
                    return Ralvero.Core.Syst.Cryptography.DecryptString(_pwd);
                }
                set
                {
                    _pwd = Ralvero.Core.Syst.Cryptography.EncryptString(value);
                }
            }

            /// <summary>
            /// Indicate if the account for the impersonation is a valid local windows account
            /// </summary>
            public bool validAccount;

            #endregion

            #region CONSTRUCTOR

            /// <summary>
            /// Empty constructor : Create a default settings for the local account
            /// </summary>
            public CT_ServerSettingsImpersonation()
            {
                // Defaults for a local account: "." as the domain and validAccount false until
                // something sets it.
                user = "DAI";
                domain = ".";
                // Assigning through the property stores the encrypted form in _pwd.
                pwd = "<DEFAULT_PASSWORD>";
                validAccount = false;
            }

            /// <summary>
            /// Constructor with an xml node
            /// </summary>
            /// <param name="nodeImpersonation">the xml node with the Impersonation</param>
            public CT_ServerSettingsImpersonation(XmlNode nodeImpersonation)
            {
                try
                {
                    // On failure the user falls back to the same value as the empty constructor.
                    user = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeImpersonation, CFG_NODE_IMPERSONATION_USER);
                }
                catch
                {
                    user = "DAI";
                }
                try
                {
                    domain = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeImpersonation, CFG_NODE_IMPERSONATION_DOMAIN);
                }
                catch
                {
                    domain = ".";
                }
                try
                {
                    // The attribute already holds the stored form written from _pwd by ToXmlNode,
                    // so it goes directly into _pwd; going through the setter would encrypt it a
                    // second time.
                    this._pwd = Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeImpersonation, CFG_NODE_IMPERSONATION_PWD);
                }
                catch
                {
                    // The fallback goes through the setter, so the default is stored in the same
                    // encrypted form as a value read from XML.
                    pwd = "<DEFAULT_PASSWORD>";
                }
                try
                {
                    // Any text other than true or false makes Parse throw, and the account is then
                    // treated as not valid.
                    validAccount = Boolean.Parse(Ralvero.Core.Syst.xml.XML_ATTR_Get(nodeImpersonation, CFG_NODE_IMPERSONATION_VALIDACCOUNT));
                }
                catch
                {
                    validAccount = false;
                }
            }

            #endregion

            #region XML IN/OUT

            /// <summary>
            /// Create the xml node with this object settings
            /// </summary>
            /// <param name="xmlDoc">an xml document</param>
            /// <returns>the xml node with the impersonation settings</returns>
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                // Produces the element the outer constructor looks up by CFG_NODE_IMPERSONATION,
                // with attributes named as the node constructor reads them.
                XmlNode nodeImpersonation = Ralvero.Core.Syst.xml.XML_NODE_Create(xmlDoc, CFG_NODE_IMPERSONATION);

                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeImpersonation, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_NODE_IMPERSONATION_USER, user));
                }
                catch { }

                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeImpersonation, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_NODE_IMPERSONATION_DOMAIN, domain));
                }
                catch { }

                try
                {
                    // _pwd is written rather than pwd, so the XML carries the stored form and the
                    // node constructor can load it back without another encryption step.
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeImpersonation, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_NODE_IMPERSONATION_PWD, _pwd));
                }
                catch { }

                try
                {
                    Ralvero.Core.Syst.xml.XML_NODE_AppendAttribute(nodeImpersonation, Ralvero.Core.Syst.xml.XML_ATTR_Create(xmlDoc, CFG_NODE_IMPERSONATION_VALIDACCOUNT, validAccount));
                }
                catch { }

                // The node is returned unattached; ToXmlString adds it to its document.
                return nodeImpersonation;
            }

            #endregion
        }

        #endregion
    }
}
