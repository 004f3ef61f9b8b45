namespace Ralvero.Core.Controls.Languages.Type.Resources {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée, destinée, entre autres, à la recherche de chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str, ou régénérez votre projet VS.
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ralvero.Core.Controls.Languages.Type.Resources.Resource", typeof(Resource).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Action.
        /// </summary>
        public static string TYPE_ACTRULE_ACTIONNAME {
            get {
                return ResourceManager.GetString("TYPE_ACTRULE_ACTIONNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activé.
        /// </summary>
        public static string TYPE_ACTRULE_ENABLED {
            get {
                return ResourceManager.GetString("TYPE_ACTRULE_ENABLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string TYPE_ACTRULE_NAME {
            get {
                return ResourceManager.GetString("TYPE_ACTRULE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrée.
        /// </summary>
        public static string TYPE_ACTRULE_TRIGGERNAME {
            get {
                return ResourceManager.GetString("TYPE_ACTRULE_TRIGGERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarde.
        /// </summary>
        public static string TYPE_ADMINCATEGORY_BACKUP {
            get {
                return ResourceManager.GetString("TYPE_ADMINCATEGORY_BACKUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméras.
        /// </summary>
        public static string TYPE_ADMINCATEGORY_CAMERAS {
            get {
                return ResourceManager.GetString("TYPE_ADMINCATEGORY_CAMERAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IHM.
        /// </summary>
        public static string TYPE_ADMINCATEGORY_DESGIN {
            get {
                return ResourceManager.GetString("TYPE_ADMINCATEGORY_DESGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interface.
        /// </summary>
        public static string TYPE_ADMINCATEGORY_INTERFACE {
            get {
                return ResourceManager.GetString("TYPE_ADMINCATEGORY_INTERFACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Divers.
        /// </summary>
        public static string TYPE_ADMINCATEGORY_MISC {
            get {
                return ResourceManager.GetString("TYPE_ADMINCATEGORY_MISC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Purge.
        /// </summary>
        public static string TYPE_ADMINCATEGORY_PURGE {
            get {
                return ResourceManager.GetString("TYPE_ADMINCATEGORY_PURGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Outils.
        /// </summary>
        public static string TYPE_ADMINCATEGORY_TOOLS {
            get {
                return ResourceManager.GetString("TYPE_ADMINCATEGORY_TOOLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trafic.
        /// </summary>
        public static string TYPE_ADMINCATEGORY_TRAFFIC {
            get {
                return ResourceManager.GetString("TYPE_ADMINCATEGORY_TRAFFIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UnderDev.
        /// </summary>
        public static string TYPE_ADMINCATEGORY_UNDERDEV {
            get {
                return ResourceManager.GetString("TYPE_ADMINCATEGORY_UNDERDEV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateurs.
        /// </summary>
        public static string TYPE_ADMINCATEGORY_USER {
            get {
                return ResourceManager.GetString("TYPE_ADMINCATEGORY_USER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméra.
        /// </summary>
        public static string TYPE_CAMERAREF_CAMERAID {
            get {
                return ResourceManager.GetString("TYPE_CAMERAREF_CAMERAID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméra.
        /// </summary>
        public static string TYPE_CAMERAREF_CAMERANAME {
            get {
                return ResourceManager.GetString("TYPE_CAMERAREF_CAMERANAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Itinéraire caméra.
        /// </summary>
        public static string TYPE_CAMERAREF_CAMERAROUTE {
            get {
                return ResourceManager.GetString("TYPE_CAMERAREF_CAMERAROUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire.
        /// </summary>
        public static string TYPE_CAMERAREF_COMMENTS {
            get {
                return ResourceManager.GetString("TYPE_CAMERAREF_COMMENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du filtre.
        /// </summary>
        public static string TYPE_CAMERAREF_FILTERNAME {
            get {
                return ResourceManager.GetString("TYPE_CAMERAREF_FILTERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID du groupe.
        /// </summary>
        public static string TYPE_CAMERAREF_GROUPID {
            get {
                return ResourceManager.GetString("TYPE_CAMERAREF_GROUPID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Position caméra (m).
        /// </summary>
        public static string TYPE_CAMERAREF_LOOKINGPOSMP {
            get {
                return ResourceManager.GetString("TYPE_CAMERAREF_LOOKINGPOSMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Repère kilométrique caméra (m).
        /// </summary>
        public static string TYPE_CAMERAREF_METRICPOINT {
            get {
                return ResourceManager.GetString("TYPE_CAMERAREF_METRICPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméra Itinéraire.
        /// </summary>
        public static string TYPE_CAMERAREF_ROUTENAME {
            get {
                return ResourceManager.GetString("TYPE_CAMERAREF_ROUTENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activé.
        /// </summary>
        public static string TYPE_EQT_ENABLED {
            get {
                return ResourceManager.GetString("TYPE_EQT_ENABLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date local.
        /// </summary>
        public static string TYPE_EQT_GLOBALDATETIME_LOCAL {
            get {
                return ResourceManager.GetString("TYPE_EQT_GLOBALDATETIME_LOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date UTC.
        /// </summary>
        public static string TYPE_EQT_GLOBALDATETIME_UTC {
            get {
                return ResourceManager.GetString("TYPE_EQT_GLOBALDATETIME_UTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID.
        /// </summary>
        public static string TYPE_EQT_ID {
            get {
                return ResourceManager.GetString("TYPE_EQT_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image(s).
        /// </summary>
        public static string TYPE_EQT_IMGSTATE {
            get {
                return ResourceManager.GetString("TYPE_EQT_IMGSTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Info.
        /// </summary>
        public static string TYPE_EQT_INFO {
            get {
                return ResourceManager.GetString("TYPE_EQT_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse IP.
        /// </summary>
        public static string TYPE_EQT_IPADDRESS {
            get {
                return ResourceManager.GetString("TYPE_EQT_IPADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Licence.
        /// </summary>
        public static string TYPE_EQT_LICENSE {
            get {
                return ResourceManager.GetString("TYPE_EQT_LICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modèle.
        /// </summary>
        public static string TYPE_EQT_MODEL {
            get {
                return ResourceManager.GetString("TYPE_EQT_MODEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string TYPE_EQT_NAME {
            get {
                return ResourceManager.GetString("TYPE_EQT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produit.
        /// </summary>
        public static string TYPE_EQT_PRODUCT {
            get {
                return ResourceManager.GetString("TYPE_EQT_PRODUCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres.
        /// </summary>
        public static string TYPE_EQT_SETTINGS {
            get {
                return ResourceManager.GetString("TYPE_EQT_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat.
        /// </summary>
        public static string TYPE_EQT_STATE {
            get {
                return ResourceManager.GetString("TYPE_EQT_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        public static string TYPE_EQT_TYPE {
            get {
                return ResourceManager.GetString("TYPE_EQT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hauteur (px).
        /// </summary>
        public static string TYPE_IMG_HEIGHT {
            get {
                return ResourceManager.GetString("TYPE_IMG_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Largeur (px).
        /// </summary>
        public static string TYPE_IMG_WIDTH {
            get {
                return ResourceManager.GetString("TYPE_IMG_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Postes.
        /// </summary>
        public static string TYPE_INC_ACKCOMPUTERLIST {
            get {
                return ResourceManager.GetString("TYPE_INC_ACKCOMPUTERLIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trafic retablie.
        /// </summary>
        public static string TYPE_INC_ACKED {
            get {
                return ResourceManager.GetString("TYPE_INC_ACKED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Acquittement.
        /// </summary>
        public static string TYPE_INC_ACKTYPE {
            get {
                return ResourceManager.GetString("TYPE_INC_ACKTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméra ID source.
        /// </summary>
        public static string TYPE_INC_CAMERAID {
            get {
                return ResourceManager.GetString("TYPE_INC_CAMERAID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméra IP.
        /// </summary>
        public static string TYPE_INC_CAMERAIP {
            get {
                return ResourceManager.GetString("TYPE_INC_CAMERAIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméra source.
        /// </summary>
        public static string TYPE_INC_CAMERANAME {
            get {
                return ResourceManager.GetString("TYPE_INC_CAMERANAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Position X.
        /// </summary>
        public static string TYPE_INC_COLUMN {
            get {
                return ResourceManager.GetString("TYPE_INC_COLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire.
        /// </summary>
        public static string TYPE_INC_COMMENT {
            get {
                return ResourceManager.GetString("TYPE_INC_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IP du poste client.
        /// </summary>
        public static string TYPE_INC_COMPUTERIP {
            get {
                return ResourceManager.GetString("TYPE_INC_COMPUTERIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du poste client.
        /// </summary>
        public static string TYPE_INC_COMPUTERNAME {
            get {
                return ResourceManager.GetString("TYPE_INC_COMPUTERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Filtre de creation.
        /// </summary>
        public static string TYPE_INC_CREATIONFILTERNAME {
            get {
                return ResourceManager.GetString("TYPE_INC_CREATIONFILTERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détails.
        /// </summary>
        public static string TYPE_INC_DETAILS {
            get {
                return ResourceManager.GetString("TYPE_INC_DETAILS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée (ms).
        /// </summary>
        public static string TYPE_INC_DURATION {
            get {
                return ResourceManager.GetString("TYPE_INC_DURATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IP.
        /// </summary>
        public static string TYPE_INC_EQTIP {
            get {
                return ResourceManager.GetString("TYPE_INC_EQTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modèle.
        /// </summary>
        public static string TYPE_INC_EQTMODEL {
            get {
                return ResourceManager.GetString("TYPE_INC_EQTMODEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string TYPE_INC_EQTNAME {
            get {
                return ResourceManager.GetString("TYPE_INC_EQTNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        public static string TYPE_INC_EQTTYPE {
            get {
                return ResourceManager.GetString("TYPE_INC_EQTTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de l'évenement local.
        /// </summary>
        public static string TYPE_INC_EVENT_DATETIMELOCAL {
            get {
                return ResourceManager.GetString("TYPE_INC_EVENT_DATETIMELOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de l'évenement UTC.
        /// </summary>
        public static string TYPE_INC_EVENT_DATETIMEUTC {
            get {
                return ResourceManager.GetString("TYPE_INC_EVENT_DATETIMEUTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de filtrage local.
        /// </summary>
        public static string TYPE_INC_FILTER_DATETIMELOCAL {
            get {
                return ResourceManager.GetString("TYPE_INC_FILTER_DATETIMELOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de filtrage UTC.
        /// </summary>
        public static string TYPE_INC_FILTER_DATETIMEUTC {
            get {
                return ResourceManager.GetString("TYPE_INC_FILTER_DATETIMEUTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du filtre.
        /// </summary>
        public static string TYPE_INC_FILTERNAME {
            get {
                return ResourceManager.GetString("TYPE_INC_FILTERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat du filtre.
        /// </summary>
        public static string TYPE_INC_FILTERSTATE {
            get {
                return ResourceManager.GetString("TYPE_INC_FILTERSTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps du filtre (ms).
        /// </summary>
        public static string TYPE_INC_FILTERTIME {
            get {
                return ResourceManager.GetString("TYPE_INC_FILTERTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin.
        /// </summary>
        public static string TYPE_INC_FINISHED {
            get {
                return ResourceManager.GetString("TYPE_INC_FINISHED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de première acquittement local.
        /// </summary>
        public static string TYPE_INC_FIRSTACK_DATETIMELOCAL {
            get {
                return ResourceManager.GetString("TYPE_INC_FIRSTACK_DATETIMELOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps du premier acquittement UTC.
        /// </summary>
        public static string TYPE_INC_FIRSTACK_DATETIMEUTC {
            get {
                return ResourceManager.GetString("TYPE_INC_FIRSTACK_DATETIMEUTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Premier acquittement.
        /// </summary>
        public static string TYPE_INC_FIRSTACKTIME {
            get {
                return ResourceManager.GetString("TYPE_INC_FIRSTACKTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hauteur.
        /// </summary>
        public static string TYPE_INC_HEIGHT {
            get {
                return ResourceManager.GetString("TYPE_INC_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image acquittement.
        /// </summary>
        public static string TYPE_INC_IMG_ACK {
            get {
                return ResourceManager.GetString("TYPE_INC_IMG_ACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image catégorie.
        /// </summary>
        public static string TYPE_INC_IMG_CAT {
            get {
                return ResourceManager.GetString("TYPE_INC_IMG_CAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image contexte.
        /// </summary>
        public static string TYPE_INC_IMG_CONTEXT {
            get {
                return ResourceManager.GetString("TYPE_INC_IMG_CONTEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image(s).
        /// </summary>
        public static string TYPE_INC_IMG_STATE {
            get {
                return ResourceManager.GetString("TYPE_INC_IMG_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégorie.
        /// </summary>
        public static string TYPE_INC_INCCATEGORY {
            get {
                return ResourceManager.GetString("TYPE_INC_INCCATEGORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID.
        /// </summary>
        public static string TYPE_INC_INCID {
            get {
                return ResourceManager.GetString("TYPE_INC_INCID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Information.
        /// </summary>
        public static string TYPE_INC_INCINFO {
            get {
                return ResourceManager.GetString("TYPE_INC_INCINFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        public static string TYPE_INC_INCTYPE {
            get {
                return ResourceManager.GetString("TYPE_INC_INCTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Position X.
        /// </summary>
        public static string TYPE_INC_INCX {
            get {
                return ResourceManager.GetString("TYPE_INC_INCX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Position Y.
        /// </summary>
        public static string TYPE_INC_INCY {
            get {
                return ResourceManager.GetString("TYPE_INC_INCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voie ID.
        /// </summary>
        public static string TYPE_INC_LANEID {
            get {
                return ResourceManager.GetString("TYPE_INC_LANEID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de dernier acquittement local.
        /// </summary>
        public static string TYPE_INC_LASTACK_DATETIMELOCAL {
            get {
                return ResourceManager.GetString("TYPE_INC_LASTACK_DATETIMELOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps du dernier acquittement UTC.
        /// </summary>
        public static string TYPE_INC_LASTACK_DATETIMEUTC {
            get {
                return ResourceManager.GetString("TYPE_INC_LASTACK_DATETIMEUTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dernier acquittement.
        /// </summary>
        public static string TYPE_INC_LASTACKTIME {
            get {
                return ResourceManager.GetString("TYPE_INC_LASTACKTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne.
        /// </summary>
        public static string TYPE_INC_LINE {
            get {
                return ResourceManager.GetString("TYPE_INC_LINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IP local.
        /// </summary>
        public static string TYPE_INC_LOCALIP {
            get {
                return ResourceManager.GetString("TYPE_INC_LOCALIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Repère kilométrique (m).
        /// </summary>
        public static string TYPE_INC_METRICPOINT {
            get {
                return ResourceManager.GetString("TYPE_INC_METRICPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Access ID.
        /// </summary>
        public static string TYPE_INC_MONITORID {
            get {
                return ResourceManager.GetString("TYPE_INC_MONITORID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Note.
        /// </summary>
        public static string TYPE_INC_NOTE {
            get {
                return ResourceManager.GetString("TYPE_INC_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à quipement distant.
        /// </summary>
        public static string TYPE_INC_PROVIDER {
            get {
                return ResourceManager.GetString("TYPE_INC_PROVIDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Itinéraire.
        /// </summary>
        public static string TYPE_INC_ROUTENAME {
            get {
                return ResourceManager.GetString("TYPE_INC_ROUTENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Film de trafic.
        /// </summary>
        public static string TYPE_INC_SEQNAME {
            get {
                return ResourceManager.GetString("TYPE_INC_SEQNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Emplacement film.
        /// </summary>
        public static string TYPE_INC_SEQPATH {
            get {
                return ResourceManager.GetString("TYPE_INC_SEQPATH", resourceCulture);
            }
        }
        
        public static string TYPE_INC_SLAVE {
            get {
                return ResourceManager.GetString("TYPE_INC_SLAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps du début local.
        /// </summary>
        public static string TYPE_INC_START_DATETIMELOCAL {
            get {
                return ResourceManager.GetString("TYPE_INC_START_DATETIMELOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps du debut UTC.
        /// </summary>
        public static string TYPE_INC_START_DATETIMEUTC {
            get {
                return ResourceManager.GetString("TYPE_INC_START_DATETIMEUTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Evénément source.
        /// </summary>
        public static string TYPE_INC_STARTEVT {
            get {
                return ResourceManager.GetString("TYPE_INC_STARTEVT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incident source.
        /// </summary>
        public static string TYPE_INC_STARTINC {
            get {
                return ResourceManager.GetString("TYPE_INC_STARTINC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de fin local.
        /// </summary>
        public static string TYPE_INC_STOP_DATETIMELOCAL {
            get {
                return ResourceManager.GetString("TYPE_INC_STOP_DATETIMELOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps du fin UTC.
        /// </summary>
        public static string TYPE_INC_STOP_DATETIMEUTC {
            get {
                return ResourceManager.GetString("TYPE_INC_STOP_DATETIMEUTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incident origine.
        /// </summary>
        public static string TYPE_INC_STOPINC {
            get {
                return ResourceManager.GetString("TYPE_INC_STOPINC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Véhicule ID source.
        /// </summary>
        public static string TYPE_INC_VEHICLEID {
            get {
                return ResourceManager.GetString("TYPE_INC_VEHICLEID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Largeur.
        /// </summary>
        public static string TYPE_INC_WIDTH {
            get {
                return ResourceManager.GetString("TYPE_INC_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heure de début incorrecte.
        /// </summary>
        public static string TYPE_STRING_BAD_START_END_TIME {
            get {
                return ResourceManager.GetString("TYPE_STRING_BAD_START_END_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Analyseur.
        /// </summary>
        public static string TYPE_STRING_EQT_Analyzer {
            get {
                return ResourceManager.GetString("TYPE_STRING_EQT_Analyzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CAMERA Analog.
        /// </summary>
        public static string TYPE_STRING_EQT_CameraAnalog {
            get {
                return ResourceManager.GetString("TYPE_STRING_EQT_CameraAnalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CAMERA Haz Mat.
        /// </summary>
        public static string TYPE_STRING_EQT_CameraHazMat {
            get {
                return ResourceManager.GetString("TYPE_STRING_EQT_CameraHazMat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméra IP.
        /// </summary>
        public static string TYPE_STRING_EQT_CameraIp {
            get {
                return ResourceManager.GetString("TYPE_STRING_EQT_CameraIp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CAMERA Lpr.
        /// </summary>
        public static string TYPE_STRING_EQT_CameraLpr {
            get {
                return ResourceManager.GetString("TYPE_STRING_EQT_CameraLpr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CAMERA Ptz Analog.
        /// </summary>
        public static string TYPE_STRING_EQT_CameraPtzAnalog {
            get {
                return ResourceManager.GetString("TYPE_STRING_EQT_CameraPtzAnalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Décodeur.
        /// </summary>
        public static string TYPE_STRING_EQT_Decoder {
            get {
                return ResourceManager.GetString("TYPE_STRING_EQT_Decoder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Codeur.
        /// </summary>
        public static string TYPE_STRING_EQT_Encoder {
            get {
                return ResourceManager.GetString("TYPE_STRING_EQT_Encoder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Joystick.
        /// </summary>
        public static string TYPE_STRING_EQT_Joystick {
            get {
                return ResourceManager.GetString("TYPE_STRING_EQT_Joystick", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CAMERA Mgt Unit Lpr.
        /// </summary>
        public static string TYPE_STRING_EQT_MgtUnitLpr {
            get {
                return ResourceManager.GetString("TYPE_STRING_EQT_MgtUnitLpr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réseau.
        /// </summary>
        public static string TYPE_STRING_EQT_Network {
            get {
                return ResourceManager.GetString("TYPE_STRING_EQT_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistreur.
        /// </summary>
        public static string TYPE_STRING_EQT_Recorder {
            get {
                return ResourceManager.GetString("TYPE_STRING_EQT_Recorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Serveur.
        /// </summary>
        public static string TYPE_STRING_EQT_Server {
            get {
                return ResourceManager.GetString("TYPE_STRING_EQT_Server", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrée vidéo.
        /// </summary>
        public static string TYPE_STRING_EQT_VideoInput {
            get {
                return ResourceManager.GetString("TYPE_STRING_EQT_VideoInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à dd/MM/yy HH:mm:ss.
        /// </summary>
        public static string TYPE_STRING_FORMAT_DATETIME {
            get {
                return ResourceManager.GetString("TYPE_STRING_FORMAT_DATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aide.
        /// </summary>
        public static string TYPE_STRING_INCCATEGORY_Aid {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCCATEGORY_Aid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Externe.
        /// </summary>
        public static string TYPE_STRING_INCCATEGORY_External {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCCATEGORY_External", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fonctionnel.
        /// </summary>
        public static string TYPE_STRING_INCCATEGORY_Functional {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCCATEGORY_Functional", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre.
        /// </summary>
        public static string TYPE_STRING_INCCATEGORY_Other {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCCATEGORY_Other", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Données de Trafic.
        /// </summary>
        public static string TYPE_STRING_INCCATEGORY_Record {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCCATEGORY_Record", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Technique.
        /// </summary>
        public static string TYPE_STRING_INCCATEGORY_Technical {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCCATEGORY_Technical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Filtre aide.
        /// </summary>
        public static string TYPE_STRING_INCFILTER_AidFilter {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCFILTER_AidFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non filtré.
        /// </summary>
        public static string TYPE_STRING_INCFILTER_NotFiltered {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCFILTER_NotFiltered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Redondance.
        /// </summary>
        public static string TYPE_STRING_INCFILTER_Redundancy {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCFILTER_Redundancy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type danger.
        /// </summary>
        public static string TYPE_STRING_INCINFO_DangerType {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCINFO_DangerType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matière.
        /// </summary>
        public static string TYPE_STRING_INCINFO_MaterialCode {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCINFO_MaterialCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Perte aide.
        /// </summary>
        public static string TYPE_STRING_INCNAME_AidLoss {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_AidLoss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saturation trafic.
        /// </summary>
        public static string TYPE_STRING_INCNAME_Blocking {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_Blocking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conditionnel.
        /// </summary>
        public static string TYPE_STRING_INCNAME_Conditional {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_Conditional", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Débris.
        /// </summary>
        public static string TYPE_STRING_INCNAME_Debris {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_Debris", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier déposé.
        /// </summary>
        public static string TYPE_STRING_INCNAME_DepFile {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_DepFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Equipement en erreur.
        /// </summary>
        public static string TYPE_STRING_INCNAME_EqtError {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_EqtError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Equipement ne répond plus.
        /// </summary>
        public static string TYPE_STRING_INCNAME_EqtNoResponse {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_EqtNoResponse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Disfonctionnement de l&apos;équipement.
        /// </summary>
        public static string TYPE_STRING_INCNAME_EqtWarning {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_EqtWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fausse alarme.
        /// </summary>
        public static string TYPE_STRING_INCNAME_FalseAlarm {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_FalseAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MESURE.
        /// </summary>
        public static string TYPE_STRING_INCNAME_GlobalAcq {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_GlobalAcq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matières Dangereuses.
        /// </summary>
        public static string TYPE_STRING_INCNAME_HazMat {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_HazMat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intrusion.
        /// </summary>
        public static string TYPE_STRING_INCNAME_Intrusion {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_Intrusion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mouvement.
        /// </summary>
        public static string TYPE_STRING_INCNAME_Movement {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_Movement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Excès de vitesse.
        /// </summary>
        public static string TYPE_STRING_INCNAME_OverSpeed {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_OverSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Passage.
        /// </summary>
        public static string TYPE_STRING_INCNAME_Passage {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_Passage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Piéton.
        /// </summary>
        public static string TYPE_STRING_INCNAME_Pedestrian {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_Pedestrian", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Présence.
        /// </summary>
        public static string TYPE_STRING_INCNAME_Presence {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_Presence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Perte enregistrement.
        /// </summary>
        public static string TYPE_STRING_INCNAME_RecLoss {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_RecLoss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ralentissement.
        /// </summary>
        public static string TYPE_STRING_INCNAME_SlowDown {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_SlowDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Véhicule lent.
        /// </summary>
        public static string TYPE_STRING_INCNAME_SlowVeh {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_SlowVeh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrêt.
        /// </summary>
        public static string TYPE_STRING_INCNAME_Stop {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrêt circulation.
        /// </summary>
        public static string TYPE_STRING_INCNAME_StopC {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_StopC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrêt stationnement.
        /// </summary>
        public static string TYPE_STRING_INCNAME_StopF {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_StopF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Synchronisation.
        /// </summary>
        public static string TYPE_STRING_INCNAME_Sync {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_Sync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateur.
        /// </summary>
        public static string TYPE_STRING_INCNAME_User {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Livraison 24H.
        /// </summary>
        public static string TYPE_STRING_INCNAME_User24H {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_User24H", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Visibilité.
        /// </summary>
        public static string TYPE_STRING_INCNAME_Visibility {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_Visibility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contre-Sens.
        /// </summary>
        public static string TYPE_STRING_INCNAME_WrongWay {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCNAME_WrongWay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vitesse seuil (km/h).
        /// </summary>
        public static string TYPE_STRING_INCTHRESHOLD_OverSpeed_P1 {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCTHRESHOLD_OverSpeed_P1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vitesse seuil (km/h).
        /// </summary>
        public static string TYPE_STRING_INCTHRESHOLD_SlowDown_P1 {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCTHRESHOLD_SlowDown_P1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pourcentage minimum.
        /// </summary>
        public static string TYPE_STRING_INCTHRESHOLD_SlowDown_P2 {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCTHRESHOLD_SlowDown_P2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée de détection (ms).
        /// </summary>
        public static string TYPE_STRING_INCTHRESHOLD_SlowDown_P3 {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCTHRESHOLD_SlowDown_P3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sigma détection.
        /// </summary>
        public static string TYPE_STRING_INCTHRESHOLD_SlowDown_P4 {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCTHRESHOLD_SlowDown_P4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vitesse seuil (km/h).
        /// </summary>
        public static string TYPE_STRING_INCTHRESHOLD_SlowVeh_P1 {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCTHRESHOLD_SlowVeh_P1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pourcentage minimum.
        /// </summary>
        public static string TYPE_STRING_INCTHRESHOLD_SlowVeh_P2 {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCTHRESHOLD_SlowVeh_P2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vitesse seuil (km/h).
        /// </summary>
        public static string TYPE_STRING_INCTHRESHOLD_Stop_P1 {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCTHRESHOLD_Stop_P1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pourcentage minimum.
        /// </summary>
        public static string TYPE_STRING_INCTHRESHOLD_Stop_P2 {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCTHRESHOLD_Stop_P2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée seuil (s).
        /// </summary>
        public static string TYPE_STRING_INCTHRESHOLD_StopC_P1 {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCTHRESHOLD_StopC_P1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée seuil (s).
        /// </summary>
        public static string TYPE_STRING_INCTHRESHOLD_StopF_P1 {
            get {
                return ResourceManager.GetString("TYPE_STRING_INCTHRESHOLD_StopF_P1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Approchant.
        /// </summary>
        public static string TYPE_STRING_MASK_LANE_DIR_Approaching {
            get {
                return ResourceManager.GetString("TYPE_STRING_MASK_LANE_DIR_Approaching", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Approchant inversé.
        /// </summary>
        public static string TYPE_STRING_MASK_LANE_DIR_ApproachingInverted {
            get {
                return ResourceManager.GetString("TYPE_STRING_MASK_LANE_DIR_ApproachingInverted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non Applicable.
        /// </summary>
        public static string TYPE_STRING_MASK_LANE_DIR_NA {
            get {
                return ResourceManager.GetString("TYPE_STRING_MASK_LANE_DIR_NA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sortant.
        /// </summary>
        public static string TYPE_STRING_MASK_LANE_DIR_Outgoing {
            get {
                return ResourceManager.GetString("TYPE_STRING_MASK_LANE_DIR_Outgoing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sortant inversé.
        /// </summary>
        public static string TYPE_STRING_MASK_LANE_DIR_OutgoingInverted {
            get {
                return ResourceManager.GetString("TYPE_STRING_MASK_LANE_DIR_OutgoingInverted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sécurité.
        /// </summary>
        public static string TYPE_STRING_MASK_LANE_TYPE_Emergency {
            get {
                return ResourceManager.GetString("TYPE_STRING_MASK_LANE_TYPE_Emergency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voie.
        /// </summary>
        public static string TYPE_STRING_MASK_LANE_TYPE_Lane {
            get {
                return ResourceManager.GetString("TYPE_STRING_MASK_LANE_TYPE_Lane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Boucle.
        /// </summary>
        public static string TYPE_STRING_MASK_LANE_TYPE_Loop {
            get {
                return ResourceManager.GetString("TYPE_STRING_MASK_LANE_TYPE_Loop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre.
        /// </summary>
        public static string TYPE_STRING_MASK_LANE_TYPE_Other {
            get {
                return ResourceManager.GetString("TYPE_STRING_MASK_LANE_TYPE_Other", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à File d&apos;attente.
        /// </summary>
        public static string TYPE_STRING_MASK_LANE_TYPE_Queue {
            get {
                return ResourceManager.GetString("TYPE_STRING_MASK_LANE_TYPE_Queue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bretelle.
        /// </summary>
        public static string TYPE_STRING_MASK_LANE_TYPE_Ramp {
            get {
                return ResourceManager.GetString("TYPE_STRING_MASK_LANE_TYPE_Ramp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Terre plein.
        /// </summary>
        public static string TYPE_STRING_MASK_LANE_TYPE_Refuge {
            get {
                return ResourceManager.GetString("TYPE_STRING_MASK_LANE_TYPE_Refuge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trottoir.
        /// </summary>
        public static string TYPE_STRING_MASK_LANE_TYPE_Sidewalk {
            get {
                return ResourceManager.GetString("TYPE_STRING_MASK_LANE_TYPE_Sidewalk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Système.
        /// </summary>
        public static string TYPE_STRING_MASK_LANE_TYPE_System {
            get {
                return ResourceManager.GetString("TYPE_STRING_MASK_LANE_TYPE_System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à v/f.
        /// </summary>
        public static string TYPE_STRING_MES_C {
            get {
                return ResourceManager.GetString("TYPE_STRING_MES_C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à v/m.
        /// </summary>
        public static string TYPE_STRING_MES_L {
            get {
                return ResourceManager.GetString("TYPE_STRING_MES_L", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à h/j.
        /// </summary>
        public static string TYPE_STRING_MES_TIME {
            get {
                return ResourceManager.GetString("TYPE_STRING_MES_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à C1.
        /// </summary>
        public static string TYPE_STRING_MESNAME_C1 {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_C1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à C2.
        /// </summary>
        public static string TYPE_STRING_MESNAME_C2 {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_C2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à C3.
        /// </summary>
        public static string TYPE_STRING_MESNAME_C3 {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_C3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à C4.
        /// </summary>
        public static string TYPE_STRING_MESNAME_C4 {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_C4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à C5.
        /// </summary>
        public static string TYPE_STRING_MESNAME_C5 {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_C5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Débit.
        /// </summary>
        public static string TYPE_STRING_MESNAME_Count {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intervalle.
        /// </summary>
        public static string TYPE_STRING_MESNAME_Headway {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_Headway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Niveau de service.
        /// </summary>
        public static string TYPE_STRING_MESNAME_Los {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_Los", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux d&apos;occupation.
        /// </summary>
        public static string TYPE_STRING_MESNAME_Occupancy {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_Occupancy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Longueur file.
        /// </summary>
        public static string TYPE_STRING_MESNAME_QAcc {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_QAcc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Label file mesures.
        /// </summary>
        public static string TYPE_STRING_MESNAME_QAccC1 {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_QAccC1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Label système file mesures.
        /// </summary>
        public static string TYPE_STRING_MESNAME_QAccC2 {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_QAccC2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Label camera file mesures.
        /// </summary>
        public static string TYPE_STRING_MESNAME_QAccC3 {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_QAccC3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poste camera file mesures.
        /// </summary>
        public static string TYPE_STRING_MESNAME_QAccCam {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_QAccCam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numero de voie file mesures.
        /// </summary>
        public static string TYPE_STRING_MESNAME_QAccLane {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_QAccLane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Longueur de file.
        /// </summary>
        public static string TYPE_STRING_MESNAME_QueueLght {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_QueueLght", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb véh cumulés.
        /// </summary>
        public static string TYPE_STRING_MESNAME_SCount {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_SCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Label nb véh cumulés.
        /// </summary>
        public static string TYPE_STRING_MESNAME_SCountC1 {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_SCountC1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Label système nb véh cumulés.
        /// </summary>
        public static string TYPE_STRING_MESNAME_SCountC2 {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_SCountC2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Label camera nb véh cumulés.
        /// </summary>
        public static string TYPE_STRING_MESNAME_SCountC3 {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_SCountC3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vitesse.
        /// </summary>
        public static string TYPE_STRING_MESNAME_Speed {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_Speed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Moy. des Vitesses.
        /// </summary>
        public static string TYPE_STRING_MESNAME_SpeedM {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_SpeedM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de parcours.
        /// </summary>
        public static string TYPE_STRING_MESNAME_TravelT {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_TravelT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Densité.
        /// </summary>
        public static string TYPE_STRING_MESNAME_VehDensity {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_VehDensity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à VIT. MINIMUM.
        /// </summary>
        public static string TYPE_STRING_MESNAME_vitMn {
            get {
                return ResourceManager.GetString("TYPE_STRING_MESNAME_vitMn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur maître.
        /// </summary>
        public static string TYPE_STRING_REDMODE_MasterError {
            get {
                return ResourceManager.GetString("TYPE_STRING_REDMODE_MasterError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Init maître.
        /// </summary>
        public static string TYPE_STRING_REDMODE_MasterInit {
            get {
                return ResourceManager.GetString("TYPE_STRING_REDMODE_MasterInit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Run maître.
        /// </summary>
        public static string TYPE_STRING_REDMODE_MasterRun {
            get {
                return ResourceManager.GetString("TYPE_STRING_REDMODE_MasterRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas d&apos;enregistrement.
        /// </summary>
        public static string TYPE_STRING_REDMODE_NoRed {
            get {
                return ResourceManager.GetString("TYPE_STRING_REDMODE_NoRed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur esclave.
        /// </summary>
        public static string TYPE_STRING_REDMODE_SlaveError {
            get {
                return ResourceManager.GetString("TYPE_STRING_REDMODE_SlaveError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Init esclave.
        /// </summary>
        public static string TYPE_STRING_REDMODE_SlaveInit {
            get {
                return ResourceManager.GetString("TYPE_STRING_REDMODE_SlaveInit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Run esclave.
        /// </summary>
        public static string TYPE_STRING_REDMODE_SlaveRun {
            get {
                return ResourceManager.GetString("TYPE_STRING_REDMODE_SlaveRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inconnu.
        /// </summary>
        public static string TYPE_STRING_REDMODE_Unknown {
            get {
                return ResourceManager.GetString("TYPE_STRING_REDMODE_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IP.
        /// </summary>
        public static string TYPE_STRING_REFKEYS_IPADDRESS {
            get {
                return ResourceManager.GetString("TYPE_STRING_REFKEYS_IPADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à License.
        /// </summary>
        public static string TYPE_STRING_REFKEYS_LICENSE {
            get {
                return ResourceManager.GetString("TYPE_STRING_REFKEYS_LICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Product.
        /// </summary>
        public static string TYPE_STRING_REFKEYS_PRODUCT {
            get {
                return ResourceManager.GetString("TYPE_STRING_REFKEYS_PRODUCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version.
        /// </summary>
        public static string TYPE_STRING_REFKEYS_VERSION {
            get {
                return ResourceManager.GetString("TYPE_STRING_REFKEYS_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée du seuil (ms).
        /// </summary>
        public static string TYPE_STRING_SETTING_INCSLOWDOWN_StartPeriodSec {
            get {
                return ResourceManager.GetString("TYPE_STRING_SETTING_INCSLOWDOWN_StartPeriodSec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vitesse seuil (km/h).
        /// </summary>
        public static string TYPE_STRING_SETTING_INCSLOWDOWN_StartSpeedKmh {
            get {
                return ResourceManager.GetString("TYPE_STRING_SETTING_INCSLOWDOWN_StartSpeedKmh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée de stabilité.
        /// </summary>
        public static string TYPE_STRING_SETTING_INCSLOWDOWN_StopPeriodSec {
            get {
                return ResourceManager.GetString("TYPE_STRING_SETTING_INCSLOWDOWN_StopPeriodSec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sigma vitesse.
        /// </summary>
        public static string TYPE_STRING_SETTING_INCSLOWDOWN_StopSpeedKmh {
            get {
                return ResourceManager.GetString("TYPE_STRING_SETTING_INCSLOWDOWN_StopSpeedKmh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vitesse seuil (km/h).
        /// </summary>
        public static string TYPE_STRING_SETTING_INCSLOWVEH_ThresholdKmh {
            get {
                return ResourceManager.GetString("TYPE_STRING_SETTING_INCSLOWVEH_ThresholdKmh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utiliser vitesse moyenne.
        /// </summary>
        public static string TYPE_STRING_SETTING_INCSLOWVEH_UseMeanSpeed {
            get {
                return ResourceManager.GetString("TYPE_STRING_SETTING_INCSLOWVEH_UseMeanSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée seuil (s).
        /// </summary>
        public static string TYPE_STRING_SETTING_INCSTOPC_ThresholdSec {
            get {
                return ResourceManager.GetString("TYPE_STRING_SETTING_INCSTOPC_ThresholdSec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée seuil (s).
        /// </summary>
        public static string TYPE_STRING_SETTING_INCSTOPF_ThresholdSec {
            get {
                return ResourceManager.GetString("TYPE_STRING_SETTING_INCSTOPF_ThresholdSec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Seuil longueur file (dm).
        /// </summary>
        public static string TYPE_STRING_SETTING_MES_QC1_Class1_ThresholdDm {
            get {
                return ResourceManager.GetString("TYPE_STRING_SETTING_MES_QC1_Class1_ThresholdDm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Seuil longueur file (dm).
        /// </summary>
        public static string TYPE_STRING_SETTING_MES_QC2_Class1_ThresholdDm {
            get {
                return ResourceManager.GetString("TYPE_STRING_SETTING_MES_QC2_Class1_ThresholdDm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Limite haute intervalle (dm).
        /// </summary>
        public static string TYPE_STRING_SETTING_MES_UpperBoundDm {
            get {
                return ResourceManager.GetString("TYPE_STRING_SETTING_MES_UpperBoundDm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sensibilité.
        /// </summary>
        public static string TYPE_STRING_SETTING_PresenceSensitivity {
            get {
                return ResourceManager.GetString("TYPE_STRING_SETTING_PresenceSensitivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sensibilité.
        /// </summary>
        public static string TYPE_STRING_SETTING_StopSensitivity {
            get {
                return ResourceManager.GetString("TYPE_STRING_SETTING_StopSensitivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activer caméra.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_ActivateCamera {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_ActivateCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activer alarmes voie caméra.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_ActivateCameraLaneAlarm {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_ActivateCameraLaneAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Appliquer masques.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_ChangeMasks {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_ChangeMasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Désactiver caméra.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_DeActivateCamera {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_DeActivateCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Désactiver alarmes voie caméra.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_DeActivateCameraLaneAlarm {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_DeActivateCameraLaneAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rétablir caméra.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_DesInhibitCamera {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_DesInhibitCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rétablir voie caméra.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_DesInhibitCameraLane {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_DesInhibitCameraLane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rétablir alarmes voie caméra.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_DesInhibitCameraLaneAlarm {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_DesInhibitCameraLaneAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aller à la carte.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_GoToMap {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_GoToMap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inhiber caméra.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_InhibitCamera {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_InhibitCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inhiber voie caméra.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_InhibitCameraLane {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_InhibitCameraLane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inhiber alarmes voie caméra.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_InhibitCameraLaneAlarm {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_InhibitCameraLaneAlarm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inverser sens.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_InvertDirectionCameraLane {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_InvertDirectionCameraLane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Configurer médias.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_MediaConfig {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_MediaConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modifier paramètres alarmes.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_ModifyAlarmsParams {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_ModifyAlarmsParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvrir player.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_Player24H {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_Player24H", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remettre voie caméra dans le bon sens.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_SetToNormalDirectionCameraLane {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_SetToNormalDirectionCameraLane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modifier séquence.
        /// </summary>
        public static string TYPE_STRING_TYPE_CMD_UserRecord {
            get {
                return ResourceManager.GetString("TYPE_STRING_TYPE_CMD_UserRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à dm.
        /// </summary>
        public static string TYPE_STRING_UNITS_Decimeter {
            get {
                return ResourceManager.GetString("TYPE_STRING_UNITS_Decimeter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Véh/km.
        /// </summary>
        public static string TYPE_STRING_UNITS_DensityVehPerKm {
            get {
                return ResourceManager.GetString("TYPE_STRING_UNITS_DensityVehPerKm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Véh/mi.
        /// </summary>
        public static string TYPE_STRING_UNITS_DensityVehPerMile {
            get {
                return ResourceManager.GetString("TYPE_STRING_UNITS_DensityVehPerMile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ft.
        /// </summary>
        public static string TYPE_STRING_UNITS_Feet {
            get {
                return ResourceManager.GetString("TYPE_STRING_UNITS_Feet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FPS.
        /// </summary>
        public static string TYPE_STRING_UNITS_FPS {
            get {
                return ResourceManager.GetString("TYPE_STRING_UNITS_FPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à km/h.
        /// </summary>
        public static string TYPE_STRING_UNITS_KM_PER_HOUR {
            get {
                return ResourceManager.GetString("TYPE_STRING_UNITS_KM_PER_HOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à m.
        /// </summary>
        public static string TYPE_STRING_UNITS_Meter {
            get {
                return ResourceManager.GetString("TYPE_STRING_UNITS_Meter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à mi/h.
        /// </summary>
        public static string TYPE_STRING_UNITS_MILE_PER_HOUR {
            get {
                return ResourceManager.GetString("TYPE_STRING_UNITS_MILE_PER_HOUR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ms.
        /// </summary>
        public static string TYPE_STRING_UNITS_MilliSecond {
            get {
                return ResourceManager.GetString("TYPE_STRING_UNITS_MilliSecond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SPF.
        /// </summary>
        public static string TYPE_STRING_UNITS_SPF {
            get {
                return ResourceManager.GetString("TYPE_STRING_UNITS_SPF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veh/km.
        /// </summary>
        public static string TYPE_STRING_UNITS_VEH_PER_KM {
            get {
                return ResourceManager.GetString("TYPE_STRING_UNITS_VEH_PER_KM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veh/mi.
        /// </summary>
        public static string TYPE_STRING_UNITS_VEH_PER_MILE {
            get {
                return ResourceManager.GetString("TYPE_STRING_UNITS_VEH_PER_MILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Archivé.
        /// </summary>
        public static string TYPE_VEH_ARCHIVED {
            get {
                return ResourceManager.GetString("TYPE_VEH_ARCHIVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID caméra source.
        /// </summary>
        public static string TYPE_VEH_CAM_ID {
            get {
                return ResourceManager.GetString("TYPE_VEH_CAM_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IP caméra source.
        /// </summary>
        public static string TYPE_VEH_CAM_IP {
            get {
                return ResourceManager.GetString("TYPE_VEH_CAM_IP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméra source.
        /// </summary>
        public static string TYPE_VEH_CAM_NAME {
            get {
                return ResourceManager.GetString("TYPE_VEH_CAM_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confiance.
        /// </summary>
        public static string TYPE_VEH_CLASSIF_CONFIDENCE {
            get {
                return ResourceManager.GetString("TYPE_VEH_CLASSIF_CONFIDENCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date heure locale de la classification.
        /// </summary>
        public static string TYPE_VEH_CLASSIF_DATETIME_LOCAL {
            get {
                return ResourceManager.GetString("TYPE_VEH_CLASSIF_DATETIME_LOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date heure UTC de la classification.
        /// </summary>
        public static string TYPE_VEH_CLASSIF_DATETIME_UTC {
            get {
                return ResourceManager.GetString("TYPE_VEH_CLASSIF_DATETIME_UTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image de véhicule.
        /// </summary>
        public static string TYPE_VEH_CLASSIF_IMG {
            get {
                return ResourceManager.GetString("TYPE_VEH_CLASSIF_IMG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résultat.
        /// </summary>
        public static string TYPE_VEH_CLASSIF_VALUE {
            get {
                return ResourceManager.GetString("TYPE_VEH_CLASSIF_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image contexte.
        /// </summary>
        public static string TYPE_VEH_CONTEXT_IMG {
            get {
                return ResourceManager.GetString("TYPE_VEH_CONTEXT_IMG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Direction.
        /// </summary>
        public static string TYPE_VEH_DIRECTION {
            get {
                return ResourceManager.GetString("TYPE_VEH_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date heure locale du filtrage.
        /// </summary>
        public static string TYPE_VEH_FILTER_DATETIME_LOCAL {
            get {
                return ResourceManager.GetString("TYPE_VEH_FILTER_DATETIME_LOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date heure UTC du filtrage.
        /// </summary>
        public static string TYPE_VEH_FILTER_DATETIME_UTC {
            get {
                return ResourceManager.GetString("TYPE_VEH_FILTER_DATETIME_UTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Filtre.
        /// </summary>
        public static string TYPE_VEH_FILTER_NAME {
            get {
                return ResourceManager.GetString("TYPE_VEH_FILTER_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat filtre.
        /// </summary>
        public static string TYPE_VEH_FILTER_STATE {
            get {
                return ResourceManager.GetString("TYPE_VEH_FILTER_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date heure locale de detection.
        /// </summary>
        public static string TYPE_VEH_GLOBALDATETIME_LOCAL {
            get {
                return ResourceManager.GetString("TYPE_VEH_GLOBALDATETIME_LOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date heure UTC de detection.
        /// </summary>
        public static string TYPE_VEH_GLOBALDATETIME_UTC {
            get {
                return ResourceManager.GetString("TYPE_VEH_GLOBALDATETIME_UTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code couleur ADR.
        /// </summary>
        public static string TYPE_VEH_HAZMAT_COL {
            get {
                return ResourceManager.GetString("TYPE_VEH_HAZMAT_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confiance.
        /// </summary>
        public static string TYPE_VEH_HAZMAT_CONFIDENCE {
            get {
                return ResourceManager.GetString("TYPE_VEH_HAZMAT_CONFIDENCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date heure locale de detection.
        /// </summary>
        public static string TYPE_VEH_HAZMAT_DATETIME_LOCAL {
            get {
                return ResourceManager.GetString("TYPE_VEH_HAZMAT_DATETIME_LOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date heure UTC de detection.
        /// </summary>
        public static string TYPE_VEH_HAZMAT_DATETIME_UTC {
            get {
                return ResourceManager.GetString("TYPE_VEH_HAZMAT_DATETIME_UTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hauteur extraction image (px).
        /// </summary>
        public static string TYPE_VEH_HAZMAT_HEIGHT {
            get {
                return ResourceManager.GetString("TYPE_VEH_HAZMAT_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image ADR.
        /// </summary>
        public static string TYPE_VEH_HAZMAT_IMG {
            get {
                return ResourceManager.GetString("TYPE_VEH_HAZMAT_IMG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Niveau luminance.
        /// </summary>
        public static string TYPE_VEH_HAZMAT_LIG {
            get {
                return ResourceManager.GetString("TYPE_VEH_HAZMAT_LIG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro ONU.
        /// </summary>
        public static string TYPE_VEH_HAZMAT_VALUE {
            get {
                return ResourceManager.GetString("TYPE_VEH_HAZMAT_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Largeur extraction image (px).
        /// </summary>
        public static string TYPE_VEH_HAZMAT_WIDTH {
            get {
                return ResourceManager.GetString("TYPE_VEH_HAZMAT_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intervalle (ms).
        /// </summary>
        public static string TYPE_VEH_HEADWAY_MSEC {
            get {
                return ResourceManager.GetString("TYPE_VEH_HEADWAY_MSEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID.
        /// </summary>
        public static string TYPE_VEH_ID {
            get {
                return ResourceManager.GetString("TYPE_VEH_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incident associé.
        /// </summary>
        public static string TYPE_VEH_INCID {
            get {
                return ResourceManager.GetString("TYPE_VEH_INCID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type incident associé.
        /// </summary>
        public static string TYPE_VEH_INCTYPE {
            get {
                return ResourceManager.GetString("TYPE_VEH_INCTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voie source.
        /// </summary>
        public static string TYPE_VEH_LANE_ID {
            get {
                return ResourceManager.GetString("TYPE_VEH_LANE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant objet transmission.
        /// </summary>
        public static string TYPE_VEH_LOCALID {
            get {
                return ResourceManager.GetString("TYPE_VEH_LOCALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IP transmission.
        /// </summary>
        public static string TYPE_VEH_LOCALIP {
            get {
                return ResourceManager.GetString("TYPE_VEH_LOCALIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confiance.
        /// </summary>
        public static string TYPE_VEH_OVERHEIGHT_CONFIDENCE {
            get {
                return ResourceManager.GetString("TYPE_VEH_OVERHEIGHT_CONFIDENCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date heure locale de detection.
        /// </summary>
        public static string TYPE_VEH_OVERHEIGHT_DATETIME_LOCAL {
            get {
                return ResourceManager.GetString("TYPE_VEH_OVERHEIGHT_DATETIME_LOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date heure UTC de detection.
        /// </summary>
        public static string TYPE_VEH_OVERHEIGHT_DATETIME_UTC {
            get {
                return ResourceManager.GetString("TYPE_VEH_OVERHEIGHT_DATETIME_UTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résultat.
        /// </summary>
        public static string TYPE_VEH_OVERHEIGHT_VALUE {
            get {
                return ResourceManager.GetString("TYPE_VEH_OVERHEIGHT_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code couleur magnétique.
        /// </summary>
        public static string TYPE_VEH_PLATE_COL {
            get {
                return ResourceManager.GetString("TYPE_VEH_PLATE_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confiance.
        /// </summary>
        public static string TYPE_VEH_PLATE_CONFIDENCE {
            get {
                return ResourceManager.GetString("TYPE_VEH_PLATE_CONFIDENCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date heure locale de detection.
        /// </summary>
        public static string TYPE_VEH_PLATE_DATETIME_LOCAL {
            get {
                return ResourceManager.GetString("TYPE_VEH_PLATE_DATETIME_LOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date heure UTC de detection.
        /// </summary>
        public static string TYPE_VEH_PLATE_DATETIME_UTC {
            get {
                return ResourceManager.GetString("TYPE_VEH_PLATE_DATETIME_UTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hauteur extraction image (px).
        /// </summary>
        public static string TYPE_VEH_PLATE_HEIGHT {
            get {
                return ResourceManager.GetString("TYPE_VEH_PLATE_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image immatriculation.
        /// </summary>
        public static string TYPE_VEH_PLATE_IMG {
            get {
                return ResourceManager.GetString("TYPE_VEH_PLATE_IMG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Niveau luminance.
        /// </summary>
        public static string TYPE_VEH_PLATE_LIG {
            get {
                return ResourceManager.GetString("TYPE_VEH_PLATE_LIG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nationalité.
        /// </summary>
        public static string TYPE_VEH_PLATE_NATIONALITY {
            get {
                return ResourceManager.GetString("TYPE_VEH_PLATE_NATIONALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Immatriculation.
        /// </summary>
        public static string TYPE_VEH_PLATE_VALUE {
            get {
                return ResourceManager.GetString("TYPE_VEH_PLATE_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Largeur extraction image (px).
        /// </summary>
        public static string TYPE_VEH_PLATE_WIDTH {
            get {
                return ResourceManager.GetString("TYPE_VEH_PLATE_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vitesse (km/h).
        /// </summary>
        public static string TYPE_VEH_SPEED {
            get {
                return ResourceManager.GetString("TYPE_VEH_SPEED", resourceCulture);
            }
        }
    }
}
