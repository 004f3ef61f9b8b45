/*
 * Maps user-interface buttons and status indicators to bitmaps by returning properties of the
 * matching Resources nested class, with one nested class per control or component inside the
 * partial Bitmaps class. Most buttons come as a triple of getters for the normal, mouse-over and
 * disabled look, reading the _norm, _over and _disabled resource of one base name, so a control
 * can swap images as its hover and enabled state changes. Every method is a stateless one-line
 * pass-through with no fields, caching or checks, so calls need no order and any getter can be
 * called at any time. A few groups break the triple pattern: tree-view, zoom and navigation images
 * have no hover variant, the camera-list route states are single status images, and the filter
 * export and import buttons read CtrlRouteMgt resources rather than CtrlAidFilter ones.
 */
using System.Drawing;

namespace Ralvero.Core.Controls.Bitmaps
{
	public partial class Bitmaps
	{
		#region CmpIcons

		public partial class CmpIcons
		{
			/// <summary>
			/// Component icons for the manual and automatic incident lists, clock, thumbnail list,
			/// infringement list and map incident buttons, each offered as normal, Over and
			/// Disabled getters that read the same-named resource in Resources.CmpIcons with the
			/// _norm, _over or _disabled suffix.
			/// </summary>
			public static Bitmap GetBmp_Manual_TechIncList()
			{
				// Each getter returns whatever the Resources property yields and adds no caching,
				// copying or null check of its own, so the identity and lifetime of the returned
				// Bitmap, and whether a caller may dispose it, follow that property.
				return Resources.CmpIcons.Cmp_Manual_TechIncList_norm;
			}

			public static Bitmap GetBmp_Manual_TechIncListOver()
			{
				return Resources.CmpIcons.Cmp_Manual_TechIncList_over;
			}

			public static Bitmap GetBmp_Manual_TechIncListDisabled()
			{
				return Resources.CmpIcons.Cmp_Manual_TechIncList_disabled;
			}

			/// <summary>
			/// Auto and Manual traffic lists read separate resource sets (Cmp_Auto_TrafficIncList_*
			/// and Cmp_Manual_TrafficIncList_*), so the two list modes can differ in every state
			/// and a caller must pick the getter that matches the mode it shows.
			/// </summary>
			public static Bitmap GetBmp_Auto_TrafficIncList()
			{
				return Resources.CmpIcons.Cmp_Auto_TrafficIncList_norm;
			}

			public static Bitmap GetBmp_Auto_TrafficIncListOver()
			{
				return Resources.CmpIcons.Cmp_Auto_TrafficIncList_over;
			}

			public static Bitmap GetBmp_Auto_TrafficIncListDisabled()
			{
				return Resources.CmpIcons.Cmp_Auto_TrafficIncList_disabled;
			}

			public static Bitmap GetBmp_Manual_TrafficIncList()
			{
				return Resources.CmpIcons.Cmp_Manual_TrafficIncList_norm;
			}

			public static Bitmap GetBmp_Manual_TrafficIncListOver()
			{
				return Resources.CmpIcons.Cmp_Manual_TrafficIncList_over;
			}

			public static Bitmap GetBmp_Manual_TrafficIncListDisabled()
			{
				return Resources.CmpIcons.Cmp_Manual_TrafficIncList_disabled;
			}

			/// <summary>
			/// Clock getters read Cmp_Clock_*, the thumbnail-list getters below read
			/// Cmp_ThumbList_*, each keeping the normal, Over, Disabled order used throughout
			/// CmpIcons.
			/// </summary>
			public static Bitmap GetBmpClock()
			{
				return Resources.CmpIcons.Cmp_Clock_norm;
			}

			public static Bitmap GetBmpClockOver()
			{
				return Resources.CmpIcons.Cmp_Clock_over;
			}

			public static Bitmap GetBmpClockDisabled()
			{
				return Resources.CmpIcons.Cmp_Clock_disabled;
			}

			public static Bitmap GetBmpThumbList()
			{
				return Resources.CmpIcons.Cmp_ThumbList_norm;
			}

			public static Bitmap GetBmpThumbListOver()
			{
				return Resources.CmpIcons.Cmp_ThumbList_over;
			}

			public static Bitmap GetBmpThumbListDisabled()
			{
				return Resources.CmpIcons.Cmp_ThumbList_disabled;
			}

			/// <summary>
			/// The Infringement getters read the EnforcementList resources, not a resource named
			/// after infringement, so replacing the EnforcementList_* images changes these three
			/// button states.
			/// </summary>
			public static Bitmap GetBmpInfringement()
			{
				return Resources.CmpIcons.EnforcementList_norm;
			}

			public static Bitmap GetBmpInfringementOver()
			{
				return Resources.CmpIcons.EnforcementList_over;
			}

			public static Bitmap GetBmpInfringementDisabled()
			{
				return Resources.CmpIcons.EnforcementList_disabled;
			}

			/// <summary>
			/// Map incident images come from Cmp_MapIncident_*, the last triple of the component
			/// icons.
			/// </summary>
			public static Bitmap GetBmpMapIncident()
			{
				return Resources.CmpIcons.Cmp_MapIncident_norm;
			}

			public static Bitmap GetBmpMapIncidentOver()
			{
				return Resources.CmpIcons.Cmp_MapIncident_over;
			}

			public static Bitmap GetBmpMapIncidentDisabled()
			{
				return Resources.CmpIcons.Cmp_MapIncident_disabled;
			}
		}

		#endregion

		#region CmpLogin

		/// <summary>
		/// CmpLogin is not declared static, unlike the Ctrl groups, but holds only static getters;
		/// the login button's three states come from Resources.CmpLogin.
		/// </summary>
		public class CmpLogin
		{
			public static Bitmap GetBmpLogin()
			{
				return Resources.CmpLogin.Login_norm;
			}

			public static Bitmap GetBmpLoginOver()
			{
				return Resources.CmpLogin.Login_over;
			}

			public static Bitmap GetBmpLoginDisabled()
			{
				return Resources.CmpLogin.Login_disabled;
			}
		}

		#endregion

		#region CtrlEditMode

		/// <summary>
		/// Edit-mode images for adding, deleting and moving tabs and windows, loading from and
		/// saving to a file or server, cross-hair, sun and moon buttons, plus tree-view node icons;
		/// button getters here are written in Disabled, normal, Over order, which has no effect on
		/// the images returned.
		/// </summary>
		public static class CtrlEditMode
		{
			public static Bitmap GetBmpAddTabDisabled()
			{
				return Resources.CtrlEditMode.AddTab_disabled;
			}

			public static Bitmap GetBmpAddTab()
			{
				return Resources.CtrlEditMode.AddTab_norm;
			}

			public static Bitmap GetBmpAddTabOver()
			{
				return Resources.CtrlEditMode.AddTab_over;
			}

			/// <summary>
			/// DeleteAllTab and DeleteTab are separate resource sets, so the delete-all and
			/// delete-one buttons can look different in each state.
			/// </summary>
			public static Bitmap GetBmpDeleteAllTabDisabled()
			{
				return Resources.CtrlEditMode.DeleteAllTab_disabled;
			}

			public static Bitmap GetBmpDeleteAllTab()
			{
				return Resources.CtrlEditMode.DeleteAllTab_norm;
			}

			public static Bitmap GetBmpDeleteAllTabOver()
			{
				return Resources.CtrlEditMode.DeleteAllTab_over;
			}

			public static Bitmap GetBmpDeleteTabDisabled()
			{
				return Resources.CtrlEditMode.DeleteTab_disabled;
			}

			public static Bitmap GetBmpDeleteTab()
			{
				return Resources.CtrlEditMode.DeleteTab_norm;
			}

			public static Bitmap GetBmpDeleteTabOver()
			{
				return Resources.CtrlEditMode.DeleteTab_over;
			}

			/// <summary>
			/// CtrlEditMode keeps its own LoadFromFile and SaveToFile images; the filter-aid XML
			/// buttons further down read the CtrlRouteMgt sets of the same names instead, so
			/// changing these does not affect them.
			/// </summary>
			public static Bitmap GetBmpLoadFromFileDisabled()
			{
				return Resources.CtrlEditMode.LoadFromFile_disabled;
			}

			public static Bitmap GetBmpLoadFromFile()
			{
				return Resources.CtrlEditMode.LoadFromFile_norm;
			}

			public static Bitmap GetBmpLoadFromFileOver()
			{
				return Resources.CtrlEditMode.LoadFromFile_over;
			}

			/// <summary>
			/// Server load and save images read LoadFromServer_* and SaveToServer_*, separate from
			/// the file load and save sets just above.
			/// </summary>
			public static Bitmap GetBmpLoadFromServerDisabled()
			{
				return Resources.CtrlEditMode.LoadFromServer_disabled;
			}

			public static Bitmap GetBmpLoadFromServer()
			{
				return Resources.CtrlEditMode.LoadFromServer_norm;
			}

			public static Bitmap GetBmpLoadFromServerOver()
			{
				return Resources.CtrlEditMode.LoadFromServer_over;
			}

			public static Bitmap GetBmpSaveToFileDisabled()
			{
				return Resources.CtrlEditMode.SaveToFile_disabled;
			}

			public static Bitmap GetBmpSaveToFile()
			{
				return Resources.CtrlEditMode.SaveToFile_norm;
			}

			public static Bitmap GetBmpSaveToFileOver()
			{
				return Resources.CtrlEditMode.SaveToFile_over;
			}

			public static Bitmap GetBmpSaveToServerDisabled()
			{
				return Resources.CtrlEditMode.SaveToServer_disabled;
			}

			public static Bitmap GetBmpSaveToServer()
			{
				return Resources.CtrlEditMode.SaveToServer_norm;
			}

			public static Bitmap GetBmpSaveToServerOver()
			{
				return Resources.CtrlEditMode.SaveToServer_over;
			}

			/// <summary>
			/// Tab-to-left and tab-to-right images form two three-state sets read from TabToLeft_*
			/// and TabToRight_*.
			/// </summary>
			public static Bitmap GetBmpTabToLeftDisabled()
			{
				return Resources.CtrlEditMode.TabToLeft_disabled;
			}

			public static Bitmap GetBmpTabToLeft()
			{
				return Resources.CtrlEditMode.TabToLeft_norm;
			}

			public static Bitmap GetBmpTabToLeftOver()
			{
				return Resources.CtrlEditMode.TabToLeft_over;
			}

			public static Bitmap GetBmpTabToRightDisabled()
			{
				return Resources.CtrlEditMode.TabToRight_disabled;
			}

			public static Bitmap GetBmpTabToRight()
			{
				return Resources.CtrlEditMode.TabToRight_norm;
			}

			public static Bitmap GetBmpTabToRightOver()
			{
				return Resources.CtrlEditMode.TabToRight_over;
			}

			/// <summary>
			/// Window add and delete images mirror the tab set above, with AddWindow,
			/// DeleteAllWindow and DeleteWindow each in three states.
			/// </summary>
			public static Bitmap GetBmpAddWindowDisabled()
			{
				return Resources.CtrlEditMode.AddWindow_disabled;
			}

			public static Bitmap GetBmpAddWindow()
			{
				return Resources.CtrlEditMode.AddWindow_norm;
			}

			public static Bitmap GetBmpAddWindowOver()
			{
				return Resources.CtrlEditMode.AddWindow_over;
			}

			public static Bitmap GetBmpDeleteAllWindowDisabled()
			{
				return Resources.CtrlEditMode.DeleteAllWindow_disabled;
			}

			public static Bitmap GetBmpDeleteAllWindow()
			{
				return Resources.CtrlEditMode.DeleteAllWindow_norm;
			}

			public static Bitmap GetBmpDeleteAllWindowOver()
			{
				return Resources.CtrlEditMode.DeleteAllWindow_over;
			}

			public static Bitmap GetBmpDeleteWindowDisabled()
			{
				return Resources.CtrlEditMode.DeleteWindow_disabled;
			}

			public static Bitmap GetBmpDeleteWindow()
			{
				return Resources.CtrlEditMode.DeleteWindow_norm;
			}

			public static Bitmap GetBmpDeleteWindowOver()
			{
				return Resources.CtrlEditMode.DeleteWindow_over;
			}

			public static Bitmap GetBmpCrossHairDisabled()
			{
				return Resources.CtrlEditMode.CrossHair_disabled;
			}

			/// <summary>
			/// Returns CrossHair_norm, the normal member of the cross-hair triple whose disabled
			/// and over getters sit either side.
			/// </summary>
			public static Bitmap GetBmpCrossHairw()
			{
				return Resources.CtrlEditMode.CrossHair_norm;
			}

			public static Bitmap GetBmpCrossHairOver()
			{
				return Resources.CtrlEditMode.CrossHair_over;
			}

			/// <summary>
			/// Tree-view icons come only as normal and Disabled pairs with no Over getter, one pair
			/// per node kind: window, tab, map component and docked component.
			/// </summary>
			public static Bitmap GetBmpTreeViewWindow()
			{
				return Resources.CtrlEditMode.TreeViewWindow_norm;
			}

			public static Bitmap GetBmpTreeViewWindowDisabled()
			{
				return Resources.CtrlEditMode.TreeViewWindow_disabled;
			}

			public static Bitmap GetBmpTreeViewTab()
			{
				return Resources.CtrlEditMode.TreeViewTab_norm;
			}

			public static Bitmap GetBmpTreeViewTabDisabled()
			{
				return Resources.CtrlEditMode.TreeViewTab_disabled;
			}

			public static Bitmap GetBmpTreeViewCmpMap()
			{
				return Resources.CtrlEditMode.TreeViewCmpMap_norm;
			}

			public static Bitmap GetBmpTreeViewCmpMapDisabled()
			{
				return Resources.CtrlEditMode.TreeViewCmpMap_disabled;
			}

			public static Bitmap GetBmpTreeViewCmpDocked()
			{
				return Resources.CtrlEditMode.TreeViewCmpDocked_norm;
			}

			public static Bitmap GetBmpTreeViewCmpDockedDisabled()
			{
				return Resources.CtrlEditMode.TreeViewCmpDocked_disabled;
			}

			/// <summary>
			/// Sun and moon each have a full three-state set; their resource names are lower case
			/// (sun_norm, moon_over and so on), and as C# is case sensitive they must be referenced
			/// with that casing.
			/// </summary>
			public static Bitmap GetBmpSunDisabled()
			{
				return Resources.CtrlEditMode.sun_disabled;
			}

			public static Bitmap GetBmpSun()
			{
				return Resources.CtrlEditMode.sun_norm;
			}

			public static Bitmap GetBmpSunOver()
			{
				return Resources.CtrlEditMode.sun_over;
			}

			public static Bitmap GetBmpMoonDisabled()
			{
				return Resources.CtrlEditMode.moon_disabled;
			}

			public static Bitmap GetBmpMoon()
			{
				return Resources.CtrlEditMode.moon_norm;
			}

			public static Bitmap GetBmpMoonOver()
			{
				return Resources.CtrlEditMode.moon_over;
			}
		}

		#endregion

		#region CtrlExtraction24H

		/// <summary>
		/// Images for the CtrlExtraction24H control: extraction start and end, output to a
		/// database, an AVI file or an MP4 file, destination-folder settings, extraction settings
		/// and cancel, each with normal, Over and Disabled getters.
		/// </summary>
		public static class CtrlExtraction24H
		{
			/// <summary>
			/// Getter names spell Extraction while the resources they read are named ExtrationFrom,
			/// ExtrationTo and so on, so a search for the image resource must use the resource
			/// spelling.
			/// </summary>
			public static Bitmap GetBmpExtractionFrom()
			{
				return Resources.CtrlExtraction24H.ExtrationFrom_norm;
			}

			public static Bitmap GetBmpExtractionFromOver()
			{
				return Resources.CtrlExtraction24H.ExtrationFrom_over;
			}

			public static Bitmap GetBmpExtractionFromDisabled()
			{
				return Resources.CtrlExtraction24H.ExtrationFrom_disabled;
			}

			public static Bitmap GetBmpExtractionTo()
			{
				return Resources.CtrlExtraction24H.ExtrationTo_norm;
			}

			public static Bitmap GetBmpExtractionToOver()
			{
				return Resources.CtrlExtraction24H.ExtrationTo_over;
			}

			public static Bitmap GetBmpExtractionToDisabled()
			{
				return Resources.CtrlExtraction24H.ExtrationTo_disabled;
			}

			/// <summary>
			/// ToDb, ToHddAvi and ToHddMp4 are three separate output-target image sets, each read
			/// from its own ExtrationTo* resource triple.
			/// </summary>
			public static Bitmap GetBmpExtractionToDb()
			{
				return Resources.CtrlExtraction24H.ExtrationToDb_norm;
			}

			public static Bitmap GetBmpExtractionToDbOver()
			{
				return Resources.CtrlExtraction24H.ExtrationToDb_over;
			}

			public static Bitmap GetBmpExtractionToDbDisabled()
			{
				return Resources.CtrlExtraction24H.ExtrationToDb_disabled;
			}

			public static Bitmap GetBmpExtractionToHddAvi()
			{
				return Resources.CtrlExtraction24H.ExtrationToHddAvi_norm;
			}

			public static Bitmap GetBmpExtractionToHddAviOver()
			{
				return Resources.CtrlExtraction24H.ExtrationToHddAvi_over;
			}

			public static Bitmap GetBmpExtractionToHddAviDisabled()
			{
				return Resources.CtrlExtraction24H.ExtrationToHddAvi_disabled;
			}

			/// <summary>
			/// MP4 getters read ExtrationToHddMP4_* with upper-case MP4, while the method names use
			/// Mp4.
			/// </summary>
			public static Bitmap GetBmpExtractionToHddMp4()
			{
				return Resources.CtrlExtraction24H.ExtrationToHddMP4_norm;
			}

			public static Bitmap GetBmpExtractionToHddMp4Over()
			{
				return Resources.CtrlExtraction24H.ExtrationToHddMP4_over;
			}

			public static Bitmap GetBmpExtractionToHddMp4Disabled()
			{
				return Resources.CtrlExtraction24H.ExtrationToHddMP4_disabled;
			}

			/// <summary>
			/// Destination-folder settings and extraction settings read separate resource sets,
			/// DestFolderSettings_* and ExtractionSettings_*; the latter spells Extraction in full,
			/// unlike the other resources in this group.
			/// </summary>
			public static Bitmap GetBmpExtractionDestFolderSettings()
			{
				return Resources.CtrlExtraction24H.DestFolderSettings_norm;
			}

			public static Bitmap GetBmpExtractionDestFolderSettingsOver()
			{
				return Resources.CtrlExtraction24H.DestFolderSettings_over;
			}

			public static Bitmap GetBmpExtractionDestFolderSettingsDisabled()
			{
				return Resources.CtrlExtraction24H.DestFolderSettings_disabled;
			}

			public static Bitmap GetBmpExtractionSettings()
			{
				return Resources.CtrlExtraction24H.ExtractionSettings_norm;
			}

			public static Bitmap GetBmpExtractionSettingsOver()
			{
				return Resources.CtrlExtraction24H.ExtractionSettings_over;
			}

			public static Bitmap GetBmpExtractionSettingsDisabled()
			{
				return Resources.CtrlExtraction24H.ExtractionSettings_disabled;
			}

			/// <summary>
			/// This cancel triple reads CtrlExtraction24H's own Cancel_* resources, separate from
			/// the dashboard's CancelRefresh images.
			/// </summary>
			public static Bitmap GetBmpExtractionCancel()
			{
				return Resources.CtrlExtraction24H.Cancel_norm;
			}

			public static Bitmap GetBmpExtractionCancelOver()
			{
				return Resources.CtrlExtraction24H.Cancel_over;
			}

			public static Bitmap GetBmpExtractionCancelDisabled()
			{
				return Resources.CtrlExtraction24H.Cancel_disabled;
			}
		}

		#endregion

        #region CtrlAidFilter

        /// <summary>
        /// Filter-aid images: six filter buttons (calendar, elimination, confirmation, creation,
        /// combination, redundancy), each in normal, Over and Disabled, plus XML export and import
        /// buttons in the same three states.
        /// </summary>
        public static class CtrlAidFilter
        {
            public static Bitmap GetBmpFilterCalendar()
            {
                return Resources.CtrlAidFilter.FilterCalendar_norm;
            }

            public static Bitmap GetBmpFilterCalendarOver()
            {
                return Resources.CtrlAidFilter.FilterCalendar_over;
            }

            public static Bitmap GetBmpFilterCalendarDisabled()
            {
                return Resources.CtrlAidFilter.FilterCalendar_disabled;
            }

            public static Bitmap GetBmpFilterElimination()
            {
                return Resources.CtrlAidFilter.FilterElimination_norm;
            }

            public static Bitmap GetBmpFilterEliminationOver()
            {
                return Resources.CtrlAidFilter.FilterElimination_over;
            }

            public static Bitmap GetBmpFilterEliminationDisabled()
            {
                return Resources.CtrlAidFilter.FilterElimination_disabled;
            }

            public static Bitmap GetBmpFilterConfirmation()
            {
                return Resources.CtrlAidFilter.FilterConfirmation_norm;
            }

            public static Bitmap GetBmpFilterConfirmationOver()
            {
                return Resources.CtrlAidFilter.FilterConfirmation_over;
            }

            public static Bitmap GetBmpFilterConfirmationDisabled()
            {
                return Resources.CtrlAidFilter.FilterConfirmation_disabled;
            }

            public static Bitmap GetBmpFilterCreation()
            {
                return Resources.CtrlAidFilter.FilterCreation_norm;
            }

            public static Bitmap GetBmpFilterCreationOver()
            {
                return Resources.CtrlAidFilter.FilterCreation_over;
            }

            public static Bitmap GetBmpFilterCreationDisabled()
            {
                return Resources.CtrlAidFilter.FilterCreation_disabled;
            }

            public static Bitmap GetBmpFilterCombination()
            {
                return Resources.CtrlAidFilter.FilterCombination_norm;
            }

            public static Bitmap GetBmpFilterCombinationOver()
            {
                return Resources.CtrlAidFilter.FilterCombination_over;
            }

            public static Bitmap GetBmpFilterCombinationDisabled()
            {
                return Resources.CtrlAidFilter.FilterCombination_disabled;
            }

            public static Bitmap GetBmpFilterRedundancy()
            {
                return Resources.CtrlAidFilter.FilterRedundancy_norm;
            }

            public static Bitmap GetBmpFilterRedundancyOver()
            {
                return Resources.CtrlAidFilter.FilterRedundancy_over;
            }

            public static Bitmap GetBmpFilterRedundancyDisabled()
            {
                return Resources.CtrlAidFilter.FilterRedundancy_disabled;
            }

            /// <summary>
            /// XML export reads Resources.CtrlRouteMgt.SaveToFile_* rather than a CtrlAidFilter
            /// resource, so any change to those route-management images also changes this button.
            /// </summary>
            public static Bitmap GetBmpExportToXml()
            {
                return Resources.CtrlRouteMgt.SaveToFile_norm;
            }

            public static Bitmap GetBmpExportToXmlOver()
            {
                return Resources.CtrlRouteMgt.SaveToFile_over;
            }

            public static Bitmap GetBmpExportToXmlDisabled()
            {
                return Resources.CtrlRouteMgt.SaveToFile_disabled;
            }

            /// <summary>
            /// XML import likewise reads Resources.CtrlRouteMgt.LoadFromFile_*, not the
            /// CtrlEditMode LoadFromFile set of the same name.
            /// </summary>
            public static Bitmap GetBmpImportFromXml()
            {
                return Resources.CtrlRouteMgt.LoadFromFile_norm;
            }

            public static Bitmap GetBmpImportFromXmlOver()
            {
                return Resources.CtrlRouteMgt.LoadFromFile_over;
            }

            public static Bitmap GetBmpImportFromXmlDisabled()
            {
                return Resources.CtrlRouteMgt.LoadFromFile_disabled;
            }

        }

        #endregion

        #region CtrlCameraList

        /// <summary>
        /// Camera-list images: Route and Hardware buttons in three states, followed by single-image
        /// route status indicators.
        /// </summary>
        public static class CtrlCameraList
		{
			public static Bitmap GetBmpRouteDisabled()
			{
				return Resources.CtrlCameraList.Route_disabled;
			}

			public static Bitmap GetBmpRoute()
			{
				return Resources.CtrlCameraList.Route_norm;
			}

			public static Bitmap GetBmpRouteOver()
			{
				return Resources.CtrlCameraList.Route_over;
			}

			public static Bitmap GetBmpHardware()
			{
				return Resources.CtrlCameraList.Hardware_norm;
			}

			public static Bitmap GetBmpHardwareOver()
			{
				return Resources.CtrlCameraList.Hardware_over;
			}

			public static Bitmap GetBmpHardwareDisabled()
			{
				return Resources.CtrlCameraList.Hardware_disabled;
			}

			/// <summary>
			/// Route status icons have no hover or disabled variant; a caller chooses one of five
			/// getters by state (OK, Inc, Warning, Error, NoResponse), and each getter hides the
			/// mixed casing and abbreviations of the resource names, such as RouteState_ok,
			/// RouteState_Warning and RouteState_err.
			/// </summary>
			public static Bitmap GetBmpRouteStateOK()
			{
				return Resources.CtrlCameraList.RouteState_ok;
			}

			public static Bitmap GetBmpRouteStateInc()
			{
				return Resources.CtrlCameraList.RouteState_inc;
			}

			public static Bitmap GetBmpRouteStateWarning()
			{
				return Resources.CtrlCameraList.RouteState_Warning;
			}

			public static Bitmap GetBmpRouteStateError()
			{
				return Resources.CtrlCameraList.RouteState_err;
			}

			public static Bitmap GetBmpRouteStateNoResponse()
			{
				return Resources.CtrlCameraList.RouteState_NoResponse;
			}
		}
		#endregion

		#region CtrlDashboard

		public static partial class CtrlDashboard
		{
			/// <summary>
			/// Dashboard images: refresh, cancel refresh, save, print, execute and incident-list
			/// buttons in three states, then zoom and navigation images in two states, then a
			/// single traffic-block image.
			/// </summary>
			public static Bitmap GetBmpRefresh()
			{
				return Resources.CtrlDashboard.Refresh_norm;
			}

			public static Bitmap GetBmpRefreshOver()
			{
				return Resources.CtrlDashboard.Refresh_over;
			}

			public static Bitmap GetBmpRefreshDisabled()
			{
				return Resources.CtrlDashboard.Refresh_disabled;
			}

			/// <summary>
			/// Cancel refresh has its own CancelRefresh_* set, so it can be shown in place of the
			/// refresh button with a distinct look in each state.
			/// </summary>
			public static Bitmap GetBmpCancelRefresh()
			{
				return Resources.CtrlDashboard.CancelRefresh_norm;
			}

			public static Bitmap GetBmpCancelRefreshOver()
			{
				return Resources.CtrlDashboard.CancelRefresh_over;
			}

			public static Bitmap GetBmpCancelRefreshDisabled()
			{
				return Resources.CtrlDashboard.CancelRefresh_disabled;
			}

			/// <summary>
			/// File save images come from the Save_* resources; the disabled member of this triple
			/// is GetBmpFileSaveDisable, not a name ending in Disabled.
			/// </summary>
			public static Bitmap GetBmpFileSave()
			{
				return Resources.CtrlDashboard.Save_norm;
			}
			public static Bitmap GetBmpFileSaveOver()
			{
				return Resources.CtrlDashboard.Save_over;
			}

			public static Bitmap GetBmpFileSaveDisable()
			{
				return Resources.CtrlDashboard.Save_disabled;
			}

			public static Bitmap GetBmpPrint()
			{
				return Resources.CtrlDashboard.Print_norm;
			}

			public static Bitmap GetBmpPrintOver()
			{
				return Resources.CtrlDashboard.Print_over;
			}

			public static Bitmap GetBmpPrintDisabled()
			{
				return Resources.CtrlDashboard.Print_disabled;
			}

			/// <summary>
			/// Execute getters read the Apply_* resources, so the execute button shows whatever
			/// image is stored under Apply.
			/// </summary>
			public static Bitmap GetBmpExecute()
			{
				return Resources.CtrlDashboard.Apply_norm;
			}

			public static Bitmap GetBmpExecuteOver()
			{
				return Resources.CtrlDashboard.Apply_over;
			}

			public static Bitmap GetBmpExecuteDisabled()
			{
				return Resources.CtrlDashboard.Apply_disabled;
			}

			/// <summary>
			/// GetIncidents getters read IncidentList_*, the dashboard's own incident-list set,
			/// separate from the CmpIcons incident-list images.
			/// </summary>
			public static Bitmap GetBmpGetIncidents()
			{
				return Resources.CtrlDashboard.IncidentList_norm;
			}

			public static Bitmap GetBmpGetIncidentsOver()
			{
				return Resources.CtrlDashboard.IncidentList_over;
			}

			public static Bitmap GetBmpGetIncidentsDisabled()
			{
				return Resources.CtrlDashboard.IncidentList_disabled;
			}

			/// <summary>
			/// Zoom and navigation images come as normal and Disabled pairs only, with no Over
			/// getter; the zoom-out resources use lower-case out (Zoom_out_norm) while zoom-in uses
			/// In.
			/// </summary>
			public static Bitmap GetBmp_ZoomIn()
			{
				return Resources.CtrlDashboard.Zoom_In_norm;
			}

			public static Bitmap GetBmp_ZoomOut()
			{
				return Resources.CtrlDashboard.Zoom_out_norm;
			}

			public static Bitmap GetBmp_Next()
			{
				return Resources.CtrlDashboard.Next_norm;
			}

			public static Bitmap GetBmp_Prev()
			{
				return Resources.CtrlDashboard.Prev_norm;
			}

			/// <summary>
			/// Disabled counterparts of the four getters above, in the same order: zoom in, zoom
			/// out, next, previous.
			/// </summary>
			public static Bitmap GetBmp_ZoomIn_Disabled()
			{
				return Resources.CtrlDashboard.Zoom_In_disabled;
			}

			public static Bitmap GetBmp_ZoomOut_Disabled()
			{
				return Resources.CtrlDashboard.Zoom_out_disabled;
			}

			public static Bitmap GetBmp_Next_Disabled()
			{
				return Resources.CtrlDashboard.Next_disabled;
			}

			public static Bitmap GetBmp_Prev_Disabled()
			{
				return Resources.CtrlDashboard.Prev_disabled;
			}

			/// <summary>
			/// Only the normal traffic-block image has a getter here, read from
			/// AddTrafficBlock_norm, with no Over or Disabled getter beside it.
			/// </summary>
			public static Bitmap GetBmpAddTrafficBlock()
			{
				return Resources.CtrlDashboard.AddTrafficBlock_norm;
			}
		}
		#endregion

	}
}
