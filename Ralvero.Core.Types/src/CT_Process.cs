/*
 * Queries, starts and stops Windows services and watches their executables through
 * ServiceController and the process list. A service is named either by an enum member, which
 * ProcessNameToString turns into the registered service name, or by that name directly.
 * GetServiceExeName then maps the service to the process base name that Process.GetProcessesByName
 * searches; a null result turns off both the start wait and the kill loop. Most public methods
 * enumerate ServiceController.GetServices() again on every call, swallow exceptions and answer
 * false. Bulk start and stop walk the enums in declaration order, and the SNMP checks share a
 * timestamp and period kept in Reg.LocalMachine.Snmp.
 */
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Reg.LocalMachine;
using Ralvero.Core.TypesBase;
using Ralvero.Core.TypesBase.Common.Time;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.ServiceProcess;
using System.Threading;
using Process = System.Diagnostics.Process;

namespace Ralvero.Core.Types
{
    public class CT_Process
    {
        /// <summary>
        /// Used as the registered service name in StartStopMySqlAsService and also as the
        /// executable name returned for WindowsServiceNames.MySQL, so changing it affects both
        /// lookups.
        /// </summary>
        public const string MySql = "MySQL";

        /// <summary>
        /// Registered service name of the PostgreSQL instance. The PostgreSQL entries in
        /// CT_WindowsServiceNames and GetUserUsedByPostgreSQL all compare against, or query, this
        /// exact text.
        /// </summary>
        public const string PostgreSqlServiceName = "postgresql-x64-12";

        /// <summary>
        /// Process base name without extension, the form GetProcessesByName expects;
        /// StartStopMySqlAsService waits for it on start and kills it on stop.
        /// </summary>
        public const string MySql51ExeName = "mysqld";

        /// <summary>
        /// Base name of the PostgreSQL executable, used by both the start wait and the kill loop in
        /// StartStopPostGreSqlAsService.
        /// </summary>
        public const string PostgreSqlExeName = "postgres";

        public const string MediaMonitorGUI = "MediaMonitorGUI";

        /// <summary>
        /// Serves as both the service name and the executable name of ServiceNames.ProcControl, so
        /// the service lookup and the process lookup share one string.
        /// </summary>
        public const string ProcControlExeName = "ProcControl";

		public const string MediaMonitor = "Ralvero.Software.GUI.MediaMonitor";

		public const string MediaManager = "Ralvero.Software.GUI.MediaManager";

		public const string LoginManager = "Ralvero.Software.GUI.LoginManager";

		public const string CT_MediaPlayer = "CT_MediaPlayer";

		/// <summary>
		/// Source name passed to CLog.Log when StopService reports a forced kill.
		/// </summary>
		public const string ModuleName = "Ralvero.Core.Types";

        /// <summary>
        /// Milliseconds StopService waits for the mysqld processes to vanish before it starts
        /// killing them.
        /// </summary>
        private const int StopMySqlTimeOutProcessKillMs = 10000;

        private const int StopPostgreSqlTimeOutProcessKillMs = 10000;

        /// <summary>
        /// Matching is case-insensitive, through ToLower on both sides, unlike the == and CompareTo
        /// lookups elsewhere in this class. The first match wins. A name that matches no installed
        /// service throws instead of returning a status, so callers must catch, or go through
        /// WaitForProcessRunningAsService, which does.
        /// </summary>
        public static ServiceControllerStatus GetServiceState(string processName)
        {
            ServiceController[] services = ServiceController.GetServices();
            foreach (ServiceController serv in services)
            {
                if (serv.ServiceName.ToLower() == processName.ToLower())
                {
                    return serv.Status;
                }
            }
            throw new Exception("service not found");
        }

        /// <summary>
        /// Polls the service status every 100 ms until it equals state, for at most 200 polls after
        /// the first read, so the wait is about 20 s plus enumeration time. Returns true only if
        /// the last status read equals state. An unknown service throws in GetServiceState, and the
        /// catch turns that into false.
        /// </summary>
        public static bool WaitForProcessRunningAsService(string processName, ServiceControllerStatus state)
        {
            try
            {
                ServiceControllerStatus status = GetServiceState(processName);
                // Worked example: a service that reaches Running after 3 s leaves the loop after
                // about 30 sleeps. One that stays in StartPending leaves at i = 200 and the method
                // returns false.
                for (int i = 0; status != state && i < 200; i++)
                {
                    Thread.Sleep(100);
                    status = GetServiceState(processName);
                }
                return status == state;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Remote-capable status check. It is true only when a service with exactly this name
        /// (case-sensitive ==) is found and its status is Running. StartPending, StopPending, a
        /// missing service, or any exception from the enumeration such as an unreachable host or
        /// denied access all give false.
        /// </summary>
        public static bool IsProcessRunningAsService(string processName, string ip)
        {
            try
            {
                ServiceController[] services;
                if (ip != "127.0.0.1")
                {
                    services = ServiceController.GetServices(ip);
                }
                else
                {
                    services = ServiceController.GetServices();
                }
                // The loop returns on the first name match, so that one service's status decides
                // the result.
                foreach (ServiceController serv in services)
                {
                    if (serv.ServiceName == processName)
                    {
                        return serv.Status == ServiceControllerStatus.Running;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Local form of the check above: an exact, case-sensitive name match with status Running.
        /// Every failure path returns false rather than throwing.
        /// </summary>
        public static bool IsProcessRunningAsService(string processName)
        {
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                foreach (ServiceController serv in services)
                {
                    if (serv.ServiceName == processName)
                    {
                        return serv.Status == ServiceControllerStatus.Running;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Looks for a live process rather than a service. processName is the base name as
        /// GetProcessesByName expects it, without ".exe". The result is true as soon as one
        /// returned process has a positive Id; an empty list or an exception gives false.
        /// </summary>
        public static bool IsProcessRunning(string processName)
        {
            try
            {
                Process[] pList = Process.GetProcessesByName(processName);
                if (pList != null)
                {
                    foreach (Process proc in pList)
                    {
                        if (proc.Id > 0)
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Same lookup as IsProcessRunningAsService but tests for StartPending.
        /// StopAllRalveroServices combines the three status tests so that services caught in a
        /// transition are stopped as well.
        /// </summary>
        public static bool IsProcessStartPendingAsService(string processName)
        {
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                foreach (ServiceController serv in services)
                {
                    if (serv.ServiceName == processName)
                    {
                        return serv.Status == ServiceControllerStatus.StartPending;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Tests for StopPending with an exact, case-sensitive name match. A missing service gives
        /// false, not an error.
        /// </summary>
        public static bool IsProcessStopPendingAsService(string processName)
        {
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                foreach (ServiceController serv in services)
                {
                    if (serv.ServiceName == processName)
                    {
                        return serv.Status == ServiceControllerStatus.StopPending;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// True only for an installed service whose status is Stopped. A missing service also gives
        /// false, so false cannot tell "not installed" apart from "running"; pair this call with
        /// IsProcessInstalledAsService when that distinction matters.
        /// </summary>
        public static bool IsProcessStoppedAsService(string processName)
        {
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                foreach (ServiceController serv in services)
                {
                    if (serv.ServiceName == processName)
                    {
                        return serv.Status == ServiceControllerStatus.Stopped;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Reports a service as faulty when the Reg.LocalMachine.Windows helpers say it is
        /// disabled, or when its configured executable path does not exist on disk. A service that
        /// is neither, a name that matches no service, and any exception all give false.
        /// </summary>
        public static bool IsOnErrorService(string processName)
        {
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                foreach (ServiceController serv in services)
                {
                    if (serv.ServiceName == processName)
                    {
                        if (Reg.LocalMachine.Windows.IsServiceDisabled(serv.ServiceName))
                        {
                            return true;
                        }
                        // If the helper yields a null or empty path, File.Exists returns false
                        // rather than throwing, and the service counts as on error.
                        if (!System.IO.File.Exists(Reg.LocalMachine.Windows.GetServicePath(serv.ServiceName)))
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// True when a service with this name exists locally or on the named machine. Matching uses
        /// String.CompareTo, a culture-sensitive but case-sensitive comparison in which 0 means
        /// equal. Enumeration failures on a remote host are swallowed and read as "not installed".
        /// </summary>
        public static bool IsProcessInstalledAsService(string processName, string ip)
        {
            try
            {
                ServiceController[] services;
                if (ip != "127.0.0.1")
                {
                    services = ServiceController.GetServices(ip);
                }
                else
                {
                    services = ServiceController.GetServices();
                }
                foreach (ServiceController serv in services)
                {
                    if (serv.ServiceName.CompareTo(processName) == 0)
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Local install check. The bulk start and stop methods call it before any status test, so
        /// services that are not installed are skipped silently.
        /// </summary>
        public static bool IsProcessInstalledAsService(string processName)
        {
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                foreach (ServiceController serv in services)
                {
                    if (serv.ServiceName.CompareTo(processName) == 0)
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Shared body of the MySQL and PostgreSQL helpers. It selects every service whose name
        /// equals serviceName and uses processName, the executable base name, to confirm the start
        /// or stop. On start, the result is true only if every matched service's process appeared
        /// in time. On stop it is always true once every StopService call returns. Any exception
        /// thrown by Start, Stop or Kill gives false.
        /// </summary>
        private static bool StartStopService(bool start, string serviceName, string processName, bool stopKillOnTimeOut, int stopWaitTimeBeforeKillMs, int startWaitTimeOutMs = 60000)
        {
            try
            {
                // The filter is an exact, case-sensitive comparison, so zero, one or several
                // services can match.
                IEnumerable<ServiceController> services = ServiceController.GetServices().Where(x => x.ServiceName == serviceName);
                if (start)
                {
                    // Select is lazy and All stops at the first false, so services after a failed
                    // start are never started. With no matching service, All returns true, which
                    // means starting a service that is not installed reports success.
                    return services.Select(x => StartService(x, processName, startWaitTimeOutMs)).All(x => x);
                }
                // ToList forces every stop to run. StopService returns nothing to check, so this
                // branch reports true unconditionally.
                services.ToList().ForEach(x => StopService(x, processName, stopKillOnTimeOut, stopWaitTimeBeforeKillMs));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Starts the service, then polls every 100 ms until a process with the given name exists
        /// or the TimeOutHelper built from startWaitTimeOutMs reports IsTimeOut. Only the first
        /// entry of the process list is examined. Returns true as soon as that entry has a positive
        /// Id and false on timeout; the service is left as it is on timeout.
        /// </summary>
        private static bool StartService(ServiceController service, string processName, int startWaitTimeOutMs)
        {
            service.Start();
            // Start returns without waiting for the Running state, so the first process poll runs
            // 100 ms after the request is sent.
            Thread.Sleep(100);
            TimeOutHelper timeOut = new TimeOutHelper(startWaitTimeOutMs);
            while (!timeOut.IsTimeOut)
            {
                // Matching is by process name, not by service, so any process with that name
                // counts, including one that was already running before Start.
                Process[] pList = Process.GetProcessesByName(processName);
                if (pList != null && pList.Length > 0 && pList[0].Id > 0)
                {
                    return true;
                }
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>
        /// Requests the stop, then waits up to stopWaitTimeBeforeKillMs for every process named
        /// processName to disappear. If some remain after the timeout and stopKillOnTimeOut is set,
        /// it kills them repeatedly until none remain and logs an error on each pass. With
        /// stopKillOnTimeOut false the method simply returns and leaves the processes alive.
        /// </summary>
        private static void StopService(ServiceController service, string processName, bool stopKillOnTimeOut, int stopWaitTimeBeforeKillMs)
        {
            service.Stop();
            TimeOutHelper timeOut = new TimeOutHelper(stopWaitTimeBeforeKillMs);
            // Each pass re-reads the process list at once, with no pause between passes. An empty
            // list returns immediately, without a kill or a log entry.
            while (!timeOut.IsTimeOut)
            {
                Process[] pList = Process.GetProcessesByName(processName);
                if (pList == null || pList.Length == 0)
                {
                    return;
                }
            }
            // Reached only after the wait ran out with processes still present.
            if (stopKillOnTimeOut)
            {
                Process[] plist = Process.GetProcessesByName(processName);
                // The condition tests the list read at the start of the previous pass, so the loop
                // ends only after a pass whose fresh read comes back empty. Worked example: one
                // stuck mysqld is read and killed in pass one. Pass two reads an empty list, kills
                // nothing, logs again and stops, giving two error entries.
                while (plist != null && plist.Length > 0)
                {
                    plist = Process.GetProcessesByName(processName);
                    plist.ToList().ForEach(x => x.Kill());
                    // The message records the service, the process name and the wait that expired,
                    // for example "(10000ms)" for MySQL.
                    CLog.Log(ModuleName, CLog.CT_EVT_TYPE.Error, CLog.CT_EVT_CODE.ServiceTrace, CLog.CT_FUNCTION.Lower + 600, "", string.Format("StopService {0} process {1} TimeOut Error ({2}ms)", service, processName, stopWaitTimeBeforeKillMs));
                }
            }
        }

        /// <summary>
        /// With start true, starts the "MySQL" service and waits up to 60 s for mysqld to appear.
        /// With start false, stops it, waits 10 s for mysqld to exit, then kills any mysqld left.
        /// </summary>
        public static bool StartStopMySqlAsService(bool start)
        {
            return StartStopService(start, MySql, MySql51ExeName, true, StopMySqlTimeOutProcessKillMs, 60000);
        }

        /// <summary>
        /// PostgreSQL uses much shorter limits: 2 s for the postgres process to appear on start,
        /// and 2 s for it to disappear on stop before every postgres process is killed.
        /// </summary>
        public static bool StartStopPostGreSqlAsService(bool start)
        {
            return StartStopService(start, PostgreSqlServiceName, PostgreSqlExeName, true, 2000, 2000);
        }

        /// <summary>
        /// Reads the account a service runs under through WMI. The WQL query selects startname from
        /// Win32_Service for the given name and returns the first result as a string, or null when
        /// no service matches.
        /// </summary>
        private static string GetUserUsedByService(string serviceName)
        {
            // WQL string literals treat backslash as an escape character, so backslashes are
            // doubled first and single quotes escaped second; the reverse order would double the
            // backslash added for each quote. A null name becomes an empty string and so matches
            // no service.
            string escapedName = (serviceName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
            // The using block disposes the searcher, including on the early return from inside the
            // loop.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(new SelectQuery(string.Format("select startname from Win32_Service where name = '{0}'", escapedName))))
            {
                foreach (ManagementBaseObject service in searcher.Get())
                {
                    return service["startname"].ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the startname of the PostgreSQL service, or null when that service is not
        /// installed. WMI errors are not caught here and reach the caller.
        /// </summary>
        public static string GetUserUsedByPostgreSQL()
        {
            return GetUserUsedByService(PostgreSqlServiceName);
        }

        /// <summary>
        /// Maps the product services listed in ServiceNames to their registered service names and
        /// executable names, and drives bulk start and stop over them. Service names come from
        /// ProcessNameToString and executable names from GetServiceExeName, where null means the
        /// process can be neither waited for nor killed.
        /// </summary>
        public class CT_ServiceNames
        {

            /// <summary>
            /// Declaration order matters. The bulk loops run from CT_SrvWatcher_Srv, value 0, up to
            /// Count, so they visit every member above Count in this order, and
            /// StartAllRalveroServices starts services in it. Count must stay last, and inserting a
            /// member shifts the numeric value of everything after it. StartStopProcessAsService
            /// compares against the literal 0, which means CT_SrvWatcher_Srv only while that member
            /// stays first.
            /// </summary>
            public enum ServiceNames
            {
                CT_SrvWatcher_Srv,
                CT_SrvWatcherAnaRec_Srv,
                CT_SrvWatcherWk_Srv,
                Startup,
                CT_ApiToDB_Srv,
                CT_SeqServer_Srv,
                CT_MySqlWatcher_Srv,
                CT_MediaRelay_Srv,
                CT_MediaRelayApi_Srv,
                CT_ApiSimulator_Srv,
                CT_RControl_Srv,
                CT_RControlRsc_Srv,
                CT_PtzControl_Srv,
                CT_VideoControl_Srv,
                CT_XCamToApi_Srv,
                CT_LprSensor_Srv,
                CT_LprDbManager_Srv,
                CT_LprSrvWatcher_Srv,
                CT_DaiToSiv_Srv,
                CT_EqtSupervision_Srv,
                CT_DbManager_Srv,
                CT_DbImportExport_Srv,
                CT_DataExport_Srv,
                CT_MesServer_Srv,
                CT_LapiWsToServer_Srv,
                CT_KeeneoServer_Srv,
                CT_MediaV3ToApi_Srv,
                CT_SeqPlayerServer_Srv,
                CT_IkusiServer,
                CT_VideoClipsServer_Srv,
                CT_XmlServer_Srv,
                CT_ModbusTurkey_Srv,
                CT_AidFilter_Srv,
                CT_TcpServer_Srv,
                CT_RtspStreamServer_Srv,
                CT_ImgServer_Srv,
                CT_ActionServer_Srv,
                CT_ModBusServer_Srv,
                CT_Milestone_Srv,
                CT_Genetec_Srv,
                CT_RecApiToDB_Srv,
                CT_DlFilter_Srv,
                CT_AdlCore_Srv,
                CT_RecDbManager_Srv,
                CT_RecCommToServer_Srv,
                CT_RecSeqPlayerServer_Srv,
                CT_RecOnVif_Srv,
                CT_Texpro_Srv,
                CT_DataRecording_Srv,
                CT_FoxStreamMgt_Srv,
                CT_AnaRlToDb_Srv,
                CT_AnaLprToDb_Srv,
                CT_AnaActionServer_Srv,
                ProcControl,
                CT_CiscoVms_Srv,
                CT_InterfaceLuxCCT_Srv,
                CT_InterfaceLuxModBus_Srv,
                CT_InterfaceSierra_Srv,
                CT_InterfaceLcr_Srv,
                CT_InterfaceSattLine_Srv,
				CT_OpcUaServer_Srv,
				CT_OpcClient_Srv,
				CT_JoystickController_Srv,

				Count
            }
            /// <summary>
            /// Returns the name unchanged. ToString on a null string throws NullReferenceException,
            /// which is caught and turned into an empty string.
            /// </summary>
            public static string ProcessNameToDisplay(string processName)
            {
                try
                {
                    return processName.ToString();
                }
                catch
                {
                }
                return "";
            }

            /// <summary>
            /// Gives the registered service name for a member: Startup becomes "RALVERO StartUp",
            /// ProcControl becomes ProcControlExeName ("ProcControl"), and every other member its
            /// enum identifier, so CT_DbManager_Srv gives "CT_DbManager_Srv". An integer cast to
            /// ServiceNames that matches no member gives its digits.
            /// </summary>
            public static string ProcessNameToString(ServiceNames process)
            {
                try
                {
                    if(process == ServiceNames.Startup)
                    {
                        return "RALVERO StartUp";
                    }
                    if( process == ServiceNames.ProcControl)
                    {
                        return CT_Process.ProcControlExeName;
                    }
                    return process.ToString();
                }
                catch
                {
                }

                return "";
            }

            /// <summary>
            /// Gives the executable base name that Process.GetProcessesByName searches for while a
            /// service starts or is killed. Members without a case, such as CT_MySqlWatcher_Srv,
            /// CT_KeeneoServer_Srv or CT_JoystickController_Srv, fall through to null.
            /// StartStopProcessAsService then neither waits for nor kills a process for them.
            /// Executables sit under AnaRec, Lpr, Spe or Server branches of the name, so the name
            /// cannot be derived from the enum identifier.
            /// </summary>
            public static string GetServiceExeName(ServiceNames process)
            {
                switch (process)
                {
                    case ServiceNames.Startup:
                        return "ServiceStartup";

                    case ServiceNames.CT_SrvWatcher_Srv:
                        return "Ralvero.Software.Services.SrvWatcher.Srv";

                    case ServiceNames.CT_SrvWatcherAnaRec_Srv:
                        return "Ralvero.Software.Services.AnaRec.SrvWatcher.Srv";

                    case ServiceNames.CT_SrvWatcherWk_Srv:
                        return "Ralvero.Software.Services.AnaRec.SrvWatcherWk.Srv";
                    
                    case ServiceNames.CT_ApiToDB_Srv:
                        return "Ralvero.Software.Services.ApiToDb.Srv";

                    case ServiceNames.CT_SeqServer_Srv:
                        return "Ralvero.Software.Services.SeqServer.Srv";

                    case ServiceNames.CT_MediaRelay_Srv:
                        return "Ralvero.Software.Services.MediaRelay.Srv";
 
                    case ServiceNames.CT_ApiSimulator_Srv:
                        return "Ralvero.Software.Services.ApiSimulator.Srv";
 
                    case ServiceNames.CT_RControl_Srv:
                        return "Ralvero.Software.Services.RControl.Srv";
 
                    case ServiceNames.CT_RControlRsc_Srv:
                        // This member's executable ends in SrvRsc rather than Srv.
                        return "Ralvero.Software.Services.RControl.SrvRsc";
 
                    case ServiceNames.CT_PtzControl_Srv:
                        return "Ralvero.Software.Services.PtzControl.Srv";
 
                    case ServiceNames.CT_VideoControl_Srv:
                        return "Ralvero.Software.Services.VideoControl.Srv";
 
                    case ServiceNames.CT_EqtSupervision_Srv:
                        return "Ralvero.Software.Services.EqtSupervision.Srv";

                    case ServiceNames.CT_DbManager_Srv:
                        return "Ralvero.Software.Services.DbManager.Srv";

                    case ServiceNames.CT_DbImportExport_Srv:
                        return "Ralvero.Software.Services.Server.DbImportExport.Srv";

                    case ServiceNames.CT_DataExport_Srv:
                        return "Ralvero.Software.Services.Server.DataExport.Srv";

                    case ServiceNames.CT_MesServer_Srv:
                        return "Ralvero.Software.Services.Server.Measures.Srv";

                    case ServiceNames.CT_MediaV3ToApi_Srv:
                        return "Ralvero.Software.Services.MediaV3ToApi.Srv";
 
                    case ServiceNames.CT_XmlServer_Srv:
                        return "Ralvero.Software.Services.XMLServer.Srv";
 
                    case ServiceNames.CT_AidFilter_Srv:
                        return "Ralvero.Software.Services.AidFilter.Srv";
 
                    case ServiceNames.CT_TcpServer_Srv:
                        return "Ralvero.Software.Services.TcpServer.Srv";

                    case ServiceNames.CT_RtspStreamServer_Srv:
                        return "Ralvero.Software.Services.RtspStreamServer.Srv";

                    case ServiceNames.CT_ImgServer_Srv:
                        return "Ralvero.Software.Services.Server.ImgServer.Srv";

                    case ServiceNames.CT_ActionServer_Srv:
                        return "Ralvero.Software.Services.Server.ActionServer.Srv";
 
                    case ServiceNames.CT_ModBusServer_Srv:
                        return "Ralvero.Software.Services.Server.ModBusServer.Srv";
 
                    case ServiceNames.CT_OpcUaServer_Srv:
                        return "Ralvero.Software.Services.Server.CommStd.OpcUaServer.Srv";

                    case ServiceNames.CT_OpcClient_Srv:
                        return "Ralvero.Software.Services.Server.CommStd.OpcClient.Srv";

                    case ServiceNames.CT_Milestone_Srv:
                        return "Ralvero.Software.Services.Milestone.Srv";
 
                    case ServiceNames.CT_Genetec_Srv:
                        return "Ralvero.Software.Services.Genetec.Srv";
 
                    case ServiceNames.CT_RecApiToDB_Srv:
                        return "Ralvero.Software.Services.AnaRec.ApiToDb.Srv";
 
                    case ServiceNames.CT_DlFilter_Srv:
                        return "Ralvero.Software.Services.Server.DlFilter.Srv";

                    case ServiceNames.CT_AdlCore_Srv:
                        return "Ralvero.Software.Services.Server.AdlCore.Srv";

                    case ServiceNames.CT_RecDbManager_Srv:
                        return "Ralvero.Software.Services.AnaRec.DbManager.Srv";
 
                    case ServiceNames.CT_RecCommToServer_Srv:
                        return "Ralvero.Software.Services.AnaRec.CommToServer.Srv";
 
                    case ServiceNames.CT_RecSeqPlayerServer_Srv:
                        return "Ralvero.Software.Services.AnaRec.SeqPlayerServer.Srv";
 
                    case ServiceNames.CT_RecOnVif_Srv:
                        return "Ralvero.Software.Services.AnaRec.OnVif.Srv";

                    case ServiceNames.CT_AnaRlToDb_Srv:
                        return "Ralvero.Software.Services.AnaRec.RlToDb.Srv";

                    case ServiceNames.CT_AnaLprToDb_Srv:
                        return "Ralvero.Software.Services.AnaRec.LprToDb.Srv";

                    case ServiceNames.CT_AnaActionServer_Srv:
                        return "Ralvero.Software.Services.AnaRec.ActionServer.Srv";

                    case ServiceNames.ProcControl:
                        return CT_Process.ProcControlExeName;

                    case ServiceNames.CT_LprDbManager_Srv:
                        return "Ralvero.Software.Services.Lpr.DbManager.Srv";
 
                    case ServiceNames.CT_LprSensor_Srv:
                        return "Ralvero.Software.Services.Lpr.Sensor.Srv";
 
                    case ServiceNames.CT_LapiWsToServer_Srv:
                        return "Ralvero.Lapi.Services.LapiWsToServer.Srv";

                    case ServiceNames.CT_LprSrvWatcher_Srv:
                        return "Ralvero.Software.Services.Lpr.SrvWatcher.Srv";

                    case ServiceNames.CT_Texpro_Srv:
                        return "Ralvero.Software.Services.Texpro.Srv";

                    case ServiceNames.CT_FoxStreamMgt_Srv:
                        return "Ralvero.Software.Services.FoxStreamMgt.Srv";

                    case ServiceNames.CT_CiscoVms_Srv:
                        return "Ralvero.Software.Services.Spe.CiscoVms.Srv";

                    case ServiceNames.CT_InterfaceLuxCCT_Srv:
                        return "Ralvero.Software.Services.Spe.InterfaceLuxCCT.Srv";

                    case ServiceNames.CT_InterfaceLuxModBus_Srv:
                        return "Ralvero.Software.Services.Spe.InterfaceLuxModBus.Srv";

                    case ServiceNames.CT_InterfaceSierra_Srv:
                        return "Ralvero.Software.Services.Spe.InterfaceSierra.Srv";

                    case ServiceNames.CT_InterfaceLcr_Srv:
                        return "Ralvero.Software.Services.Spe.Lcr.Srv";

                    case ServiceNames.CT_InterfaceSattLine_Srv:
                        return "Ralvero.Software.Services.Server.CommSpe.SattLine.Srv";
                }

                // Reached for every member without a case above, and for Count.
                return null;
            }

            /// <summary>
            /// Matches on the service name produced by ProcessNameToString, so Startup is found by
            /// "RALVERO StartUp", not by "Startup". This chain is a separate list from the switch
            /// above, and entries added to one are not picked up by the other.
            /// </summary>
            public static string GetServiceExeName(string processName)
            {
                // Each test rebuilds the service name through ProcessNameToString, so a caller
                // must pass "RALVERO StartUp" for Startup and "ProcControl" for ProcControl. Tests
                // run in order and the first match returns.
                if (processName == ProcessNameToString( ServiceNames.Startup))
                {
                    return "ServiceStartup";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_SrvWatcher_Srv))
                {
                    return "Ralvero.Software.Services.SrvWatcher.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_SrvWatcherAnaRec_Srv))
                {
                    return "Ralvero.Software.Services.AnaRec.SrvWatcher.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_SrvWatcherWk_Srv))
                {
                    return "Ralvero.Software.Services.AnaRec.SrvWatcherWk.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_ApiToDB_Srv))
                {
                    return "Ralvero.Software.Services.ApiToDb.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_SeqServer_Srv))
                {
                    return "Ralvero.Software.Services.SeqServer.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_MediaRelay_Srv))
                {
                    return "Ralvero.Software.Services.MediaRelay.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_ApiSimulator_Srv))
                {
                    return "Ralvero.Software.Services.ApiSimulator.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_RControl_Srv))
                {
                    return "Ralvero.Software.Services.RControl.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_RControlRsc_Srv))
                {
                    return "Ralvero.Software.Services.RControl.SrvRsc";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_PtzControl_Srv))
                {
                    return "Ralvero.Software.Services.PtzControl.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_VideoControl_Srv))
                {
                    return "Ralvero.Software.Services.VideoControl.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_EqtSupervision_Srv))
                {
                    return "Ralvero.Software.Services.EqtSupervision.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_DbManager_Srv))
                {
                    return "Ralvero.Software.Services.DbManager.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_DbImportExport_Srv))
                {
                    return "Ralvero.Software.Services.Server.DbImportExport.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_DataExport_Srv))
                {
                    return "Ralvero.Software.Services.Server.DataExport.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_MesServer_Srv))
                {
                    return "Ralvero.Software.Services.Server.Measures.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_MediaV3ToApi_Srv))
                {
                    return "Ralvero.Software.Services.MediaV3ToApi.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_XmlServer_Srv))
                {
                    return "Ralvero.Software.Services.XMLServer.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_AidFilter_Srv))
                {
                    return "Ralvero.Software.Services.AidFilter.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_TcpServer_Srv))
                {
                    return "Ralvero.Software.Services.TcpServer.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_RtspStreamServer_Srv))
                {
                    return "Ralvero.Software.Services.RtspStreamServer.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_ImgServer_Srv))
                {
                    return "Ralvero.Software.Services.Server.ImgServer.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_ActionServer_Srv))
                {
                    return "Ralvero.Software.Services.Server.ActionServer.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_ModBusServer_Srv))
                {
                    return "Ralvero.Software.Services.Server.ModBusServer.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_OpcUaServer_Srv))
                {
                    return "Ralvero.Software.Services.Server.CommStd.OpcUaServer.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_OpcClient_Srv))
                {
                    return "Ralvero.Software.Services.Server.CommStd.OpcClient.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_Milestone_Srv))
                {
                    return "Ralvero.Software.Services.Milestone.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_Genetec_Srv))
                {
                    return "Ralvero.Software.Services.Genetec.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_RecApiToDB_Srv))
                {
                    return "Ralvero.Software.Services.AnaRec.ApiToDb.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_DlFilter_Srv))
                {
                    return "Ralvero.Software.Services.AnaRec.DlFilter.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_AdlCore_Srv))
                {
                    return "Ralvero.Software.Services.AnaRec.AdlCore.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_RecDbManager_Srv))
                {
                    return "Ralvero.Software.Services.AnaRec.DbManager.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_RecCommToServer_Srv))
                {
                    return "Ralvero.Software.Services.AnaRec.CommToServer.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_RecSeqPlayerServer_Srv))
                {
                    return "Ralvero.Software.Services.AnaRec.SeqPlayerServer.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_RecOnVif_Srv))
                {
                    return "Ralvero.Software.Services.AnaRec.OnVif.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_AnaRlToDb_Srv))
                {
                    return "Ralvero.Software.Services.AnaRec.RlToDb.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_AnaLprToDb_Srv))
                {
                    return "Ralvero.Software.Services.AnaRec.LprToDb.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_AnaActionServer_Srv))
                {
                    return "Ralvero.Software.Services.AnaRec.ActionServer.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.ProcControl))
                {
                    return ProcControlExeName;
                }
                if (processName == ProcessNameToString(ServiceNames.CT_LprDbManager_Srv))
                {
                    return "Ralvero.Software.Services.Lpr.DbManager.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_LprSensor_Srv))
                {
                    return "Ralvero.Software.Services.Lpr.Sensor.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_LapiWsToServer_Srv))
                {
                    return "Ralvero.Lapi.Services.LapiWsToServer.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_LprSrvWatcher_Srv))
                {
                    return "Ralvero.Software.Services.Lpr.SrvWatcher.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_Texpro_Srv))
                {
                    return "Ralvero.Software.Services.Texpro.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_CiscoVms_Srv))
                {
                    return "Ralvero.Software.Services.Spe.CiscoVms.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_InterfaceLuxCCT_Srv))
                {
                    return "Ralvero.Software.Services.Spe.InterfaceLuxCCT.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_InterfaceLuxModBus_Srv))
                {
                    return "Ralvero.Software.Services.Spe.InterfaceLuxModBus.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_InterfaceSierra_Srv))
                {
                    return "Ralvero.Software.Services.Spe.InterfaceSierra.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_InterfaceLcr_Srv))
                {
                    return "Ralvero.Software.Services.Spe.Lcr.Srv";
                }
                if (processName == ProcessNameToString(ServiceNames.CT_InterfaceSattLine_Srv))
                {
                    return "Ralvero.Software.Services.Server.CommSpe.SattLine.Srv";
                }

                // Returned for any name the chain above does not list, and for null.
                return null;
            }

            /// <summary>
            /// Enum form of the running check. It resolves the service name through
            /// ProcessNameToString, so Startup is looked up as "RALVERO StartUp", and compares with
            /// CompareTo. A member that is not installed, or any enumeration error, gives false.
            /// </summary>
            public static bool IsProcessRunningAsService(ServiceNames process)
            {
                try
                {
                    ServiceController[] services = ServiceController.GetServices();
                    foreach (ServiceController serv in services)
                    {
                        if (serv.ServiceName.CompareTo(ProcessNameToString(process)) == 0)
                        {
                            return serv.Status == ServiceControllerStatus.Running;
                        }
                    }
                }
                catch
                {
                }
                return false;
            }
            /// <summary>
            /// Starts or stops one product service and can kill its leftover processes. It returns
            /// true once the service is found, whatever became of the process. It returns false
            /// only when no service has the mapped name or an exception escapes, for example from
            /// Start. Start pauses 500 ms and then waits up to about 2 s more for the executable.
            /// Stop pauses 100 ms and, with kill set, kills until no process with the exe name
            /// remains.
            /// </summary>
            public static bool StartStopProcessAsService(ServiceNames process, bool start, bool kill)
            {
                try
                {
                    ServiceController[] services = ServiceController.GetServices();
                    foreach (ServiceController serv in services)
                    {
                        {
                            if (serv.ServiceName.CompareTo(ProcessNameToString(process)) == 0)
                            {
                                // Null for members without an exe name, which skips both the start
                                // wait and the kill loop below.
                                string processName = GetServiceExeName(process);
                                if (start)
                                {
                                    serv.Start();
									Thread.Sleep(500);
                                    // attendre que le process sois vraiment lancé
                                    if(processName !=null)
                                    {
										DateTime dateTime = DateTime.Now;
										// The deadline is fixed on entry to the loop: at most
										// about 2 s of polling in 500 ms steps, so up to four
										// sleeps after the 500 ms pause above, about 2.5 s in all.
										// If the process never appears the loop simply ends, and
										// the method still returns true.
										while (DateTime.Now < dateTime.AddMilliseconds(2000))
										{
											Process[] pList = Process.GetProcessesByName(processName);
											// Process exists?
											if (pList != null && pList.Length > 0 && pList[0].Id > 0)
											{
												// Process was found
												break;
											}
											else
											{
                                                Thread.Sleep(500);
                                            }
										}
									}
                                }
                                else
                                {
                                    // An exception from Stop is swallowed here so that the kill
                                    // step below still runs.
                                    try
                                    {
                                        serv.Stop();
                                        Thread.Sleep(100);
                                    }
                                    catch
                                    {

                                    }
                                    // With kill set, the executables are killed unless the member
                                    // is protected. In the next condition, process != 0 stands for
                                    // CT_SrvWatcher_Srv, the first enum member, so Startup,
                                    // CT_SrvWatcher_Srv and CT_SrvWatcherAnaRec_Srv keep their
                                    // processes.
                                    if (kill)
                                    {
                                        // pas de kill de Ralvero.Software.Services.SrvWatcher.Srv et ServiceStartup
                                        if( processName!=null && process != ServiceNames.Startup && process != 0 && process != ServiceNames.CT_SrvWatcherAnaRec_Srv)
                                        {
                                            Process [] plist = Process.GetProcessesByName(processName);
                                            // The list is re-read after each round of kills, so
                                            // the loop repeats, 100 ms apart, until
                                            // GetProcessesByName returns nothing. Any exception
                                            // from Kill reaches the outer handler, and the method
                                            // returns false.
                                            while (plist != null && plist.Length > 0)
                                            {
                                                Thread.Sleep(100);
                                                for (int i = 0; i < plist.Length; i++)
                                                {
                                                    plist[i].Kill();
                                                }
                                                //comptage des process encore vivant
                                                plist = Process.GetProcessesByName(processName);
                                            }
											Thread.Sleep(100);
										}
									}
								}
							    // Returned after the first matching service is handled; later
							    // services in the enumeration are not examined.
							    return true;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The exception is caught and discarded, and control falls through to return
                    // false.
                    e.Message.ToString();
                }

                return false;
            }

            /// <summary>
            /// Kills leftover processes on stop by default.
            /// </summary>
            public static bool StartStopProcessAsService(ServiceNames process, bool start)
            {
                return StartStopProcessAsService(process, start, true);
            }

            /// <summary>
            /// String form of the start and stop above. It matches the service by exact,
            /// case-sensitive name and finds the executable through the string GetServiceExeName
            /// chain, so callers must pass names as ProcessNameToString produces them. Timing and
            /// return values follow the enum overload.
            /// </summary>
            public static bool StartStopProcessAsService(string processName, bool start, bool kill)
            {
                try
                {
                    ServiceController[] services = ServiceController.GetServices();
                    foreach (ServiceController serv in services)
                    {
                        {
                            if (serv.ServiceName == processName)
                            {
                                // Null for names the chain does not list; start then returns
                                // without waiting and stop without killing.
                                string nameExe = GetServiceExeName(processName);
                                if (start)
                                {
                                    serv.Start();
                                    Thread.Sleep(500);
                                    // attendre que le process sois vraiment lance
                                    if(nameExe !=null)
                                    {
                                        DateTime dateTime = DateTime.Now;
                                        while (DateTime.Now < dateTime.AddMilliseconds(2000))
                                        {
                                            Process[] pList = Process.GetProcessesByName(nameExe);
                                            // Process exists?
                                            if (pList != null && pList.Length > 0 && pList[0].Id > 0)
                                            {
                                                // Process was found
                                                break;
                                            }
                                            else
                                            {
                                                Thread.Sleep(500);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    try
                                    {

                                        serv.Stop();
                                        Thread.Sleep(100);
                                    }
                                    catch
                                    {

                                    }
                                    // The protected set is checked by service name here: "RALVERO
                                    // StartUp", "CT_SrvWatcher_Srv" and "CT_SrvWatcherAnaRec_Srv".
                                    // Any other name with a known exe is killed until no process
                                    // remains.
                                    if (kill)
                                    {
                                        // pas de kill de Ralvero.Software.Services.SrvWatcher.Srv et ServiceStartup et SrvWatcher en AnaRec
                                        if ( nameExe != null && processName != ProcessNameToString(ServiceNames.Startup) && processName != ProcessNameToString(ServiceNames.CT_SrvWatcher_Srv) && processName != ProcessNameToString(ServiceNames.CT_SrvWatcherAnaRec_Srv))
                                        {
                                            Process [] plist = Process.GetProcessesByName(nameExe);
                                            while (plist != null && plist.Length > 0)
                                            {
                                                Thread.Sleep(100);
                                                for (int i = 0; i < plist.Length; i++)
                                                {
                                                    plist[i].Kill();
                                                }
                                                //comptage des process encore vivant
                                                plist = Process.GetProcessesByName(nameExe);
                                            }
								            Thread.Sleep(100);
                                        }
								    }
							    }

							    return true;
                            }
                        }
                    }
                }
                catch
                {
                }

                return false;
            }

            /// <summary>
            /// Kills leftover processes on stop by default.
            /// </summary>
            public static bool StartStopProcessAsService(string processName, bool start)
            {
                return StartStopProcessAsService(processName, start, true);
            }

            /// <summary>
            /// Remote-capable start and stop by enum member that never looks at processes. Start
            /// only sends the start request and returns. Stop polls the status with Refresh once a
            /// second for up to 10 tries, about 10 s. Returns true when the service was found, even
            /// if it never reached Stopped, and false when it was not found or an exception
            /// occurred.
            /// </summary>
            public static bool StartStopProcessAsService(ServiceNames process, bool start, string ip)
            {
                ServiceController[] services;
                try
                {
                    if (ip != "127.0.0.1")
                    {
                        services = ServiceController.GetServices(ip);
                    }
                    else
                    {
                        services = ServiceController.GetServices();
                    }
                    foreach (ServiceController serv in services)
                    {
                        if (serv.ServiceName.CompareTo(ProcessNameToString(process)) == 0)
                        {
                            if (start)
                            {
                                serv.Start();
                            }
                            else
                            {
                                serv.Stop();
                                bool stoped = false;
                                // Refresh is needed because ServiceController caches Status from
                                // its last read. The sleep follows every check, so even a service
                                // that stops at once costs 1 s. Worked example: a service seen
                                // Stopped on the third check costs three sleeps, about 3 s.
                                for (int i = 0; !stoped && i < 10; i++)
                                {
                                    serv.Refresh();
                                    stoped = serv.Status == ServiceControllerStatus.Stopped;
                                    Thread.Sleep(1000);
                                }
                            }
                            // Reached whether or not the stop poll saw Stopped.
                            return true;
                        }
                    }
                }
                catch
                {
                }

                return false;
            }

            /// <summary>
            /// Stops every installed product service that is running or in a start or stop
            /// transition, skipping CT_RControl_Srv. Each stop goes through the enum
            /// StartStopProcessAsService with the given kill flag, so protected watcher and startup
            /// processes survive. Failures of single services are not reported; the method returns
            /// true unless an exception escapes the loop.
            /// </summary>
            public static bool StopAllRalveroServices(bool kill)
            {
                try
                {
                    // Starting at CT_SrvWatcher_Srv, value 0, the loop covers every member up to
                    // but not including Count, Startup and ProcControl among them.
                    for (ServiceNames index = ServiceNames.CT_SrvWatcher_Srv; index < ServiceNames.Count; index++)
                    {
                        string servicesName = ProcessNameToString(index);
                        // The skip compares service names, so it depends on ProcessNameToString
                        // returning the enum identifier for CT_RControl_Srv.
                        if (servicesName.CompareTo(ProcessNameToString(ServiceNames.CT_RControl_Srv)) != 0)
                        {   // CT_RControl_Srv stop a part
                            if (CT_Process.IsProcessInstalledAsService(servicesName))
                            {
                                // Each of these calls enumerates all services again, so one pass
                                // costs several full enumerations per member.
                                if ((IsProcessRunningAsService(index)) || CT_Process.IsProcessStartPendingAsService(servicesName) || CT_Process.IsProcessStopPendingAsService(servicesName))
                                {
                                    // Uses the kill overload, so protected members are only asked
                                    // to stop.
                                    StartStopProcessAsService(index, false, kill);
                                }
                            }
                        }
                    }
                    return true;
                }
                catch
                {
                }

                return false;
            }

            /// <summary>
            /// Kills leftover processes by default.
            /// </summary>
            public static bool StopAllRalveroServices()
            {
                return StopAllRalveroServices(true);
            }

            /// <summary>
            /// Remote version. It stops only services whose status is Running, not pending ones,
            /// and uses the remote StartStopProcessAsService, which never kills processes and may
            /// wait about 10 s for each stopped service.
            /// </summary>
            public static bool StopAllRalveroServices(string ip)
            {
                try
                {
                    for (ServiceNames index = ServiceNames.CT_SrvWatcher_Srv; index < ServiceNames.Count; index++)
                    {
                        string servicesName = ProcessNameToString(index);
                        // CT_RControl_Srv.ToString() equals its ProcessNameToString result, since
                        // only Startup and ProcControl are renamed.
                        if (servicesName.CompareTo(ServiceNames.CT_RControl_Srv.ToString()) != 0)
                        {   // CT_RControl_Srv stop a part
                            if (CT_Process.IsProcessInstalledAsService(servicesName, ip))
                            {
                                // A service in StartPending or StopPending is not Running and is
                                // left alone here, unlike in the local version.
                                if ( (CT_Process.IsProcessRunningAsService(servicesName, ip)))
                                {
                                    StartStopProcessAsService(index, false, ip);
                                }
                            }
                        }
                    }
                    return true;
                }
                catch
                {
                }

                return false;
            }

            /// <summary>
            /// Starts every installed product service that is not running, except
            /// CT_ApiSimulator_Srv and CT_RControl_Srv. Each start goes through the enum
            /// StartStopProcessAsService, with its 500 ms pause and up to about 2 s of process
            /// wait, so every started service adds roughly 2.5 s. Returns true unless an exception
            /// escapes the loop.
            /// </summary>
            public static bool StartAllRalveroServices()
            {
                try
                {
                    for (ServiceNames index = ServiceNames.CT_SrvWatcher_Srv; index < ServiceNames.Count; index++)
                    {
                        if (CT_Process.IsProcessInstalledAsService(ProcessNameToString(index)))
                        {
                            // Enum order fixes the start order, so CT_SrvWatcher_Srv,
                            // CT_SrvWatcherAnaRec_Srv and CT_SrvWatcherWk_Srv start before Startup
                            // and the remaining services.
                            if ((!IsProcessRunningAsService(index)) && index != ServiceNames.CT_ApiSimulator_Srv && index != ServiceNames.CT_RControl_Srv)
                            {
                                StartStopProcessAsService(index, true);
                            }
                        }
                    }
                    return true;
                }
                catch
                {
                }

                return false;
            }


            /// <summary>
            /// Remote version with the same two exclusions. The install and running checks use the
            /// ip overloads, and the start does not wait for any process.
            /// </summary>
            public static bool StartAllRalveroServices(string ip)
            {
                try
                {
                    for (ServiceNames index = ServiceNames.CT_SrvWatcher_Srv; index < ServiceNames.Count; index++)
                    {
                        string name = ProcessNameToString(index);
                        if (CT_Process.IsProcessInstalledAsService(name, ip))
                        {
                            // The exclusions are tested before the running state, so the two
                            // skipped members cost no extra remote enumeration.
                            if (index != ServiceNames.CT_ApiSimulator_Srv && index != ServiceNames.CT_RControl_Srv)
                            {
                                if ((!CT_Process.IsProcessRunningAsService(name, ip)))
                                {
                                    StartStopProcessAsService(index, true, ip);
                                }
                            }
                        }
                    }
                    return true;
                }
                catch
                {
                }

                return false;
            }

            /// <summary>
            /// Starts the four watcher services, in this order, when each is installed and not
            /// already running, and touches no other service. Each start waits as the enum
            /// StartStopProcessAsService does. Returns true unless an exception escapes, whether or
            /// not any start succeeded.
            /// </summary>
            public static bool StartWatcherService()
            {
                try
                {
                    ServiceNames index;
                    // service Watcher
                    index = ServiceNames.CT_SrvWatcher_Srv;
                    if (CT_Process.IsProcessInstalledAsService(ProcessNameToString(index)) && (!IsProcessRunningAsService(index)))
                    {
                        StartStopProcessAsService(index, true);
                    }
                    index = ServiceNames.CT_SrvWatcherAnaRec_Srv;
                    if (CT_Process.IsProcessInstalledAsService(ProcessNameToString(index)) && (!IsProcessRunningAsService(index)))
                    {
                        StartStopProcessAsService(index, true);
                    }
                    index = ServiceNames.CT_SrvWatcherWk_Srv;
                    if (CT_Process.IsProcessInstalledAsService(ProcessNameToString(index)) && (!IsProcessRunningAsService(index)))
                    {
                        StartStopProcessAsService(index, true);
                    }
                    index = ServiceNames.CT_LprSrvWatcher_Srv;
                    if (CT_Process.IsProcessInstalledAsService(ProcessNameToString(index)) && (!IsProcessRunningAsService(index)))
                    {
                        StartStopProcessAsService(index, true);
                    }

                    return true;
                }
                catch
                {
                }

                return false;
            }

            /// <summary>
            /// True when processName equals the service name of some ServiceNames member. A null
            /// name compares unequal to every entry and gives false, and "Count" never matches
            /// because the loop stops before it.
            /// </summary>
            public static bool IsRalveroServices(string processName)
            {
                try
                {
                    for (ServiceNames index = ServiceNames.CT_SrvWatcher_Srv; index < ServiceNames.Count; index++)
                    {
                        string name = ProcessNameToString(index);
                        // Matching is on the service name, so Startup is recognised as "RALVERO
                        // StartUp" and ProcControl as "ProcControl". The comparison is
                        // case-sensitive.
                        if (string.Compare(name, processName) == 0)
                        {
                            return true;
                        }
                    }
                }
                catch
                {
                }

                return false;
            }
        }

        /// <summary>
        /// Same pattern for the Windows services IIS, MySQL, SNMP, MSSQL and PostgreSQL. Service
        /// names can depend on a database instance name, and SNMP gets a process-count check on top
        /// of its service status.
        /// </summary>
        public class CT_WindowsServiceNames
        {
            /// <summary>
            /// IIS must stay first and Count last, because StartAllServices loops from IIS up to
            /// Count.
            /// </summary>
            public enum WindowsServiceNames
            {
                IIS,
                MySQL,
                SNMP,
                MSSQL,
                PostgreSQL,

                Count
            }

            /// <summary>
            /// Turns a service name back into a label: "W3SVC" gives "IIS", the PostgreSQL service
            /// name gives "PostgreSQL", and anything else is returned unchanged. That includes
            /// null, since neither comparison throws on it.
            /// </summary>
            public static string ProcessNameToDisplay(string processName)
            {
                try
                {
                    if (string.Compare(processName, "W3SVC") == 0)
                    {
                        return WindowsServiceNames.IIS.ToString();
                    }
                    if(processName == CT_Process.PostgreSqlServiceName)
                    {
                        return WindowsServiceNames.PostgreSQL.ToString();
                    }
                    return processName;
                }
                catch
                {
                }

                return "";
            }
            /// <summary>
            /// Builds the registered service name. IIS is "W3SVC", MSSQL is "MSSQL$" followed by
            /// the instance name, PostgreSQL is PostgreSqlServiceName, and MySQL and SNMP use their
            /// identifiers. Worked example: MSSQL with instance "INST1" gives "MSSQL$INST1"; with
            /// null it gives "MSSQL$", since concatenation treats null as empty.
            /// </summary>
            public static string ProcessNameToString(WindowsServiceNames process, string databaseInstanceName)
            {
                try
                {
                    if (process == WindowsServiceNames.IIS)
                    {
                        return "W3SVC";
                    }
                    if (process == WindowsServiceNames.MSSQL)
                    {
                        // The only branch that uses databaseInstanceName.
                        return "MSSQL$" + databaseInstanceName;
                    }
                    if (process == WindowsServiceNames.PostgreSQL)
                    {
                        return CT_Process.PostgreSqlServiceName ;
                    }
                    return process.ToString();
                }
                catch
                {
                }

                return "";
            }
            /// <summary>
            /// Passes no instance name, so MSSQL resolves to "MSSQL$" and matches only a service
            /// with exactly that name.
            /// </summary>
            public static string ProcessNameToString(WindowsServiceNames process)
            {
                return ProcessNameToString(process, null);
            }

            /// <summary>
            /// Gives the process base name to watch: SNMP gives "Snmp", IIS "W3SVC", MySQL the
            /// MySql constant, and MSSQL "SqlServr " plus the instance name. PostgreSQL has no case
            /// and gives null, so the start wait and the kill loop are skipped for it.
            /// </summary>
            public static string GetServiceExeName(WindowsServiceNames process, string databaseInstanceName)
            {
                switch (process)
                {
                    case WindowsServiceNames.SNMP:
                        // test d'un fonctionnement avec le process lui même
                        return "Snmp" ; 

                    case WindowsServiceNames.IIS:
                        return "W3SVC";
                    case WindowsServiceNames.MySQL:
                        return CT_Process.MySql;
                    case WindowsServiceNames.MSSQL:
                        return "SqlServr " + databaseInstanceName;
                }

                return null;
            }
            public static string GetServiceExeName(WindowsServiceNames process)
            {
                return GetServiceExeName(process, null);
            }

            /// <summary>
            /// String form. The service name is compared with the instance-less ProcessNameToString
            /// results, so MSSQL is recognised only as "MSSQL$", and even then an exe name comes
            /// back only when databaseInstanceName is not null. Comparisons are exact and
            /// case-sensitive, and any other name, PostgreSQL's included, gives null.
            /// </summary>
            public static string GetServiceExeName(string processName, string databaseInstanceName)
            {
                // SNMP's service name is its identifier "SNMP", so this branch fires only for that
                // exact case; "snmp" falls through to null.
                if (processName == ProcessNameToString(WindowsServiceNames.SNMP))
                {
                    // test d'un fonctionnement avec le process lui même
                    return "Snmp";
                }

                if (processName == ProcessNameToString(WindowsServiceNames.IIS))
                {
                    return "W3SVC";
                }
                if (processName == ProcessNameToString(WindowsServiceNames.MySQL))
                {
                    return CT_Process.MySql;
                }
                if (processName == ProcessNameToString(WindowsServiceNames.MSSQL))
                {
                    if (databaseInstanceName != null)
                    {
                        return "SqlServr " + databaseInstanceName;
                    }
                }

                return null;
            }

            /// <summary>
            /// Passes no instance name, so MSSQL never yields an exe name through this overload.
            /// </summary>
            public static string GetServiceExeName(string processName)
            {
                return GetServiceExeName(processName, null);
            }

            /// <summary>
            /// Running check with an extra test for SNMP on 64-bit Windows. For any other service,
            /// or on a 32-bit system, it is the plain Running status. For SNMP the service status
            /// must be Running, and at most once per checkPeriodMSec the process list is checked
            /// too; between checks, Running alone gives true. A service that is not found, or any
            /// exception, gives false.
            /// </summary>
            public static bool IsProcessFullyRunningAsService(WindowsServiceNames process)
            {
                try
                {
                    ServiceController[] services = ServiceController.GetServices();
                    foreach (ServiceController serv in services)
                    {
                        if (serv.ServiceName.CompareTo(ProcessNameToString(process)) == 0)
                        {
                            // evolution pour le service Snmp merdique
                            // le status n'est pas retournéeu   par le serrvice windows quand le snmp est dans le systray en s'endormant
                            // ce qui déclenche une demande de restart de tous les éléments du status
                            if ((process == WindowsServiceNames.SNMP) && (System.Environment.Is64BitOperatingSystem))
                            {
                                // c'est le status du service coté windows ( peut etre "trompeur" )
                                if (serv.Status != ServiceControllerStatus.Running)
                                {
                                    return false;
                                }
                                // il faut encore verifier le status du process "vrai" 
                                // eviter les inter lock, il faut evaluer le status selon une période
                                DateTime now = DateTime.UtcNow;
                                DateTime lastDateTime = Reg.LocalMachine.Snmp.lastCheckServicesState;
                                int msec = Reg.LocalMachine.Snmp.checkPeriodMSec;
                                // The timestamp is shared through Reg.LocalMachine.Snmp and stored
                                // before the process count, so a failed count still defers the
                                // next real check by a full period. Worked example: with a period
                                // of 5000 ms and a last check 3 s ago, this returns true without
                                // counting; at 6 s ago it stamps now and counts.
                                if (lastDateTime.AddMilliseconds(msec) < now)
                                {
                                    Reg.LocalMachine.Snmp.lastCheckServicesState = now;
                                    // c'est le vrai process
                                    Process[] pList = Process.GetProcessesByName(GetServiceExeName(process));
                                    // Exactly two "Snmp" processes with positive Ids count as
                                    // running; none, one or three give false.
                                    if ((pList != null && pList.Length == 2) && (pList[0].Id > 0 && pList[1].Id > 0))
                                    {
                                        return true;
                                    }
                                    return false;
                                }
                                return true;
                            }
                            return serv.Status == ServiceControllerStatus.Running;
                        }
                    }
                }
                catch
                {
                }
                return false;
            }

            /// <summary>
            /// String version of the check above. The SNMP branch is chosen by a case-insensitive
            /// match of the name against "SNMP", while the service lookup itself stays an exact
            /// CompareTo match.
            /// </summary>
            public static bool IsProcessFullyRunningAsService(string processName)
            {
                try
                {
                    ServiceController[] services = ServiceController.GetServices();
                    foreach (ServiceController serv in services)
                    {
                        if (serv.ServiceName.CompareTo(processName) == 0)
                        {
                            // evolution pour le service Snmp merdique
                            // le status n'est pas retournéeu   par le serrvice windows quand le snmp est dans le systray en s'endormant
                            // ce qui déclenche une demande de restart de tous les éléments du status
                            if ((processName.ToLower() == ProcessNameToString(WindowsServiceNames.SNMP).ToLower()) && (System.Environment.Is64BitOperatingSystem))
                            {
                                
                                // c'est le status du service coté windows ( peut etre "trompeur" )
                                if (serv.Status != ServiceControllerStatus.Running)
                                {
                                    return false;
                                }
                                // il faut encore verifier le status du process "vrai" 
                                // eviter les inter lock, il faut evaluer le status selon une période
                                DateTime now = DateTime.UtcNow;
                                DateTime lastDateTime = Reg.LocalMachine.Snmp.lastCheckServicesState;
                                int msec = Reg.LocalMachine.Snmp.checkPeriodMSec;
                                if (lastDateTime.AddMilliseconds(msec) < now)
                                {
                                    // Stamped before the count, as in the enum overload. Both
                                    // overloads read and write the same Reg.LocalMachine.Snmp
                                    // fields, so a check by either one defers the other.
                                    Reg.LocalMachine.Snmp.lastCheckServicesState = now;
                                    // c'est le vrai process
                                    Process[] pList = Process.GetProcessesByName(GetServiceExeName(WindowsServiceNames.SNMP));
                                    if ((pList != null && pList.Length == 2) && (pList[0].Id > 0 && pList[1].Id > 0))
                                    {
                                        return true;
                                    }
                                    return false;
                                }
                                return true;
                            }
                            return serv.Status == ServiceControllerStatus.Running;
                        }
                    }
                }
                catch
                {
                }
                return false;
            }

            /// <summary>
            /// Starts or stops one Windows service by enum member and takes no kill flag: on stop
            /// it always kills leftover processes when an exe name is known. Start pauses 500 ms,
            /// then waits up to about 2 s for the process, except for SNMP. Stop is not wrapped in
            /// its own try, so a Stop that throws makes the method return false before any kill.
            /// </summary>
            public static bool StartStopProcessAsService(WindowsServiceNames process, bool start)
            {
                try
                {
                    ServiceController[] services = ServiceController.GetServices();
                    foreach (ServiceController serv in services)
                    {
                        {
                            if (serv.ServiceName.CompareTo(ProcessNameToString(process)) == 0)
                            {
                                // Looked up without an instance name. For PostgreSQL this is null,
                                // so both the wait and the kill are skipped.
                                string processName = GetServiceExeName(process);
                                if (start)
                                {
                                    serv.Start();
									Thread.Sleep(500);
                                    // attendre que le process sois vraiment lancé
                                    if (processName != null && process != WindowsServiceNames.SNMP)
                                    {
										// pour le Snmp c'est géré à part


										DateTime dateTime = DateTime.Now;
										while (DateTime.Now < dateTime.AddMilliseconds(2000))
										{
											Process[] pList = Process.GetProcessesByName(processName);
											// Process exists?
											if (pList != null && pList.Length > 0 && pList[0].Id > 0)
											{
												// Process was found
												break;
											}
											else
											{
                                                Thread.Sleep(500);
                                            }
										}
									}
                                }
                                else
                                {
                                    serv.Stop();
									Thread.Sleep(100);
									// For IIS the kill loop targets processes named "W3SVC", and
									// for MySQL processes named "MySQL". It repeats 100 ms apart
									// until no process of that name remains.
									if (processName != null)
                                    {
                                        Process[] plist = Process.GetProcessesByName(processName);
                                        while (plist != null && plist.Length > 0)
                                        {
                                            Thread.Sleep(100);
                                            for (int i = 0; i < plist.Length; i++)
                                            {
                                                plist[i].Kill();
                                            }
                                            //comptage des process encore vivant
                                            plist = Process.GetProcessesByName(processName);
                                        }
										Thread.Sleep(100);

									}
								}

							    return true;
                            }
                        }
                    }
                }
                catch
                {
                }

                return false;
            }

            /// <summary>
            /// String form for Windows services. It matches the service name exactly and takes the
            /// exe name from the string GetServiceExeName, which passes no instance name, so MSSQL
            /// and PostgreSQL map to null and are neither waited on nor killed. SNMP is detected
            /// case-insensitively for the start wait, and kill is honoured only when requested.
            /// Returns true once the service is found.
            /// </summary>
            public static bool StartStopProcessAsService(string processName, bool start, bool kill)
            {
                try
                {
                    ServiceController[] services = ServiceController.GetServices();
                    foreach (ServiceController serv in services)
                    {
                        {
                            if (serv.ServiceName == processName)
                            {
                                string nameExe = GetServiceExeName(processName);
                                if (start)
                                {
                                    serv.Start();
									Thread.Sleep(500);
                                    // attendre que le process sois vraiment lancé
                                    if (nameExe != null && processName.ToLower() != ProcessNameToString(WindowsServiceNames.SNMP).ToLower())
                                    {
                                        // pour le Snmp c'est géré à part
                                        DateTime dateTime = DateTime.Now;
										while (DateTime.Now < dateTime.AddMilliseconds(2000))
										{
											Process[] pList = Process.GetProcessesByName(nameExe);
											// Process exists?
											if (pList!=null && pList.Length > 0 &&  pList[0].Id > 0)
											{
												// Process was found
												break;
											}
											else
											{
                                                Thread.Sleep(500);
                                               
                                            }
										}
									}
                                }
                                else
                                {
                                    try
                                    {

                                        serv.Stop();
                                        Thread.Sleep(100);
                                    }
                                    catch
                                    {

                                    }
                                    if (kill)
                                    {
                                        if (nameExe != null )
                                        {
                                            Process[] plist = Process.GetProcessesByName(nameExe);
                                            while (plist != null && plist.Length > 0)
                                            {
                                                Thread.Sleep(100);
                                                for (int i = 0; i < plist.Length; i++)
                                                {
                                                    plist[i].Kill();
                                                }
                                                //comptage des process encore vivant
                                                plist = Process.GetProcessesByName(nameExe);
                                            }
											Thread.Sleep(100);

										}
									}
								}

							    return true;
                            }
                        }
                    }
                }
                catch
                {
                }
                return false;
            }

            /// <summary>
            /// Kills leftover processes by default.
            /// </summary>
            public static bool StartStopProcessAsService(string processName, bool start)
            {
                return StartStopProcessAsService(processName, start, true);
            }

            /// <summary>
            /// Remote start and stop for Windows services, using the same status-only logic as the
            /// ServiceNames version: no process wait, no kill, and a stop poll of up to 10
            /// one-second checks.
            /// </summary>
            public static bool StartStopProcessAsService(WindowsServiceNames process, bool start, string ip)
            {
                ServiceController[] services;
                try
                {
                    if (ip != "127.0.0.1")
                    {
                        services = ServiceController.GetServices(ip);
                    }
                    else
                    {
                        services = ServiceController.GetServices();
                    }
                    foreach (ServiceController serv in services)
                    {
                        if (serv.ServiceName.CompareTo(ProcessNameToString(process)) == 0)
                        {
                            if (start)
                            {
                                serv.Start();
                            }
                            else
                            {
                                serv.Stop();
                                bool stoped = false;
                                for (int i = 0; !stoped && i < 10; i++)
                                {
                                    serv.Refresh();
                                    stoped = serv.Status == ServiceControllerStatus.Stopped;
                                    Thread.Sleep(1000);
                                }
                            }
                            return true;
                        }
                    }
                }
                catch
                {
                }

                return false;

            }

            /// <summary>
            /// Starts each installed Windows service that is not Running, in enum order. The
            /// running test resolves to the outer CT_Process.IsProcessRunningAsService, a plain
            /// status check, not IsProcessFullyRunningAsService. MSSQL is looked up without an
            /// instance name, as "MSSQL$".
            /// </summary>
            public static bool StartAllServices()
            {
                try
                {
                    for (WindowsServiceNames index = WindowsServiceNames.IIS; index < WindowsServiceNames.Count; index++)
                    {
                        string name = ProcessNameToString(index);
                        if (CT_Process .IsProcessInstalledAsService(name))
                        {
                            if (( ! IsProcessRunningAsService(name)))
                            {
                                StartStopProcessAsService(index, true);
                            }
                        }
                    }

                    return true;
                }
                catch
                {
                }

                return false;
            }

            /// <summary>
            /// Remote version. The install check, the running check and the start all go through
            /// the ip overloads, so nothing waits for a process and each call returns as soon as
            /// the start request is sent.
            /// </summary>
            public static bool StartAllServices(string ip)
            {
                try
                {

                    for (WindowsServiceNames index = WindowsServiceNames.IIS; index < WindowsServiceNames.Count; index++)
                    {
                        string name = ProcessNameToString(index);
                        if (CT_Process.IsProcessInstalledAsService(name, ip))
                        {
                            if (( ! IsProcessRunningAsService(name, ip)))
                            {
                                StartStopProcessAsService(index,true, ip);
                            }
                        }

                    }

                    return true;
                }
                catch
                {
                }

                return false;
            }
        }
    }
}
