/*
 * Maps communication settings to registry values under HKLM\SOFTWARE\RALVERO through static
 * properties, with no state held in memory, so every get or set goes to the registry. Server and
 * bridge values live under Comms, and the stream server ports live under API\LIVE. Each getter
 * opens its key, creates it with a default when absent, parses the stored value, and returns a
 * hard-coded default on any exception. Each setter opens the existing key for writing and does
 * nothing if that key is missing or the write fails. A setter therefore only takes effect after a
 * getter, or some other writer, has created the key.
 */
using Microsoft.Win32;
using System;

namespace Ralvero.Core.Types.CT_Registry
{
    /// <summary>
    /// Communication settings under HKLM\SOFTWARE\RALVERO. Getters create missing keys with
    /// defaults, and setters swallow every failure.
    /// </summary>
    public class CT_Registry_Comm
    {
        /// <summary>
        /// Returns 7000 whenever the key cannot be opened or the stored value does not parse as an
        /// integer.
        /// </summary>
        public static int serverPort
        {
            get
            {
                try
                {
                    // Opened read-only, which is enough because this path only reads the value.
                    RegistryKey keyServerPort = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\Comms\\Server");

                    if (keyServerPort == null)
                    {
                        // CreateSubKey returns a writable handle, so the default can be written to
                        // it directly. If creation is refused, the exception reaches the catch and
                        // 7000 is returned.
                        keyServerPort = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\Comms\\Server");

                        // A default is written only when the key is missing. If the key exists
                        // without the value, ToString throws and 7000 is returned without being
                        // stored.
                        keyServerPort.SetValue("socketDataPort", 7000);
                    }

                    // The value is converted through ToString and int.Parse, so a DWORD 7000 and a
                    // string "7000" both read as 7000, while a string such as "abc" throws and
                    // falls back to 7000.
                    int returnValue = int.Parse(keyServerPort.GetValue("socketDataPort").ToString());

                    keyServerPort.Close();
                    return returnValue;
                }
                catch
                {
                    return 7000;
                }
            }
            set
            {
                try
                {
                    // Writing fails silently when the key is missing, because it is opened rather
                    // than created here.
                    RegistryKey keyServerPort = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\Comms\\Server", true);
                    // Stored explicitly as DWORD, which the getter reads back through its ToString
                    // and Parse round trip.
                    keyServerPort.SetValue("socketDataPort", value, RegistryValueKind.DWord);
                    keyServerPort.Close();

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Only server slot 0 ("IpPortServ0\Primaire") is read, regardless of the stored
        /// "nbServeurs" count.
        /// </summary>
        public static int bridgePort
        {
            get
            {
                try
                {
                    // This handle is used only to check that the Bridge key exists and to seed it.
                    // The port itself is read from the Primaire subkey below.
                    RegistryKey keyBridgeConf = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\Comms\\Bridge");
                    if (keyBridgeConf == null)
                    {
                        keyBridgeConf = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\Comms\\Bridge");
                        // "nbServeurs" is set to 1 only when the Bridge key itself did not exist.
                        keyBridgeConf.SetValue("nbServeurs", 1);
                    }

                    // Opened by its full path from LocalMachine rather than relative to the Bridge
                    // handle.
                    RegistryKey keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\Comms\\Bridge\\IpPortServ0\\Primaire");
                    if (keyBridgeConfInfo == null)
                    {
                        // CreateSubKey also creates the intermediate IpPortServ0 key when it is
                        // missing.
                        keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\Comms\\Bridge\\IpPortServ0\\Primaire");
                        // Each getter seeds only its own value when it creates the Primaire key,
                        // so whichever getter runs first decides which defaults exist.
                        keyBridgeConfInfo.SetValue("socketDataPort", 7000);
                    }
                    // Example: if bridgeToServerIp ran first, Primaire holds only "NoIP". GetValue
                    // then returns null, ToString throws, and 7000 is returned without being
                    // stored.
                    int returnValue = int.Parse(keyBridgeConfInfo.GetValue("socketDataPort").ToString());

                    keyBridgeConfInfo.Close();

                    return returnValue;
                }
                catch
                {
                    return 7000;
                }
            }
            set
            {
                try
                {
                    RegistryKey keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\Comms\\Bridge\\IpPortServ0\\Primaire", true);
                    // No value kind is given, so an int is stored as a DWORD from its runtime
                    // type.
                    keyBridgeConfInfo.SetValue("socketDataPort", value);
                    keyBridgeConfInfo.Close();
                }
                catch
                {
                }
            }
        }

        public static string bridgeToServerIp
        {
            get
            {
                try
                {
                    RegistryKey keyBridgeConf = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\Comms\\Bridge");
                    if (keyBridgeConf == null)
                    {
                        keyBridgeConf = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\Comms\\Bridge");
                        keyBridgeConf.SetValue("nbServeurs", 1);
                    }

                    RegistryKey keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\Comms\\Bridge\\IpPortServ0\\Primaire");
                    if (keyBridgeConfInfo == null)
                    {
                        keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\Comms\\Bridge\\IpPortServ0\\Primaire");
                        keyBridgeConfInfo.SetValue("NoIP", "0.0.0.0");
                    }
                    string returnValue = keyBridgeConfInfo.GetValue("NoIP").ToString();
                    // The parent key is closed here, while the Primaire key handle is left open.
                    keyBridgeConf.Close();
                    return returnValue;
                }
                catch
                {
                    return "0.0.0.0";
                }
            }
            set
            {
                try
                {
                    RegistryKey keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\Comms\\Bridge\\IpPortServ0\\Primaire", true);
                    // A null value makes SetValue throw, and the catch swallows it, leaving the
                    // old address in place.
                    keyBridgeConfInfo.SetValue("NoIP", value);
                    keyBridgeConfInfo.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Any value other than "yes", compared case-insensitively, reads as false, and so does any
        /// failure.
        /// </summary>
        public static bool bridgeActif
        {
            get
            {
                try
                {
                    RegistryKey keyBridgeConf = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\Comms\\Bridge");
                    if (keyBridgeConf == null)
                    {
                        keyBridgeConf = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\Comms\\Bridge");
                        keyBridgeConf.SetValue("nbServeurs", 1);
                    }

                    RegistryKey keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\Comms\\Bridge\\IpPortServ0\\Primaire");
                    if (keyBridgeConfInfo == null)
                    {
                        keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\Comms\\Bridge\\IpPortServ0\\Primaire");
                        keyBridgeConfInfo.SetValue("portActif", "yes");
                    }
                    // The default passed to GetValue makes a missing value read as "yes". A
                    // Primaire key created by another getter without "portActif" therefore reports
                    // the bridge as active.
                    string returnValue = keyBridgeConfInfo.GetValue("portActif", "yes").ToString();

                    keyBridgeConfInfo.Close();

                    return (returnValue.ToLower() == "yes");
                }
                catch
                {
                    return false;
                }
            }
            set
            {
                try
                {
                    RegistryKey keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\Comms\\Bridge\\IpPortServ0\\Primaire", true);
                    // Lowercase "yes" and "no" are written, which the getter's lowercase
                    // comparison reads back as true and false.
                    if (value)
                    {
                        keyBridgeConfInfo.SetValue("portActif", "yes");
                    }
                    else
                    {
                        keyBridgeConfInfo.SetValue("portActif", "no");
                    }
                    keyBridgeConfInfo.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The stream port range defaults to 14000 to 15000. The two bounds are read independently,
        /// and nothing checks that min does not exceed max.
        /// </summary>
        public static int streamServerPortMin
        {
            get
            {
                try
                {
                    // Opened writable because the check below may add a missing value to an
                    // existing key.
                    RegistryKey keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\API\\LIVE", true);
                    if (keyBridgeConfInfo == null)
                    {
                        keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\API\\LIVE");
                        keyBridgeConfInfo.SetValue("streamServer_portMin", 14000);
                    }

                    // Unlike the bridge getters, a missing value on an existing key is also filled
                    // in here.
                    if (keyBridgeConfInfo.GetValue("streamServer_portMin") == null)
                    {
                        keyBridgeConfInfo.SetValue("streamServer_portMin", 14000);
                    }
                    // Example: a stored DWORD 14500 reads as 14500, while a stored string "x"
                    // throws and returns 14000 without overwriting it.
                    int returnValue = int.Parse(keyBridgeConfInfo.GetValue("streamServer_portMin").ToString());

                    keyBridgeConfInfo.Close();

                    return returnValue;
                }
                catch
                {
                    return 14000;
                }
            }
            set
            {
                try
                {
                    // Fails silently until one of the API\LIVE getters has created the key.
                    RegistryKey keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\API\\LIVE", true);
                    keyBridgeConfInfo.SetValue("streamServer_portMin", value);
                    keyBridgeConfInfo.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Shares the API\LIVE key with streamServerPortMin and streamServerPort. Whichever of the
        /// three creates the key seeds only its own value, and the null check fills the others on
        /// their first read.
        /// </summary>
        public static int streamServerPortMax
        {
            get
            {
                try
                {
                    RegistryKey keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\API\\LIVE", true);
                    if (keyBridgeConfInfo == null)
                    {
                        keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\API\\LIVE");
                        keyBridgeConfInfo.SetValue("streamServer_portMax", 15000);
                    }

                    // This fill-in gives each stream value its default on first read, even when
                    // another getter created the key.
                    if (keyBridgeConfInfo.GetValue("streamServer_portMax") == null)
                    {
                        keyBridgeConfInfo.SetValue("streamServer_portMax", 15000);
                    }
                    int returnValue = int.Parse(keyBridgeConfInfo.GetValue("streamServer_portMax").ToString());

                    keyBridgeConfInfo.Close();

                    return returnValue;
                }
                catch
                {
                    return 15000;
                }
            }
            set
            {
                try
                {
                    // Stores the value without validating it against streamServerPortMin.
                    RegistryKey keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\API\\LIVE", true);
                    keyBridgeConfInfo.SetValue("streamServer_portMax", value);
                    keyBridgeConfInfo.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Single stream server port, default 11000, kept apart from the min/max range values.
        /// </summary>
        public static int streamServerPort
        {
            get
            {
                try
                {
                    // Reuses the API\LIVE key that the range getters also create and fill, but
                    // under its own value name, "streamServerPort".
                    RegistryKey keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\API\\LIVE", true);
                    if (keyBridgeConfInfo == null)
                    {
                        keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\API\\LIVE");
                        keyBridgeConfInfo.SetValue("streamServerPort", 11000);
                    }

                    // Fills in 11000 only when the value is absent. An existing unparsable value
                    // is left in place, and the catch returns 11000.
                    if (keyBridgeConfInfo.GetValue("streamServerPort") == null)
                    {
                        keyBridgeConfInfo.SetValue("streamServerPort", 11000);
                    }
                    int returnValue = int.Parse(keyBridgeConfInfo.GetValue("streamServerPort").ToString());

                    keyBridgeConfInfo.Close();

                    return returnValue;
                }
                catch
                {
                    return 11000;
                }
            }
            set
            {
                try
                {
                    // Like the other setters, this writes only when the API\LIVE key already
                    // exists.
                    RegistryKey keyBridgeConfInfo = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\API\\LIVE", true);
                    keyBridgeConfInfo.SetValue("streamServerPort", value);
                    keyBridgeConfInfo.Close();
                }
                catch
                {
                }
            }
        }
    }
}
