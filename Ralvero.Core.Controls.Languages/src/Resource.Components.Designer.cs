namespace Ralvero.Core.Controls.Languages {
    public partial class Resource {

        public static string CMP_INCLIST_HIDE_INC_ACKEDFA {
            get {
                return ResourceManager.GetString("CMP_INCLIST_HIDE_INC_ACKEDFA", resourceCulture);
            }
        }
        
        public static string CMP_INCLIST_HIDE_INC_NACKED {
            get {
                return ResourceManager.GetString("CMP_INCLIST_HIDE_INC_NACKED", resourceCulture);
            }
        }
        
        public static string CMP_INCLIST_HIDE_INC_ONGOING {
            get {
                return ResourceManager.GetString("CMP_INCLIST_HIDE_INC_ONGOING", resourceCulture);
            }
        }
        
        public static string CMP_INCLIST_HIDE_INC_TERMINATED {
            get {
                return ResourceManager.GetString("CMP_INCLIST_HIDE_INC_TERMINATED", resourceCulture);
            }
        }
        
        public static string CMP_INCLIST_HIDE_OFFENSE {
            get {
                return ResourceManager.GetString("CMP_INCLIST_HIDE_OFFENSE", resourceCulture);
            }
        }
        
        public static string CMP_INCLIST_HIDE_RECORD {
            get {
                return ResourceManager.GetString("CMP_INCLIST_HIDE_RECORD", resourceCulture);
            }
        }
        
        public static string CMP_INCLIST_HIDE_TECHNICAL {
            get {
                return ResourceManager.GetString("CMP_INCLIST_HIDE_TECHNICAL", resourceCulture);
            }
        }
        
        public static string CMP_INCLIST_HIDE_TRAFFIC {
            get {
                return ResourceManager.GetString("CMP_INCLIST_HIDE_TRAFFIC", resourceCulture);
            }
        }
        
        public static string CMP_INCLIST_INCIDENTREPORT {
            get {
                return ResourceManager.GetString("CMP_INCLIST_INCIDENTREPORT", resourceCulture);
            }
        }
        
        public static string CMP_INCLIST_MANUALENDINC {
            get {
                return ResourceManager.GetString("CMP_INCLIST_MANUALENDINC", resourceCulture);
            }
        }
        
        public static string CMP_LAPI_CONFIG {
            get {
                return ResourceManager.GetString("CMP_LAPI_CONFIG", resourceCulture);
            }
        }
        
        public static string CMP_LAPI_DETAIL {
            get {
                return ResourceManager.GetString("CMP_LAPI_DETAIL", resourceCulture);
            }
        }
        
        public static string CMP_LAPI_DIRECTION {
            get {
                return ResourceManager.GetString("CMP_LAPI_DIRECTION", resourceCulture);
            }
        }
        
        public static string CMP_LAPI_DRE {
            get {
                return ResourceManager.GetString("CMP_LAPI_DRE", resourceCulture);
            }
        }
        
        public static string CMP_LAPI_FIRMWARE {
            get {
                return ResourceManager.GetString("CMP_LAPI_FIRMWARE", resourceCulture);
            }
        }
        
        public static string CMP_LAPI_GANTRY {
            get {
                return ResourceManager.GetString("CMP_LAPI_GANTRY", resourceCulture);
            }
        }
        
        public static string CMP_LAPI_KP {
            get {
                return ResourceManager.GetString("CMP_LAPI_KP", resourceCulture);
            }
        }
        
        public static string CMP_LAPI_LANE {
            get {
                return ResourceManager.GetString("CMP_LAPI_LANE", resourceCulture);
            }
        }
        
        public static string CMP_LAPI_OCR {
            get {
                return ResourceManager.GetString("CMP_LAPI_OCR", resourceCulture);
            }
        }
        
        public static string CMP_LAPI_ROAD {
            get {
                return ResourceManager.GetString("CMP_LAPI_ROAD", resourceCulture);
            }
        }
        
        public static string CMP_LAPI_SENSOR {
            get {
                return ResourceManager.GetString("CMP_LAPI_SENSOR", resourceCulture);
            }
        }
        
        public static string CMP_LAPI_SITE {
            get {
                return ResourceManager.GetString("CMP_LAPI_SITE", resourceCulture);
            }
        }
        
        public static string CMP_LAPI_SITEGROUP {
            get {
                return ResourceManager.GetString("CMP_LAPI_SITEGROUP", resourceCulture);
            }
        }
        
        public static string CMP_LAPI_STATE {
            get {
                return ResourceManager.GetString("CMP_LAPI_STATE", resourceCulture);
            }
        }
        
        public static string CMP_LAPI_UG {
            get {
                return ResourceManager.GetString("CMP_LAPI_UG", resourceCulture);
            }
        }
        
        public static string CMP_LAPI_VERSION {
            get {
                return ResourceManager.GetString("CMP_LAPI_VERSION", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_ADDBLOCK {
            get {
                return ResourceManager.GetString("CMP_MEASURE_ADDBLOCK", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_ADDFILTERS {
            get {
                return ResourceManager.GetString("CMP_MEASURE_ADDFILTERS", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_ALLTEXT {
            get {
                return ResourceManager.GetString("CMP_MEASURE_ALLTEXT", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_APPLY {
            get {
                return ResourceManager.GetString("CMP_MEASURE_APPLY", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_BOOKMARK {
            get {
                return ResourceManager.GetString("CMP_MEASURE_BOOKMARK", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_CAMERAS {
            get {
                return ResourceManager.GetString("CMP_MEASURE_CAMERAS", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_CANCELDISPLAY {
            get {
                return ResourceManager.GetString("CMP_MEASURE_CANCELDISPLAY", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_CANCELEXPORT {
            get {
                return ResourceManager.GetString("CMP_MEASURE_CANCELEXPORT", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_CANCELRETRIEVE {
            get {
                return ResourceManager.GetString("CMP_MEASURE_CANCELRETRIEVE", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_CHANGELAYOUT {
            get {
                return ResourceManager.GetString("CMP_MEASURE_CHANGELAYOUT", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_COLLAPSEFILTER {
            get {
                return ResourceManager.GetString("CMP_MEASURE_COLLAPSEFILTER", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_CSVEXPORT {
            get {
                return ResourceManager.GetString("CMP_MEASURE_CSVEXPORT", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_DATETIME {
            get {
                return ResourceManager.GetString("CMP_MEASURE_DATETIME", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_DATETIMEUTC {
            get {
                return ResourceManager.GetString("CMP_MEASURE_DATETIMEUTC", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_DISPLAYDATAPROGRESS {
            get {
                return ResourceManager.GetString("CMP_MEASURE_DISPLAYDATAPROGRESS", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_ERROR_BOOKMARKNAMEEXIST {
            get {
                return ResourceManager.GetString("CMP_MEASURE_ERROR_BOOKMARKNAMEEXIST", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_ERROR_CHART {
            get {
                return ResourceManager.GetString("CMP_MEASURE_ERROR_CHART", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_ERROR_EXPORT {
            get {
                return ResourceManager.GetString("CMP_MEASURE_ERROR_EXPORT", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_ERROR_FROMTODATE {
            get {
                return ResourceManager.GetString("CMP_MEASURE_ERROR_FROMTODATE", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_ERROR_GRID {
            get {
                return ResourceManager.GetString("CMP_MEASURE_ERROR_GRID", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_ERROR_MISSINGCAMERA {
            get {
                return ResourceManager.GetString("CMP_MEASURE_ERROR_MISSINGCAMERA", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_ERROR_MISSINGLANE {
            get {
                return ResourceManager.GetString("CMP_MEASURE_ERROR_MISSINGLANE", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_ERROR_MISSINGMEASURETYPE {
            get {
                return ResourceManager.GetString("CMP_MEASURE_ERROR_MISSINGMEASURETYPE", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_ERROR_NODATA {
            get {
                return ResourceManager.GetString("CMP_MEASURE_ERROR_NODATA", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_ERROR_RESOURCES {
            get {
                return ResourceManager.GetString("CMP_MEASURE_ERROR_RESOURCES", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_ERROR_TRANSFORMATION {
            get {
                return ResourceManager.GetString("CMP_MEASURE_ERROR_TRANSFORMATION", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_EXPANDFILTER {
            get {
                return ResourceManager.GetString("CMP_MEASURE_EXPANDFILTER", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_EXPORTCANCELLED {
            get {
                return ResourceManager.GetString("CMP_MEASURE_EXPORTCANCELLED", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_EXPORTFAILED {
            get {
                return ResourceManager.GetString("CMP_MEASURE_EXPORTFAILED", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_EXPORTOFFLINE {
            get {
                return ResourceManager.GetString("CMP_MEASURE_EXPORTOFFLINE", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_EXPORTSUCCESS {
            get {
                return ResourceManager.GetString("CMP_MEASURE_EXPORTSUCCESS", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_FACETNAME {
            get {
                return ResourceManager.GetString("CMP_MEASURE_FACETNAME", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_FACETVALUE {
            get {
                return ResourceManager.GetString("CMP_MEASURE_FACETVALUE", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_FORMADDFILTERITEM {
            get {
                return ResourceManager.GetString("CMP_MEASURE_FORMADDFILTERITEM", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_FORMEXPORT {
            get {
                return ResourceManager.GetString("CMP_MEASURE_FORMEXPORT", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_FORMEXPORTOFFLINE {
            get {
                return ResourceManager.GetString("CMP_MEASURE_FORMEXPORTOFFLINE", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_FORMMEASUREBOOKMARK {
            get {
                return ResourceManager.GetString("CMP_MEASURE_FORMMEASUREBOOKMARK", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_FROMTO {
            get {
                return ResourceManager.GetString("CMP_MEASURE_FROMTO", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_LANES {
            get {
                return ResourceManager.GetString("CMP_MEASURE_LANES", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_LASTPERIOD {
            get {
                return ResourceManager.GetString("CMP_MEASURE_LASTPERIOD", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_MAXMEASURE {
            get {
                return ResourceManager.GetString("CMP_MEASURE_MAXMEASURE", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_MEASURETYPE {
            get {
                return ResourceManager.GetString("CMP_MEASURE_MEASURETYPE", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_PERIOD {
            get {
                return ResourceManager.GetString("CMP_MEASURE_PERIOD", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_PERIODSTRING {
            get {
                return ResourceManager.GetString("CMP_MEASURE_PERIODSTRING", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_PRINTMEASURE {
            get {
                return ResourceManager.GetString("CMP_MEASURE_PRINTMEASURE", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_PROGRESSFILTER {
            get {
                return ResourceManager.GetString("CMP_MEASURE_PROGRESSFILTER", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_PROGRESSTRANSFORM {
            get {
                return ResourceManager.GetString("CMP_MEASURE_PROGRESSTRANSFORM", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_REFRESHMEASURE {
            get {
                return ResourceManager.GetString("CMP_MEASURE_REFRESHMEASURE", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_REMOVEBLOCK {
            get {
                return ResourceManager.GetString("CMP_MEASURE_REMOVEBLOCK", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_REMOVEBOOKMARK {
            get {
                return ResourceManager.GetString("CMP_MEASURE_REMOVEBOOKMARK", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_RETRIEVEDATAPROGRESS {
            get {
                return ResourceManager.GetString("CMP_MEASURE_RETRIEVEDATAPROGRESS", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_ROUTES {
            get {
                return ResourceManager.GetString("CMP_MEASURE_ROUTES", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_SAVETOPDF {
            get {
                return ResourceManager.GetString("CMP_MEASURE_SAVETOPDF", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_SELECTEDCAMERAS {
            get {
                return ResourceManager.GetString("CMP_MEASURE_SELECTEDCAMERAS", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_SELECTEDLANES {
            get {
                return ResourceManager.GetString("CMP_MEASURE_SELECTEDLANES", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_SELECTEDTYPES {
            get {
                return ResourceManager.GetString("CMP_MEASURE_SELECTEDTYPES", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_SHOWEXPORTMESSAGE {
            get {
                return ResourceManager.GetString("CMP_MEASURE_SHOWEXPORTMESSAGE", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_SHOWMAXCURVEMESSAGE {
            get {
                return ResourceManager.GetString("CMP_MEASURE_SHOWMAXCURVEMESSAGE", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_SPECIFICPERIOD {
            get {
                return ResourceManager.GetString("CMP_MEASURE_SPECIFICPERIOD", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_TYPES {
            get {
                return ResourceManager.GetString("CMP_MEASURE_TYPES", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_UPDATEBOOKMARK {
            get {
                return ResourceManager.GetString("CMP_MEASURE_UPDATEBOOKMARK", resourceCulture);
            }
        }
        
        public static string CMP_MEASURE_WARNING_PENDINGCHANGES {
            get {
                return ResourceManager.GetString("CMP_MEASURE_WARNING_PENDINGCHANGES", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_ADD {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_ADD", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_APPLY {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_APPLY", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_AVAILABLEORGANIZATION {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_AVAILABLEORGANIZATION", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_CANCEL {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_CANCEL", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_CLOSESTREAM {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_CLOSESTREAM", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_CONFIG {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_CONFIG", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_CURRENTCAMERA {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_CURRENTCAMERA", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_DAY_AGO {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_DAY_AGO", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_DAYS_AGO {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_DAYS_AGO", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_DELETE {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_DELETE", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_DISPLAY_INC_ACK {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_DISPLAY_INC_ACK", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_DISPLAY_INC_ACKFA {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_DISPLAY_INC_ACKFA", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_DISPLAY_INC_NACK {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_DISPLAY_INC_NACK", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_DISPLAY_INC_ONGOING {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_DISPLAY_INC_ONGOING", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_DISPLAY_INC_TERMINATED {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_DISPLAY_INC_TERMINATED", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_HIDE_INC_ACK {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_HIDE_INC_ACK", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_HIDE_INC_ACKFA {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_HIDE_INC_ACKFA", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_HIDE_INC_NACK {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_HIDE_INC_NACK", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_HIDE_INC_ONGOING {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_HIDE_INC_ONGOING", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_HIDE_INC_TERMINATED {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_HIDE_INC_TERMINATED", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_INCIDENT {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_INCIDENT", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_INCIDENTLIST {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_INCIDENTLIST", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_INCIDENTS {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_INCIDENTS", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_INHIBITION {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_INHIBITION", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_MATRIXSIZE {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_MATRIXSIZE", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_MONTH_AGO {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_MONTH_AGO", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_MONTHS_AGO {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_MONTHS_AGO", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_NEXTCAMERA {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_NEXTCAMERA", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_OK {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_OK", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_ORGANIZATIONNAME {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_ORGANIZATIONNAME", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_PREVCAMERA {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_PREVCAMERA", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_RELEASE {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_RELEASE", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_RESET {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_RESET", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_RESETMATRIX {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_RESETMATRIX", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_STREAM {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_STREAM", resourceCulture);
            }
        }
        
        public static string CMP_MULTILIVE_STREAMORGANIZATION {
            get {
                return ResourceManager.GetString("CMP_MULTILIVE_STREAMORGANIZATION", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_120SEC {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_120SEC", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_150SEC {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_150SEC", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_180SEC {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_180SEC", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_30SEC {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_30SEC", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_60SEC {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_60SEC", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_90SEC {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_90SEC", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_LEGEND_ALARM {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_LEGEND_ALARM", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_LEGEND_ERROR {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_LEGEND_ERROR", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_LEGEND_INHIB {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_LEGEND_INHIB", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_LEGEND_INIT {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_LEGEND_INIT", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_LEGEND_OK {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_LEGEND_OK", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_LEGEND_REC {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_LEGEND_REC", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_NEXT {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_NEXT", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_PAUSE {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_PAUSE", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_PLAY {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_PLAY", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_PREVIOUS {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_PREVIOUS", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_SORTID {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_SORTID", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_SORTIDASC {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_SORTIDASC", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_SORTIDDESC {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_SORTIDDESC", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_SORTKP {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_SORTKP", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_SORTKPASC {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_SORTKPASC", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_SORTKPDESC {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_SORTKPDESC", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_SORTRATE {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_SORTRATE", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_SORTRATEASC {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_SORTRATEASC", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_SORTRATEDESC {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_SORTRATEDESC", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_SORTROUTE {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_SORTROUTE", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_SORTROUTEASC {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_SORTROUTEASC", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_SORTROUTEDESC {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_SORTROUTEDESC", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_ZOOMIN {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_ZOOMIN", resourceCulture);
            }
        }
        
        public static string CMP_SLIDESHOW_ZOOMOUT {
            get {
                return ResourceManager.GetString("CMP_SLIDESHOW_ZOOMOUT", resourceCulture);
            }
        }
        
        public static string CMP_VEHLIST_ACKNOWLEDGEVEH {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_ACKNOWLEDGEVEH", resourceCulture);
            }
        }
        
        public static string CMP_VEHLIST_ADDBOOKMARK {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_ADDBOOKMARK", resourceCulture);
            }
        }
        
        public static string CMP_VEHLIST_ADDFILTER {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_ADDFILTER", resourceCulture);
            }
        }
        
        public static string CMP_VEHLIST_ARCHIVEINC {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_ARCHIVEINC", resourceCulture);
            }
        }
        
        public static string CMP_VEHLIST_ARCHIVEVEH {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_ARCHIVEVEH", resourceCulture);
            }
        }
        
        public static string CMP_VEHLIST_BOOKMARK {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_BOOKMARK", resourceCulture);
            }
        }
        
        public static string CMP_VEHLIST_CAMERAS {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_CAMERAS", resourceCulture);
            }
        }
        
        public static string CMP_VEHLIST_CANCELRETRIEVE {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_CANCELRETRIEVE", resourceCulture);
            }
        }
        
        public static string CMP_VEHLIST_COLLAPSE {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_COLLAPSE", resourceCulture);
            }
        }
        
        public static string CMP_VEHLIST_CUSTOMFILTER {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_CUSTOMFILTER", resourceCulture);
            }
        }
        
        public static string CMP_VEHLIST_DELETEVEH {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_DELETEVEH", resourceCulture);
            }
        }
        
        public static string CMP_VEHLIST_ENABLEADVANCEFILTER {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_ENABLEADVANCEFILTER", resourceCulture);
            }
        }
        
        public static string CMP_VEHLIST_ENABLEFILTER {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_ENABLEFILTER", resourceCulture);
            }
        }
        
        public static string CMP_VEHLIST_ERROR_BOOKMARKNAMEEXIST {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_ERROR_BOOKMARKNAMEEXIST", resourceCulture);
            }
        }
        
        public static string CMP_VEHLIST_ERROR_ERRORRESOURCES {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_ERROR_ERRORRESOURCES", resourceCulture);
            }
        }
    }
}
