namespace Telvonex.UI.Common.Languages.Tutorial.Resources {
    /// <summary>
    ///   Classe d'une ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Telvonex.UI.Common.Languages.Tutorial.Resources.Resource", typeof(Resource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Niveaux : pixels ;  capteurs ;  plans ;  N°séries.
        /// </summary>
        public static string Tuto_MaskConfig_Step1 {
            get {
                return ResourceManager.GetString("Tuto_MaskConfig_Step1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attention : les plans doivent toujours se suivre dans l&apos;ordre croissant en commençant par le premier plan.
        /// </summary>
        public static string Tuto_MaskConfig_Step1_Note {
            get {
                return ResourceManager.GetString("Tuto_MaskConfig_Step1_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etape 1 : Choix du niveau.
        /// </summary>
        public static string Tuto_MaskConfig_Step1_Title {
            get {
                return ResourceManager.GetString("Tuto_MaskConfig_Step1_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choisissez l&apos;endroit où se trouve la ou les caméra(s).
        /// </summary>
        public static string Tuto_MaskConfig_Step2 {
            get {
                return ResourceManager.GetString("Tuto_MaskConfig_Step2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avec une caméra, choisissez Pixels.
        /// </summary>
        public static string Tuto_MaskConfig_Step2_Note {
            get {
                return ResourceManager.GetString("Tuto_MaskConfig_Step2_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etape 2 : Indiquer l&apos;emplacement de la ou des caméra(s).
        /// </summary>
        public static string Tuto_MaskConfig_Step2_Title {
            get {
                return ResourceManager.GetString("Tuto_MaskConfig_Step2_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indiquer le nombre de capteur par caméra si vous avez choisi le niveau Capteur.
        /// </summary>
        public static string Tuto_MaskConfig_Step3 {
            get {
                return ResourceManager.GetString("Tuto_MaskConfig_Step3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ici, par caméra = uniquement si des caméras différentes sont utilisées.
        /// </summary>
        public static string Tuto_MaskConfig_Step3_Note {
            get {
                return ResourceManager.GetString("Tuto_MaskConfig_Step3_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etape 3 : Indiquer le nombre de capteurs par caméra.
        /// </summary>
        public static string Tuto_MaskConfig_Step3_Title {
            get {
                return ResourceManager.GetString("Tuto_MaskConfig_Step3_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indiquer le nombre de plans par capteur si vous avez choisi le niveau Plans.
        /// </summary>
        public static string Tuto_MaskConfig_Step4 {
            get {
                return ResourceManager.GetString("Tuto_MaskConfig_Step4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ici, par caméra = uniquement si des caméras différentes sont utilisées.
        /// </summary>
        public static string Tuto_MaskConfig_Step4_Note {
            get {
                return ResourceManager.GetString("Tuto_MaskConfig_Step4_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etape 4 : Indiquer le nombre de plan par capteur.
        /// </summary>
        public static string Tuto_MaskConfig_Step4_Title {
            get {
                return ResourceManager.GetString("Tuto_MaskConfig_Step4_Title", resourceCulture);
            }
        }
    }
}
