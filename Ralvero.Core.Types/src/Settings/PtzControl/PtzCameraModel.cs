/*
 * Wraps one camera model enum value in a class with a fixed set of factory methods, a string
 * constructor that maps an enum name back to its value, and equality based only on that value.
 * GetCameraModelCollection supplies one instance per enum value, None included.
 */
using Ralvero.Core.Syst;
using System;
using System.Collections.Generic;

namespace Ralvero.Core.Types.Settings.PtzControl
{
    #region Ptz Camera Model

    public class PtzCameraModel
    {
        public enum EPtzCameraModel
        {
            None = 0,
            VideoTec,
            HikVision,
            Messoa,
            Other
        };

        // Protected to force use of mean defines
        protected EPtzCameraModel ePtzCameraModel;
        public static PtzCameraModel NONE()
        {
            return new PtzCameraModel(EPtzCameraModel.None);
        }
        public static PtzCameraModel VIDEOTEC()
        {
            return new PtzCameraModel(EPtzCameraModel.VideoTec);
        }
        public static PtzCameraModel HIKVISION()
        {
            return new PtzCameraModel(EPtzCameraModel.HikVision);
        }
        public static PtzCameraModel MESSOA()
        {
            return new PtzCameraModel(EPtzCameraModel.Messoa);
        }
        public static PtzCameraModel OTHER()
        {
            return new PtzCameraModel(EPtzCameraModel.Other);
        }

        public static List<PtzCameraModel> GetCameraModelCollection()
        {
            List<PtzCameraModel> cameraModels = new List<PtzCameraModel>();

            // Runs from None (0) through Other inclusive, giving five entries with None first; a
            // value added after Other would not be included.
            for (EPtzCameraModel c = 0; c <= EPtzCameraModel.Other; c++)
            {
                cameraModels.Add(new PtzCameraModel(c));
            }

            return cameraModels;
        }

        /// <summary>
        /// Leaves the model at the enum default, None.
        /// </summary>
        public PtzCameraModel()
        {
        }
        protected PtzCameraModel(EPtzCameraModel eModel)
        {
            this.ePtzCameraModel = eModel;
        }
        /// <summary>
        /// Matching is exact and case-sensitive against the enum names. "HikVision" gives
        /// HikVision, while "hikvision", null or unknown text leave the model at None.
        /// </summary>
        public PtzCameraModel(string strCameraModel)
        {
            foreach (EPtzCameraModel val in (EPtzCameraModel[])Enum.GetValues(typeof(EPtzCameraModel)))
            {
                if (strCameraModel == val.ToString())
                {
                    this.ePtzCameraModel = val;
                    break;
                }
            }
        }

        /// <summary>
        /// Gives the enum name, which the string constructor maps back to the same value.
        /// </summary>
        public override string ToString()
        {
            return ePtzCameraModel.ToString();
        }

        public static bool operator ==(PtzCameraModel a, PtzCameraModel b)
        {
            // Return true if the comparisons are the same object or both null
            if (object.ReferenceEquals(a, null) && object.ReferenceEquals(b, null))
                return true;

            // Return false if the comparisons are not equal or not null
            if (object.ReferenceEquals(a, null) || object.ReferenceEquals(b, null))
                return false;

            // Two distinct instances are equal whenever they hold the same model.
            return (a.ePtzCameraModel == b.ePtzCameraModel);
        }

        public static bool operator !=(PtzCameraModel a, PtzCameraModel b)
        {
            // Return true if the comparisons are both null
            if (object.ReferenceEquals(a, null) && object.ReferenceEquals(b, null))
                return false;

            // Return false if the comparisons are not equal
            if (object.ReferenceEquals(a, null) || object.ReferenceEquals(b, null))
                return true;

            return !(a.ePtzCameraModel == b.ePtzCameraModel);
        }
        /// <summary>
        /// A null obj passes the cast but throws when its field is read, and another type throws in
        /// the cast; both cases return false from the catch.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                return (this.ePtzCameraModel == ((PtzCameraModel)obj).ePtzCameraModel);
            }
            catch
            {
                return false;
            }
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
    #endregion
}
