/*
 * Converts pixel positions (lig row, col column) into ground-plane distances through the
 * perspective values held in CT_Mask.CT_Geometry, then uses those distances to walk along lane
 * segments or mask lines. DistanceM is the core: it projects at height 0 and returns -1 when two
 * points fall on opposite sides of _geo.lig0. MaskLengthM sums DistanceM over segment centres and
 * passes that -1 on. ExtractPointFrom2Points walks pixels between two points until a distance is
 * reached, and ExtractSegmentFromSegments chains it with GetLineFrom2LinesAndPoint to produce a
 * line a given distance along a list of lines.
 */
using System;
using System.Collections.Generic;
using static Ralvero.Core.Types.CT_Mask;

namespace Ralvero.Core.Types
{
    public class Geometric
    {
        private CT_Mask.CT_Geometry _geo;
        private int _halfWidth;
        private int _maxWidth;
        private int _maxHeigth;

        public Geometric(
            CT_Mask.CT_Geometry geo,
            int                 width,
            int                 heigth)
        {
            _geo = geo;

            // The centre column uses integer division: a width of 641 gives 320. CarteVersYReel
            // measures columns from it.
            _halfWidth = width / 2;
            // Store the indexes of the last column and the last row.
            _maxWidth = width - 1;
            _maxHeigth = heigth - 1;
        }
        /// <summary>
        /// step is 1 at height 0 and falls toward 0 as height nears _geo.cameraHeight, scaling the
        /// result. X varies inversely with l - _geo.lig0, so rows on opposite sides of lig0 give
        /// opposite signs. If E were 2000 and lig0 were 0, rows 100 and 50 would give 2 and 4.
        /// </summary>
        private Double CarteVersXReel(int l, double height)
        {
            Double step = (_geo.cameraHeight - height) / _geo.cameraHeight;
            return _geo.E * step / (l - _geo.lig0) / 10; // 10:cm->mm
        }
        /// <summary>
        /// Uses the same lateral formula as CarteVersYReel, with the column offset dColonne in
        /// place of c - _halfWidth; dividing by A/step is the same as multiplying by step/A.
        /// </summary>
        private Double CarteVersDYReel(int l, int dColonne, double height)
        {
            Double step = (_geo.cameraHeight - height) / _geo.cameraHeight;
            return dColonne / (l - _geo.lig0) / (_geo.A / step) / 10; // 10:cm->mm
        }

        /// <summary>
        /// Equals CarteVersXReel(l1) minus CarteVersXReel(l2) at the same height, computed in one
        /// expression; lig1 and lig2 are Double, so 1/lig1 is a floating division.
        /// </summary>
        private Double CarteVersDXReel(int l1, int l2, double height)
        {
            Double step = (_geo.cameraHeight - height) / _geo.cameraHeight;
            Double lig1 = l1 - _geo.lig0;
            Double lig2 = l2 - _geo.lig0;
            return step * _geo.E * (1 / lig1 - 1 / lig2) / 10; // 10:cm->mm
        }

        private Double CarteVersYReel(int l, int c, double height)
        {
            Double step = (_geo.cameraHeight - height) / _geo.cameraHeight;
            // Converting to Double makes the division floating point whatever the type of lig0, so
            // column offsets smaller than the row distance do not truncate to 0.
            Double lig = l;
            return (c - _halfWidth) / (lig - _geo.lig0) / (_geo.A/step) / 10; // 10:cm->mm
        }

        /// <summary>
        /// Both points are projected at height 0. The result is -1 when X1 * X2 is negative; a
        /// product of exactly 0 still yields a distance.
        /// </summary>
        public Double    DistanceM(CT_Point p1, CT_Point p2)
        {

            Double X1 = CarteVersXReel(p1.lig, 0);
            Double Y1 = CarteVersYReel(p1.lig,p1.col, 0);
            Double X2 = CarteVersXReel(p2.lig, 0);
            Double Y2 = CarteVersYReel(p2.lig,p2.col, 0);

            if (X1 * X2 < 0)
            {
                return -1;
            }

            // Takes the Euclidean distance in the projected plane. Continuing the example, rows
            // 100 and 50 in the centre column give 2.
            return Math.Sqrt((X1 - X2) * (X1 - X2) +
                             (Y1 - Y2) * (Y1 - Y2));
        }
        /// <summary>
        /// Calcul la distance uniquement avec les segments de la voies.
        /// </summary>
        /// <param name="segments"></param>
        /// <returns></returns>
        public Double MaskLengthM(List<CT_Lanes.CT_Lane.CT_Segment> segments)
        {
            // Fewer than two segments leave no gap to measure.
            if (segments.Count < 2) return 0.0;

            Double totalLength = 0.0;

            // Each segment is reduced to the integer centre of its left/rigth and top/bottom box,
            // column first.
            CT_Point lastUsePoint = new CT_Point((segments[0].left + segments[0].rigth) / 2,
                                 (segments[0].top + segments[0].bottom) / 2);

            for (int iSeg = 1; iSeg < segments.Count; iSeg++)
            {
                CT_Point pNext = new CT_Point((segments[iSeg].left + segments[iSeg].rigth) / 2,
                                     (segments[iSeg].top + segments[iSeg].bottom) / 2);
                double distIt = DistanceM(lastUsePoint, pNext);
                // A single straddling pair makes the whole length -1 rather than a partial sum.
                if (distIt < 0.0)
                {//Niveau Exterieure à l'image
                    return -1.0;
                }

                totalLength += distIt;
                lastUsePoint = pNext;


            }
            return totalLength;
        }
        /// <summary>
        /// Attention les points doivent avoir la même origine c'est à Dire child.bottom
        /// Retourn : Un point qui est distanceM du parent et child.
        /// </summary>
        /// <param name="pBottom"></param>
        /// <param name="pTop"></param>
        /// <returns></returns>
        public static CT_Point ExtractPointFrom2Points(CT_Point pBottom,
                                                       CT_Point pTop,
                                                       Geometric geometric,
                                                       double distanceM)
        {
            //Calcul le point interpoler
            int distXCol = Math.Abs(pBottom.col - pTop.col);
            int distYLig = Math.Abs(pBottom.lig - pTop.lig);
            
            // Equal points return pBottom before either loop, which also avoids a zero
            // denominator.
            if ((distXCol == 0) && (distYLig == 0))
            {
                return pBottom;
            }
            Boolean doWhile;
            // Stepping along the longer telvonex leaves no gap in the walk and keeps the denominator
            // non-zero.
            if (distXCol > distYLig)
            {
                // Walks column by column from pBottom.col toward pTop.col and returns the first
                // point whose distance from pBottom reaches distanceM. A distanceM of 0 or less
                // returns the point at pBottom on the first step.
                doWhile = true;
                int incCol = pBottom.col;
                while (doWhile == true)
                {
                    //On calcul la ligne en fonction de la colonne.
                    int lig = pBottom.lig + (pTop.lig - pBottom.lig) * (incCol - pBottom.col) / (pTop.col - pBottom.col);
                    CT_Point pInterpole = new CT_Point(incCol, lig);

                    // A -1 from DistanceM never meets a positive distanceM, so the walk goes on
                    // past straddling points.
                    if (geometric.DistanceM(pBottom, pInterpole) >= distanceM)
                    {
                        return pInterpole;
                    }
                    //Test Fin de boucle
                    if (pTop.col > pBottom.col)
                    {
                        doWhile = (incCol <= pTop.col);
                        incCol++;
                    }
                    else
                    {
                        doWhile = (incCol >= pTop.col);
                        incCol--;
                    }
                }
            }
            else
            {
                // Mirrors the column walk, with rows as the stepping axis.
                doWhile = true;
                int incLig = pBottom.lig;
                while (doWhile == true)
                {
                    //On calcul la colonne en fonction de la ligne.
                    int col = pBottom.col + (pTop.col - pBottom.col) * (incLig - pBottom.lig) / (pTop.lig - pBottom.lig);
                    CT_Point pInterpole = new CT_Point(col, incLig);

                    if (geometric.DistanceM(pBottom, pInterpole) >= distanceM)
                    {
                        return pInterpole;
                    }
                    //Test Fin de boucle
                    if (pTop.lig > pBottom.lig)
                    {
                        doWhile = (incLig <= pTop.lig);
                        incLig++;
                    }
                    else
                    {
                        doWhile = (incLig >= pTop.lig);
                        incLig--;
                    }
                }
            }
            // Reached when no walked point is far enough; the caller then gets pTop.
            return pTop;

        }
        /// <summary>
        /// Moves both endpoints from lineBottom toward lineTop by the ratio of the point's pixel
        /// distance from the bottom midpoint to the distance between the two midpoints. The ratio
        /// is a length and never negative, so a point behind lineBottom still moves toward lineTop,
        /// and a ratio above 1 extrapolates past lineTop.
        /// </summary>
        public static CT_Mask.CT_Line GetLineFrom2LinesAndPoint(
            CT_Mask.CT_Line lineBottom,
            CT_Mask.CT_Line lineTop,
            CT_Point point)
        {
            //Extraction des points.
            CT_Point pBottom = lineBottom.GetMiddlePoint();
            CT_Point pTop = lineTop.GetMiddlePoint();

            //P1P2 -> Segment de reference.
            Double P1P2 = Math.Sqrt(Math.Pow(pTop.col - pBottom.col, 2) +
                         Math.Pow(pTop.lig - pBottom.lig, 2));

            //P1P3 -> P1 - Point recherche.
            Double P1P3 = Math.Sqrt(Math.Pow(point.col - pBottom.col, 2) +
                         Math.Pow(point.lig - pBottom.lig, 2));

            //Facteur d'echelle.
            Double factEchelle = 0.0;
            // Midpoints closer than 0.01 pixel leave the factor at 0, which returns lineBottom's
            // endpoints.
            if (P1P2 > 0.01)
            {
                //Facteur d'echelle.
                factEchelle = P1P3 / P1P2;
            }

            // A factor of 0.5, with p1.col at 10 on the bottom line and 20 on the top line, gives
            // 15.
            double newP1_col = lineBottom.p1.col + factEchelle * (lineTop.p1.col - lineBottom.p1.col);
            double newP1_lig = lineBottom.p1.lig + factEchelle * (lineTop.p1.lig - lineBottom.p1.lig);
            double newP2_col = lineBottom.p2.col + factEchelle * (lineTop.p2.col - lineBottom.p2.col);
            double newP2_lig = lineBottom.p2.lig + factEchelle * (lineTop.p2.lig - lineBottom.p2.lig);

            // The int casts truncate toward zero, so 14.9 becomes 14.
            return new CT_Mask.CT_Line()
            {
                p1 = new CT_Point((int)newP1_col, (int)newP1_lig),
                p2 = new CT_Point((int)newP2_col, (int)newP2_lig)
            };
        }
        /// <summary>
        /// Walks consecutive line midpoints, adding up each DistanceM. In the first pair where the
        /// running total would exceed distanceM, or in the last pair regardless, it finds the point
        /// distanceM - lastDist past that pair's first midpoint and builds the line through it.
        /// Gaps of 2 and 3 with distanceM 4 stop in the second pair with 2 left.
        /// </summary>
        public static CT_Mask.CT_Line ExtractSegmentFromSegments(
            List<CT_Mask.CT_Line> lines,
            Geometric geometric,
            double distanceM)
        {
            // Returns null for fewer than two lines.
            if (lines.Count < 2) return null;

            Double lastDist = 0.0;

            CT_Mask.CT_Line line1 = null;
            CT_Mask.CT_Line line2 = null;


            //Dans le cas où l'on ne trouve jamais l'occurence qui rempli la condition.
            CT_Point pBottom = lines[lines.Count - 1].GetMiddlePoint();

            // With two or more lines the last iteration always breaks, so line1 and line2 always
            // hold the pair used below.
            for (int iSeg = 1; iSeg < lines.Count; iSeg++)
            {
                line1 = lines[iSeg - 1]; line2 = lines[iSeg];

              
                //Extraction des points.
                CT_Point p1 = line1.GetMiddlePoint();
                CT_Point p2 = line2.GetMiddlePoint();
               
                //Distance entre les p1 et p2.
                double dist = geometric.DistanceM(p1, p2);

                if ((lastDist + dist > distanceM) || (iSeg == (lines.Count-1)))
                {
                    pBottom = ExtractPointFrom2Points(p1, p2, geometric, distanceM - lastDist);
                    break;
                }
                lastDist = lastDist + dist;
            }
            if (pBottom == null)
            {
                return null;
            }
            return GetLineFrom2LinesAndPoint(line1, line2, pBottom);
        }
    }
}
