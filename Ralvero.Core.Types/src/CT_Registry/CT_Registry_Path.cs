/*
 * Works out where the application's install root and working folder live, reading them from a
 * LocalMachine registry key and falling back to fixed paths when that fails. The constructor reads
 * the key once, in the 32-bit view, and fills the public instance fields with full paths built
 * from those two roots. GetFolderKey first opens or creates that key with write access and widens
 * its permissions, and the constructor falls back to a read-only open when that fails. The static
 * properties open the key again on every access, through Registry.LocalMachine, whose view follows
 * the bitness of the running process. Several getters write a default value when theirs is
 * missing, so reading a path can change the registry.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Net;
using System.Security.AccessControl;

namespace Ralvero.Core.Types.CT_Registry
{
    /// <summary>
    /// Resolves the install and working folders from HKLM\SOFTWARE\RALVERO\SYSTEM\FOLDERS, falling
    /// back to fixed defaults on the C: or D: drive when the registry cannot be read.
    /// </summary>
    public class CT_Registry_Path
    {
        /// <summary>
        /// Registry value names for the install root and the working folder, shared by the
        /// constructor, CreateKeys and the static getters.
        /// </summary>
        private const string KeyPathRalvero = "pathRalvero";
        private const string KeyPathWorkdir = "pathWorkdir";
        public const string Bin = "Bin";
        public const string Backup = "Backup";
        public const string SequencesAna = "SequencesAna";
        public const string SequencesAna24H = "SequencesAna24H";
        public const string SequencesBD = "SequencesBD";
        public const string HistoricSCount = "HistoricSCount";

        /// <summary>
        /// Set only by the constructor; later registry changes do not reach an existing instance.
        /// The root-based fields come from ralveroBinPath and the rest from the working folder.
        /// </summary>
        public string ralveroPath;
        public string ralveroBinPath;
        public string ralveroServicesPath;
        public string ralveroWorkdirPath;
        public string ralveroLogsPath;
        public string ralveroTempPath;
        public string ralveroSequencesAnaPath;
        public string ralveroPath_MediaMonitor;
        public string ralveroPath_MediaMonitorBackUp;
        public string ralveroPath_MediaManager;
        public string ralveroHttpPath;

        /// <summary>
        /// With exceptions suppressed this constructor always completes, and every field holds
        /// either a registry-derived path or a fixed default.
        /// </summary>
        public CT_Registry_Path() : this(false)
        {
        }

        /// <summary>
        /// When manageException is true, any failure surfaces as a plain Exception whose message is
        /// the only detail, and the inner exception is not kept.
        /// </summary>
        public CT_Registry_Path(bool manageException)
        {
            // Any D: type other than Fixed, such as removable or network, keeps the C: default. If
            // DriveInfo throws, the C: default also stays.
            string defaultWorkdir = "c:\\ralvero\\workdir";
            try
            {
                DriveInfo drive = new DriveInfo("d");
                if (drive.DriveType == DriveType.Fixed)
                {
                    defaultWorkdir = "d:\\ralvero\\workdir";
                }
            }
            catch
            {
                if (manageException)
                {
                    // Thrown before the registry block starts, so it reaches the caller directly
                    // without passing through the catch that assigns default paths.
                    throw new Exception("Drive info not accessible");
                }
            }
            try
            {
                // A null here means "not read"; only null triggers the defaults further down.
                string ralveroRootPath = null;
                string ralveroWorkdir = null;
                // GetFolderKey returns null on any failure; the key is then opened read-only, and a
                // null after that means the registry defaults below apply.
                RegistryKey keyPath = GetFolderKey();
                if (keyPath == null)
                {
                    keyPath = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS");
                }
                if (keyPath != null)
                {
                    try
                    {
                        // A missing value makes GetValue return null and ToString throw, which
                        // leaves ralveroRootPath null so the default applies below.
                        ralveroRootPath = keyPath.GetValue(KeyPathRalvero).ToString();
                    }
                    catch
                    {
                        if (manageException)
                        {
                            // This throw happens inside the outer try, so the outer catch sets
                            // every field to its default and then throws the same message again.
                            throw new Exception("registry key not accessible");
                        }
                    }

                    try
                    {
                        // Read independently of the root value, so a stored working folder is
                        // still used when the root value is missing.
                        ralveroWorkdir = keyPath.GetValue(KeyPathWorkdir).ToString();
                    }
                    catch
                    {
                        if (manageException)
                        {
                            throw new Exception("registry key not accessible");
                        }
                    }
                    // The key is closed before any path is built; nothing below touches the
                    // registry.
                    keyPath.Close();
                }
                // Only a missing or unreadable value is replaced. An empty string is kept, and
                // Path.Combine("", "bin") then gives the relative path "bin".
                if (ralveroRootPath == null)
                    ralveroRootPath = "c:\\ralvero";
                if (ralveroWorkdir == null)
                    ralveroWorkdir = defaultWorkdir;

                this.ralveroPath = ralveroRootPath;
                // Example: with root "c:\ralvero" this is "c:\ralvero\bin" and the services folder
                // is "c:\ralvero\bin\Services".
                this.ralveroBinPath = System.IO.Path.Combine(ralveroRootPath, "bin");
                // Services sits under bin rather than under the root, so moving the root moves it
                // too.
                this.ralveroServicesPath = System.IO.Path.Combine(this.ralveroBinPath, "Services");
                this.ralveroWorkdirPath = ralveroWorkdir;
                // Working-folder subpaths. Example: working folder "d:\ralvero\workdir" gives
                // "d:\ralvero\workdir\LogsX" and "d:\ralvero\workdir\Temp".
                this.ralveroLogsPath = System.IO.Path.Combine(ralveroWorkdir, "LogsX");
                this.ralveroTempPath = System.IO.Path.Combine(ralveroWorkdir, "Temp");
                this.ralveroSequencesAnaPath = System.IO.Path.Combine(ralveroWorkdir, "SequencesAna");
                // The three media folders are all under bin, for example
                // "c:\ralvero\bin\MediaManager".
                this.ralveroPath_MediaMonitorBackUp = System.IO.Path.Combine(this.ralveroBinPath, "MediaMonitorBackup");
                this.ralveroPath_MediaManager = System.IO.Path.Combine(this.ralveroBinPath, "MediaManager");
                this.ralveroPath_MediaMonitor = System.IO.Path.Combine(this.ralveroBinPath, "MediaMonitor");
                // ralveroBinPath always ends in "bin" from Path.Combine, so plain concatenation
                // gives the same separator layout as Combine would.
                this.ralveroHttpPath = this.ralveroBinPath + "\\Http";

            }
            catch
            {
                // Reached when anything in the registry block throws, including the rethrows
                // above. Root and bin are fixed on C:, while the working-folder paths still use
                // the drive-dependent default.
                this.ralveroPath = "c:\\ralvero";
                this.ralveroBinPath = "c:\\ralvero\\bin";
                this.ralveroServicesPath = "c:\\ralvero\\bin\\services";
                this.ralveroWorkdirPath = defaultWorkdir;
                this.ralveroLogsPath = System.IO.Path.Combine(defaultWorkdir, "LogsX");
                this.ralveroTempPath = System.IO.Path.Combine(defaultWorkdir, "Temp");
                this.ralveroSequencesAnaPath = System.IO.Path.Combine(defaultWorkdir, "SequencesAna");
                this.ralveroPath_MediaMonitorBackUp = System.IO.Path.Combine(this.ralveroBinPath, "MediaMonitorBackup");
                this.ralveroPath_MediaManager = System.IO.Path.Combine(this.ralveroBinPath, "MediaManager");
                this.ralveroPath_MediaMonitor = System.IO.Path.Combine(this.ralveroBinPath, "MediaMonitor");
                this.ralveroHttpPath = "c:\\ralvero\\bin\\Http";

                // Thrown after the defaults are assigned, but a throwing constructor yields no
                // object, so the caller never sees those defaults.
                if (manageException)
                {
                    throw new Exception("registry key not accessible");
                }
            }
        }

        /// <summary>
        /// Opens or creates the folders key in the 32-bit registry view and adds read access for
        /// web-server accounts to its access control.
        /// </summary>
        private static RegistryKey GetFolderKey()
        {
            try
            {
                // The 32-bit view makes a 64-bit process use the same key that a 32-bit process
                // sees, which on 64-bit Windows is under WOW6432Node.
                RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine,RegistryView.Registry32);

                // Opened writable because SetAccessControl below needs it. Without admin rights
                // this or CreateSubKey throws, and the method returns null.
                RegistryKey keyPath = hklm.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS", true);

                if (keyPath == null)
                {
                    keyPath = hklm.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS");
                }

                RegistrySecurity MyRegistrySecurity = keyPath.GetAccessControl();
                // Major version 6 or above grants the IIS_IUSRS group. Lower versions grant the
                // machine-local ASPNET account, named as host\ASPNET.
                if (System.Environment.OSVersion.Version.Major >= 6)
                {
                    string id = "IIS_IUSRS";
                    try
                    {
                        // If the account cannot be resolved the rule is skipped, and the existing
                        // access list is still written back below.
                        MyRegistrySecurity.AddAccessRule(new RegistryAccessRule(id, RegistryRights.ReadKey, AccessControlType.Allow));
                    }
                    catch { }
                }
                else
                {
                    string id = Dns.GetHostName() + "\\" + "ASPNET";
                    try
                    {
                        MyRegistrySecurity.AddAccessRule(new RegistryAccessRule(id, RegistryRights.ReadKey, AccessControlType.Allow));
                    }
                    catch { }
                }
                // Needs write access to the key's permissions; if that fails, the outer catch
                // returns null.
                keyPath.SetAccessControl(MyRegistrySecurity);

                // The caller owns the returned key and must close it; the constructor and
                // CreateKeys both do so.
                return keyPath;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the root and working-folder values only when they are missing, and never
        /// overwrites one that can be read. If GetFolderKey returns null, for example without
        /// rights to change the key's permissions, nothing is written and no error is reported.
        /// </summary>
        public void CreateKeys()
        {
            // Same drive rule as the constructor: D: is used only when it is a fixed drive.
            string defaultWorkdir = "c:\\ralvero\\workdir";
            try
            {
                DriveInfo drive = new DriveInfo("d");
                if (drive.DriveType == DriveType.Fixed)
                {
                    defaultWorkdir = "d:\\ralvero\\workdir";
                }
            }
            catch
            {
            }
            string ralveroRootPath = null;
            string ralveroWorkdir = null;
            RegistryKey keyPath = GetFolderKey();
            if (keyPath != null)
            {
                try
                {
                    ralveroRootPath = keyPath.GetValue(KeyPathRalvero).ToString();
                }
                catch
                {
                }

                try
                {
                    ralveroWorkdir = keyPath.GetValue(KeyPathWorkdir).ToString();
                }
                catch
                {
                }
                // The string argument makes SetValue store a string value. The root default here
                // is lowercase "c:\ralvero", while the RalveroPath getter writes "C:\Ralvero".
                if (ralveroRootPath == null)
                    keyPath.SetValue(KeyPathRalvero, @"c:\ralvero");
                if (ralveroWorkdir == null)
                    keyPath.SetValue(KeyPathWorkdir, defaultWorkdir);

                keyPath.Close();
            }
        }

        /// <summary>
        /// Returns true once the access list is written back, even if neither account could be
        /// resolved and no rule was added. It returns false if the key cannot be opened, created or
        /// updated.
        /// </summary>
        public static bool AddIISRight()
        {
            try
            {
                // Registry.LocalMachine follows the process view, unlike GetFolderKey, so a 64-bit
                // process updates the 64-bit copy of the key here.
                RegistryKey keyPath = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS", true);

                if (keyPath == null)
                {
                    keyPath = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS");
                }
                // A second, read-only open covers the case where creation returned null; a null
                // here makes GetAccessControl throw and the method return false.
                if (keyPath == null)
                {
                    keyPath = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS");
                }

                // A null key throws here, and the catch turns that into false.
                RegistrySecurity MyRegistrySecurity = keyPath.GetAccessControl();
                // Same account choice as GetFolderKey: IIS_IUSRS from major version 6, otherwise
                // host\ASPNET.
                if (System.Environment.OSVersion.Version.Major >= 6)
                {
                    string id = "IIS_IUSRS";
                    try
                    {
                        MyRegistrySecurity.AddAccessRule(new RegistryAccessRule(id, RegistryRights.ReadKey, AccessControlType.Allow));
                    }
                    catch { }
                }
                else
                {
                    string id = Dns.GetHostName() + "\\" + "ASPNET";
                    try
                    {
                        MyRegistrySecurity.AddAccessRule(new RegistryAccessRule(id, RegistryRights.ReadKey, AccessControlType.Allow));
                    }
                    catch { }
                }
                keyPath.SetAccessControl(MyRegistrySecurity);
                keyPath.Close();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reading this property creates the key and writes "C:\Ralvero" when the value is missing,
        /// so a plain read can modify the registry.
        /// </summary>
        public static string RalveroPath
        {
            // The key is opened writable even for a read. If the caller lacks write rights, the
            // open throws and the outer catch returns "C:\Ralvero" without reading the stored
            // value.
            get
            {
                try
                {
                    RegistryKey keyPath = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS", true);
                    if (keyPath == null)
                    {
                        keyPath = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS");
                    }

                    keyPath.Flush();

                    try
                    {
                        string infoPath = keyPath.GetValue(KeyPathRalvero).ToString();
                        keyPath.Close();
                        return infoPath;
                    }
                    catch
                    {
                        // Reached only when the value is missing or cannot be read. If this write
                        // fails, the outer catch still returns the same default.
                        keyPath.SetValue(KeyPathRalvero, @"C:\Ralvero", RegistryValueKind.String);
                        keyPath.Close();
                        return @"C:\Ralvero";
                    }
                }
                catch
                {
                    return @"C:\Ralvero";
                }
            }
            // Failures in this setter are swallowed, so a caller cannot tell whether the value was
            // stored; reading RalveroPath back is the only check.
            set
            {
                try
                {
                    RegistryKey keyPath = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS", true);

                    if (keyPath == null)
                    {
                        keyPath = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS");
                    }

                    keyPath.Flush();

                    try
                    {
                        // Stored explicitly as a string value. A null value makes SetValue throw,
                        // and the inner catch ignores it, leaving the old value in place.
                        keyPath.SetValue(KeyPathRalvero, value, RegistryValueKind.String);
                    }
                    catch
                    {

                    }
                    keyPath.Close();
                }
                catch
                {

                }
            }
        }

        public static string WorkDirPath
        {
            get
            {
                // Same drive rule as the constructor. The default is decided before the registry
                // is read and is used both as the written value and as the return on failure.
                string defaultWorkdir = "c:\\ralvero\\workdir";
                try
                {
                    DriveInfo drive = new DriveInfo("d");
                    if (drive.DriveType == DriveType.Fixed)
                    {
						defaultWorkdir = "d:\\ralvero\\workdir";
                    }
                }
                catch
                {
                }
                try
                {
                    RegistryKey keyPath = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS", true);
                    if (keyPath == null)
                    {
                        keyPath = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS");
                    }


                    keyPath.Flush();

                    try
                    {
                        // "pathWorkDir" differs only in case from KeyPathWorkdir. Registry value
                        // names are not case-sensitive, so both names address the same value.
                        string infoPath = keyPath.GetValue("pathWorkDir").ToString();
                        keyPath.Close();
                        return infoPath;
                    }
                    catch
                    {
                        // Writes the drive-dependent default. Example: with D: fixed and no stored
                        // value, "d:\ralvero\workdir" is stored and returned.
                        keyPath.SetValue("pathWorkDir", defaultWorkdir, RegistryValueKind.String);
                        keyPath.Close();
                        return defaultWorkdir;
                    }
                }
                catch
                {
                    return defaultWorkdir;
                }
            }
            // Like the RalveroPath setter, every failure is swallowed and the key's existing value
            // stays.
            set
            {
                try
                {
                    RegistryKey keyPath = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS", true);
                    if (keyPath == null)
                    {
                        keyPath = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS");
                    }

                    keyPath.Flush();

                    try
                    {
                        keyPath.SetValue("pathWorkDir", value, RegistryValueKind.String);
                    }
                    catch
                    {
                    }
                    keyPath.Close();
                }
                catch
                {
                }
            }
        }

        //HKEY_LOCAL_MACHINE\SOFTWARE\RALVERO\SYSTEM\FOLDERS
        public static string sequenceAnaPath
        {
            // Derived from the working folder; the value is never written back. Example: working
            // folder "d:\ralvero\workdir" gives "d:\ralvero\workdir\SequencesAna".
            get
            {
                try
                {
                    RegistryKey keyPath = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS", true);
                    if (keyPath == null)
                    {
                        keyPath = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS");
                    }

                    keyPath.Flush();

                    try
                    {
                        // Plain concatenation: a stored value "d:\ralvero\workdir" gives
                        // "d:\ralvero\workdir\SequencesAna".
                        string infoPath = keyPath.GetValue(KeyPathWorkdir).ToString() + "\\SequencesAna";
                        keyPath.Close();
                        return infoPath;
                    }
                    catch
                    {
                        keyPath.Close();
                        // This fallback is always on C:. It differs from the WorkDirPath default
                        // when D: is fixed, until something such as the WorkDirPath getter has
                        // written the value.
                        return @"C:\Ralvero\Workdir\SequencesAna";
                    }
                }
                catch
                {
                    return @"C:\Ralvero\Workdir\SequencesAna";
                }
            }
        }

        /// <summary>
        /// Same logic as sequenceAnaPath with the "SequencesAna24H" suffix. Example:
        /// "c:\ralvero\workdir" gives "c:\ralvero\workdir\SequencesAna24H".
        /// </summary>
        public static string sequenceAna24HPath
        {
            get
            {
                try
                {
                    RegistryKey keyPath = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS", true);

                    if (keyPath == null)
                    {
                        keyPath = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS");
                    }

                    keyPath.Flush();

                    try
                    {
                        string infoPath = keyPath.GetValue(KeyPathWorkdir).ToString() + "\\SequencesAna24H";
                        keyPath.Close();
                        return infoPath;
                    }
                    catch
                    {
                        keyPath.Close();
                        // Fixed C: fallback; nothing is written, so the next call reads the
                        // registry again.
                        return @"C:\Ralvero\Workdir\SequencesAna24H";
                    }
                }
                catch
                {
                    return @"C:\Ralvero\Workdir\SequencesAna24H";
                }
            }
        }

        /// <summary>
        /// A missing "pathProjects" value is created as "C:\RalveroProjects".
        /// </summary>
        public static string projectsPath
        {
            get
            {
                try
                {
                    // The key is created if absent, so a first read on a fresh machine leaves the
                    // key and this value behind.
                    RegistryKey keyPath = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS", true);
                    if (keyPath == null)
                    {
                        keyPath = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\FOLDERS");
                    }

                    keyPath.Flush();

                    try
                    {
                        string infoPath = keyPath.GetValue("pathProjects").ToString();
                        keyPath.Close();
                        return infoPath;
                    }
                    catch
                    {
                        // If this write fails, the outer catch still returns the same default, so
                        // the return value does not show whether the registry was updated.
                        keyPath.SetValue("pathProjects", @"C:\RalveroProjects", RegistryValueKind.String);
                        keyPath.Close();
                        return @"C:\RalveroProjects";
                    }
                }
                catch
                {
                    return @"C:\RalveroProjects";
                }
            }
        }

        /// <summary>
        /// Reads the registry each time it is called. Example: "C:\RalveroProjects\Saved".
        /// </summary>
        public static string projectsSavedPath
        {
            get
            {
                return projectsPath + "\\Saved";
            }
        }

        /// <summary>
        /// Built the same way as projectsSavedPath, with "\Cancelled" appended; each access goes
        /// through projectsPath and may create its value.
        /// </summary>
        public static string projectsCancelledPath
        {
            get
            {
                return projectsPath + "\\Cancelled";
            }
        }
        //HKEY_LOCAL_MACHINE\SOFTWARE\RALVERO\SOFTWARE\MEDIAINTRUDERCONFIG
        public string IntruderWorkdirPath
        {
            // An instance property, though it reads no instance field. It works on a separate key,
            // SOFTWARE\RALVERO\SOFTWARE\MEDIAINTRUDERCONFIG, following the same
            // read-or-write-default pattern as the static getters.
            get
            {
                try
                {
                    RegistryKey keyPath = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SOFTWARE\MEDIAINTRUDERCONFIG", true);
                    if (keyPath == null)
                    {
                        keyPath = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SOFTWARE\MEDIAINTRUDERCONFIG");
                    }

                    keyPath.Flush();

                    try
                    {
                        string infoPath = keyPath.GetValue("directory").ToString();
                        keyPath.Close();
                        return infoPath;
                    }
                    catch
                    {
                        // A missing "directory" value is stored as the default. If the write
                        // fails, the outer catch returns the same string.
                        keyPath.SetValue("directory", @"C:\Program Files\Ralvero\Configuration Interface", RegistryValueKind.String);
                        keyPath.Close();
                        return @"C:\Program Files\Ralvero\Configuration Interface";
                    }
                }
                catch
                {
                    return @"C:\Program Files\Ralvero\Configuration Interface";
                }
            }
        }

        /// <summary>
        /// Reads "exeName" from the same key as IntruderWorkdirPath. A missing value is written as
        /// "miRemoteConfigurationTool.exe", and that string is also the result on any failure.
        /// </summary>
        public string IntruderExeName
        {
            get
            {
                try
                {
                    RegistryKey keyPath = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SOFTWARE\MEDIAINTRUDERCONFIG", true);
                    if (keyPath == null)
                    {
                        keyPath = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SOFTWARE\MEDIAINTRUDERCONFIG");
                    }

                    keyPath.Flush();

                    try
                    {
                        string infoPath = keyPath.GetValue("exeName").ToString();
                        keyPath.Close();
                        return infoPath;
                    }
                    catch
                    {
                        keyPath.SetValue("exeName", @"miRemoteConfigurationTool.exe", RegistryValueKind.String);
                        keyPath.Close();
                        return @"miRemoteConfigurationTool.exe";
                    }
                }
                catch
                {
                    return @"miRemoteConfigurationTool.exe";
                }
            }
        }
    }
}
