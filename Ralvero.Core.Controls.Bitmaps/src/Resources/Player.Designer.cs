namespace Ralvero.Core.Controls.Bitmaps.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres choses, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Player {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Player() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager, mise en cache, utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ralvero.Core.Controls.Bitmaps.Resources.Player", typeof(Player).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap ArrowLeftDown {
            get {
                object obj = ResourceManager.GetObject("ArrowLeftDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ArrowLeftUp {
            get {
                object obj = ResourceManager.GetObject("ArrowLeftUp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ArrowRightDown {
            get {
                object obj = ResourceManager.GetObject("ArrowRightDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ArrowRightUp {
            get {
                object obj = ResourceManager.GetObject("ArrowRightUp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CameraTele_Ico_disabled {
            get {
                object obj = ResourceManager.GetObject("CameraTele_Ico_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CameraTele_Ico_norm {
            get {
                object obj = ResourceManager.GetObject("CameraTele_Ico_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap CameraTele_Ico_over {
            get {
                object obj = ResourceManager.GetObject("CameraTele_Ico_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_ApplyDisabled {
            get {
                object obj = ResourceManager.GetObject("Player_ApplyDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_ApplyNorm {
            get {
                object obj = ResourceManager.GetObject("Player_ApplyNorm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_ApplyOver {
            get {
                object obj = ResourceManager.GetObject("Player_ApplyOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_PauseDisabled {
            get {
                object obj = ResourceManager.GetObject("Player_PauseDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_PauseNorm {
            get {
                object obj = ResourceManager.GetObject("Player_PauseNorm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_PauseOver {
            get {
                object obj = ResourceManager.GetObject("Player_PauseOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_PlayDisabled {
            get {
                object obj = ResourceManager.GetObject("Player_PlayDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_PlayFBDisabled {
            get {
                object obj = ResourceManager.GetObject("Player_PlayFBDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_PlayFBNorm {
            get {
                object obj = ResourceManager.GetObject("Player_PlayFBNorm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_PlayFBOver {
            get {
                object obj = ResourceManager.GetObject("Player_PlayFBOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_PlayFFDisabled {
            get {
                object obj = ResourceManager.GetObject("Player_PlayFFDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_PlayFFNorm {
            get {
                object obj = ResourceManager.GetObject("Player_PlayFFNorm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_PlayFFOver {
            get {
                object obj = ResourceManager.GetObject("Player_PlayFFOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_PlayNorm {
            get {
                object obj = ResourceManager.GetObject("Player_PlayNorm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_PlayOver {
            get {
                object obj = ResourceManager.GetObject("Player_PlayOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_PlaySlowDisabled {
            get {
                object obj = ResourceManager.GetObject("Player_PlaySlowDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_PlaySlowNorm {
            get {
                object obj = ResourceManager.GetObject("Player_PlaySlowNorm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_PlaySlowOver {
            get {
                object obj = ResourceManager.GetObject("Player_PlaySlowOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_StopDisabled {
            get {
                object obj = ResourceManager.GetObject("Player_StopDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_StopNorm {
            get {
                object obj = ResourceManager.GetObject("Player_StopNorm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Player_StopOver {
            get {
                object obj = ResourceManager.GetObject("Player_StopOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ArrowDown {
            get {
                object obj = ResourceManager.GetObject("Ptz_ArrowDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ArrowLeft {
            get {
                object obj = ResourceManager.GetObject("Ptz_ArrowLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ArrowLeftDown {
            get {
                object obj = ResourceManager.GetObject("Ptz_ArrowLeftDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ArrowLeftUp {
            get {
                object obj = ResourceManager.GetObject("Ptz_ArrowLeftUp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ArrowRight {
            get {
                object obj = ResourceManager.GetObject("Ptz_ArrowRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ArrowRightDown {
            get {
                object obj = ResourceManager.GetObject("Ptz_ArrowRightDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ArrowRightUp {
            get {
                object obj = ResourceManager.GetObject("Ptz_ArrowRightUp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ArrowUp {
            get {
                object obj = ResourceManager.GetObject("Ptz_ArrowUp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_Down {
            get {
                object obj = ResourceManager.GetObject("Ptz_Down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_DownOver {
            get {
                object obj = ResourceManager.GetObject("Ptz_DownOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_FocusNegDisabled {
            get {
                object obj = ResourceManager.GetObject("Ptz_FocusNegDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_FocusNegNorm {
            get {
                object obj = ResourceManager.GetObject("Ptz_FocusNegNorm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_FocusNegOver {
            get {
                object obj = ResourceManager.GetObject("Ptz_FocusNegOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_FocusPosDisabled {
            get {
                object obj = ResourceManager.GetObject("Ptz_FocusPosDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_FocusPosNorm {
            get {
                object obj = ResourceManager.GetObject("Ptz_FocusPosNorm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_FocusPosOver {
            get {
                object obj = ResourceManager.GetObject("Ptz_FocusPosOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_Ico_disabled {
            get {
                object obj = ResourceManager.GetObject("Ptz_Ico_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_Ico_norm {
            get {
                object obj = ResourceManager.GetObject("Ptz_Ico_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_Ico_over {
            get {
                object obj = ResourceManager.GetObject("Ptz_Ico_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_IrisNegDisabled {
            get {
                object obj = ResourceManager.GetObject("Ptz_IrisNegDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_IrisNegNorm {
            get {
                object obj = ResourceManager.GetObject("Ptz_IrisNegNorm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_IrisNegOver {
            get {
                object obj = ResourceManager.GetObject("Ptz_IrisNegOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_IrisPosDisabled {
            get {
                object obj = ResourceManager.GetObject("Ptz_IrisPosDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_IrisPosNorm {
            get {
                object obj = ResourceManager.GetObject("Ptz_IrisPosNorm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_IrisPosOver {
            get {
                object obj = ResourceManager.GetObject("Ptz_IrisPosOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_Left {
            get {
                object obj = ResourceManager.GetObject("Ptz_Left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_LeftOver {
            get {
                object obj = ResourceManager.GetObject("Ptz_LeftOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_Right {
            get {
                object obj = ResourceManager.GetObject("Ptz_Right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_RightOver {
            get {
                object obj = ResourceManager.GetObject("Ptz_RightOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_Up {
            get {
                object obj = ResourceManager.GetObject("Ptz_Up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_UpOver {
            get {
                object obj = ResourceManager.GetObject("Ptz_UpOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_WiperOff_disabled {
            get {
                object obj = ResourceManager.GetObject("Ptz_WiperOff_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_WiperOff_norm {
            get {
                object obj = ResourceManager.GetObject("Ptz_WiperOff_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_WiperOff_over {
            get {
                object obj = ResourceManager.GetObject("Ptz_WiperOff_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_WiperOn_disabled {
            get {
                object obj = ResourceManager.GetObject("Ptz_WiperOn_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_WiperOn_norm {
            get {
                object obj = ResourceManager.GetObject("Ptz_WiperOn_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_WiperOn_over {
            get {
                object obj = ResourceManager.GetObject("Ptz_WiperOn_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ZoomNegDisabled {
            get {
                object obj = ResourceManager.GetObject("Ptz_ZoomNegDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ZoomNegNorm {
            get {
                object obj = ResourceManager.GetObject("Ptz_ZoomNegNorm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ZoomNegOver {
            get {
                object obj = ResourceManager.GetObject("Ptz_ZoomNegOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ZoomNumNegDisabled {
            get {
                object obj = ResourceManager.GetObject("Ptz_ZoomNumNegDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ZoomNumNegNorm {
            get {
                object obj = ResourceManager.GetObject("Ptz_ZoomNumNegNorm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ZoomNumNegOver {
            get {
                object obj = ResourceManager.GetObject("Ptz_ZoomNumNegOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ZoomNumPosDisabled {
            get {
                object obj = ResourceManager.GetObject("Ptz_ZoomNumPosDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ZoomNumPosNorm {
            get {
                object obj = ResourceManager.GetObject("Ptz_ZoomNumPosNorm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ZoomNumPosOver {
            get {
                object obj = ResourceManager.GetObject("Ptz_ZoomNumPosOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ZoomPosDisabled {
            get {
                object obj = ResourceManager.GetObject("Ptz_ZoomPosDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ZoomPosNorm {
            get {
                object obj = ResourceManager.GetObject("Ptz_ZoomPosNorm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ptz_ZoomPosOver {
            get {
                object obj = ResourceManager.GetObject("Ptz_ZoomPosOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PtzPresetCurrent_norm {
            get {
                object obj = ResourceManager.GetObject("PtzPresetCurrent_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PtzPresetCurrent_over {
            get {
                object obj = ResourceManager.GetObject("PtzPresetCurrent_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PtzPresetNotCurrent_norm {
            get {
                object obj = ResourceManager.GetObject("PtzPresetNotCurrent_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PtzPresetNotCurrent_over {
            get {
                object obj = ResourceManager.GetObject("PtzPresetNotCurrent_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PtzTele_Ico_disabled {
            get {
                object obj = ResourceManager.GetObject("PtzTele_Ico_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PtzTele_Ico_norm {
            get {
                object obj = ResourceManager.GetObject("PtzTele_Ico_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PtzTele_Ico_over {
            get {
                object obj = ResourceManager.GetObject("PtzTele_Ico_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
