/*
 * Draws incident overlays and zoom buttons onto a CVideoDbg frame. ArrowIncToVideoDebug is the
 * entry point. Without a mask or in CTADL style, it draws bounding boxes or a corner arrow from
 * percentage coordinates. Otherwise it dispatches by incident type to a pulsing circle, to marks
 * moving along the lane, or straight to the corner icon, which the first two also draw. Mask
 * geometry is in mask image pixels and is rescaled to the source width and height. Animations are
 * read off the current UTC clock, so each call renders one frame without stored state.
 */
namespace Ralvero.Core.FwkC.OsdConvert;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Ralvero.Core.Controls.Bitmaps;
using Ralvero.Core.Types;
using static Ralvero.Core.Types.Aid;
using Ralvero.Core.Types.Gui;
using Ralvero.Core.Types.Mask;
using static Ralvero.Core.Types.Gui.ImgNames;

public class Osd
{
	#region Consts
	/// <summary>
	/// Gap in pixels between the frame edge and a corner icon, and between a bounding box and its
	/// caption.
	/// </summary>
	private const int PictoMargin = 10;
	/// <summary>
	/// Multiplier from line thickness to caption font size: thickness 2 gives size 16.
	/// </summary>
	private const int PictoRatio = 8;
	#endregion
	#region ArrowIncident
	/// <summary>
	/// Positions are percentages of the frame. In the mask-less path, a negative arrowXpc or
	/// arrowYpc draws nothing. In the mask path, incident types outside the listed ones draw
	/// nothing.
	/// </summary>
	public static void ArrowIncToVideoDebug(CVideoDbg videoDbg, Color color, int srcWidth, int srcHeight, IncType incType, CT_Mask mask, float arrowXpc, float arrowYpc, Direction direction, List<BoundingBoxPc> boundingBoxesPc, int laneId, bool osdBoundingBox, SettingUserGui.EOsdIncidentLocation osdIncidentLocation, SettingUserGui.EOsdStyle osdStyle, int osdIncidentThick, List<BitmapName> incBitmaps) {
		if (osdStyle == SettingUserGui.EOsdStyle.CTADL || mask == null) // Version sans Masque ou CTADL
		{
			if (arrowXpc >= 0 && arrowYpc >= 0) {
				int epaiss = osdIncidentThick;
				// Frames wider than 1000 pixels get doubled lines, so thickness 3 becomes 6 on a
				// 1920-wide frame.
				if (srcWidth > 1000) {
					epaiss *= 2;
				}
				if (osdBoundingBox)
					// Bounding Box
				{
					ArrowIncBBoxToVideoDebug(videoDbg, boundingBoxesPc, null, color, epaiss, srcWidth, srcHeight);
				} else
					// Flèches
				{
					ArrowIncSimpleToVideoDebug(videoDbg, arrowXpc, arrowYpc, null, color, epaiss, srcWidth, srcHeight);
				}
			}
		} else {
			// STOP_F, STOP_C and DEBRIS share the pulsing circle. WRONGWAY, SLOWVEH and PEDESTRIAN
			// share the lane animation, which varies only its period and direction by type.
			if (incType == IncType.STOP_F() || incType == IncType.STOP_C() || incType == IncType.DEBRIS()) {
				ArrowIncStopToVideoDebug(videoDbg, mask, arrowXpc, arrowYpc, incType, laneId, color, srcWidth, srcHeight, osdIncidentLocation, incBitmaps);
			} else if (incType == IncType.WRONGWAY()) {
				ArrowIncMouvementToVideoDebug(videoDbg, mask, arrowXpc, arrowYpc, incType, laneId, direction, color, srcWidth, srcHeight, osdIncidentLocation, incBitmaps);
			} else if (incType == IncType.SLOWVEH()) {
				ArrowIncMouvementToVideoDebug(videoDbg, mask, arrowXpc, arrowYpc, incType, laneId, direction, color, srcWidth, srcHeight, osdIncidentLocation, incBitmaps);
			} else if (incType == IncType.PEDESTRIAN()) {
				ArrowIncMouvementToVideoDebug(videoDbg, mask, arrowXpc, arrowYpc, incType, laneId, direction, color, srcWidth, srcHeight, osdIncidentLocation, incBitmaps);
			} else if (incType == IncType.SLOWDOWN()) {
				DisplayIncIcon(videoDbg, IncType.SLOWDOWN(), srcWidth, srcHeight, osdIncidentLocation, incBitmaps);
			} else if (incType == IncType.VISIBILITY()) {
				DisplayIncIcon(videoDbg, IncType.VISIBILITY(), srcWidth, srcHeight, osdIncidentLocation, incBitmaps);
			}
		}
	}

	/// <summary>
	/// Converts each box from percent to pixels by truncation, then draws its four sides. For
	/// example, Left 25 on a 1920 frame gives 480. An empty list draws nothing. A non-empty caption
	/// sits PictoMargin pixels right of the top-right corner.
	/// </summary>
	public static void ArrowIncBBoxToVideoDebug(CVideoDbg videoDbg, List<BoundingBoxPc> boundingBoxesPc, string? arrowText, Color color, int thickness, int srcWidth, int srcHeight) {
		foreach (BoundingBoxPc bb in boundingBoxesPc) {
			int left = (int)(srcWidth * (float)bb.Left / 100.0f);
			int top = (int)(srcHeight * (float)bb.Top / 100.0f);
			int width = (int)(srcWidth * (float)bb.Width / 100.0f);
			int height = (int)(srcHeight * (float)bb.Height / 100.0f);

			videoDbg.DrawLine(left, top, left + width, top, color, thickness);
			videoDbg.DrawLine(left, top + height, left + width, top + height, color, thickness);
			videoDbg.DrawLine(left, top, left, top + height, color, thickness);
			videoDbg.DrawLine(left + width, top, left + width, top + height, color, thickness);

			if (arrowText != null && arrowText != "") {
				videoDbg.DrawText(left + width + PictoMargin, top, arrowText, color, System.Drawing.Color.Transparent, thickness * PictoRatio, CVideoDbg.FontStyle.Bold);
			}
		}
	}

	/// <summary>
	/// All three strokes start at the given point: a long diagonal reaching 15 percent of the frame
	/// away, and two 2-percent strokes, one vertical and one horizontal, that form the head at the
	/// point.
	/// </summary>
	public static void ArrowIncSimpleToVideoDebug(CVideoDbg videoDbg, float arrowXpc, float arrowYpc, string? arrowText, Color color, int thickness, int srcWidth, int srcHeight) {
		// Beyond 65 percent the diagonal runs leftward, and the caption starts 40 percent left of
		// the point. For example, 70%,50% on 1000x500 puts the point at (700,250) and the diagonal
		// end at (550,175).
		if (arrowXpc > 65) {
			int arrowXtail = (int)(srcWidth * arrowXpc / 100.0f);
			int arrowYtail = (int)(srcHeight * arrowYpc / 100.0f);
			int arrowXhead1 = (int)(srcWidth * (arrowXpc - 15) / 100.0f);
			int arrowXhead2 = (int)(srcWidth * (arrowXpc - 40) / 100.0f);
			int arrowYhead1 = (int)(srcHeight * (arrowYpc - 15) / 100.0f);
			int arrowXhead3 = (int)(srcWidth * (arrowXpc - 2) / 100.0f);
			int arrowYhead3 = (int)(srcHeight * (arrowYpc - 2) / 100.0f);
			// Below 15 percent height, the diagonal and the vertical stroke point downward instead
			// of upward.
			if (arrowYpc < 15) {
				arrowYhead1 = (int)(srcHeight * (arrowYpc + 15) / 100.0f);
				arrowXhead3 = (int)(srcWidth * (arrowXpc - 2) / 100.0f);
				arrowYhead3 = (int)(srcHeight * (arrowYpc + 2) / 100.0f);
			}
			videoDbg.DrawLine(arrowXtail, arrowYtail, arrowXhead1, arrowYhead1, color, thickness);
			videoDbg.DrawLine(arrowXtail, arrowYtail, arrowXtail, arrowYhead3, color, thickness);
			videoDbg.DrawLine(arrowXtail, arrowYtail, arrowXhead3, arrowYtail, color, thickness);
			if (arrowText != null && arrowText != "") {
				videoDbg.DrawText(arrowXhead2 + 5, arrowYhead1, arrowText, color, System.Drawing.Color.Transparent, thickness * PictoRatio, CVideoDbg.FontStyle.Bold);
			}

		} else {
			// At or left of 65 percent, the diagonal runs rightward and the caption starts 5
			// pixels right of its far end.
			int arrowXtail = (int)(srcWidth * arrowXpc / 100.0f);
			int arrowYtail = (int)(srcHeight * arrowYpc / 100.0f);
			int arrowXhead1 = (int)(srcWidth * (arrowXpc + 15) / 100.0f);
			int arrowYhead1 = (int)(srcHeight * (arrowYpc - 15) / 100.0f);
			int arrowXhead2 = (int)(srcWidth * (arrowXpc + 2) / 100.0f);
			int arrowYhead2 = (int)(srcHeight * (arrowYpc - 2) / 100.0f);
			if (arrowYpc < 15) {
				arrowYhead1 = (int)(srcHeight * (arrowYpc + 15) / 100.0f);
				arrowXhead2 = (int)(srcWidth * (arrowXpc + 2) / 100.0f);
				arrowYhead2 = (int)(srcHeight * (arrowYpc + 2) / 100.0f);
			}
			videoDbg.DrawLine(arrowXtail, arrowYtail, arrowXhead1, arrowYhead1, color, thickness);
			videoDbg.DrawLine(arrowXtail, arrowYtail, arrowXtail, arrowYhead2, color, thickness);
			videoDbg.DrawLine(arrowXtail, arrowYtail, arrowXhead2, arrowYtail, color, thickness);
			if (arrowText != null && arrowText != "") {
				videoDbg.DrawText(arrowXhead1 + 5, arrowYhead1, arrowText, color, System.Drawing.Color.Transparent, thickness * PictoRatio, CVideoDbg.FontStyle.Bold);
			}
		}
	}

	/// <summary>
	/// Draws moving marks along lane laneId of the mask, then the corner icon. Nothing is drawn
	/// when the mask or the lane is null.
	/// </summary>
	public static void ArrowIncMouvementToVideoDebug(CVideoDbg videoDbg, CT_Mask mask, float arrowXpc, float arrowYpc, IncType incType, int laneId, Direction direction, Color color, int srcWidth, int srcHeight, SettingUserGui.EOsdIncidentLocation osdIncidentLocation, List<BitmapName> incBitmaps) {
		if (mask != null) {
			Geometric geom = new Geometric(mask.geometry, mask.@global.imgWidth, mask.@global.imgHeight);
			CT_Mask.CT_Lanes.CT_Lane lane =  mask.lanes.GetLaneById(laneId);
			if (lane != null) {
				// The lane length from MaskHelper is truncated and capped at 100, which bounds the
				// positions i walked below.
				int totalDistance = (int)MaskHelper.GetTotalDistanceFromSegments(geom, lane.segments);
				if (totalDistance > 100) {
					totalDistance = 100;
				}
				// Wrong-way marks run against the lane's own direction. Other types follow the
				// incident direction when it is APPROACHING or OUTGOING, and fall back to the lane
				// direction otherwise.
				Direction useDirection = Direction.OUTGOING();
				if (incType == IncType.WRONGWAY()) {
					if (lane.direction == Direction.APPROACHING() || lane.direction == Direction.OUTGOING_INVERTED()) {
						useDirection = Direction.OUTGOING();
					} else {
						useDirection = Direction.APPROACHING();
					}
				} else {
					if (direction == Direction.APPROACHING())
						useDirection = direction;
					else if (direction == Direction.OUTGOING())
						useDirection = direction;
					else
						useDirection = lane.direction;
				}

				// Marks are breadth wide and gap apart. offet slides them by up to gap, so
				// successive calls show them moving.
				int breadth = 4;
				int gap = 20;
				int offet = 0;
				if (incType == IncType.PEDESTRIAN()) {
					// offet=0..20, 10 sec
					int sep = (DateTime.UtcNow.Second * 1000 + DateTime.UtcNow.Millisecond) % 10000;
					// At 37.5 s past the minute, sep is 7500 and offet is 20*7500/10000 = 15.
					// Integer division keeps offet in 0..19.
					offet = gap * sep / 10000;
				} else if (incType == IncType.SLOWVEH()) {
					// offet=0..20, 3 sec
					int sep = (DateTime.UtcNow.Second * 1000 + DateTime.UtcNow.Millisecond) % 3000;
					offet = gap * sep / 3000;
				} else {
					// offset=0..20, 1 sec
					int sep = DateTime.UtcNow.Millisecond % 1000;
					offet = gap * sep / 1000;
				}

				float ratioX = 1.0f;
				float ratioY = 1.0f;
				// Without a positive mask size, the ratios stay 1 and mask pixels are drawn
				// unscaled.
				if (mask.@global.imgWidth > 0 && mask.@global.imgHeight > 0) {
					ratioX = 1.0f * srcWidth / mask.@global.imgWidth;
					ratioY = 1.0f * srcHeight / mask.@global.imgHeight;
				}

				// These directions walk forward from breadth+offet up to totalDistance; the others
				// walk backward from totalDistance-offet with a negative breadth. With
				// totalDistance 100 and offet 5, forward positions are 9, 29, 49, 69, 89 and
				// backward ones are 95, 75, 55, 35, 15.
				if (useDirection == Direction.OUTGOING() || useDirection == Direction.APPROACHING_INVERTED()) {
					for (int i = breadth + offet; i <= totalDistance; i += gap) {
						System.Drawing.Point[] points = ResizePoints(MaskHelper.GetRafterPointsFromSegments(geom, lane.segments, i, breadth), ratioX, ratioY);
						if (points != null && points.Length > 1) {
							for (int j = 1; j < points.Length; j++) {
								// Each mark is a polyline drawn at fixed thickness 8, independent
								// of osdIncidentThick. A result with fewer than two points draws
								// nothing.
								videoDbg.DrawLine(points[j - 1].X, points[j - 1].Y, points[j].X, points[j].Y, color, 8);
							}
						}
					}
				} else {
					for (int i = totalDistance - offet; i > breadth; i -= gap) {
						System.Drawing.Point[] points = ResizePoints(MaskHelper.GetRafterPointsFromSegments(geom, lane.segments, i, -breadth), ratioX, ratioY);
						if (points != null && points.Length > 1) {
							for (int j = 1; j < points.Length; j++) {
								videoDbg.DrawLine(points[j - 1].X, points[j - 1].Y, points[j].X, points[j].Y, color, 8);
							}
						}
					}
				}

				DisplayIncIcon(videoDbg, incType, srcWidth, srcHeight, osdIncidentLocation, incBitmaps);
			}
		}
	}

	/// <summary>
	/// Draws a pulsing circle centred on the incident point, sized from the lane width there, then
	/// the corner icon. Nothing is drawn without a mask or a matching lane.
	/// </summary>
	public static void ArrowIncStopToVideoDebug(CVideoDbg videoDbg, CT_Mask mask, float arrowXpc, float arrowYpc, IncType incType, int laneId, Color color, int srcWidth, int srcHeight, SettingUserGui.EOsdIncidentLocation osdIncidentLocation, List<BitmapName> incBitmaps) {
		int arrowX = (int)(srcWidth * arrowXpc / 100.0f);
		int arrowY = (int)(srcHeight * arrowYpc / 100.0f);
		int opacityX = arrowX;
		int opacityY = arrowY;
		// The lane width is looked up with the same point expressed in mask image pixels rather
		// than frame pixels.
		if (mask != null && mask.@global.imgWidth > 0 && mask.@global.imgHeight > 0) {
			opacityX = (int)(mask.@global.imgWidth * arrowXpc / 100.0f);
			opacityY = (int)(mask.@global.imgHeight * arrowYpc / 100.0f);
		}
		if (mask != null) {
			CT_Mask.CT_Lanes.CT_Lane lane =  mask.lanes.GetLaneById(laneId);
			if (lane != null) {
				int size = MaskHelper.GetLaneWidthForXY(lane.segments, opacityX, opacityY);
				// A negative width falls back to 20 percent of the frame width. Otherwise the
				// width is scaled to frame pixels by arrowX/opacityX and enlarged by 3/2. For
				// example, width 40 at mask x 320 and frame x 640 gives 3*40*640/(2*320) = 120.
				if (size < 0)
					// Default
				{
					size = 20 * srcWidth / 100;
				} else if (opacityX > 0) {
					size = 3 * size * arrowX / (2 * opacityX);   // Width = 3/2 LaneWidth
				} else {
					// At the left edge the ratio comes from the frame and mask widths.
					size = mask.@global.imgWidth > 0 ? 3 * size * srcWidth / (2 * mask.@global.imgWidth) : 3 * size / 2;
				}
				// The square of side size is centred on the point and may extend past the frame
				// edges.
				Rectangle r = new Rectangle(arrowX - size / 2, arrowY - size / 2, size, size);
				// The cycle lasts 2400 ms. Four growing circle images show at 0.6 opacity in 300
				// ms steps, then the largest fades to 0.4, 0.2 and 0.1. No circle is drawn in the
				// last 300 ms.
				int sep = (DateTime.UtcNow.Second * 1000 + DateTime.UtcNow.Millisecond) % 2400;
				if (sep < 300) {
					// SetImgOpacity returns a new bitmap that using disposes after drawing; the
					// bitmap taken from Bitmaps.Osd is not disposed here.
					using (Bitmap b = (Bitmap)SetImgOpacity(Bitmaps.Osd.GetBmpInc_Circle1_Style2(), 0.6f)) videoDbg.DrawBitmap(r, b);
				} else if (sep < 600) {
					using (Bitmap b = (Bitmap)SetImgOpacity(Bitmaps.Osd.GetBmpInc_Circle2_Style2(), 0.6f)) videoDbg.DrawBitmap(r, b);
				} else if (sep < 900) {
					using (Bitmap b = (Bitmap)SetImgOpacity(Bitmaps.Osd.GetBmpInc_Circle3_Style2(), 0.6f)) videoDbg.DrawBitmap(r, b);
				} else if (sep < 1200) {
					using (Bitmap b = (Bitmap)SetImgOpacity(Bitmaps.Osd.GetBmpInc_Circle4_Style2(), 0.6f)) videoDbg.DrawBitmap(r, b);
				} else if (sep < 1500) {
					using (Bitmap b = (Bitmap)SetImgOpacity(Bitmaps.Osd.GetBmpInc_Circle4_Style2(), 0.4f)) videoDbg.DrawBitmap(r, b);
				} else if (sep < 1800) {
					using (Bitmap b = (Bitmap)SetImgOpacity(Bitmaps.Osd.GetBmpInc_Circle4_Style2(), 0.2f)) videoDbg.DrawBitmap(r, b);
				} else if (sep < 2100) {
					using (Bitmap b = (Bitmap)SetImgOpacity(Bitmaps.Osd.GetBmpInc_Circle4_Style2(), 0.1f)) videoDbg.DrawBitmap(r, b);
				}
				DisplayIncIcon(videoDbg, incType, srcWidth, srcHeight, osdIncidentLocation, incBitmaps);
			}
		}
	}

	/// <summary>
	/// Places a 120-pixel square icon, or a 60-pixel one below 1280 frame width, in the chosen
	/// corner, PictoMargin from the edges. Any location other than Hide and the three named corners
	/// uses bottom-right. For example, TopRight on a 1920 width gives x = 1920-10-120 = 1790.
	/// </summary>
	public static void DisplayIncIcon(CVideoDbg videoDbg, IncType incType, int srcWidth, int srcHeight, SettingUserGui.EOsdIncidentLocation osdIncidentLocation, List<BitmapName> incBitmaps) {
		if (osdIncidentLocation != SettingUserGui.EOsdIncidentLocation.Hide) {
			int width = 120;
			int height = 120;
			Rectangle r;

			// vidéo < 1280 => icones 60
			if (srcWidth < 1280) {
				width /= 2;
				height /= 2;
			}

			if (osdIncidentLocation == SettingUserGui.EOsdIncidentLocation.TopLeft) {
				r = new Rectangle(PictoMargin, PictoMargin, width, height);
			} else if (osdIncidentLocation == SettingUserGui.EOsdIncidentLocation.TopRight) {
				r = new Rectangle(srcWidth - PictoMargin - width, PictoMargin, width, height);
			} else if (osdIncidentLocation == SettingUserGui.EOsdIncidentLocation.BottomLeft) {
				r = new Rectangle(PictoMargin, srcHeight - PictoMargin - height, width, height);
			} else {
				r = new Rectangle(srcWidth - PictoMargin - width, srcHeight - PictoMargin - height, width, height);
			}
			// A non-null incBitmaps list is the only source, and nothing is drawn when the lookup
			// returns null. Only a null list falls back to the built-in images.
			if (incBitmaps != null) {
				Bitmap? bmp = ImgNames.GetIncidentBitmapFromList(incBitmaps, incType);
				if (bmp != null) {
					videoDbg.DrawBitmap(r, bmp);
				}
			} else {
				// Fallback mapping from incident type to built-in icon: STOP_F and STOP_C share
				// the stop icon, and types outside this chain draw no icon.
				if (incType == IncType.STOP_F() || incType == IncType.STOP_C()) {
					videoDbg.DrawBitmap(r, Bitmaps.Osd.GetBmpInc_Stop());
				} else if (incType == IncType.STOP_F() || incType == IncType.DEBRIS()) {
					videoDbg.DrawBitmap(r, Bitmaps.Osd.GetBmpInc_Debris());
				} else if (incType == IncType.STOP_F() || incType == IncType.PEDESTRIAN()) {
					videoDbg.DrawBitmap(r, Bitmaps.Osd.GetBmpInc_Pedestrian());
				} else if (incType == IncType.STOP_F() || incType == IncType.WRONGWAY()) {
					videoDbg.DrawBitmap(r, Bitmaps.Osd.GetBmpInc_Wrongway());
				} else if (incType == IncType.STOP_F() || incType == IncType.SLOWVEH()) {
					videoDbg.DrawBitmap(r, Bitmaps.Osd.GetBmpInc_Slowvehicle());
				} else if (incType == IncType.STOP_F() || incType == IncType.SLOWDOWN()) {
					videoDbg.DrawBitmap(r, Bitmaps.Osd.GetBmpInc_Slowdown());
				} else if (incType == IncType.STOP_F() || incType == IncType.VISIBILITY()) {
					videoDbg.DrawBitmap(r, Bitmaps.Osd.GetBmpInc_Visibility());
				}

			}
		}
	}
	#endregion

	#region Private Methods
	/// <summary>
	/// Scales position and size by the ratios with truncation, adding one pixel to the width and
	/// height.
	/// </summary>
	private static Rectangle ReSizeRect(Rectangle r, float xRatio, float yRatio) {
		return new Rectangle((int)(r.X * xRatio), (int)(r.Y * yRatio), (int)(r.Width * xRatio) + 1, (int)(r.Height * yRatio) + 1);
	}

	/// <summary>
	/// Bounds are inclusive on every side, so a point exactly on Right or Bottom counts as inside.
	/// </summary>
	private static bool InRectange(System.Drawing.Point pt, Rectangle r) {
		try {
			return (pt.X >= r.Left && pt.X <= r.Right && pt.Y >= r.Top && pt.Y <= r.Bottom);
		} catch {
			return false;
		}
	}

	/// <summary>
	/// Copies the image into a new bitmap of the same size, scaling each pixel's alpha by imgOpac
	/// through the colour matrix's alpha entry. The input is left unchanged, and the caller owns
	/// the result and must dispose it.
	/// </summary>
	public static Image SetImgOpacity(Image imgPic, float imgOpac) {
		Bitmap bmpOut = new Bitmap(imgPic.Width, imgPic.Height);
		Graphics gfxOut = Graphics.FromImage(bmpOut);
		ColorMatrix clrMatrix = new ColorMatrix();
		clrMatrix.Matrix33 = imgOpac;
		ImageAttributes imgAttributes = new ImageAttributes();
		imgAttributes.SetColorMatrix(clrMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
		gfxOut.DrawImage(imgPic, new Rectangle(0, 0, bmpOut.Width, bmpOut.Height), 0, 0, imgPic.Width, imgPic.Height, GraphicsUnit.Pixel, imgAttributes);
		gfxOut.Dispose();
		return bmpOut;
	}

	/// <summary>
	/// Each visible button shows its disabled image when zoomNum has reached the limit on its side.
	/// It shows its hover image when the mouse is over it with the left button up, and its normal
	/// image otherwise.
	/// </summary>
	public static void ButtonsZoomNumToVideoDebug(CVideoDbg videoDbg, System.Drawing.Point mouseCoord, bool mouseLeftButton, bool buttonZoomNumMoinsVisible, bool buttonZoomNumPlusVisible, Rectangle rectZoomNumNeg, Rectangle rectZoomNumPos, int zoomNum, int zoomMin, int zoomMax) {
		if (buttonZoomNumMoinsVisible) {
			if (zoomNum != zoomMin) {
				if (InRectange(mouseCoord, rectZoomNumNeg) && !mouseLeftButton) {
					videoDbg.DrawBitmap(rectZoomNumNeg, Bitmaps.Ptz.GetBmpPtzZoomNumNegOver());
				} else {
					videoDbg.DrawBitmap(rectZoomNumNeg, Bitmaps.Ptz.GetBmpPtzZoomNumNegNormal());
				}
			} else {
				videoDbg.DrawBitmap(rectZoomNumNeg, Bitmaps.Ptz.GetBmpPtzZoomNumNegDisabled());
			}
		}
		if (buttonZoomNumPlusVisible) {
			if (zoomNum != zoomMax) {
				if (InRectange(mouseCoord, rectZoomNumPos) && !mouseLeftButton) {
					videoDbg.DrawBitmap(rectZoomNumPos, Bitmaps.Ptz.GetBmpPtzZoomNumPosOver());
				} else {
					videoDbg.DrawBitmap(rectZoomNumPos, Bitmaps.Ptz.GetBmpPtzZoomNumPosNormal());
				}
			} else {
				videoDbg.DrawBitmap(rectZoomNumPos, Bitmaps.Ptz.GetBmpPtzZoomNumPosDisabled());
			}
		}
	}
	#endregion

	/// <summary>
	/// Scales mask-space points to frame pixels with truncation. A null input returns null, which
	/// the caller skips.
	/// </summary>
	private static System.Drawing.Point[] ResizePoints(System.Drawing.Point[] pSrc, float ratioX, float ratioY) {
		if (pSrc == null)
			return null;

		System.Drawing.Point[] pDest = new System.Drawing.Point[pSrc.Length];
		for (int i = 0; i < pSrc.Length; i++) {
			pDest[i] = new System.Drawing.Point();
			pDest[i].X = (int)((float)pSrc[i].X * ratioX);
			pDest[i].Y = (int)((float)pSrc[i].Y * ratioY);
		}
		return pDest;
	}
}
