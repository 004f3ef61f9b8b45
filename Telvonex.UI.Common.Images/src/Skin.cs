/*
 * Static accessors that each return one bitmap from the Skin resource set, with no processing and
 * no shared state, so they can be called in any order. The getters cover tab, grid, scroll bar,
 * check box, tutorial radio button and toggle switch images.
 */
using System.Drawing;

namespace Telvonex.UI.Common.Images
{
    public class Skin
    {
        public static Bitmap GetTabHeader()
        {
            return Resources.Skin.tabheader;
        }

        public static Bitmap GetTabPane()
        {
            return Resources.Skin.tabpane;
        }

        public static Bitmap GetTabPageButtons()
        {
            return Resources.Skin.tabpagebutton_glyph;
        }

        public static Bitmap GetGridHeader()
        {
            return Resources.Skin.grid_header;
        }

        public static Bitmap GetGridCardCaption()
        {
            return Resources.Skin.grid_cardcaption;
        }

        public static Bitmap GetGridCardCaptionSelected()
        {
            return Resources.Skin.grid_cardcaptionselected;
        }

        /// <summary>
        /// Layout view captions have normal and selected variants, but the content image has only a
        /// normal one.
        /// </summary>
        public static Bitmap GetGridLayoutViewCaption()
        {
            return Resources.Skin.grid_layoutview_caption_normal;
        }

        public static Bitmap GetGridLayoutViewCaptionSelected()
        {
            return Resources.Skin.grid_layoutview_caption_selected;
        }

        public static Bitmap GetGridLayoutViewContent()
        {
            return Resources.Skin.grid_layoutview_content_normal;
        }

        /// <summary>
        /// Shaft and scroll images are separate resources for each orientation, so horizontal and
        /// vertical bars each take two images of their own.
        /// </summary>
        public static Bitmap GetScrollShaftHorizontal()
        {
            return Resources.Skin.scroll_shaft_hor;
        }

        public static Bitmap GetScrollShaftVertical()
        {
            return Resources.Skin.scroll_shaft_ver;
        }

        public static Bitmap GetScrollHorizontal()
        {
            return Resources.Skin.scroll_horizontal;
        }

        public static Bitmap GetScrollVertical()
        {
            return Resources.Skin.scroll_vertical;
        }
        
        public static Bitmap GetCheckBoxImage()
        {
            return Resources.Skin.checkbox;
        }

        /// <summary>
        /// The check box and its glyph are separate resources, as are the radio button and its
        /// glyph and the toggle switch and its thumb, so each frame and its mark can be supplied
        /// independently.
        /// </summary>
        public static Bitmap GetCheckBoxGlyph()
        {
            return Resources.Skin.checkbox_glyph;
        }

        public static Bitmap GetTutorialRadioButton()
        {
            return Resources.Skin.radiobutton_tutorial;
        }

        public static Bitmap GetTutorialRadioButtonGlyph()
        {
            return Resources.Skin.radiobutton_glyph_tutorial;
        }

        public static Bitmap GetToggleSwitch()
        {
            return Resources.Skin.toggleswitch;
        }

        public static Bitmap GetToggleSwitchThumb()
        {
            return Resources.Skin.toggleswitchthumb;
        }
    }
}
