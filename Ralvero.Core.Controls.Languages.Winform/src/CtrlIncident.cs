/*
 * Supplies localized display text for an incident control. Each public method returns the string
 * stored under one fixed WIN_CTRLINCIDENT_ key in the ResourceManager handed to the constructor.
 * No method caches or formats its result, so every call is a fresh GetString lookup that follows
 * the calling thread's CurrentUICulture. A key missing from every culture in the fallback chain
 * yields null rather than an exception. The only state is that manager, set once at construction
 * and shared by all getters.
 */
namespace Ralvero.Core.Controls.Languages.Winform
{
    public class CtrlIncident
    {
        /// <summary>
        /// Written only by the constructor and read by every getter, so all lookups for the life of
        /// the instance go through the same manager.
        /// </summary>
        private readonly System.Resources.ResourceManager _rm;

        /// <summary>
        /// The argument is stored without a null check, so a null manager only surfaces when the
        /// first getter dereferences it and throws NullReferenceException.
        /// </summary>
        public CtrlIncident(System.Resources.ResourceManager rm) { _rm = rm; }

        /// <summary>
        /// Every getter follows this pattern: a literal key, no arguments, and the raw resource
        /// value returned, which can be null when the key is absent in all cultures, so callers
        /// assigning it to a control's Text should allow for that.
        /// </summary>
        public string GetString_Selected() { return _rm.GetString("WIN_CTRLINCIDENT_SELECTED"); }
        public string GetString_NumberIncident() { return _rm.GetString("WIN_CTRLINCIDENT_NUMINCIDENT"); }
        public string GetString_Filter() { return _rm.GetString("WIN_CTRLINCIDENT_FILTER"); }
        public string GetString_Refresh() { return _rm.GetString("WIN_CTRLINCIDENT_REFRESH"); }
        public string GetString_Cameras() { return _rm.GetString("WIN_CTRLINCIDENT_CAMERAS"); }
        public string GetString_Lanes() { return _rm.GetString("WIN_CTRLINCIDENT_LANES"); }
        public string GetString_Types() { return _rm.GetString("WIN_CTRLINCIDENT_TYPES"); }
        public string GetString_SelectedCameras() { return _rm.GetString("WIN_CTRLINCIDENT_SELECTEDCAMERAS"); }
        public string GetString_SelectedLanes() { return _rm.GetString("WIN_CTRLINCIDENT_SELECTEDLANES"); }
        public string GetString_SelectedTypes() { return _rm.GetString("WIN_CTRLINCIDENT_SELECTEDTYPES"); }
        public string GetString_None() { return _rm.GetString("WIN_CTRLINCIDENT_NONE"); }
        /// <summary>
        /// The method name says FormBookmark but the key is plain WIN_CTRLINCIDENT_BOOKMARK, so
        /// renaming either the method or the resource entry alone breaks the pairing.
        /// </summary>
        public string GetString_FormBookmark() { return _rm.GetString("WIN_CTRLINCIDENT_BOOKMARK"); }
        public string GetString_AddFilter() { return _rm.GetString("WIN_CTRLINCIDENT_ADDFILTER"); }
        public string GetString_AddBookmark() { return _rm.GetString("WIN_CTRLINCIDENT_ADDBOOKMARK"); }
        public string GetString_RemoveBookmark() { return _rm.GetString("WIN_CTRLINCIDENT_REMOVEBOOKMARK"); }
        public string GetString_UpdateBookmark() { return _rm.GetString("WIN_CTRLINCIDENT_UPDATEBOOKMARK"); }
        public string GetString_FacetName() { return _rm.GetString("WIN_CTRLINCIDENT_FACETNAME"); }
        public string GetString_FacetValue() { return _rm.GetString("WIN_CTRLINCIDENT_FACETVALUE"); }
        public string GetString_SelectedIncidents() { return _rm.GetString("WIN_CTRLINCIDENT_SELECTEDINCIDENTS"); }
        public string GetString_EnableFilter() { return _rm.GetString("WIN_CTRLINCIDENT_ENABLEFILTER"); }
        public string GetString_UseLogicalAnd() { return _rm.GetString("WIN_CTRLINCIDENT_USELOGICALAND"); }
        public string GetString_CustomFilter() { return _rm.GetString("WIN_CTRLINCIDENT_CUSTOMFILTER"); }
        public string GetString_EnableAdvanceFilter() { return _rm.GetString("WIN_CTRLINCIDENT_ENABLEADVANCEFILTER"); }
        public string GetString_Expand() { return _rm.GetString("WIN_CTRLINCIDENT_EXPAND"); }
        public string GetString_Collapse() { return _rm.GetString("WIN_CTRLINCIDENT_COLLAPSE"); }
        /// <summary>
        /// Feature-button captions use the BTN_FEATURE key family, and the key text is what must
        /// exist in the resource files. For example, Archive reads FEATUREARCHIVED and
        /// AprroveIncident reads FEATUREAPRROVE.
        /// </summary>
        public string GetString_FeatureButton_Ack() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FEATUREACK"); }
        public string GetString_FeatureButton_SimpleAck() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FEATURESIMPLEACK"); }
        public string GetString_FeatureButton_AckAll() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FEATUREACKALL"); }
        public string GetString_FeatureButton_Export() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FEATUREEXPORT"); }
        public string GetString_FeatureButton_Filter() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FEATUREFILTER"); }
        public string GetString_FeatureButton_Archive() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FEATUREARCHIVED"); }
        public string GetString_FeatureButton_Unarchive() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FEATUREUNARCHIVED"); }
        public string GetString_FeatureButton_AprroveIncident() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FEATUREAPRROVE"); }
        public string GetString_FeatureButton_DisapproveIncident() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FEATUREDISAPPROVE"); }
        public string GetString_FeatureButton_EndAlarm() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FEATUREENDALARM"); }
        public string GetString_FeatureButton_BlackScreen() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FEATUREBLACKSCREEN"); }
        public string GetString_FeatureButton_ReportIncident() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FEATUREREPORT"); }
        /// <summary>
        /// Filter-button captions come in pairs. Each of the eleven BTN_FILTER keys from User
        /// through Infringement has a matching BTN_HIDEFILTER key further down, so keeping the
        /// pairing means adding both keys and both getters together.
        /// </summary>
        public string GetString_FilterButton_User() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FILTERUSER"); }
        public string GetString_FilterButton_Traffic() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FILTERTRAFFIC"); }
        public string GetString_FilterButton_External() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FILTEREXTERNAL"); }
        public string GetString_FilterButton_NotAcked() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FILTERNOTACKED"); }
        public string GetString_FilterButton_FalseAlarm() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FILTERFALSEALARM"); }
        public string GetString_FilterButton_Acked() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FILTERACKED"); }
        public string GetString_FilterButton_Finished() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FILTERFINISHED"); }
        public string GetString_FilterButton_Ongoing() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FILTERONGOING"); }
        public string GetString_FilterButton_Technical() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FILTERTECHNICAL"); }
        public string GetString_FilterButton_Functional() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FILTERFUNCTIONAL"); }
        public string GetString_FilterButton_Infringement() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_FILTERINFRINGEMENT"); }
        /// <summary>
        /// The hide variants mirror the filter list above in the same order, and each key differs
        /// only by the HIDE prefix. For example, BTN_FILTERUSER becomes BTN_HIDEFILTERUSER.
        /// </summary>
        public string GetString_FilterButton_HideUser() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERUSER"); }
        public string GetString_FilterButton_HideTraffic() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERTRAFFIC"); }
        public string GetString_FilterButton_HideExternal() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTEREXTERNAL"); }
        public string GetString_FilterButton_HideNotAcked() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERNOTACKED"); }
        public string GetString_FilterButton_HideFalseAlarm() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERFALSEALARM"); }
        public string GetString_FilterButton_HideAcked() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERACKED"); }
        public string GetString_FilterButton_HideFinished() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERFINISHED"); }
        public string GetString_FilterButton_HideOngoing() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERONGOING"); }
        public string GetString_FilterButton_HideTechnical() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERTECHNICAL"); }
        public string GetString_FilterButton_HideFunctional() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERFUNCTIONAL"); }
        public string GetString_FilterButton_HideInfringement() { return _rm.GetString("WIN_CTRLINCIDENT_BTN_HIDEFILTERINFRINGEMENT"); }
        public string GetString_ManualEndInc() { return _rm.GetString("WIN_CTRLINCIDENT_MANUALENDINC"); }
        public string GetString_Threshold() { return _rm.GetString("WIN_CTRLINCIDENT_THRESHOLD"); }
        public string GetString_CancelRetrieve() { return _rm.GetString("WIN_CTRLINCIDENT_CANCELRETRIEVE"); }
        /// <summary>
        /// The text is returned unformatted, so if the resource holds placeholders for progress
        /// values, the caller must apply string.Format itself.
        /// </summary>
        public string GetString_RetrieveDataProgress() { return _rm.GetString("WIN_CTRLINCIDENT_RETRIEVEDATAPROGRESS"); }
        /// <summary>
        /// Error keys carry an ERROR_ segment. Each is a separate lookup, so a culture that lacks
        /// one message falls back on its own, independently of the others.
        /// </summary>
        public string GetString_ErrorMissingCamera() { return _rm.GetString("WIN_CTRLINCIDENT_ERROR_MISSINGCAMERA"); }
        public string GetString_ErrorMissingLane() { return _rm.GetString("WIN_CTRLINCIDENT_ERROR_MISSINGLANE"); }
        /// <summary>
        /// Reads the ERROR_MISSINGINCIDENTTYPE key, so the text shown is whatever that key holds,
        /// whatever the method name says.
        /// </summary>
        public string GetString_ErrorMissingVehicleType() { return _rm.GetString("WIN_CTRLINCIDENT_ERROR_MISSINGINCIDENTTYPE"); }
        public string GetString_ErrorMissingCustomFilter() { return _rm.GetString("WIN_CTRLINCIDENT_ERROR_MISSINGCUSTOMFILTER"); }
        /// <summary>
        /// This key uses a WARNING_ segment although it sits among the error keys, so a search for
        /// ERROR_ keys in the resource files will not find it.
        /// </summary>
        public string GetString_WarningPendingChanges() { return _rm.GetString("WIN_CTRLINCIDENT_WARNING_PENDINGCHANGES"); }
        public string GetString_ErrorPopulateGrid() { return _rm.GetString("WIN_CTRLINCIDENT_ERROR_POPULATEGRID"); }
        /// <summary>
        /// The key repeats ERROR after the segment, giving ERROR_ERRORRESOURCES, and it must be
        /// spelled that way in every resource file.
        /// </summary>
        public string GetString_ErrorResources() { return _rm.GetString("WIN_CTRLINCIDENT_ERROR_ERRORRESOURCES"); }
        /// <summary>
        /// None of the getters validates or trims, so whitespace or placeholders in the resource
        /// entry reach the caller exactly as stored.
        /// </summary>
        public string GetString_ErrorBookmarkNameExist() { return _rm.GetString("WIN_CTRLINCIDENT_ERROR_BOOKMARKNAMEEXIST"); }
    }
}
