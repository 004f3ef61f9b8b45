/*
 * Manages a native global parameter object in License.dll through an opaque handle. It has the
 * same shape as the global license wrapper, but its entries are local parameter sets. Instances
 * are imported from a file, whose full name is split into directory and file name, or created
 * empty, and the static factories simply call those constructors. Dispose and DelLocalParameter
 * both reach imports named PRM_DeleteGlobalParameter, and the two are told apart by their argument
 * lists. Saving passes an encrypted password built from the current clock.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Ralvero.Core.Syst;


namespace Ralvero.Core.FwkC.License
{
    /// <summary>
    /// Class manage for Global Parameter
    /// </summary>
    public class GlobalParameter
    {
        /// <summary>
        /// Native handle assigned only in the constructors and passed first to each instance-level
        /// native call.
        /// </summary>
        private IntPtr _myGlobalParamClass;

        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern IntPtr PRM_ImportGlobalParameter(string path, string name, bool crypted);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern IntPtr PRM_CreateGlobalParameter();
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern IntPtr PRM_DeleteGlobalParameter(IntPtr param);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_SaveGlobalParameter(IntPtr param, string path, string paramFile, string pwd, bool crypted);

        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_AddLocalParameter(IntPtr param, IntPtr paramLocal);
        /// <summary>
        /// This overload of the import above takes an extra position argument, and C# chooses
        /// between the two by argument count. Dispose binds to the one-argument form and
        /// DelLocalParameter to this one.
        /// </summary>
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_DeleteGlobalParameter(IntPtr paramLocal, int indice);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_GetNbLocalParameter(IntPtr paramLocal, out int nbParam);
        [DllImport("License.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool PRM_GetLocalParameter(IntPtr paramGlobal, int indice, out IntPtr paramLocal);

        /// <summary>
        /// Imports from a file: D:\Cfg\global.par is split into D:\Cfg and global.par, and the
        /// returned handle is stored without any check for a zero handle.
        /// </summary>
        public GlobalParameter(string fileName, bool crypted)
        {
            string mypath = "";
            string myname = "";

            mypath = Path.GetDirectoryName(fileName);
            myname = Path.GetFileName(fileName);

            _myGlobalParamClass = PRM_ImportGlobalParameter(mypath, myname, crypted);

        }

        /// <summary>
        /// Create a global parameter
        /// </summary>
        public GlobalParameter()
        {
            _myGlobalParamClass = PRM_CreateGlobalParameter();
        }

        public void Dispose()
        {
            if (_myGlobalParamClass != null)
            {
                // The field is left as it was after this call, so later calls on this object still
                // pass the same native handle.
                PRM_DeleteGlobalParameter(_myGlobalParamClass);
            }
        }

        #region Public Method

        /// <summary>
        /// Import Global Parameter
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="crypted"></param>
        public static GlobalParameter ImportGlobalParameter(string fileName, bool crypted)
        {
            return new GlobalParameter(fileName, crypted);
        }

        /// <summary>
        /// Static call of Create Global Parameter
        /// </summary>
        /// <returns></returns>
        public static GlobalParameter CreateGlobalParameter()
        {
            return new GlobalParameter();
        }

        /// <summary>
        /// Save global parameter
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="crypted"></param>
        /// <returns></returns>
        public bool SaveGlobalParameter(string fileName, bool crypted)
        {
            string mypath = "";
            string myname = "";

            mypath = Path.GetDirectoryName(fileName);
            myname = Path.GetFileName(fileName);

            // The password is built from the current month, day and hour, each padded to two
            // digits and joined by the fixed CI, TI and LOG parts. For example, 5 March at 14:20
            // gives 03CI05TI14LOG.
            string testPwd = DateTime.Now.Month.ToString("00") + "CI" + DateTime.Now.Day.ToString("00") + "TI" + DateTime.Now.Hour.ToString("00") + "LOG";
            // The password is encrypted before the native save, and the method returns the native
            // boolean as it comes back.
            return PRM_SaveGlobalParameter(_myGlobalParamClass, mypath, myname, Cryptography.EncryptString(testPwd), crypted);
        }

        /// <summary>
        /// Add Local Parameter
        /// </summary>
        /// <param name="localParam"></param>
        /// <returns></returns>
        public bool AddLocalParameter(LocalParameter localParam)
        {
            // The handle returned by LocalParameter.getLocalClass is passed on, so the global
            // object receives the very native object that the LocalParameter wraps, with no copy
            // made here.
            IntPtr licencePtr = localParam.getLocalClass();
            return PRM_AddLocalParameter(_myGlobalParamClass, licencePtr);
        }

        /// <summary>
        /// Delete Local Parameter
        /// </summary>
        /// <param name="indice"></param>
        /// <returns></returns>
        public bool DelLocalParameter(int indice)
        {
            // The position goes to the two-argument native import without any range check here.
            return PRM_DeleteGlobalParameter(_myGlobalParamClass, indice);
        }

        /// <summary>
        /// Get Local Parameter Num
        /// </summary>
        /// <returns></returns>
        public int GetNbLocalParameter()
        {
            int nb = -1;
            // The native success flag is ignored, so the caller gets whatever value is in nb after
            // the call, starting from -1.
            PRM_GetNbLocalParameter(_myGlobalParamClass, out nb);
            return nb;
        }

        /// <summary>
        /// Get Local Parameter
        /// </summary>
        /// <param name="indice"></param>
        /// <returns></returns>
        public LocalParameter GetLocalParameter(int indice)
        {
            IntPtr paramPtr = IntPtr.Zero;
            // The native success flag decides between a wrapper and null, so callers must handle
            // null.
            if (PRM_GetLocalParameter(_myGlobalParamClass, indice, out paramPtr))
            {
                // The wrapper is built through the IntPtr constructor and shares the native object
                // held by the global one. Calling Dispose on it would pass that same pointer to
                // PRM_DeleteLocalParameter.
                return new LocalParameter(paramPtr);
            }
            else
            {
                return null;
            }
        }

        #endregion 
    }
}
