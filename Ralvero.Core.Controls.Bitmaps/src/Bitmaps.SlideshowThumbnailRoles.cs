/*
 * Exposes the bitmap and icon resources used by a set of controls as parameterless static getters,
 * grouped into one nested class per control: slideshow, thumbnail, role management, tuning, video
 * wall and web navigation, plus logos and a few camera images. Most buttons come as triplets: a
 * normal image, an "over" image for hover and a disabled image. The caller picks among the three
 * getters from the control's current state. Every getter only reads one resource property and
 * returns it, so no state is shared and calls may come in any order. Adding a button means adding
 * its resources and one getter per state.
 */
#region Using Directives



using System.Drawing;
using System.Drawing.Drawing2D;

using Ralvero.Core.Controls.Bitmaps.Resources;

#endregion

namespace Ralvero.Core.Controls.Bitmaps
{
    // /!\ Toutes les images ajoutées ou modifiées à partir de cette version doivent se terminer par les suffixes
    // _norm
    // _over
    // _disabled
    // selon l'état du contrôle
    // (et ne doivent pas être en bande horizontale ou vertical, pour ne pas polluer le pipeline graphique avec des clippings opaque)

    public partial class Bitmaps
    {
        #region CtrlSlideshow

        public static partial class CtrlSlideshow
        {
            // ===========================================================
            // Slide Next
            // ===========================================================
            public static Bitmap GetBmpNext()
            {
                // Each getter returns the resource property as is: nothing is cached, cloned,
                // checked for null or disposed here, so the object handed to the caller is
                // whatever the resource accessor returns.
                return Resources.CtrlSlideshow.next_norm;
            }

            /// <summary>
            /// Hover image of the Next button, read from the _over entry and selected by the caller
            /// while the pointer is over the control.
            /// </summary>
            public static Bitmap GetBmpNextOver()
            {
                return Resources.CtrlSlideshow.next_over;
            }

            /// <summary>
            /// Image shown while the Next button cannot be used; it is the third member of the
            /// norm/over/disabled triplet that the callers switch between.
            /// </summary>
            public static Bitmap GetBmpNextDisabled()
            {
                return Resources.CtrlSlideshow.next_disabled;
            }

            // ===========================================================
            // Slide Prev
            // ===========================================================
            public static Bitmap GetBmpPrev()
            {
                // The Prev triplet mirrors Next one for one, so a control that draws both arrows
                // can use the same state logic for each and only swap the getter family.
                return Resources.CtrlSlideshow.prev_norm;
            }

            /// <summary>
            /// Hover image for Prev; it reads the prev_over entry of the same resource class as the
            /// normal image.
            /// </summary>
            public static Bitmap GetBmpPrevOver()
            {
                return Resources.CtrlSlideshow.prev_over;
            }

            /// <summary>
            /// Disabled Prev image, for example when there is no earlier slide to move to under the
            /// caller's rules.
            /// </summary>
            public static Bitmap GetBmpPrevDisabled()
            {
                return Resources.CtrlSlideshow.prev_disabled;
            }

            // ===========================================================
            // Slide More thumbnails
            // ===========================================================
            public static Bitmap GetBmpMoreThumbnails()
            {
                // More and Less thumbnails form a pair of opposite buttons whose resources share
                // the thumbnails_ prefix and differ only in more or less.
                return Resources.CtrlSlideshow.thumbnails_more_norm;
            }

            public static Bitmap GetBmpMoreThumbnailsOver()
            {
                // Hover image for the More thumbnails button.
                return Resources.CtrlSlideshow.thumbnails_more_over;
            }

            public static Bitmap GetBmpMoreThumbnailsDisabled()
            {
                // Disabled image for the More thumbnails button, drawn when the caller decides the
                // button cannot act.
                return Resources.CtrlSlideshow.thumbnails_more_disabled;
            }

            // ===========================================================
            // Slide Less thumbnails
            // ===========================================================
            public static Bitmap GetBmpLessThumbnails()
            {
                // Opposite button to More thumbnails; its three states use the thumbnails_less_
                // entries.
                return Resources.CtrlSlideshow.thumbnails_less_norm;
            }

            public static Bitmap GetBmpLessThumbnailsOver()
            {
                return Resources.CtrlSlideshow.thumbnails_less_over;
            }

            public static Bitmap GetBmpLessThumbnailsDisabled()
            {
                // Disabled image for the Less thumbnails button.
                return Resources.CtrlSlideshow.thumbnails_less_disabled;
            }

            // ===========================================================
            // Timer 30
            // ===========================================================
            public static Bitmap GetBmpTimer30()
            {
                // Six timer buttons follow, labelled 30, 60, 90, 120, 150 and 180, each with its
                // own triplet; supporting another value takes three new resources with the timer_
                // prefix and three more getters, because no getter takes the value as a parameter.
                return Resources.CtrlSlideshow.timer_30_norm;
            }

            public static Bitmap GetBmpTimer30Over()
            {
                return Resources.CtrlSlideshow.timer_30_over;
            }

            public static Bitmap GetBmpTimer30Disabled()
            {
                return Resources.CtrlSlideshow.timer_30_disabled;
            }

            // ===========================================================
            // Timer 60
            // ===========================================================
            public static Bitmap GetBmpTimer60()
            {
                // The timer_60 triplet, built exactly like the timer_30 one above.
                return Resources.CtrlSlideshow.timer_60_norm;
            }

            public static Bitmap GetBmpTimer60Over()
            {
                return Resources.CtrlSlideshow.timer_60_over;
            }

            public static Bitmap GetBmpTimer60Disabled()
            {
                return Resources.CtrlSlideshow.timer_60_disabled;
            }

            // ===========================================================
            // Timer 90
            // ===========================================================
            public static Bitmap GetBmpTimer90()
            {
                // The timer_90 triplet; only the number in the resource name changes from one
                // timer group to the next.
                return Resources.CtrlSlideshow.timer_90_norm;
            }

            public static Bitmap GetBmpTimer90Over()
            {
                return Resources.CtrlSlideshow.timer_90_over;
            }

            public static Bitmap GetBmpTimer90Disabled()
            {
                return Resources.CtrlSlideshow.timer_90_disabled;
            }

            // ===========================================================
            // Timer 120
            // ===========================================================
            public static Bitmap GetBmpTimer120()
            {
                // The timer_120 triplet.
                return Resources.CtrlSlideshow.timer_120_norm;
            }

            public static Bitmap GetBmpTimer120Over()
            {
                return Resources.CtrlSlideshow.timer_120_over;
            }

            public static Bitmap GetBmpTimer120Disabled()
            {
                return Resources.CtrlSlideshow.timer_120_disabled;
            }

            // ===========================================================
            // Timer 150
            // ===========================================================
            public static Bitmap GetBmpTimer150()
            {
                // The timer_150 triplet.
                return Resources.CtrlSlideshow.timer_150_norm;
            }

            public static Bitmap GetBmpTimer150Over()
            {
                return Resources.CtrlSlideshow.timer_150_over;
            }

            public static Bitmap GetBmpTimer150Disabled()
            {
                return Resources.CtrlSlideshow.timer_150_disabled;
            }

            // ===========================================================
            // Timer 180
            // ===========================================================
            public static Bitmap GetBmpTimer180()
            {
                // The timer_180 triplet, the highest timer value with images in this class.
                return Resources.CtrlSlideshow.timer_180_norm;
            }

            public static Bitmap GetBmpTimer180Over()
            {
                return Resources.CtrlSlideshow.timer_180_over;
            }

            public static Bitmap GetBmpTimer180Disabled()
            {
                return Resources.CtrlSlideshow.timer_180_disabled;
            }

            // ===========================================================
            // Sort by [ID ASC]
            // ===========================================================
            public static Bitmap GetBmpSortbyIdAsc()
            {
                // Sort buttons come in four keys (ID, KP, Rate, Route), each with three modes
                // (asc, desc, inactive) and each mode with three control states, so 4 × 3 × 3 = 36
                // getters cover the sorting images.
                return Resources.CtrlSlideshow.sort_id_asc_norm;
            }

            public static Bitmap GetBmpSortbyIdAscOver()
            {
                return Resources.CtrlSlideshow.sort_id_asc_over;
            }

            public static Bitmap GetBmpSortbyIdAscDisabled()
            {
                return Resources.CtrlSlideshow.sort_id_asc_disabled;
            }

            // ===========================================================
            // Sort by [ID DESC]
            // ===========================================================
            public static Bitmap GetBmpSortbyIdDesc()
            {
                // Descending counterpart of the ID sort; a caller toggling between asc and desc
                // swaps getter families and keeps the same state choice.
                return Resources.CtrlSlideshow.sort_id_desc_norm;
            }

            public static Bitmap GetBmpSortbyIdDescOver()
            {
                return Resources.CtrlSlideshow.sort_id_desc_over;
            }

            public static Bitmap GetBmpSortbyIdDescDisabled()
            {
                return Resources.CtrlSlideshow.sort_id_desc_disabled;
            }

            // ===========================================================
            // Sort by [ID Inactive]
            // ===========================================================
            public static Bitmap GetBmpSortbyIdInactive()
            {
                // Inactive mode is a separate image set for a key that is not the current sort
                // key, and it still has its own over and disabled variants.
                return Resources.CtrlSlideshow.sort_id_inactive_norm;
            }

            public static Bitmap GetBmpSortbyIdInactiveOver()
            {
                return Resources.CtrlSlideshow.sort_id_inactive_over;
            }

            public static Bitmap GetBmpSortbyIdInactiveDisabled()
            {
                return Resources.CtrlSlideshow.sort_id_inactive_disabled;
            }

            // ===========================================================
            // Sort by [KP ASC]
            // ===========================================================
            public static Bitmap GetBmpSortbyKPAsc()
            {
                // KP sort triplets mirror the ID layout, with resources under the sort_kp_ prefix.
                return Resources.CtrlSlideshow.sort_kp_asc_norm;
            }

            public static Bitmap GetBmpSortbyKPAscOver()
            {
                return Resources.CtrlSlideshow.sort_kp_asc_over;
            }

            public static Bitmap GetBmpSortbyKPAscDisabled()
            {
                return Resources.CtrlSlideshow.sort_kp_asc_disabled;
            }

            // ===========================================================
            // Sort by [KP DESC]
            // ===========================================================
            public static Bitmap GetBmpSortbyKPDesc()
            {
                // KP descending triplet.
                return Resources.CtrlSlideshow.sort_kp_desc_norm;
            }

            public static Bitmap GetBmpSortbyKPDescOver()
            {
                return Resources.CtrlSlideshow.sort_kp_desc_over;
            }

            public static Bitmap GetBmpSortbyKPDescDisabled()
            {
                return Resources.CtrlSlideshow.sort_kp_desc_disabled;
            }

            // ===========================================================
            // Sort by [KP Inactive]
            // ===========================================================
            public static Bitmap GetBmpSortbyKPInactive()
            {
                // KP inactive triplet.
                return Resources.CtrlSlideshow.sort_kp_inactive_norm;
            }

            public static Bitmap GetBmpSortbyKPInactiveOver()
            {
                return Resources.CtrlSlideshow.sort_kp_inactive_over;
            }

            public static Bitmap GetBmpSortbyKPInactiveDisabled()
            {
                return Resources.CtrlSlideshow.sort_kp_inactive_disabled;
            }

            // ===========================================================
            // Sort by [Rate ASC]
            // ===========================================================
            public static Bitmap GetBmpSortbyRateAsc()
            {
                // Rate sort group; its resources use the sort_rate_ prefix, with the mode and then
                // the state suffix.
                return Resources.CtrlSlideshow.sort_rate_asc_norm;
            }

            public static Bitmap GetBmpSortbyRateAscOver()
            {
                return Resources.CtrlSlideshow.sort_rate_asc_over;
            }

            public static Bitmap GetBmpSortbyRateAscDisabled()
            {
                return Resources.CtrlSlideshow.sort_rate_asc_disabled;
            }

            // ===========================================================
            // Sort by [Rate DESC]
            // ===========================================================
            public static Bitmap GetBmpSortbyRateDesc()
            {
                // Rate descending triplet.
                return Resources.CtrlSlideshow.sort_rate_desc_norm;
            }

            public static Bitmap GetBmpSortbyRateDescOver()
            {
                return Resources.CtrlSlideshow.sort_rate_desc_over;
            }

            public static Bitmap GetBmpSortbyRateDescDisabled()
            {
                return Resources.CtrlSlideshow.sort_rate_desc_disabled;
            }

            // ===========================================================
            // Sort by [Rate Inactive]
            // ===========================================================
            public static Bitmap GetBmpSortbyRateInactive()
            {
                // Rate inactive triplet.
                return Resources.CtrlSlideshow.sort_rate_inactive_norm;
            }

            public static Bitmap GetBmpSortbyRateInactiveOver()
            {
                return Resources.CtrlSlideshow.sort_rate_inactive_over;
            }

            public static Bitmap GetBmpSortbyRateInactiveDisabled()
            {
                return Resources.CtrlSlideshow.sort_rate_inactive_disabled;
            }

            // ===========================================================
            // Sort by [Route ASC]
            // ===========================================================
            public static Bitmap GetBmpSortbyRouteAsc()
            {
                // Route sort group; the resource names are all lowercase (sort_route_…) even where
                // the banner writes ROUTE.
                return Resources.CtrlSlideshow.sort_route_asc_norm;
            }

            public static Bitmap GetBmpSortbyRouteAscOver()
            {
                return Resources.CtrlSlideshow.sort_route_asc_over;
            }

            public static Bitmap GetBmpSortbyRouteAscDisabled()
            {
                return Resources.CtrlSlideshow.sort_route_asc_disabled;
            }

            // ===========================================================
            // Sort by [ROUTE DESC]
            // ===========================================================
            public static Bitmap GetBmpSortbyRouteDesc()
            {
                // Route descending triplet.
                return Resources.CtrlSlideshow.sort_route_desc_norm;
            }

            public static Bitmap GetBmpSortbyRouteDescOver()
            {
                return Resources.CtrlSlideshow.sort_route_desc_over;
            }

            public static Bitmap GetBmpSortbyRouteDescDisabled()
            {
                return Resources.CtrlSlideshow.sort_route_desc_disabled;
            }

            // ===========================================================
            // Sort by [ROUTE Inactive]
            // ===========================================================
            public static Bitmap GetBmpSortbyRouteInactive()
            {
                // Route inactive triplet, the last of the sort groups.
                return Resources.CtrlSlideshow.sort_route_inactive_norm;
            }

            public static Bitmap GetBmpSortbyRouteInactiveOver()
            {
                return Resources.CtrlSlideshow.sort_route_inactive_over;
            }

            public static Bitmap GetBmpSortbyRouteInactiveDisabled()
            {
                return Resources.CtrlSlideshow.sort_route_inactive_disabled;
            }

            // ===========================================================
            // Slide More Help
            // ===========================================================
            public static Bitmap GetBmpHelp()
            {
                // The slideshow help button reads the informations_ entries of the CtrlSlideshow
                // resource class, not the same-named entries that CtrlThumbnail and CtrlTuning
                // use.
                return Resources.CtrlSlideshow.informations_norm;
            }

            public static Bitmap GetBmpHelpOver()
            {
                return Resources.CtrlSlideshow.informations_over;
            }

            public static Bitmap GetBmpHelpDisabled()
            {
                return Resources.CtrlSlideshow.informations_disabled;
            }
        }

        #endregion CtrlSlideshow

        #region CtrlThumbnail

        /// <summary>
        /// Unlike CtrlSlideshow, this class is static but not partial, so all of its getters must
        /// be declared in this one body.
        /// </summary>
        public static class CtrlThumbnail
        {
            // ===========================================================
            // INFORMATION
            // ===========================================================
            public static Bitmap GetBmpInformation()
            {
                // Information triplet of the thumbnail control, built on CtrlThumbnail's own
                // informations_ entries.
                return Resources.CtrlThumbnail.informations_norm;
            }

            public static Bitmap GetBmpInformationOver()
            {
                return Resources.CtrlThumbnail.informations_over;
            }

            public static Bitmap GetBmpInformationDisabled()
            {
                return Resources.CtrlThumbnail.informations_disabled;
            }

            // ===========================================================
            // INHIBIT
            // ===========================================================
            public static Bitmap GetBmpInhibSome()
            {
                // Three inhibit levels follow (some, all, none), each a full triplet; a caller
                // shows the level it is in by picking one of these families.
                return Resources.CtrlThumbnail.inhibit_some_norm;
            }

            public static Bitmap GetBmpInhibSomeOver()
            {
                return Resources.CtrlThumbnail.inhibit_some_over;
            }

            public static Bitmap GetBmpInhibSomeDisabled()
            {
                return Resources.CtrlThumbnail.inhibit_some_disabled;
            }

            // ===========================================================
            // INHIBIT ALL
            // ===========================================================
            public static Bitmap GetBmpInhibAll()
            {
                // Inhibit-all triplet.
                return Resources.CtrlThumbnail.inhibit_all_norm;
            }

            public static Bitmap GetBmpInhibAllOver()
            {
                return Resources.CtrlThumbnail.inhibit_all_over;
            }

            public static Bitmap GetBmpInhibAllDisabled()
            {
                return Resources.CtrlThumbnail.inhibit_all_disabled;
            }

            // ===========================================================
            // INHIBIT NONE
            // ===========================================================
            public static Bitmap GetBmpInhibNone()
            {
                // Inhibit-none triplet.
                return Resources.CtrlThumbnail.inhibit_none_norm;
            }

            public static Bitmap GetBmpInhibNoneOver()
            {
                return Resources.CtrlThumbnail.inhibit_none_over;
            }

            public static Bitmap GetBmpInhibNoneDisabled()
            {
                return Resources.CtrlThumbnail.inhibit_none_disabled;
            }

            // ===========================================================
            // INHIBIT TRANSITION
            // ===========================================================
            public static Bitmap GetBmpInhibTransition()
            {
                // Only a normal image exists for the inhibit transition state, so this one image
                // is used whatever the control's state is.
                return Resources.CtrlThumbnail.inhibit_onTransitionState_norm;
            }

            // ===========================================================
            // RECORD START
            // ===========================================================
            public static Bitmap GetBmpRecordStart()
            {
                // Record start triplet; its resources use the userRecord_Start_ prefix with a
                // capital S.
                return Resources.CtrlThumbnail.userRecord_Start_norm;
            }

            public static Bitmap GetBmpRecordStartOver()
            {
                return Resources.CtrlThumbnail.userRecord_Start_over;
            }

            public static Bitmap GetBmpRecordStartDisabled()
            {
                return Resources.CtrlThumbnail.userRecord_Start_disabled;
            }

            // ===========================================================
            // RECORD TRANSITION
            // ===========================================================
            public static Bitmap GetBmpRecordTransition()
            {
                // The record transition image has no state suffix at all in its resource name, and
                // there are no over or disabled getters, so it is the single image for that phase.
                return Resources.CtrlThumbnail.userRecord_Transition;
            }

            // ===========================================================
            // RECORD STOP
            // ===========================================================
            public static Bitmap GetBmpRecordStop()
            {
                // Record stop triplet, the counterpart of record start.
                return Resources.CtrlThumbnail.userRecord_Stop_norm;
            }

            public static Bitmap GetBmpRecordStopOver()
            {
                return Resources.CtrlThumbnail.userRecord_Stop_over;
            }

            public static Bitmap GetBmpRecordStopDisabled()
            {
                return Resources.CtrlThumbnail.userRecord_Stop_disabled;
            }

            // ===========================================================
            // CONFIG
            // ===========================================================
            public static Bitmap GetBmpMediaConfig()
            {
                // The media configuration getters read resources named maskConfiguration_, so a
                // search by the getter name will not find the images.
                return Resources.CtrlThumbnail.maskConfiguration_norm;
            }

            public static Bitmap GetBmpMediaConfigOver()
            {
                return Resources.CtrlThumbnail.maskConfiguration_over;
            }

            public static Bitmap GetBmpMediaConfigDisabled()
            {
                return Resources.CtrlThumbnail.maskConfiguration_disabled;
            }

            // ===========================================================
            // Map
            // ===========================================================
            public static Bitmap GetBmpMapMode()
            {
                // Map mode triplet, read from the mapmode_ entries.
                return Resources.CtrlThumbnail.mapmode_norm;
            }

            public static Bitmap GetBmpMapModeOver()
            {
                return Resources.CtrlThumbnail.mapmode_over;
            }

            public static Bitmap GetBmpMapModeDisabled()
            {
                return Resources.CtrlThumbnail.mapmode_disabled;
            }

            // ===========================================================
            // PLAYER
            // ===========================================================
            public static Bitmap GetBmpPlayer24()
            {
                // Player getters drop the H that the player24H_ resource names carry.
                return Resources.CtrlThumbnail.player24H_norm;
            }

            public static Bitmap GetBmpPlayer24Over()
            {
                return Resources.CtrlThumbnail.player24H_over;
            }

            public static Bitmap GetBmpPlayer24Disabled()
            {
                return Resources.CtrlThumbnail.player24H_disabled;
            }

            // ===========================================================
            // VisioPad Mask ok
            // ===========================================================
            public static Bitmap GetBmpVisioPadMaskOk()
            {
                // VisioPad mask indicators only have a normal image, one for ok and one for nok,
                // with no hover or disabled variants.
                return Resources.CtrlThumbnail.mask_ok_norm;
            }

            // ===========================================================
            // VisioPad Mask nok
            // ===========================================================
            public static Bitmap GetBmpVisioPadMaskNOk()
            {
                // Single image for the nok mask case, read from mask_nok_norm.
                return Resources.CtrlThumbnail.mask_nok_norm;
            }

            // ===========================================================
            // VisioPad Camera bouge
            // ===========================================================
            public static Bitmap GetBmpVisioPadCameraBouge()
            {
                // Camera indicator with only a normal image; the getter keeps the word from the
                // resource name cam_bouge.
                return Resources.CtrlThumbnail.cam_bouge_norm;
            }

            // ===========================================================
            // VisioPad Camera inconnu
            // ===========================================================
            public static Bitmap GetBmpVisioPadCameraInconnu()
            {
                // Camera indicator with only a normal image, read from cam_inconnu_norm.
                return Resources.CtrlThumbnail.cam_inconnu_norm;
            }

            // ===========================================================
            // Rate
            // ===========================================================
            public static Bitmap GetBmpRate()
            {
                // Rate indicator with only a normal image, read from cameraRate_norm and shown
                // regardless of the control's state.
                return Resources.CtrlThumbnail.cameraRate_norm;
            }
        }

        #endregion CtrlThumbnail

        #region CtrlRoleMgt

        /// <summary>
        /// Role management getters are grouped with regions instead of banners, and the rights
        /// images join the state to the name without an underscore (…Norm, …Over, …Disabled).
        /// </summary>
        public static class CtrlRoleMgt
        {
            #region Add / Remove / None

            #region All rights (Disabled / Normal / Over)

            /// <summary>
            /// For the rights buttons the normal getter itself ends in Norm, unlike the other
            /// classes, where the normal getter has no suffix.
            /// </summary>
            public static Bitmap GetBmpAllRightsNorm()
            {
                return Resources.CtrlRoleMgt.right_allAccessNorm;
            }

            /// <summary>
            /// Hover image for the all-rights button, read from right_allAccessOver.
            /// </summary>
            public static Bitmap GetBmpAllRightsOver()
            {
                return Resources.CtrlRoleMgt.right_allAccessOver;
            }

            public static Bitmap GetBmpAllRightsDisabled()
            {
                return Resources.CtrlRoleMgt.right_allAccessDisabled;
            }

            #endregion

            #region None rights (Disabled / Normal / Over)

            /// <summary>
            /// No-rights triplet, the opposite of all rights, read from the right_noAccess entries.
            /// </summary>
            public static Bitmap GetBmpNoRightsNorm()
            {
                return Resources.CtrlRoleMgt.right_noAccessNorm;
            }

            public static Bitmap GetBmpNoRightsOver()
            {
                return Resources.CtrlRoleMgt.right_noAccessOver;
            }

            public static Bitmap GetBmpNoRightsDisabled()
            {
                return Resources.CtrlRoleMgt.right_noAccessDisabled;
            }

            #endregion

            #region Add rights (Disabled / Normal / Over)

            /// <summary>
            /// Add-rights triplet from the right_addAccess entries.
            /// </summary>
            public static Bitmap GetBmpAddRightsNorm()
            {
                return Resources.CtrlRoleMgt.right_addAccessNorm;
            }

            public static Bitmap GetBmpAddRightsOver()
            {
                return Resources.CtrlRoleMgt.right_addAccessOver;
            }

            public static Bitmap GetBmpAddRightsDisabled()
            {
                return Resources.CtrlRoleMgt.right_addAccessDisabled;
            }

            #endregion

            #region Del rights (Disabled / Normal / Over)

            /// <summary>
            /// Del-rights triplet; "Del" is kept as in the resource names right_delAccess….
            /// </summary>
            public static Bitmap GetBmpDelRightsNorm()
            {
                return Resources.CtrlRoleMgt.right_delAccessNorm;
            }

            public static Bitmap GetBmpDelRightsOver()
            {
                return Resources.CtrlRoleMgt.right_delAccessOver;
            }

            public static Bitmap GetBmpDelRightsDisabled()
            {
                return Resources.CtrlRoleMgt.right_delAccessDisabled;
            }

            #endregion

            #endregion

            #region New (Disabled / Normal / Over)

            /// <summary>
            /// New button triplet; these resource names start with a capital letter (New_) and go
            /// back to underscored state suffixes.
            /// </summary>
            public static Bitmap GetBmpNew()
            {
                return Resources.CtrlRoleMgt.New_norm;
            }

            public static Bitmap GetBmpNewOver()
            {
                return Resources.CtrlRoleMgt.New_over;
            }

            public static Bitmap GetBmpNewDisabled()
            {
                return Resources.CtrlRoleMgt.New_disabled;
            }

            #endregion

            #region Set Default (Disabled / Normal / Over)

            /// <summary>
            /// Set default getters read the Default_ resources; the "Set" appears only in the
            /// getter names.
            /// </summary>
            public static Bitmap GetBmpSetDefault()
            {
                return Resources.CtrlRoleMgt.Default_norm;
            }

            public static Bitmap GetBmpSetDefaultOver()
            {
                return Resources.CtrlRoleMgt.Default_over;
            }

            public static Bitmap GetBmpSetDefaultDisabled()
            {
                return Resources.CtrlRoleMgt.Default_disabled;
            }

            #endregion

            #region Delete (Disabled / Normal / Over)

            /// <summary>
            /// Delete button triplet from the Delete_ entries, separate from the del-rights images
            /// above.
            /// </summary>
            public static Bitmap GetBmpDelete()
            {
                return Resources.CtrlRoleMgt.Delete_norm;
            }

            public static Bitmap GetBmpDeleteOver()
            {
                return Resources.CtrlRoleMgt.Delete_over;
            }

            public static Bitmap GetBmpDeleteDisabled()
            {
                return Resources.CtrlRoleMgt.Delete_disabled;
            }

            #endregion
        }

        #endregion CtrlRoleMgt

        #region CtrlTuning

        /// <summary>
        /// Tuning control images: save/load to server, expand/collapse, black screen and help, each
        /// as a triplet.
        /// </summary>
        public static class CtrlTuning
        {
            // ===========================================================
            // Save
            // ===========================================================
            public static Bitmap GetBmpSaveToServer()
            {
                // The resource names are SavetoServer_ with a lowercase "to", while the getters
                // write SaveToServer.
                return Resources.CtrlTuning.SavetoServer_norm;
            }

            public static Bitmap GetBmpSaveToServerOver()
            {
                return Resources.CtrlTuning.SavetoServer_over;
            }

            public static Bitmap GetBmpSaveToServerDisabled()
            {
                return Resources.CtrlTuning.SavetoServer_disabled;
            }

            // ===========================================================
            // Load
            // ===========================================================
            public static Bitmap GetBmpLoadFromServer()
            {
                // Load triplet; its resource names are LoadfromServer_ with a lowercase "from".
                return Resources.CtrlTuning.LoadfromServer_norm;
            }

            public static Bitmap GetBmpLoadFromServerOver()
            {
                return Resources.CtrlTuning.LoadfromServer_over;
            }

            public static Bitmap GetBmpLoadFromServerDisabled()
            {
                return Resources.CtrlTuning.LoadfromServer_disabled;
            }

            // ===========================================================
            // Expand
            // ===========================================================
            public static Bitmap GetBmpExpandNormal()
            {
                // Expand resources end in _normal rather than the _norm used elsewhere in this
                // class, and the getter is named ExpandNormal to match.
                return Resources.CtrlTuning.expand_normal;
            }

            public static Bitmap GetBmpExpandOver()
            {
                return Resources.CtrlTuning.expand_over;
            }

            public static Bitmap GetBmpExpandDisabled()
            {
                return Resources.CtrlTuning.expand_disabled;
            }

            // ===========================================================
            // Collapse
            // ===========================================================
            public static Bitmap GetBmpCollapseNormal()
            {
                // Collapse getters read the reduct_ resources, so the collapse images are stored
                // under that name and not under collapse.
                return Resources.CtrlTuning.reduct_normal;
            }

            public static Bitmap GetBmpCollapseOver()
            {
                return Resources.CtrlTuning.reduct_over;
            }

            public static Bitmap GetBmpCollapseDisabled()
            {
                return Resources.CtrlTuning.reduct_disabled;
            }

            // ===========================================================
            // Black Screen
            // ===========================================================
            public static Bitmap GetBmpBlackScreen()
            {
                // Black screen triplet of the tuning control.
                return Resources.CtrlTuning.BlackScreen_norm;
            }

            public static Bitmap GetBmpBlackScreenOver()
            {
                return Resources.CtrlTuning.BlackScreen_over;
            }

            public static Bitmap GetBmpBlackScreenDisabled()
            {
                return Resources.CtrlTuning.BlackScreen_disabled;
            }

            // ===========================================================
            // Help
            // ===========================================================
            public static Bitmap GetBmpHelp()
            {
                // The tuning help button has its own informations_ entries in the CtrlTuning
                // resource class, apart from the slideshow's and the thumbnail's.
                return Resources.CtrlTuning.informations_norm;
            }

            public static Bitmap GetBmpHelpOver()
            {
                return Resources.CtrlTuning.informations_over;
            }

            public static Bitmap GetBmpHelpDisabled()
            {
                return Resources.CtrlTuning.informations_disabled;
            }
        }

        #endregion CtrlTuning

        #region CtrlVideoWall

        /// <summary>
        /// Video wall images: favorites and monitors-black, both full triplets.
        /// </summary>
        public static class CtrlVideoWall
        {
            // ===========================================================
            // Favorites
            // ===========================================================
            public static Bitmap GetBmpFavorites()
            {
                // Favorites triplet of the video wall control.
                return Resources.CtrlVideoWall.favorites_norm;
            }

            public static Bitmap GetBmpFavoritesOver()
            {
                return Resources.CtrlVideoWall.favorites_over;
            }

            public static Bitmap GetBmpFavoritesDisabled()
            {
                return Resources.CtrlVideoWall.favorites_disabled;
            }

            // ===========================================================
            // Monitors Black
            // ===========================================================
            public static Bitmap GetBmpMonitorsBlack()
            {
                // Monitors-black triplet; the resources use the camel-case prefix monitorsBlack_.
                return Resources.CtrlVideoWall.monitorsBlack_norm;
            }

            public static Bitmap GetBmpMonitorsBlackOver()
            {
                return Resources.CtrlVideoWall.monitorsBlack_over;
            }

            public static Bitmap GetBmpMonitorsBlackDisabled()
            {
                return Resources.CtrlVideoWall.monitorsBlack_disabled;
            }
        }

        #endregion CtrlVideoWall

        #region CtrlWeb

        /// <summary>
        /// Web navigation images: refresh, forward, back, go and home.
        /// </summary>
        public static class CtrlWeb
        {
            // ===========================================================
            // Refresh
            // ===========================================================
            public static Bitmap GetBmpRefresh()
            {
                // Normal refresh image, read from Refresh_norm.
                return Resources.CtrlWeb.Refresh_norm;
            }

            /// <summary>
            /// Hover refresh image, read from Refresh_over.
            /// </summary>
            public static Bitmap GetBmpRefreshOver()
            {
                return Resources.CtrlWeb.Refresh_over;
            }

            public static Bitmap GetBmpRefreshDisabled()
            {
                return Resources.CtrlWeb.Refresh_norm;
            }

            // ===========================================================
            // Forward
            // ===========================================================
            public static Bitmap GetBmpForward()
            {
                // Forward triplet, read from the Forward_ entries.
                return Resources.CtrlWeb.Forward_norm;
            }

            public static Bitmap GetBmpForwardOver()
            {
                return Resources.CtrlWeb.Forward_over;
            }

            public static Bitmap GetBmpForwardDisabled()
            {
                return Resources.CtrlWeb.Forward_disabled;
            }

            // ===========================================================
            // Back
            // ===========================================================
            public static Bitmap GetBmpBack()
            {
                // Back button images; the normal and disabled ones come from the Back_ entries.
                return Resources.CtrlWeb.Back_norm;
            }

            public static Bitmap GetBmpBackOver()
            {
                return Resources.CtrlWeb.back_over;
            }

            public static Bitmap GetBmpBackDisabled()
            {
                return Resources.CtrlWeb.Back_disabled;
            }

            // ===========================================================
            // Go
            // ===========================================================
            public static Bitmap GetBmpGo()
            {
                // Normal Go image, read from Go_norm.
                return Resources.CtrlWeb.Go_norm;
            }

            /// <summary>
            /// Hover Go image, read from Go_over.
            /// </summary>
            public static Bitmap GetBmpGoOver()
            {
                return Resources.CtrlWeb.Go_over;
            }

            public static Bitmap GetBmpGoDisabled()
            {
                return Resources.CtrlWeb.Home_disabled;
            }

            // ===========================================================
            // Home
            // ===========================================================
            public static Bitmap GetBmpDefault()
            {
                // The getters under the Home banner are named Default but read the Home_
                // resources, so callers look for GetBmpDefault* to draw the home button.
                return Resources.CtrlWeb.Home_norm;
            }

            public static Bitmap GetBmpDefaultOver()
            {
                // Hover image for the home button, read from Home_over.
                return Resources.CtrlWeb.Home_over;
            }

            public static Bitmap GetBmpDefaultDisabled()
            {
                return Resources.CtrlWeb.Home_disabled;
            }
        }

        #endregion CtrlWeb

        #region Global

        /// <summary>
        /// Global is a plain, non-static class that only holds the nested Logos class; its members
        /// are reached through the type name and need no instance.
        /// </summary>
        public class Global
        {
            #region Logos

            /// <summary>
            /// Logos is also a non-static class whose getters are static, so callers use
            /// Bitmaps.Global.Logos.GetLogoRalvero() and similar without creating an object.
            /// </summary>
            public class Logos
            {
                /// <summary>
                /// This returns the standard logo, and GetLogoRalveroRed below returns the red
                /// variant. Both come from Resources.Resource rather than from a per-control
                /// resource class.
                /// </summary>
                public static Bitmap GetLogoRalvero()
                {
                    return Resources.Resource.LogoRalvero;
                }


                public static Bitmap GetLogoRalveroRed()
                {
                    return Resources.Resource.LogoRalveroRed;
                }
            }

            #endregion Logos
        }

        #endregion Global

        #region Functions

        public partial class Functions
        {
            /// <summary>
            /// This is the one getter in the file that returns an Icon instead of a Bitmap; like
            /// the others it returns the resource property directly.
            /// </summary>
            public static Icon GetIconDefaultCamera()
            {
                return Resource.ICamera;
            }

            /// <summary>
            /// Camera-moving error images read the CamMvt_ triplet from the same unprefixed
            /// Resource class as the icon above.
            /// </summary>
            public static Bitmap GetBmpErrorCameraMoving()
            {
                return Resource.CamMvt_norm;
            }

            /// <summary>
            /// Hover variant of the camera-moving error image, read from CamMvt_over.
            /// </summary>
            public static Bitmap GetBmpErrorCameraMovingOver()
            {
                return Resource.CamMvt_over;
            }

            /// <summary>
            /// Disabled variant of the camera-moving error image, read from CamMvt_disabled.
            /// </summary>
            public static Bitmap GetBmpErrorCameraMovingDisabled()
            {
                return Resource.CamMvt_disabled;
            }
        }

        #endregion Functions
    }
}
