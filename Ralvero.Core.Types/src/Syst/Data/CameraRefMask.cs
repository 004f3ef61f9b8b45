/*
 * Extends CameraRef with an optional lane mask and adds static helpers for lists of such cameras:
 * lookup by id, filtering by road, and stepping to a neighbouring camera along a road by metric
 * point. Equality, both the operators and Equals, compares the full XML serializations produced by
 * ToXmlString, and FromXmlStr reads that form back. Every navigation method starts from
 * GetCameraRefFromCameraRefList and returns null for a start camera that is missing or has a
 * metric point of 0 or below. The Lane variants repeat single steps of FindNextCamera,
 * FindPrevCamera or the Orientation searches, chosen from the start camera's lane mask.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Mask;


namespace Ralvero.Core.Types.Syst.Data
{
    /// <summary>
    /// Instances are compared through their XmlSerializer output, so any public read/write property
    /// or public field added to this type becomes part of equality.
    /// </summary>
    [Serializable]
    public class CameraRefMask : CameraRef
    {
        #region Constructors
        /// <summary>
        /// Leaves inherited fields and Mask at their defaults; XmlSerializer in FromXmlStr needs
        /// this parameterless constructor.
        /// </summary>
        public CameraRefMask()
        {
        }

        public CameraRefMask(int cameraId)
        {
            _cameraId = cameraId;
        }

        /// <summary>
        /// routeName is stored as the road name; CameraName is not set by this overload.
        /// </summary>
        public CameraRefMask(int cameraId, int metricPoint, string routeName, string FilterName, bool lookingPosMP, CT_Mask mask)
        {
            _cameraId = cameraId;
            _metricPoint = metricPoint;
            _roadName = routeName;
            _filterName = FilterName;
            _lookingPosMp = lookingPosMP;
            _mask = mask;

        }

        /// <summary>
        /// Sets CameraName through its property but leaves Mask null, so lane navigation from this
        /// camera uses the orientation searches.
        /// </summary>
        public CameraRefMask(int cameraId, string cameraName, int metricPoint, string roadName, string FilterName, bool lookingPosMP)
        {
            _cameraId = cameraId;
            this.CameraName = cameraName;
            _metricPoint = metricPoint;
            _roadName = roadName;
            _filterName = FilterName;
            _lookingPosMp = lookingPosMP;
        }
        /// <summary>
        /// Copies id, metric point, road, filter and direction but not CameraName; a null cameraRef
        /// gives an instance with all default values.
        /// </summary>
        public CameraRefMask(CameraRef cameraRef)
        {
            if (cameraRef != null)
            {
                _cameraId = cameraRef.CameraId;
                _metricPoint = cameraRef.MetricPoint;
                _roadName = cameraRef.RoadName;
                _filterName = cameraRef.FilterName;
                _lookingPosMp = cameraRef.LookingPosMp;
            }

        }
        /// <summary>
        /// Same copy plus the mask; when cameraRef is null the mask is dropped as well and Mask
        /// stays null.
        /// </summary>
        public CameraRefMask(CameraRef cameraRef, CT_Mask mask)
        {
            if (cameraRef != null)
            {
                _cameraId = cameraRef.CameraId;
                _metricPoint = cameraRef.MetricPoint;
                _roadName = cameraRef.RoadName;
                _filterName = cameraRef.FilterName;
                _lookingPosMp = cameraRef.LookingPosMp;
                _mask = mask;
            }
        }
        #endregion // Constructors

        #region Static members
        /// <summary>
        /// True at the first element whose CameraId equals cameraId. False for a null list, for no
        /// match, or when an exception such as a null element stops the scan.
        /// </summary>
        public static bool CameraRouteListContainsCameraId(List<CameraRefMask> cameraRefMaskList, int cameraId)
        {
            try
            {
                if (cameraRefMaskList == null)
                {
                    return false;
                }

                foreach (CameraRefMask cameraRefMask in cameraRefMaskList)
                {
                    if (cameraRefMask.CameraId == cameraId)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Order-sensitive list equality: the counts must match and each index must hold elements
        /// equal under the XML-based operator. Reordered but otherwise identical lists give false.
        /// A null list on either side gives false, even when both are null.
        /// </summary>
        public static bool Compare(List<CameraRefMask> cameraRefMaskList1, List<CameraRefMask> cameraRefMaskList2)
        {
            try
            {
                if (cameraRefMaskList1 == null || cameraRefMaskList2 == null)
                {
                    return false;
                }

                if (cameraRefMaskList1.Count != cameraRefMaskList2.Count)
                {
                    return false;
                }

                for (int i = 0; i < cameraRefMaskList1.Count; i++)
                {
                    if (cameraRefMaskList1[i] != cameraRefMaskList2[i])
                    {
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion // Static members

        #region Properties

        /// <summary>
        /// True unless _filterName is exactly the empty string.
        /// </summary>
        public bool IsFilterAvailable
        {
            get
            {
                if (_filterName != string.Empty)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Lane mask read by FindNextCameraLane and FindPrevCameraLane; when it is null they use
        /// the orientation searches.
        /// </summary>
        CT_Mask _mask;
        public CT_Mask Mask
        {
            set { _mask = value; }
            get { return _mask; }
        }


        #endregion // Properties


        /// <summary>
        /// The casts to object make the null checks reference comparisons; comparing a and b
        /// directly would call this operator again and recurse. Two non-null instances are equal
        /// when their XML strings match.
        /// </summary>
        public static bool operator ==(CameraRefMask a, CameraRefMask b)
        {
            //Check if a is null and if b is not null
            if ((object)a != null && (object)b == null)
            {
                return false;
            }

            //Check if b is null and if a is not null
            if ((object)a == null && (object)b != null)
            {
                return false;
            }

            //Check if both a and b are null
            if ((object)a == null && (object)b == null)
            {
                return true;
            }
            return (a.ToXmlString() == b.ToXmlString());
        }

        /// <summary>
        /// Exact negation of ==, with the same null rules: one null side gives true, two nulls give
        /// false.
        /// </summary>
        public static bool operator !=(CameraRefMask a, CameraRefMask b)
        {
            //Check if a is null and if b is not null
            if ((object)a != null && (object)b == null)
            {
                return true;
            }

            //Check if b is null and if a is not null
            if ((object)a == null && (object)b != null)
            {
                return true;
            }

            //Check if both a and b are null
            if ((object)a == null && (object)b == null)
            {
                return false;
            }
            return !(a.ToXmlString() == b.ToXmlString());
        }

        /// <summary>
        /// Uses the same XML comparison as ==, but obj must be exactly CameraRefMask. A subclass
        /// instance or any other type is logged as an error with a stack trace and gives false. A
        /// null obj throws on GetType, and the catch turns that into false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                // Type.GetType with this name resolves to System.DBNull, so database nulls are
                // rejected before the type check and are not logged.
                if (obj.GetType() == System.Type.GetType("System.DBNull"))
                {
                    return false;
                }

                if (obj.GetType() != typeof(CameraRefMask))
                {
                    CLog.Log("Ralvero.Core.Types", CLog.CT_EVT_TYPE.APP, CLog.CT_EVT_CODE.ERROR_CODE, CLog.CT_FUNCTION.UNEXPECTED_ERROR, "", "Bad type in CameraRefMask.Equals "
                        + obj.GetType().ToString() + " Stack : " + CLog.StackTraceString());
                    return false;
                }
                else
                {
                    return this.ToXmlString() == ((CameraRefMask)obj).ToXmlString();
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Null, empty or unparsable XML all give a new default instance instead of null or an
        /// exception, so a caller cannot tell a failed parse from an empty camera.
        /// </summary>
        public static CameraRefMask FromXmlStr(string xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "")
                {
                    return new CameraRefMask();
                }

                XmlSerializer s = new XmlSerializer(typeof(CameraRefMask));
                StringReader reader = new StringReader(xmlSettings);
                return (CameraRefMask)s.Deserialize(reader);
            }
            catch
            {
                return new CameraRefMask();
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Short debug text; road name, CameraName and Mask are left out.
        /// </summary>
        public override string ToString()
        {
            return "Id=" + this._cameraId.ToString() + " MP=" + this._metricPoint.ToString() + " Filter=" + this._filterName
                       + " LookingPosMP=" + this._lookingPosMp.ToString();
        }

        /// <summary>
        /// Serializes with the runtime type, so a subclass instance produces its own layout. This
        /// string is what ==, != and Equals compare.
        /// </summary>
        public string ToXmlString()
        {
            StringWriter stream = new StringWriter();
            XmlSerializer s = new XmlSerializer(this.GetType());
            s.Serialize(stream, this);
            return stream.ToString();
        }

        #region Get CameraRef List from a CameraRef List
        /// <summary>
        /// Returns a new list holding the same references, in their original order, whose RoadName
        /// equals roadName under ordinal string ==. A null list gives an empty list. An exception
        /// part way, such as from a null element, returns whatever was added before it.
        /// </summary>
        public static List<CameraRefMask> GetCameraRefListFromCameraRefListWithRoadName(List<CameraRefMask> cameraRefList, string roadName)
        {
            List<CameraRefMask> newCameraRefList = new List<CameraRefMask>();
            try
            {
                if (cameraRefList != null)
                {
                    foreach (CameraRefMask cameraRef in cameraRefList)
                    {
                        if (cameraRef.RoadName == roadName)
                        {
                            newCameraRefList.Add(cameraRef);
                        }
                    }
                }

            }
            catch { }


            return newCameraRefList;


        }
        #endregion // Get CameraRef List from a CameraRef List

        #region Camera Navigation

        /// <summary>
        /// Linear search that returns the first element with the given id. It returns null if
        /// nothing matches, if the list is null, or if an exception stops the scan.
        /// </summary>
        public static CameraRefMask GetCameraRefFromCameraRefList(List<CameraRefMask> cameraRefList, int cameraId)
        {
            try
            {
                if (cameraRefList != null)
                {
                    foreach (CameraRefMask cameraRef in cameraRefList)
                    {
                        if (cameraRef.CameraId == cameraId)
                        {
                            return cameraRef;
                        }
                    }
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Finds the camera on the same road with the smallest metric point strictly above the
        /// start camera's, whatever its looking direction. Example: start MP 100 and candidates at
        /// 150, 120 and 300 give the one at 120. On equal metric points the first in list order is
        /// kept, because the replacement test is strict. Candidates need CameraId above 0, and the
        /// start camera never qualifies because its MP is not above itself.
        /// </summary>
        public static CameraRefMask FindNextCamera(List<CameraRefMask> cameraRefList, int cameraId)
        {
            CameraRefMask currentCameraRefCameraRefMask = GetCameraRefFromCameraRefList(cameraRefList, cameraId);

            // A missing start camera, or one with metric point 0 or below, ends the search with
            // null; past this point the list is also known to be non-null.
            if (currentCameraRefCameraRefMask == null || currentCameraRefCameraRefMask.MetricPoint <= 0)
            {
                return null;
            }


            CameraRefMask newCameraRefMask = null;

            foreach (CameraRefMask cameraRefMask in cameraRefList)
            {
                if (cameraRefMask.CameraId > 0 && cameraRefMask.MetricPoint >= 0 &&
                    cameraRefMask.MetricPoint > currentCameraRefCameraRefMask.MetricPoint &&
                    currentCameraRefCameraRefMask.RoadName == cameraRefMask.RoadName)
                {
                    if (newCameraRefMask == null)
                    {
                        newCameraRefMask = cameraRefMask;
                    }
                    else
                    {
                        //You want the closest
                        if (cameraRefMask.MetricPoint < newCameraRefMask.MetricPoint)
                        {
                            newCameraRefMask = cameraRefMask;
                        }
                    }
                }
            }

            return newCameraRefMask;
        }

        /// <summary>
        /// Steps the way the start camera looks: toward higher metric points when LookingPosMp is
        /// true and toward lower ones when it is false. Only cameras on the same road qualify, and
        /// the start camera's id is skipped.
        /// </summary>
        public static CameraRefMask FindNextCameraOrientation(List<CameraRefMask> cameraRefList, int cameraId)
        {
            CameraRefMask currentCameraRefCameraRefMask = GetCameraRefFromCameraRefList(cameraRefList, cameraId);

            if (currentCameraRefCameraRefMask == null || currentCameraRefCameraRefMask.MetricPoint <= 0)
            {
                return null;
            }


            CameraRefMask newCameraRefMask = null;

            foreach (CameraRefMask cameraRefMask in cameraRefList)
            {
                // The first qualifying candidate is taken whatever its direction. Later ones
                // replace it only if they look the same way as the start camera and are no farther
                // away than the held one. The result can therefore depend on list order: with a
                // start at MP 100 looking true, the order B(150,true), A(120,false), C(130,true)
                // gives C, while A, B, C gives A.
                if (currentCameraRefCameraRefMask.LookingPosMp)
                {
                    if (cameraRefMask.CameraId > 0 && currentCameraRefCameraRefMask.CameraId != cameraRefMask.CameraId && cameraRefMask.MetricPoint >= 0 &&
                        cameraRefMask.MetricPoint > currentCameraRefCameraRefMask.MetricPoint &&
                        currentCameraRefCameraRefMask.RoadName == cameraRefMask.RoadName)
                    {
                        //Best is the closest camera with the same looking pos. if not... Filter dose not match

                        if (newCameraRefMask == null)
                        {
                            newCameraRefMask = cameraRefMask;
                        }

                        else
                        {


                            // Among equally distant same-direction candidates the last one in list
                            // order wins, since both tests accept equality.
                            if (cameraRefMask.MetricPoint == newCameraRefMask.MetricPoint &&
                                 cameraRefMask.LookingPosMp == currentCameraRefCameraRefMask.LookingPosMp)
                            {
                                newCameraRefMask = cameraRefMask;
                            }
                            else if (Math.Abs(currentCameraRefCameraRefMask.MetricPoint - cameraRefMask.MetricPoint) <= Math.Abs(currentCameraRefCameraRefMask.MetricPoint - newCameraRefMask.MetricPoint)
                                && cameraRefMask.LookingPosMp == currentCameraRefCameraRefMask.LookingPosMp)
                            {
                                newCameraRefMask = cameraRefMask;
                            }

                        }
                    }
                }
                else
                {
                    // The start camera looks toward lower metric points, so candidates must lie
                    // below it; the selection rules are the same as in the branch above.
                    if (cameraRefMask.CameraId > 0 && currentCameraRefCameraRefMask.CameraId != cameraRefMask.CameraId && cameraRefMask.MetricPoint >= 0 &&
                        cameraRefMask.MetricPoint < currentCameraRefCameraRefMask.MetricPoint &&
                        currentCameraRefCameraRefMask.RoadName == cameraRefMask.RoadName)
                    {
                        if (newCameraRefMask == null)
                        {
                            newCameraRefMask = cameraRefMask;
                        }
                        else
                        {
                            //Best is the closest camera with the same looking pos. if not... Filter dose not match
                            if (cameraRefMask.MetricPoint == newCameraRefMask.MetricPoint &&
                                 cameraRefMask.LookingPosMp == currentCameraRefCameraRefMask.LookingPosMp)
                            {
                                newCameraRefMask = cameraRefMask;
                            }
                            else if (Math.Abs(currentCameraRefCameraRefMask.MetricPoint - cameraRefMask.MetricPoint) <= Math.Abs(currentCameraRefCameraRefMask.MetricPoint - newCameraRefMask.MetricPoint)
                                && cameraRefMask.LookingPosMp == currentCameraRefCameraRefMask.LookingPosMp)
                            {
                                newCameraRefMask = cameraRefMask;
                            }
                        }
                    }
                }

            }

            return newCameraRefMask;
        }

        /// <summary>
        /// Moves offset cameras away from the start along one lane's direction. The lane and the
        /// looking direction are always read from the start camera's Mask and LookingPosMp, not
        /// from the camera reached at each step. An offset of 0 returns the start camera, and so
        /// does any negative offset, because the loop then does not run.
        /// </summary>
        public static CameraRefMask FindNextCameraLane(List<CameraRefMask> cameraRefList, int cameraId, int laneId, int offset)
        {
            CameraRefMask currentCameraRefMask = GetCameraRefFromCameraRefList(cameraRefList, cameraId);

            if (currentCameraRefMask == null || currentCameraRefMask.MetricPoint <= 0)
            {
                return null;
            }

            if (offset == 0)
            {
                return currentCameraRefMask;
            }

            CameraRefMask resultCamera = currentCameraRefMask;
            // Stops early once a step returns null, and the method then returns null. Each step
            // also gives null when the camera reached has metric point 0 or below.
            for (int i = 1; i <= offset && resultCamera != null; i++)
            {
                // Without a mask, each step follows the start camera's looking direction.
                if (currentCameraRefMask.Mask == null)
                {
                    resultCamera = FindNextCameraOrientation(cameraRefList, resultCamera.CameraId);
                }
                else
                {
                    CT_Mask.CT_Lanes.CT_Lane lane = currentCameraRefMask.Mask.lanes.GetLaneById(laneId);
                    // A missing lane, or lane type SYSTEM or NA, takes the same fallback as having
                    // no mask.
                    if (lane == null || lane.laneType == LaneType.SYSTEM() ||
                        lane.laneType == LaneType.NA())
                    {
                        resultCamera = FindNextCameraOrientation(cameraRefList, resultCamera.CameraId); ;
                    }
                    else
                    {
                        // OUTGOING and APPROACHING_INVERTED lanes step the way the camera looks:
                        // toward higher MPs for a camera looking true and toward lower MPs for one
                        // looking false. Every other lane direction steps the opposite way. These
                        // steps use FindNextCamera and FindPrevCamera, which ignore the other
                        // cameras' looking direction.
                        if (currentCameraRefMask.LookingPosMp)
                        {
                            if (lane.direction == Direction.OUTGOING() ||
                                lane.direction == Direction.APPROACHING_INVERTED())
                            {
                                resultCamera = FindNextCamera(cameraRefList, resultCamera.CameraId);
                            }
                            else
                            {
                                resultCamera = FindPrevCamera(cameraRefList, resultCamera.CameraId);
                            }
                        }
                        else
                        {
                            if (lane.direction == Direction.OUTGOING() ||
                                lane.direction == Direction.APPROACHING_INVERTED())
                            {
                                resultCamera = FindPrevCamera(cameraRefList, resultCamera.CameraId);
                            }
                            else
                            {
                                resultCamera = FindNextCamera(cameraRefList, resultCamera.CameraId);
                            }
                        }
                    }
                }
            }
            return resultCamera;
        }

        /// <summary>
        /// Mirror of FindNextCamera: it looks on the same road for metric points strictly below the
        /// start and keeps the largest. A start at MP 100 with candidates at 40, 90 and 95 gives
        /// 95; on ties the first in list order stays.
        /// </summary>
        public static CameraRefMask FindPrevCamera(List<CameraRefMask> cameraRefList, int cameraId)
        {
            CameraRefMask currentCameraRefMask = GetCameraRefFromCameraRefList(cameraRefList, cameraId);

            if (currentCameraRefMask == null || currentCameraRefMask.MetricPoint <= 0)
            {
                return null;
            }

            CameraRefMask newCameraRefMask = null;

            foreach (CameraRefMask cameraRefMask in cameraRefList)
            {
                if (cameraRefMask.CameraId > 0 && cameraRefMask.MetricPoint >= 0 &&
                    cameraRefMask.MetricPoint < currentCameraRefMask.MetricPoint &&
                    cameraRefMask.RoadName == currentCameraRefMask.RoadName)
                {
                    if (newCameraRefMask == null)
                    {
                        newCameraRefMask = cameraRefMask;
                    }
                    else
                    {
                        //You want the closest
                        if (cameraRefMask.MetricPoint > newCameraRefMask.MetricPoint)
                        {
                            newCameraRefMask = cameraRefMask;
                        }
                    }
                }
            }

            return newCameraRefMask;
        }

        /// <summary>
        /// Mirror of FindNextCameraOrientation: a camera looking true steps toward lower metric
        /// points and one looking false toward higher ones. The first-taken and same-direction
        /// replacement rules are the same, and so is the dependence on list order.
        /// </summary>
        public static CameraRefMask FindPrevCameraOrientation(List<CameraRefMask> cameraRefList, int cameraId)
        {
            CameraRefMask currentCameraRefMask = GetCameraRefFromCameraRefList(cameraRefList, cameraId);

            if (currentCameraRefMask == null || currentCameraRefMask.MetricPoint <= 0)
            {
                return null;
            }

            CameraRefMask newCameraRefMask = null;

            foreach (CameraRefMask cameraRefMask in cameraRefList)
            {
                if (currentCameraRefMask.LookingPosMp)
                {
                    if (cameraRefMask.CameraId > 0 && currentCameraRefMask.CameraId != cameraRefMask.CameraId && cameraRefMask.MetricPoint >= 0 &&
                        cameraRefMask.MetricPoint < currentCameraRefMask.MetricPoint &&
                        currentCameraRefMask.RoadName == cameraRefMask.RoadName)
                    {
                        if (newCameraRefMask == null)
                        {
                            newCameraRefMask = cameraRefMask;
                        }

                        else
                        {
                            //Best is the closest camera with the same looking pos. if not... Filter dose not match
                            if (cameraRefMask.MetricPoint == newCameraRefMask.MetricPoint &&
                                 cameraRefMask.LookingPosMp == currentCameraRefMask.LookingPosMp)
                            {
                                newCameraRefMask = cameraRefMask;
                            }
                            else if (Math.Abs(currentCameraRefMask.MetricPoint - cameraRefMask.MetricPoint) <= Math.Abs(currentCameraRefMask.MetricPoint - newCameraRefMask.MetricPoint)
                                && cameraRefMask.LookingPosMp == currentCameraRefMask.LookingPosMp)
                            {
                                newCameraRefMask = cameraRefMask;
                            }
                        }
                    }
                }
                else
                {
                    if (cameraRefMask.CameraId > 0 && currentCameraRefMask.CameraId != cameraRefMask.CameraId && cameraRefMask.MetricPoint >= 0 &&
                        cameraRefMask.MetricPoint > currentCameraRefMask.MetricPoint &&
                        currentCameraRefMask.RoadName == cameraRefMask.RoadName)
                    {
                        if (newCameraRefMask == null)
                        {
                            newCameraRefMask = cameraRefMask;
                        }
                        else
                        {
                            if (cameraRefMask.MetricPoint == newCameraRefMask.MetricPoint &&
                                 cameraRefMask.LookingPosMp == currentCameraRefMask.LookingPosMp)
                            {
                                newCameraRefMask = cameraRefMask;
                            }
                            else if (Math.Abs(currentCameraRefMask.MetricPoint - cameraRefMask.MetricPoint) <= Math.Abs(currentCameraRefMask.MetricPoint - newCameraRefMask.MetricPoint)
                                && cameraRefMask.LookingPosMp == currentCameraRefMask.LookingPosMp)
                            {
                                newCameraRefMask = cameraRefMask;
                            }
                        }
                    }
                }
            }

            return newCameraRefMask;
        }

        /// <summary>
        /// Mirror of FindNextCameraLane with every step reversed, so for the same lane the two
        /// methods move in opposite directions along the road. An offset of 0 or below returns the
        /// start camera.
        /// </summary>
        public static CameraRefMask FindPrevCameraLane(List<CameraRefMask> cameraRefList, int cameraId, int laneId, int offset)
        {
            CameraRefMask currentCameraRefMask = GetCameraRefFromCameraRefList(cameraRefList, cameraId);

            if (currentCameraRefMask == null || currentCameraRefMask.MetricPoint <= 0)
            {
                return null;
            }

            if (offset == 0)
            {
                return currentCameraRefMask;
            }

            CameraRefMask resultCamera = currentCameraRefMask;
            for (int i = 1; i <= offset && resultCamera != null; i++)
            {
                if (currentCameraRefMask.Mask == null)
                {
                    resultCamera = FindPrevCameraOrientation(cameraRefList, resultCamera.CameraId);
                }
                else
                {
                    CT_Mask.CT_Lanes.CT_Lane lane = currentCameraRefMask.Mask.lanes.GetLaneById(laneId);
                    if (lane == null || lane.laneType == LaneType.SYSTEM() ||
                        lane.laneType == LaneType.NA())
                    {
                        resultCamera = FindPrevCameraOrientation(cameraRefList, resultCamera.CameraId); ;
                    }
                    else
                    {
                        // For a camera looking true, OUTGOING and APPROACHING_INVERTED lanes step
                        // to lower metric points and other directions to higher ones; a camera
                        // looking false swaps the two.
                        if (currentCameraRefMask.LookingPosMp)
                        {
                            if (lane.direction == Direction.OUTGOING() ||
                                lane.direction == Direction.APPROACHING_INVERTED())
                            {
                                resultCamera = FindPrevCamera(cameraRefList, resultCamera.CameraId);
                            }
                            else
                            {
                                resultCamera = FindNextCamera(cameraRefList, resultCamera.CameraId);
                            }
                        }
                        else
                        {
                            if (lane.direction == Direction.OUTGOING() ||
                                lane.direction == Direction.APPROACHING_INVERTED())
                            {
                                resultCamera = FindNextCamera(cameraRefList, resultCamera.CameraId);
                            }
                            else
                            {
                                resultCamera = FindPrevCamera(cameraRefList, resultCamera.CameraId);
                            }
                        }
                    }
                }
            }
            return resultCamera;
        }
        #endregion // Camera Navigation
    }
}
