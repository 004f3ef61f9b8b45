namespace Ralvero.Core.FwkC.OsdConvert;

using System;
using System.Collections.Generic;
using System.Drawing;
using Ralvero.Core.Types;
using static Ralvero.Core.Types.CT_Mask;

/// <summary>
/// Lane measures for the incident overlays. A lane's segments are lines across the lane, in mask
/// pixels, from its first segment on; distances along the lane are ground metres (Geometric).
/// </summary>
public static class MaskHelper
{
	/// <summary>
	/// Ground length of the lane from its first segment to its last; -1 when it crosses lig0.
	/// </summary>
	public static double GetTotalDistanceFromSegments(Geometric geom, List<CT_Lanes.CT_Lane.CT_Segment> segments) {
		return geom.MaskLengthM(segments);
	}

	/// <summary>
	/// A chevron across the lane: its two ends on the lane's cross line at distanceM, its tip at the
	/// middle of the cross line at distanceM + breadthM (a negative breadth points it back).
	/// Null when the lane has fewer than two segments.
	/// </summary>
	public static Point[] GetRafterPointsFromSegments(Geometric geom, List<CT_Lanes.CT_Lane.CT_Segment> segments, int distanceM, int breadthM) {
		List<CT_Line> lines = segments.ConvertAll(s => s.line);
		CT_Line baseLine = Geometric.ExtractSegmentFromSegments(lines, geom, distanceM);
		CT_Line tipLine = Geometric.ExtractSegmentFromSegments(lines, geom, distanceM + breadthM);
		if (baseLine == null || tipLine == null)
			return null;
		return new Point[] { baseLine.p1.ToPoint(), tipLine.GetMiddlePoint().ToPoint(), baseLine.p2.ToPoint() };
	}

	/// <summary>
	/// Lane width in mask pixels at (x, y): the cross line interpolated between the two segments
	/// whose middles enclose row y. -1 when no pair of segments encloses it.
	/// </summary>
	public static int GetLaneWidthForXY(List<CT_Lanes.CT_Lane.CT_Segment> segments, int x, int y) {
		for (int i = 1; i < segments.Count; i++) {
			CT_Line line1 = segments[i - 1].line;
			CT_Line line2 = segments[i].line;
			int lig1 = line1.GetMiddlePoint().lig;
			int lig2 = line2.GetMiddlePoint().lig;
			if (y >= Math.Min(lig1, lig2) && y <= Math.Max(lig1, lig2))
				return Geometric.GetLineFrom2LinesAndPoint(line1, line2, new CT_Point(x, y)).XYDistance();
		}
		return -1;
	}
}
