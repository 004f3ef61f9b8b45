/*
 * Exposes image resources to UI code through static getter methods grouped in nested classes named
 * after controls: CtrlDashboard, CtrlImportExport and CtrlListIncident, all inside the partial
 * class Bitmaps. Every method here is a single expression that returns one static property of the
 * matching class under Ralvero.Core.Controls.Bitmaps.Resources. There is no caching, branching or
 * shared state, so the getters can be called in any order and from any control. Most images come
 * in triples whose resources differ by a normal, over or disabled suffix. Most CtrlImportExport
 * getters instead return one image per state suffix, such as Idle, Processing, Complete or Error.
 */
using System.Drawing;

namespace Ralvero.Core.Controls.Bitmaps
{
    public partial class Bitmaps
    {
        public static partial class CtrlDashboard
        {
            /// <summary>
            /// Returns the AddTrafficBlock_over resource, the hover form of that image. The path is
            /// fully qualified because a plain CtrlDashboard.AddTrafficBlock_over written here
            /// would bind to this nested CtrlDashboard class, which name lookup finds first, and
            /// not to the resource class of the same name. The same holds for every getter below.
            /// The Bitmap is passed through unchanged from the resource property, so whether a
            /// fresh image comes back on each call, and so whether the caller should dispose it, is
            /// decided by that property and not here.
            /// </summary>
            public static Bitmap GetBmpAddTrafficBlockOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.AddTrafficBlock_over; }
            /// <summary>
            /// Disabled form of the same image; within a triple the getters differ only in the
            /// suffix of the resource they return.
            /// </summary>
            public static Bitmap GetBmpAddTrafficBlockDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.AddTrafficBlock_disabled; }
            /// <summary>
            /// Starts the AddTechBlock triple, ordered normal, hover, disabled as in the rest of
            /// this class; the getter without a suffix maps to the _norm resource.
            /// </summary>
            public static Bitmap GetBmpAddTechBlock() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.AddTechBlock_norm; }
            public static Bitmap GetBmpAddTechBlockOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.AddTechBlock_over; }
            public static Bitmap GetBmpAddTechBlockDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.AddTechBlock_disabled; }
            /// <summary>
            /// Getter and resource names diverge here: GetBmpFilters returns Filter_norm, so a text
            /// search for one name will not find the other.
            /// </summary>
            public static Bitmap GetBmpFilters() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Filter_norm; }
            public static Bitmap GetBmpFiltersOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Filter_over; }
            public static Bitmap GetBmpFiltersDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Filter_disabled; }
            /// <summary>
            /// SetFilter resources back the GetBmpSetFilters triple; since each property is
            /// referenced directly, renaming or removing a resource breaks only the getter that
            /// names it, and does so at compile time.
            /// </summary>
            public static Bitmap GetBmpSetFilters() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.SetFilter_norm; }
            public static Bitmap GetBmpSetFiltersOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.SetFilter_over; }
            public static Bitmap GetBmpSetFiltersDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.SetFilter_disabled; }
            /// <summary>
            /// The RemoveBlock getters return the DelBlock resources, another place where method
            /// and resource names differ and must be matched by reading the body.
            /// </summary>
            public static Bitmap GetBmpRemoveBlock() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.DelBlock_norm; }
            public static Bitmap GetBmpRemoveBlockOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.DelBlock_over; }
            public static Bitmap GetBmpRemoveBlockDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.DelBlock_disabled; }
            /// <summary>
            /// GetBmpCollapseFilter returns Collapse_norm; the word Filter appears only in the
            /// method names of this triple and of the Expand triple that follows.
            /// </summary>
            public static Bitmap GetBmpCollapseFilter() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Collapse_norm; }
            public static Bitmap GetBmpCollapseFilterOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Collapse_over; }
            public static Bitmap GetBmpCollapseFilterDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Collapse_disabled; }
            public static Bitmap GetBmpExpandFilter() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Expand_norm; }
            public static Bitmap GetBmpExpandFilterOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Expand_over; }
            public static Bitmap GetBmpExpandFilterDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Expand_disabled; }
            /// <summary>
            /// GetBmpBlockLayout returns the SwitchLayout resources, so getter and resource share
            /// only the word Layout.
            /// </summary>
            public static Bitmap GetBmpBlockLayout() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.SwitchLayout_norm; }
            public static Bitmap GetBmpBlockLayoutOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.SwitchLayout_over; }
            public static Bitmap GetBmpBlockLayoutDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.SwitchLayout_disabled; }
            /// <summary>
            /// Bookmark, AddBookmark and BookmarkSetting are three separate triples with distinct
            /// resources; calling the wrong getter still compiles and only shows up as the wrong
            /// image on screen.
            /// </summary>
            public static Bitmap GetBmpBookmark() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Bookmark_norm; }
            public static Bitmap GetBmpBookmarkOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Bookmark_over; }
            public static Bitmap GetBmpBookmarkDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Bookmark_disabled; }
            public static Bitmap GetBmpAddBookmark() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.AddBookmark_norm; }
            public static Bitmap GetBmpAddBookmarkOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.AddBookmark_over; }
            public static Bitmap GetBmpAddBookmarkDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.AddBookmark_disabled; }
            /// <summary>
            /// The Toggle getters from here down return resources named without Toggle, for example
            /// Camera_norm for GetBmpCameraToggle.
            /// </summary>
            public static Bitmap GetBmpCameraToggle() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Camera_norm; }
            public static Bitmap GetBmpCameraToggleOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Camera_over; }
            public static Bitmap GetBmpCameraToggleDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Camera_disabled; }
            public static Bitmap GetBmpLaneToggle() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Lane_norm; }
            public static Bitmap GetBmpLaneToggleOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Lane_over; }
            public static Bitmap GetBmpLaneToggleDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.Lane_disabled; }
            /// <summary>
            /// GetBmpEqtToggle returns eqtAll_norm; the lowercase start is kept because C# names
            /// are case-sensitive and the reference must match the property exactly.
            /// </summary>
            public static Bitmap GetBmpEqtToggle() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.eqtAll_norm; }
            public static Bitmap GetBmpEqtToggleOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.eqtAll_over; }
            public static Bitmap GetBmpEqtToggleDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.eqtAll_disabled; }
            /// <summary>
            /// TrafficIncType and TechIncType keep the same words in getter and resource, so these
            /// two triples map one to one by name.
            /// </summary>
            public static Bitmap GetBmpTrafficIncTypeToggle() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.TrafficIncType_norm; }
            public static Bitmap GetBmpTrafficIncTypeToggleOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.TrafficIncType_over; }
            public static Bitmap GetBmpTrafficIncTypeToggleDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.TrafficIncType_disabled; }
            public static Bitmap GetBmpTechIncTypeToggle() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.TechIncType_norm; }
            public static Bitmap GetBmpTechIncTypeToggleOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.TechIncType_over; }
            public static Bitmap GetBmpTechIncTypeToggleDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.TechIncType_disabled; }
            /// <summary>
            /// Last CtrlDashboard triple: BookmarkSetting in normal, hover and disabled forms.
            /// </summary>
            public static Bitmap GetBmpBookmarkSetting() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.BookmarkSetting_norm; }
            public static Bitmap GetBmpBookmarkSettingOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.BookmarkSetting_over; }
            public static Bitmap GetBmpBookmarkSettingDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlDashboard.BookmarkSetting_disabled; }
        }

        /// <summary>
        /// Unlike the other two nested classes, CtrlImportExport is not declared partial, so all of
        /// its members have to live in this one declaration.
        /// </summary>
        public static class CtrlImportExport
        {
            /// <summary>
            /// The ManualAction getters use _Normal, _Over and _Disabled in their names while the
            /// normal resource is ManualAction_Norm; this is the only normal, over and disabled
            /// triple in this class.
            /// </summary>
            public static Bitmap GetBmpManualAction_Normal() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ManualAction_Norm; }
            public static Bitmap GetBmpManualAction_Over() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ManualAction_Over; }
            public static Bitmap GetBmpManualAction_Disabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ManualAction_Disabled; }
            /// <summary>
            /// From here the getters come in blocks of six, one per state suffix: Idle, Complete,
            /// Error, FolderError, Processing and ManualAction. The getter names use ExportInc
            /// where the resources use ExportIncident.
            /// </summary>
            public static Bitmap GetBmpExportInc_Idle() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ExportIncident_Idle; }
            public static Bitmap GetBmpExportInc_Complete() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ExportIncident_Complete; }
            public static Bitmap GetBmpExportInc_Error() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ExportIncident_Error; }
            /// <summary>
            /// FolderError has its own image apart from Error, so a caller choosing an image must
            /// pick between the two getters itself; nothing in this class maps a status value to an
            /// image.
            /// </summary>
            public static Bitmap GetBmpExportInc_FolderError() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ExportIncident_FolderError; }
            /// <summary>
            /// Processing and ManualAction close the ExportInc block; the same six suffixes repeat,
            /// in the same order, in each block below.
            /// </summary>
            public static Bitmap GetBmpExportInc_Processing() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ExportIncident_Processing; }
            public static Bitmap GetBmpExportInc_ManualAction() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ExportIncident_ManualAction; }
            /// <summary>
            /// ImportInc block, mapped to the ImportIncident resources with the same six states and
            /// order as the export block above.
            /// </summary>
            public static Bitmap GetBmpImportInc_Idle() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportIncident_Idle; }
            public static Bitmap GetBmpImportInc_Complete() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportIncident_Complete; }
            public static Bitmap GetBmpImportInc_Error() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportIncident_Error; }
            public static Bitmap GetBmpImportInc_FolderError() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportIncident_FolderError; }
            public static Bitmap GetBmpImportInc_Processing() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportIncident_Processing; }
            public static Bitmap GetBmpImportInc_ManualAction() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportIncident_ManualAction; }
            /// <summary>
            /// ExportPlate getters keep the resource name unchanged, unlike the two Inc blocks.
            /// </summary>
            public static Bitmap GetBmpExportPlate_Idle() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ExportPlate_Idle; }
            public static Bitmap GetBmpExportPlate_Complete() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ExportPlate_Complete; }
            public static Bitmap GetBmpExportPlate_Error() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ExportPlate_Error; }
            public static Bitmap GetBmpExportPlate_FolderError() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ExportPlate_FolderError; }
            public static Bitmap GetBmpExportPlate_Processing() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ExportPlate_Processing; }
            public static Bitmap GetBmpExportPlate_ManualAction() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ExportPlate_ManualAction; }
            /// <summary>
            /// ImportPlate block: six states, each returning the ImportPlate resource with the
            /// matching suffix.
            /// </summary>
            public static Bitmap GetBmpImportPlate_Idle() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportPlate_Idle; }
            public static Bitmap GetBmpImportPlate_Complete() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportPlate_Complete; }
            public static Bitmap GetBmpImportPlate_Error() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportPlate_Error; }
            public static Bitmap GetBmpImportPlate_FolderError() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportPlate_FolderError; }
            public static Bitmap GetBmpImportPlate_Processing() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportPlate_Processing; }
            public static Bitmap GetBmpImportPlate_ManualAction() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportPlate_ManualAction; }
            /// <summary>
            /// ImportBL and ImportWL have only import getters in this class; each follows the same
            /// six-state pattern and names its resource exactly as the getter does.
            /// </summary>
            public static Bitmap GetBmpImportBL_Idle() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportBL_Idle; }
            public static Bitmap GetBmpImportBL_Complete() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportBL_Complete; }
            public static Bitmap GetBmpImportBL_Error() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportBL_Error; }
            public static Bitmap GetBmpImportBL_FolderError() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportBL_FolderError; }
            public static Bitmap GetBmpImportBL_Processing() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportBL_Processing; }
            public static Bitmap GetBmpImportBL_ManualAction() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportBL_ManualAction; }
            /// <summary>
            /// ImportWL block, last in CtrlImportExport; adding a new state means adding one getter
            /// to each block that should show it, since nothing here lists the states.
            /// </summary>
            public static Bitmap GetBmpImportWL_Idle() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportWL_Idle; }
            public static Bitmap GetBmpImportWL_Complete() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportWL_Complete; }
            public static Bitmap GetBmpImportWL_Error() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportWL_Error; }
            public static Bitmap GetBmpImportWL_FolderError() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportWL_FolderError; }
            public static Bitmap GetBmpImportWL_Processing() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportWL_Processing; }
            public static Bitmap GetBmpImportWL_ManualAction() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlImportExport.ImportWL_ManualAction; }
        }

        public static partial class CtrlListIncident
        {
            /// <summary>
            /// In CtrlListIncident each triple is ordered disabled, normal, hover, the reverse of
            /// the CtrlDashboard order; the order has no effect on behavior because the getters are
            /// independent.
            /// </summary>
            public static Bitmap GetBmpApplyDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Apply_disabled; }
            public static Bitmap GetBmpApply() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Apply_norm; }
            public static Bitmap GetBmpApplyOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Apply_over; }
            /// <summary>
            /// AckInc, NAckInc and GlobalAckInc are separate triples with separate resources, not
            /// forms of one image.
            /// </summary>
            public static Bitmap GetBmpAckIncDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.AckInc_disabled; }
            public static Bitmap GetBmpAckInc() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.AckInc_norm; }
            public static Bitmap GetBmpAckIncOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.AckInc_over; }
            public static Bitmap GetBmpNAckIncDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.NAckInc_disabled; }
            public static Bitmap GetBmpNAckInc() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.NAckInc_norm; }
            public static Bitmap GetBmpNAckIncOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.NAckInc_over; }
            public static Bitmap GetBmpGlobalAckIncDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.GlobalAckInc_disabled; }
            public static Bitmap GetBmpGlobalAckInc() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.GlobalAckInc_norm; }
            public static Bitmap GetBmpGlobalAckIncOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.GlobalAckInc_over; }
            /// <summary>
            /// ArchiveInc triple: disabled, normal and hover resources named exactly as the
            /// getters.
            /// </summary>
            public static Bitmap GetBmpArchiveIncDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.ArchiveInc_disabled; }
            public static Bitmap GetBmpArchiveInc() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.ArchiveInc_norm; }
            public static Bitmap GetBmpArchiveIncOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.ArchiveInc_over; }
            /// <summary>
            /// GetBmpFilterInc returns the FilterGlobal resources, not the Filter_Inc_ resources
            /// further down, which belong to the longer GetBmpFilterInc getters such as
            /// GetBmpFilterIncExternal.
            /// </summary>
            public static Bitmap GetBmpFilterIncDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.FilterGlobal_disabled; }
            public static Bitmap GetBmpFilterInc() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.FilterGlobal_norm; }
            public static Bitmap GetBmpFilterIncOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.FilterGlobal_over; }
            /// <summary>
            /// SaveFile triple; resource and getter share the SaveFile name.
            /// </summary>
            public static Bitmap GetBmpSaveFileDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.SaveFile_disabled; }
            public static Bitmap GetBmpSaveFile() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.SaveFile_norm; }
            public static Bitmap GetBmpSaveFileOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.SaveFile_over; }
            /// <summary>
            /// GetBmpPlayer24H returns the MediaPlayer24 resources; the trailing H of the getter
            /// has no counterpart in the resource name.
            /// </summary>
            public static Bitmap GetBmpPlayer24HDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.MediaPlayer24_disabled; }
            public static Bitmap GetBmpPlayer24H() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.MediaPlayer24_norm; }
            public static Bitmap GetBmpPlayer24HOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.MediaPlayer24_over; }
            /// <summary>
            /// BlackScreen and the Refresh triple after it follow the disabled, normal, hover
            /// order.
            /// </summary>
            public static Bitmap GetBmpBlackScreenDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.BlackScreen_disabled; }
            public static Bitmap GetBmpBlackScreen() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.BlackScreen_norm; }
            public static Bitmap GetBmpBlackScreenOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.BlackScreen_over; }
            public static Bitmap GetBmpRefreshDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Refresh_disabled; }
            public static Bitmap GetBmpRefresh() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Refresh_norm; }
            public static Bitmap GetBmpRefreshOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Refresh_over; }
            /// <summary>
            /// The paging getters switch naming style: resources such as Inc_NextPageDisabled and
            /// Inc_NextPageNorm join the state to the name with no underscore, so they do not
            /// follow the _norm, _over, _disabled pattern used elsewhere.
            /// </summary>
            public static Bitmap GetBmpIncNextPageDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Inc_NextPageDisabled; }
            public static Bitmap GetBmpIncNextPage() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Inc_NextPageNorm; }
            public static Bitmap GetBmpIncNextPageOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Inc_NextPageOver; }
            /// <summary>
            /// PrevPage mirrors NextPage, with the same underscore-free state suffix on its
            /// resources.
            /// </summary>
            public static Bitmap GetBmpIncPrevPageDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Inc_PrevPageDisabled; }
            public static Bitmap GetBmpIncPrevPage() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Inc_PrevPageNorm; }
            public static Bitmap GetBmpIncPrevPageOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Inc_PrevPageOver; }
            /// <summary>
            /// Next10Page and Prev10Page triples use the same joined state suffix as the
            /// single-page triples above.
            /// </summary>
            public static Bitmap GetBmpIncNext10PageDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Inc_Next10PageDisabled; }
            public static Bitmap GetBmpIncNext10Page() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Inc_Next10PageNorm; }
            public static Bitmap GetBmpIncNext10PageOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Inc_Next10PageOver; }
            public static Bitmap GetBmpIncPrev10PageDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Inc_Prev10PageDisabled; }
            public static Bitmap GetBmpIncPrev10Page() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Inc_Prev10PageNorm; }
            public static Bitmap GetBmpIncPrev10PageOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Inc_Prev10PageOver; }
            /// <summary>
            /// From here the Filter_Inc_ resources return to the lowercase _disabled, _norm and
            /// _over suffixes, and the getters drop the underscores, so GetBmpFilterIncExternal
            /// maps to Filter_Inc_External_norm.
            /// </summary>
            public static Bitmap GetBmpFilterIncExternalDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_External_disabled; }
            public static Bitmap GetBmpFilterIncExternal() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_External_norm; }
            public static Bitmap GetBmpFilterIncExternalOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_External_over; }
            /// <summary>
            /// Offense filter triple, mapped by the same rule: getter GetBmpFilterIncOffense
            /// returns Filter_Inc_Offense_norm.
            /// </summary>
            public static Bitmap GetBmpFilterIncOffenseDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Offense_disabled; }
            public static Bitmap GetBmpFilterIncOffense() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Offense_norm; }
            public static Bitmap GetBmpFilterIncOffenseOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Offense_over; }
            /// <summary>
            /// Functional, Traffic and Technical filter triples follow, each word copied unchanged
            /// from getter to resource.
            /// </summary>
            public static Bitmap GetBmpFilterIncFunctionalDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Functional_disabled; }
            public static Bitmap GetBmpFilterIncFunctional() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Functional_norm; }
            public static Bitmap GetBmpFilterIncFunctionalOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Functional_over; }
            public static Bitmap GetBmpFilterIncTrafficDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Traffic_disabled; }
            public static Bitmap GetBmpFilterIncTraffic() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Traffic_norm; }
            public static Bitmap GetBmpFilterIncTrafficOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Traffic_over; }
            public static Bitmap GetBmpFilterIncTechnicalDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Technical_disabled; }
            public static Bitmap GetBmpFilterIncTechnical() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Technical_norm; }
            public static Bitmap GetBmpFilterIncTechnicalOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Technical_over; }
            /// <summary>
            /// Record filter triple, same mapping rule as the filter getters above.
            /// </summary>
            public static Bitmap GetBmpFilterIncRecordDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Record_disabled; }
            public static Bitmap GetBmpFilterIncRecord() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Record_norm; }
            public static Bitmap GetBmpFilterIncRecordOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Record_over; }
            /// <summary>
            /// AckDetec, AckFA and NoAck filter triples follow the same mapping, each name copied
            /// unchanged between getter and resource.
            /// </summary>
            public static Bitmap GetBmpFilterIncAckDetecDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_AckDetec_disabled; }
            public static Bitmap GetBmpFilterIncAckDetec() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_AckDetec_norm; }
            public static Bitmap GetBmpFilterIncAckDetecOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_AckDetec_over; }
            public static Bitmap GetBmpFilterIncAckFADisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_AckFA_disabled; }
            public static Bitmap GetBmpFilterIncAckFA() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_AckFA_norm; }
            public static Bitmap GetBmpFilterIncAckFAOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_AckFA_over; }
            public static Bitmap GetBmpFilterIncNoAckDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_NoAck_disabled; }
            public static Bitmap GetBmpFilterIncNoAck() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_NoAck_norm; }
            public static Bitmap GetBmpFilterIncNoAckOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_NoAck_over; }
            /// <summary>
            /// OnGoing and Finished filter triples close the series of Filter_Inc_ getters.
            /// </summary>
            public static Bitmap GetBmpFilterIncOnGoingDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_OnGoing_disabled; }
            public static Bitmap GetBmpFilterIncOnGoing() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_OnGoing_norm; }
            public static Bitmap GetBmpFilterIncOnGoingOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_OnGoing_over; }
            public static Bitmap GetBmpFilterIncFinishedDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Finished_disabled; }
            public static Bitmap GetBmpFilterIncFinished() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Finished_norm; }
            public static Bitmap GetBmpFilterIncFinishedOver() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Filter_Inc_Finished_over; }
            /// <summary>
            /// GetBmpIncidentApproveDisabled returns Incident_ApproveDisabled, which uses the
            /// joined state suffix of the paging resources; in this class it is the only Approve
            /// getter.
            /// </summary>
            public static Bitmap GetBmpIncidentApproveDisabled() { return Ralvero.Core.Controls.Bitmaps.Resources.CtrlListIncident.Incident_ApproveDisabled; }
        }
    }
}
