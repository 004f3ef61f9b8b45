/*
 * Wraps a native local parameter set in License.dll, identified by an opaque handle kept in one
 * field. A handle comes from creating an empty set, from importing the default file, a named file
 * or a string, or from wrapping a pointer handed out elsewhere, such as by
 * GlobalParameter.GetLocalParameter. The set holds a list of camera ids and a list of entries,
 * each made of a code, a label and a value. Native strings that come back are copied into managed
 * strings and then handed to DeleteXMLData from Xml.dll. Saving sends an encrypted password built
 * from the clock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using Ralvero.Core.Syst;

namespace Ralvero.Core.FwkC.License
{
    /// <summary>
    /// Local Parameter Class
    /// </summary>
    public class LocalParameter
    {
        public const string LocalParameterFileName = "LocalLicense.par";

        /// <summary>
        /// Native handle that may be shared with other wrappers built from the same pointer. Every
        /// native call below takes it as its first argument.
        /// </summary>
        private IntPtr _myLocalParamClass;

        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern IntPtr PRM_ImportLocalParameter();
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern IntPtr PRM_ImportLocalParameterEx(string path, string fileName, bool crypted);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern IntPtr PRM_ImportLocalParameterEx2(string paramStr, bool crypted);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern IntPtr PRM_CreateLocalParameter();

        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_SaveLocalParameter(IntPtr localParam, string pwd);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_SaveLocalParameterEx(IntPtr localParam, string path, string fileName, string pwd, bool crypted);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_DeleteLocalParameter(IntPtr localParam);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_GetAllParameters(IntPtr localParam, out IntPtr parameterStr, bool crypted);
        /// <summary>
        /// Every method here that reads a native string calls this on the returned pointer, but
        /// only after the text has been copied out.
        /// </summary>
        [DllImport("Xml.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern int DeleteXMLData(IntPtr data);
        



        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_AddCamera(IntPtr localParam, string idCamera);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_DeleteCamera(IntPtr localParam, string idCamera);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_DeleteCameraEx(IntPtr localParam, int indice);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_GetIdCamera(IntPtr localParam, int indice, out IntPtr idCamera);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_GetNbCamera(IntPtr localParam, out int nbCamera);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_GetInfoNbCameras(out int nbCamera);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_GetInfoIdCamera(int indice, out int idCamera);

        #region Function Parameter
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_AddParameter(IntPtr localParam, string code, string label, string value);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_DeleteParameter(IntPtr localParam, string code);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_GetNbParameter(IntPtr localParam, out int nbItem);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_GetParameter(IntPtr localParam, int index, out IntPtr code, out IntPtr name, out IntPtr value);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_SetParameter(IntPtr localParam, string code, string label, string value);
        
        #endregion

        #region Public Method

        /// <summary>
        /// make a local class
        /// </summary>
        public LocalParameter()
        {
            _myLocalParamClass = PRM_CreateLocalParameter();
        }

        /// <summary>
        /// Return C++ Local Class Pointer in order to manage Global Parameter
        /// </summary>
        /// <returns></returns>
        public IntPtr getLocalClass()
        {
            // Returns the raw handle without duplicating it, so GlobalParameter.AddLocalParameter
            // passes this same native object to the native side.
            return _myLocalParamClass;
        }

        /// <summary>
        /// Local class with chosen pointer
        /// </summary>
        /// <param name="localPtr"></param>
        public LocalParameter(IntPtr localPtr)
        {
            // The pointer is stored as given, with no zero check, so two wrappers can end up
            // sharing one native object.
            _myLocalParamClass = localPtr;
        }

        /// <summary>
        /// Import Local Parameter
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="crypted"></param>
        public LocalParameter(string fileName, bool crypted)
        {
            string mypath = "";
            string myname = "";

            // The full name is split for the native call, e.g. C:\Cfg\local.par becomes C:\Cfg and
            // local.par.
            mypath = Path.GetDirectoryName(fileName);
            myname = Path.GetFileName(fileName);

            // A failed import is not detected here, so the handle is stored as the native call
            // returns it.
            _myLocalParamClass = PRM_ImportLocalParameterEx(mypath, myname, crypted);

        }

        /// <summary>
        /// Create Local Parameter
        /// </summary>
        /// <returns></returns>
        public static LocalParameter CreateLocalParameter()
        {
            return new LocalParameter();
        }

        public void Dispose()
        {
            // The handle is not cleared after the delete call, so later calls on this object still
            // pass it to the native side.
            if (_myLocalParamClass != null)
            {
                PRM_DeleteLocalParameter(_myLocalParamClass);
            }
        }

        /// <summary>
        /// Call Cpp Function PRM_ImportLocalParameter in order to import local parameter file default
        /// </summary>
        /// <returns></returns>
        public static LocalParameter ImportLocalParameter()
        {
            IntPtr parameterPtr = PRM_ImportLocalParameter();
            // This is the only factory here that rejects a zero handle, and it throws a plain
            // Exception instead of returning an unusable wrapper.
            if (parameterPtr == IntPtr.Zero)
            {
                throw new Exception("PRM_ImportLocalParameter=null");
            }

            return new LocalParameter(parameterPtr);
        }

        /// <summary>
        /// Call Cpp function PRM_ImportLocalParameterEx in order to import local parameter file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="crypted"></param>
        /// <returns></returns>
        public static LocalParameter ImportLocalParameter(string fileName, bool crypted)
        {
            return new LocalParameter(fileName, crypted);
        }

        /// <summary>
        /// Call Cpp Function PRM_ImportLocalParameterEx2 in order to import local parameter from string format
        /// </summary>
        /// <param name="paramStr"></param>
        /// <param name="crypted"></param>
        /// <returns></returns>
        public static LocalParameter ImportLocalParameterFromStr(string paramStr, bool crypted)
        {
            // A zero result from the string import is wrapped as it is, with no check like the one
            // in the default import.
            return new LocalParameter(PRM_ImportLocalParameterEx2(paramStr, crypted));
        }

        /// <summary>
        /// Call Cpp Function PRM_GetAllParameters in order to export local parameter in string format
        /// </summary>
        /// <param name="crypted"></param>
        /// <returns></returns>
        public string GetLocalParameterStr(bool crypted)
        {
            string localParamStr = "";
            IntPtr localParamPtr;
            // The native success flag is ignored, and only the returned pointer decides whether
            // text or null comes back.
            PRM_GetAllParameters(_myLocalParamClass, out localParamPtr, crypted);
            if (localParamPtr != IntPtr.Zero)
            {
                // The text is copied before the buffer is handed to DeleteXMLData, and the pointer
                // is not read after that.
                Convert.IntPtrToString(localParamPtr, out localParamStr);
                DeleteXMLData(localParamPtr);
            }
            else
            {
                // Null, not an empty string, signals that the native side returned no text.
                localParamStr = null;
            }
            
            return localParamStr;
        }
        
        /// <summary>
        /// Save Local Parameters into default file
        /// </summary>
        /// <returns></returns>
        public bool SaveLocalParameter()
        {
            // The password is the current month, CI, day, TI, hour and LOG, with each number
            // padded to two digits. For example, 5 March at 14:20 gives 03CI05TI14LOG before
            // encryption.
            string testPwd = DateTime.Now.Month.ToString("00") + "CI" + DateTime.Now.Day.ToString("00") + "TI" + DateTime.Now.Hour.ToString("00") + "LOG";
            // No path is given here, so the native side picks the default target.
            return PRM_SaveLocalParameter(_myLocalParamClass, Cryptography.EncryptString(testPwd));
        }

        /// <summary>
        /// Save Local Parameters into file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="crypted"></param>
        /// <returns></returns>
        public bool SaveLocalParameter(string fileName, bool crypted)
        {
            string mypath = "";
            string myname = "";

            mypath = Path.GetDirectoryName(fileName);
            myname = Path.GetFileName(fileName);

            string testPwd = DateTime.Now.Month.ToString("00") + "CI" + DateTime.Now.Day.ToString("00") + "TI" + DateTime.Now.Hour.ToString("00") + "LOG";
            // The same clock-based password is encrypted and passed together with the split
            // directory and file name.
            return PRM_SaveLocalParameterEx(_myLocalParamClass, mypath, myname, Cryptography.EncryptString(testPwd), crypted);
        }

        #region Camera Management

        /// <summary>
        /// Add Id Camera
        /// </summary>
        /// <param name="idCam"></param>
        /// <returns></returns>
        public bool AddCamera(int idCam)
        {
            // The id goes over as its decimal text, e.g. 7 becomes "7", and GetIdCamera parses it
            // back into an int.
            return PRM_AddCamera(_myLocalParamClass, idCam.ToString());
        }

        /// <summary>
        /// Delete id Camera
        /// </summary>
        /// <param name="indice"></param>
        /// <returns></returns>
        public bool DeleteCamera(int indice)
        {
            // Deletes by position through PRM_DeleteCameraEx, whereas AddCamera works by id.
            return PRM_DeleteCameraEx(_myLocalParamClass, indice);
        }

        /// <summary>
        /// Get Camera Id
        /// </summary>
        /// <param name="indice"></param>
        /// <returns></returns>
        public int GetIdCamera(int indice)
        {
            int result = 0;
            string idStr = "";
            IntPtr idCameraPtr;
            // The native flag is ignored. A zero pointer leaves idStr null and the method returns
            // 0, which looks the same as a real camera id of 0.
            PRM_GetIdCamera(_myLocalParamClass, indice, out idCameraPtr);
            if (idCameraPtr != IntPtr.Zero)
            {
                Convert.IntPtrToString(idCameraPtr, out idStr);
                DeleteXMLData(idCameraPtr);
            }
            else
            {
                idStr = null;
            }
            if (idStr != null)
            {
                // int.Parse throws a FormatException when the native text is not an integer, e.g.
                // an empty string.
                result = int.Parse(idStr);
            }
            return result;
        }

        /// <summary>
        /// Get Number Camera
        /// </summary>
        /// <returns></returns>
        public int GetNbCamera()
        {
            int nb = 0;
            // The native success flag is ignored, so the caller gets whatever value is in nb after
            // the call, starting from 0.
            PRM_GetNbCamera(_myLocalParamClass, out nb);
            return nb;
        }

        #endregion

        #region Parameter List Management

        public bool AddParamInList(string code, string label, string value)
        {
            // Each entry is a code, label and value triple, and the native call alone decides
            // whether a repeated code is accepted.
            return PRM_AddParameter(_myLocalParamClass, code, label, value);
        }

        public bool SetParamInList(string code, string label, string value)
        {
            return PRM_SetParameter(_myLocalParamClass, code, label, value);
        }

        public int GetNbItemInList()
        {
            int item = -1;
            // A count of -1 marks a failed native call, so callers can tell it apart from an empty
            // list, which gives 0.
            if (PRM_GetNbParameter(_myLocalParamClass, out item))
            {
                return item;
            }
            else
            {
                return -1;
            }
        }

        public bool GetParamInList(int index, out string code, out string label, out string value)
        {
            // Each output starts as an empty string and stays empty when its pointer comes back
            // zero, so an empty label can also mean that no label was returned.
            code = "";
            label = "";
            value = "";
            bool ret;

            IntPtr pCode, pName, pValue;
            // The native result is returned as it is, even when some fields came back empty.
            ret = PRM_GetParameter(_myLocalParamClass, index, out pCode,out pName,out pValue);
            if (pCode != IntPtr.Zero)
            {
                Convert.IntPtrToString(pCode, out code);
                DeleteXMLData(pCode);
            }

            if (pName != IntPtr.Zero)
            {
                Convert.IntPtrToString(pName, out label);
                DeleteXMLData(pName);
            }

            if (pValue != IntPtr.Zero)
            {
                Convert.IntPtrToString(pValue, out value);
                DeleteXMLData(pValue);
            }
            return ret;
        }

        public bool GetBoolParamInList(string paramCode)
        {
            string paramValueStr = GetParamInList(paramCode);
            // The value is compared in lower case with true and yes, so True and YES give true,
            // while 1, on or a missing code give false.
            if (paramValueStr != null && (paramValueStr.ToLower() == "true" || paramValueStr.ToLower() == "yes"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Searches linearly: it reads the count, then fetches the entries in turn until one has
        /// exactly the requested code, compared case-sensitively. With duplicate codes the lowest
        /// index wins, and null is returned when no code matches.
        /// </summary>
        public string GetParamInList(string paramCode)
        {
            int nbItem = -1;
            // The native flag is ignored, and a count of zero or less skips the loop, so the
            // method returns null.
            PRM_GetNbParameter(_myLocalParamClass, out nbItem);

            for (int i = 0; i < nbItem; i++)
            {
                string code, name, value;
                code = "";
                name = "";
                value = "";
                IntPtr pCode, pName, pValue;
                PRM_GetParameter(_myLocalParamClass, i, out pCode, out pName, out pValue);
                // All three buffers are released before the match test, so nothing stays allocated
                // when the loop returns early.
                if (pCode != IntPtr.Zero)
                {
                    Convert.IntPtrToString(pCode, out code);
                    DeleteXMLData(pCode);
                }

                if (pName != IntPtr.Zero)
                {
                    Convert.IntPtrToString(pName, out name);
                    DeleteXMLData(pName);
                }

                if (pValue != IntPtr.Zero)
                {
                    Convert.IntPtrToString(pValue, out value);
                    DeleteXMLData(pValue);
                }

                // A matching entry whose value pointer was zero returns an empty string, not null.
                if (code == paramCode)
                    return value;
            }
            return null;
        }

        public bool DeleteItemInList(string code)
        {
            // Deletes by code, unlike the reads above, which work by index.
            return PRM_DeleteParameter(_myLocalParamClass, code);
        }

        #endregion

        #endregion 
    }
}
