/*
 * Reads the per-process GDI and USER handle quotas from the Windows NT CurrentVersion\Windows key
 * in HKEY_LOCAL_MACHINE, opening it read-only on each access. Both properties return -1 when the
 * key cannot be opened or the value is missing or not an integer. A -1 therefore means no quota
 * could be read.
 */
using Microsoft.Win32;
using System;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    public class WindowsNT
    {
        private static RegistryKey GetLocalMachineWindowsNTKey()
        {
            try
            {
                return Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Windows", false);
                
            }
            catch
            {
                return null;
            }
        }



        // *************************************************************
        // ************************************************* PROPERTIES
        // *************************************************************
        public static int GdiProcessHandleQuota
        {
            get
            {
                RegistryKey key = GetLocalMachineWindowsNTKey();
                if (key == null)
                    return -1;
                try
                {
                    // GetValue returns null for a missing value, so ToString throws and the catch
                    // returns -1. A DWord value reads as its decimal text and parses back to the
                    // same number.
                    String strValue = key.GetValue("GDIProcessHandleQuota").ToString();
                    key.Close();
                    return Int32.Parse(strValue);
                }
                catch
                {
                    return -1;
                }
            }
        }

        // *************************************************************
        // ************************************************* PROPERTIES
        // *************************************************************
        public static int UserProcessHandleQuota
        {
            get
            {
                RegistryKey key = GetLocalMachineWindowsNTKey();
                if (key == null)
                    return -1;
                try
                {
                    // Handled the same way as GdiProcessHandleQuota, for the
                    // USERProcessHandleQuota value.
                    String strValue = key.GetValue("USERProcessHandleQuota").ToString();
                    key.Close();
                    return Int32.Parse(strValue);
                }
                catch
                {
                    return -1;
                }
            }

        }

    }
}
