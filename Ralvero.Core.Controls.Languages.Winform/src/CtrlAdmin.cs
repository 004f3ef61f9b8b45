/*
 * Supplies the localized texts of an administration control. Each public method fetches one fixed
 * resource key through the ResourceManager passed to the constructor. The manager is the only
 * state, and every getter is a single GetString call, so the result follows the calling thread's
 * CurrentUICulture at the moment of the call and nothing is cached here. Keys form families by
 * prefix: plain WIN_CTRLADMIN_ menu and button labels, WIN_CTRLADMIN_ACTRULES_ texts for rules,
 * triggers and actions, and WIN_CTRLADMIN_ERR_ texts split into title, short, long and suggestion
 * parts per error code. Getters may be called in any order once the object exists.
 */
using System.Resources;

namespace Ralvero.Core.Controls.Languages.Winform
{
    /// <summary>
    /// The only member data is the injected manager, so one instance can serve every form that
    /// needs these texts, and several instances built on the same manager return identical strings.
    /// Repeated calls stay cheap because ResourceManager keeps the resource set of each culture it
    /// has already loaded.
    /// </summary>
    public class CtrlAdmin
    {
        /// <summary>
        /// Readonly, so the resource source is fixed for the object's lifetime and only the culture
        /// varies between calls. To read texts from other resources, build a new CtrlAdmin around a
        /// different manager.
        /// </summary>
        private readonly ResourceManager _rm;

        /// <summary>
        /// The manager is stored without any check. Passing null succeeds here and only fails
        /// later, with a NullReferenceException on the first getter call, so the exception appears
        /// away from where the object was built.
        /// </summary>
        public CtrlAdmin(ResourceManager rm)
        {
            _rm = rm;
        }

        /// <summary>
        /// GetString resolves the key against the calling thread's CurrentUICulture and walks up
        /// its parents. With fr-BE current, it tries fr-BE, then fr, then the neutral resources,
        /// and returns the first value found for WIN_CTRLADMIN_ERROR.
        /// </summary>
        public string GetString_Error()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERROR");
        }

        /// <summary>
        /// When the key is present in none of the cultures on that chain, GetString returns null
        /// instead of throwing, so callers of any getter here must accept a null result.
        /// </summary>
        public string GetString_NewBackup()
        {
            return _rm.GetString("WIN_CTRLADMIN_NEWBACKUP");
        }

        /// <summary>
        /// MissingManifestResourceException comes only when the manager finds no usable resources
        /// at all, for example a base name that matches nothing embedded. A single absent key like
        /// this one just gives null.
        /// </summary>
        public string GetString_RestoreServer()
        {
            return _rm.GetString("WIN_CTRLADMIN_RESTORESERVER");
        }

        /// <summary>
        /// Resource names are compared case-sensitively unless the manager's IgnoreCase is set, so
        /// the key must be copied exactly, with its upper-case letters and underscores.
        /// </summary>
        public string GetString_RestoreAna()
        {
            return _rm.GetString("WIN_CTRLADMIN_RESTOREANA");
        }
    
        /// <summary>
        /// If a resource of this name exists but holds a non-string object, such as an image,
        /// GetString throws InvalidOperationException rather than converting it to text.
        /// </summary>
        public string GetString_SetupEquipment()
        {
            return _rm.GetString("WIN_CTRLADMIN_SETUPEQUIPMENT");
        }

        /// <summary>
        /// The key is WIN_CTRLADMIN_SEQUENCES, without the SETUP part of the method name, so search
        /// the resources for that exact string when editing this text.
        /// </summary>
        public string GetString_SetupSequences()
        {
            return _rm.GetString("WIN_CTRLADMIN_SEQUENCES");
        }

        /// <summary>
        /// The culture is read on each call, so a string fetched before CurrentUICulture changes
        /// keeps the old language. A control has to call its getters again to show the new one.
        /// </summary>
        public string GetString_CameraRef()
        {
            return _rm.GetString("WIN_CTRLADMIN_CAMERAREF");
        }

        /// <summary>
        /// No getter takes a culture, and the GetString overload with a CultureInfo is not used.
        /// This class therefore cannot return a language other than the current UI culture of the
        /// calling thread.
        /// </summary>
        public string GetString_SetupCamRates()
        {
            return _rm.GetString("WIN_CTRLADMIN_SETUPCAMRATES");
        }

        /// <summary>
        /// Each getter runs on the caller's thread, so a worker thread whose CurrentUICulture
        /// differs from the UI thread's can get a different language for this same key.
        /// </summary>
        public string GetString_SetupTime()
        {
            return _rm.GetString("WIN_CTRLADMIN_SETUPTIME");
        }

        /// <summary>
        /// This menu label and the IMPERSONATION error set further down use distinct keys, so
        /// translating one leaves the other unchanged.
        /// </summary>
        public string GetString_Impersonation()
        {
            return _rm.GetString("WIN_CTRLADMIN_IMPERSONATION");
        }

        public string GetString_IncidentRef()
        {
            return _rm.GetString("WIN_CTRLADMIN_INCIDENTREF");
        }

        /// <summary>
        /// The alternative IP label and the invalid IP message of this feature live under keys that
        /// extend this one with _ALTERNATIVEIP and _NOTVALIDIP. Two ServerRedundancyParam getters
        /// after the action texts fetch them.
        /// </summary>
        public string GetString_ServerRedundancyParam()
        {
            return _rm.GetString("WIN_CTRLADMIN_SERVERREDUNDANCYPARAM");
        }

        /// <summary>
        /// These Tcp and Xml labels are separate from WIN_CTRLADMIN_ACTRULES_TRIGGER_TCP and from
        /// the TCPSRV and XMLSRV error keys, and each resource is translated on its own.
        /// </summary>
        public string GetString_Tcp()
        {
            return _rm.GetString("WIN_CTRLADMIN_TCP");
        }

        public string GetString_Xml()
        {
            return _rm.GetString("WIN_CTRLADMIN_XML");
        }

        public string GetString_Milestone()
        {
            return _rm.GetString("WIN_CTRLADMIN_MILESTONE");
        }

        public string GetString_Genetec()
        {
            return _rm.GetString("WIN_CTRLADMIN_GENETEC");
        }

        public string GetString_Texpro()
        {
            return _rm.GetString("WIN_CTRLADMIN_TEXPRO");
        }

        public string GetString_CctLux()
        {
            return _rm.GetString("WIN_CTRLADMIN_CCTLUX");
        }

        public string GetString_ModBusLux()
        {
            return _rm.GetString("WIN_CTRLADMIN_MODBUSLUX");
        }

        /// <summary>
        /// ModBus appears at two levels: these top-level labels and
        /// WIN_CTRLADMIN_ACTRULES_TRIGGER_MODBUS in the trigger texts, which are separate
        /// resources.
        /// </summary>
        public string GetString_ModBusServer()
        {
            return _rm.GetString("WIN_CTRLADMIN_MODBUSSERVER");
        }

        /// <summary>
        /// The five purge labels share the WIN_CTRLADMIN_PURGE stem and are looked up one by one. A
        /// culture lacking one of them falls back to the neutral text for that key alone, so one
        /// menu can mix languages.
        /// </summary>
        public string GetString_PurgeIncidents()
        {
            return _rm.GetString("WIN_CTRLADMIN_PURGEINCIDENTS");
        }

        public string GetString_PurgeLogs()
        {
            return _rm.GetString("WIN_CTRLADMIN_PURGELOGS");
        }

        public string GetString_PurgeMeasures()
        {
            return _rm.GetString("WIN_CTRLADMIN_PURGEMEASURES");
        }

        public string GetString_PurgeSequences()
        {
            return _rm.GetString("WIN_CTRLADMIN_PURGESEQUENCES");
        }

        public string GetString_PurgeVehicle()
        {
            return _rm.GetString("WIN_CTRLADMIN_PURGEVEHICLE");
        }

        public string GetString_LoadMeasure()
        {
            return _rm.GetString("WIN_CTRLADMIN_LOADMEASURE");
        }
        public string GetString_LoadVehicle()
        {
            return _rm.GetString("WIN_CTRLADMIN_LOADVEHICLE");
        }

        /// <summary>
        /// The reset group covers mask, tuning, camera state and images, plus GUI preferences
        /// further down under WIN_CTRLADMIN_RESETGUIPREF. All five use the WIN_CTRLADMIN_RESET
        /// stem.
        /// </summary>
        public string GetString_ResetMask()
        {
            return _rm.GetString("WIN_CTRLADMIN_RESETMASK");
        }

        public string GetString_ResetTuning()
        {
            return _rm.GetString("WIN_CTRLADMIN_RESETTUNING");
        }

        public string GetString_ResetCamState()
        {
            return _rm.GetString("WIN_CTRLADMIN_RESETCAMSTATE");
        }

        public string GetString_ResetImages()
        {
            return _rm.GetString("WIN_CTRLADMIN_RESETIMAGES");
        }

        public string GetString_SynchronizeTime()
        {
            return _rm.GetString("WIN_CTRLADMIN_SYCHRONIZETIME");
        }

        public string GetString_Simulate()
        {
            return _rm.GetString("WIN_CTRLADMIN_SIMULATE");
        }

        public string GetString_ResetGuiPref()
        {
            return _rm.GetString("WIN_CTRLADMIN_RESETGUIPREF");
        }

        /// <summary>
        /// User and role management labels are two independent keys. A caller needing both makes
        /// two lookups, each resolved through the same culture chain.
        /// </summary>
        public string GetString_UserManagement()
        {
            return _rm.GetString("WIN_CTRLADMIN_USERMANAGEMENT");
        }

        public string GetString_RoleManagement()
        {
            return _rm.GetString("WIN_CTRLADMIN_ROLEMANAGEMENT");
        }

        public string GetString_Script()
        {
            return _rm.GetString("WIN_CTRLADMIN_SCRIPT");
        }

        /// <summary>
        /// The video wall and PTZ labels have matching error sets later, under VIDEOWALLNOLIC and
        /// PTZNOLIC. Those sets have their own keys for title, short, long and suggestion text.
        /// </summary>
        public string GetString_VideoWall()
        {
            return _rm.GetString("WIN_CTRLADMIN_VIDEOWALL");
        }

        public string GetString_ImgServer()
        {
            return _rm.GetString("WIN_CTRLADMIN_IMGSERVER");
        }

        public string GetString_Ptz()
        {
            return _rm.GetString("WIN_CTRLADMIN_PTZ");
        }

        public string GetString_VideoGrid()
        {
            return _rm.GetString("WIN_CTRLADMIN_VIDEOGRID");
        }

        /// <summary>
        /// StreamServer and Stream are distinct keys even though one name contains the other. The
        /// STREAMSVRNOTSET error set is a third, separate family.
        /// </summary>
        public string GetString_StreamServer()
        {
            return _rm.GetString("WIN_CTRLADMIN_STREAMSERVER");
        }

        public string GetString_Stream()
        {
            return _rm.GetString("WIN_CTRLADMIN_STREAM");
        }

        public string GetString_AidFilter()
        {
            return _rm.GetString("WIN_CTRLADMIN_AIDFILTER");
        }

        public string GetString_MultiConfig()
        {
            return _rm.GetString("WIN_CTRLADMIN_MULTICONFIG");
        }

        public string GetString_Los()
        {
            return _rm.GetString("WIN_CTRLADMIN_LOS");
        }

        public string GetString_SpatialCounting()
        {
            return _rm.GetString("WIN_CTRLADMIN_SPATIALCOUNTING");
        }

        public string GetString_OldRoute()
        {
            return _rm.GetString("WIN_CTRLADMIN_OLDROUTE");
        }

        public string GetString_Refresh()
        {
            return _rm.GetString("WIN_CTRLADMIN_REFRESH");
        }

        public string GetString_DisplayUnderDev()
        {
            return _rm.GetString("WIN_CTRLADMIN_DISPLAYUNDERDEV");
        }

        /// <summary>
        /// ShowHiddenError and ShowHiddenErrors differ only by the final S, in both method and key,
        /// which gives two separately translated texts. Keep them apart when editing resources.
        /// </summary>
        public string GetString_ShowHiddenError()
        {
            return _rm.GetString("WIN_CTRLADMIN_SHOWHIDDENERROR");
        }

        public string GetString_ShowHiddenErrors()
        {
            return _rm.GetString("WIN_CTRLADMIN_SHOWHIDDENERRORS");
        }

        public string GetString_HideError()
        {
            return _rm.GetString("WIN_CTRLADMIN_HIDEERROR");
        }

        /// <summary>
        /// From here keys carry the WIN_CTRLADMIN_ACTRULES_ prefix. First come the rules, triggers
        /// and actions lists with their buttons, then the trigger fields under _TRIGGER_, then the
        /// action fields under _ACTION_.
        /// </summary>
        public string GetString_ActRule_Rules()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_RULES");
        }

        public string GetString_ActRule_Triggers()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGERS");
        }

        public string GetString_ActRule_Actions()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTIONS");
        }

        /// <summary>
        /// New and delete texts exist per list, one pair for triggers and one for actions, so each
        /// button keeps its own translation.
        /// </summary>
        public string GetString_ActRule_NewTrigger()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_NEWTRIGGER");
        }

        public string GetString_ActRule_DelTrigger()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_DELTRIGGER");
        }

        public string GetString_ActRule_NewAction()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_NEWACTION");
        }

        public string GetString_ActRule_DelAction()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_DELACTION");
        }

        /// <summary>
        /// Load, Save and Clear here are ACTRULES keys. They are distinct from the top-level load
        /// labels, which read WIN_CTRLADMIN_LOADMEASURE and WIN_CTRLADMIN_LOADVEHICLE.
        /// </summary>
        public string GetString_ActRule_Load()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_LOAD");
        }

        public string GetString_ActRule_Save()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_SAVE");
        }

        public string GetString_ActRule_Clear()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_CLEAR");
        }

        /// <summary>
        /// The confirmation text sits under the CLEAR key extended by _MESSAGE, so the button label
        /// and its prompt can be translated independently.
        /// </summary>
        public string GetString_ActRule_ClearMessage()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_CLEAR_MESSAGE");
        }

        /// <summary>
        /// Unlike most keys, this one separates its words with underscores, as in
        /// DUPLICATE_RULE_NAME_MESSAGE, so the exact spelling matters when adding it to a resource
        /// file.
        /// </summary>
        public string GetString_ActRule_DuplicateRuleNameMessage()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_DUPLICATE_RULE_NAME_MESSAGE");
        }

        /// <summary>
        /// The key ends in EMPTY_RULE_NAME, without the _MESSAGE suffix the method name carries;
        /// that is the string to look for in the resources.
        /// </summary>
        public string GetString_AtcRule_EmptyRuleNameMessage()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_EMPTY_RULE_NAME");
        }

        /// <summary>
        /// OK and Cancel have ACTRULES keys of their own, so a translation for these words stored
        /// under another key elsewhere does not reach these getters.
        /// </summary>
        public string GetString_ActRule_OK()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_OK");
        }

        public string GetString_ActRule_Cancel()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_CANCEL");
        }

        /// <summary>
        /// Trigger texts start here and add _TRIGGER_ after the ACTRULES prefix. The conditions,
        /// incident, HazMat and input entries come first, then the field labels.
        /// </summary>
        public string GetString_ActRule_Trigger_Conditions()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_CONDITIONS");
        }

        public string GetString_ActRule_Trigger_Incident()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_INCIDENT");
        }

        public string GetString_ActRule_Trigger_HazMat()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_HAZMAT");
        }

        public string GetString_ActRule_Trigger_Input()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_INPUT");
        }

        public string GetString_ActRule_Trigger_Name()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_NAME");
        }

        public string GetString_ActRule_Trigger_Type()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_TYPE");
        }

        public string GetString_ActRule_Trigger_Tcp()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_TCP");
        }

        /// <summary>
        /// The labels from SlaveIp to WriteFunction each map to a key formed by _TRIGGER_ plus the
        /// upper-cased field name. For example, SlaveIp maps to
        /// WIN_CTRLADMIN_ACTRULES_TRIGGER_SLAVEIP and ReadFunction to
        /// WIN_CTRLADMIN_ACTRULES_TRIGGER_READFUNCTION.
        /// </summary>
        public string GetString_ActRule_Trigger_SlaveIp()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_SLAVEIP");
        }

        public string GetString_ActRule_Trigger_SlaveId()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_SLAVEID");
        }

        public string GetString_ActRule_Trigger_Port()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_PORT");
        }

        public string GetString_ActRule_Trigger_ModBus()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_MODBUS");
        }

        public string GetString_ActRule_Trigger_Address()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_ADDRESS");
        }

        public string GetString_ActRule_Trigger_ReadFunction()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_READFUNCTION");
        }

        public string GetString_ActRule_Trigger_WriteFunction()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_WRITEFUNCTION");
        }

        /// <summary>
        /// Write0 and Write1 are two keys ending in the digits 0 and 1. The digit is part of the
        /// resource name, not a parameter, so each value needs its own getter.
        /// </summary>
        public string GetString_ActRule_Trigger_Write0()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_WRITE0");
        }

        public string GetString_ActRule_Trigger_Write1()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_WRITE1");
        }

        public string GetString_ActRule_Trigger_LaneIds()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_LANEIDS");
        }

        /// <summary>
        /// The two TriggerOn keys repeat TRIGGER, as in
        /// WIN_CTRLADMIN_ACTRULES_TRIGGER_TRIGGERONFILTEREDINCIDENTS, because the field name is
        /// appended after the _TRIGGER_ segment.
        /// </summary>
        public string GetString_ActRule_Trigger_TriggerOnFilteredIncidents()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_TRIGGERONFILTEREDINCIDENTS");
        }

        public string GetString_ActRule_Trigger_TriggerOnMinIncidentDuration()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_TRIGGERONMININCIDENTDURATION");
        }

        /// <summary>
        /// The with-plate and without-plate texts differ only by WITH versus WITHOUT in their keys,
        /// so keep the two entries distinct in every culture.
        /// </summary>
        public string GetString_ActRule_Trigger_HazMatWithPlate()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_HAZMATWITHPLATE");
        }

        public string GetString_ActRule_Trigger_HazMatWithoutPlate()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_HAZMATWITHOUTPLATE");
        }

        /// <summary>
        /// The three minimum-confidence labels, for plate, HazMat and classification, share the
        /// MINCONFIDENCE ending, and each one is fetched independently.
        /// </summary>
        public string GetString_ActRule_Trigger_PlateMinConfidence()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_PLATEMINCONFIDENCE");
        }

        public string GetString_ActRule_Trigger_HazmatMinConfidence()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_HAZMATMINCONFIDENCE");
        }

        public string GetString_ActRule_Trigger_ClassificationMinConfidence()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_CLASSIFICATIONMINCONFIDENCE");
        }

        /// <summary>
        /// Over-speed and under-speed threshold labels are separate keys, so a language can word
        /// the two limits differently.
        /// </summary>
        public string GetString_ActRule_Trigger_OverSpeedThreshold()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_OVERSPEEDTHRESHOLD");
        }

        public string GetString_ActRule_Trigger_UnderSpeedThreshold()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_UNDERSPEEDTHRESHOLD");
        }

        /// <summary>
        /// The key ends in MINHEADWAY, without the Sec of the method name; search for that string
        /// when editing the text.
        /// </summary>
        public string GetString_ActRule_Trigger_MinHeadwaySec()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_MINHEADWAY");
        }

        public string GetString_ActRule_Trigger_Direction()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_DIRECTION");
        }

        public string GetString_ActRule_Trigger_Classification()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_CLASSIFICATION");
        }

        /// <summary>
        /// Available and Affected carry no _TRIGGER_ or _ACTION_ segment, so the same pair of
        /// resources is returned whichever list a caller labels with them.
        /// </summary>
        public string GetString_ActRule_Available()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_AVAILABLE");
        }

        public string GetString_ActRule_Affected()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_AFFECTED");
        }

        /// <summary>
        /// Action texts start here with the _ACTION_ segment: first the email, server command and
        /// output kinds, then their field labels.
        /// </summary>
        public string GetString_ActRule_Action_Email()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_EMAIL");
        }

        /// <summary>
        /// The key is abbreviated to SERVERCMD, though the method spells out ServerCommands.
        /// </summary>
        public string GetString_ActRule_Action_ServerCommands()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_SERVERCMD");
        }

        public string GetString_ActRule_Action_Output()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_OUTPUT");
        }

        public string GetString_ActRule_Action_Name()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_NAME");
        }

        /// <summary>
        /// The labels from SMTP to Body (server, user, password, SSL, test, sender, recipients,
        /// language, subject, HTML, body) are only captions. These getters read resource text and
        /// carry no account data.
        /// </summary>
        public string GetString_ActRule_Action_SMTP()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_SMTP");
        }

        public string GetString_ActRule_Action_Server()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_SERVER");
        }

        public string GetString_ActRule_Action_User()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_USER");
        }

        public string GetString_ActRule_Action_Password()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_PASSWORD");
        }

        public string GetString_ActRule_Action_UseSSL()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_USESSL");
        }

        public string GetString_ActRule_Action_Test()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_TEST");
        }

        public string GetString_ActRule_Action_Sender()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_SENDER");
        }

        public string GetString_ActRule_Action_Recipients()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_RECIPIENTS");
        }

        public string GetString_ActRule_Action_Language()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_LANGUAGE");
        }

        public string GetString_ActRule_Action_Subject()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_SUBJECT");
        }

        public string GetString_ActRule_Action_Html()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_HTML");
        }

        public string GetString_ActRule_Action_Body()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_BODY");
        }

        public string GetString_ActRule_Action_IncidentSetting()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTSETTING");
        }

        /// <summary>
        /// Start, Stop, StopAll and StopOldest are four separate keys. STOPALL and STOPOLDEST
        /// extend STOP but are unrelated resources, so one translation does not supply another.
        /// </summary>
        public string GetString_ActRule_Action_Start()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_START");
        }

        public string GetString_ActRule_Action_Stop()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_STOP");
        }

        public string GetString_ActRule_Action_StopAll()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_STOPALL");
        }

        public string GetString_ActRule_Action_StopOldest()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_STOPOLDEST");
        }

        public string GetString_ActRule_Action_IncidentCategory()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTCATEGORY");
        }

        public string GetString_ActRule_Action_IncidentDuration()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTDURATION");
        }

        /// <summary>
        /// The filtered and approved incident generation labels share the ACTION_GENERATE stem and
        /// differ only in FILTERED versus APPROVED.
        /// </summary>
        public string GetString_ActRule_Action_GenerateFilteredIncidents()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_GENERATEFILTEREDINCIDENTS");
        }

        public string GetString_ActRule_Action_GenerateApprovedIncidents()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_GENERATEAPPROVEDINCIDENTS");
        }

        public string GetString_ActRule_Action_IncidentUnicity()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTUNICITY");
        }

        public string GetString_ActRule_Action_IncidentSelection()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTSELEC");
        }

        public string GetString_ActRule_Action_InhibitionSetting()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INHIBITIONSETTING");
        }

        public string GetString_ActRule_Action_IncidentUnicityToolTip()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTUNICITYTOOLTIP");
        }

        public string GetString_ActRule_Action_IncidentSelectionToolTip()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTUNICITYTOOLTIP");
        }

        public string GetString_ActRule_Action_IncidentUnicityError()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTUNICITYERROR");
        }

        /// <summary>
        /// Camera and lane id labels come in two forms: plain, under CAMERAID and LANEID, and the
        /// FromTrigger form, whose keys add FROMTRIGGER.
        /// </summary>
        public string GetString_ActRule_Action_CameraId()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_CAMERAID");
        }

        public string GetString_ActRule_Action_LaneId()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_LANEID");
        }

        public string GetString_ActRule_Action_CameraIdFromTrigger()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_CAMERAIDFROMTRIGGER");
        }

        public string GetString_ActRule_Action_LaneIdFromTrigger()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_LANEIDFROMTRIGGER");
        }

        public string GetString_ActRule_Action_IncTpyeFromTrigger()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCTYPEFROMTRIGGER");
        }

        public string GetString_ActRule_Action_UserDefine()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_USERDEFINE");
        }

        public string GetString_ActRule_Action_IncidentType()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTTYPE");
        }

        /// <summary>
        /// Inhibit and Uninhibit are separate keys. UNINHIBIT contains INHIBIT, so a substring
        /// search for the shorter key also finds the longer one.
        /// </summary>
        public string GetString_ActRule_Action_Inhibit()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INHIBIT");
        }

        public string GetString_ActRule_Action_Uninhibit()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_UNINHIBIT");
        }

        /// <summary>
        /// The recording texts are the settings heading and the before, after and duration labels,
        /// each with its own RECORD key under _ACTION_.
        /// </summary>
        public string GetString_ActRule_Action_RecordingSettings()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_RECORDINGSETTINGS");
        }

        public string GetString_ActRule_Action_RecordBefore()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_RECORDBEFORE");
        }

        public string GetString_ActRule_Action_RecordAfter()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_RECORDAFTER");
        }

        public string GetString_ActRule_Action_RecordDuration()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_RECORDDURATION");
        }

        /// <summary>
        /// The key shortens the name to CUSTOMINCTYPE.
        /// </summary>
        public string GetString_ActRule_Action_CustomIncidentType()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_CUSTOMINCTYPE");
        }

        public string GetString_ActRule_Action_Cmd_Inhibition()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_CMD_INIHIBITION");
        }

        /// <summary>
        /// Command texts use an _ACTION_CMD_ segment between ACTRULES and the command name, for
        /// example WIN_CTRLADMIN_ACTRULES_ACTION_CMD_INCIDENTS here.
        /// </summary>
        public string GetString_ActRule_Action_Cmd_Incidents()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_CMD_INCIDENTS");
        }

        public string GetString_ActRule_Action_Cmd_RecordVideo()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_CMD_RECORDVIDEO");
        }

        public string GetString_ActRule_Action_Cmd_ReInitAna()
        {
            return _rm.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_CMD_REINITANA");
        }

        /// <summary>
        /// These two getters end the non-error texts. The invalid IP getter only returns a message
        /// string; this class checks no address.
        /// </summary>
        public string GetString_ServerRedundancyParam_AlternativeIp()
        {
            return _rm.GetString("WIN_CTRLADMIN_SERVERREDUNDANCYPARAM_ALTERNATIVEIP");
        }

        public string GetString_ServerRedundancyParam_NotValidIp()
        {
            return _rm.GetString("WIN_CTRLADMIN_SERVERREDUNDANCYPARAM_NOTVALIDIP");
        }

        /// <summary>
        /// Error texts start here under WIN_CTRLADMIN_ERR_. The no-error state has only a title and
        /// a short text, while each error code below has four getters: title, short, long and
        /// suggestion.
        /// </summary>
        public string GetString_ErrorTitle_NoError()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_NOERROR");
        }

        public string GetString_ErrorShort_NoError()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_NOERROR");
        }

        /// <summary>
        /// For each code, the key is WIN_CTRLADMIN_ERR_ plus TITLE, SHORT, LONG or SUG, then the
        /// code. The method names say Sugg while the keys say SUG, so
        /// GetString_ErrorSugg_ADLCAMERANOTSET reads WIN_CTRLADMIN_ERR_SUG_ADLCAMERANOTSET.
        /// </summary>
        public string GetString_ErrorTitle_ADLCAMERANOTSET()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_ADLCAMERANOTSET");
        }

        public string GetString_ErrorShort_ADLCAMERANOTSET()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_ADLCAMERANOTSET");
        }

        public string GetString_ErrorLong_ADLCAMERANOTSET()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_ADLCAMERANOTSET");
        }

        public string GetString_ErrorSugg_ADLCAMERANOTSET()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_ADLCAMERANOTSET");
        }

        /// <summary>
        /// The four parts of one code are four separate lookups. With a culture that translates
        /// only some of them, a caller can get a translated title next to a neutral-language
        /// suggestion.
        /// </summary>
        public string GetString_ErrorTitle_IMPERSONATION()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_IMPERSONATION");
        }

        public string GetString_ErrorShort_IMPERSONATION()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_IMPERSONATION");
        }

        public string GetString_ErrorLong_IMPERSONATION()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_IMPERSONATION");
        }

        public string GetString_ErrorSugg_IMPERSONATION()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_IMPERSONATION");
        }

        public string GetString_ErrorTitle_ROUTENOTSET()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_ROUTENOTSET");
        }

        public string GetString_ErrorShort_ROUTENOTSET()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_ROUTENOTSET");
        }

        public string GetString_ErrorLong_ROUTENOTSET()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_ROUTENOTSET");
        }

        public string GetString_ErrorSugg_ROUTENOTSET()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_ROUTENOTSET");
        }

        public string GetString_ErrorTitle_MISSINGFILTER()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_MISSINGFILTER");
        }

        public string GetString_ErrorShort_MISSINGFILTER()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_MISSINGFILTER");
        }

        public string GetString_ErrorLong_MISSINGFILTER()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_MISSINGFILTER");
        }

        public string GetString_ErrorSugg_MISSINGFILTER()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_MISSINGFILTER");
        }

        /// <summary>
        /// Nothing here groups the four parts of a code, so a caller wanting a full error calls all
        /// four getters. Adding a code means adding four methods and four resource entries.
        /// </summary>
        public string GetString_ErrorTitle_NOEQUIPMENT()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_NOEQUIPMENT");
        }

        public string GetString_ErrorShort_NOEQUIPMENT()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_NOEQUIPMENT");
        }

        public string GetString_ErrorLong_NOEQUIPMENT()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_NOEQUIPMENT");
        }

        public string GetString_ErrorSugg_NOEQUIPMENT()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_NOEQUIPMENT");
        }

        public string GetString_ErrorTitle_MISSINGROLE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_MISSINGROLE");
        }

        public string GetString_ErrorShort_MISSINGROLE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_MISSINGROLE");
        }

        public string GetString_ErrorLong_MISSINGROLE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_MISSINGROLE");
        }

        public string GetString_ErrorSugg_MISSINGROLE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_MISSINGROLE");
        }

        /// <summary>
        /// TCPSRVINC and TCPSRVMES, like XMLSRVINC and XMLSRVMES, are distinct codes whose keys
        /// differ only in their last three letters, and each has its own four texts.
        /// </summary>
        public string GetString_ErrorTitle_TCPSRVINC()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_TCPSRVINC");
        }

        public string GetString_ErrorShort_TCPSRVINC()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_TCPSRVINC");
        }

        public string GetString_ErrorLong_TCPSRVINC()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_TCPSRVINC");
        }

        public string GetString_ErrorSugg_TCPSRVINC()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_TCPSRVINC");
        }

        public string GetString_ErrorTitle_XMLSRVINC()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_XMLSRVINC");
        }

        public string GetString_ErrorShort_XMLSRVINC()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_XMLSRVINC");
        }

        public string GetString_ErrorLong_XMLSRVINC()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_XMLSRVINC");
        }

        public string GetString_ErrorSugg_XMLSRVINC()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_XMLSRVINC");
        }

        public string GetString_ErrorTitle_TCPSRVMES()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_TCPSRVMES");
        }

        public string GetString_ErrorShort_TCPSRVMES()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_TCPSRVMES");
        }

        public string GetString_ErrorLong_TCPSRVMES()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_TCPSRVMES");
        }

        public string GetString_ErrorSugg_TCPSRVMES()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_TCPSRVMES");
        }

        public string GetString_ErrorTitle_MISSINGSCRIPTACTIONS()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_MISSINGSCRIPTACTIONS");
        }

        public string GetString_ErrorShort_MISSINGSCRIPTACTIONS()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_MISSINGSCRIPTACTIONS");
        }

        public string GetString_ErrorLong_MISSINGSCRIPTACTIONS()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_MISSINGSCRIPTACTIONS");
        }

        public string GetString_ErrorSugg_MISSINGSCRIPTACTIONS()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_MISSINGSCRIPTACTIONS");
        }

        public string GetString_ErrorTitle_CYCLICALONECAM()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_CYCLICALONECAM");
        }

        public string GetString_ErrorShort_CYCLICALONECAM()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_CYCLICALONECAM");
        }

        public string GetString_ErrorLong_CYCLICALONECAM()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_CYCLICALONECAM");
        }

        public string GetString_ErrorSugg_CYCLICALONECAM()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_CYCLICALONECAM");
        }

        public string GetString_ErrorTitle_STREAMSVRNOTSET()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_STREAMSVRNOTSET");
        }

        public string GetString_ErrorShort_STREAMSVRNOTSET()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_STREAMSVRNOTSET");
        }

        public string GetString_ErrorLong_STREAMSVRNOTSET()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_STREAMSVRNOTSET");
        }

        public string GetString_ErrorSugg_STREAMSVRNOTSET()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_STREAMSVRNOTSET");
        }

        public string GetString_ErrorTitle_VIDEOWALLNOLIC()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_VIDEOWALLNOLIC");
        }

        public string GetString_ErrorShort_VIDEOWALLNOLIC()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_VIDEOWALLNOLIC");
        }

        public string GetString_ErrorLong_VIDEOWALLNOLIC()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_VIDEOWALLNOLIC");
        }

        public string GetString_ErrorSugg_VIDEOWALLNOLIC()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_VIDEOWALLNOLIC");
        }

        public string GetString_ErrorTitle_PTZNOLIC()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_PTZNOLIC");
        }

        public string GetString_ErrorShort_PTZNOLIC()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_PTZNOLIC");
        }

        public string GetString_ErrorLong_PTZNOLIC()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_PTZNOLIC");
        }

        public string GetString_ErrorSugg_PTZNOLIC()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_PTZNOLIC");
        }

        public string GetString_ErrorTitle_COMBIFILTER()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_COMBIFILTER");
        }

        public string GetString_ErrorShort_COMBIFILTER()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_COMBIFILTER");
        }

        public string GetString_ErrorLong_COMBIFILTER()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_COMBIFILTER");
        }

        public string GetString_ErrorSugg_COMBIFILTER()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_COMBIFILTER");
        }

        public string GetString_ErrorTitle_XMLMEASPERIOD()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_XMLMEASPERIOD");
        }

        public string GetString_ErrorShort_XMLMEASPERIOD()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_XMLMEASPERIOD");
        }

        public string GetString_ErrorLong_XMLMEASPERIOD()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_XMLMEASPERIOD");
        }

        public string GetString_ErrorSugg_XMLMEASPERIOD()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_XMLMEASPERIOD");
        }

        /// <summary>
        /// The three IDUNICITY codes, USED, LIVE and ANIMATE, share a stem but are separate keys,
        /// each with its own title, short, long and suggestion texts.
        /// </summary>
        public string GetString_ErrorTitle_IDUNICITYUSED()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_IDUNICITYUSED");
        }

        public string GetString_ErrorShort_IDUNICITYUSED()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_IDUNICITYUSED");
        }

        public string GetString_ErrorLong_IDUNICITYUSED()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_IDUNICITYUSED");
        }

        public string GetString_ErrorSugg_IDUNICITYUSED()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_IDUNICITYUSED");
        }

        public string GetString_ErrorTitle_IDUNICITYLIVE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_IDUNICITYLIVE");
        }

        public string GetString_ErrorShort_IDUNICITYLIVE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_IDUNICITYLIVE");
        }

        public string GetString_ErrorLong_IDUNICITYLIVE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_IDUNICITYLIVE");
        }

        public string GetString_ErrorSugg_IDUNICITYLIVE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_IDUNICITYLIVE");
        }

        public string GetString_ErrorTitle_IDUNICITYANIMATE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_IDUNICITYANIMATE");
        }

        public string GetString_ErrorShort_IDUNICITYANIMATE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_IDUNICITYANIMATE");
        }

        public string GetString_ErrorLong_IDUNICITYANIMATE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_IDUNICITYANIMATE");
        }

        public string GetString_ErrorSugg_IDUNICITYANIMATE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_IDUNICITYANIMATE");
        }

        public string GetString_ErrorTitle_SEQPURGE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_SEQPURGE");
        }

        public string GetString_ErrorShort_SEQPURGE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_SEQPURGE");
        }

        public string GetString_ErrorLong_SEQPURGE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_SEQPURGE");
        }

        public string GetString_ErrorSugg_SEQPURGE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_SEQPURGE");
        }

        public string GetString_ErrorTitle_XMLSRVMES()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_XMLSRVMES");
        }

        public string GetString_ErrorShort_XMLSRVMES()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_XMLSRVMES");
        }

        public string GetString_ErrorLong_XMLSRVMES()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_XMLSRVMES");
        }

        public string GetString_ErrorSugg_XMLSRVMES()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_XMLSRVMES");
        }

        public string GetString_ErrorTitle_FILTERWITHOUTROUTE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_FILTERWITHOUTROUTE");
        }

        public string GetString_ErrorLong_FILTERWITHOUTROUTE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_FILTERWITHOUTROUTE");
        }

        public string GetString_ErrorShort_FILTERWITHOUTROUTE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_FILTERWITHOUTROUTE");
        }

        public string GetString_ErrorSugg_FILTERWITHOUTROUTE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_FILTERWITHOUTROUTE");
        }

        /// <summary>
        /// EQTWITHOUTCAMID and CAMIDNOTASSIGNED are separate codes that both contain CAMID, so
        /// search by the whole key when editing either one.
        /// </summary>
        public string GetString_ErrorTitle_EQTWITHOUTCAMID()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_EQTWITHOUTCAMID");
        }

        public string GetString_ErrorLong_EQTWITHOUTCAMID()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_EQTWITHOUTCAMID");
        }

        public string GetString_ErrorShort_EQTWITHOUTCAMID()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_EQTWITHOUTCAMID");
        }

        public string GetString_ErrorSugg_EQTWITHOUTCAMID()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_EQTWITHOUTCAMID");
        }

        public string GetString_ErrorTitle_CAMIDNOTASSIGNED()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_CAMIDNOTASSIGNED");
        }

        public string GetString_ErrorLong_CAMIDNOTASSIGNED()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_CAMIDNOTASSIGNED");
        }

        public string GetString_ErrorShort_CAMIDNOTASSIGNED()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_CAMIDNOTASSIGNED");
        }

        public string GetString_ErrorSugg_CAMIDNOTASSIGNED()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_CAMIDNOTASSIGNED");
        }

        /// <summary>
        /// The LOCALBACKUP error texts are independent of the NewBackup menu label, which reads
        /// WIN_CTRLADMIN_NEWBACKUP.
        /// </summary>
        public string GetString_ErrorTitle_LOCALBACKUP()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_LOCALBACKUP");
        }

        public string GetString_ErrorLong_LOCALBACKUP()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_LOCALBACKUP");
        }

        public string GetString_ErrorShort_LOCALBACKUP()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_LOCALBACKUP");
        }

        public string GetString_ErrorSugg_LOCALBACKUP()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_LOCALBACKUP");
        }

        public string GetString_ErrorTitle_MISSINGSERVEREQT()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_MISSINGSERVEREQT");
        }

        public string GetString_ErrorLong_MISSINGSERVEREQT()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_MISSINGSERVEREQT");
        }

        public string GetString_ErrorShort_MISSINGSERVEREQT()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_MISSINGSERVEREQT");
        }

        public string GetString_ErrorSugg_MISSINGSERVEREQT()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_MISSINGSERVEREQT");
        }

        public string GetString_ErrorTitle_UNKNOWNINCTYPE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_UNKNOWNINCTYPE");
        }

        public string GetString_ErrorLong_UNKNOWNINCTYPE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_UNKNOWNINCTYPE");
        }

        public string GetString_ErrorShort_UNKNOWNINCTYPE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_UNKNOWNINCTYPE");
        }

        public string GetString_ErrorSugg_UNKNOWNINCTYPE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_UNKNOWNINCTYPE");
        }

        public string GetString_ErrorTitle_UNKNOWNMEASTYPE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_TITLE_UNKNOWNMEASTYPE");
        }

        public string GetString_ErrorLong_UNKNOWNMEASTYPE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SHORT_UNKNOWNMEASTYPE");
        }

        public string GetString_ErrorShort_UNKNOWNMEASTYPE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_LONG_UNKNOWNMEASTYPE");
        }

        /// <summary>
        /// Each part of an error, this suggestion included, can come back null on its own when its
        /// key is absent. Code that joins title, short, long and suggestion into one message must
        /// therefore handle every part separately.
        /// </summary>
        public string GetString_ErrorSugg_UNKNOWNMEASTYPE()
        {
            return _rm.GetString("WIN_CTRLADMIN_ERR_SUG_UNKNOWNMEASTYPE");
        }
    }
}
