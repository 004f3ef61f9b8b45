/*
 * Stores a flat record of status fields as registry values in an AnaRec subkey of
 * StConfigKey.SnmpKey in HKLM. The fields cover an address, a name, product name and version,
 * licence state, memory figures, up time, two folder names, an input count, two error codes and an
 * update time. Each property access calls GetSnmpKey, which opens or creates that subkey and
 * applies a full-control rule for the web-server identity, then reads or writes one value. Every
 * write uses the String kind; the three int properties parse that text on read and fall back to
 * -1. No property access throws to the caller.
 */
using System;
using Microsoft.Win32;
using Ralvero.Core.Syst;
using System.Security.AccessControl;
using System.Net;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    public class SnmpAnaRec
    {
        /// <summary>
        /// Value names inside the AnaRec subkey; they are separate from the names the Snmp class
        /// uses in the parent key.
        /// </summary>
        private const string KeyIp = "ip";
        private const string KeyName = "name";
        private const string KeyProductName = "productName";
        private const string KeyProductVersion = "productVersion";
        private const string KeyLicenseState = "licenseState";
        private const string KeyTotalMemoryGB = "totalMemoryGB";
        private const string KeyAllocatedMemoryGB = "allocatedMemoryGB";
        private const string KeyCpuUsage = "cpuUsage";
        private const string KeyUpTime = "upTime";
        private const string KeySeqFolderName = "seqFolderName";
        private const string KeySeq24FolderName = "seq24FolderName";
        private const string KeyNbVideoInput = "nbVideoInput";
        private const string KeyRaidError = "raidError";
        private const string KeyPowerError = "powerError";
        private const string KeyLastUpdateTime = "lastUpdateTime";

        private static RegistryKey GetSnmpKey()
        {
            try
            {
                // The path is the Snmp key plus \AnaRec, and CreateSubKey creates any missing part
                // of it, parent included, in one call.
                RegistryKey myKey = Registry.LocalMachine.OpenSubKey(StConfigKey.SnmpKey + @"\AnaRec", true);
                if (myKey == null)
                {
                    myKey = Registry.LocalMachine.CreateSubKey(StConfigKey.SnmpKey + @"\AnaRec");
                }
                // This new RegistrySecurity carries only the one rule; the key's current list is
                // not read first.
                RegistrySecurity regSec = new RegistrySecurity();
                if (Environment.OSVersion.Version.Major >= 6L)
                {
                    string strGroupSystem = "IIS_IUSRS";
                    try
                    {
                        regSec.AddAccessRule(new RegistryAccessRule(strGroupSystem, RegistryRights.FullControl, AccessControlType.Allow));
                    }
                    catch { }
                }
                else
                {
                    string strUserName = Dns.GetHostName() + "\\ASPNET";
                    try
                    {
                        regSec.AddAccessRule(new RegistryAccessRule(strUserName, RegistryRights.FullControl, AccessControlType.Allow));
                    }
                    catch { }
                }
                // A null handle from both attempts fails here and the method returns null, which
                // every property turns into its default.
                myKey.SetAccessControl(regSec);
                return myKey;
            }
            catch
            {
                return null;
            }
        }

        public static string LastUpdateTime
        {
            get
            {
                try
                {
                    RegistryKey myKey = GetSnmpKey();
                    if (myKey == null)
                    {
                        return "";
                    }
                    // The time is kept as plain text and returned unparsed, so its format is
                    // whatever the setter was given.
                    Object value = myKey.GetValue(KeyLastUpdateTime);
                    if (value == null)
                    {
                        // A missing value is created as an empty string, so later reads find it
                        // and return "" without writing again.
                        myKey.SetValue(KeyLastUpdateTime, "", RegistryValueKind.String);
                        myKey.Close();
                        return "";
                    }
                    myKey.Close();
                    return value.ToString();
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    // A null value makes SetValue throw; the catch drops the write and the stored
                    // text stays as it was.
                    myKey.SetValue(KeyLastUpdateTime, value, RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }

        public static string Ip
        {
            get
            {
                try
                {
                    RegistryKey myKey = GetSnmpKey();
                    if (myKey == null)
                    {
                        return "";
                    }
                    // Text is returned as stored, with no address check. A value of a non-string
                    // kind comes back through ToString, so a DWORD 5 is returned as "5".
                    Object value = myKey.GetValue(KeyIp);
                    if (value == null)
                    {
                        myKey.SetValue(KeyIp, "", RegistryValueKind.String);
                        myKey.Close();
                        return "";
                    }
                    myKey.Close();
                    return value.ToString();
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    // The value is passed straight to SetValue with no null check of its own, so a
                    // null ends in the catch and nothing is stored.
                    myKey.SetValue(KeyIp, value, RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }
        public static string Name
        {
            get
            {
                try
                {
                    RegistryKey myKey = GetSnmpKey();
                    if (myKey == null)
                    {
                        return "";
                    }
                    // Same open, read and default rules as Ip, for the name value.
                    Object value = myKey.GetValue(KeyName);
                    if (value == null)
                    {
                        myKey.SetValue(KeyName, "", RegistryValueKind.String);
                        myKey.Close();
                        return "";
                    }
                    myKey.Close();
                    return value.ToString();
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    myKey.SetValue(KeyName, value, RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }
        public static string ProductName
        {
            get
            {
                try
                {

                    RegistryKey myKey = GetSnmpKey();
                    if (myKey == null)
                    {
                        return "";
                    }
                    // Same open, read and default rules as Ip; the product name is free text.
                    Object value = myKey.GetValue(KeyProductName);
                    if (value == null)
                    {
                        myKey.SetValue(KeyProductName, "", RegistryValueKind.String);
                        myKey.Close();
                        return "";
                    }
                    myKey.Close();
                    return value.ToString();
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    myKey.SetValue(KeyProductName, value, RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }

        public static string ProductVersion
        {
            get
            {
                try
                {
                    RegistryKey myKey = GetSnmpKey();
                    if (myKey == null)
                    {
                        return "";
                    }
                    // Version text is kept as given, so "2.1" stays a string and is never compared
                    // or parsed here.
                    Object value = myKey.GetValue(KeyProductVersion);
                    if (value == null)
                    {
                        myKey.SetValue(KeyProductVersion, "", RegistryValueKind.String);
                        myKey.Close();
                        return "";
                    }
                    myKey.Close();
                    return value.ToString();
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    myKey.SetValue(KeyProductVersion, value, RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }
        public static string LicenseState
        {
            get
            {
                try
                {
                    RegistryKey myKey = GetSnmpKey();
                    if (myKey == null)
                    {
                        return "";
                    }
                    // The licence state is free text here; callers see the empty default until a
                    // setter writes one.
                    Object value = myKey.GetValue(KeyLicenseState);
                    if (value == null)
                    {
                        myKey.SetValue(KeyLicenseState, "", RegistryValueKind.String);
                        myKey.Close();
                        return "";
                    }
                    myKey.Close();
                    return value.ToString();
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    myKey.SetValue(KeyLicenseState, value, RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }
        public static string TotalMemoryGB
        {
            get
            {
                try
                {
                    RegistryKey myKey = GetSnmpKey();
                    if (myKey == null)
                    {
                        return "";
                    }
                    // Read and written as a string with no numeric parsing, so "16" comes back as
                    // "16" and non-numeric text is accepted as well.
                    Object value = myKey.GetValue(KeyTotalMemoryGB);
                    if (value == null)
                    {
                        myKey.SetValue(KeyTotalMemoryGB, "", RegistryValueKind.String);
                        myKey.Close();
                        return "";
                    }
                    myKey.Close();
                    return value.ToString();
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    myKey.SetValue(KeyTotalMemoryGB, value, RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }
       
        public static string AllocatedMemoryGB
        {
            get
            {
                try
                {
                    RegistryKey myKey = GetSnmpKey();
                    if (myKey == null)
                    {
                        return "";
                    }
                    // Same string-only handling as TotalMemoryGB, with no check against the total.
                    Object value = myKey.GetValue(KeyAllocatedMemoryGB);
                    if (value == null)
                    {
                        myKey.SetValue(KeyAllocatedMemoryGB, "", RegistryValueKind.String);
                        myKey.Close();
                        return "";
                    }
                    myKey.Close();
                    return value.ToString();
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    myKey.SetValue(KeyAllocatedMemoryGB, value, RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }
        public static string UpTime
        {
            get
            {
                try
                {
                    RegistryKey myKey = GetSnmpKey();
                    if (myKey == null)
                    {
                        return "";
                    }
                    // Returned as the stored text; no duration parsing happens here.
                    Object value = myKey.GetValue(KeyUpTime);
                    if (value == null)
                    {
                        myKey.SetValue(KeyUpTime, "", RegistryValueKind.String);
                        myKey.Close();
                        return "";
                    }
                    myKey.Close();
                    return value.ToString();
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    myKey.SetValue(KeyUpTime, value, RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }
        public static string SeqFolderName
        {
            get
            {
                try
                {
                    RegistryKey myKey = GetSnmpKey();
                    if (myKey == null)
                    {
                        return "";
                    }
                    // Defaults to "" and writes it back, unlike Snmp.SnmpSeqAnaPath, which falls
                    // back to a folder name and never writes.
                    Object value = myKey.GetValue(KeySeqFolderName);
                    if (value == null)
                    {
                        myKey.SetValue(KeySeqFolderName, "", RegistryValueKind.String);
                        myKey.Close();
                        return "";
                    }
                    myKey.Close();
                    return value.ToString();
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    myKey.SetValue(KeySeqFolderName, value, RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }
        public static string Seq24FolderName
        {
            get
            {
                try
                {
                    RegistryKey myKey = GetSnmpKey();
                    if (myKey == null)
                    {
                        return "";
                    }
                    // Same rules as SeqFolderName, under its own value name.
                    Object value = myKey.GetValue(KeySeq24FolderName);
                    if (value == null)
                    {
                        myKey.SetValue(KeySeq24FolderName, "", RegistryValueKind.String);
                        myKey.Close();
                        return "";
                    }
                    myKey.Close();
                    return value.ToString();
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    myKey.SetValue(KeySeq24FolderName, value, RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }
        public static int NbVideoInput
        {
            get
            {
                try
                {
                    RegistryKey myKey = GetSnmpKey();
                    if (myKey == null)
                    {
                        return -1;
                    }
                    // -1 is returned when the key cannot be opened, when the value is missing (it
                    // is then stored as "-1") and when the text does not parse.
                    Object value = myKey.GetValue(KeyNbVideoInput);
                    if (value == null)
                    {
                        myKey.SetValue(KeyNbVideoInput, -1, RegistryValueKind.String);
                        myKey.Close();
                        return -1;
                    }
                    // For example, stored "4" gives 4, while "four" makes Parse throw and the
                    // catch returns -1, leaving the text unchanged.
                    int nbVideoInput=int.Parse(value.ToString());
                    myKey.Close();
                    return nbVideoInput;
                }
                catch
                {
                    return -1;
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {   
                    // SetValue with String kind stores the int as text, so 8 is stored as "8",
                    // which Parse reads back.
                    myKey.SetValue(KeyNbVideoInput, value, RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }
        public static int RaidError
        {
            get
            {
                try
                {
                    RegistryKey myKey = GetSnmpKey();
                    if (myKey == null)
                    {
                        return -1;
                    }
                    // Unlike Snmp.RaidError, a value of another kind is not deleted; its ToString
                    // text is parsed, so a DWORD 2 reads as 2.
                    Object value = myKey.GetValue(KeyRaidError);
                    if (value == null)
                    {
                        myKey.SetValue(KeyRaidError, -1, RegistryValueKind.String);
                        myKey.Close();
                        return -1;
                    }
                    myKey.Close();
                    // The handle is closed before parsing, so a parse failure reaches the catch,
                    // which returns -1, after the key is already closed.
                    return int.Parse(value.ToString());
                }
                catch
                {
                    return -1;
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                { 
                    myKey.SetValue(KeyRaidError, value, RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }
        
        public static int PowerError
        {
            get
            {
                try
                {
                    RegistryKey myKey = GetSnmpKey();
                    if (myKey == null)
                    {
                        return -1;
                    }
                    // Same rules as RaidError, under the powerError value name, and kept apart
                    // from Snmp.PowerError in the parent key.
                    Object value = myKey.GetValue(KeyPowerError);
                    if (value == null)
                    {
                        myKey.SetValue(KeyPowerError, -1, RegistryValueKind.String);
                        myKey.Close();
                        return -1;
                    }
                    myKey.Close();
                    return int.Parse(value.ToString());
                }
                catch
                {
                    return -1;
                }
            }
            set
            {
                RegistryKey myKey = GetSnmpKey();
                if (myKey == null)
                {
                    return;
                }
                try
                {
                    // The int is stored as text, so -3 becomes "-3"; an int cannot be null, so
                    // this write fails only on registry errors.
                    myKey.SetValue(KeyPowerError, value, RegistryValueKind.String);
                    myKey.Close();
                }
                catch { }
            }
        }
    }
}
