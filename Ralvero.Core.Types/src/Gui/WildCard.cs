/*
 * Defines percent-prefixed placeholder tokens and a helper that replaces one token per call in a
 * format string.
 */
namespace Ralvero.Core.Types.Gui
{
    public class WildCard
    {
        public static readonly string Wild_CameraId = "%CID";
        public static readonly string Wild_CameraName = "%CN";
        public static readonly string Wild_LaneId = "%LID";
        public static readonly string Wild_Incident = "%INC";
        public static readonly string Wild_MetricPoint = "%MP";
        public static readonly string Wild_Route = "%R";
        public static readonly string Wild_Measure = "%M";
        public static readonly string Wild_Value = "%VAL";
        public static readonly string Wild_Unit = "%U";
        public static readonly string Wild_Period = "%PER";
        public static readonly string Wild_Plate = "%PR";

        public static string GetFormatedStr(string strToFormat, string wildCard, string value)
        {
            if (string.IsNullOrEmpty(strToFormat))
                return strToFormat;

            // Every occurrence is replaced, but only when value is non-empty; otherwise the token
            // stays. Because %M is a prefix of %MP, replacing Wild_Measure first turns "%MP" into
            // the value followed by "P", for example "5P" for value 5.
            if (strToFormat.IndexOf(wildCard) > -1)
            {
                if (!string.IsNullOrEmpty(value))
                {
                    strToFormat = strToFormat.Replace(wildCard, value);
                }
            }

            return strToFormat;
        }
    }
}
