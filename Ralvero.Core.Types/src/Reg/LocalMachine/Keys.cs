/*
 * Opens a subkey of HKEY_LOCAL_MACHINE for writing, creating it if it does not exist, and adds an
 * allow rule for full control by a web worker account to its access list. Any failure outside the
 * inner handlers ends with null instead of a key.
 */
using Microsoft.Win32;
using System;
using System.Net;
using Ralvero.Core.Syst;
namespace Ralvero.Core.Types.Reg.LocalMachine
{
    public   class Keys
    {
        public static RegistryKey OpenKey(String keyName)
        {
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName,true);
                if(key==null)
                    key = Registry.LocalMachine.CreateSubKey(keyName);
                System.Security.AccessControl.RegistrySecurity rs = key.GetAccessControl();
                // On OS major version 6 or later the rule names the IIS_IUSRS group, and on
                // earlier versions it names the local ASPNET account qualified by the host name. A
                // failure to build or add either rule is swallowed, so the key is still returned
                // without it.
                if (Environment.OSVersion.Version.Major >= 6)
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
                // The changed access list only takes effect once it is written back here. Failing
                // to open, create or write the key ends in the outer catch and returns null.
                key.SetAccessControl(rs);
                return key;
            }
            catch
            {
                return null;
            }
        }

    }
}
