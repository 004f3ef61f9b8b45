namespace Telvonex.UI.Common.Languages.Forms.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, comme ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resource {

        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Telvonex.UI.Common.Languages.Forms.Resources.Resource", typeof(Resource).Assembly);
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

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cancel.
        /// </summary>
        public static string COMMON_BUTTON_CANCEL {
            get {
                return ResourceManager.GetString("COMMON_BUTTON_CANCEL", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Delete.
        /// </summary>
        public static string COMMON_BUTTON_DELETE {
            get {
                return ResourceManager.GetString("COMMON_BUTTON_DELETE", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exit.
        /// </summary>
        public static string COMMON_BUTTON_EXIT {
            get {
                return ResourceManager.GetString("COMMON_BUTTON_EXIT", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à No.
        /// </summary>
        public static string COMMON_BUTTON_NO {
            get {
                return ResourceManager.GetString("COMMON_BUTTON_NO", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à OK.
        /// </summary>
        public static string COMMON_BUTTON_OK {
            get {
                return ResourceManager.GetString("COMMON_BUTTON_OK", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Refresh.
        /// </summary>
        public static string COMMON_BUTTON_REFRESH {
            get {
                return ResourceManager.GetString("COMMON_BUTTON_REFRESH", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reload.
        /// </summary>
        public static string COMMON_BUTTON_RELOAD {
            get {
                return ResourceManager.GetString("COMMON_BUTTON_RELOAD", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Save.
        /// </summary>
        public static string COMMON_BUTTON_SAVE {
            get {
                return ResourceManager.GetString("COMMON_BUTTON_SAVE", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Search.
        /// </summary>
        public static string COMMON_BUTTON_SEARCH {
            get {
                return ResourceManager.GetString("COMMON_BUTTON_SEARCH", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Yes.
        /// </summary>
        public static string COMMON_BUTTON_YES {
            get {
                return ResourceManager.GetString("COMMON_BUTTON_YES", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Invalid xml file.
        /// </summary>
        public static string COMMON_Error_InvaliXmlFile {
            get {
                return ResourceManager.GetString("COMMON_Error_InvaliXmlFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Save file failed.
        /// </summary>
        public static string COMMON_Error_SaveFileFailed {
            get {
                return ResourceManager.GetString("COMMON_Error_SaveFileFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à ChineseSimplified.
        /// </summary>
        public static string COMMON_Language_ChineseSimplified {
            get {
                return ResourceManager.GetString("COMMON_Language_ChineseSimplified", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à ChineseTraditional.
        /// </summary>
        public static string COMMON_Language_ChineseTraditional {
            get {
                return ResourceManager.GetString("COMMON_Language_ChineseTraditional", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à English.
        /// </summary>
        public static string COMMON_Language_English {
            get {
                return ResourceManager.GetString("COMMON_Language_English", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Français.
        /// </summary>
        public static string COMMON_Language_French {
            get {
                return ResourceManager.GetString("COMMON_Language_French", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à German.
        /// </summary>
        public static string COMMON_Language_German {
            get {
                return ResourceManager.GetString("COMMON_Language_German", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Italian.
        /// </summary>
        public static string COMMON_Language_Italian {
            get {
                return ResourceManager.GetString("COMMON_Language_Italian", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Japanese.
        /// </summary>
        public static string COMMON_Language_Japanese {
            get {
                return ResourceManager.GetString("COMMON_Language_Japanese", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Russian.
        /// </summary>
        public static string COMMON_Language_Russian {
            get {
                return ResourceManager.GetString("COMMON_Language_Russian", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Spanish.
        /// </summary>
        public static string COMMON_Language_Spanish {
            get {
                return ResourceManager.GetString("COMMON_Language_Spanish", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à IMPERIAL.
        /// </summary>
        public static string COMMON_Unit_Imperial {
            get {
                return ResourceManager.GetString("COMMON_Unit_Imperial", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à METRIC.
        /// </summary>
        public static string COMMON_Unit_Metric {
            get {
                return ResourceManager.GetString("COMMON_Unit_Metric", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à About.
        /// </summary>
        public static string CTRLDEVICELIST_BUTTON_About {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_BUTTON_About", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add Device.
        /// </summary>
        public static string CTRLDEVICELIST_BUTTON_AddDevice {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_BUTTON_AddDevice", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bug Report.
        /// </summary>
        public static string CTRLDEVICELIST_BUTTON_BugReport {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_BUTTON_BugReport", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Events.
        /// </summary>
        public static string CTRLDEVICELIST_BUTTON_Events {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_BUTTON_Events", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exit.
        /// </summary>
        public static string CTRLDEVICELIST_BUTTON_Exit {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_BUTTON_Exit", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Languages.
        /// </summary>
        public static string CTRLDEVICELIST_BUTTON_Languages {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_BUTTON_Languages", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Live.
        /// </summary>
        public static string CTRLDEVICELIST_BUTTON_Live {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_BUTTON_Live", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mask.
        /// </summary>
        public static string CTRLDEVICELIST_BUTTON_Mask {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_BUTTON_Mask", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Open Settings File.
        /// </summary>
        public static string CTRLDEVICELIST_BUTTON_OpenSettingsFile {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_BUTTON_OpenSettingsFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remove.
        /// </summary>
        public static string CTRLDEVICELIST_BUTTON_Remove {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_BUTTON_Remove", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reset Factory.
        /// </summary>
        public static string CTRLDEVICELIST_BUTTON_ResetFactory {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_BUTTON_ResetFactory", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Search.
        /// </summary>
        public static string CTRLDEVICELIST_BUTTON_Search {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_BUTTON_Search", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client Settings.
        /// </summary>
        public static string CTRLDEVICELIST_BUTTON_Settings {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_BUTTON_Settings", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Units.
        /// </summary>
        public static string CTRLDEVICELIST_BUTTON_Units {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_BUTTON_Units", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirmation.
        /// </summary>
        public static string CTRLDEVICELIST_Confirmation_DeleteDevice {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_Confirmation_DeleteDevice", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reset Factory.
        /// </summary>
        public static string CTRLDEVICELIST_Confirmation_ResetFactory {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_Confirmation_ResetFactory", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devices.
        /// </summary>
        public static string CTRLDEVICELIST_Devices {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_Devices", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} devices.
        /// </summary>
        public static string CTRLDEVICELIST_NbDevices {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_NbDevices", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Search.
        /// </summary>
        public static string CTRLDEVICELIST_Search {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_Search", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Support Tool.
        /// </summary>
        public static string CTRLDEVICELIST_SupportToolTitle {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_SupportToolTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fine Parking.
        /// </summary>
        public static string CTRLDEVICELIST_Title {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Failed to load User Settings. Reinitialise it.
        /// </summary>
        public static string CTRLDEVICELIST_Warning_FailToLoadUserSettings {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_Warning_FailToLoadUserSettings", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à The version of your settings file seems to be more recent than the version of the client installed. Some settings can be lost.
        /// </summary>
        public static string CTRLDEVICELIST_Warning_OldUserSettings {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_Warning_OldUserSettings", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Another software has already started support tool.
        /// </summary>
        public static string CTRLDEVICELIST_Warning_SoftwareAlreadyStarted {
            get {
                return ResourceManager.GetString("CTRLDEVICELIST_Warning_SoftwareAlreadyStarted", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Refresh.
        /// </summary>
        public static string CTRLEVENTLIST_BUTTON_Button_Refresh {
            get {
                return ResourceManager.GetString("CTRLEVENTLIST_BUTTON_Button_Refresh", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Simulate event.
        /// </summary>
        public static string CTRLEVENTLIST_BUTTON_SimulateEvent {
            get {
                return ResourceManager.GetString("CTRLEVENTLIST_BUTTON_SimulateEvent", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Found {0} event(s).
        /// </summary>
        public static string CTRLEVENTLIST_NbEvents {
            get {
                return ResourceManager.GetString("CTRLEVENTLIST_NbEvents", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mask file is not set.
        /// </summary>
        public static string CTRLEVENTLIST_SimulError_MaskNotSet {
            get {
                return ResourceManager.GetString("CTRLEVENTLIST_SimulError_MaskNotSet", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fine Parking.
        /// </summary>
        public static string CTRLLOGIN_GUI_FineParking {
            get {
                return ResourceManager.GetString("CTRLLOGIN_GUI_FineParking", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Forgot your password?.
        /// </summary>
        public static string CTRLLOGIN_GUI_ForgotPassword {
            get {
                return ResourceManager.GetString("CTRLLOGIN_GUI_ForgotPassword", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Log In.
        /// </summary>
        public static string CTRLLOGIN_GUI_Login {
            get {
                return ResourceManager.GetString("CTRLLOGIN_GUI_Login", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Password.
        /// </summary>
        public static string CTRLLOGIN_GUI_Password {
            get {
                return ResourceManager.GetString("CTRLLOGIN_GUI_Password", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remember Me.
        /// </summary>
        public static string CTRLLOGIN_GUI_RememberMe {
            get {
                return ResourceManager.GetString("CTRLLOGIN_GUI_RememberMe", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Username.
        /// </summary>
        public static string CTRLLOGIN_GUI_Username {
            get {
                return ResourceManager.GetString("CTRLLOGIN_GUI_Username", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Welcome to.
        /// </summary>
        public static string CTRLLOGIN_GUI_WelcomeTo {
            get {
                return ResourceManager.GetString("CTRLLOGIN_GUI_WelcomeTo", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à No module selected.
        /// </summary>
        public static string CTRLPLAINCONFIG_NoModuleSelected {
            get {
                return ResourceManager.GetString("CTRLPLAINCONFIG_NoModuleSelected", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plain Config.
        /// </summary>
        public static string CTRLPLAINCONFIG_Title {
            get {
                return ResourceManager.GetString("CTRLPLAINCONFIG_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Selecting another module will lose your changes. Do you want to continue?.
        /// </summary>
        public static string CTRLPLAINCONFIG_WARNING_UnsavedChanges {
            get {
                return ResourceManager.GetString("CTRLPLAINCONFIG_WARNING_UnsavedChanges", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client version.
        /// </summary>
        public static string FORMABOUT_ClientVersion {
            get {
                return ResourceManager.GetString("FORMABOUT_ClientVersion", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à License Agreement not found !.
        /// </summary>
        public static string FORMABOUT_Error_LicenseAgreeNotFound {
            get {
                return ResourceManager.GetString("FORMABOUT_Error_LicenseAgreeNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à An error occurs to open License Agreement !.
        /// </summary>
        public static string FORMABOUT_Error_LicenseAgreeNotOpen {
            get {
                return ResourceManager.GetString("FORMABOUT_Error_LicenseAgreeNotOpen", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à License Agreement.
        /// </summary>
        public static string FORMABOUT_License {
            get {
                return ResourceManager.GetString("FORMABOUT_License", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Product.
        /// </summary>
        public static string FORMABOUT_Product {
            get {
                return ResourceManager.GetString("FORMABOUT_Product", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Support Tool.
        /// </summary>
        public static string FORMABOUT_SupportTitle {
            get {
                return ResourceManager.GetString("FORMABOUT_SupportTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à About.
        /// </summary>
        public static string FORMABOUT_Title {
            get {
                return ResourceManager.GetString("FORMABOUT_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add.
        /// </summary>
        public static string FORMADDDEVICE_Add {
            get {
                return ResourceManager.GetString("FORMADDDEVICE_Add", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add device.
        /// </summary>
        public static string FORMADDDEVICE_BUTTON_AddDevice {
            get {
                return ResourceManager.GetString("FORMADDDEVICE_BUTTON_AddDevice", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Search.
        /// </summary>
        public static string FORMADDDEVICE_BUTTON_Search {
            get {
                return ResourceManager.GetString("FORMADDDEVICE_BUTTON_Search", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please check a device to add.
        /// </summary>
        public static string FORMADDDEVICE_CheckSelection {
            get {
                return ResourceManager.GetString("FORMADDDEVICE_CheckSelection", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à root.
        /// </summary>
        public static string FORMADDDEVICE_DefaultLogin {
            get {
                return ResourceManager.GetString("FORMADDDEVICE_DefaultLogin", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à pass.
        /// </summary>
        public static string FORMADDDEVICE_DefaultPwd {
            get {
                return ResourceManager.GetString("FORMADDDEVICE_DefaultPwd", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Selection: [A-{0}].
        /// </summary>
        public static string FORMADDDEVICE_NbDevicesSelected {
            get {
                return ResourceManager.GetString("FORMADDDEVICE_NbDevicesSelected", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add Device.
        /// </summary>
        public static string FORMADDDEVICE_Title {
            get {
                return ResourceManager.GetString("FORMADDDEVICE_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Device Name can&apos;t be empty.
        /// </summary>
        public static string FORMADDDEVICE_Warning_DeviceNameEmpty {
            get {
                return ResourceManager.GetString("FORMADDDEVICE_Warning_DeviceNameEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Device Name already exists.
        /// </summary>
        public static string FORMADDDEVICE_Warning_DeviceNameExist {
            get {
                return ResourceManager.GetString("FORMADDDEVICE_Warning_DeviceNameExist", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à IP Address is already used for device: {0}.
        /// </summary>
        public static string FORMADDDEVICE_Warning_DuplicateCamera {
            get {
                return ResourceManager.GetString("FORMADDDEVICE_Warning_DuplicateCamera", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à IP Address is not valid.
        /// </summary>
        public static string FORMADDDEVICE_Warning_IPInvalid {
            get {
                return ResourceManager.GetString("FORMADDDEVICE_Warning_IPInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Access Plain Config.
        /// </summary>
        public static string FORMMAINTENANCE_AccessPlainConfig {
            get {
                return ResourceManager.GetString("FORMMAINTENANCE_AccessPlainConfig", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à The configuration allows to access module&apos;s advanced settings..
        /// </summary>
        public static string FORMMAINTENANCE_AccessPlainConfigDesc {
            get {
                return ResourceManager.GetString("FORMMAINTENANCE_AccessPlainConfigDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Download Current Psia.Logs.
        /// </summary>
        public static string FORMMAINTENANCE_DownloadCurrentLogs {
            get {
                return ResourceManager.GetString("FORMMAINTENANCE_DownloadCurrentLogs", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enable Secure Connection.
        /// </summary>
        public static string FORMMAINTENANCE_EnableSecureConnection {
            get {
                return ResourceManager.GetString("FORMMAINTENANCE_EnableSecureConnection", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} is already used for device: {1}.
        /// </summary>
        public static string FORMMAINTENANCE_Error_DuplicateCamera {
            get {
                return ResourceManager.GetString("FORMMAINTENANCE_Error_DuplicateCamera", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ip Addresses are already used for derive cameras.
        /// </summary>
        public static string FORMMAINTENANCE_Error_DuplicateCameras {
            get {
                return ResourceManager.GetString("FORMMAINTENANCE_Error_DuplicateCameras", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bug report is null or empty!.
        /// </summary>
        public static string FORMMAINTENANCE_Error_NullBugReport {
            get {
                return ResourceManager.GetString("FORMMAINTENANCE_Error_NullBugReport", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plain config is null.Please contact administrator!.
        /// </summary>
        public static string FORMMAINTENANCE_Error_NullPlainConfig {
            get {
                return ResourceManager.GetString("FORMMAINTENANCE_Error_NullPlainConfig", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Factory Reset.
        /// </summary>
        public static string FORMMAINTENANCE_ResetFactory {
            get {
                return ResourceManager.GetString("FORMMAINTENANCE_ResetFactory", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à The configuration will reset the device to factory defaults..
        /// </summary>
        public static string FORMMAINTENANCE_ResetFactoryDesc {
            get {
                return ResourceManager.GetString("FORMMAINTENANCE_ResetFactoryDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Server Report.
        /// </summary>
        public static string FORMMAINTENANCE_ServerReport {
            get {
                return ResourceManager.GetString("FORMMAINTENANCE_ServerReport", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Send a report to Telvonex Support Team..
        /// </summary>
        public static string FORMMAINTENANCE_ServerReportDesc {
            get {
                return ResourceManager.GetString("FORMMAINTENANCE_ServerReportDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Maintenance.
        /// </summary>
        public static string FORMMAINTENANCE_Title {
            get {
                return ResourceManager.GetString("FORMMAINTENANCE_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Leaving maintenance, you may lost some changes. Do you want to continue?.
        /// </summary>
        public static string FORMMAINTENANCE_Warning_AccessPlainConfig {
            get {
                return ResourceManager.GetString("FORMMAINTENANCE_Warning_AccessPlainConfig", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Are you sure that you want to send a bug report to Telvonex Support Team ?.
        /// </summary>
        public static string FORMMAINTENANCE_Warning_BugReport {
            get {
                return ResourceManager.GetString("FORMMAINTENANCE_Warning_BugReport", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Are you sure you want to reset the camera to the factory settings?.
        /// </summary>
        public static string FORMMAINTENANCE_Warning_FactoryReset {
            get {
                return ResourceManager.GetString("FORMMAINTENANCE_Warning_FactoryReset", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Leaving maintenance, any changes in user settings will be lost.
        /// </summary>
        public static string FORMMAINTENANCE_Warning_UnsavedChanges {
            get {
                return ResourceManager.GetString("FORMMAINTENANCE_Warning_UnsavedChanges", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add lane.
        /// </summary>
        public static string FORMMASKCONFIG_Button_AddLane {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Button_AddLane", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clear mask.
        /// </summary>
        public static string FORMMASKCONFIG_Button_ClearMask {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Button_ClearMask", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Help.
        /// </summary>
        public static string FORMMASKCONFIG_Button_Help {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Button_Help", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Load from file.
        /// </summary>
        public static string FORMMASKCONFIG_Button_LoadFromFile {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Button_LoadFromFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Redo.
        /// </summary>
        public static string FORMMASKCONFIG_Button_Redo {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Button_Redo", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Refresh.
        /// </summary>
        public static string FORMMASKCONFIG_Button_RefreshImage {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Button_RefreshImage", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Save to file.
        /// </summary>
        public static string FORMMASKCONFIG_Button_SaveToFile {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Button_SaveToFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Show all errors.
        /// </summary>
        public static string FORMMASKCONFIG_Button_ShowAllErrors {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Button_ShowAllErrors", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Undo.
        /// </summary>
        public static string FORMMASKCONFIG_Button_Undo {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Button_Undo", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Validate lane.
        /// </summary>
        public static string FORMMASKCONFIG_Button_ValidateLane {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Button_ValidateLane", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Save Confirmation.
        /// </summary>
        public static string FORMMASKCONFIG_Confirmation_SaveNonConformMask {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Confirmation_SaveNonConformMask", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à The imported file does not validate the schema..
        /// </summary>
        public static string FORMMASKCONFIG_Error_InvalidMaskFile {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Error_InvalidMaskFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Invalid xml file.
        /// </summary>
        public static string FORMMASKCONFIG_Error_InvalidXmlFile {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Error_InvalidXmlFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Horizontal Line Near.
        /// </summary>
        public static string FORMMASKCONFIG_HorizontalLine1 {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_HorizontalLine1", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à HLN.
        /// </summary>
        public static string FORMMASKCONFIG_HorizontalLine1Abr {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_HorizontalLine1Abr", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Horizontal Line Far.
        /// </summary>
        public static string FORMMASKCONFIG_HorizontalLine2 {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_HorizontalLine2", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à HLF.
        /// </summary>
        public static string FORMMASKCONFIG_HorizontalLine2Abr {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_HorizontalLine2Abr", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lane.
        /// </summary>
        public static string FORMMASKCONFIG_Lane {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Lane", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Perspective.
        /// </summary>
        public static string FORMMASKCONFIG_Perspective {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Perspective", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vertical Line.
        /// </summary>
        public static string FORMMASKCONFIG_VerticalLine {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_VerticalLine", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à VL.
        /// </summary>
        public static string FORMMASKCONFIG_VerticalLineAbr {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_VerticalLineAbr", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Do you want to delete this Lane ?.
        /// </summary>
        public static string FORMMASKCONFIG_Warning_DeleteLane {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Warning_DeleteLane", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à You&apos;re attempting to save a mask with line crossing errors. Fix the errors and save the mask..
        /// </summary>
        public static string FORMMASKCONFIG_Warning_NoSaveWithBlockingError {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Warning_NoSaveWithBlockingError", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à The selected PTZ preset has been changed. Would you like to apply the selected PTZ preset?.
        /// </summary>
        public static string FORMMASKCONFIG_Warning_PtzPresetChanged {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Warning_PtzPresetChanged", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à The mask will be moved into the PTZ preset. This operation might override the current mask. Do you want to move the mask?.
        /// </summary>
        public static string FORMMASKCONFIG_Warning_PtzPresetUpdate {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Warning_PtzPresetUpdate", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à You&apos;re attempting to save a mask without any lane. The current mask will be removed. Do you want to continue?.
        /// </summary>
        public static string FORMMASKCONFIG_Warning_SaveSetting {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Warning_SaveSetting", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à You are attempting to manualy add a lane while the current one is not registered. Do you want to save it first ?.
        /// </summary>
        public static string FORMMASKCONFIG_Warning_UnsavedSetting {
            get {
                return ResourceManager.GetString("FORMMASKCONFIG_Warning_UnsavedSetting", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add.
        /// </summary>
        public static string FORMQUESTIONDIALOG_Add {
            get {
                return ResourceManager.GetString("FORMQUESTIONDIALOG_Add", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cancel.
        /// </summary>
        public static string FORMQUESTIONDIALOG_Cancel {
            get {
                return ResourceManager.GetString("FORMQUESTIONDIALOG_Cancel", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Let&apos;s go.
        /// </summary>
        public static string FORMTUTORIAL_GotIt {
            get {
                return ResourceManager.GetString("FORMTUTORIAL_GotIt", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hide tuto.
        /// </summary>
        public static string FORMTUTORIAL_HideTuto {
            get {
                return ResourceManager.GetString("FORMTUTORIAL_HideTuto", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Welcome to Fine Parking on your device(s)!.
        /// </summary>
        public static string FORMTUTORIAL_Title {
            get {
                return ResourceManager.GetString("FORMTUTORIAL_Title", resourceCulture);
            }
        }
    }
}
