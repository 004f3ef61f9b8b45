/*
 * Reports the installed .NET Framework 4.5-or-later version as text. It reads the Release value
 * under the v4 Full setup key in the 32-bit view of the local machine registry. That number is
 * then mapped through a ladder of minimum release numbers.
 */
using Microsoft.Win32;
using System;

namespace Telvonex.Core.Types
{
    public class DotNetVersion
    {
        public static string GetDotNetVersion()
        {
            int releaseKey = 0;
            string Version = "No 4.5 or later version detected";

            RegistryKey rk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\");
            if (rk != null)
            {
                if (rk.GetValue("Release") != null)
                    releaseKey = (int)rk.GetValue("Release");
            }

            // Thresholds are tested highest first, so the first one met wins; e.g. 461900 fails
            // 528040 but meets 461808, giving 4.7.2. A missing key or value leaves 0, which meets
            // none, so the default text is returned.
            if (releaseKey >= 528040)
                Version = "4.8 or later";
            else if (releaseKey >= 461808)
                Version = "4.7.2";
            else if (releaseKey >= 461308)
                Version = "4.7.1";
            else if (releaseKey >= 460798)
                Version = "4.7";
            else if (releaseKey >= 394802)
                Version = "4.6.2";
            else if (releaseKey >= 394254)
                Version = "4.6.1";
            else if (releaseKey >= 393295)
                Version = "4.6";
            else if (releaseKey >= 379893)
                Version = "4.5.2";
            else if (releaseKey >= 378675)
                Version = "4.5.1";
            else if (releaseKey >= 378389)
                Version = "4.5";


            return Version;
        }
    }
}
