/*
 * Serves the remaining images and icons by returning Resource properties unchanged. First come
 * normal, over and disabled triples for adding, clearing, measures, cameras, monitors, database
 * transfer, views, connection, recording and filter processing, then single status images such as
 * bars, exclamation marks, sequence availability and camera states. The GetIcon methods at the end
 * return System.Drawing.Icon rather than Bitmap. Nothing is cached or computed; each call reads
 * the Resource property when it is made.
 */
using System.Drawing;

namespace Ralvero.Core.Controls.Bitmaps
{
	public partial class Bitmaps
	{
		public class Ressources
		{
			/// <summary>
			/// Méthodes d'accès aux images
			/// </summary>
			public static Bitmap GetBmpAdd()
			{
				// Returns Add_norm; its disabled partner is named GetBmpAddDisable, unlike the
				// ...Disabled names used elsewhere, so callers must use that exact name.
				return Resource.Add_norm;
			}

			public static Bitmap GetBmpAddOver()
			{
				return Resource.Add_over;
			}

			public static Bitmap GetBmpAddDisable()
			{
				return Resource.Add_disabled;
			}


			public static Bitmap GetBmpClear()
			{
				return Resource.Clear_norm;
			}


			public static Bitmap GetBmpClearOver()
			{
				return Resource.Clear_over;
			}

			public static Bitmap GetBmpClearDisabled()
			{
				return Resource.Clear_disabled;
			}




			/// <summary>
			/// GetBmpMeasures reads the singular Measure_* resources; the MeasuresLive getters
			/// below read the separate MeasureLive_* set.
			/// </summary>
			public static Bitmap GetBmpMeasures()
			{
				return Resource.Measure_norm;
			}

			public static Bitmap GetBmpMeasuresOver()
			{
				return Resource.Measure_over;
			}
			public static Bitmap GetBmpMeasuresDisabled()
			{
				return Resource.Measure_disabled;
			}




			public static Bitmap GetBmpMeasuresLive()
			{
				return Resource.MeasureLive_norm;
			}

			public static Bitmap GetBmpMeasuresLiveOver()
			{
				return Resource.MeasureLive_over;
			}

			public static Bitmap GetBmpMeasuresLiveDisabled()
			{
				return Resource.MeasureLive_disabled;
			}




			/// <summary>
			/// These Camera_* bitmaps are distinct from the cam_* state images and from the ICamera
			/// icon returned by GetIconCamera further down.
			/// </summary>
			public static Bitmap GetBmpCamera()
			{
				return Resource.Camera_norm;
			}

			public static Bitmap GetBmpCameraOver()
			{
				return Resource.Camera_over;
			}

			public static Bitmap GetBmpCameraDisabled()
			{
				return Resource.Camera_disabled;
			}




			public static Bitmap GetBmpMonitor()
			{
				return Resource.Monitor_norm;
			}

			public static Bitmap GetBmpMonitorOver()
			{
				return Resource.Monitor_over;
			}

			public static Bitmap GetBmpMonitorDisabled()
			{
				return Resource.Monitor_disabled;
			}




			/// <summary>
			/// StoreToDB reads SavetoDatabase_* and LoadFromDb reads LoadfromDatabase_*, the
			/// database counterparts of the server and file triples in Buttons.
			/// </summary>
			public static Bitmap GetBmpStoreToDB()
			{
				return Resource.SavetoDatabase_norm;
			}

			public static Bitmap GetBmpStoreToDBOver()
			{
				return Resource.SavetoDatabase_over;
			}

			public static Bitmap GetBmpStoreToDBDisabled()
			{
				return Resource.SavetoDatabase_disabled;
			}



			public static Bitmap GetBmpLoadFromDb()
			{
				return Resource.LoadfromDatabase_norm;
			}

			public static Bitmap GetBmpLoadFromDbOver()
			{
				return Resource.LoadfromDatabase_over;
			}

			public static Bitmap GetBmpLoadFromDbDisabled()
			{
				return Resource.LoadfromDatabase_disabled;
			}


			public static Bitmap GetBmpMonitorListIncidentList()
			{
				// Reads resources named MontitorListIncident_*, spelled as they stand, so a search
				// for the Monitor spelling will not find them.
				return Resource.MontitorListIncident_norm;
			}

			public static Bitmap GetBmpMonitorListIncidentListOver()
			{
				return Resource.MontitorListIncident_over;
			}

			public static Bitmap GetBmpMonitorListIncidentListDisabled()
			{
				return Resource.MontitorListIncident_disabled;
			}


			public static Bitmap GetBmpTools()
			{
				return Resource.Tools_norm;
			}

			public static Bitmap GetBmpToolsOver()
			{
				return Resource.Tools_over;
			}

			public static Bitmap GetBmpToolsDisabled()
			{
				return Resource.Tools_disabled;
			}



			/// <summary>
			/// AddView reads AddView_*, while the DelView getters below read DeleteView_*.
			/// </summary>
			public static Bitmap GetBmpAddView()
			{
				return Resource.AddView_norm;
			}

			public static Bitmap GetBmpAddViewOver()
			{
				return Resource.AddView_over;
			}

			public static Bitmap GetBmpAddViewDisabled()
			{
				return Resource.AddView_disabled;
			}


			public static Bitmap GetBmpDelView()
			{
				return Resource.DeleteView_norm;
			}

			public static Bitmap GetBmpDelViewOver()
			{
				return Resource.DeleteView_over;
			}

			public static Bitmap GetBmpDelViewDisabled()
			{
				return Resource.DeleteView_disabled;
			}



			/// <summary>
			/// ConnectionON and ConnectionOFF read ConnectionOn_* and ConnectionOff_*, with
			/// different capitals from the method names.
			/// </summary>
			public static Bitmap GetBmpConnectionON()
			{
				return Resource.ConnectionOn_norm;
			}

			public static Bitmap GetBmpConnectionONOver()
			{
				return Resource.ConnectionOn_over;
			}

			public static Bitmap GetBmpConnectionONDisabled()
			{
				return Resource.ConnectionOn_disabled;
			}


			public static Bitmap GetBmpConnectionOFF()
			{
				return Resource.ConnectionOff_norm;
			}

			public static Bitmap GetBmpConnectionOFFOver()
			{
				return Resource.ConnectionOff_over;
			}

			public static Bitmap GetBmpConnectionOFFDisabled()
			{
				return Resource.ConnectionOff_disabled;
			}


			public static Bitmap GetBmpRecIncident()
			{
				return Resource.RecIncident_norm;
			}

			public static Bitmap GetBmpRecIncidentOver()
			{
				return Resource.RecIncident_over;
			}

			public static Bitmap GetBmpRecIncidentDisabled()
			{
				return Resource.RecIncident_disabled;
			}



			public static Bitmap GetBmpRecUser()
			{
				return Resource.RecUser_norm;
			}

			public static Bitmap GetBmpRecUserOver()
			{
				return Resource.RecUser_over;
			}

			public static Bitmap GetBmpRecUserDisabled()
			{
				return Resource.RecUser_disabled;
			}

			/// <summary>
			/// FilterProcess reads the FilterProcessing_* resources.
			/// </summary>
			public static Bitmap GetBmpFilterProcess()
			{
				return Resource.FilterProcessing_norm;
			}

			public static Bitmap GetBmpFilterProcessOver()
			{
				return Resource.FilterProcessing_over;
			}
			public static Bitmap GetBmpFilterProcessDisabled()
			{
				return Resource.FilterProcessing_disabled;
			}

			/// <summary>
			/// From here to the Icon getters each image has a single getter with no over or
			/// disabled variant.
			/// </summary>
			public static Bitmap GetBmpMonitoring()
			{
				return Resource.Monitoring;
			}

			  
			public static Bitmap GetBmpStopDAI()
			{
				return Resource.StopDAI;
			}


			/// <summary>
			/// StopDAIGrey reads its own resource rather than deriving a grey version from StopDAI.
			/// </summary>
			public static Bitmap GetBmpStopDAIGrey()
			{
				return Resource.StopDAIGrey;
			}


			public static Bitmap GetBmpStopfilter()
			{
				return Resource.Stopfilter;  
			}

			public static Bitmap GetBmpTuning()
			{
				return Resource.Tuning; 
			}
		
			
			/// <summary>
			/// Three bar images, dark grey, green and yellow, each a separate resource; nothing
			/// here chooses among them.
			/// </summary>
			public static Bitmap GetBmpBarDarkGrey()
			{
				return Resource.Bar_DarkGrey;  
			}

			public static Bitmap GetBmpBarGreen()
			{
				return Resource.Bar_Green;
			}

			public static Bitmap GetBmpBarYellow()
			{
				return Resource.Bar_Yellow; 
			}

			/// <summary>
			/// Same ExclaimRed resource as Buttons.GetBmpExclaimRed; the grey getter below reads a
			/// resource spelled ExclaimGray.
			/// </summary>
			public static Bitmap GetBmpExclaimRed()
			{
				return Resource.ExclaimRed;
			}

			public static Bitmap GetBmpExclaimGrey()
			{
				return Resource.ExclaimGray;
			}

			public static Bitmap GetBmpThumbnailUnavailable_en()
			{
				// Only the _en thumbnail resource is returned by this class; there is no getter
				// for another language variant.
				return Resource.ThumbUnavailable_en;
			}


			public static Bitmap GetBmpSeqUnavailable()
			{
				// SeqUnavail and SeqAvail are read by a matching pair of getters, one per
				// availability state.
				return Resource.SeqUnavail; 
			}


			public static Bitmap GetBmpSeqAvailable()
			{
				return Resource.SeqAvail;
			}

			public static Bitmap GetBmpToolbar()
			{
				return Resource.Toolbar;
			}

			public static Bitmap GetBmpUsers()
			{
				return Resource.Users;
			}

			public static Bitmap GetBmpIncidentList() {
				return Resource.IncidentList;  
			}

			public static Bitmap GetBmp_NA()
			{
				// Returns the bt_Delete_disabled resource rather than an image of its own, so
				// replacing that resource also changes what this getter shows.
				return Resource.bt_Delete_disabled;
			}

			/// <summary>
			/// Camera state bitmaps come in two pairs, active/inactive and nomoving/moving, plus a
			/// three-way inhibition set; the sometimes getter reads cam_inhibit_sometime.
			/// </summary>
			public static Bitmap GetBmp_State_cam_active()
			{
				return Resource.cam_active;
			}
			public static Bitmap GetBmp_State_cam_inactive()
			{
				return Resource.cam_inactive;
			}
			public static Bitmap GetBmp_State_cam_nomoving()
			{
				return Resource.cam_nomoving;
			}
			public static Bitmap GetBmp_State_cam_moving()
			{
				return Resource.cam_moving;
			}
			public static Bitmap GetBmp_State_cam_inhibit_never()
			{
				return Resource.cam_inhibit_never;
			}
			public static Bitmap GetBmp_State_cam_inhibit_sometimes()
			{
				return Resource.cam_inhibit_sometime;
			}
			public static Bitmap GetBmp_State_cam_inhibit_always()
			{ 
				return Resource.cam_inhibit_always;
			}
			public static Bitmap GetBmp_State_Running()
			{ 
				// Running and stopped states read State_running and State_stopped.
				return Resource.State_running;
			}
			public static Bitmap GetBmp_State_Stopped()
			{ 
				return Resource.State_stopped;
			}

            /// <summary>
            /// Icon getters return System.Drawing.Icon, not Bitmap; the active, inactive, moving,
            /// not-moving and inhibition icons have Bitmap counterparts among the
            /// GetBmp_State_cam_* getters above.
            /// </summary>
            public static Icon GetIconErrorVideo()
            {
                return Resource.ErrorVideo;
            }
            public static Icon GetIconErrorComm()
            {
                return Resource.ErrorComm; 
            }

            public static Icon GetIconInactive()
            {
                return Resource.CamInactive;
            }

            public static Icon GetIconActive()
            {
                return Resource.CamActive; 
            }

            public static Icon GetIconCamMoving()
            {
                return Resource.CamMoving; 
            }

            public static Icon GetIconCamNotMoving()
            {
                return Resource.CamNotMoving;
            }

            public static Icon GetIconCamInhibitAlways()
            {
                return Resource.CamInhibitAlways;
            }

            public static Icon GetIconCamInhibitSometimes()
            {
                return Resource.CamInhibitSometimes; 
            }

            public static Icon GetIconCamInhibitNever()
            {
                return Resource.CamInhibitNever; 
            }

            public static Icon GetIconNoDai()
            {
                return Resource.NoDAI;
            }

            public static Icon GetIconCamera()
            {
                // Reads ICamera, an Icon resource separate from the Camera_* bitmaps returned by
                // GetBmpCamera.
                return Resource.ICamera;
            }

            public static Bitmap GetBmp_CamPosWay()
            {
                // CamPosWay and CamNegWay are read by a pair of getters, the last Bitmap getters
                // of the class.
                return Resource.CamPosWay; 
            }

            public static Bitmap GetBmp_CamNegWay()
            {
                return Resource.CamNegWay; 
            }

		}
	}
}
