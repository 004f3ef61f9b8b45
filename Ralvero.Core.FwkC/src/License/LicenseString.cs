/*
 * Holds fixed string constants: plural list names such as CameraAlarmList and GrabberList, and
 * singular names such as Alarm, Grabber and Param, for the camera, option, grabber, data, measure
 * and parameter entries of the license code.
 */
namespace Ralvero.Core.FwkC.License
{
    public class LicenseString
    {
        public const string CamOptionList = "CameraOptionList";
        public const string CamAlarmList = "CameraAlarmList";
        public const string CamMeasureList = "CameraMeasureList";
        public const string OptionList = "OptionList";
        public const string GrabberList = "GrabberList";
        public const string DataList = "DataList";
        public const string ParamList = "ParamList";
        public const string Product = "Product";
        public const string Option = "Option";
        public const string Grabber = "Grabber";
        public const string Alarm = "Alarm";
        public const string Data = "Data";
        public const string Measure = "Measure";
        public const string Param = "Param";
    }
}
