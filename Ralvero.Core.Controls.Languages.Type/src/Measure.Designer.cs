using System.Resources;

namespace Ralvero.Core.Controls.Languages.Type
{
    public class Measure
    {
        private readonly ResourceManager _rm;
        public Measure(ResourceManager rm) => _rm = rm;

        public string GetString_CameraId()
        {
            return _rm.GetString("TYPE_MEASURE_CAMERAID");
        }

        public string GetString_LaneId()
        {
            return _rm.GetString("TYPE_MEASURE_LANEID");
        }

        public string GetString_Value()
        {
            return _rm.GetString("TYPE_MEASURE_VALUE");
        }

        public string GetString_Type()
        {
            return _rm.GetString("TYPE_MEASURE_TYPE");
        }

        public string GetString_Unit()
        {
            return _rm.GetString("TYPE_MEASURE_UNIT");
        }

        public string GetString_Category()
        {
            return _rm.GetString("TYPE_MEASURE_CATEGORY");
        }

        public string GetString_DateTimeUtc()
        {
            return _rm.GetString("TYPE_MEASURE_DATETIME_UTC");
        }

        public string GetString_DateTimeLocal()
        {
            return _rm.GetString("TYPE_MEASURE_DATETIME_LOCAL");
        }

        public string GetString_PeriodMSec()
        {
            return _rm.GetString("TYPE_MEASURE_PeriodMSec");
        }

        public string GetString_PeriodSec()
        {
            return _rm.GetString("TYPE_MEASURE_PeriodSec");
        }

        public string GetString_ListMeasCamera()
        {
            return "ListMeasureCamera";
        }

        public string GetString_ListMeasureObject()
        {
            return "ListMeasureObject";
        }

        public string GetString_ListMeasureLane()
        {
            return "ListMeasureLane";
        }

    }
}
