using System.Collections.Generic;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Ralvero.Core.FwkC;
using Ralvero.Core.Syst;

namespace Ralvero.Core.FwkC.License
{
    /// <summary>
    /// Local License using LocalLicense native code
    /// </summary>
    /// <remarks>
    /// This version use an unmanaged dll by using the DLLImport. With this solution, we don't pass by COM.
    /// So we bypass the long duration needed to launch a COM we faced with the other solution.
    /// </remarks>
    public class LocalLicenseNew
    {
        #region External Functions

        /// <summary>
        /// Update the mac address list of the local computer
        /// </summary>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_UpdateMacList();

        /// <summary>
        /// Test if the local license object is active
        /// </summary>
        /// <param name="nbDays">number of remaining days when active</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_IsActiveLocalLicense(out int nbDays);

        /// <summary>
        /// Test if the local license object is valid for this computer (check mac address)
        /// </summary>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_IsValidLocalLicenseForThisComputer();

        /// <summary>
        /// Create a Local License object 
        /// </summary>
        /// <returns>A pointer on the object</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr LIC_CreateLocalLicense();

        /// <summary>
        /// Import a document and build the corresponding license 
        /// </summary>
        /// <returns>A pointer on properties</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr LIC_ImportLocalLicense();

        /// <summary>
        /// Import a document and build the corresponding license 
        /// </summary>
        /// <param name="path">file path</param>
        /// <param name="fileName">file name</param>
        /// <param name="crypted">only open/close encrypted files if true is passed; if false, the program wait for the user wants to import a crypted file</param>
        /// <returns>A pointer on properties</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr LIC_ImportLocalLicenseEx(string path, string fileName, bool crypted);

        /// <summary>
        /// Import a document and build the corresponding license
        /// </summary>
        /// <param name="licenseStr">the license as a string</param>
        /// <param name="crypted">does the license was saved crypted</param>
        /// <returns></returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr LIC_ImportLocalLicenseEx2(string licenseStr, bool crypted);

        /// <summary>
        /// Save a Local License object 
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="path">file path</param>
        /// <param name="name">file name</param>
        /// <param name="crypted">encrypted file</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_SaveLocalLicense(IntPtr localLic, string path, string name, string pwd, bool crypted);

        /// <summary>
        /// Delete a Local License object 
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_DeleteLocalLicense(IntPtr localLic);

        /// <summary>
        /// Get a string that contain the full license info
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="licenseStr">The license as a text string</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_GetAllLicenses(IntPtr localLic, out IntPtr licenseStr, bool crypted);

        /// <summary>
        /// Delete an unmanaged XML object (new programming method) when using API
        /// </summary>
        /// <param name="data">A pointer on an unmanaged object</param>
        /// <returns>0 (need to be improved)</returns>
        [DllImport("Xml.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int DeleteXMLData(IntPtr data);

        #region License Dll Functions
        /// <summary>
        /// Set the File Info node on the Local License object 
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="projectRef">Project reference</param>
        /// <param name="customerName">Customer name</param>
        /// <param name="licVersion">License version</param>
        /// <param name="updateRule">Update rule</param>
        /// <param name="licType">License type</param>
        /// <param name="creationDate">Creation date</param>
        /// <param name="validationDuration">Validation duration</param>
        /// <param name="expirationDate">Expiration date</param>
        /// <param name="licActive">License active</param>
        /// <param name="localUserName">Local user name</param>
        /// <param name="localComputerName">Local computer name</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_SetLicenseInfo(IntPtr localLic, string projectRef, string customerName,
                                                     string licVersion, string updateRule, string licType,
                                                     string creationDate, string validationDuration,
                                                     string expirationDate, string licActive,
                                                     string localUserName,
                                                     string localComputerName);

        /// <summary>
        /// Set the product info node on the Local License object 
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="code">product code</param>
        /// <param name="msi">product msi</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_SetProductInfo(IntPtr localLic, string code, string msi);

        /// <summary>
        /// Set the Computer info node on the Local License object  
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="computerName">computer name</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_SetComputerInfo(IntPtr localLic, string computerName);

        /// <summary>
        /// Get license info 
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="projectRef">Project reference</param>
        /// <param name="customerName">Customer name</param>
        /// <param name="licVersion">License version</param>
        /// <param name="updateRule">Update rule</param>
        /// <param name="licType">License type</param>
        /// <param name="creationDate">Creation date</param>
        /// <param name="validationDuration">Validation duration</param>
        /// <param name="expirationDate">Expiration date</param>
        /// <param name="licActive">License active</param>
        /// <param name="localUserName">Local user name</param>
        /// <param name="localComputerName">Local computer name</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_GetLicenseInfo(IntPtr localLic, out IntPtr projectRef, out IntPtr customerName,
                                                     out IntPtr licVersion, out IntPtr updateRule, out IntPtr licType,
                                                     out IntPtr creationDate, out IntPtr validationDuration,
                                                     out IntPtr expirationDate, out IntPtr licActive,
                                                     out IntPtr localUserName,
                                                     out IntPtr localComputerName);

        /// <summary>
        /// Get product info 
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="productCode">product code</param>
        /// <param name="msi">product msi</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_GetProductInfo(IntPtr localLic, out IntPtr productCode, out IntPtr msi);

        /// <summary>
        /// Get computer info 
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="name">computer name</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_GetComputerInfo(IntPtr localLic, out IntPtr name);

        /// <summary>
        /// Add a camera in the Local License 
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_AddCamera(IntPtr localLic);

        /// <summary>
        /// Get the number of camera in the Local License 
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="nbCamera">Number of camera</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_GetNbCamera(IntPtr localLic, out int nbCamera);

        /// <summary>
        /// Delete a camera in the Local License 
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="numCamera">The camera number to delete</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_DeleteCamera(IntPtr localLic, int numCamera);

        /// <summary>
        /// Get the number of camera in the Local License 
        /// </summary>
        /// <param name="nbCamera">Number of camera</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_GetInfoNbCameras(out int nbCamera);

        #region General functions : APIs
        /// <summary>
        /// Add an item in the list section of the License object
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="list">name of the list (section) where to store the item</param>
        /// <param name="code">product code</param>
        /// <param name="status">status : base ou optional</param>
        /// <param name="msi">product msi</param>
        /// <param name="value">product value (ul/s : limit number, or number of cameras)</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_AddItemInList(IntPtr localLic, string list, string code, string status, string msi, string value);

        /// <summary>
        /// Get the number of item in the list section of the License object
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="list">name of the list (section) where to store the item</param>
        /// <param name="nbItem">number of item in the list</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_GetNbItemInList(IntPtr localLic, string list, out int nbItem);

        /// <summary>
        /// Get an item info in the list section of the License object
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="list">name of the list (section) where to store the item</param>
        /// <param name="index">index of the item</param>
        /// <param name="code">product code</param>
        /// <param name="status">status : base or optional</param>
        /// <param name="msi">product msi</param>
        /// <param name="value">product value (ul/s : limit number, or number of cameras)</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_GetItemInList(IntPtr localLic, string list, int index, out IntPtr code, out IntPtr status, out IntPtr msi, out IntPtr value);

        /// <summary>
        /// Delete an item in the list section of the Local License
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="list">name of the list (section) where to store the item</param>
        /// <param name="code">product code</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_DeleteItemInList(IntPtr localLic, string list, string code);

        /// <summary>
        /// Get the numbers of Mac Address on the Local License 
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="nbMacAddr">Number of Mac Address</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_GetNbMacAddress(IntPtr localLic, out int nbMacAddr);

        /// <summary>
        /// Get the i th Mav Address store an the License object 
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="macIndex">Mac Address number</param>
        /// <param name="macAddress">Mac address</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_GetMacAddress(IntPtr localLic, int macIndex, out IntPtr macAddress);

        /// <summary>
        /// Add a Mav Address store an the License object 
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="macAddress">Mac address</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_AddMacAddress(IntPtr localLic, string macAddress);

        /// <summary>
        /// Add an item in the list of the i th camera section of the License object 
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="numCamera">camera number</param>
        /// <param name="list">list where to store the item</param>
        /// <param name="code">product code</param>
        /// <param name="status">status : base or optional</param>
        /// <param name="msi">product msi</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_AddItemInListCamera(IntPtr localLic, int numCamera, string list, string code, string status, string msi);

        /// <summary>
        /// Get the number of item in the list of the i th camera section of the License object 
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="numCam">camera number</param>
        /// <param name="list">list where to store the item</param>
        /// <param name="nbItem">the number of item in the list</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_GetNbItemInListCamera(IntPtr localLic, int numCam, string list, out int nbItem);

        /// <summary>
        /// Get an item in the list of the i th camera section of the License object 
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="numCam">camera number</param>
        /// <param name="list">list where to store the item</param>
        /// <param name="index">index of the item</param>
        /// <param name="code">product code</param>
        /// <param name="status">status : base or optional</param>
        /// <param name="msi">product msi</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_GetItemInListCamera(IntPtr localLic, int numCam, string list, int index, out IntPtr code, out IntPtr status, out IntPtr msi);

        /// <summary>
        /// Delete an item in the list of the i th camera section of the License object 
        /// </summary>
        /// <param name="localLic">A pointer on the object</param>
        /// <param name="numCam">camera number</param>
        /// <param name="list">list name</param>
        /// <param name="code">product code</param>
        /// <returns>true or false</returns>
        [DllImport("License.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_DeleteItemInListCamera(IntPtr localLic, int numCam, string list, string code);

        #endregion
        #endregion

        #endregion

        #region Variables
        /// <summary>
        /// File name used for the local license file; callers combine it with a directory before
        /// passing a full path to the file constructor or to Save.
        /// </summary>
        public const string LocalLicenceFileName = "LocalLicense.lic";

        /// <summary>
        /// A pointer on the unmanaged local license object
        /// </summary>
        private IntPtr _pLicense = IntPtr.Zero;

        /// <summary>
        /// Create a custom object LicenseInfo
        /// </summary>
        public LicenseInfo licenseInfo;

        /// <summary>
        /// Creae a custom object MacAddress
        /// </summary>
        public MacAddress macAddress;
        #endregion

        #region Custom classes
        /// <summary>
        /// Define a custom class for license info
        /// </summary>
        public class LicenseInfo
        {
            /// <summary>
            /// Project ref
            /// </summary>
            public string projectRef;
            /// <summary>
            /// Customer name
            /// </summary>
            public string customerName;
            /// <summary>
            /// Liecense version
            /// </summary>
            public string licVersion;
            /// <summary>
            /// Update rule
            /// </summary>
            public string updateRule;
            /// <summary>
            /// Licence type
            /// </summary>
            public string licType;
            /// <summary>
            /// Creation date
            /// </summary>
            public string creationDate;
            /// <summary>
            /// Validation duration
            /// </summary>
            public int validationDuration;
            /// <summary>
            /// Expiration date
            /// </summary>
            public string expirationDate;
            /// <summary>
            /// License active
            /// </summary>
            public bool licActive;
            /// <summary>
            /// Local user name
            /// </summary>
            public string localUserName;
            /// <summary>
            /// Local computer name
            /// </summary>
            public string localComputerName;

            /// <summary>
            /// Constructor with an unmanaged license object
            /// </summary>
            /// <param name="pLicense"></param>
            public LicenseInfo(IntPtr pLicense)
            {
                // Each out pointer below receives a native string owned by the XML library; it has
                // to be copied into a managed string and then released with DeleteXMLData.
                IntPtr pProjectRef;         // Project reference
                IntPtr pCustomerName;       // Customer name
                IntPtr pLicVersion;         // License version
                IntPtr pUpdateRule;         // Update rule
                IntPtr pLicType;            // License type
                IntPtr pCreationDate;       // Creation date
                IntPtr pValidationDuration; // Validation duration
                IntPtr pExpirationDate;     // Expiration date
                IntPtr pLicActive;          // License active
                IntPtr pLocalUserName;      // Local user name
                IntPtr pLocalComputerName;  // Local computer name

                //  Get license information with the unmanaged DLL
                if (LIC_GetLicenseInfo(pLicense, out pProjectRef, out pCustomerName, out pLicVersion, out pUpdateRule,
                    out pLicType, out pCreationDate, out pValidationDuration, out pExpirationDate, out pLicActive, out pLocalUserName, out pLocalComputerName))
                {
                    // Project reference
                    if (pProjectRef != IntPtr.Zero)
                    {
                        // The copy must happen before DeleteXMLData, because the native buffer is
                        // no longer usable once it is released. The same copy-then-release order
                        // is repeated for every field below.
                        Convert.IntPtrToString(pProjectRef, out projectRef);
                        DeleteXMLData(pProjectRef);
                    }
                    else
                        projectRef = null;

                    // Customer name
                    if (pCustomerName != IntPtr.Zero)
                    {
                        // A zero pointer means the field is absent and leaves the member null. No
                        // native call is made for it.
                        Convert.IntPtrToString(pCustomerName, out customerName);
                        DeleteXMLData(pCustomerName);
                    }
                    else
                        customerName = null;

                    // License version
                    if (pLicVersion != IntPtr.Zero)
                    {
                        // If LIC_GetLicenseInfo returns false, none of these branches runs. The
                        // members then keep their type defaults: null for strings, 0 for
                        // validationDuration and false for licActive.
                        Convert.IntPtrToString(pLicVersion, out licVersion);
                        DeleteXMLData(pLicVersion);
                    }
                    else
                        licVersion = null;

                    // Update rule
                    if (pUpdateRule != IntPtr.Zero)
                    {
                        // The update rule is copied as an opaque string, and Save writes it back
                        // unchanged.
                        Convert.IntPtrToString(pUpdateRule, out updateRule);
                        DeleteXMLData(pUpdateRule);
                    }
                    else
                        updateRule = null;

                    // License type
                    if (pLicType != IntPtr.Zero)
                    {
                        // The license type is kept exactly as the native object reports it;
                        // nothing here validates it.
                        Convert.IntPtrToString(pLicType, out licType);
                        DeleteXMLData(pLicType);
                    }
                    else
                        licType = null;

                    // Creation date
                    if (pCreationDate != IntPtr.Zero)
                    {
                        // The creation date stays in the native text form. Save writes it back as
                        // the same string, so no date parsing or reformatting happens in either
                        // direction.
                        Convert.IntPtrToString(pCreationDate, out creationDate);
                        DeleteXMLData(pCreationDate);
                    }
                    else
                        creationDate = null;

                    // Validation duration
                    if (pValidationDuration != IntPtr.Zero)
                    {
                        // The duration comes back as text and is turned into an int. -1 marks "not
                        // present", which is different from 0, the value left when the whole
                        // native call fails.
                        string str;
                        // The string is copied into a local first so that the native buffer can be
                        // released before parsing.
                        Convert.IntPtrToString(pValidationDuration, out str);
                        // The buffer is released before int.Parse runs. An exception from parsing
                        // therefore cannot leak the native string.
                        DeleteXMLData(pValidationDuration);
                        // int.Parse throws FormatException on non-numeric text and
                        // OverflowException on values outside the int range. Either exception
                        // escapes the constructor.
                        if (str != null)
                            validationDuration = int.Parse(str);
                        else
                            validationDuration = -1;
                    }
                    else
                        validationDuration = -1;

                    // Expiration date
                    if (pExpirationDate != IntPtr.Zero)
                    {
                        // The expiration date is kept as text, like the creation date, and is
                        // round-tripped unchanged by Save.
                        Convert.IntPtrToString(pExpirationDate, out expirationDate);
                        DeleteXMLData(pExpirationDate);
                    }
                    else
                        expirationDate = null;

                    // License active
                    if (pLicActive != IntPtr.Zero)
                    {
                        // The active flag is stored natively as text. Only the exact,
                        // case-sensitive value "yes" counts as active.
                        string str;
                        // The flag is copied before the release, following the same order as the
                        // other fields.
                        Convert.IntPtrToString(pLicActive, out str);
                        DeleteXMLData(pLicActive);
                        // Any other text, including "Yes", an empty string or null, gives false.
                        // This matches Save, which writes only "yes" or "no".
                        licActive = (str == "yes");
                    }
                    else
                        licActive = false;

                    // Local computer name
                    if (pLocalComputerName != IntPtr.Zero)
                    {
                        // The computer name read here is informational only. Save never writes it
                        // back and uses Environment.MachineName instead.
                        Convert.IntPtrToString(pLocalComputerName, out localComputerName);   // Local computer name
                        DeleteXMLData(pLocalComputerName);
                    }
                    else
                        localComputerName = null;

                    // User name
                    if (pLocalUserName != IntPtr.Zero)
                    {
                        // The user name read here is likewise replaced on Save by
                        // Environment.UserName, the account running the process.
                        Convert.IntPtrToString(pLocalUserName, out localUserName);           // User name
                        DeleteXMLData(pLocalUserName);
                    }
                    else
                        localUserName = null;
                }
            }

            /// <summary>
            /// Save the object in unmanaged memory
            /// </summary>
            /// <param name="pLicense"></param>
            /// <returns></returns>
            public bool Save(IntPtr pLicense)
            {
                // The flag is turned back into the "yes"/"no" text form that the constructor
                // reads.
                string sActive = "no";
                if (licActive)
                    sActive = "yes";
                // The user and computer names come from the current process, not from the members,
                // so saving stamps the license with whoever saves it. validationDuration is
                // written as decimal text; an absent duration is written as "-1".
                return LIC_SetLicenseInfo(pLicense, projectRef, customerName, licVersion, updateRule,
                    licType, creationDate, validationDuration.ToString(), expirationDate,  sActive, Environment.UserName, Environment.MachineName);
            }
        }

        /// <summary>
        /// Define a custom class for mac addresses
        /// </summary>
        public class MacAddress
        {
            /// <summary>
            /// This list holds the authorised adapter addresses in the order the native object
            /// returns them. Entries whose pointer or string is null are left out, so indexes in
            /// the list may not match native indexes.
            /// </summary>
            public List<string> mac;
            /// <summary>
            /// Builds the address list from the native object. The list is always created, so it is
            /// empty rather than null when nothing can be read.
            /// </summary>
            public MacAddress(IntPtr pLicense)
            {
                mac = new List<string>();
                // If LIC_GetNbMacAddress fails, the loop is skipped. A zero or negative count also
                // produces an empty list.
                int nbMac = -1;
                IntPtr pMacAddr;
                string sMac;

                // The count is read once and the loop relies on it; addresses added natively later
                // are not reflected here.
                if (LIC_GetNbMacAddress(pLicense, out nbMac))
                {
                    for (int i=0; i< nbMac; i++)
                    {
                        // The boolean result of this call is ignored. A failed call is detected
                        // only through a zero pointer, and that entry is skipped.
                        LIC_GetMacAddress(pLicense, i, out pMacAddr);
                        if (pMacAddr != IntPtr.Zero)
                        {
                            // The value is reset for each address so that a null copy result is
                            // not mistaken for the previous address.
                            sMac = "";
                            // The address is copied before release, the same ownership rule as for
                            // the license fields.
                            Convert.IntPtrToString(pMacAddr, out sMac);
                            // Each returned address buffer is released once, right after copying,
                            // whether or not the copy produced a string.
                            DeleteXMLData(pMacAddr);
                            if (sMac != null)
                                mac.Add(sMac);
                        }
                    }
                }
            }
        }
        #endregion

        #region Static functions
        /// <summary>
        /// Static creator
        /// </summary>
        /// <returns>A new instance of the LocalLicense</returns>
        public static LocalLicense CreateLocalLicense()
        {
            // Any exception thrown while constructing is swallowed, and null is returned instead.
            // Callers must check for null.
            try
            {
                // This builds a LocalLicense, not a LocalLicenseNew.
                LocalLicense lLic = new LocalLicense();
                return lLic;
            }
            catch
            {
                // The cause of the failure is discarded; only null reaches the caller.
                return null;
            }
        }
        #endregion

        #region Constructor and Destructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public LocalLicenseNew()
        {
            // Create the unmanaged object. We will need to call a new fct to free it
            // when don't use this object any more.
            _pLicense = LIC_CreateLocalLicense();
            // The info and address snapshots are read from the native object at construction.
            // Later native changes do not update them, but Save pushes licenseInfo back.
            licenseInfo = new LicenseInfo(_pLicense);
            // The address list is read only here; Save never writes it back from this list.
            macAddress  = new MacAddress(_pLicense);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pLicense">The local license unmanaged pointer</param>
        public LocalLicenseNew(IntPtr pLicense)
        {
            // This instance takes over the pointer. Dispose frees it, so the caller must not free
            // it again or share it with another instance that is also disposed.
            _pLicense = pLicense;
            // The fields are read at once from the supplied pointer. A zero pointer is passed
            // straight to the native getters.
            licenseInfo = new LicenseInfo(_pLicense);
            macAddress = new MacAddress(_pLicense);
        }

        /// <summary>
        /// Constructor that import the license from file
        /// </summary>
        /// <param name="fileName">File name path</param>
        /// <param name="crypted">Test if file is encrypted or not</param>
        public LocalLicenseNew(string fileName, bool crypted)
        {
            // The native import takes the directory and the file name separately, so the full path
            // is split here. For "C:\\lic\\LocalLicense.lic" this gives "C:\\lic" and
            // "LocalLicense.lic". With a bare file name the directory part is an empty string.
            _pLicense = LIC_ImportLocalLicenseEx(Path.GetDirectoryName(fileName), Path.GetFileName(fileName), crypted);
            // The license fields are read from whatever pointer the import returned. Nothing here
            // checks whether the import succeeded.
            licenseInfo = new LicenseInfo(_pLicense);
            macAddress = new MacAddress(_pLicense);
        }
        #endregion

        #region Methodes

        /// <summary>
        /// Save a license in a file
        /// </summary>
        /// <param name="fileName">File name path to save the license</param>
        /// <param name="crypted">Encrypt the file or not</param>
        public bool Save(string fileName, bool crypted)
        {
            // The password text is built from the current local month, day and hour, each written
            // as two digits. For example, 7 March at 09:xx gives "03P107P209P3X". It is encrypted
            // before being passed to the native save.
            string cryptPassword = (System.DateTime.Now.Month).ToString("00") + "P1" + (System.DateTime.Now.Day).ToString("00") + "P2" + (System.DateTime.Now.Hour).ToString("00") + "P3X";
            // The managed license fields must be pushed into the native object first; otherwise
            // the file would hold the values from the last import or creation.
            bool bSaveOK = true;
            // Generic part of the license
            if (!licenseInfo.Save(_pLicense))
                bSaveOK = false;
            // If writing the fields into the native object fails, nothing is written to disk.
            if (!bSaveOK)
                return false;
            // The path is split into directory and file name for the native call, as on import.
            // The returned flag is the only indication of success.
            return (LIC_SaveLocalLicense(_pLicense, Path.GetDirectoryName(fileName),
                                Path.GetFileName(fileName), Cryptography.EncryptString(cryptPassword),
                                crypted));
        }

        /// <summary>
        /// Destructure to free the unmanaged memory
        /// </summary>
        public void Dispose()
        {
            // The native object is released only when one is held.
            if (_pLicense != IntPtr.Zero)
                LIC_DeleteLocalLicense(_pLicense);
            // Resetting the pointer makes a second Dispose call a no-op instead of deleting the
            // same native object twice. The instance must not be used for native calls afterwards.
            _pLicense = IntPtr.Zero;
        }

        #endregion
    }
}
