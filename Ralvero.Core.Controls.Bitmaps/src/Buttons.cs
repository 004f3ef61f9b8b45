/*
 * Maps each toolbar button to its images by handing back the matching property of the Resource
 * class unchanged, with no state, caching or branching of its own. Buttons are grouped as one
 * getter each for a normal, an _over and a _disabled image; Delete adds a fourth, while the
 * open-file, red exclamation and arrow images have a single getter each. Every getter is static
 * and independent of the others, so they can be called in any order. The method name and the
 * resource name often differ, and the resource name is what decides the image shown.
 */
using System.Drawing;

namespace Ralvero.Core.Controls.Bitmaps
{
	public partial class Bitmaps
	{
		// Class contenant les images de boutons
		public partial class Buttons
		{
			/// <summary>
			/// Each triple pairs one getter with one resource, here Print_norm, Print_over and
			/// Print_disabled; a new button in this class takes three Resource entries and three
			/// getters written in the same shape.
			/// </summary>
			public static Bitmap GetBmpPrint()
			{
				return Resource.Print_norm;
			}

			public static Bitmap GetBmpPrintOver()
			{
				return Resource.Print_over;
			}
			public static Bitmap GetBmpPrintDisabled()
			{
				return Resource.Print_disabled;
			}



			/// <summary>
			/// Cancel keeps the same _norm, _over and _disabled resource suffixes as Print, so the
			/// two triples line up name for name.
			/// </summary>
			public static Bitmap GetBmpCancel()
			{
				return Resource.Cancel_norm;
			}

			public static Bitmap GetBmpCancelOver()
			{
				return Resource.Cancel_over;
			}

			public static Bitmap GetBmpCancelDisabled()
			{
				return Resource.Cancel_disabled;
			}



			/// <summary>
			/// Single getter with no _over or _disabled partner; it reads the tab_open resource,
			/// whose name shares nothing with the method name, so search by the resource name when
			/// replacing the image.
			/// </summary>
			public static Bitmap GetBmpOpenFile()
			{
				return Resource.tab_open;
			}

			/// <summary>
			/// Returns the same ExclaimRed resource as Ressources.GetBmpExclaimRed, so replacing
			/// that one resource changes the image from both getters.
			/// </summary>
			public static Bitmap GetBmpExclaimRed()
			{
				return Resource.ExclaimRed;
			}



			/// <summary>
			/// BlackScreen follows the usual triple, reading BlackScreen_norm, BlackScreen_over and
			/// BlackScreen_disabled.
			/// </summary>
			public static Bitmap GetBmpBlackScreen()
			{
				return Resource.BlackScreen_norm;
			}

			public static Bitmap GetBmpBlackScreenOver()
			{
				return Resource.BlackScreen_over;
			}
			public static Bitmap GetBmpBlackScreenDisabled()
			{
				return Resource.BlackScreen_disabled;
			}





			/// <summary>
			/// The Execute getters read the Apply_* resources, so an image swap for this button is
			/// made on Apply_norm, Apply_over and Apply_disabled.
			/// </summary>
			public static Bitmap GetBmpExecute()
			{
				return Resource.Apply_norm;
			}

			public static Bitmap GetBmpExecuteOver()
			{
				return Resource.Apply_over;
			}

			public static Bitmap GetBmpExecuteDisabled()
			{
				return Resource.Apply_disabled;
			}




			/// <summary>
			/// The resource names write the preposition in lower case, SavetoServer_*,
			/// LoadfromServer_* and LoadfromFile_*, while the method names use To and From.
			/// </summary>
			public static Bitmap GetBmpSaveToServer()
			{
				return Resource.SavetoServer_norm;
			}

			public static Bitmap GetBmpSaveToServerOver()
			{
				return Resource.SavetoServer_over;
			}

			public static Bitmap GetBmpSaveToServerDisabled()
			{
				return Resource.SavetoServer_disabled;
			}



			/// <summary>
			/// Server loading and saving have separate triples here; the database store and load
			/// triples sit in Ressources as GetBmpStoreToDB and GetBmpLoadFromDb.
			/// </summary>
			public static Bitmap GetBmpLoadFromServer()
			{
				return Resource.LoadfromServer_norm;
			}

			public static Bitmap GetBmpLoadFromServerOver()
			{
				return Resource.LoadfromServer_over;
			}

			public static Bitmap GetBmpLoadFromServerDisabled()
			{
				return Resource.LoadfromServer_disabled;
			}



			public static Bitmap GetBmpLoadFromFile()
			{
				return Resource.LoadfromFile_norm;
			}

			public static Bitmap GetBmpLoadFromFileOver()
			{
				return Resource.LoadfromFile_over;
			}

			public static Bitmap GetBmpLoadFromFileDisabled()
			{
				return Resource.LoadfromFile_disabled;
			}




			/// <summary>
			/// Sequences reads Sequences_*; the single sequence availability images are separate
			/// resources returned by Ressources.GetBmpSeqAvailable and GetBmpSeqUnavailable.
			/// </summary>
			public static Bitmap GetBmpSequences()
			{
				return Resource.Sequences_norm;
			}

			public static Bitmap GetBmpSequencesOver()
			{
				return Resource.Sequences_over;
			}

			public static Bitmap GetBmpSequencesDisabled()
			{
				return Resource.Sequences_disabled;
			}



			/// <summary>
			/// MeasureComponent reads its own MeasureComponent_* set, distinct from the Measure_*
			/// and MeasureLive_* images in Ressources and from the MeasureLoad_* images returned by
			/// GetBmpLoadMeasure.
			/// </summary>
			public static Bitmap GetBmpMeasureComponent()
			{
				return Resource.MeasureComponent_norm;
			}

			public static Bitmap GetBmpMeasureComponentOver()
			{
				return Resource.MeasureComponent_over;
			}

			public static Bitmap GetBmpMeasureComponentDisabled()
			{
				return Resource.MeasureComponent_disabled;
			}




			public static Bitmap GetBmpLogs()
			{
				return Resource.Logs_norm;
			}

			public static Bitmap GetBmpLogsOver()
			{
				return Resource.Logs_over;
			}

			public static Bitmap GetBmpLogsDisabled()
			{
				return Resource.Logs_disabled;
			}




			/// <summary>
			/// The method names say UsersManagement while the resources are named UserManagement_*,
			/// singular.
			/// </summary>
			public static Bitmap GetBmpUsersManagement()
			{
				return Resource.UserManagement_norm;
			}

			public static Bitmap GetBmpUsersManagementOver()
			{
				return Resource.UserManagement_over;
			}

			public static Bitmap GetBmpUsersManagementDisabled()
			{
				return Resource.UserManagement_disabled;
			}




			public static Bitmap GetBmpRefresh()
			{
				return Resource.Refresh_norm;
			}

			public static Bitmap GetBmpRefreshOver()
			{
				return Resource.Refresh_over;
			}

			public static Bitmap GetBmpRefreshDisabled()
			{
				return Resource.Refresh_disabled;
			}



			/// <summary>
			/// GetBmpSave and the GetBmpSaveToFile triple below read the same SaveFile_* resources,
			/// so both buttons show identical images and one resource edit changes both.
			/// </summary>
			public static Bitmap GetBmpSave()
			{
				return Resource.SaveFile_norm;
			}

			public static Bitmap GetBmpSaveOver()
			{
				return Resource.SaveFile_over;
			}

			public static Bitmap GetBmpSavedisabled()
			{
				return Resource.SaveFile_disabled;
			}




			/// <summary>
			/// Its disabled getter is named GetBmpSaveToFile_disabled, with an underscore, while
			/// GetBmpSave's is GetBmpSavedisabled; callers must use each exact name.
			/// </summary>
			public static Bitmap GetBmpSaveToFile()
			{
				return Resource.SaveFile_norm;
			}

			public static Bitmap GetBmpSaveToFileOver()
			{
				return Resource.SaveFile_over;
			}

			public static Bitmap GetBmpSaveToFile_disabled()
			{
				return Resource.SaveFile_disabled;
			}



			/// <summary>
			/// The MultiConfig, MultiLive and MultiConfigMeas triples also name their disabled
			/// getters with an _disabled suffix.
			/// </summary>
			public static Bitmap GetBmpMulticonfig()
			{
				return Resource.MultiConfig_norm;
			}

			public static Bitmap GetBmpMulticonfigOver()
			{
				return Resource.MultiConfig_over;
			}

			public static Bitmap GetBmpMulticonfig_disabled()
			{
				return Resource.MultiConfig_disabled;
			}


			public static Bitmap GetBmpMultilive()
			{
				return Resource.MultiLive_norm;
			}

			public static Bitmap GetBmpMultiliveOver()
			{
				return Resource.MultiLive_over;
			}

			public static Bitmap GetBmpMultilive_disabled()
			{
				return Resource.MultiLive_disabled;
			}


			/// <summary>
			/// AckInc getters read the Acknowledge_* resources and the AckIncGlobal getters below
			/// read GlobalAcknowledge_*, two separate image sets.
			/// </summary>
			public static Bitmap GetBmpAckInc()
			{
				return Resource.Acknowledge_norm;
			}

			public static Bitmap GetBmpAckIncOver()
			{
				return Resource.Acknowledge_over;
			}

			public static Bitmap GetBmpAckIncDisabled()
			{
				return Resource.Acknowledge_disabled;
			}


			public static Bitmap GetBmpAckIncGlobal()
			{
				return Resource.GlobalAcknowledge_norm;
			}

			public static Bitmap GetBmpAckIncGlobalOver()
			{
				return Resource.GlobalAcknowledge_over;
			}

			public static Bitmap GetBmpAckIncGlobalDisabled()
			{
				return Resource.GlobalAcknowledge_disabled;
			}



			public static Bitmap GetBmpMulticonfigMeasurements()
			{
				return Resource.MultiConfigMeas_norm;
			}

			public static Bitmap GetBmpMulticonfigMeasurementsOver()
			{
				return Resource.MultiConfigMeas_over;
			}

			public static Bitmap GetBmpMulticonfigMeasurements_disabled()
			{
				return Resource.MultiConfigMeas_disabled;
			}



			/// <summary>
			/// MediaPlayer reads MediaPlayer_*; the 24h triple below reads the distinct
			/// MediaPlayer24_* set, without the h.
			/// </summary>
			public static Bitmap GetBmpMediaPlayer()
			{
				return Resource.MediaPlayer_norm;
			}

			public static Bitmap GetBmpMediaPlayerOver()
			{
				return Resource.MediaPlayer_over;
			}

			public static Bitmap GetBmpMediaPlayerDisabled()
			{
				return Resource.MediaPlayer_disabled;
			}



			public static Bitmap GetBmpMediaPlayer24h()
			{
				return Resource.MediaPlayer24_norm;
			}

			public static Bitmap GetBmpMediaPlayer24hOver()
			{
				return Resource.MediaPlayer24_over;
			}

			public static Bitmap GetBmpMediaPlayer24hDisabled()
			{
				return Resource.MediaPlayer24_disabled;
			}


			/// <summary>
			/// MediaPanel reads MediaPanel_*, separate from the MatriceMediaPanel_* set returned by
			/// the MatricePanel getters.
			/// </summary>
			public static Bitmap GetBmpMediaPanel()
			{
				return Resource.MediaPanel_norm;
			}

			public static Bitmap GetBmpMediaPanelOver()
			{
				return Resource.MediaPanel_over;
			}

			public static Bitmap GetBmpMediaPanelDisabled()
			{
				return Resource.MediaPanel_disabled;
			}




			public static Bitmap GetBmpMediaTuning()
			{
				return Resource.MediaTuning_norm;
			}

			public static Bitmap GetBmpMediaTuningOver()
			{
				return Resource.MediaTuning_over;
			}

			public static Bitmap GetBmpMediaTuningDisabled()
			{
				return Resource.MediaTuning_disabled;
			}


			/// <summary>
			/// Delete has four getters: besides normal, over and disabled, GetBmpDeleteOverClear
			/// returns a second over image, Delete_over_clear.
			/// </summary>
			public static Bitmap GetBmpDelete()
			{
				return Resource.Delete_norm;
			}


			public static Bitmap GetBmpDeleteOverClear()
			{
				return Resource.Delete_over_clear;
			}

			public static Bitmap GetBmpDeleteOver()
			{
				return Resource.Delete_over;
			}

			public static Bitmap GetBmpDeleteDisabled()
			{
				return Resource.Delete_disabled;
			}



			public static Bitmap GetBmpNew()
			{
				return Resource.New_norm;
			}

			public static Bitmap GetBmpNewOver()
			{
				return Resource.New_over;
			}

			public static Bitmap GetBmpNewDisabled()
			{
				return Resource.New_disabled;
			}



			/// <summary>
			/// Edit reads the EditModify_* resources.
			/// </summary>
			public static Bitmap GetBmpEdit()
			{
				return Resource.EditModify_norm;
			}

			public static Bitmap GetBmpEditOver()
			{
				return Resource.EditModify_over;
			}

			public static Bitmap GetBmpEditDisabled()
			{
				return Resource.EditModify_disabled;
			}


			/// <summary>
			/// SetDefault reads the DefaultFilter_* resources.
			/// </summary>
			public static Bitmap GetBmpSetDefault()
			{
				return Resource.DefaultFilter_norm;
			}

			public static Bitmap GetBmpSetDefaultOver()
			{
				return Resource.DefaultFilter_over;
			}

			public static Bitmap GetBmpSetDefaultDisabled()
			{
				return Resource.DefaultFilter_disabled;
			}



			/// <summary>
			/// MatricePanel reads the MatriceMediaPanel_* resources.
			/// </summary>
			public static Bitmap GetBmpMatricePanel()
			{
				return Resource.MatriceMediaPanel_norm;
			}

			public static Bitmap GetBmpMatricePanelOver()
			{
				return Resource.MatriceMediaPanel_over;
			}

			public static Bitmap GetBmpMatricePanelDisabled()
			{
				return Resource.MatriceMediaPanel_disabled;
			}



			/// <summary>
			/// LoadMeasure reads MeasureLoad_*, with the two words in the opposite order from the
			/// method name.
			/// </summary>
			public static Bitmap GetBmpLoadMeasure()
			{
				return Resource.MeasureLoad_norm;
			}

			public static Bitmap GetBmpLoadMeasureOver()
			{
				return Resource.MeasureLoad_over;
			}

			public static Bitmap GetBmpLoadMeasureDisabled()
			{
				return Resource.MeasureLoad_disabled;
			}



			/// <summary>
			/// TabToLeft and TabToRight are mirrored triples, each reading its own TabToLeft_* or
			/// TabToRight_* set.
			/// </summary>
			public static Bitmap GetBmpTabToLeft()
			{
				return Resource.TabToLeft_norm;
			}

			public static Bitmap GetBmpTabToLeftOver()
			{
				return Resource.TabToLeft_over;
			}

			public static Bitmap GetBmpTabToLeftDisabled()
			{
				return Resource.TabToLeft_disabled;
			}


			public static Bitmap GetBmpTabToRight()
			{
				return Resource.TabToRight_norm;
			}

			public static Bitmap GetBmpTabToRightOver()
			{
				return Resource.TabToRight_over;
			}

			public static Bitmap GetBmpTabToRightDisabled()
			{
				return Resource.TabToRight_disabled;
			}




			public static Bitmap GetBmpCalendarInhibition()
			{
				return Resource.Calendar_norm;
			}

			public static Bitmap GetBmpCalendarInhibitionOver()
			{
				return Resource.Calendar_over;
			}

			public static Bitmap GetBmpCalendarInhibitionDisabled()
			{
				return Resource.Camera_disabled;
			}



			/// <summary>
			/// Zone and Geometry read myZONES_* and myGEOMETRY_*, whose normal image ends in
			/// _normal rather than _norm; every getter from here to GetBmpGraphLineNormal has a
			/// Normal suffix on its normal method.
			/// </summary>
			public static Bitmap GetBmpZoneNormal()
			{
				return Resource.myZONES_normal;
			}

			public static Bitmap GetBmpZoneOver()
			{
				return Resource.myZONES_over;
			}

			public static Bitmap GetBmpZoneDisabled()
			{
				return Resource.myZONES_disabled;
			}



			public static Bitmap GetBmpGeometryNormal()
			{
				return Resource.myGEOMETRY_normal;
			}

			public static Bitmap GetBmpGeometryOver()
			{
				return Resource.myGEOMETRY_over;
			}

			public static Bitmap GetBmpGeometryDisabled()
			{
				return Resource.myGEOMETRY_disabled;
			}




			/// <summary>
			/// Undo and Redo read lowercase resources, undo_normal and redo_normal with their over
			/// and disabled partners.
			/// </summary>
			public static Bitmap GetBmpUndoNormal()
			{
				return Resource.undo_normal;
			}

			public static Bitmap GetBmpUndoOver()
			{
				return Resource.undo_over;
			}

			public static Bitmap GetBmpUndoDisabled()
			{
				return Resource.undo_disabled;
			}


			public static Bitmap GetBmpRedoNormal()
			{
				return Resource.redo_normal;
			}

			public static Bitmap GetBmpRedoOver()
			{
				return Resource.redo_over;
			}

			public static Bitmap GetBmpRedoDisabled()
			{
				return Resource.redo_disabled;
			}




			/// <summary>
			/// The method says Normal but the resource is RequestImage_norm; the disabled getter is
			/// named GetBmpRequestImagedisabled.
			/// </summary>
			public static Bitmap GetBmpRequestImageNormal()
			{
				return Resource.RequestImage_norm;
			}

			public static Bitmap GetBmpRequestImageOver()
			{
				return Resource.RequestImage_over;
			}

			public static Bitmap GetBmpRequestImagedisabled()
			{
				return Resource.RequestImage_disabled;
			}

			/// <summary>
			/// Method and resource both keep the lignes_bouge name, with _normal, _over and
			/// _disabled suffixes.
			/// </summary>
			public static Bitmap GetBmplignes_bougeNormal()
			{
				return Resource.lignes_bouge_normal;
			}

			public static Bitmap GetBmplignes_bougeOver()
			{
				return Resource.lignes_bouge_over;
			}

			public static Bitmap GetBmplignes_bougeDisabled()
			{
				return Resource.lignes_bouge_disabled;
			}



			/// <summary>
			/// Reduct and Expand form a pair of triples reading reduct_* and expand_*.
			/// </summary>
			public static Bitmap GetBmpReductNormal()
			{
				return Resource.reduct_normal;
			}

			public static Bitmap GetBmpReductOver()
			{
				return Resource.reduct_over;
			}

			public static Bitmap GetBmpReductDisabled()
			{
				return Resource.reduct_disabled;
			}


			public static Bitmap GetBmpExpandNormal()
			{
				return Resource.expand_normal;
			}

			public static Bitmap GetBmpExpandOver()
			{
				return Resource.expand_over;
			}

			public static Bitmap GetBmpExpandDisabled()
			{
				return Resource.expand_disabled;
			}




			public static Bitmap GetBmpLoopNormal()
			{
				return Resource.loop_normal;
			}

			public static Bitmap GetBmpLoopOver()
			{
				return Resource.loop_over;
			}

			public static Bitmap GetBmpLoopDisabled()
			{
				return Resource.loop_disabled;
			}


			/// <summary>
			/// The queue getters keep the lowercase queue in both method and resource names.
			/// </summary>
			public static Bitmap GetBmpqueueNormal()
			{
				return Resource.queue_normal;
			}

			public static Bitmap GetBmpqueueOver()
			{
				return Resource.queue_over;
			}

			public static Bitmap GetBmpqueueDisabled()
			{
				return Resource.queue_disabled;
			}


			/// <summary>
			/// HotSpare returns to the _norm suffix on its resource despite the Normal method name.
			/// </summary>
			public static Bitmap GetBmpHotSpareNormal()
			{
				return Resource.HotSpare_norm;
			}

			public static Bitmap GetBmpHotSpareOver()
			{
				return Resource.HotSpare_over;
			}

			public static Bitmap GetBmpHotSpareDisabled()
			{
				return Resource.HotSpare_disabled;
			}

			/// <summary>
			/// GraphLine reads the GraphStraightLine_* resources.
			/// </summary>
			public static Bitmap GetBmpGraphLineNormal()
			{
				return Resource.GraphStraightLine_norm;
			}

			public static Bitmap GetBmpGraphLineOver()
			{
				return Resource.GraphStraightLine_over;
			}

			public static Bitmap GetBmpGraphLineDisabled()
			{
				return Resource.GraphStraightLine_disabled;
			}

			/// <summary>
			/// Arrows have three colour variants per direction: red reads the plain
			/// arrow_&lt;direction&gt; resource with no colour in its name, while teal and teal2
			/// read arrow_teal_ and arrow_teal2_ resources; eight directions times three variants
			/// give 24 single getters with no over or disabled image.
			/// </summary>
			public static Bitmap GetBmp_Arrow_red_left()
			{
				return Resource.arrow_left; 
			}

			public static Bitmap GetBmp_Arrow_teal_left()
			{
				return Resource.arrow_teal_left; 
			}

			public static Bitmap GetBmp_Arrow_teal2_left()
			{
				return Resource.arrow_teal2_left;
			}

			public static Bitmap GetBmp_Arrow_red_right()
			{
				return Resource.arrow_right; 
			}

			public static Bitmap GetBmp_Arrow_teal_right()
			{
				return Resource.arrow_teal_right; 
			}

			public static Bitmap GetBmp_Arrow_teal2_right()
			{
				return Resource.arrow_teal2_right; 
			}

			public static Bitmap GetBmp_Arrow_red_up()
			{
				return Resource.arrow_up;
			}

			public static Bitmap GetBmp_Arrow_teal_up()
			{
				return Resource.arrow_teal_up;
			}

			public static Bitmap GetBmp_Arrow_teal2_up()
			{
				return Resource.arrow_teal2_up;
			}

			public static Bitmap GetBmp_Arrow_red_down()
			{
				return Resource.arrow_down;
			}

			public static Bitmap GetBmp_Arrow_teal_down()
			{
				return Resource.arrow_teal_down;
			}

			public static Bitmap GetBmp_Arrow_teal2_down()
			{
				return Resource.arrow_teal2_down;
			}

			/// <summary>
			/// Diagonal directions put the vertical part first, as in up_left and down_right, in
			/// both method and resource names.
			/// </summary>
			public static Bitmap GetBmp_Arrow_red_up_left()
			{
				return Resource.arrow_up_left;
			}

			public static Bitmap GetBmp_Arrow_teal_up_left()
			{
				return Resource.arrow_teal_up_left;
			}

			public static Bitmap GetBmp_Arrow_teal2_up_left()
			{
				return Resource.arrow_teal2_up_left;
			}

			public static Bitmap GetBmp_Arrow_red_down_left()
			{
				return Resource.arrow_down_left;
			}

			public static Bitmap GetBmp_Arrow_teal_down_left()
			{
				return Resource.arrow_teal_down_left;
			}

			public static Bitmap GetBmp_Arrow_teal2_down_left()
			{
				return Resource.arrow_teal2_down_left;
			}

			public static Bitmap GetBmp_Arrow_red_up_right()
			{
				return Resource.arrow_up_right;
			}

			public static Bitmap GetBmp_Arrow_teal_up_right()
			{
				return Resource.arrow_teal_up_right;
			}

			public static Bitmap GetBmp_Arrow_teal2_up_right()
			{
				return Resource.arrow_teal2_up_right;
			}

			public static Bitmap GetBmp_Arrow_red_down_right()
			{
				return Resource.arrow_down_right; 
			}

			public static Bitmap GetBmp_Arrow_teal_down_right()
			{
				return Resource.arrow_teal_down_right; 
			}

			public static Bitmap GetBmp_Arrow_teal2_down_right()
			{
				return Resource.arrow_teal2_down_right; 
			}
		}
	}
}
