/*
 * Returns five standalone images unchanged from the Resource class, three camera images
 * (cam_bouge, cam_fixe, cam_inconnu) and two mask images, mask_ok and mask_nok, none with over or
 * disabled variants.
 */
using System.Drawing;

namespace Ralvero.Core.Controls.Bitmaps
{
	public partial class Bitmaps
	{
		public partial class Functions
		{
			public static Bitmap GetBmpVisioPadCameraBouge()
			{
				return Resource.cam_bouge;
			}

			public static Bitmap GetBmpVisioPadCameraFixe()
			{
				return Resource.cam_fixe;
			}

			public static Bitmap GetBmpVisioPadCameraInconnu()
			{
				return Resource.cam_inconnu;
			}

			public static Bitmap GetBmpVisioPadMaskOk()
			{
				return Resource.mask_ok;
			}

			public static Bitmap GetBmpVisioPadMaskNOk()
			{
				return Resource.mask_nok;
			}
		}
	}
}
