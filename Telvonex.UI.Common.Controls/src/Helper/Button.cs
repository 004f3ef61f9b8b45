/*
 * Static helpers that restyle DevExpress buttons in place with colors from the shared ColorStyle
 * palette, and return without change when given a null button. The main and secondary styles paint
 * the button background for each state. The grid, image, link and slider styles color the text
 * instead and turn on glyph skinning so icons take the same tint. No state is kept, so calls can
 * be repeated, and a later call overwrites only the properties it sets itself.
 */
using DevExpress.XtraEditors;
using DevExpress.Utils.Svg;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using Telvonex.UI.Common.Types;

namespace Telvonex.UI.Common.Controls.Helper
{
    public class Button
    {
        /// <summary>
        /// Sets the blue fill for the normal, hovered, pressed and disabled states, but sets the
        /// white text only on the normal appearance, so the other states keep their own text color.
        /// </summary>
        public static void ApplyMainButtonStyle(SimpleButton button)
        {
            if (button != null)
            {
                // With no border, the flat background color is the only visible edge of the
                // button.
                button.ButtonStyle = BorderStyles.NoBorder;

                // Style blue button

                button.Appearance.BackColor = ColorStyle.BlueNormal;
                button.Appearance.ForeColor = ColorStyle.White;

                button.AppearanceHovered.BackColor = ColorStyle.BlueHovered;

                button.AppearancePressed.BackColor = ColorStyle.BluePressed;

                button.AppearanceDisabled.BackColor = ColorStyle.BlueDisabled;

                // Stops a dotted focus outline from being drawn over the colored fill when the
                // button gets keyboard focus.
                button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            }
        }

        /// <summary>
        /// Has the same steps as ApplyMainButtonStyle but uses the gray palette and dark gray text.
        /// </summary>
        public static void ApplySecondaryButtonStyle(SimpleButton button)
        {
            if (button != null)
            {
                button.ButtonStyle = BorderStyles.NoBorder;

                // Style gray button

                button.Appearance.BackColor = ColorStyle.GrayNormal;
                button.Appearance.ForeColor = ColorStyle.Gray8;

                button.AppearanceHovered.BackColor = ColorStyle.GrayHovered;

                button.AppearancePressed.BackColor = ColorStyle.GrayPressed;

                button.AppearanceDisabled.BackColor = ColorStyle.GrayDisabled;

                button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            }
        }

        /// <summary>
        /// For editor buttons inside grid cells, only the text and glyph color change on hover and
        /// press, while the disabled state changes the background instead.
        /// </summary>
        public static void ApplyGridButtonStyle(EditorButton button)
        {
            if (button != null)
            {
                // Style gray button

                button.Appearance.ForeColor = ColorStyle.Gray8;

                button.AppearanceHovered.ForeColor = ColorStyle.BlueHovered;

                button.AppearancePressed.ForeColor = ColorStyle.BluePressed;

                button.AppearanceDisabled.BackColor = ColorStyle.Gray3;

                // Glyph skinning tints the icon with the current ForeColor, so the hover and press
                // colors above also apply to the image.
                button.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            }
        }

        /// <summary>
        /// When image is null the existing SvgImage and its size stay as they are, and the size
        /// argument is ignored.
        /// </summary>
        public static void ApplyImageButtonStyle(SimpleButton button, SvgImage image, Size size)
        {
            if (button == null)
                return;

            button.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;

            button.ButtonStyle = BorderStyles.NoBorder;
            // Sets both the button style and the control border style to NoBorder, so no frame is
            // drawn around the glyph.
            button.BorderStyle = BorderStyles.NoBorder;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;

            // Style gray button
            button.Appearance.ForeColor = ColorStyle.Gray8;

            button.AppearanceHovered.ForeColor = ColorStyle.BlueHovered;
            button.AppearancePressed.ForeColor = ColorStyle.BluePressed;
            button.AppearanceDisabled.ForeColor = ColorStyle.Gray6;


            if (image != null)
            {
                button.ImageOptions.SvgImage = image;
                button.ImageOptions.SvgImageSize = size;
            }
        }

        /// <summary>
        /// Has the same steps as ApplyImageButtonStyle, but the text and glyph are blue in every
        /// state.
        /// </summary>
        public static void ApplyLinkButtonStyle(SimpleButton button, SvgImage image, Size size)
        {
            if (button == null)
                return;

            button.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;

            button.ButtonStyle = BorderStyles.NoBorder;
            button.BorderStyle = BorderStyles.NoBorder;
            button.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;

            // Style blue button
            button.Appearance.ForeColor = ColorStyle.BlueNormal;

            button.AppearanceHovered.ForeColor = ColorStyle.BlueHovered;
            button.AppearancePressed.ForeColor = ColorStyle.BluePressed;
            button.AppearanceDisabled.ForeColor = ColorStyle.BlueDisabled;


            if (image != null)
            {
                button.ImageOptions.SvgImage = image;
                button.ImageOptions.SvgImageSize = size;
            }
        }

        /// <summary>
        /// Only the normal and hover text colors are set, so the pressed and disabled looks of the
        /// context button are left unchanged.
        /// </summary>
        public static void ApplyTutoSliderButtonStyle(DevExpress.Utils.ContextButton button)
        {
            if (button != null)
            {
                // Set button text color

                button.AppearanceNormal.ForeColor = ColorStyle.GrayNormal;
                button.AppearanceHover.ForeColor = ColorStyle.BlueHovered;

                button.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            }
        }
    }
}
