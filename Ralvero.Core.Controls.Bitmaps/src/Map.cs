/*
 * Returns spacing and range images for the horizontal and vertical directions, each as a normal,
 * an _over and a _disabled getter that hands back the matching Resource property unchanged, with
 * no state kept between calls.
 */
using System.Drawing;

namespace Ralvero.Core.Controls.Bitmaps
{
	public partial class Bitmaps
	{
		public class Map
		{
			public static Bitmap GetBmpHorzSpacingNorm()
			{
				return Resource.HorzSpacing_norm;
			}
			public static Bitmap GetBmpHorzSpacingOver()
			{
				return Resource.HorzSpacing_over;
			}
			public static Bitmap GetBmpHorzSpacingDisabled()
			{
				return Resource.HorzSpacing_disabled;
			}
			public static Bitmap GetBmpVertSpacingNorm()
			{
				return Resource.VertSpacing_norm;
			}
			public static Bitmap GetBmpVertSpacingOver()
			{
				return Resource.VertSpacing_over;
			}
			/// <summary>
			/// The disabled getters are named GetBmpHorzSpacingDisabled but
			/// GetBmpVertSpacingDisabeld, GetBmpHorzRangeDisabeld and GetBmpVertRangeDisabeld;
			/// callers must use these exact names.
			/// </summary>
			public static Bitmap GetBmpVertSpacingDisabeld()
			{
				return Resource.VertSpacing_disabled;
			}
			public static Bitmap GetBmpHorzRangeNorm()
			{
				return Resource.HorzRange_norm;
			}
			public static Bitmap GetBmpHorzRangeOver()
			{
				return Resource.HorzRange_over;
			}
			public static Bitmap GetBmpHorzRangeDisabeld()
			{
				return Resource.HorzRange_disabled;
			}
			public static Bitmap GetBmpVertRangeNorm()
			{
				return Resource.VertRange_norm;
			}
			public static Bitmap GetBmpVertRangeOver()
			{
				return Resource.VertRange_over;
			}
			public static Bitmap GetBmpVertRangeDisabeld()
			{
				return Resource.VertRange_disabled;
			}
		}
	}
}
