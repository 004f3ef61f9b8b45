/*
 * Turns fixed resource keys into localized UI text for several screen components. Each nested
 * class keeps the ResourceManager passed to its constructor and exposes one getter per text, and
 * every getter is a single GetString call on a hard-coded key. The lookup runs on every call
 * against the thread's CurrentUICulture, falling back through parent cultures to the neutral
 * resources. The returned text therefore follows the culture in force at call time, and nothing is
 * cached in these classes. A key missing from every resource set yields null rather than an
 * exception. The Description attributes only record where each text is shown and play no part in
 * the lookup.
 */
using System.ComponentModel;

namespace Ralvero.Core.Controls.Languages
{
	public partial class Languages
    {
		public partial class Dialogs {
			
			public partial class DlgFormPdfExport
            {
				/// <summary>
				/// DlgFormPdfExport reads through its _rm field like the classes below. Its key
				/// uses the DLG_FORMPDFEXPORT_RT_ prefix, so it is translated separately from the
				/// CMP_MEASURE_ export texts further down.
				/// </summary>
				[Description("Export PDF : Nombre d'éléments dans les résultats")]
				public string GetString_ReportRowCount()
                {
                    // The key is a literal: renaming the method leaves the resource entry
                    // untouched, but renaming the key needs the same change in every resource
                    // file, or the call returns null.
                    return _rm.GetString("DLG_FORMPDFEXPORT_RT_ROWCOUNT");
                }
            }

			/// <summary>
			/// Every getter in CmpMeasure reads a key with the CMP_MEASURE_ prefix. The only state
			/// is the ResourceManager, so one instance can serve any number of controls and needs
			/// no reset when the culture changes.
			/// </summary>
			[Description("Composant mesures v3")]
			public class CmpMeasure
            {
				/// <summary>
				/// Assigned only by the constructor and read by every getter in the class. It is
				/// not readonly, but nothing in CmpMeasure writes it afterwards.
				/// </summary>
				System.Resources.ResourceManager _rm;

				/// <summary>
				/// Stores rm as given, without a null check. A null manager is accepted here and
				/// only fails, with a NullReferenceException, at the first getter call.
				/// </summary>
				[Description(" : Test de traduction")]
				public CmpMeasure(System.Resources.ResourceManager rm)
                {
					_rm = rm;
                }

				/// <summary>
				/// No culture is passed, so GetString uses the calling thread's CurrentUICulture.
				/// The key match is case-sensitive unless IgnoreCase is enabled on the shared
				/// manager.
				/// </summary>
				[Description("Langue FILTRE - 04.Périodedéfinie : Radio Button - De / A")]
				public string GetString_FromTo()
				{
					return _rm.GetString("CMP_MEASURE_FROMTO");
				}

				[Description("Langue FILTRE - [NOT IMPLEMENTED YET] 02.Périodeglissante : Radio Button - Derinière période")]
				public string GetString_LastPeriod()
				{
					return _rm.GetString("CMP_MEASURE_LASTPERIOD");
				}

				[Description("Langue FILTRE - 03.Périodespécifique : RadioButton - Périodes spécifiques")]
				public string GetString_SpecificPeriod()
				{
					return _rm.GetString("CMP_MEASURE_SPECIFICPERIOD");
				}

				[Description("Langue FILTRE - 07.Routes : Contenu - Routes")]
				public string GetString_Routes()
				{
					return _rm.GetString("CMP_MEASURE_ROUTES");
				}

				/// <summary>
				/// Period, Cameras, Lanes and Types supply the filter headers, while
				/// SelectedCameras, SelectedLanes and SelectedTypes below supply the detail
				/// captions. Header and detail use distinct keys, so their translations can differ.
				/// </summary>
				[Description("Langue FILTRE - 05.Période : Header - Période")]
				public string GetString_Period()
				{
					return _rm.GetString("CMP_MEASURE_PERIOD");
				}

				[Description("Langue FILTRE - 08.Camera : Header - Caméra")]
				public string GetString_Cameras()
				{
					return _rm.GetString("CMP_MEASURE_CAMERAS");
				}

				[Description("Langue FILTRE - 09.Voies : Header - Voies")]
				public string GetString_Lanes()
				{
					return _rm.GetString("CMP_MEASURE_LANES");
				}

				[Description("Langue FILTRE - 10.Mesures(Equipementslégers,Equipementslourds) : Header - Mesures")]
				public string GetString_Types()
				{
					return _rm.GetString("CMP_MEASURE_TYPES");
				}

				[Description("Langue FILTRE - 08.Cameras : Détail - Caméras")]
				public string GetString_SelectedCameras()
				{
					return _rm.GetString("CMP_MEASURE_SELECTEDCAMERAS");
				}

				[Description("Langue FILTRE - 09.Voies : Détail - Voies")]
				public string GetString_SelectedLanes()
				{
					return _rm.GetString("CMP_MEASURE_SELECTEDLANES");
				}

				[Description("Langue FILTRE - 10.Mesures : Détail - Mesures")]
				public string GetString_SelectedTypes()
				{
					return _rm.GetString("CMP_MEASURE_SELECTEDTYPES");
				}

				/// <summary>
				/// CmpLogs and CmpDashboardDX each have their own GetString_Apply with a different
				/// key, so changing this translation affects only this component's validate button.
				/// </summary>
				[Description("Langue FILTRE - 11.Valider : Bouton - Valider")]
				public string GetString_Apply()
				{
					return _rm.GetString("CMP_MEASURE_APPLY");
				}

				/// <summary>
				/// AddBlock and RemoveBlock are two separate keys. The getter only returns the
				/// caption; adding or removing a filter block is left to whoever shows it.
				/// </summary>
				[Description("Langue Bouton - Ajout d'une série de filtres")]
				public string GetString_AddBlock()
				{
					return _rm.GetString("CMP_MEASURE_ADDBLOCK");
				}

				[Description("Langue Bouton - Retrait d'une série de filtres")]
				public string GetString_RemoveBlock()
				{
					return _rm.GetString("CMP_MEASURE_REMOVEBLOCK");
				}

				/// <summary>
				/// CollapseFilter here and ExpandFilter further down are two keys, so a toggle
				/// button must call the one matching its current state.
				/// </summary>
				[Description("Langue Bouton - Rétracter le panneau de filtre")]
				public string GetString_CollapseFilter()
				{
					return _rm.GetString("CMP_MEASURE_COLLAPSEFILTER");
				}

				[Description("Langue Bouton - Changer de layout")]
				public string GetString_ChangeLayout()
				{
					return _rm.GetString("CMP_MEASURE_CHANGELAYOUT");
				}

				[Description("Langue procédure : Bouton pour les favoris de mesures")]
				public string GetString_Bookmark()
				{
					return _rm.GetString("CMP_MEASURE_BOOKMARK");
				}

				[Description("Langue procédure : Affichage du volume de données texte")]
				public string GetString_AllText()
				{
					return _rm.GetString("CMP_MEASURE_ALLTEXT");
				}

				[Description("Langue procédure : Export au format PDF")]
				public string GetString_SaveToPdf()
				{
					return _rm.GetString("CMP_MEASURE_SAVETOPDF");
				}

				[Description("Langue procédure : Bouton d'ajout d'un filtre")]
				public string GetString_AddFilters()
				{
					return _rm.GetString("CMP_MEASURE_ADDFILTERS");
				}

				[Description("Langue procédure : Bouton pour rafraîchir les mesures")]
				public string GetString_RefreshMeasures()
				{
					// The key is CMP_MEASURE_REFRESHMEASURE, in the singular. Keys in this class
					// do not always mirror the method name, so copy the literal when creating the
					// matching resource entry.
					return _rm.GetString("CMP_MEASURE_REFRESHMEASURE");
				}

				[Description("Langue procédure : Header pour le changement de la mesure affichée")]
				public string GetString_MeasureType()
				{
					return _rm.GetString("CMP_MEASURE_MEASURETYPE");
				}

				/// <summary>
				/// DateTimeUtc and DateTime return only caption text for the UTC and local display
				/// choices. Neither getter converts or formats a date.
				/// </summary>
				[Description("Langue procédure : Affichage de l'heure en UTC")]
				public string GetString_DateTimeUtc()
				{
					return _rm.GetString("CMP_MEASURE_DATETIMEUTC");
				}

				[Description("Langue procédure : Affichage de l'heure local")]
				public string GetString_DateTime()
				{
					return _rm.GetString("CMP_MEASURE_DATETIME");
				}
				
				[Description("Langue procédure : Déployer le panneau des filtres")]
				public string GetString_ExpandFilter()
				{
					return _rm.GetString("CMP_MEASURE_EXPANDFILTER");
				}

				/// <summary>
				/// CancelDisplay, CancelExport and CancelRetrieve are three separate keys, one per
				/// cancellable phase, so each cancel button can carry its own wording.
				/// </summary>
				[Description("Langue procédure : Annulation de l'affichage de la mesure")]
				public string GetString_CancelDisplay()
				{
					return _rm.GetString("CMP_MEASURE_CANCELDISPLAY");
				}

				[Description("Langue procédure : Annulation de l'export des mesures")]
				public string GetString_CancelExport()
				{
					return _rm.GetString("CMP_MEASURE_CANCELEXPORT");
				}
				
				/// <summary>
				/// MaxMeasureMessage and ShowMaxCurveMessage further down describe the same limit
				/// message but read different keys. Check which one a caller uses before editing a
				/// translation.
				/// </summary>
				[Description("Langue procédure : Message d'erreur de nombre max de mesures affichées")]
				public string GetString_MaxMeasureMessage()
				{
					return _rm.GetString("CMP_MEASURE_MAXMEASURE");
				}
				
				[Description("Langue procédure : Annulation de la récupération des données")]
				public string GetString_CancelRetrieve()
				{
					return _rm.GetString("CMP_MEASURE_CANCELRETRIEVE");
				}

				/// <summary>
				/// FormExportOffline, FormExport, FormMeasureBookmark and FormAddFilterItem give
				/// window titles. Each is returned as stored, so any placeholders in the text are
				/// left for the caller to fill.
				/// </summary>
				[Description("Langue FORM-EXPORT_PDF : Titre de la fenêtre d'export offline en PDF")]
				public string GetString_FormExportOffline()
				{
					return _rm.GetString("CMP_MEASURE_FORMEXPORTOFFLINE");
				}

				[Description("Langue FORM-EXPORT_PDF : Titre de la fenêtre d'export PDF")]
				public string GetString_FormExport()
				{
					return _rm.GetString("CMP_MEASURE_FORMEXPORT");
				}

				[Description("Langue FORM-MEASURE_BOOKMARK : Titre de la fenêtre de favoris de mesures")]
				public string GetString_FormMeasureBookmark()
				{
					return _rm.GetString("CMP_MEASURE_FORMMEASUREBOOKMARK");
				}

				[Description("Langue FORM - ADD_FILTER_ITEM : Titre de la fenêtre d'ajout de filtre")]
				public string GetString_FormAddFilterItem()
				{
					return _rm.GetString("CMP_MEASURE_FORMADDFILTERITEM");
				}

				/// <summary>
				/// Although its Description ties it to a status image, this getter returns text
				/// like the others; how the image uses it is up to the caller.
				/// </summary>
				[Description("Langue IMAGE - EXPORT_OFFLINE : Image faisant office de status pendant l'exécution d'une tâche longue")]
				public string GetString_ExportOffline()
				{
					return _rm.GetString("CMP_MEASURE_EXPORTOFFLINE");
				}

				/// <summary>
				/// RetrieveDataProgress, DisplayDataProgress, ProgressTransformData and
				/// ProgressFilterData each label one progress stage. The last two read keys named
				/// PROGRESSTRANSFORM and PROGRESSFILTER rather than keys following the method
				/// names.
				/// </summary>
				[Description("Langue PROGRESS_BAR : Barre de progression lors de la récupération de donnée")]
				public string GetString_RetrieveDataProgress()
				{
					return _rm.GetString("CMP_MEASURE_RETRIEVEDATAPROGRESS");
				}
				
				[Description("Langue PROGRESS_BAR : Barre de progression lors de l'affichage de donnée")]
				public string GetString_DisplayDataProgress()
				{
					return _rm.GetString("CMP_MEASURE_DISPLAYDATAPROGRESS");
				}
				
				[Description("Langue PROGRESS_BAR : Barre de progression lors de la transformation de donnée")]
				public string GetString_ProgressTransformData()
				{
					return _rm.GetString("CMP_MEASURE_PROGRESSTRANSFORM");
				}

				[Description("Langue PROGRESS_BAR : Barre de progression lors du filtrage de donnée")]
				public string GetString_ProgressFilterData()
				{
					return _rm.GetString("CMP_MEASURE_PROGRESSFILTER");
				}

				/// <summary>
				/// ExportFailed, ExportCancelled and ExportSuccess give one label per export
				/// outcome. The caller decides which outcome applies.
				/// </summary>
				[Description("Langue PROGRESS_BAR : Label de la barre de progression lorsque l'export a échoué")]
				public string GetString_ExportFailed()
				{
					return _rm.GetString("CMP_MEASURE_EXPORTFAILED");
				}

				[Description("Langue PROGRESS_BAR : Label de la barre de progression lorsque l'export a été annulé")]
				public string GetString_ExportCancelled()
				{
					return _rm.GetString("CMP_MEASURE_EXPORTCANCELLED");
				}
				
				[Description("Langue PROGRESS_BAR : Label de la barre de progression lorsque l'export est réussi")]
				public string GetString_ExportSuccess()
				{
					return _rm.GetString("CMP_MEASURE_EXPORTSUCCESS");
				}
				
				[Description("Langue MESSAGEBOX - SHOW_MAXCURVE_MSGBOX : Message d'erreur de nombre max de mesures affichées")]
				public string GetString_ShowMaxCurveMessage()
				{
					return _rm.GetString("CMP_MEASURE_SHOWMAXCURVEMESSAGE");
				}
				
				/// <summary>
				/// Text for the message box shown when an offline export ends. It comes back as
				/// stored, with no export details inserted here.
				/// </summary>
				[Description("Langue MESSAGEBOX - SHOW_EXPORT_MSGBOX : Message d'information après la fin de l'export OFFLINE")]
				public string GetString_ShowExportMessage()
				{
					return _rm.GetString("CMP_MEASURE_SHOWEXPORTMESSAGE");
				}

				/// <summary>
				/// The logs component has its own GetString_Export key, so this CSV export caption
				/// can be translated without touching the logs screen.
				/// </summary>
				[Description("Langue EXPORT : Bouton d'export des données brutes au format CSV en souterrain")]
				public string GetString_CsvExport()
				{
					return _rm.GetString("CMP_MEASURE_CSVEXPORT");
				}

				[Description("Langue BOOKMARK-MENU : Menu de suppression d'un favori")]
				public string GetString_RemoveBookmark()
				{
					return _rm.GetString("CMP_MEASURE_REMOVEBOOKMARK");
				}

				[Description("Langue BOOKMARK-MENU : Menu de mise à jour d'un favori")]
				public string GetString_UpdateBookmark()
				{
					return _rm.GetString("CMP_MEASURE_UPDATEBOOKMARK");
				}

				/// <summary>
				/// CmpMeasure, FormCameraRef and CmpDashboardDX each define GetString_FacetName
				/// with a different key. The same method name can therefore return different text
				/// depending on which instance is called.
				/// </summary>
				[Description("Langue FORM-EXPORT_PDF : Export PDF - Nom")]
				public string GetString_FacetName()
				{
					return _rm.GetString("CMP_MEASURE_FACETNAME");
				}

				[Description("Langue FORM-EXPORT_PDF : Export PDF - Valeur")]
				public string GetString_FacetValue()
				{
					return _rm.GetString("CMP_MEASURE_FACETVALUE");
				}

				[Description("Langue FORM-EXPORT_PDF : Export PDF - Période")]
				public string GetString_PeriodString()
				{
					return _rm.GetString("CMP_MEASURE_PERIODSTRING");
				}

				/// <summary>
				/// Caption for the print view. It is a separate key from SaveToPdf, so printing and
				/// PDF export can be worded differently.
				/// </summary>
				[Description("Langue FORM-EXPORT_PDF : Print View")]
				public string GetString_PrintMeasure()
				{
					return _rm.GetString("CMP_MEASURE_PRINTMEASURE");
				}

				/// <summary>
				/// The bookmark validation messages (date range, missing camera, lane or measure
				/// type) are separate keys. Which one applies depends on the caller's checks, not
				/// on this class.
				/// </summary>
				[Description("Langue FORM-MEASURE_BOOKMARK : Message d'erreur de dates")]
				public string GetString_ErrorFromToDate()
				{
					return _rm.GetString("CMP_MEASURE_ERROR_FROMTODATE");
				}

				[Description("Langue FORM-MEASURE_BOOKMARK : Message d'erreur de filtres")]
				public string GetString_ErrorMissingCamera()
				{
					return _rm.GetString("CMP_MEASURE_ERROR_MISSINGCAMERA");
				}

				[Description("Langue FORM-MEASURE_BOOKMARK : Message d'erreur de filtres")]
				public string GetString_ErrorMissingLane()
				{
					return _rm.GetString("CMP_MEASURE_ERROR_MISSINGLANE");
				}

				[Description("Langue FORM-MEASURE_BOOKMARK : Message d'erreur de filtres")]
				public string GetString_ErrorMissingMeasureType()
				{
					return _rm.GetString("CMP_MEASURE_ERROR_MISSINGMEASURETYPE");
				}

				/// <summary>
				/// Warning wording only; detecting that changes are pending is done by the caller
				/// before it asks for this text.
				/// </summary>
				[Description("Langue FORM-MEASURE_BOOKMARK : Message d'attention de changement en cours")]
				public string GetString_WarningPendingChanges()
				{
					return _rm.GetString("CMP_MEASURE_WARNING_PENDINGCHANGES");
				}

				[Description("Langue ERROR-MESSAGE : Message d'erreur d'affichage grille")]
				public string GetString_ErrorPopulateGrid()
				{
					return _rm.GetString("CMP_MEASURE_ERROR_GRID");
				}

				/// <summary>
				/// The getters from ErrorPopulateChart to ErrorResources share one Description but
				/// each reads its own key, so the Description alone does not tell them apart.
				/// </summary>
				[Description("Langue ERROR-MESSAGE : Message d'erreur d'affichage graph")]
				public string GetString_ErrorPopulateChart()
				{
					return _rm.GetString("CMP_MEASURE_ERROR_CHART");
				}

				[Description("Langue ERROR-MESSAGE : Message d'erreur d'affichage graph")]
				public string GetString_ErrorTransformation()
				{
					return _rm.GetString("CMP_MEASURE_ERROR_TRANSFORMATION");
				}

				[Description("Langue ERROR-MESSAGE : Message d'erreur d'affichage graph")]
				public string GetString_ErrorExport()
				{
					return _rm.GetString("CMP_MEASURE_ERROR_EXPORT");
				}

				[Description("Langue ERROR-MESSAGE : Message d'erreur d'affichage graph")]
				public string GetString_ErrorResources()
				{
					return _rm.GetString("CMP_MEASURE_ERROR_RESOURCES");
				}

				/// <summary>
				/// Message for a query that matched nothing under the current filters. The caller
				/// detects the empty result; this getter only supplies the wording.
				/// </summary>
				[Description("Langue MEASURE : Message d'erreur aucune donnée trouvé avec les filtres actuels")]
				public string GetString_ErrorNoData()
				{
					return _rm.GetString("CMP_MEASURE_ERROR_NODATA");
				}

				/// <summary>
				/// CmpDashboardDX has its own ErrorBookmarkNameExist key, so the duplicate-name
				/// message can differ between the two components.
				/// </summary>
				[Description("Langue BOOKMARK : Message d'erreur nom de favori déjà existant")]
				public string GetString_ErrorBookmarkNameExist()
				{
					return _rm.GetString("CMP_MEASURE_ERROR_BOOKMARKNAMEEXIST");
				}
			}

			/// <summary>
			/// FormCameraRef reads only DLG_CAMERAREF_ keys and, like CmpMeasure, holds nothing but
			/// the ResourceManager. Its getters are independent and can be called in any order.
			/// </summary>
			[Description("Composant CarMeasureDX")]
			public class FormCameraRef
			{
				/// <summary>
				/// Written once by the constructor and read by each getter below.
				/// </summary>
				System.Resources.ResourceManager _rm;

				/// <summary>
				/// No null check on rm; a null manager only fails at the first getter call.
				/// </summary>
				public FormCameraRef(System.Resources.ResourceManager rm)
				{
					_rm = rm;
				}

				/// <summary>
				/// SetReferential and AddRoute share a Description but read different keys, so
				/// their captions are translated separately.
				/// </summary>
				[Description("Langue FORM - Boutons - Ajouter une route")]
				public string GetString_SetReferential()
				{
					return _rm.GetString("DLG_CAMERAREF_SETREFERENTIAL");
				}

				[Description("Langue FORM - Boutons - Ajouter une route")]
				public string GetString_AddRoute()
				{
					return _rm.GetString("DLG_CAMERAREF_ADDROUTE");
				}

				[Description("Langue FORM - Propriétés - Export")]
				public string GetString_Export()
				{
					return _rm.GetString("DLG_CAMERAREF_EXPORT");
				}

				[Description("Langue FORM - Propriétés - Import")]
				public string GetString_Import()
				{
					return _rm.GetString("DLG_CAMERAREF_IMPORT");
				}

				/// <summary>
				/// The OK and Cancel captions come from this form's own keys rather than shared
				/// ones, so these buttons can be renamed here alone.
				/// </summary>
				[Description("Langue FORM - Boutons - OK")]
				public string GetString_ButtonOK()
				{
					return _rm.GetString("DLG_CAMERAREF_OK");
				}

				[Description("Langue FORM - Boutons - Annuler")]
				public string GetString_ButtonCancel()
				{
					return _rm.GetString("DLG_CAMERAREF_CANCEL");
				}

				/// <summary>
				/// MpAutomatic is a button caption, while MpMode, MpModeAuto and MpModeManual below
				/// give the mode heading and its two choices. All are plain labels; none of them
				/// selects a mode.
				/// </summary>
				[Description("Langue FORM - Boutons - Mp attibué automatiquement")]
				public string GetString_MpAutomatic()
				{
					return _rm.GetString("DLG_CAMERAREF_MPAUTOMATIC");
				}

				/// <summary>
				/// Caption only; the caller filters out cameras without a route.
				/// </summary>
				[Description("Langue FORM - Boutons - Afficher seulement les caméras avec une route")]
				public string GetString_ShowOnlyWithRoute()
				{
					return _rm.GetString("DLG_CAMERAREF_SHOWONLYWITHROUTE");
				}

				[Description("Langue FORM - Propriétés - Propriétés de route")]
				public string GetString_RouteProperties()
				{
					return _rm.GetString("DLG_CAMERAREF_ROUTEPROPERTIES");
				}

				[Description("Langue FORM - Propriétés - Propriétés de caméra")]
				public string GetString_CameraProperties()
				{
					return _rm.GetString("DLG_CAMERAREF_CAMERAPROPERTIES");
				}

				[Description("Langue FORM - Propriétés - Sélection de caméras")]
				public string GetString_CameraSelection()
				{
					return _rm.GetString("DLG_CAMERAREF_CAMERASELECTION");
				}

				/// <summary>
				/// Text for the no-filter state. Whether a filter is set is decided outside this
				/// class.
				/// </summary>
				[Description("Langue FORM - Propriétés - Aucun filtre")]
				public string GetString_NoFilter()
				{
					return _rm.GetString("DLG_CAMERAREF_NOFILTER");
				}

				/// <summary>
				/// SetFacet, Facet and FacetName give the facet action, heading and name label as
				/// three independent keys.
				/// </summary>
				[Description("Langue FORM - Propriétés - Définir Facette")]
				public string GetString_SetFacet()
				{
					return _rm.GetString("DLG_CAMERAREF_SETFACET");
				}

				[Description("Langue FORM - Propriétés - Facette")]
				public string GetString_Facet()
				{
					return _rm.GetString("DLG_CAMERAREF_FACET");
				}

				[Description("Langue FORM - Propriétés - Nom")]
				public string GetString_FacetName()
				{
					return _rm.GetString("DLG_CAMERAREF_FACETNAME");
				}

				[Description("Langue FORM - Propriétés - Mode")]
				public string GetString_MpMode()
				{
					return _rm.GetString("DLG_CAMERAREF_MPMODE");
				}

				[Description("Langue FORM - Propriétés - Automatique")]
				public string GetString_MpModeAuto()
				{
					return _rm.GetString("DLG_CAMERAREF_MPMODEAUTO");
				}

				[Description("Langue FORM - Propriétés - Manuel")]
				public string GetString_MpModeManual()
				{
					return _rm.GetString("DLG_CAMERAREF_MPMODEMANUAL");
				}

				/// <summary>
				/// Orientation is the heading, and OrientationPositive and OrientationNegative are
				/// its two values. Together they are all the orientation texts in this class.
				/// </summary>
				[Description("Langue FORM - Propriétés - Orientation")]
				public string GetString_Orientation()
				{
					return _rm.GetString("DLG_CAMERAREF_ORIENTATION");
				}

				[Description("Langue FORM - Propriétés - Positif")]
				public string GetString_OrientationPositive()
				{
					return _rm.GetString("DLG_CAMERAREF_ORIENTATIONPOSITIVE");
				}

				[Description("Langue FORM - Propriétés - Négatif")]
				public string GetString_OrientationNegative()
				{
					return _rm.GetString("DLG_CAMERAREF_ORIENTATIONNEGATIVE");
				}

				/// <summary>
				/// PropertiesToSet, AvailableCameras and CameraToUpdate label the sub-form
				/// sections. Each reads its own key, so renaming one section does not affect the
				/// others.
				/// </summary>
				[Description("Langue FORM - Sous-forms - A mettre à jour")]
				public string GetString_PropertiesToSet()
				{
					return _rm.GetString("DLG_CAMERAREF_PROPERTIESTOSET");
				}

				[Description("Langue FORM - Sous-forms - Caméras disponibles")]
				public string GetString_AvailableCameras()
				{
					return _rm.GetString("DLG_CAMERAREF_AVAILABLECAMERAS");
				}

				[Description("Langue FORM - Sous-forms - Caméras à mettre à jour")]
				public string GetString_CameraToUpdate()
				{
					return _rm.GetString("DLG_CAMERAREF_CAMERATOUPDATE");
				}

				/// <summary>
				/// The error getters from here to the end of FormCameraRef each map one validation
				/// failure to one key. The validation itself and the choice of message happen in
				/// the caller.
				/// </summary>
				[Description("Langue FORM - MEASURE_BOOKMARK : Message d'erreur Mp non trouvé")]
				public string GetString_ErrorMetricPoint()
				{
					return _rm.GetString("DLG_CAMERAREF_ERROR_METRICPOINT");
				}

				[Description("Langue FORM - MEASURE_BOOKMARK : Message d'erreur camera inexistante")]
				public string GetString_ErrorNextPrevOnRoute()
				{
					return _rm.GetString("DLG_CAMERAREF_ERROR_NEXTPREVONROUTE");
				}

				[Description("Langue FORM - MEASURE_BOOKMARK : Message d'erreur route d'une caméra")]
				public string GetString_ErrorOneCameraRoute()
				{
					return _rm.GetString("DLG_CAMERAREF_ERROR_ONECAMERAROUTE");
				}

				[Description("Langue FORM - MEASURE_BOOKMARK : Message d'erreur route d'une caméra")]
				public string GetString_ErrorAssignedRoute()
				{
					return _rm.GetString("DLG_CAMERAREF_ERROR_ASSIGNEDROUTE");
				}

				[Description("Langue FORM - MEASURE_BOOKMARK : Message d'erreur filtre inexistant")]
				public string GetString_ErrorFilterNotExist()
				{
					return _rm.GetString("DLG_CAMERAREF_ERROR_FILTERNOTEXIST");
				}

				/// <summary>
				/// Wording for a non-integer value entered where an integer is required. No parsing
				/// is done here.
				/// </summary>
				[Description("Langue FORM - MEASURE_BOOKMARK : Message d'erreur valeur invalide dans mp")]
				public string GetString_ErrorIntegerOnly()
				{
					return _rm.GetString("DLG_CAMERAREF_ERROR_INTEGERONLY");
				}

				/// <summary>
				/// Message for a referential name that already exists. Finding the duplicate is the
				/// caller's job.
				/// </summary>
				[Description("Langue FORM - MEASURE_BOOKMARK : Message d'erreur nom existant")]
				public string GetString_ErrorDuplicateRefKey()
				{
					return _rm.GetString("DLG_CAMERAREF_ERROR_DUPLICATEREFKEY");
				}

				[Description("Langue FORM - MEASURE_BOOKMARK : Message d'erreur nom de référentiel invalide")]
				public string GetString_ErrorInvalidRefKeyName()
				{
					return _rm.GetString("DLG_CAMERAREF_ERROR_INVALIDREFKEYNAME");
				}

				[Description("Langue FORM - MEASURE_BOOKMARK : Message d'erreur pas de nom pour la route")]
				public string GetString_ErrorNoRouteName()
				{
					return _rm.GetString("DLG_CAMERAREF_ERROR_NOROUTENAME");
				}

				[Description("Langue FORM - MEASURE_BOOKMARK : Message d'erreur pas de caméra sélectionnée")]
				public string GetString_ErrorNoCameraSelected()
				{
					return _rm.GetString("DLG_CAMERAREF_ERROR_NOCAMERASELECTED");
				}

				[Description("Langue FORM - MEASURE_BOOKMARK : Message d'erreur caméra inexistante")]
				public string GetString_ErrorCameraNotExist()
				{
					return _rm.GetString("DLG_CAMERAREF_ERROR_CAMERANOTEXIST");
				}
			}
			
			/// <summary>
			/// CmpLogs reads only DLG_CMPLOGS_ keys. Its regions group the getters into form,
			/// header, search and legend texts, and carry no behaviour.
			/// </summary>
			[Description("Composant Logs")]
			public class CmpLogs
			{
				System.Resources.ResourceManager _rm;

				/// <summary>
				/// Stores rm without a check; every getter below dereferences it, so a null value
				/// fails at the first call.
				/// </summary>
				public CmpLogs(System.Resources.ResourceManager rm)
				{
					_rm = rm;
				}

				/// <summary>
				/// Caption for the checkbox that enables the log filter. Its state is kept by the
				/// caller.
				/// </summary>
				[Description("Langue FILTRE - Cocher la case pour activer le filtre")]
				public string GetString_GetLogs()
				{
					return _rm.GetString("DLG_CMPLOGS_GETLOGS");
				}

				[Description("Langue EXPORT : Bouton d'export des données brutes au format CSV en souterrain")]
				public string GetString_Export()
				{
					return _rm.GetString("DLG_CMPLOGS_EXPORT");
				}

				[Description("Langue : Bouton actualiser")]
				public string GetString_Refresh()
				{
					return _rm.GetString("DLG_CMPLOGS_REFRESH");
				}

				#region Form

				/// <summary>
				/// Text shown during the export animation. It is separate from the Export button
				/// caption above.
				/// </summary>
				[Description("Langue FORM - ExportingData : Animation")]
				public string GetString_ExportingData()
				{
					return _rm.GetString("DLG_CMPLOGS_EXPORTINGDATA");
				}

				#endregion

				#region Header

				/// <summary>
				/// Each header getter returns one column caption. The order of these getters does
				/// not set the column order; the caller does.
				/// </summary>
				[Description("Langue Header : Date")]
				public string GetString_Date()
				{
					return _rm.GetString("DLG_CMPLOGS_DATE");
				}

				[Description("Langue Header : Msec")]
				public string GetString_Msec()
				{
					return _rm.GetString("DLG_CMPLOGS_MSEC");
				}

				[Description("Langue Header : Produit")]
				public string GetString_Product()
				{
					return _rm.GetString("DLG_CMPLOGS_PRODUCT");
				}

				[Description("Langue Header : Acteur")]
				public string GetString_Actor()
				{
					return _rm.GetString("DLG_CMPLOGS_ACTOR");
				}

				[Description("Langue Header : Ordinateur")]
				public string GetString_Computer()
				{
					return _rm.GetString("DLG_CMPLOGS_COMPUTER");
				}

				[Description("Langue Header : Camera ID")]
				public string GetString_CameraId()
				{
					return _rm.GetString("DLG_CMPLOGS_CAMERAID");
				}

				[Description("Langue Header : Voie")]
				public string GetString_Lane()
				{
					return _rm.GetString("DLG_CMPLOGS_LANE");
				}

				[Description("Langue Header : Module")]
				public string GetString_Module()
				{
					return _rm.GetString("DLG_CMPLOGS_MODULE");
				}

				[Description("Langue Header : Type d'évènement")]
				public string GetString_EventType()
				{
					return _rm.GetString("DLG_CMPLOGS_EVENTTYPE");
				}

				[Description("Langue Header : Code d'évènement")]
				public string GetString_EventCode()
				{
					return _rm.GetString("DLG_CMPLOGS_EVENTCODE");
				}

				[Description("Langue Header : Texte libre")]
				public string GetString_FreeText()
				{
					return _rm.GetString("DLG_CMPLOGS_FREETEXT");
				}

				[Description("Langue Header : Date & heure GMT")]
				public string GetString_DateTimeUtc()
				{
					return _rm.GetString("DLG_CMPLOGS_DATETIMEUTC");
				}

				/// <summary>
				/// The key reads DLG_CMPLOGS_DTATIMELOCAL. The resource entry must carry exactly
				/// that spelling for the lookup to return text; otherwise the result is null.
				/// </summary>
				[Description("Langue Header : Date & heure locale")]
				public string GetString_DateTimeLocal()
				{
					return _rm.GetString("DLG_CMPLOGS_DTATIMELOCAL");
				}

				[Description("Langue Header : Equipement")]
				public string GetString_Equipment()
				{
					return _rm.GetString("DLG_CMPLOGS_EQUIPMENT");
				}

				[Description("Langue Header : Niveau")]
				public string GetString_Level()
				{
					return _rm.GetString("DLG_CMPLOGS_LEVEL");
				}

				[Description("Langue Header : Fichier source")]
				public string GetString_SourceFile()
				{
					return _rm.GetString("DLG_CMPLOGS_SOURCEFILE");
				}

				/// <summary>
				/// Column caption for the start-up value. The value itself is not produced here.
				/// </summary>
				[Description("Langue Header : Démarrage")]
				public string GetString_UpTime()
				{
					return _rm.GetString("DLG_CMPLOGS_UPTIME");
				}

				[Description("Langue Header : Type")]
				public string GetString_Type()
				{
					return _rm.GetString("DLG_CMPLOGS_TYPE");
				}

				[Description("Langue Header : Code")]
				public string GetString_Code()
				{
					return _rm.GetString("DLG_CMPLOGS_CODE");
				}

				#endregion Header

				#region Find Logs

				[Description("Langue - Bouton pour trouver les logs")]
				public string GetString_Find()
				{
					return _rm.GetString("DLG_CMPLOGS_FIND");
				}

				/// <summary>
				/// Caption for clearing the search fields. The clearing is done by the caller.
				/// </summary>
				[Description("Langue - Bouton pour effacer les champs de recherche de log")]
				public string GetString_Clear()
				{
					return _rm.GetString("DLG_CMPLOGS_CLEAR");
				}

				[Description("Langue - Bouton pour appliquer les filtres de recherche de log")]
				public string GetString_Apply()
				{
					return _rm.GetString("DLG_CMPLOGS_APPLY");
				}

				/// <summary>
				/// From and To share one Description but read separate keys, so each end of the
				/// range gets its own label.
				/// </summary>
				[Description("Langue - Option de recherche de log 'De/A'")]
				public string GetString_From()
				{
					return _rm.GetString("DLG_CMPLOGS_FROM");
				}

				[Description("Langue - Option de recherche de log 'De/A'")]
				public string GetString_To()
				{
					return _rm.GetString("DLG_CMPLOGS_TO");
				}

				/// <summary>
				/// Caption for the match option of the log search. The matching itself happens
				/// elsewhere in the caller.
				/// </summary>
				[Description("Langue - Option de recherche de log 'Correspondant à'")]
				public string GetString_Match()
				{
					return _rm.GetString("DLG_CMPLOGS_MATCH");
				}

				#endregion Find Logs

				#region Legend

				/// <summary>
				/// The four legend getters give one caption per log category (event, error, status,
				/// alarm). Whatever they label is drawn by the caller.
				/// </summary>
				[Description("Langue - Légende avec erreur de log")]
				public string GetString_LegendEvent()
				{
					return _rm.GetString("DLG_CMPLOGS_LEGENDEVENT");
				}

				[Description("Langue - Légende avec erreur critique de log")]
				public string GetString_LegendError()
				{
					return _rm.GetString("DLG_CMPLOGS_LEGENDERROR");
				}

				[Description("Langue - Légende avec status de log")]
				public string GetString_LegendStatus()
				{
					return _rm.GetString("DLG_CMPLOGS_LEGENDSTATUS");
				}

				[Description("Langue - Légende avec alarme de log")]
				public string GetString_LegendAlarm()
				{
					return _rm.GetString("DLG_CMPLOGS_LEGENDALARM");
				}

				#endregion Legend

				/// <summary>
				/// Message shown when log lines cannot be read. Counting or skipping those lines is
				/// not done here.
				/// </summary>
				[Description("Langue - Message d'erreur de lignes corrompues")]
				public string GetString_ErrorCorruptLines()
				{
					return _rm.GetString("DLG_CMPLOGS_CORRUPTLINES");
				}
			}
			
			/// <summary>
			/// Most CmpDashboardDX keys start with DLG_CMPDASHBOARD_, but the bookmark texts use
			/// CMP_DASHBOARD_ and the pending-changes warning uses CMP_CMPDASHBOARD_. A search of
			/// the resource file by one prefix therefore misses some of this class's entries.
			/// </summary>
			[Description("Composant Tableau de bord")]
			public class CmpDashboardDX
			{
				System.Resources.ResourceManager _rm;

				/// <summary>
				/// Stores rm unchecked; a null manager fails only when a getter runs.
				/// </summary>
				public CmpDashboardDX(System.Resources.ResourceManager rm)
				{
					_rm = rm;
				}

				/// <summary>
				/// Caption for the checkbox that enables the incident filter. Its checked state is
				/// held by the caller.
				/// </summary>
				[Description("Langue FILTRE - Cocher la case pour activer le filtre")]
				public string GetString_GetIncidents()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_GETINCIDENTS");
				}

				[Description("Langue EXPORT : Export de données")]
				public string GetString_Export()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_EXPORT");
				}

				/// <summary>
				/// CmpMeasure, CmpDashboardDX and CtrlDateFilter each expose FromTo, LastPeriod and
				/// SpecificPeriod with their own keys, so the same period choice can be worded
				/// differently in each component.
				/// </summary>
				[Description("Langue FILTRE - 01.Périodedéfinie : Radio Button - De / A")]
				public string GetString_FromTo()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_FROMTO");
				}

				[Description("Langue FILTRE - [NOT IMPLEMENTED YET] 02.Périodeglissante : Radio Button - Derinière période")]
				public string GetString_LastPeriod()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_LASTPERIOD");
				}

				[Description("Langue FILTRE - 03.Périodespécifique : RadioButton - Périodes spécifiques")]
				public string GetString_SpecificPeriod()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_SPECIFICPERIOD");
				}

				/// <summary>
				/// AverageAlarmsPerDay, AverageAlarmsPerCamera, FalseAlarmPerCamera, CumulatedTime
				/// and Occurrence give header names only. None of these averages or totals is
				/// computed in this class.
				/// </summary>
				[Description("Langue FILTRE - 11.Alarmes/J : Nom du header")]
				public string GetString_AverageAlarmsPerDay()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_AVEALARMSDAY");
				}

				[Description("Langue FILTRE - 12.Alarmes/Eq : Nom du header")]
				public string GetString_AverageAlarmsPerCamera()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_AVEALARMSCAMERA");
				}

				[Description("Langue FILTRE - 13.Faux/Eq : Nom du header")]
				public string GetString_FalseAlarmPerCamera()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_FALSEALARMCAMERA");
				}

				[Description("Langue FILTRE - 14.Durée : Nom du header")]
				public string GetString_CumulatedTime()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_CUMULATEDTIME");
				}

				[Description("Langue FILTRE - 15.Occurrence : Nom du header")]
				public string GetString_Occurrence()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_OCCURRENCE");
				}

				/// <summary>
				/// TrafficIncident and TechnicalIncident head the two alarm families. Each has its
				/// own key, matching the two add-block captions further down.
				/// </summary>
				[Description("Langue FILTRE - 01.Alarmestrafic : Nom du header")]
				public string GetString_TrafficIncident()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_TRAFFICINCIDENT");
				}

				[Description("Langue FILTRE - 02.Alarmestechniques : Nom du header")]
				public string GetString_TechnicalIncident()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_TECHNICALINCIDENT");
				}

				[Description("Langue FILTRE - 08.Camera : Nom du header")]
				public string GetString_Camera()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_CAMERA");
				}

				/// <summary>
				/// Label for the overall alarm count; the count is supplied by the caller.
				/// </summary>
				[Description("Langue - Total d'alarmes")]
				public string GetString_TotalIncidents()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_TOTALINCIDENTS");
				}

				/// <summary>
				/// AddTrafficBlock and AddTechnicalBlock have separate captions, while RemoveBlock
				/// is one key used for both kinds of block.
				/// </summary>
				[Description("Langue - Ajouter un bloc de filtre trafic")]
				public string GetString_AddTrafficBlock()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_ADDTRAFFICBLOCK");
				}

				[Description("Langue - Ajouter un bloc de filtre technique")]
				public string GetString_AddTechnicalBlock()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_ADDTECHNICALBLOCK");
				}

				[Description("Langue - Supprimer un bloc de filtre")]
				public string GetString_RemoveBlock()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_REMOVEBLOCK");
				}

				/// <summary>
				/// Bookmark, Refresh and Print are export-form button captions. Each is a single
				/// key lookup with no state.
				/// </summary>
				[Description("Langue FORM - Export : Bouton - Favoris")]
				public string GetString_FormBookmark()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_BOOKMARK");
				}

				[Description("Langue FORM - Export : Bouton - Rafraichir")]
				public string GetString_Refresh()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_REFRESH");
				}

				[Description("Langue FORM - Export : Bouton - Imprimer")]
				public string GetString_Print()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_PRINT");
				}

				[Description("Langue FORM - Export : Colonne - Nom de Filtre")]
				public string GetString_FacetName()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_FACETNAME");
				}

				[Description("Langue FORM - Export : Colonne - Valeur de Filtre")]
				public string GetString_FacetValue()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_FACETVALUE");
				}

				/// <summary>
				/// These three bookmark keys use the CMP_DASHBOARD_ prefix. Their resource entries
				/// must be added under that prefix, not under DLG_CMPDASHBOARD_, or the getters
				/// return null.
				/// </summary>
				[Description("Langue BOOKMARK : Nouveau Favori")]
				public string GetString_AddBookmark()
				{
					return _rm.GetString("CMP_DASHBOARD_ADDBOOKMARK");
				}

				[Description("Langue BOOKMARK : Annuler un Favori")]
				public string GetString_RemoveBookmark()
				{
					return _rm.GetString("CMP_DASHBOARD_REMOVEBOOKMARK");
				}

				[Description("Langue BOOKMARK : Modifier un Favori")]
				public string GetString_UpdateBookmark()
				{
					return _rm.GetString("CMP_DASHBOARD_UPDATEBOOKMARK");
				}

				/// <summary>
				/// Cameras, Lanes, Equipment and IncTypes give the filter headers. The Selected*
				/// getters further down read separate keys for the matching detail captions.
				/// </summary>
				[Description("Langue FILTRE - 08.Cameras : Header & Header Avancé")]
				public string GetString_Cameras()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_CAMERAS");
				}

				[Description("Langue FILTRE - 09.Voies : Header & Header Avancé")]
				public string GetString_Lanes()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_LANES");
				}

				[Description("Langue FILTRE - 10.Equipements : Header & Header Avancé")]
				public string GetString_Equipment()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_EQUIPMENT");
				}

				[Description("Langue FILTRE - 10.Type d'incidents : Header & Header Avancé")]
				public string GetString_IncTypes()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_INCTYPES");
				}

				/// <summary>
				/// Apply and AddFilter share a Description but read DLG_CMPDASHBOARD_APPLY and
				/// DLG_CMPDASHBOARD_ADDFILTER respectively, so they are separate captions.
				/// </summary>
				[Description("Langue FORM - Filtre : 06.Valider : Apply")]
				public string GetString_Apply()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_APPLY");
				}

				[Description("Langue FORM - Filtre : 06.Valider : Apply")]
				public string GetString_AddFilter()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_ADDFILTER");
				}

				[Description("Langue FORM - Filtre : [NOT IMPLEMENTED YET] Pour Hover des bouttons d'affichage")]
				public string GetString_Filter()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_FILTER");
				}

				/// <summary>
				/// Collapse, Expand and ChangeLayout are hover texts for the filter buttons.
				/// Collapse and Expand are two keys, so a toggle must pick the one for its current
				/// state.
				/// </summary>
				[Description("Langue FORM - Filtre : Hover des boutons")]
				public string GetString_Collapse()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_COLLAPSE");
				}

				[Description("Langue FORM - Filtre : Hover des boutons")]
				public string GetString_Expand()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_EXPAND");
				}

				[Description("Langue FORM - Filtre : Hover des boutons")]
				public string GetString_ChangeLayout()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_CHANGELAYOUT");
				}

				[Description("Langue FORM - Filtre : Header & Header Avancé")]
				public string GetString_SelectedCameras()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_SELECTEDCAMERAS");
				}

				[Description("Langue FORM - Filtre : Header & Header Avancé")]
				public string GetString_SelectedLanes()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_SELECTEDLANES");
				}

				[Description("Langue FORM - Filtre : Header & Header Avancé")]
				public string GetString_SelectedEquipment()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_SELECTEDEQUIPMENT");
				}

				[Description("Langue FORM - Filtre : Header & Header Avancé")]
				public string GetString_SelectedIncTypes()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_SELECTEDINCTYPES");
				}

				/// <summary>
				/// Text to show for an empty selection. The caller decides that a selection is
				/// empty.
				/// </summary>
				[Description("Langue FORM - sélection # : message quand la sélection est vide")]
				public string GetString_None()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_NONE");
				}

				/// <summary>
				/// CancelProgress labels the cancel control, while Canceling further down is the
				/// text shown after the user has cancelled. The two are distinct keys for the two
				/// moments.
				/// </summary>
				[Description("Langue FORM - BODY : Annuler le chargement en cours")]
				public string GetString_CancelProgress()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_CANCELPROGRESS");
				}

				/// <summary>
				/// FetchingData and DisplayingData label the two progress phases in order, loading
				/// then display. The second reads DLG_CMPDASHBOARD_DISPLAYING.
				/// </summary>
				[Description("Langue procedure - Progress : phase 1 chargement")]
				public string GetString_FetchingData()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_FETCHINGDATA");
				}

				[Description("Langue procedure - Progress : phase 2 affichage")]
				public string GetString_DisplayingData()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_DISPLAYING");
				}

				/// <summary>
				/// Supplies only the caption; whether the box starts checked is set by the caller.
				/// </summary>
				[Description("Langue procedure - Pour Cocher la checkbox par défault 01.AlarmesTrafic")]
				public string GetString_UseAckIncType()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_USEACKINCTYPE");
				}
				
				/// <summary>
				/// Variable text used by the add and remove block commands. Any number or name
				/// inserted into it is supplied by the caller.
				/// </summary>
				[Description("Langue FILTRE - Texte variable pour la cmd delblu et addblu")]
				public string GetString_Blocks()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_BLOCKS");
				}
				
				/// <summary>
				/// The key is spelled CANCELLING with two Ls while the method name has one. Copy
				/// the literal when adding the entry.
				/// </summary>
				[Description("Progression : quand l'utilisateur annule le processus de chargement")]
				public string GetString_Canceling()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_CANCELLING");
				}

				[Description("Langue - Message d'alerte pour le nombre max de donnée a afficher")]
				public string GetString_ShowMaxCurveMessage()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_SHOWMAXCURVEMESSAGE");
				}

				/// <summary>
				/// Caption for the alarm threshold filter. The threshold value is not read or
				/// checked here.
				/// </summary>
				[Description("Langue FILTRE - 06.Filtre d'alarmes")]
				public string GetString_IncidentThreshold()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_INCIDENTTHRESHOLD");
				}

				/// <summary>
				/// The error getters from here down each map one bookmark or display failure to one
				/// key. The checks that choose among them live in the caller.
				/// </summary>
				[Description("Langue FORM-MEASURE_BOOKMARK : Message d'erreur camera/equipement")]
				public string GetString_ErrorCameraEquipment()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_ERROR_CAMERAEQUIPMENT");
				}

				[Description("Langue FORM-MEASURE_BOOKMARK : Message d'erreur camera/equipement manquant")]
				public string GetString_ErrorCameraEquipmentMissing()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_ERROR_CAMERAEQUIPMENTMISSING");
				}

				[Description("Langue FORM-MEASURE_BOOKMARK : Message d'erreur de dates")]
				public string GetString_ErrorFromToDate()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_ERROR_FROMTODATE");
				}

				[Description("Langue FORM-MEASURE_BOOKMARK : Message d'erreur de filtres")]
				public string GetString_ErrorCameraMissing()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_ERROR_CAMERAMISSING");
				}

				[Description("Langue FORM-MEASURE_BOOKMARK : Message d'erreur de filtres")]
				public string GetString_ErrorLaneMissing()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_ERROR_LANEMISSING");
				}

				[Description("Langue FORM-MEASURE_BOOKMARK : Message d'erreur de filtres")]
				public string GetString_ErrorTypeMissing()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_ERROR_TYPEMISSING");
				}

				[Description("Langue ERROR-MESSAGE : Message d'erreur d'affichage graph")]
				public string GetString_ErrorPopulateChart()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_ERROR_CHART");
				}

				[Description("Langue ERROR-MESSAGE : Message d'erreur d'affichage graph")]
				public string GetString_ErrorTransformation()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_ERROR_TRANSFORMATION");
				}

				[Description("Langue ERROR-MESSAGE : Message d'erreur d'affichage graph")]
				public string GetString_ErrorResources()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_ERROR_RESOURCES");
				}

				/// <summary>
				/// The key prefix here is CMP_CMPDASHBOARD_, unlike the rest of the class. An entry
				/// stored under DLG_CMPDASHBOARD_ would not be found, and the call would return
				/// null.
				/// </summary>
				[Description("Langue FORM-MEASURE_BOOKMARK : Message d'attention de changement en cours")]
				public string GetString_WarningPendingChanges()
				{
					return _rm.GetString("CMP_CMPDASHBOARD_WARNING_PENDINGCHANGES");
				}

				/// <summary>
				/// Counterpart of CmpMeasure.GetString_ErrorBookmarkNameExist with its own key, so
				/// the two components can word it differently.
				/// </summary>
				[Description("Langue BOOKMARK : Message d'erreur nom de favori déjà existant")]
				public string GetString_ErrorBookmarkNameExist()
				{
					return _rm.GetString("DLG_CMPDASHBOARD_ERROR_BOOKMARKNAMEEXIST");
				}
			}

			/// <summary>
			/// CtrlDateFilter holds only the three period-choice captions, each under a
			/// DLG_DATEFILTER_ key.
			/// </summary>
			[Description("Filtre de date")]
			public class CtrlDateFilter
			{
				System.Resources.ResourceManager _rm;

				/// <summary>
				/// Stores rm without a check, like the other components in this group.
				/// </summary>
				public CtrlDateFilter(System.Resources.ResourceManager rm)
				{
					_rm = rm;
				}

				/// <summary>
				/// Each of these three getters is one uncached GetString call, so it follows the UI
				/// culture current when it is called.
				/// </summary>
				[Description("Langue FILTRE - 01.Périodedéfinie : Radio Button - De / A")]
				public string GetString_FromTo()
				{
					return _rm.GetString("DLG_DATEFILTER_FROMTO");
				}

				[Description("Langue FILTRE - [NOT IMPLEMENTED YET] 02.Périodeglissante : Radio Button - Derinière période")]
				public string GetString_LastPeriod()
				{
					return _rm.GetString("DLG_DATEFILTER_LASTPERIOD");
				}

				[Description("Langue FILTRE - 03.Périodespécifique : RadioButton - Périodes spécifiques")]
				public string GetString_SpecificPeriod()
				{
					return _rm.GetString("DLG_DATEFILTER_SPECIFICPERIOD");
				}
			}
		}
	}
}
