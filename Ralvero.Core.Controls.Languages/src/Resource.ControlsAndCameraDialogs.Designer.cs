namespace Ralvero.Core.Controls.Languages {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder.
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    public partial class Resource {

        /// <summary>
        ///   Recherche une chaîne localisée semblable à The camera incoherency : no camera found with the name &apos;{0}&apos;..
        /// </summary>
        public static string CMP_VEHLIST_ERROR_MISSINGCAMERA {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_ERROR_MISSINGCAMERA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The association to the filter &apos;{0}&apos; has not been found..
        /// </summary>
        public static string CMP_VEHLIST_ERROR_MISSINGCUSTOMFILTER {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_ERROR_MISSINGCUSTOMFILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The lane with the code &apos;{0}&apos; has not been found..
        /// </summary>
        public static string CMP_VEHLIST_ERROR_MISSINGLANE {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_ERROR_MISSINGLANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à There is a vehicle filter settings incoherency: the selected cameras are unknown..
        /// </summary>
        public static string CMP_VEHLIST_ERROR_MISSINGVEHICLEFILTERVALUES {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_ERROR_MISSINGVEHICLEFILTERVALUES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The type &apos;{0}&apos; has not been found..
        /// </summary>
        public static string CMP_VEHLIST_ERROR_MISSINGVEHICLETYPE {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_ERROR_MISSINGVEHICLETYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Populating the grid has failed.
        ///Verify that all the selected cameras have a defined GlobalKey..
        /// </summary>
        public static string CMP_VEHLIST_ERROR_POPULATEGRID {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_ERROR_POPULATEGRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Expand.
        /// </summary>
        public static string CMP_VEHLIST_EXPAND {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_EXPAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export the selected vehicle(s) to TEU#.
        /// </summary>
        public static string CMP_VEHLIST_EXPORTVEH {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_EXPORTVEH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facet&apos;s name.
        /// </summary>
        public static string CMP_VEHLIST_FACETNAME {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_FACETNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facet&apos;s value.
        /// </summary>
        public static string CMP_VEHLIST_FACETVALUE {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_FACETVALUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Filter SQL vehicles.
        /// </summary>
        public static string CMP_VEHLIST_FILTERSQLVEH {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_FILTERSQLVEH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lanes.
        /// </summary>
        public static string CMP_VEHLIST_LANES {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_LANES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Load the selected vehicle(s) to TEU#.
        /// </summary>
        public static string CMP_VEHLIST_LOADVEH {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_LOADVEH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à None.
        /// </summary>
        public static string CMP_VEHLIST_NONE {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Refresh.
        /// </summary>
        public static string CMP_VEHLIST_REFRESH {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_REFRESH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remove bookmark.
        /// </summary>
        public static string CMP_VEHLIST_REMOVEBOOKMARK {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_REMOVEBOOKMARK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remove the selected vehicle(s)?.
        /// </summary>
        public static string CMP_VEHLIST_RETRIEVEDATAPROGRESS {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_RETRIEVEDATAPROGRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Selected camera(s).
        /// </summary>
        public static string CMP_VEHLIST_SELECTEDCAMERAS {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_SELECTEDCAMERAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Selected lane(s).
        /// </summary>
        public static string CMP_VEHLIST_SELECTEDLANES {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_SELECTEDLANES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Selected vehicle(s).
        /// </summary>
        public static string CMP_VEHLIST_SELECTEDVEHICLES {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_SELECTEDVEHICLES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Selected type(s).
        /// </summary>
        public static string CMP_VEHLIST_SELECTEDVEHTYPES {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_SELECTEDVEHTYPES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Synchronize.
        /// </summary>
        public static string CMP_VEHLIST_SYNCVEH {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_SYNCVEH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à database.
        /// </summary>
        public static string CMP_VEHLIST_TOTAL_DATABASE {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_TOTAL_DATABASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  Vehicle types.
        /// </summary>
        public static string CMP_VEHLIST_TYPES {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_TYPES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unarchive incident events?.
        /// </summary>
        public static string CMP_VEHLIST_UNARCHIVEINC {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_UNARCHIVEINC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unarchive the selected vehicle(s)?.
        /// </summary>
        public static string CMP_VEHLIST_UNARCHIVEVEH {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_UNARCHIVEVEH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Update bookmark migh be quite long, continue ?.
        /// </summary>
        public static string CMP_VEHLIST_UPDATEBOOKMARK {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_UPDATEBOOKMARK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Use logical AND.
        /// </summary>
        public static string CMP_VEHLIST_USELOGICALAND {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_USELOGICALAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vehicle(s) displayed. {0}.
        /// </summary>
        public static string CMP_VEHLIST_VEH_DISPLAYED {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_VEH_DISPLAYED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vehicle List Case.
        /// </summary>
        public static string CMP_VEHLIST_VEHICLETHRESHOLD {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_VEHICLETHRESHOLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à You have pending changes on your facets.
        ///Continue anyway ?.
        /// </summary>
        public static string CMP_VEHLIST_WARNING_PENDINGCHANGES {
            get {
                return ResourceManager.GetString("CMP_VEHLIST_WARNING_PENDINGCHANGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connected to server {0}.
        /// </summary>
        public static string CTRL_GLOBALINFOPANEL_CONNECTED_SRV {
            get {
                return ResourceManager.GetString("CTRL_GLOBALINFOPANEL_CONNECTED_SRV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à event to process(es).
        /// </summary>
        public static string CTRL_GLOBALINFOPANEL_EVTTOPROCESS {
            get {
                return ResourceManager.GetString("CTRL_GLOBALINFOPANEL_EVTTOPROCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à License file: {0}.
        /// </summary>
        public static string CTRL_GLOBALINFOPANEL_LICENSE_SRV {
            get {
                return ResourceManager.GetString("CTRL_GLOBALINFOPANEL_LICENSE_SRV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à event).
        /// </summary>
        public static string CTRL_GLOBALINFOPANEL_OTHEREVENT {
            get {
                return ResourceManager.GetString("CTRL_GLOBALINFOPANEL_OTHEREVENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à event).
        /// </summary>
        public static string CTRL_GLOBALINFOPANEL_OTHEREVENTS {
            get {
                return ResourceManager.GetString("CTRL_GLOBALINFOPANEL_OTHEREVENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à priority event).
        /// </summary>
        public static string CTRL_GLOBALINFOPANEL_PRIORITYEVENT {
            get {
                return ResourceManager.GetString("CTRL_GLOBALINFOPANEL_PRIORITYEVENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à priority events).
        /// </summary>
        public static string CTRL_GLOBALINFOPANEL_PRIORITYEVENTS {
            get {
                return ResourceManager.GetString("CTRL_GLOBALINFOPANEL_PRIORITYEVENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Redundant server {0}.
        /// </summary>
        public static string CTRL_GLOBALINFOPANEL_REDUNDANT_SRV {
            get {
                return ResourceManager.GetString("CTRL_GLOBALINFOPANEL_REDUNDANT_SRV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Server: {0}.
        /// </summary>
        public static string CTRL_GLOBALINFOPANEL_SRV_DATETIME {
            get {
                return ResourceManager.GetString("CTRL_GLOBALINFOPANEL_SRV_DATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client (station): {0}.
        /// </summary>
        public static string CTRL_GLOBALINFOPANEL_WKS_DATETIME {
            get {
                return ResourceManager.GetString("CTRL_GLOBALINFOPANEL_WKS_DATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ATTENTION!!! Synchronization error or lost beetween Client and Server.
        ///Please synchronize server.
        /// </summary>
        public static string CTRL_GLOBALINFOPANEL_WKS_SYNCERR {
            get {
                return ResourceManager.GetString("CTRL_GLOBALINFOPANEL_WKS_SYNCERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add a preposition.
        /// </summary>
        public static string CTRL_LIVE_PTZ_PRESET_ADD {
            get {
                return ResourceManager.GetString("CTRL_LIVE_PTZ_PRESET_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Preset deletion.
        /// </summary>
        public static string CTRL_LIVE_PTZ_PRESET_DEL {
            get {
                return ResourceManager.GetString("CTRL_LIVE_PTZ_PRESET_DEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Preset go to.
        /// </summary>
        public static string CTRL_LIVE_PTZ_PRESET_GOTO {
            get {
                return ResourceManager.GetString("CTRL_LIVE_PTZ_PRESET_GOTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modif. of a preposition.
        /// </summary>
        public static string CTRL_LIVE_PTZ_PRESET_SET {
            get {
                return ResourceManager.GetString("CTRL_LIVE_PTZ_PRESET_SET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Zoom in.
        /// </summary>
        public static string CTRL_LIVE_TELE_ENTER {
            get {
                return ResourceManager.GetString("CTRL_LIVE_TELE_ENTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Overview. Mode Zoom OUT.
        /// </summary>
        public static string CTRL_LIVE_TELE_ENTERMODE {
            get {
                return ResourceManager.GetString("CTRL_LIVE_TELE_ENTERMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Zoom out.
        /// </summary>
        public static string CTRL_LIVE_TELE_RETURN {
            get {
                return ResourceManager.GetString("CTRL_LIVE_TELE_RETURN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Forced joystick action on the selected panel.
        /// </summary>
        public static string CTRL_MATRIXPANEL_AFFECTJOYSTICK {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_AFFECTJOYSTICK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No videos selected..
        /// </summary>
        public static string CTRL_MATRIXPANEL_AFFECTJOYSTICK1 {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_AFFECTJOYSTICK1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Play a favorite video wall.
        /// </summary>
        public static string CTRL_MATRIXPANEL_BUTTON_FAVORITE_TOOLTIP {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_BUTTON_FAVORITE_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No video selected..
        /// </summary>
        public static string CTRL_MATRIXPANEL_BUTTON_FAVORITE_TOOLTIP1 {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_BUTTON_FAVORITE_TOOLTIP1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remove all videos from selected panel.
        /// </summary>
        public static string CTRL_MATRIXPANEL_CLEAR_WALL {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_CLEAR_WALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modify.
        /// </summary>
        public static string CTRL_MATRIXPANEL_CONFIGURATION {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_CONFIGURATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No video available.
        /// </summary>
        public static string CTRL_MATRIXPANEL_CONFIGURATION1 {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_CONFIGURATION1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Play a favorite video wall.
        /// </summary>
        public static string CTRL_MATRIXPANEL_LOAD_FAVORITE_WALL {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_LOAD_FAVORITE_WALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No favorite video wall.
        ///You can add a video wall into your favorites.
        ///Click on the plus button to add your current video wall..
        /// </summary>
        public static string CTRL_MATRIXPANEL_LOAD_FAVORITE_WALL1 {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_LOAD_FAVORITE_WALL1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stop the cycle playing.
        /// </summary>
        public static string CTRL_MATRIXPANEL_PAUSECYCLE {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_PAUSECYCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Manual play a wall live.
        /// </summary>
        public static string CTRL_MATRIXPANEL_PAUSELIVE {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_PAUSELIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Start the cycle playing.
        /// </summary>
        public static string CTRL_MATRIXPANEL_PLAYCYCLE {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_PLAYCYCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No matrix selected.
        ///Please select a matrix to play..
        /// </summary>
        public static string CTRL_MATRIXPANEL_PLAYCYCLE1 {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_PLAYCYCLE1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inverse the cycle order.
        /// </summary>
        public static string CTRL_MATRIXPANEL_PLAYINVCYCLE {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_PLAYINVCYCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Manual play a wall live.
        /// </summary>
        public static string CTRL_MATRIXPANEL_PLAYLIVE {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_PLAYLIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Goto the first page of the cycle.
        /// </summary>
        public static string CTRL_MATRIXPANEL_RESETCYCLE {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_RESETCYCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Save as a new favorite video wall.
        ///It&apos;s possible to modify its name after.
        /// </summary>
        public static string CTRL_MATRIXPANEL_SAVE_FAVORITE_WALL {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_SAVE_FAVORITE_WALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Step back to the previous page of the cycle.
        /// </summary>
        public static string CTRL_MATRIXPANEL_STEPNEGCYCLE {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_STEPNEGCYCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Step forward to the next page of the cycle.
        /// </summary>
        public static string CTRL_MATRIXPANEL_STEPPOSCYCLE {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_STEPPOSCYCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remove all videos from the panel.
        /// </summary>
        public static string CTRL_MATRIXPANEL_SWITCHTOBLACK {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_SWITCHTOBLACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Activate or deactivate to activate the times panelcycles.
        /// </summary>
        public static string CTRL_MATRIXPANEL_SWITCHTOCYCLE {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_SWITCHTOCYCLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Disengage joystick from the selected panel.
        /// </summary>
        public static string CTRL_MATRIXPANEL_UNAFFECTJOYSTICK {
            get {
                return ResourceManager.GetString("CTRL_MATRIXPANEL_UNAFFECTJOYSTICK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add all Items to the selection list.
        /// </summary>
        public static string CTRL_SELECTEDLIST_ADDALL {
            get {
                return ResourceManager.GetString("CTRL_SELECTEDLIST_ADDALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add selected items to the selection list.
        /// </summary>
        public static string CTRL_SELECTEDLIST_ADDONE {
            get {
                return ResourceManager.GetString("CTRL_SELECTEDLIST_ADDONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Move the selected item down.
        /// </summary>
        public static string CTRL_SELECTEDLIST_DOWN {
            get {
                return ResourceManager.GetString("CTRL_SELECTEDLIST_DOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remove all items from the selection list.
        /// </summary>
        public static string CTRL_SELECTEDLIST_REMOVEALL {
            get {
                return ResourceManager.GetString("CTRL_SELECTEDLIST_REMOVEALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remove selected items from the selection list.
        /// </summary>
        public static string CTRL_SELECTEDLIST_REMOVEONE {
            get {
                return ResourceManager.GetString("CTRL_SELECTEDLIST_REMOVEONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Move the selected item up.
        /// </summary>
        public static string CTRL_SELECTEDLIST_UP {
            get {
                return ResourceManager.GetString("CTRL_SELECTEDLIST_UP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dense.
        /// </summary>
        public static string DenseLink {
            get {
                return ResourceManager.GetString("DenseLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cameras list.
        /// </summary>
        public static string DLG_ADDCAMERAS_CAMERALIST {
            get {
                return ResourceManager.GetString("DLG_ADDCAMERAS_CAMERALIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cancel.
        /// </summary>
        public static string DLG_ADDCAMERAS_CANCEL {
            get {
                return ResourceManager.GetString("DLG_ADDCAMERAS_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Column.
        /// </summary>
        public static string DLG_ADDCAMERAS_COLUMN {
            get {
                return ResourceManager.GetString("DLG_ADDCAMERAS_COLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Destination&apos;s infos.
        /// </summary>
        public static string DLG_ADDCAMERAS_DESTINATION {
            get {
                return ResourceManager.GetString("DLG_ADDCAMERAS_DESTINATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Display name.
        /// </summary>
        public static string DLG_ADDCAMERAS_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DLG_ADDCAMERAS_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Line.
        /// </summary>
        public static string DLG_ADDCAMERAS_LINE {
            get {
                return ResourceManager.GetString("DLG_ADDCAMERAS_LINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ok.
        /// </summary>
        public static string DLG_ADDCAMERAS_OK {
            get {
                return ResourceManager.GetString("DLG_ADDCAMERAS_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Parent panel.
        /// </summary>
        public static string DLG_ADDCAMERAS_PARENTPANEL {
            get {
                return ResourceManager.GetString("DLG_ADDCAMERAS_PARENTPANEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Available routes.
        /// </summary>
        public static string DLG_ADDCAMERAS_ROUTELIST {
            get {
                return ResourceManager.GetString("DLG_ADDCAMERAS_ROUTELIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Size.
        /// </summary>
        public static string DLG_ADDCAMERAS_SIZE {
            get {
                return ResourceManager.GetString("DLG_ADDCAMERAS_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Large.
        /// </summary>
        public static string DLG_ADDCAMERAS_SIZELARGE {
            get {
                return ResourceManager.GetString("DLG_ADDCAMERAS_SIZELARGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Medium.
        /// </summary>
        public static string DLG_ADDCAMERAS_SIZEMEDIUM {
            get {
                return ResourceManager.GetString("DLG_ADDCAMERAS_SIZEMEDIUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Small.
        /// </summary>
        public static string DLG_ADDCAMERAS_SIZESMALL {
            get {
                return ResourceManager.GetString("DLG_ADDCAMERAS_SIZESMALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Source&apos;s infos.
        /// </summary>
        public static string DLG_ADDCAMERAS_SOURCE {
            get {
                return ResourceManager.GetString("DLG_ADDCAMERAS_SOURCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cancel.
        /// </summary>
        public static string DLG_ADDEQUIPMENT_CANCEL {
            get {
                return ResourceManager.GetString("DLG_ADDEQUIPMENT_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Column.
        /// </summary>
        public static string DLG_ADDEQUIPMENT_COLUMN {
            get {
                return ResourceManager.GetString("DLG_ADDEQUIPMENT_COLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Destination&apos;s infos.
        /// </summary>
        public static string DLG_ADDEQUIPMENT_DESTINATION {
            get {
                return ResourceManager.GetString("DLG_ADDEQUIPMENT_DESTINATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Display name.
        /// </summary>
        public static string DLG_ADDEQUIPMENT_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DLG_ADDEQUIPMENT_DISPLAYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Equipment list.
        /// </summary>
        public static string DLG_ADDEQUIPMENT_EQUIPLIST {
            get {
                return ResourceManager.GetString("DLG_ADDEQUIPMENT_EQUIPLIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Line.
        /// </summary>
        public static string DLG_ADDEQUIPMENT_LINE {
            get {
                return ResourceManager.GetString("DLG_ADDEQUIPMENT_LINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ok.
        /// </summary>
        public static string DLG_ADDEQUIPMENT_OK {
            get {
                return ResourceManager.GetString("DLG_ADDEQUIPMENT_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Parent panel.
        /// </summary>
        public static string DLG_ADDEQUIPMENT_PARENTPANEL {
            get {
                return ResourceManager.GetString("DLG_ADDEQUIPMENT_PARENTPANEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Size.
        /// </summary>
        public static string DLG_ADDEQUIPMENT_SIZE {
            get {
                return ResourceManager.GetString("DLG_ADDEQUIPMENT_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Large.
        /// </summary>
        public static string DLG_ADDEQUIPMENT_SIZELARGE {
            get {
                return ResourceManager.GetString("DLG_ADDEQUIPMENT_SIZELARGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Medium.
        /// </summary>
        public static string DLG_ADDEQUIPMENT_SIZEMEDIUM {
            get {
                return ResourceManager.GetString("DLG_ADDEQUIPMENT_SIZEMEDIUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Small.
        /// </summary>
        public static string DLG_ADDEQUIPMENT_SIZESMALL {
            get {
                return ResourceManager.GetString("DLG_ADDEQUIPMENT_SIZESMALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Source&apos;s infos.
        /// </summary>
        public static string DLG_ADDEQUIPMENT_SOURCE {
            get {
                return ResourceManager.GetString("DLG_ADDEQUIPMENT_SOURCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add route(s).
        /// </summary>
        public static string DLG_CAMERAREF_ADDROUTE {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_ADDROUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Available cameras.
        /// </summary>
        public static string DLG_CAMERAREF_AVAILABLECAMERAS {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_AVAILABLECAMERAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Camera(s) properties.
        /// </summary>
        public static string DLG_CAMERAREF_CAMERAPROPERTIES {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_CAMERAPROPERTIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Selected camera(s).
        /// </summary>
        public static string DLG_CAMERAREF_CAMERASELECTION {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_CAMERASELECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Camera(s) to update.
        /// </summary>
        public static string DLG_CAMERAREF_CAMERATOUPDATE {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_CAMERATOUPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cancel.
        /// </summary>
        public static string DLG_CAMERAREF_CANCEL {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incoherent software configuration:
        ///The route is assigned to one or more equipements..
        /// </summary>
        public static string DLG_CAMERAREF_ERROR_ASSIGNEDROUTE {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_ERROR_ASSIGNEDROUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incoherent software configuration:
        ///The camera &quot;{0}&quot; of route &quot;{1}&quot; does not exist..
        /// </summary>
        public static string DLG_CAMERAREF_ERROR_CAMERANOTEXIST {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_ERROR_CAMERANOTEXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Duplicate RefKey in camera&apos;s definition.
        ///Please, change the RefKey to proceed..
        /// </summary>
        public static string DLG_CAMERAREF_ERROR_DUPLICATEREFKEY {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_ERROR_DUPLICATEREFKEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incoherent software configuration:
        ///The filter &quot;{0}&quot; of route &quot;{1}&quot; does not exist..
        /// </summary>
        public static string DLG_CAMERAREF_ERROR_FILTERNOTEXIST {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_ERROR_FILTERNOTEXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The RefKey MUST be an integer value..
        /// </summary>
        public static string DLG_CAMERAREF_ERROR_INTEGERONLY {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_ERROR_INTEGERONLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The RefKey value is invalid: it must be an integer..
        /// </summary>
        public static string DLG_CAMERAREF_ERROR_INVALIDREFKEYNAME {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_ERROR_INVALIDREFKEYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The metric point value is invalid: system requires a value between 0.0 and 1.0=100%..
        /// </summary>
        public static string DLG_CAMERAREF_ERROR_METRICPOINT {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_ERROR_METRICPOINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Navigation works only when routes have 2 cameras or more.
        ///Please, use &quot;Select&quot; link for routes containing only one camera..
        /// </summary>
        public static string DLG_CAMERAREF_ERROR_NEXTPREVONROUTE {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_ERROR_NEXTPREVONROUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A camera have to be selected to add a route..
        /// </summary>
        public static string DLG_CAMERAREF_ERROR_NOCAMERASELECTED {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_ERROR_NOCAMERASELECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The Route needs a destination name to be added..
        /// </summary>
        public static string DLG_CAMERAREF_ERROR_NOROUTENAME {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_ERROR_NOROUTENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à This route contains only one camera, please, use menu &quot;Camera Selection&quot; to switch it..
        /// </summary>
        public static string DLG_CAMERAREF_ERROR_ONECAMERAROUTE {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_ERROR_ONECAMERAROUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Export to TXT format.
        /// </summary>
        public static string DLG_CAMERAREF_EXPORT {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_EXPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facets.
        /// </summary>
        public static string DLG_CAMERAREF_FACET {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_FACET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facet&apos;s name.
        /// </summary>
        public static string DLG_CAMERAREF_FACETNAME {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_FACETNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Import from TXT format.
        /// </summary>
        public static string DLG_CAMERAREF_IMPORT {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_IMPORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Automatic.
        /// </summary>
        public static string DLG_CAMERAREF_MPAUTOMATIC {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_MPAUTOMATIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Metric point mode.
        /// </summary>
        public static string DLG_CAMERAREF_MPMODE {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_MPMODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Automatic.
        /// </summary>
        public static string DLG_CAMERAREF_MPMODEAUTO {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_MPMODEAUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Manual.
        /// </summary>
        public static string DLG_CAMERAREF_MPMODEMANUAL {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_MPMODEMANUAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No filter.
        /// </summary>
        public static string DLG_CAMERAREF_NOFILTER {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_NOFILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ok.
        /// </summary>
        public static string DLG_CAMERAREF_OK {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valid orientation (*).
        /// </summary>
        public static string DLG_CAMERAREF_ORIENTATION {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_ORIENTATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Negative orientation.
        /// </summary>
        public static string DLG_CAMERAREF_ORIENTATIONNEGATIVE {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_ORIENTATIONNEGATIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Positive orientation.
        /// </summary>
        public static string DLG_CAMERAREF_ORIENTATIONPOSITIVE {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_ORIENTATIONPOSITIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Properties to set.
        /// </summary>
        public static string DLG_CAMERAREF_PROPERTIESTOSET {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_PROPERTIESTOSET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Route properties (infos).
        /// </summary>
        public static string DLG_CAMERAREF_ROUTEPROPERTIES {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_ROUTEPROPERTIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Set new facet.
        /// </summary>
        public static string DLG_CAMERAREF_SETFACET {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_SETFACET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Set referential.
        /// </summary>
        public static string DLG_CAMERAREF_SETREFERENTIAL {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_SETREFERENTIAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Display only cameras with route.
        /// </summary>
        public static string DLG_CAMERAREF_SHOWONLYWITHROUTE {
            get {
                return ResourceManager.GetString("DLG_CAMERAREF_SHOWONLYWITHROUTE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add lost threshold.
        /// </summary>
        public static string DLG_CFGMEASUREMENTS_BUTTON_ADDLOSTHRESHOLD {
            get {
                return ResourceManager.GetString("DLG_CFGMEASUREMENTS_BUTTON_ADDLOSTHRESHOLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Removes selected lost threshold.
        /// </summary>
        public static string DLG_CFGMEASUREMENTS_BUTTON_DELLOSTHRESHOLD {
            get {
                return ResourceManager.GetString("DLG_CFGMEASUREMENTS_BUTTON_DELLOSTHRESHOLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lost tracking thresholds.
        /// </summary>
        public static string DLG_CFGMEASUREMENTS_GROUPBOX_LOSTHRESHOLDS {
            get {
                return ResourceManager.GetString("DLG_CFGMEASUREMENTS_GROUPBOX_LOSTHRESHOLDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Available measurements.
        /// </summary>
        public static string DLG_CFGMEASUREMENTS_GROUPBOX_MEASUREMENTS {
            get {
                return ResourceManager.GetString("DLG_CFGMEASUREMENTS_GROUPBOX_MEASUREMENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Available.
        /// </summary>
        public static string DLG_CFGMEASUREMENTS_LABEL_AVAILABLE {
            get {
                return ResourceManager.GetString("DLG_CFGMEASUREMENTS_LABEL_AVAILABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à GroupID.
        /// </summary>
        public static string DLG_CFGMEASUREMENTS_LABEL_GROUPID {
            get {
                return ResourceManager.GetString("DLG_CFGMEASUREMENTS_LABEL_GROUPID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Selected.
        /// </summary>
        public static string DLG_CFGMEASUREMENTS_LABEL_SELECTED {
            get {
                return ResourceManager.GetString("DLG_CFGMEASUREMENTS_LABEL_SELECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Measurements.
        /// </summary>
        public static string DLG_CFGMEASUREMENTS_TITLE {
            get {
                return ResourceManager.GetString("DLG_CFGMEASUREMENTS_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Your changes are not written back to permanent store, i.e. any change will be lost. Do you want to abort the change request?.
        /// </summary>
        public static string DLG_CFGMEDIACONFIG_ABORT_CHANGES {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_ABORT_CHANGES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tracking Service Options.
        /// </summary>
        public static string DLG_CFGMEDIACONFIG_AID_PARAMETERS {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_AID_PARAMETERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Camera Auto-Adjacency.
        /// </summary>
        public static string DLG_CFGMEDIACONFIG_AUTO_ADJACENCIES {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_AUTO_ADJACENCIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Camera Parameters.
        /// </summary>
        public static string DLG_CFGMEDIACONFIG_CAMERA_PARAMETERS {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_CAMERA_PARAMETERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lanes &amp; Camera Resources.
        /// </summary>
        public static string DLG_CFGMEDIACONFIG_GEOMETRY {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_GEOMETRY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Camera Geometry Library.
        /// </summary>
        public static string DLG_CFGMEDIACONFIG_GEOMETRY_PARAMETERS {
            get {
                return ResourceManager.GetString("DLG_CFGMEDIACONFIG_GEOMETRY_PARAMETERS", resourceCulture);
            }
        }
    }
}
