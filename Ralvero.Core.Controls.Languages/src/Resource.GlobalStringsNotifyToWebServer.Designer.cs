namespace Ralvero.Core.Controls.Languages
{
    public partial class Resource
    {
        public static string GLOBAL_STRING_NOTIFY_CRITICAL_DISK_SPACE
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_NOTIFY_CRITICAL_DISK_SPACE", resourceCulture); }
        }

        public static string GLOBAL_STRING_OPERATION_SUCCESSFULL
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_OPERATION_SUCCESSFULL", resourceCulture); }
        }

        public static string GLOBAL_STRING_OSD
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_OSD", resourceCulture); }
        }

        public static string GLOBAL_STRING_PAST_INCIDENTS
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_PAST_INCIDENTS", resourceCulture); }
        }

        public static string GLOBAL_STRING_Periodicity
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_Periodicity", resourceCulture); }
        }

        public static string GLOBAL_STRING_PERIODS
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_PERIODS", resourceCulture); }
        }

        public static string GLOBAL_STRING_POSITION
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_POSITION", resourceCulture); }
        }

        public static string GLOBAL_STRING_Product
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_Product", resourceCulture); }
        }

        public static string GLOBAL_STRING_PURGE_AFTER_DAYS
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_PURGE_AFTER_DAYS", resourceCulture); }
        }

        public static string GLOBAL_STRING_PURGE_AFTER_MINUTES
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_PURGE_AFTER_MINUTES", resourceCulture); }
        }

        public static string GLOBAL_STRING_PWD
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_PWD", resourceCulture); }
        }

        public static string GLOBAL_STRING_RE_PWD
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_RE_PWD", resourceCulture); }
        }

        public static string GLOBAL_STRING_REDMODE_MasterError
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_REDMODE_MasterError", resourceCulture); }
        }

        public static string GLOBAL_STRING_REDMODE_MasterInit
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_REDMODE_MasterInit", resourceCulture); }
        }

        public static string GLOBAL_STRING_REDMODE_MasterRun
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_REDMODE_MasterRun", resourceCulture); }
        }

        public static string GLOBAL_STRING_REDMODE_NoRed
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_REDMODE_NoRed", resourceCulture); }
        }

        public static string GLOBAL_STRING_REDMODE_SlaveError
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_REDMODE_SlaveError", resourceCulture); }
        }

        public static string GLOBAL_STRING_REDMODE_SlaveInit
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_REDMODE_SlaveInit", resourceCulture); }
        }

        public static string GLOBAL_STRING_REDMODE_SlaveRun
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_REDMODE_SlaveRun", resourceCulture); }
        }

        public static string GLOBAL_STRING_REDMODE_Unknown
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_REDMODE_Unknown", resourceCulture); }
        }

        public static string GLOBAL_STRING_REFKEYS_IPADDRESS
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_REFKEYS_IPADDRESS", resourceCulture); }
        }

        public static string GLOBAL_STRING_REFKEYS_LICENSE
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_REFKEYS_LICENSE", resourceCulture); }
        }

        public static string GLOBAL_STRING_REFKEYS_MGTUNITIP
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_REFKEYS_MGTUNITIP", resourceCulture); }
        }

        public static string GLOBAL_STRING_REFKEYS_MGTUNITNAME
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_REFKEYS_MGTUNITNAME", resourceCulture); }
        }

        public static string GLOBAL_STRING_REFKEYS_PRODUCT
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_REFKEYS_PRODUCT", resourceCulture); }
        }

        public static string GLOBAL_STRING_REFKEYS_VERSION
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_REFKEYS_VERSION", resourceCulture); }
        }

        public static string GLOBAL_STRING_REMOVE_SELECTION
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_REMOVE_SELECTION", resourceCulture); }
        }

        public static string GLOBAL_STRING_RESET
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_RESET", resourceCulture); }
        }

        public static string GLOBAL_STRING_RESET1
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_RESET1", resourceCulture); }
        }

        public static string GLOBAL_STRING_RIGHT
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_RIGHT", resourceCulture); }
        }

        public static string GLOBAL_STRING_ROLE
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_ROLE", resourceCulture); }
        }

        public static string GLOBAL_STRING_ROLERIGHTS
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_ROLERIGHTS", resourceCulture); }
        }

        public static string GLOBAL_STRING_ROLES
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_ROLES", resourceCulture); }
        }

        public static string GLOBAL_STRING_ROUTENAME
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_ROUTENAME", resourceCulture); }
        }

        public static string GLOBAL_STRING_SAMPLE_FPS
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SAMPLE_FPS", resourceCulture); }
        }

        public static string GLOBAL_STRING_SAMPLE_SIZE
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SAMPLE_SIZE", resourceCulture); }
        }

        public static string GLOBAL_STRING_SAVE_CHANGES
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SAVE_CHANGES", resourceCulture); }
        }

        public static string GLOBAL_STRING_Scan
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_Scan", resourceCulture); }
        }

        public static string GLOBAL_STRING_Scanning_Log_Files
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_Scanning_Log_Files", resourceCulture); }
        }

        public static string GLOBAL_STRING_SELECT_CLAUSE_RELATION
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SELECT_CLAUSE_RELATION", resourceCulture); }
        }

        public static string GLOBAL_STRING_SELECTED_SEQUENCES
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SELECTED_SEQUENCES", resourceCulture); }
        }

        public static string GLOBAL_STRING_SEQ_NAME
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SEQ_NAME", resourceCulture); }
        }

        public static string GLOBAL_STRING_SEQ_ONSERVER
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SEQ_ONSERVER", resourceCulture); }
        }

        public static string GLOBAL_STRING_SEQ_PATH
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SEQ_PATH", resourceCulture); }
        }

        public static string GLOBAL_STRING_SERVER_NAME
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SERVER_NAME", resourceCulture); }
        }

        public static string GLOBAL_STRING_SERVICE_SETTING
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SERVICE_SETTING", resourceCulture); }
        }

        public static string GLOBAL_STRING_SET_DEFAULT
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SET_DEFAULT", resourceCulture); }
        }

        public static string GLOBAL_STRING_SETTING_INCSLOWDOWN_StartPeriodSec
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SETTING_INCSLOWDOWN_StartPeriodSec", resourceCulture); }
        }

        public static string GLOBAL_STRING_SETTING_INCSLOWDOWN_StartSpeedKmh
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SETTING_INCSLOWDOWN_StartSpeedKmh", resourceCulture); }
        }

        public static string GLOBAL_STRING_SETTING_INCSLOWDOWN_StopPeriodSec
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SETTING_INCSLOWDOWN_StopPeriodSec", resourceCulture); }
        }

        public static string GLOBAL_STRING_SETTING_INCSLOWDOWN_StopSpeedKmh
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SETTING_INCSLOWDOWN_StopSpeedKmh", resourceCulture); }
        }

        public static string GLOBAL_STRING_SETTING_INCSLOWVEH_ThresholdKmh
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SETTING_INCSLOWVEH_ThresholdKmh", resourceCulture); }
        }

        public static string GLOBAL_STRING_SETTING_INCSLOWVEH_UseMeanSpeed
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SETTING_INCSLOWVEH_UseMeanSpeed", resourceCulture); }
        }

        public static string GLOBAL_STRING_SETTING_INCSTOPC_ThresholdSec
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SETTING_INCSTOPC_ThresholdSec", resourceCulture); }
        }

        public static string GLOBAL_STRING_SETTING_INCSTOPF_ThresholdSec
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SETTING_INCSTOPF_ThresholdSec", resourceCulture); }
        }

        public static string GLOBAL_STRING_SETTING_MES_QC1_Class1_ThresholdDm
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SETTING_MES_QC1_Class1_ThresholdDm", resourceCulture); }
        }

        public static string GLOBAL_STRING_SETTING_MES_QC2_Class1_ThresholdDm
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SETTING_MES_QC2_Class1_ThresholdDm", resourceCulture); }
        }

        public static string GLOBAL_STRING_SETTING_MES_UpperBoundDm
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SETTING_MES_UpperBoundDm", resourceCulture); }
        }

        public static string GLOBAL_STRING_SETTING_PresenceSensitivity
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SETTING_PresenceSensitivity", resourceCulture); }
        }

        public static string GLOBAL_STRING_SETTING_StopSensitivity
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SETTING_StopSensitivity", resourceCulture); }
        }

        public static string GLOBAL_STRING_SharedName
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SharedName", resourceCulture); }
        }

        public static string GLOBAL_STRING_SHOW_DATA
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SHOW_DATA", resourceCulture); }
        }

        public static string GLOBAL_STRING_SHOW_GRAPHIC_DATA
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SHOW_GRAPHIC_DATA", resourceCulture); }
        }

        public static string GLOBAL_STRING_SHOW_GRID_DATA
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SHOW_GRID_DATA", resourceCulture); }
        }

        public static string GLOBAL_STRING_SIZE_KB
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SIZE_KB", resourceCulture); }
        }

        public static string GLOBAL_STRING_SLOTTYPE_ALARM
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SLOTTYPE_ALARM", resourceCulture); }
        }

        public static string GLOBAL_STRING_SLOTTYPE_ALARMSTACK
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SLOTTYPE_ALARMSTACK", resourceCulture); }
        }

        public static string GLOBAL_STRING_SLOTTYPE_CAMERALIST
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SLOTTYPE_CAMERALIST", resourceCulture); }
        }

        public static string GLOBAL_STRING_SLOTTYPE_DEMO
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SLOTTYPE_DEMO", resourceCulture); }
        }

        public static string GLOBAL_STRING_SLOTTYPE_INCIDENTS
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SLOTTYPE_INCIDENTS", resourceCulture); }
        }

        public static string GLOBAL_STRING_SLOTTYPE_SEQUENCE
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SLOTTYPE_SEQUENCE", resourceCulture); }
        }

        public static string GLOBAL_STRING_SLOTTYPE_STREAM
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SLOTTYPE_STREAM", resourceCulture); }
        }

        public static string GLOBAL_STRING_SLOTTYPE_STREAMONLY
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SLOTTYPE_STREAMONLY", resourceCulture); }
        }

        public static string GLOBAL_STRING_SLOTTYPE_TIME
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SLOTTYPE_TIME", resourceCulture); }
        }

        public static string GLOBAL_STRING_SLOTTYPE_VIDEOWALL
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SLOTTYPE_VIDEOWALL", resourceCulture); }
        }

        public static string GLOBAL_STRING_STARTUP_FILTER
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_STARTUP_FILTER", resourceCulture); }
        }

        public static string GLOBAL_STRING_STATE
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_STATE", resourceCulture); }
        }

        public static string GLOBAL_STRING_STORE_MES_UNDER_MINUTE
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_STORE_MES_UNDER_MINUTE", resourceCulture); }
        }

        public static string GLOBAL_STRING_STYLE
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_STYLE", resourceCulture); }
        }

        public static string GLOBAL_STRING_SYNC_TIME
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SYNC_TIME", resourceCulture); }
        }

        public static string GLOBAL_STRING_SYNCHRONIZE
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_SYNCHRONIZE", resourceCulture); }
        }

        public static string GLOBAL_STRING_TABSHEET_DASHBOARD
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TABSHEET_DASHBOARD", resourceCulture); }
        }

        public static string GLOBAL_STRING_TABSHEET_INCIDENTLIVE
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TABSHEET_INCIDENTLIVE", resourceCulture); }
        }

        public static string GLOBAL_STRING_TABSHEET_INCIDENTS_TECHNICAL
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TABSHEET_INCIDENTS_TECHNICAL", resourceCulture); }
        }

        public static string GLOBAL_STRING_TABSHEET_INCIDENTS_TRAFFIC
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TABSHEET_INCIDENTS_TRAFFIC", resourceCulture); }
        }

        public static string GLOBAL_STRING_TABSHEET_LISTEQT
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TABSHEET_LISTEQT", resourceCulture); }
        }

        public static string GLOBAL_STRING_TABSHEET_LOGS
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TABSHEET_LOGS", resourceCulture); }
        }

        public static string GLOBAL_STRING_TABSHEET_MEASUREMENTS
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TABSHEET_MEASUREMENTS", resourceCulture); }
        }

        public static string GLOBAL_STRING_TABSHEET_PANEL
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TABSHEET_PANEL", resourceCulture); }
        }

        public static string GLOBAL_STRING_TABSHEET_SEQUENCES
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TABSHEET_SEQUENCES", resourceCulture); }
        }

        public static string GLOBAL_STRING_TABSHEET_SERVERSETTINGS
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TABSHEET_SERVERSETTINGS", resourceCulture); }
        }

        public static string GLOBAL_STRING_TABSHEET_TUNING
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TABSHEET_TUNING", resourceCulture); }
        }

        public static string GLOBAL_STRING_TABSHEET_USERACCOUNT
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TABSHEET_USERACCOUNT", resourceCulture); }
        }

        public static string GLOBAL_STRING_Text
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_Text", resourceCulture); }
        }

        public static string GLOBAL_STRING_THIRD_PARTY_LICENSES
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_THIRD_PARTY_LICENSES", resourceCulture); }
        }

        public static string GLOBAL_STRING_TIME
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TIME", resourceCulture); }
        }

        public static string GLOBAL_STRING_To
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_To", resourceCulture); }
        }

        public static string GLOBAL_STRING_Traffic
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_Traffic", resourceCulture); }
        }

        public static string GLOBAL_STRING_TUNING_AVAILABLE
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TUNING_AVAILABLE", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_ActivateCamera
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_ActivateCamera", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_ActivateCameraLaneAlarm
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_ActivateCameraLaneAlarm", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_ChangeMasks
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_ChangeMasks", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_DeActivateCamera
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_DeActivateCamera", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_DeActivateCameraLaneAlarm
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_DeActivateCameraLaneAlarm", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_DesInhibitCamera
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_DesInhibitCamera", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_DesInhibitCameraLane
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_DesInhibitCameraLane", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_DesInhibitCameraLaneAlarm
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_DesInhibitCameraLaneAlarm", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_GoToMap
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_GoToMap", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_InhibitCamera
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_InhibitCamera", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_InhibitCameraLane
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_InhibitCameraLane", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_InhibitCameraLaneAlarm
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_InhibitCameraLaneAlarm", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_InvertDirectionCameraLane
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_InvertDirectionCameraLane", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_MediaConfig
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_MediaConfig", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_ModifyAlarmsParams
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_ModifyAlarmsParams", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_Player24H
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_Player24H", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_SetToNormalDirectionCameraLane
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_SetToNormalDirectionCameraLane", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_CMD_UserRecord
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_CMD_UserRecord", resourceCulture); }
        }

        public static string GLOBAL_STRING_TYPE_INCIDENT
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_TYPE_INCIDENT", resourceCulture); }
        }

        public static string GLOBAL_STRING_UNITS_Decimeter
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_UNITS_Decimeter", resourceCulture); }
        }

        public static string GLOBAL_STRING_UNITS_DensityVehPerKm
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_UNITS_DensityVehPerKm", resourceCulture); }
        }

        public static string GLOBAL_STRING_UNITS_DensityVehPerMile
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_UNITS_DensityVehPerMile", resourceCulture); }
        }

        public static string GLOBAL_STRING_UNITS_Feet
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_UNITS_Feet", resourceCulture); }
        }

        public static string GLOBAL_STRING_UNITS_FPS
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_UNITS_FPS", resourceCulture); }
        }

        public static string GLOBAL_STRING_UNITS_KM_PER_HOUR
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_UNITS_KM_PER_HOUR", resourceCulture); }
        }

        public static string GLOBAL_STRING_UNITS_Meter
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_UNITS_Meter", resourceCulture); }
        }

        public static string GLOBAL_STRING_UNITS_MILE_PER_HOUR
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_UNITS_MILE_PER_HOUR", resourceCulture); }
        }

        public static string GLOBAL_STRING_UNITS_MilliSecond
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_UNITS_MilliSecond", resourceCulture); }
        }

        public static string GLOBAL_STRING_UNITS_Purcent
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_UNITS_Purcent", resourceCulture); }
        }

        public static string GLOBAL_STRING_UNITS_Second
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_UNITS_Second", resourceCulture); }
        }

        public static string GLOBAL_STRING_UNITS_SPF
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_UNITS_SPF", resourceCulture); }
        }

        public static string GLOBAL_STRING_UNITS_SPS
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_UNITS_SPS", resourceCulture); }
        }

        public static string GLOBAL_STRING_UNITS_VEH_PER_KM
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_UNITS_VEH_PER_KM", resourceCulture); }
        }

        public static string GLOBAL_STRING_UNITS_VEH_PER_MILE
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_UNITS_VEH_PER_MILE", resourceCulture); }
        }

        public static string GLOBAL_STRING_USERLOGIN
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_USERLOGIN", resourceCulture); }
        }

        public static string GLOBAL_STRING_VERSION
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_VERSION", resourceCulture); }
        }

        public static string GLOBAL_STRING_WEB_SERVER
        {
            get { return ResourceManager.GetString("GLOBAL_STRING_WEB_SERVER", resourceCulture); }
        }

        public static string HorizonTime
        {
            get { return ResourceManager.GetString("HorizonTime", resourceCulture); }
        }

        public static string ID_MENU_COMMAND_ACKNOLEDGE
        {
            get { return ResourceManager.GetString("ID_MENU_COMMAND_ACKNOLEDGE", resourceCulture); }
        }

        public static string ID_MENU_COMMAND_ACKNOLEDGE_GLOBAL
        {
            get { return ResourceManager.GetString("ID_MENU_COMMAND_ACKNOLEDGE_GLOBAL", resourceCulture); }
        }

        public static string ID_MENU_COMMAND_ACKNOLEDGE_SELECTED_SEQUENCES
        {
            get { return ResourceManager.GetString("ID_MENU_COMMAND_ACKNOLEDGE_SELECTED_SEQUENCES", resourceCulture); }
        }

        public static string ID_MENU_COMMAND_ACTIVATE_DAI
        {
            get { return ResourceManager.GetString("ID_MENU_COMMAND_ACTIVATE_DAI", resourceCulture); }
        }

        public static string ID_MENU_COMMAND_ARCHIVE_SELECTED_SEQUENCES
        {
            get { return ResourceManager.GetString("ID_MENU_COMMAND_ARCHIVE_SELECTED_SEQUENCES", resourceCulture); }
        }

        public static string ID_MENU_COMMAND_ARCHIVE_SELECTED_VEHICLES
        {
            get { return ResourceManager.GetString("ID_MENU_COMMAND_ARCHIVE_SELECTED_VEHICLES", resourceCulture); }
        }

        public static string ID_MENU_COMMAND_BACKUP
        {
            get { return ResourceManager.GetString("ID_MENU_COMMAND_BACKUP", resourceCulture); }
        }

        public static string ID_MENU_COMMAND_BLACKSCREEN
        {
            get { return ResourceManager.GetString("ID_MENU_COMMAND_BLACKSCREEN", resourceCulture); }
        }

        public static string ID_MENU_COMMAND_CHOOSE_VALUE
        {
            get { return ResourceManager.GetString("ID_MENU_COMMAND_CHOOSE_VALUE", resourceCulture); }
        }

        public static string ID_MENU_COMMAND_CONFIG
        {
            get { return ResourceManager.GetString("ID_MENU_COMMAND_CONFIG", resourceCulture); }
        }

        public static string ID_MENU_COMMAND_DELETE
        {
            get { return ResourceManager.GetString("ID_MENU_COMMAND_DELETE", resourceCulture); }
        }

        public static string ID_MENU_COMMAND_DELETE_BACKUP
        {
            get { return ResourceManager.GetString("ID_MENU_COMMAND_DELETE_BACKUP", resourceCulture); }
        }

        public static string ID_MENU_COMMAND_DELETE_SELECTED_ITEMS
        {
            get { return ResourceManager.GetString("ID_MENU_COMMAND_DELETE_SELECTED_ITEMS", resourceCulture); }
        }

        public static string ID_MENU_COMMAND_DELETE_SELECTED_SEQUENCES
        {
            get { return ResourceManager.GetString("ID_MENU_COMMAND_DELETE_SELECTED_SEQUENCES", resourceCulture); }
        }

        public static string ID_MENU_COMMAND_DELETE_SELECTED_VEHICLES
        {
            get { return ResourceManager.GetString("ID_MENU_COMMAND_DELETE_SELECTED_VEHICLES", resourceCulture); }
        }

        public static string ID_MENU_COMMAND_EXPORT_COMMENTS
        {
            get { return ResourceManager.GetString("ID_MENU_COMMAND_EXPORT_COMMENTS", resourceCulture); }
        }
    }
}
