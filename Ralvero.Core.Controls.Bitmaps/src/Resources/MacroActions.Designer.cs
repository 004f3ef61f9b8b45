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
    internal class MacroActions {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MacroActions() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager, mise en cache, utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ralvero.Core.Controls.Bitmaps.Resources.MacroActions", typeof(MacroActions).Assembly);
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
        
        internal static System.Drawing.Bitmap Macro_Route_Bidirection_disabled {
            get {
                object obj = ResourceManager.GetObject("Macro_Route_Bidirection_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Route_Bidirection_norm {
            get {
                object obj = ResourceManager.GetObject("Macro_Route_Bidirection_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Route_Bidirection_over {
            get {
                object obj = ResourceManager.GetObject("Macro_Route_Bidirection_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Route_Close_disabled {
            get {
                object obj = ResourceManager.GetObject("Macro_Route_Close_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Route_Close_norm {
            get {
                object obj = ResourceManager.GetObject("Macro_Route_Close_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Route_Close_over {
            get {
                object obj = ResourceManager.GetObject("Macro_Route_Close_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Route_Monodirection_disabled {
            get {
                object obj = ResourceManager.GetObject("Macro_Route_Monodirection_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Route_Monodirection_norm {
            get {
                object obj = ResourceManager.GetObject("Macro_Route_Monodirection_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Route_Monodirection_over {
            get {
                object obj = ResourceManager.GetObject("Macro_Route_Monodirection_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Route_Open_disabled {
            get {
                object obj = ResourceManager.GetObject("Macro_Route_Open_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Route_Open_norm {
            get {
                object obj = ResourceManager.GetObject("Macro_Route_Open_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Route_Open_over {
            get {
                object obj = ResourceManager.GetObject("Macro_Route_Open_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Tunnel_Bidirection_disabled {
            get {
                object obj = ResourceManager.GetObject("Macro_Tunnel_Bidirection_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Tunnel_Bidirection_norm {
            get {
                object obj = ResourceManager.GetObject("Macro_Tunnel_Bidirection_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Tunnel_Bidirection_over {
            get {
                object obj = ResourceManager.GetObject("Macro_Tunnel_Bidirection_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Tunnel_Close_disabled {
            get {
                object obj = ResourceManager.GetObject("Macro_Tunnel_Close_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Tunnel_Close_norm {
            get {
                object obj = ResourceManager.GetObject("Macro_Tunnel_Close_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Tunnel_Close_over {
            get {
                object obj = ResourceManager.GetObject("Macro_Tunnel_Close_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Tunnel_Monodirection_disabled {
            get {
                object obj = ResourceManager.GetObject("Macro_Tunnel_Monodirection_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Tunnel_Monodirection_norm {
            get {
                object obj = ResourceManager.GetObject("Macro_Tunnel_Monodirection_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Tunnel_Monodirection_over {
            get {
                object obj = ResourceManager.GetObject("Macro_Tunnel_Monodirection_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Tunnel_Open_disabled {
            get {
                object obj = ResourceManager.GetObject("Macro_Tunnel_Open_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Tunnel_Open_norm {
            get {
                object obj = ResourceManager.GetObject("Macro_Tunnel_Open_norm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Macro_Tunnel_Open_over {
            get {
                object obj = ResourceManager.GetObject("Macro_Tunnel_Open_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
