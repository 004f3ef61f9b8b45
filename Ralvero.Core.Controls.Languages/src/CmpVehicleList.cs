/*
 * Supplies localized vehicle-list texts: action captions, record counters, facet and bookmark
 * filter captions, retrieval progress, and validation error and warning messages. Each getter
 * passes one literal CMP_VEHLIST_ key to the manager stored by the constructor and returns
 * whatever it finds, null for an absent key, with no formatting or caching. Error keys carry the
 * ERROR_ segment and the pending-changes warning carries WARNING_, which groups them in the
 * resources.
 */
using System.Resources;

namespace Ralvero.Core.Controls.Languages
{
    public partial class Languages
    {
        public partial class Dialogs
        {
            public class CmpVehicleList
            {
                /// <summary>
                /// Written only by the constructor; every getter reads it.
                /// </summary>
                ResourceManager _rm;

                /// <summary>
                /// A null manager is accepted here and fails on the first getter call.
                /// </summary>
                public CmpVehicleList(ResourceManager rm)
                {
                    _rm = rm;
                }

                /// <summary>
                /// Action captions come first; their keys end in VEH where the method names say
                /// Vehicle or Vehicles.
                /// </summary>
                public string GetString_AcknowledgeVehicles()
                {
                    return _rm.GetString("CMP_VEHLIST_ACKNOWLEDGEVEH");
                }
                public string GetString_ArchiveVehicles()
                {
                    return _rm.GetString("CMP_VEHLIST_ARCHIVEVEH");
                }
                public string GetString_UnarchiveVehicles()
                {
                    return _rm.GetString("CMP_VEHLIST_UNARCHIVEVEH");
                }
                public string GetString_FilterSqlVehicle()
                {
                    return _rm.GetString("CMP_VEHLIST_FILTERSQLVEH");
                }
                public string GetString_DeleteVehicles()
                {
                    return _rm.GetString("CMP_VEHLIST_DELETEVEH");
                }
                public string GetString_ExportVehicles()
                {
                    return _rm.GetString("CMP_VEHLIST_EXPORTVEH");
                }
                public string GetString_LoadVehicles()
                {
                    return _rm.GetString("CMP_VEHLIST_LOADVEH");
                }
                /// <summary>
                /// Sync's key adds VEH (SYNCVEH) although the method name does not; Refresh below
                /// has no such suffix.
                /// </summary>
                public string GetString_Sync()
                {
                    return _rm.GetString("CMP_VEHLIST_SYNCVEH");
                }
                public string GetString_Refresh()
                {
                    return _rm.GetString("CMP_VEHLIST_REFRESH");
                }
                /// <summary>
                /// Two counter captions, for vehicles displayed and for the database total, read
                /// from VEH_DISPLAYED and TOTAL_DATABASE.
                /// </summary>
                public string GetString_VehicleDisplayed()
                {
                    return _rm.GetString("CMP_VEHLIST_VEH_DISPLAYED");
                }
                public string GetString_TotalDatabase()
                {
                    return _rm.GetString("CMP_VEHLIST_TOTAL_DATABASE");
                }
                public string GetString_Expand()
                {
                    return _rm.GetString("CMP_VEHLIST_EXPAND");
                }
                public string GetString_Collapse()
                {
                    return _rm.GetString("CMP_VEHLIST_COLLAPSE");
                }
                /// <summary>
                /// Plural captions for cameras, lanes and types; the SELECTED variants below are
                /// distinct entries.
                /// </summary>
                public string GetString_Cameras()
                {
                    return _rm.GetString("CMP_VEHLIST_CAMERAS");
                }
                public string GetString_Lanes()
                {
                    return _rm.GetString("CMP_VEHLIST_LANES");
                }
                public string GetString_Types()
                {
                    return _rm.GetString("CMP_VEHLIST_TYPES");
                }
                public string GetString_SelectedCameras()
                {
                    return _rm.GetString("CMP_VEHLIST_SELECTEDCAMERAS");
                }
                public string GetString_SelectedLanes()
                {
                    return _rm.GetString("CMP_VEHLIST_SELECTEDLANES");
                }
                /// <summary>
                /// The key is SELECTEDVEHTYPES, while the plain caption above is just TYPES.
                /// </summary>
                public string GetString_SelectedVehTypes()
                {
                    return _rm.GetString("CMP_VEHLIST_SELECTEDVEHTYPES");
                }
                /// <summary>
                /// The None caption is a translatable entry, not an empty string built in code.
                /// </summary>
                public string GetString_None()
                {
                    return _rm.GetString("CMP_VEHLIST_NONE");
                }
                /// <summary>
                /// FormBookmark reads the bare BOOKMARK key; the add, remove and update actions
                /// below use their own keys.
                /// </summary>
                public string GetString_FormBookmark()
                {
                    return _rm.GetString("CMP_VEHLIST_BOOKMARK");
                }
                public string GetString_AddFilter()
                {
                    return _rm.GetString("CMP_VEHLIST_ADDFILTER");
                }
                public string GetString_AddBookmark()
                {
                    return _rm.GetString("CMP_VEHLIST_ADDBOOKMARK");
                }
                public string GetString_RemoveBookmark()
                {
                    return _rm.GetString("CMP_VEHLIST_REMOVEBOOKMARK");
                }
                public string GetString_UpdateBookmark()
                {
                    return _rm.GetString("CMP_VEHLIST_UPDATEBOOKMARK");
                }
                /// <summary>
                /// Facet name and facet value captions are two separate entries.
                /// </summary>
                public string GetString_FacetName()
                {
                    return _rm.GetString("CMP_VEHLIST_FACETNAME");
                }
                public string GetString_FacetValue()
                {
                    return _rm.GetString("CMP_VEHLIST_FACETVALUE");
                }
                public string GetString_SelectedVehicles()
                {
                    return _rm.GetString("CMP_VEHLIST_SELECTEDVEHICLES");
                }
                public string GetString_EnableFilter()
                {
                    return _rm.GetString("CMP_VEHLIST_ENABLEFILTER");
                }
                /// <summary>
                /// Only returns the caption; this class does not decide how filters are combined.
                /// </summary>
                public string GetString_UseLogicalAnd()
                {
                    return _rm.GetString("CMP_VEHLIST_USELOGICALAND");
                }
                public string GetString_CustomFilter()
                {
                    return _rm.GetString("CMP_VEHLIST_CUSTOMFILTER");
                }
                /// <summary>
                /// Advanced-filter and custom-filter captions are independent of the EnableFilter
                /// text above.
                /// </summary>
                public string GetString_EnableAdvanceFilter()
                {
                    return _rm.GetString("CMP_VEHLIST_ENABLEADVANCEFILTER");
                }
                public string GetString_VehicleThreshold()
                {
                    return _rm.GetString("CMP_VEHLIST_VEHICLETHRESHOLD");
                }
                /// <summary>
                /// Cancel and progress captions for data retrieval; the progress text comes back
                /// unformatted, and this class fills in no numbers.
                /// </summary>
                public string GetString_CancelRetrieve()
                {
                    return _rm.GetString("CMP_VEHLIST_CANCELRETRIEVE");
                }
                public string GetString_RetrieveDataProgress()
                {
                    return _rm.GetString("CMP_VEHLIST_RETRIEVEDATAPROGRESS");
                }
                /// <summary>
                /// Validation messages start here, one per required selection (camera, lane,
                /// vehicle type, filter values, custom filter), each a separate ERROR_ entry.
                /// </summary>
                public string GetString_ErrorMissingCamera()
                {
                    return _rm.GetString("CMP_VEHLIST_ERROR_MISSINGCAMERA");
                }
                public string GetString_ErrorMissingLane()
                {
                    return _rm.GetString("CMP_VEHLIST_ERROR_MISSINGLANE");
                }
                public string GetString_ErrorMissingVehicleType()
                {
                    return _rm.GetString("CMP_VEHLIST_ERROR_MISSINGVEHICLETYPE");
                }
                public string GetString_ErrorMissingVehicleFilterValues()
                {
                    return _rm.GetString("CMP_VEHLIST_ERROR_MISSINGVEHICLEFILTERVALUES");
                }
                public string GetString_ErrorMissingCustomFilter()
                {
                    return _rm.GetString("CMP_VEHLIST_ERROR_MISSINGCUSTOMFILTER");
                }
                /// <summary>
                /// The only WARNING_ key in this class.
                /// </summary>
                public string GetString_WarningPendingChanges()
                {
                    return _rm.GetString("CMP_VEHLIST_WARNING_PENDINGCHANGES");
                }
                public string GetString_ErrorPopulateGrid()
                {
                    return _rm.GetString("CMP_VEHLIST_ERROR_POPULATEGRID");
                }
                /// <summary>
                /// The key doubles the word (ERROR_ERRORRESOURCES), so search for that exact form
                /// when editing the text.
                /// </summary>
                public string GetString_ErrorResources()
                {
                    return _rm.GetString("CMP_VEHLIST_ERROR_ERRORRESOURCES");
                }
                /// <summary>
                /// Message text for an existing bookmark name; the getter does no name comparison
                /// itself.
                /// </summary>
                public string GetString_ErrorBookmarkNameExist()
                {
                    return _rm.GetString("CMP_VEHLIST_ERROR_BOOKMARKNAMEEXIST");
                }


            }
        }
    }
}
