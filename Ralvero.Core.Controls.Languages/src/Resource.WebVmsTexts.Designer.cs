namespace Ralvero.Core.Controls.Languages {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    public partial class Resource {
        
        public static string WEB_VMS_SAVE {
            get {
                return ResourceManager.GetString("WEB_VMS_SAVE", resourceCulture);
            }
        }
        
        public static string WEB_VMS_SAVE_SUCCESSFUL {
            get {
                return ResourceManager.GetString("WEB_VMS_SAVE_SUCCESSFUL", resourceCulture);
            }
        }
        
        public static string WEB_VMS_TEDIHEADER {
            get {
                return ResourceManager.GetString("WEB_VMS_TEDIHEADER", resourceCulture);
            }
        }
        
        public static string WEB_VMS_TERMINALMODE {
            get {
                return ResourceManager.GetString("WEB_VMS_TERMINALMODE", resourceCulture);
            }
        }
        
        public static string WEB_VMS_TEXTADDRESS1 {
            get {
                return ResourceManager.GetString("WEB_VMS_TEXTADDRESS1", resourceCulture);
            }
        }
        
        public static string WEB_VMS_TEXTADDRESS2 {
            get {
                return ResourceManager.GetString("WEB_VMS_TEXTADDRESS2", resourceCulture);
            }
        }
        
        public static string WEB_VMS_TEXTADDRESS3 {
            get {
                return ResourceManager.GetString("WEB_VMS_TEXTADDRESS3", resourceCulture);
            }
        }
        
        public static string WEB_VMS_VMSDEFAULTHEADER {
            get {
                return ResourceManager.GetString("WEB_VMS_VMSDEFAULTHEADER", resourceCulture);
            }
        }
        
        public static string WEB_VMS_VMSHEADER {
            get {
                return ResourceManager.GetString("WEB_VMS_VMSHEADER", resourceCulture);
            }
        }
    }
}
