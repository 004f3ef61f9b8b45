using System.Drawing;


namespace Ralvero.Core.Controls.Bitmaps
{
    public partial class Bitmaps
    {                
        public partial class Player
        {
            public static Bitmap GetBmpPtzPresetNotCurrentNormal() { return Resources.Player.PtzPresetNotCurrent_norm; }
            public static Bitmap GetBmpPtzPresetNotCurrentOver() { return Resources.Player.PtzPresetNotCurrent_over; }
        }
    }
}
