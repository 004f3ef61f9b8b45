/*
 * Class to easily import license infos and to check if a camera or option is allowed.
 *
 * */

using System;
using Ralvero.Core.Syst;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Ralvero.Core.Types;

namespace Ralvero.Core.FwkC.License {
	/// <summary>
	/// Classe pour les licences
	/// </summary>
	public class LocalLicense {

		/// <summary>
		/// Wraps one native license object from License.dll behind the IntPtr handle kept in this
		/// field, and lets callers read and edit its license header, product and computer info,
		/// cameras, MAC addresses and named item lists. The handle comes from a constructor or
		/// static factory: a new empty license, an import from a file, an import from a string, or
		/// the default import. Every instance method then passes that same handle to a LIC_
		/// function. Each string the native side hands back through an out IntPtr is read with
		/// Convert.IntPtrToString and then given to DeleteXMLData from Xml.dll. Dispose is a plain
		/// public method that releases the handle, so callers must call it themselves.
		/// </summary>
		private IntPtr _myLocalClass;

		//***** DLL import

		[DllImport("License.dll",
				   CharSet = CharSet.Ansi,
				   CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_UpdateMacList();


        /// <summary>
        /// Static check that takes no handle; the native side decides which license it looks at and
        /// reports a day count through nbDays.
        /// </summary>
        [DllImport("License.dll",
                   CharSet = CharSet.Ansi,
                   CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_IsActiveLocalLicense(out int nbDays);

        [DllImport("License.dll",
                   CharSet = CharSet.Ansi,
                   CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_IsValidLocalLicenseForThisComputer();

        /// <summary>
        /// Returns the handle of a new, empty native license; the parameterless constructor stores
        /// it without checking for IntPtr.Zero.
        /// </summary>
        [DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr LIC_CreateLocalLicense();

		/// <summary>
		/// Argument-less import whose result ImportLocalLicense() treats as failed when it is
		/// IntPtr.Zero.
		/// </summary>
		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr LIC_ImportLocalLicense();

		/// <summary>
		/// Takes the directory and the bare file name separately, which is why the file constructor
		/// splits its path first; CharSet.Ansi marshals both as ANSI strings.
		/// </summary>
		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr LIC_ImportLocalLicenseEx(string path, string fileName, bool crypted);
        /// <summary>
        /// Builds a license from license text held in memory rather than from a file; crypted is
        /// passed through unchanged.
        /// </summary>
        [DllImport("License.dll",
                	CharSet = CharSet.Ansi,
                	CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr LIC_ImportLocalLicenseEx2(string licenseStr, bool crypted);

        /// <summary>
        /// Writes the license to path and name; pwd is the encrypted text built in
        /// SaveLocalLicense.
        /// </summary>
        [DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_SaveLocalLicense(IntPtr localLic, string path, string name, string pwd, bool crypted);

		/// <summary>
		/// Supprime la License locale
		/// </summary>
		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_DeleteLocalLicense(IntPtr localLic);

		/// <summary>
		/// Hands back the whole license as one native string through licenseStr; GetLocalLicenseStr
		/// reads it and then releases it with DeleteXMLData.
		/// </summary>
		[DllImport("License.dll",
				   CharSet = CharSet.Ansi,
				   CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_GetAllLicenses(IntPtr localLic, out IntPtr licenseStr, bool crypted);

		/// <summary>
		/// Receives every native string buffer this class gets from License.dll, always after that
		/// string has been read; its int result is ignored by every caller here.
		/// </summary>
		[DllImport("Xml.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern int DeleteXMLData(IntPtr data);


		/// <summary>
		/// All header fields travel as strings, so SetLicenseInfo turns the duration and the active
		/// flag into text before calling this.
		/// </summary>
		[DllImport("License.dll",
				   CharSet = CharSet.Ansi,
				   CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_SetLicenseInfo(IntPtr localLic, string projectRef, string customerName, string licVersion, string updateRule, string licType,
				string creationDate, string validationDuration, string expirationDate, string licActive, string localUserName, string localComputerName);

        [DllImport("License.dll",
                   CharSet = CharSet.Ansi,
                   CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_SetProductInfo(IntPtr localLic, string code, string msi);

        [DllImport("License.dll",
                   CharSet = CharSet.Ansi,
                   CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_SetComputerInfo(IntPtr localLic, string computerName);

		/// <summary>
		/// Fills eleven separate native strings; a caller must pass each non-zero pointer to
		/// DeleteXMLData, as GetLicenseInfo and GetLicenseType both do.
		/// </summary>
		[DllImport("License.dll",
				   CharSet = CharSet.Ansi,
				   CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_GetLicenseInfo(IntPtr localLic,
				out IntPtr projectRef,
				out IntPtr customerName,
				out IntPtr localLicVersion,
				out IntPtr updateRule,
				out IntPtr licenceType,
				out IntPtr creationDate,
				out IntPtr validationDuration,
				out IntPtr expirationDate,
				out IntPtr licActive,
				out IntPtr localUserName,
				out IntPtr localComputerName);

		[DllImport("License.dll",
				   CharSet = CharSet.Ansi,
				   CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_GetProductInfo(IntPtr localLic, out IntPtr productCode, out IntPtr msi);

        [DllImport("License.dll",
                   CharSet = CharSet.Ansi,
                   CallingConvention = CallingConvention.Cdecl)]
        private static extern bool LIC_GetComputerInfo(IntPtr localLic, out IntPtr name);

		/// <summary>
		/// Adds a camera entry to the license held by localLic; the success flag is returned
		/// unchanged by AddCamera.
		/// </summary>
		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_AddCamera(IntPtr localLic);

		/// <summary>
		/// Reports the camera count through nbCamera; GetNbCamera uses the value only when this
		/// returns true.
		/// </summary>
		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_GetNbCamera(IntPtr localLic, out int nbCamera);

		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_DeleteCamera(IntPtr localLic, int numCamera);

		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_GetInfoNbCameras(out int nbCamera);

		/// <summary>
		/// The list argument names which list in the license to change; the names used in this
		/// class are "OptionList", "GrabberList" and "DataList".
		/// </summary>
		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_AddItemInList(IntPtr localLic, string list, string code, string status, string msi, string value);

		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_GetNbItemInList(IntPtr localLic, string list, out int nbItem);

		/// <summary>
		/// Returns the four fields of item index of the named list as native strings, each of which
		/// must be read and then released.
		/// </summary>
		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_GetItemInList(IntPtr localLic, string list, int index, out IntPtr code, out IntPtr status, out IntPtr msi, out IntPtr value);

		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_DeleteItemInList(IntPtr localLic, string list, string code);

		/// <summary>
		/// MAC address count of the license, read the same way as the camera and item counts.
		/// </summary>
		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_GetNbMacAddress(IntPtr localLic, out int nbMacAddr);

		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_GetMacAddress(IntPtr localLic, int macIndex, out IntPtr macAddress);


		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_AddMacAddress(IntPtr localLic, string macAddress);


		/// <summary>
		/// Per-camera lists hold three fields per item (code, status, msi) with no value field,
		/// unlike the license-wide lists.
		/// </summary>
		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_AddItemInListCamera(IntPtr localLic, int numCamera, string list, string code, string status, string msi);

		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_GetNbItemInListCamera(IntPtr localLic, int numCam, string list, out int nbItem);

		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_GetItemInListCamera(IntPtr localLic, int numCam, string list, int index, out IntPtr code, out IntPtr status, out IntPtr msi);

		[DllImport("License.dll",
					CharSet = CharSet.Ansi,
					CallingConvention = CallingConvention.Cdecl)]
		private static extern bool LIC_DeleteItemInListCamera(IntPtr localLic, int numCam, string list, string code);


		//***********************************************************
		// Public Static Methods


		public const string LocalLicenceFileName = "LocalLicense.lic";


		/// <summary>
		/// Permet de mettre à jour les adresses Mac dans la licence
		/// </summary>
		public static bool UpdateMacList() {
			// Static pass-through; it needs no LocalLicense instance and no handle.
			return LIC_UpdateMacList();
		}


        /// <summary>
        /// Permet de savoir si la licence est activée
        /// </summary>
        public static bool IsActiveLocalLicense(out int nbDays) {
            // nbDays is whatever the native call writes; the bool result is returned as is.
            return LIC_IsActiveLocalLicense(out nbDays);
        }

        /// <summary>
        /// Permet de savoir si la licence est valide
        /// </summary>
        public static bool IsValidLocalLicenseForThisComputer() {
            return LIC_IsValidLocalLicenseForThisComputer();
        }

        //***********************************************************
        //***********************************************************
        /// <summary>
        ///  Constructor
        ///  Create license
        /// </summary>
        public LocalLicense() {
			// The handle stays owned by this object until Dispose hands it to
			// LIC_DeleteLocalLicense.
			_myLocalClass = LIC_CreateLocalLicense();
		}


		/// <summary>
		/// Call this last: the field keeps its old value, and every other method passes that same
		/// handle to License.dll.
		/// </summary>
		public void Dispose()
		{
            if (_myLocalClass != null)
                LIC_DeleteLocalLicense(_myLocalClass);
        }

		//***********************************************************
		//***********************************************************
		public IntPtr getLocalClass() {
			return _myLocalClass;
		}

		//***********************************************************
		//***********************************************************
		private void SetLocalClass(IntPtr localLic) {
			_myLocalClass = localLic;
		}

		//***********************************************************
		//***********************************************************
		public LocalLicense(IntPtr localPtr) {
			_myLocalClass = localPtr;
		}

		/// <summary>
		/// Constructor
		/// Create license from file
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="crypted"></param>
		public LocalLicense(string fileName, bool crypted) {

			string path = "";
			string name = "";

			path = Path.GetDirectoryName(fileName);
			name = Path.GetFileName(fileName);

			// Unlike ImportLocalLicense(), no IntPtr.Zero check is made here, so a failed import
			// still produces an object.
			_myLocalClass = LIC_ImportLocalLicenseEx(path, name, crypted);
		}


		//***********************************************************
		//***********************************************************
		public string GetLocalLicenseStr(bool crypted) {


			// The empty start value is always replaced, either by the text read from licenseXml or
			// by null.
			string licenseStr = "";
			IntPtr licenseXml;

			// The bool result is not looked at; only a non-zero pointer counts as success.
			LIC_GetAllLicenses(_myLocalClass, out licenseXml, crypted);

			// Reads the text before releasing the buffer, because DeleteXMLData gives the native
			// memory back and it cannot be read after that.
			if (licenseXml != IntPtr.Zero) {
				Convert.IntPtrToString(licenseXml, out licenseStr);
				DeleteXMLData(licenseXml);
			}
			else {
				licenseStr = null;
			}

			return licenseStr;
		}

		//***********************************************************
		//***********************************************************
		public static LocalLicense CreateLocalLicense() {
			return (new LocalLicense());
		}


		/// <param name="fileName"></param>
		/// <param name="crypted"></param>
		public static LocalLicense ImportLocalLicense(string fileName, bool crypted) {
			return (new LocalLicense(fileName, crypted));
		}


		/// <param name="licenseStr"></param>
		/// <param name="crypted"></param>
		public static LocalLicense ImportLocalLicenseFromStr(string licenseStr, bool crypted) {
			return(new LocalLicense(LIC_ImportLocalLicenseEx2(licenseStr, crypted)));
		}

		//***********************************************************
		//***********************************************************
		public static LocalLicense ImportLocalLicense() {

			// The only import path here that turns failure into an exception; it throws before any
			// LocalLicense is built.
			IntPtr myLocalPtr = LIC_ImportLocalLicense();

			if (myLocalPtr == IntPtr.Zero) {
				throw (new Exception("Unable to access Licence file"));
			}

			return (new LocalLicense(myLocalPtr));
		}


		//***********************************************************
		//***********************************************************
		public bool SaveLocalLicense(string fileName, bool crypted) {

			string path = "";
			string name = "";

			// Same split as the file constructor, since LIC_SaveLocalLicense also takes the
			// directory and the file name separately.
			path = Path.GetDirectoryName(fileName);
			name = Path.GetFileName(fileName);

			// Built from the current local month, day and hour, each padded to two digits by
			// ToString("00") (March gives 03, hour 7 gives 07) with fixed letter groups between
			// them, so the text differs from one hour to the next.
			string pwd = DateTime.Now.Month.ToString("00") + "CI" + DateTime.Now.Day.ToString("00") + "TI" + DateTime.Now.Hour.ToString("00") + "LOG";
            // Only the output of Cryptography.EncryptString is passed to the native save, never
            // the plain text.
            pwd = Ralvero.Core.Syst.Cryptography.EncryptString(pwd);

			return (LIC_SaveLocalLicense(_myLocalClass, path, name, pwd, crypted));
		}

		//***********************************************************
		//***********************************************************
		public bool SetLicenseInfo(string projectRef, string customerName, string licVersion, string updateRule, string licType, string creationDate,
				int validationDuration, string expirationDate,
				bool licActive) {

			// The integer becomes its decimal text, for example 30 becomes "30", because the
			// native setter takes only strings.
			string localValidationDuration = validationDuration.ToString();
			string localLicActive;

			// The flag travels as "yes" or "no"; GetLicenseInfo maps exactly "yes" back to true.
			if (licActive == true)
				localLicActive = "yes";
			else
				localLicActive = "no";

			// The user and computer names are always taken from System.Environment for the current
			// process, not from the caller, so they record who wrote the info.
			return (LIC_SetLicenseInfo(_myLocalClass, projectRef, customerName, licVersion, updateRule, licType, creationDate,
										localValidationDuration, expirationDate, localLicActive, System.Environment.UserName, System.Environment.MachineName));
		}

        //***********************************************************
        //***********************************************************
        public bool SetProductInfo(string code, string msi) {
            return (LIC_SetProductInfo(_myLocalClass, code, msi));
        }

        //***********************************************************
        //***********************************************************
        public bool SetComputerInfo(string computerName) {
            return (LIC_SetComputerInfo(_myLocalClass, computerName));
        }

		//***********************************************************
		//***********************************************************
		public bool GetLicenseInfo(out string projectRef, out string customerName, out string licVersion, out string updateRule, out string licType, out string creationDate,
				out int validationDuration, out string expirationDate,
				out bool licActive, out string localUserName, out string localComputerName) {


			IntPtr projectRefPtr;
			IntPtr customerNamePtr;
			IntPtr licenseVersionPtr;
			IntPtr updateRulePtr;
			IntPtr licenseTypePtr;
			IntPtr creationDatePtr;
			IntPtr validationDurationPtr;
			IntPtr expirationDatePtr;
			IntPtr licActivePtr;
			IntPtr localUserNamePtr;
			IntPtr localComputerNamePtr;
			string localValidationDuration;
			string localLicActive;

			// Every one of the eleven pointers is released below, whether or not its value is
			// needed.
			bool result = LIC_GetLicenseInfo(_myLocalClass, out projectRefPtr, out customerNamePtr, out licenseVersionPtr, out updateRulePtr, out licenseTypePtr,
												out creationDatePtr, out validationDurationPtr, out expirationDatePtr, out licActivePtr, out localUserNamePtr, out localComputerNamePtr);

			if (projectRefPtr != IntPtr.Zero) {
				Convert.IntPtrToString(projectRefPtr, out projectRef);
				DeleteXMLData(projectRefPtr);
			}
			else {
				projectRef = null;
			}
			if (customerNamePtr != IntPtr.Zero) {
				Convert.IntPtrToString(customerNamePtr, out customerName);
				DeleteXMLData(customerNamePtr);
			}
			else {
				customerName = null;
			}
			if (licenseVersionPtr != IntPtr.Zero) {
				Convert.IntPtrToString(licenseVersionPtr, out licVersion);
				DeleteXMLData(licenseVersionPtr);
			}
			else {
				licVersion = null;
			}
			if (updateRulePtr != IntPtr.Zero) {
				Convert.IntPtrToString(updateRulePtr, out updateRule);
				DeleteXMLData(updateRulePtr);
			}
			else {
				updateRule = null;
			}
			if (licenseTypePtr != IntPtr.Zero) {
				Convert.IntPtrToString(licenseTypePtr, out licType);
				DeleteXMLData(licenseTypePtr);
			}
			else {
				licType = null;
			}
			if (creationDatePtr != IntPtr.Zero) {
				Convert.IntPtrToString(creationDatePtr, out creationDate);
				DeleteXMLData(creationDatePtr);
			}
			else {
				creationDate = null;
			}
			if (validationDurationPtr != IntPtr.Zero) {
				Convert.IntPtrToString(validationDurationPtr, out localValidationDuration);
				DeleteXMLData(validationDurationPtr);
			}
			else {
				localValidationDuration = null;
			}
			if (expirationDatePtr != IntPtr.Zero) {
				Convert.IntPtrToString(expirationDatePtr, out expirationDate);
				DeleteXMLData(expirationDatePtr);
			}
			else {
				expirationDate = null;
			}
			if (licActivePtr != IntPtr.Zero) {
				Convert.IntPtrToString(licActivePtr, out localLicActive);
				DeleteXMLData(licActivePtr);
			}
			else {
				localLicActive = null;
			}
			// The computer name and user name are read in the reverse order of the native
			// parameters; each branch is separate, so the order does not change the result.
			if (localComputerNamePtr != IntPtr.Zero) {
				Convert.IntPtrToString(localComputerNamePtr, out localComputerName);
				DeleteXMLData(localComputerNamePtr);
			}
			else {
				localComputerName = null;
			}
			if (localUserNamePtr != IntPtr.Zero) {
				Convert.IntPtrToString(localUserNamePtr, out localUserName);
				DeleteXMLData(localUserNamePtr);
			}
			else {
				localUserName = null;
			}

			// Parsing happens after all buffers are released, so text that is not an integer (such
			// as "") makes Int32.Parse throw without losing any native memory.
			if (localValidationDuration != null) {
				validationDuration = Int32.Parse(localValidationDuration);
			}
			else {
				validationDuration = -1;
			}

			// A case-sensitive comparison, so "Yes" or null both give false.
			if (localLicActive == "yes") {
				licActive = true;
			}
			else {
				licActive = false;
			}

			return result;
		}

		//***********************************************************
		//***********************************************************
		public string GetVersionInfo() {

			// The empty start values are overwritten by GetProductInfo.
			string productCode = "";
			string msi = "";

			// Returns the product code from the product info, not a license version field, and
			// null when GetProductInfo reports failure.
			if (GetProductInfo(out productCode, out msi))
				return productCode;
			else
				return null;
		}


        //***********************************************************
        //***********************************************************
        public bool GetLicenseType(out string licVersion,
									out string licType,
                                    out int validationDuration,
                                    out bool licActive) {


			// Asks for the same eleven native fields as GetLicenseInfo but returns only four of
			// them to the caller.
			string localValidationDuration;
			string localLicActive;
			IntPtr projectRef;
			IntPtr customerName;
			IntPtr licVersionPtr;
			IntPtr updateRule;
			IntPtr licenseTypePtr;
			IntPtr creationDate;
			IntPtr expirationDate;
			IntPtr licActivePtr;
			IntPtr localUserName;
			IntPtr localComputerName;
			IntPtr validationDurationPtr;

            bool result = LIC_GetLicenseInfo(_myLocalClass,
											out projectRef,
											out customerName,
											out licVersionPtr,
											out updateRule,
											out licenseTypePtr,
											out creationDate,
											out validationDurationPtr,
											out expirationDate,
											out licActivePtr,
											out localUserName,
											out localComputerName);

            // The seven fields this method does not return are released straight away without
            // being read, so that their buffers are still handed back.
            if (projectRef != IntPtr.Zero)			DeleteXMLData(projectRef);
            if (customerName != IntPtr.Zero)		DeleteXMLData(customerName);
            if (updateRule != IntPtr.Zero)			DeleteXMLData(updateRule);
            if (creationDate != IntPtr.Zero)		DeleteXMLData(creationDate);
            if (expirationDate != IntPtr.Zero)      DeleteXMLData(expirationDate);
            if (localComputerName != IntPtr.Zero)	DeleteXMLData(localComputerName);
            if (localUserName != IntPtr.Zero)       DeleteXMLData(localUserName);

            if (licVersionPtr != IntPtr.Zero) {
                Convert.IntPtrToString(licVersionPtr, out licVersion);
                DeleteXMLData(licVersionPtr);
            }
            else {
                licVersion = null;
            }
            if (licenseTypePtr != IntPtr.Zero) {
				Convert.IntPtrToString(licenseTypePtr, out licType);
				DeleteXMLData(licenseTypePtr);
			}
			else {
				licType = null;
			}
			if (validationDurationPtr != IntPtr.Zero) {
				Convert.IntPtrToString(validationDurationPtr, out localValidationDuration);
				DeleteXMLData(validationDurationPtr);
			}
			else {
				localValidationDuration = null;
			}
			if (licActivePtr != IntPtr.Zero) {
				Convert.IntPtrToString(licActivePtr, out localLicActive);
				DeleteXMLData(licActivePtr);
			}
			else {
				localLicActive = null;
			}

			// Same rules as GetLicenseInfo: no text gives -1, and text that is not an integer
			// makes int.Parse throw.
			if (localValidationDuration != null) {
				validationDuration = int.Parse(localValidationDuration);
			}
			else {
				validationDuration = -1;
			}

			if (localLicActive == "yes") {
				licActive = true;
			}
			else {
				licActive = false;
			}

			return result;
		}


        //***********************************************************
        //***********************************************************
        public Ralvero.Core.Types.ProductType GetProductName() {

            string productCode = "";
            string msi = "";

            // A failed native call gives ProductType_Unknown(); otherwise the product code alone
            // decides the ProductType.
            if (!GetProductInfo(out productCode, out msi))
                return Ralvero.Core.Types.ProductType.ProductType_Unknown();
            else
                return Ralvero.Core.Types.ProductType.ProductTypeFromProductCode(productCode);
        }


        //***********************************************************
        //***********************************************************
        /// <param name="productCode"></param>
        /// <param name="msi"></param>
        public bool GetProductInfo(out string productCode, out string msi) {

            IntPtr productCodePtr;
            IntPtr msiPtr;

            // The outputs start as "", so a zero native pointer leaves "" rather than null, unlike
            // GetLicenseInfo.
            productCode = "";
            msi = "";

            bool result = LIC_GetProductInfo(_myLocalClass, out productCodePtr, out msiPtr);
            if (productCodePtr != IntPtr.Zero) {
				Convert.IntPtrToString(productCodePtr, out productCode);
				DeleteXMLData(productCodePtr);
            }
            if (msiPtr != IntPtr.Zero) {
				Convert.IntPtrToString(msiPtr, out msi);
				DeleteXMLData(msiPtr);
			}

            // The native result is returned even when one or both strings came back empty.
            return result;
        }

        //***********************************************************
        //***********************************************************
        /// <param name="name"></param>
        public bool GetComputerInfo(out string name) {

            IntPtr namePtr;

            // Starts as "", so a zero pointer gives an empty name and not null.
            name = "";

            bool result = LIC_GetComputerInfo(_myLocalClass, out namePtr);
            if (namePtr != IntPtr.Zero) {
                Convert.IntPtrToString(namePtr, out name);
                DeleteXMLData(namePtr);
            }

            return result;
        }

        //***********************************************************
        //***********************************************************
        public bool AddCamera() {
			// The success flag comes straight from the native call; no camera count is kept on the
			// managed side.
			return (LIC_AddCamera(_myLocalClass));
		}

		//***********************************************************
		//***********************************************************
		public int GetNbCamera() {
			// -1 marks failure, so a caller can tell a failed call apart from a license with zero
			// cameras.
			int nbCam = -1;

			if (LIC_GetNbCamera(_myLocalClass, out nbCam))
				return nbCam;
			else
				return (-1);
		}


		//***********************************************************
		//***********************************************************
		public bool DeleteCamera(int numCamera) {

			// The camera number is passed through as given; no range check is made here.
			return (LIC_DeleteCamera(_myLocalClass, numCamera));
		}


		//***********************************************************
		//***********************************************************
		public bool AddItemInList(string list, string code, string status, string msi, string value) {

			// Adds one item with all four fields to the list named by list, for example
			// "OptionList" for IsOptionAvailable to find.
			return (LIC_AddItemInList(_myLocalClass, list, code, status, msi, value));
		}

		//***********************************************************
		//***********************************************************
		public int GetNbItemInList(string list) {

			// Returns -1 when the native call fails, so -1 means failure and 0 means an empty
			// list.
			int nbItem = -1;

			if (LIC_GetNbItemInList(_myLocalClass, list, out nbItem))
				return nbItem;
			else
				return (-1);
		}


		//***********************************************************
		//***********************************************************
		public bool GetItemInList(string list, int index, out string code, out string status, out string msi, out string value) {

			IntPtr codePtr;
			IntPtr statusPtr;
			IntPtr msiPtr;
			IntPtr valuePtr;

			// Outputs start as "" so that any field whose native pointer is zero comes back empty
			// instead of null.
			code = "";
			msi = "";
			status = "";
			value = "";

			// The index is forwarded unchecked; valid indexes run from 0 to GetNbItemInList(list)
			// - 1.
			bool result = LIC_GetItemInList(_myLocalClass, list, index, out codePtr, out statusPtr, out msiPtr, out valuePtr);
			if (codePtr != IntPtr.Zero) {
				Convert.IntPtrToString(codePtr, out code);
				DeleteXMLData(codePtr);
			}
			if (statusPtr != IntPtr.Zero) {
				Convert.IntPtrToString(statusPtr, out status);
				DeleteXMLData(statusPtr);
			}
			if (msiPtr != IntPtr.Zero) {
                Convert.IntPtrToString(msiPtr, out msi);
				DeleteXMLData(msiPtr);
			}
			if (valuePtr != IntPtr.Zero) {
				Convert.IntPtrToString(valuePtr, out value);
				DeleteXMLData(valuePtr);
			}

			return result;
		}

		//***********************************************************
		//***********************************************************
		public bool DeleteItemInList(string list, string code) {
			// Items are chosen by code rather than by index.
			return (LIC_DeleteItemInList(_myLocalClass, list, code));
		}


		public bool AddItemInListCamera(int indice, string list, string code, string status, string msi) {
			// indice picks the camera and list picks the list inside that camera; no value field
			// exists at this level.
			return (LIC_AddItemInListCamera(_myLocalClass, indice, list, code, status, msi));
		}

		//***********************************************************
		//***********************************************************
		public int GetNbItemInListCamera(int indice, string list) {
			// Returns -1 on native failure, the same way as the license-wide count.
			int nbItem = -1;

			if (LIC_GetNbItemInListCamera(_myLocalClass, indice, list, out nbItem))
				return nbItem;
			else
				return (-1);
		}


		//***********************************************************
		//***********************************************************
		public bool GetItemInListCamera(int indice, string list, int index, out string code, out string status, out string msi) {

			IntPtr codePtr;
			IntPtr statusPtr;
			IntPtr msiPtr;

			// Empty defaults, so zero native pointers give "" rather than null.
			code = "";
			status = "";
			msi = "";

			bool result = LIC_GetItemInListCamera(_myLocalClass, indice, list, index, out codePtr, out statusPtr, out msiPtr);
			if (codePtr != IntPtr.Zero) {
				Convert.IntPtrToString(codePtr, out code);
				DeleteXMLData(codePtr);
			}
			if (statusPtr != IntPtr.Zero) {
				Convert.IntPtrToString(statusPtr, out status);
				DeleteXMLData(statusPtr);
			}
			if (msiPtr != IntPtr.Zero) {
				Convert.IntPtrToString(msiPtr, out msi);
				DeleteXMLData(msiPtr);
			}

			return result;
		}

		//***********************************************************
		//***********************************************************
		public bool DeleteItemInListCamera(int indice, string list, string code) {
			// Removes the item with this code from the given camera's list.
			return (LIC_DeleteItemInListCamera(_myLocalClass, indice, list, code));
		}




		//***********************************************************
		//***********************************************************
		public int GetNbMacAddress() {

			// Returns -1 on failure, keeping that value apart from a valid count of zero.
			int nbMacAddr = -1;

			if (LIC_GetNbMacAddress(_myLocalClass, out nbMacAddr))
				return nbMacAddr;
			else
				return (-1);
		}


		//***********************************************************
		//***********************************************************
		public bool GetMacAddress(int macIndex, out string macAddress) {
			IntPtr macAddressPtr;

			// Starts as "", so a zero pointer returns an empty address together with the native
			// result.
			macAddress = "";
			bool result = LIC_GetMacAddress(_myLocalClass, macIndex, out macAddressPtr);
			if (macAddressPtr != IntPtr.Zero) {
				Convert.IntPtrToString(macAddressPtr, out macAddress);
				DeleteXMLData(macAddressPtr);
			}

			return result;
		}


		//***********************************************************
		//***********************************************************
		public bool AddMacAddress(string macAddress) {

			// The address text is passed as is; any format check happens on the native side.
			return (LIC_AddMacAddress(_myLocalClass, macAddress));
		}



		//***********************************************************
		//***********************************************************
		public bool IsOptionAvailable(string optionCode)
		{
			// If the count call leaves nbItem at zero or below, the loop does not run and the
			// method returns false.
			int nbItem = -1;

			// The bool result of the count call is ignored; only nbItem controls the loop.
			LIC_GetNbItemInList(_myLocalClass, "OptionList", out nbItem);
			for (int ii = 0; ii < nbItem; ii++) {
				string option = "";
				string status = "";
				string msi = "";
				string value = "";
				IntPtr opPtr;
				IntPtr stPtr;
				IntPtr msPtr;
				IntPtr vlPtr;

				// All four fields are read and released even though only the code is compared, so
				// that no buffer is left behind.
				LIC_GetItemInList(_myLocalClass, "OptionList", ii, out opPtr, out stPtr, out msPtr, out vlPtr);
				if (opPtr != IntPtr.Zero)
				{
					Convert.IntPtrToString(opPtr, out option);
					DeleteXMLData(opPtr);
				}
				if (stPtr != IntPtr.Zero)
				{
					Convert.IntPtrToString(stPtr, out status);
					DeleteXMLData(stPtr);
				}
				if (msPtr != IntPtr.Zero)
				{
					Convert.IntPtrToString(msPtr, out msi);
					DeleteXMLData(msPtr);
				}
				if (vlPtr != IntPtr.Zero)
				{
					Convert.IntPtrToString(vlPtr, out value);
					DeleteXMLData(vlPtr);
				}

				// Case-sensitive code match; the status field is never looked at, so an item
				// counts whatever its status. The first match returns at once, after that item's
				// buffers are already released.
				if (option == optionCode)
				{
					return true;
				}
			}
			return false;
		}

		//***********************************************************
		//***********************************************************
		public List<string> GetOptionList() {

			// Collects the code of every "OptionList" item in list order, for example ["A", "B"]
			// for two items.
			List<string> options = new List<string>();
			int nbItem = -1;

			LIC_GetNbItemInList(_myLocalClass, "OptionList", out nbItem);
			for (int ii = 0; ii < nbItem; ii++) {
				string option = "";
				string status = "";
				string msi = "";
				string value = "";
				IntPtr opPtr;
				IntPtr stPtr;
				IntPtr msPtr;
				IntPtr vlPtr;

				LIC_GetItemInList(_myLocalClass, "OptionList", ii, out opPtr, out stPtr, out msPtr, out vlPtr);
				if (opPtr != IntPtr.Zero) {
					Convert.IntPtrToString(opPtr, out option);
					DeleteXMLData(opPtr);
				}
				if (stPtr != IntPtr.Zero) {
					Convert.IntPtrToString(stPtr, out status);
					DeleteXMLData(stPtr);
				}
				if (msPtr != IntPtr.Zero) {
					Convert.IntPtrToString(msPtr, out msi);
					DeleteXMLData(msPtr);
				}
				if (vlPtr != IntPtr.Zero) {
					Convert.IntPtrToString(vlPtr, out value);
					DeleteXMLData(vlPtr);
				}

				// An item whose code pointer is zero still adds an entry, the empty string,
				// because option starts as "".
				options.Add(option);
			}
			return options;
		}

		//***********************************************************
		//***********************************************************
		public bool IsGrabberAvailable(string grabberCode) {

			// Same scan as IsOptionAvailable, but over "GrabberList"; a count of zero or less
			// gives false.
			int nbItem = -1;

			LIC_GetNbItemInList(_myLocalClass, "GrabberList", out nbItem);
			for (int ii = 0; ii < nbItem; ii++) {
				string grabber = "";
				string status = "";
				string msi = "";
				string value = "";
				IntPtr grPtr;
				IntPtr stPtr;
				IntPtr msPtr;
				IntPtr vlPtr;

				LIC_GetItemInList(_myLocalClass, "GrabberList", ii, out grPtr, out stPtr, out msPtr, out vlPtr);
				if (grPtr != IntPtr.Zero) {
					Convert.IntPtrToString(grPtr, out grabber);
					DeleteXMLData(grPtr);
				}
				if (stPtr != IntPtr.Zero) {
					Convert.IntPtrToString(stPtr, out status);
					DeleteXMLData(stPtr);
				}
				if (msPtr != IntPtr.Zero) {
					Convert.IntPtrToString(msPtr, out msi);
					DeleteXMLData(msPtr);
				}
				if (vlPtr != IntPtr.Zero) {
					Convert.IntPtrToString(vlPtr, out value);
					DeleteXMLData(vlPtr);
				}

				// Exact, case-sensitive comparison; the first matching grabber code ends the scan.
				if (grabber == grabberCode) {
					return true;
				}
			}
			return false;
		}

        //***********************************************************
        //***********************************************************
        public string GetGrabbersAvailable() {

			// Any exception in the scan makes the method return null instead of a partial string.
			try {
				int nbItem = -1;
				string grabbers = "";

				LIC_GetNbItemInList(_myLocalClass, "GrabberList", out nbItem);
				for (int ii = 0; ii < nbItem; ii++) {
					string grabber = "";
					string status = "";
					string msi = "";
					string value = "";
					IntPtr grPtr;
					IntPtr stPtr;
					IntPtr msPtr;
					IntPtr vlPtr;

					LIC_GetItemInList(_myLocalClass, "GrabberList", ii, out grPtr, out stPtr, out msPtr, out vlPtr);
					if (grPtr != IntPtr.Zero) {
                        Convert.IntPtrToString(grPtr, out grabber);
						DeleteXMLData(grPtr);

						// The separator depends on the index, not on whether text was already
						// added: codes "A" and "B" give "A;B", but a zero code pointer at index 0
						// followed by "B" gives ";B".
						if (ii > 0)
							grabbers += ";";

						grabbers += grabber;
					}
					if (stPtr != IntPtr.Zero) {
						Convert.IntPtrToString(stPtr, out status);
						DeleteXMLData(stPtr);
					}
					if (msPtr != IntPtr.Zero) {
						Convert.IntPtrToString(msPtr, out msi);
						DeleteXMLData(msPtr);
					}
					if (vlPtr != IntPtr.Zero) {
						Convert.IntPtrToString(vlPtr, out value);
						DeleteXMLData(vlPtr);
					}
				}
				return grabbers;
			}
			catch {
                return null;
            }
        }


        //***********************************************************
        //***********************************************************
        /// <param name="dataCode"></param>
        public string GetDataValue(string dataCode) {

			// Scans "DataList" for the first item whose code equals dataCode, case-sensitively,
			// and returns that item's value.
			int nbItem = -1;

			LIC_GetNbItemInList(_myLocalClass, "DataList", out nbItem);
			for (int ii = 0; ii < nbItem; ii++) {
				IntPtr codePtr;
				IntPtr statusPtr;
				IntPtr msiPtr;
				IntPtr valuePtr;
				string code = "";
				string status = "";
				string msi = "";
				string value = "";

				LIC_GetItemInList(_myLocalClass, "DataList", ii, out codePtr, out statusPtr, out msiPtr, out valuePtr);
				if (codePtr != IntPtr.Zero) {
                    Convert.IntPtrToString(codePtr, out code);
					DeleteXMLData(codePtr);
				}
				if (statusPtr != IntPtr.Zero) {
                    Convert.IntPtrToString(statusPtr, out status);
					DeleteXMLData(statusPtr);
				}
				if (msiPtr != IntPtr.Zero) {
                    Convert.IntPtrToString(msiPtr, out msi);
					DeleteXMLData(msiPtr);
				}
				if (valuePtr != IntPtr.Zero) {
                    Convert.IntPtrToString(valuePtr, out value);
					DeleteXMLData(valuePtr);
				}

				// A matching item with a zero value pointer returns "", which differs from the
				// null returned when no code matches.
				if (code == dataCode) {
					return value;
				}
			}
			return null;
		}


		//***********************************************************
		//***********************************************************
		public bool IsCamAlarmAvailable(int numCam, string alarmCode) {

			// Works on the alarm list of camera numCam; a count of zero or less gives false
			// straight away.
			int nbItem = -1;
			LIC_GetNbItemInListCamera(_myLocalClass, numCam, "CameraAlarmList", out nbItem);

			for (int ii = 0; ii < nbItem; ii++) {

				string alarm = "";
				IntPtr alPtr;
				IntPtr stPtr;
				IntPtr msPtr;

				// Only the code field is compared; status and msi are not read here.
				LIC_GetItemInListCamera(_myLocalClass, numCam, "CameraAlarmList", ii, out alPtr, out stPtr, out msPtr);
				if (alPtr != IntPtr.Zero) {
					Convert.IntPtrToString(alPtr, out alarm);
					DeleteXMLData(alPtr);
				}

				// The first case-sensitive match returns true; later items are not looked at.
				if (alarm == alarmCode) {
					return true;
				}
			}
			return false;
		}

        //***********************************************************
        //***********************************************************
        public bool IsCamMeasureAvailable(int numCam, string measureCode) {

			// Same scan as IsCamAlarmAvailable, over the camera's "CameraMeasureList".
			int nbItem = -1;
			LIC_GetNbItemInListCamera(_myLocalClass, numCam, "CameraMeasureList", out nbItem);

			for (int ii = 0; ii < nbItem; ii++) {

				string measure = "";
				IntPtr measPtr;
				IntPtr stPtr;
				IntPtr msPtr;

				LIC_GetItemInListCamera(_myLocalClass, numCam, "CameraMeasureList", ii, out measPtr, out stPtr, out msPtr);
				if (measPtr != IntPtr.Zero) {
					Convert.IntPtrToString(measPtr, out measure);
					DeleteXMLData(measPtr);
				}

				// Only the code field is compared; the first exact match ends the loop with true.
				if (measure == measureCode) {
					return true;
				}
			}
			return false;
		}

        //***********************************************************
        //***********************************************************
        public bool IsCamOptionAvailable(int numCam, string optionCode) {

			// Same scan as the other camera checks, over the camera's "CameraOptionList".
			int nbItem = -1;
			LIC_GetNbItemInListCamera(_myLocalClass, numCam, "CameraOptionList", out nbItem);

			for (int ii = 0; ii < nbItem; ii++) {

				string option = "";
				IntPtr opPtr;
				IntPtr stPtr;
				IntPtr msPtr;

				LIC_GetItemInListCamera(_myLocalClass, numCam, "CameraOptionList", ii, out opPtr, out stPtr, out msPtr);
				if (opPtr != IntPtr.Zero) {
					Convert.IntPtrToString(opPtr, out option);
					DeleteXMLData(opPtr);
				}

				// The code must match exactly; the status field plays no part in the result.
				if (option == optionCode) {
					return true;
				}
			}
			return false;
		}



	}
}
