/*
 * Fixed colors for image buttons, read once from ColorStyle when the class is first used, with
 * separate values for hovered, pressed and disabled states.
 */
using Telvonex.UI.Common.Types;
using System.Drawing;

namespace Telvonex.UI.Common.Controls.Helper
{
    public class ImageButtonStyle
    {
        public static readonly Color ForeColor = ColorStyle.Gray8;
        public static readonly Color HoveredForeColor = ColorStyle.Blue4;
        public static readonly Color PressedForeColor = ColorStyle.Blue4;
        public static readonly Color DisabledBackColor = ColorStyle.Blue1;
        public static readonly Color DisabledForeColor = ColorStyle.Gray8;
    }
}
