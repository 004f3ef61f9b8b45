/*
 * Groups a flat camera list into per-road Route objects and answers neighbour queries along a road
 * by metric point. The list constructor keeps the caller's list as cameraList and builds routeList
 * by RouteName, each route sorted by metric point. The Find methods scan cameraList directly and
 * filter by road name, while GetCameraByRouteAndMp goes through routeList. GetCameraIndex and
 * FindCameraIdFromSortedListAndIndex depend on the current order of cameraList, which Sort changes
 * in place.
 */
using System;
using System.Collections.Generic;

namespace Ralvero.Core.Types.Compatibility
{

	public class Routes
	{
		public List<CameraRoute> cameraList;
		/// <summary>
		/// Built only by the list constructor. Later changes to cameraList do not update it.
		/// </summary>
		public List<Route> routeList;
		public Routes()
		{
			cameraList = new List<CameraRoute>();
			routeList = new List<Route>();
		}


		public Routes(List<CameraRoute> cameraList, bool includeUnassigned = false)
		{
			// Stores the caller's list itself, so Sort reorders the caller's list too.
			this.cameraList = cameraList;
			this.routeList = new List<Route>();

			// If we have to include a non assigned route, because we have non assigned cameras in yout system
			if (includeUnassigned)
			{
				// Added first, so a camera whose RouteName equals Route.UNASSIGNED joins this
				// route instead of creating a second one.
				var nonAssignedRoute = new Route();
				nonAssignedRoute.routeName = Route.UNASSIGNED;
				this.routeList.Add(nonAssignedRoute);
			}

			// Loop throug all the cameras, and assigne a camera to a route
			foreach (CameraRoute cameraRoute in cameraList)
			{
				bool routeAlreadyCreated = false;
				foreach (Route route in this.routeList)
				{
					if (route.routeName == cameraRoute.RouteName)
					{
						routeAlreadyCreated = true;
						// Contains uses CameraRoute.Equals, which compares serialized XML, so a
						// camera with identical content is added to a route only once even if it
						// is a different object.
						if (!route.cameraList.Contains(cameraRoute))
						{
							route.cameraList.Add(cameraRoute);
						}
					}
				}
				if (!routeAlreadyCreated)
				{
					Route newRoute = new Route();
					newRoute.routeName = cameraRoute.RouteName;
					newRoute.cameraList.Add(cameraRoute);
					this.routeList.Add(newRoute);
				}
			}

			// Ordining routes (By MP)
			foreach (Route route in this.routeList)
			{
				// RouteComparer orders by metric point ascending; at equal points, false
				// LookingPosMP comes before true, and null entries sort first.
				route.Sort();
			}
		}

		#region System methods
		/// <summary>
		/// Compares routes pairwise by position with Route's operator, which checks the name, the
		/// camera count and each camera's id, metric point, filter, direction and road. cameraList
		/// is not compared, and the same routes in a different order are unequal.
		/// </summary>
		public static bool operator ==(Routes a, Routes b)
		{
			if (((object)a != null) && ((object)b == null))
				return false;
			if (((object)a == null) && ((object)b != null))
				return false;
			if (((object)a == null) && ((object)b == null))
				return true;

			if (a.routeList.Count != b.routeList.Count) return false;
			for (int j = 0; j < a.routeList.Count; j++)
			{
				if (a.routeList[j] != b.routeList[j]) return false;
			}
			return true;
		}

		public static bool operator !=(Routes a, Routes b)
		{
			if (((object)a != null) && ((object)b == null))
				return true;
			if (((object)a == null) && ((object)b != null))
				return true;
			if (((object)a == null) && ((object)b == null))
				return false;

			if (a.routeList.Count != b.routeList.Count) return true;
			for (int j = 0; j < a.routeList.Count; j++)
			{
				if (a.routeList[j] != b.routeList[j]) return true;
			}
			return false;
		}

		/// <summary>
		/// A null argument throws inside the try block and yields false, as does any argument that
		/// is not a Routes.
		/// </summary>
		public override bool Equals(Object obj)
		{
			try
			{
				if (obj.GetType() == System.Type.GetType("System.DBNull"))
				{
					return false;
				}
				Routes r = (Routes)obj;
				if (this.routeList.Count != r.routeList.Count) return false;
				for (int j = 0; j < this.routeList.Count; j++)
				{
					if (this.routeList[j] != r.routeList[j]) return false;
				}
				return true;
			}
			catch { return false; }
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion  

		#region Sorting

		/// <summary>
		/// Reorders cameraList only; routeList keeps the order set in the constructor.
		/// </summary>
		public void Sort()
		{
			RouteComparer routeComparer = new RouteComparer();
			this.cameraList.Sort(routeComparer);
		}

		#endregion

		public CameraRoute GetCamera(int cameraId)
		{
			foreach (CameraRoute cr in cameraList)
			{
				if (cr.CameraId == cameraId)
					return cr;
			}
			return null;
		}

		/// <summary>
		/// Obtain the nearest camera (with a positive metricPoint) from camera with passed route name and camera mp.
		/// </summary>
		/// <param name="routeName"></param>
		/// <param name="cameraMp"></param>
		/// <returns></returns>
		public CameraRoute GetCameraByRouteAndMp(string routeName, int cameraMp)
		{
			// An unknown road name makes route null, and then no camera is returned.
			Route route = this.GetRouteByRouteName(routeName);
			if (route == null)
			{
				return null;
			}
			// Route.GetCameraByMp returns null when cameraMp is 0 or less.
			return route.GetCameraByMp(cameraMp);
		}

		#region Route stuff

		public Route GetRouteByRouteName(string routeName)
		{
			// List.Find returns the first route with that name, or null when none matches.
			Route route = routeList.Find(
			delegate (Route rt) { return rt.routeName == routeName; }
			);
			return route;
		}
		/// <summary>
		/// Returns the first route in routeList order whose cameras include the id.
		/// </summary>
		public Route GetRouteByCameraId(int cameraId)
		{
			foreach (Route route in routeList)
			{
				foreach (CameraRoute cameraRec in route.cameraList)
				{
					if (cameraRec.CameraId == cameraId)
					{
						return route;
					}
				}
			}
			return null;
		}
		#endregion

		/// <summary>
		/// The position depends on the current order of cameraList, so it changes after Sort.
		/// </summary>
		public int GetCameraIndex(int cameraId)
		{
			for (int i = 0; i < cameraList.Count; i++)
			{
				if (cameraList[i].CameraId == cameraId)
				{
					return i;
				}
			}
			return -1;
		}

		#region Find

		public int FindNextCameraId(int cameraId)
		{
			int cameraMP;
			return FindNextCameraId(cameraId, out cameraMP);
		}

		/// <summary>
		/// Both the returned id and cameraMp are -1 when no next camera exists.
		/// </summary>
		public int FindNextCameraId(int cameraId, out int cameraMp)
		{
			cameraMp = -1;
			CameraRoute nextCam = FindNextCamera(cameraId);
			if (nextCam == null)
			{
				return -1;
			}
			cameraMp = nextCam.MetricPoint;
			return nextCam.CameraId;
		}

		public CameraRoute FindNextCamera(int cameraId)
		{
			CameraRoute cameraRec = this.GetCamera(cameraId);
			// The reference camera must exist and have a metric point above 0; otherwise there is
			// no neighbour.
			if (cameraRec == null || cameraRec.MetricPoint <= 0)
			{
				return null;
			}

			CameraRoute nextRec = null;

			foreach (CameraRoute thisRec in this.cameraList)
			{
				// Candidates are cameras on the same road with a positive id and a higher metric
				// point; the reference itself never qualifies.
				if (thisRec.CameraId > 0 && thisRec.MetricPoint >= 0 && thisRec.MetricPoint > cameraRec.MetricPoint && cameraRec.RouteName == thisRec.RouteName)
				{
					if (nextRec == null)
					{
						nextRec = thisRec;
					}
					else if (thisRec.MetricPoint < nextRec.MetricPoint)
					{
						// Keeps the smallest higher point, and strict < keeps the first of equal
						// candidates. For example, reference 100 and candidates 150, 120, 120 pick
						// the first 120.
						nextRec = thisRec;
					}
				}
			}

			return nextRec;
		}

		public CameraRoute FindNextCameraOrientation(int cameraId)
		{
			CameraRoute cameraRec = this.GetCamera(cameraId);
			if (cameraRec == null || cameraRec.MetricPoint <= 0)
			{
				return null;
			}
			CameraRoute nextRec = null;

			foreach (CameraRoute thisRec in this.cameraList)
			{
				//Looking position (Standard mode)
				if (cameraRec.LookingPosMP)
				{
					if (thisRec.CameraId > 0 && thisRec.MetricPoint >= 0 && thisRec.MetricPoint > cameraRec.MetricPoint && cameraRec.RouteName == thisRec.RouteName)
					{
						if (nextRec == null)
						{
							// Take the first camera forward
							nextRec = thisRec;
						}
						else
						{
							//If the value is the same, check with the looking stand
							if (thisRec.MetricPoint == nextRec.MetricPoint && (thisRec.LookingPosMP == cameraRec.LookingPosMP))
							{
								nextRec = thisRec;
							}
							else if (thisRec.MetricPoint < nextRec.MetricPoint)
							{
								// Assign the new camera considered closer
								nextRec = thisRec;
							}
						}
					}
				}
				//Non looking position
				else
				{
					// In the negative direction, the next camera is the nearest lower point, so
					// the largest point below the reference wins.
					if (thisRec.CameraId > 0 && thisRec.MetricPoint >= 0 && thisRec.MetricPoint < cameraRec.MetricPoint && cameraRec.RouteName == thisRec.RouteName)
					{
						if (nextRec == null)
						{
							nextRec = thisRec;
						}
						else
						{
							//If the value is the same, check with the looking stand
							if (thisRec.MetricPoint == nextRec.MetricPoint && (thisRec.LookingPosMP == cameraRec.LookingPosMP))
							{
								nextRec = thisRec;
							}
							else if (thisRec.MetricPoint > nextRec.MetricPoint)
							{
								// Assign the new camera considered closer
								nextRec = thisRec;
							}
						}
					}
				}
			}

			return nextRec;
		}


		public bool IsCameraLookingPosWay(int cameraId)
		{
			CameraRoute cameraRec = this.GetCamera(cameraId);
			// False is returned both for a camera facing negative and for one that is unknown or
			// has no positive metric point.
			if (cameraRec == null || cameraRec.MetricPoint <= 0)
			{
				return false;
			}

			return cameraRec.LookingPosMP;
		}

		public int FindPrevCameraId(int cameraId)
		{
			int cameraMP;
			return FindPrevCameraId(cameraId, out cameraMP);
		}

		public int FindPrevCameraId(int cameraId, out int cameraMp)
		{
			cameraMp = -1;
			CameraRoute prevCam = FindPrevCamera(cameraId);
			if (prevCam == null)
			{
				return -1;
			}
			cameraMp = prevCam.MetricPoint;
			return prevCam.CameraId;
		}

		public CameraRoute FindPrevCamera(int cameraId)
		{
			CameraRoute cameraRec = this.GetCamera(cameraId);

			if (cameraRec == null || cameraRec.MetricPoint <= 0)
			{
				return null;
			}

			CameraRoute prevRec = null;

			foreach (CameraRoute thisRec in this.cameraList)
			{
				// Mirror of FindNextCamera: keeps the largest point below the reference, and the
				// first of equal candidates wins.
				if (thisRec.CameraId > 0 && thisRec.MetricPoint >= 0 && thisRec.MetricPoint < cameraRec.MetricPoint && thisRec.RouteName == cameraRec.RouteName)
				{
					if (prevRec == null)
					{
						prevRec = thisRec;
					}
					else if (thisRec.MetricPoint > prevRec.MetricPoint)
					{
						prevRec = thisRec;
					}
				}
			}

			return prevRec;
		}

		public CameraRoute FindPrevCameraOrientation(int cameraId)
		{
			CameraRoute cameraRec = this.GetCamera(cameraId);
			if (cameraRec == null || cameraRec.MetricPoint <= 0)
			{
				return null;
			}
			CameraRoute prevRec = null;
			foreach (CameraRoute thisRec in this.cameraList)
			{
				//Looking position (Standard mode)
				if (cameraRec.LookingPosMP)
				{
					if (thisRec.CameraId > 0 && thisRec.MetricPoint >= 0 && thisRec.MetricPoint < cameraRec.MetricPoint && cameraRec.RouteName == thisRec.RouteName)
					{
						if (prevRec == null)
						{
							prevRec = thisRec;
						}
						else
						{
							//If the value is the same, check with the looking stand
							if (thisRec.MetricPoint == prevRec.MetricPoint && (thisRec.LookingPosMP == cameraRec.LookingPosMP))
							{
								prevRec = thisRec;
							}
							else if (thisRec.MetricPoint > prevRec.MetricPoint)
							{
								prevRec = thisRec;
							}
						}
					}
				}
				//Non looking position
				else
				{
					if (thisRec.CameraId > 0 && thisRec.MetricPoint >= 0 && thisRec.MetricPoint > cameraRec.MetricPoint && cameraRec.RouteName == thisRec.RouteName)
					{
						if (prevRec == null)
						{
							prevRec = thisRec;
						}
						else
						{
							//If the value is the same, check with the looking stand
							if (thisRec.MetricPoint == prevRec.MetricPoint && (thisRec.LookingPosMP == cameraRec.LookingPosMP))
							{
								prevRec = thisRec;
							}
							else if (thisRec.MetricPoint < prevRec.MetricPoint)
							{
								prevRec = thisRec;
							}
						}
					}
				}
			}

			return prevRec;
		}
		/// <summary>
		/// Returns a position in cameraList, not a camera id: the camera's index plus the offset,
		/// or -1 if the camera is missing or the result falls outside the list. For example, with 4
		/// cameras and the camera at index 3, offset -1 gives 2 and offset +1 gives -1.
		/// </summary>
		public int FindCameraIdFromSortedListAndIndex(int cameraId, int index)
		{
			int inxInList = GetCameraIndex(cameraId);
			if (inxInList < 0)
			{
				return -1;
			}
			if (inxInList + index < 0)
			{
				return -1;
			}
			if (inxInList + index >= cameraList.Count)
			{
				return -1;
			}
			return inxInList + index;
		}

		#endregion
	}
}
