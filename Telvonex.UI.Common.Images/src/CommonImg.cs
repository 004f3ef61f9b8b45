/*
 * Static accessors for the application's embedded images: raster icons and bitmaps come straight
 * from the FineParking resource set, while SVG resources arrive as byte arrays that are parsed and
 * rewritten before use. The SVG path feeds the bytes into a MemoryStream, then
 * SvgBitmap.FromStream, then SvgImage.Clone with a callback that edits each element's property
 * table. The result is either the cloned SvgImage or a Bitmap rendered from it. Most SVG getters
 * share GetSvgImage, which only supplies a missing Fill, while the colour overloads inline their
 * own callbacks. The class keeps no state, so calls can come in any order.
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using System.Drawing;
using System.IO;

namespace Telvonex.UI.Common.Images
{
    public class CommonImg
    {
        /// <summary>
        /// The two Icon getters return the Icon type rather than Bitmap, so their results can go
        /// where an Icon is required without conversion.
        /// </summary>
        public static Icon GetAPVDIcon()
        {
            return Resources.FineParking.telvonexParkingViolationDetection;
        }

        public static Icon GetAPVDSupportIcon()
        {
            return Resources.FineParking.telvonexParkingViolationDetectionSupport;
        }

        public static Bitmap GetTelvonexLogoLarge()
        {
            return Resources.FineParking.telvonex_logo_2;
        }

        public static Bitmap GetTelvonexBackground()
        {
            return Resources.FineParking.telvonex_tracks_background;
        }

        public static Bitmap GetBarBackground()
        {
            return Resources.FineParking.bar_bg;
        }

        public static Bitmap GetPanelShadow()
        {
            return Resources.FineParking.panel_shadow;
        }

        public static Bitmap GetUserProfile()
        {
            return Resources.FineParking.user_icon;
        }

        public static Bitmap GetSettings()
        {
            return Resources.FineParking.settings_icon;
        }

        public static Bitmap GetCameraIcon()
        {
            return Resources.FineParking.camera_icon;
        }

        public static Bitmap GetBar()
        {
            return Resources.FineParking.barMen;
        }

        public static Bitmap GetBarSupport()
        {
            return Resources.FineParking.barMenSupport;
        }

        public static Bitmap GetNorm()
        {
            return Resources.FineParking.norm;
        }

        public static Bitmap GetOver()
        {
            return Resources.FineParking.over;
        }

        public static Bitmap GetSelected()
        {
            return Resources.FineParking.selected;
        }

        public static Bitmap GetTabPageButton()
        {
            return Resources.FineParking.tabpanebutton;
        }

        public static Bitmap GetRightArrow()
        {
            return Resources.FineParking.right_arrow;
        }

        public static Bitmap GetLeftArrow()
        {
            return Resources.FineParking.left_arrow;
        }

        /// <summary>
        /// The four tutorial steps map in order to the resources numbered 1 to 4; another step
        /// would need both a new resource and a new getter.
        /// </summary>
        public static Bitmap GetTuto_MaskConfig_Step1()
        {
            return Resources.FineParking.Tutorial_APVD_1;
        }

        public static Bitmap GetTuto_MaskConfig_Step2()
        {
            return Resources.FineParking.Tutorial_APVD_2;
        }

        public static Bitmap GetTuto_MaskConfig_Step3()
        {
            return Resources.FineParking.Tutorial_APVD_3;
        }

        public static Bitmap GetTuto_MaskConfig_Step4()
        {
            return Resources.FineParking.Tutorial_APVD_4;
        }

        /// <summary>
        /// Parses SVG bytes and returns a clone in which each path or rectangle with no Fill of its
        /// own gets black; elements that declare a Fill, and all other element kinds, keep their
        /// values.
        /// </summary>
        private static SvgImage GetSvgImage(byte[] res)
        {
            // The stream is only read by FromStream, and the using block disposes it when the
            // method returns.
            using (MemoryStream ms = new MemoryStream(res))
            {
                SvgBitmap svgBitmap = SvgBitmap.FromStream(ms);
                // Clone calls the lambda once per element with that element's property table, and
                // edits made through the table shape the clone.
                return new SvgBitmap(svgBitmap.SvgImage.Clone((element, hash) =>
                {
                    // Elements are matched on their ToString text against the two full DevExpress
                    // type names, so only paths and rectangles qualify; circles, polygons and
                    // other shapes get no default.
                    if (element.ToString() == "DevExpress.Utils.Svg.SvgPath" || element.ToString() == "DevExpress.Utils.Svg.SvgRectangle")
                    {
                        // A null entry means no Fill was declared. A Fill that is present, even
                        // "none", is left as it is.
                        if (hash["Fill"] == null)
                            hash["Fill"] = "black";
                    }
                })).SvgImage;
            }
        }

        /// <summary>
        /// Getters of this shape pass one resource to GetSvgImage, so each returns a clone with
        /// black as the default fill.
        /// </summary>
        public static SvgImage GetSvgSearch()
        {
            return GetSvgImage(Resources.FineParking.search);
        }

        public static SvgImage GetSvgMenu()
        {
            return GetSvgImage(Resources.FineParking.menu_icon_svg);
        }

        public static SvgImage GetSvgCamera()
        {
            return GetSvgImage(Resources.FineParking.camera_icon_svg);
        }

        public static SvgImage GetSvgEvent()
        {
            return GetSvgImage(Resources.FineParking.events_icon_svg);
        }

        public static SvgImage GetSvgUser()
        {
            return GetSvgImage(Resources.FineParking.user_icon_svg);
        }

        public static SvgImage GetSvgSetting()
        {
            return GetSvgImage(Resources.FineParking.settings_icon_svg);
        }

        public static SvgImage GetSvgAdd()
        {
            return GetSvgImage(Resources.FineParking.add_icon_svg);
        }

        public static SvgImage GetSvgDelete()
        {
            return GetSvgImage(Resources.FineParking.delete_icon_svg);
        }

        public static SvgImage GetSvgReveal()
        {
            return GetSvgImage(Resources.FineParking.reveal_icon_svg);
        }

        public static SvgImage GetSvgEventsAdd()
        {
            return GetSvgImage(Resources.FineParking.events_add_icon_svg);
        }

        public static SvgImage GetSvgUpdate()
        {
            return GetSvgImage(Resources.FineParking.update_icon_svg);
        }

        public static SvgImage GetSvgContextMenu()
        {
            return GetSvgImage(Resources.FineParking.context_menu_svg);
        }

        public static SvgImage GetSvgLane()
        {
            return GetSvgImage(Resources.FineParking.lane_icon_svg);
        }

        public static SvgImage GetSvgServerReport()
        {
            return GetSvgImage(Resources.FineParking.server_report_icon_svg);
        }

        public static SvgImage GetSvgPlainConfig()
        {
            return GetSvgImage(Resources.FineParking.plain_config_icon_svg);
        }

        public static SvgImage GetSvgResetFactory()
        {
            return GetSvgImage(Resources.FineParking.maintenance_icon_svg);
        }

        public static SvgImage GetSvgTutorialForwardArrow()
        {
            return GetSvgImage(Resources.FineParking.forward_icn);
        }

        public static SvgImage GetSvgTutorialBackwardArrow()
        {
            return GetSvgImage(Resources.FineParking.backward_icn);
        }

        public static SvgImage GetSvgClose()
        {
            return GetSvgImage(Resources.FineParking.close_icon_svg);
        }

        public static SvgImage GetSvgInfo()
        {
            return GetSvgImage(Resources.FineParking.info_icon_svg);
        }

        public static SvgImage GetSvgMenuCheck()
        {
            return GetSvgImage(Resources.FineParking.checked_icon_svg);
        }

        /// <summary>
        /// Renders the check icon to a Bitmap. Only paths with no declared Fill take the colour, so
        /// parts coloured in the SVG keep their own, and rectangles are not touched. The colour is
        /// written as lowercase #rrggbb, and alpha is dropped: R=255, G=0, B=128 gives "#ff0080".
        /// </summary>
        public static Bitmap GetSvgMenuCheck(Color color, double scale)
        {
            using (MemoryStream ms = new MemoryStream(Resources.FineParking.checked_icon_svg))
            {
                SvgBitmap svgBitmap = SvgBitmap.FromStream(ms);
                // Render receives the caller's scale factor and default values for its two flags,
                // and the result is cast to Bitmap.
                return (Bitmap)new SvgBitmap(svgBitmap.SvgImage.Clone((element, hash) =>
                {
                    if (element.ToString() == "DevExpress.Utils.Svg.SvgPath")
                    {
                        if (hash["Fill"] == null)
                            hash["Fill"] = "#" + color.R.ToString("x2") + color.G.ToString("x2") + color.B.ToString("x2");
                    }
                })).Render(null, scale, DefaultBoolean.Default, DefaultBoolean.Default);
            }
        }

        /// <summary>
        /// Unlike GetSvgMenuCheck, every path's Fill is overwritten, so all paths take the one
        /// colour; rectangles are untouched. The fill is written as #rrggbb; alpha is ignored.
        /// </summary>
        public static Bitmap GetSvgDefault(double scale, Color color)
        {
            using (MemoryStream ms = new MemoryStream(Resources.FineParking.default_device))
            {
                SvgBitmap svgBitmap = SvgBitmap.FromStream(ms);
                return (Bitmap)new SvgBitmap(svgBitmap.SvgImage.Clone((element, hash) =>
                {
                    if (element.ToString() == "DevExpress.Utils.Svg.SvgPath")
                        hash["Fill"] = "#" + color.R.ToString("x2") + color.G.ToString("x2") + color.B.ToString("x2");
                })).Render(null, scale, DefaultBoolean.Default, DefaultBoolean.Default);
            }
        }

        /// <summary>
        /// Unlike the parameterless GetSvgInfo, which returns an SvgImage with a black default,
        /// this overload overwrites every path's Fill with the colour. It renders through
        /// SvgBitmapExtension.Render with no scale argument and returns a Bitmap.
        /// </summary>
        public static Bitmap GetSvgInfo(Color color)
        {
            using (MemoryStream ms = new MemoryStream(Resources.FineParking.info_icon_svg))
            {
                SvgBitmap svgBitmap = SvgBitmap.FromStream(ms);
                return (Bitmap)SvgBitmapExtension.Render(new SvgBitmap(svgBitmap.SvgImage.Clone((element, hash) =>
                {
                    if (element.ToString() == "DevExpress.Utils.Svg.SvgPath")
                        hash["Fill"] = "#" + color.R.ToString("x2") + color.G.ToString("x2") + color.B.ToString("x2");
                })), null);
            }
        }

        /// <summary>
        /// Returns an SvgImage rather than a Bitmap, leaving sizing to the caller. Every path is
        /// forced to the colour, while rectangles keep whatever Fill they declare and get no black
        /// default.
        /// </summary>
        public static SvgImage GetSvgContextMenu(Color color)
        {
            using (MemoryStream ms = new MemoryStream(Resources.FineParking.context_menu_svg))
            {
                SvgBitmap svgBitmap = SvgBitmap.FromStream(ms);
                return new SvgBitmap(svgBitmap.SvgImage.Clone((element, hash) =>
                {
                    if (element.ToString() == "DevExpress.Utils.Svg.SvgPath")
                        hash["Fill"] = "#" + color.R.ToString("x2") + color.G.ToString("x2") + color.B.ToString("x2");
                })).SvgImage;
            }
        }

        /// <summary>
        /// Applies the same overwrite as GetSvgContextMenu(Color) to the menu icon. The
        /// parameterless GetSvgMenu instead keeps each declared fill and only defaults missing ones
        /// to black.
        /// </summary>
        public static SvgImage GetSvgMenu(Color color)
        {
            using (MemoryStream ms = new MemoryStream(Resources.FineParking.menu_icon_svg))
            {
                SvgBitmap svgBitmap = SvgBitmap.FromStream(ms);
                return new SvgBitmap(svgBitmap.SvgImage.Clone((element, hash) =>
                {
                    if (element.ToString() == "DevExpress.Utils.Svg.SvgPath")
                        hash["Fill"] = "#" + color.R.ToString("x2") + color.G.ToString("x2") + color.B.ToString("x2");
                })).SvgImage;
            }
        }

        /// <summary>
        /// Uses the shared GetSvgImage path, like the other parameterless SVG getters.
        /// </summary>
        public static SvgImage GetSvgOpenFolder()
        {
            return GetSvgImage(Resources.FineParking.open_folder_svg);
        }
    }
}
