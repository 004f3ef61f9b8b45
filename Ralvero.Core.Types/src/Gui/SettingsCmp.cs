/*
 * Holds a flat list of named, categorised and typed configuration values, and moves them between
 * XML, a DataTable and typed getters and setters. Each entry is a nested Setting. When an entry is
 * built from text, its value is parsed according to its declared data type, and ValueToString
 * turns it back into text when saving. ToXmlNode writes the same attributes that the XmlNode
 * constructor reads. Most getters look an entry up by category and name and add it with the
 * caller's default when it is missing, so reading a component's settings also fills in the absent
 * ones. The category-based getters, the setters and AddSetting mark entries as used, and
 * PurgeSettings then drops every entry that none of them touched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Globalization;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Gui
{
    /// <summary>
    /// Every lookup is a linear scan over _list, and where several entries match, the first one in
    /// list order wins.
    /// </summary>
    public class SettingsCmp
    {
        /// <summary>
        /// Name of the root element. The XmlNode constructor leaves the list empty unless the node
        /// it gets has this name, and ToXmlNode writes it as the root. Children are written with
        /// CFG_NODE_SETTING, but the reader takes every child whatever its element name.
        /// </summary>
        public const string CFG_NODE_SETTINGS = "Settings";
        public const string CFG_NODE_SETTING = "Setting";
        /// <summary>
        /// Names compared with each entry's name field. The text itself is what is stored and
        /// matched, so changing a value stops it matching entries stored under the old text, and
        /// PurgeSettings then removes those entries as unused.
        /// </summary>
        public const string CFG_CAMERA_MAXCAMERA = "MaxCameraNumber";
        public const string CFG_COLOR_USERRECORD = "ColorUserRecord";
        public const string CFG_COLOR_NORMALSTATE = "ColorNormalState";
        public const string CFG_COLOR_ALARM = "ColorAlarm";
        public const string CFG_COLOR_ERROR = "ColorTechnicalError";
        public const string CFG_COLOR_SEQ = "ColorSequenceStream";
        public const string CFG_COLOR_CLOSESTREAM = "ColorBorderCloseStream";
        public const string CFG_COLOR_SEQLBL = "ColorStreamLabel";
        public const string CFG_COLOR_THUMBLBL = "ColorThumbnailLabel";
        public const string CFG_COLOR_INHIBITION = "ColorBorderInhibition";
        public const string CFG_COLOR_ALARMPASSEDNOTACKED = "ColorPastAlarmNotAcknowledge";
        public const string CFG_COLOR_INIT = "ColorInit";
        public const string CFG_CAMERA_LIST = "CameraList";
        public const string CFG_LANGUAGE_LIST = "AllowedLanguages";
        public const string CFG_LANGUAGE_FLAG = "UseLanguageFlag";
        public const string CFG_CAMERA_LPRSTATE = "LprCameraState";
        public const string CFG_CAMERA_ID = "CameraID";
        public const string CFG_ACTIVE_ALARM = "ActiveAlarm";
        public const string CFG_ACTIVE_PASTALARM = "ActivePastAlarm";
        public const string CFG_ACTIVE_USERRECORD = "ActiveUserRecord";
        public const string CFG_ACTIVE_CAMERAINIT = "ActiveCameraInit";
        public const string CFG_ACTIVE_TECHNICALERR = "ActiveTechnicalError";
        public const string CFG_ACTIVE_INHIBITION = "ActiveInhibition";
        public const string CFG_COLOR_SELECTED = "Selected";
        public const string CFG_COLOR_UNSELECTED = "Unselected";
        public const string CFG_DESIGN_FONTFAMILY = "FontFamily";
        public const string CFG_DESIGN_FONTSTYLE = "FontStyle";
        public const string CFG_DESIGN_DISPLAYRATE = "DisplayRate";
        public const string CFG_AID_TIMEOUTINHIBITION = "TimeoutInhibition(sec)";
        public const string CFG_AID_TIMEOUTUSERRECORD = "TimeoutUserRecord(sec)";
        public const string CFG_LOCATION_X = "X";
        public const string CFG_LOCATION_Y = "Y";
        public const string CFG_SIZE_WIDTH = "Width";
        public const string CFG_SIZE_HEIGHT = "Height";
        public const string CFG_COLOR_BACKGROUND = "BackgroundColor";
        public const string CFG_INCIDENT_DISP_BTN_ACKINC = "Display filter button Ack incident";
        public const string CFG_INCIDENT_DISP_BTN_NOTACKINC = "Display filter button Not Ack incident";
        public const string CFG_INCIDENT_DISP_BTN_ACKFAINC = "Display filter button Ack FA incident";
        public const string CFG_INCIDENT_DISP_BTN_ONGOINGINC = "Display filter button Ongoing incident";
        public const string CFG_INCIDENT_DISP_BTN_TERMINATEDINC = "Display filter button Temrinated incident";
        public const string CFG_INCIDENT_DISPLAYINCLIST = "DisplayIncidentList";
        public const string CFG_INCIDENT_MODE = "IncidentMode";
        public const string CFG_INCIDENT_FILTERED = "FilteredIncidents";
        public const string CFG_INCIDENT_NOTFINISHED = "NotFinishedIncidents";
        public const string CFG_INCIDENT_NOTACKNOWLEDGED = "NotAcknowledgedIncidents";
        public const string CFG_INCIDENT_SHOWALLROWS = "ShowAllRows";
        public const string CFG_INCIDENT_REDUNDANTERRORS = "RedundantErrors";
        public const string CFG_INCIDENT_MONITORID = "ShowMonitorID";
        public const string CFG_INCIDENT_TYPES = "IncidentTypes";
        public const string CFG_INCIDENT_CATEGORY = "IncidentCategory";
        public const string CFG_INCIDENT_COLUMNS = "Columns";
        public const string CFG_INCIDENT_SEQUENCE = "Sequence";
        public const string CFG_INCIDENT_DEBUG = "Debug";
        public const string CFG_INCIDENT_HASINHIBITEDLANES = "HasInhibitedLanes";
        public const string CFG_INCIDENT_SOUNDLIST = "AlarmSoundList";
        public const string CFG_INCIDENT_PLAYONETIME = "AlarmSoundOnce";
        public const string CFG_INCIDENT_ACKNOWLEDGEOPERATOR = "AcknowledgeOperator";
        public const string CFG_INCIDENT_MANDATORYACKNOWLEDGE = "MandatoryAcknowledgeIncident";
        public const string CFG_INCIDENT_ACKAFTER = "AcknowledgeAfter";        
        public const string CFG_STREAM_WITHSTREAMING = "PlayerWithStreaming";
        public const string CFG_STREAM_WITHSTREAMING24H = "PlayerWithStreaming24H";
	    public const string CFG_STREAM_MAXLIVESESSION = "MaxLiveSession(sec)";
        public const string CFG_STREAM_DISPLAYMULTILIVE = "DisplayMultiLive";
	    public const string CFG_STREAM_DISPLAYMULTILIVECONFG = "DisplayMultiLiveConfig";
	    public const string CFG_STREAM_DISPAYCLOSEALLSTREAMS = "DisplayCloseAllStreams";
        public const string CFG_STREAM_PLAYSOUNDONETIME = "PlaySoundOneTime";
        public const string CFG_STREAM_DISPLAYINHIBIT = "DisplayInhibit";
        public const string CFG_STREAM_DISPLAYCLOSESTREAM = "DisplayCloseStream";
	    public const string CFG_STREAM_MAXNBORGANIZATION = "MaxOrganization";
        public const string CFG_STREAM_MAXMATRIXSIZE = "MaxMatrixSize";
        public const string CFG_FEATURE_PRINT = "Print";
        public const string CFG_FEATURE_EXPORT = "Export";
	    public const string CFG_FEATURE_LOAD = "Load";
        public const string CFG_MONITOR_WIDTH = "MonitorWidth";
        public const string CFG_MONITOR_HEIGHT = "MonitorHeight";
        public const string CFG_MONITOR_THICKNESS = "BorderSize";        
        public const string CFG_MODE_SEARCHBORDER = "SearchModeColor";        
        public const string CFG_MODE_SEARCHCOLOR = "SearchBorderSize";
	    public const string CFG_COMMON_SIDEBARCOLORBEGIN = "SidebarColorBegin";
        public const string CFG_COMMON_SIDEBARCOLORMIDDLE = "SidebarColorMiddle";
        public const string CFG_COMMON_SIDEBARCOLOREND = "SidebarColorEnd";
	    public const string CFG_COMMON_GLOBALPANELBACKCOLOR = "GlobalPanelBackColor";
        public const string CFG_COMMON_TABMODE = "TabMode";
	    public const string CFG_COMMON_MULTIWINDOW = "MultiWindow";
        public const string CFG_COMMON_DOCKSTYLE = "SidebarDockStyle";
	    public const string CFG_COMMON_GLOBALINFO = "GlobalInformationBar";
        public const string CFG_COMMON_TOOLBTNHEIGHT = "ToolStripBtnHeight";
        public const string CFG_COMMON_TOOLBTNWIDTH = "ToolStripBtnWidth";
        public const string CFG_INCIDENT_LIST_POSITION = "IncidentListPosition";
        public const string CFG_INCIDENT_LIST_DISPLAYMODE = "IncidentListDisplayMode";
        public const string CFG_INCIDENT_LIST_DISPLAYFILTERED = "IncidentListDisplayFiltered";
        public const string CFG_LIVE_SORTID = "DisplaySortID";
        public const string CFG_LIVE_SORTKP = "DisplaySortKP";
        public const string CFG_LIVE_SORTRATE = "DisplaySortRate";
        public const string CFG_LIVE_SORTROUTE = "DisplaySortRoute";
	    public const string CFG_LIVE_MANDATORYACK = "Mandatory ack";
	    public const string CFG_LIVE_MANDATORYACK_BYUSER = "Mandatory ack by operator";
        public const string CFG_ACTION_ENABLECUSTOMACTION = "EnableCustomAction";
        public const string CFG_SIZE_BUTTONWIDTH = "CameraButtonWidth";
        public const string CFG_SIZE_BUTTONHEIGHT = "CameraButtonHeight";
	    public const string CFG_VIDEOGIRD_CLOSEINCONACK = "CloseIncOnAck";
        /// <summary>
        /// The same text "DisplayToolbar" is also used by CFG_WEB_SHOWTOOLBAR and
        /// CFG_MEASURE_DISPLAYTOOLBAR. Lookups that also compare the category keep them apart,
        /// while GetSetting(string) matches the name alone and returns the first one in the list.
        /// </summary>
        public const string CFG_VIDEOGIRD_DISPLAYTOOLBAR = "DisplayToolbar";
	    public const string CFG_MAP_TARGET = "Target";
	    public const string CFG_MAP_NAME = "Name";
	    public const string CFG_MAP_TOOLTIP = "Tooltip";
	    public const string CFG_EQUIPMENT_EQUIPMENTCOL = "EquipmentColumns";
	    public const string CFG_EQUIPMENT_EQUIPMENTINFO = "EquipmentPreviewInfo";
        
        public const string CFG_EQT_DISPBTNSUPERSERVER = "DisplayButtonSuperServer";
	    public const string CFG_EQT_DISPBTNVEHDETEC = "DisplayButtonVehDetec";
	    public const string CFG_EQT_DISPBTNSERVER = "DisplayButtonServer";
	    public const string CFG_EQT_DISPBTNANALYZER = "DisplayButtonAnalyzer";
	    public const string CFG_EQT_DISPBTNENCODER = "DisplayButtonEncoder";
	    public const string CFG_EQT_DISPBTNDECODER = "DisplayButtonDecoder";
	    public const string CFG_EQT_DISPBTNRECORDER = "DisplayButtonRecorder";
	    public const string CFG_EQT_DISPBTNJOYSTICK = "DisplayButtonJoystick";
	    public const string CFG_EQT_DISPBTNCAMERA = "DisplayButtonCamera";
	    public const string CFG_EQT_DISPBTNHAZMAT = "DisplayButtonHazMat";
	    public const string CFG_EQT_DISPBTNLPR = "DisplayButtonLpr";
	    public const string CFG_EQT_DISPBTNCLASSIF = "DisplayButtonClassif";
	    public const string CFG_EQT_DISPBTNRADAR = "DisplayButtonRadar";
	    public const string CFG_EQT_DISPBTNMNGLPR = "DisplayButtonMngLpr";
	    public const string CFG_EQT_DISPBTNNETWORK = "DisplayButtonNetwork";
	    public const string CFG_EQT_DISPBTNUNKNOWN = "DisplayButtonUnknown";
	    public const string CFG_EQT_DISPEQTSTATEBTN = "DisplayEqtStateButtons";
	    public const string CFG_EQT_DISDISABLEDPEQT = "DisplayDisabledEqt";
	    public const string CFG_EQT_EQTLISTTODISPLAY = "EquipmentList";
	    
	    public const string CFG_ADM_DISPPNLUSER = "DisplayUser";
	    public const string CFG_ADM_DISPPNLBACKUP = "DisplayBackup";
	    public const string CFG_ADM_DISPPNLINTERFACE = "DisplayInterface";
	    public const string CFG_ADM_DISPPNLDESIGN = "DisplayDesign";
	    public const string CFG_ADM_DISPPNLTRAFFIC = "DisplayTraffic";
	    public const string CFG_ADM_DISPPNLVIDEO = "DisplayVideo";
	    public const string CFG_ADM_DISPPNLSTORAGE = "DisplayStorage";
	    public const string CFG_ADM_DISPPNLMISCELLANEOUS = "DisplayMiscellaneous";
	    public const string CFG_ADM_DISPPNLTOOLS = "DisplayTools";

        /// <summary>
        /// Names of the Dock category entries; the DataTable constructor compares rows against
        /// these to decide which side-dock rows to drop once Full is set.
        /// </summary>
        public const string CFG_DOCK_FULL = "Full";
        public const string CFG_DOCK_LEFT = "Left";
        public const string CFG_DOCK_TOP = "Top";
        public const string CFG_DOCK_RIGTH = "Rigth";
        public const string CFG_DOCK_BOTTOM = "Bottom";

	    public const string CFG_ADM_COLOR_FORMSETTINGS = "FormSettingsBackColor";
	    public const string CFG_ADM_COLOR_TITLEBAR = "TitleBarBackColor";
	    public const string CFG_ADM_COLOR_TILE = "TileBackColor";
	    public const string CFG_ADM_DISP_TITLEBAR = "DisplayTitleBar";

	    public const string CFG_ALARM_ACKED = "AlarmIncludeAcked";
	    public const string CFG_ALARM_NOTACKED = "AlarmIncludeNotAcked";
	    public const string CFG_ALARM_ONGOING = "AlarmIncludeOngoing";
	    public const string CFG_ALARM_FINISHED = "AlarmIncludeFinished";
	    public const string CFG_ALARM_CATEGORIES = "AlarmIncCategories";
	    public const string CFG_ALARM_FA_ACK = "Display FalseAlarmAck";
        public const string CFG_ALARM_GLOBAL_ACK = "Display GlobalAck";
        public const string CFG_ALARM_SIMPLE_ACK = "Display SimpleAck";

	    public const string CFG_VEHICLE_ENABLEARCHIVE = "EnableArchives";
	    public const string CFG_VEHICLE_ENABLEDELETE = "EnableDelete";
	    public const string CFG_VEHICLE_SHOWEXPORTED = "ShowExported";
	    public const string CFG_VEHICLE_SHOWSAVETOFILE = "ShowSaveToFile";
	    public const string CFG_VEHICLE_SHOWACKNOWLEDGE = "ShowAcknowledge";
	    public const string CFG_VEHICLE_VEHICLECOL = "VehicleColumns";
	    public const string CFG_VEHICLE_VEHICLEEXPORT = "VehicleExportProperties";
	    public const string CFG_VEHICLE_VEHICLEINFO = "VehiclePreviewInfo";
	    public const string CFG_VEHICLE_SHOWCONTEXT = "DisplayContextImage";
	    public const string CFG_VEHICLE_SHOWCLASSIF = "DisplayClassImage";
	    public const string CFG_VEHICLE_SHOWHAZMAT = "DisplayHazmatImage";
        public const string CFG_VEHICLE_SHOWPLATE = "DisplayPlateImage";
        public const string CFG_VEHICLE_SHOWPLATESEARCHING = "DisplayPlateSearchning";


	    public const string CFG_WEB_DEFAULTURL = "DefaultUrl";
	    public const string CFG_WEB_SHOWTITLE = "DisplayPageTitle";
	    public const string CFG_WEB_SHOWDEFAULT = "DisplayPageDefault";
	    public const string CFG_WEB_SHOWFORWARD = "DisplayForward";
	    public const string CFG_WEB_SHOWBACK = "DisplayBack";
	    public const string CFG_WEB_SHOWREFRESH = "DisplayRefresh";
	    public const string CFG_WEB_SHOWGO = "DisplayGo";
	    public const string CFG_WEB_SHOWTOOLBAR = "DisplayToolbar";

	    public const string CFG_MEASURE_AUTOREFRESHDATA = "AutoRefreshData";
	    public const string CFG_MEASURE_DISPLAYTOOLBAR = "DisplayToolbar";
	    public const string CFG_MEASURE_ENABLEPDFEXPORT = "EnablePdfExport";
	    public const string CFG_MEASURE_ENABLEGRIDCOLOURATION = "EnableGridColouration";
	    public const string CFG_MEASURE_GRIDCOLOURS = "GridColors";
	    public const string CFG_MEASURE_ENABLEMULTIMEASUREBLOCK = "EnableMultiMeasureBlock";
	    public const string CFG_MEASURE_DISPLAYUTCTIMESTAMPS = "DisplayUtcTimestamps";
	    public const string CFG_MEASURE_ENABLECSVEXPORT = "EnableCsvExport";
	    public const string CFG_MEASURE_GRAPHTYPE = "GraphType";
	    public const string CFG_MEASURE_GRAPHSTYLE = "GraphStyle";
	    public const string CFG_MEASURE_DISPLAYSUMMARY = "DisplaySummary";
	    public const string CFG_MEASURE_MEASUREBLOCKSIZE = "MeasureBlockSize";
	    public const string CFG_MEASURE_MAXMEASURETODISPLAY = "MaxMeasureToDisplay";
	    public const string CFG_MEASURE_MAXCURVEDISPLAY = "MaxCurveDisplay";
	    public const string CFG_MEASURE_ENABLEPERIODFILTER = "EnablePeriodFilter";
	    public const string CFG_MEASURE_CAMERATEXTMODE = "CameraTextMode";
	    public const string CFG_MEASURE_CAMERATEXTMAXLENGTH = "CameraTextMaxLength";

	    /// <summary>
	    /// Backing store in insertion order. That order decides the result of Equals, which entry
	    /// wins in a name-only lookup, and the output order of ToXmlNode and ToDataTable.
	    /// </summary>
	    private List<Setting> _list = new List<Setting>();
        /// <summary>
        /// The member names of this enum are the column names of the table form and the attribute
        /// names of the XML form, so the four members double as the storage schema. COLUMNS_COUNT
        /// only bounds the column loop in ToDataTable.
        /// </summary>
        public enum COLUMNS
        {            
            CATEGORY,
            NAME,
            VALUE,
            TYPE,
            COLUMNS_COUNT
        }
        /// <summary>
        /// One entry: a category, a name, a declared DataType and a value. The value is a parsed
        /// object for Color, FontFamily, FontStyle, ControlPosition and IncDisplayMode when built
        /// from text, and otherwise whatever was passed in or the raw text.
        /// </summary>
        public class Setting
        {
            /// <summary>
            /// Categories are stored and matched by member name, so renaming a member stops stored
            /// entries from matching. CategoryCount is both the loop bound in StringToCategory and
            /// the result it gives for an unknown name.
            /// </summary>
            public enum Category
            {
                CmpType,
                Location,
                Component,
                Design,
                Preview,
                Size,
                Dock,
                Colors,
                PanelAction,
                PanelName,
                BlackScreen,
                Macro,
                Utilities,
                Options,
                ToolBar,
                Camera,
                AID,
                SEQ, 
                Incident,
                TechnicalIncident,
                Measure,
                Ack,
                Redundancy,
                TechAvailability,
                MaskOverview,
                FuncAvailability,
                SystemLoad,
                EventManager,
				AlarmMonitor,
                CategoryCount
            }
            /// <summary>
            /// Stored by member name like Category. TypeCount is the loop bound in StringToType and
            /// also the result for unknown text, or for a runtime type ObjectToType does not
            /// recognise.
            /// </summary>
            public enum DataType 
            { 
                Object, 
                String, 
                Numeric, 
                Color, 
                FontFamily, 
                FontStyle, 
                Button, 
                CheckBox, 
                ExeFile,
                Bitmap,
                Icon,
                CameraList,
                CameraList2,
                CameraColorList,
                IncidentSoundList,
                IncidentList,
                IncTypes,
                IncMode,
                IncCategory,
                IncCategories,
                IncListColumn,            
                ControlPosition,
                IncDisplayMode,
                MeasureList,
                MeasureType,
                PeriodType,
                MeasureSetting,
                PanelFilterRule,
                CountSetting,
                MacroMulticonfig,
                Flip,
                Rotate,
                DataGridViewColumnEqt,
                DataGridViewColumnEqtEx,
                DataGridViewColumnLpr,
                DataGridViewColumnIncident,
                DataGridViewColumnIncidentV81,
                DataGridViewColumnSequence,
                DataGridViewColumnPanel,
                DataGridViewColumnPanel2,
                DataGridViewIncidentFeatureButtons,
                DataGridViewIncidentListHistFeatureButtons,
                DataGridViewIncidentFilterButtons,
                DataGridViewIncidentPreviewActions,
                AckTypeList,
                PanelSelect,
                LanguageSelect,
                IncPropertiesToExport,
                VehPropertiesToExport,
                EqtList,
                TypeCount
            }
            
            public Category category;
            public DataType type;
            public string name;
            public object value;            
            /// <summary>
            /// Set when a category-based getter finds or creates this entry, by the setters and by
            /// AddSetting. PurgeSettings removes entries where it is still false, and entries built
            /// by the constructors start with it false.
            /// </summary>
            public bool used;
            /// <summary>
            /// Raised by AddSetting when a merged value's text differs from the stored one; only
            /// RemoveMarksMulti clears it.
            /// </summary>
            public bool multi_values;
            /// <summary>
            /// Help text written by the getters. Each read overwrites it with the caller's text, or
            /// with "-" for the overloads that take none.
            /// </summary>
            public string help;

            /// <summary>
            /// Matches the exact member name of a single style. Anything else, such as a combined
            /// style text like "Bold, Italic" or a different letter case, comes back as Regular.
            /// </summary>
            public static FontStyle FontStyleFromString(string strFontStyle)
            {
                if (strFontStyle == FontStyle.Regular.ToString())
                {
                    return FontStyle.Regular;
                }
                if (strFontStyle == FontStyle.Bold.ToString())
                {
                    return FontStyle.Bold;
                }
                if (strFontStyle == FontStyle.Italic.ToString())
                {
                    return FontStyle.Italic;
                }
                if (strFontStyle == FontStyle.Underline.ToString())
                {
                    return FontStyle.Underline;
                }
                if (strFontStyle == FontStyle.Strikeout.ToString())
                {
                    return FontStyle.Strikeout;
                }
                return FontStyle.Regular;
            }
            /// <summary>
            /// The data type is inferred from the runtime type of value by ObjectToType, so a null
            /// value throws here. A value of a type it does not recognise, such as an int or a
            /// bool, gets TypeCount.
            /// </summary>
            public Setting(Category category,string name,object value)
            {
                this.category = category;
                this.name = name;
                this.value = value;            
                type = ObjectToType(value);
            }
            /// <summary>
            /// Declared-type form: value is stored exactly as given, with no parsing or check
            /// against type. For example, a bool default declared as CheckBox stays a bool.
            /// </summary>
            public Setting(Category category, string name, object value, DataType type)
            {
                try
                {
                    this.category = category;
                    this.name = name;
                    this.value = value;
                    this.type = type;
                }
                catch (SystemException ex)
                {
                    CError.Show(ex);
                }
            }
            /// <summary>
            /// Turns stored text into an object for the types that have one; every other type,
            /// including TypeCount from an unknown type name, keeps the text as it is. Failures are
            /// not caught here: Enum.Parse throws for an unknown member name, and the FontFamily
            /// constructor throws for a family it cannot find, so the exception reaches whoever
            /// built the Setting.
            /// </summary>
            private object StringToValue(string value, DataType type)
            {
                object retVal;
                switch (type)
                {
                    case DataType.Color:
                        {
                            // Known colour names resolve here, for example "Red". Other text is
                            // tried as a hexadecimal ARGB number, which is the form Color.Name
                            // returns for a colour without a name: "ff00ff00" parses to the int
                            // -16711936, and FromArgb gives opaque green. Text that is neither a
                            // known name nor hex keeps the FromName result.
                            retVal = Color.FromName(value);
                            int argb;
                            if (!((Color)retVal).IsKnownColor && int.TryParse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
                                retVal = Color.FromArgb(argb);
                            break;
                        }
                    case DataType.FontFamily:
                        {
                            retVal = new FontFamily(value);
                            break;
                        }
                    case DataType.FontStyle:
                        {
                            retVal = FontStyleFromString(value);
                            break;
                        }
                    case DataType.ControlPosition:
	                    {
	                        // EPosition and EIncidentDisplayMode values are parsed by member name,
	                        // and Enum.Parse is called without ignoreCase, so the letter case must
	                        // match exactly.
	                        retVal = Enum.Parse(typeof(Ralvero.Core.Types.Gui.Base.Controls.EPosition), value);
		                    break;
                        }
                    case DataType.IncDisplayMode:
                        {
	                        retVal = Enum.Parse(typeof(Ralvero.Core.Types.Gui.Base.Controls.EIncidentDisplayMode), value);
		                    break;
                        }       
                    default:
                        {                            
                            retVal = value;
                            break;
                        }
                }
                return retVal;
            }
            /// <summary>
            /// Fully textual form. Unknown category text gives CategoryCount, and unknown type text
            /// gives TypeCount, in which case the value stays as unparsed text. The type is
            /// resolved first because StringToValue needs it.
            /// </summary>
            public Setting(string category, string name, string value, string strType)
            {
                this.category = StringToCategory(category);
                this.name = name;
                this.type = StringToType(strType);
                this.value = StringToValue(value, this.type);
            }
            /// <summary>
            /// Textual form with an already resolved category. The XmlNode and DataTable
            /// constructors and the text-typed GetStringSetting use this overload, so their values
            /// go through StringToValue.
            /// </summary>
            public Setting(Category category, string name, string value, string strType)
            {
                this.category = category;
                this.name = name;                
                this.type = StringToType(strType);
                this.value = StringToValue(value, this.type);
            }

            /// <summary>
            /// Inverse of StringToValue, used for saving. Color and FontFamily are written by Name,
            /// so a colour read from "Red" writes back as "Red" and one without a name as its hex
            /// ARGB text. A null value writes as empty text, and anything else uses ToString, so
            /// FontStyle.Bold writes "Bold".
            /// </summary>
            public string ValueToString()
            {                
                if (value == null)
                    return "";
                if (value.GetType() == Color.Fuchsia.GetType())
                {                    
                    return ((Color)this.value).Name;
                }
                if (value.GetType() == FontFamily.GenericSansSerif.GetType())
                {
                    return ((FontFamily)this.value).Name;
                }
                return value.ToString();
            }

            /// <summary>
            /// Returns the declared type, not the runtime type of the value, so an entry declared
            /// Numeric whose value is text still saves as "Numeric".
            /// </summary>
            public string ValueToType() 
            {
                return this.type.ToString();
            }

            /// <summary>
            /// Exact, case-sensitive comparison with each member name. String.CompareTo returns
            /// nonzero for a null argument, so a null strCategory also ends as CategoryCount.
            /// </summary>
            public static Category StringToCategory(string strCategory)
            {
                for (Category cat = Category.CmpType; cat < Category.CategoryCount; cat++)
                    if (cat.ToString().CompareTo(strCategory) == 0)
                        return cat;
                return Category.CategoryCount;
            }
            public static DataType StringToType(string strType)
            {
                for (DataType dataType = DataType.Object; dataType < DataType.TypeCount; dataType++)
                    if (dataType.ToString().CompareTo(strType) == 0)
                        return dataType;
                return DataType.TypeCount;
            }
            /// <summary>
            /// Compares the runtime type's full name with those of string, Color, FontFamily and
            /// FontStyle, and compares type identity for the two control enums. Numbers, booleans
            /// and every other type fall through to TypeCount, and value must not be null because
            /// GetType is called on it.
            /// </summary>
            public static DataType ObjectToType(object value)
            {
                System.Type type = value.GetType();
                if (type.ToString().CompareTo("".GetType().ToString()) == 0)
                {
                    return DataType.String;
                }
                if (type.ToString().CompareTo(Color.AliceBlue.GetType().ToString()) == 0)
                {
                    return DataType.Color;
                }
                if (type.ToString().CompareTo(FontFamily.GenericSansSerif.GetType().ToString()) == 0)
                {
                    return DataType.FontFamily;
                }
                if (type.ToString().CompareTo(FontStyle.Regular.GetType().ToString()) == 0)
                {
                    return DataType.FontStyle;
                }
                if (type == typeof(Ralvero.Core.Types.Gui.Base.Controls.EPosition))
                {
                     return DataType.ControlPosition;
                }
                if (type == typeof(Ralvero.Core.Types.Gui.Base.Controls.EIncidentDisplayMode))
                {
                     return DataType.IncDisplayMode;
                }                
                return DataType.TypeCount;
            }
            /// <summary>
            /// Text for display or logging; it calls ToString on the value, so it throws for an
            /// entry whose value is null.
            /// </summary>
            public override string ToString()
            {

                return "Name=" + this.name + " Value=" + this.value.ToString() +
                      " Cat=" + this.category.ToString() + "(" + this.type.ToString() + ")";
            }

            /// <summary>
            /// The identity used by AddSetting and HasSetting: name, category and declared type
            /// must all match, so two entries with the same name and category but different types
            /// are different settings.
            /// </summary>
            public bool SameSetting(Setting setting)
            {
                return (this.name.CompareTo(setting.name) == 0 && this.category == setting.category && type == setting.type);
            }
        }
        /// <summary>
        /// Starts empty; entries come in through AddSetting or through the getters, which add their
        /// defaults.
        /// </summary>
        public SettingsCmp()
        {
        }

        /// <summary>
        /// Each child becomes a Setting built from its CATEGORY, NAME, VALUE and TYPE attributes.
        /// Any SystemException, for example from an unknown font family or enum name, is handed to
        /// CError.Show and ends the loop, so the children after it are not loaded.
        /// </summary>
        public SettingsCmp(XmlNode node)
        {
            try
            {      
                if (node == null)
                    return;
                if (xml.XML_NODE_GetNodeName(node).CompareTo(CFG_NODE_SETTINGS) != 0)
                    return;
                XmlNodeList settings = xml.XML_NODE_GetChilds(node);
                if (settings != null)
                    for (int i = 0; i < settings.Count; i ++)
                    {
                        // The attribute names are the COLUMNS member names, the same ones
                        // ToXmlNode writes.
                        Setting.Category category = Setting.StringToCategory(xml.XML_ATTR_Get(settings[i],COLUMNS.CATEGORY.ToString()));
                        string name = xml.XML_ATTR_Get(settings[i],COLUMNS.NAME.ToString());
                        string value = xml.XML_ATTR_Get(settings[i],COLUMNS.VALUE.ToString());
                        string strType = xml.XML_ATTR_Get(settings[i],COLUMNS.TYPE.ToString());
                        Setting setting = new Setting(category, name, value, strType);                        
                        this._list.Add(setting);
                    }
            }
            catch (SystemException ex)
            {
                CError.Show(ex);
            }

        }
        /// <summary>
        /// Reads rows with CATEGORY, NAME, VALUE and TYPE columns, the columns ToDataTable creates.
        /// Unlike the XML constructor there is no catch, so a parse failure or a missing column
        /// throws to the caller.
        /// </summary>
        public SettingsCmp(DataTable table)
        {
            // Stays false until a Dock row named Full holds "true" in any letter case, and then
            // stays true for the rest of the table.
            bool dockFull = false;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // A DBNull cell becomes empty text through ToString.
                string category = table.Rows[i][COLUMNS.CATEGORY.ToString()].ToString();
                string name = table.Rows[i][COLUMNS.NAME.ToString()].ToString();
                string value = table.Rows[i][COLUMNS.VALUE.ToString()].ToString();
                string strType = table.Rows[i][COLUMNS.TYPE.ToString()].ToString();
                Setting setting = new Setting(Setting.StringToCategory(category), name, value, strType);
                if (category == Setting.Category.Dock.ToString() && name == CFG_DOCK_FULL 
                    && string.Equals(value, bool.TrueString, StringComparison.OrdinalIgnoreCase))
                        dockFull = true;

                // Only side-dock rows that come after the Full row are skipped, because earlier
                // ones were already added. With rows Left, Full=True, Top in that order, Left and
                // Full are kept and Top is dropped; the Full row itself is always added.
                if (dockFull)
                {
                    if (category == Setting.Category.Dock.ToString() && 
                        (name == CFG_DOCK_LEFT || name == CFG_DOCK_TOP 
                        || name == CFG_DOCK_RIGTH || name == CFG_DOCK_BOTTOM))
                            continue;
                }
                this._list.Add(setting);
            }
        }
        /// <summary>
        /// Two nulls are equal and a single null is not; otherwise the element-wise Equals decides.
        /// The casts to object keep the null checks from calling this operator again.
        /// </summary>
        public static bool operator ==(SettingsCmp a, SettingsCmp b)
        {
            if (((object)a == null) && ((object)b == null))
                return true;
            if ((object)a == null)
                return false;
            if ((object)b == null)
                return false;
            return (a.Equals(b));

        }
        /// <summary>
        /// The exact negation of ==, with the same null handling.
        /// </summary>
        public static bool operator !=(SettingsCmp a, SettingsCmp b)
        {
            if (((object)a == null) && ((object)b == null))
                return false;
            if ((object)a == null)
                return true;
            if ((object)b == null)
                return true;
            return !(a.Equals(b));
        }
        /// <summary>
        /// Compares both lists position by position on category, name, declared type and value, so
        /// the same settings in a different order are not equal. Values use their own Equals, so a
        /// Color and a string holding its name do not match. An obj that is null or not a
        /// SettingsCmp, or a null value in this list, throws inside the try and gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                SettingsCmp b = (SettingsCmp)obj;
                if (this._list.Count != b._list.Count)
                    return false;
                for (int i = 0; i < this._list.Count; i++)
                {                  
                    if (this._list[i].category != b._list[i].category)
                        return false;
                    if (this._list[i].name.CompareTo(b._list[i].name) != 0)
                        return false;
                    if (this._list[i].type.CompareTo(b._list[i].type) != 0)
                        return false;
                    if (!(this._list[i].value.Equals(b._list[i].value)))
                        return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Merges one setting into the list. If an entry with the same name, category and type
        /// exists, it is marked used, flagged multi_values when the text forms differ, and takes
        /// the new value: with "Red" stored, adding "Blue" sets multi_values and leaves "Blue".
        /// Otherwise the given object itself is appended after its flags are set, so the caller's
        /// instance is changed and is now held by this list.
        /// </summary>
        public void AddSetting(Setting setting)
        {
            for (int i = 0; i < this._list.Count; i++)
            {
                if (this._list[i].SameSetting(setting))
                {
                    this._list[i].used = true;
                    // Compared through ValueToString, so a Color and a string holding the same
                    // name count as the same value here, unlike in Equals.
                    if (this._list[i].ValueToString() != setting.ValueToString())
                        this._list[i].multi_values = true;
                    this._list[i].value = setting.value;
                    return ;
                }
            }            
            setting.used = true;
            setting.multi_values = false;
            this._list.Add(setting);    
        }
        /// <summary>
        /// Uses the same name, category and type identity as AddSetting, and marks nothing as used.
        /// </summary>
        public bool HasSetting(Setting setting)
        {
            for (int i = 0; i < this._list.Count; i++)
            {
                if (this._list[i].SameSetting(setting))
                    return true;
            }    
            return false;
        }    
        /// <summary>
        /// Clears every multi_values flag; used flags and values are left unchanged.
        /// </summary>
        public void RemoveMarksMulti()
        {
            for (int i = 0; i < this._list.Count; i++)
            {
                this._list[i].multi_values = false;
            }
        }
        public int Count
        {
            get
            {
                return _list.Count;
            }
        }
        /// <summary>
        /// Returns a new Setting carrying the entry's category, name, value, type, multi_values and
        /// help, or null for an index outside the list. Its used flag is false, and assigning its
        /// fields does not change the list.
        /// </summary>
        public Setting GetSetting(int index)
        {
            if (index < 0 || index >= _list.Count)
                return null;
            return new Setting(_list[index].category,_list[index].name,_list[index].value, _list[index].type)
            {
                multi_values = _list[index].multi_values,
                help = _list[index].help
            };
        }
        /// <summary>
        /// Passes "-" as the help text.
        /// </summary>
        public object GetSetting(Setting.Category category, string name, object def)
        {
            return GetSetting(category, name, def, "-");
        }
        /// <summary>
        /// Matches category and name only, ignoring the declared type, and returns the stored value
        /// as it is. An entry loaded with type Numeric and value "5" therefore returns the string
        /// "5", not a number. When nothing matches, def is added as a used entry typed by
        /// ObjectToType; a null def throws inside that constructor, so it is returned without being
        /// added.
        /// </summary>
        public object GetSetting(Setting.Category category, string name, object def, string sHelp)
        {
            try
            {    
                for (int i = 0; i < _list.Count; i ++)
                {
                    if (_list[i].category == category && _list[i].name.CompareTo(name) == 0)
                    {
                        _list[i].used = true;
                        _list[i].help = sHelp;
                        return _list[i].value;
                    }
                }
                Setting newSetting = new Setting(category,name,def);
                newSetting.used = true;
                newSetting.help = sHelp;
                _list.Add(newSetting);
                return def;
            }
            catch
            {
                return def;
            }
        }
        /// <summary>
        /// Passes "-" as the help text.
        /// </summary>
        public object GetSetting(Setting.Category category, string name, object def, Setting.DataType type)
        {
            return GetSetting(category, name, def, type, "-");
        }
        /// <summary>
        /// Like the lookup above, but the declared type must match as well, compared by its member
        /// name. A missing entry is added with the given type and def stored unparsed.
        /// </summary>
        public object GetSetting(Setting.Category category, string name, object def, Setting.DataType type, string sHelp)
        {
            try
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    if (SameSetting(_list[i], category, name, type.ToString()))
                    {
                        _list[i].used = true;
                        _list[i].help = sHelp;
                        return _list[i].value;
                    }
                }
                Setting newSetting = new Setting(category, name, def, type);
                newSetting.used = true;
                newSetting.help = sHelp;
                _list.Add(newSetting);
                return def;
            }
            catch
            {
                return def;
            }
        }
        /// <summary>
        /// The type given as text is compared with the declared type's member name,
        /// case-sensitively; text that names no member never matches.
        /// </summary>
        private bool SameSetting(Setting aSetting, Setting.Category category, string name, string type)
        {
            return (aSetting.category == category && aSetting.name.CompareTo(name) == 0 && aSetting.type.ToString() == type);
        }
        /// <summary>
        /// Enum form of the same test, used by the GetStringSetting overload that takes a DataType.
        /// </summary>
        private bool SameSetting(Setting aSetting, Setting.Category category, string name, Setting.DataType type)
        {
            return (aSetting.category == category && aSetting.name.CompareTo(name) == 0 && aSetting.type == type);
        }
        /// <summary>
        /// Passes "-" as the help text.
        /// </summary>
        public string GetStringSetting(Setting.Category category, string name, string def, string type) 
        {
            return GetStringSetting(category, name, def, type, "-");
        }
        /// <summary>
        /// Passes "-" as the help text.
        /// </summary>
        public string GetStringSetting(Setting.Category category, string name, string def, Setting.DataType type)         
        {
            return GetStringSetting(category, name, def, type, "-");
        }
        /// <summary>
        /// Matches the name alone across all categories and returns the value of the first match in
        /// list order, or null when none matches. Unlike the other getters it neither marks the
        /// entry used nor adds a default.
        /// </summary>
        public object GetSetting(string name)
	    {
            try
            {    
                for (int i = 0; i < _list.Count; i ++)
                {
                    if (_list[i].name.CompareTo(name) == 0)
                        return _list[i].value;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the stored value's ToString, so a value held as an object comes back in that
        /// object's own format; a Color gives "Color [Red]" rather than "Red". A null stored value
        /// throws and def is returned. A missing entry is added with def unparsed and the given
        /// type.
        /// </summary>
        public string GetStringSetting(Setting.Category category, string name, string def, Setting.DataType type, string sHelp)
        {
            try
            {    
                for (int i = 0; i < _list.Count; i ++)
                {
                    if (SameSetting(_list[i], category, name, type))
                    {
                        _list[i].used = true;
                        _list[i].help = sHelp;
                        return _list[i].value.ToString();
                    }
                }
                Setting newSetting = new Setting(category,name,(object)def, type);
                newSetting.used = true;
                newSetting.help = sHelp;
                _list.Add(newSetting);
                return def;
            }
            catch
            {
                return def;
            }
        }
        /// <summary>
        /// Unlike the enum overload, a missing entry goes through the text constructor, so def is
        /// parsed according to type: def "Red" with type "Color" is stored as a Color, while the
        /// text "Red" is returned. GetIntSetting reads through this overload.
        /// </summary>
        public string GetStringSetting(Setting.Category category, string name, string def,string type, string sHelp)
        {
            try
            {    
                for (int i = 0; i < _list.Count; i ++)
                {
                    if (SameSetting(_list[i], category, name, type))
                    {
                        _list[i].used = true;
                        _list[i].help = sHelp;
                        return _list[i].value.ToString();
                    }
                }
                Setting newSetting = new Setting(category,name,def, type);
                newSetting.used = true;
                newSetting.help = sHelp;
                _list.Add(newSetting);
                return def;
            }
            catch
            {
                return def;
            }
        }
        
        /// <summary>
        /// Passes "-" as the help text.
        /// </summary>
        public bool GetCheckBoxSetting(Setting.Category category, string name, bool def)
        {        
            return GetCheckBoxSetting(category, name, def, "-");
        }
        /// <summary>
        /// Also requires the declared type CheckBox. The value is read through its text, so both a
        /// bool default and loaded text such as "True" or "false" work, because bool.Parse ignores
        /// case. Text it cannot parse throws, and def is returned even though the entry has already
        /// been marked used. A missing entry is added with def stored as a bool.
        /// </summary>
        public bool GetCheckBoxSetting(Setting.Category category, string name, bool def, string sHelp)
        {
            try
            {    
                for (int i = 0; i < _list.Count; i ++)
                {
                    if (_list[i].category == category && _list[i].name.CompareTo(name) == 0 && _list[i].type == Setting.DataType.CheckBox)
                    {
                        _list[i].used = true;
                        _list[i].help = sHelp;
                        return bool.Parse(_list[i].value.ToString());
                    }
                }
                Setting newSetting = new Setting(category, name, (object)def, Setting.DataType.CheckBox);
                newSetting.used = true;
                newSetting.help = sHelp;
                _list.Add(newSetting);
                return def;
            }
            catch
            {
                return def;
            }
        }
        /// <summary>
        /// Passes "-" as the help text.
        /// </summary>
        public int GetIntSetting(Setting.Category category, string name, int def, string type)
        {        
            return GetIntSetting(category, name, def, type, "-");
        }        
        /// <summary>
        /// Reads through GetStringSetting with def as text, then parses the result. A stored "12"
        /// gives 12, while "abc" or a number outside int range makes int.Parse throw, and def is
        /// returned. A missing entry is added from def's text, so with type "Numeric" a default of
        /// 30 is stored as the text "30".
        /// </summary>
        public int GetIntSetting(Setting.Category category, string name, int def, string type, string sHelp)
        {
            try
            {    
                return int.Parse(GetStringSetting(category,name, "" + def, type, sHelp));
            }
            catch
            {
                return def;
            }
        }
        /// <summary>
        /// Stores the number as text, 30 as "30", through SetStringSetting, so it likewise only
        /// updates an entry that already exists.
        /// </summary>
        public void SetIntSetting(Setting.Category category, string name,int value)
        {
            try
            {
                 SetStringSetting(category, name,"" + value);
            }
            catch (SystemException ex)
            {
                CError.Show(ex);
            }
        }
        /// <summary>
        /// Replaces the value of the first entry with this category and name, whatever its declared
        /// type, and marks it used; when nothing matches, nothing is added. The declared type
        /// stays, so a Color entry may now hold text, which ValueToString still saves as is and a
        /// reload parses back into a Color.
        /// </summary>
        public void SetStringSetting(Setting.Category category, string name, string value) 
        {
            try
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    if (_list[i].category == category && _list[i].name.CompareTo(name) == 0)
                    {
                        _list[i].used = true;
                        _list[i].value = value;
                        return;
                    }
                }
            }
            catch (SystemException ex)
            {
                CError.Show(ex);
            }
        }
        /// <summary>
        /// Converts the object to text before storing it: a Color or FontFamily by its Name,
        /// anything else by ToString, so FontStyle.Bold becomes "Bold". The stored value is
        /// therefore always text until the settings are reloaded. A null value throws on GetType
        /// and is handed to CError.Show.
        /// </summary>
        public void SetSetting(Setting.Category category, string name, object value)
        {
            try
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    if (_list[i].category == category && _list[i].name.CompareTo(name) == 0)
                    {
                        _list[i].used = true;
                        if (value.GetType() == Color.Fuchsia.GetType())
                        {
                            _list[i].value = ((Color)value).Name;
                        }
                        else if (value.GetType() == FontFamily.GenericSansSerif.GetType())
                        {
                            _list[i].value = ((FontFamily)value).Name;
                        }
                        else
                        {
                            _list[i].value = value.ToString();
                        }
                        return;
                    }
                }
            }
            catch (SystemException ex)
            {
                CError.Show(ex);
            }
        }
        /// <summary>
        /// An index outside the list makes RemoveAt throw; the exception is handed to CError.Show
        /// and the list stays unchanged.
        /// </summary>
        public void RemoveSettingAt(int idx)
	    {
            try
            {        
                _list.RemoveAt(idx);
            }
            catch (SystemException ex)
            {
                CError.Show(ex);
            }
        }
        /// <summary>
        /// Drops every entry never marked used by the category-based getters, the setters or
        /// AddSetting. Constructor-loaded entries start unused, so reading a component's settings
        /// after loading and then calling this keeps only the ones that were asked for. Walking
        /// backwards keeps RemoveAt from shifting entries that have not been checked yet.
        /// </summary>
        public void PurgeSettings()
        {
            try
            {    
                for (int i = _list.Count - 1; i >= 0; i --)
                {
                    if (!_list[i].used)
                        _list.RemoveAt(i);
                }
            }
            catch (SystemException ex)
            {
                CError.Show(ex);
            }
        }
        /// <summary>
        /// Builds a table whose columns are the four COLUMNS names, the same columns the DataTable
        /// constructor reads. It adds one row per entry in list order, with the value as
        /// ValueToString text and the declared type by name. A row that throws is handed to
        /// CError.Show and left out, while the remaining rows are still added.
        /// </summary>
        public DataTable ToDataTable()
	    {
            DataTable retVal = new DataTable();
            for (COLUMNS col = COLUMNS.CATEGORY; col < COLUMNS.COLUMNS_COUNT; col++)            
            {
                retVal.Columns.Add(col.ToString());            
            }
            for (int i = 0; i < _list.Count; i++)
            {
                try
                {
                    DataRow dataRow = retVal.NewRow();
                    dataRow[COLUMNS.NAME.ToString()] = _list[i].name;
                    dataRow[COLUMNS.CATEGORY.ToString()] = _list[i].category;
                    dataRow[COLUMNS.VALUE.ToString()] = _list[i].ValueToString();
                    dataRow[COLUMNS.TYPE.ToString()] = _list[i].ValueToType();
                    retVal.Rows.Add(dataRow);
                }
                catch (SystemException ex)
                {
                    CError.Show(ex);                    
                }
            }
            return retVal;
        }  
        /// <summary>
        /// Writes one CFG_NODE_SETTING child per entry in list order. Its NAME, CATEGORY, VALUE and
        /// TYPE attributes hold the name, category name, ValueToString text and declared type name,
        /// which are the attributes the XmlNode constructor reads back. The help, used and
        /// multi_values fields are not written, so they do not survive a save and reload.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            XmlNode retVal = xml.XML_NODE_Create(xmlDoc, CFG_NODE_SETTINGS);
            for (int i = 0; i < _list.Count; i ++)
            {
                XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_SETTING);
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, COLUMNS.NAME.ToString(), _list[i].name));
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, COLUMNS.CATEGORY.ToString(), _list[i].category.ToString()));
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, COLUMNS.VALUE.ToString(), _list[i].ValueToString()));
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, COLUMNS.TYPE.ToString(), _list[i].ValueToType()));
                xml.XML_NODE_AppendChildNode(retVal, node);
            }
            return retVal;
        }    
    }

}
