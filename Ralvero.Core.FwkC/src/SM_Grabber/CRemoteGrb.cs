/*
 * Launches, stops and queries an external grabber process for a given camera id and number. Start
 * runs EGrabberRemote.exe with the two numbers as arguments and returns its process id.
 * ShutDown(pid) later uses that id to kill the process, while ShutDown(idCam, numCam) asks
 * SM_EGrabber.dll to stop it instead. GetState gets a native pointer to an XML text and copies it
 * with Convert.IntPtrToString.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralvero.Core.FwkC.SM_Grabber
{
    public class Convert
    {
        /// <summary>
        /// Reads one byte at a time until a zero byte and casts each byte straight to a char, so
        /// each byte becomes one character. A null pointer gives an empty string.
        /// </summary>
        public static void IntPtrToString(IntPtr ptrStr, out String str)
        {
            if (ptrStr == IntPtr.Zero)
            {
                str = "";
                return;
            }

            str = "";
            int i = 0;
            char c;
            byte cc = 1;
            do
            {
                cc = Marshal.ReadByte(ptrStr, i);
                if (cc != 0)
                {
                    c = (char)cc;
                    str = str + c.ToString();
                    i++;
                }
            }
            while (cc != 0);

        }

    }
}




namespace Ralvero.Core.FwkC.SM_Grabber
{
    public class CRemoteGrb
    {
        [DllImport("SM_EGrabber.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool SM_StartGrabber(int idCam,int numCam);

        [DllImport("SM_EGrabber.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool SM_SetShutdownCmd(int idCam,int numCam);

        [DllImport("SM_EGrabber.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool SM_GetStateXml(int idCam, int numCam , out IntPtr xmlStr);

        public static int Start(int idCam ,int numCam)
        {
 
 
            System.Diagnostics.Process ExtProc = new System.Diagnostics.Process();
            ExtProc.StartInfo.FileName = "EGrabberRemote.exe";
            ExtProc.StartInfo.Arguments = idCam.ToString() + " " + numCam.ToString();
            ExtProc.StartInfo.CreateNoWindow = true;
            if (ExtProc.Start())
            {
                return ExtProc.Id;
            }
            return -1;
    
        }
        public static bool ShutDown(int pid)
        {
            // Start returns -1 on failure, and a pid of -1 or 0 is treated as nothing left to
            // stop.
            if (pid == -1 || pid == 0) return true;

            System.Diagnostics.Process ExtProc;
            try
            {
                ExtProc = System.Diagnostics.Process.GetProcessById(pid);
            }
            catch
            {
                // GetProcessById throws when no process has that id, and this counts as already
                // stopped.
                return true;
            }

            try
            {
                ExtProc.Kill();
            }
            catch
            {
                return false;
            }

            return true;
        }

        public static bool ShutDown(int idCam,int numCam)
        {
            SM_SetShutdownCmd(idCam,numCam);
            // The native result is ignored, so this overload always returns true.
            return true;
        }

        public static bool GetState(int idCam, int numCam, out String xmlStr)
        {
            xmlStr = "";
    
            IntPtr pXmlStr;
            // The native result is returned as is, and if the pointer stays null, xmlStr is empty.
            bool r = SM_GetStateXml(idCam, numCam, out pXmlStr);
            string str;
            Convert.IntPtrToString(pXmlStr, out str);
            xmlStr = str;
            return r;
        }

    }




}
