/*
 * Supplies localized text for lane mask configuration: field labels, sensitivity levels, units, a
 * sent-command notice and a long catalogue of validation error messages. Each method performs one
 * GetString lookup with a TYPE_MASKLANE_ key on the ResourceManager given to the constructor.
 * Nothing is cached or formatted here, so the returned text is exactly what the resource holds.
 * The error messages fall into ErrorCode_Geo_ and ErrorCode_Lane_ groups plus a generic
 * ErrorCode_Unknown, alongside two standalone Error_ lane id messages.
 */
using Telvonex.UI.Common.Languages.Types.Resources;
using System.Resources;

namespace Telvonex.UI.Common.Languages.Types
{
    public class TT_MaskLane
    {
        /// <summary>
        /// When created through TranslateType it is the same instance the other translator classes
        /// use; it is not null-checked here.
        /// </summary>
        private readonly ResourceManager _rm;

        public TT_MaskLane(ResourceManager rm)
        {
            _rm = rm;
        }

        public string LaneId()
        {
            return _rm.GetString("TYPE_MASKLANE_LaneId");
        }

        public string ThresholdDuration()
        {
            return _rm.GetString("TYPE_MASKLANE_ThresholdDuration");
        }

        public string Sensitivity()
        {
            return _rm.GetString("TYPE_MASKLANE_Sensitivity");
        }
        /// <summary>
        /// Low, medium and high are separate keys, so the three sensitivity choices can be shown as
        /// a localized list.
        /// </summary>
        public string Sensitivity_Low()
        {
            return _rm.GetString("TYPE_MASKLANE_Sensitivity_Low");
        }
        public string Sensitivity_Medium()
        {
            return _rm.GetString("TYPE_MASKLANE_Sensitivity_Medium");
        }
        public string Sensitivity_High()
        {
            return _rm.GetString("TYPE_MASKLANE_Sensitivity_High");
        }
        /// <summary>
        /// Only the unit words are returned here; choosing between foot and meter is left to the
        /// caller.
        /// </summary>
        public string Unit_Foot()
        {
            return _rm.GetString("TYPE_MASKLANE_Unit_Foot");
        }

        public string Unit_Meter()
        {
            return _rm.GetString("TYPE_MASKLANE_Unit_Meter");
        }

        public string Unit_Second()
        {
            return _rm.GetString("TYPE_MASKLANE_Unit_Second");
        }
        /// <summary>
        /// Notice shown after a mask command is sent; it is separate from the CameraDevice send
        /// success and failure texts, which use another key prefix.
        /// </summary>
        public string MaskCommandSent()
        {
            return _rm.GetString("TYPE_MASKLANE_MaskCommandSent");
        }
        /// <summary>
        /// These Error_ keys are distinct from similar-sounding ErrorCode_Lane_ entries below, such
        /// as DuplicatedId and OutOfRangeId, so both sets need their own translations.
        /// </summary>
        public string Error_DuplicateLaneId()
        {
            return _rm.GetString("TYPE_MASKLANE_Error_DuplicateLaneId");
        }

        public string Error_NotInRangeLaneId()
        {
            return _rm.GetString("TYPE_MASKLANE_Error_NotInRangeLaneId");
        }

        /// <summary>
        /// Generic message for an error code that has no specific text; a caller mapping codes to
        /// these methods can fall back to it.
        /// </summary>
        public string ErrorCode_Unknown()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Unknown");
        }
        /// <summary>
        /// The Geo messages apply the same checks to Xv, Xh1 and Xh2: meter distance too short or
        /// too long, pixel distance too short, and orientation. Xv is checked for being vertical,
        /// while Xh1 and Xh2 are checked for being horizontal.
        /// </summary>
        public string ErrorCode_Geo_XvMeterDistanceTooShort()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Geo_XvMeterDistanceTooShort");
        }
        public string ErrorCode_Geo_XvMeterDistanceTooLong()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Geo_XvMeterDistanceTooLong");
        }
        public string ErrorCode_Geo_XvPixelDistanceTooShort()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Geo_XvPixelDistanceTooShort");
        }
        public string ErrorCode_Geo_XvNotVertical()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Geo_XvNotVertical");
        }
        public string ErrorCode_Geo_Xh1MeterDistanceTooShort()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Geo_Xh1MeterDistanceTooShort");
        }
        public string ErrorCode_Geo_Xh1MeterDistanceTooLong()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Geo_Xh1MeterDistanceTooLong");
        }
        public string ErrorCode_Geo_Xh1PixelDistanceTooShort()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Geo_Xh1PixelDistanceTooShort");
        }
        public string ErrorCode_Geo_Xh1NotHorizontal()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Geo_Xh1NotHorizontal");
        }
        public string ErrorCode_Geo_Xh2MeterDistanceTooShort()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Geo_Xh2MeterDistanceTooShort");
        }
        public string ErrorCode_Geo_Xh2MeterDistanceTooLong()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Geo_Xh2MeterDistanceTooLong");
        }
        public string ErrorCode_Geo_Xh2PixelDistanceTooShort()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Geo_Xh2PixelDistanceTooShort");
        }
        public string ErrorCode_Geo_Xh2NotHorizontal()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Geo_Xh2NotHorizontal");
        }
        /// <summary>
        /// The last Geo checks relate the segments to the image bounds and to each other: a point
        /// outside the image, or Xh1 or Xh2 parallel to Xv.
        /// </summary>
        public string ErrorCode_Geo_OutsideImage()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Geo_OutsideImage");
        }
        public string ErrorCode_Geo_Xh1ParallelToXv()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Geo_Xh1ParallelToXv");
        }
        public string ErrorCode_Geo_Xh2ParallelToXv()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Geo_Xh2ParallelToXv");
        }
        /// <summary>
        /// The Lane messages cover id rules, the lane count limit, pixel and real size limits,
        /// shape, and the case where no lane is defined at all.
        /// </summary>
        public string ErrorCode_Lane_DuplicatedId()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Lane_DuplicatedId");
        }
        public string ErrorCode_Lane_ExceedMaxLaneCount()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Lane_ExceedMaxLaneCount");
        }
        public string ErrorCode_Lane_OutOfRangeId()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Lane_OutOfRangeId");
        }
        public string ErrorCode_Lane_WidthPixelTooShort()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Lane_WidthPixelTooShort");
        }
        public string ErrorCode_Lane_HeightPixelTooShort()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Lane_HeightPixelTooShort");
        }
        public string ErrorCode_Lane_OutsideImage()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Lane_OutsideImage");
        }
        public string ErrorCode_Lane_WidthTooSmall()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Lane_WidthTooSmall");
        }
        public string ErrorCode_Lane_WidthTooLarge()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Lane_WidthTooLarge");
        }
        public string ErrorCode_Lane_WidthRatio()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Lane_WidthRatio");
        }
        public string ErrorCode_Lane_LengthTooShort()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Lane_LengthTooShort");
        }
        public string ErrorCode_Lane_LengthTooLong()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Lane_LengthTooLong");
        }
        public string ErrorCode_Lane_NotRectangular()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Lane_NotRectangular");
        }
        public string ErrorCode_Lane_SegmentNotHorizontal()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Lane_SegmentNotHorizontal");
        }
        public string ErrorCode_Lane_NoLaneDefined()
        {
            return _rm.GetString("TYPE_MASKLANE_ErrorCode_Lane_NoLaneDefined");
        }
   }
}
