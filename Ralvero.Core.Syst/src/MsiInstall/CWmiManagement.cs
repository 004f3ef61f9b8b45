/*
 * Drives Windows Management Instrumentation on a local or remote Windows host. It reads network
 * adapter addresses and fixed-disk free space, lists installed Windows Installer products and
 * their patches, installs, patches and removes packages, reboots the machine, and reads or deletes
 * registry keys and directories. Most public static helpers create their own instance and connect
 * it to root\cimv2 through Connect, or to root\default through ConnectReg for StdRegProv registry
 * work, then run one query or method against the stored scope. Most failures are logged through
 * CLog and turned into false, null, -1 or a partial list rather than thrown. The listing methods
 * return CMsiManagement entries that hold the live product ManagementObject, and the uninstall
 * methods act through that object, so an entry must come from a listing before it can be
 * uninstalled. Patch entries are built from the Installer Patches registry keys and attached to a
 * listed product by name.
 */
using System;
using System.IO;
using System.Management;
using System.Xml.Serialization;
using System.Collections.Generic;
using Ralvero.Core.Net;

namespace Ralvero.Core.Syst.MsiInstall
{
	/// <summary>
	/// Summary description for CWmiManagement.
	/// </summary>
	public class CWmiManagement
	{
        /// <summary>
        /// The management scope to be used to connect through WMI
        /// </summary>
        private ManagementScope _scope;
        /// <summary>
        /// WMI command options
        /// </summary>
        private InvokeMethodOptions _option;

		/// <summary>
		/// Every method runs its WMI calls against the scope that the last Connect, ConnectLocal or
		/// ConnectReg stored here, so each static helper creates its own instance. Mixing the two
		/// namespaces on one instance is not possible.
		/// </summary>
		public CWmiManagement()
		{
			// A null InvokeMethodOptions makes every InvokeMethod call in this class use the
			// default options, including the default timeout.
			_option=null;
		}

		/// <summary>
		/// Connect to the root\cimv2 WMI namespace of the computer
		/// </summary>
		public bool Connect(string ipDistante,string username,string password)
		{
			// Every exception from building the options, creating the scope or connecting lands in
			// the catch below and becomes false, for example an unreachable host, rejected
			// credentials or denied access. When Connect itself throws, _scope already holds the
			// new, unconnected scope from this attempt.
			try
			{
				// A new ConnectionOptions is built on each call, so no username, password or level
				// set for an earlier target carries over to this one.
				ConnectionOptions options = new ConnectionOptions();
				// WMI refuses explicit credentials on a local connection, so loopback and this
				// host's own addresses take a path that sets no username or password and runs as
				// the current process identity.
				if ((ipDistante == "127.0.0.1") || LocalHost .hostIPs .Contains (ipDistante ))
				{
					// PacketPrivacy makes DCOM sign and encrypt every packet of the local
					// connection.
					options.Authentication = AuthenticationLevel.PacketPrivacy;
					// Impersonate makes provider work such as installs and registry reads run with
					// the caller's identity.
					options.Impersonation = ImpersonationLevel.Impersonate;
					// EnablePrivileges must stay on because methods such as
					// Win32_OperatingSystem.Reboot need a privilege enabled on the connection.
					options.EnablePrivileges = true;
					_scope=new ManagementScope(@"\\"+ipDistante +@"\root\cimv2",options);
					// Connect opens the connection now rather than on first use, so a bad target
					// fails here inside the try instead of later in a caller's query.
					_scope.Connect ();
					// True is returned only after Connect has returned without throwing.
					return (true);
				}
				else
				{
					// Remote targets use the supplied account. Authentication is left Unchanged so
					// DCOM negotiates the level.
					options.Username = username;
					// The password is placed only in the options and is never written to the log
					// in the catch below.
					options.Password = password;
					options.Impersonation = ImpersonationLevel.Impersonate;
					options.Authentication = AuthenticationLevel .Unchanged ;
					// Remote connections also enable privileges, so a remote Reboot call has the
					// privilege it needs.
					options.EnablePrivileges = true;
					// This is the same cimv2 path form as the local branch. Only the credentials
					// and the authentication level differ between the two branches.
					_scope=new ManagementScope(@"\\"+ipDistante +@"\root\cimv2",options);
					_scope.Connect ();
					return (true);				
				}
			}
			catch
			{
                // The log entry records the host and the username, so a failed connection can be
                // traced to the account that was used.
                string path = "CWmiManagement::Connect - \\\\" + ipDistante + " user=" + username;
                CLog.Log("CMsiInstall",
                          CLog.CT_EVT_TYPE.ET_Error,
                          CLog.CT_EVT_CODE.EC_INST_WMI_CONNECT_ERROR,
                          CLog.CT_FUNCTION.F_INST,
                          "SYSTEM",
                          path);
				// No static helper retries after a false result. Each one skips its WMI work
				// instead.
				return(false);
			}
		}

        /// <summary>
        /// Check wmi local connexion
        /// </summary>
        /// <returns></returns>
        public bool ConnectLocal()
        {
            // Takes no host or credentials. It always targets loopback with the current process
            // identity, using the same three settings as the local branch of Connect.
            try
            {
                ConnectionOptions options = new ConnectionOptions();
                
                options.Authentication = AuthenticationLevel.PacketPrivacy;
                options.Impersonation = ImpersonationLevel.Impersonate;
                options.EnablePrivileges = true;
                _scope = new ManagementScope(@"\\127.0.0.1" + @"\root\cimv2", options);
                // A failure here is the only way the method returns false. The outcome is logged
                // but not rethrown.
                _scope.Connect();

            }
            catch
            {
                // The log text carries no host or user, because both are fixed for this method.
                string path = "CWmiManagement::ConnectLocal";
                CLog.Log("CMsiInstall",
                          CLog.CT_EVT_TYPE.ET_Error,
                          CLog.CT_EVT_CODE.EC_INST_WMI_CONNECT_ERROR,
                          CLog.CT_FUNCTION.F_INST,
                          "SYSTEM",
                          path);
                return (false);
            }
            // Reached only when Connect did not throw. _scope now holds a live local connection
            // for later calls on this instance.
            return true;
        }

		/// <summary>
		/// Connect to the root\default WMI namespace (registry provider) of the computer
		/// </summary>
		private bool ConnectReg(string ipDistante, string username, string password)
		{
			// Follows Connect step for step. The only difference is the namespace root\default,
			// where the StdRegProv class used by the registry helpers lives.
			try
			{
				ConnectionOptions options = new ConnectionOptions();
				// Uses the same local test as Connect: loopback or one of this host's own
				// addresses gets a connection without credentials.
				if ((ipDistante == "127.0.0.1") || LocalHost.hostIPs.Contains(ipDistante))
				{
					options.Authentication = AuthenticationLevel.PacketPrivacy;
					options.Impersonation = ImpersonationLevel.Impersonate;
					options.EnablePrivileges = true;
					// For example, target SRV1 gives \\SRV1\root\default.
					_scope=new ManagementScope(@"\\"+ipDistante +@"\root\default",options);
					_scope.Connect ();
					return (true);
				}
				else
				{
					options.Username = username;
					options.Password = password;
					options.Impersonation = ImpersonationLevel.Impersonate;
					options.Authentication = AuthenticationLevel .Unchanged ;
					options.EnablePrivileges = true;
					// Remote registry access uses the caller's account with the same impersonation
					// and negotiated authentication as Connect.
					_scope=new ManagementScope(@"\\"+ipDistante +@"\root\default",options);
					_scope.Connect ();
					return (true);				
				}
			}
			catch
			{
                // Failures are logged with the same text prefix and event code as Connect, so the
                // log does not tell the two namespaces apart.
                string path = "CWmiManagement::Connect - \\\\" + ipDistante + " user=" + username;
                CLog.Log("CMsiInstall",
                          CLog.CT_EVT_TYPE.ET_Error,
                          CLog.CT_EVT_CODE.EC_INST_WMI_CONNECT_ERROR,
                          CLog.CT_FUNCTION.F_INST,
                          "SYSTEM",
                          path);
				// A false result here makes every registry helper return null or false without
				// touching the registry.
				return(false);
			}
		}

		/// <summary>
		/// Get MAC addresses of the remote computer
		/// </summary>
		/// <param name="ipDistante"></param>
		/// <param name="username"></param>
		/// <param name="password"></param>
		/// <param name="macList"></param>
		/// <returns></returns>
		public static bool CheckMacAddress(string ipDistante,string username,string password,List <string> macList)
		{
			// A fresh instance per call keeps this check's connection separate from any other
			// helper running against the same host.
			CWmiManagement wmiMngt=new CWmiManagement();
			// When Connect fails, the method skips straight to the final false. Connect has
			// already logged the failure.
			if (wmiMngt.Connect(ipDistante,username,password))
			{
				try
				{
					// Default object-get options are used. The class is bound to the connected
					// scope, so its instances come from the target host and not from the local
					// machine.
					ObjectGetOptions objOptions = new ObjectGetOptions();
					ManagementPath mp = new ManagementPath("Win32_NetworkAdapterConfiguration");
					ManagementClass mngtClass = new ManagementClass(wmiMngt._scope,mp,objOptions);

					// GetInstances enumerates every network adapter configuration on the target,
					// one object per adapter.
					foreach (ManagementObject mngtObj in mngtClass.GetInstances()) 
					{
						// Adapters without IP enabled (virtual or disabled ones) are skipped, so
						// their MAC addresses never count.
						if((bool)mngtObj["IPEnabled"])
						{
							// The comparison below is exact and case-sensitive, so entries in
							// macList must use the same separators and letter case that WMI
							// reports here. Unlike GetMacAddress, no separator conversion is
							// applied.
							string addr=mngtObj["MACAddress"].ToString();
							// An empty macList never matches, so the whole adapter list is walked
							// and false comes back.
							for (int i=0;i<macList.Count;i++)
							{
								if (addr==macList[i])
								{
									// The first adapter whose address is in macList ends the
									// search with true. Later adapters are not examined.
									return (true);
								}
							}
						}
					}

					// Reached when no IP-enabled adapter matched any entry of macList.
					return (false);
				}
				catch
				{
                    // A null IPEnabled or MACAddress makes the cast or ToString throw and ends up
                    // here.
                    string path = "CWmiManagement::CheckMacAddress - \\\\" + ipDistante;
                    CLog.Log("CWmiManagement",
                              CLog.CT_EVT_TYPE.ET_Error,
                              CLog.CT_EVT_CODE.EC_INST_WMI_CHECK_MAC_ADD,
                              CLog.CT_FUNCTION.F_INST,
                              "SYSTEM",
                              path);
					// A query failure returns false just like a non-match, so callers cannot tell
					// "not found" from "could not check".
					return (false);
				}
			}

			// Reached only when the connection failed.
			return (false);
		}
		
		/// <summary>
		/// Get MAC addresses of the remote computer
		/// </summary>
		/// <param name="ipDistante"></param>
		/// <param name="username"></param>
		/// <param name="password"></param>
		/// <returns></returns>
		public static List <string> GetMacAddress(string ipDistante,string username,string password)
		{
			// The list is created before connecting, so the method never returns null. A failed
			// connection yields an empty list.
			List <string> macList=new List <string> ();
			CWmiManagement wmiMngt=new CWmiManagement();
			// Apart from the entry Connect writes, nothing is logged on a connection failure.
			if (wmiMngt.Connect(ipDistante,username,password))
			{
				try
				{
					ObjectGetOptions objOptions = new ObjectGetOptions();
					ManagementPath mp = new ManagementPath("Win32_NetworkAdapterConfiguration");
					ManagementClass mngtClass = new ManagementClass(wmiMngt._scope,mp,objOptions);

					foreach (ManagementObject mngtObj in mngtClass.GetInstances()) 
					{
						// Only IP-enabled adapters are reported, the same filter CheckMacAddress
						// applies.
						if((bool)mngtObj["IPEnabled"])
						{
							string addr=mngtObj["MACAddress"].ToString();
							// Every ':' becomes '-', so a six-pair address keeps its 17 characters
							// with dashes as separators.
							addr=addr.Replace(":","-");
							// Addresses are added in WMI enumeration order, with no duplicate
							// check.
							macList.Add(addr);
						}
					}
				}
				catch
				{
                    // On an exception, the addresses gathered before it stay in the list and are
                    // returned. The rest are missing.
                    string path = "CWmiManagement::GetMacAddress - \\\\" + ipDistante;
                    CLog.Log("CWmiManagement",
                              CLog.CT_EVT_TYPE.ET_Error,
                              CLog.CT_EVT_CODE.EC_INST_WMI_GET_MAC_ADD,
                              CLog.CT_FUNCTION.F_INST,
                              "SYSTEM",
                              path);
				}
			}
			// The list is empty both when the connection failed and when the host has no
			// IP-enabled adapters.
			return (macList);
		}

        /// <summary>
        /// Get the disk free space en MB
        /// </summary>
        /// <param name="ipDistante"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="diskName"></param>
        /// <returns>disk free space, else -1 in case of error</returns>
        public static long GetFreeSpaceOnDisk(string ipDistante, string username, string password,string diskName)
        {
            // Returns whole megabytes of free space. It returns -1 when the query throws, and 0
            // when the connection fails or no fixed disk has the given name.
            CWmiManagement wmiMngt = new CWmiManagement();
            string vol = "";
            // size stays 0 unless a disk name matches.
            long size=0;
            if (wmiMngt.Connect(ipDistante, username, password))
            {
                try
                {
                    // DriveType=3 limits the query to local fixed disks, so network, removable and
                    // optical drives can never match diskName.
                    ObjectQuery query = new ObjectQuery("SELECT * From Win32_LogicalDisk where DriveType=3");
                    // The searcher runs the WQL query on the target host through the connected
                    // scope.
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(wmiMngt._scope, query);

                    foreach (ManagementObject mngtObj in searcher.Get())
                    {
                        // Win32_LogicalDisk names are drive letters followed by a colon, such as
                        // "C:", so diskName must have that form.
                        vol =  mngtObj["name"].ToString(); 
                        // The comparison is exact and case-sensitive, so "c:" does not match "C:".
                        // If several disks matched, the last one seen would set size.
                        if (diskName == vol)
                        {
                            // Integer division by 1048576 (1024*1024) truncates to whole
                            // megabytes. For example, 5368709120 bytes gives 5120 MB and 1048575
                            // bytes gives 0.
                            size = long.Parse(mngtObj["FreeSpace"].ToString()) / 1048576;
                            long MediaSize = long.Parse(mngtObj["Size"].ToString()) / 1048576;
                        }

                    }
                }
                catch
                {
                    // The entry is logged under the GetFreeSpace prefix.
                    string path = "CWmiManagement::GetFreeSpace - \\\\" + ipDistante;
                    CLog.Log("CWmiManagement",
                              CLog.CT_EVT_TYPE.ET_Error,
                              CLog.CT_EVT_CODE.EC_INST_WMI_GET_FREE_SPACE,
                              CLog.CT_FUNCTION.F_INST,
                              "SYSTEM",
                              path);
                    // -1 separates an exception from a full or missing disk. long.Parse failures
                    // on FreeSpace or Size also land here.
                    return -1;
                }
            }
            // Zero here covers a full disk, an unmatched name and a failed connection alike.
            return (size);
        }

        /// <summary>
        /// List the MSI present in the machine selected
        /// </summary>
        /// <param name="ipDistante"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static List<CMsiManagement> ListInstalledMSI(string ipDistante, string username, string password)
        {
            // The list is created before connecting, so the caller always gets a list, empty when
            // the connection fails.
            List<CMsiManagement> msiMngtList = new List<CMsiManagement>();

            CWmiManagement wmiMngt = new CWmiManagement();
            if (wmiMngt.Connect(ipDistante, username, password))
            {
                try
                {
                    // InstallState=5 keeps only products that are fully installed, dropping
                    // advertised, absent or broken entries. Win32_Product enumeration is slow
                    // because it walks every MSI registration.
                    ObjectQuery query = new ObjectQuery("SELECT * From Win32_Product where InstallState=5");
                    // The query runs on the target through the connected scope.
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(wmiMngt._scope, query);

                    // Each result is one installed product. Every product is kept, with no vendor
                    // or name filter.
                    foreach (ManagementObject mngtObj in searcher.Get())
                    {
                        CMsiManagement msiMngt = new CMsiManagement();
                        // The WMI object path of the product is stored as text alongside the live
                        // object.
                        msiMngt.path = mngtObj.Path.ToString();
                        // Name uses ToString, so a null Name throws and ends the loop in the
                        // catch. Version and Vendor use Convert.ToString, which turns null into an
                        // empty string.
                        msiMngt.name = mngtObj["Name"].ToString();
                        msiMngt.version = Convert.ToString(mngtObj["Version"]);
                        msiMngt.vendor = Convert.ToString(mngtObj["Vendor"]);
                        // IdentifyingNumber is the product code that patch entries later copy as
                        // their productGUID.
                        msiMngt.productGUID = mngtObj["IdentifyingNumber"].ToString();
                        // Empty patch fields mark this entry as a product. Callers test patchGUID
                        // to tell products from patches.
                        msiMngt.patchGUID = "";
                        msiMngt.patchLocation = "";
                        // The live ManagementObject is kept so UnInstallMSI can call its UnInstall
                        // method directly. The connection that produced it must still be usable
                        // when that happens.
                        msiMngt.obj = mngtObj;
                        // Every entry from this query is installed, since the query filters on
                        // that state.
                        msiMngt.installed = true;

                        msiMngtList.Add(msiMngt);
                    }
                }
                catch
                {
                    // An exception here returns the products collected before it, logged under the
                    // list error code.
                    string path = "CWmiManagement::ListInstalledMSI - \\\\" + ipDistante;
                    CLog.Log("CWmiManagement",
                                CLog.CT_EVT_TYPE.ET_Error,
                                CLog.CT_EVT_CODE.EC_INST_WMI_LIST_MSI_ERROR,
                                CLog.CT_FUNCTION.F_INST,
                                "SYSTEM",
                                path);
                }
            }
            // This method adds no patch entries.
            return (msiMngtList);
        }


        /// <summary>
		/// Gets the MSI list installed with vendor="Ralvero" from the remote machine
		/// </summary>
		/// <param name="ipDistante"></param>
		/// <param name="username"></param>
		/// <param name="password"></param>
		/// <returns></returns>
        public static List<string> ListRalveroMSIString(string ipDistante, string username, string password)
        {
            // Delegates to the three-argument listing, so the result holds both products and patch
            // entries.
            List<CMsiManagement> citiMsis = ListRalveroMSI(ipDistante, username, password);

            // A null list from the listing is passed on as null rather than converted to an empty
            // list.
            if (citiMsis == null)
                return (null);

            // Names are copied in list order: products first, then patch entries with their
            // package file names.
            List<string> msiList=new List<string>();
            foreach (CMsiManagement m in citiMsis)
            {
                // Only names are kept. Versions, GUIDs and the live WMI objects are dropped.
                msiList.Add(m.name);
            }

            // The list is empty when the listing found nothing or could not connect.
            return (msiList);
        }

        /// <summary>
        /// Gets the MSI list installed with vendor="Ralvero" from the remote machine
        /// </summary>
        /// <param name="ipDistante"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static List<string> ListRalveroMSIExString(string ipDistante, string username, string password)
        {
            // Uses the extended listing, which puts the Framework, MediaServer and third name
            // groups at the end. The returned names keep that order.
            List<CMsiManagement> citiMsis = ListRalveroMSIEx(ipDistante, username, password);

            if (citiMsis == null)
                return (null);

            List<string> msiList = new List<string>();
            foreach (CMsiManagement m in citiMsis)
            {
                // The extended listing adds no patch entries, so every name here is a product
                // name.
                msiList.Add(m.name);
            }

            return (msiList);
        }

		/// <summary>
		/// Gets the MSI list installed with vendor="Ralvero" from the remote machine
		/// </summary>
		/// <param name="ipDistante"></param>
		/// <param name="username"></param>
		/// <param name="password"></param>
		/// <returns></returns>
		public static List<CMsiManagement> ListRalveroMSI(string ipDistante,string username,string password)
		{
			// Holds products first. Patch entries are appended only at the end of a run that
			// finishes without an exception.
			List <CMsiManagement > msiMngtList=new List <CMsiManagement>();

            // One try covers both the product query and the registry pass, so an exception
            // anywhere returns the products found so far.
            try
            {
                CWmiManagement wmiMngt = new CWmiManagement();
                // If this cimv2 connection fails, the product list stays empty but the registry
                // pass below still runs. With no products to link to, that pass adds no patch
                // entries.
                if (wmiMngt.Connect(ipDistante, username, password))
                {
                    // Only fully installed products whose Vendor equals the fixed vendor string
                    // are returned. Further name filtering happens in the loop.
                    ObjectQuery query = new ObjectQuery("SELECT * From Win32_Product where InstallState=5 AND Vendor='Ralvero'");
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(wmiMngt._scope, query);

                    foreach (ManagementObject mngtObj in searcher.Get())
                    {
                        // The name filter is case-sensitive, on top of the exact vendor match in
                        // the query.
                        if (mngtObj["Name"].ToString().Contains("Ralvero_"))
                        {

                            CMsiManagement msiMngt = new CMsiManagement();
                            // Name is read again with ToString. A null Name makes the filter above
                            // throw into the catch before this line runs.
                            msiMngt.name = mngtObj["Name"].ToString();
                            msiMngt.version = Convert.ToString(mngtObj["Version"]);
                            // Vendor uses ToString here, while Version uses Convert.ToString and
                            // so tolerates null.
                            msiMngt.vendor = mngtObj["Vendor"].ToString();
                            msiMngt.productGUID = mngtObj["IdentifyingNumber"].ToString();
                            msiMngt.patchGUID = "";
                            msiMngt.patchLocation = "";
                            // The path string and the live object give later code two ways to
                            // reach the product.
                            msiMngt.path = mngtObj.Path.ToString();

                            msiMngt.installed = true;
                            // The object keeps the scope it was read with, so UnInstallMSI can
                            // invoke methods on it after this method returns.
                            msiMngt.obj = mngtObj;

                            msiMngtList.Add(msiMngt);
                        }
                    }
                }


                //***************** ADD MSP **************************
                List<CMsiManagement> pspMngtList = new List<CMsiManagement>();
                // A second instance holds the root\default scope and leaves the cimv2 instance
                // above untouched.
                CWmiManagement regWmiMngt = new CWmiManagement();
                // Patch data is not exposed by Win32_Product, so a second connection on
                // root\default reads the Windows Installer patch keys through StdRegProv.
                if (regWmiMngt.ConnectReg(ipDistante, username, password))
                {
                    // StdRegProv is the registry provider class, and its methods are invoked on
                    // the class itself.
                    ManagementPath mp = new ManagementPath("StdRegProv");
                    ManagementClass reg = new ManagementClass(regWmiMngt._scope, mp, null);
                    // GetMethodParameters returns an in-parameter object whose fields are set by
                    // name below.
                    ManagementBaseObject inParams = reg.GetMethodParameters("EnumKey");
                    // Each subkey name under this key identifies one registered patch.
                    inParams["sSubKeyName"] = @"SOFTWARE\Classes\Installer\Patches";
                    // 0x80000002 is the StdRegProv handle for HKEY_LOCAL_MACHINE. Because hDefKey
                    // is a uint in WMI, the value must stay unsigned.
                    inParams["hDefKey"] = CT_Registry.CT_Registry_HKEY.HKEY_LOCAL_MACHINE;

                    // Null invoke options mean the registry call runs with default settings and
                    // timeout.
                    ManagementBaseObject outParams = reg.InvokeMethod("EnumKey", inParams, null);
                    // sNames is null when the call returns no subkey names.
                    string[] returnValue = (string[])outParams["sNames"];

                    // A nonzero returnValue (the key is missing or access is denied) means no
                    // patches are added, and the product list is still returned.
                    if (Convert.ToInt32(outParams["returnValue"]) == 0)
                    {
                        // Both checks are needed, because a zero result can still come with no
                        // subkey names.
                        if (returnValue != null)
                        {
                            // Patches are handled one at a time, each with its own two registry
                            // reads.
                            foreach (string name in returnValue)
                            {
                                // Each call opens a fresh root\default connection, so the cost
                                // grows with the number of registered patches. A null result here
                                // makes the ToLower below throw. The catch then returns only the
                                // products, without any patch entries.
                                string msp = GetRegisterKeyString(ipDistante, username, password, CT_Registry.CT_Registry_HKEY.HKEY_LOCAL_MACHINE, "SOFTWARE\\Classes\\Installer\\Patches\\" + name + "\\SourceList", "PackageName");
                                // loc is the value named "1" under the patch's SourceList\Net key.
                                // It becomes patchLocation, which UnInstallMSP later combines with
                                // the derived parent package name.
                                string loc = GetRegisterKeyString(ipDistante, username, password, CT_Registry.CT_Registry_HKEY.HKEY_LOCAL_MACHINE, "SOFTWARE\\Classes\\Installer\\Patches\\" + name + "\\SourceList\\Net", "1");

                                // The package name is lowercased before the lowercased marker is
                                // looked for, so this test ignores case, unlike the product name
                                // filter above.
                                if (msp.ToLower().Contains("ralvero_"))
                                {
                                    // Each patch is tested against products in product list order.
                                    foreach (CMsiManagement msi in msiMngtList)
                                    {
                                        // Path.GetFileNameWithoutExtension drops the text after
                                        // the last dot, so a product name "Pkg_A v1.2" becomes
                                        // "Pkg_A v1" before the containment test.
                                        string nameMSI = Path.GetFileNameWithoutExtension(msi.name);
                                        // Names under Installer\Patches are 32-character packed
                                        // GUIDs. The length check guards the index arithmetic
                                        // below. The break attaches each patch to the first
                                        // product whose name, without extension, appears in the
                                        // package name.
                                        if ((msp.Contains(nameMSI)) && (name.Length == 32))
                                        {
                                            CMsiManagement cmsiMngt = new CMsiManagement();

                                            // A patch entry borrows the parent product's WMI path,
                                            // object and product GUID. Only patchGUID and
                                            // patchLocation tell it apart from the product entry.
                                            cmsiMngt.path = msi.path;
                                            // A patch entry is named after its package file, so
                                            // "Pkg_A_SP1.msp" gives "Pkg_A_SP1". UnInstallMSP
                                            // splits this form on underscores, and UnInstallMSI_Ex
                                            // compares it by name.
                                            cmsiMngt.name = Path.GetFileNameWithoutExtension(msp);
                                            // Version and vendor are left empty for patch entries.
                                            cmsiMngt.version = "";
                                            cmsiMngt.vendor = "";

                                            // patchLocation is null when the Net value is missing,
                                            // and the Path.Combine in UnInstallMSP then throws
                                            // into its catch.
                                            cmsiMngt.patchLocation = loc;

                                            // This rebuilds the patch code from the packed key
                                            // name. The first three groups are reversed whole, and
                                            // the last two have each pair of characters swapped.
                                            // For example, "0123456789ABCDEF0123456789ABCDEF"
                                            // becomes "{76543210-BA98-FEDC-1032-547698BADCFE}".
                                            string guid = "{";
                                            for (int i = 7; i >= 0; i--)
                                            {
                                                guid += name[i].ToString();
                                            }
                                            guid += "-";
                                            for (int i = 11; i >= 8; i--)
                                            {
                                                guid += name[i].ToString();
                                            }
                                            guid += "-";
                                            for (int i = 15; i >= 12; i--)
                                            {
                                                guid += name[i].ToString();
                                            }
                                            guid += "-";
                                            // i takes 16 and 18, so characters 16 to 19 are
                                            // emitted as two swapped pairs.
                                            for (int i = 16; i <= 19; i = i + 2)
                                            {
                                                guid += name[i + 1].ToString();
                                                guid += name[i].ToString();
                                            }
                                            guid += "-";
                                            // i runs 20, 22, and so on up to 30, so the last
                                            // twelve characters come out as six swapped pairs. i +
                                            // 1 reaches 31, which the length check guarantees
                                            // exists.
                                            for (int i = 20; i <= 31; i = i + 2)
                                            {
                                                guid += name[i + 1].ToString();
                                                guid += name[i].ToString();
                                            }
                                            guid += "}";

                                            // This braced form is what UnInstallMSP passes in
                                            // MSIPATCHREMOVE.
                                            cmsiMngt.patchGUID = guid;

                                            // Sharing the product's WMI object means UnInstallMSI
                                            // on a patch entry acts on the whole parent product.
                                            cmsiMngt.obj = msi.obj;
                                            cmsiMngt.installed = true;
                                            // productGUID links the patch back to its parent
                                            // product code.
                                            cmsiMngt.productGUID = msi.productGUID;

                                            pspMngtList.Add(cmsiMngt);
                                            // Stops at the first matched product, so one patch key
                                            // adds at most one entry.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Patches are appended after all products. A non-empty patchGUID is the only
                // marker callers use to tell them apart.
                msiMngtList.AddRange(pspMngtList);
                //*****************************************************
                return (msiMngtList);
            }
            catch
            {
                string path = "CWmiManagement::ListRalveroMSI - \\\\" + ipDistante;
                // Any exception returns what msiMngtList holds at that point, with no patch
                // entries, so callers cannot tell a failure from an empty result.
                CLog.Log("CMsiInstall",
                          CLog.CT_EVT_TYPE.ET_Error,
                          CLog.CT_EVT_CODE.EC_INST_WMI_LIST_MSI_ERROR,
                          CLog.CT_FUNCTION.F_INST,
                          "SYSTEM",
                          path);
                return msiMngtList;
            }

		} //public static List <CMsiManagement> ListRalveroMSI(string ipDistante,string username,string password)



        /// <summary>
        /// Gets the MSI list installed with the given vendor from the remote machine
        /// </summary>
        /// <param name="ipDistante"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="vendor"></param>
        /// <returns></returns>
        public static List<CMsiManagement> ListRalveroMSI(string ipDistante, string username, string password, string vendor)
        {
            // Runs the same two phases as the three-argument overload, but the WQL vendor filter
            // comes from the caller. A null vendor removes the vendor clause and keeps every fully
            // installed product that passes the name filter.
            List<CMsiManagement> msiMngtList = new List<CMsiManagement>();

            try
            {
                CWmiManagement wmiMngt = new CWmiManagement();
                if (wmiMngt.Connect(ipDistante, username, password))
                {
                    ObjectQuery query;
                    // Null and empty differ here: an empty vendor still adds a Vendor clause that
                    // compares against an empty string.
                    if (vendor != null)
                    {
                        // Backslashes are doubled before quotes are escaped, so the backslash
                        // added for a quote is not doubled again. The value sits inside a
                        // single-quoted WQL string literal.
                        string escapedVendor = vendor.Replace(@"\", @"\\").Replace("'", @"\'");
                        // For example, vendor A'B becomes A\'B and C:\x becomes C:\\x inside the
                        // quoted literal.
                        query = new ObjectQuery("SELECT * From Win32_Product where InstallState=5 AND Vendor='" + escapedVendor + "'");
                    }
                    else
                    {
                        // Without a vendor clause, the query walks all installed products.
                        query = new ObjectQuery("SELECT * From Win32_Product where InstallState=5");
                    }
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(wmiMngt._scope, query);


                    foreach (ManagementObject mngtObj in searcher.Get())
                    {
                        // The case-sensitive name marker still applies, whatever vendor is given.
                        if (mngtObj["Name"].ToString().Contains("Ralvero_"))
                        {
                            CMsiManagement msiMngt = new CMsiManagement();
                            msiMngt.name = mngtObj["Name"].ToString();
                            msiMngt.version = Convert.ToString(mngtObj["Version"]);
                            // Vendor goes through Convert.ToString here, so a product with no
                            // vendor is kept with an empty string.
                            msiMngt.vendor = Convert.ToString(mngtObj["Vendor"]);
                            msiMngt.productGUID = mngtObj["IdentifyingNumber"].ToString();
                            msiMngt.patchGUID = "";
                            msiMngt.patchLocation = "";
                            msiMngt.path = mngtObj.Path.ToString();

                            msiMngt.installed = true;
                            // The live object is kept for the uninstall methods, as in the other
                            // overload.
                            msiMngt.obj = mngtObj;


                            msiMngtList.Add(msiMngt);
                        }
                    }
                }



                //***************** ADD MSP **************************
                List<CMsiManagement> pspMngtList = new List<CMsiManagement>();
                // The registry pass matches the three-argument overload: enumerate the patch keys,
                // read each package name and source, and attach patches to listed products by
                // name.
                CWmiManagement regWmiMngt = new CWmiManagement();
                if (regWmiMngt.ConnectReg(ipDistante, username, password))
                {
                    ManagementPath mp = new ManagementPath("StdRegProv");
                    ManagementClass reg = new ManagementClass(regWmiMngt._scope, mp, null);
                    ManagementBaseObject inParams = reg.GetMethodParameters("EnumKey");
                    inParams["sSubKeyName"] = @"SOFTWARE\Classes\Installer\Patches";
                    inParams["hDefKey"] = CT_Registry.CT_Registry_HKEY.HKEY_LOCAL_MACHINE;

                    ManagementBaseObject outParams = reg.InvokeMethod("EnumKey", inParams, null);
                    string[] returnValue = (string[])outParams["sNames"];

                    if (Convert.ToInt32(outParams["returnValue"]) == 0)
                    {
                        if (returnValue != null)
                        {
                            foreach (string name in returnValue)
                            {
                                // GetRegisterKeyString opens two more root\default connections for
                                // each patch key, one per value read.
                                string msp = GetRegisterKeyString(ipDistante, username, password, CT_Registry.CT_Registry_HKEY.HKEY_LOCAL_MACHINE, "SOFTWARE\\Classes\\Installer\\Patches\\" + name + "\\SourceList", "PackageName");
                                string loc = GetRegisterKeyString(ipDistante, username, password, CT_Registry.CT_Registry_HKEY.HKEY_LOCAL_MACHINE, "SOFTWARE\\Classes\\Installer\\Patches\\" + name + "\\SourceList\\Net", "1");

                                if (msp.ToLower().Contains("ralvero_"))
                                {
                                    foreach (CMsiManagement msi in msiMngtList)
                                    {
                                        string nameMSI = Path.GetFileNameWithoutExtension(msi.name);
                                        // The same case-sensitive containment and 32-character
                                        // check as in the other overload decide which product a
                                        // patch joins.
                                        if ((msp.Contains(nameMSI)) && (name.Length == 32))
                                        {
                                            CMsiManagement cmsiMngt = new CMsiManagement();

                                            cmsiMngt.path = msi.path;
                                            cmsiMngt.name = Path.GetFileNameWithoutExtension(msp);
                                            cmsiMngt.version = "";
                                            cmsiMngt.vendor = "";

                                            cmsiMngt.patchLocation = loc;

                                            // Rebuilds the braced patch code from the packed key
                                            // name exactly as the other overload does.
                                            string guid = "{";
                                            for (int i = 7; i >= 0; i--)
                                            {
                                                guid += name[i].ToString();
                                            }
                                            guid += "-";
                                            for (int i = 11; i >= 8; i--)
                                            {
                                                guid += name[i].ToString();
                                            }
                                            guid += "-";
                                            for (int i = 15; i >= 12; i--)
                                            {
                                                guid += name[i].ToString();
                                            }
                                            guid += "-";
                                            for (int i = 16; i <= 19; i = i + 2)
                                            {
                                                guid += name[i + 1].ToString();
                                                guid += name[i].ToString();
                                            }
                                            guid += "-";
                                            for (int i = 20; i <= 31; i = i + 2)
                                            {
                                                guid += name[i + 1].ToString();
                                                guid += name[i].ToString();
                                            }
                                            guid += "}";

                                            cmsiMngt.patchGUID = guid;

                                            cmsiMngt.obj = msi.obj;
                                            cmsiMngt.installed = true;
                                            cmsiMngt.productGUID = msi.productGUID;

                                            pspMngtList.Add(cmsiMngt);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Patch entries go after all products, so products keep their positions.
                msiMngtList.AddRange(pspMngtList);

                //*****************************************************
                return (msiMngtList);
            }
            catch
            {
                // The logged text does not include the vendor argument.
                string path = "CWmiManagement::ListRalveroMSI - \\\\" + ipDistante;
                CLog.Log("CMsiInstall",
                          CLog.CT_EVT_TYPE.ET_Error,
                          CLog.CT_EVT_CODE.EC_INST_WMI_LIST_MSI_ERROR,
                          CLog.CT_FUNCTION.F_INST,
                          "SYSTEM",
                          path);
                // Products gathered before the exception are returned without any patch entries.
                return msiMngtList;
            }

        } //public static List <CMsiManagement> ListRalveroMSI(string ipDistante,string username,string password,string vendor)


        /// <summary>
        /// Gets the MSI list installed with vendor="Ralvero" from the remote machine
        /// </summary>
        /// <param name="ipDistante"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static List<CMsiManagement> ListRalveroMSIEx(string ipDistante, string username, string password)
        {
            // Filled only by the product query. This method has no registry pass, so it never
            // holds patch entries.
            List<CMsiManagement> msiMngtList = new List<CMsiManagement>();

            CWmiManagement wmiMngt = new CWmiManagement();
            // A connection failure returns the empty list without reaching the reordering.
            if (wmiMngt.Connect(ipDistante, username, password))
            {
                try
                {
                    // Matches fully installed products whose Vendor contains the marker in any of
                    // the three spellings written here.
                    ObjectQuery query = new ObjectQuery("SELECT * From Win32_Product where InstallState=5 AND ((Vendor like '%RALVERO%') OR (Vendor like '%Ralvero%') OR (Vendor like '%ralvero%'))");
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(wmiMngt._scope, query);

                    foreach (ManagementObject mngtObj in searcher.Get())
                    {
                        // Applies the same case-sensitive name marker as the other listings.
                        if (mngtObj["Name"].ToString().Contains("Ralvero_"))
                        {
                            CMsiManagement msiMngt = new CMsiManagement();
                            msiMngt.name = mngtObj["Name"].ToString();
                            msiMngt.version = Convert.ToString(mngtObj["Version"]);
                            msiMngt.vendor = mngtObj["Vendor"].ToString();
                            msiMngt.productGUID = mngtObj["IdentifyingNumber"].ToString();
                            msiMngt.path = mngtObj.Path.ToString();
                            msiMngt.patchGUID = "";
                            msiMngt.patchLocation = "";


                            msiMngt.installed = true;
                            msiMngt.obj = mngtObj;

                            msiMngtList.Add(msiMngt);
                        }
                    }

                    //on tri la liste hors boucle foreach
                    List<CMsiManagement> fwMngt = new List<CMsiManagement>();
                    List<CMsiManagement> msMngt = new List<CMsiManagement>();
                    List<CMsiManagement> myMngt = new List<CMsiManagement>();
                    // The index only advances when nothing is removed, because RemoveAt shifts the
                    // next item into slot i. If two names fall in the same kind, all of them are
                    // kept in their list, in the order seen.
                    for (int i = 0; i < msiMngtList.Count; )
                    {
                        // Framework is tested first, so a name containing both Framework and
                        // MediaServer goes to fwMngt. The first two tests are case-sensitive, and
                        // the third lowercases both sides.
                        if (msiMngtList[i].name.Contains("Framework"))
                        {
                            fwMngt.Add(msiMngtList[i]);
                            msiMngtList.RemoveAt(i);
                        }
                        else if (msiMngtList[i].name.Contains("MediaServer"))
                        {
                            msMngt.Add(msiMngtList[i]);
                            msiMngtList.RemoveAt(i);
                        }
                        else if (msiMngtList[i].name.ToLower().Contains("MySQL".ToLower()))
                        {
                            myMngt.Add(msiMngtList[i]);
                            msiMngtList.RemoveAt(i);
                        }
                        else
                            i++;
                    }

                    //on les remet à la fin
                    if (msMngt != null) msiMngtList.AddRange(msMngt);
                    // The final order is: other products, then the MediaServer group, then
                    // Framework, then the third group. For example, [Framework X, A, MediaServer
                    // Y, B] becomes [A, B, MediaServer Y, Framework X].
                    if (fwMngt != null) msiMngtList.AddRange(fwMngt);
                    if (myMngt != null) msiMngtList.AddRange(myMngt);
                }
                catch
                {
                    string path = "CWmiManagement::ListRalveroMSIEx - \\\\" + ipDistante;
                    CLog.Log("CMsiInstall",
                              CLog.CT_EVT_TYPE.ET_Error,
                              CLog.CT_EVT_CODE.EC_INST_WMI_LIST_MSI_ERROR,
                              CLog.CT_FUNCTION.F_INST,
                              "SYSTEM",
                              path);
                    // On an exception the list is returned as it stood. If the reordering had
                    // already started, items moved into the group lists are not in it.
                    return msiMngtList;
                }
            }
            // Returned in the reordered sequence that the uninstall-all method built on this
            // listing relies on.
            return (msiMngtList);
        } //public static List <CMsiManagement> ListRalveroMSIEx(string ipDistante,string username,string password)

        //Desinstallation complete d'un MSI ou d'un MSP
        public static bool UnInstallMSI_Ex(string ipDistante, string username, string password, CMsiManagement msiToUninstall)
        {
            // success starts true and turns false on any failed step. Every matching entry is
            // still attempted.
            bool success = true;
            //On désinstalle d'abord les MSP
            List<CMsiManagement> list = ListRalveroMSI(ipDistante, username, password);

            // Patch entries are handled in a first pass, before any product is removed, since
            // patch removal runs through the parent package.
            for (int i = 0; i < list.Count; i++)
            {
                // A non-empty patchGUID marks a patch entry.
                if (!string.IsNullOrEmpty(list[i].patchGUID))
                {
                    // Names are compared exactly. Patch entries carry package file names, so in
                    // practice only a patch entry passed in matches here.
                    if (list[i].name == msiToUninstall.name)
                    {
                        if (!UnInstallMSP(ipDistante, username, password, list[i]))
                            success = false;
                    }
                }
            }

            //puis les MSI
            for (int i = 0; i < list.Count; i++)
            {
                // Second pass: product entries only, with the same exact name comparison.
                if (string.IsNullOrEmpty(list[i].patchGUID))
                {
                    if (list[i].name == msiToUninstall.name)
                    {
                        // UnInstallMSI acts through the entry's live object from this fresh
                        // listing, not through the object held by msiToUninstall.
                        if (!UnInstallMSI(ipDistante, username, password, list[i]))
                            success = false;
                    }
                }
            }

            // Returns false if any patch or product removal failed. It also returns true when
            // nothing matched.
            return success;
        }

        //desinstallation d'un MSI
        public static bool UnInstallMSI(string ipDistante, string username, string password, CMsiManagement msiToUninstall)
        {
            // The start and stop events bracket each uninstall in the log.
            string path = "CWmiManagement::UnInstallMSI - \\\\" + ipDistante + " msi=" + msiToUninstall.name;
            CLog.Log("CMsiInstall",
                      CLog.CT_EVT_TYPE.ET_Event,
                      CLog.CT_EVT_CODE.EC_INST_START_OF_UNINSTALL,
                      CLog.CT_FUNCTION.F_INST,
                      "SYSTEM",
                      path);

            // The connection checks that the target is reachable and supplies _option. The
            // UnInstall call itself goes through msiToUninstall.obj and the scope that object was
            // read with.
            CWmiManagement wmiMngt = new CWmiManagement();
            if (wmiMngt.Connect(ipDistante, username, password))
            {
                try
                {
                    int returnValue = 0;

                    // A null obj throws into the catch. For a patch entry, obj is the parent
                    // product, so this removes the product.
                    ManagementBaseObject wmiObjParams = msiToUninstall.obj.GetMethodParameters("UnInstall");
                    // returnValue is the Windows Installer result code. Anything other than 0 is
                    // treated as failure, so an exit code that only asks for a reboot also returns
                    // false.
                    returnValue = Convert.ToInt32(msiToUninstall.obj.InvokeMethod("UnInstall", wmiObjParams, wmiMngt._option)["returnValue"]);

                    if (returnValue != 0)
                    {
                        // The failure is logged with the returned code under the shared reboot
                        // error code.
                        path = "CWmiManagement::UnInstallMSI - \\\\" + ipDistante + " errorCode=" + returnValue.ToString();
                        CLog.Log("CWmiManagement",
                                  CLog.CT_EVT_TYPE.ET_Error,
                                  CLog.CT_EVT_CODE.EC_INST_REBOOT_ERROR,
                                  CLog.CT_FUNCTION.F_INST,
                                  "SYSTEM",
                                  path);
                        return (false);
                    }
                }
                catch
                {
                    path = "CWmiManagement::UnInstallMSI - \\\\" + ipDistante + " msi=" + msiToUninstall.name;
                    CLog.Log("CMsiInstall",
                              CLog.CT_EVT_TYPE.ET_Error,
                              CLog.CT_EVT_CODE.EC_INST_UNINSTALL_MSI_ERROR,
                              CLog.CT_FUNCTION.F_INST,
                              "SYSTEM",
                              path);
                    // Any exception is logged with the entry name and returns false, including one
                    // raised by the stored object's connection.
                    return (false);
                }
            }
            else
            {
                // Nothing is logged here, because Connect has already logged the failure.
                return (false);
            }

            // The stop event is written only after a zero result.
            path = "CWmiManagement::UnInstallMSI - \\\\" + ipDistante + " msi=" + msiToUninstall.name;
            CLog.Log("CMsiInstall",
                      CLog.CT_EVT_TYPE.ET_Event,
                      CLog.CT_EVT_CODE.EC_INST_STOP_OF_UNINSTALL,
                      CLog.CT_FUNCTION.F_INST,
                      "SYSTEM",
                      path);

            return (true);
        }

        //desinstallation d'un MSP
        public static bool UnInstallMSP(string ipDistante, string username, string password, CMsiManagement mspToUninstall)
        {
            // The start entry uses the UnInstallMSI prefix, followed by the patch name.
            string path = "CWmiManagement::UnInstallMSI - \\\\" + ipDistante + " msp=" + mspToUninstall.name;
            CLog.Log("CMsiInstall",
                      CLog.CT_EVT_TYPE.ET_Event,
                      CLog.CT_EVT_CODE.EC_INST_START_OF_UNINSTALL,
                      CLog.CT_FUNCTION.F_INST,
                      "SYSTEM",
                      path);

            CWmiManagement wmiMngt = new CWmiManagement();
            if (wmiMngt.Connect(ipDistante, username, password))
            {
                try
                {
                    int returnValue = 0;

                    // Patch removal runs the class-level Install method on the parent package
                    // instead of calling UnInstall on a product object.
                    ManagementPath objPath = new ManagementPath("Win32_Product");
                    ManagementClass objClass = new ManagementClass(wmiMngt._scope, objPath, null);

                    // The Install in-parameters are filled with the parent package location and
                    // the patch removal property.
                    ManagementBaseObject wmiObjParams = objClass.GetMethodParameters("Install");

                    string name = mspToUninstall.name;
                    // The parent package name is the patch name with its last "_"-separated part
                    // dropped, plus ".msi". For example, "A_B_C" gives "A_B.msi". A name without
                    // "_" throws, and the catch turns that into false.
                    string[] arrayName = name.Split(new char[] { '_' });
                    // A single part means the name has no underscore, so no parent name can be
                    // derived.
                    if (arrayName.Length <= 1)
                        throw new Exception();

                    name = "";
                    // All parts except the last are joined back with underscores. No separator
                    // follows the final kept part.
                    for (int i = 0; i < arrayName.Length - 1; i++)
                    {
                        name += arrayName[i];
                        if (i < arrayName.Length - 2)
                        {
                            name += "_";
                        }
                    }
                    // The parent package file name gets the .msi extension and is looked up in
                    // patchLocation.
                    name += ".msi";

                    // For example, patchLocation \\srv\pkgs and name A_B.msi give
                    // \\srv\pkgs\A_B.msi. A null patchLocation throws into the catch.
                    wmiObjParams["PackageLocation"] = Path.Combine(mspToUninstall.patchLocation, name);
                    // MSIPATCHREMOVE receives the braced patch code rebuilt during listing, for
                    // example {76543210-BA98-FEDC-1032-547698BADCFE}.
                    wmiObjParams["Options"] = "MSIPATCHREMOVE=" + mspToUninstall.patchGUID;

                    // A nonzero Windows Installer result, including one that only asks for a
                    // reboot, counts as failure.
                    returnValue = Convert.ToInt32(objClass.InvokeMethod("Install", wmiObjParams, wmiMngt._option)["returnValue"]);
                    if (returnValue != 0)
                    {
                        // The failure is logged with the InstallMSI prefix and the reboot error
                        // code.
                        path = "CWmiManagement::InstallMSI - \\\\" + ipDistante + " errorCode=" + returnValue.ToString();
                        CLog.Log("CWmiManagement",
                                  CLog.CT_EVT_TYPE.ET_Error,
                                  CLog.CT_EVT_CODE.EC_INST_REBOOT_ERROR,
                                  CLog.CT_FUNCTION.F_INST,
                                  "SYSTEM",
                                  path);
                        return (false);
                    }
                }
                catch
                {
                    path = "CWmiManagement::UnInstallMSI - \\\\" + ipDistante + " msi=" + mspToUninstall.name;
                    CLog.Log("CMsiInstall",
                              CLog.CT_EVT_TYPE.ET_Error,
                              CLog.CT_EVT_CODE.EC_INST_UNINSTALL_MSI_ERROR,
                              CLog.CT_FUNCTION.F_INST,
                              "SYSTEM",
                              path);
                    return (false);
                }
            }
            else
            {
                return (false);
            }

            // The stop entry uses the msi= label, although it carries the patch name.
            path = "CWmiManagement::UnInstallMSI - \\\\" + ipDistante + " msi=" + mspToUninstall.name;
            CLog.Log("CMsiInstall",
                      CLog.CT_EVT_TYPE.ET_Event,
                      CLog.CT_EVT_CODE.EC_INST_STOP_OF_UNINSTALL,
                      CLog.CT_FUNCTION.F_INST,
                      "SYSTEM",
                      path);

            return (true);
        }

        /// <summary>
        /// Installation d'un msi
        /// </summary>
        /// <param name="ipDistante"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="msiDistantPath"></param>
        /// <param name="targetDir"></param>
        /// <param name="targetWWW"></param>
        /// <returns></returns>
        public static bool InstallMSI(string ipDistante, string username, string password, string msiDistantPath, string targetDir, string targetWWW)
        {
            // Start and success events bracket the install, and each failure path logs its own
            // entry.
            string path = "CWmiManagement::InstallMSI - \\\\" + ipDistante + " msi=" + msiDistantPath;
            CLog.Log("CMsiInstall",
                      CLog.CT_EVT_TYPE.ET_Event,
                      CLog.CT_EVT_CODE.EC_INST_START_OF_INSTALL_MSI,
                      CLog.CT_FUNCTION.F_INST,
                      "SYSTEM",
                      path);

            CWmiManagement wmiMngt = new CWmiManagement();
            if (wmiMngt.Connect(ipDistante, username, password))
            {
                try
                {
                    int returnValue = 0;

                    // Install is a class-level method, so it is invoked on the Win32_Product class
                    // rather than on an instance.
                    ManagementPath objPath = new ManagementPath("Win32_Product");
                    ManagementClass objClass = new ManagementClass(wmiMngt._scope, objPath, null);
                    ManagementBaseObject wmiObjParams = objClass.GetMethodParameters("Install");

                    // The Windows Installer service on the target opens this path, so it must be
                    // reachable from that host, for example a share or a local path there.
                    wmiObjParams["PackageLocation"] = msiDistantPath;
                    // Values are wrapped in double quotes so paths with spaces stay one property
                    // value. A quote inside targetDir or targetWWW would end the value early.
                    string options = @"TargetDir=""" + targetDir + @""" TargetWWW=""" + targetWWW + @"""";
                    // For example, targetDir C:\App and targetWWW C:\Web give TargetDir="C:\App"
                    // TargetWWW="C:\Web". Null arguments become empty quoted values.
                    wmiObjParams["Options"] = options;

                    // The Windows Installer result code comes back in returnValue, and only 0
                    // counts as success.
                    returnValue = Convert.ToInt32(objClass.InvokeMethod("Install", wmiObjParams, wmiMngt._option)["returnValue"]);
                    if (returnValue != 0)
                    {
                        path = "CWmiManagement::InstallMSI - \\\\" + ipDistante + " errorCode=" + returnValue.ToString();
                        CLog.Log("CWmiManagement",
                                  CLog.CT_EVT_TYPE.ET_Error,
                                  CLog.CT_EVT_CODE.EC_INST_REBOOT_ERROR,
                                  CLog.CT_FUNCTION.F_INST,
                                  "SYSTEM",
                                  path);
                        return (false);
                    }
                }
                catch
                {
                    path = "CWmiManagement::InstallMSI - \\\\" + ipDistante + " msi=" + msiDistantPath;
                    CLog.Log("CMsiInstall",
                              CLog.CT_EVT_TYPE.ET_Error,
                              CLog.CT_EVT_CODE.EC_INST_WMI_INSTALL_MSI_ERROR,
                              CLog.CT_FUNCTION.F_INST,
                              "SYSTEM",
                              path);
                    return (false);
                }
            }
            else
            {
                // Nothing else is logged here, because Connect already wrote an entry.
                return (false);
            }

            path = "CWmiManagement::InstallMSI - \\\\" + ipDistante + " msi=" + msiDistantPath;
            CLog.Log("CMsiInstall",
                      CLog.CT_EVT_TYPE.ET_Event,
                      CLog.CT_EVT_CODE.EC_INST_WMI_INSTALL_MSI_SUCCESS,
                      CLog.CT_FUNCTION.F_INST,
                      "SYSTEM",
                      path);

            return (true);
        }

        /// <summary>
        /// msiDistantPath is the .msp path. The parent .msi path is derived from it with the same
        /// last-underscore rule as in UnInstallMSP, applied to the whole path. For example,
        /// "\\s\p\A_B_SP1.msp" gives "\\s\p\A_B.msi". The patch is passed through the PATCH
        /// property.
        /// </summary>
        public static bool InstallMSP(string ipDistante, string username, string password, string msiDistantPath, string targetDir)
        {
            // Logged under the InstallMSI prefix with the .msp path.
            string path = "CWmiManagement::InstallMSI - \\\\" + ipDistante + " msi=" + msiDistantPath;
            CLog.Log("CMsiInstall",
                      CLog.CT_EVT_TYPE.ET_Event,
                      CLog.CT_EVT_CODE.EC_INST_START_OF_INSTALL_MSI,
                      CLog.CT_FUNCTION.F_INST,
                      "SYSTEM",
                      path);

            CWmiManagement wmiMngt = new CWmiManagement();
            if (wmiMngt.Connect(ipDistante, username, password))
            {
                try
                {
                    int returnValue = 0;

                    ManagementPath objPath = new ManagementPath("Win32_Product");
                    ManagementClass objClass = new ManagementClass(wmiMngt._scope, objPath, null);
                    // The same class-level Install method is used, with the parent package as the
                    // package and the patch as a property.
                    ManagementBaseObject wmiObjParams = objClass.GetMethodParameters("Install");


                    string name = msiDistantPath;
                    string[] arrayName = name.Split(new char[] { '_' });
                    // A path with no underscore throws into the catch, which logs and returns
                    // false.
                    if (arrayName.Length <= 1)
                        throw new Exception();

                    name = "";
                    for (int i = 0; i < arrayName.Length - 1; i++)
                    {
                        name += arrayName[i];
                        if (i < arrayName.Length - 2)
                        {
                            name += "_";
                        }
                    }
                    // The joined parts keep their original underscores. Only the last part and its
                    // extension are replaced by .msi.
                    name += ".msi";

                    wmiObjParams["PackageLocation"] = name;
                    // The patch path is quoted, so spaces in it stay inside the PATCH value.
                    wmiObjParams["Options"] = "PATCH=\"" + msiDistantPath + "\"";

                    // Any nonzero result counts as failure, including a reboot request.
                    returnValue = Convert.ToInt32(objClass.InvokeMethod("Install", wmiObjParams, wmiMngt._option)["returnValue"]);
                    if (returnValue != 0)
                    {
                        path = "CWmiManagement::InstallMSP - \\\\" + ipDistante + " errorCode=" + returnValue.ToString();
                        CLog.Log("CWmiManagement",
                                  CLog.CT_EVT_TYPE.ET_Error,
                                  CLog.CT_EVT_CODE.EC_INST_REBOOT_ERROR,
                                  CLog.CT_FUNCTION.F_INST,
                                  "SYSTEM",
                                  path);
                        return (false);
                    }
                }
                catch
                {
                    path = "CWmiManagement::InstallMSP - \\\\" + ipDistante + " msp=" + msiDistantPath;
                    CLog.Log("CMsiInstall",
                              CLog.CT_EVT_TYPE.ET_Error,
                              CLog.CT_EVT_CODE.EC_INST_WMI_INSTALL_MSI_ERROR,
                              CLog.CT_FUNCTION.F_INST,
                              "SYSTEM",
                              path);
                    return (false);
                }
            }
            else
            {
                return (false);
            }

            path = "CWmiManagement::InstallMSI - \\\\" + ipDistante + " msi=" + msiDistantPath;
            CLog.Log("CMsiInstall",
                      CLog.CT_EVT_TYPE.ET_Event,
                      CLog.CT_EVT_CODE.EC_INST_WMI_INSTALL_MSI_SUCCESS,
                      CLog.CT_FUNCTION.F_INST,
                      "SYSTEM",
                      path);

            return (true);
        }

		/// <summary>
		/// Uninstall the RControl MSI from the remote machine
		/// </summary>
		/// <param name="ipDistante"></param>
		/// <param name="username"></param>
		/// <param name="password"></param>
		/// <returns></returns>
        public static bool UnInstallRControlMsi(string ipDistante, string username, string password)
        {
            // Logged under the uninstall-all prefix and event codes.
            string path = "CWmiManagement::UnInstallAllCitiMsi - \\\\" + ipDistante;
            CLog.Log("CWmiManagement",
                      CLog.CT_EVT_TYPE.ET_Event,
                      CLog.CT_EVT_CODE.EC_INST_START_OF_UNINSTALL_ALL,
                      CLog.CT_FUNCTION.F_INST,
                      "SYSTEM",
                      path);

            // Lists the products whose vendor exactly equals the fixed vendor string, plus the
            // patch entries attached to them.
            List<CMsiManagement> msiList = ListRalveroMSI(ipDistante, username, password, "Ralvero SA");
            for (int i = 0; i < msiList.Count; i++)
            {
                // The loop stops at the first entry, product or patch, whose lowercased name
                // contains the marker. A patch entry uninstalls its parent product through the
                // shared WMI object.
                if (msiList[i].name.ToLower().Contains("rcontrol"))
                {
                    if (!UnInstallMSI(ipDistante, username, password, msiList[i]))
                    {
                        path = "CWmiManagement::UnInstall RControl Msi - \\\\" + ipDistante;
                        CLog.Log("CWmiManagement",
                                  CLog.CT_EVT_TYPE.ET_Error,
                                  CLog.CT_EVT_CODE.EC_INST_UNINSTALL_MSI_ERROR,
                                  CLog.CT_FUNCTION.F_INST,
                                  "SYSTEM",
                                  path);
                        // Returns false right after the first failed uninstall, and no other entry
                        // is tried.
                        return (false);
                    }

                    path = "CWmiManagement::UnInstall RControl - \\\\" + ipDistante;
                    CLog.Log("CMsiInstall",
                              CLog.CT_EVT_TYPE.ET_Event,
                              CLog.CT_EVT_CODE.EC_INST_STOP_OF_UNINSTALL_ALL,
                              CLog.CT_FUNCTION.F_INST,
                              "SYSTEM",
                              path);
                    // Returns true as soon as one matching entry is removed. Later matches stay
                    // installed.
                    return true;
                }
            }

            // Reached when no listed entry contains the marker, including when the listing was
            // empty.
            path = "CWmiManagement::UnInstall RControl Msi - \\\\" + ipDistante + " not found";
            CLog.Log("CWmiManagement",
                      CLog.CT_EVT_TYPE.ET_Error,
                      CLog.CT_EVT_CODE.EC_INST_UNINSTALL_MSI_ERROR,
                      CLog.CT_FUNCTION.F_INST,
                      "SYSTEM",
                      path);
            return (false);

        }

        /// <summary>
        /// Uninstalls every product from the three-argument listing, with the Framework,
        /// MediaServer and third name groups moved to the end. It returns true only if each
        /// uninstall succeeded.
        /// </summary>
        public static bool UnInstallAllCitiMsi(string ipDistante, string username, string password)
        {
            string path = "CWmiManagement::UnInstallAllCitiMsi - \\\\" + ipDistante;
            CLog.Log("CWmiManagement",
                      CLog.CT_EVT_TYPE.ET_Event,
                      CLog.CT_EVT_CODE.EC_INST_START_OF_UNINSTALL_ALL,
                      CLog.CT_FUNCTION.F_INST,
                      "SYSTEM",
                      path);

            // The list includes patch entries, which the loops below move or skip.
            List<CMsiManagement> list = ListRalveroMSI(ipDistante, username, password);

            // Moves only the first patch entry to the end, because setting i to Count ends the
            // loop. Patch entries are skipped later anyway, since the uninstall loop below only
            // handles products.
            for (int i = 0; i < list.Count; i++)
            {
                if (!string.IsNullOrEmpty(list[i].patchGUID))
                {
                    CMsiManagement msi = list[i];
                    list.RemoveAt(i);
                    list.Add(msi);
                    i = list.Count;
                }
            }

            List<CMsiManagement> fwMngt = new List<CMsiManagement>();
            List<CMsiManagement> msMngt = new List<CMsiManagement>();
            List<CMsiManagement> myMngt = new List<CMsiManagement>();
            // Uses the same grouping as the extended listing: other products keep their order and
            // the three name groups follow.
            for (int i = 0; i < list.Count; )
            {
                if (list[i].name.Contains("Framework"))
                {
                    fwMngt.Add(list[i]);
                    list.RemoveAt(i);
                }
                else if (list[i].name.Contains("MediaServer"))
                {
                    msMngt.Add(list[i]);
                    list.RemoveAt(i);
                }
                else if (list[i].name.ToLower().Contains("MySQL".ToLower()))
                {
                    myMngt.Add(list[i]);
                    list.RemoveAt(i);
                }
                else
                    i++;
            }
            // Groups are appended MediaServer first, then Framework, then the third group, so the
            // third group is removed last.
            if (msMngt != null)
                list.AddRange(msMngt);
            if (fwMngt != null)
                list.AddRange(fwMngt);
            if (myMngt != null)
                list.AddRange(myMngt);

            bool erreur = true;
            // Only products are uninstalled here, in list order. erreur starts true and turns
            // false on the first failure. The loop still goes on with the remaining products.
            for (int i = 0; i < list.Count; i++)
            {
                if (string.IsNullOrEmpty(list[i].patchGUID))
                {
                    // Each product gets its own start entry, followed by a stop or error entry,
                    // all under its name.
                    CLog.Log("CWmiManagement",
                              CLog.CT_EVT_TYPE.ET_Event,
                              CLog.CT_EVT_CODE.EC_INST_START_OF_UNINSTALL,
                              CLog.CT_FUNCTION.F_INST,
                              "SYSTEM",
                              list[i].name);

                    // UnInstallMSI acts through the entry's live object from the listing at the
                    // top of this method.
                    if (!UnInstallMSI(ipDistante, username, password, list[i]))
                    {
                        erreur = false;
                        CLog.Log("CWmiManagement",
                                  CLog.CT_EVT_TYPE.ET_Error,
                                  CLog.CT_EVT_CODE.EC_INST_UNINSTALL_MSI_ERROR,
                                  CLog.CT_FUNCTION.F_INST,
                                  "SYSTEM",
                                  list[i].name);
                    }
                    else
                    {
                        CLog.Log("CWmiManagement",
                                  CLog.CT_EVT_TYPE.ET_Event,
                                  CLog.CT_EVT_CODE.EC_INST_STOP_OF_UNINSTALL,
                                  CLog.CT_FUNCTION.F_INST,
                                  "SYSTEM",
                                  list[i].name);
                    }
                }
            }

            // One summary error is logged when any product failed.
            if (!erreur)
            {
                path = "CWmiManagement::UnInstallAllCitiMsi - \\\\" + ipDistante;
                CLog.Log("CWmiManagement",
                          CLog.CT_EVT_TYPE.ET_Error,
                          CLog.CT_EVT_CODE.EC_INST_UNINSTALL_MSI_ERROR,
                          CLog.CT_FUNCTION.F_INST,
                          "SYSTEM",
                          path);
                return (false);
            }

            path = "CWmiManagement::UnInstallAllCitiMsi - \\\\" + ipDistante;
            CLog.Log("CWmiManagement",
                      CLog.CT_EVT_TYPE.ET_Event,
                      CLog.CT_EVT_CODE.EC_INST_STOP_OF_UNINSTALL_ALL,
                      CLog.CT_FUNCTION.F_INST,
                      "SYSTEM",
                      path);

            return (true);
        }


        /// <summary>
        /// Uninstalls every product from ListRalveroMSIEx in its reordered sequence. For products
        /// whose uninstall failed, it then deletes their Installer\Products registration so they no
        /// longer show as installed. It returns false only when that cleanup fails or an exception
        /// occurs, not when an uninstall itself fails.
        /// </summary>
        public static bool UnInstallAllCitiMsiEx(string ipDistante, string username, string password)
        {
            // Logged under the same prefix as the other uninstall-all method.
            string path = "CWmiManagement::UnInstallAllCitiMsi - \\\\" + ipDistante;
            CLog.Log("CWmiManagement",
                      CLog.CT_EVT_TYPE.ET_Event,
                      CLog.CT_EVT_CODE.EC_INST_START_OF_UNINSTALL_ALL,
                      CLog.CT_FUNCTION.F_INST,
                      "SYSTEM",
                      path);

            // success tracks only the registry cleanup, so failed uninstalls alone leave it true.
            bool success = true;
            try
            {
                // The extended listing returns products already in group order and holds no patch
                // entries.
                List<CMsiManagement> list = ListRalveroMSIEx(ipDistante, username, password);
                // Collects the names of products whose uninstall returned false. These names drive
                // the registry cleanup below.
                List<string> erreur = new List<string>();

                //patch à la fin
                for (int i = 0; i < list.Count; i++)
                {
                    if (!string.IsNullOrEmpty(list[i].patchGUID))
                    {
                        CMsiManagement msi = list[i];
                        list.RemoveAt(i);
                        list.Add(msi);
                        i = list.Count;
                    }
                }

                //on place fwMngt  à la fin
                List<CMsiManagement> fwMngt = new List<CMsiManagement>();
                List<CMsiManagement> msMngt = new List<CMsiManagement>();
                List<CMsiManagement> myMngt = new List<CMsiManagement>();
                // Applies the same regrouping as the other uninstall-all method.
                for (int i = 0; i < list.Count; )
                {
                    if (list[i].name.Contains("Framework"))
                    {
                        fwMngt.Add(list[i]);
                        list.RemoveAt(i);
                    }
                    else if (list[i].name.Contains("MediaServer"))
                    {
                        msMngt.Add(list[i]);
                        list.RemoveAt(i);
                    }
                    else if (list[i].name.ToLower().Contains("MySQL".ToLower()))
                    {
                        myMngt.Add(list[i]);
                        list.RemoveAt(i);
                    }
                    else
                        i++;
                }
                if (msMngt != null)
                    list.AddRange(msMngt);
                if (fwMngt != null)
                    list.AddRange(fwMngt);
                if (myMngt != null)
                    list.AddRange(myMngt);


                // Every entry is uninstalled in list order, with no patch check. A failure is
                // recorded and the loop goes on.
                for (int i = 0; i < list.Count; i++)
                {

                    if (!UnInstallMSI(ipDistante, username, password, list[i]))
                    {
                        // Only the name is recorded, so products that share a name are cleaned up
                        // together.
                        erreur.Add(list[i].name);
                    }

                }

                //on va supprimer toutes les cles de registres des MSI en erreur
                //on connecte registry
                if (erreur.Count > 0)
                {
                    // A new instance provides a root\default scope for StdRegProv.
                    CWmiManagement wmiMngt = new CWmiManagement();
                    // If this connection fails, no cleanup happens and success stays true.
                    if (wmiMngt.ConnectReg(ipDistante, username, password))
                    {
                        ManagementPath mp = new ManagementPath("StdRegProv");
                        ManagementClass reg = new ManagementClass(wmiMngt._scope, mp, null);

                        ManagementBaseObject inParams = reg.GetMethodParameters("EnumKey");
                        // Each subkey under Installer\Products is one registered product.
                        inParams["sSubKeyName"] = @"SOFTWARE\Classes\Installer\Products";
                        inParams["hDefKey"] = CT_Registry.CT_Registry_HKEY.HKEY_LOCAL_MACHINE;

                        ManagementBaseObject outParams = reg.InvokeMethod("EnumKey", inParams, null);
                        string[] returnValue = (string[])outParams["sNames"];

                        // A nonzero result, such as a missing key, skips the cleanup without
                        // changing success.
                        if (Convert.ToInt32(outParams["returnValue"]) == 0)
                        {
                            if (returnValue != null)
                            {
                                // Every registered product is checked against the failed names, so
                                // the cost grows with the number of products on the host.
                                foreach (string name in returnValue)
                                {
                                    // Products are matched by the ProductName value in their
                                    // registry key, compared with the WMI Name exactly and
                                    // case-sensitively. Each call opens a new connection.
                                    string msiName = GetRegisterKeyString(ipDistante, username, password, CT_Registry.CT_Registry_HKEY.HKEY_LOCAL_MACHINE, "SOFTWARE\\Classes\\Installer\\Products\\" + name, "ProductName");

                                    // A ProductName that matches several failed entries is deleted
                                    // once per match. The second delete finds the key gone and
                                    // still succeeds.
                                    for (int i = 0; i < erreur.Count; i++)
                                    {
                                        if (erreur[i].Equals(msiName))
                                        {
                                            //supprimer la cle de registre
                                            if (!DeleteRegisterKey(mp, reg, CT_Registry.CT_Registry_HKEY.HKEY_LOCAL_MACHINE, @"SOFTWARE\Classes\Installer\Products\" + name))
                                            {
                                                // A cleanup failure makes the method return false
                                                // and logs the product name.
                                                success = false;
                                                path = "CWmiManagement::UnInstallAllCitiMsi - \\\\" + ipDistante + " " + msiName;
                                                CLog.Log("CWmiManagement",
                                                          CLog.CT_EVT_TYPE.ET_Error,
                                                          CLog.CT_EVT_CODE.EC_INST_UNINSTALL_MSI_ERROR,
                                                          CLog.CT_FUNCTION.F_INST,
                                                          "SYSTEM",
                                                          path);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }

            }
            catch
            {
                // Any exception is logged as an event, not an error, and returns false without the
                // stop event.
                path = "CWmiManagement::UnInstallAllCitiMsi - \\\\" + ipDistante;
                CLog.Log("CWmiManagement",
                          CLog.CT_EVT_TYPE.ET_Event,
                          CLog.CT_EVT_CODE.EC_INST_UNINSTALL_MSI_ERROR,
                          CLog.CT_FUNCTION.F_INST,
                          "SYSTEM",
                          path);
                return false;
            }

            path = "CWmiManagement::UnInstallAllCitiMsi - \\\\" + ipDistante;
            CLog.Log("CMsiInstall",
                      CLog.CT_EVT_TYPE.ET_Event,
                      CLog.CT_EVT_CODE.EC_INST_STOP_OF_UNINSTALL_ALL,
                      CLog.CT_FUNCTION.F_INST,
                      "SYSTEM",
                      path);

            // Returns true when all cleanup succeeded or none was needed.
            return (success);
        }


        /// <summary>
        /// REBOOT the remote computer
        /// </summary>
        /// <param name="ipDistante"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static bool RebootComputer(string ipDistante, string username, string password)
		{
            // The start event records the host and user before any connection attempt.
            string path = "CWmiManagement::RebootComputer - \\\\" + ipDistante + " user=" + username;
            CLog.Log("CWmiManagement",
                      CLog.CT_EVT_TYPE.ET_Event,
                      CLog.CT_EVT_CODE.EC_INST_START_OF_REBOOT,
                      CLog.CT_FUNCTION.F_INST,
                      "SYSTEM",
                      path);

            CWmiManagement wmiMngt = new CWmiManagement();
			if (wmiMngt.Connect(ipDistante,username,password))
			{
				try
				{
					int returnValue=0;

					// The class is created by name and then given the connected scope, so
					// GetInstances reads the target host's operating system.
					ManagementClass mngtClass = new ManagementClass("Win32_OperatingSystem");
					mngtClass.Scope=wmiMngt._scope;

					// Reboot is invoked on each returned operating system instance.
					foreach (ManagementObject mngtObj in mngtClass.GetInstances()) 
					{
						// Reboot takes no in-parameters and needs the privilege that Connect
						// enables. A zero result means the request was accepted.
						returnValue=Convert.ToInt32(mngtObj.InvokeMethod("Reboot", null, wmiMngt._option)["returnValue"]);
						if (returnValue!=0)
						{
							path = "CWmiManagement::RebootComputer - \\\\" + ipDistante + " errorCode=" + returnValue.ToString();
                            CLog.Log("CWmiManagement",
                                      CLog.CT_EVT_TYPE.ET_Error,
                                      CLog.CT_EVT_CODE.EC_INST_REBOOT_ERROR,
                                      CLog.CT_FUNCTION.F_INST,
                                      "SYSTEM",
                                      path);
							// Stops at the first nonzero result.
							return (false);
						}
					}
				}
				catch
				{
                    path = "CWmiManagement::RebootComputer - \\\\" + ipDistante + " user=" + username;
                    CLog.Log("CWmiManagement",
                              CLog.CT_EVT_TYPE.ET_Error,
                              CLog.CT_EVT_CODE.EC_INST_REBOOT_ERROR,
                              CLog.CT_FUNCTION.F_INST,
                              "SYSTEM",
                              path);
					// Any exception while reading instances or invoking Reboot is logged and
					// returns false.
					return(false);
				}
			}
			else
			{
				return(false);
			}

            // The success event is written once the call returns, while the host may still be
            // shutting down.
            path = "CWmiManagement::RebootComputer - \\\\" + ipDistante + " user=" + username;
            CLog.Log("CWmiManagement",
                      CLog.CT_EVT_TYPE.ET_Event,
                      CLog.CT_EVT_CODE.EC_INST_WMI_REBOOT_SUCCESS,
                      CLog.CT_FUNCTION.F_INST,
                      "SYSTEM",
                      path);
            return true;
		}


		/// <summary>
		/// Read a string value from the registry of the computer
		/// </summary>
		/// <param name="ipDistante"></param>
		/// <param name="username"></param>
		/// <param name="password"></param>
		/// <param name="hKey"></param>
		/// <param name="subKey"></param>
		/// <param name="keyName"></param>
		/// <returns></returns>
		public static string GetRegisterKeyString(string ipDistante,string username,string password,uint hKey,string subKey,string keyName)
		{
			// Each call opens its own root\default connection, so loops that call this method pay
			// one connection per value.
			CWmiManagement wmiMngt=new CWmiManagement();
			if (wmiMngt.ConnectReg(ipDistante,username,password))
			{
				try
				{
					ManagementPath mp = new ManagementPath("StdRegProv");
					ManagementClass reg = new ManagementClass(wmiMngt._scope,mp,null);
					// GetStringValue reads one string value from the given subkey under hDefKey.
					ManagementBaseObject inParams = reg.GetMethodParameters("GetStringValue");
					inParams["sSubKeyName"]=subKey;
					// hKey is the StdRegProv root handle, such as the HKEY_LOCAL_MACHINE constant
					// the listing methods use.
					inParams["hDefKey"]=hKey;
					// keyName is a value name, not a subkey, for example PackageName under a
					// patch's SourceList.
					inParams["sValueName"]=keyName;

					ManagementBaseObject outParams = reg.InvokeMethod("GetStringValue",inParams,null);
					// sValue is null when the key or value does not exist or cannot be read as a
					// string, and the method then returns null.
					if (outParams["sValue"]!=null)
						return (outParams["sValue"].ToString());
					else
						return (null);
				}
				catch
				{
                    // Read errors are logged as events with the key path, value name, host and
                    // user.
                    string path = "CWmiManagement::GetRegisterKeyString :" + subKey + "\\" + keyName + "\\" + ipDistante + " user=" + username;
                    CLog.Log("CWmiManagement",
                              CLog.CT_EVT_TYPE.ET_Event,
                              CLog.CT_EVT_CODE.EC_INST_WMI_GET_REGISTRY_STRING,
                              CLog.CT_FUNCTION.F_INST,
                              "SYSTEM",
                              path);
					return (null);
                }
			}
			else
			{
                string path = "CWmiManagement::GetRegisterKeyString - unable to connect - \\\\" + ipDistante + " user=" + username;
                CLog.Log("CWmiManagement",
                          CLog.CT_EVT_TYPE.ET_Event,
                          CLog.CT_EVT_CODE.EC_INST_WMI_GET_REGISTRY_STRING,
                          CLog.CT_FUNCTION.F_INST,
                          "SYSTEM",
                          path); 
                
                // A caller that uses the result without a null check throws at that point.
                return (null);
			}
		}
		

		/// <summary>
		/// Delete register key
		/// </summary>
		/// <param name="ipDistante"></param>
		/// <param name="username"></param>
		/// <param name="password"></param>
		/// <param name="hKey"></param>
		/// <param name="keyName"></param>
		/// <returns></returns>
		public static bool DeleteRegisterKey(string ipDistante,string username,string password,uint hKey,string keyName)
		{
			// Opens its own registry connection and then delegates to the recursive overload.
			CWmiManagement wmiMngt=new CWmiManagement();
			if (wmiMngt.ConnectReg(ipDistante,username,password))
			{
				try
				{
					ManagementPath mp = new ManagementPath("StdRegProv");
					ManagementClass reg = new ManagementClass(wmiMngt._scope, mp, null);

					// The recursive overload reports failure as false instead of throwing.
					return (DeleteRegisterKey(mp,reg,hKey,keyName));
				}
				catch (Exception ex)
				{
                    string path = "CWmiManagement::DeleteRegisterKey - \\\\" + ipDistante + " user=" + username;
                    CLog.Log("CWmiManagement",
                              CLog.CT_EVT_TYPE.ET_Event,
                              CLog.CT_EVT_CODE.EC_INST_WMI_DELETE_REGISTRY,
                              CLog.CT_FUNCTION.F_INST,
                              "SYSTEM",
                              path + " " + ex.Message);
                    // Exceptions raised while creating the class are logged with their message and
                    // return false.
                    return (false);
                }
			}
			else
			{
                string path = "CWmiManagement::DeleteRegisterKey - unable to connect -\\\\" + ipDistante + " user=" + username;
                CLog.Log("CWmiManagement",
                          CLog.CT_EVT_TYPE.ET_Event,
                          CLog.CT_EVT_CODE.EC_INST_WMI_DELETE_REGISTRY,
                          CLog.CT_FUNCTION.F_INST,
                          "SYSTEM",
                          path);
				return (false);
			}
		}


		/// <summary>
		/// Delete a registry key and all its sub keys
		/// </summary>
		/// <param name="mpReg"></param>
		/// <param name="reg"></param>
		/// <param name="hKey"></param>
		/// <param name="keyPath"></param>
		/// <returns></returns>
		private static bool DeleteRegisterKey(ManagementPath mpReg,ManagementClass reg,uint hKey,string keyPath)
		{
			// Deletes the deepest subkeys first and then keyPath itself, using only the StdRegProv
			// class passed in.
			try
			{
				// StdRegProv's DeleteKey cannot remove a key that still has subkeys, so they are
				// enumerated and removed first.
				ManagementBaseObject inParams=reg.GetMethodParameters("EnumKey");
				inParams["sSubKeyName"]=keyPath;
				inParams["hDefKey"]=hKey;

				// Null invoke options use the default settings.
				ManagementBaseObject outParams = reg.InvokeMethod("EnumKey",inParams,null);
				string[] returnValue = (string[]) outParams["sNames"];

				// A nonzero enumeration result, such as a missing key, skips the children and goes
				// straight to DeleteKey.
				if (Convert.ToInt32(outParams["returnValue"])==0)
				{
					if (returnValue!=null)
					{
						foreach (string name in returnValue)
						{
							// A child's result is not checked here. A child that remains makes the
							// DeleteKey below fail, and that failure decides the return value.
							DeleteRegisterKey(mpReg,reg,hKey,keyPath+@"\"+name);
						}
					}
				}

				ManagementBaseObject deleteParams=reg.GetMethodParameters("DeleteKey");
				deleteParams["sSubKeyName"]=keyPath;
				deleteParams["hDefKey"]=hKey;

				// DeleteKey's result code alone decides the outcome.
				int result=Convert.ToInt32(reg.InvokeMethod("DeleteKey",deleteParams,null)["returnValue"]);
				// Result 2 means the key was not found, so a key that is already gone counts as
				// deleted and repeated runs still succeed.
				if ((result==0) || (result==2))
				{
					return true;
				}
				else
				{
					return (false);
				}
			}
			catch(Exception ex)
			{
                string path = "CWmiManagement::DeleteRegisterKey " + keyPath ;
                CLog.Log("CWmiManagement",
                          CLog.CT_EVT_TYPE.ET_Event,
                          CLog.CT_EVT_CODE.EC_INST_WMI_DELETE_REGISTRY,
                          CLog.CT_FUNCTION.F_INST,
                          "SYSTEM",
                          path+ex.Message);
				// Exceptions are logged with the key path and message, then reported as false.
				return (false);
			}
		}


        /// <summary>
        /// Delete a directory
        /// </summary>
        /// <param name="ipDistante"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool DeleteDirectory(string ipDistante,string username,string password,string path)
		{
			// Removes path and everything under it on the target. Subdirectories go first, deepest
			// level first, and then path itself.
			try
			{
				bool success=true;
				CWmiManagement wmiMngt=new CWmiManagement();
				// Win32_Directory lives in root\cimv2, so the standard connection is used.
				if (wmiMngt.Connect(ipDistante,username,password))
				{
					// If removing the subdirectories fails, the root is not touched and false is
					// returned.
					success=DeleteSubDirectory(wmiMngt,path);
					if (success)
					{		
						// Win32_Directory.Name is matched as a WQL string literal, so backslashes
						// are doubled and quotes escaped. A missing directory yields no instances
						// and returns the earlier success value.
						string cl=path.Replace(@"\",@"\\").Replace("'", @"\'");
						ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_Directory WHERE Name='" + cl + @"'");
						ManagementObjectSearcher searcher = new ManagementObjectSearcher(wmiMngt._scope, query);
						// Normally there is one instance, the directory whose Name equals path.
						ManagementObjectCollection mc = searcher.Get();
				
						// Delete in-parameters are taken from the class once and reused for each
						// matched directory.
						ManagementPath pathDir=new ManagementPath("Win32_Directory");
						ManagementClass dirClass=new ManagementClass(wmiMngt._scope,pathDir,null);

						//methode delete
						ManagementBaseObject deleteParams=dirClass.GetMethodParameters("Delete");

						// Each matched directory has its subdirectories cleared again, and then
						// its own Delete is invoked.
						foreach (ManagementObject folder in mc) 
						{
							// Name holds the full path of the directory as WMI reports it.
							string folderPath=folder.GetPropertyValue("Name").ToString();
					
							//delete recursif du chemin sans la racine
							if (!DeleteSubDirectory(wmiMngt,folderPath)) success=false;

							//delete de la racine
							if (Convert.ToInt32(folder.InvokeMethod("Delete", deleteParams, wmiMngt._option)["returnValue"])!=0) success=false;
						}
					}

					// Returns true only when every subdirectory and root delete returned 0.
					return (success);
				}
				else
				{
                    string p = "CWmiManagement::DeleteDirectory - unable to connect- \\\\" + ipDistante + " user=" + username;
                    CLog.Log("CWmiManagement",
                              CLog.CT_EVT_TYPE.ET_Event,
                              CLog.CT_EVT_CODE.EC_INST_WMI_DELETE_DIRECTORY,
                              CLog.CT_FUNCTION.F_INST,
                              "SYSTEM",
                              p);
						return (false);
				}
			}
			catch
			{
                string p = "CWmiManagement::DeleteDirectory - \\\\" + ipDistante + " user=" + username;
                CLog.Log("CWmiManagement",
                          CLog.CT_EVT_TYPE.ET_Event,
                          CLog.CT_EVT_CODE.EC_INST_WMI_DELETE_DIRECTORY,
                          CLog.CT_FUNCTION.F_INST,
                          "SYSTEM",
                          p);

				// Any exception in the query or delete calls returns false after logging the host
				// and user.
				return (false);
			}
		}

		/// <summary>
		/// Delete all sub directories of a directory, recursively
		/// </summary>
		/// <param name="wmiMngt"></param>
		/// <param name="path"></param>
		private static bool DeleteSubDirectory(CWmiManagement wmiMngt,string path)
		{
			bool success=true;
			// Recurses into each child before deleting it, because a directory must be empty of
			// subdirectories before its Delete can succeed. Any failure marks the result false,
			// and the remaining children are still processed.
			try
			{
				// ResultRole=PartComponent returns the children of path, not its parent. The path
				// is inserted into the object path with backslashes doubled and quotes escaped.
				ObjectQuery query = new ObjectQuery("Associators of {Win32_Directory.Name='" + path.Replace(@"\",@"\\").Replace("'", @"\'") + "'} Where AssocClass=Win32_Subdirectory ResultRole=PartComponent");
				// The searcher runs the associators query on the target through the caller's
				// connection.
				ManagementObjectSearcher searcher = new ManagementObjectSearcher(wmiMngt._scope, query);

				ManagementObjectCollection mc = searcher.Get();
				foreach (ManagementObject folder in mc) 
				{

					// The class and the Delete in-parameters are rebuilt for each child.
					ManagementPath pathDir=new ManagementPath("Win32_Directory");
					ManagementClass dirClass=new ManagementClass(wmiMngt._scope,pathDir,null);
					ManagementBaseObject inParams=dirClass.GetMethodParameters("Delete");

					// The child's full path drives the next level of recursion.
					string folderPath=folder.GetPropertyValue("Name").ToString();

					//delete recursif des sous chemin
					if (!DeleteSubDirectory(wmiMngt,folderPath)) success=false;
				
					//delete du sous chemin
					if(Convert.ToInt32(folder.InvokeMethod("Delete", inParams, wmiMngt._option)["returnValue"])!=0) success= false;
			
				}

                
				// Returns false when any child at any depth failed to delete.
				return (success);
			}
			catch
			{
                string p = "CWmiManagement::DeleteSubDirectory -" + path;
                CLog.Log("CWmiManagement",
                          CLog.CT_EVT_TYPE.ET_Event,
                          CLog.CT_EVT_CODE.EC_INST_WMI_DELETE_DIRECTORY,
                          CLog.CT_FUNCTION.F_INST,
                          "SYSTEM",
                          p);
				// An exception, for example from the query, returns false. Children removed before
				// it stay removed.
				return (false);
			}
		}

	} //public class CWmiManagement
}
