/*
 * Finds installed programs by reading the Uninstall key under HKEY_LOCAL_MACHINE in the 32-bit
 * view and, on a 64-bit OS, also the 64-bit view. Each subkey becomes an MsiInfo holding its key
 * name, display name, publisher and install path. These lists are filtered by exact publisher and
 * by case-insensitive display-name fragments. The chosen packages are removed one at a time by a
 * silent msiexec /x that is awaited. Install and reboot likewise run msiexec or shutdown, block
 * until the tool exits and count exit code 0 as success, logging each start and each failure
 * through CLog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.Win32;

namespace Ralvero.Core.Syst
{
    public class MsiManager
    {
        /// <summary>
        /// ProductId is the uninstall subkey's own name; the other fields come from its
        /// DisplayName, Publisher and InstallLocation values, or are empty strings when those are
        /// absent.
        /// </summary>
        public class MsiInfo
        {
            public string DisplayedName;
            public string Vendor;
            public string ProductId;
            public string InstallPath;
        }

        /// <summary>
        /// Publisher strings are compared with ==, so matching is exact and case-sensitive;
        /// "Ralvero SA" and "Ralvero" select different sets of packages.
        /// </summary>
        private const string vendorSecondary = "Ralvero SA";
        private const string vendorPrimary = "Ralvero";
        /// <summary>
        /// Lower case because it is matched against lowercased display names.
        /// </summary>
        private const string rcontrol = "rcontrol";
        /// <summary>
        /// Compared with ProductId, the uninstall subkey name, not with DisplayName.
        /// </summary>
        private const string postgreSqlMsiName = "PostgreSQL 12";
        private const string registerMsiNameKey = "DisplayName";
        private const string registerMsiPublisherKey = "Publisher";
        private const string registerMsiInstallPath = "InstallLocation";

        /// <summary>
        /// Display-name fragments for packages removed after all others, in this order, so
        /// PostgreSQL goes last.
        /// </summary>
        private static readonly IReadOnlyList<string> LastMsiToUninstallInOrder =
            new List<string>()
            {
                "MediaServer",
                "Framework",
                "MySQL",
                "PostgreSQL"
            };

        /// <summary>
        /// Stops at the first failed uninstall; also returns false when no matching package is
        /// found.
        /// </summary>
        public static bool UnInstallRcontrol()
        {
            var rmsis = ListVendorMsi(vendorSecondary).Where(x => x.DisplayedName.ToLower().Contains(rcontrol))
                .ToList();

            if ( rmsis.Count > 0 )
            {
                foreach ( MsiInfo msi in rmsis )
                {
                    if ( !UnInstallMsi( msi ) )
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }


        /// <summary>
        /// Enumerate all products from registry and uninstall ralvero product
        /// </summary>
        public static bool UnInstallAllRalveroMsi()
        {
            // Unlike UnInstallRcontrol, a failure does not stop the run: every package is tried
            // and the result is false if any one failed.
            var isSuccessfull = true;
            var ralveroPrograms = ListRalveroMsi();

            // Pulls the ordered packages out of ralveroPrograms, so the first loop skips them and
            // the second removes them last. Each fragment takes only its first match. For example,
            // with "Framework" and "Framework Tools" installed, only one is held back and the
            // other is removed in the first pass.
            var msisToUninstallInOrder = LastMsiToUninstallInOrder.ToList()
                .Select(x => FindAndDelete(ralveroPrograms, x))
                .Where(y => y != null)
                .ToList();

            foreach ( MsiInfo msi in ralveroPrograms.ToList() )
            {
                if ( !UnInstallMsi( msi ) )
                {
                    isSuccessfull = false;
                }
            }

            foreach ( MsiInfo msi in msisToUninstallInOrder )
            {
                if ( !UnInstallMsi( msi ) )
                {
                    isSuccessfull = false;
                }
            }

            return isSuccessfull;
        }

        /// <summary>
        /// Lowercases both sides, so "MySQL" matches "MySQL Server 8.0"; the match is removed from
        /// the caller's list itself, and null means nothing matched.
        /// </summary>
        private static MsiInfo FindAndDelete(List<MsiInfo> list, string name)
        {
            MsiInfo msi = list.FirstOrDefault( x => x.DisplayedName.ToLower().Contains( name.ToLower() ) );

            if ( msi != null )
            {
                list.Remove( msi );

                return msi;
            }

            return null;
        }

        public static List<MsiInfo> ListRalveroMsi()
        {
            return ListVendorMsi( vendorPrimary );
        }

        /// <summary>
        /// Returns null when neither registry view has a subkey with that name.
        /// </summary>
        public static MsiInfo GetPostgreSqlMsiInfo()
        {
            return ListAllMsi().FirstOrDefault(x => x.ProductId == postgreSqlMsiName);
        }

        private static List<MsiInfo> ListVendorMsi( string vendor )
        {
            return ListAllMsi().Where( x => x.Vendor == vendor ).ToList();
        }

        /// <summary>
        /// Reboot system
        /// </summary>
        public static bool RebootComputer()
        {
            // Runs shutdown /r /t 0, a restart with no delay, and waits only for shutdown.exe to
            // exit; true means the tool returned 0, not that the restart has happened.
            CLog.Log("MsiManager", CLog.CT_EVT_TYPE.ET_Event, CLog.CT_EVT_CODE.EC_INST_START_OF_REBOOT, CLog.CT_FUNCTION.F_INST, "SYSTEM",
                "MsiManager::RebootComputer");

            string filename = "shutdown";
            string argument = "/r /t 0";

            System.Diagnostics.Process rebootProcess = new System.Diagnostics.Process();
            rebootProcess.StartInfo.FileName = filename;
            rebootProcess.StartInfo.Arguments = argument;
            rebootProcess.Start();
            rebootProcess.WaitForExit();

            if ( rebootProcess.ExitCode != 0 )
            {
                CLog.Log("MsiManager", CLog.CT_EVT_TYPE.ET_Error, CLog.CT_EVT_CODE.EC_INST_REBOOT_ERROR, CLog.CT_FUNCTION.F_INST, "SYSTEM",
                    $"MsiManager::RebootComputer ExitCode: {rebootProcess.ExitCode}");

                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs msiexec /i silently with TARGETDIR and TARGETWWW; when TARGETWWW is omitted it is
        /// sent empty. Quotes are stripped from each value so none can close the surrounding
        /// quotes: C:\"Apps" becomes C:\Apps. The call blocks with no timeout, and any non-zero
        /// exit code returns false.
        /// </summary>
        public static bool InstallMsi(string msiPath, string targetDir, string targetWWW = "")
        {
            CLog.Log("MsiManager", CLog.CT_EVT_TYPE.ET_Event, CLog.CT_EVT_CODE.EC_INST_START_OF_INSTALL_MSI, CLog.CT_FUNCTION.F_INST, "SYSTEM",
                $"MsiManager::InstallMsi msi: {msiPath} targetdir: {targetDir} targetwww: {targetWWW}");

            System.Diagnostics.Process installProcess = new System.Diagnostics.Process
            {
                StartInfo =
                {
                    FileName = "msiexec.exe",
                    Arguments = $"/i \"{RemoveQuotes(msiPath)}\" TARGETDIR=\"{RemoveQuotes(targetDir)}\" TARGETWWW=\"{RemoveQuotes(targetWWW)}\" /q"
                }
            };

            installProcess.Start();
            installProcess.WaitForExit();

            if ( installProcess.ExitCode != 0 )
            {
                CLog.Log("MsiManager", CLog.CT_EVT_TYPE.ET_Error, CLog.CT_EVT_CODE.EC_INSTMGT_INSTALL_ERROR, CLog.CT_FUNCTION.F_INST, "SYSTEM",
                    $"MsiManager::InstallMsi msi: {msiPath} targetdir: {targetDir} targetwww: {targetWWW}");

                return false;
            }

            return true;
        }

        /// <summary>
        /// Uninstall MSI from registry from their product id
        /// </summary>
        /// <param name="product">product to uninstall</param>
        private static bool UnInstallMsi(MsiInfo product)
        {
            // msiexec /x accepts a product code, such as the GUID that names an MSI product's
            // uninstall key, so ProductId must hold one. The call blocks without a timeout and
            // succeeds only on exit code 0.
            CLog.Log("MsiManager", CLog.CT_EVT_TYPE.ET_Event, CLog.CT_EVT_CODE.EC_INST_START_OF_REBOOT, CLog.CT_FUNCTION.F_INST, "SYSTEM",
                $"MsiManager::UninstallMsi productName: {product.DisplayedName} productId: {product.ProductId}");

            System.Diagnostics.Process unistallProcess = new System.Diagnostics.Process
            {
                StartInfo =
                {
                    FileName = "msiexec.exe",
                    Arguments = $"/x \"{RemoveQuotes(product.ProductId)}\" /q"
                }
            };

            unistallProcess.Start();
            unistallProcess.WaitForExit();

            if ( unistallProcess.ExitCode != 0 )
            {
                CLog.Log("MsiManager", CLog.CT_EVT_TYPE.ET_Error, CLog.CT_EVT_CODE.EC_INST_UNINSTALL_MSI_ERROR, CLog.CT_FUNCTION.F_INST, "SYSTEM",
                    $"MsiManager::UninstallMsi productName: {product.DisplayedName} productId: {product.ProductId}");

                return false;
            }

            return true;
        }

        /// <summary>
        /// A null value stays null and so is interpolated as an empty string.
        /// </summary>
        private static string RemoveQuotes( string value )
        {
            return value?.Replace( "\"", string.Empty );
        }

        /// <summary>
        /// On a 64-bit OS both views are read and appended, 32-bit entries first.
        /// </summary>
        private static List<MsiInfo> ListAllMsi()
        {
            List<MsiInfo> msis = new List<MsiInfo>();
            msis.AddRange( ListAllMsiPerDistrib( RegistryView.Registry32 ) );

            if ( Environment.Is64BitOperatingSystem )
            {
                msis.AddRange( ListAllMsiPerDistrib( RegistryView.Registry64 ) );
            }

            return msis;
        }

        /// <summary>
        /// Any exception, including a missing Uninstall key that leaves programsListKey null, is
        /// logged and gives an empty list, so entries already read for this view are dropped.
        /// </summary>
        private static List<MsiInfo> ListAllMsiPerDistrib(RegistryView registryView)
        {
            try
            {
                const string path = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\";
                List<MsiInfo> msis = new List<MsiInfo>();

                using ( RegistryKey localMachineHive = RegistryKey.OpenBaseKey( RegistryHive.LocalMachine, registryView ) )
                {
                    using ( RegistryKey programsListKey = localMachineHive.OpenSubKey( path, false ) )
                    {
                        string[] programKeysName = programsListKey.GetSubKeyNames();

                        foreach ( string keyName in programKeysName )
                        {
                            // A subkey removed after enumeration gives null here; ExtractKeyInfo
                            // then fails and the entry is skipped.
                            RegistryKey programKey = programsListKey.OpenSubKey( keyName, false );

                            var info = ExtractKeyInfo( programKey );

                            if ( info != null )
                            {
                                msis.Add( info );
                            }
                        }
                    }
                }

                return msis;
            }
            catch
            {
                CLog.Log("MsiManager", CLog.CT_EVT_TYPE.ET_Error, CLog.CT_EVT_CODE.EC_INSTMGT_LIST_INSTALLED_MSI, CLog.CT_FUNCTION.F_INST, "SYSTEM",
                    "MsiManager::ListAllMsiPerDistrib fail for " + registryView + " maybe not availble on your OS");

                return new List<MsiInfo>();
            }
        }

        /// <summary>
        /// Path.GetFileName keeps the text after the last backslash of the full key name, so
        /// ...\Uninstall\{id} gives {id}. A non-string value makes its cast throw, and the whole
        /// entry is dropped as null.
        /// </summary>
        private static MsiInfo ExtractKeyInfo( RegistryKey programKey )
        {
            try
            {
                return new MsiInfo()
                {
                    ProductId = System.IO.Path.GetFileName( programKey.Name ),
                    DisplayedName = (string) programKey.GetValue( registerMsiNameKey, "" ),
                    Vendor = (string) programKey.GetValue( registerMsiPublisherKey, "" ),
                    InstallPath = (string) programKey.GetValue( registerMsiInstallPath, "" )
                };
            }
            catch
            {
                return null;
            }
        }
    }
}
