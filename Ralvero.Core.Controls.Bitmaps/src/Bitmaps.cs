/*
 * Exposes the library's embedded images through static getters grouped in nested classes: Brand
 * holds logos and application icons, CmpAdmin holds settings-page images, and CmpIcons holds
 * component images. Each getter just returns one member of the generated Resources classes. Many
 * images come as a set of three methods: the base name returns the _norm image, the Over suffix
 * returns the _over image and the Disabled suffix returns the _disabled image. CmpIcons adds a
 * lookup by string: GetDefaultNames lists the default icon names, and GetDefaultBitmap turns any
 * of those names into its normal-state bitmap. The methods shown keep no state of their own.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Ralvero.Core.Controls.Bitmaps
{
    public partial class Bitmaps
    {
        /// <summary>
        /// An instance carries no state, and the nested classes' members are reached through the
        /// type name, as in Bitmaps.CmpIcons.GetBmpPanel(), so no instance is needed to get an
        /// image.
        /// </summary>
        public Bitmaps()
        { }

        #region Brand

        /// <summary>
        /// Brand is a static class, so it cannot be instantiated. It serves two logo families,
        /// edged and plain, each in a 120 and a 40 set with normal, over and disabled variants. It
        /// also serves one Icon per application or tool.
        /// </summary>
        public static class Brand
        {
            /// <summary>
            /// Normal-state image of the edged 120 logo. Callers that swap images on control state
            /// pair it with the Over and Disabled methods below, which read the matching _over and
            /// _disabled resources.
            /// </summary>
            public static Bitmap GetBmpEdgedLogo120()
            {
                return Resources.Brand.EdgedLogo120_norm;
            }

            /// <summary>
            /// Over variant of the edged 120 logo; it reads EdgedLogo120_over, the partner of the
            /// _norm image returned above.
            /// </summary>
            public static Bitmap GetBmpEdgedLogo120Over()
            {
                return Resources.Brand.EdgedLogo120_over;
            }

            /// <summary>
            /// Disabled variant of the edged 120 logo, completing that logo's set of three.
            /// </summary>
            public static Bitmap GetBmpEdgedLogo120Disabled()
            {
                return Resources.Brand.EdgedLogo120_disabled;
            }

            /// <summary>
            /// Same pattern for the edged 40 logo: the base method reads _norm and the next two
            /// read _over and _disabled.
            /// </summary>
            public static Bitmap GetBmpEdgedLogo40()
            {
                return Resources.Brand.EdgedLogo40_norm;
            }

            public static Bitmap GetBmpEdgedLogo40Over()
            {
                return Resources.Brand.EdgedLogo40_over;
            }

            public static Bitmap GetBmpEdgedLogo40Disabled()
            {
                return Resources.Brand.EdgedLogo40_disabled;
            }

            /// <summary>
            /// Plain, non-edged logo in the 120 set. It has its own set of three resources,
            /// separate from the edged ones, so changing one family does not affect the other.
            /// </summary>
            public static Bitmap GetBmpLogo120()
            {
                return Resources.Brand.Logo120_norm;
            }

            public static Bitmap GetBmpLogo120Over()
            {
                return Resources.Brand.Logo120_over;
            }

            public static Bitmap GetBmpLogo120Disabled()
            {
                return Resources.Brand.Logo120_disabled;
            }

            /// <summary>
            /// Plain logo in the 40 set, normal state; the Over and Disabled methods that follow
            /// complete the set.
            /// </summary>
            public static Bitmap GetBmpLogo40()
            {
                return Resources.Brand.Logo40_norm;
            }

            public static Bitmap GetBmpLogo40Over()
            {
                return Resources.Brand.Logo40_over;
            }

            public static Bitmap GetBmpLogo40Disabled()
            {
                return Resources.Brand.Logo40_disabled;
            }

            /// <summary>
            /// From here on Brand returns System.Drawing.Icon rather than Bitmap, one per
            /// application, each with a single variant and no over or disabled forms.
            /// </summary>
            public static Icon GetIconVideoIpWall()
            {
                return Resources.Brand.VideoIpWall;
            }

            public static Icon GetIconMediaMonitor()
            {
                return Resources.Brand.MediaMonitor;
            }

            public static Icon GetIconServerState()
            {
                return Resources.Brand.ServerState;
            }

            public static Icon GetIconMediaManager()
            {
                return Resources.Brand.MediaManager;
            }

            public static Icon GetIconMediaPlayer24h()
            {
                return Resources.Brand.MediaPlayer24h;
            }

            public static Icon GetIconMediaPlayer()
            {
                return Resources.Brand.MediaPlayer;
            }

            public static Icon GetIconLogFileViewer()
            {
                return Resources.Brand.LogFileViewer;
            }

            /// <summary>
            /// The method name is shortened, but it reads the resource named InstallationManager.
            /// </summary>
            public static Icon GetIconInstallMgt()
            {
                return Resources.Brand.InstallationManager;
            }

            public static Icon GetIconConfigureServer()
            {
                return Resources.Brand.ConfigureServer;
            }

            /// <summary>
            /// Separate from GetIconMediaMonitor: it reads the MediaMonitorMS resource, not
            /// MediaMonitor.
            /// </summary>
            public static Icon GetIconMediaMonitorMS()
            {
                return Resources.Brand.MediaMonitorMS;
            }
            /// <summary>
            /// Reads the resource named Version; the method name adds the product prefix that the
            /// resource name lacks.
            /// </summary>
            public static Icon GetIconRalveroVersion()
            {
                return Resources.Brand.Version;
            }

            /// <summary>
            /// Returns the resource named Default. Nothing in this class picks it automatically
            /// when another icon is absent; callers must ask for it.
            /// </summary>
            public static Icon GetIconDefault()
            {
                return Resources.Brand.Default;
            }

            /// <summary>
            /// The resource name is lower case (favicon), unlike the other Brand resources, so it
            /// must be written exactly that way if it is renamed or regenerated.
            /// </summary>
            public static Icon GetIconFavicon()
            {
                return Resources.Brand.favicon;
            }
        }

        #endregion

        #region CmpAdmin

        /// <summary>
        /// Declared as a plain class rather than static like Brand, but every member shown is
        /// static and is called through the type. Most getters read a Setting_ resource with a
        /// single variant; only Collapse has the normal, over and disabled set.
        /// </summary>
        public class CmpAdmin
        {
            /// <summary>
            /// Setting_ images, such as BackUp here, have only one resource each, so a caller
            /// needing a hover or disabled look for them has no matching method in this class.
            /// </summary>
            public static Bitmap GetBmpBackUp()
            {
                return Resources.CmpAdmin.Setting_BackUp;
            }

            public static Bitmap GetBmpDesign()
            {
                return Resources.CmpAdmin.Setting_Design;
            }

            public static Bitmap GetBmpInterface()
            {
                return Resources.CmpAdmin.Setting_Interface;
            }

            public static Bitmap GetBmpMiscellaneous()
            {
                return Resources.CmpAdmin.Setting_Miscellaneous;
            }

            public static Bitmap GetBmpStorage()
            {
                return Resources.CmpAdmin.Setting_Storage;
            }

            public static Bitmap GetBmpTraffic()
            {
                return Resources.CmpAdmin.Setting_Traffic;
            }

            public static Bitmap GetBmpUser()
            {
                return Resources.CmpAdmin.Setting_User;
            }

            public static Bitmap GetBmpVideo()
            {
                return Resources.CmpAdmin.Setting_Video;
            }

            /// <summary>
            /// Reads Setting_UnderDev, a settings image like the others, with a single variant.
            /// </summary>
            public static Bitmap GetBmpUnderDev()
            {
                return Resources.CmpAdmin.Setting_UnderDev;
            }  
            
            public static Bitmap GetBmpTools()
            {
                return Resources.CmpAdmin.Setting_Tools;
            }

            /// <summary>
            /// Reads Setting_NoError, again with no Over or Disabled counterpart.
            /// </summary>
            public static Bitmap GetBmpNoError()
            {
                return Resources.CmpAdmin.Setting_NoError;
            }

            /// <summary>
            /// Collapse is the one CmpAdmin image with the full set: this method reads
            /// Collapse_norm, and the next two read Collapse_over and Collapse_disabled.
            /// </summary>
            public static Bitmap GetBmpCollapse()
            {
                return Resources.CmpAdmin.Collapse_norm;
            }

            public static Bitmap GetBmpCollapseOver()
            {
                return Resources.CmpAdmin.Collapse_over;
            }

            public static Bitmap GetBmpCollapseDisabled()
            {
                return Resources.CmpAdmin.Collapse_disabled;
            }
        }
        #endregion

        #region CmpIcons

        public partial class CmpIcons
        {
            /// <summary>
            /// Specific name for default icons
            /// </summary>
            public const string MONITORLIST = "MonitorListIncident";
            /// <summary>
            /// These values are the keys that GetDefaultBitmap matches exactly and
            /// case-sensitively. Because they are const, other assemblies compile the value in, so
            /// changing a value here only reaches them once they are rebuilt.
            /// </summary>
            public const string LISTSEQ = "ListSeq";
            public const string LISTMEASURE = "ListMeasure";
            public const string LISTLOG = "ListLog";
            public const string SERVERSETTINGS = "ServerSettings";
            public const string PANEL = "Panel";
            public const string TUNING = "Tuning";
            public const string DASHBOARD = "Dashboard";
            public const string MAP_CAMERA = "MapCamera";
            public const string MAP_MEASURE = "MapMeasure";
            public const string MAP_MONITOR = "MapMonitor";
            public const string MAP_ACTION = "MapAction";
            public const string MAP_VMSIGN = "MapVMSign";
            public const string MAP_PRINT = "MapPrint";
            public const string MAP_SWITCH = "MapSwitch";
            public const string MAP_COUNTER = "MapCounter";
            public const string HISTOSCOUNT = "HistoSCount";
            public const string LISTEQT = "ListEqt";
            public const string VIDEOWALL = "Videowall";
            public const string LISTLPR = "ListLpr";
            public const string MAP_EQT = "MapEqt";
            public const string LISTINC = "ListInc";
            public const string LISTINFRINGEMENT = "ListInfringement";
            public const string SLIDESHOW = "Slideshow";
            public const string VIDEOGRID = "VideoGrid";
            public const string MAP_CONTAINER = "MapContainer";
            public const string MAP_LABEL = "MapLabel";
            public const string WEB = "Web";


            /// <summary>
            /// Builds a new list on each call, so a caller may change the result without affecting
            /// later calls. It holds all 28 name constants declared above, in an order different
            /// from the declaration order, and every entry has a matching case in GetDefaultBitmap.
            /// A name added here also needs a case there, or GetDefaultBitmap will return null for
            /// it.
            /// </summary>
            public static List<string> GetDefaultNames()
            {
                return new List<string> { MONITORLIST, LISTSEQ, LISTMEASURE, LISTLOG, SERVERSETTINGS, PANEL, TUNING,
                    DASHBOARD, MAP_CAMERA, MAP_MEASURE, MAP_MONITOR, MAP_ACTION, MAP_VMSIGN, MAP_SWITCH, MAP_COUNTER, MAP_PRINT, MAP_CONTAINER,
                    MAP_EQT, MAP_LABEL, HISTOSCOUNT, LISTEQT, VIDEOWALL, LISTLPR, LISTINC, LISTINFRINGEMENT, SLIDESHOW, VIDEOGRID, WEB};
            }

            /// <summary>
            /// return specific bitmap associate with the icon's names
            /// </summary>
            /// <param name="name">
            /// must be one of the static names from this class e.g. GetDefaultBitmap(CmpIcons.MONITORLIST);
            /// </param>
            public static Bitmap GetDefaultBitmap(string name)
            {
                // A string switch compares ordinally and is case-sensitive: "ListSeq" returns the
                // ListSeq bitmap, while "listseq" or "List Seq" match no case. A null name also
                // matches nothing. Each case returns only the normal-state image; Over and
                // Disabled variants must be fetched through their own methods.
                switch (name)
                {
                    case MONITORLIST: return GetBmpMonitorList();
                    case LISTSEQ: return GetBmpListSeq();
                    case LISTMEASURE: return GetBmpListMeasure();
                    case LISTLOG: return GetBmpListLogs();
                    case SERVERSETTINGS: return GetBmpServerSettings();
                    case PANEL: return GetBmpPanel();
                    case TUNING: return GetBmpTuning();
                    case DASHBOARD: return GetBmpDashboard();
                    case MAP_CAMERA: return GetBmpMapCamera();
                    case MAP_MEASURE: return GetBmpMapMeasure();
                    case MAP_MONITOR: return GetBmpMapMonitor();
                    case MAP_ACTION: return GetBmpMapAction();
                    // The switch, not the string value, links each name to its resource: the value
                    // "MapVMSign" leads to GetBmpMapVMSign, which reads Cmp_MapVMSigns_norm with a
                    // plural that the key lacks.
                    case MAP_VMSIGN: return GetBmpMapVMSign();
                    case MAP_SWITCH: return GetBmpMapSwitch();
                    case MAP_COUNTER: return GetBmpMapCounter();
                    case MAP_PRINT: return GetBmpMapPrint();
                    case MAP_CONTAINER: return GetBmpMapContainer();
                    case MAP_EQT: return GetBmpMapEqt();
                    case MAP_LABEL: return GetBmpMapLabel();
                    case HISTOSCOUNT: return GetBmpHistoSCount();
                    case LISTEQT: return GetBmpListEqt();
                    case VIDEOWALL: return GetBmpVideowall();
                    case LISTLPR: return GetBmpListLpr();
                    case LISTINC: return GetBmpListInc();
                    // The ListInfringement key is the only case here that delegates to
                    // GetBmpInfringement, a method not declared in this part of the partial class.
                    case LISTINFRINGEMENT: return GetBmpInfringement();
                    case SLIDESHOW: return GetBmpSlideshow();
                    case VIDEOGRID: return GetBmpVideoGrid();
                    case WEB: return GetBmpWeb();
                }

                // Reached for null, unknown or wrongly cased names, so callers must check the
                // result for null before drawing or assigning it.
                return null;
            }

            /// <summary>
            /// Backs the MonitorListIncident key. The method name shortens the name while the
            /// resource keeps the full Cmp_MonitorListIncident form.
            /// </summary>
            public static Bitmap GetBmpMonitorList()
            {
                return Resources.CmpIcons.Cmp_MonitorListIncident_norm;
            }

            public static Bitmap GetBmpMonitorListOver()
            {
                return Resources.CmpIcons.Cmp_MonitorListIncident_over;
            }

            public static Bitmap GetBmpMonitorListDisabled()
            {
                return Resources.CmpIcons.Cmp_MonitorListIncident_disabled;
            }

            public static Bitmap GetBmpListSeq()
            {
                return Resources.CmpIcons.Cmp_ListSeq_norm;
            }

            public static Bitmap GetBmpListSeqOver()
            {
                return Resources.CmpIcons.Cmp_ListSeq_over;
            }

            public static Bitmap GetBmpListSeqDisabled()
            {
                return Resources.CmpIcons.Cmp_ListSeq_disabled;
            }

            public static Bitmap GetBmpListMeasure()
            {
                return Resources.CmpIcons.Cmp_ListMeasure_norm;
            }

            public static Bitmap GetBmpListMeasureOver()
            {
                return Resources.CmpIcons.Cmp_ListMeasure_over;
            }

            public static Bitmap GetBmpListMeasureDisabled()
            {
                return Resources.CmpIcons.Cmp_ListMeasure_disabled;
            }

            /// <summary>
            /// The ListMeasure2 set reads exactly the same three resources as the ListMeasure set,
            /// so the two always look alike until a separate resource is added and these bodies are
            /// changed.
            /// </summary>
            public static Bitmap GetBmpListMeasure2()
            {
                return Resources.CmpIcons.Cmp_ListMeasure_norm;
            }

            public static Bitmap GetBmpListMeasure2Over()
            {
                return Resources.CmpIcons.Cmp_ListMeasure_over;
            }

            public static Bitmap GetBmpListMeasure2Disabled()
            {
                return Resources.CmpIcons.Cmp_ListMeasure_disabled;
            }

            /// <summary>
            /// Backs the ListLog key. The resource and method names carry a plural (ListLogs) that
            /// the key value does not.
            /// </summary>
            public static Bitmap GetBmpListLogs()
            {
                return Resources.CmpIcons.Cmp_ListLogs_norm;
            }

            public static Bitmap GetBmpListLogsOver()
            {
                return Resources.CmpIcons.Cmp_ListLogs_over;
            }

            public static Bitmap GetBmpListLogsDisabled()
            {
                return Resources.CmpIcons.Cmp_ListLogs_disabled;
            }

            public static Bitmap GetBmpServerSettings()
            {
                return Resources.CmpIcons.Cmp_ServerSettings_norm;
            }

            public static Bitmap GetBmpServerSettingsOver()
            {
                return Resources.CmpIcons.Cmp_ServerSettings_over;
            }

            public static Bitmap GetBmpServerSettingsDisabled()
            {
                return Resources.CmpIcons.Cmp_ServerSettings_disabled;
            }

            /// <summary>
            /// The Administration set returns the ServerSettings resources, so replacing the
            /// ServerSettings images also changes what Administration shows.
            /// </summary>
            public static Bitmap GetBmpAdministration()
            {
                return Resources.CmpIcons.Cmp_ServerSettings_norm;
            }

            public static Bitmap GetBmpAdministrationOver()
            {
                return Resources.CmpIcons.Cmp_ServerSettings_over;
            }

            public static Bitmap GetBmpAdministrationDisabled()
            {
                return Resources.CmpIcons.Cmp_ServerSettings_disabled;
            }

            public static Bitmap GetBmpPanel()
            {
                return Resources.CmpIcons.Cmp_Panel_norm;
            }

            public static Bitmap GetBmpPanelOver()
            {
                return Resources.CmpIcons.Cmp_Panel_over;
            }

            public static Bitmap GetBmpPanelDisabled()
            {
                return Resources.CmpIcons.Cmp_Panel_disabled;
            }

            public static Bitmap GetBmpTuning()
            {
                return Resources.CmpIcons.Cmp_Tuning_norm;
            }

            public static Bitmap GetBmpTuningOver()
            {
                return Resources.CmpIcons.Cmp_Tuning_over;
            }

            public static Bitmap GetBmpTuningDisabled()
            {
                return Resources.CmpIcons.Cmp_Tuning_disabled;
            }

            public static Bitmap GetBmpDashboard()
            {
                return Resources.CmpIcons.Cmp_Dashboard_norm;
            }

            public static Bitmap GetBmpDashboardOver()
            {
                return Resources.CmpIcons.Cmp_Dashboard_over;
            }

            public static Bitmap GetBmpDashboardDisabled()
            {
                return Resources.CmpIcons.Cmp_Dashboard_disabled;
            }

            /// <summary>
            /// Normal-state map camera image, the one GetDefaultBitmap returns for MapCamera. The
            /// AddMapCameras set further down reads these same resources.
            /// </summary>
            public static Bitmap GetBmpMapCamera()
            {
                return Resources.CmpIcons.Cmp_MapCamera_norm;
               }

            public static Bitmap GetBmpMapCameraOver()
            {
                return Resources.CmpIcons.Cmp_MapCamera_over;
            }

            public static Bitmap GetBmpMapCameraDisabled()
            {
                return Resources.CmpIcons.Cmp_MapCamera_disabled;
            }

            public static Bitmap GetBmpMapMeasure()
            {
                return Resources.CmpIcons.Cmp_MapMeasure_norm;
            }

            public static Bitmap GetBmpMapMeasureOver()
            {
                return Resources.CmpIcons.Cmp_MapMeasure_over;
            }

            public static Bitmap GetBmpMapMeasureDisabled()
            {
                return Resources.CmpIcons.Cmp_MapMeasure_disabled;
            }

            public static Bitmap GetBmpMapMonitor()
            {
                return Resources.CmpIcons.Cmp_MapMonitor_norm;
            }

            public static Bitmap GetBmpMapMonitorOver()
            {
                return Resources.CmpIcons.Cmp_MapMonitor_over;
            }

            public static Bitmap GetBmpMapMonitorDisabled()
            {
                return Resources.CmpIcons.Cmp_MapMonitor_disabled;
            }

            public static Bitmap GetBmpMapAction()
            {
                return Resources.CmpIcons.Cmp_MapAction_norm;
            }

            public static Bitmap GetBmpMapActionOver()
            {
                return Resources.CmpIcons.Cmp_MapAction_over;
            }

            public static Bitmap GetBmpMapActionDisabled()
            {
                return Resources.CmpIcons.Cmp_MapAction_disabled;
            }

            /// <summary>
            /// Reads Cmp_MapVMSigns_*; the resource name is plural while the method and key are
            /// singular.
            /// </summary>
            public static Bitmap GetBmpMapVMSign()
            {
                return Resources.CmpIcons.Cmp_MapVMSigns_norm;
            }

            public static Bitmap GetBmpMapVMSignOver()
            {
                return Resources.CmpIcons.Cmp_MapVMSigns_over;
            }

            public static Bitmap GetBmpMapVMSignDisabled()
            {
                return Resources.CmpIcons.Cmp_MapVMSigns_disabled;
            }

            public static Bitmap GetBmpHistoSCount()
            {
                return Resources.CmpIcons.Cmp_HistoSCount_norm;
            }

            public static Bitmap GetBmpHistoSCountOver()
            {
                return Resources.CmpIcons.Cmp_HistoSCount_over;
            }

            public static Bitmap GetBmpHistoSCountDisabled()
            {
                return Resources.CmpIcons.Cmp_HistoSCount_disabled;
            }

            public static Bitmap GetBmpListEqt()
            {
                return Resources.CmpIcons.Cmp_ListEqt_norm;
            }

            public static Bitmap GetBmpListEqtOver()
            {
                return Resources.CmpIcons.Cmp_ListEqt_over;
            }

            public static Bitmap GetBmpListEqtDisabled()
            {
                return Resources.CmpIcons.Cmp_ListEqt_disabled;
            }

            public static Bitmap GetBmpVideowall()
            {
                return Resources.CmpIcons.Cmp_Videowall_norm;
            }

            public static Bitmap GetBmpVideowallOver()
            {
                return Resources.CmpIcons.Cmp_Videowall_over;
            }

            public static Bitmap GetBmpVideowallDisabled()
            {
                return Resources.CmpIcons.Cmp_Videowall_disabled;
            }

            public static Bitmap GetBmpListLpr()
            {
                return Resources.CmpIcons.Cmp_ListLpr_norm;
            }

            public static Bitmap GetBmpListLprOver()
            {
                return Resources.CmpIcons.Cmp_ListLpr_over;
            }

            public static Bitmap GetBmpListLprDisabled()
            {
                return Resources.CmpIcons.Cmp_ListLpr_disabled;
            }

            /// <summary>
            /// MapEqt images are shared with the AddEquipments set below, which reads the same
            /// three Cmp_MapEqt resources.
            /// </summary>
            public static Bitmap GetBmpMapEqt()
            {
                return Resources.CmpIcons.Cmp_MapEqt_norm;
            }

            public static Bitmap GetBmpMapEqtOver()
            {
                return Resources.CmpIcons.Cmp_MapEqt_over;
            }

            public static Bitmap GetBmpMapEqtDisabled()
            {
                return Resources.CmpIcons.Cmp_MapEqt_disabled;
            }

            public static Bitmap GetBmpListInc()
            {
                return Resources.CmpIcons.Cmp_ListInc_norm;
            }

            public static Bitmap GetBmpListIncOver()
            {
                return Resources.CmpIcons.Cmp_ListInc_over;
            }

            public static Bitmap GetBmpListIncDisabled()
            {
                return Resources.CmpIcons.Cmp_ListInc_disabled;
            }

            public static Bitmap GetBmpMapPrint()
            {
                return Resources.CmpIcons.Cmp_MapPrint_norm;
            }

            public static Bitmap GetBmpMapPrintOver()
            {
                return Resources.CmpIcons.Cmp_MapPrint_over;
            }

            public static Bitmap GetBmpMapPrintDisabled()
            {
                return Resources.CmpIcons.Cmp_MapPrint_disabled;
            }

            public static Bitmap GetBmpSlideshow()
            {
                return Resources.CmpIcons.Cmp_Slideshow_norm;
            }

            public static Bitmap GetBmpSlideshowOver()
            {
                return Resources.CmpIcons.Cmp_Slideshow_over;
            }

            public static Bitmap GetBmpSlideshowDisabled()
            {
                return Resources.CmpIcons.Cmp_Slideshow_disabled;
            }

            public static Bitmap GetBmpVideoGrid()
            {
                return Resources.CmpIcons.Cmp_VideoGrid_norm;
            }

            public static Bitmap GetBmpVideoGridOver()
            {
                return Resources.CmpIcons.Cmp_VideoGrid_over;
            }

            public static Bitmap GetBmpVideoGridDisabled()
            {
                return Resources.CmpIcons.Cmp_VideoGrid_disabled;
            }

            public static Bitmap GetBmpMapSwitch()
            {
                return Resources.CmpIcons.Cmp_MapSwitch_norm;
            }

            public static Bitmap GetBmpMapSwitchOver()
            {
                return Resources.CmpIcons.Cmp_MapSwitch_over;
            }

            public static Bitmap GetBmpMapSwitchDisabled()
            {
                return Resources.CmpIcons.Cmp_MapSwitch_disabled;
            }

            public static Bitmap GetBmpMapContainer()
            {
                return Resources.CmpIcons.Cmp_MapContainer_norm;
            }

            public static Bitmap GetBmpMapContainerOver()
            {
                return Resources.CmpIcons.Cmp_MapContainer_over;
            }

            public static Bitmap GetBmpMapContainerDisabled()
            {
                return Resources.CmpIcons.Cmp_MapContainer_disabled;
            }

            public static Bitmap GetBmpMapLabel()
            {
                return Resources.CmpIcons.Cmp_MapLabel_norm;
            }

            public static Bitmap GetBmpMapLabelOver()
            {
                return Resources.CmpIcons.Cmp_MapLabel_over;
            }

            public static Bitmap GetBmpMapLabelDisabled()
            {
                return Resources.CmpIcons.Cmp_MapLabel_disabled;
            }

            public static Bitmap GetBmpMapCounter()
            {
                return Resources.CmpIcons.Cmp_MapCounter_norm;
            }

            public static Bitmap GetBmpMapCounterOver()
            {
                return Resources.CmpIcons.Cmp_MapCounter_over;
            }

            public static Bitmap GetBmpMapCounterDisabled()
            {
                return Resources.CmpIcons.Cmp_MapCounter_disabled;
            }

            /// <summary>
            /// The AddEquipments set is an alias of the MapEqt set: same _norm, _over and _disabled
            /// resources, with no image of its own.
            /// </summary>
            public static Bitmap GetBmpAddEquipments()
            {
                return Resources.CmpIcons.Cmp_MapEqt_norm;
            }

            public static Bitmap GetBmpAddEquipmentsOver()
            {
                return Resources.CmpIcons.Cmp_MapEqt_over;
            }

            public static Bitmap GetBmpAddEquipmentsDisabled()
            {
                return Resources.CmpIcons.Cmp_MapEqt_disabled;
            }

            /// <summary>
            /// The AddMapCameras set is an alias of the MapCamera set and returns the Cmp_MapCamera
            /// resources.
            /// </summary>
            public static Bitmap GetBmpAddMapCameras()
            {
                return Resources.CmpIcons.Cmp_MapCamera_norm;
            }

            public static Bitmap GetBmpAddMapCamerasOver()
            {
                return Resources.CmpIcons.Cmp_MapCamera_over;
            }

            public static Bitmap GetBmpAddMapCamerasDisabled()
            {
                return Resources.CmpIcons.Cmp_MapCamera_disabled;
            }

            /// <summary>
            /// The Web set backs the WEB key. It is the last Cmp_ component set reachable by name
            /// through GetDefaultBitmap.
            /// </summary>
            public static Bitmap GetBmpWeb()
            {
                return Resources.CmpIcons.Cmp_Web_norm;
            }

            public static Bitmap GetBmpWebOver()
            {
                return Resources.CmpIcons.Cmp_Web_over;
            }

            public static Bitmap GetBmpWebDisabled()
            {
                return Resources.CmpIcons.Cmp_Web_disabled;
            }

            #endregion

            /// <summary>
            /// The State_ images are not reachable through GetDefaultBitmap and have no name
            /// constant; callers get them only through these methods. Error follows the same norm,
            /// over and disabled pattern.
            /// </summary>
            public static Bitmap GetBmpCmpState_Error()
            {
                return Resources.CmpIcons.State_Error_norm;
            }

            public static Bitmap GetBmpCmpState_ErrorOver()
            {
                return Resources.CmpIcons.State_Error_over;
            }

            public static Bitmap GetBmpCmpState_ErrorDisabled()
            {
                return Resources.CmpIcons.State_Error_disabled;
            }

            /// <summary>
            /// Warning state, in the same set of three as Error.
            /// </summary>
            public static Bitmap GetBmpCmpState_Warning()
            {
                return Resources.CmpIcons.State_Warning_norm;
            }

            public static Bitmap GetBmpCmpState_WarningOver()
            {
                return Resources.CmpIcons.State_Warning_over;
            }

            public static Bitmap GetBmpCmpState_WarningDisabled()
            {
                return Resources.CmpIcons.State_Warning_disabled;
            }

            /// <summary>
            /// State image for an ongoing incident, with _over and _disabled variants in the next
            /// two methods.
            /// </summary>
            public static Bitmap GetBmpCmpState_OngoingInc()
            {
                return Resources.CmpIcons.State_OngoingInc_norm;
            }

            public static Bitmap GetBmpCmpState_OngoingIncOver()
            {
                return Resources.CmpIcons.State_OngoingInc_over;
            }

            public static Bitmap GetBmpCmpState_OngoingIncDisabled()
            {
                return Resources.CmpIcons.State_OngoingInc_disabled;
            }

            /// <summary>
            /// State image for a terminated incident, in the same set of three layout as the other
            /// State_ images.
            /// </summary>
            public static Bitmap GetBmpCmpState_TerminatedInc()
            {
                return Resources.CmpIcons.State_TerminatedInc_norm;
            }

            public static Bitmap GetBmpCmpState_TerminatedIncOver()
            {
                return Resources.CmpIcons.State_TerminatedInc_over;
            }

            public static Bitmap GetBmpCmpState_TerminatedIncDisabled()
            {
                return Resources.CmpIcons.State_TerminatedInc_disabled;
            }

            /// <summary>
            /// Cmp_Auto_TechIncList images use a leading underscore in the method name. Like the
            /// State_ images, they have no name constant and are not returned by GetDefaultBitmap.
            /// </summary>
            public static Bitmap GetBmp_Auto_TechIncList()
            {
                return Resources.CmpIcons.Cmp_Auto_TechIncList_norm;
            }

            public static Bitmap GetBmp_Auto_TechIncListOver()
            {
                return Resources.CmpIcons.Cmp_Auto_TechIncList_over;
            }

            public static Bitmap GetBmp_Auto_TechIncListDisabled()
            {
                return Resources.CmpIcons.Cmp_Auto_TechIncList_disabled;
            }
        }
    }
}
