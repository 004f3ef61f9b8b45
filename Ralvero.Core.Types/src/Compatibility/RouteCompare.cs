using System.Collections.Generic;

namespace Ralvero.Core.Types.Compatibility
{
	/// <summary>
	/// Cameras facing the same way are ordered along their viewing direction: increasing marker
	/// when looking toward higher markers, decreasing otherwise. Cameras facing opposite ways fall
	/// back to marker order, with the one looking toward higher markers placed after the other at
	/// equal markers.
	/// </summary>
	public class RouteComparerWithCameraOrientation : IComparer<CameraRoute>
	{
		public int Compare(CameraRoute x, CameraRoute y)
		{
			// Nulls sort before any camera.
			if (x == null)
			{
				if (y == null)
				{
					//Both camera are null.
					return 0;
				}
				else
				{
					//Second camera is greater than first.
					return -1;
				}
			}
			else
			{
				if (y == null)
				{
					//first cameraRec is greater than second
					return 1;
				}
				else
				{
					if (x.LookingPosMP == y.LookingPosMP)
					{
						if (x.LookingPosMP)
						{
							if (x.MetricPoint > y.MetricPoint)
							{
								//first cameraRec is greater than second
								return 1;
							}
							else if (x.MetricPoint < y.MetricPoint)
							{
								//second cameraRec is greater than first
								return -1;
							}
							else
							{
								return 0;
							}
						}
						else
						{
							// Reversed test: for cameras looking toward lower markers, 500 sorts
							// before 300.
							if (x.MetricPoint < y.MetricPoint)
							{
								//first cameraRec is greater than second
								return 1;
							}
							else if (x.MetricPoint > y.MetricPoint)
							{
								//second cameraRec is greater than first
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
						if (x.MetricPoint > y.MetricPoint)
						{
							//first cameraRec is greater than second
							return 1;
						}
						else if (x.MetricPoint == y.MetricPoint)
						{

							if (x.LookingPosMP == true && y.LookingPosMP == false)
							{
								return 1;
							}
							else if (x.LookingPosMP == false && y.LookingPosMP == true)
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
		}
	}
	/// <summary>
	/// Plain marker order; at equal markers a camera looking toward lower markers comes first, so a
	/// list holds both directions of one marker side by side.
	/// </summary>
	public class RouteComparer : IComparer<CameraRoute>
	{
		public int Compare(CameraRoute x, CameraRoute y)
		{
			if (x == null)
			{
				if (y == null)
				{
					//Both camera are null.
					return 0;
				}
				else
				{
					//Second camera is greater than first.
					return -1;
				}
			}
			else
			{
				if (y == null)
				{
					//first cameraRec is greater than second
					return 1;
				}
				else
				{
					if (x.MetricPoint > y.MetricPoint)
					{
						//first cameraRec is greater than second
						return 1;
					}
					else if (x.MetricPoint == y.MetricPoint)
					{
						if (x.LookingPosMP == true && y.LookingPosMP == false)
						{
							return 1;
						}
						else if (x.LookingPosMP == false && y.LookingPosMP == true)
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
	}
}
