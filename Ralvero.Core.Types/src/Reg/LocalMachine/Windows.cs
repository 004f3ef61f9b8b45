/*
 * Reads and changes machine-wide registry values under HKEY_LOCAL_MACHINE: the system Path
 * environment variable and the entries of installed services. Each public member opens its key
 * through a private helper that asks for write access first and falls back to read-only, then
 * closes it once used. All failures are swallowed and reported as null, false or no change, so
 * callers cannot tell a missing key from a denied one.
 */
using Microsoft.Win32;
using System;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    public class Windows
    {
        // **************************************** KEYS
        private const String KeyPath = "path";
        // **************************************** KEYS

        private static RegistryKey GetEnvironnementKey()
        {
            // A refused writable open throws rather than returning null, so the read-only retry
            // still allows reading. A key that does not exist gives null from either call.
            try
            {
                return Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Session Manager\\Environment",true);
            }
            catch
            {
                try
                {
                    return Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Session Manager\\Environment", false);
                }
                catch
                {
                    return null;
                }
            }
        }

        // *************************************************************
        // ************************************************* PROPERTIES
        // *************************************************************
        public static String path
        {
            // Returns the stored text, or null when the key or value is missing or any step
            // throws.
            get
            {
                try
                {
                    RegistryKey key = GetEnvironnementKey();
                    if (key == null)
                        return null;
                    object value = key.GetValue(KeyPath);
                    key.Close();
                    if (value == null)
                        return null;
                    return value.ToString();

                }
                catch
                {
                    return null;
                }
            }
            // Adds value as one more Path entry unless it is already there. The raw text is read
            // without expanding names such as %SystemRoot%, so writing it back keeps them
            // unexpanded.
            set
            {
                try
                {
                    RegistryKey key = GetEnvironnementKey();
                    if (key == null)
                        return;

                    String lstPath = key.GetValue(KeyPath, null, RegistryValueOptions.DoNotExpandEnvironmentNames).ToString();
                    if (lstPath == null)
                    {
                        key.Close();
                        return;
                    }

                    // Entries are compared trimmed and ignoring case, so " C:\Tools " matches an
                    // existing "c:\tools" and nothing is written.
                    if (Array.Exists(lstPath.Split(';'), p => String.Equals(p.Trim(), value.Trim(), StringComparison.OrdinalIgnoreCase)))
                    {
                        key.Close();
                        return;
                    }

                    // The new entry is lowercased before it is appended. Writing with the value's
                    // current kind keeps an expandable string expandable, and on a read-only key
                    // the write throws into the empty catch.
                    lstPath = lstPath + ";" + value.ToLower();
                    key.SetValue(KeyPath, lstPath, key.GetValueKind(KeyPath));
                    key.Close();
                }
                catch
                {
                }
            }
        }



        /// <summary>
        /// Opens the service's subkey with the same write-then-read-only fallback, yielding null
        /// when it does not exist.
        /// </summary>
        private static RegistryKey GetServiceKey(String servicename)
        {
            try
            {
                return Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\" + servicename, true);
            }
            catch
            {
                try
                {
                    return Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\" + servicename, false);
                }
                catch
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// Turns the service's ImagePath into an executable path without quotes or arguments, or
        /// null when the key or value is missing, empty or unparsable.
        /// </summary>
        public static String GetServicePath(String servicename)
        {
            try
            {
                RegistryKey key = GetServiceKey(servicename);
                if (key == null)
                    return null;

                String lstPath = key.GetValue("ImagePath").ToString();
                key.Close();

                String pathWithoutArguments = "";
                /*sometime, path begin by " and sometime not.*/
                if (lstPath[0] == '\"')
                {
                    pathWithoutArguments = lstPath.Remove(0, 1);//remove first "
                }
                else
                {
                    pathWithoutArguments = lstPath;
                }

                // Traced on "C:\Program Files\App\svc.exe" -k with its leading quote dropped: the
                // parts are C:, Program Files, App and svc.exe" -k.
                String[] listOfFolder = pathWithoutArguments.Split('\\');

                
                int i = 0;
                // The scan stops at the last part, an empty part, a part containing a quote, or
                // one containing ".exe ", so backslashes in the arguments are never taken as
                // folders. In the trace i stops at 3.
                while (i < (listOfFolder.Length - 1) && (false == String.IsNullOrEmpty(listOfFolder[i]) && ( false == listOfFolder[i].Contains("\"")) && (false == listOfFolder[i].ToLower().Contains(".exe "))) )
                {
                    i++;
                }
                
                pathWithoutArguments = "";
                int j = 0;
                for (; j < i; j++)
                {
                    pathWithoutArguments = pathWithoutArguments + listOfFolder[j] + '\\';
                }

                // Only the final part is split on spaces, so spaces in folder names survive. In
                // the trace it gives svc.exe and the result C:\Program Files\App\svc.exe.
                String[] fileNameAndArguments = listOfFolder[j].Split(' ');

                pathWithoutArguments += fileNameAndArguments[0].Trim('\"');

                // A file name with no extension gets ".exe" appended, so C:\A\svc becomes
                // C:\A\svc.exe.
                if (false == System.IO.Path.HasExtension(fileNameAndArguments[0].Trim('\"')))
                    return pathWithoutArguments + ".exe";
                else
                    return pathWithoutArguments;

            }
            catch
            {
                return null;
	        }
        }

        /// <summary>
        /// Reports true only when the service's Start value parses to 4. A missing key or value, or
        /// a value that is not a number, gives false.
        /// </summary>
        public static Boolean IsServiceDisabled(String servicename)
        {
            try
            {
                RegistryKey key = GetServiceKey(servicename);
                if (key == null)
                    return false;

                object disabled = key.GetValue("Start");
                key.Close();

                if (disabled == null)
                    return false;

                // SERVICE_DISABLED
                if (Int32.Parse(disabled.ToString()) == 4)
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
