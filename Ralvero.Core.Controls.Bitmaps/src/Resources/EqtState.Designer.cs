namespace Ralvero.Core.Controls.Bitmaps.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class EqtState {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EqtState() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ralvero.Core.Controls.Bitmaps.Resources.EqtState", typeof(EqtState).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes les
        ///   recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnaFoxStream_Error {
            get {
                object obj = ResourceManager.GetObject("eqtAnaFoxStream_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnaFoxStream_Inactive {
            get {
                object obj = ResourceManager.GetObject("eqtAnaFoxStream_Inactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnaFoxStream_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtAnaFoxStream_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnaFoxStream_ok {
            get {
                object obj = ResourceManager.GetObject("eqtAnaFoxStream_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnaFoxStream_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtAnaFoxStream_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnalyzer_Error {
            get {
                object obj = ResourceManager.GetObject("eqtAnalyzer_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnalyzer_Inactive {
            get {
                object obj = ResourceManager.GetObject("eqtAnalyzer_Inactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnalyzer_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtAnalyzer_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnalyzer_ok {
            get {
                object obj = ResourceManager.GetObject("eqtAnalyzer_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnalyzer_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtAnalyzer_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnaSafeZone_Error {
            get {
                object obj = ResourceManager.GetObject("eqtAnaSafeZone_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnaSafeZone_Inactive {
            get {
                object obj = ResourceManager.GetObject("eqtAnaSafeZone_Inactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnaSafeZone_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtAnaSafeZone_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnaSafeZone_ok {
            get {
                object obj = ResourceManager.GetObject("eqtAnaSafeZone_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnaSafeZone_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtAnaSafeZone_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnaSpare_Error {
            get {
                object obj = ResourceManager.GetObject("eqtAnaSpare_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnaSpare_Inactive {
            get {
                object obj = ResourceManager.GetObject("eqtAnaSpare_Inactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnaSpare_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtAnaSpare_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnaSpare_Ok {
            get {
                object obj = ResourceManager.GetObject("eqtAnaSpare_Ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtAnaSpare_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtAnaSpare_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCamera_Error {
            get {
                object obj = ResourceManager.GetObject("eqtCamera_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCamera_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtCamera_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCamera_ok {
            get {
                object obj = ResourceManager.GetObject("eqtCamera_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCamera_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtCamera_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCamera40_Error {
            get {
                object obj = ResourceManager.GetObject("eqtCamera40_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCamera40_ok {
            get {
                object obj = ResourceManager.GetObject("eqtCamera40_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraClassifSurvision_Error {
            get {
                object obj = ResourceManager.GetObject("eqtCameraClassifSurvision_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraClassifSurvision_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtCameraClassifSurvision_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraClassifSurvision_Ok {
            get {
                object obj = ResourceManager.GetObject("eqtCameraClassifSurvision_Ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraClassifSurvision_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtCameraClassifSurvision_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraDome_Error {
            get {
                object obj = ResourceManager.GetObject("eqtCameraDome_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraDome_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtCameraDome_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraDome_ok {
            get {
                object obj = ResourceManager.GetObject("eqtCameraDome_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraDome_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtCameraDome_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraHazMatSurvision_Error {
            get {
                object obj = ResourceManager.GetObject("eqtCameraHazMatSurvision_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraHazMatSurvision_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtCameraHazMatSurvision_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraHazMatSurvision_ok {
            get {
                object obj = ResourceManager.GetObject("eqtCameraHazMatSurvision_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraHazMatSurvision_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtCameraHazMatSurvision_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraLprElsag_Error {
            get {
                object obj = ResourceManager.GetObject("eqtCameraLprElsag_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraLprElsag_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtCameraLprElsag_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraLprElsag_ok {
            get {
                object obj = ResourceManager.GetObject("eqtCameraLprElsag_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraLprElsag_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtCameraLprElsag_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraLprSurvision_Error {
            get {
                object obj = ResourceManager.GetObject("eqtCameraLprSurvision_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraLprSurvision_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtCameraLprSurvision_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraLprSurvision_ok {
            get {
                object obj = ResourceManager.GetObject("eqtCameraLprSurvision_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraLprSurvision_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtCameraLprSurvision_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraPtz_Error {
            get {
                object obj = ResourceManager.GetObject("eqtCameraPtz_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraPtz_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtCameraPtz_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraPtz_ok {
            get {
                object obj = ResourceManager.GetObject("eqtCameraPtz_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraPtz_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtCameraPtz_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraVehDetecSurvision_Error {
            get {
                object obj = ResourceManager.GetObject("eqtCameraVehDetecSurvision_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraVehDetecSurvision_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtCameraVehDetecSurvision_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraVehDetecSurvision_ok {
            get {
                object obj = ResourceManager.GetObject("eqtCameraVehDetecSurvision_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtCameraVehDetecSurvision_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtCameraVehDetecSurvision_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtDecoderGeneric_Error {
            get {
                object obj = ResourceManager.GetObject("eqtDecoderGeneric_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtDecoderGeneric_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtDecoderGeneric_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtDecoderGeneric_ok {
            get {
                object obj = ResourceManager.GetObject("eqtDecoderGeneric_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtDecoderGeneric_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtDecoderGeneric_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtDecoderSiqura_Error {
            get {
                object obj = ResourceManager.GetObject("eqtDecoderSiqura_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtDecoderSiqura_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtDecoderSiqura_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtDecoderSiqura_ok {
            get {
                object obj = ResourceManager.GetObject("eqtDecoderSiqura_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtDecoderSiqura_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtDecoderSiqura_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderTelvonex_Error {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderTelvonex_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderTelvonex_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderTelvonex_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderTelvonex_ok {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderTelvonex_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderTelvonex_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderTelvonex_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderGeneric_Error {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderGeneric_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderGeneric_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderGeneric_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderGeneric_ok {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderGeneric_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderGeneric_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderGeneric_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderSiqura_Error {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderSiqura_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderSiqura_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderSiqura_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderSiqura_ok {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderSiqura_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderSiqura_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderSiqura_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderSiqura_x2_Error {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderSiqura_x2_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderSiqura_x2_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderSiqura_x2_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderSiqura_x2_ok {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderSiqura_x2_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderSiqura_x2_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderSiqura_x2_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderSiqura_x4_Error {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderSiqura_x4_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderSiqura_x4_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderSiqura_x4_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderSiqura_x4_ok {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderSiqura_x4_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderSiqura_x4_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderSiqura_x4_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderSiqura_x8_Error {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderSiqura_x8_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderSiqura_x8_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderSiqura_x8_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderSiqura_x8_ok {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderSiqura_x8_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEncoderSiqura_x8_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtEncoderSiqura_x8_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEqtGeneric_Error {
            get {
                object obj = ResourceManager.GetObject("eqtEqtGeneric_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEqtGeneric_Inc {
            get {
                object obj = ResourceManager.GetObject("eqtEqtGeneric_Inc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEqtGeneric_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtEqtGeneric_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEqtGeneric_ok {
            get {
                object obj = ResourceManager.GetObject("eqtEqtGeneric_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtEqtGeneric_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtEqtGeneric_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtError {
            get {
                object obj = ResourceManager.GetObject("eqtError", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtError120 {
            get {
                object obj = ResourceManager.GetObject("eqtError120", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtInhibited {
            get {
                object obj = ResourceManager.GetObject("eqtInhibited", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtInhibited1 {
            get {
                object obj = ResourceManager.GetObject("eqtInhibited1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtJoystick2_Error {
            get {
                object obj = ResourceManager.GetObject("eqtJoystick2_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtJoystick2_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtJoystick2_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtJoystick2_ok {
            get {
                object obj = ResourceManager.GetObject("eqtJoystick2_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtJoystick2_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtJoystick2_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtJoystickPelcoDMessoa_Error {
            get {
                object obj = ResourceManager.GetObject("eqtJoystickPelcoDMessoa_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtJoystickPelcoDMessoa_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtJoystickPelcoDMessoa_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtJoystickPelcoDMessoa_ok {
            get {
                object obj = ResourceManager.GetObject("eqtJoystickPelcoDMessoa_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtJoystickPelcoDMessoa_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtJoystickPelcoDMessoa_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtMgtUnit_Error {
            get {
                object obj = ResourceManager.GetObject("eqtMgtUnit_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtMgtUnit_Inactive {
            get {
                object obj = ResourceManager.GetObject("eqtMgtUnit_Inactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtMgtUnit_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtMgtUnit_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtMgtUnit_ok {
            get {
                object obj = ResourceManager.GetObject("eqtMgtUnit_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtMgtUnit_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtMgtUnit_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtNoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtNoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtNoResponse120 {
            get {
                object obj = ResourceManager.GetObject("eqtNoResponse120", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtNotDefined {
            get {
                object obj = ResourceManager.GetObject("eqtNotDefined", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtOk {
            get {
                object obj = ResourceManager.GetObject("eqtOk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtRadar_Error {
            get {
                object obj = ResourceManager.GetObject("eqtRadar_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtRadar_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtRadar_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtRadar_ok {
            get {
                object obj = ResourceManager.GetObject("eqtRadar_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtRadar_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtRadar_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtRecorder_Error {
            get {
                object obj = ResourceManager.GetObject("eqtRecorder_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtRecorder_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtRecorder_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtRecorder_ok {
            get {
                object obj = ResourceManager.GetObject("eqtRecorder_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtRecorder_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtRecorder_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtRelay_Error {
            get {
                object obj = ResourceManager.GetObject("eqtRelay_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtRelay_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtRelay_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtRelay_ok {
            get {
                object obj = ResourceManager.GetObject("eqtRelay_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtRelay_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtRelay_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtServer_Error {
            get {
                object obj = ResourceManager.GetObject("eqtServer_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtServer_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtServer_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtServer_ok {
            get {
                object obj = ResourceManager.GetObject("eqtServer_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtServer_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtServer_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtSmartCamTelvonex_Error {
            get {
                object obj = ResourceManager.GetObject("eqtSmartCamTelvonex_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtSmartCamTelvonex_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtSmartCamTelvonex_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtSmartCamTelvonex_ok {
            get {
                object obj = ResourceManager.GetObject("eqtSmartCamTelvonex_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtSmartCamTelvonex_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtSmartCamTelvonex_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtSpare_Error {
            get {
                object obj = ResourceManager.GetObject("eqtSpare_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtSpare_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtSpare_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtSpare_ok {
            get {
                object obj = ResourceManager.GetObject("eqtSpare_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtSpare_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtSpare_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtSuperServer_Error {
            get {
                object obj = ResourceManager.GetObject("eqtSuperServer_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtSuperServer_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtSuperServer_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtSuperServer_ok {
            get {
                object obj = ResourceManager.GetObject("eqtSuperServer_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtSuperServer_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtSuperServer_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtSwitch_Error {
            get {
                object obj = ResourceManager.GetObject("eqtSwitch_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtSwitch_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtSwitch_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtSwitch_ok {
            get {
                object obj = ResourceManager.GetObject("eqtSwitch_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtSwitch_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtSwitch_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtUnknown_Error {
            get {
                object obj = ResourceManager.GetObject("eqtUnknown_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtUnknown_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtUnknown_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtUnknown_ok {
            get {
                object obj = ResourceManager.GetObject("eqtUnknown_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtUnknown_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtUnknown_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtVariableMsgSign_Error {
            get {
                object obj = ResourceManager.GetObject("eqtVariableMsgSign_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtVariableMsgSign_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtVariableMsgSign_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtVariableMsgSign_ok {
            get {
                object obj = ResourceManager.GetObject("eqtVariableMsgSign_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtVariableMsgSign_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtVariableMsgSign_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtVideoWall_Error {
            get {
                object obj = ResourceManager.GetObject("eqtVideoWall_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtVideoWall_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtVideoWall_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtVideoWall_ok {
            get {
                object obj = ResourceManager.GetObject("eqtVideoWall_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtVideoWall_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtVideoWall_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtWarning {
            get {
                object obj = ResourceManager.GetObject("eqtWarning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtWarning120 {
            get {
                object obj = ResourceManager.GetObject("eqtWarning120", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtXCam_Error {
            get {
                object obj = ResourceManager.GetObject("eqtXCam_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtXCam_NoResponse {
            get {
                object obj = ResourceManager.GetObject("eqtXCam_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtXCam_ok {
            get {
                object obj = ResourceManager.GetObject("eqtXCam_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap eqtXCam_Warning {
            get {
                object obj = ResourceManager.GetObject("eqtXCam_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Error {
            get {
                object obj = ResourceManager.GetObject("Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LPR2_NoResponse {
            get {
                object obj = ResourceManager.GetObject("LPR2_NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LPR2_Off_Error {
            get {
                object obj = ResourceManager.GetObject("LPR2_Off_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LPR2_Off_Ok {
            get {
                object obj = ResourceManager.GetObject("LPR2_Off_Ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LPR2_Off_Warning {
            get {
                object obj = ResourceManager.GetObject("LPR2_Off_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LPR2_On_Error {
            get {
                object obj = ResourceManager.GetObject("LPR2_On_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LPR2_On_Ok {
            get {
                object obj = ResourceManager.GetObject("LPR2_On_Ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LPR2_On_Warning {
            get {
                object obj = ResourceManager.GetObject("LPR2_On_Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NoResponse {
            get {
                object obj = ResourceManager.GetObject("NoResponse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StateError_disabled {
            get {
                object obj = ResourceManager.GetObject("StateError_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StateError_norm {
            get {
                object obj = ResourceManager.GetObject("StateError_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StateError_over {
            get {
                object obj = ResourceManager.GetObject("StateError_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StateInactive_disabled {
            get {
                object obj = ResourceManager.GetObject("StateInactive_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StateInactive_norm {
            get {
                object obj = ResourceManager.GetObject("StateInactive_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StateInactive_over {
            get {
                object obj = ResourceManager.GetObject("StateInactive_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StateNoResponse_disabled {
            get {
                object obj = ResourceManager.GetObject("StateNoResponse_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StateNoResponse_norm {
            get {
                object obj = ResourceManager.GetObject("StateNoResponse_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StateNoResponse_over {
            get {
                object obj = ResourceManager.GetObject("StateNoResponse_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StateOk_disabled {
            get {
                object obj = ResourceManager.GetObject("StateOk_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StateOk_norm {
            get {
                object obj = ResourceManager.GetObject("StateOk_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StateOk_over {
            get {
                object obj = ResourceManager.GetObject("StateOk_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StateWarning_disabled {
            get {
                object obj = ResourceManager.GetObject("StateWarning_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StateWarning_norm {
            get {
                object obj = ResourceManager.GetObject("StateWarning_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap StateWarning_over {
            get {
                object obj = ResourceManager.GetObject("StateWarning_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Warning {
            get {
                object obj = ResourceManager.GetObject("Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
