/*
 * Reads and writes the start-up records of managed applications under a STARTUP\PROCESSUS key in
 * HKEY_LOCAL_MACHINE, one subkey per application. Queries go through the shared CT_Registry read
 * helpers and report false or null on any failure. Writes open the per-application subkey through
 * GetProcessusKey, which creates it if needed and grants the web-server account read and set-value
 * rights. Changing state only records a request: SetStateApplication writes a start or stop code
 * into stateRequest, while IsApplicationRunning reads a separate processStarted flag.
 */
using Microsoft.Win32;
using System;
using Ralvero.Core.Syst;
using System.IO;
using System.Net;

namespace Ralvero.Core.Types.CT_Registry {
    public class CT_Registry_StartUp {

        // **************************************** KEYS
        private const string KeyNameStartup = "SOFTWARE\\RALVERO\\STARTUP";

        private const string KeyNameProcessus = "PROCESSUS";


        /// <summary>
        /// These numbers are what SetStateApplication writes into stateRequest as a DWord: 1 for
        /// START_REQUEST and 2 for STOP_REQUEST. Reordering the members changes the stored codes.
        /// </summary>
        private enum PROCESS_STATE_REQUEST
        {
            NONE = 0,
            START_REQUEST,
            STOP_REQUEST,
            COUNT
        }


        public static bool IsApplicationRunning(String appliName)
        {
            try
            {
                // Returns true only when processStarted reads "yes" in any letter case. A missing
                // value (null), any other text or an exception gives false.
                String processStarted = Ralvero.Core.Syst.CT_Registry.ReadRegistryStringEx(CT_Registry_StartUp.KeyNameStartup + "\\" + KeyNameProcessus + "\\" + appliName, "processStarted");

                if (processStarted != null)
                {
                    if (processStarted.ToLower().CompareTo("yes") == 0)
                        return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }


        public static bool IsApplicationExist(String appliName)
        {
            try
            {
                // Builds the executable path from the exeName and exePath values in the
                // application's subkey and checks that the file exists. A missing exeName returns
                // false, and a null exePath throws in Equals, which the catch turns into false.
                String registryPath = CT_Registry_StartUp.KeyNameStartup + "\\" + KeyNameProcessus + "\\" + appliName;

                String exeName = Ralvero.Core.Syst.CT_Registry.ReadRegistryStringEx(registryPath, "exeName");

                String exePath = Ralvero.Core.Syst.CT_Registry.ReadRegistryStringEx(registryPath, "exePath");

                //nom de l'application inexistant
                if (exeName == null)
                    return false;

                //chemin de l'application vide
                String fullPath;
                // An empty exePath falls back to a folder read from the SYSTEM\FOLDERS key plus
                // Bin. For example, folder C:\App with exeName Grab gives C:\App\Bin\Grab.exe,
                // while exePath C:\Tools gives C:\Tools\Grab.exe.
                if (exePath.Equals(""))
                {
                    exePath = Ralvero.Core.Syst.CT_Registry.ReadRegistryStringEx("SOFTWARE\\RALVERO\\SYSTEM\\FOLDERS", "pathRalvero");

                    fullPath = exePath + "\\Bin\\" + exeName + ".exe";
                }
                else
                {
                    fullPath = exePath + "\\" + exeName + ".exe";
                }


                if (System.IO.File.Exists(fullPath))
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        private static RegistryKey GetStartupKey()
        {
            // Opens the key in the same order as GetProcessusKey. Unlike it, this starts from a
            // new, empty RegistrySecurity instead of the key's current one, and grants FullControl
            // before applying it. Any failure, including a null key, returns null.
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(KeyNameStartup, true);
                if (key == null)
                    key = Registry.LocalMachine.CreateSubKey(KeyNameStartup);
                if (key == null)
                    key = Registry.LocalMachine.OpenSubKey(KeyNameStartup, false);
                System.Security.AccessControl.RegistrySecurity rs = new System.Security.AccessControl.RegistrySecurity();
                if (Environment.OSVersion.Version.Major >= 6)//Windows VISTA or Windows 7
                {
                    String userName = "IIS_IUSRS";
                    try
                    {
                        rs.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(userName, System.Security.AccessControl.RegistryRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    String userName = Dns.GetHostName() + "\\ASPNET";
                    try
                    {
                        rs.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(userName, System.Security.AccessControl.RegistryRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                key.SetAccessControl(rs);
                return key;
            }
            catch
            {
                return null;
            }		
	    }

        private static RegistryKey GetProcessusKey(String processName)
        {
            // Opens the named application's subkey, creating it and any missing parents, and adds
            // ReadKey plus SetValue to the existing security. A null key after the read-only
            // retry, or a failure in SetAccessControl, reaches the catch, which returns null even
            // when the key itself opened.
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(KeyNameStartup + "\\" + KeyNameProcessus + "\\" + processName, true);
                if (key == null)
                    key = Registry.LocalMachine.CreateSubKey(KeyNameStartup + "\\" + KeyNameProcessus + "\\" + processName);
                if (key == null)
                    key = Registry.LocalMachine.OpenSubKey(KeyNameStartup + "\\" + KeyNameProcessus + "\\" + processName,false);
                System.Security.AccessControl.RegistrySecurity rs = key.GetAccessControl();
                if (Environment.OSVersion.Version.Major >= 6)//Windows VISTA or Windows 7
                {
                    String userName = "IIS_IUSRS";
                    try
                    {
                        rs.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(userName, System.Security.AccessControl.RegistryRights.ReadKey | System.Security.AccessControl.RegistryRights.SetValue, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    String userName = Dns.GetHostName() + "\\ASPNET";
                    try
                    {
                        rs.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(userName, System.Security.AccessControl.RegistryRights.ReadKey | System.Security.AccessControl.RegistryRights.SetValue, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                key.SetAccessControl(rs);

                return key;
            }
            catch
            {
                return null;
            }
        }

        private static RegistryKey GetProcessusKey()
        {
            // Does the same as the overload above for the PROCESSUS key itself, which
            // DeleteGrabberProcessusKeys uses to enumerate and delete application subkeys.
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(KeyNameStartup + "\\" + KeyNameProcessus , true);
                if (key == null)
                    key = Registry.LocalMachine.CreateSubKey(KeyNameStartup + "\\" + KeyNameProcessus);
                if (key == null)
                    key = Registry.LocalMachine.OpenSubKey(KeyNameStartup + "\\" + KeyNameProcessus, false);
                System.Security.AccessControl.RegistrySecurity rs = key.GetAccessControl();
                if (Environment.OSVersion.Version.Major >= 6)//Windows VISTA or Windows 7
                {
                    String userName = "IIS_IUSRS";
                    try
                    {
                        rs.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(userName, System.Security.AccessControl.RegistryRights.ReadKey | System.Security.AccessControl.RegistryRights.SetValue, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                else
                {
                    String userName = Dns.GetHostName() + "\\ASPNET";
                    try
                    {
                        rs.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule(userName, System.Security.AccessControl.RegistryRights.ReadKey | System.Security.AccessControl.RegistryRights.SetValue, System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch
                    {
                    }
                }
                key.SetAccessControl(rs);

                return key;
            }
            catch
            {
                return null;
            }
        }

        public static void DeleteGrabberProcessusKeys()
        {
            try
            {
                // Deletes every application subkey whose name contains grabber in any letter case.
                // DeleteSubKey refuses a subkey that has subkeys of its own, and the inner catch
                // skips such entries so the rest are still processed. A null key throws at
                // GetSubKeyNames, and the outer catch ends the call.
                RegistryKey processKey = GetProcessusKey();
                foreach (String processSubKey in processKey.GetSubKeyNames())
                {
                    try
                    {
                        if(processSubKey.ToLower().Contains("grabber"))
                            processKey.DeleteSubKey(processSubKey);
                    }
                    catch
                    {
                    }

                }

                processKey.Close();

            }
            catch
            {
            }
        }

        public static bool SetStateApplication(String processName, bool running)
        {
            try
            {
                RegistryKey processKey = GetProcessusKey(processName);
                if (processKey != null)
                {
                    // Returns true as soon as the request code is written; it does not wait for or
                    // check the application's actual state.
                    if (running)
                        processKey.SetValue("stateRequest", PROCESS_STATE_REQUEST.START_REQUEST, Microsoft.Win32.RegistryValueKind.DWord);
                    else
                        processKey.SetValue("stateRequest", PROCESS_STATE_REQUEST.STOP_REQUEST, Microsoft.Win32.RegistryValueKind.DWord);

                    processKey.Close();

                    return true;
                }
                else
                {
                    return false;
                }            

            }
            catch
            {
                return false;
            }
        }



        public static String[] GetApplications()
        {
            try
            {
                // Lists the application subkey names through the shared helper, or returns null on
                // an exception.
                return Ralvero.Core.Syst.CT_Registry.GetSubKeyNames(CT_Registry_StartUp.KeyNameStartup + "\\" + KeyNameProcessus + "\\");

            }
            catch
            {
                return null;
            }
        }


		
        public static bool SetDisplayWindows(bool display)
        {
            try
            {
                String registryPath = "SOFTWARE\\RALVERO\\SYSTEM\\debug";

                // Stores "yes" or "no" in displayWindows under SYSTEM\debug, and returns false
                // only if the write throws.
                if (display)
                {
                    Ralvero.Core.Syst.CT_Registry.WriteRegistryString(registryPath, "displayWindows", "yes");
                }
                else
                {
                    Ralvero.Core.Syst.CT_Registry.WriteRegistryString(registryPath, "displayWindows", "no");
                }

                return true;
            }
            catch
            {
                return false;
            }
        }


        public static bool IsDisplayWindows()
        {
            try
            {
                String registryPath = "SOFTWARE\\RALVERO\\SYSTEM\\debug";

                // Returns true only when the text read equals "yes" in any letter case. Any other
                // text, or an exception, returns false.
                if (Ralvero.Core.Syst.CT_Registry.ReadRegistryString(registryPath, "displayWindows", "yes").ToLower().CompareTo("yes") == 0)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
