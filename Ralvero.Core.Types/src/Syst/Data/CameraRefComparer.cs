/*
 * Two orderings for CameraRef values, for use wherever an IComparer is taken, such as List.Sort.
 * Both put a null reference before any non-null one and treat two nulls as equal.
 * CameraRefComparer orders by MetricPoint and breaks ties on LookingPosMp.
 * CameraRefComparerWithCameraOrientation first splits cameras by LookingPosMp and then orders each
 * group along the direction its cameras look.
 */
using System.Collections.Generic;

namespace Ralvero.Core.Types.Syst.Data
{
    #region CameraRefComparer

    /// <summary>
    /// Ascending metric point, with looking direction as the tie-break: MP 10/true, MP 5/false and
    /// MP 10/false sort as 5/false, 10/false, 10/true.
    /// </summary>
    public class CameraRefComparer : IComparer<CameraRef>
    {
        public int Compare(CameraRef x, CameraRef y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                return -1;
            }
            else
            {
                if (y == null)
                {
                    return 1;
                }

                if (x.MetricPoint > y.MetricPoint)
                {
                    return 1;
                }
                else if (x.MetricPoint == y.MetricPoint)
                {
                    // At equal metric points false sorts before true; equal direction as well
                    // gives 0.
                    if (x.LookingPosMp && !y.LookingPosMp)
                    {
                        return 1;
                    }
                    else if (!x.LookingPosMp && y.LookingPosMp)
                    {
                        return -1;
                    }

                    return 0;
                }
                else
                {
                    return -1;
                }
            }
        }
    }
    #endregion

    #region CameraRefComparerWithCameraOrientation
    /// <summary>
    /// Cameras with LookingPosMp false come first, by descending metric point, and cameras with
    /// true follow, by ascending metric point. Example: 5/false, 20/false, 10/true, 3/true sort as
    /// 20/false, 5/false, 3/true, 10/true.
    /// </summary>
    public class CameraRefComparerWithCameraOrientation : IComparer<CameraRef>
    {
        public int Compare(CameraRef x, CameraRef y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                return -1;
            }
            else
            {
                if (y == null)
                {
                    return 1;
                }

                if (x.LookingPosMp == y.LookingPosMp)
                {
                    if (x.LookingPosMp)
                    {
                        if (x.MetricPoint > y.MetricPoint)
                        {
                            return 1;
                        }
                        else if (x.MetricPoint < y.MetricPoint)
                        {
                            return -1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        // The comparison is reversed here, so among cameras looking false a larger
                        // metric point sorts first.
                        if (x.MetricPoint < y.MetricPoint)
                        {
                            return 1;
                        }
                        else if (x.MetricPoint > y.MetricPoint)
                        {
                            return -1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
                else
                {
                    // Cameras looking opposite ways: the false-looking camera comes first whatever
                    // the metric points, so each direction stays one block and the order is
                    // transitive.
                    if (x.LookingPosMp)
                    {
                        return 1;
                    }
                    return -1;
                }
            }
        }
    }
    #endregion
}
