/*
 * Wraps two native calls in SUProcess.dll, both keyed by the class name given to the constructor.
 * One reports to the startup side that this process is responding, along with a text. The other
 * polls whether a shutdown command is waiting for that name.
 */
using System.Runtime.InteropServices;

namespace Ralvero.Core.FwkC
{
    public class CommToStartup
    {
        string _className = null;
        [DllImport("SUProcess.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int SetProcessIsResponding(string className, string text);
        [DllImport("SUProcess.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int ExistProcessShutdownCmd(string className);

        public CommToStartup(string className)
        {
            _className = className;
        }

        public bool SendSignalToStartUp(string text)
        {
            try
            {
                return SetProcessIsResponding(_className, text) != 0 ? true : false;
            }
            catch
            {
                // Any exception from the native call gives false, just as a zero result does.
                return false;
            }
        }

        public bool GetStopSignalFromStartUp()
        {          
            try
            {
                return ExistProcessShutdownCmd(_className) != 0 ? true : false;
            }
            catch
            {
                return false;
            }

        }

    }
}
