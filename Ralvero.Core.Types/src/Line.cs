/*
 * Holds the line through two integer points as y = a x + b, with a left at Single.MaxValue for a
 * vertical line, and tells which side of that line a point lies on.
 */
using System;

namespace Ralvero.Core.Types
{
    public class Line
    {
        public Single a = Single.MaxValue;
        public Single b;
        public Double angleRd;
        private Single x0;

        public Line(int x1, int y1, int x2, int y2)
        {
            x0 = x1;
            if (Math.Abs(x1 - x2) > 0)
            {
                a = (Single)(y1 - y2) / (Single)(x1 - x2);
                b = y1 - (a * x1);
            }
            
            // angleRd is the direction from the second point to the first.
            angleRd  = Math.Atan2((double)(y1- y2), (double)(x1- x2)); 
        }

        public Boolean IsPointAtLeft(int x1, int y1)
        {
            try
            {
                if (a == Single.MaxValue) return (x0 - x1) < 0;
                // True when x1 exceeds the line's x at row y1; a horizontal line (a = 0) gives an
                // infinite or NaN quotient, not an exception.
                return ((y1 - b) / a - x1) < 0;
            }
            catch
            {
                return false;
            }

        }
        public Boolean IsPointAtTop(int x1, int y1)
        {
            try
            {
                // True when y1 exceeds a x1 + b.
                return a * x1 + b - y1 < 0;
            }
            catch
            {
                return false;
            }
        }
    }
}
