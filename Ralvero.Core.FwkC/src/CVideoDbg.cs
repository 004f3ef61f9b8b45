/*
 * Wraps a native video-debug recorder exported by VideoDbg.dll so managed callers can draw overlay
 * text, lines, rectangles, quadrilaterals and bitmaps into it. An instance either creates a new
 * recorder, optionally filtered by a list of index names, or reopens one from an object vector. It
 * keeps only the native handle in _pVideoDbg, and every draw and compare call passes that handle
 * through. The static helpers act on object vectors instead of an instance: they list their debug
 * indexes, render them onto a GDI+ surface and free them. Drawing works only between construction
 * and Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using Ralvero.Core.Types.Base;

namespace Ralvero.Core.FwkC
{
    public class CVideoDbg
    {
        /// <summary>
        /// Native recorder handle shared by every instance method; it is zero before creation and
        /// after Dispose.
        /// </summary>
        private nint _pVideoDbg = IntPtr.Zero;

        /// <summary>
        /// With a list, the names are packed into a fixed native structure before creation; with
        /// null, no filter is passed. Both paths register the same memory display mode at level 128
        /// named "Live".
        /// </summary>
        public CVideoDbg(List<string> checkedIndexList = null)
        {
            INDEX_LIST vVideoDebugIndex = new INDEX_LIST();
            if (checkedIndexList != null)
            {
                {
                    // Precondition: at most NB_INDEX_MAX (256) names, each at most INDEX_SIZE32
                    // (32) characters, or the writes below go past the flat array and throw from
                    // the constructor.
                    vVideoDebugIndex.nbIndex = checkedIndexList.Count;
                    for (int i = 0; i < checkedIndexList.Count; i++)
                    {
                        for (int j = 0; j < checkedIndexList[i].Length; j++)
                        {
                            // Entry i occupies slots i*32 to i*32+31, so the second name starts at
                            // slot 32.
                            vVideoDebugIndex.index[i * INDEX_SIZE32 + j] = checkedIndexList[i][j];
                        }
                        // Pads the rest of each 32-character slot with NULs, for example 29 NULs
                        // after "ABC".
                        for (int j = checkedIndexList[i].Length; j < INDEX_SIZE32; j++)
                        {
                            vVideoDebugIndex.index[i * INDEX_SIZE32 + j] = '\0';
                        }
                    }
                }

                // The struct uses the default Ansi layout, so each char marshals as one byte and
                // SizeOf gives 4 + 256*32 = 8196 bytes.
                nint vIndexListCsharp = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(INDEX_LIST)));
                Marshal.StructureToPtr(vVideoDebugIndex, vIndexListCsharp, false);
                _pVideoDbg = VDBG_CreateVideoDbg(vIndexListCsharp);
                VDBG_AddDisplayMode(_pVideoDbg, true, 128, "Live");
                // The unmanaged copy is released as soon as creation and mode registration return,
                // so it lives only for this constructor.
                Marshal.FreeHGlobal(vIndexListCsharp);
            }
            else
            {
                _pVideoDbg = VDBG_CreateVideoDbg(IntPtr.Zero);
                VDBG_AddDisplayMode(_pVideoDbg, true, 128, "Live");
            }
        }

        /// <summary>
        /// Attaches to an existing object vector and registers no display mode, unlike the other
        /// constructor.
        /// </summary>
        public CVideoDbg(nint pObjectVector) { _pVideoDbg = VDBG_OpenVideoDbg(pObjectVector); }

        /// <summary>
        /// The native API takes row then column, so y is passed before x. Any exception, including
        /// a failed DLL load, becomes false.
        /// </summary>
        public bool DrawText(int x, int y, string text, Color forColor, Color backColor, int fontSize, FontStyle fontStyle)
        {
            try { return VDBG_AddStringEx(_pVideoDbg, text, y, x, ColorToRgb(forColor), ColorToRgb(backColor), fontSize, fontStyle, 0) != 0; }
            catch { return false; }
        }

        /// <summary>
        /// The integers are cast straight to uint and skip ColorToRgb, so callers must pass the
        /// packed blue-green-red layout themselves.
        /// </summary>
        public bool DrawText(int x, int y, string text, int forColor, int backColor, int fontSize, FontStyle fontStyle)
        {
            try { return VDBG_AddStringEx(_pVideoDbg, text, y, x, (uint)forColor, (uint)backColor, fontSize, fontStyle, 0) != 0; }
            catch { return false; }
        }

        /// <summary>
        /// Coordinates are swapped to row/column order, the same as in the Point overload below.
        /// </summary>
        public bool DrawLine(int x1, int y1, int x2, int y2, Color forColor, int thickness)
        {
            try { return VDBG_AddLineEx(_pVideoDbg, y1, x1, y2, x2, ColorToRgb(forColor), thickness) != 0; }
            catch { return false; }
        }

        public bool DrawLine(Point p1, Point p2, Color forColor, int thickness)
        {
            try { return VDBG_AddLineEx(_pVideoDbg, p1.Y, p1.X, p2.Y, p2.X, ColorToRgb(forColor), thickness) != 0; }
            catch { return false; }
        }

        /// <summary>
        /// Rectangle.Bottom and Right are exclusive edges. Rectangle(10, 20, 30, 40) sends top 20,
        /// left 10, bottom 60, right 40.
        /// </summary>
        public bool DrawRect(Rectangle rect, Color forColor, Color backColor)
        {
            try { return VDBG_AddRectangleEx(_pVideoDbg, rect.Top, rect.Left, rect.Bottom, rect.Right, ColorToRgb(forColor), ColorToRgb(backColor)) != 0; }
            catch { return false; }
        }

        /// <summary>
        /// Only the first four points are sent and any extra points are ignored. Fewer than four,
        /// or null, returns false without a native call.
        /// </summary>
        public bool DrawPolygon4(List<Point> points, Color forColor, Color backColor)
        {
            try
            {
                if (points == null || points.Count < 4)
                    return false;
                // Like the other draw calls, colors are converted through ColorToRgb.
                return VDBG_AddPolygone(_pVideoDbg, points[0].Y, points[0].X, points[1].Y, points[1].X, points[2].Y, points[2].X, points[3].Y, points[3].X, ColorToRgb(forColor), ColorToRgb(backColor)) != 0;
            }
            catch { return false; }
        }

        public bool DrawPolygon4(Point[] points, Color forColor, Color backColor)
        {
            try
            {
                if (points == null || points.Length < 4)
                    return false;
                return VDBG_AddPolygone(_pVideoDbg, points[0].Y, points[0].X, points[1].Y, points[1].X, points[2].Y, points[2].X, points[3].Y, points[3].X, ColorToRgb(forColor), ColorToRgb(backColor)) != 0;
            }
            catch { return false; }
        }

        /// <summary>
        /// Scales the source to the destination size first. A zero or negative width or height
        /// makes the Bitmap constructor throw, and the outer catch turns that into false.
        /// </summary>
        public bool DrawBitmap(Rectangle destRect, Bitmap bmp)
        {
            try
            {
                using Bitmap vBitmapOrg = new Bitmap(bmp, destRect.Width, destRect.Height);

                // Locking as 32bppArgb makes the 32 bits-per-pixel argument below match whatever
                // the source format was.
                var vBmpData = vBitmapOrg.LockBits(new Rectangle(0, 0, vBitmapOrg.Width, vBitmapOrg.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                var vAddr = vBmpData.Scan0;

                bool vRes;
                // The stride is passed so the native side can step over any row padding. Placement
                // is row Y, column X at zoom 1.
                try { vRes = (VDBG_AddBitmapEx(_pVideoDbg, vAddr, vBitmapOrg.Height, vBitmapOrg.Width, 32, vBmpData.Stride, destRect.Y, destRect.X, 1) != 0); }
                // The unlock runs even if AddBitmapEx throws. The scaled bitmap is disposed on
                // every path.
                finally { vBitmapOrg.UnlockBits(vBmpData); }
                return vRes;
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns an object for the recorder at level 255, or zero on any exception.
        /// </summary>
        public nint GetObjet() { try { return VDBG_GetObjet(_pVideoDbg, 255); } catch { return IntPtr.Zero; } } 
        /// <summary>
        /// Renders debug indexes of an object vector onto a Graphics surface. A null list renders
        /// "ALL". An empty list draws nothing and returns true.
        /// </summary>
        public static bool Display(nint pObjetVector, Graphics g, int reduction, List<string> debugIndex, int imgWidth = 0, int imgHeight = 0)
        {
            bool vRes = true;
            // While the HDC is held the Graphics object must not be used. The catch below swallows
            // failures so the ReleaseHdc after it is always reached.
            var vHdc = g.GetHdc();

            try
            {
                // Both image dimensions must be positive to use the explicit-size call; otherwise
                // the reduction factor is used and the dimensions are ignored.
                if (imgWidth > 0 && imgHeight > 0)
                {
                    if (debugIndex == null)
                        vRes = (VDBG_DisplayToHDCEx(pObjetVector, vHdc, "ALL", imgWidth, imgHeight) == 1);
                    else
                    {
                        // Each index is drawn in turn, but vRes is overwritten each time, so the
                        // result reflects only the last index.
                        foreach (var index in debugIndex)
                            vRes = (VDBG_DisplayToHDCEx(pObjetVector, vHdc, index, imgWidth, imgHeight) == 1);
                    }
                }
                else
                {
                    if (debugIndex == null)
                        vRes = (VDBG_DisplayToHDC(pObjetVector, vHdc, "ALL", reduction) == 1);
                    else
                    {
                        foreach (var index in debugIndex)
                            vRes = (VDBG_DisplayToHDC(pObjetVector, vHdc, index, reduction) == 1);
                    }
                }
            }
            catch { vRes = false; }

            g.ReleaseHdc();

            return vRes;
        }

        public static bool FreeObjet(IntPtr pObjet) { try { return VDBG_FreeObjet(pObjet) != 0; } catch { return false; } }  

        /// <summary>
        /// Clears the handle after closing, so a second call does nothing.
        /// </summary>
        public void Dispose() { if (_pVideoDbg != IntPtr.Zero) { VDBG_CloseVideoDbg(_pVideoDbg); _pVideoDbg = IntPtr.Zero; } }
        
        /// <summary>
        /// Compares at level 255 and treats any positive native result as a match. A null argument
        /// throws inside the try and yields false.
        /// </summary>
        public bool Compare(CVideoDbg videoDbg) { try { return VDBG_CompareVideoDebugBuffer(_pVideoDbg, videoDbg.PVideoDbg, 255) > 0; } catch { return false; } }
        
        /// <summary>
        /// Exposes the raw native handle, which is zero after Dispose.
        /// </summary>
        public nint PVideoDbg { get => _pVideoDbg; }

        public static List<string> GetDebugIndex(nint pObjectVector)
        {
            try
            {
                // Capacity and the size passed to the native call are both 64 * 1024 = 65536
                // characters.
                StringBuilder vIndexList = new StringBuilder(64 * 1024);

                // The native call fills a ';'-separated string. A non-positive return, or any
                // exception, yields null rather than an empty list.
                if (VDBG_GetIndexListEx(pObjectVector, vIndexList, 64 * 1024) > 0)
                    return ListTools.StringListFromString(vIndexList.ToString(), ';');
                else
                    return null;
            }
            catch { return null; }
        }

        

        #region PRIVATE
        #region PINVOKE
        #region DLL CPP
        const int NB_INDEX_MAX = 256;
        const int INDEX_SIZE32 = 32;

        /// <summary>
        /// Sequential layout matches the native structure: a 4-byte count followed by a flat 256 x
        /// 32 character block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class INDEX_LIST
        {
            [MarshalAs(UnmanagedType.I4)]
            public int nbIndex;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NB_INDEX_MAX * INDEX_SIZE32)]
            public char[] index = new char[NB_INDEX_MAX * INDEX_SIZE32];
        }

        /// <summary>
        /// Values are passed to the native text call as plain integers, so they must match the
        /// native font style codes.
        /// </summary>
        public enum FontStyle
        {
            Normal = 0,
            Italic = 1,
            Bold = 2
        }

        /// <summary>
        /// Debug levels of the native readers: inspection levels sit above the general debug level.
        /// </summary>
        public enum TypeLevelDbg
        {
            DBG_GEN_DEBUG_ALL = 1,
            DBG_INSPECT_ALL = 2
        }
        #endregion

        #region INIT/CLOSE
        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern nint VDBG_CreateVideoDbg(nint pCheckedIndexList);

        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern nint VDBG_OpenVideoDbg(nint pObjectVector);

        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int VDBG_CloseVideoDbg(nint pVideoDbg);

        /// <summary>
        /// bool marshals by default as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int VDBG_AddDisplayMode(nint pVideoDbg, bool memory, int level, string memoryIndex);
        #endregion

        #region DRAW

        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int VDBG_AddPixel(nint pVideoDbg, int lig, int col, byte coul, int zoom);

        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int VDBG_AddLine(nint pVideoDbg, int lig1, int col1, int lig2, int col2, byte coul, int zoom);

        /// <summary>
        /// In these signatures lig/col are row/column, the reverse of the x/y order used by the
        /// public wrappers.
        /// </summary>
        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int VDBG_AddLineEx(nint pVideoDbg, int lig1, int col1, int lig2, int col2, uint coul, int epaisseur);

        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int VDBG_AddStringEx(nint pVideoDbg, string str, int lig, int col, uint color, uint backColor, int fontSize, FontStyle fontStyle, int underlined);

        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int VDBG_AddString(nint pVideoDbg, string str, int lig, int col, int coul, int coulF, int zoom);

        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int VDBG_AddInteger(nint pVideoDbg, int value, int lig, int col, int coul, int coulF, int zoom);

        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int VDBG_AddBitmapEx(nint pVideoDbg, nint pBitmapBits, int nbLig, int nbCol, int nbBitsParPixel, int stride, int ligAff, int colAff, int zoom);

        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int VDBG_AddRectangleEx(nint pVideoDbg, int lig1, int col1, int lig2, int col2, uint coul, uint coulF);

        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int VDBG_AddPolygone(nint pVideoDbg, int lig1, int col1, int lig2, int col2, int lig3, int col3, int lig4, int col4, uint coul, uint coulF);
        #endregion

        #region COMPARE
        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int VDBG_CompareVideoDebugBuffer(nint pVideoDbg, nint pVideoDbgToCompare, int leveldbg);
        #endregion

        #region DISPLAY
        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern nint VDBG_GetObjet(nint pVideoDbg, int level);

        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int VDBG_FreeObjet(nint pObjet);

        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int VDBG_DisplayToHDC(nint pObjetVector, nint hMemDC, string index, int reduction);

        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int VDBG_DisplayToHDCEx(nint pObjetVector, nint hMemDC, string index, int nbLigImage, int nbColImage);

        /// <summary>
        /// The StringBuilder is marshaled as a writable ANSI buffer, and size tells the native side
        /// its capacity.
        /// </summary>
        [DllImport("VideoDbg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int VDBG_GetIndexListEx(nint pObjetVector, StringBuilder indexList, int size);

        #endregion
 
        #endregion
        #endregion
        #region PRIVATE



        /// <summary>
        /// Convert a Color structure in a uint RGB compatible to VideoDbg DLL
        /// </summary>
        private static uint ColorToRgb(Color color)
        {
            // Any fully transparent color maps to 0, whatever its RGB channels.
            if (color.A == 0)
                return 0u;
            // Packs red into the low byte and blue into the high byte: Color.Red (255,0,0) becomes
            // 0x0000FF.
            uint res = (uint)(((uint)color.B << 16) | ((uint)color.G << 8) | (uint)color.R);
            // Opaque black would also pack to 0 and collide with the transparent value, so it is
            // nudged to 0x010101.
            if (res == 0)
                return 0x010101u;
            else
                return res;
        }

        #endregion
    }
}
