/*
 * Wraps a native global license object held in License.dll and keeps only the opaque handle the
 * native side returns. An instance comes either from importing a file or from creating an empty
 * object, and the static factories just call those constructors. Every other method passes the
 * stored handle to a native function, so the handle must come from a constructor and be used
 * before Dispose hands it to LIC_DeleteGlobalLicense. Local licenses are added, removed, counted
 * and fetched by position. Saving sends a password built from the current clock.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Ralvero.Core.Syst;


namespace Ralvero.Core.FwkC.License
{
    /// <summary>
    /// Global Licence Class
    /// </summary>
    public class GlobalLicense
    {
        /// <summary>
        /// Opaque native handle set only by the constructors and passed as the first argument of
        /// every instance call to License.dll below.
        /// </summary>
        private IntPtr _myGlobalClass;

        /// <summary>
        /// Every import here uses the cdecl convention and marshals strings as ANSI, so path and
        /// file name text reaches the native side in that encoding.
        /// </summary>
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern IntPtr LIC_ImportGlobalLicense(string path, string name, bool crypted);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern IntPtr LIC_CreateGlobalLicense();
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern IntPtr LIC_DeleteGlobalLicense(IntPtr license);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool LIC_SaveGlobalLicense(IntPtr license, string path, string name, string pwd, bool crypted);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool LIC_AddLocalLicense(IntPtr license, IntPtr licLocall);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool LIC_DelLocalLicense(IntPtr license, int posLic);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool LIC_GetNbLocalLicense(IntPtr license, out int nbLicense);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool LIC_GetLocalLicense(IntPtr license, int indice, out IntPtr licLocal);

        /// <summary>
        /// Import Global Licence
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="crypted"></param>
        public GlobalLicense(string fileName, bool crypted)
        {
            string mypath = "";
            string myname = "";

            // The full name is split for the native call, e.g. C:\Data\global.lic gives C:\Data
            // and global.lic, while a bare file name gives an empty directory.
            mypath = Path.GetDirectoryName(fileName);
            myname = Path.GetFileName(fileName);

            // A failed import is not checked here, so the returned handle is stored as it is.
            _myGlobalClass = LIC_ImportGlobalLicense(mypath, myname, crypted);


        }

        /// <summary>
        /// Create Global Licence
        /// </summary>
        public GlobalLicense()
        {
            _myGlobalClass = LIC_CreateGlobalLicense();
        }

        public void Dispose()
        {
            if (_myGlobalClass != null)
            {
                // The field keeps its value after this call, so any later method call still passes
                // the same handle to the native library.
                LIC_DeleteGlobalLicense(_myGlobalClass);
            }
        }

        #region Public Method
        /// <summary>
        /// Import Global Licence
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="crypted"></param>
        public static GlobalLicense ImportGlobalLicense(string fileName, bool crypted)
        {
            return new GlobalLicense(fileName, crypted);
        }

        public static GlobalLicense CreateGlobalLicense()
        {
            return new GlobalLicense();
        }

        /// <summary>
        /// Save Global Licence
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool SaveGlobalLicense(string fileName, bool crypted)
        {
            string mypath = "";
            string myname = "";

            mypath = Path.GetDirectoryName(fileName);
            myname = Path.GetFileName(fileName);

            // The password follows the clock: month, CI, day, TI, hour, LOG, with each number
            // padded to two digits, e.g. 5 March at 14:20 gives 03CI05TI14LOG before encryption.
            string testPwd = DateTime.Now.Month.ToString("00") + "CI" + DateTime.Now.Day.ToString("00") + "TI" + DateTime.Now.Hour.ToString("00") + "LOG";
            // The password is encrypted with Cryptography.EncryptString before it crosses to the
            // native side, and the native boolean is returned unchanged.
            return LIC_SaveGlobalLicense(_myGlobalClass, mypath, myname, Cryptography.EncryptString(testPwd), crypted);
        }

        /// <summary>
        /// Add Local Licence
        /// </summary>
        /// <param name="localLic"></param>
        /// <returns></returns>
        public bool AddLocalLicense(LocalLicense localLic)
        {
            // Only the native handle from getLocalClass crosses to License.dll, and this class
            // keeps no reference to the managed LocalLicense object.
            IntPtr licencePtr = localLic.getLocalClass();
            return LIC_AddLocalLicense(_myGlobalClass, licencePtr);
        }

        /// <summary>
        /// Delete Local Licence
        /// </summary>
        /// <param name="indice"></param>
        /// <returns></returns>
        public bool DelLocalLicense(int indice)
        {
            // No range check is made here, and the result is whatever LIC_DelLocalLicense reports.
            return LIC_DelLocalLicense(_myGlobalClass, indice);
        }

        /// <summary>
        /// Get Local Licence Number
        /// </summary>
        /// <returns></returns>
        public int GetNbLocalLicense()
        {
            int nbLic = -1;

            // The native success flag is ignored, so the method returns whatever value ends up in
            // nbLic after the call.
            LIC_GetNbLocalLicense(_myGlobalClass, out nbLic);

            return nbLic;
        }

        /// <summary>
        /// Get Local Licence
        /// </summary>
        /// <param name="indice"></param>
        /// <returns></returns>
        public LocalLicense GetLocalLicense(int indice)
        {
            IntPtr licencePtr = IntPtr.Zero;

            // On success the native handle is wrapped in a new LocalLicense. On failure null is
            // returned, so callers must check the result before using it.
            if (LIC_GetLocalLicense(_myGlobalClass, indice, out licencePtr))
            {
                return new LocalLicense(licencePtr);
            }
            else
            {
                return null;
            }
        }

        #endregion 
    }
}
