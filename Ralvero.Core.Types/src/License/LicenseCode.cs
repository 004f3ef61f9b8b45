/*
 * Models one license entry as a small value object: an ELicenseCode member (or free text for
 * user-defined codes), a category derived from that member, and an active flag. Named static
 * factories each build a fresh instance for one member, GetCollection builds one per member, and
 * FromString parses the text form back into an instance. ToString is the pivot of the type: it
 * renders the member name, prefixed with "!" when inactive, and the equality operators and Equals
 * compare these strings, so two instances are equal when code and active flag match, whatever
 * their category. FromString inverts ToString for enum names and falls back to a user-defined code
 * for any other non-empty text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.Core.Types.License
{
    /// <summary>
    /// Global.
    /// </summary>
    public class LicenseCode
    {
        /// <summary>
        /// Each factory returns a new, active instance whose category comes from the enum
        /// constructor's switch. Callers may set Active on the result without touching any other
        /// instance. The text form is the enum member name, not the factory name, so D_MaxWks()
        /// renders as "MAX_WKS".
        /// </summary>
        public static LicenseCode D_MaxWks()
        {
            return new LicenseCode(ELicenseCode.MAX_WKS);
        }
        public static LicenseCode D_MaxCam()
        {
            return new LicenseCode(ELicenseCode.MAX_CAM);
        }
        public static LicenseCode D_MaxCTAdlCam()
        {
            return new LicenseCode(ELicenseCode.MAX_CTADLCAM);
        }
        public static LicenseCode D_MaxScreen()
        {
            return new LicenseCode(ELicenseCode.MAX_SCREEN);
        }
        public static LicenseCode D_Hardware()
        {
            return new LicenseCode(ELicenseCode.HARDWARE);
        }
        public static LicenseCode D_Connector()
        {
            return new LicenseCode(ELicenseCode.CONNECTOR);
        }

        #region Data (license directory, app path, ... )
        /// <summary>
        /// The category of these codes comes only from the constructor switch, not from the region
        /// heading above them.
        /// </summary>
        public static LicenseCode D_AppName()
        {
            return new LicenseCode(ELicenseCode.APPNAME);
        }
        public static LicenseCode D_InstallPath()
        {
            return new LicenseCode(ELicenseCode.INSTALLPATH);
        }
        public static LicenseCode D_LicensePath()
        {
            return new LicenseCode(ELicenseCode.LICENSEPATH);
        }
        #endregion

        #region Parameters
        /// <summary>
        /// Built through the same enum constructor, so its category is whatever the switch gives
        /// ACAP_LICENSE, independent of this region's name.
        /// </summary>
        public static LicenseCode D_AcapLic()
        {
            return new LicenseCode(ELicenseCode.ACAP_LICENSE);
        }
        #endregion
		
        /// <summary>
        /// ROOT_USER_NAME is in the constructor's Param list, as are the other database and server
        /// address codes built by the factories that follow.
        /// </summary>
        public static LicenseCode P_RootUser()
        {
            return new LicenseCode(ELicenseCode.ROOT_USER_NAME);
        }
        public static LicenseCode P_RootPwd()
        {
            return new LicenseCode(ELicenseCode.ROOT_PWD_DB);
        }
        public static LicenseCode P_AddressDb()
        {
            return new LicenseCode(ELicenseCode.IP_ADDRESS_DB);
        }
        public static LicenseCode P_SqlServerInstanceName()
        {
            return new LicenseCode(ELicenseCode.SQL_SERVER_INSTANCE_NAME);
        }
        public static LicenseCode P_MasterDb()
        {
            return new LicenseCode(ELicenseCode.MASTER_DB);
        }
        public static LicenseCode P_PrimarySlave()
        {
            return new LicenseCode(ELicenseCode.PRIMARY_SLAVE);
        }
        public static LicenseCode P_RedondantDbIp1()
        {
            return new LicenseCode(ELicenseCode.REDONDANT_IP_DB);
        }
        public static LicenseCode P_RedondantDbIp2()
        {
            return new LicenseCode(ELicenseCode.REDONDANT_IP2_DB);
        }
        public static LicenseCode P_RedondantUdp()
        {
            return new LicenseCode(ELicenseCode.REDONDANT_UDPPORT);
        }
        public static LicenseCode P_ServerPort()
        {
            return new LicenseCode(ELicenseCode.SRV_PORT);
        }
        
        /// <summary>
        /// Primary and secondary server address and port codes are all listed under Param in the
        /// constructor.
        /// </summary>
        public static LicenseCode P_PrimaryServerIp()
        {
            return new LicenseCode(ELicenseCode.PRIM_SRV_IP);
        }
        public static LicenseCode P_PrimaryServerPort()
        {
            return new LicenseCode(ELicenseCode.PRIM_SRV_PORT);
        }
        public static LicenseCode P_SecondaryServerIp()
        {
            return new LicenseCode(ELicenseCode.SEC_SRV_IP);
        }
        public static LicenseCode P_SecondaryServerPort()
        {
            return new LicenseCode(ELicenseCode.SEC_SRV_PORT);
        }

        /// <summary>
        /// HDD_RAID_DELL and POWER_REDUNDANCY_DELL are classed Param by the constructor, while the
        /// IEI and Adaptec RAID codes built further down are classed Option.
        /// </summary>
        public static LicenseCode P_HddRaidDell()
        {
            return new LicenseCode(ELicenseCode.HDD_RAID_DELL);
        }
        public static LicenseCode P_PowerRedondancyDell()
        {
            return new LicenseCode(ELicenseCode.POWER_REDUNDANCY_DELL);
        }

        /// <summary>
        /// The code built here is WPF_SRV_IP, so comparisons by text must use that name rather than
        /// the factory's name.
        /// </summary>
        public static LicenseCode P_ApplicationServerIp()
        {
            return new LicenseCode(ELicenseCode.WPF_SRV_IP);
        }
        public static LicenseCode P_PrimaryAnalyser()
        {
            return new LicenseCode(ELicenseCode.PRIMARY_ANA);
        }
        public static LicenseCode P_VapixUser()
        {
            return new LicenseCode(ELicenseCode.VAPIX_USER);
        }
        public static LicenseCode P_VapixPwd()
        {
            return new LicenseCode(ELicenseCode.VAPIX_PWD);
        }
        public static LicenseCode P_VapixPort()
        {
            return new LicenseCode(ELicenseCode.VAPIX_PORT);
        }

        /// <summary>
        /// The Picolo, RTSP and Survision codes are all in the constructor's Grabber list.
        /// </summary>
        public static LicenseCode AO_Grab_PicoloV16()
        {
            return new LicenseCode(ELicenseCode.PICOLOV16H264);
        }
        public static LicenseCode AO_Grab_PicoloUx()
        {
            return new LicenseCode(ELicenseCode.PICOLOUxH264);
        }
        /// <summary>
        /// Returns the RTSP grabber code, category Grabber; O_RtspStreamServer builds the separate
        /// RTSP_STREAM_SERVER code, which is classed Option.
        /// </summary>
        public static LicenseCode AO_Grab_Rtps()
        {
            return new LicenseCode(ELicenseCode.RTSP);
        }
        public static LicenseCode AO_Grab_Survision()
        {
            return new LicenseCode(ELicenseCode.SURVISION);
        }

        /// <summary>
        /// NEW_GENERATION_ALGORITHM sits among the camera capability members of the enum, yet the
        /// constructor classes it as Option.
        /// </summary>
        public static LicenseCode AO_NewGenerationAlgorithm()
        {
            return new LicenseCode(ELicenseCode.NEW_GENERATION_ALGORITHM);
        }
        /// <summary>
        /// REDUNDANCY_ANA is a different member from REDONDANCY_DB built by SO_Redundancy; both are
        /// classed Option, but they never compare equal because their names differ.
        /// </summary>
        public static LicenseCode AO_Redundancy()
        {
            return new LicenseCode(ELicenseCode.REDUNDANCY_ANA);
        }
        public static LicenseCode AO_SeqUpload()
        {
            return new LicenseCode(ELicenseCode.SEQ_UPLOAD);
        }
        public static LicenseCode AO_HotSpare()
        {
            return new LicenseCode(ELicenseCode.HOTSPARE);
        }
        public static LicenseCode AO_SeqStreaming()
        {
            return new LicenseCode(ELicenseCode.ANA_SEQ_STREAMING);
        }
        public static LicenseCode AO_LogicConfig()
        {
            return new LicenseCode(ELicenseCode.LOGIC_CONFIG);
        }


        #region Server Options

        /// <summary>
        /// AIDSERVER is one of the three codes for which IsServerOption returns true.
        /// </summary>
        public static LicenseCode SO_AidServer()
        {
            return new LicenseCode(ELicenseCode.AIDSERVER);
        }

        public static LicenseCode SO_AdlCore()
        {
            return new LicenseCode(ELicenseCode.ADLCORE);
        }
		
        public static LicenseCode SO_VideoServer()
        {
            return new LicenseCode(ELicenseCode.VIDEOSERVER);
        }

        public static LicenseCode SO_LprServer()
        {
            return new LicenseCode(ELicenseCode.LPRSERVER);
        }

        public static LicenseCode SO_SeqServer()
        {
            return new LicenseCode(ELicenseCode.SEQSERVER);
        }

        public static LicenseCode SO_ModBusServer()
        {
            return new LicenseCode(ELicenseCode.MODBUSSERVER);
        }

        public static LicenseCode SO_ActionServer()
        {
            return new LicenseCode(ELicenseCode.ACTIONSERVER);
        }

        public static LicenseCode SO_FoxStream()
        {
            return new LicenseCode(ELicenseCode.FOXSTREAM);
        }

        /// <summary>
        /// The code built here is COMMUNICATION_TCP, and that is the text FromString must receive
        /// to rebuild it.
        /// </summary>
        public static LicenseCode SO_TcpServer()
        {
            return new LicenseCode(ELicenseCode.COMMUNICATION_TCP);
        }

        public static LicenseCode SO_ImgServer()
        {
            return new LicenseCode(ELicenseCode.IMGSERVER);
        }

        public static LicenseCode SO_Milestone()
        {
            return new LicenseCode(ELicenseCode.MILESTONE);
        }

        public static LicenseCode SO_Genetec()
        {
            return new LicenseCode(ELicenseCode.GENETEC);
        }

        public static LicenseCode SO_Texpro()
        {
            return new LicenseCode(ELicenseCode.TEXPRO);
        }

        public static LicenseCode SO_CctLux()
        {
            return new LicenseCode(ELicenseCode.CCTLUX);
        }
		
        public static LicenseCode SO_ModBusLux()
        {
            return new LicenseCode(ELicenseCode.MODBUSLUX);
        }

        public static LicenseCode SO_Sierra()
        {
            return new LicenseCode(ELicenseCode.SIERRA);
        }

        public static LicenseCode SO_Lcr()
        {
            return new LicenseCode(ELicenseCode.LCR);
        }

        public static LicenseCode SO_SattLine()
        {
            return new LicenseCode(ELicenseCode.SATTLINE);
        }

        /// <summary>
        /// Builds REDONDANCY_DB, the database variant, distinct from the analyser redundancy code
        /// of AO_Redundancy.
        /// </summary>
        public static LicenseCode SO_Redundancy()
        {
            return new LicenseCode(ELicenseCode.REDONDANCY_DB);
        }

        public static LicenseCode SO_VideoIpWall()
        {
            return new LicenseCode(ELicenseCode.VIDEOIPWALL);
        }
        public static LicenseCode SO_EqtSupervision()
        {
            return new LicenseCode(ELicenseCode.EQT_SUPERVISION);
        }
        public static LicenseCode SO_SqlServer()
        {
            return new LicenseCode(ELicenseCode.SQLSERVER);
        }

        public static LicenseCode SO_MySql()
        {
            return new LicenseCode(ELicenseCode.MYSQL);
        }

        public static LicenseCode SO_PostGreSql()
        {
            return new LicenseCode(ELicenseCode.POSTGRESQL);
        }

        public static LicenseCode SO_Ldap()
        {
            return new LicenseCode(ELicenseCode.LDAP);
        }


        public static LicenseCode SO_LogDownload()
        {
            return new LicenseCode(ELicenseCode.LOG_DOWNLOAD);
        }

        /// <summary>
        /// Builds COMMUNICATION_ACTIVEX; LIVE_RTSP_ACTIVEX from SO_LiveRtspActiveX is a separate
        /// member.
        /// </summary>
        public static LicenseCode SO_ActiveX()
        {
            return new LicenseCode(ELicenseCode.COMMUNICATION_ACTIVEX);
        }
        public static LicenseCode SO_AviConversion()
        {
            return new LicenseCode(ELicenseCode.AVI_CONVERSION);
        }
        /// <summary>
        /// The member built here is FILTER, not a member whose name contains the factory's wording.
        /// </summary>
        public static LicenseCode SO_AidFilter()
        {
            return new LicenseCode(ELicenseCode.FILTER);
        }
        public static LicenseCode SO_ManualFilter()
        {
            return new LicenseCode(ELicenseCode.MANUAL_FILTER);
        }
        public static LicenseCode SO_XmlServer()
        {
            return new LicenseCode(ELicenseCode.XMLSERVER);
        }
        public static LicenseCode SO_WpfMediaMonitor()
        {
            return new LicenseCode(ELicenseCode.WPF_MEDIAMONITOR);
        }
        /// <summary>
        /// Builds the SIV member, classed Option by the constructor.
        /// </summary>
        public static LicenseCode SO_CofirouteSiv()
        {
            return new LicenseCode(ELicenseCode.SIV);
        }
        public static LicenseCode SO_KeeneoSrv()
        {
            return new LicenseCode(ELicenseCode.KEENEOSRV);
        }
        public static LicenseCode SO_MediaV3ToApî()
        {
            return new LicenseCode(ELicenseCode.MEDIAV3TOAPI);
        }
        public static LicenseCode SO_MediaRoadOnPtz()
        {
            return new LicenseCode(ELicenseCode.MEDIAROAD_ON_PTZ);
        }
        public static LicenseCode SO_XCamConnector()
        {
            return new LicenseCode(ELicenseCode.XCAM_CONNECTOR);
        }
        public static LicenseCode SO_DellSupervision()
        {
            return new LicenseCode(ELicenseCode.DELL_SUPERVISION);
        }
        public static LicenseCode SO_DellPrecisionSupervision()
        {
            return new LicenseCode(ELicenseCode.DELL_PRECISION_SUPERVISION);
        }

        public static LicenseCode SO_MediaManager()
        {
            return new LicenseCode(ELicenseCode.MEDIAMANAGER);
        }
        public static LicenseCode SO_ApiGateway()
        {
            return new LicenseCode(ELicenseCode.API_GATEWAY);
        }
        public static LicenseCode SO_LiveRtspActiveX()
        {
            return new LicenseCode(ELicenseCode.LIVE_RTSP_ACTIVEX);
        }
        /// <summary>
        /// OPCSERVER is a separate member from the OPC DA and UA server and client codes built
        /// below; each of them is classed Option.
        /// </summary>
        public static LicenseCode SO_OpcServer()
        {
            return new LicenseCode(ELicenseCode.OPCSERVER);
        }


        public static LicenseCode SO_OpcDaServer()
        {
            return new LicenseCode(ELicenseCode.OPCDASERVER);
        }
        public static LicenseCode SO_OpcUaServer()
        {
            return new LicenseCode(ELicenseCode.OPCUASERVER);
        }
        public static LicenseCode SO_OpcDaClient()
        {
            return new LicenseCode(ELicenseCode.OPCDACLIENT);
        }
        public static LicenseCode SO_OpcUaClient()
        {
            return new LicenseCode(ELicenseCode.OPCUACLIENT);
        }
        public static LicenseCode SO_DataExport()
        {
            return new LicenseCode(ELicenseCode.DATAEXPORT);
        }

        #endregion


        #region Option Licence
        /// <summary>
        /// SNMP is listed among Option codes in the constructor, like the IEI and Adaptec hardware
        /// codes that follow.
        /// </summary>
        public static LicenseCode O_Snmp()
        {
            return new LicenseCode(ELicenseCode.SNMP);
        }

        public static LicenseCode O_HddRaidIei()
        {
            return new LicenseCode(ELicenseCode.HDD_RAID_IEI);
        }
        public static LicenseCode O_HddRaidAdaptec()
        {
            return new LicenseCode(ELicenseCode.HDD_RAID_ADAPTEC);
        }
        public static LicenseCode O_PowerRedondancyIei()
        {
            return new LicenseCode(ELicenseCode.POWER_REDUNDANCY_IEI);
        }


        /// <summary>
        /// RTSP_STREAM_SERVER is classed Option, unlike the RTSP member, which is a Grabber.
        /// </summary>
        public static LicenseCode O_RtspStreamServer()
        {
            return new LicenseCode(ELicenseCode.RTSP_STREAM_SERVER);
        }


        public static LicenseCode O_WdtSunsky()
        {
            return new LicenseCode(ELicenseCode.WDT_SUNSKY);
        }

        /// <summary>
        /// The category of the two CPU codes comes from the constructor switch, not from the
        /// Parameter region in which the enum declares them.
        /// </summary>
        public static LicenseCode O_Cpu_Artpec45()
        {
            return new LicenseCode(ELicenseCode.CPU_ARTPEC45);
        }
        public static LicenseCode O_Cpu_Artpec6()
        {
            return new LicenseCode(ELicenseCode.CPU_ARTPEC6);
        }
        #endregion Option Licence

        /// <summary>
        /// Returns a new list with one active instance per member, in declaration order, including
        /// NULL, USER_DEFINE and UNKNOWN_CODE but not Count. The USER_DEFINE entry is built with
        /// empty text, so it renders as an empty string exactly like NULL and the two compare equal
        /// with ==.
        /// </summary>
        public static List<LicenseCode> GetCollection()
        {
            List<LicenseCode> aList = new List<LicenseCode>();
            // Relies on the members keeping their default consecutive values from 0 at NULL, so
            // incrementing visits each member once; the strict less-than keeps the Count sentinel
            // out.
            for (ELicenseCode _e = ELicenseCode.NULL; _e < ELicenseCode.Count; _e++)
                aList.Add(new LicenseCode(_e));
            return aList;
        }

        /// <summary>
        /// Parsing is exact and case-sensitive: "MYSQL" gives the MYSQL code, "!MYSQL" gives the
        /// same code inactive, while "mysql" matches no member name and becomes a user-defined
        /// Option code holding "mysql".
        /// </summary>
        public static LicenseCode FromString(string strLicenseCode)
        {
            // Null and empty text both give the NULL code, whose ToString is the empty string, so
            // a NULL code survives a ToString and FromString round trip.
            if (strLicenseCode == null || strLicenseCode == "")
                return new LicenseCode(ELicenseCode.NULL);
            // Scans every member below Count and returns at the first name match; because Count is
            // excluded, the text "Count" matches nothing here and ends up as a user-defined code.
            for (ELicenseCode _lc = ELicenseCode.NULL; _lc < ELicenseCode.Count; _lc++)
            {
                if (_lc.ToString() == strLicenseCode)
                    return new LicenseCode(_lc);
                // The "!" form is tested for each member within the same pass, so an inactive enum
                // code keeps its member and its category instead of becoming user-defined.
                if ("!" + _lc.ToString() == strLicenseCode)
                    return new LicenseCode(_lc) { Active = false };
            }
            // Only text that names no scanned member gets this far; such text becomes a
            // user-defined code, which the string constructor always classes as Option.
            if (strLicenseCode != ELicenseCode.UNKNOWN_CODE.ToString())
            {
                // Replace removes every "!" in the text, not just the leading one: "!ABC" gives
                // inactive "ABC", which renders back as "!ABC", but "!A!B" gives inactive "AB",
                // which renders as "!AB".
                if (strLicenseCode.StartsWith("!"))
                    return new LicenseCode(strLicenseCode.Replace("!", "")) { Active = false };
                else
                    return new LicenseCode(strLicenseCode);
            }
            else
                return new LicenseCode(ELicenseCode.UNKNOWN_CODE);
        }
        #region litteral definition
        /// <summary>
        /// Declaration order fixes the numeric values, and GetCollection and FromString walk them
        /// from NULL up to Count, so Count must stay last and new members must go before it;
        /// inserting a member shifts the value of every later one. Region headings group members
        /// for readers only, because each member's category is decided by the constructor switch.
        /// </summary>
        public enum ELicenseCode
        {
            /// <summary>
            /// Value 0, so a default-initialised field of this type holds NULL; ToString renders it
            /// as an empty string whatever the active flag.
            /// </summary>
            NULL,
            #region Data (license directory, app path, ... )
            MAX_WKS,                            // MaxWks
            MAX_CAM,                            // MaxCams
            MAX_CTADLCAM,                       // Max Camera License used by CT
            MAX_SCREEN,                         // MaxScreen
            HARDWARE,
            CONNECTOR,                          // ConnName
            APPNAME,                            // AppName
            LICENSEPATH,                        // LicensePath
            INSTALLPATH,                        // InstallPath
            #endregion
            #region Parameter (used by grabber)
            ROOT_USER_NAME,                        // RootUserName
            ROOT_PWD_DB,                        // RootPwdDb
            IP_ADDRESS_DB,                      // AddressDb
            SQL_SERVER_INSTANCE_NAME,           // SqlServerInstanceName
            MASTER_DB,                          // MasterDb
            PRIMARY_SLAVE,                      // PrimarySlave
            REDONDANT_IP_DB,                    // Redondant IP
            REDONDANT_IP2_DB,                   // Second Redondant IP
            REDONDANT_UDPPORT,                  // Udp Port for Redondance exchange
            SRV_PORT,                           // ServerPort
            STREAM_PORT,                        // Stream port
            PRIM_SRV_IP,                        // Ralvero server ip
            PRIM_SRV_PORT,                      // Ralvero port number
            SEC_SRV_IP,                         // Secondary server ip
            SEC_SRV_PORT,                       // Secondary server port
            JPEG_PRODUCER_PORT_MIN,             // Jpeg producer port min
            JPEG_PRODUCER_PORT_MAX,             // Jpeg producer port max
            JPEG_PRODUCER_PERIOD,               // Jpeg Producer period (in ms)
            JPEG_PRODUCER_FILE_NAME,            // Jpeg Producer File name (NNFFF)
            JPEG_PRODUCER_CPR_RATE,             // Jpeg producer compression rate 
            JPEG_PRODUCER_REDUCTION,            // Jpeg producer reduction 
            JPEG_PRODUCER_LIST_SIZE,            // Jpeg producer list size
            JPEG_PRODUCER_ALARM_FILE_NAME,      // Jpeg producer file name for alarm data
            JPEG_PRODUCER_ALARM_FILE_EXT,       // Jpeg producer file extention for alarm data
            JPEG_PRODUCER_ALARM_CPR_RATE,       // Jpeg producer compression rate for alarm
            WPF_SRV_IP,                         // Wpf server Ip address
            HTTP_USER,                          // Http user
            HTTP_PWD,                           // Http pwd
            HTTP_PORT,                          // Http port
            PICOLO_GRAB_10FPS,                  // Picolo Grabber library 10 FPS compatible
            COE_GRABBER_ENCODER_TYPE_IS_HBOX,   // Coe Stream Type is Hbox
            INTRUDER_IVS_ADDRESS,               // Intruder detection ip address
            INTRUDER_IVS_PORT,                  // Intruder detection port
            INTRUDER_GENERAL_PORT,              // Intruder detection general port
            INTRUDER_MULTICAST_ADDRESS,         // Intruder detection multicast address
            INTRUDER_MULTICAST_PORT,            // Intruder detection multicast port
            PRIMARY_ANA,                        // Primary Analyser Ip
            VAPIX_USER,                         // Vapix user
            VAPIX_PWD,                          // Vapix password
            VAPIX_PORT,                         // Vapix port
            ACAP_LICENSE,                       // Acap application license
            CPU_ARTPEC45,                      // CPU is one of the list-> 'ARTPEC-4 or ARTPEC-5'
            CPU_ARTPEC6,                       // CPU is 'ARTPEC-6'
            #endregion
            #region Server Options (depend on dongle)
            AIDSERVER,                      // Administratif Server
            VIDEOSERVER,                    // Video Server level 1 for 32 cameras
            LPRSERVER,                      // Server for recognition carrier number
            SEQSERVER,                      // Server for sequence recording
            IMGSERVER,                      // Server for Image Recording
            MODBUSSERVER,                   // Server for modbus ouput
            ACTIONSERVER,                   // Server for database operators
            ADLCORE,                        // Adl core for 32 cameras
            #region Server Redundnacy
            REDONDANCY_DB,                  // Redondancy between two masterdb (in sql server replication)
            #endregion Server Redundnacy
            #region Server Communication
            COMMUNICATION_RELAY,            // Module for communication with relay
            COMMUNICATION_RELAY_API,        // Module for communication with relay
            COMMUNICATION_TCP,              // Module for Viscount communication
            COMMUNICATION_SERIAL,           // Module for serial communication 
            FILTER,                         // Module for Image filtering
            MANUAL_FILTER,                  // Module for Manual image filtering
            DL_FILTER,                      // Module for DL Image filtering (deprecated)
            IMG_SERVER,                     // Module for externsion for JPEG server (CPR rate, other filtering: age...)
            COMMUNICATION_ACTIVEX,          // Communication for live multiview
            #endregion Server Communication
            #region Server Analysers
            VIDEOIPWALL,                    // Video Wall
            REDUNDANCY_ANA,                 // Redundancy for analyzers
            HOTSPARE,                       // Redundancy for the only main analyzer by backup analyzer
            EQT_SUPERVISION ,               // Module for SNMP or webdevice
            ANA_SEQ_STREAMING,              // Module for streaming internal video analyzer
            #endregion Server Analysers
            SQLSERVER,                      // Database
            SEQ_UPLOAD,                     // Module for uploading sequence
            LOG_DOWNLOAD,                   // Log download module (used by MediaConsole)
            MEDIAROAD_ON_PTZ,               // Ptz and Camera video algorithm
            LOGIC_CONFIG,                   // Autorise the modification of the logical algorithm variable type areas (requesting a custom project)
            AVI_CONVERSION,                 // Module for AVI generator
            DELL_SUPERVISION,               // (Dell Supervision):Default Dell option for desktop pc with Dell Open Manage installed
            DELL_PRECISION_SUPERVISION,     // (Dell Precision Supervision):Default Dell option for desktop pc with Dell Precision installed
            IEI_SUPERVISION,
            XMLSERVER,                      // Module for xml traitement manager
            WPF_MEDIAMONITOR,               // Module media monitor
            MATRIX_MVTITAN,                 // Module video controller with cypress card
            MEDIAV3TOAPI,                   // Module api comunication with video in wpf
            RTSP_STREAM_SERVER,             // Client Telvonex for reading DAT flux from video streaming server
            MEDIAMANAGER,                   // Module Client-Server managing traffic with wpf
            API_GATEWAY,
            LIVE_RTSP_ACTIVEX,              // Use Live video through Activex like mediaplayer
            WEB_MULTILIVE,                  // Multi live video in web browser
            MYSQL,                          // Database
            POSTGRESQL,                     // Database
            LDAP,                           // Server LDAP
            OPCUASERVER,                    // Opc Ralvero server OUA
            OPCDASERVER,                    // Opc Ralvero server Classical 
            OPCUACLIENT,                    // Opc client to external server OUA
            OPCDACLIENT,                    // Opc client to external server Classical
            DATAEXPORT,                     // For Data export 
            OPCSERVER,                      // Opc Ralvero server (Obsolete!! )
            MILESTONE,                      // Milestone Connector
            GENETEC,                        // Genetecc Connector
            TEXPRO,                         // Texpro Connector
            CCTLUX,
            MODBUSLUX,
            FOXSTREAM,                      // Foxstream Connector
            KEENEOSRV,                      // Keeneograbber Connector
            SIV,                            // Module Cofiroute SIVParisDirect
            SIERRA,                         // Module Sierra for drive  
            LCR,                            // Module LCR
            SATTLINE,                       // Module SattLine
            #region Web Module
            WEBTVTP,                        // Consume Module Web for TVTRAFIC
            WEBUI,                          // Consume Module Web common interface
            #endregion
            #endregion Server Options (depend on dongle)
            #region Camera Option
            SNMP,                           // Option for SNMP control
            HDD_RAID_IEI,                   // Hdd Raid for IEI
            POWER_REDUNDANCY_IEI,           // Power Redondancy for IEI
            HDD_RAID_DELL,                  // Hdd Raid for Dell
            POWER_REDUNDANCY_DELL,          // Power Redondancy for Dell
            HDD_RAID_ADAPTEC,               // Hdd Raid for Adaptec
            WDT_SUNSKY,                     // FPGA SUNSKY
            #endregion
            #region Cameras
            PICOLO,                         // In-Vehicle Pilot
            PICOLOV16H264,                  
            PICOLOUxH264,                   
            VBRICK,                         // Vbrick corporation
            VISIOWAVE,                      // Visiowave corporation  (distributeur de cameras PULNiX)
            IMPATH,                         // ImPath System corporation
            COE,                            // Coe corporation  camera codeur IP (distributeur de camra Autovision)
            COEV5,
            MOBOTIX,                        // Mobotix corporation  camera IP
            DVS,                            // DVS  from DVS soft
            BOSCH,                          // From Bosch Corp
            TELVONEX,                           // From Telvonex Corp
            DVS350,                         // Mpeg2 Stream From DVS soft (Codeur Dvs350 et IndigoVision)
            NKF,                            // Old PSA Camera
            LANACCESS,                      // Used PSA Camera (deprecated)
            EGRABBER,                       // TestProject (file)
            RTSP,                           // configure grabber for IP Camera VAPIX from Telvonex company or other with RTSP streaming
            SIMULATION,                     // Simulation
            YABANG,                         // Yabang corporation
            INDIGOVISION,                   // Indigovision corporation
            NETWORK,                        // any network cameras (use http)
            BOSCHHD,
            WTNET,                          // WT Corporation
            VORX,
            SURVISION,                     // Suvision grabber for avigilon cameras
            EGRABBERDS,
            #endregion Cameras
            #region Camera Capability
            PERMANENT_RECORDING,           // For Permanent recording camera
            STANDARD_TRAFFIC,              // For camera standard traffic algorithm
            ADVANCED_TRAFFIC,              // For camera advanced traffic algorithm
            LEVELS_OF_SERVICES,            // For camera advanced traffic with services levels measurement
            CLASSIFIED_SPATIAL_COUNTING,    // For queue length evaluation
            URBAN_MODE,                     // Detection Urban traffic
            XCAM_CONNECTOR,                // Xcam connector type
            #region Camera Regulation
            BOUGE_CAMERA_NEW,          // Camera bouge when first running
            ARRET_FLUIDE,               // Stopped possession of fluid
            ARRET_CONGESTION,           // Stopped possession of jam
            CONTRESENS,                 // Counter direction
            RALENTISSEMENT,             // Slow down
            LENT,                       // Slow
            PERTE_VISIBILITE,           // Time of visibility
            PIETON,                     // Pedestrian
            DEBRIS,                     // Debris
            PRESENCE,                   // Presence
            INTRUSION,                  // Intrusion
            ARRET_VISIO,                // Video  Stopped possession of fluid
            DEP_FILE,                   // Time leaving queue
            CAMERA_MOVE,                // Camera move
            DEP_VITESSE,                // Speed change
            #endregion Camera Regulation
            NEW_GENERATION_ALGORITHM,   // New generation of algorithm (LRC-SA for stopped vehicle)
            TD_P,                       // Code for TD V3 type
            PULL_OUTPUT,                // Active output for detect dispatch
            COLOR,                      // Image for Facilities
            FOUR_CLASSES,               // For classified 4 classes type (cars, trucks, 2 wheels, others)
            NO_MAXWIDTH,                //doesn't use vehicles'width to decide if it's a truck or not
            /// <summary>
            /// Marks instances created from free text; their ToString is the stored text, not this
            /// member name.
            /// </summary>
            USER_DEFINE,
            /// <summary>
            /// Classed NotDefined by the constructor, like NULL, but unlike NULL its ToString is
            /// its member name.
            /// </summary>
            UNKNOWN_CODE,               // code is not identify
            /// <summary>
            /// Sentinel that serves as the exclusive upper bound of the member loops; it is not a
            /// real code.
            /// </summary>
            Count,
            #endregion Camera Capability
        }
        /// <summary>
        /// Category attached to each instance. The enum constructor assigns Error to any member
        /// missing from its case lists and NotDefined only to NULL and UNKNOWN_CODE; the string
        /// constructor always assigns Option. Data is value 0, and no code here assigns Count.
        /// </summary>
        public enum ELicenseCodeType
        {
            Data,
            Param,
            Option,
            Grabber,
            CameraOption,
            CameraAlarm,
            NotDefined,
            Error,
            Count
        }
        #endregion litteral definition
        #region Attribut
        /// <summary>
        /// Text of a user-defined code; ToString reads it only when the code is USER_DEFINE, and
        /// every enum-built instance keeps it empty.
        /// </summary>
        private string _eLicenseCodeUserDefine = "";
        /// <summary>
        /// Instances start active; setting this to false makes ToString add a leading "!", which
        /// also changes how the instance compares.
        /// </summary>
        private bool _active = true;
        /// <summary>
        /// Set by a constructor and never changed afterwards; it is not part of ToString, so it has
        /// no effect on equality.
        /// </summary>
        private ELicenseCodeType _eLicenseCodeType;
        /// <summary>
        /// Holds USER_DEFINE whenever the real code is carried by the text field.
        /// </summary>
        private ELicenseCode _eLicenseCode;
        #endregion Attribut
        #region Construction
        /// <summary>
        /// Used only by GetCLone, which fills every field itself; left alone, it would give code
        /// NULL and category Data, the zero values of both enums.
        /// </summary>
        protected LicenseCode()
        {
        }

        /// <summary>
        /// Maps the code to its category through explicit case lists. The lists, not the enum
        /// regions or the factory prefixes, decide the result: HDD_RAID_DELL is Param while
        /// HDD_RAID_IEI is Option. A member absent from every list, including one added to the enum
        /// later, falls to the default branch and gets Error.
        /// </summary>
        protected LicenseCode(ELicenseCode eLicenseCode)
        {
            _eLicenseCode = eLicenseCode;
            switch (_eLicenseCode)
            {
                case ELicenseCode.MAX_WKS:
                case ELicenseCode.MAX_CAM:
                case ELicenseCode.MAX_CTADLCAM:
                case ELicenseCode.MAX_SCREEN:
                case ELicenseCode.HARDWARE:
                case ELicenseCode.CONNECTOR:
                    _eLicenseCodeType = ELicenseCodeType.Data;
                    break;
                case ELicenseCode.ROOT_USER_NAME:
                case ELicenseCode.ROOT_PWD_DB:
                case ELicenseCode.IP_ADDRESS_DB:
                case ELicenseCode.SQL_SERVER_INSTANCE_NAME:
                case ELicenseCode.MASTER_DB:
                case ELicenseCode.PRIMARY_SLAVE:
                case ELicenseCode.REDONDANT_IP_DB:
                case ELicenseCode.REDONDANT_IP2_DB:
                case ELicenseCode.REDONDANT_UDPPORT:
                case ELicenseCode.SRV_PORT:
                case ELicenseCode.STREAM_PORT:
                case ELicenseCode.PRIM_SRV_IP:
                case ELicenseCode.PRIM_SRV_PORT:
                case ELicenseCode.SEC_SRV_IP:
                case ELicenseCode.SEC_SRV_PORT:
                case ELicenseCode.JPEG_PRODUCER_PORT_MIN:
                case ELicenseCode.JPEG_PRODUCER_PORT_MAX:
                case ELicenseCode.JPEG_PRODUCER_PERIOD:
                case ELicenseCode.JPEG_PRODUCER_FILE_NAME:
                case ELicenseCode.JPEG_PRODUCER_CPR_RATE:
                case ELicenseCode.JPEG_PRODUCER_REDUCTION:
                case ELicenseCode.JPEG_PRODUCER_LIST_SIZE:
                case ELicenseCode.JPEG_PRODUCER_ALARM_FILE_NAME:
                case ELicenseCode.JPEG_PRODUCER_ALARM_FILE_EXT:
                case ELicenseCode.JPEG_PRODUCER_ALARM_CPR_RATE:
                case ELicenseCode.WPF_SRV_IP:
                case ELicenseCode.HTTP_USER:
                case ELicenseCode.HTTP_PWD:
                case ELicenseCode.HTTP_PORT:
                case ELicenseCode.PICOLO_GRAB_10FPS:
                case ELicenseCode.COE_GRABBER_ENCODER_TYPE_IS_HBOX:
                case ELicenseCode.INTRUDER_IVS_ADDRESS:
                case ELicenseCode.INTRUDER_IVS_PORT:
                case ELicenseCode.INTRUDER_GENERAL_PORT:
                case ELicenseCode.INTRUDER_MULTICAST_ADDRESS:
                case ELicenseCode.INTRUDER_MULTICAST_PORT:
                case ELicenseCode.PRIMARY_ANA:
                case ELicenseCode.HDD_RAID_DELL:
                case ELicenseCode.POWER_REDUNDANCY_DELL:
                    _eLicenseCodeType = ELicenseCodeType.Param;
                    break;
                case ELicenseCode.AIDSERVER:
                case ELicenseCode.VIDEOSERVER:
                case ELicenseCode.LPRSERVER:
                case ELicenseCode.SEQSERVER:
                case ELicenseCode.IMGSERVER:
                case ELicenseCode.ACTIONSERVER:
                case ELicenseCode.ADLCORE:
                case ELicenseCode.REDONDANCY_DB:
                case ELicenseCode.COMMUNICATION_RELAY:
                case ELicenseCode.COMMUNICATION_RELAY_API:
                case ELicenseCode.COMMUNICATION_TCP:
                case ELicenseCode.COMMUNICATION_SERIAL:
                case ELicenseCode.FILTER:
                case ELicenseCode.MANUAL_FILTER:
                case ELicenseCode.COMMUNICATION_ACTIVEX:
                case ELicenseCode.VIDEOIPWALL:
                case ELicenseCode.REDUNDANCY_ANA:
                case ELicenseCode.HOTSPARE:
                case ELicenseCode.EQT_SUPERVISION:
                case ELicenseCode.ANA_SEQ_STREAMING:
                case ELicenseCode.SQLSERVER:
                case ELicenseCode.SEQ_UPLOAD:
                case ELicenseCode.LOG_DOWNLOAD:
                case ELicenseCode.MEDIAROAD_ON_PTZ:
                case ELicenseCode.LOGIC_CONFIG:
                case ELicenseCode.AVI_CONVERSION:
                case ELicenseCode.DELL_SUPERVISION:
                case ELicenseCode.DELL_PRECISION_SUPERVISION:
                case ELicenseCode.XMLSERVER:
                case ELicenseCode.WPF_MEDIAMONITOR:
                case ELicenseCode.MATRIX_MVTITAN:
                case ELicenseCode.MEDIAV3TOAPI:
                case ELicenseCode.RTSP_STREAM_SERVER:
                case ELicenseCode.MEDIAMANAGER:
                case ELicenseCode.LIVE_RTSP_ACTIVEX:
                case ELicenseCode.WEB_MULTILIVE:
                case ELicenseCode.MYSQL:
                case ELicenseCode.LDAP:
                case ELicenseCode.OPCUASERVER:
                case ELicenseCode.OPCDASERVER:
                case ELicenseCode.OPCUACLIENT:
                case ELicenseCode.OPCDACLIENT:
                case ELicenseCode.DATAEXPORT:
                case ELicenseCode.OPCSERVER:
                case ELicenseCode.MILESTONE:
                case ELicenseCode.GENETEC:
                case ELicenseCode.TEXPRO:
                case ELicenseCode.FOXSTREAM:
                case ELicenseCode.KEENEOSRV:
                case ELicenseCode.SIV:
                case ELicenseCode.SIERRA:
                case ELicenseCode.LCR:
                case ELicenseCode.SATTLINE:
                case ELicenseCode.WEBTVTP:
                case ELicenseCode.WEBUI:
                case ELicenseCode.SNMP:
                case ELicenseCode.HDD_RAID_IEI:
                case ELicenseCode.POWER_REDUNDANCY_IEI:
                case ELicenseCode.WDT_SUNSKY:
                case ELicenseCode.XCAM_CONNECTOR:
                case ELicenseCode.NEW_GENERATION_ALGORITHM:
                    _eLicenseCodeType = ELicenseCodeType.Option;
                    break;
                case ELicenseCode.PICOLO:
                case ELicenseCode.PICOLOV16H264:
                case ELicenseCode.PICOLOUxH264:
                case ELicenseCode.VBRICK:
                case ELicenseCode.VISIOWAVE:
                case ELicenseCode.IMPATH:
                case ELicenseCode.COE:
                case ELicenseCode.COEV5:
                case ELicenseCode.MOBOTIX:
                case ELicenseCode.DVS:
                case ELicenseCode.BOSCH:
                case ELicenseCode.TELVONEX:
                case ELicenseCode.DVS350:
                case ELicenseCode.NKF:
                case ELicenseCode.LANACCESS:
                case ELicenseCode.EGRABBER:
                case ELicenseCode.RTSP:
                case ELicenseCode.SIMULATION:
                case ELicenseCode.YABANG:
                case ELicenseCode.INDIGOVISION:
                case ELicenseCode.NETWORK:
                case ELicenseCode.BOSCHHD:
                case ELicenseCode.WTNET:
                case ELicenseCode.VORX:
                case ELicenseCode.SURVISION:
                case ELicenseCode.EGRABBERDS:
                    _eLicenseCodeType = ELicenseCodeType.Grabber;
                    break;
                case ELicenseCode.PERMANENT_RECORDING:
                case ELicenseCode.STANDARD_TRAFFIC:
                case ELicenseCode.ADVANCED_TRAFFIC:
                case ELicenseCode.LEVELS_OF_SERVICES:
                case ELicenseCode.CLASSIFIED_SPATIAL_COUNTING:
                case ELicenseCode.URBAN_MODE:
                    _eLicenseCodeType = ELicenseCodeType.CameraOption;
                    break;
                case ELicenseCode.BOUGE_CAMERA_NEW:
                case ELicenseCode.ARRET_FLUIDE:
                case ELicenseCode.ARRET_CONGESTION:
                case ELicenseCode.CONTRESENS:
                case ELicenseCode.RALENTISSEMENT:
                case ELicenseCode.LENT:
                case ELicenseCode.PERTE_VISIBILITE:
                case ELicenseCode.PIETON:
                case ELicenseCode.DEBRIS:
                case ELicenseCode.PRESENCE:
                case ELicenseCode.INTRUSION:
                case ELicenseCode.ARRET_VISIO:
                case ELicenseCode.DEP_FILE:
                case ELicenseCode.CAMERA_MOVE:
                case ELicenseCode.DEP_VITESSE:
                    _eLicenseCodeType = ELicenseCodeType.CameraAlarm;
                    break;
                // NULL and UNKNOWN_CODE share NotDefined, which sets them apart from unlisted
                // members that reach the Error branch below.
                case ELicenseCode.NULL:
                case ELicenseCode.UNKNOWN_CODE:
                    _eLicenseCodeType = ELicenseCodeType.NotDefined;
                    break;
                default:
                    _eLicenseCodeType = ELicenseCodeType.Error;
                    break;
            }
        }
        /// <summary>
        /// Free-text code: always Option and active, whatever the text. The text is stored as given
        /// and becomes the ToString result, with "!" prepended once Active is set to false.
        /// </summary>
        protected LicenseCode(string userDefCode)
        {
            _eLicenseCode = ELicenseCode.USER_DEFINE;
            _eLicenseCodeType = ELicenseCodeType.Option;
            _eLicenseCodeUserDefine = userDefCode;
        }
        #endregion Construction
        #region Accesseur

        /// <summary>
        /// Copies all four fields into a new instance through the parameterless constructor. The
        /// copy is equal to the source under == and Equals, and setting Active on one leaves the
        /// other unchanged.
        /// </summary>
        public LicenseCode GetCLone()
        {
            return new LicenseCode() { _active = _active, _eLicenseCode = _eLicenseCode, _eLicenseCodeType = _eLicenseCodeType, _eLicenseCodeUserDefine = _eLicenseCodeUserDefine };
        }

        /// <summary>
        /// Exposed read-only; only a constructor or GetCLone sets the underlying field.
        /// </summary>
        public ELicenseCodeType licenseCodeType
        {
            get { return _eLicenseCodeType; }
        }
        public ELicenseCode licenseCode
        {
            get { return _eLicenseCode; }
        }
        /// <summary>
        /// The one piece of state that can change after construction; toggling it changes ToString
        /// and therefore how this instance compares with others.
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }
        #endregion Accesseur

        #region Accesseur (used by licence configurator)
        /// <summary>
        /// Compares the ToString results, so code and active flag matter but category does not: an
        /// inactive MYSQL equals FromString("!MYSQL"), while an active MYSQL does not. The casts to
        /// object make the null tests compare references instead of calling this operator again;
        /// two nulls are equal, and null against an instance is unequal.
        /// </summary>
        public static bool operator ==(LicenseCode a, LicenseCode b)
        {
            if (((object)a) == null && ((object)b) == null)
                return true;
            if (((object)a) == null || ((object)b) == null)
                return false;
            return (a.ToString() == b.ToString());
        }
        /// <summary>
        /// Mirrors == case by case, so the two operators always return opposite results for the
        /// same pair.
        /// </summary>
        public static bool operator !=(LicenseCode a, LicenseCode b)
        {
            if (((object)a) == null && ((object)b) == null)
                return false;
            if (((object)a) == null || ((object)b) == null)
                return true;
            return (a.ToString() != b.ToString());
        }
        /// <summary>
        /// Uses the same string comparison as ==. With a null argument, the call to ToString throws
        /// inside the try; an argument that is not a LicenseCode fails the cast. The catch turns
        /// both into false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                return (this.ToString() == ((LicenseCode)obj).ToString());
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Uses object's default hash, which is tied to the instance rather than to the ToString
        /// text that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Produces the text that FromString parses and that every equality check compares. NULL
        /// gives an empty string; a user-defined code gives its stored text; any other code gives
        /// its member name. The last two gain a leading "!" when inactive, so an inactive SNMP
        /// renders as "!SNMP".
        /// </summary>
        public override string ToString()
        {
            // NULL is tested before the active flag, so its inactive form is also empty;
            // FromString("!NULL") therefore yields a code that renders as an empty string.
            if (_eLicenseCode == ELicenseCode.NULL)
                return "";
            if (_eLicenseCode == ELicenseCode.USER_DEFINE)
            {
                if (_active)
                    return _eLicenseCodeUserDefine;
                else
                    return "!" + _eLicenseCodeUserDefine;
            }
            if (_active)
                return _eLicenseCode.ToString();
            else
                return "!" + _eLicenseCode.ToString();
        }
        /// <summary>
        /// True only for AIDSERVER, VIDEOSERVER and LPRSERVER; the codes of every other SO_ factory
        /// return false, and the active flag is ignored. Each call builds three temporary instances
        /// just to read their members.
        /// </summary>
        public bool IsServerOption()
        {
            return (_eLicenseCode == SO_AidServer().licenseCode || _eLicenseCode == SO_VideoServer().licenseCode || _eLicenseCode == SO_LprServer().licenseCode);
        }
        #endregion Accesseur (used by licence configurator)

    }
}
