namespace Ralvero.Core.Controls.Languages {
    using System;
    
    
    public partial class Resource {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Timestamp Local.
        /// </summary>
        public static string GBL_VEH_OVERHEIGHT_DATETIME_LOCAL {
            get {
                return ResourceManager.GetString("GBL_VEH_OVERHEIGHT_DATETIME_LOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Timestamp UTC.
        /// </summary>
        public static string GBL_VEH_OVERHEIGHT_DATETIME_UTC {
            get {
                return ResourceManager.GetString("GBL_VEH_OVERHEIGHT_DATETIME_UTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Overheight.
        /// </summary>
        public static string GBL_VEH_OVERHEIGHT_VALUE {
            get {
                return ResourceManager.GetString("GBL_VEH_OVERHEIGHT_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couleur Véhicule.
        /// </summary>
        public static string GBL_VEH_PLATE_COL {
            get {
                return ResourceManager.GetString("GBL_VEH_PLATE_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confidence.
        /// </summary>
        public static string GBL_VEH_PLATE_CONFIDENCE {
            get {
                return ResourceManager.GetString("GBL_VEH_PLATE_CONFIDENCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date/Heure Locale.
        /// </summary>
        public static string GBL_VEH_PLATE_DATETIME_LOCAL {
            get {
                return ResourceManager.GetString("GBL_VEH_PLATE_DATETIME_LOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date/Heure UTC.
        /// </summary>
        public static string GBL_VEH_PLATE_DATETIME_UTC {
            get {
                return ResourceManager.GetString("GBL_VEH_PLATE_DATETIME_UTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hauteur.
        /// </summary>
        public static string GBL_VEH_PLATE_HEIGHT {
            get {
                return ResourceManager.GetString("GBL_VEH_PLATE_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image Véhicule.
        /// </summary>
        public static string GBL_VEH_PLATE_IMG {
            get {
                return ResourceManager.GetString("GBL_VEH_PLATE_IMG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Luminosité.
        /// </summary>
        public static string GBL_VEH_PLATE_LIG {
            get {
                return ResourceManager.GetString("GBL_VEH_PLATE_LIG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nationalité.
        /// </summary>
        public static string GBL_VEH_PLATE_NATIONALITY {
            get {
                return ResourceManager.GetString("GBL_VEH_PLATE_NATIONALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plaque.
        /// </summary>
        public static string GBL_VEH_PLATE_VALUE {
            get {
                return ResourceManager.GetString("GBL_VEH_PLATE_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Largeur.
        /// </summary>
        public static string GBL_VEH_PLATE_WIDTH {
            get {
                return ResourceManager.GetString("GBL_VEH_PLATE_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vitesse.
        /// </summary>
        public static string GBL_VEH_SPEED {
            get {
                return ResourceManager.GetString("GBL_VEH_SPEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse.
        /// </summary>
        public static string GBL_WEB_ADDRESS {
            get {
                return ResourceManager.GetString("GBL_WEB_ADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Précédent.
        /// </summary>
        public static string GBL_WEB_BACK {
            get {
                return ResourceManager.GetString("GBL_WEB_BACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Page d&apos;accueil.
        /// </summary>
        public static string GBL_WEB_DEFAULTPAGE {
            get {
                return ResourceManager.GetString("GBL_WEB_DEFAULTPAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suivant.
        /// </summary>
        public static string GBL_WEB_FORWARD {
            get {
                return ResourceManager.GetString("GBL_WEB_FORWARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aller.
        /// </summary>
        public static string GBL_WEB_GO {
            get {
                return ResourceManager.GetString("GBL_WEB_GO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actualiser.
        /// </summary>
        public static string GBL_WEB_REFRESH {
            get {
                return ResourceManager.GetString("GBL_WEB_REFRESH", resourceCulture);
            }
        }
        
        public static string GetString_DLG_LOGICCONFIG_AND {
            get {
                return ResourceManager.GetString("GetString_DLG_LOGICCONFIG_AND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NOT.
        /// </summary>
        public static string GetString_DLG_LOGICCONFIG_NOT {
            get {
                return ResourceManager.GetString("GetString_DLG_LOGICCONFIG_NOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à OU.
        /// </summary>
        public static string GetString_DLG_LOGICCONFIG_OR {
            get {
                return ResourceManager.GetString("GetString_DLG_LOGICCONFIG_OR", resourceCulture);
            }
        }
        
        public static string GetString_GLOBAL_STRING_MESNAME_Queue {
            get {
                return ResourceManager.GetString("GetString_GLOBAL_STRING_MESNAME_Queue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Appliquer.
        /// </summary>
        public static string GLOBAL_BUTTON_APPLY {
            get {
                return ResourceManager.GetString("GLOBAL_BUTTON_APPLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Apply changes.
        /// </summary>
        public static string GLOBAL_BUTTON_APPLY_CHANGES {
            get {
                return ResourceManager.GetString("GLOBAL_BUTTON_APPLY_CHANGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        public static string GLOBAL_BUTTON_CANCEL {
            get {
                return ResourceManager.GetString("GLOBAL_BUTTON_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fermer.
        /// </summary>
        public static string GLOBAL_BUTTON_CLOSE {
            get {
                return ResourceManager.GetString("GLOBAL_BUTTON_CLOSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non.
        /// </summary>
        public static string GLOBAL_BUTTON_NO {
            get {
                return ResourceManager.GetString("GLOBAL_BUTTON_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ok.
        /// </summary>
        public static string GLOBAL_BUTTON_OK {
            get {
                return ResourceManager.GetString("GLOBAL_BUTTON_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recharger.
        /// </summary>
        public static string GLOBAL_BUTTON_RELOAD {
            get {
                return ResourceManager.GetString("GLOBAL_BUTTON_RELOAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui.
        /// </summary>
        public static string GLOBAL_BUTTON_YES {
            get {
                return ResourceManager.GetString("GLOBAL_BUTTON_YES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ET.
        /// </summary>
        public static string GLOBAL_REL_AND {
            get {
                return ResourceManager.GetString("GLOBAL_REL_AND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contient.
        /// </summary>
        public static string GLOBAL_REL_CONTAIN {
            get {
                return ResourceManager.GetString("GLOBAL_REL_CONTAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vide.
        /// </summary>
        public static string GLOBAL_REL_EMPTY {
            get {
                return ResourceManager.GetString("GLOBAL_REL_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fini par.
        /// </summary>
        public static string GLOBAL_REL_ENDWITH {
            get {
                return ResourceManager.GetString("GLOBAL_REL_ENDWITH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Est.
        /// </summary>
        public static string GLOBAL_REL_IS {
            get {
                return ResourceManager.GetString("GLOBAL_REL_IS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ne contient pas.
        /// </summary>
        public static string GLOBAL_REL_NOT_CONTAIN {
            get {
                return ResourceManager.GetString("GLOBAL_REL_NOT_CONTAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non vide.
        /// </summary>
        public static string GLOBAL_REL_NOT_EMPTY {
            get {
                return ResourceManager.GetString("GLOBAL_REL_NOT_EMPTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ne fini pas par.
        /// </summary>
        public static string GLOBAL_REL_NOT_ENDWITH {
            get {
                return ResourceManager.GetString("GLOBAL_REL_NOT_ENDWITH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ne commence pas par.
        /// </summary>
        public static string GLOBAL_REL_NOT_STARWITH {
            get {
                return ResourceManager.GetString("GLOBAL_REL_NOT_STARWITH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à OU.
        /// </summary>
        public static string GLOBAL_REL_OR {
            get {
                return ResourceManager.GetString("GLOBAL_REL_OR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commence par.
        /// </summary>
        public static string GLOBAL_REL_STARTWITH {
            get {
                return ResourceManager.GetString("GLOBAL_REL_STARTWITH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Filtre appliqué :.
        /// </summary>
        public static string GLOBAL_SRTING_FILTER_APPLIED {
            get {
                return ResourceManager.GetString("GLOBAL_SRTING_FILTER_APPLIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Edition du filtre.
        /// </summary>
        public static string GLOBAL_SRTING_FILTER_EDITION {
            get {
                return ResourceManager.GetString("GLOBAL_SRTING_FILTER_EDITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liste de filtres.
        /// </summary>
        public static string GLOBAL_SRTING_FILTER_LIST {
            get {
                return ResourceManager.GetString("GLOBAL_SRTING_FILTER_LIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de filtre.
        /// </summary>
        public static string GLOBAL_SRTING_FILTER_NAME {
            get {
                return ResourceManager.GetString("GLOBAL_SRTING_FILTER_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Acquittement.
        /// </summary>
        public static string GLOBAL_STRING_ACKNOLEDGE_INC {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ACKNOLEDGE_INC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Acknoledged by.
        /// </summary>
        public static string GLOBAL_STRING_ACKNOLEDGE_STATION {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ACKNOLEDGE_STATION", resourceCulture);
            }
        }
        
        public static string GLOBAL_STRING_Actor {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_Actor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter.
        /// </summary>
        public static string GLOBAL_STRING_ADD {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter la selection.
        /// </summary>
        public static string GLOBAL_STRING_ADD_SELECTION {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ADD_SELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse IP du Serveur.
        /// </summary>
        public static string GLOBAL_STRING_ADRESSE_IP {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ADRESSE_IP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;adresse IP est incorrecte.
        /// </summary>
        public static string GLOBAL_STRING_ADRESSE_IP_BAD {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ADRESSE_IP_BAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tous.
        /// </summary>
        public static string GLOBAL_STRING_ALL {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Toutes les voies.
        /// </summary>
        public static string GLOBAL_STRING_ALL_LANES {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ALL_LANES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Au moins un champ doit être renseigné.
        /// </summary>
        public static string GLOBAL_STRING_ALL_LOGIN_FIELD_NEEDED {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ALL_LOGIN_FIELD_NEEDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Analyzer.
        /// </summary>
        public static string GLOBAL_STRING_Analyzer {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_Analyzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse IP Analyseur.
        /// </summary>
        public static string GLOBAL_STRING_AnalyzerIp {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_AnalyzerIp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Archive.
        /// </summary>
        public static string GLOBAL_STRING_ARCHIVE {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ARCHIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A.
        /// </summary>
        public static string GLOBAL_STRING_AT {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_AT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Automatique.
        /// </summary>
        public static string GLOBAL_STRING_AUTOMATIC {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_AUTOMATIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier de logs disponible :.
        /// </summary>
        public static string GLOBAL_STRING_AvailableLogFiles {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_AvailableLogFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chemin d&apos;accès à la sauvegarde.
        /// </summary>
        public static string GLOBAL_STRING_BACKUP_PATH {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_BACKUP_PATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Backup / Restore.
        /// </summary>
        public static string GLOBAL_STRING_BACKUP_RESTORE {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_BACKUP_RESTORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La durée est incohérente.
        /// </summary>
        public static string GLOBAL_STRING_BAD_START_END_TIME {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_BAD_START_END_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Image.
        /// </summary>
        public static string GLOBAL_STRING_BITMAP {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_BITMAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom Caméra.
        /// </summary>
        public static string GLOBAL_STRING_CAMERA_NAME {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_CAMERA_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméras.
        /// </summary>
        public static string GLOBAL_STRING_CAMERAS {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_CAMERAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméras avec Esclaves.
        /// </summary>
        public static string GLOBAL_STRING_CAMERAS_WITH_SLAVES {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_CAMERAS_WITH_SLAVES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégorie.
        /// </summary>
        public static string GLOBAL_STRING_CATEGORY {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_CATEGORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Small Vehicle.
        /// </summary>
        public static string GLOBAL_STRING_CLASSIFICATION_C1 {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_CLASSIFICATION_C1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mid Sized Vehicle.
        /// </summary>
        public static string GLOBAL_STRING_CLASSIFICATION_C2 {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_CLASSIFICATION_C2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Large Vehicle.
        /// </summary>
        public static string GLOBAL_STRING_CLASSIFICATION_C3 {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_CLASSIFICATION_C3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lorry.
        /// </summary>
        public static string GLOBAL_STRING_CLASSIFICATION_C4 {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_CLASSIFICATION_C4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Large Vehicle.
        /// </summary>
        public static string GLOBAL_STRING_CLASSIFICATION_C5 {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_CLASSIFICATION_C5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Light Vehicle.
        /// </summary>
        public static string GLOBAL_STRING_CLASSIFICATION_LightVehicle {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_CLASSIFICATION_LightVehicle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Truck.
        /// </summary>
        public static string GLOBAL_STRING_CLASSIFICATION_Truck {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_CLASSIFICATION_Truck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unknown.
        /// </summary>
        public static string GLOBAL_STRING_CLASSIFICATION_Unknown {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_CLASSIFICATION_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remarque.
        /// </summary>
        public static string GLOBAL_STRING_COMMENT {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Terminée.
        /// </summary>
        public static string GLOBAL_STRING_COMPLETED {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_COMPLETED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualité de Compression.
        /// </summary>
        public static string GLOBAL_STRING_COMPRESSION_QUALITY {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_COMPRESSION_QUALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux de compression.
        /// </summary>
        public static string GLOBAL_STRING_COMPRESSION_RATE {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_COMPRESSION_RATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ordinateur.
        /// </summary>
        public static string GLOBAL_STRING_Computer {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_Computer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ordinateurs.
        /// </summary>
        public static string GLOBAL_STRING_Computers {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_Computers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connecting to server {0}.
        /// </summary>
        public static string GLOBAL_STRING_CONNECTING_TO_SERVER {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_CONNECTING_TO_SERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conversion.
        /// </summary>
        public static string GLOBAL_STRING_CONVERSION {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_CONVERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incidents courant.
        /// </summary>
        public static string GLOBAL_STRING_CURRENTS_INCIDENTS {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_CURRENTS_INCIDENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        public static string GLOBAL_STRING_DATE {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_DATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date Heure.
        /// </summary>
        public static string GLOBAL_STRING_DATE_TIME {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_DATE_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Définir comme voie esclave.
        /// </summary>
        public static string GLOBAL_STRING_DEFINE_SLAVE_REC {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_DEFINE_SLAVE_REC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Définir comme login par défaut.
        /// </summary>
        public static string GLOBAL_STRING_DEFINEAS_DEFAULTLOGIN {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_DEFINEAS_DEFAULTLOGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisé / Total.
        /// </summary>
        public static string GLOBAL_STRING_DISK_USED_TOTAL {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_DISK_USED_TOTAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Espace disque critique: {0}.
        /// </summary>
        public static string GLOBAL_STRING_DISKSPACE_CRITICAL {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_DISKSPACE_CRITICAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Domaine.
        /// </summary>
        public static string GLOBAL_STRING_DOMAIN {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_DOMAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Période téléchargée.
        /// </summary>
        public static string GLOBAL_STRING_Dowloaded_Period {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_Dowloaded_Period", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Période à télécharger.
        /// </summary>
        public static string GLOBAL_STRING_Dowloading_Period {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_Dowloading_Period", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Télécharger.
        /// </summary>
        public static string GLOBAL_STRING_Download {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_Download", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Durée.
        /// </summary>
        public static string GLOBAL_STRING_DURATION {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_DURATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mode edition.
        /// </summary>
        public static string GLOBAL_STRING_EDITION_MODE {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EDITION_MODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Encodeur.
        /// </summary>
        public static string GLOBAL_STRING_ENCODER {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ENCODER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Analyseur.
        /// </summary>
        public static string GLOBAL_STRING_EQT_Analyzer {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_Analyzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméra analogique.
        /// </summary>
        public static string GLOBAL_STRING_EQT_CameraAnalog {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_CameraAnalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméra de classification.
        /// </summary>
        public static string GLOBAL_STRING_EQT_CameraClassif {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_CameraClassif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméra HazMat.
        /// </summary>
        public static string GLOBAL_STRING_EQT_CameraHazMat {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_CameraHazMat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméra IP.
        /// </summary>
        public static string GLOBAL_STRING_EQT_CameraIp {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_CameraIp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméra LPR.
        /// </summary>
        public static string GLOBAL_STRING_EQT_CameraLpr {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_CameraLpr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméra PTZ analogique.
        /// </summary>
        public static string GLOBAL_STRING_EQT_CameraPtzAnalog {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_CameraPtzAnalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Décodeur.
        /// </summary>
        public static string GLOBAL_STRING_EQT_Decoder {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_Decoder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Encodeur.
        /// </summary>
        public static string GLOBAL_STRING_EQT_Encoder {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_Encoder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Générique.
        /// </summary>
        public static string GLOBAL_STRING_EQT_Generic {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_Generic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Joystick.
        /// </summary>
        public static string GLOBAL_STRING_EQT_Joystick {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_Joystick", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unité de gestion LPR.
        /// </summary>
        public static string GLOBAL_STRING_EQT_MgtUnitLpr {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_MgtUnitLpr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réseau.
        /// </summary>
        public static string GLOBAL_STRING_EQT_Network {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistreur.
        /// </summary>
        public static string GLOBAL_STRING_EQT_Recorder {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_Recorder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Serveur.
        /// </summary>
        public static string GLOBAL_STRING_EQT_Server {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_Server", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        public static string GLOBAL_STRING_EQT_StateError {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_StateError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inconnu.
        /// </summary>
        public static string GLOBAL_STRING_EQT_StateNA {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_StateNA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas de connexion.
        /// </summary>
        public static string GLOBAL_STRING_EQT_StateNoResponse {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_StateNoResponse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prêt.
        /// </summary>
        public static string GLOBAL_STRING_EQT_StateReady {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_StateReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avertissement.
        /// </summary>
        public static string GLOBAL_STRING_EQT_StateWarning {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_StateWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Super Serveur.
        /// </summary>
        public static string GLOBAL_STRING_EQT_SuperServer {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_SuperServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Panneau à messages variables.
        /// </summary>
        public static string GLOBAL_STRING_EQT_VariableMessageSigns {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_VariableMessageSigns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrée vidéo.
        /// </summary>
        public static string GLOBAL_STRING_EQT_VideoInput {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQT_VideoInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Equipements à restaurer.
        /// </summary>
        public static string GLOBAL_STRING_EQUIPMENT_TO_RESTORE {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EQUIPMENT_TO_RESTORE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        public static string GLOBAL_STRING_ERROR {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirmer le mot de passe.
        /// </summary>
        public static string GLOBAL_STRING_ERROR_DIFFERENT_PWD {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ERROR_DIFFERENT_PWD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The server is not running.
        /// </summary>
        public static string GLOBAL_STRING_ERROR_LOGINTOSERVER {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ERROR_LOGINTOSERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your username and/or password are incorrect.
        /// </summary>
        public static string GLOBAL_STRING_ERROR_LOGINTOSERVER_CREDENTIAL {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ERROR_LOGINTOSERVER_CREDENTIAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No manager license are available on this server. You cannot use a manager client.
        /// </summary>
        public static string GLOBAL_STRING_ERROR_LOGINTOSERVER_MANAGERWITHOUTLIC {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ERROR_LOGINTOSERVER_MANAGERWITHOUTLIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Maximum users connected.
        /// </summary>
        public static string GLOBAL_STRING_ERROR_LOGINTOSERVER_MAXCONNECTION {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ERROR_LOGINTOSERVER_MAXCONNECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No viewer license are available on this server. You cannot use a monitor client.
        /// </summary>
        public static string GLOBAL_STRING_ERROR_LOGINTOSERVER_MONITORWITHOUTLIC {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ERROR_LOGINTOSERVER_MONITORWITHOUTLIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Server can&apos;t be reached because the link to the master server is not active.
        /// </summary>
        public static string GLOBAL_STRING_ERROR_LOGINTOSERVER_REDUNDANCY {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ERROR_LOGINTOSERVER_REDUNDANCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unknow error.
        /// </summary>
        public static string GLOBAL_STRING_ERROR_LOGINTOSERVER_UNKNOWN {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ERROR_LOGINTOSERVER_UNKNOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The monitor is unable to reach the server. Please check that server&apos;s IP address is properly configured and try again.
        /// </summary>
        public static string GLOBAL_STRING_ERROR_LOGINTOSERVER_UNREACHABLE {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ERROR_LOGINTOSERVER_UNREACHABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur a l&apos;ouverture du PDF.
        /// </summary>
        public static string GLOBAL_STRING_ERROR_PDF_READER {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ERROR_PDF_READER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur dans le rapport.
        /// </summary>
        public static string GLOBAL_STRING_ERROR_REPORT {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ERROR_REPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        public static string GLOBAL_STRING_ERROR_TITLE {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tous les.
        /// </summary>
        public static string GLOBAL_STRING_EVERY {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EVERY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string GLOBAL_STRING_EVT_CODE {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_EVT_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        public static string GLOBAL_STRING_Evt_TYPE {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_Evt_TYPE", resourceCulture);
            }
        }
        
        public static string GLOBAL_STRING_FacetName {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_FacetName", resourceCulture);
            }
        }
        
        public static string GLOBAL_STRING_FacetValue {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_FacetValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tous les contenus et action sont sélectionnés il sera identique à l&apos;option Tous.
        /// </summary>
        public static string GLOBAL_STRING_FILTEREDSTATE {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_FILTEREDSTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du filtre.
        /// </summary>
        public static string GLOBAL_STRING_FILTERNAME {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_FILTERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier.
        /// </summary>
        public static string GLOBAL_STRING_Folder {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à
        ///              HH:mm 
        ///              dd/MMM/yyy.
        /// </summary>
        public static string GLOBAL_STRING_FORMAT_DATETIME {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_FORMAT_DATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Text Libre.
        /// </summary>
        public static string GLOBAL_STRING_FreeText {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_FreeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à De.
        /// </summary>
        public static string GLOBAL_STRING_From {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_From", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fonction.
        /// </summary>
        public static string GLOBAL_STRING_Function {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_Function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Courbe.
        /// </summary>
        public static string GLOBAL_STRING_GRAPHICS_CURVE {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_GRAPHICS_CURVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lignes.
        /// </summary>
        public static string GLOBAL_STRING_GRAPHICS_LINE {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_GRAPHICS_LINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Points.
        /// </summary>
        public static string GLOBAL_STRING_GRAPHICS_POINT {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_GRAPHICS_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quadrillage.
        /// </summary>
        public static string GLOBAL_STRING_GRAPHICS_SHOWGRID {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_GRAPHICS_SHOWGRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 0 à la verticale.
        /// </summary>
        public static string GLOBAL_STRING_GRAPHICS_ZEROSCALE {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_GRAPHICS_ZEROSCALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe.
        /// </summary>
        public static string GLOBAL_STRING_GROUP_NUMBER {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_GROUP_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aide.
        /// </summary>
        public static string GLOBAL_STRING_HELP {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_HELP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id.
        /// </summary>
        public static string GLOBAL_STRING_ID {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impersonation :.
        /// </summary>
        public static string GLOBAL_STRING_IMPERSONATION {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_IMPERSONATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Flèche Incident.
        /// </summary>
        public static string GLOBAL_STRING_INCARROW {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_INCARROW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aid.
        /// </summary>
        public static string GLOBAL_STRING_INCCATEGORY_Aid {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_INCCATEGORY_Aid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à External.
        /// </summary>
        public static string GLOBAL_STRING_INCCATEGORY_External {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_INCCATEGORY_External", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Functional.
        /// </summary>
        public static string GLOBAL_STRING_INCCATEGORY_Functional {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_INCCATEGORY_Functional", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incidents.
        /// </summary>
        public static string GLOBAL_STRING_INCCATEGORY_Incidents {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_INCCATEGORY_Incidents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Offense.
        /// </summary>
        public static string GLOBAL_STRING_INCCATEGORY_Offense {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_INCCATEGORY_Offense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Offenses.
        /// </summary>
        public static string GLOBAL_STRING_INCCATEGORY_Offenses {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_INCCATEGORY_Offenses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Other.
        /// </summary>
        public static string GLOBAL_STRING_INCCATEGORY_Other {
            get {
                return ResourceManager.GetString("GLOBAL_STRING_INCCATEGORY_Other", resourceCulture);
            }
        }
    }
}
