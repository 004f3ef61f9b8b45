/*
 * Holds the editable settings of one lane (its id, the id it was loaded with, a threshold duration
 * and a sensitivity) and converts mask data from the Ralvero core types into these objects.
 * ConvertLane reads a CT_Lane and its parking-violation incident; the ConvertList overloads apply
 * it to a list, optionally skipping lanes that are not plain lanes and collecting lane error text
 * into a caller-supplied list. Other static methods validate a mask or its geometry through the
 * core types' error methods and turn Error.EError codes and sensitivity values into display text
 * via TranslateMain.
 */
using System;
using System.Collections.Generic;
using Ralvero.Core.Types;
using static Ralvero.Core.Types.Aid;
using Ralvero.Core.Types.Mask;
using static Ralvero.Core.Types.CT_Mask;
using static Ralvero.Core.Types.CT_Mask.CT_Lanes;
using Telvonex.UI.Common.Languages;

namespace Telvonex.UI.Common.Types
{
    /// <summary>
    /// Represents a Lane
    /// </summary>
    public class MaskLane
    {
        /// <summary>
        /// The PROP_LaneId property name.
        /// </summary>
        public const string PROP_LaneId = "LaneId";

        /// <summary>
        /// The PROP_OldLaneId property name.
        /// </summary>
        public const string PROP_OldLaneId = "OldLaneId";

        /// <summary>
        /// The PROP_ThresholdDuration property name.
        /// </summary>
        public const string PROP_ThresholdDuration = "ThresholdDuration";

        /// <summary>
        /// The PROP_Sensitivity property name.
        /// </summary>
        public const string PROP_Sensitivity = "Sensitivity";

        #region Properties

        /// <summary>
        /// Gets or sets the lane ID.
        /// </summary>
        /// <value>The lane ID.</value>
        public int LaneId { get; set; }

        /// <summary>
        /// Gets or sets the old lane ID.
        /// </summary>
        /// <value>The old lane ID.</value>
        public int OldLaneId { get; set; }

        /// <summary>
        /// Gets or sets the threshold duration.
        /// </summary>
        /// <value>The threshold duration.</value>
        public int ThresholdDuration { get; set; }

        /// <summary>
        /// Gets or sets the sensitivity.
        /// </summary>
        /// <value>The sensitivity.</value>
        public SENSITIVITY Sensitivity { get; set; }

        #endregion
        #region Sensitivity

        /// <summary>
        /// Possible Sensitivity values
        /// </summary>
        public enum SENSITIVITY
        {
            /// <summary>
            /// The numeric values matter: ConvertLane casts the incident's sensitivity integer
            /// straight to this enum, so 0, 1 and 2 must stay Low, Medium and High.
            /// </summary>
            Low = 0,
            Medium = 1,
            High = 2,
        }

        /// <summary>
        /// Gets a list of sensitivity values.
        /// </summary>
        public static Dictionary<SENSITIVITY, string> GetSensitivityList(TranslateMain translate)
        {
            // Builds one entry per SENSITIVITY member, keyed by the enum value.
            var list = new Dictionary<SENSITIVITY, string>();

            // Unlike TranslateSensitivity, this method accepts a null translate and substitutes a
            // new TranslateMain before looping.
            if(translate == null)
                translate = new TranslateMain();

            // Enum.GetValues returns the members in ascending numeric order, so entries are added
            // Low, Medium, High; the values are distinct, so Add never meets a duplicate key.
            foreach (SENSITIVITY s in Enum.GetValues(typeof(SENSITIVITY)))
                list.Add(s, TranslateSensitivity(s, translate));

            // The dictionary holds exactly three entries, one per enum member.
            return list;
        }

        /// <summary>
        /// Translates the sensitivity.
        /// </summary>
        /// <param name="value">The value.</param>
        public static string TranslateSensitivity(SENSITIVITY value, TranslateMain translate)
        {
            // translate must be non-null here; the "?" default is kept for any value outside the
            // three cases, such as (SENSITIVITY)5.
            string str = "?";

            switch (value)
            {
                case SENSITIVITY.Low:
                    str = translate.TranslateType.MaskLane.Sensitivity_Low();
                    break;

                case SENSITIVITY.Medium:
                    str = translate.TranslateType.MaskLane.Sensitivity_Medium();
                    break;

                case SENSITIVITY.High:
                    str = translate.TranslateType.MaskLane.Sensitivity_High();
                    break;
            }

            return str;
        }
        #endregion
        #region ErrorCodes

        /// <summary>
        /// Translates the error code.
        /// </summary>
        /// <param name="errorCode">The error code.</param>
        public static string TranslateErrorCode(Error.EError errorCode, TranslateMain translate)
        {
            // Starts as "?" and stays so for any EError without a case below; translate is
            // dereferenced in every matched case, so it must be non-null.
            string str = "?";

            // Each code maps to the ErrorCode_ text method named after it, so a new EError member
            // needs a matching case and text method or it shows "?".
            switch (errorCode)
            {
                case Error.EError.Geo_XvMeterDistanceTooShort:
                    str = translate.TranslateType.MaskLane.ErrorCode_Geo_XvMeterDistanceTooShort();
                    break;

                case Error.EError.Geo_XvMeterDistanceTooLong:
                    str = translate.TranslateType.MaskLane.ErrorCode_Geo_XvMeterDistanceTooLong();
                    break;

                case Error.EError.Geo_XvPixelDistanceTooShort:
                    str = translate.TranslateType.MaskLane.ErrorCode_Geo_XvPixelDistanceTooShort();
                    break;

                case Error.EError.Geo_XvNotVertical:
                    str = translate.TranslateType.MaskLane.ErrorCode_Geo_XvNotVertical();
                    break;

                case Error.EError.Geo_Xh1MeterDistanceTooShort:
                    str = translate.TranslateType.MaskLane.ErrorCode_Geo_Xh1MeterDistanceTooShort();
                    break;

                case Error.EError.Geo_Xh1MeterDistanceTooLong:
                    str = translate.TranslateType.MaskLane.ErrorCode_Geo_Xh1MeterDistanceTooLong();
                    break;

                case Error.EError.Geo_Xh1PixelDistanceTooShort:
                    str = translate.TranslateType.MaskLane.ErrorCode_Geo_Xh1PixelDistanceTooShort();
                    break;

                case Error.EError.Geo_Xh1NotHorizontal:
                    str = translate.TranslateType.MaskLane.ErrorCode_Geo_Xh1NotHorizontal();
                    break;

                case Error.EError.Geo_Xh2MeterDistanceTooShort:
                    str = translate.TranslateType.MaskLane.ErrorCode_Geo_Xh2MeterDistanceTooShort();
                    break;

                case Error.EError.Geo_Xh2MeterDistanceTooLong:
                    str = translate.TranslateType.MaskLane.ErrorCode_Geo_Xh2MeterDistanceTooLong();
                    break;

                case Error.EError.Geo_Xh2PixelDistanceTooShort:
                    str = translate.TranslateType.MaskLane.ErrorCode_Geo_Xh2PixelDistanceTooShort();
                    break;

                case Error.EError.Geo_Xh2NotHorizontal:
                    str = translate.TranslateType.MaskLane.ErrorCode_Geo_Xh2NotHorizontal();
                    break;

                case Error.EError.Geo_OutsideImage:
                    str = translate.TranslateType.MaskLane.ErrorCode_Geo_OutsideImage();
                    break;

                case Error.EError.Geo_Xh1ParallelToXv:
                    str = translate.TranslateType.MaskLane.ErrorCode_Geo_Xh1ParallelToXv();
                    break;

                case Error.EError.Geo_Xh2ParallelToXv:
                    str = translate.TranslateType.MaskLane.ErrorCode_Geo_Xh2ParallelToXv();
                    break;

                // The Lane_ group follows; case order has no effect since each case breaks right
                // after setting str.
                case Error.EError.Lane_DuplicatedId:
                    str = translate.TranslateType.MaskLane.ErrorCode_Lane_DuplicatedId();
                    break;

                case Error.EError.Lane_ExceedMaxLaneCount:
                    str = translate.TranslateType.MaskLane.ErrorCode_Lane_ExceedMaxLaneCount();
                    break;

                case Error.EError.Lane_OutOfRangeId:
                    str = translate.TranslateType.MaskLane.ErrorCode_Lane_OutOfRangeId();
                    break;

                case Error.EError.Lane_WidthPixelTooShort:
                    str = translate.TranslateType.MaskLane.ErrorCode_Lane_WidthPixelTooShort();
                    break;

                case Error.EError.Lane_HeightPixelTooShort:
                    str = translate.TranslateType.MaskLane.ErrorCode_Lane_HeightPixelTooShort();
                    break;

                case Error.EError.Lane_OutsideImage:
                    str = translate.TranslateType.MaskLane.ErrorCode_Lane_OutsideImage();
                    break;

                case Error.EError.Lane_WidthTooSmall:
                    str = translate.TranslateType.MaskLane.ErrorCode_Lane_WidthTooSmall();
                    break;

                case Error.EError.Lane_WidthTooLarge:
                    str = translate.TranslateType.MaskLane.ErrorCode_Lane_WidthTooLarge();
                    break;

                case Error.EError.Lane_WidthRatio:
                    str = translate.TranslateType.MaskLane.ErrorCode_Lane_WidthRatio();
                    break;

                case Error.EError.Lane_LengthTooShort:
                    str = translate.TranslateType.MaskLane.ErrorCode_Lane_LengthTooShort();
                    break;

                case Error.EError.Lane_LengthTooLong:
                    str = translate.TranslateType.MaskLane.ErrorCode_Lane_LengthTooLong();
                    break;

                case Error.EError.Lane_NotRectangular:
                    str = translate.TranslateType.MaskLane.ErrorCode_Lane_NotRectangular();
                    break;

                case Error.EError.Lane_SegmentNotHorizontal:
                    str = translate.TranslateType.MaskLane.ErrorCode_Lane_SegmentNotHorizontal();
                    break;
                    
                case Error.EError.Lane_NoLaneDefined:
                    str = translate.TranslateType.MaskLane.ErrorCode_Lane_NoLaneDefined();
                    break;

                // Unknown has its own text, distinct from the "?" returned for unmatched codes.
                case Error.EError.Unknown:
                    str = translate.TranslateType.MaskLane.ErrorCode_Unknown();
                    break;
            }

            return str;
        }
        #endregion
        #region Convert

        /// <summary>
        /// Converts the specified lane.
        /// </summary>
        /// <param name="lane">The lane.</param>
        public static MaskLane ConvertLane(CT_Lane lane)
        {
            // Builds a MaskLane from a core CT_Lane; only the parking-violation incident is read,
            // other incidents on the lane are ignored.
            MaskLane ml = new MaskLane();

            ml.LaneId = lane.laneId;
            // OldLaneId starts equal to LaneId, so the two differ only after LaneId is edited.
            ml.OldLaneId = lane.laneId;

            // Find returns the first incident whose incType equals IncType.PARKING_VIOLATION(), or
            // null when the lane has none.
            CT_Lane.CT_Incident inc = lane.Incidents.Find(delegate(CT_Lane.CT_Incident x) { return x.incType == IncType.PARKING_VIOLATION(); });

            if (inc == null)
            {
                // With no parking-violation incident the lane gets defaults: a threshold of 60 and
                // Medium sensitivity.
                ml.ThresholdDuration = 60;
                ml.Sensitivity = SENSITIVITY.Medium;
            }
            else
            {
                // The initial zeros are overwritten, since an out parameter must be assigned by
                // GetSettings before it returns.
                int thrHt = 0;
                int sensl = 0;
                int sensc = 0;
                int thrUr = 0;
                // GetSettings fills four values; only the first (threshold) and second
                // (sensitivity) are used, the other two are read and discarded.
                inc.incSettings.GetSettings(out thrHt, out sensl, out sensc, out thrUr);
                ml.ThresholdDuration = thrHt;

                // A negative sensitivity falls back to Medium; any other value is cast directly,
                // so 2 becomes High.
                if (sensl >= 0)
                    ml.Sensitivity = (SENSITIVITY)sensl;
                else
                    ml.Sensitivity = SENSITIVITY.Medium;
            }

            return ml;
        }

        /// <summary>
        /// Gets the geometry error codes.
        /// </summary>
        /// <param name="geometry">The geometry.</param>
        /// <param name="imgWidth">Width of the img.</param>
        /// <param name="imgHeight">Height of the img.</param>
        public static List<string> GetGeometryErrorCodes(CT_Geometry geometry, int imgWidth, int imgHeight, TranslateMain translate)
        {
            // Translates every geometry error for the given image size into display text, one
            // string per error, in the order GetGeometryErrors yields them; translate is passed on
            // as given.
            List<string> errorLst = new List<string>();

            foreach (Error xError in geometry.GetGeometryErrors(imgWidth, imgHeight))
            {
                errorLst.Add(TranslateErrorCode(xError.ErrorCode, translate));
            }

            return errorLst;
        }

        /// <summary>
        /// Gets the lane error codes.
        /// </summary>
        /// <param name="mask">The mask.</param>
        /// <param name="noSystemLane">if set to <c>true</c> [no system lane].</param>
        public static List<Error> GetLaneErrorCodes(CT_Mask mask, bool noSystemLane)
        {
            // Returns raw Error objects rather than text, so callers can read each error's Id and
            // ErrorCode themselves.
            List<Error> errorLst = new List<Error>();
            // The mask's global image size and geometry are read once and used for every lane
            // check.
            int imgWidth = mask.global.imgWidth;
            int imgHeight = mask.global.imgHeight;
            CT_Geometry geo = mask.geometry;

            // Mask-wide lane errors come first in the list, followed by each lane's own errors in
            // lane order.
            errorLst.AddRange(mask.GlobalLaneErrors);
            foreach (CT_Lane l in mask.lanes.Lanes)
            {
                // With noSystemLane set, any lane whose laneType is not LaneType.LANE() is
                // skipped, so its errors are not reported.
                if (noSystemLane && l.laneType != LaneType.LANE())
                    continue;  // skip is not a normal lane
                else
                {
                    // GetLaneErrors checks the lane against the image size and the mask geometry.
                    errorLst.AddRange(l.GetLaneErrors(imgWidth, imgHeight, geo));
                }
            }

            return errorLst;
        }

        /// <summary>
        /// Converts the list.
        /// </summary>
        /// <param name="lanes">The lanes.</param>
        /// <param name="imgWidth">Width of the img.</param>
        /// <param name="imgHeight">Height of the img.</param>
        /// <param name="geo">The geometry.</param>
        public static List<MaskLane> ConvertList(List<CT_Lane> lanes, int imgWidth, int imgHeight, CT_Geometry geo)
        {
            // Shortest overload: skips non-LANE lanes and passes a null error list, so no lane
            // validation runs.
            return ConvertList(lanes, imgWidth, imgHeight, geo, true, null);
        }

        /// <summary>
        /// Converts the specified lanes.
        /// </summary>
        /// <param name="lanes">The lanes.</param>
        /// <param name="imgWidth">Width of the img.</param>
        /// <param name="imgHeight">Height of the img.</param>
        /// <param name="geo">The geometry.</param>
        /// <param name="errorCodes">The error codes found.</param>
        public static List<MaskLane> ConvertList(List<CT_Lane> lanes, int imgWidth, int imgHeight, CT_Geometry geo, List<string> errorCodes)
        {
            // Same filtering as above, but lane errors are appended to the caller's errorCodes
            // list.
            return ConvertList(lanes, imgWidth, imgHeight, geo, true, errorCodes);
        }

        /// <summary>
        /// Converts the specified lanes.
        /// </summary>
        /// <param name="lanes">The lanes.</param>
        /// <param name="imgWidth">Width of the img.</param>
        /// <param name="imgHeight">Height of the img.</param>
        /// <param name="geo">The geometry.</param>
        /// <param name="noSystemLane">if set to <c>true</c> [no system lane].</param>
        /// <param name="errorCodes">The error codes found.</param>
        public static List<MaskLane> ConvertList(List<CT_Lane> lanes, int imgWidth, int imgHeight, CT_Geometry geo, bool noSystemLane, List<string> errorCodes)
        {
            // Converts lanes in input order; the result holds only the lanes kept by the
            // noSystemLane filter.
            List<MaskLane> mlLst = new List<MaskLane>();

            foreach (CT_Lane l in lanes)
            {
                if (noSystemLane && l.laneType != LaneType.LANE())
                    continue; // no LANE is a system lane
                else
                {
                    MaskLane ml = ConvertLane(l);

                    // Lane validation runs only when the caller supplies a list; errors are
                    // appended to it, so it may already hold earlier entries.
                    if (errorCodes != null)
                    {
                        List<Error> errorLst = l.GetLaneErrors(imgWidth, imgHeight, geo);
                        // Each error becomes an untranslated line with the error's Id and the enum
                        // name, e.g. Id 3 with Lane_WidthTooSmall gives "Lane 3 -
                        // Lane_WidthTooSmall".
                        foreach (Error xError in errorLst)
                            errorCodes.Add(String.Format("Lane {0} - {1}", xError.Id, xError.ErrorCode));
                    }

                    // The lane is added even when it has errors; errors are only reported, never
                    // used to drop a lane.
                    mlLst.Add(ml);
                }
            }

            return mlLst;
        }
        #endregion
    }
}
