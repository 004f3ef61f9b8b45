namespace Ralvero.Core.Controls.Languages {
    public partial class Resource {
        
        public static string DLG_CFGMEDIACONFIG_GRAB_FRAME {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_GRAB_FRAME", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_IDENTIFICATION {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_IDENTIFICATION", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_INCIDENT_PARAMETERS {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_INCIDENT_PARAMETERS", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_INCIDENT_TYPES {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_INCIDENT_TYPES", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_INCIDENTS {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_INCIDENTS", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_INVERT_LANE_DIRECTION {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_INVERT_LANE_DIRECTION", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_LANE_ADJACENCIES {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_LANE_ADJACENCIES", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_LANE_TYPES {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_LANE_TYPES", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_LANES {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_LANES", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_LANES_DIRECTION {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_LANES_DIRECTION", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_LANES_PARAMETERS {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_LANES_PARAMETERS", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_LOAD_CONFIG {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_LOAD_CONFIG", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_LOADFROMFILE {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_LOADFROMFILE", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MASK {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MASK", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MEASURE_TYPES {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MEASURE_TYPES", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MEASUREMENTS_PARAMETERS {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MEASUREMENTS_PARAMETERS", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MENUITEM_ADD_LANE_SEGMENT {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MENUITEM_ADD_LANE_SEGMENT", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MENUITEM_ADD_LANE_SEPARATOR {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MENUITEM_ADD_LANE_SEPARATOR", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MENUITEM_DELETE_ALL_LANES {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MENUITEM_DELETE_ALL_LANES", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MENUITEM_DELETE_ALL_MOVINGLINES {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MENUITEM_DELETE_ALL_MOVINGLINES", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MENUITEM_DELETE_MASK {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MENUITEM_DELETE_MASK", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MENUITEM_DELETE_MOVINGLINE {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MENUITEM_DELETE_MOVINGLINE", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MENUITEM_DELETE_SELECTEDLANES {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MENUITEM_DELETE_SELECTEDLANES", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MENUITEM_MODIFY_CURRENTLANE {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MENUITEM_MODIFY_CURRENTLANE", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MENUITEM_MOVE_MASK {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MENUITEM_MOVE_MASK", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MENUITEM_MOVE_SELECTEDLANES {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MENUITEM_MOVE_SELECTEDLANES", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MENUITEM_NEW_GEOMETRY {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MENUITEM_NEW_GEOMETRY", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MENUITEM_NEWLANE {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MENUITEM_NEWLANE", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MENUITEM_SELECT_ALL_LANES {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MENUITEM_SELECT_ALL_LANES", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MENUITEM_SETASCAMERAMOVINGREGION_MASK {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MENUITEM_SETASCAMERAMOVINGREGION_MASK", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MENUITEM_SETASSOILINGREGION_MASK {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MENUITEM_SETASSOILINGREGION_MASK", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MENUITEM_SHRINK_ALL_LANES {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MENUITEM_SHRINK_ALL_LANES", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MENUITEM_VALIDATE_LANE {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MENUITEM_VALIDATE_LANE", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_MOVING_LINES {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_MOVING_LINES", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_PARAMETERS {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_PARAMETERS", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_REDO {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_REDO", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_SAVE_CONFIG {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_SAVE_CONFIG", resourceCulture);
            }
        }
        
        public static string DLG_CFGMEDIACONFIG_UNDO {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_UNDO", resourceCulture);
            }
        }
        
        public static string DLG_CFGMULTICONFIG_DEF_RIGHT {
            get {
                return ResourceManager.GetString("DLG_CFGMULTICONFIG_DEF_RIGHT", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_ADDFILTER {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_ADDFILTER", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_ADDTECHNICALBLOCK {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_ADDTECHNICALBLOCK", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_ADDTRAFFICBLOCK {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_ADDTRAFFICBLOCK", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_APPLY {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_APPLY", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_AVEALARMSCAMERA {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_AVEALARMSCAMERA", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_AVEALARMSDAY {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_AVEALARMSDAY", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_BLOCKS {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_BLOCKS", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_BOOKMARK {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_BOOKMARK", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_CAMERA {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_CAMERA", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_CAMERAS {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_CAMERAS", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_CANCELLING {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_CANCELLING", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_CANCELPROGRESS {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_CANCELPROGRESS", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_CHANGELAYOUT {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_CHANGELAYOUT", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_COLLAPSE {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_COLLAPSE", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_CUMULATEDTIME {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_CUMULATEDTIME", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_DISPLAYING {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_DISPLAYING", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_EQUIPMENT {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_EQUIPMENT", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_ERROR_BOOKMARKNAMEEXIST {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_ERROR_BOOKMARKNAMEEXIST", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_ERROR_CAMERAEQUIPMENT {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_ERROR_CAMERAEQUIPMENT", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_ERROR_CAMERAEQUIPMENTMISSING {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_ERROR_CAMERAEQUIPMENTMISSING", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_ERROR_CAMERAMISSING {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_ERROR_CAMERAMISSING", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_ERROR_CHART {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_ERROR_CHART", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_ERROR_FROMTODATE {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_ERROR_FROMTODATE", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_ERROR_LANEMISSING {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_ERROR_LANEMISSING", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_ERROR_RESOURCES {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_ERROR_RESOURCES", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_ERROR_TRANSFORMATION {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_ERROR_TRANSFORMATION", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_ERROR_TYPEMISSING {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_ERROR_TYPEMISSING", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_EXPAND {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_EXPAND", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_EXPORT {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_EXPORT", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_FACETNAME {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_FACETNAME", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_FACETVALUE {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_FACETVALUE", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_FALSEALARMCAMERA {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_FALSEALARMCAMERA", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_FETCHINGDATA {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_FETCHINGDATA", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_FILTER {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_FILTER", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_FROMTO {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_FROMTO", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_GETINCIDENTS {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_GETINCIDENTS", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_INCIDENTTHRESHOLD {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_INCIDENTTHRESHOLD", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_INCTYPES {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_INCTYPES", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_LANES {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_LANES", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_LASTPERIOD {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_LASTPERIOD", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_NONE {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_NONE", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_OCCURRENCE {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_OCCURRENCE", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_PRINT {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_PRINT", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_REFRESH {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_REFRESH", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_REMOVEBLOCK {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_REMOVEBLOCK", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_SELECTEDCAMERAS {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_SELECTEDCAMERAS", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_SELECTEDEQUIPMENT {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_SELECTEDEQUIPMENT", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_SELECTEDINCTYPES {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_SELECTEDINCTYPES", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_SELECTEDLANES {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_SELECTEDLANES", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_SHOWMAXCURVEMESSAGE {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_SHOWMAXCURVEMESSAGE", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_SPECIFICPERIOD {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_SPECIFICPERIOD", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_TECHNICALINCIDENT {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_TECHNICALINCIDENT", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_TOTALINCIDENTS {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_TOTALINCIDENTS", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_TRAFFICINCIDENT {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_TRAFFICINCIDENT", resourceCulture);
            }
        }
        
        public static string DLG_CMPDASHBOARD_USEACKINCTYPE {
            get {
                return ResourceManager.GetString("DLG_CMPDASHBOARD_USEACKINCTYPE", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_ACTOR {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_ACTOR", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_APPLY {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_APPLY", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_CAMERAID {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_CAMERAID", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_CLEAR {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_CLEAR", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_CODE {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_CODE", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_COMPUTER {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_COMPUTER", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_CORRUPTLINES {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_CORRUPTLINES", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_DATE {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_DATE", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_DATETIMEUTC {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_DATETIMEUTC", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_DATIMELOCAL {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_DATIMELOCAL", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_EQUIPMENT {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_EQUIPMENT", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_EVENTCODE {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_EVENTCODE", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_EVENTTYPE {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_EVENTTYPE", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_EXPORT {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_EXPORT", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_EXPORTINGDATA {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_EXPORTINGDATA", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_FIND {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_FIND", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_FREETEXT {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_FREETEXT", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_FROM {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_FROM", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_GETLOGS {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_GETLOGS", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_LANE {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_LANE", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_LEGENDALARM {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_LEGENDALARM", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_LEGENDERROR {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_LEGENDERROR", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_LEGENDEVENT {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_LEGENDEVENT", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_LEGENDSTATUS {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_LEGENDSTATUS", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_LEVEL {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_LEVEL", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_MATCH {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_MATCH", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_MODULE {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_MODULE", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_MSEC {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_MSEC", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_PRODUCT {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_PRODUCT", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_REFRESH {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_REFRESH", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_SOURCEFILE {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_SOURCEFILE", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_TO {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_TO", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_TYPE {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_TYPE", resourceCulture);
            }
        }
        
        public static string DLG_CMPLOGS_UPTIME {
            get {
                return ResourceManager.GetString("DLG_CMPLOGS_UPTIME", resourceCulture);
            }
        }
        
        public static string DLG_COMPUTERS_COMPUTER_RESET_SPARE {
            get {
                return ResourceManager.GetString("DLG_COMPUTERS_COMPUTER_RESET_SPARE", resourceCulture);
            }
        }
        
        public static string DLG_COMPUTERS_COMPUTER_TYPE {
            get {
                return ResourceManager.GetString("DLG_COMPUTERS_COMPUTER_TYPE", resourceCulture);
            }
        }
        
        public static string DLG_COMPUTERS_HOTSPARE_ADD {
            get {
                return ResourceManager.GetString("DLG_COMPUTERS_HOTSPARE_ADD", resourceCulture);
            }
        }
        
        public static string DLG_COMPUTERS_HOTSPARE_CLEARLIST {
            get {
                return ResourceManager.GetString("DLG_COMPUTERS_HOTSPARE_CLEARLIST", resourceCulture);
            }
        }
        
        public static string DLG_COMPUTERS_HOTSPARE_CONFIGURATION {
            get {
                return ResourceManager.GetString("DLG_COMPUTERS_HOTSPARE_CONFIGURATION", resourceCulture);
            }
        }
        
        public static string DLG_COMPUTERS_HOTSPARE_REMOVE {
            get {
                return ResourceManager.GetString("DLG_COMPUTERS_HOTSPARE_REMOVE", resourceCulture);
            }
        }
        
        public static string DLG_COMPUTERS_HOTSPARE_SWITCH_TO {
            get {
                return ResourceManager.GetString("DLG_COMPUTERS_HOTSPARE_SWITCH_TO", resourceCulture);
            }
        }
        
        public static string DLG_COMPUTERS_STARTUP_WARNING {
            get {
                return ResourceManager.GetString("DLG_COMPUTERS_STARTUP_WARNING", resourceCulture);
            }
        }
        
        public static string DLG_DATEFILTER_FROMTO {
            get {
                return ResourceManager.GetString("DLG_DATEFILTER_FROMTO", resourceCulture);
            }
        }
        
        public static string DLG_DATEFILTER_LASTPERIOD {
            get {
                return ResourceManager.GetString("DLG_DATEFILTER_LASTPERIOD", resourceCulture);
            }
        }
        
        public static string DLG_DATEFILTER_SPECIFICPERIOD {
            get {
                return ResourceManager.GetString("DLG_DATEFILTER_SPECIFICPERIOD", resourceCulture);
            }
        }
        
        public static string DLG_EXPORT_BROWSE {
            get {
                return ResourceManager.GetString("DLG_EXPORT_BROWSE", resourceCulture);
            }
        }
        
        public static string DLG_EXPORT_CLOSE {
            get {
                return ResourceManager.GetString("DLG_EXPORT_CLOSE", resourceCulture);
            }
        }
        
        public static string DLG_EXPORT_ELEMENTSTOEXPORT {
            get {
                return ResourceManager.GetString("DLG_EXPORT_ELEMENTSTOEXPORT", resourceCulture);
            }
        }
        
        public static string DLG_EXPORT_ELEMENTTOEXPORT {
            get {
                return ResourceManager.GetString("DLG_EXPORT_ELEMENTTOEXPORT", resourceCulture);
            }
        }
        
        public static string DLG_EXPORT_FORMEXPORT {
            get {
                return ResourceManager.GetString("DLG_EXPORT_FORMEXPORT", resourceCulture);
            }
        }
        
        public static string DLG_EXPORT_ONEFILERECORD {
            get {
                return ResourceManager.GetString("DLG_EXPORT_ONEFILERECORD", resourceCulture);
            }
        }
        
        public static string DLG_EXPORT_START {
            get {
                return ResourceManager.GetString("DLG_EXPORT_START", resourceCulture);
            }
        }
        
        public static string DLG_EXPORT_STOP {
            get {
                return ResourceManager.GetString("DLG_EXPORT_STOP", resourceCulture);
            }
        }
        
        public static string DLG_EXPORT_TOEXPORT {
            get {
                return ResourceManager.GetString("DLG_EXPORT_TOEXPORT", resourceCulture);
            }
        }
        
        public static string DLG_FORMPDFEXPORT_CLOSE {
            get {
                return ResourceManager.GetString("DLG_FORMPDFEXPORT_CLOSE", resourceCulture);
            }
        }
        
        public static string DLG_FORMPDFEXPORT_RT_FILTERHEADER {
            get {
                return ResourceManager.GetString("DLG_FORMPDFEXPORT_RT_FILTERHEADER", resourceCulture);
            }
        }
        
        public static string DLG_FORMPDFEXPORT_RT_LISTHEADER {
            get {
                return ResourceManager.GetString("DLG_FORMPDFEXPORT_RT_LISTHEADER", resourceCulture);
            }
        }
        
        public static string DLG_FORMPDFEXPORT_RT_NOFILTER {
            get {
                return ResourceManager.GetString("DLG_FORMPDFEXPORT_RT_NOFILTER", resourceCulture);
            }
        }
    }
}
