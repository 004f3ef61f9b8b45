/*
 * Styles DevExpress popup menus and check editors used in drop-downs. ApplyDefaultPopupStyle sets
 * the menu's own look, then passes each item of the menu's BarManager through
 * ApplyMainBarItemStyle, which takes its colors from the nested StyleColor palette. Each public
 * method returns early on a null target.
 */
using Telvonex.UI.Common.Types;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Drawing;

namespace Telvonex.UI.Common.Controls.Helper
{
    public class DropDownStyle
    {
        public static void ApplyDefaultPopupStyle(PopupMenu popupMenu, int minWidth)
        {
            if (popupMenu == null)
                return;

            popupMenu.MenuAppearance.Menu.BackColor = ColorStyle.White;
            popupMenu.ShowNavigationHeader = DefaultBoolean.False;
            popupMenu.DrawMenuSideStrip = DefaultBoolean.False;

            // minWidth is passed through unchanged, with no range check.
            popupMenu.MinWidth = minWidth;

            // The styling goes through every item registered with the manager, including items
            // that appear in other menus or bars, not only the items of this popup.
            ApplyDefaultBarItemStyle(popupMenu.Manager);
        }

        private static void ApplyDefaultBarItemStyle(BarManager bar)
        {
            if (bar == null)
                return;

            foreach (BarItem item in bar.Items)
            {
                ApplyMainBarItemStyle(item);
            }
        }

        private static void ApplyMainBarItemStyle(BarItem barButton)
        {
            if (barButton != null)
            {
                barButton.ItemInMenuAppearance.Disabled.ForeColor = StyleColor.DisabledForeColor;
                barButton.ItemInMenuAppearance.Disabled.BackColor = StyleColor.DisabledBackColor;

                barButton.ItemInMenuAppearance.Normal.ForeColor = StyleColor.NormalForeColor;

                barButton.ItemInMenuAppearance.Hovered.ForeColor = StyleColor.HoveredForeColor;
                barButton.ItemInMenuAppearance.Hovered.BackColor = StyleColor.HoveredBackColor;
                // The UseBackColor option is switched on so that the hovered back color set above
                // is actually used when an item is drawn.
                barButton.ItemInMenuAppearance.Hovered.Options.UseBackColor = true;
            }
        }

        public static void ApplyMainDropDownCheckedStyle(RepositoryItemCheckEdit checkItem, Bitmap image)
        {
            if (checkItem == null)
                return;

            checkItem.CheckStyle = CheckStyles.Style14;
            // Each call scales the image into a new 21 by 21 bitmap, so image must not be null.
            checkItem.ImageOptions.ImageChecked = new Bitmap(image, new Size(21, 21));
            checkItem.GlyphAlignment = HorzAlignment.Far;
            // Clearing the caption and aligning the glyph to the far side leaves only the check
            // image, drawn at the right edge.
            checkItem.Caption = string.Empty;
            checkItem.AutoHeight = false;
        }

        public class StyleColor
        {
            public static readonly Color NormalForeColor = ColorStyle.Gray8;
            public static readonly Color HoveredForeColor = ColorStyle.Gray8;
            public static readonly Color HoveredBackColor = ColorStyle.Gray3;
            public static readonly Color PressedForeColor = ColorStyle.Gray8;
            public static readonly Color DisabledBackColor = ColorStyle.Gray2;
            public static readonly Color DisabledForeColor = ColorStyle.Gray4;
        }
    }
}
