namespace Ralvero.Core.Controls.Languages {
    /// <summary>
    ///   Classe de ressource fortement typée destinée, entre autres s, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    public partial class Resource {

        public static string ID_MENU_COMMAND_EXPORT_NOTES {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_EXPORT_NOTES", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_EXPORT_SELECTED_SEQUENCES {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_EXPORT_SELECTED_SEQUENCES", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_FILTER_AND_SORT {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_FILTER_AND_SORT", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_GOTOCAMERABYID {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_GOTOCAMERABYID", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_GOTOCAMERABYNAME {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_GOTOCAMERABYNAME", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_IMPORT_COMMENTS {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_IMPORT_COMMENTS", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_IMPORT_NOTES {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_IMPORT_NOTES", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_INHIBIT_DAI {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_INHIBIT_DAI", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_LOAD_FROM_SERVER {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_LOAD_FROM_SERVER", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_MODIFY {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_MODIFY", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_NEW {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_NEW", resourceCulture);
            }
        }

        public static string ID_MENU_COMMAND_PERMANENTRECORDING {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_PERMANENTRECORDING", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_PLAY_SELECTED_SEQUENCES {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_PLAY_SELECTED_SEQUENCES", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_PLAYDEMO_SELECTED_SEQUENCES {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_PLAYDEMO_SELECTED_SEQUENCES", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_REFRESH {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_REFRESH", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_RESTORE {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_RESTORE", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_RESTORE_EQUIPMENT {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_RESTORE_EQUIPMENT", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_SAVE {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_SAVE", resourceCulture);
            }
        }

        public static string ID_MENU_COMMAND_SAVE_SETTING_TOSERVER {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_SAVE_SETTING_TOSERVER", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_SAVETOFILE {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_SAVETOFILE", resourceCulture);
            }
        }

        public static string ID_MENU_COMMAND_SELECT_IMAGE {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_SELECT_IMAGE", resourceCulture);
            }
        }

        public static string ID_MENU_COMMAND_START_USER {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_START_USER", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_STOP_USER {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_STOP_USER", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_SYNC_SEQFOLDER {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_SYNC_SEQFOLDER", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_SYNC_TIME {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_SYNC_TIME", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_SYNCHRONIZE_BACKUP {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_SYNCHRONIZE_BACKUP", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_UNARCHIVE_SELECTED_SEQUENCES {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_UNARCHIVE_SELECTED_SEQUENCES", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_UNARCHIVE_SELECTED_VEHICLES {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_UNARCHIVE_SELECTED_VEHICLES", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_VIEW_SEQUENCE_RECORDING {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_VIEW_SEQUENCE_RECORDING", resourceCulture);
            }
        }
        
        public static string ID_MENU_COMMAND_VIEW_VIDEOLIVE {
            get {
                return ResourceManager.GetString("ID_MENU_COMMAND_VIEW_VIDEOLIVE", resourceCulture);
            }
        }
        
        public static string LINK {
            get {
                return ResourceManager.GetString("LINK", resourceCulture);
            }
        }
        
        public static string Link_AvailableSpaceDelay {
            get {
                return ResourceManager.GetString("Link_AvailableSpaceDelay", resourceCulture);
            }
        }
        
        public static string Link_AvailableSpaceExtend {
            get {
                return ResourceManager.GetString("Link_AvailableSpaceExtend", resourceCulture);
            }
        }
        
        public static string Link_AvailableSpaceThres {
            get {
                return ResourceManager.GetString("Link_AvailableSpaceThres", resourceCulture);
            }
        }
        
        public static string Link_FluidHorizon {
            get {
                return ResourceManager.GetString("Link_FluidHorizon", resourceCulture);
            }
        }
        
        public static string Link_FluidThres {
            get {
                return ResourceManager.GetString("Link_FluidThres", resourceCulture);
            }
        }
        
        public static string Link_FluidTime {
            get {
                return ResourceManager.GetString("Link_FluidTime", resourceCulture);
            }
        }

        public static string Link_LowerFluidTime {
            get {
                return ResourceManager.GetString("Link_LowerFluidTime", resourceCulture);
            }
        }
        
        public static string Link_LowerSatThres {
            get {
                return ResourceManager.GetString("Link_LowerSatThres", resourceCulture);
            }
        }
        
        public static string Link_LowerSatTime {
            get {
                return ResourceManager.GetString("Link_LowerSatTime", resourceCulture);
            }
        }
        
        public static string Link_OccThres {
            get {
                return ResourceManager.GetString("Link_OccThres", resourceCulture);
            }
        }
        
        public static string Link_OccTime {
            get {
                return ResourceManager.GetString("Link_OccTime", resourceCulture);
            }
        }
        
        public static string Link_SatHorizon {
            get {
                return ResourceManager.GetString("Link_SatHorizon", resourceCulture);
            }
        }
        
        public static string Link_SatThres1 {
            get {
                return ResourceManager.GetString("Link_SatThres1", resourceCulture);
            }
        }
        
        public static string Link_SatThres2 {
            get {
                return ResourceManager.GetString("Link_SatThres2", resourceCulture);
            }
        }
        
        public static string Link_SatTime1 {
            get {
                return ResourceManager.GetString("Link_SatTime1", resourceCulture);
            }
        }

        public static string Link_SatTime2 {
            get {
                return ResourceManager.GetString("Link_SatTime2", resourceCulture);
            }
        }
        
        public static string Link_UpperFluidThres {
            get {
                return ResourceManager.GetString("Link_UpperFluidThres", resourceCulture);
            }
        }
        
        public static string Link_UpperFluidTime {
            get {
                return ResourceManager.GetString("Link_UpperFluidTime", resourceCulture);
            }
        }
        
        public static string Link_UpperSatThres {
            get {
                return ResourceManager.GetString("Link_UpperSatThres", resourceCulture);
            }
        }
        
        public static string Link_UpperSatTime {
            get {
                return ResourceManager.GetString("Link_UpperSatTime", resourceCulture);
            }
        }
        
        public static string PLAYER24_BAD_EXTRACT_LENGTH {
            get {
                return ResourceManager.GetString("PLAYER24_BAD_EXTRACT_LENGTH", resourceCulture);
            }
        }
        
        public static string PLAYER24_BAD_START_END_TIME {
            get {
                return ResourceManager.GetString("PLAYER24_BAD_START_END_TIME", resourceCulture);
            }
        }

        public static string PLAYER24_CONVERT {
            get {
                return ResourceManager.GetString("PLAYER24_CONVERT", resourceCulture);
            }
        }
        
        public static string PLAYER24_COPY {
            get {
                return ResourceManager.GetString("PLAYER24_COPY", resourceCulture);
            }
        }
        
        public static string PLAYER24_DESTFOLDER {
            get {
                return ResourceManager.GetString("PLAYER24_DESTFOLDER", resourceCulture);
            }
        }
        
        public static string PLAYER24_EXTRACT {
            get {
                return ResourceManager.GetString("PLAYER24_EXTRACT", resourceCulture);
            }
        }
        
        public static string PLAYER24_EXTRACT_FROM {
            get {
                return ResourceManager.GetString("PLAYER24_EXTRACT_FROM", resourceCulture);
            }
        }
        
        public static string PLAYER24_EXTRACT_TO {
            get {
                return ResourceManager.GetString("PLAYER24_EXTRACT_TO", resourceCulture);
            }
        }
        
        public static string PresenceAtBar {
            get {
                return ResourceManager.GetString("PresenceAtBar", resourceCulture);
            }
        }
        
        public static string SaturatedLink {
            get {
                return ResourceManager.GetString("SaturatedLink", resourceCulture);
            }
        }
        
        public static string StopAtBar {
            get {
                return ResourceManager.GetString("StopAtBar", resourceCulture);
            }
        }
        
        public static string WEB_EQUIP_LASTUPDATE {
            get {
                return ResourceManager.GetString("WEB_EQUIP_LASTUPDATE", resourceCulture);
            }
        }
        
        public static string WEB_EQUIP_NUMBEREQUIPMENT {
            get {
                return ResourceManager.GetString("WEB_EQUIP_NUMBEREQUIPMENT", resourceCulture);
            }
        }
        
        public static string WEB_EQUIP_REFRESH {
            get {
                return ResourceManager.GetString("WEB_EQUIP_REFRESH", resourceCulture);
            }
        }
        
        public static string WEB_INCIDENT_LASTUPDATE {
            get {
                return ResourceManager.GetString("WEB_INCIDENT_LASTUPDATE", resourceCulture);
            }
        }
        
        public static string WEB_INCIDENT_NUMBERINC {
            get {
                return ResourceManager.GetString("WEB_INCIDENT_NUMBERINC", resourceCulture);
            }
        }
        
        public static string WEB_INCIDENT_REFRESH {
            get {
                return ResourceManager.GetString("WEB_INCIDENT_REFRESH", resourceCulture);
            }
        }
        
        public static string WEB_LOGIN_DAYS {
            get {
                return ResourceManager.GetString("WEB_LOGIN_DAYS", resourceCulture);
            }
        }
        
        public static string WEB_LOGIN_INTROUSERNAME {
            get {
                return ResourceManager.GetString("WEB_LOGIN_INTROUSERNAME", resourceCulture);
            }
        }
        
        public static string WEB_LOGIN_LICENSE {
            get {
                return ResourceManager.GetString("WEB_LOGIN_LICENSE", resourceCulture);
            }
        }
        
        public static string WEB_LOGIN_LICENSEUNKOWN {
            get {
                return ResourceManager.GetString("WEB_LOGIN_LICENSEUNKOWN", resourceCulture);
            }
        }

        public static string WEB_LOGIN_LOGOUT {
            get {
                return ResourceManager.GetString("WEB_LOGIN_LOGOUT", resourceCulture);
            }
        }
        
        public static string WEB_LOGIN_PASSWORD {
            get {
                return ResourceManager.GetString("WEB_LOGIN_PASSWORD", resourceCulture);
            }
        }
        
        public static string WEB_LOGIN_REMEMBERPASSWORD {
            get {
                return ResourceManager.GetString("WEB_LOGIN_REMEMBERPASSWORD", resourceCulture);
            }
        }
        
        public static string WEB_LOGIN_UNKOWN {
            get {
                return ResourceManager.GetString("WEB_LOGIN_UNKOWN", resourceCulture);
            }
        }
        
        public static string WEB_LOGIN_USERNAME {
            get {
                return ResourceManager.GetString("WEB_LOGIN_USERNAME", resourceCulture);
            }
        }
        
        public static string WEB_LOGIN_VERSION {
            get {
                return ResourceManager.GetString("WEB_LOGIN_VERSION", resourceCulture);
            }
        }
        
        public static string WEB_LOGIN_VERSIONUNKOWN {
            get {
                return ResourceManager.GetString("WEB_LOGIN_VERSIONUNKOWN", resourceCulture);
            }
        }
        
        public static string WEB_LOGIN_WELCOME {
            get {
                return ResourceManager.GetString("WEB_LOGIN_WELCOME", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_CANCEL {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_CANCEL", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_DATAMERGE_ASSIGNDELAY {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_DATAMERGE_ASSIGNDELAY", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_DATAMERGE_HEADER {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_DATAMERGE_HEADER", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_EQUIPMENT {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_EQUIPMENT", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_GEN_ANIMATETHUMBNAILS {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_GEN_ANIMATETHUMBNAILS", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_GEN_CAMERAID {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_GEN_CAMERAID", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_GEN_CAMERANAME {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_GEN_CAMERANAME", resourceCulture);
            }
        }

        public static string WEB_LPRCLASSIF_GEN_CONTEXTIMAGE {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_GEN_CONTEXTIMAGE", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_GEN_HEADER {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_GEN_HEADER", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_GEN_LANEID {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_GEN_LANEID", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_GEN_ORIENTATION {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_GEN_ORIENTATION", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_INCIDENT_DURATION {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_INCIDENT_DURATION", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_INCIDENT_ENABLEHEADWAYCTRL {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_INCIDENT_ENABLEHEADWAYCTRL", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_INCIDENT_ENABLEOVERSPEEDCTRL {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_INCIDENT_ENABLEOVERSPEEDCTRL", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_INCIDENT_HEADER {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_INCIDENT_HEADER", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_INCIDENT_LIGHTVEHMINHEADWAY {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_INCIDENT_LIGHTVEHMINHEADWAY", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_INCIDENT_LIGHTVEHSPEEDLIMIT {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_INCIDENT_LIGHTVEHSPEEDLIMIT", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_INCIDENT_MAXSPEED {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_INCIDENT_MAXSPEED", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_INCIDENT_MINCLASSIFCONFI {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_INCIDENT_MINCLASSIFCONFI", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_INCIDENT_MINLPRCONFI {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_INCIDENT_MINLPRCONFI", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_INCIDENT_MINSPEED {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_INCIDENT_MINSPEED", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_INCIDENT_MIXEDINCNAME {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_INCIDENT_MIXEDINCNAME", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_INCIDENT_TOOCLOSEINCNAME {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_INCIDENT_TOOCLOSEINCNAME", resourceCulture);
            }
        }

        public static string WEB_LPRCLASSIF_INCIDENT_TOOFASTINCNAME {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_INCIDENT_TOOFASTINCNAME", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_INCIDENT_TRUCKSMINHEADWAY {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_INCIDENT_TRUCKSMINHEADWAY", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_INCIDENT_TRUCKSPEEDLIMIT {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_INCIDENT_TRUCKSPEEDLIMIT", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_SAVE {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_SAVE", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_SAVE_SUCCESSFUL {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_SAVE_SUCCESSFUL", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_SENSOR_CLASSIFHEADER {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_SENSOR_CLASSIFHEADER", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_SENSOR_COMMANDPORT {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_SENSOR_COMMANDPORT", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_SENSOR_CONTEXTHEADER {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_SENSOR_CONTEXTHEADER", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_SENSOR_ENABLE_CLASSIF {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_SENSOR_ENABLE_CLASSIF", resourceCulture);
            }
        }

        public static string WEB_LPRCLASSIF_SENSOR_ENABLE_CONTEXT {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_SENSOR_ENABLE_CONTEXT", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_SENSOR_ENABLE_LPR {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_SENSOR_ENABLE_LPR", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_SENSOR_IPADDRESS {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_SENSOR_IPADDRESS", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_SENSOR_LPRHEADER {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_SENSOR_LPRHEADER", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_SENSOR_STREAMPORT {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_SENSOR_STREAMPORT", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_SENSOR_TIMEPORT {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_SENSOR_TIMEPORT", resourceCulture);
            }
        }
        
        public static string WEB_LPRCLASSIF_TYPE {
            get {
                return ResourceManager.GetString("WEB_LPRCLASSIF_TYPE", resourceCulture);
            }
        }
        
        public static string WEB_MASTER_MENU_EQUIPMENT {
            get {
                return ResourceManager.GetString("WEB_MASTER_MENU_EQUIPMENT", resourceCulture);
            }
        }
        
        public static string WEB_MASTER_MENU_INCIDENT {
            get {
                return ResourceManager.GetString("WEB_MASTER_MENU_INCIDENT", resourceCulture);
            }
        }
        
        public static string WEB_MASTER_MENU_SETTINGS {
            get {
                return ResourceManager.GetString("WEB_MASTER_MENU_SETTINGS", resourceCulture);
            }
        }

        public static string WEB_MASTER_MENU_STATISTICS {
            get {
                return ResourceManager.GetString("WEB_MASTER_MENU_STATISTICS", resourceCulture);
            }
        }
        
        public static string WEB_MASTER_MENU_VEHICLE {
            get {
                return ResourceManager.GetString("WEB_MASTER_MENU_VEHICLE", resourceCulture);
            }
        }
        
        public static string WEB_MASTER_PROCESSINGTIME {
            get {
                return ResourceManager.GetString("WEB_MASTER_PROCESSINGTIME", resourceCulture);
            }
        }
        
        public static string WEB_SETTINGS_CANCEL {
            get {
                return ResourceManager.GetString("WEB_SETTINGS_CANCEL", resourceCulture);
            }
        }
        
        public static string WEB_SETTINGS_ERROR_NOEQUIPSETTINGS {
            get {
                return ResourceManager.GetString("WEB_SETTINGS_ERROR_NOEQUIPSETTINGS", resourceCulture);
            }
        }
        
        public static string WEB_SETTINGS_ERROR_RANGE {
            get {
                return ResourceManager.GetString("WEB_SETTINGS_ERROR_RANGE", resourceCulture);
            }
        }
        
        public static string WEB_SETTINGS_ERROR_TYPEINT {
            get {
                return ResourceManager.GetString("WEB_SETTINGS_ERROR_TYPEINT", resourceCulture);
            }
        }
        
        public static string WEB_SETTINGS_SAVE {
            get {
                return ResourceManager.GetString("WEB_SETTINGS_SAVE", resourceCulture);
            }
        }
        
        public static string WEB_SETTINGS_SAVE_SUCCESSFUL {
            get {
                return ResourceManager.GetString("WEB_SETTINGS_SAVE_SUCCESSFUL", resourceCulture);
            }
        }
        
        public static string WEB_STATS_CAMERA {
            get {
                return ResourceManager.GetString("WEB_STATS_CAMERA", resourceCulture);
            }
        }
        
        public static string WEB_STATS_DATERANGE {
            get {
                return ResourceManager.GetString("WEB_STATS_DATERANGE", resourceCulture);
            }
        }
        
        public static string WEB_STATS_DATERANGEERROR {
            get {
                return ResourceManager.GetString("WEB_STATS_DATERANGEERROR", resourceCulture);
            }
        }
        
        public static string WEB_STATS_EVENTRATIO {
            get {
                return ResourceManager.GetString("WEB_STATS_EVENTRATIO", resourceCulture);
            }
        }
        
        public static string WEB_STATS_FROM {
            get {
                return ResourceManager.GetString("WEB_STATS_FROM", resourceCulture);
            }
        }
        
        public static string WEB_STATS_LASTDAY {
            get {
                return ResourceManager.GetString("WEB_STATS_LASTDAY", resourceCulture);
            }
        }
        
        public static string WEB_STATS_LASTHOUR {
            get {
                return ResourceManager.GetString("WEB_STATS_LASTHOUR", resourceCulture);
            }
        }
        
        public static string WEB_STATS_LASTUPDATE {
            get {
                return ResourceManager.GetString("WEB_STATS_LASTUPDATE", resourceCulture);
            }
        }
        
        public static string WEB_STATS_NUMLIGHTVEHICLES {
            get {
                return ResourceManager.GetString("WEB_STATS_NUMLIGHTVEHICLES", resourceCulture);
            }
        }
        
        public static string WEB_STATS_NUMTOOCLOSEINC {
            get {
                return ResourceManager.GetString("WEB_STATS_NUMTOOCLOSEINC", resourceCulture);
            }
        }
        
        public static string WEB_STATS_NUMTOOFASTCLOSEINC {
            get {
                return ResourceManager.GetString("WEB_STATS_NUMTOOFASTCLOSEINC", resourceCulture);
            }
        }
        
        public static string WEB_STATS_NUMTOOFASTINC {
            get {
                return ResourceManager.GetString("WEB_STATS_NUMTOOFASTINC", resourceCulture);
            }
        }
        
        public static string WEB_STATS_NUMTRUCKS {
            get {
                return ResourceManager.GetString("WEB_STATS_NUMTRUCKS", resourceCulture);
            }
        }
        
        public static string WEB_STATS_REFRESH {
            get {
                return ResourceManager.GetString("WEB_STATS_REFRESH", resourceCulture);
            }
        }
        
        public static string WEB_STATS_TO {
            get {
                return ResourceManager.GetString("WEB_STATS_TO", resourceCulture);
            }
        }
        
        public static string WEB_STATS_TOTAL {
            get {
                return ResourceManager.GetString("WEB_STATS_TOTAL", resourceCulture);
            }
        }
        
        public static string WEB_VEHICLE_LASTUPDATE {
            get {
                return ResourceManager.GetString("WEB_VEHICLE_LASTUPDATE", resourceCulture);
            }
        }
        
        public static string WEB_VEHICLE_NUMBERVEHICLES {
            get {
                return ResourceManager.GetString("WEB_VEHICLE_NUMBERVEHICLES", resourceCulture);
            }
        }
        
        public static string WEB_VEHICLE_REFRESH {
            get {
                return ResourceManager.GetString("WEB_VEHICLE_REFRESH", resourceCulture);
            }
        }
        
        public static string WEB_VMS_ALARMHEADER {
            get {
                return ResourceManager.GetString("WEB_VMS_ALARMHEADER", resourceCulture);
            }
        }
        
        public static string WEB_VMS_ALARMTEXT1 {
            get {
                return ResourceManager.GetString("WEB_VMS_ALARMTEXT1", resourceCulture);
            }
        }
        
        public static string WEB_VMS_ALARMTEXT2 {
            get {
                return ResourceManager.GetString("WEB_VMS_ALARMTEXT2", resourceCulture);
            }
        }
        
        public static string WEB_VMS_ALARMTEXT3 {
            get {
                return ResourceManager.GetString("WEB_VMS_ALARMTEXT3", resourceCulture);
            }
        }
        
        public static string WEB_VMS_BAUDRATE {
            get {
                return ResourceManager.GetString("WEB_VMS_BAUDRATE", resourceCulture);
            }
        }

        public static string WEB_VMS_CANCEL {
            get {
                return ResourceManager.GetString("WEB_VMS_CANCEL", resourceCulture);
            }
        }
        
        public static string WEB_VMS_COM {
            get {
                return ResourceManager.GetString("WEB_VMS_COM", resourceCulture);
            }
        }
        
        public static string WEB_VMS_COMHEADER {
            get {
                return ResourceManager.GetString("WEB_VMS_COMHEADER", resourceCulture);
            }
        }
        
        public static string WEB_VMS_CUSTOMTYPE {
            get {
                return ResourceManager.GetString("WEB_VMS_CUSTOMTYPE", resourceCulture);
            }
        }
        
        public static string WEB_VMS_DEFAULTTEXT1 {
            get {
                return ResourceManager.GetString("WEB_VMS_DEFAULTTEXT1", resourceCulture);
            }
        }
        
        public static string WEB_VMS_DEFAULTTEXT2 {
            get {
                return ResourceManager.GetString("WEB_VMS_DEFAULTTEXT2", resourceCulture);
            }
        }
        
        public static string WEB_VMS_DEFAULTTEXT3 {
            get {
                return ResourceManager.GetString("WEB_VMS_DEFAULTTEXT3", resourceCulture);
            }
        }
        
        public static string WEB_VMS_DEFAULTTEXTRETURN {
            get {
                return ResourceManager.GetString("WEB_VMS_DEFAULTTEXTRETURN", resourceCulture);
            }
        }
        
        public static string WEB_VMS_DISPLAYEDTEXT {
            get {
                return ResourceManager.GetString("WEB_VMS_DISPLAYEDTEXT", resourceCulture);
            }
        }
        
        public static string WEB_VMS_IDPASSWORD {
            get {
                return ResourceManager.GetString("WEB_VMS_IDPASSWORD", resourceCulture);
            }
        }
        
        public static string WEB_VMS_LCRHEADER {
            get {
                return ResourceManager.GetString("WEB_VMS_LCRHEADER", resourceCulture);
            }
        }
        
        public static string WEB_VMS_MODEL {
            get {
                return ResourceManager.GetString("WEB_VMS_MODEL", resourceCulture);
            }
        }
        
        public static string WEB_VMS_RGS {
            get {
                return ResourceManager.GetString("WEB_VMS_RGS", resourceCulture);
            }
        }
    }
}
