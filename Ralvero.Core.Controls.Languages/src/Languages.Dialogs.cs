/*
 * Returns localized text for the application's dialogs and controls through one Dialogs object
 * that holds one helper object per screen. The Dialogs constructor receives a ResourceManager,
 * keeps it in _rm and hands that same instance to every helper, so all of them read from one
 * resource set. DlgMediaPanel shows the helper pattern: each method passes a fixed key to
 * ResourceManager.GetString and returns the result. Nothing is cached, so the text follows the
 * current UI culture at the moment of each call. Dialogs must be constructed before any helper
 * field is used, because the fields start out null.
 */
using System.Resources;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class Dialogs
        {
            /// <summary>
            /// Public, writable fields, one per screen helper. The constructor below assigns all 39
            /// of them, so each is non-null once Dialogs is built, though any caller may later
            /// overwrite one. Callers reach a string in two steps, for example
            /// dialogs.dlgMediaPanel.GetString_DLG_MEDIAPANEL_COL_ID().
            /// </summary>
            public DlgMediaPanel dlgMediaPanel;
            public CfgMediaconfig cfgMediaconfig;
            public CfgMeasurements cfgMeasurements;
            public CfgRoutes cfgRoutes;
            public CfgTroncons cfgTroncons;
            public Nodes nodes;
            public MenuItems menuitems;
            public CfgMulticonfig cfgMulticonfig;
            public DlgAcknoledge dlgAcknoledge;
            public DlgMultiServer dlgMultiServer;
            /// <summary>
            /// The field name dlgEportClips does not match its type DlgExportClips letter for
            /// letter, and code that reads this helper must use the field name as written.
            /// </summary>
            public DlgExportClips dlgEportClips;
            public DlgComputers dlgComputers;
            public DlgPtzPresets dlgPtzPresets;
            public CfgLogicConfig cfgLogicConfig;
            public CtrlMatrixPanel ctrlMatrixPanel;
            public CtrlLiveTelemetrics ctrlLiveTelemetrics;
            public CtrlLive ctrlLive;
            public CtrlPlayer24 ctrlPlayer24;
            public CmpLapi cmpLapi;
            public CmpHazMat cmpHazMat;
            public CmpSlideshow cmpSlideShow;
            public CmpMultiLive cmpMultiLive;
            public CmpIncidentList cmpIncidentList;
            public CmpAdministration cmpAdministration;
            public CtrlGlobalInfoPanel ctrlGlobalInfoPanel;
            public CmpEqtList2 cmpEqtList2;
            /// <summary>
            /// In the same way, the field ctrSelectedList holds a CtrlSelectedList, so search on
            /// the field name rather than the type when tracing its uses.
            /// </summary>
            public CtrlSelectedList ctrSelectedList;
            public CmpAidTuning cmpAidTuning;
            public DlgFormExport dlgFormExport;
            public CmpVehicleList cmpVehicleList;
            public DlgAddEquipment dlgAddEquipment;
            public DlgAddMapCameras dlgAddMapCameras;
            public DlgFormPdfExport dlgFormPdfExport;
            public CmpMeasure cmpMeasure;
            public FormCameraRef frmCameraRef;
            public CmpLogs cmpLogs;
            public CmpDashBoard cmpDashboard;
            public CmpDashboardDX cmpDashboardDX;
            public CtrlDateFilter ctrlDateFilter;

            /// <summary>
            /// The single ResourceManager shared by this object and all of its helpers. Because
            /// there is one instance, every helper resolves keys against the same resources and the
            /// same culture fallback.
            /// </summary>
            private ResourceManager _rm;
            /// <summary>
            /// Takes the ResourceManager without a null check. A null is stored as-is and passed
            /// on, so for DlgMediaPanel the failure appears later, as a NullReferenceException on
            /// the first getter call, not here.
            /// </summary>
            public Dialogs(ResourceManager rm)
            {
                _rm = rm;
                // Assignments run in a different order from the field declarations; for instance,
                // cfgMediaconfig is set before dlgMediaPanel. DlgMediaPanel's constructor only
                // stores the reference, so for that helper the order has no effect.
                cfgMediaconfig = new CfgMediaconfig(_rm);
                dlgMediaPanel = new DlgMediaPanel(_rm);
                cfgMeasurements = new CfgMeasurements(_rm);
                cfgRoutes = new CfgRoutes(_rm);
                cfgTroncons = new CfgTroncons(_rm);
                nodes = new Nodes(_rm);
                menuitems = new MenuItems(_rm);
                cfgMulticonfig = new CfgMulticonfig(_rm);
                dlgAcknoledge = new DlgAcknoledge(_rm);
                dlgMultiServer = new DlgMultiServer(_rm);
                dlgEportClips = new DlgExportClips(_rm);
                dlgComputers = new DlgComputers(_rm);
                dlgPtzPresets = new DlgPtzPresets(_rm);
                cfgLogicConfig = new CfgLogicConfig(_rm);
                ctrlMatrixPanel = new CtrlMatrixPanel(_rm);
                ctrlLiveTelemetrics = new CtrlLiveTelemetrics(_rm);
                ctrlLive = new CtrlLive(_rm);
                ctrlPlayer24 = new CtrlPlayer24(_rm);
                cmpLapi = new CmpLapi(_rm);
                cmpHazMat = new CmpHazMat(_rm);
                // cmpDashboard is built here among the Cmp helpers. cmpDashboardDX, a separate
                // type with its own instance, is built near the end, and both receive the same
                // _rm.
                cmpDashboard = new CmpDashBoard(_rm);
                cmpSlideShow = new CmpSlideshow(_rm);
                cmpMultiLive = new CmpMultiLive(_rm);
                cmpIncidentList = new CmpIncidentList(_rm);
                cmpAdministration = new CmpAdministration(_rm);
                ctrlGlobalInfoPanel = new CtrlGlobalInfoPanel(_rm);
                cmpEqtList2 = new CmpEqtList2(_rm);
                ctrSelectedList = new CtrlSelectedList(_rm);
                cmpAidTuning = new CmpAidTuning(_rm);
                dlgFormExport = new DlgFormExport(_rm);
                cmpVehicleList = new CmpVehicleList(_rm);
                dlgAddEquipment = new DlgAddEquipment(_rm);
                dlgAddMapCameras = new DlgAddMapCameras(_rm);
                dlgFormPdfExport = new DlgFormPdfExport(_rm);
                cmpMeasure = new CmpMeasure(_rm);
                frmCameraRef = new FormCameraRef(_rm);
                cmpLogs = new CmpLogs(_rm);
                cmpDashboardDX = new CmpDashboardDX(_rm);
                // Last assignment. When the constructor returns, every public field holds a new
                // helper, and Dialogs keeps no state other than _rm.
                ctrlDateFilter = new CtrlDateFilter(_rm);
            }

            public partial class DlgMediaPanel
            {
                /// <summary>
                /// Reference passed in by Dialogs; every getter of this class dereferences it
                /// directly.
                /// </summary>
                private ResourceManager _rm;
                /// <summary>
                /// Only stores the reference. Building this helper therefore cannot fail and
                /// performs no resource lookup; lookups happen in each getter when it is called.
                /// </summary>
                public DlgMediaPanel(ResourceManager rm)
                {
                    _rm = rm;
                }
                /// <summary>
                /// Each getter passes a literal key to GetString. Here DLG_MEDIAPANEL_COL_ID goes
                /// in, and out comes the text stored under that key for the current UI culture, or
                /// null if neither the resources nor their fallbacks contain the key.
                /// </summary>
                public string GetString_DLG_MEDIAPANEL_COL_ID()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_ID");
                }
                public string GetString_DLG_MEDIAPANEL_COL_NAME()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_NAME");
                }
                public string GetString_DLG_MEDIAPANEL_COL_GROUPID()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_GROUPID");
                }
                public string GetString_DLG_MEDIAPANEL_COL_MASK()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_MASK");
                }
                public string GetString_DLG_MEDIAPANEL_COL_INCIDENTS()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_INCIDENTS");
                }
                public string GetString_DLG_MEDIAPANEL_COL_MEASURES()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_MEASURES");
                }
                public string GetString_DLG_MEDIAPANEL_COL_FREQUENCY()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_FREQUENCY");
                }
                public string GetString_DLG_MEDIAPANEL_COL_REALCYCLETIME()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_REALCYCLETIME");
                }
                public string GetString_DLG_MEDIAPANEL_COL_USEDCYCLETIME()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_USEDCYCLETIME");
                }
                public string GetString_DLG_MEDIAPANEL_COL_INHIBIT()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_INHIBIT");
                }
                public string GetString_DLG_MEDIAPANEL_COL_ERRORCOMM()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_ERRORCOMM");
                }
                public string GetString_DLG_MEDIAPANEL_COL_ERRINACTIVE()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_ERRINACTIVE");
                }
                public string GetString_DLG_MEDIAPANEL_COL_ERRORVIDEO()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_ERRORVIDEO");
                }
                public string GetString_DLG_MEDIAPANEL_COL_CAMMOVING()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_CAMMOVING");
                }
                public string GetString_DLG_MEDIAPANEL_COL_CNG()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_CNG");
                }
                public string GetString_DLG_MEDIAPANEL_COL_VISIBILITE()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_VISIBILITE");
                }
                public string GetString_DLG_MEDIAPANEL_COL_VISIBILITE24H()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_VISIBILITE24H");
                }
                public string GetString_DLG_MEDIAPANEL_COL_IFGNUMBER()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_IFGNUMBER");
                }
                public string GetString_DLG_MEDIAPANEL_COL_COMPUTERNAME()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_COMPUTERNAME");
                }
                public string GetString_DLG_MEDIAPANEL_COL_IPADDRESS()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_IPADDRESS");
                }
                public string GetString_DLG_MEDIAPANEL_COL_PRODUCTLICENSE()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_PRODUCTLICENSE");
                }
                public string GetString_DLG_MEDIAPANEL_COL_PRODUCTNAME()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_PRODUCTNAME");
                }
                public string GetString_DLG_MEDIAPANEL_COL_PRODUCTOPTION()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_PRODUCTOPTION");
                }
                public string GetString_DLG_MEDIAPANEL_COL_PRODUCTVERSION()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_PRODUCTVERSION");
                }
                /// <summary>
                /// CPTREBOOT, CPTREBOOT_INITTIME and CPTREBOOT_TIME are three distinct keys. Each
                /// getter looks up only its own key, so the resources need an entry for each
                /// suffix.
                /// </summary>
                public string GetString_DLG_MEDIAPANEL_COL_CPTREBOOT()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_CPTREBOOT");
                }
                public string GetString_DLG_MEDIAPANEL_COL_CPTREBOOT_INITTIME()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_CPTREBOOT_INITTIME");
                }
                public string GetString_DLG_MEDIAPANEL_COL_CPTREBOOT_TIME()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_CPTREBOOT_TIME");
                }
                public string GetString_DLG_MEDIAPANEL_COL_CPTERRVIDEO()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_CPTERRVIDEO");
                }
                public string GetString_DLG_MEDIAPANEL_COL_CPTERRVIDEO_INITTIME()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_CPTERRVIDEO_INITTIME");
                }
                public string GetString_DLG_MEDIAPANEL_COL_CPTERRVIDEO_TIME()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_CPTERRVIDEO_TIME");
                }
                /// <summary>
                /// NBSEQ, NBSEQ24H and NBSEQERR follow the same rule: the suffix is part of the
                /// key, not a parameter.
                /// </summary>
                public string GetString_DLG_MEDIAPANEL_COL_NBSEQ()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_NBSEQ");
                }
                public string GetString_DLG_MEDIAPANEL_COL_NBSEQ24H()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_NBSEQ24H");
                }
                public string GetString_DLG_MEDIAPANEL_COL_NBSEQERR()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_NBSEQERR");
                }
                public string GetString_DLG_MEDIAPANEL_COL_MEMINIT()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_MEMINIT");
                }
                public string GetString_DLG_MEDIAPANEL_COL_MEMUSED()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_MEMUSED");
                }
                public string GetString_DLG_MEDIAPANEL_COL_MEMTOTAL()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_MEMTOTAL");
                }
                public string GetString_DLG_MEDIAPANEL_COL_INIT()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_INIT");
                }
                public string GetString_DLG_MEDIAPANEL_COL_STATE()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_COL_STATE");
                }

                /// <summary>
                /// The MENU keys keep mixed case, such as ActivateCamera. ResourceManager matches
                /// names case-sensitively unless IgnoreCase is set, so the resource entry must use
                /// the same casing.
                /// </summary>
                public string GetString_DLG_MEDIAPANEL_MENU_ActivateCamera()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_MENU_ActivateCamera");
                }
                /// <summary>
                /// The lookup uses the exact key DLG_MEDIAPANEL_MENU_DisactivateCamera. Renaming
                /// this method does not change the key, so both must be edited together.
                /// </summary>
                public string GetString_DLG_MEDIAPANEL_MENU_DisactivateCamera()
                {
                    return _rm.GetString("DLG_MEDIAPANEL_MENU_DisactivateCamera");
                }
            }
        }
    }
}
