/*
 * Keeps a list of server connection settings in the current user's registry under
 * SOFTWARE\RALVERO\WpfMonitorHtml. A DWord counter, NbServers, on the root key tells how many
 * numbered subkeys Server0 to ServerN-1 are treated as in use, and each subkey holds Ip, User,
 * RememberMe and an encrypted Pwd as strings. Every key is opened through GetWpfMonitorHtml, which
 * creates the key if it is missing and applies an access rule before handing it back. Lookups and
 * saves scan the slots from 0 up to the counter, and nearly every failure is swallowed and turned
 * into 0, null or -1.
 */
namespace Ralvero.Core.Types.Reg.CurrentUser.Softwares
{
    using System;
    using Microsoft.Win32;
    using System.Security.AccessControl;
    using System.Net;

    public class WpfMonitorHtml
    {
        #region annuaire de vidéos

        private const string KeyName_NbServers = "NbServers";
        /// <summary>
        /// The getter returns 0 when the root key can't be opened, when the value is absent
        /// (ToString on null throws) or when the text doesn't parse. The setter silently does
        /// nothing on failure.
        /// </summary>
        public static int NbServers
        {
            get
            {
                RegistryKey key = GetWpfMonitorHtml();
                if (key == null)
                    return 0;
                try
                {
                    int result = int.Parse(key.GetValue(KeyName_NbServers).ToString());
                    key.Close();
                    return result;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            set
            {
                RegistryKey key = GetWpfMonitorHtml();
                if (key == null)
                    return;
                try
                {
                    key.SetValue(KeyName_NbServers, value, RegistryValueKind.DWord);
                    key.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Opens the root key for writing and creates it on first use. Every NbServers read or
        /// write goes through here, so the access rule is applied again each time. Any exception,
        /// including one from SetAccessControl, makes it return null.
        /// </summary>
        static private RegistryKey GetWpfMonitorHtml()
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\RALVERO\\WpfMonitorHtml", true);

                // Création de la clé si besoin
                if (key == null)
                    key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\RALVERO\\WpfMonitorHtml");

                // Attribution des accessRules
                RegistrySecurity rs = new RegistrySecurity();
                string src;
                // OS n'est pas XP !!
                if (System.Environment.OSVersion.Version.Major >= 6)
                {
                    src = "IIS_IUSRS";
                    // If building or adding the rule throws, the error is ignored and rs is
                    // applied without that rule.
                    try
                    {
                        rs.AddAccessRule(new RegistryAccessRule(src, RegistryRights.ReadKey | RegistryRights.WriteKey, AccessControlType.Allow));
                    }
                    catch (Exception)
                    {
                    }
                }
                // XP
                else
                {
                    src = Dns.GetHostName() + "\\ASPNET";
                    try
                    {
                        rs.AddAccessRule(new RegistryAccessRule(src, RegistryRights.ReadKey | RegistryRights.WriteKey, AccessControlType.Allow));
                    }
                    catch (Exception)
                    {
                    }
                }

                // This call can throw when the user lacks the right to change permissions. The
                // outer catch then returns null, and callers treat that as an unavailable key.
                key.SetAccessControl(rs);

                return key;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Works like the root-key overload, but for slot subkey "Server" plus the decimal index,
        /// so index 2 opens ...\Server2. Because it creates missing keys, calling it with an unused
        /// index leaves an empty subkey behind.
        /// </summary>
        static private RegistryKey GetWpfMonitorHtml(int index)
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\RALVERO\\WpfMonitorHtml\\Server" + index, true);

                // Création de la clé si besoin
                if (key == null)
                    key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\RALVERO\\WpfMonitorHtml\\Server" + index);

                // Attribution des accessRules
                RegistrySecurity rs = new RegistrySecurity();
                string src;
                // OS n'est pas XP !!
                if (System.Environment.OSVersion.Version.Major >= 6)
                {
                    src = "IIS_IUSRS";
                    try
                    {
                        rs.AddAccessRule(new RegistryAccessRule(src, RegistryRights.ReadKey | RegistryRights.WriteKey, AccessControlType.Allow));
                    }
                    catch (Exception)
                    {
                    }
                }
                // XP
                else
                {
                    src = Dns.GetHostName() + "\\ASPNET";
                    try
                    {
                        rs.AddAccessRule(new RegistryAccessRule(src, RegistryRights.ReadKey | RegistryRights.WriteKey, AccessControlType.Allow));
                    }
                    catch (Exception)
                    {
                    }
                }

                key.SetAccessControl(rs);

                return key;
            }
            catch (Exception)
            {
                return null;
            }
        }

        const string KeyName_Server = "Server";

        const string KeyName_RememberMe = "RememberMe";
        const string KeyName_Ip = "Ip";
        const string KeyName_User = "User";
        const string KeyName_Pwd = "Pwd";
        public const string trueValue = "yes";
        public const string falseValue = "no";
        /// <summary>
        /// Compares each slot's Ip with ip after lowering both, so "MyHost" matches "myhost". It
        /// returns the first match, with Pwd decrypted. A missing value in any slot throws, and the
        /// whole search then returns null.
        /// </summary>
        static public ConnectionData GetConnectionData(string ip)
        {
            try
            {
                // On va chercher le serveur dont l'index est correct
                int nbServers = NbServers;
                RegistryKey key = null;
                for (int index = 0; index < nbServers; index++)
                {
                    key = GetWpfMonitorHtml(index);
                    if (key.GetValue(KeyName_Ip).ToString().ToLower().CompareTo(ip.ToLower()) == 0)
                    {
                        ConnectionData cd = new ConnectionData();
                        cd.ip = key.GetValue(KeyName_Ip).ToString();
                        cd.user = key.GetValue(KeyName_User).ToString();
                        cd.pwd = Ralvero.Core.Syst.Cryptography.DecryptString(key.GetValue(KeyName_Pwd).ToString());
                        cd.rememberMe = key.GetValue(KeyName_RememberMe).ToString();

                        key.Close();
                        return cd;
                    }

                    // Non-matching slot keys are closed before the next one is opened.
                    key.Close();
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Returns null when index is greater than NbServers, when the subkey can't be opened, or
        /// when any of the four values is missing, because ToString on a null value throws inside
        /// the try.
        /// </summary>
        static public ConnectionData GetConnectionData(int index)
        {
            try
            {
                int nbServers = NbServers;
                RegistryKey key = null;
                if (index > nbServers)
                    return null;
                key = GetWpfMonitorHtml(index);
                if (key == null)
                    return null;

                ConnectionData cd = new ConnectionData();
                cd.ip = key.GetValue(KeyName_Ip).ToString();
                cd.user = key.GetValue(KeyName_User).ToString();
                cd.pwd = Ralvero.Core.Syst.Cryptography.DecryptString(key.GetValue(KeyName_Pwd).ToString());
                cd.rememberMe = key.GetValue(KeyName_RememberMe).ToString();

                key.Close();

                return cd;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reuses the slot whose Ip is exactly equal, which is case-sensitive, unlike
        /// GetConnectionData(string). If no slot matches, it writes to slot NbServers. For example,
        /// with 3 servers and no match, the data goes to Server3 and the counter becomes 4.
        /// </summary>
        static public void SetConnectionData(ConnectionData connectionData)
        {
            if (connectionData == null)
                return;

            // On va chercher le serveur dont l'index est correct
            int nbServers = NbServers;
            RegistryKey key = null;
            for (int index = 0; index < nbServers; index++)
            {
                // Reads each slot through GetConnectionData(index), so unreadable slots come back
                // null and are skipped rather than matched.
                var cd = GetConnectionData(index);
                if ((cd != null) && (cd.ip == connectionData.ip))
                {
                    key = GetWpfMonitorHtml(index);
                    break;
                }
            }
            if (key == null)
            {
                key = GetWpfMonitorHtml(nbServers);
                // Bumping the counter makes later scans include the new slot.
                NbServers++;
            }
            if (key == null)
                return;

            try
            {
                // Values are written as strings. The password goes through EncryptString so that
                // the DecryptString calls in the readers can reverse it.
                key.SetValue(KeyName_Ip, connectionData.ip);
                key.SetValue(KeyName_User, connectionData.user);
                key.SetValue(KeyName_Pwd, Ralvero.Core.Syst.Cryptography.EncryptString(connectionData.pwd));
                key.SetValue(KeyName_RememberMe, connectionData.rememberMe);

                key.Close();
            }
            catch (Exception){}
        }
        #endregion

        #region Cette classe permet de memoriser les parametres de connection au serveur Sentinel. On memorise ces informations dans la base de registre.
        /// <summary>
        /// A plain value holder. Its fields start as empty strings, so a default instance never
        /// carries null values.
        /// </summary>
        public class ConnectionData
        {
            public string ip = "";
            public string user = "";
            public string pwd = "";
            public string rememberMe = "";

            public ConnectionData()	{	}

            public ConnectionData(string ip, string user, string pwd, string rememberMe)
            {
                this.ip = ip;
                this.user = user;
                this.pwd = pwd;
                this.rememberMe = rememberMe;
            }
        }

        /// <summary>
        /// Returns the first slot index whose Ip equals connectionData.ip exactly, or -1 if none
        /// does. If a slot can't be read, GetConnectionData returns null and .ip throws, and the
        /// whole search then yields -1. A null argument also ends in -1.
        /// </summary>
        static public int GetIndex(ConnectionData connectionData)
        {
            // On va chercher le serveur dont l'index est correct
            int nbServers = NbServers;
            try
            {
                for (int index = 0; index < nbServers; index++)
                {
                    if (GetConnectionData(index).ip == connectionData.ip)
                        return index;
                }
                return -1;
            }
            catch (Exception)
            {
                return -1;
            }
        }
        #endregion
    }
}
