namespace Ralvero.Core.Controls.Languages {
    using System;
    
    
    public partial class Resource {

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compte.
        /// </summary>
        public static string DLG_FORMPDFEXPORT_RT_ROWCOUNT {
            // Each getter looks the text up again on every read and caches nothing here. The key
            // string must match the resource name exactly, and ResourceManager.GetString returns
            // null rather than throwing when no resource by that name exists in any culture it
            // falls back through.
            get {
                // The property name and the key string are kept identical so that a search on
                // either finds both. Renaming one without the other makes the lookup come back
                // null.
                return ResourceManager.GetString("DLG_FORMPDFEXPORT_RT_ROWCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statistiques.
        /// </summary>
        public static string DLG_FORMPDFEXPORT_RT_STATISTICSHEADER {
            get {
                return ResourceManager.GetString("DLG_FORMPDFEXPORT_RT_STATISTICSHEADER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résultats trafic.
        /// </summary>
        public static string DLG_FORMPDFEXPORT_RT_TITLE {
            get {
                return ResourceManager.GetString("DLG_FORMPDFEXPORT_RT_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps (s).
        /// </summary>
        public static string DLG_FORMPDFEXPORT_RT_TOTALDURATION {
            get {
                return ResourceManager.GetString("DLG_FORMPDFEXPORT_RT_TOTALDURATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Véhicules non assignés.
        /// </summary>
        public static string DLG_FORMPDFEXPORT_RT_UNASSIGNED {
            get {
                return ResourceManager.GetString("DLG_FORMPDFEXPORT_RT_UNASSIGNED", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Et.
        /// </summary>
        public static string DLG_LOGICCONFIG_AND {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_AND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméras et détecteurs.
        /// </summary>
        public static string DLG_LOGICCONFIG_CAMERASDETECTORS {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_CAMERASDETECTORS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une situation de trafic.
        /// </summary>
        public static string DLG_LOGICCONFIG_CREATE_TRAFFICSITUATION {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_CREATE_TRAFFICSITUATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une barre de section courante....
        /// </summary>
        public static string DLG_LOGICCONFIG_CREATEBAR {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_CREATEBAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lien entre les barres.
        /// </summary>
        public static string DLG_LOGICCONFIG_CREATELINK {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_CREATELINK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Définition des liaisons entre barres.
        /// </summary>
        public static string DLG_LOGICCONFIG_DEFINE_LINKBAR {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_DEFINE_LINKBAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Définition des sorties liées.
        /// </summary>
        public static string DLG_LOGICCONFIG_DEFINE_OUTPUTS {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_DEFINE_OUTPUTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Définition des situations de trafic.
        /// </summary>
        public static string DLG_LOGICCONFIG_DEFINE_TRAFFICSITUATION {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_DEFINE_TRAFFICSITUATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suppression d&apos;une situation de trafic.
        /// </summary>
        public static string DLG_LOGICCONFIG_DELETE_TRAFFICSITUATION {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_DELETE_TRAFFICSITUATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Des modifications ont été appportées. Voulez-vous les ignorer?.
        /// </summary>
        public static string DLG_LOGICCONFIG_DISCARDMODIFICATIONS {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_DISCARDMODIFICATIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        public static string DLG_LOGICCONFIG_ERROR_LANE {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_ERROR_LANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The reverse logic for situation &apos;{s1}&apos; does not exists for the situation &apos;{s2}&apos;..
        /// </summary>
        public static string DLG_LOGICCONFIG_ERROR_MISSING_FOR {
            // The localized text carries two named tokens rather than numbered ones. Whatever
            // fills them in has to find the same token names in every translation of this key.
            get {
                // Both tokens must survive translation. If a culture drops or renames one, that
                // value silently goes missing from the message.
                return ResourceManager.GetString("DLG_LOGICCONFIG_ERROR_MISSING_FOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La somme des stationnements et des bouchons doit être égale au seuil d&apos;engorgement..
        /// </summary>
        public static string DLG_LOGICCONFIG_ERROR1 {
            // The text states a rule that parking plus jam counts must equal the congestion
            // threshold. Only the message is defined here; the check itself is elsewhere.
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_ERROR1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un défilement d&apos;opérateur requiert un jeu d&apos;au moins 2 situations..
        /// </summary>
        public static string DLG_LOGICCONFIG_ERROR2 {
            // The message names a minimum of two situations for an operator scroll.
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_ERROR2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Au moins une situation de trafic doit être définie.
        /// </summary>
        public static string DLG_LOGICCONFIG_ERRORDETECTED_1 {
            // The two ERRORDETECTED texts read as a pair, first the cause and then the
            // instruction. Keep them consistent when editing either.
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_ERRORDETECTED_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Effectuez une correction avant de fermer le dialogue..
        /// </summary>
        public static string DLG_LOGICCONFIG_ERRORDETECTED_2 {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_ERRORDETECTED_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Est.
        /// </summary>
        public static string DLG_LOGICCONFIG_IS {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_IS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N&apos;est pas.
        /// </summary>
        public static string DLG_LOGICCONFIG_IS_NOT {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_IS_NOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous ne pouvez pas ajouter une liaison de ce type entre deux barres de même sens unitaire.
        /// </summary>
        public static string DLG_LOGICCONFIG_LINKBAR_ERROR {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_LINKBAR_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Situation.
        /// </summary>
        public static string DLG_LOGICCONFIG_NAME {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liaison.
        /// </summary>
        public static string DLG_LOGICCONFIG_NAME2 {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_NAME2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non.
        /// </summary>
        public static string DLG_LOGICCONFIG_NOT {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_NOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ou.
        /// </summary>
        public static string DLG_LOGICCONFIG_OR {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_OR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement depuis XCOM....
        /// </summary>
        public static string DLG_LOGICCONFIG_RELOAD_FROM_XCOM {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_RELOAD_FROM_XCOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Générer la logique inverse :.
        /// </summary>
        public static string DLG_LOGICCONFIG_REVERSELOGIC {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_REVERSELOGIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vers :.
        /// </summary>
        public static string DLG_LOGICCONFIG_REVERSELOGIC_FS {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_REVERSELOGIC_FS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à De :.
        /// </summary>
        public static string DLG_LOGICCONFIG_REVERSELOGIC_TS {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_REVERSELOGIC_TS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoi vers XCOM....
        /// </summary>
        public static string DLG_LOGICCONFIG_SEND_TO_XCOM {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_SEND_TO_XCOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom XCOM.
        /// </summary>
        public static string DLG_LOGICCONFIG_XCOMNAME {
            get {
                return ResourceManager.GetString("DLG_LOGICCONFIG_XCOMNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un réglage non envoyé a été détecté. Voulez abandonner le réglage non envoyé?.
        /// </summary>
        public static string DLG_MEDIAPANEL_ABORT_TUNING {
            // This is a yes/no confirmation text, so its wording should keep a question the dialog
            // buttons can answer.
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_ABORT_TUNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mvt cam.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_CAMMOVING {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_CAMMOVING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CNG.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_CNG {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_CNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom Machine.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_COMPUTERNAME {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_COMPUTERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Perte vidéo.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_CPTERRVIDEO {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_CPTERRVIDEO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dat initiali.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_CPTERRVIDEO_INITTIME {
            // The CPTERRVIDEO and CPTREBOOT column pairs share identical texts but have separate
            // keys, so each can be translated on its own.
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_CPTERRVIDEO_INITTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_CPTERRVIDEO_TIME {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_CPTERRVIDEO_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Boots.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_CPTREBOOT {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_CPTREBOOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dat initiali.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_CPTREBOOT_INITTIME {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_CPTREBOOT_INITTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_CPTREBOOT_TIME {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_CPTREBOOT_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur inactif.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_ERRINACTIVE {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_ERRINACTIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur comm.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_ERRORCOMM {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_ERRORCOMM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur vidéo.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_ERRORVIDEO {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_ERRORVIDEO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fréquence.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_FREQUENCY {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_FREQUENCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id grp.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_GROUPID {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_GROUPID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_ID {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° de l&apos;IFG.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_IFGNUMBER {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_IFGNUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incident.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_INCIDENTS {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_INCIDENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inhibé.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_INHIBIT {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_INHIBIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Init.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_INIT {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_INIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IP.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_IPADDRESS {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_IPADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Masque.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_MASK {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_MASK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mesures.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_MEASURES {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_MEASURES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mémoire initiale (go).
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_MEMINIT {
            // The memory column labels carry their unit in the text. Values shown under them must
            // be in the same unit.
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_MEMINIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mémoire totale (go).
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_MEMTOTAL {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_MEMTOTAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mémoire utilisée (go).
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_MEMUSED {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_MEMUSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_NAME {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité séquence.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_NBSEQ {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_NBSEQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qté séquence/24h.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_NBSEQ24H {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_NBSEQ24H", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qté séquence en &apos;fausse&apos;.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_NBSEQERR {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_NBSEQERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Licence produit.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_PRODUCTLICENSE {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_PRODUCTLICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom produit.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_PRODUCTNAME {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_PRODUCTNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Optio produit.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_PRODUCTOPTION {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_PRODUCTOPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version produit.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_PRODUCTVERSION {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_PRODUCTVERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de cycle réel.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_REALCYCLETIME {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_REALCYCLETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à État.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_STATE {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de cycle utilisé.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_USEDCYCLETIME {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_USEDCYCLETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Visibilité.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_VISIBILITE {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_VISIBILITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Visibilité/24h.
        /// </summary>
        public static string DLG_MEDIAPANEL_COL_VISIBILITE24H {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_COL_VISIBILITE24H", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Img.
        /// </summary>
        public static string DLG_MEDIAPANEL_IMAGE {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_IMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activer la caméra.
        /// </summary>
        public static string DLG_MEDIAPANEL_MENU_ActivateCamera {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_MENU_ActivateCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activer la caméra DAI.
        /// </summary>
        public static string DLG_MEDIAPANEL_MENU_ActivateDAICamera {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_MENU_ActivateDAICamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Appliquer les impulsions à toute la ligne....
        /// </summary>
        public static string DLG_MEDIAPANEL_MENU_APPLY_TOALL {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_MENU_APPLY_TOALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réduire toutes les lignes.
        /// </summary>
        public static string DLG_MEDIAPANEL_MENU_CollapsLines {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_MENU_CollapsLines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Configurer la caméra....
        /// </summary>
        public static string DLG_MEDIAPANEL_MENU_ConfigurationCamera {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_MENU_ConfigurationCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Désactiver la caméra.
        /// </summary>
        public static string DLG_MEDIAPANEL_MENU_DisactivateCamera {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_MENU_DisactivateCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Développer toutes les lignes.
        /// </summary>
        public static string DLG_MEDIAPANEL_MENU_ExpandLines {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_MENU_ExpandLines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inhiber la caméra DAI.
        /// </summary>
        public static string DLG_MEDIAPANEL_MENU_InhibitDAICamera {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_MENU_InhibitDAICamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recharger les réglages de la caméra.
        /// </summary>
        public static string DLG_MEDIAPANEL_MENU_ReloadTuning {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_MENU_ReloadTuning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rédémarrer le compteur d&apos;erreur redémarrage caméra.
        /// </summary>
        public static string DLG_MEDIAPANEL_MENU_ResetCounterRebootCamera {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_MENU_ResetCounterRebootCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rédémarrer le compteur d&apos;erreur perte vidéo caméra.
        /// </summary>
        public static string DLG_MEDIAPANEL_MENU_ResetCounterVideoLossCamera {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_MENU_ResetCounterVideoLossCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoyer les réglages de la caméra.
        /// </summary>
        public static string DLG_MEDIAPANEL_MENU_SendTuning {
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_MENU_SendTuning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les réglages visibilité / intensité lumineuse ont été modifié depuis le dernier envoi. Voulez-vous envoyer les modifications?.
        /// </summary>
        public static string DLG_MEDIAPANEL_TUNING_MODIFIED {
            // This text is also phrased as a yes/no question, about sending modified visibility
            // and light settings.
            get {
                return ResourceManager.GetString("DLG_MEDIAPANEL_TUNING_MODIFIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous êtes maintenant déconnecté du serveur..
        /// </summary>
        public static string DLG_MSG_DISCONNECT_FROMSERVER {
            get {
                return ResourceManager.GetString("DLG_MSG_DISCONNECT_FROMSERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous archiver les {0} séquences sélectionnées?.
        /// </summary>
        public static string DLG_MSG_DOYOUWANT_ARCHIVE_N_SELECTED_SEQUENCES {
            // The text holds one numbered placeholder, {0}, for the count of selected sequences.
            // String.Format with at least one argument fills it, and a translation that adds {1}
            // would make that call throw FormatException.
            get {
                // The singular form lives under a separate key, so the caller picks between the
                // two by count.
                return ResourceManager.GetString("DLG_MSG_DOYOUWANT_ARCHIVE_N_SELECTED_SEQUENCES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous archiver les {0} véhicules sélectionnés?.
        /// </summary>
        public static string DLG_MSG_DOYOUWANT_ARCHIVE_N_SELECTED_VEHICLES {
            // The same {0} rule applies here, with the count of selected vehicles.
            get {
                return ResourceManager.GetString("DLG_MSG_DOYOUWANT_ARCHIVE_N_SELECTED_VEHICLES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous archiver la séquence sélectionnée?.
        /// </summary>
        public static string DLG_MSG_DOYOUWANT_ARCHIVE_THE_SELECTED_SEQUENCE {
            get {
                return ResourceManager.GetString("DLG_MSG_DOYOUWANT_ARCHIVE_THE_SELECTED_SEQUENCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous archiver le véhicule sélectionnée?.
        /// </summary>
        public static string DLG_MSG_DOYOUWANT_ARCHIVE_THE_SELECTED_VEHICLE {
            get {
                return ResourceManager.GetString("DLG_MSG_DOYOUWANT_ARCHIVE_THE_SELECTED_VEHICLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous supprimer les {0} séquences sélectionnées?.
        /// </summary>
        public static string DLG_MSG_DOYOUWANT_DELETE_N_SELECTED_SEQUENCES {
            // This is the delete counterpart of the archive message, and it uses the same single
            // {0} count.
            get {
                return ResourceManager.GetString("DLG_MSG_DOYOUWANT_DELETE_N_SELECTED_SEQUENCES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous supprimer les {0} véhicules sélectionnées?.
        /// </summary>
        public static string DLG_MSG_DOYOUWANT_DELETE_N_SELECTED_VEHICLES {
            // This is the delete counterpart for vehicles, with one {0} argument.
            get {
                return ResourceManager.GetString("DLG_MSG_DOYOUWANT_DELETE_N_SELECTED_VEHICLES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous supprimer la séquence sélectionnée?.
        /// </summary>
        public static string DLG_MSG_DOYOUWANT_DELETE_THE_SELECTED_SEQUENCE {
            get {
                return ResourceManager.GetString("DLG_MSG_DOYOUWANT_DELETE_THE_SELECTED_SEQUENCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous supprimer le véhicule sélectionné?.
        /// </summary>
        public static string DLG_MSG_DOYOUWANT_DELETE_THE_SELECTED_VEHICLE {
            get {
                return ResourceManager.GetString("DLG_MSG_DOYOUWANT_DELETE_THE_SELECTED_VEHICLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez changé l&apos;état de la connexion du module de relecture vers le serveur vidéo.
        ///Voulez-vous vous déconnecter du serveur?.
        /// </summary>
        public static string DLG_MSG_DOYOUWANT_DISCONNECT_FROMSERVER {
            // The resource text spans two lines. The line break is part of the stored value and
            // shows in the dialog.
            get {
                return ResourceManager.GetString("DLG_MSG_DOYOUWANT_DISCONNECT_FROMSERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez changé l&apos;état de la connexion du module de relecture vers le serveur vidéo.
        ///Voulez-vous vous connecter au serveur?.
        /// </summary>
        public static string DLG_MSG_DOYOUWANT_RECONNECT_TOSERVER {
            // This is a two-line text like the disconnect prompt. Only the final question differs.
            get {
                return ResourceManager.GetString("DLG_MSG_DOYOUWANT_RECONNECT_TOSERVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez perdu la connexion avec le serveur vidéo.
        ///Voulez-vous vous re-connecter au serveur?.
        /// </summary>
        public static string DLG_MSG_DOYOUWANT_RECONNECT_TOSERVERRED {
            // This is a two-line text, shown when the connection is lost rather than changed by
            // the user.
            get {
                return ResourceManager.GetString("DLG_MSG_DOYOUWANT_RECONNECT_TOSERVERRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le poste signal un retard d&apos;horloge avec le serveur vidéo.
        ///Voulez-vous synchroniser l&apos;horloge du poste sur celle du serveur?.
        /// </summary>
        public static string DLG_MSG_DOYOUWANT_TIME_SYNC {
            // This is a two-line text asking whether to align the station clock with the server's.
            get {
                return ResourceManager.GetString("DLG_MSG_DOYOUWANT_TIME_SYNC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous désarchiver les {0} séquences sélectionnées?.
        /// </summary>
        public static string DLG_MSG_DOYOUWANT_UNARCHIVE_N_SELECTED_SEQUENCES {
            // This is the unarchive counterpart, with one {0} argument for the sequence count.
            get {
                return ResourceManager.GetString("DLG_MSG_DOYOUWANT_UNARCHIVE_N_SELECTED_SEQUENCES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous désarchiver les {0} véhicules sélectionnés?.
        /// </summary>
        public static string DLG_MSG_DOYOUWANT_UNARCHIVE_N_SELECTED_VEHICLES {
            // This is the unarchive counterpart, with one {0} argument for the vehicle count.
            get {
                return ResourceManager.GetString("DLG_MSG_DOYOUWANT_UNARCHIVE_N_SELECTED_VEHICLES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous désarchiver la séquence sélectionnée?.
        /// </summary>
        public static string DLG_MSG_DOYOUWANT_UNARCHIVE_THE_SELECTED_SEQUENCE {
            get {
                return ResourceManager.GetString("DLG_MSG_DOYOUWANT_UNARCHIVE_THE_SELECTED_SEQUENCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous désarchiver le véhicule sélectionné?.
        /// </summary>
        public static string DLG_MSG_DOYOUWANT_UNARCHIVE_THE_SELECTED_VEHICLE {
            get {
                return ResourceManager.GetString("DLG_MSG_DOYOUWANT_UNARCHIVE_THE_SELECTED_VEHICLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez perdu la connexion avec le serveur vidéo, la relecture va se fermer..
        /// </summary>
        public static string DLG_MSG_SERVER_DISCONNECTED {
            get {
                return ResourceManager.GetString("DLG_MSG_SERVER_DISCONNECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;action.
        /// </summary>
        public static string DLG_MULTICONFIG_ActionType {
            get {
                return ResourceManager.GetString("DLG_MULTICONFIG_ActionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nom de la macro que vous voulez créer existe déjà..
        /// </summary>
        public static string DLG_MULTICONFIG_MacroNameAlreadyExists {
            get {
                return ResourceManager.GetString("DLG_MULTICONFIG_MacroNameAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la macro.
        /// </summary>
        public static string DLG_MULTICONFIG_NameOfMacro {
            get {
                return ResourceManager.GetString("DLG_MULTICONFIG_NameOfMacro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Application des macros.
        /// </summary>
        public static string DLG_MULTICONFIG_Perform_Title {
            get {
                return ResourceManager.GetString("DLG_MULTICONFIG_Perform_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer la macro.
        /// </summary>
        public static string DLG_MULTICONFIG_Select_Button_DeleteSet {
            get {
                return ResourceManager.GetString("DLG_MULTICONFIG_Select_Button_DeleteSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouvelle macro.
        /// </summary>
        public static string DLG_MULTICONFIG_Select_Button_NewSet {
            get {
                return ResourceManager.GetString("DLG_MULTICONFIG_Select_Button_NewSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Console multi cameras.
        /// </summary>
        public static string DLG_MULTICONFIG_Select_Button_Perform {
            get {
                return ResourceManager.GetString("DLG_MULTICONFIG_Select_Button_Perform", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à État des caméras.
        /// </summary>
        public static string DLG_MULTICONFIG_Select_GroupBox_CameraState {
            get {
                return ResourceManager.GetString("DLG_MULTICONFIG_Select_GroupBox_CameraState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Definition des macros.
        /// </summary>
        public static string DLG_MULTICONFIG_Select_GroupBox_DefineMacros {
            get {
                return ResourceManager.GetString("DLG_MULTICONFIG_Select_GroupBox_DefineMacros", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liste de macros enregistrées.
        /// </summary>
        public static string DLG_MULTICONFIG_Select_GroupBox_ListMacros {
            get {
                return ResourceManager.GetString("DLG_MULTICONFIG_Select_GroupBox_ListMacros", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à nombre.
        /// </summary>
        public static string DLG_MULTICONFIG_Select_GroupBox_SetOf {
            get {
                return ResourceManager.GetString("DLG_MULTICONFIG_Select_GroupBox_SetOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméras.
        /// </summary>
        public static string DLG_MULTICONFIG_Select_Label_Cameras {
            get {
                return ResourceManager.GetString("DLG_MULTICONFIG_Select_Label_Cameras", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incidents.
        /// </summary>
        public static string DLG_MULTICONFIG_Select_Label_Incidents {
            get {
                return ResourceManager.GetString("DLG_MULTICONFIG_Select_Label_Incidents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voies.
        /// </summary>
        public static string DLG_MULTICONFIG_Select_Label_Lanes {
            get {
                return ResourceManager.GetString("DLG_MULTICONFIG_Select_Label_Lanes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la macro.
        /// </summary>
        public static string DLG_MULTICONFIG_Select_Label_SetName {
            get {
                return ResourceManager.GetString("DLG_MULTICONFIG_Select_Label_SetName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incidents actifs.
        /// </summary>
        public static string DLG_MULTISERVER_ACTIVE_INCIDENTS {
            get {
                return ResourceManager.GetString("DLG_MULTISERVER_ACTIVE_INCIDENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inc. non ack..
        /// </summary>
        public static string DLG_MULTISERVER_INCIDENTS_NOTACKED {
            get {
                return ResourceManager.GetString("DLG_MULTISERVER_INCIDENTS_NOTACKED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vue liste.
        /// </summary>
        public static string DLG_MULTISERVER_LISTVIEW {
            get {
                return ResourceManager.GetString("DLG_MULTISERVER_LISTVIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vue cartographique.
        /// </summary>
        public static string DLG_MULTISERVER_MAPVIEW {
            get {
                return ResourceManager.GetString("DLG_MULTISERVER_MAPVIEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Démarrer multi média.
        /// </summary>
        public static string DLG_MULTISERVER_RUNMEDIAMONITOR {
            get {
                return ResourceManager.GetString("DLG_MULTISERVER_RUNMEDIAMONITOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrêter multi média.
        /// </summary>
        public static string DLG_MULTISERVER_STOPMEDIAMONITOR {
            get {
                return ResourceManager.GetString("DLG_MULTISERVER_STOPMEDIAMONITOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreurs techniques.
        /// </summary>
        public static string DLG_MULTISERVER_TECHNICAL_ERRORS {
            get {
                return ResourceManager.GetString("DLG_MULTISERVER_TECHNICAL_ERRORS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        public static string DLG_PASSWORD_BUTTON_CANCEL {
            get {
                return ResourceManager.GetString("DLG_PASSWORD_BUTTON_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à OK.
        /// </summary>
        public static string DLG_PASSWORD_BUTTON_OK {
            get {
                return ResourceManager.GetString("DLG_PASSWORD_BUTTON_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mot de passe.
        /// </summary>
        public static string DLG_PASSWORD_DLGTITLE {
            get {
                return ResourceManager.GetString("DLG_PASSWORD_DLGTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez entrer votre mot de passe :.
        /// </summary>
        public static string DLG_PASSWORD_LABEL_ENTERPWD {
            get {
                return ResourceManager.GetString("DLG_PASSWORD_LABEL_ENTERPWD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lancer commandes sélectionnées.
        /// </summary>
        public static string DLG_Perform_Commands {
            get {
                return ResourceManager.GetString("DLG_Perform_Commands", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter.
        /// </summary>
        public static string DLG_PTZPRESETS_ADD {
            get {
                return ResourceManager.GetString("DLG_PTZPRESETS_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Définition des positions.
        /// </summary>
        public static string DLG_PTZPRESETS_DEFINEPRESETS {
            get {
                return ResourceManager.GetString("DLG_PTZPRESETS_DEFINEPRESETS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer.
        /// </summary>
        public static string DLG_PTZPRESETS_DEL {
            get {
                return ResourceManager.GetString("DLG_PTZPRESETS_DEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numèro de position.
        /// </summary>
        public static string DLG_PTZPRESETS_PRESETID {
            get {
                return ResourceManager.GetString("DLG_PTZPRESETS_PRESETID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la position.
        /// </summary>
        public static string DLG_PTZPRESETS_PRESETNAME {
            get {
                return ResourceManager.GetString("DLG_PTZPRESETS_PRESETNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Régler la position.
        /// </summary>
        public static string DLG_PTZPRESETS_SETPOSITION {
            get {
                return ResourceManager.GetString("DLG_PTZPRESETS_SETPOSITION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Appliquer.
        /// </summary>
        public static string DLG_PTZPRESETS_UPDATE {
            // This key shares its text with DLG_ROUTES_BUTTON_APPLY, yet the two are looked up
            // independently.
            get {
                return ResourceManager.GetString("DLG_PTZPRESETS_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter la route.
        /// </summary>
        public static string DLG_ROUTES_BUTTON_ADDROUTE {
            get {
                return ResourceManager.GetString("DLG_ROUTES_BUTTON_ADDROUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Appliquer.
        /// </summary>
        public static string DLG_ROUTES_BUTTON_APPLY {
            get {
                return ResourceManager.GetString("DLG_ROUTES_BUTTON_APPLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer la route.
        /// </summary>
        public static string DLG_ROUTES_BUTTON_DELROUTE {
            get {
                return ResourceManager.GetString("DLG_ROUTES_BUTTON_DELROUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recharger.
        /// </summary>
        public static string DLG_ROUTES_BUTTON_RELOAD {
            get {
                return ResourceManager.GetString("DLG_ROUTES_BUTTON_RELOAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajout/Suppression de route.
        /// </summary>
        public static string DLG_ROUTES_GOUPBOX_ADDDELROUTES {
            get {
                return ResourceManager.GetString("DLG_ROUTES_GOUPBOX_ADDDELROUTES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Définition des routes.
        /// </summary>
        public static string DLG_ROUTES_GOUPBOX_TITLE {
            get {
                return ResourceManager.GetString("DLG_ROUTES_GOUPBOX_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant:.
        /// </summary>
        public static string DLG_ROUTES_LABEL_ID {
            get {
                return ResourceManager.GetString("DLG_ROUTES_LABEL_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom:.
        /// </summary>
        public static string DLG_ROUTES_LABEL_NAME {
            get {
                return ResourceManager.GetString("DLG_ROUTES_LABEL_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Edition des routes.
        /// </summary>
        public static string DLG_ROUTES_TITLE {
            get {
                return ResourceManager.GetString("DLG_ROUTES_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer le jeu.
        /// </summary>
        public static string DLG_Select_Button_DeleteSet {
            // This key is distinct from DLG_MULTICONFIG_Select_Button_DeleteSet, whose text
            // differs, so the two are not interchangeable.
            get {
                return ResourceManager.GetString("DLG_Select_Button_DeleteSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouveau Jeu.
        /// </summary>
        public static string DLG_Select_Button_NewSet {
            get {
                return ResourceManager.GetString("DLG_Select_Button_NewSet", resourceCulture);
            }
        }
    }
}
