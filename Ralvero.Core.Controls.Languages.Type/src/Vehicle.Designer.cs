using System.Resources;

namespace Ralvero.Core.Controls.Languages.Type
{
    public class Vehicle
    {
        private readonly ResourceManager _rm;
        public Vehicle(ResourceManager rm) => _rm = rm;

        public string GetString_VehId()
        {
            return _rm.GetString("TYPE_VEH_ID");
        }

        public string GetString_LocalId()
        {
            return _rm.GetString("TYPE_VEH_LOCALID");
        }

        public string GetString_LocalIp()
        {
            return _rm.GetString("TYPE_VEH_LOCALIP");
        }

        public string GetString_IncidentId()
        {
            return _rm.GetString("TYPE_VEH_INCID");
        }

        public string GetString_IncidentType()
        {
            return _rm.GetString("TYPE_VEH_INCTYPE");
        }

        public string GetString_CameraId()
        {
            return _rm.GetString("TYPE_VEH_CAM_ID");
        }

        public string GetString_CameraIp()
        {
            return _rm.GetString("TYPE_VEH_CAM_IP");
        }

        public string GetString_CameraName()
        {
            return _rm.GetString("TYPE_VEH_CAM_NAME");
        }

        public string GetString_LaneId()
        {
            return _rm.GetString("TYPE_VEH_LANE_ID");
        }

        public string GetString_Speed()
        {
            return _rm.GetString("TYPE_VEH_SPEED");
        }

        public string GetString_HeadWayMSec()
        {
            return _rm.GetString("TYPE_VEH_HEADWAY_MSEC");
        }

        public string GetString_Direction()
        {
            return _rm.GetString("TYPE_VEH_DIRECTION");
        }

        public string GetString_GlobalDateTimeUtc()
        {
            return _rm.GetString("TYPE_VEH_GLOBALDATETIME_UTC");
        }

        public string GetString_GlobalDateTimeLocal()
        {
            return _rm.GetString("TYPE_VEH_GLOBALDATETIME_LOCAL");
        }

        public string GetString_PlateValue()
        {
            return _rm.GetString("TYPE_VEH_PLATE_VALUE");
        }

        public string GetString_PlateDateTimeUtc()
        {
            return _rm.GetString("TYPE_VEH_PLATE_DATETIME_UTC");
        }

        public string GetString_PlateDateTimeLocal()
        {
            return _rm.GetString("TYPE_VEH_PLATE_DATETIME_LOCAL");
        }

        public string GetString_PlateConfidence()
        {
            return _rm.GetString("TYPE_VEH_PLATE_CONFIDENCE");
        }

        public string GetString_PlateNationality()
        {
            return _rm.GetString("TYPE_VEH_PLATE_NATIONALITY");
        }

        public string GetString_PlateLig()
        {
            return _rm.GetString("TYPE_VEH_PLATE_LIG");
        }

        public string GetString_PlateCol()
        {
            return _rm.GetString("TYPE_VEH_PLATE_COL");
        }

        public string GetString_PlateWidth()
        {
            return _rm.GetString("TYPE_VEH_PLATE_WIDTH");
        }

        public string GetString_PlateHeight()
        {
            return _rm.GetString("TYPE_VEH_PLATE_HEIGHT");
        }

        public string GetString_HazMatValue()
        {
            return _rm.GetString("TYPE_VEH_HAZMAT_VALUE");
        }

        public string GetString_HazMatDateTimeUtc()
        {
            return _rm.GetString("TYPE_VEH_HAZMAT_DATETIME_UTC");
        }

        public string GetString_HazMatDateTimeLocal()
        {
            return _rm.GetString("TYPE_VEH_HAZMAT_DATETIME_LOCAL");
        }

        public string GetString_HazMatConfidence()
        {
            return _rm.GetString("TYPE_VEH_HAZMAT_CONFIDENCE");
        }

        public string GetString_HazMatLig()
        {
            return _rm.GetString("TYPE_VEH_HAZMAT_LIG");
        }

        public string GetString_HazMatCol()
        {
            return _rm.GetString("TYPE_VEH_HAZMAT_COL");
        }

        public string GetString_HazMatWidth()
        {
            return _rm.GetString("TYPE_VEH_HAZMAT_WIDTH");
        }

        public string GetString_HazMatHeight()
        {
            return _rm.GetString("TYPE_VEH_HAZMAT_HEIGHT");
        }

        public string GetString_ClassifValue()
        {
            return _rm.GetString("TYPE_VEH_CLASSIF_VALUE");
        }

        public string GetString_ClassifDateTimeUtc()
        {
            return _rm.GetString("TYPE_VEH_CLASSIF_DATETIME_UTC");
        }

        public string GetString_ClassifDateTimeLocal()
        {
            return _rm.GetString("TYPE_VEH_CLASSIF_DATETIME_LOCAL");
        }

        public string GetString_ClassifConfidence()
        {
            return _rm.GetString("TYPE_VEH_CLASSIF_CONFIDENCE");
        }

        public string GetString_OverHeightValue()
        {
            return _rm.GetString("TYPE_VEH_OVERHEIGHT_VALUE");
        }

        public string GetString_OverHeightDateTimeUtc()
        {
            return _rm.GetString("TYPE_VEH_OVERHEIGHT_DATETIME_UTC");
        }

        public string GetString_OverHeightDateTimeLocal()
        {
            return _rm.GetString("TYPE_VEH_OVERHEIGHT_DATETIME_LOCAL");
        }

        public string GetString_OverHeightConfidence()
        {
            return _rm.GetString("TYPE_VEH_OVERHEIGHT_CONFIDENCE");
        }

        public string GetString_FilterName()
        {
            return _rm.GetString("TYPE_VEH_FILTER_NAME");
        }

        public string GetString_FilterState()
        {
            return _rm.GetString("TYPE_VEH_FILTER_STATE");
        }

        public string GetString_FilterDateTimeUtc()
        {
            return _rm.GetString("TYPE_VEH_FILTER_DATETIME_UTC");
        }

        public string GetString_FilterDateTimeLocal()
        {
            return _rm.GetString("TYPE_VEH_FILTER_DATETIME_LOCAL");
        }

        public string GetString_Archived()
        {
            return _rm.GetString("TYPE_VEH_ARCHIVED");
        }

        public string GetString_PlateImg()
        {
            return _rm.GetString("TYPE_VEH_PLATE_IMG");
        }

        public string GetString_ContextImg()
        {
            return _rm.GetString("TYPE_VEH_CONTEXT_IMG");
        }

        public string GetString_ClassifImg()
        {
            return _rm.GetString("TYPE_VEH_CLASSIF_IMG");
        }

        public string GetString_HazMatImg()
        {
            return _rm.GetString("TYPE_VEH_HAZMAT_IMG");
        }

    }
}
