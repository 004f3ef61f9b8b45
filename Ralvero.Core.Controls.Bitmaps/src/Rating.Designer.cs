using System.Drawing;

namespace Ralvero.Core.Controls.Bitmaps
{
    public partial class Bitmaps
    {                
        public class Rating
        {
            public static Bitmap GetBmpEmpty() { return Resources.Rating.iconEmpty; }
            public static Bitmap GetBmpHalf() { return Resources.Rating.iconHalf; }
            public static Bitmap GetBmpFull() { return Resources.Rating.iconFull; }
            public static Bitmap GetBmpRefresh() { return Resources.Rating.Refresh_norm; }
            public static Bitmap GetBmpRefreshOver() { return Resources.Rating.Refresh_over; }
            public static Bitmap GetBmpRefreshDisabled() { return Resources.Rating.Refresh_disabled; }
        }
    }
}
