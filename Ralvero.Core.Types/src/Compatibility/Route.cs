using System;
using System.Collections.Generic;

namespace Ralvero.Core.Types.Compatibility
{
	/// <summary>
	/// One road with its cameras. cameraList is expected to be sorted by Sort before anything
	/// relies on its order, and equality compares cameras position by position.
	/// </summary>
	public class Route
	{
		public const string UNASSIGNED = "[Unassigned]";

		public string routeName = Route.UNASSIGNED;
		public List<CameraRoute> cameraList = new List<CameraRoute>();

		/// <summary>
		/// Search and return nearest camera by passed mp.
		/// </summary>
		/// <param name="cameraMp"></param>
		/// <returns></returns>
		public CameraRoute GetCameraByMp(int cameraMp)
		{
			// MP can't be less than 0 or equal to 0. In that case it means that the camera's MP is not set.
			// If the paramater MP is less than 0, this method would return the last camera in the list of when sorted.
			if (cameraMp <= 0)
			{
				return null;
			}

			CameraRoute nearestCamera = null;
			// Loop through every camera in list
			foreach (CameraRoute cameraRoute in cameraList)
			{
				// Cameras at marker 0 or below have no position set and are skipped.
				if (cameraRoute.MetricPoint > 0)
				{
					// If there is no previous camera selected
					if (nearestCamera == null)
					{
						// If the current camera has a higher MP, it is considered nearer
						// OR: If the current camera has a lower MP, it is considered nearer
						if (
							(cameraRoute.LookingPosMP && (cameraRoute.MetricPoint <= cameraMp))
							||
							(!cameraRoute.LookingPosMP && (cameraRoute.MetricPoint > cameraMp))
							)
						{
							nearestCamera = cameraRoute;
						}
					}
					// If there is already a camera that's considered nearer
					else
					{
						// If the current camera has a higher MP, it is considered nearer
						// OR: If the current camera has a lower MP, it is considered nearer
						if (
							(cameraRoute.LookingPosMP && (cameraRoute.MetricPoint <= cameraMp))
							||
							(!cameraRoute.LookingPosMP && (cameraRoute.MetricPoint > cameraMp))
							)
						{
							// The camera taken as reference is considered nearer only if it has a smaller distance from the one I am trying to make a selection off of
							// In other words, it means that it's closer
							if (Math.Abs(cameraRoute.MetricPoint - cameraMp) < Math.Abs(nearestCamera.MetricPoint - cameraMp))
							{
								nearestCamera = cameraRoute;
							}
						}
					}
				}
			}
			return nearestCamera;
		}
		public CameraRoute GetCameraById(int cameraId)
		{
			// Ids of 0 or below are never looked up and give null.
			if (cameraId <= 0)
			{
				return null;
			}
			foreach (var cameraRoute in cameraList)
			{
				if (cameraRoute.CameraId == cameraId)
				{
					return cameraRoute;
				}
			}
			return null;
		}
		public void Sort()
		{
			RouteComparer routeComparer = new RouteComparer();
			this.cameraList.Sort(routeComparer);
		}

		public void SortCameraOrientation()
		{
			RouteComparerWithCameraOrientation routeComparer = new RouteComparerWithCameraOrientation();
			this.cameraList.Sort(routeComparer);
		}

		#region System methods
		public static bool operator ==(Route a, Route b)
		{
			if (((object)a != null) && ((object)b == null))
				return false;
			if (((object)a == null) && ((object)b != null))
				return false;
			if (((object)a == null) && ((object)b == null))
				return true;
			// Only id, marker, filter, direction and road of each camera are compared, in list
			// order, so the same cameras in a different order are unequal.
			if (a.routeName != b.routeName) return false;
			if (a.cameraList.Count != b.cameraList.Count) return false;
			for (int i = 0; i < a.cameraList.Count; i++)
			{
				if (a.cameraList[i].CameraId != b.cameraList[i].CameraId) return false;
				if (a.cameraList[i].MetricPoint != b.cameraList[i].MetricPoint) return false;
				if (a.cameraList[i].FilterName != b.cameraList[i].FilterName) return false;
				if (a.cameraList[i].LookingPosMP != b.cameraList[i].LookingPosMP) return false;
				if (a.cameraList[i].RouteName != b.cameraList[i].RouteName) return false;
			}

			return true;
		}

		public static bool operator !=(Route a, Route b)
		{
			if (((object)a != null) && ((object)b == null))
				return true;
			if (((object)a == null) && ((object)b != null))
				return true;
			if (((object)a == null) && ((object)b == null))
				return false;
			if (a.routeName != b.routeName) return true;
			if (a.cameraList.Count != b.cameraList.Count) return true;
			for (int i = 0; i < a.cameraList.Count; i++)
			{
				if (a.cameraList[i].CameraId != b.cameraList[i].CameraId) return true;
				if (a.cameraList[i].MetricPoint != b.cameraList[i].MetricPoint) return true;
				if (a.cameraList[i].FilterName != b.cameraList[i].FilterName) return true;
				if (a.cameraList[i].LookingPosMP != b.cameraList[i].LookingPosMP) return true;
				if (a.cameraList[i].RouteName != b.cameraList[i].RouteName) return true;
			}

			return false;
		}

		public override bool Equals(Object obj)
		{
			try
			{
				if (obj.GetType() == System.Type.GetType("System.DBNull"))
				{
					return false;
				}
				Route r = (Route)obj;

				if (this.routeName != r.routeName) return false;
				if (this.cameraList.Count != r.cameraList.Count) return false;
				// Iterates the other list's count, which matches after the count check; a null
				// argument throws and is caught as false.
				for (int i = 0; i < r.cameraList.Count; i++)
				{
					if (this.cameraList[i].CameraId != r.cameraList[i].CameraId) return false;
					if (this.cameraList[i].MetricPoint != r.cameraList[i].MetricPoint) return false;
					if (this.cameraList[i].FilterName != r.cameraList[i].FilterName) return false;
					if (this.cameraList[i].LookingPosMP != r.cameraList[i].LookingPosMP) return false;
					if (this.cameraList[i].RouteName != r.cameraList[i].RouteName) return false;
				}

				return true;
			}
			catch { return false; }
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		public override string ToString()
		{
			return this.routeName;
		}
		#endregion
	}
}
