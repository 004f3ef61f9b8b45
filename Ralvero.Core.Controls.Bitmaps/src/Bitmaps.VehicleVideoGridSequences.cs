/*
 * Maps each button image that the UI controls need to one image resource. Every method takes no
 * arguments, reads exactly one property of a nested Resources class and returns it as a
 * System.Drawing Bitmap, with no branching, caching or computation. Methods are grouped into
 * nested static classes named after the control that uses them. In all groups but CtrlVehicle,
 * every getter reads from the Resources class of the same name. Nothing here holds state or
 * depends on call order, so any getter can be called at any time. Getter suffixes none, Over and
 * Disabled correspond to resource suffixes _norm, _over and _disabled.
 */
using System.Drawing;

namespace Ralvero.Core.Controls.Bitmaps {
    
    public partial class Bitmaps {

        // Add a new get bitmap method for each button bitmap.
        // With button three state (norm, over, disabled), you will create three method bitmap
    
        public static partial class CtrlPanel {
            
        
            /// <summary>
            /// Only the Save button in this group has all three looks. The camera fluid image and
            /// the two state images each have a single normal getter, so a control using them has
            /// no distinct hover or disabled image from this class.
            /// </summary>
            public static Bitmap GetBmpCameraFluid() {
                // The getter is named CameraFluid but the resource is fluid_norm, so search by the
                // resource name when replacing this image.
                return Resources.CtrlPanel.fluid_norm;
            }
        
                
            /// <summary>
            /// Active and inactive are two separate images rather than one image with states. A
            /// control that shows an on or off condition picks between GetBmpStateActive and
            /// GetBmpStateInactive itself.
            /// </summary>
            public static Bitmap GetBmpStateActive() {
                return Resources.CtrlPanel.stateActive_norm;
            }
        
                
            public static Bitmap GetBmpStateInactive() {
                return Resources.CtrlPanel.stateInactive_norm;
            }

            /// <summary>
            /// Reads Resources.CtrlPanel.SaveFile_norm. CtrlVehicle.GetBmpSaveFile reads
            /// Resources.CtrlVehicle.Save_norm and CtrlSequences.GetBmpSaveFile reads
            /// Resources.CtrlSequences.SaveFile_norm. Getters with similar names in different
            /// classes return different resources, so the containing class decides which image a
            /// button shows.
            /// </summary>
            public static Bitmap GetBmpSave()
            {
                return Resources.CtrlPanel.SaveFile_norm;
            }

            public static Bitmap GetBmpSaveOver()
            {
                return Resources.CtrlPanel.SaveFile_over;
            }

            public static Bitmap GetBmpSaveDisabled()
            {
                return Resources.CtrlPanel.SaveFile_disabled;
            }
        }

        /// <summary>
        /// Provides Add and Remove buttons, each with disabled, normal and hover getters, with the
        /// disabled getter listed first. The images are chevrons rather than plus or minus signs,
        /// so changing the arrow drawn on a button means changing the resource read here, not the
        /// getter name.
        /// </summary>
        public static class CtrlSlaveRecord {


            /// <summary>
            /// Add maps to the left chevron set: LeftChevron_disabled, LeftChevron_norm and
            /// LeftChevron_over.
            /// </summary>
            public static Bitmap GetBmpAddDisabled()
            {
                return Resources.CtrlSlaveRecord.LeftChevron_disabled;
            }

            public static Bitmap GetBmpAdd()
            {
                return Resources.CtrlSlaveRecord.LeftChevron_norm;
            }

            public static Bitmap GetBmpAddOver()
            {
                return Resources.CtrlSlaveRecord.LeftChevron_over;
            }

            /// <summary>
            /// Remove maps to the right chevron set, the mirror of Add, so swapping the two arrows
            /// means swapping these three returns with the three above.
            /// </summary>
            public static Bitmap GetBmpRemoveDisabled()
            {
                return Resources.CtrlSlaveRecord.RightChevron_disabled;
            }

            public static Bitmap GetBmpRemove()
            {
                return Resources.CtrlSlaveRecord.RightChevron_norm;
            }

            public static Bitmap GetBmpRemoveOver()
            {
                return Resources.CtrlSlaveRecord.RightChevron_over;
            }

        }

        /// <summary>
        /// Every action in this class has all three getters, normal, Over and Disabled. Most read
        /// Resources.CtrlVehicle, but the collapse, expand and filter getters at the end read
        /// Resources.CtrlDashboard. Several getter names differ from their resource names, so check
        /// the resource before assuming which image a button shows.
        /// </summary>
        public static class CtrlVehicle
        {
            /// <summary>
            /// AckInc here reads the Acknowledge_ images of the vehicle group. CtrlVideoGrid has
            /// getters with the same three names reading AckInc_ images, and CtrlSequences has them
            /// reading its own Acknowledge_ images.
            /// </summary>
            public static Bitmap GetBmpAckInc()
            {
                return Resources.CtrlVehicle.Acknowledge_norm;
            }

            public static Bitmap GetBmpAckIncOver()
            {
                return Resources.CtrlVehicle.Acknowledge_over;
            }

            public static Bitmap GetBmpAckIncDisabled()
            {
                return Resources.CtrlVehicle.Acknowledge_disabled;
            }

            /// <summary>
            /// Archive reads ArchiveSequence_ images of the vehicle group.
            /// CtrlSequences.GetBmpArchive reads a separate resource with the same name in the
            /// sequences group.
            /// </summary>
            public static Bitmap GetBmpArchive()
            {
                return Resources.CtrlVehicle.ArchiveSequence_norm;
            }

            public static Bitmap GetBmpArchiveOver()
            {
                return Resources.CtrlVehicle.ArchiveSequence_over;
            }

            public static Bitmap GetBmpArchiveDisabled()
            {
                return Resources.CtrlVehicle.ArchiveSequence_disabled;
            }

            public static Bitmap GetBmpDelete()
            {
                return Resources.CtrlVehicle.Delete_norm;
            }

            public static Bitmap GetBmpDeleteOver()
            {
                return Resources.CtrlVehicle.Delete_over;
            }

            public static Bitmap GetBmpDeleteDisabled()
            {
                return Resources.CtrlVehicle.Delete_disabled;
            }

            /// <summary>
            /// SaveFile in this class reads Save_ resources, not SaveFile_ as in CtrlPanel and
            /// CtrlSequences.
            /// </summary>
            public static Bitmap GetBmpSaveFile()
            {
                return Resources.CtrlVehicle.Save_norm;
            }

            public static Bitmap GetBmpSaveFileOver()
            {
                return Resources.CtrlVehicle.Save_over;
            }

            public static Bitmap GetBmpSaveFileDisabled()
            {
                return Resources.CtrlVehicle.Save_disabled;
            }

            /// <summary>
            /// Refresh and CancelRefresh are separate image sets. A control that swaps its button
            /// while a refresh runs would switch between these two trios.
            /// </summary>
            public static Bitmap GetBmpRefresh()
            {
                return Resources.CtrlVehicle.Refresh_norm;
            }

            public static Bitmap GetBmpRefreshOver()
            {
                return Resources.CtrlVehicle.Refresh_over;
            }

            public static Bitmap GetBmpRefreshDisabled()
            {
                return Resources.CtrlVehicle.Refresh_disabled;
            }

            public static Bitmap GetBmpCancelRefresh()
            {
                return Resources.CtrlVehicle.CancelRefresh_norm;
            }

            public static Bitmap GetBmpCancelRefreshOver()
            {
                return Resources.CtrlVehicle.CancelRefresh_over;
            }

            public static Bitmap GetBmpCancelRefreshDisabled()
            {
                return Resources.CtrlVehicle.CancelRefresh_disabled;
            }

            public static Bitmap GetBmpBookmark()
            {
                return Resources.CtrlVehicle.Bookmark_norm;
            }

            public static Bitmap GetBmpBookmarkOver()
            {
                return Resources.CtrlVehicle.Bookmark_over;
            }

            public static Bitmap GetBmpBookmarkDisabled()
            {
                return Resources.CtrlVehicle.Bookmark_disabled;
            }

            /// <summary>
            /// The normal and hover getters are named CameraToggle, but the disabled getter is
            /// spelled GetBmpCamerasToggleDisabled, with an extra s. Callers must use that exact
            /// name, and renaming any of the three changes the call sites.
            /// </summary>
            public static Bitmap GetBmpCameraToggle()
            {
                return Resources.CtrlVehicle.Camera_norm;
            }

            public static Bitmap GetBmpCameraToggleOver()
            {
                return Resources.CtrlVehicle.Camera_over;
            }

            public static Bitmap GetBmpCamerasToggleDisabled()
            {
                return Resources.CtrlVehicle.Camera_disabled;
            }

            /// <summary>
            /// Lane toggle images are read from Lane_ resources with all three states.
            /// </summary>
            public static Bitmap GetBmpLaneToggle()
            {
                return Resources.CtrlVehicle.Lane_norm;
            }

            public static Bitmap GetBmpLaneToggleOver()
            {
                return Resources.CtrlVehicle.Lane_over;
            }

            public static Bitmap GetBmpLaneToggleDisabled()
            {
                return Resources.CtrlVehicle.Lane_disabled;
            }

            /// <summary>
            /// VehicleToggle reads the Type_ resources. The getter name and the resource name share
            /// no word, so look here to find which image the vehicle toggle uses.
            /// </summary>
            public static Bitmap GetBmpVehicleToggle()
            {
                return Resources.CtrlVehicle.Type_norm;
            }

            public static Bitmap GetBmpVehicleToggleOver()
            {
                return Resources.CtrlVehicle.Type_over;
            }

            public static Bitmap GetBmpVehicleToggleDisabled()
            {
                return Resources.CtrlVehicle.Type_disabled;
            }

            /// <summary>
            /// From here to the end of the class, every getter reads Resources.CtrlDashboard
            /// instead of Resources.CtrlVehicle. Changing the Collapse_, Expand_ or SetFilter_
            /// images in the dashboard group therefore also changes what these vehicle getters
            /// return.
            /// </summary>
            public static Bitmap GetBmpCollapseFilter()
            {
                return Resources.CtrlDashboard.Collapse_norm;
            }

            public static Bitmap GetBmpCollapseFilterOver()
            {
                return Resources.CtrlDashboard.Collapse_over;
            }

            public static Bitmap GetBmpCollapseFilterDisabled()
            {
                return Resources.CtrlDashboard.Collapse_disabled;
            }

            /// <summary>
            /// Expand and Collapse are separate trios. A control that shows one or the other
            /// depends on its own state; nothing here tracks whether the filter is open.
            /// </summary>
            public static Bitmap GetBmpExpandFilter()
            {
                return Resources.CtrlDashboard.Expand_norm;
            }

            public static Bitmap GetBmpExpandFilterOver()
            {
                return Resources.CtrlDashboard.Expand_over;
            }

            public static Bitmap GetBmpExpandFilterDisabled()
            {
                return Resources.CtrlDashboard.Expand_disabled;
            }

            /// <summary>
            /// GetBmpFilters and GetBmpCustomFilters return the same three SetFilter_ resources, so
            /// both buttons look the same in every state. To give one of them its own look, change
            /// only that trio's return lines.
            /// </summary>
            public static Bitmap GetBmpFilters()
            {
                return Resources.CtrlDashboard.SetFilter_norm;
            }

            public static Bitmap GetBmpFiltersOver()
            {
                return Resources.CtrlDashboard.SetFilter_over;
            }

            public static Bitmap GetBmpFiltersDisabled()
            {
                return Resources.CtrlDashboard.SetFilter_disabled;
            }
            /// <summary>
            /// Same resource as GetBmpFilters. For example, GetBmpCustomFiltersOver and
            /// GetBmpFiltersOver both return CtrlDashboard.SetFilter_over.
            /// </summary>
            public static Bitmap GetBmpCustomFilters()
            {
                return Resources.CtrlDashboard.SetFilter_norm;
            }

            public static Bitmap GetBmpCustomFiltersOver()
            {
                return Resources.CtrlDashboard.SetFilter_over;
            }

            public static Bitmap GetBmpCustomFiltersDisabled()
            {
                return Resources.CtrlDashboard.SetFilter_disabled;
            }
        }

        /// <summary>
        /// Not every action here has three looks. InhibTransition has only a normal image and
        /// RecordTransition has a single image with no state suffix. Several names also differ from
        /// the resources: Configuration reads Settings_, Help reads informations_, Information
        /// reads InfoStream_, and Reload reads Refresh_. The folder browse disabled getter ends in
        /// Disable rather than Disabled.
        /// </summary>
        public static class CtrlVideoGrid {

            /// <summary>
            /// Configuration reads the Settings_ images of the video grid group.
            /// CtrlSequences.GetBmpSettings reads a separate Settings_ set in the sequences group.
            /// </summary>
            public static Bitmap GetBmpConfiguration() {
                return Resources.CtrlVideoGrid.Settings_norm;
            }

            public static Bitmap GetBmpConfigurationOver() {
                return Resources.CtrlVideoGrid.Settings_over;
            }

            public static Bitmap GetBmpConfigurationDisabled() {
                return Resources.CtrlVideoGrid.Settings_disabled;
            }
        
            /// <summary>
            /// CloseStream and CloseAllStream are two distinct trios, one for a single stream and
            /// one for all of them.
            /// </summary>
            public static Bitmap GetBmpCloseStream() {
                return Resources.CtrlVideoGrid.CloseStream_norm;
            }
        
            public static Bitmap GetBmpCloseStreamOver() {
                return Resources.CtrlVideoGrid.CloseStream_over;
            }
        
            public static Bitmap GetBmpCloseStreamDisabled() {
                return Resources.CtrlVideoGrid.CloseStream_disabled;
            }
                
            public static Bitmap GetBmpCloseAllStream() {
                return Resources.CtrlVideoGrid.CloseAllStream_norm;
            }
        
            public static Bitmap GetBmpCloseAllStreamOver() {
                return Resources.CtrlVideoGrid.CloseAllStream_over;
            }
        
            public static Bitmap GetBmpCloseAllStreamDisabled() {
                return Resources.CtrlVideoGrid.CloseAllStream_disabled;
            }
        
            /// <summary>
            /// Help reads the lowercase informations_ images, while GetBmpInformation below reads
            /// InfoStream_. The two are easy to confuse when editing. CtrlSideBar.GetBmpHelp reads
            /// yet another set, help_ in the sideBar group.
            /// </summary>
            public static Bitmap GetBmpHelp() {
                return Resources.CtrlVideoGrid.informations_norm;
            }
        
            public static Bitmap GetBmpHelpOver() {
                return Resources.CtrlVideoGrid.informations_over;
            }
        
            public static Bitmap GetBmpHelpDisabled() {
                return Resources.CtrlVideoGrid.informations_disabled;
            }
                
            /// <summary>
            /// Information reads InfoStream_ resources, not the informations_ set used by
            /// GetBmpHelp.
            /// </summary>
            public static Bitmap GetBmpInformation() {
                return Resources.CtrlVideoGrid.InfoStream_norm;
            }
        
            public static Bitmap GetBmpInformationOver() {
                return Resources.CtrlVideoGrid.InfoStream_over;
            }
        
            public static Bitmap GetBmpInformationDisabled() {
                return Resources.CtrlVideoGrid.InfoStream_disabled;
            }
        
            /// <summary>
            /// The inhibit images come in three variants, some, all and none, each with normal,
            /// hover and disabled looks. A fourth, transition look has only a normal image.
            /// </summary>
            public static Bitmap GetBmpInhibSome() {
                return Resources.CtrlVideoGrid.inhibit_some_norm;
            }
        
            public static Bitmap GetBmpInhibSomeOver() {
                return Resources.CtrlVideoGrid.inhibit_some_over;
            }
        
            public static Bitmap GetBmpInhibSomeDisabled() {
                return Resources.CtrlVideoGrid.inhibit_some_disabled;
            }
        
            public static Bitmap GetBmpInhibAll() {
                return Resources.CtrlVideoGrid.inhibit_all_norm;
            }
        
            public static Bitmap GetBmpInhibAllOver() {
                return Resources.CtrlVideoGrid.inhibit_all_over;
            }
        
            public static Bitmap GetBmpInhibAllDisabled() {
                return Resources.CtrlVideoGrid.inhibit_all_disabled;
            }
        
            public static Bitmap GetBmpInhibNone() {
                return Resources.CtrlVideoGrid.inhibit_none_norm;
            }
        
            public static Bitmap GetBmpInhibNoneOver() {
                return Resources.CtrlVideoGrid.inhibit_none_over;
            }
        
            public static Bitmap GetBmpInhibNoneDisabled() {
                return Resources.CtrlVideoGrid.inhibit_none_disabled;
            }
        
            /// <summary>
            /// Only a normal image exists for the transition look. There is no Over or Disabled
            /// getter, so a control showing it has no matching hover or disabled image from this
            /// class.
            /// </summary>
            public static Bitmap GetBmpInhibTransition() {
                return Resources.CtrlVideoGrid.inhibit_onTransitionState_norm;
            }
                    
            /// <summary>
            /// Recording uses a start trio and a stop trio, with a single transition image between
            /// them.
            /// </summary>
            public static Bitmap GetBmpRecordStart() {
                return Resources.CtrlVideoGrid.userRecord_Start_norm;
            }
        
            public static Bitmap GetBmpRecordStartOver() {
                return Resources.CtrlVideoGrid.userRecord_Start_over;
            }
        
            public static Bitmap GetBmpRecordStartDisabled() {
                return Resources.CtrlVideoGrid.userRecord_Start_disabled;
            }
                
            /// <summary>
            /// userRecord_Transition is the only resource in this class read without a state
            /// suffix, and no hover or disabled variant is provided.
            /// </summary>
            public static Bitmap GetBmpRecordTransition() {
                return Resources.CtrlVideoGrid.userRecord_Transition;
            }
                
            public static Bitmap GetBmpRecordStop() {
                return Resources.CtrlVideoGrid.userRecord_Stop_norm;
            }
        
            public static Bitmap GetBmpRecordStopOver() {
                return Resources.CtrlVideoGrid.userRecord_Stop_over;
            }
        
            public static Bitmap GetBmpRecordStopDisabled() {
                return Resources.CtrlVideoGrid.userRecord_Stop_disabled;
            }
            
            /// <summary>
            /// Same getter names as CtrlVehicle.GetBmpAckInc*, but these read the AckInc_ resources
            /// of the video grid group. The order here is disabled, normal, then hover.
            /// </summary>
            public static Bitmap GetBmpAckIncDisabled()
            {
                return Resources.CtrlVideoGrid.AckInc_disabled;
            }

            public static Bitmap GetBmpAckInc()
            {
                return Resources.CtrlVideoGrid.AckInc_norm;
            }

            public static Bitmap GetBmpAckIncOver()
            {
                return Resources.CtrlVideoGrid.AckInc_over;
            }
            /// <summary>
            /// The folder browse getters follow the usual pattern except that the disabled one is
            /// named GetBmpFolderBrowseDisable, without the final d. Callers must use that
            /// spelling.
            /// </summary>
            public static Bitmap GetBmpFolderBrowse()
            {
                return Resources.CtrlVideoGrid.FolderBrowse_norm;
            }

            public static Bitmap GetBmpFolderBrowseOver()
            {
                return Resources.CtrlVideoGrid.FolderBrowse_over;
            }

            public static Bitmap GetBmpFolderBrowseDisable()
            {
                return Resources.CtrlVideoGrid.FolderBrowse_disabled;
            }

            /// <summary>
            /// Reload reads the video grid group's own Refresh_ images, separate from
            /// Resources.CtrlVehicle.Refresh_ used by CtrlVehicle.GetBmpRefresh.
            /// </summary>
            public static Bitmap GetBmpReloadDisabled()
            {
                return Resources.CtrlVideoGrid.Refresh_disabled;
            }

            public static Bitmap GetBmpReload()
            {
                return Resources.CtrlVideoGrid.Refresh_norm;
            }

            public static Bitmap GetBmpReloadOver()
            {
                return Resources.CtrlVideoGrid.Refresh_over;
            }
        }

        /// <summary>
        /// Covers three actions, Apply, ExportToCSV and ImportFromCSV, each with all three looks.
        /// The getters only return images; nothing in this class reads or writes CSV data.
        /// </summary>
        public static class CtrlRouteMgt
        {
    
            public static Bitmap GetBmpApply() {
                return Resources.CtrlRouteMgt.Apply_norm;
            }
    
            public static Bitmap GetBmpApplyOver() {
                return Resources.CtrlRouteMgt.Apply_over;
            }
    
            public static Bitmap GetBmpApplyDisabled() {
                return Resources.CtrlRouteMgt.Apply_disabled;
            }
 

            /// <summary>
            /// ExportToCSV reads SaveToFile_ images and ImportFromCSV below reads LoadFromFile_.
            /// The resource names are file-generic while the getter names say CSV.
            /// </summary>
            public static Bitmap GetBmpExportToCSV()
            {
                return Resources.CtrlRouteMgt.SaveToFile_norm;
            }

            public static Bitmap GetBmpExportToCSVOver()
            {
                return Resources.CtrlRouteMgt.SaveToFile_over;
            }

            public static Bitmap GetBmpExportToCSVDisabled()
            {
                return Resources.CtrlRouteMgt.SaveToFile_disabled;
            }

            public static Bitmap GetBmpImportFromCSV()
            {
                return Resources.CtrlRouteMgt.LoadFromFile_norm;
            }

            public static Bitmap GetBmpImportFromCSVOver()
            {
                return Resources.CtrlRouteMgt.LoadFromFile_over;
            }

            public static Bitmap GetBmpImportFromCSVDisabled()
            {
                return Resources.CtrlRouteMgt.LoadFromFile_disabled;
            }

        }

        /// <summary>
        /// Covers six actions, Add, AddAll, Remove, RemoveAll, Up and Down. Each has disabled,
        /// normal and hover getters, listed in that order, and every getter name matches its
        /// resource name. For example, GetBmpUpOver returns Up_over.
        /// </summary>
        public static class CtrlSelectedList {
    
            public static Bitmap GetBmpAddDisabled() {
                return Resources.CtrlSelectedList.Add_disabled;
            }
    
            public static Bitmap GetBmpAdd() {
                return Resources.CtrlSelectedList.Add_norm;
            }
        
            public static Bitmap GetBmpAddOver() {
                return Resources.CtrlSelectedList.Add_over;
            }
        
            /// <summary>
            /// AddAll and RemoveAll have their own image sets, separate from the single Add and
            /// Remove ones.
            /// </summary>
            public static Bitmap GetBmpAddAllDisabled() {
                return Resources.CtrlSelectedList.AddAll_disabled;
            }
    
            public static Bitmap GetBmpAddAll() {
                return Resources.CtrlSelectedList.AddAll_norm;
            }
        
            public static Bitmap GetBmpAddAllOver() {
                return Resources.CtrlSelectedList.AddAll_over;
            }
        
            public static Bitmap GetBmpRemoveDisabled() {
                return Resources.CtrlSelectedList.Remove_disabled;
            }
    
            public static Bitmap GetBmpRemove() {
                return Resources.CtrlSelectedList.Remove_norm;
            }
        
            public static Bitmap GetBmpRemoveOver() {
                return Resources.CtrlSelectedList.Remove_over;
            }
        
            public static Bitmap GetBmpRemoveAllDisabled() {
                return Resources.CtrlSelectedList.RemoveAll_disabled;
            }
    
            public static Bitmap GetBmpRemoveAll() {
                return Resources.CtrlSelectedList.RemoveAll_norm;
            }
        
            public static Bitmap GetBmpRemoveAllOver() {
                return Resources.CtrlSelectedList.RemoveAll_over;
            }
        
            /// <summary>
            /// Up and Down are separate resources rather than one image rotated, so each needs its
            /// own replacement image.
            /// </summary>
            public static Bitmap GetBmpUpDisabled() {
                return Resources.CtrlSelectedList.Up_disabled;
            }
    
            public static Bitmap GetBmpUp() {
                return Resources.CtrlSelectedList.Up_norm;
            }
        
            public static Bitmap GetBmpUpOver() {
                return Resources.CtrlSelectedList.Up_over;
            }
        
            public static Bitmap GetBmpDownDisabled() {
                return Resources.CtrlSelectedList.Down_disabled;
            }
    
            public static Bitmap GetBmpDown() {
                return Resources.CtrlSelectedList.Down_norm;
            }
        
            public static Bitmap GetBmpDownOver() {
                return Resources.CtrlSelectedList.Down_over;
            }
        }

        /// <summary>
        /// Every action in this class has all three looks. Some names differ from their resources:
        /// Export reads ExportSequence_, Archive reads ArchiveSequence_, AckInc reads Acknowledge_,
        /// and Browse reads FolderBrowse_.
        /// </summary>
        public static class CtrlSequences {

            /// <summary>
            /// The SaveFile getters start with the disabled one, then the normal and hover ones.
            /// </summary>
            public static Bitmap GetBmpSaveFileDisabled() {
                return Resources.CtrlSequences.SaveFile_disabled;
            }
            public static Bitmap GetBmpSaveFile()
            {
                return Resources.CtrlSequences.SaveFile_norm;
            }

            public static Bitmap GetBmpSaveFileOver()
            {
                return Resources.CtrlSequences.SaveFile_over;
            }

            public static Bitmap GetBmpDelete() {
                return Resources.CtrlSequences.Delete_norm;
            }
        
            public static Bitmap GetBmpDeleteOver() {
                return Resources.CtrlSequences.Delete_over;
            }
        
            public static Bitmap GetBmpDeleteDisabled() {
                return Resources.CtrlSequences.Delete_disabled;
            }
        
            public static Bitmap GetBmpMediaPlayer() {
                return Resources.CtrlSequences.MediaPlayer_norm;
            }
        
            public static Bitmap GetBmpMediaPlayerOver() {
                return Resources.CtrlSequences.MediaPlayer_over;
            }
        
            public static Bitmap GetBmpMediaPlayerDisabled() {
                return Resources.CtrlSequences.MediaPlayer_disabled;
            }
        
            /// <summary>
            /// MediaPlayer24 is a separate trio of resources from MediaPlayer above. Replacing one
            /// set leaves the other unchanged.
            /// </summary>
            public static Bitmap GetBmpMediaPlayer24() {
                return Resources.CtrlSequences.MediaPlayer24_norm;
            }
        
            public static Bitmap GetBmpMediaPlayer24Over() {
                return Resources.CtrlSequences.MediaPlayer24_over;
            }
        
            public static Bitmap GetBmpMediaPlayer24Disabled() {
                return Resources.CtrlSequences.MediaPlayer24_disabled;
            }
        
            /// <summary>
            /// Export reads the ExportSequence_ resources.
            /// </summary>
            public static Bitmap GetBmpExport() {
                return Resources.CtrlSequences.ExportSequence_norm;
            }
        
            public static Bitmap GetBmpExportOver() {
                return Resources.CtrlSequences.ExportSequence_over;
            }
        
            public static Bitmap GetBmpExportDisabled() {
                return Resources.CtrlSequences.ExportSequence_disabled;
            }

            /// <summary>
            /// ApplyFilter is the sequences group's own filter image, not the
            /// CtrlDashboard.SetFilter_ images that CtrlVehicle uses for its filter buttons.
            /// </summary>
            public static Bitmap GetBmpApplyFilter()
            {
                return Resources.CtrlSequences.ApplyFilter_norm;
            }

            public static Bitmap GetBmpApplyFilterOver()
            {
                return Resources.CtrlSequences.ApplyFilter_over;
            }

            public static Bitmap GetBmpApplyFilterDisabled()
            {
                return Resources.CtrlSequences.ApplyFilter_disabled;
            }

            public static Bitmap GetBmpArchive()
            {
                return Resources.CtrlSequences.ArchiveSequence_norm;
            }

            public static Bitmap GetBmpArchiveOver()
            {
                return Resources.CtrlSequences.ArchiveSequence_over;
            }

            public static Bitmap GetBmpArchiveDisabled()
            {
                return Resources.CtrlSequences.ArchiveSequence_disabled;
            }
            public static Bitmap GetBmpAckInc()
            {
                return Resources.CtrlSequences.Acknowledge_norm;
            }

            public static Bitmap GetBmpAckIncOver()
            {
                return Resources.CtrlSequences.Acknowledge_over;
            }

            public static Bitmap GetBmpAckIncDisabled()
            {
                return Resources.CtrlSequences.Acknowledge_disabled;
            }

            public static Bitmap GetBmpSettings()
            {
                return Resources.CtrlSequences.Settings_norm;
            }

            public static Bitmap GetBmpSettingsOver()
            {
                return Resources.CtrlSequences.Settings_over;
            }

            public static Bitmap GetBmpSettingsDisabled()
            {
                return Resources.CtrlSequences.Settings_disabled;
            }

            /// <summary>
            /// Browse reads FolderBrowse_ resources of the sequences group. CtrlVideoGrid has a
            /// similar set read by GetBmpFolderBrowse*.
            /// </summary>
            public static Bitmap GetBmpBrowse()
            {
                return Resources.CtrlSequences.FolderBrowse_norm;
            }

            public static Bitmap GetBmpBrowseOver()
            {
                return Resources.CtrlSequences.FolderBrowse_over;
            }

            public static Bitmap GetBmpBrowseDisabled()
            {
                return Resources.CtrlSequences.FolderBrowse_disabled;
            }
        }

        /// <summary>
        /// Covers help, edit mode and third-party licenses, each with all three looks. The resource
        /// names here start with a lowercase letter, for example help_norm and editMode_over.
        /// </summary>
        public static class CtrlSideBar {
                
            public static Bitmap GetBmpHelp() {
                return Resources.CtrlSideBar.help_norm;
            }
                
            public static Bitmap GetBmpHelpOver() {
                return Resources.CtrlSideBar.help_over;
            }
                
            public static Bitmap GetBmpHelpDisabled() {
                return Resources.CtrlSideBar.help_disabled;
            }
                
            /// <summary>
            /// The edit mode images are static pictures; whether edit mode is on is not tracked
            /// here.
            /// </summary>
            public static Bitmap GetBmpEditMode() {
                return Resources.CtrlSideBar.editMode_norm;
            }
                
            public static Bitmap GetBmpEditModeOver() {
                return Resources.CtrlSideBar.editMode_over;
            }
                
            public static Bitmap GetBmpEditModeDisabled() {
                return Resources.CtrlSideBar.editMode_disabled;
            }
                        
            /// <summary>
            /// The third-party licenses button has its own trio, named thirdPartyLicenses_ in the
            /// resources.
            /// </summary>
            public static Bitmap GetBmpThirdPartyLicenses() {
                return Resources.CtrlSideBar.thirdPartyLicenses_norm;
            }
            
            public static Bitmap GetBmpThirdPartyLicensesOver() {
                return Resources.CtrlSideBar.thirdPartyLicenses_over;
            }
            
            public static Bitmap GetBmpThirdPartyLicensesDisabled() {
                return Resources.CtrlSideBar.thirdPartyLicenses_disabled;
            }
        }
            
        public static partial class CtrlSlideshow {
    
            /// <summary>
             /// Play button bitmap.
             /// </summary>
            public static Bitmap GetBmpPlay() {
                // Like CtrlSideBar, this group uses lowercase resource names such as play_norm.
                return Resources.CtrlSlideshow.play_norm;
            }
    
            /// <summary>
             /// Play button bitmap when mouse is over.
             /// </summary>
            public static Bitmap GetBmpPlayOver() {
                return Resources.CtrlSlideshow.play_over;
            }
    
            /// <summary>
             /// Play button bitmap when it is disabled.
             /// </summary>
            public static Bitmap GetBmpPlayDisabled() {
                return Resources.CtrlSlideshow.play_disabled;
            }
    
            /// <summary>
             /// Pause button bitmap.
             /// </summary>
            public static Bitmap GetBmpPause() {
                // Play and pause are separate trios. A control that toggles between them picks
                // which trio to show from its own playing state.
                return Resources.CtrlSlideshow.pause_norm;
            }
    
            /// <summary>
             /// Pause button bitmap when mouse is over.
             /// </summary>
            public static Bitmap GetBmpPauseOver() {
                return Resources.CtrlSlideshow.pause_over;
            }
    
            /// <summary>
             /// Pause button bitmap when it is disabled.
             /// </summary>
            public static Bitmap GetBmpPauseDisabled() {
                return Resources.CtrlSlideshow.pause_disabled;
            }
    
            /// <summary>
             /// Map mode button bitmap.
             /// </summary>
            public static Bitmap GetBmpMap() {
                // The map button reads the mapmode_ resources. The getter names drop the "mode"
                // part, for example GetBmpMapOver returns mapmode_over.
                return Resources.CtrlSlideshow.mapmode_norm;
            }
    
            /// <summary>
             /// Map mode button bitmap when mouse is over.
             /// </summary>
            public static Bitmap GetBmpMapOver() {
                return Resources.CtrlSlideshow.mapmode_over;
            }
    
            /// <summary>
             /// Map mode button bitmap when it is disabled.
             /// </summary>
            public static Bitmap GetBmpMapDisabled() {
                return Resources.CtrlSlideshow.mapmode_disabled;
            }
        }
    }
}
