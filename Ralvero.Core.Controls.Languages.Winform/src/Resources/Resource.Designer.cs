namespace Ralvero.Core.Controls.Languages.Winform.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ralvero.Core.Controls.Languages.Winform.Resources.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_BODY {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_BODY", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_CAMERAID {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_CAMERAID", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_CAMERAIDFROMTRIGGER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_CAMERAIDFROMTRIGGER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_CMD_INCIDENTS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_CMD_INCIDENTS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_CMD_INIHIBITION {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_CMD_INIHIBITION", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_CMD_RECORDVIDEO {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_CMD_RECORDVIDEO", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_CMD_REINITANA {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_CMD_REINITANA", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_CUSTOMINCTYPE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_CUSTOMINCTYPE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_EMAIL {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_EMAIL", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_GENERATEAPPROVEDINCIDENTS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_GENERATEAPPROVEDINCIDENTS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_GENERATEFILTEREDINCIDENTS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_GENERATEFILTEREDINCIDENTS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_HTML {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_HTML", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTCATEGORY {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTCATEGORY", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTDURATION {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTDURATION", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTSELEC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTSELEC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTSELECTOOLTIP {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTSELECTOOLTIP", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTSETTING {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTSETTING", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTTYPE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTTYPE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTUNICITY {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTUNICITY", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTUNICITYERROR {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTUNICITYERROR", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTUNICITYTOOLTIP {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCIDENTUNICITYTOOLTIP", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_INCTYPEFROMTRIGGER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INCTYPEFROMTRIGGER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_INHIBIT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INHIBIT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_INHIBITIONSETTING {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_INHIBITIONSETTING", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_LANEID {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_LANEID", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_LANEIDFROMTRIGGER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_LANEIDFROMTRIGGER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_LANGUAGE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_LANGUAGE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_NAME {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_NAME", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_OUTPUT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_OUTPUT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_PASSWORD {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_PASSWORD", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_RECIPIENTS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_RECIPIENTS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_RECORDAFTER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_RECORDAFTER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_RECORDBEFORE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_RECORDBEFORE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_RECORDDURATION {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_RECORDDURATION", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_RECORDINGSETTINGS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_RECORDINGSETTINGS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_SENDER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_SENDER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_SERVER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_SERVER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_SERVERCMD {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_SERVERCMD", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_SMTP {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_SMTP", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_START {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_START", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_STOP {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_STOP", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_STOPALL {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_STOPALL", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_STOPOLDEST {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_STOPOLDEST", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_SUBJECT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_SUBJECT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_TEST {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_TEST", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_UNINHIBIT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_UNINHIBIT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_USER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_USER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_USERDEFINE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_USERDEFINE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTION_USESSL {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTION_USESSL", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_ACTIONS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_ACTIONS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_AFFECTED {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_AFFECTED", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_AVAILABLE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_AVAILABLE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_CANCEL {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_CANCEL", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_CLEAR {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_CLEAR", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_CLEAR_MESSAGE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_CLEAR_MESSAGE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_DELACTION {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_DELACTION", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_DELTRIGGER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_DELTRIGGER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_DUPLICATE_RULE_NAME_MESSAGE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_DUPLICATE_RULE_NAME_MESSAGE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_EMPTY_RULE_NAME {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_EMPTY_RULE_NAME", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_LOAD {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_LOAD", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_NEWACTION {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_NEWACTION", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_NEWTRIGGER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_NEWTRIGGER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_OK {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_OK", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_RULES {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_RULES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_SAVE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_SAVE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_ADDRESS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_ADDRESS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_CLASSIFICATION {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_CLASSIFICATION", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_CLASSIFICATIONMINCONFIDENCE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_CLASSIFICATIONMINCONFIDENCE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_CONDITIONS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_CONDITIONS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_DIRECTION {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_DIRECTION", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_HAZMAT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_HAZMAT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_HAZMATALL {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_HAZMATALL", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_HAZMATMINCONFIDENCE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_HAZMATMINCONFIDENCE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_HAZMATWITHOUTPLATE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_HAZMATWITHOUTPLATE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_HAZMATWITHPLATE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_HAZMATWITHPLATE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_INCIDENT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_INCIDENT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_INPUT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_INPUT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_LANEIDS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_LANEIDS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_MINHEADWAY {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_MINHEADWAY", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_MODBUS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_MODBUS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_NAME {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_NAME", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_OVERSPEEDTHRESHOLD {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_OVERSPEEDTHRESHOLD", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_PLATEMINCONFIDENCE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_PLATEMINCONFIDENCE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_PORT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_PORT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_READFUNCTION {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_READFUNCTION", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_SLAVEID {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_SLAVEID", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_SLAVEIP {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_SLAVEIP", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_TCP {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_TCP", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_TRIGGERONFILTEREDINCIDENTS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_TRIGGERONFILTEREDINCIDENTS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_TRIGGERONMININCIDENTDURATION {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_TRIGGERONMININCIDENTDURATION", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_TYPE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_TYPE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_UNDERSPEEDTHRESHOLD {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_UNDERSPEEDTHRESHOLD", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_WRITE0 {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_WRITE0", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_WRITE1 {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_WRITE1", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGER_WRITEFUNCTION {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGER_WRITEFUNCTION", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ACTRULES_TRIGGERS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ACTRULES_TRIGGERS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_AIDFILTER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_AIDFILTER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_CAMERAREF {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_CAMERAREF", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_CCTLUX {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_CCTLUX", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_DISPLAYUNDERDEV {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_DISPLAYUNDERDEV", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_CAMIDNOTASSIGNED {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_CAMIDNOTASSIGNED", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_COMBIFILTER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_COMBIFILTER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_CYCLICALONECAM {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_CYCLICALONECAM", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_EQTWITHOUTCAMID {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_EQTWITHOUTCAMID", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_FILTERWITHOUTROUTE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_FILTERWITHOUTROUTE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_IDUNICITYANIMATE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_IDUNICITYANIMATE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_IDUNICITYLIVE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_IDUNICITYLIVE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_IDUNICITYUSED {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_IDUNICITYUSED", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_IMPERSONATION {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_IMPERSONATION", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_LOCALBACKUP {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_LOCALBACKUP", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_MISSINGFILTER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_MISSINGFILTER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_MISSINGROLE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_MISSINGROLE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_MISSINGSCRIPTACTIONS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_MISSINGSCRIPTACTIONS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_MISSINGSERVEREQT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_MISSINGSERVEREQT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_NOEQUIPMENT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_NOEQUIPMENT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_PTZNOLIC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_PTZNOLIC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_ROUTENOTSET {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_ROUTENOTSET", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_SEQPURGE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_SEQPURGE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_STREAMSVRNOTSET {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_STREAMSVRNOTSET", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_TCPSRVINC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_TCPSRVINC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_TCPSRVMES {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_TCPSRVMES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_UNKNOWNINCTYPE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_UNKNOWNINCTYPE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_UNKNOWNMEASTYPE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_UNKNOWNMEASTYPE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_VIDEOWALLNOLIC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_VIDEOWALLNOLIC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_XMLMEASPERIOD {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_XMLMEASPERIOD", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_XMLSRVINC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_XMLSRVINC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_LONG_XMLSRVMES {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_LONG_XMLSRVMES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_CAMIDNOTASSIGNED {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_CAMIDNOTASSIGNED", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_COMBIFILTER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_COMBIFILTER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_CYCLICALONECAM {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_CYCLICALONECAM", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_EQTWITHOUTCAMID {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_EQTWITHOUTCAMID", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_FILTERWITHOUTROUTE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_FILTERWITHOUTROUTE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_IDUNICITYANIMATE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_IDUNICITYANIMATE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_IDUNICITYLIVE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_IDUNICITYLIVE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_IDUNICITYUSED {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_IDUNICITYUSED", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_IMPERSONATION {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_IMPERSONATION", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_LOCALBACKUP {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_LOCALBACKUP", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_MISSINGFILTER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_MISSINGFILTER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_MISSINGROLE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_MISSINGROLE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_MISSINGSCRIPTACTIONS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_MISSINGSCRIPTACTIONS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_MISSINGSERVEREQTP {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_MISSINGSERVEREQTP", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_NOEQUIPMENT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_NOEQUIPMENT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_NOERROR {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_NOERROR", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_PTZNOLIC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_PTZNOLIC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_ROUTENOTSET {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_ROUTENOTSET", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_SEQPURGE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_SEQPURGE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_STREAMSVRNOTSET {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_STREAMSVRNOTSET", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_TCPSRVINC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_TCPSRVINC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_TCPSRVMES {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_TCPSRVMES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_UNKNOWNINCTYPE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_UNKNOWNINCTYPE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_UNKNOWNMEASTYPE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_UNKNOWNMEASTYPE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_VIDEOWALLNOLIC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_VIDEOWALLNOLIC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_XMLMEASPERIOD {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_XMLMEASPERIOD", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_XMLSRVINC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_XMLSRVINC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SHORT_XMLSRVMES {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SHORT_XMLSRVMES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_CAMIDNOTASSIGNED {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_CAMIDNOTASSIGNED", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_COMBIFILTER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_COMBIFILTER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_CYCLICALONECAM {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_CYCLICALONECAM", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_EQTWITHOUTCAMID {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_EQTWITHOUTCAMID", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_FILTERWITHOUTROUTE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_FILTERWITHOUTROUTE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_IDUNICITYANIMATE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_IDUNICITYANIMATE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_IDUNICITYLIVE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_IDUNICITYLIVE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_IDUNICITYUSED {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_IDUNICITYUSED", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_IMPERSONATION {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_IMPERSONATION", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_LOCALBACKUP {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_LOCALBACKUP", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_MISSINGFILTER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_MISSINGFILTER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_MISSINGROLE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_MISSINGROLE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_MISSINGSCRIPTACTIONS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_MISSINGSCRIPTACTIONS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_MISSINGSERVEREQT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_MISSINGSERVEREQT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_NOEQUIPMENT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_NOEQUIPMENT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_PTZNOLIC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_PTZNOLIC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_ROUTENOTSET {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_ROUTENOTSET", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_SEQPURGE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_SEQPURGE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_STREAMSVRNOTSET {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_STREAMSVRNOTSET", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_TCPSRVINC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_TCPSRVINC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_TCPSRVMES {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_TCPSRVMES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_UNKNOWNINCTYPE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_UNKNOWNINCTYPE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_UNKNOWNMEASTYPE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_UNKNOWNMEASTYPE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_VIDEOWALLNOLIC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_VIDEOWALLNOLIC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_XMLMEASPERIOD {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_XMLMEASPERIOD", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_XMLSRVINC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_XMLSRVINC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_SUG_XMLSRVMES {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_SUG_XMLSRVMES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_CAMIDNOTASSIGNED {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_CAMIDNOTASSIGNED", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_COMBIFILTER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_COMBIFILTER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_CYCLICALONECAM {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_CYCLICALONECAM", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_EQTWITHOUTCAMID {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_EQTWITHOUTCAMID", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_FILTERWITHOUTROUTE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_FILTERWITHOUTROUTE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_IDUNICITYANIMATE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_IDUNICITYANIMATE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_IDUNICITYLIVE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_IDUNICITYLIVE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_IDUNICITYUSED {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_IDUNICITYUSED", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_IMPERSONATION {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_IMPERSONATION", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_LOCALBACKUP {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_LOCALBACKUP", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_MISSINGFILTER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_MISSINGFILTER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_MISSINGROLE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_MISSINGROLE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_MISSINGSCRIPTACTIONS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_MISSINGSCRIPTACTIONS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_MISSINGSERVEREQT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_MISSINGSERVEREQT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_NOEQUIPMENT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_NOEQUIPMENT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_NOERROR {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_NOERROR", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_PTZNOLIC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_PTZNOLIC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_ROUTENOTSET {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_ROUTENOTSET", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_SEQPURGE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_SEQPURGE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_STREAMSVRNOTSET {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_STREAMSVRNOTSET", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_TCPSRVINC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_TCPSRVINC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_TCPSRVMES {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_TCPSRVMES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_UNKNOWNINCTYPE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_UNKNOWNINCTYPE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_UNKNOWNMEASTYPE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_UNKNOWNMEASTYPE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_VIDEOWALLNOLIC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_VIDEOWALLNOLIC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_XMLMEASPERIOD {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_XMLMEASPERIOD", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_XMLSRVINC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_XMLSRVINC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ERR_TITLE_XMLSRVMES {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ERR_TITLE_XMLSRVMES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_GENETEC {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_GENETEC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_HIDEERROR {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_HIDEERROR", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_IMGSERVER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_IMGSERVER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_IMPERSONATION {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_IMPERSONATION", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_INCIDENTREF {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_INCIDENTREF", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_LOADMEASURE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_LOADMEASURE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_LOADVEHICLE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_LOADVEHICLE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_LOS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_LOS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_MILESTONE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_MILESTONE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_MODBUSLUX {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_MODBUSLUX", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_MODBUSSERVER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_MODBUSSERVER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_MULTICONFIG {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_MULTICONFIG", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_NEWBACKUP {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_NEWBACKUP", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_OLDROUTE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_OLDROUTE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_PTZ {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_PTZ", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_PURGEINCIDENTS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_PURGEINCIDENTS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_PURGELOGS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_PURGELOGS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_PURGEMEASURES {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_PURGEMEASURES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_PURGESEQUENCES {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_PURGESEQUENCES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_PURGEVEHICLE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_PURGEVEHICLE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_REFRESH {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_REFRESH", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_RESETCAMSTATE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_RESETCAMSTATE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_RESETGUIPREF {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_RESETGUIPREF", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_RESETIMAGES {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_RESETIMAGES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_RESETMASK {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_RESETMASK", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_RESETTUNING {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_RESETTUNING", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_RESTOREANA {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_RESTOREANA", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_RESTORESERVER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_RESTORESERVER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_ROLEMANAGEMENT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_ROLEMANAGEMENT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_SCRIPT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_SCRIPT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_SEQUENCES {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_SEQUENCES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_SETUPCAMRATES {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_SETUPCAMRATES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_SETUPEQUIPMENT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_SETUPEQUIPMENT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_SETUPTIME {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_SETUPTIME", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_SHOWHIDDENERROR {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_SHOWHIDDENERROR", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_SHOWHIDDENERRORS {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_SHOWHIDDENERRORS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_SIMULATE {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_SIMULATE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_SPATIALCOUNTING {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_SPATIALCOUNTING", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_STREAM {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_STREAM", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_STREAMSERVER {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_STREAMSERVER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_SYCHRONIZETIME {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_SYCHRONIZETIME", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_TCP {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_TCP", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_TEXPRO {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_TEXPRO", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_USERMANAGEMENT {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_USERMANAGEMENT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_VIDEOGRID {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_VIDEOGRID", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_VIDEOWALL {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_VIDEOWALL", resourceCulture);
            }
        }
        
        public static string WIN_CTRLADMIN_XML {
            get {
                return ResourceManager.GetString("WIN_CTRLADMIN_XML", resourceCulture);
            }
        }
        
        public static string WIN_CTRLDIGICLOCK_WARNINGTIMESYNC {
            get {
                return ResourceManager.GetString("WIN_CTRLDIGICLOCK_WARNINGTIMESYNC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_ADDBOOKMARK {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_ADDBOOKMARK", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_ADDFILTER {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_ADDFILTER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BOOKMARK {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BOOKMARK", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FEATUREACK {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FEATUREACK", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FEATUREACKALL {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FEATUREACKALL", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FEATUREAPRROVE {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FEATUREAPRROVE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FEATUREARCHIVED {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FEATUREARCHIVED", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FEATUREBLACKSCREEN {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FEATUREBLACKSCREEN", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FEATUREDISAPPROVE {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FEATUREDISAPPROVE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FEATUREENDALARM {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FEATUREENDALARM", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FEATUREEXPORT {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FEATUREEXPORT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FEATUREFILTER {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FEATUREFILTER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FEATUREREPORT {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FEATUREREPORT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FEATURESIMPLEACK {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FEATURESIMPLEACK", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FILTERACKED {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FILTERACKED", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FILTEREXTERNAL {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FILTEREXTERNAL", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FILTERFALSEALARM {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FILTERFALSEALARM", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FILTERFINISHED {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FILTERFINISHED", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FILTERFUNCTIONAL {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FILTERFUNCTIONAL", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FILTERINFRINGEMENT {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FILTERINFRINGEMENT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FILTERNOTACKED {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FILTERNOTACKED", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FILTERONGOING {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FILTERONGOING", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FILTERTECHNICAL {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FILTERTECHNICAL", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FILTERTRAFFIC {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FILTERTRAFFIC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_FILTERUSER {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_FILTERUSER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_HIDEFILTERACKED {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERACKED", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_HIDEFILTEREXTERNAL {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTEREXTERNAL", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_HIDEFILTERFALSEALARM {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERFALSEALARM", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_HIDEFILTERFINISHED {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERFINISHED", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_HIDEFILTERFUNCTIONAL {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERFUNCTIONAL", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_HIDEFILTERINFRINGEMENT {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERINFRINGEMENT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_HIDEFILTERNOTACKED {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERNOTACKED", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_HIDEFILTERONGOING {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERONGOING", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_HIDEFILTERTECHNICAL {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERTECHNICAL", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_HIDEFILTERTRAFFIC {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERTRAFFIC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_BTN_HIDEFILTERUSER {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERUSER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_CAMERAS {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_CAMERAS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_CANCELRETRIEVE {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_CANCELRETRIEVE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_COLLAPSE {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_COLLAPSE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_ENABLEFILTER {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_ENABLEFILTER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_ERROR_BOOKMARKNAMEEXIST {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_ERROR_BOOKMARKNAMEEXIST", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_ERROR_ERRORRESOURCES {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_ERROR_ERRORRESOURCES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_ERROR_MISSINGCAMERA {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_ERROR_MISSINGCAMERA", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_ERROR_MISSINGCUSTOMFILTER {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_ERROR_MISSINGCUSTOMFILTER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_ERROR_MISSINGINCIDENTTYPE {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_ERROR_MISSINGINCIDENTTYPE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_ERROR_MISSINGLANE {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_ERROR_MISSINGLANE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_ERROR_POPULATEGRID {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_ERROR_POPULATEGRID", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_EXPAND {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_EXPAND", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_FACETNAME {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_FACETNAME", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_FACETVALUE {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_FACETVALUE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_FILTER {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_FILTER", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_LANES {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_LANES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_MANUALENDINC {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_MANUALENDINC", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_NONE {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_NONE", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_NUMINCIDENT {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_NUMINCIDENT", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_REFRESH {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_REFRESH", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_REMOVEBOOKMARK {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_REMOVEBOOKMARK", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_RETRIEVEDATAPROGRESS {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_RETRIEVEDATAPROGRESS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_SELECTED {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_SELECTED", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_SELECTEDCAMERAS {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_SELECTEDCAMERAS", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_SELECTEDLANES {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_SELECTEDLANES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_SELECTEDTYPES {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_SELECTEDTYPES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_SELECTEDVEHTYPES {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_SELECTEDVEHTYPES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_THRESHOLD {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_THRESHOLD", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_TYPES {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_TYPES", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_UPDATEBOOKMARK {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_UPDATEBOOKMARK", resourceCulture);
            }
        }
        
        public static string WIN_CTRLINCIDENT_WARNING_PENDINGCHANGES {
            get {
                return ResourceManager.GetString("WIN_CTRLINCIDENT_WARNING_PENDINGCHANGES", resourceCulture);
            }
        }
    }
}
