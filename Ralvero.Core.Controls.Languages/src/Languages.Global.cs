/*
 * Supplies localized labels, captions and messages. Each getter hands one fixed resource key to a
 * System.Resources.ResourceManager and returns the string that manager resolves for the current UI
 * culture. The getters are grouped by subject into classes nested under Global: general screen
 * text, a password prompt, and headings for incident, vehicle, equipment, measure and
 * plate-reading records. Each class reads its manager through a field named _rm, and the subject
 * classes receive that manager in their constructor, so one manager and its resource files can
 * back many wrappers. The manager reference is the only state, and the only ordering rule is that
 * it must be set before any getter runs.
 */
using System;
using System.Resources;
using System.Text;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        #region CLASS GLOBAL
        public partial class Global
        {
            #region CLASS GENERALSTRING
            public partial class GeneralStrings
            {
                #region GETSTRINGS
                /// <summary>
                /// Lookup goes through ResourceManager.GetString(string), which uses
                /// CultureInfo.CurrentUICulture and falls back through parent cultures to the
                /// neutral resources. If no resource set holds the key, it returns null instead of
                /// throwing, so any label here can come back null when an entry is absent from the
                /// resource files. Callers that concatenate, measure or format the text should
                /// allow for that.
                /// </summary>
                public string GetString_GLOBAL_STRING_AnalyzerIp()
                {
                    return _rm.GetString("GLOBAL_STRING_AnalyzerIp");
                }

                /// <summary>
                /// Every lookup method in GeneralStrings is named GetString_ followed by the exact
                /// key it passes. Searching the codebase for a resource name therefore finds its
                /// getter, and adding a new entry means adding one more method in the same pattern
                /// with the key as a literal.
                /// </summary>
                public string GetString_GLOBAL_STRING_Actor()
                {
                    return _rm.GetString("GLOBAL_STRING_Actor");
                }

                public string GetString_GLOBAL_STRING_Function()
                {
                    return _rm.GetString("GLOBAL_STRING_Function");
                }

                public string GetString_GLOBAL_STRING_EVT_CODE()
                {
                    return _rm.GetString("GLOBAL_STRING_EVT_CODE");
                }

                /// <summary>
                /// The key mixes case, with Evt_TYPE beside EVT_CODE above. ResourceManager matches
                /// names case-sensitively unless its IgnoreCase property is set, so the resource
                /// entry must use exactly this casing. For example, an entry named
                /// GLOBAL_STRING_EVT_TYPE would not be found, and the method would return null.
                /// </summary>
                public string GetString_GLOBAL_STRING_Evt_TYPE()
                {
                    return _rm.GetString("GLOBAL_STRING_Evt_TYPE");
                }

                public string GetString_GLOBAL_STRING_Module()
                {
                    return _rm.GetString("GLOBAL_STRING_Module");
                }

                public string GetString_GLOBAL_STRING_FreeText()
                {
                    return _rm.GetString("GLOBAL_STRING_FreeText");
                }

                public string GetString_GLOBAL_STRING_Text()
                {
                    return _rm.GetString("GLOBAL_STRING_Text");
                }

                /// <summary>
                /// FILTEREDSTATE and FILTERNAME are separate entries from the GBL_INC_FILTERSTATE
                /// and GBL_INC_FILTERNAME keys read by Incident. Editing the translation of one
                /// does not change the other, and a heading can differ between general screens and
                /// incident columns.
                /// </summary>
                public string GetString_GLOBAL_STRING_FILTEREDSTATE()
                {
                    return _rm.GetString("GLOBAL_STRING_FILTEREDSTATE");
                }

                public string GetString_GLOBAL_STRING_FILTERNAME()
                {
                    return _rm.GetString("GLOBAL_STRING_FILTERNAME");
                }

                public string GetString_GLOBAL_STRING_INFO()
                {
                    return _rm.GetString("GLOBAL_STRING_INFO");
                }

                public string GetString_GLOBAL_STRING_STATE()
                {
                    return _rm.GetString("GLOBAL_STRING_STATE");
                }

                public string GetString_GLOBAL_STRING_COMPLETED()
                {
                    return _rm.GetString("GLOBAL_STRING_COMPLETED");
                }

                public string GetString_GLOBAL_STRING_Traffic()
                {
                    return _rm.GetString("GLOBAL_STRING_Traffic");
                }

                public string GetString_GLOBAL_STRING_Maintenance()
                {
                    return _rm.GetString("GLOBAL_STRING_Maintenance");
                }

                /// <summary>
                /// SHOW_DATA, SHOW_GRID_DATA and SHOW_GRAPHIC_DATA are three distinct keys. A
                /// shared prefix gives no fallback between them, so if GLOBAL_STRING_SHOW_GRID_DATA
                /// is absent the next getter returns null, not the SHOW_DATA text.
                /// </summary>
                public string GetString_GLOBAL_STRING_SHOW_DATA()
                {
                    return _rm.GetString("GLOBAL_STRING_SHOW_DATA");
                }

                public string GetString_GLOBAL_STRING_SHOW_GRID_DATA()
                {
                    return _rm.GetString("GLOBAL_STRING_SHOW_GRID_DATA");
                }

                public string GetString_GLOBAL_STRING_SHOW_GRAPHIC_DATA()
                {
                    return _rm.GetString("GLOBAL_STRING_SHOW_GRAPHIC_DATA");
                }

                public string GetString_GLOBAL_STRING_PERIODS()
                {
                    return _rm.GetString("GLOBAL_STRING_PERIODS");
                }

                public string GetString_GLOBAL_STRING_CAMERAS()
                {
                    return _rm.GetString("GLOBAL_STRING_CAMERAS");
                }

                public string GetString_GLOBAL_STRING_MEASUREMENTS()
                {
                    return _rm.GetString("GLOBAL_STRING_MEASUREMENTS");
                }

                public string GetString_GLOBAL_STRING_MEASUREMENTS_SELECTION()
                {
                    return _rm.GetString("GLOBAL_STRING_MEASUREMENTS_SELECTION");
                }

                public string GetString_GLOBAL_STRING_GRAPHICS_SHOWGRID()
                {
                    return _rm.GetString("GLOBAL_STRING_GRAPHICS_SHOWGRID");
                }

                public string GetString_GLOBAL_STRING_GRAPHICS_ZEROSCALE()
                {
                    return _rm.GetString("GLOBAL_STRING_GRAPHICS_ZEROSCALE");
                }

                public string GetString_GLOBAL_STRING_GRAPHICS_POINT()
                {
                    return _rm.GetString("GLOBAL_STRING_GRAPHICS_POINT");
                }

                public string GetString_GLOBAL_STRING_GRAPHICS_LINE()
                {
                    return _rm.GetString("GLOBAL_STRING_GRAPHICS_LINE");
                }

                public string GetString_GLOBAL_STRING_GRAPHICS_CURVE()
                {
                    return _rm.GetString("GLOBAL_STRING_GRAPHICS_CURVE");
                }

                /// <summary>
                /// Returns label text only; no day count is read or converted here. The minutes
                /// variant below is a separate key, so the two labels are translated independently.
                /// </summary>
                public string GetString_GLOBAL_STRING_PURGE_AFTER_DAYS()
                {
                    return _rm.GetString("GLOBAL_STRING_PURGE_AFTER_DAYS");
                }

                public string GetString_GLOBAL_STRING_MinDiskSpace()
                {
                    return _rm.GetString("GLOBAL_STRING_MinDiskSpace");
                }

                public string GetString_GLOBAL_STRING_SharedName()
                {
                    return _rm.GetString("GLOBAL_STRING_SharedName");
                }

                public string GetString_GLOBAL_STRING_Folder()
                {
                    return _rm.GetString("GLOBAL_STRING_Folder");
                }

                public string GetString_GLOBAL_STRING_NOTIFY_CRITICAL_DISK_SPACE()
                {
                    return _rm.GetString("GLOBAL_STRING_NOTIFY_CRITICAL_DISK_SPACE");
                }

                public string GetString_GLOBAL_STRING_PURGE_AFTER_MINUTES()
                {
                    return _rm.GetString("GLOBAL_STRING_PURGE_AFTER_MINUTES");
                }

                public string GetString_GLOBAL_STRING_DEFINE_SLAVE_REC()
                {
                    return _rm.GetString("GLOBAL_STRING_DEFINE_SLAVE_REC");
                }

                public string GetString_GLOBAL_STRING_DISK_USED_TOTAL()
                {
                    return _rm.GetString("GLOBAL_STRING_DISK_USED_TOTAL");
                }

                public string GetString_GLOBAL_STRING_STORE_MES_UNDER_MINUTE()
                {
                    return _rm.GetString("GLOBAL_STRING_STORE_MES_UNDER_MINUTE");
                }

                public string GetString_GLOBAL_STRING_IMPERSONATION()
                {
                    return _rm.GetString("GLOBAL_STRING_IMPERSONATION");
                }

                public string GetString_GLOBAL_STRING_DOMAIN()
                {
                    return _rm.GetString("GLOBAL_STRING_DOMAIN");
                }

                public string GetString_GLOBAL_STRING_SYNC_TIME()
                {
                    return _rm.GetString("GLOBAL_STRING_SYNC_TIME");
                }

                public string GetString_GLOBAL_STRING_AUTOMATIC()
                {
                    return _rm.GetString("GLOBAL_STRING_AUTOMATIC");
                }

                /// <summary>
                /// The key uses the ID_MENU_COMMAND_ prefix rather than GLOBAL_STRING_, but the
                /// manager treats keys as opaque names, so the prefix has no effect on how it is
                /// found. Only the full text must match an entry.
                /// </summary>
                public string GetString_ID_MENU_COMMAND_SYNC_TIME()
                {
                    return _rm.GetString("ID_MENU_COMMAND_SYNC_TIME");
                }

                public string GetString_ID_MENU_COMMAND_SYNC_SEQFOLDER()
                {
                    return _rm.GetString("ID_MENU_COMMAND_SYNC_SEQFOLDER");
                }

                public string GetString_GLOBAL_STRING_BACKUP_RESTORE()
                {
                    return _rm.GetString("GLOBAL_STRING_BACKUP_RESTORE");
                }

                public string GetString_GLOBAL_STRING_BACKUP_PATH()
                {
                    return _rm.GetString("GLOBAL_STRING_BACKUP_PATH");
                }

                public string GetString_GLOBAL_STRING_EVERY()
                {
                    return _rm.GetString("GLOBAL_STRING_EVERY");
                }

                public string GetString_GLOBAL_STRING_AT()
                {
                    return _rm.GetString("GLOBAL_STRING_AT");
                }

                public string GetString_GLOBAL_STRING_SERVICE_SETTING()
                {
                    return _rm.GetString("GLOBAL_STRING_SERVICE_SETTING");
                }

                public string GetString_GLOBAL_STRING_Computers()
                {
                    return _rm.GetString("GLOBAL_STRING_Computers");
                }

                public string GetString_GLOBAL_STRING_AvailableLogFiles()
                {
                    return _rm.GetString("GLOBAL_STRING_AvailableLogFiles");
                }

                public string GetString_GLOBAL_STRING_LOG_LINES()
                {
                    return _rm.GetString("GLOBAL_STRING_LOG_LINES");
                }

                public string GetString_GLOBAL_STRING_LPR_SETTINGS()
                {
                    return _rm.GetString("GLOBAL_STRING_LPR_SETTINGS");
                }

                public string GetString_GLOBAL_STRING_LPR_SUBSCRIPTION()
                {
                    return _rm.GetString("GLOBAL_STRING_LPR_SUBSCRIPTION");
                }

                public string GetString_GLOBAL_STRING_LPR_SENSOR()
                {
                    return _rm.GetString("GLOBAL_STRING_LPR_SENSOR");
                }

                public string GetString_GLOBAL_STRING_Scan()
                {
                    return _rm.GetString("GLOBAL_STRING_Scan");
                }

                public string GetString_GLOBAL_STRING_Download()
                {
                    return _rm.GetString("GLOBAL_STRING_Download");
                }

                public string GetString_GLOBAL_STRING_Dowloaded_Period()
                {
                    return _rm.GetString("GLOBAL_STRING_Dowloaded_Period");
                }

                public string GetString_GLOBAL_STRING_Dowloading_Period()
                {
                    return _rm.GetString("GLOBAL_STRING_Dowloading_Period");
                }

                /// <summary>
                /// The GLOBAL_BUTTON_ prefix differs from the GLOBAL_STRING_ keys around it, yet
                /// the lookup is identical. If this caption comes back null, this exact key is the
                /// one to look for in the resource file.
                /// </summary>
                public string GetString_GLOBAL_BUTTON_APPLY_CHANGES()
                {
                    return _rm.GetString("GLOBAL_BUTTON_APPLY_CHANGES");
                }

                public string GetString_GLOBAL_STRING_Scanning_Log_Files()
                {
                    return _rm.GetString("GLOBAL_STRING_Scanning_Log_Files");
                }

                public string GetString_GLOBAL_STRING_EQUIPMENT_TO_RESTORE()
                {
                    return _rm.GetString("GLOBAL_STRING_EQUIPMENT_TO_RESTORE");
                }

                public string GetString_GLOBAL_STRING_ADRESSE_IP()
                {
                    return _rm.GetString("GLOBAL_STRING_ADRESSE_IP");
                }

                public string GetString_GLOBAL_STRING_ADRESSE_IP_BAD()
                {
                    return _rm.GetString("GLOBAL_STRING_ADRESSE_IP_BAD");
                }

                public string GetString_GLOBAL_STRING_VERSION()
                {
                    return _rm.GetString("GLOBAL_STRING_VERSION");
                }

                public string GetString_GLOBAL_STRING_MASK_AVAILABLE()
                {
                    return _rm.GetString("GLOBAL_STRING_MASK_AVAILABLE");
                }

                public string GetString_GLOBAL_STRING_TUNING_AVAILABLE()
                {
                    return _rm.GetString("GLOBAL_STRING_TUNING_AVAILABLE");
                }

                public string GetString_GLOBAL_STRING_ERROR()
                {
                    return _rm.GetString("GLOBAL_STRING_ERROR");
                }

                public string GetString_GLOBAL_STRING_OPERATION_SUCCESSFULL()
                {
                    return _rm.GetString("GLOBAL_STRING_OPERATION_SUCCESSFULL");
                }

                public string GetString_GLOBAL_STRING_CAMERAS_WITH_SLAVES()
                {
                    return _rm.GetString("GLOBAL_STRING_CAMERAS_WITH_SLAVES");
                }

                /// <summary>
                /// Returns the raw message text. The method takes no arguments and applies no
                /// String.Format, so if a translation contains composite-format placeholders, the
                /// caller must fill them before display.
                /// </summary>
                public string GetString_DLG_MSG_DOYOUWANT_TIME_SYNC()
                {
                    return _rm.GetString("DLG_MSG_DOYOUWANT_TIME_SYNC");
                }

                public string GetString_GLOBAL_STRING_Periodicity()
                {
                    return _rm.GetString("GLOBAL_STRING_Periodicity");
                }

                public string GetString_GLOBAL_STRING_SIZE_KB()
                {
                    return _rm.GetString("GLOBAL_STRING_SIZE_KB");
                }

                public string GetString_GLOBAL_STRING_HELP()
                {
                    return _rm.GetString("GLOBAL_STRING_HELP");
                }

                public string GetString_GLOBAL_STRING_THIRD_PARTY_LICENSES()
                {
                    return _rm.GetString("GLOBAL_STRING_THIRD_PARTY_LICENSES");
                }

                public string GetString_GLOBAL_STRING_ERROR_PDF_READER()
                {
                    return _rm.GetString("GLOBAL_STRING_ERROR_PDF_READER");
                }

                public string GetString_GLOBAL_STRING_MultiConfig()
                {
                    return _rm.GetString("GLOBAL_STRING_MultiConfig");
                }

                public string GetString_GLOBAL_STRING_MultiVideoLive()
                {
                    return _rm.GetString("GLOBAL_STRING_MultiVideoLive");
                }

                public string GetString_GLOBAL_STRING_FacetName()
                {
                    return _rm.GetString("GLOBAL_STRING_FacetName");
                }

                public string GetString_GLOBAL_STRING_FacetValue()
                {
                    return _rm.GetString("GLOBAL_STRING_FacetValue");
                }

                /// <summary>
                /// Reads no resource. Every call throws System.Exception with a fixed English
                /// message, so a caller receives an exception rather than a string and cannot use
                /// it like the lookup methods above.
                /// </summary>
                public string GetString_GLOBAL_NOT_IMPLEMENTED()
                {
                    throw new System.Exception("The method or operation is not implemented.");
                }

                #endregion GETSTRINGS

            }
            #endregion CLASS GENERALSTRING

            #region CLASS DIALOGPASSWORD
            /// <summary>
            /// Holds the four captions of a password prompt: its label, title, OK button and Cancel
            /// button. The class keeps nothing but the manager reference it gets from its
            /// constructor, so several instances can share one manager without interfering.
            /// </summary>
            public class DialogPassword
            {
                #region CONSTRUCTEUR

                /// <summary>
                /// Stores the reference without a null check or any lookup. A null rm is accepted
                /// here and surfaces only as a NullReferenceException on the first GetString_ call,
                /// so a failure appears at the getter rather than at construction.
                /// </summary>
                public DialogPassword(ResourceManager rm)
                {
                    _rm = rm;
                }

                #endregion CONSTRUCTEUR

                #region GETSTRINGS
                /// <summary>
                /// Each getter reads _rm when it is called, so the culture in effect at call time
                /// decides the language, not the culture when the object was built. For example,
                /// switching CurrentUICulture between two calls to this method returns the prompt
                /// text in two different languages.
                /// </summary>
                public string GetString_DLG_PASSWORD_LABEL_ENTERPWD()
                {
                    return _rm.GetString("DLG_PASSWORD_LABEL_ENTERPWD");
                }

                public string GetString_DLG_PASSWORD_DLGTITLE()
                {
                    return _rm.GetString("DLG_PASSWORD_DLGTITLE");
                }

                public string GetString_DLG_PASSWORD_BUTTON_OK()
                {
                    return _rm.GetString("DLG_PASSWORD_BUTTON_OK");
                }

                public string GetString_DLG_PASSWORD_BUTTON_CANCEL()
                {
                    return _rm.GetString("DLG_PASSWORD_BUTTON_CANCEL");
                }
                #endregion GETSTRINGS

                #region VARIABLES

                /// <summary>
                /// Assigned only by the constructor. Every getter dereferences it with no check, so
                /// it must be non-null before any caption is requested.
                /// </summary>
                ResourceManager _rm;

                #endregion VARIABLES

            }
            #endregion CLASS DIALOGPASSWORD


            #region CLASS GBL_INCIDENT

            /// <summary>
            /// Classe de gestion des langues pour la colonne de type Incident 
            /// to String
            /// 
            /// </summary>
            public class Incident
            {
                #region CONSTRUCTEUR

                /// <summary>
                /// Keeps the caller's manager for the incident column headings below. No lookup
                /// happens here, and ResourceManager loads resource sets lazily, so a missing
                /// resource file is noticed only when a getter first runs, not when the wrapper is
                /// built.
                /// </summary>
                public Incident(ResourceManager rm)
                {
                    _rm = rm;
                }


                #endregion

                #region METHODS

                /// <summary>
                /// Method names in this class are short forms, not the key. For example,
                /// GetString_IncId reads GBL_INC_INCID and GetString_Speed reads GBL_INC_VEHSPEED.
                /// The mapping must be read from each body rather than inferred from the method
                /// name.
                /// </summary>
                public string GetString_IncId()
                {
                    return _rm.GetString("GBL_INC_INCID");
                }

                public string GetString_StartEvt()
                {
                    return _rm.GetString("GBL_INC_STARTEVT");
                }

                public string GetString_StartInc()
                {
                    return _rm.GetString("GBL_INC_STARTINC");
                }

                public string GetString_StopInc()
                {
                    return _rm.GetString("GBL_INC_STOPINC");
                }

                public string GetString_IncInfo()
                {
                    return _rm.GetString("GBL_INC_INCINFO");
                }

                public string GetString_IncX()
                {
                    return _rm.GetString("GBL_INC_INCX");
                }

                public string GetString_IncY()
                {
                    return _rm.GetString("GBL_INC_INCY");
                }

                /// <summary>
                /// IncWidth and IncHeight read GBL_INC_WIDTH and GBL_INC_HEIGHT, while ImgWidth and
                /// ImgHeight below read keys with a GBL_IMG_ prefix. All four are distinct entries,
                /// and each needs its own translation in every culture that is meant to show it.
                /// </summary>
                public string GetString_IncWidth()
                {
                    return _rm.GetString("GBL_INC_WIDTH");
                }

                public string GetString_IncHeight()
                {
                    return _rm.GetString("GBL_INC_HEIGHT");
                }

                public string GetString_ImgWidth()
                {
                    return _rm.GetString("GBL_IMG_WIDTH");
                }

                public string GetString_ImgHeight()
                {
                    return _rm.GetString("GBL_IMG_HEIGHT");
                }

                public string GetString_SeqPath()
                {
                    return _rm.GetString("GBL_INC_SEQPATH");
                }

                public string GetString_SeqName()
                {
                    return _rm.GetString("GBL_INC_SEQNAME");
                }

                /// <summary>
                /// The user list heading here and the computer list heading further down come from
                /// separate keys. Only heading text is returned; neither list is read or formatted
                /// by this class.
                /// </summary>
                public string GetString_AckUserList()
                {
                    return _rm.GetString("GBL_INC_ACKUSERLIST");
                }

                public string GetString_FirstAckTime()
                {
                    return _rm.GetString("GBL_INC_FIRSTACKTIME");
                }

                public string GetString_LastAckTime()
                {
                    return _rm.GetString("GBL_INC_LASTACKTIME");
                }

                public string GetString_FilterName()
                {
                    return _rm.GetString("GBL_INC_FILTERNAME");
                }

                public string GetString_FilterState()
                {
                    return _rm.GetString("GBL_INC_FILTERSTATE");
                }

                public string GetString_FilterTime()
                {
                    return _rm.GetString("GBL_INC_FILTERTIME");
                }

                public string GetString_IncDetails()
                {
                    return _rm.GetString("GBL_INC_DETAILS");
                }

                public string GetString_EqtType()
                {
                    return _rm.GetString("GBL_INC_EQTTYPE");
                }

                public string GetString_EqtModel()
                {
                    return _rm.GetString("GBL_INC_EQTMODEL");
                }

                public string GetString_ComputerIp()
                {
                    return _rm.GetString("GBL_INC_COMPUTERIP");
                }

                public string GetString_ComputerName()
                {
                    return _rm.GetString("GBL_INC_COMPUTERNAME");
                }

                public string GetString_Duration()
                {
                    return _rm.GetString("GBL_INC_DURATION");
                }

                public string GetString_CreationFilterName()
                {
                    return _rm.GetString("GBL_INC_CREATIONFILTERNAME");
                }

                /// <summary>
                /// From here the getters read GBL_INC_VEH keys. Vehicle below has same-named
                /// methods, such as GetString_Speed and GetString_Direction, that read GBL_VEH_
                /// keys instead. The two classes can therefore show different wording for the same
                /// quantity, and a translation change in one does not reach the other.
                /// </summary>
                public string GetString_VehicleId()
                {
                    return _rm.GetString("GBL_INC_VEHICLEID");
                }

                public string GetString_Speed()
                {
                    return _rm.GetString("GBL_INC_VEHSPEED");
                }

                public string GetString_HeadWayMSec()
                {
                    return _rm.GetString("GBL_INC_VEHHEADWAYMSEC");
                }

                public string GetString_Direction()
                {
                    return _rm.GetString("GBL_INC_VEHDIRECTION");
                }

                public string GetString_Plate()
                {
                    return _rm.GetString("GBL_INC_VEHPLATE");
                }

                public string GetString_Nationality()
                {
                    return _rm.GetString("GBL_INC_VEHNATIONALITY");
                }

                public string GetString_HazMat()
                {
                    return _rm.GetString("GBL_INC_VEHHAZMAT");
                }

                public string GetString_Classif()
                {
                    return _rm.GetString("GBL_INC_VEHCLASSIF");
                }

                public string GetString_VehicleMake()
                {
                    return _rm.GetString("GBL_INC_VEHMAKE");
                }

                public string GetString_VehicleModel()
                {
                    return _rm.GetString("GBL_INC_VEHMODEL");
                }

                public string GetString_VehicleColor()
                {
                    return _rm.GetString("GBL_INC_VEHCOLOR");
                }

                public string GetString_Archived()
                {
                    return _rm.GetString("GBL_INC_ARCHIVED");
                }

                public string GetString_Provider()
                {
                    return _rm.GetString("GBL_INC_PROVIDER");
                }

                public string GetString_CameraId()
                {
                    return _rm.GetString("GBL_INC_CAMERAID");
                }

                public string GetString_CameraName()
                {
                    return _rm.GetString("GBL_INC_CAMERANAME");
                }

                public string GetString_LaneId()
                {
                    return _rm.GetString("GBL_INC_LANEID");
                }

                public string GetString_IncType()
                {
                    return _rm.GetString("GBL_INC_INCTYPE");
                }

                public string GetString_IncCategory()
                {
                    return _rm.GetString("GBL_INC_INCCATEGORY");
                }

                public string GetString_Finished()
                {
                    return _rm.GetString("GBL_INC_FINISHED");
                }

                public string GetString_Acked()
                {
                    return _rm.GetString("GBL_INC_ACKED");
                }

                public string GetString_RouteName()
                {
                    return _rm.GetString("GBL_INC_ROUTENAME");
                }

                public string GetString_MetricPoint()
                {
                    return _rm.GetString("GBL_INC_METRICPOINT");
                }

                public string GetString_MonitorId()
                {
                    return _rm.GetString("GBL_INC_MONITORID");
                }

                public string GetString_AckType()
                {
                    return _rm.GetString("GBL_INC_ACKTYPE");
                }

                public string GetString_Comment()
                {
                    return _rm.GetString("GBL_INC_COMMENT");
                }

                public string GetString_Note()
                {
                    return _rm.GetString("GBL_INC_NOTE");
                }

                public string GetString_AckComputerList()
                {
                    return _rm.GetString("GBL_INC_ACKCOMPUTERLIST");
                }

                /// <summary>
                /// The IMG_ getters from here to the end of the class return heading text only. No
                /// image is loaded, and a missing entry gives null like any other key.
                /// </summary>
                public string GetString_ImgState()
                {
                    return _rm.GetString("GBL_INC_IMG_STATE");
                }

                public string GetString_ImgAck()
                {
                    return _rm.GetString("GBL_INC_IMG_ACK");
                }

                public string GetString_ImgCat()
                {
                    return _rm.GetString("GBL_INC_IMG_CAT");
                }

                public string GetString_ImgContext()
                {
                    return _rm.GetString("GBL_INC_IMG_CONTEXT");
                }

                public string GetString_ImgClassif()
                {
                    return _rm.GetString("GBL_INC_IMG_CLASSIF");
                }

                public string GetString_ImgPlate()
                {
                    return _rm.GetString("GBL_INC_IMG_PLATE");
                }

                public string GetString_ImgHazMat()
                {
                    return _rm.GetString("GBL_INC_IMG_HAZMAT");
                }

                #endregion

                #region VARIABLES

                /// <summary>
                /// Shared by every getter of this instance. It is a reference to the caller's
                /// manager, so all wrappers built from the same manager read the same resource
                /// sets.
                /// </summary>
                ResourceManager _rm;

                #endregion VARIABLES
            }

            #endregion CLASS GBL_INCIDENT


            #region CLASS GBL_VEHICLE

            /// <summary>
            /// Classe de gestion des langues pour la classe
            /// GBL_VEHICLE (process)
            /// </summary>
            public class Vehicle
            {
                #region CONSTRUCTEUR

                /// <summary>
                /// Stores the manager for the vehicle headings. As with the other wrappers, the
                /// reference is not validated, and no resource is touched until a getter is called.
                /// </summary>
                public Vehicle(ResourceManager rm)
                {
                    _rm = rm;
                }

                #endregion CONSTRUCTEUR

                #region GETSTRINGS
                /// <summary>
                /// As in Incident, names are short forms. GetString_VehId reads GBL_VEH_ID, and
                /// GetString_IncidentId reads GBL_VEH_INCID rather than any GBL_INC_ key, so
                /// incident-related headings here translate separately from the Incident class.
                /// </summary>
                public string GetString_VehId()
                {
                    return _rm.GetString("GBL_VEH_ID");
                }

                public string GetString_LocalId()
                {
                    return _rm.GetString("GBL_VEH_LOCALID");
                }

                public string GetString_LocalIp()
                {
                    return _rm.GetString("GBL_VEH_LOCALIP");
                }

                public string GetString_IncidentId()
                {
                    return _rm.GetString("GBL_VEH_INCID");
                }

                public string GetString_IncidentType()
                {
                    return _rm.GetString("GBL_VEH_INCTYPE");
                }

                public string GetString_CameraId()
                {
                    return _rm.GetString("GBL_VEH_CAM_ID");
                }

                public string GetString_CameraIp()
                {
                    return _rm.GetString("GBL_VEH_CAM_IP");
                }

                public string GetString_CameraName()
                {
                    return _rm.GetString("GBL_VEH_CAM_NAME");
                }

                public string GetString_LaneId()
                {
                    return _rm.GetString("GBL_VEH_LANE_ID");
                }

                public string GetString_Speed()
                {
                    return _rm.GetString("GBL_VEH_SPEED");
                }

                public string GetString_HeadWayMSec()
                {
                    return _rm.GetString("GBL_VEH_HEADWAY_MSEC");
                }

                public string GetString_Direction()
                {
                    return _rm.GetString("GBL_VEH_DIRECTION");
                }

                /// <summary>
                /// The UTC and local getters return two separate headings. No date is converted
                /// here, so which key the caller picks decides the wording, whether UTC or local,
                /// beside a time column.
                /// </summary>
                public string GetString_GlobalDateTimeUtc()
                {
                    return _rm.GetString("GBL_VEH_GLOBALDATETIME_UTC");
                }

                public string GetString_GlobalDateTimeLocal()
                {
                    return _rm.GetString("GBL_VEH_GLOBALDATETIME_LOCAL");
                }

                /// <summary>
                /// Each detection group has its own value, UTC time, local time and confidence
                /// keys: plate, hazmat, classification and over-height. The plate and hazmat groups
                /// also have position (Lig, Col) and size keys, and the plate group adds
                /// nationality. Every getter maps one-to-one to a key, with nothing computed, so
                /// adding a field to a group means adding both an entry and a getter.
                /// </summary>
                public string GetString_PlateValue()
                {
                    return _rm.GetString("GBL_VEH_PLATE_VALUE");
                }

                public string GetString_PlateDateTimeUtc()
                {
                    return _rm.GetString("GBL_VEH_PLATE_DATETIME_UTC");
                }

                public string GetString_PlateDateTimeLocal()
                {
                    return _rm.GetString("GBL_VEH_PLATE_DATETIME_LOCAL");
                }

                public string GetString_PlateConfidence()
                {
                    return _rm.GetString("GBL_VEH_PLATE_CONFIDENCE");
                }

                public string GetString_PlateNationality()
                {
                    return _rm.GetString("GBL_VEH_PLATE_NATIONALITY");
                }

                public string GetString_PlateLig()
                {
                    return _rm.GetString("GBL_VEH_PLATE_LIG");
                }

                public string GetString_PlateCol()
                {
                    return _rm.GetString("GBL_VEH_PLATE_COL");
                }

                public string GetString_PlateWidth()
                {
                    return _rm.GetString("GBL_VEH_PLATE_WIDTH");
                }

                public string GetString_PlateHeight()
                {
                    return _rm.GetString("GBL_VEH_PLATE_HEIGHT");
                }

                public string GetString_HazMatValue()
                {
                    return _rm.GetString("GBL_VEH_HAZMAT_VALUE");
                }

                public string GetString_HazMatDateTimeUtc()
                {
                    return _rm.GetString("GBL_VEH_HAZMAT_DATETIME_UTC");
                }

                public string GetString_HazMatDateTimeLocal()
                {
                    return _rm.GetString("GBL_VEH_HAZMAT_DATETIME_LOCAL");
                }

                public string GetString_HazMatConfidence()
                {
                    return _rm.GetString("GBL_VEH_HAZMAT_CONFIDENCE");
                }

                public string GetString_HazMatLig()
                {
                    return _rm.GetString("GBL_VEH_HAZMAT_LIG");
                }

                public string GetString_HazMatCol()
                {
                    return _rm.GetString("GBL_VEH_HAZMAT_COL");
                }

                public string GetString_HazMatWidth()
                {
                    return _rm.GetString("GBL_VEH_HAZMAT_WIDTH");
                }

                public string GetString_HazMatHeight()
                {
                    return _rm.GetString("GBL_VEH_HAZMAT_HEIGHT");
                }

                public string GetString_ClassifValue()
                {
                    return _rm.GetString("GBL_VEH_CLASSIF_VALUE");
                }

                public string GetString_ClassifDateTimeUtc()
                {
                    return _rm.GetString("GBL_VEH_CLASSIF_DATETIME_UTC");
                }

                public string GetString_ClassifDateTimeLocal()
                {
                    return _rm.GetString("GBL_VEH_CLASSIF_DATETIME_LOCAL");
                }

                public string GetString_ClassifConfidence()
                {
                    return _rm.GetString("GBL_VEH_CLASSIF_CONFIDENCE");
                }

                public string GetString_OverHeightValue()
                {
                    return _rm.GetString("GBL_VEH_OVERHEIGHT_VALUE");
                }

                public string GetString_OverHeightDateTimeUtc()
                {
                    return _rm.GetString("GBL_VEH_OVERHEIGHT_DATETIME_UTC");
                }

                public string GetString_OverHeightDateTimeLocal()
                {
                    return _rm.GetString("GBL_VEH_OVERHEIGHT_DATETIME_LOCAL");
                }

                public string GetString_OverHeightConfidence()
                {
                    return _rm.GetString("GBL_VEH_OVERHEIGHT_CONFIDENCE");
                }

                public string GetString_FilterName()
                {
                    return _rm.GetString("GBL_VEH_FILTER_NAME");
                }

                public string GetString_FilterState()
                {
                    return _rm.GetString("GBL_VEH_FILTER_STATE");
                }

                public string GetString_FilterDateTimeUtc()
                {
                    return _rm.GetString("GBL_VEH_FILTER_DATETIME_UTC");
                }

                public string GetString_FilterDateTimeLocal()
                {
                    return _rm.GetString("GBL_VEH_FILTER_DATETIME_LOCAL");
                }

                public string GetString_Archived()
                {
                    return _rm.GetString("GBL_VEH_ARCHIVED");
                }

                /// <summary>
                /// The four image getters return heading text only and load no image. Their keys
                /// sit under the GBL_VEH_ prefix, so they are distinct from the GBL_INC_IMG_
                /// entries used by Incident.
                /// </summary>
                public string GetString_PlateImg()
                {
                    return _rm.GetString("GBL_VEH_PLATE_IMG");
                }

                public string GetString_ContextImg()
                {
                    return _rm.GetString("GBL_VEH_CONTEXT_IMG");
                }

                public string GetString_ClassifImg()
                {
                    return _rm.GetString("GBL_VEH_CLASSIF_IMG");
                }

                public string GetString_HazMatImg()
                {
                    return _rm.GetString("GBL_VEH_HAZMAT_IMG");
                }
                #endregion GETSTRINGS

                #region VARIABLES

                /// <summary>
                /// Assigned only by the constructor and read by every getter of this class without
                /// a null check.
                /// </summary>
                ResourceManager _rm;

                #endregion VARIABLES

            }

            #endregion CLASS GBL_VEHICLE

            #region CLASS GBL_EQUIPMENT

            /// <summary>
            /// Classe de gestion des langues pour la colonne de type Equipement
            /// to String
            /// 
            /// </summary>
            public class Equipment
            {
                #region CONSTRUCTEUR

                /// <summary>
                /// Stores the manager for the equipment headings. Construction does no lookup, so a
                /// bad or null manager shows up only on the first getter call.
                /// </summary>
                public Equipment(ResourceManager rm)
                {
                    _rm = rm;
                }

                #endregion CONSTRUCTEUR

                #region GETSTRINGS
                /// <summary>
                /// Shares its name with Incident.GetString_IncId but reads GBL_EQT_ID. The two
                /// return unrelated translations, so one cannot stand in for the other when
                /// building columns.
                /// </summary>
                public string GetString_IncId()
                {
                    return _rm.GetString("GBL_EQT_ID");
                }

                public string GetString_ImageState()
                {
                    return _rm.GetString("GBL_EQT_IMGSTATE");
                }

                public string GetString_IpAddress()
                {
                    return _rm.GetString("GBL_EQT_IPADDRESS");
                }

                public string GetString_Name()
                {
                    return _rm.GetString("GBL_EQT_NAME");
                }

                public string GetString_Type()
                {
                    return _rm.GetString("GBL_EQT_TYPE");
                }

                public string GetString_Model()
                {
                    return _rm.GetString("GBL_EQT_MODEL");
                }

                /// <summary>
                /// Reads GBL_EQT_STATE, which is a separate entry from GeneralStrings'
                /// GLOBAL_STRING_STATE. Equipment and general state headings are therefore
                /// translated independently.
                /// </summary>
                public string GetString_EqtState()
                {
                    return _rm.GetString("GBL_EQT_STATE");
                }

                public string GetString_Product()
                {
                    return _rm.GetString("GBL_EQT_PRODUCT");
                }

                public string GetString_License()
                {
                    return _rm.GetString("GBL_EQT_LICENSE");
                }

                public string GetString_Settings()
                {
                    return _rm.GetString("GBL_EQT_SETTINGS");
                }

                public string GetString_Enabled()
                {
                    return _rm.GetString("GBL_EQT_ENABLED");
                }

                /// <summary>
                /// As in Vehicle, the UTC and local headings are separate keys. Nothing here
                /// converts a time between the two.
                /// </summary>
                public string GetString_GlobalDateTimeUtc()
                {
                    return _rm.GetString("GBL_EQT_GLOBALDATETIME_UTC");
                }

                public string GetString_GlobalDateTimeLocal()
                {
                    return _rm.GetString("GBL_EQT_GLOBALDATETIME_LOCAL");
                }

                public string GetString_Info()
                {
                    return _rm.GetString("GBL_EQT_INFO");
                }

                public string GetString_ListCamIds()
                {
                    return _rm.GetString("GBL_EQT_LIST_CAMIDS");
                }

                public string GetString_Image()
                {
                    return _rm.GetString("GBL_EQT_IMAGE");
                }

                #endregion

                #region VARIABLES

                /// <summary>
                /// Assigned only by the constructor. Every getter in this class that calls the
                /// manager dereferences it without a check.
                /// </summary>
                ResourceManager _rm;

                #endregion VARIABLES
            }

            #endregion CLASS GBL_EQUIPMENT

            #region CLASS GBL_MEASURE

            /// <summary>
            /// Classe de gestion des langues pour la colonne de type Measure
            /// to String
            /// 
            /// </summary>
            public class Measure
            {
                #region CONSTRUCTEUR

                /// <summary>
                /// Stores the manager for the measure headings. The three fixed-string getters at
                /// the end of the class never use it.
                /// </summary>
                public Measure(ResourceManager rm)
                {
                    _rm = rm;
                }
                #endregion

                #region METHODS
                public string GetString_CameraId()
                {
                    return _rm.GetString("GBL_MEASURE_CAMERAID");
                }

                public string GetString_LaneId()
                {
                    return _rm.GetString("GBL_MEASURE_LANEID");
                }

                public string GetString_Value()
                {
                    return _rm.GetString("GBL_MEASURE_VALUE");
                }

                public string GetString_Type()
                {
                    return _rm.GetString("GBL_MEASURE_TYPE");
                }

                public string GetString_Unit()
                {
                    return _rm.GetString("GBL_MEASURE_UNIT");
                }

                public string GetString_Category()
                {
                    return _rm.GetString("GBL_MEASURE_CATEGORY");
                }

                public string GetString_DateTimeUtc()
                {
                    return _rm.GetString("GBL_MEASURE_DATETIME_UTC");
                }

                public string GetString_DateTimeLocal()
                {
                    return _rm.GetString("GBL_MEASURE_DATETIME_LOCAL");
                }

                /// <summary>
                /// PeriodMSec and PeriodSec are two distinct headings, and their keys are
                /// mixed-case, so the resource entries must match that casing. Nothing converts
                /// between milliseconds and seconds here, so picking the heading that matches a
                /// value's unit is up to the caller.
                /// </summary>
                public string GetString_PeriodMSec()
                {
                    return _rm.GetString("GBL_MEASURE_PeriodMSec");
                }

                public string GetString_PeriodSec()
                {
                    return _rm.GetString("GBL_MEASURE_PeriodSec");
                }

                /// <summary>
                /// Unlike the getters above, this ignores _rm and returns a fixed literal. The
                /// result is identical in every culture and is never null. It also works on an
                /// instance built with a null manager.
                /// </summary>
                public string GetString_ListMeasCamera()
                {
                    return "ListMeasureCamera";
                }

                /// <summary>
                /// Same fixed-literal behaviour as GetString_ListMeasCamera. The three literals
                /// differ from one another, so callers can tell them apart by plain string
                /// comparison.
                /// </summary>
                public string GetString_ListMeasureObject()
                {
                    return "ListMeasureObject";
                }

                public string GetString_ListMeasureLane()
                {
                    return "ListMeasureLane";
                }
                #endregion

                #region VARIABLES

                ResourceManager _rm;

                #endregion VARIABLES

            }
            #endregion CLASS GBL_MEASURE


            #region CLASS GBL_LPR

            /// <summary>
            /// Classe de gestion des langues pour la classe
            /// GBL_LPR (process)
            /// </summary>
            public partial class Lpr
            {
                #region CONSTRUCTEUR

                /// <summary>
                /// Stores the manager for the plate-reading headings below. As in the other
                /// wrappers, nothing is validated or loaded until a getter runs.
                /// </summary>
                public Lpr(ResourceManager rm)
                {
                    _rm = rm;
                }

                #endregion CONSTRUCTEUR

                #region GETSTRINGS
                /// <summary>
                /// Short method names again stand for longer keys. For example, GetString_LprId
                /// reads GBL_LPR_ID, so the key must be read from each body.
                /// </summary>
                public string GetString_LprId()
                {
                    return _rm.GetString("GBL_LPR_ID");
                }

                public string GetString_LocalId()
                {
                    return _rm.GetString("GBL_LPR_LOCALID");
                }

                public string GetString_Plate()
                {
                    return _rm.GetString("GBL_LPR_PLATE");
                }

                public string GetString_DateTimeUtc()
                {
                    return _rm.GetString("GBL_LPR_DATETIMEUTC");
                }

                public string GetString_Condifence()
                {
                    return _rm.GetString("GBL_LPR_CONFIDENCE");
                }

                public string GetString_Nationality()
                {
                    return _rm.GetString("GBL_LPR_NATIONALITY");
                }

                public string GetString_Speed()
                {
                    return _rm.GetString("GBL_LPR_SPEED");
                }

                public string GetString_CameraId()
                {
                    return _rm.GetString("GBL_LPR_CAMERAID");
                }

                public string GetString_CameraName()
                {
                    return _rm.GetString("GBL_LPR_CAMERANAME");
                }

                public string GetString_CameraIp()
                {
                    return _rm.GetString("GBL_LPR_CAMERAIP");
                }

                /// <summary>
                /// This getter and GetString_Road read keys with the GBL_IMG_ prefix rather than
                /// GBL_LPR_. Their wording comes from those entries and is shared with any other
                /// code reading the same keys, so editing them affects more than this class.
                /// </summary>
                public string GetString_LaneId()
                {
                    return _rm.GetString("GBL_IMG_LANEID");
                }

                public string GetString_Road()
                {
                    return _rm.GetString("GBL_IMG_ROAD");
                }

                public string GetString_Direction()
                {
                    return _rm.GetString("GBL_LPR_DIRECTION");
                }

                public string GetString_CameraKP()
                {
                    return _rm.GetString("GBL_LPR_CAMERAKP");
                }

                public string GetString_Gantry()
                {
                    return _rm.GetString("GBL_LPR_GANTRY");
                }

                public string GetString_DRE()
                {
                    return _rm.GetString("GBL_LPR_DRE");
                }

                public string GetString_Site()
                {
                    return _rm.GetString("GBL_LPR_SITE");
                }

                public string GetString_GrpSite()
                {
                    return _rm.GetString("GBL_LPR_GRPSITE");
                }

                /// <summary>
                /// The key uses the shortened segment MGTUNIT. Searching the resource file for the
                /// method name's wording will not find the entry, but searching for the literal
                /// will.
                /// </summary>
                public string GetString_ManagementUnitIp()
                {
                    return _rm.GetString("GBL_LPR_MGTUNIT_IP");
                }

                public string GetString_ManagementUnitName()
                {
                    return _rm.GetString("GBL_LPR_MGTUNIT_NAME");
                }

                public string GetString_Comment()
                {
                    return _rm.GetString("GBL_LPR_COMMENT");
                }

                #endregion GETSTRINGS

                #region VARIABLES

                /// <summary>
                /// Assigned only by the constructor and read by every getter of this class without
                /// a null check.
                /// </summary>
                ResourceManager _rm;

                #endregion VARIABLES

            }

            #endregion CLASS GBL_LPR
        }
        #endregion CLASS GLOBAL

    }
}
