namespace Ralvero.Core.Controls.Languages {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder.
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    public partial class Resource {
        
        public static string DLG_Select_Button_Perform {
            get {
                return ResourceManager.GetString("DLG_Select_Button_Perform", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Actions.
        /// </summary>
        public static string DLG_Select_GroupBox_Actions {
            get {
                return ResourceManager.GetString("DLG_Select_GroupBox_Actions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Sélectionner.
        /// </summary>
        public static string DLG_Select_GroupBox_Select {
            get {
                return ResourceManager.GetString("DLG_Select_GroupBox_Select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Selection.
        /// </summary>
        public static string DLG_Select_GroupBox_SetOf {
            get {
                return ResourceManager.GetString("DLG_Select_GroupBox_SetOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Caméras.
        /// </summary>
        public static string DLG_Select_Label_Cameras {
            get {
                return ResourceManager.GetString("DLG_Select_Label_Cameras", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Incidents.
        /// </summary>
        public static string DLG_Select_Label_Incidents {
            get {
                return ResourceManager.GetString("DLG_Select_Label_Incidents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Voie.
        /// </summary>
        public static string DLG_Select_Label_Lanes {
            get {
                return ResourceManager.GetString("DLG_Select_Label_Lanes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Nom.
        /// </summary>
        public static string DLG_Select_Label_SetName {
            get {
                return ResourceManager.GetString("DLG_Select_Label_SetName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Paramètres d&apos;Export.
        /// </summary>
        public static string DLG_STRING_TITLE_EXPORTCLIP_SETTINGS {
            get {
                return ResourceManager.GetString("DLG_STRING_TITLE_EXPORTCLIP_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Acquiter.
        /// </summary>
        public static string DLG_TITLE_ACKNOLEGDE {
            get {
                return ResourceManager.GetString("DLG_TITLE_ACKNOLEGDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Acquitter l&apos;incident.
        /// </summary>
        public static string DLG_TITLE_ACKNOLEGDE_INCIDENTS {
            get {
                return ResourceManager.GetString("DLG_TITLE_ACKNOLEGDE_INCIDENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Acquitter la séquence.
        /// </summary>
        public static string DLG_TITLE_ACKNOLEGDE_SEQUENCES {
            get {
                return ResourceManager.GetString("DLG_TITLE_ACKNOLEGDE_SEQUENCES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Liste des Filtres.
        /// </summary>
        public static string DLG_TITLE_FILTER_LIST {
            get {
                return ResourceManager.GetString("DLG_TITLE_FILTER_LIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Modifier le Filtre.
        /// </summary>
        public static string DLG_TITLE_MODIFY_FILTER {
            get {
                return ResourceManager.GetString("DLG_TITLE_MODIFY_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Caméra {0} : {1}.
        /// </summary>
        public static string DLG_TREENODE_Camera {
            get {
                return ResourceManager.GetString("DLG_TREENODE_Camera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Caméra activée.
        /// </summary>
        public static string DLG_TREENODE_CameraActivated {
            get {
                return ResourceManager.GetString("DLG_TREENODE_CameraActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Caméra désactivée.
        /// </summary>
        public static string DLG_TREENODE_CameraDeActivated {
            get {
                return ResourceManager.GetString("DLG_TREENODE_CameraDeActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Caméra inhibée.
        /// </summary>
        public static string DLG_TREENODE_CameraInhibited {
            get {
                return ResourceManager.GetString("DLG_TREENODE_CameraInhibited", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Voie {0}.
        /// </summary>
        public static string DLG_TREENODE_LaneId {
            get {
                return ResourceManager.GetString("DLG_TREENODE_LaneId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Voie inhibée.
        /// </summary>
        public static string DLG_TREENODE_LaneInhibited {
            get {
                return ResourceManager.GetString("DLG_TREENODE_LaneInhibited", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Voie inversée.
        /// </summary>
        public static string DLG_TREENODE_LaneReversed {
            get {
                return ResourceManager.GetString("DLG_TREENODE_LaneReversed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Sélectionné :.
        /// </summary>
        public static string DLG_TRONCONS_LABEL_SELECTED {
            get {
                return ResourceManager.GetString("DLG_TRONCONS_LABEL_SELECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Axe de route sélectionné.
        /// </summary>
        public static string DLG_TRONCONS_TITLE {
            get {
                return ResourceManager.GetString("DLG_TRONCONS_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Clips sélectionnés.
        /// </summary>
        public static string EXPORTCLIPS_CLIPS_SELECTED {
            get {
                return ResourceManager.GetString("EXPORTCLIPS_CLIPS_SELECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Conversion en AVI.
        /// </summary>
        public static string EXPORTCLIPS_CONVERT_TO_AVI {
            get {
                return ResourceManager.GetString("EXPORTCLIPS_CONVERT_TO_AVI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Copie du séquence {0}.
        /// </summary>
        public static string EXPORTCLIPS_COPY_SEQ {
            get {
                return ResourceManager.GetString("EXPORTCLIPS_COPY_SEQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Path inconnu...
        /// </summary>
        public static string EXPORTCLIPS_DEFAULT {
            get {
                return ResourceManager.GetString("EXPORTCLIPS_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Une erreur s&apos;est produite lors de l&apos;export du fichier : {0}
        ///.
        /// </summary>
        public static string EXPORTCLIPS_ERROR_EXPORT {
            get {
                return ResourceManager.GetString("EXPORTCLIPS_ERROR_EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Export du clip {0} En cours vers {0}.
        /// </summary>
        public static string EXPORTCLIPS_EXPORT_1_TO {
            get {
                return ResourceManager.GetString("EXPORTCLIPS_EXPORT_1_TO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Export du clip {0} En cours, nom du dossier : {1}.
        /// </summary>
        public static string EXPORTCLIPS_EXPORT_2_TO {
            get {
                return ResourceManager.GetString("EXPORTCLIPS_EXPORT_2_TO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Export du fichier : {0}.
        /// </summary>
        public static string EXPORTCLIPS_FILE_IN_PROGRESS {
            get {
                return ResourceManager.GetString("EXPORTCLIPS_FILE_IN_PROGRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Progress général.
        /// </summary>
        public static string EXPORTCLIPS_GENERAL_PROGRESS {
            get {
                return ResourceManager.GetString("EXPORTCLIPS_GENERAL_PROGRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Paramètres.
        /// </summary>
        public static string EXPORTCLIPS_SETTINGS {
            get {
                return ResourceManager.GetString("EXPORTCLIPS_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Start.
        /// </summary>
        public static string EXPORTCLIPS_START_EXPORT {
            get {
                return ResourceManager.GetString("EXPORTCLIPS_START_EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Stop.
        /// </summary>
        public static string EXPORTCLIPS_STOP {
            get {
                return ResourceManager.GetString("EXPORTCLIPS_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Stop l&apos;export.
        /// </summary>
        public static string EXPORTCLIPS_STOP_EXPORT {
            get {
                return ResourceManager.GetString("EXPORTCLIPS_STOP_EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Stopper et quitter ?.
        /// </summary>
        public static string EXPORTCLIPS_STOP_QUIT {
            get {
                return ResourceManager.GetString("EXPORTCLIPS_STOP_QUIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Export d&apos;un publisher.
        /// </summary>
        public static string EXPORTCLIPS_TITLE {
            get {
                return ResourceManager.GetString("EXPORTCLIPS_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à .
        /// </summary>
        public static string FluidLink {
            get {
                return ResourceManager.GetString("FluidLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Identifiant de caméra.
        /// </summary>
        public static string GBL_CAMERAREF_CAMERAID {
            get {
                return ResourceManager.GetString("GBL_CAMERAREF_CAMERAID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Nom de caméra.
        /// </summary>
        public static string GBL_CAMERAREF_CAMERANAME {
            get {
                return ResourceManager.GetString("GBL_CAMERAREF_CAMERANAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Axe de route.
        /// </summary>
        public static string GBL_CAMERAREF_CAMERAROUTE {
            get {
                return ResourceManager.GetString("GBL_CAMERAREF_CAMERAROUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Commentaire.
        /// </summary>
        public static string GBL_CAMERAREF_COMMENTS {
            get {
                return ResourceManager.GetString("GBL_CAMERAREF_COMMENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Nom du filtre.
        /// </summary>
        public static string GBL_CAMERAREF_FILTERNAME {
            get {
                return ResourceManager.GetString("GBL_CAMERAREF_FILTERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID de groupe.
        /// </summary>
        public static string GBL_CAMERAREF_GROUPID {
            get {
                return ResourceManager.GetString("GBL_CAMERAREF_GROUPID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Clé de la caméra aval.
        /// </summary>
        public static string GBL_CAMERAREF_LOOKINGPOSMP {
            get {
                return ResourceManager.GetString("GBL_CAMERAREF_LOOKINGPOSMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Clé du point métrique.
        /// </summary>
        public static string GBL_CAMERAREF_METRICPOINT {
            get {
                return ResourceManager.GetString("GBL_CAMERAREF_METRICPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID de la caméra aval.
        /// </summary>
        public static string GBL_CAMERAREF_NEXTCAMERAID {
            get {
                return ResourceManager.GetString("GBL_CAMERAREF_NEXTCAMERAID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID de la caméra amont.
        /// </summary>
        public static string GBL_CAMERAREF_PREVCAMERAID {
            get {
                return ResourceManager.GetString("GBL_CAMERAREF_PREVCAMERAID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Identifiant de caméra.
        /// </summary>
        public static string GBL_CAMERAREF_REFKEY {
            get {
                return ResourceManager.GetString("GBL_CAMERAREF_REFKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Nom de route.
        /// </summary>
        public static string GBL_CAMERAREF_ROUTENAME {
            get {
                return ResourceManager.GetString("GBL_CAMERAREF_ROUTENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Activé.
        /// </summary>
        public static string GBL_EQT_ENABLED {
            get {
                return ResourceManager.GetString("GBL_EQT_ENABLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Date Heure Locale.
        /// </summary>
        public static string GBL_EQT_GLOBALDATETIME_LOCAL {
            get {
                return ResourceManager.GetString("GBL_EQT_GLOBALDATETIME_LOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Temps actuel.
        /// </summary>
        public static string GBL_EQT_GLOBALDATETIME_UTC {
            get {
                return ResourceManager.GetString("GBL_EQT_GLOBALDATETIME_UTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID.
        /// </summary>
        public static string GBL_EQT_ID {
            get {
                return ResourceManager.GetString("GBL_EQT_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Image.
        /// </summary>
        public static string GBL_EQT_IMAGE {
            get {
                return ResourceManager.GetString("GBL_EQT_IMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Image.
        /// </summary>
        public static string GBL_EQT_IMGSTATE {
            get {
                return ResourceManager.GetString("GBL_EQT_IMGSTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Informations.
        /// </summary>
        public static string GBL_EQT_INFO {
            get {
                return ResourceManager.GetString("GBL_EQT_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Addresse IP.
        /// </summary>
        public static string GBL_EQT_IPADDRESS {
            get {
                return ResourceManager.GetString("GBL_EQT_IPADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Licence.
        /// </summary>
        public static string GBL_EQT_LICENSE {
            get {
                return ResourceManager.GetString("GBL_EQT_LICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Liste d&apos;IDs des caméras.
        /// </summary>
        public static string GBL_EQT_LIST_CAMIDS {
            get {
                return ResourceManager.GetString("GBL_EQT_LIST_CAMIDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Modèle.
        /// </summary>
        public static string GBL_EQT_MODEL {
            get {
                return ResourceManager.GetString("GBL_EQT_MODEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Nom.
        /// </summary>
        public static string GBL_EQT_NAME {
            get {
                return ResourceManager.GetString("GBL_EQT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Produit.
        /// </summary>
        public static string GBL_EQT_PRODUCT {
            get {
                return ResourceManager.GetString("GBL_EQT_PRODUCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Paramètres.
        /// </summary>
        public static string GBL_EQT_SETTINGS {
            get {
                return ResourceManager.GetString("GBL_EQT_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à État.
        /// </summary>
        public static string GBL_EQT_STATE {
            get {
                return ResourceManager.GetString("GBL_EQT_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Type.
        /// </summary>
        public static string GBL_EQT_TYPE {
            get {
                return ResourceManager.GetString("GBL_EQT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Hauteur.
        /// </summary>
        public static string GBL_IMG_HEIGHT {
            get {
                return ResourceManager.GetString("GBL_IMG_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID de Voie.
        /// </summary>
        public static string GBL_IMG_LANEID {
            get {
                return ResourceManager.GetString("GBL_IMG_LANEID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Axe de route.
        /// </summary>
        public static string GBL_IMG_ROAD {
            get {
                return ResourceManager.GetString("GBL_IMG_ROAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Largeur.
        /// </summary>
        public static string GBL_IMG_WIDTH {
            get {
                return ResourceManager.GetString("GBL_IMG_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Postes acquittés.
        /// </summary>
        public static string GBL_INC_ACKCOMPUTERLIST {
            get {
                return ResourceManager.GetString("GBL_INC_ACKCOMPUTERLIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Acquitté.
        /// </summary>
        public static string GBL_INC_ACKED {
            get {
                return ResourceManager.GetString("GBL_INC_ACKED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Type d&apos;acquittement.
        /// </summary>
        public static string GBL_INC_ACKTYPE {
            get {
                return ResourceManager.GetString("GBL_INC_ACKTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Utilisateurs acquittés.
        /// </summary>
        public static string GBL_INC_ACKUSERLIST {
            get {
                return ResourceManager.GetString("GBL_INC_ACKUSERLIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Archivé.
        /// </summary>
        public static string GBL_INC_ARCHIVED {
            get {
                return ResourceManager.GetString("GBL_INC_ARCHIVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Identifiant de la caméra.
        /// </summary>
        public static string GBL_INC_CAMERAID {
            get {
                return ResourceManager.GetString("GBL_INC_CAMERAID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Nom de la caméra.
        /// </summary>
        public static string GBL_INC_CAMERANAME {
            get {
                return ResourceManager.GetString("GBL_INC_CAMERANAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Commentaire.
        /// </summary>
        public static string GBL_INC_COMMENT {
            get {
                return ResourceManager.GetString("GBL_INC_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Adresse IP du poste.
        /// </summary>
        public static string GBL_INC_COMPUTERIP {
            get {
                return ResourceManager.GetString("GBL_INC_COMPUTERIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Nom du poste.
        /// </summary>
        public static string GBL_INC_COMPUTERNAME {
            get {
                return ResourceManager.GetString("GBL_INC_COMPUTERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Nom du filtre de création.
        /// </summary>
        public static string GBL_INC_CREATIONFILTERNAME {
            get {
                return ResourceManager.GetString("GBL_INC_CREATIONFILTERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Détails.
        /// </summary>
        public static string GBL_INC_DETAILS {
            get {
                return ResourceManager.GetString("GBL_INC_DETAILS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Durée.
        /// </summary>
        public static string GBL_INC_DURATION {
            get {
                return ResourceManager.GetString("GBL_INC_DURATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Modèle de l&apos;équipement.
        /// </summary>
        public static string GBL_INC_EQTMODEL {
            get {
                return ResourceManager.GetString("GBL_INC_EQTMODEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Type d&apos;équipement.
        /// </summary>
        public static string GBL_INC_EQTTYPE {
            get {
                return ResourceManager.GetString("GBL_INC_EQTTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Nom du filtre.
        /// </summary>
        public static string GBL_INC_FILTERNAME {
            get {
                return ResourceManager.GetString("GBL_INC_FILTERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à État du filtre.
        /// </summary>
        public static string GBL_INC_FILTERSTATE {
            get {
                return ResourceManager.GetString("GBL_INC_FILTERSTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Heure du filtre.
        /// </summary>
        public static string GBL_INC_FILTERTIME {
            get {
                return ResourceManager.GetString("GBL_INC_FILTERTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Terminé.
        /// </summary>
        public static string GBL_INC_FINISHED {
            get {
                return ResourceManager.GetString("GBL_INC_FINISHED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Ère heure de l&apos;ACQ.
        /// </summary>
        public static string GBL_INC_FIRSTACKTIME {
            get {
                return ResourceManager.GetString("GBL_INC_FIRSTACKTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Hauteur.
        /// </summary>
        public static string GBL_INC_HEIGHT {
            get {
                return ResourceManager.GetString("GBL_INC_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Acquitté.
        /// </summary>
        public static string GBL_INC_IMG_ACK {
            get {
                return ResourceManager.GetString("GBL_INC_IMG_ACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Catégorie.
        /// </summary>
        public static string GBL_INC_IMG_CAT {
            get {
                return ResourceManager.GetString("GBL_INC_IMG_CAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Classification.
        /// </summary>
        public static string GBL_INC_IMG_CLASSIF {
            get {
                return ResourceManager.GetString("GBL_INC_IMG_CLASSIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Contexte.
        /// </summary>
        public static string GBL_INC_IMG_CONTEXT {
            get {
                return ResourceManager.GetString("GBL_INC_IMG_CONTEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Matières dangéreuses.
        /// </summary>
        public static string GBL_INC_IMG_HAZMAT {
            get {
                return ResourceManager.GetString("GBL_INC_IMG_HAZMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Plaque.
        /// </summary>
        public static string GBL_INC_IMG_PLATE {
            get {
                return ResourceManager.GetString("GBL_INC_IMG_PLATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à État.
        /// </summary>
        public static string GBL_INC_IMG_STATE {
            get {
                return ResourceManager.GetString("GBL_INC_IMG_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Catégorie.
        /// </summary>
        public static string GBL_INC_INCCATEGORY {
            get {
                return ResourceManager.GetString("GBL_INC_INCCATEGORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID de l&apos;Incident.
        /// </summary>
        public static string GBL_INC_INCID {
            get {
                return ResourceManager.GetString("GBL_INC_INCID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Information.
        /// </summary>
        public static string GBL_INC_INCINFO {
            get {
                return ResourceManager.GetString("GBL_INC_INCINFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID du Type.
        /// </summary>
        public static string GBL_INC_INCTYPE {
            get {
                return ResourceManager.GetString("GBL_INC_INCTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à CoordX.
        /// </summary>
        public static string GBL_INC_INCX {
            get {
                return ResourceManager.GetString("GBL_INC_INCX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à CoordY.
        /// </summary>
        public static string GBL_INC_INCY {
            get {
                return ResourceManager.GetString("GBL_INC_INCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID de Voie.
        /// </summary>
        public static string GBL_INC_LANEID {
            get {
                return ResourceManager.GetString("GBL_INC_LANEID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ère heure de l&apos;ACQ.
        /// </summary>
        public static string GBL_INC_LASTACKTIME {
            get {
                return ResourceManager.GetString("GBL_INC_LASTACKTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID du Point métrique.
        /// </summary>
        public static string GBL_INC_METRICPOINT {
            get {
                return ResourceManager.GetString("GBL_INC_METRICPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Identifiant du Poste.
        /// </summary>
        public static string GBL_INC_MONITORID {
            get {
                return ResourceManager.GetString("GBL_INC_MONITORID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Note.
        /// </summary>
        public static string GBL_INC_NOTE {
            get {
                return ResourceManager.GetString("GBL_INC_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Origine.
        /// </summary>
        public static string GBL_INC_PROVIDER {
            get {
                return ResourceManager.GetString("GBL_INC_PROVIDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Axe de route.
        /// </summary>
        public static string GBL_INC_ROUTENAME {
            get {
                return ResourceManager.GetString("GBL_INC_ROUTENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Nom de séquence.
        /// </summary>
        public static string GBL_INC_SEQNAME {
            get {
                return ResourceManager.GetString("GBL_INC_SEQNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Chemin de la séquence.
        /// </summary>
        public static string GBL_INC_SEQPATH {
            get {
                return ResourceManager.GetString("GBL_INC_SEQPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Clip de détection.
        /// </summary>
        public static string GBL_INC_STARTEVT {
            get {
                return ResourceManager.GetString("GBL_INC_STARTEVT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Heure de détection.
        /// </summary>
        public static string GBL_INC_STARTINC {
            get {
                return ResourceManager.GetString("GBL_INC_STARTINC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Heure de cessation.
        /// </summary>
        public static string GBL_INC_STOPINC {
            get {
                return ResourceManager.GetString("GBL_INC_STOPINC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Classification.
        /// </summary>
        public static string GBL_INC_VEHCLASSIF {
            get {
                return ResourceManager.GetString("GBL_INC_VEHCLASSIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Couleur.
        /// </summary>
        public static string GBL_INC_VEHCOLOR {
            get {
                return ResourceManager.GetString("GBL_INC_VEHCOLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Direction.
        /// </summary>
        public static string GBL_INC_VEHDIRECTION {
            get {
                return ResourceManager.GetString("GBL_INC_VEHDIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Matière_danger.
        /// </summary>
        public static string GBL_INC_VEHHAZMAT {
            get {
                return ResourceManager.GetString("GBL_INC_VEHHAZMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Tps.inter.ms.
        /// </summary>
        public static string GBL_INC_VEHHEADWAYMSEC {
            get {
                return ResourceManager.GetString("GBL_INC_VEHHEADWAYMSEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Véhicule ID.
        /// </summary>
        public static string GBL_INC_VEHICLEID {
            get {
                return ResourceManager.GetString("GBL_INC_VEHICLEID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Marque.
        /// </summary>
        public static string GBL_INC_VEHMAKE {
            get {
                return ResourceManager.GetString("GBL_INC_VEHMAKE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Modèle.
        /// </summary>
        public static string GBL_INC_VEHMODEL {
            get {
                return ResourceManager.GetString("GBL_INC_VEHMODEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Nationalité.
        /// </summary>
        public static string GBL_INC_VEHNATIONALITY {
            get {
                return ResourceManager.GetString("GBL_INC_VEHNATIONALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Plaque.
        /// </summary>
        public static string GBL_INC_VEHPLATE {
            get {
                return ResourceManager.GetString("GBL_INC_VEHPLATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Vitesse.
        /// </summary>
        public static string GBL_INC_VEHSPEED {
            get {
                return ResourceManager.GetString("GBL_INC_VEHSPEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Largeur.
        /// </summary>
        public static string GBL_INC_WIDTH {
            get {
                return ResourceManager.GetString("GBL_INC_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Archivé.
        /// </summary>
        public static string GBL_LPR_ARCHIVED {
            get {
                return ResourceManager.GetString("GBL_LPR_ARCHIVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID de la caméra.
        /// </summary>
        public static string GBL_LPR_CAMERAID {
            get {
                return ResourceManager.GetString("GBL_LPR_CAMERAID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à IP de la caméra.
        /// </summary>
        public static string GBL_LPR_CAMERAIP {
            get {
                return ResourceManager.GetString("GBL_LPR_CAMERAIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Clé de la caméra.
        /// </summary>
        public static string GBL_LPR_CAMERAKP {
            get {
                return ResourceManager.GetString("GBL_LPR_CAMERAKP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID de Caméra.
        /// </summary>
        public static string GBL_LPR_CAMERANAME {
            get {
                return ResourceManager.GetString("GBL_LPR_CAMERANAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Commentaire.
        /// </summary>
        public static string GBL_LPR_COMMENT {
            get {
                return ResourceManager.GetString("GBL_LPR_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Confiance.
        /// </summary>
        public static string GBL_LPR_CONFIDENCE {
            get {
                return ResourceManager.GetString("GBL_LPR_CONFIDENCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Temps actuel.
        /// </summary>
        public static string GBL_LPR_DATETIMEUTC {
            get {
                return ResourceManager.GetString("GBL_LPR_DATETIMEUTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Direction.
        /// </summary>
        public static string GBL_LPR_DIRECTION {
            get {
                return ResourceManager.GetString("GBL_LPR_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à DRE.
        /// </summary>
        public static string GBL_LPR_DRE {
            get {
                return ResourceManager.GetString("GBL_LPR_DRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Portique.
        /// </summary>
        public static string GBL_LPR_GANTRY {
            get {
                return ResourceManager.GetString("GBL_LPR_GANTRY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Groupe de la Ville.
        /// </summary>
        public static string GBL_LPR_GRPSITE {
            get {
                return ResourceManager.GetString("GBL_LPR_GRPSITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID.
        /// </summary>
        public static string GBL_LPR_ID {
            get {
                return ResourceManager.GetString("GBL_LPR_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID de curseur.
        /// </summary>
        public static string GBL_LPR_LOCALID {
            get {
                return ResourceManager.GetString("GBL_LPR_LOCALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à IP.
        /// </summary>
        public static string GBL_LPR_MGTUNIT_IP {
            get {
                return ResourceManager.GetString("GBL_LPR_MGTUNIT_IP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Nom.
        /// </summary>
        public static string GBL_LPR_MGTUNIT_NAME {
            get {
                return ResourceManager.GetString("GBL_LPR_MGTUNIT_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Nationalité.
        /// </summary>
        public static string GBL_LPR_NATIONALITY {
            get {
                return ResourceManager.GetString("GBL_LPR_NATIONALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Note.
        /// </summary>
        public static string GBL_LPR_NOTE {
            get {
                return ResourceManager.GetString("GBL_LPR_NOTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Plaque.
        /// </summary>
        public static string GBL_LPR_PLATE {
            get {
                return ResourceManager.GetString("GBL_LPR_PLATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Hauteur.
        /// </summary>
        public static string GBL_LPR_PLATE_HEIGHT {
            get {
                return ResourceManager.GetString("GBL_LPR_PLATE_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Largeur.
        /// </summary>
        public static string GBL_LPR_PLATE_WIDTH {
            get {
                return ResourceManager.GetString("GBL_LPR_PLATE_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à X.
        /// </summary>
        public static string GBL_LPR_PLATE_X {
            get {
                return ResourceManager.GetString("GBL_LPR_PLATE_X", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Y.
        /// </summary>
        public static string GBL_LPR_PLATE_Y {
            get {
                return ResourceManager.GetString("GBL_LPR_PLATE_Y", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Ville.
        /// </summary>
        public static string GBL_LPR_SITE {
            get {
                return ResourceManager.GetString("GBL_LPR_SITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Vitesse.
        /// </summary>
        public static string GBL_LPR_SPEED {
            get {
                return ResourceManager.GetString("GBL_LPR_SPEED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Archivé.
        /// </summary>
        public static string GBL_VEH_ARCHIVED {
            get {
                return ResourceManager.GetString("GBL_VEH_ARCHIVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID de la caméra.
        /// </summary>
        public static string GBL_VEH_CAM_ID {
            get {
                return ResourceManager.GetString("GBL_VEH_CAM_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à IP de la caméra.
        /// </summary>
        public static string GBL_VEH_CAM_IP {
            get {
                return ResourceManager.GetString("GBL_VEH_CAM_IP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Nom de caméra.
        /// </summary>
        public static string GBL_VEH_CAM_NAME {
            get {
                return ResourceManager.GetString("GBL_VEH_CAM_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Confiance.
        /// </summary>
        public static string GBL_VEH_CLASSIF_CONFIDENCE {
            get {
                return ResourceManager.GetString("GBL_VEH_CLASSIF_CONFIDENCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Temps actuel.
        /// </summary>
        public static string GBL_VEH_CLASSIF_DATETIME_UTC {
            get {
                return ResourceManager.GetString("GBL_VEH_CLASSIF_DATETIME_UTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Image.
        /// </summary>
        public static string GBL_VEH_CLASSIF_IMG {
            get {
                return ResourceManager.GetString("GBL_VEH_CLASSIF_IMG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Valeur.
        /// </summary>
        public static string GBL_VEH_CLASSIF_VALUE {
            get {
                return ResourceManager.GetString("GBL_VEH_CLASSIF_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Image contextuelle.
        /// </summary>
        public static string GBL_VEH_CONTEXT_IMG {
            get {
                return ResourceManager.GetString("GBL_VEH_CONTEXT_IMG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Direction.
        /// </summary>
        public static string GBL_VEH_DIRECTION {
            get {
                return ResourceManager.GetString("GBL_VEH_DIRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Heure du filtre (local).
        /// </summary>
        public static string GBL_VEH_FILTER_DATETIME_LOCAL {
            get {
                return ResourceManager.GetString("GBL_VEH_FILTER_DATETIME_LOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Heure du filtre (UTC).
        /// </summary>
        public static string GBL_VEH_FILTER_DATETIME_UTC {
            get {
                return ResourceManager.GetString("GBL_VEH_FILTER_DATETIME_UTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Nom du filtre.
        /// </summary>
        public static string GBL_VEH_FILTER_NAME {
            get {
                return ResourceManager.GetString("GBL_VEH_FILTER_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Statut du filtre.
        /// </summary>
        public static string GBL_VEH_FILTER_STATE {
            get {
                return ResourceManager.GetString("GBL_VEH_FILTER_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Heure du filtre.
        /// </summary>
        public static string GBL_VEH_GLOBALDATETIME_LOCAL {
            get {
                return ResourceManager.GetString("GBL_VEH_GLOBALDATETIME_LOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Temps actuel.
        /// </summary>
        public static string GBL_VEH_GLOBALDATETIME_UTC {
            get {
                return ResourceManager.GetString("GBL_VEH_GLOBALDATETIME_UTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Couleur.
        /// </summary>
        public static string GBL_VEH_HAZMAT_COL {
            get {
                return ResourceManager.GetString("GBL_VEH_HAZMAT_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Confiance.
        /// </summary>
        public static string GBL_VEH_HAZMAT_CONFIDENCE {
            get {
                return ResourceManager.GetString("GBL_VEH_HAZMAT_CONFIDENCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Heure (locale).
        /// </summary>
        public static string GBL_VEH_HAZMAT_DATETIME_LOCAL {
            get {
                return ResourceManager.GetString("GBL_VEH_HAZMAT_DATETIME_LOCAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Heure (UTC).
        /// </summary>
        public static string GBL_VEH_HAZMAT_DATETIME_UTC {
            get {
                return ResourceManager.GetString("GBL_VEH_HAZMAT_DATETIME_UTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Hauteur.
        /// </summary>
        public static string GBL_VEH_HAZMAT_HEIGHT {
            get {
                return ResourceManager.GetString("GBL_VEH_HAZMAT_HEIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Image.
        /// </summary>
        public static string GBL_VEH_HAZMAT_IMG {
            get {
                return ResourceManager.GetString("GBL_VEH_HAZMAT_IMG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Logo.
        /// </summary>
        public static string GBL_VEH_HAZMAT_LIG {
            get {
                return ResourceManager.GetString("GBL_VEH_HAZMAT_LIG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Valeur.
        /// </summary>
        public static string GBL_VEH_HAZMAT_VALUE {
            get {
                return ResourceManager.GetString("GBL_VEH_HAZMAT_VALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Largeur.
        /// </summary>
        public static string GBL_VEH_HAZMAT_WIDTH {
            get {
                return ResourceManager.GetString("GBL_VEH_HAZMAT_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Tps.inter.ms.
        /// </summary>
        public static string GBL_VEH_HEADWAY_MSEC {
            get {
                return ResourceManager.GetString("GBL_VEH_HEADWAY_MSEC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Véhicule ID.
        /// </summary>
        public static string GBL_VEH_ID {
            get {
                return ResourceManager.GetString("GBL_VEH_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID de l&apos;Incident.
        /// </summary>
        public static string GBL_VEH_INCID {
            get {
                return ResourceManager.GetString("GBL_VEH_INCID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID du Type.
        /// </summary>
        public static string GBL_VEH_INCTYPE {
            get {
                return ResourceManager.GetString("GBL_VEH_INCTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID de Voie.
        /// </summary>
        public static string GBL_VEH_LANE_ID {
            get {
                return ResourceManager.GetString("GBL_VEH_LANE_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à ID de curseur.
        /// </summary>
        public static string GBL_VEH_LOCALID {
            get {
                return ResourceManager.GetString("GBL_VEH_LOCALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Access IP.
        /// </summary>
        public static string GBL_VEH_LOCALIP {
            get {
                return ResourceManager.GetString("GBL_VEH_LOCALIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trouve les ressources localisées semblables à Confiance.
        /// </summary>
        public static string GBL_VEH_OVERHEIGHT_CONFIDENCE {
            get {
                return ResourceManager.GetString("GBL_VEH_OVERHEIGHT_CONFIDENCE", resourceCulture);
            }
        }
    }
}
