namespace Ralvero.Core.Controls.Languages
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class Resource
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resource()
        {
        }
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ralvero.Core.Controls.Languages.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string AlmostFullBar
        {
            get
            {
                return ResourceManager.GetString("AlmostFullBar", resourceCulture);
            }
        }

        public static string AvailableSpaceAtLink
        {
            get
            {
                return ResourceManager.GetString("AvailableSpaceAtLink", resourceCulture);
            }
        }

        public static string BAR
        {
            get
            {
                return ResourceManager.GetString("BAR", resourceCulture);
            }
        }

        public static string Bar_OccDelay
        {
            get
            {
                return ResourceManager.GetString("Bar_OccDelay", resourceCulture);
            }
        }

        public static string Bar_OccExtend
        {
            get
            {
                return ResourceManager.GetString("Bar_OccExtend", resourceCulture);
            }
        }

        public static string Bar_OccThres
        {
            get
            {
                return ResourceManager.GetString("Bar_OccThres", resourceCulture);
            }
        }

        public static string Bar_OccTime
        {
            get
            {
                return ResourceManager.GetString("Bar_OccTime", resourceCulture);
            }
        }

        public static string Bar_PresenceDelay
        {
            get
            {
                return ResourceManager.GetString("Bar_PresenceDelay", resourceCulture);
            }
        }

        public static string Bar_PresenceExtend
        {
            get
            {
                return ResourceManager.GetString("Bar_PresenceExtend", resourceCulture);
            }
        }

        public static string Bar_StopDelay
        {
            get
            {
                return ResourceManager.GetString("Bar_StopDelay", resourceCulture);
            }
        }

        public static string Bar_StopExtend
        {
            get
            {
                return ResourceManager.GetString("Bar_StopExtend", resourceCulture);
            }
        }

        public static string CFG_LOGICCONFIG_INCOMPATIBLE_CONFIG
        {
            get
            {
                return ResourceManager.GetString("CFG_LOGICCONFIG_INCOMPATIBLE_CONFIG", resourceCulture);
            }
        }

        public static string CMP_ADMINISTRATION_BACKUP_PATH_ERROR
        {
            get
            {
                return ResourceManager.GetString("CMP_ADMINISTRATION_BACKUP_PATH_ERROR", resourceCulture);
            }
        }

        public static string CMP_AIDTUNING_LEGEND_ANADIFF
        {
            get
            {
                return ResourceManager.GetString("CMP_AIDTUNING_LEGEND_ANADIFF", resourceCulture);
            }
        }

        public static string CMP_AIDTUNING_LEGEND_EDITED
        {
            get
            {
                return ResourceManager.GetString("CMP_AIDTUNING_LEGEND_EDITED", resourceCulture);
            }
        }

        public static string CMP_AIDTUNING_LEGEND_UPDATEDNODIFF
        {
            get
            {
                return ResourceManager.GetString("CMP_AIDTUNING_LEGEND_UPDATEDNODIFF", resourceCulture);
            }
        }

        public static string CMP_AIDTUNING_LEGEND_UPDATEDWITHDIFF
        {
            get
            {
                return ResourceManager.GetString("CMP_AIDTUNING_LEGEND_UPDATEDWITHDIFF", resourceCulture);
            }
        }

        public static string CMP_CMPDASHBOARD_WARNING_PENDINGCHANGES
        {
            get
            {
                return ResourceManager.GetString("CMP_CMPDASHBOARD_WARNING_PENDINGCHANGES", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_ADDBOOKMARK
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_ADDBOOKMARK", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_ALLINCTYPES
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_ALLINCTYPES", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_APPLY
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_APPLY", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_AVERAGE
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_AVERAGE", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_BYID
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_BYID", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_BYKP
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_BYKP", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_CAMERA_AVAILABLE
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_CAMERA_AVAILABLE", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_CAMERA_SELECTED
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_CAMERA_SELECTED", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_CAMERA_SELECTION
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_CAMERA_SELECTION", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_COLLAPSE
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_COLLAPSE", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_EQUIPMENTS
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_EQUIPMENTS", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_EVENTMGR
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_EVENTMGR", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_EXPAND
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_EXPAND", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_EXPORTCSV
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_EXPORTCSV", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_FILTERS
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_FILTERS", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_FROM
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_FROM", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_FUNCAVAIL
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_FUNCAVAIL", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_GLOBALAID
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_GLOBALAID", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_GLOBALREC
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_GLOBALREC", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_GOTO
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_GOTO", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_HARDDRIVE
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_HARDDRIVE", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_INCTYPES
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_INCTYPES", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_MASKOVERVIEW
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_MASKOVERVIEW", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_MAXIMUM
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_MAXIMUM", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_MINIMUM
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_MINIMUM", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_NBFILTEREDINCIDENTS
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_NBFILTEREDINCIDENTS", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_NBINCIDENTS
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_NBINCIDENTS", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_NETWORK
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_NETWORK", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_NEXT
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_NEXT", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_PREVIOUS
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_PREVIOUS", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_PRINTSCREEN
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_PRINTSCREEN", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_REMOVEBOOKMARK
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_REMOVEBOOKMARK", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_ROUTES
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_ROUTES", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_SELECT
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_SELECT", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_SPATIAL
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_SPATIAL", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_SYSTEMSTATE
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_SYSTEMSTATE", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_SYSTLOAD
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_SYSTLOAD", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_TECHAVAIL
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_TECHAVAIL", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_TEMPORAL
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_TEMPORAL", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_TO
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_TO", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_UPDATEBOOKMARK
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_UPDATEBOOKMARK", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_VIDEOINPUTS
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_VIDEOINPUTS", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_ZOOMIN
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_ZOOMIN", resourceCulture);
            }
        }

        public static string CMP_DASHBOARD_ZOOMOUT
        {
            get
            {
                return ResourceManager.GetString("CMP_DASHBOARD_ZOOMOUT", resourceCulture);
            }
        }

        public static string CMP_EQT_CAM_REINIT
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_CAM_REINIT", resourceCulture);
            }
        }

        public static string CMP_EQT_CAM_RESETSOFTREBOOTCNT
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_CAM_RESETSOFTREBOOTCNT", resourceCulture);
            }
        }

        public static string CMP_EQT_CAMMOVING
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_CAMMOVING", resourceCulture);
            }
        }

        public static string CMP_EQT_CONFIGURATION
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_CONFIGURATION", resourceCulture);
            }
        }

        public static string CMP_EQT_CPU
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_CPU", resourceCulture);
            }
        }

        public static string CMP_EQT_DISKSPACE_AVAILABLE
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_DISKSPACE_AVAILABLE", resourceCulture);
            }
        }

        public static string CMP_EQT_DISKSPACE_USED
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_DISKSPACE_USED", resourceCulture);
            }
        }

        public static string CMP_EQT_EQUIPMENTS
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_EQUIPMENTS", resourceCulture);
            }
        }

        public static string CMP_EQT_ERROR
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_ERROR", resourceCulture);
            }
        }

        public static string CMP_EQT_INPUT
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_INPUT", resourceCulture);
            }
        }

        public static string CMP_EQT_LEGAL_NOTICE
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_LEGAL_NOTICE", resourceCulture);
            }
        }

        public static string CMP_EQT_LICENSE
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_LICENSE", resourceCulture);
            }
        }

        public static string CMP_EQT_LICENSE_ACTIVE
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_LICENSE_ACTIVE", resourceCulture);
            }
        }

        public static string CMP_EQT_LISTOFANOMALY
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_LISTOFANOMALY", resourceCulture);
            }
        }

        public static string CMP_EQT_MEMORY
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_MEMORY", resourceCulture);
            }
        }

        public static string CMP_EQT_MGTUNIT_ALREADYSUBSCRIBED
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_MGTUNIT_ALREADYSUBSCRIBED", resourceCulture);
            }
        }

        public static string CMP_EQT_MGTUNIT_SUBSCRIBE
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_MGTUNIT_SUBSCRIBE", resourceCulture);
            }
        }

        public static string CMP_EQT_MGTUNIT_UNSUBSCRIBE
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_MGTUNIT_UNSUBSCRIBE", resourceCulture);
            }
        }

        public static string CMP_EQT_NBINPUTS
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_NBINPUTS", resourceCulture);
            }
        }

        public static string CMP_EQT_NOANOMALY
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_NOANOMALY", resourceCulture);
            }
        }

        public static string CMP_EQT_NOCOMM
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_NOCOMM", resourceCulture);
            }
        }

        public static string CMP_EQT_NOVIDEO
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_NOVIDEO", resourceCulture);
            }
        }

        public static string CMP_EQT_PRODUCT
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_PRODUCT", resourceCulture);
            }
        }

        public static string CMP_EQT_STARTLIVE
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_STARTLIVE", resourceCulture);
            }
        }

        public static string CMP_EQT_SUBNETMASK
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_SUBNETMASK", resourceCulture);
            }
        }

        public static string CMP_EQT_TEMPERATURE
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_TEMPERATURE", resourceCulture);
            }
        }

        public static string CMP_EQT_UPTIME
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_UPTIME", resourceCulture);
            }
        }

        public static string CMP_EQT_VERSION
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_VERSION", resourceCulture);
            }
        }

        public static string CMP_EQT_WARNING
        {
            get
            {
                return ResourceManager.GetString("CMP_EQT_WARNING", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_ALLTYPE
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_ALLTYPE", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_ANALYZER
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_ANALYZER", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_CAMERA
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_CAMERA", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_CLASSIF
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_CLASSIF", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_DECODER
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_DECODER", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_ENCODER
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_ENCODER", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_ERROR
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_ERROR", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_HAZMAT
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_HAZMAT", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_JOYSTICK
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_JOYSTICK", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_LPR
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_LPR", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_MNGLPR
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_MNGLPR", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_NETWORK
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_NETWORK", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_NORESP
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_NORESP", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_NORMAL
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_NORMAL", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_RADAR
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_RADAR", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_RECORDER
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_RECORDER", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_SERVER
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_SERVER", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_SUPER_SERVER
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_SUPER_SERVER", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_UNKNOWN
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_UNKNOWN", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_VEHDETEC
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_VEHDETEC", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_DISP_WARNING
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_DISP_WARNING", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_EQTSTATE
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_EQTSTATE", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_ALLTYPE
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_ALLTYPE", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_ANALYZER
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_ANALYZER", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_CAMERA
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_CAMERA", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_CLASSIF
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_CLASSIF", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_DECODER
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_DECODER", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_ENCODER
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_ENCODER", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_ERROR
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_ERROR", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_HAZMAT
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_HAZMAT", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_JOYSTICK
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_JOYSTICK", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_LPR
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_LPR", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_MNGLPR
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_MNGLPR", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_NETWORK
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_NETWORK", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_NORESP
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_NORESP", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_NORMAL
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_NORMAL", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_RADAR
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_RADAR", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_RECORDER
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_RECORDER", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_SERVER
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_SERVER", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_SUPER_SERVER
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_SUPER_SERVER", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_UNKNOWN
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_UNKNOWN", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_VEHDETEC
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_VEHDETEC", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_HIDE_WARNING
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_HIDE_WARNING", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_IMGSTATE
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_IMGSTATE", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_IPADDRESS
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_IPADDRESS", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_LICENSE
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_LICENSE", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_MODEL
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_MODEL", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_NAME
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_NAME", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_PRODUCT
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_PRODUCT", resourceCulture);
            }
        }

        public static string CMP_EQTLIST_TYPE
        {
            get
            {
                return ResourceManager.GetString("CMP_EQTLIST_TYPE", resourceCulture);
            }
        }

        public static string CMP_HAZMAT_DETAIL
        {
            get
            {
                return ResourceManager.GetString("CMP_HAZMAT_DETAIL", resourceCulture);
            }
        }

        public static string CMP_HAZMAT_DIRECTION
        {
            get
            {
                return ResourceManager.GetString("CMP_HAZMAT_DIRECTION", resourceCulture);
            }
        }

        public static string CMP_HAZMAT_LANE
        {
            get
            {
                return ResourceManager.GetString("CMP_HAZMAT_LANE", resourceCulture);
            }
        }

        public static string CMP_HAZMAT_VERSION
        {
            get
            {
                return ResourceManager.GetString("CMP_HAZMAT_VERSION", resourceCulture);
            }
        }

        public static string CMP_INCLIST_APPROVEINC
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_APPROVEINC", resourceCulture);
            }
        }

        public static string CMP_INCLIST_ARCHIVE
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_ARCHIVE", resourceCulture);
            }
        }

        public static string CMP_INCLIST_BLACKSCREEN
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_BLACKSCREEN", resourceCulture);
            }
        }

        public static string CMP_INCLIST_DISAPPROVEINC
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_DISAPPROVEINC", resourceCulture);
            }
        }

        public static string CMP_INCLIST_DISPLAY_EXTERNAL
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_DISPLAY_EXTERNAL", resourceCulture);
            }
        }

        public static string CMP_INCLIST_DISPLAY_FUNCTIONAL
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_DISPLAY_FUNCTIONAL", resourceCulture);
            }
        }

        public static string CMP_INCLIST_DISPLAY_INC_ACKED
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_DISPLAY_INC_ACKED", resourceCulture);
            }
        }

        public static string CMP_INCLIST_DISPLAY_INC_ACKEDFA
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_DISPLAY_INC_ACKEDFA", resourceCulture);
            }
        }

        public static string CMP_INCLIST_DISPLAY_INC_NACKED
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_DISPLAY_INC_NACKED", resourceCulture);
            }
        }

        public static string CMP_INCLIST_DISPLAY_INC_ONGOING
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_DISPLAY_INC_ONGOING", resourceCulture);
            }
        }

        public static string CMP_INCLIST_DISPLAY_INC_TERMINATED
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_DISPLAY_INC_TERMINATED", resourceCulture);
            }
        }

        public static string CMP_INCLIST_DISPLAY_OFFENSE
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_DISPLAY_OFFENSE", resourceCulture);
            }
        }

        public static string CMP_INCLIST_DISPLAY_RECORD
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_DISPLAY_RECORD", resourceCulture);
            }
        }

        public static string CMP_INCLIST_DISPLAY_TECHNICAL
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_DISPLAY_TECHNICAL", resourceCulture);
            }
        }

        public static string CMP_INCLIST_DISPLAY_TRAFFIC
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_DISPLAY_TRAFFIC", resourceCulture);
            }
        }

        public static string CMP_INCLIST_DURATION_HOUR
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_DURATION_HOUR", resourceCulture);
            }
        }

        public static string CMP_INCLIST_DURATION_MINUTE
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_DURATION_MINUTE", resourceCulture);
            }
        }

        public static string CMP_INCLIST_DURATION_SECONDS
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_DURATION_SECONDS", resourceCulture);
            }
        }

        public static string CMP_INCLIST_EXPORTCSV
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_EXPORTCSV", resourceCulture);
            }
        }

        public static string CMP_INCLIST_FILTER
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_FILTER", resourceCulture);
            }
        }

        public static string CMP_INCLIST_HIDE_EXTERNAL
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_HIDE_EXTERNAL", resourceCulture);
            }
        }

        public static string CMP_INCLIST_HIDE_FUNCTIONAL
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_HIDE_FUNCTIONAL", resourceCulture);
            }
        }

        public static string CMP_INCLIST_HIDE_INC_ACKED
        {
            get
            {
                return ResourceManager.GetString("CMP_INCLIST_HIDE_INC_ACKED", resourceCulture);
            }
        }
    }
}
