/*
 * Supplies the toolbar, status and icon images used by the incident list and dashboard, logs,
 * measure, multi-configuration and panel controls. It does this through static getters grouped
 * into nested classes of the partial Bitmaps class. Each getter takes no arguments, keeps no state
 * and returns one member of a nested class under Resources, so a caller picks an image only by
 * which method it calls. Most button images come in sets of three, one getter each for the normal,
 * pointer-over and disabled looks. No getter depends on another, and they can be called in any
 * order.
 */
using System;
using System.Drawing;
using Resources = Ralvero.Core.Controls.Bitmaps.Resources;

namespace Ralvero.Core.Controls.Bitmaps
{
    public partial class Bitmaps
    {
         #region CtrlListIncident

        public static partial class CtrlListIncident
        {
            #region Bitmap : Bandeau - Incident approuvé

            /// <summary>
            /// Normal look of the approve button in the incident banner. It pairs with
            /// GetBmpIncidentApproveOver below, and both read members of Resources.CtrlListIncident
            /// whose names end in Norm and Over, not in _norm and _over as the later sets do.
            /// </summary>
            public static Bitmap GetBmpIncidentApprove()
            {
                return Resources.CtrlListIncident.Incident_ApproveNorm;
            }

            /// <summary>
            /// Pointer-over look of the approve button. The getter only forwards the resource
            /// member, so replacing the image in the resource class changes it here with no code
            /// edit.
            /// </summary>
            public static Bitmap GetBmpIncidentApproveOver()
            {
                return Resources.CtrlListIncident.Incident_ApproveOver;
            }

            #endregion

            #region Bitmap : Bandeau - Incident désapprouvé
            /// <summary>
            /// The disabled approve image comes from GetBmpIncidentApproveDisabled, in the part of
            /// this class in Bitmaps.ImportExport.cs.
            /// </summary>
            public static Bitmap GetBmpIncidentDisaproveDisabled()
            {
                // Disabled look of the disapprove button, read from Incident_DisapproveDisabled.
                // With the two getters after it, it completes the three-look set for that button.
                return Resources.CtrlListIncident.Incident_DisapproveDisabled;
            }

            /// <summary>
            /// Normal look of the disapprove button. It reads Incident_DisapproveNorm from the same
            /// resource class as the approve images.
            /// </summary>
            public static Bitmap GetBmpIncidentDisapprove()
            {
                return Resources.CtrlListIncident.Incident_DisapproveNorm;
            }

            /// <summary>
            /// Pointer-over look of the disapprove button, read from Incident_DisapproveOver.
            /// </summary>
            public static Bitmap GetBmpIncidentDisapproveOver()
            {
                return Resources.CtrlListIncident.Incident_DisapproveOver;
            }

            #endregion

            #region Bitmap : Bandeau - Clôturer un incident manuellement 

            /// <summary>
            /// The button for closing an incident by hand has three looks: disabled, normal and
            /// over. They read ManuallyStopInc members with lowercase suffixes, so a renamed
            /// resource image must be renamed in the matching return statement too, or this getter
            /// no longer compiles.
            /// </summary>
            public static Bitmap GetBmpManuallyStopIncDisabled()
            {
                return Resources.CtrlListIncident.ManuallyStopInc_disabled;
            }

            public static Bitmap GetBmpManuallyStopInc()
            {
                return Resources.CtrlListIncident.ManuallyStopInc_norm;
            }

            public static Bitmap GetBmpManuallyStopIncOver()
            {
                return Resources.CtrlListIncident.ManuallyStopInc_over;
            }

            #endregion

            #region Bitmap : Bandeau - Incident pas encore acquitté
            /// <summary>
            /// Five state images start here, one getter per incident state: AckDetec, AckFA, NoAck,
            /// OnGoing and Finished. None of them has an over or disabled variant. Each getter
            /// returns the State_ member that matches the end of its name.
            /// </summary>
            public static Bitmap GetBmpStateAckDetec()
            {
                return Resources.CtrlListIncident.State_AckDetec;
            }

            /// <summary>
            /// Returns State_AckFA. Its name differs from the getter above it only in the last
            /// letters, so check the suffix when you wire a state to its image.
            /// </summary>
            public static Bitmap GetBmpStateAckFA()
            {
                return Resources.CtrlListIncident.State_AckFA;
            }

            /// <summary>
            /// Returns State_NoAck, the image for the state whose name marks it as not
            /// acknowledged.
            /// </summary>
            public static Bitmap GetBmpStateNoAck()
            {
                return Resources.CtrlListIncident.State_NoAck;
            }

            /// <summary>
            /// Returns State_OnGoing. The ongoing and finished images are separate from the Old_
            /// images further down, which combine these states with an acknowledgement flag.
            /// </summary>
            public static Bitmap GetBmpStateOnGoing()
            {
                return Resources.CtrlListIncident.State_OnGoing;
            }

            /// <summary>
            /// Returns State_Finished, the last of the five state images.
            /// </summary>
            public static Bitmap GetBmpStateFinished()
            {
                return Resources.CtrlListIncident.State_Finished;
            }

            #endregion

            #region Bitmap : Bandeau - Incident archivé
            /// <summary>
            /// Single image for an archived incident, with no over or disabled look. It reads
            /// Archived_norm.
            /// </summary>
            public static Bitmap GetBmpArchived()
            {
                return Resources.CtrlListIncident.Archived_norm;
            }
            #endregion

            #region Bitmap : Bandeau - Ouvrir la vidéo 
            /// <summary>
            /// Single image for the button that opens the incident's video. It reads
            /// VideoClip_norm, and no other look is defined for it here.
            /// </summary>
            public static Bitmap GetBmpVideoClip()
            {
                return Resources.CtrlListIncident.VideoClip_norm;
            }
            #endregion

            #region Bitmap : Catégorie
            /// <summary>
            /// Five category images start here, one per category. This getter is called CategoryAid
            /// but returns Category_Traffic, so a search for the resource by the method's name will
            /// not find it.
            /// </summary>
            public static Bitmap GetBmpCategoryAid()
            {
                return Resources.CtrlListIncident.Category_Traffic;
            }

            /// <summary>
            /// Returns Category_External. The remaining category getters each read the resource
            /// whose name matches their own.
            /// </summary>
            public static Bitmap GetBmpCategoryExternal()
            {
                return Resources.CtrlListIncident.Category_External;
            }

            /// <summary>
            /// Returns Category_Functional.
            /// </summary>
            public static Bitmap GetBmpCategoryFunctional()
            {
                return Resources.CtrlListIncident.Category_Functional;
            }

            /// <summary>
            /// Returns Category_Record.
            /// </summary>
            public static Bitmap GetBmpCategoryRecord()
            {
                return Resources.CtrlListIncident.Category_Record;
            }

            /// <summary>
            /// Returns Category_Technical, the last of the five category images.
            /// </summary>
            public static Bitmap GetBmpCategoryTechnical()
            {
                return Resources.CtrlListIncident.Category_Technical;
            }
            #endregion

            #region Bitmap : Big front-end incident 

            /// <summary>
            /// Four Old_ images cover every combination of two facts, finished or ongoing and
            /// acknowledged or not. For example, an ongoing incident that is not yet acknowledged
            /// maps to GetBmpOldIncOnGoingNoAck, which returns Old_OnGoing_NoAck.
            /// </summary>
            public static Bitmap GetBmpOldIncFinishedAck()
            {
                return Resources.CtrlListIncident.Old_Finished_Ack;
            }

            /// <summary>
            /// Finished but not acknowledged: returns Old_Finished_NoAck.
            /// </summary>
            public static Bitmap GetBmpOldIncFinishedNoAck()
            {
                return Resources.CtrlListIncident.Old_Finished_NoAck;
            }

            /// <summary>
            /// Ongoing and acknowledged: returns Old_OnGoing_Ack.
            /// </summary>
            public static Bitmap GetBmpOldIncOnGoingAck()
            {
                return Resources.CtrlListIncident.Old_OnGoing_Ack;
            }

            /// <summary>
            /// Ongoing and not acknowledged: returns Old_OnGoing_NoAck, completing the four
            /// combinations.
            /// </summary>
            public static Bitmap GetBmpOldIncOnGoingNoAck()
            {
                return Resources.CtrlListIncident.Old_OnGoing_NoAck;
            }
            #endregion

            #region Bitmap : Permettre / Interdire la génération de rapport sur des types d'incidents
            /// <summary>
            /// The button that allows or forbids report generation for incident types has three
            /// looks. These getters are listed in the order disabled, over, normal, and they read
            /// the Report_ members.
            /// </summary>
            public static Bitmap GetBmpIncidentReportDisabled()
            {
                return Resources.CtrlListIncident.Report_disabled;
            }

            public static Bitmap GetBmpIncidentReportOver()
            {
                return Resources.CtrlListIncident.Report_over;
            }

            public static Bitmap GetBmpIncidentReport()
            {
                return Resources.CtrlListIncident.Report_norm;
            }
            #endregion

            #region Bitmap : Naviguer vers l'incident suivant ou précédent 

            /// <summary>
            /// The arrows for moving to the next or previous incident come as six images: three
            /// looks in each of two directions. The Up_ getters come first, then the Down_ getters,
            /// and each reads the member with the matching suffix.
            /// </summary>
            public static Bitmap GetBmpArrowUpDisabled()
            {
                return Resources.CtrlListIncident.Up_disabled;
            }

            public static Bitmap GetBmpArrowUpOver()
            {
                return Resources.CtrlListIncident.Up_over;
            }

            public static Bitmap GetBmpArrowUp()
            {
                return Resources.CtrlListIncident.Up_norm;
            }

            /// <summary>
            /// Start of the three Down_ images. They mirror the Up_ set above in order and naming.
            /// </summary>
            public static Bitmap GetBmpArrowDownDisabled()
            {
                return Resources.CtrlListIncident.Down_disabled;
            }

            public static Bitmap GetBmpArrowDownOver()
            {
                return Resources.CtrlListIncident.Down_over;
            }

            public static Bitmap GetBmpArrowDown()
            {
                return Resources.CtrlListIncident.Down_norm;
            }
            #endregion

            #region CTrldashboard
            #region Toogle filter

            /// <summary>
            /// From here to the end of CtrlListIncident, the getters read Resources.CtrlDashboard
            /// and not Resources.CtrlListIncident, even though callers reach them through
            /// Bitmaps.CtrlListIncident. CtrlMeasure declares getters with the same names that read
            /// its own resources, so the class prefix picks which image comes back.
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
            /// The expand images form the second half of the six-image filter toggle. Collapse and
            /// expand each have normal, over and disabled looks, all from CtrlDashboard.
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

            #endregion

            #region Bitmap : Afficher / Ajouter / Mettre à jour / Supprimer des signets

            #region Bitmap : Accéder aux signets

            /// <summary>
            /// The bookmark access button has three looks, read from the Bookmark_ members of the
            /// dashboard resources. CtrlMeasure.GetBmpBookmark has the same name but reads
            /// Resources.CtrlMeasure.
            /// </summary>
            public static Bitmap GetBmpBookmark()
            {
                return Resources.CtrlDashboard.Bookmark_norm;
            }

            public static Bitmap GetBmpBookmarkOver()
            {
                return Resources.CtrlDashboard.Bookmark_over;
            }

            public static Bitmap GetBmpBookmarkDisabled()
            {
                return Resources.CtrlDashboard.Bookmark_disabled;
            }

            #endregion

            #region Bitmap : Ajouter un signet

            /// <summary>
            /// The add-bookmark button has three looks, read from the AddBookmark_ members. Only
            /// the dashboard resources are used for it in this class.
            /// </summary>
            public static Bitmap GetBmpAddBookmark()
            {
                return Resources.CtrlDashboard.AddBookmark_norm;
            }

            public static Bitmap GetBmpAddBookmarkOver()
            {
                return Resources.CtrlDashboard.AddBookmark_over;
            }

            public static Bitmap GetBmpAddBookmarkDisabled()
            {
                return Resources.CtrlDashboard.AddBookmark_disabled;
            }

            #endregion

            #endregion

            #region Bitmap : Définir les filtres 

            /// <summary>
            /// The set-filters button has three looks, read from the SetFilter_ members of the
            /// dashboard resources. CtrlMeasure.GetBmpAddFilters reads members of the same names,
            /// but from Resources.CtrlMeasure.
            /// </summary>
            public static Bitmap GetBmpSetFilters()
            {
                return Resources.CtrlDashboard.SetFilter_norm;
            }

            public static Bitmap GetBmpSetFiltersOver()
            {
                return Resources.CtrlDashboard.SetFilter_over;
            }

            public static Bitmap GetBmpSetFiltersDisabled()
            {
                return Resources.CtrlDashboard.SetFilter_disabled;
            }
            #endregion

            #region Bitmap : Afficher / Masquer les cameras

            /// <summary>
            /// The camera show/hide toggle has three looks, from the Camera_ members of the
            /// dashboard resources. Its method names match the CtrlMeasure camera getters.
            /// </summary>
            public static Bitmap GetBmpCameraToggle()
            {
                return Resources.CtrlDashboard.Camera_norm;
            }

            public static Bitmap GetBmpCameraToggleOver()
            {
                return Resources.CtrlDashboard.Camera_over;
            }

            public static Bitmap GetBmpCameraToggleDisabled()
            {
                return Resources.CtrlDashboard.Camera_disabled;
            }

            #endregion

            #region Bitmap : Afficher / Masquer les voies

            /// <summary>
            /// The lane show/hide toggle has three looks, from the Lane_ members. Like the camera
            /// set, it has a twin under CtrlMeasure that reads different resources.
            /// </summary>
            public static Bitmap GetBmpLaneToggle()
            {
                return Resources.CtrlDashboard.Lane_norm;
            }

            public static Bitmap GetBmpLaneToggleOver()
            {
                return Resources.CtrlDashboard.Lane_over;
            }

            public static Bitmap GetBmpLaneToggleDisabled()
            {
                return Resources.CtrlDashboard.Lane_disabled;
            }

            #endregion

            #region Bitmap : Type d'incidents: trafics

            /// <summary>
            /// The traffic incident-type toggle has three looks, read from the TrafficIncType_
            /// members.
            /// </summary>
            public static Bitmap GetBmpTrafficIncTypeToggle()
            {
                return Resources.CtrlDashboard.TrafficIncType_norm;
            }

            public static Bitmap GetBmpTrafficIncTypeToggleOver()
            {
                return Resources.CtrlDashboard.TrafficIncType_over;
            }

            public static Bitmap GetBmpTrafficIncTypeToggleDisabled()
            {
                return Resources.CtrlDashboard.TrafficIncType_disabled;
            }

            #endregion

            #region Bitmap : Type d'incidents: tech

            /// <summary>
            /// The technical incident-type toggle has three looks, read from the TechIncType_
            /// members. These are the last getters in CtrlListIncident.
            /// </summary>
            public static Bitmap GetBmpTechIncTypeToggle()
            {
                return Resources.CtrlDashboard.TechIncType_norm;
            }

            public static Bitmap GetBmpTechIncTypeToggleOver()
            {
                return Resources.CtrlDashboard.TechIncType_over;
            }

            public static Bitmap GetBmpTechIncTypeToggleDisabled()
            {
                return Resources.CtrlDashboard.TechIncType_disabled;
            }

            #endregion
            #endregion
        }

        #endregion

            #region CtrlLogs
        /// <summary>
        /// CtrlLogs is declared as a plain public class, not a static one, but every member it has
        /// is static. An instance can be created and carries no members.
        /// </summary>
        public class CtrlLogs
        {
            #region Bitmap : Lancement recherche de logs
            /// <summary>
            /// The button that starts a log search has three looks, read from the Logs_ members of
            /// Resources.CtrlLogs.
            /// </summary>
            public static Bitmap GetBmpGetLogs()
            {
                return Resources.CtrlLogs.Logs_norm;
            }

            public static Bitmap GetBmpGetLogsOver()
            {
                return Resources.CtrlLogs.Logs_over;
            }
            public static Bitmap GetBmpGetLogsDisabled()
            {
                return Resources.CtrlLogs.Logs_disabled;
            }
            #endregion
            #region Bitmap : Export Csv
            /// <summary>
            /// The CSV export button reads the Export_ members of Resources.CtrlLogs.
            /// CtrlMeasure.GetBmpExportPdf reads members of the same names from
            /// Resources.CtrlMeasure, so the two buttons can carry different images.
            /// </summary>
            public static Bitmap GetBmpExportCsv()
            {
                return Resources.CtrlLogs.Export_norm;
            }

            public static Bitmap GetBmpExportCsvOver()
            {
                return Resources.CtrlLogs.Export_over;
            }
            public static Bitmap GetBmpExportCsvDisabled()
            {
                return Resources.CtrlLogs.Export_disabled;
            }
            #endregion
            #region Bitmap : Refresh des références descriptif type de log

            /// <summary>
            /// The refresh button has three looks, read from the Refresh_ members of the logs
            /// resources. Its names match the refresh getters in CtrlMeasure and CtrlMultiConfig,
            /// which read other resource classes.
            /// </summary>
            public static Bitmap GetBmpRefresh()
            {
                return Resources.CtrlLogs.Refresh_norm;
            }

            public static Bitmap GetBmpRefreshOver()
            {
                return Resources.CtrlLogs.Refresh_over;
            }
            public static Bitmap GetBmpRefreshDisabled()
            {
                return Resources.CtrlLogs.Refresh_disabled;
            }
            #endregion
            #region Bitmap : Applying sur des logs afin d'exporter ou d'imprimer
            /// <summary>
            /// The apply button has three looks, read from the Apply_ members of
            /// Resources.CtrlLogs.
            /// </summary>
            public static Bitmap GetBmpApply()
            {
                return Resources.CtrlLogs.Apply_norm;
            }

            public static Bitmap GetBmpApplyOver()
            {
                return Resources.CtrlLogs.Apply_over;
            }
            public static Bitmap GetBmpApplyDisabled()
            {
                return Resources.CtrlLogs.Apply_disabled;
            }

            #endregion
            #region Bitmap : Masquer/Afficher Help 

            /// <summary>
            /// The help show/hide button reads the informations_ members, which start with a
            /// lowercase letter. The getter is named Help, so search for the resource by that
            /// spelling and not by the method name.
            /// </summary>
            public static Bitmap GetBmpHelp()
            {
                return Resources.CtrlLogs.informations_norm;
            }

            public static Bitmap GetBmpHelpOver()
            {
                return Resources.CtrlLogs.informations_over;
            }
            public static Bitmap GetBmpHelpDisabled()
            {
                return Resources.CtrlLogs.informations_disabled;
            }
            #endregion
        }
            #endregion

            #region CtrlMeasure
        /// <summary>
        /// CtrlMeasure holds the measure control's images, all read from Resources.CtrlMeasure.
        /// Nearly every button has normal, over and disabled getters, and several method names
        /// repeat ones in CtrlListIncident, so calls must keep the class prefix.
        /// </summary>
        public static class CtrlMeasure
        {
            #region Bitmap : Ajouter / Supprimer / Modifier mesure

            #region Bitmap : Ajouter un bloc mesure 

            /// <summary>
            /// The add-measure-block button has three looks, read from the AddMeasBlock_ members.
            /// </summary>
            public static Bitmap GetBmpAddBlock()
            {
                return Resources.CtrlMeasure.AddMeasBlock_norm;
            }

            public static Bitmap GetBmpAddBlockOver()
            {
                return Resources.CtrlMeasure.AddMeasBlock_over;
            }

            public static Bitmap GetBmpAddBlockDisabled()
            {
                return Resources.CtrlMeasure.AddMeasBlock_disabled;
            }

            #endregion

            #region Bitmap : Définir des filtres

            /// <summary>
            /// The set-filters button reads the SetFilter_ members, although its getters are named
            /// AddFilters. It is a separate set from the Filter_ images below, which show or hide
            /// the filters.
            /// </summary>
            public static Bitmap GetBmpAddFilters()
            {
                return Resources.CtrlMeasure.SetFilter_norm;
            }

            public static Bitmap GetBmpAddFiltersOver()
            {
                return Resources.CtrlMeasure.SetFilter_over;
            }

            public static Bitmap GetBmpAddFiltersDisabled()
            {
                return Resources.CtrlMeasure.SetFilter_disabled;
            }

            #endregion

            #region Bitmap : Afficher /Cacher les filtres 

            /// <summary>
            /// The show/hide filters button has three looks, read from the Filter_ members.
            /// </summary>
            public static Bitmap GetBmpFilters()
            {
                return Resources.CtrlMeasure.Filter_norm;
            }

            public static Bitmap GetBmpFiltersOver()
            {
                return Resources.CtrlMeasure.Filter_over;
            }

            public static Bitmap GetBmpFiltersDisabled()
            {
                return Resources.CtrlMeasure.Filter_disabled;
            }

            #endregion

            #region Bitmap : Supprimer un bloc mesure 

            /// <summary>
            /// The remove-block button reads the DelBlock_ members. Its getter names say Remove,
            /// not Del.
            /// </summary>
            public static Bitmap GetBmpRemoveBlock()
            {
                return Resources.CtrlMeasure.DelBlock_norm;
            }

            public static Bitmap GetBmpRemoveBlockOver()
            {
                return Resources.CtrlMeasure.DelBlock_over;
            }

            public static Bitmap GetBmpRemoveBlockDisabled()
            {
                return Resources.CtrlMeasure.DelBlock_disabled;
            }

            #endregion

            #region Bitmap : Exporter en PDF

            /// <summary>
            /// The PDF export button reads the Export_ members of Resources.CtrlMeasure. These are
            /// not the Export_ members that CtrlLogs uses.
            /// </summary>
            public static Bitmap GetBmpExportPdf()
            {
                return Resources.CtrlMeasure.Export_norm;
            }

            public static Bitmap GetBmpExportPdfOver()
            {
                return Resources.CtrlMeasure.Export_over;
            }

            public static Bitmap GetBmpExportPdfDisabled()
            {
                return Resources.CtrlMeasure.Export_disabled;
            }

            #endregion

            #region Bitmap : Afficher / Masquer les sélections de filtres

            /// <summary>
            /// The show/hide filter selections toggle uses six images, collapse and expand in three
            /// looks each. They have the same getter names as the dashboard set but read
            /// Resources.CtrlMeasure.
            /// </summary>
            public static Bitmap GetBmpCollapseFilter()
            {
                return Resources.CtrlMeasure.Collapse_norm;
            }

            public static Bitmap GetBmpCollapseFilterOver()
            {
                return Resources.CtrlMeasure.Collapse_over;
            }

            public static Bitmap GetBmpCollapseFilterDisabled()
            {
                return Resources.CtrlMeasure.Collapse_disabled;
            }

            public static Bitmap GetBmpExpandFilter()
            {
                return Resources.CtrlMeasure.Expand_norm;
            }

            public static Bitmap GetBmpExpandFilterOver()
            {
                return Resources.CtrlMeasure.Expand_over;
            }

            public static Bitmap GetBmpExpandFilterDisabled()
            {
                return Resources.CtrlMeasure.Expand_disabled;
            }
            #endregion

            #region Bitmap : Basculer mode affichage bloc 

            /// <summary>
            /// The block display-mode switch has three looks, read from the SwitchLayout_ members.
            /// Its getters are named BlockLayout.
            /// </summary>
            public static Bitmap GetBmpBlockLayout()
            {
                return Resources.CtrlMeasure.SwitchLayout_norm;
            }

            public static Bitmap GetBmpBlockLayoutOver()
            {
                return Resources.CtrlMeasure.SwitchLayout_over;
            }

            public static Bitmap GetBmpBlockLayoutDisabled()
            {
                return Resources.CtrlMeasure.SwitchLayout_disabled;
            }

            #endregion
            #endregion

            #region Bitmap : Afficher / Ajouter / Mettre à jour / Supprimer des signets

            #region Bitmap : Accéder aux signets

            /// <summary>
            /// The bookmark access button has three looks, from the Bookmark_ members of the
            /// measure resources.
            /// </summary>
            public static Bitmap GetBmpBookmark()
            {
                return Resources.CtrlMeasure.Bookmark_norm;
            }

            public static Bitmap GetBmpBookmarkOver()
            {
                return Resources.CtrlMeasure.Bookmark_over;
            }

            public static Bitmap GetBmpBookmarkDisabled()
            {
                return Resources.CtrlMeasure.Bookmark_disabled;
            }

            #endregion

            #region Bitmap : Supprimer un signet

            /// <summary>
            /// The remove-bookmark button reads the generic Delete_ members. Replacing those images
            /// changes every button that reads them, not just bookmark removal.
            /// </summary>
            public static Bitmap GetBmpRemoveBookmark()
            {
                return Resources.CtrlMeasure.Delete_norm;
            }

            public static Bitmap GetBmpRemoveBookmarkOver()
            {
                return Resources.CtrlMeasure.Delete_over;
            }

            public static Bitmap GetBmpRemoveBookmarkDisabled()
            {
                return Resources.CtrlMeasure.Delete_disabled;
            }

            #endregion

            #endregion

            #region Bitmap : Appliquer modifications 

            /// <summary>
            /// The apply-changes button has three looks, read from the Apply_ members of
            /// Resources.CtrlMeasure.
            /// </summary>
            public static Bitmap GetBmpApply()
            {
                return Resources.CtrlMeasure.Apply_norm;
            }

            public static Bitmap GetBmpApplyOver()
            {
                return Resources.CtrlMeasure.Apply_over;
            }

            public static Bitmap GetBmpApplyDisabled()
            {
                return Resources.CtrlMeasure.Apply_disabled;
            }
            #endregion

            #region Bitmap : Afficher / Masquer les cameras

            /// <summary>
            /// The camera show/hide toggle has three looks for the measure control. They are
            /// separate from the dashboard camera images.
            /// </summary>
            public static Bitmap GetBmpCameraToggle()
            {
                return Resources.CtrlMeasure.Camera_norm;
            }

            public static Bitmap GetBmpCameraToggleOver()
            {
                return Resources.CtrlMeasure.Camera_over;
            }

            public static Bitmap GetBmpCameraToggleDisabled()
            {
                return Resources.CtrlMeasure.Camera_disabled;
            }

            #endregion

            #region Bitmap : Afficher / Masquer les voies

            /// <summary>
            /// The lane show/hide toggle has three looks, from the Lane_ members of the measure
            /// resources.
            /// </summary>
            public static Bitmap GetBmpLaneToggle()
            {
                return Resources.CtrlMeasure.Lane_norm;
            }

            public static Bitmap GetBmpLaneToggleOver()
            {
                return Resources.CtrlMeasure.Lane_over;
            }

            public static Bitmap GetBmpLaneToggleDisabled()
            {
                return Resources.CtrlMeasure.Lane_disabled;
            }

            #endregion

            #region Bitmap : Type de mesure 

            /// <summary>
            /// The measure-type toggle reads the MeasureType_ members. Its getters are named
            /// TypeToggle.
            /// </summary>
            public static Bitmap GetBmpTypeToggle()
            {
                return Resources.CtrlMeasure.MeasureType_norm;
            }

            public static Bitmap GetBmpTypeToggleOver()
            {
                return Resources.CtrlMeasure.MeasureType_over;
            }

            public static Bitmap GetBmpTypeToggleDisabled()
            {
                return Resources.CtrlMeasure.MeasureType_disabled;
            }

            #endregion

            #region Bitmap :Rafraîchir images d'une mesure de filtre mesure

            /// <summary>
            /// The Refresh_ set is separate from the RefreshMeasure_ set below. This one is for
            /// refreshing a filter measure's images, the other for refreshing the measures
            /// themselves.
            /// </summary>
            public static Bitmap GetBmpRefresh()
            {
                return Resources.CtrlMeasure.Refresh_norm;
            }

            public static Bitmap GetBmpRefreshOver()
            {
                return Resources.CtrlMeasure.Refresh_over;
            }

            public static Bitmap GetBmpRefreshDisabled()
            {
                return Resources.CtrlMeasure.Refresh_disabled;
            }

            #endregion

            #region Bitmap : Actualiser les mesures

            /// <summary>
            /// The refresh-measures button has three looks, read from the RefreshMeasure_ members.
            /// </summary>
            public static Bitmap GetBmpRefreshMeasure()
            {
                return Resources.CtrlMeasure.RefreshMeasure_norm;
            }

            public static Bitmap GetBmpRefreshMeasureOver()
            {
                return Resources.CtrlMeasure.RefreshMeasure_over;
            }

            public static Bitmap GetBmpRefreshMeasureDisabled()
            {
                return Resources.CtrlMeasure.RefreshMeasure_disabled;
            }

            #endregion

            #region Bitmap : Annuler actualisation des mesures 

            /// <summary>
            /// The cancel-refresh button has three looks, read from the CancelRefresh_ members. The
            /// disabled getter's name carries an extra M before Disabled, so callers must use it as
            /// spelled.
            /// </summary>
            public static Bitmap GetBmpCancelRefresh()
            {
                return Resources.CtrlMeasure.CancelRefresh_norm;
            }

            public static Bitmap GetBmpCancelRefreshOver()
            {
                return Resources.CtrlMeasure.CancelRefresh_over;
            }

            public static Bitmap GetBmpCancelRefreshMDisabled()
            {
                return Resources.CtrlMeasure.CancelRefresh_disabled;
            }
            #endregion

            #region Bitmap : Afficher / Editer / Mettre à jour les paramètres d'un signet 

            /// <summary>
            /// The bookmark-settings button has three looks, read from the BookmarkSetting_
            /// members.
            /// </summary>
            public static Bitmap GetBmpBookmarkSetting()
            {
                return Resources.CtrlMeasure.BookmarkSetting_norm;
            }

            public static Bitmap GetBmpBookmarkSettingOver()
            {
                return Resources.CtrlMeasure.BookmarkSetting_over;
            }

            public static Bitmap GetBmpBookmarkSettingDisabled()
            {
                return Resources.CtrlMeasure.BookmarkSetting_disabled;
            }

            #endregion

            #region Bitmap : Imprimer / Imprimer tout le rapport

            /// <summary>
            /// The print button has three looks, read from the Print_ members. These are the last
            /// getters in CtrlMeasure.
            /// </summary>
            public static Bitmap GetBmpPrint()
            {
                return Resources.CtrlMeasure.Print_norm;
            }

            public static Bitmap GetBmpPrintOver()
            {
                return Resources.CtrlMeasure.Print_over;
            }

            public static Bitmap GetBmpPrintDisabled()
            {
                return Resources.CtrlMeasure.Print_disabled;
            }

            #endregion
        }

            #endregion
            #region CtrlMultiConfig
        /// <summary>
        /// CtrlMultiConfig pairs three-look button images with single icon images, each read by a
        /// getter whose name starts with GetIcon. Most read Resources.CtrlMultiConfig; the refresh
        /// set does not.
        /// </summary>
        public static class CtrlMultiConfig
        {
            #region Bitmap : Bandeau : executer la mutliconfiguration

            /// <summary>
            /// The execute button reads the Apply_ members of the multi-configuration resources.
            /// Its getters are named Execute.
            /// </summary>
            public static Bitmap GetBmpExecute()
            {
                return Resources.CtrlMultiConfig.Apply_norm;
            }

            public static Bitmap GetBmpExecuteOver()
            {
                return Resources.CtrlMultiConfig.Apply_over;
            }

            public static Bitmap GetBmpExecuteDisabled()
            {
                return Resources.CtrlMultiConfig.Apply_disabled;
            }
            #endregion

            #region Bitmap : Bandeau : Sauvegarder la configuration modifiée

            /// <summary>
            /// The save button has three looks. Its disabled getter ends in a lowercase disabled,
            /// unlike the other sets.
            /// </summary>
            public static Bitmap GetBmpSave()
            {
                return Resources.CtrlMultiConfig.Save_norm;
            }

            public static Bitmap GetBmpSaveOver()
            {
                return Resources.CtrlMultiConfig.Save_over;
            }

            public static Bitmap GetBmpSavedisabled()
            {
                return Resources.CtrlMultiConfig.Save_disabled;
            }
            #endregion


            #region Bitmap : Bandeau : Supprimer la configuration mutliconfiguration

            /// <summary>
            /// The delete-configuration button has three looks, from the Delete_ members of
            /// Resources.CtrlMultiConfig.
            /// </summary>
            public static Bitmap GetBmpDelete()
            {
                return Resources.CtrlMultiConfig.Delete_norm;
            }

            public static Bitmap GetBmpDeleteOver()
            {
                return Resources.CtrlMultiConfig.Delete_over;
            }

            public static Bitmap GetBmpDeleteDisabled()
            {
                return Resources.CtrlMultiConfig.Delete_disabled;
            }
            #endregion

            #region Bitmap : Bandeau : Rafraichîr la liste des instructions

            /// <summary>
            /// These refresh getters read Resources.CtrlLpr, not Resources.CtrlMultiConfig. The
            /// images come from that other resource class and change whenever its Refresh_ members
            /// change.
            /// </summary>
            public static Bitmap GetBmpRefresh()
            {
                return Resources.CtrlLpr.Refresh_norm;
            }

            public static Bitmap GetBmpRefreshOver()
            {
                return Resources.CtrlLpr.Refresh_over;
            }

            public static Bitmap GetBmpRefreshDisabled()
            {
                return Resources.CtrlLpr.Refresh_disabled;
            }
            #endregion

            #region Bitmap : Icone de Multiconfig
            #region MC_CameraActiveVideo
            /// <summary>
            /// Icons start here. Each is a single image with no over or disabled look, returned
            /// from the MC_ member whose name follows GetIcon in the getter.
            /// </summary>
            public static Bitmap GetIconMC_CameraActiveVideo()
            {
                return Resources.CtrlMultiConfig.MC_CameraActiveVideo;
            }
            #endregion

            #region MC_CameraActiveNoVideo
            /// <summary>
            /// Returns MC_CameraActiveNoVideo. The camera icons cover the active and inactive
            /// states, each with or without video, plus one communication-error icon.
            /// </summary>
            public static Bitmap GetIconMC_CameraActiveNoVideo()
            {
                return Resources.CtrlMultiConfig.MC_CameraActiveNoVideo;
            }
            #endregion

            #region MC_CameraErreurComm
            /// <summary>
            /// Returns MC_CameraErreurComm, the one camera icon outside the active and video
            /// combinations.
            /// </summary>
            public static Bitmap GetIconMC_CameraErreurComm()
            {
                return Resources.CtrlMultiConfig.MC_CameraErreurComm;
            }
            #endregion

            #region MC_CameraInActiveNoVideo
            public static Bitmap GetIconMC_CameraInActiveNoVideo()
            {
                return Resources.CtrlMultiConfig.MC_CameraInActiveNoVideo;
            }
            #endregion

            #region MC_CameraInActiveVideo
            public static Bitmap GetIconMC_CameraInActiveVideo()
            {
                return Resources.CtrlMultiConfig.MC_CameraInActiveVideo;
            }
            #endregion

            #region MC_Default
            /// <summary>
            /// Returns MC_Default. In this file it is one icon among the others, with no code that
            /// picks it.
            /// </summary>
            public static Bitmap GetIconMC_Default()
            {
                return Resources.CtrlMultiConfig.MC_Default;
            }
            #endregion

            #region MC_IncidentActive
            /// <summary>
            /// Three incident icons follow: active, inactive and inhibited. Each returns the
            /// MC_Incident member of the same suffix.
            /// </summary>
            public static Bitmap GetIconMC_IncidentActive()
            {
                return Resources.CtrlMultiConfig.MC_IncidentActive;
            }
            #endregion

            #region MC_IncidentInActive
            public static Bitmap GetIconMC_IncidentInActive()
            {
                return Resources.CtrlMultiConfig.MC_IncidentInActive;
            }
            #endregion

            #region MC_IncidentInhibited
            public static Bitmap GetIconMC_IncidentInhibited()
            {
                return Resources.CtrlMultiConfig.MC_IncidentInhibited;
            }
            #endregion

            #region MC_Lane
            /// <summary>
            /// Returns MC_Lane. MC_LaneInh at the end of this class is its Inh variant.
            /// </summary>
            public static Bitmap GetIconMC_Lane()
            {
                return Resources.CtrlMultiConfig.MC_Lane;
            }
            #endregion

            #region MC_LaneApproche
            /// <summary>
            /// The LaneApproche icons come in four variants: plain, Inh, Inv and InvInh. For
            /// example, a lane marked both Inv and Inh maps to GetIconMC_LaneApprocheInvInh, which
            /// returns MC_LaneApprocheInvInh.
            /// </summary>
            public static Bitmap GetIconMC_LaneApproche()
            {
                return Resources.CtrlMultiConfig.MC_LaneApproche;
            }
            #endregion

            #region MC_LaneApprocheInh
            public static Bitmap GetIconMC_LaneApprocheInh()
            {
                return Resources.CtrlMultiConfig.MC_LaneApprocheInh;
            }
            #endregion

            #region MC_LaneApprocheInv
            public static Bitmap GetIconMC_LaneApprocheInv()
            {
                return Resources.CtrlMultiConfig.MC_LaneApprocheInv;
            }
            #endregion

            #region MC_LaneApprocheInvInh
            public static Bitmap GetIconMC_LaneApprocheInvInh()
            {
                return Resources.CtrlMultiConfig.MC_LaneApprocheInvInh;
            }
            #endregion

            #region MC_LaneEloignement
            /// <summary>
            /// The LaneEloignement icons follow the same four-variant pattern as LaneApproche.
            /// </summary>
            public static Bitmap GetIconMC_LaneEloignement()
            {
                return Resources.CtrlMultiConfig.MC_LaneEloignement;
            }
            #endregion

            #region MC_LaneEloignementInh
            public static Bitmap GetIconMC_LaneEloignementInh()
            {
                return Resources.CtrlMultiConfig.MC_LaneEloignementInh;
            }
            #endregion

            #region MC_LaneEloignementInv
            public static Bitmap GetIconMC_LaneEloignementInv()
            {
                return Resources.CtrlMultiConfig.MC_LaneEloignementInv;
            }
            #endregion

            #region MC_LaneEloignementInvInh
            /// <summary>
            /// Returns MC_LaneEloignementInvInh. The getter's name repeats the MC_ prefix, so a
            /// call must use that exact spelling.
            /// </summary>
            public static Bitmap GetIconMC_MC_LaneEloignementInvInh()
            {
                return Resources.CtrlMultiConfig.MC_LaneEloignementInvInh;
            }
            #endregion

            #region MC_LaneInh
            /// <summary>
            /// Returns MC_LaneInh, the last icon in CtrlMultiConfig.
            /// </summary>
            public static Bitmap GetIconMC_LaneInh()
            {
                return Resources.CtrlMultiConfig.MC_LaneInh;
            }
            #endregion
            #endregion
        }
            #endregion
            #region CtrlPanelSettings

            public static partial class CtrlPanel
            {
                #region Bitmap : état d'inhibition pour un incident / caméra 

                /// <summary>
                /// CtrlPanel is a partial static class, so other parts of Bitmaps may add getters
                /// to it. These three inhibition-state images, All, None and Some, have a single
                /// look each and read the stateInhib_ members of Resources.CtrlPanel.
                /// </summary>
                public static Bitmap GetBmpStateInhibAll()
                {
                    return Resources.CtrlPanel.stateInhib_All_norm;
                }

                public static Bitmap GetBmpStateInhibNone()
                {
                    return Resources.CtrlPanel.stateInhib_None_norm;
                }

                public static Bitmap GetBmpStateInhibSome()
                {
                    return Resources.CtrlPanel.stateInhib_Some_norm;
                }

                /// <summary>
                /// Camera-moving image, read from stateMoving_norm. It has a single look.
                /// </summary>
                public static Bitmap GetBmpCameraMoving()
                {
                    return Resources.CtrlPanel.stateMoving_norm;
                }

                /// <summary>
                /// Congestion image. It reads congestionNorm, whose name has no underscore, unlike
                /// the other CtrlPanel members.
                /// </summary>
                public static Bitmap GetBmpCameraCongestion()
                {
                    return Resources.CtrlPanel.congestionNorm;
                }
                #endregion
            }
            #endregion
    }
}
