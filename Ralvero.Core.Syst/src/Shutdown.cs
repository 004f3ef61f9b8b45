/*
 * Starts the Windows shutdown tool to power off, restart or log off after a delay in seconds.
 */
using System.Diagnostics;

namespace Ralvero.Core.Syst
{
    public class Shutdown
    {
        public enum Mode
        {
            ShutDown = 0,
            ReStart = 1,
            LogOff = 2       
        }

        public static bool ShutdownNow (Shutdown.Mode mode, int timeInSeconds)
        {
            // Out-of-range delays are clamped, not rejected: -5 becomes 0 and 900 becomes 600.
            // True means the process was started, not that the command succeeded; a value outside
            // the enum returns false.
            if(timeInSeconds < 0)
                timeInSeconds = 0;
            if (timeInSeconds > 600)
                timeInSeconds = 600;

            switch (mode)
            {
                case Mode.ShutDown:
                    System.Diagnostics.Process.Start("ShutDown", "/s /t:" + timeInSeconds);
                    return true;
                case Mode.LogOff:
                    System.Diagnostics.Process.Start("ShutDown", "/l /t:" + timeInSeconds);
                    return true;
                case Mode.ReStart:
                    System.Diagnostics.Process.Start("ShutDown", "/r /t:" + timeInSeconds);
                    return true;
                default:
                    return false;
            }
        }
    }
}
