/*
 * Wraps a native recorded-video file library through P/Invoke. Each instance keeps one native
 * handle, and every instance method passes it on until Dispose closes it. The constructors open a
 * file by name or from a memory handle, turn each stored incident into an IncidentFileRec, and
 * read the length and first/last valid image numbers. They then seek to the first valid image and
 * record its time as startDateTime. After that, callers can seek by image number or time, play
 * into a window, pull JPEG or RGB frames, or draw frames and debug overlays into a device context.
 * Static helpers work from a file name alone, and a native result of 0 is treated as failure
 * throughout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using Ralvero.Core.Types;
using static Ralvero.Core.Types.Aid;
using static Ralvero.Core.Types.Aid.BoundingBox;
using Marshal = System.Runtime.InteropServices.Marshal;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;
using Ralvero.Core.Types.Mask;
using BoundingBox = Ralvero.Core.Types.BoundingBox;

namespace Ralvero.Core.FwkC
{
    /// <summary>
    /// One instance owns one native handle. The public fields are filled by the constructor and
    /// refreshed only by ReLoad, so they describe the file as of the last of those calls.
    /// </summary>
    public class CFileRecDSW
    {
        /// <summary>
        /// Named speed presets, on a scale where 10 is labelled normal. PlayHwnd passes its
        /// playSpeed argument straight to the native player without checking it against these.
        /// </summary>
        public const int PlaySpeedSlow = 2;
        public const int PlaySpeedNormal = 10;
        public const int PlaySpeedMax = 320;

        /// <summary>
        /// Native handle returned by FILERECDS_W_Open or FILERECDS_W_OpenEx. A zero handle makes
        /// the constructor throw, so any constructed instance holds a non-zero one until Dispose
        /// closes it.
        /// </summary>
        private IntPtr _hFileRec;
        //  reference images for debug
        private IntPtr _pObjetDebugRefImage;
        private IntPtr _pObjetDebugRefWindow;
        /// <summary>
        /// Raw length in seconds as reported by the native call, or -1 when that call fails.
        /// Callers read it through fileLengthSec, which adjusts it.
        /// </summary>
        private int _fileLengthSec;
        /// <summary>
        /// Image count from the native length query, or -1 when the query fails. Set at
        /// construction and again by ReLoad.
        /// </summary>
        public int fileLengthIm;
        /// <summary>
        /// Time of the image at firstImageValid, read right after the constructor seeks there.
        /// GotoImageByTime uses it as the earliest time it will request.
        /// </summary>
        public DateTime startDateTime;
        /// <summary>
        /// Total image count from the native query, or -1 on failure. It is kept apart from
        /// fileLengthIm because it comes from a different native call.
        /// </summary>
        public int totalFileLengthIm;
        /// <summary>
        /// First and last valid image numbers. Both become -1 together when the native query fails,
        /// and the constructor still seeks to firstImageValid in that case.
        /// </summary>
        public int firstImageValid;
        public int lastImageValid;
        /// <summary>
        /// Set only by OpenFileRec, and only when the native XML mask text is non-empty. Otherwise
        /// it stays null, which includes every instance built from a memory handle.
        /// </summary>
        public CT_Mask mask;
        /// <summary>
        /// Incidents in native index order, 0 to count-1. GetIncident returns null when a record
        /// cannot be read, and that null is still added, so entries can be null.
        /// </summary>
        public List<IncidentFileRec> incidentList;

        // ===========================================================================
        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FILERECDS_W_Open(string fileName, int levelDbg);

        /// <summary>
        /// Opens from an existing native memory object instead of a file path; used by the IntPtr
        /// constructor.
        /// </summary>
        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FILERECDS_W_OpenEx(IntPtr hFileRecMem, int levelDbg);

        /// <summary>
        /// Re-reads the file behind an already open handle; ReLoad calls it before refreshing the
        /// length fields.
        /// </summary>
        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_ReOpen(IntPtr hFileRec);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_Close(IntPtr hFileRec);

        /// <summary>
        /// Returns two counts; only the first, nbIncidents, drives the incident loop in the
        /// constructors.
        /// </summary>
        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_FileGetNbrIncidents(IntPtr hFileRec, out int nbIncidents, out int nbIncidentsReels);
        
        /// <summary>
        /// Fills a state flag that the complete property compares against 1.
        /// </summary>
        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_GetFileState(IntPtr hFileRec, out int openForWrite);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_IsInvalidImagePositionRequested(IntPtr hFileRec, out bool isRequested, out int invalidPosition);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_IsInvalidImageTimeRequested(IntPtr hFileRec, out bool isRequested, IntPtr invalidTime);

        /// <summary>
        /// The three time arguments and pBoundingBoxes are caller-allocated buffers that the native
        /// side fills. GetIncident allocates and frees them around each call.
        /// </summary>
        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_FileGetIncidentsEx4(IntPtr hFileRec, int numberIncident,
                                                                  out int idCamera, out int idVoie, out int typeIncid,
                                                                  out byte enCours, out int incFilter,
                                                                  IntPtr dateTimeStartEvt, IntPtr dateTimeStartInc,
                                                                  IntPtr dateTimeStopInc,
                                                                  out int ligCroix, out int colCroix,
                                                                  out int imgHeight, out int imgWidth,
                                                                  StringBuilder tag, IntPtr pBoundingBoxes);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_FileSetIncidentsEx4(IntPtr hFileRec, int numberIncident,
                                                 int idCamera, int idVoie, int typeIncid,
                                                 Byte enCours, int incFilter,
                                                 IntPtr dateTimeStartEvt,
                                                 IntPtr dateTimeStartInc,
                                                 IntPtr dateTimeStopInc,
                                                 int ligCroix, int colCroix,
                                                 int imgHeight, int imgWidth,
                                                 string tag, IntPtr pBoundingBoxes);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_GetCameraName(IntPtr hFileRec, StringBuilder cameraName);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_GetXmlMask(IntPtr hFileRec, StringBuilder xmlMask);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_GetFileLengthInSeconds(IntPtr hFileRec, out int nbSeconds);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_GetFileLengthInImages(IntPtr hFileRec, out int nbImages);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_GetTotalFileLengthInImages(IntPtr hFileRec, out int totalNbImages);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_GetFirstAndLastImageNumber(IntPtr hFileRec, out int firstImage, out int lastImage);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_GotoImage(IntPtr hFileRec, int position);

        /// <summary>
        /// Takes a pointer to a native time structure built by ApiTypes.DateTimeToCT_Time;
        /// GotoImageByTime frees it after the call.
        /// </summary>
        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_GotoImageByTime(IntPtr hFileRec, IntPtr pCitiTime);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_GetCurrentImage(IntPtr hFileRec, out int currentImage);

        /// <summary>
        /// createJpegImage is an int flag; PlayHwnd maps its bool to 1 or 0.
        /// </summary>
        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_PlayEx(IntPtr hFileRec, IntPtr hDc, int sizeX, int sizeY, int playSpeed, int createJpegImage);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_GetCurrentDateTime(IntPtr hFileRec, IntPtr dateTimeStartInc);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_Play(IntPtr hFileRec, IntPtr hWnd, int sizeX, int sizeY);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_GetImageSize(IntPtr hFileRec, out int sizeX, out int sizeY);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_GetImageSizeAndCodecName(IntPtr hFileRec, out int sizeX, out int sizeY, StringBuilder strCodec);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_SetHWndParams(IntPtr hFileRec, IntPtr hWnd, int hWndWidth, int hWndHeight);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_SetHWndParamsEx1(IntPtr hFileRec, IntPtr hWnd, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_SetHWndParamsEx2(IntPtr hFileRec, IntPtr hWnd, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight,
                                                               int pipX, int pipY, int pipWidth, int pipHeight, IntPtr hWndPip);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_DisplayNewImage(IntPtr hFileRec, IntPtr hDC, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_DisplayLastImage(IntPtr hFileRec, IntPtr hDC, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_DisplayOverlay(IntPtr hFileRec, IntPtr pObjetDebugRefImage, IntPtr pObjetDebugRefWindow);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_DisplayOverlayEx(IntPtr hFileRec, IntPtr pVideoDebugRefImage, IntPtr pVideoDebugRefWindow, int level);

        /// <summary>
        /// Returns a native image object or zero; GetNewJpegImage frees the object once its bytes
        /// are copied.
        /// </summary>
        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FILERECDS_W_GetNewJpegImage(IntPtr hFilerec);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FILERECDS_W_GetNewRgbImage(IntPtr hFilerec,int timeOutMs);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_Pause(IntPtr hFileRec);

        /// <summary>
        /// Both file-name calls work without an open handle and back the static GetFirstImage and
        /// GetIncidentImage helpers.
        /// </summary>
        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FILERECDS_W_FileGetDecompressedImage(string fileName);

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr FILERECDS_W_FileGetIncidentImage(string fileName);

        // ============================================= mode debug

        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_GetIndexListDebug(IntPtr hFilerec, StringBuilder indexList, int size);

        /// <summary>
        /// Receives the index list joined into one string by SetDebugIndex.
        /// </summary>
        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_SetSelectedIndexListDebug(IntPtr hFilerec, string indexList);

        /// <summary>
        /// Fills freq with the renderer frequency; Fps reports -1 when this returns 0.
        /// </summary>
        [DllImport("FileRecDs.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int FILERECDS_W_GetRendererFrequency_1Sec(IntPtr hFilerec, out float freq);

        // ==============================
        public static int ExtractCameraIdFromFileName(string fileName)
        {
            // Takes the characters between index 1 and the first underscore as the camera id. For
            // a name shaped like X12_..., index 3 holds the underscore and Substring(1, 2) gives
            // 12.
            try
            {
                // With no underscore, i is -1 and Substring(1, -2) throws; with an underscore at
                // index 0 the length is -1. Both land in the catch and return -1, as does
                // non-numeric text.
                int i = fileName.IndexOf('_');
                return Int32.Parse(fileName.Substring(1, i - 1));
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Reads the third underscore-separated field as digit pairs day, month and a four-digit
        /// year, and the fourth field as hour, minute and second pairs. Any failure yields the same
        /// fixed fallback date.
        /// </summary>
        public static DateTime ExtractDateTimeFromFileName(string fileName)
        {
            try
            {
                string[] str = fileName.Split('_');
                // Fewer than five fields returns the fallback without parsing. Fields that are too
                // short throw IndexOutOfRangeException, and an impossible date throws in the
                // DateTime constructor, so both reach the catch below.
                if (str.Length < 5) return new DateTime(1997, 8, 1, 0, 0, 0);
                int day = Int32.Parse(str[2][0].ToString() + str[2][1]);
                int month = Int32.Parse(str[2][2].ToString() + str[2][3]);
                int year = Int32.Parse(str[2][4].ToString() + str[2][5] + str[2][6] + str[2][7]);
                int hour = Int32.Parse(str[3][0].ToString() + str[3][1]);
                int minute = Int32.Parse(str[3][2].ToString() + str[3][3]);
                int second = Int32.Parse(str[3][4].ToString() + str[3][5]);
                return new DateTime(year, month, day, hour, minute, second);
            }
            catch
            {
                return new DateTime(1997, 8, 1, 0, 0, 0);
            }
        }

        /// <summary>
        /// Decodes the incident image stored in a file, without opening a handle, and returns a
        /// managed Bitmap that owns its own pixels, or null on any failure.
        /// </summary>
        public static System.Drawing.Bitmap GetIncidentImage(string fileName)
        {
            IntPtr pObjet = IntPtr.Zero;
            try
            {
                // Exceptions from the native call, such as a missing DLL, are swallowed so that
                // they reach the same null return as a zero result.
                pObjet = CFileRecDSW.FILERECDS_W_FileGetIncidentImage(fileName);
            }
            catch
            {
            }

            if (pObjet == IntPtr.Zero)
            {
                return null;
            }

            // The native object is converted to RGB, and the source object is freed as soon as the
            // conversion returns, whether or not it succeeded.
            IntPtr pImgC16 = CImage.CT_ConvertImageToRGB(pObjet);

            CImage.CT_FreeObjet(out pObjet);

            if (pImgC16 == IntPtr.Zero)
            {
                return null;
            }

            IntPtr imgDd = CImage.CT_GetImageBits(pImgC16);
            int cxImg = CImage.CT_GetImageWidth(pImgC16);
            int cyImg = CImage.CT_GetImageHeigth(pImgC16);
            int sizeImg = CImage.CT_GetImageSize(pImgC16);
            CImage.CT_GetImageReduction(pImgC16);
            CImage.CT_GetImageBytesPerPixel(pImgC16);

            try
            {
                // This Bitmap wraps the native RGB bits directly, with a stride of three bytes per
                // pixel times the width, so it is only valid while pImgC16 is alive.
                Bitmap bitmapDb = new Bitmap(cxImg, cyImg, 3 * cxImg, System.Drawing.Imaging.PixelFormat.Format24bppRgb, imgDd);
                // Copying into a second Bitmap gives it managed pixel memory. This is why the
                // native image can be freed next and the copy still returned.
                Bitmap bitmapCpy = new Bitmap(bitmapDb);

                // Freed only after the copy exists. Freeing earlier would leave bitmapDb pointing
                // at released memory during the copy.
                CImage.CT_FreeObjet(out pImgC16);

                bitmapDb.Dispose();

                return bitmapCpy;
            }
            catch
            {
                // The native RGB image is freed on the error path too, so neither branch leaves it
                // allocated.
                CImage.CT_FreeObjet(out pImgC16);
                return null;
            }
        }

        /// <summary>
        /// Same decode path as GetIncidentImage, but for the first decompressed image of the file,
        /// and it also reports the image's reduction factor.
        /// </summary>
        public static System.Drawing.Bitmap GetFirstImage(string fileName, out int reduction)
        {
            // The reduction stays 1 whenever the method returns null before reading it from the
            // image.
            reduction = 1;
            IntPtr pObjet = IntPtr.Zero;
            try
            {
                pObjet = CFileRecDSW.FILERECDS_W_FileGetDecompressedImage(fileName);
            }
            catch
            {
            }

            if (pObjet == IntPtr.Zero)
            {
                return null;
            }

            // conversion en image de type RGB
            IntPtr pImgC16 = CImage.CT_ConvertImageToRGB(pObjet);

            CImage.CT_FreeObjet(out pObjet);

            if (pImgC16 == IntPtr.Zero)
            {
                return null;
            }

            IntPtr imgDd = CImage.CT_GetImageBits(pImgC16);
            int cxImg = CImage.CT_GetImageWidth(pImgC16);
            int cyImg = CImage.CT_GetImageHeigth(pImgC16);
            int sizeImg = CImage.CT_GetImageSize(pImgC16);
            reduction = CImage.CT_GetImageReduction(pImgC16);
            CImage.CT_GetImageBytesPerPixel(pImgC16);

            try
            {
                Bitmap bitmapDb = new Bitmap(cxImg, cyImg, 3 * cxImg, System.Drawing.Imaging.PixelFormat.Format24bppRgb, imgDd);
                Bitmap bitmapCpy = new Bitmap(bitmapDb);
                CImage.CT_FreeObjet(out pImgC16);
                bitmapDb.Dispose();
                return bitmapCpy;
            }
            catch
            {
                CImage.CT_FreeObjet(out pImgC16);
                return null;
            }
        }

        /// <summary>
        /// Convenience overload that discards the reduction reported by GetFirstImage.
        /// </summary>
        public static System.Drawing.Bitmap GetFirstImageEx(string fileName)
        {
            int reduction = 1;
            return CFileRecDSW.GetFirstImage(fileName, out reduction);
        }

        /// <summary>
        /// Reports the native second count plus one, so a stored 59 reads as 60. A stored 0 stays
        /// 0, and a failed read of -1 also gives 0.
        /// </summary>
        public int fileLengthSec
        {
            get
            {
                if (_fileLengthSec == 0)
                {
                    return 0;
                }
                return (_fileLengthSec + 1);
            }
        }

        /// <summary>
        /// Renderer frequency over one second, or -1 when the native call returns 0 or throws.
        /// </summary>
        public float Fps
        {
            get
            {
                float f = -1f;
                try
                {
                    if (0 == CFileRecDSW.FILERECDS_W_GetRendererFrequency_1Sec(_hFileRec, out f))
                        f = -1f;
                }
                catch { }
                return f;
            }
        }
        /// <summary>
        /// Opens with debug level 0 and no debug index list.
        /// </summary>
        public CFileRecDSW(string fileName)
        {
            OpenFileRec(fileName, 0, null);
        }

        public CFileRecDSW(string fileName, int levelDbg, List<string> debugIndex)
        {
            OpenFileRec(fileName, levelDbg, debugIndex);
        }

        /// <summary>
        /// The order matters: the handle is opened, incidents are read, then the lengths and
        /// bounds, and only then does the code seek to the first valid image. The seek must come
        /// before GetCurrentDateTime, so that startDateTime is the time of that image.
        /// </summary>
        private void OpenFileRec(string fileName, int levelDbg, List<string> debugIndex)
        {
            // Any level at or above DBG_INSPECT_ALL is lowered to DBG_GEN_DEBUG_ALL before it
            // reaches the native open.
            if (levelDbg >= (int)CVideoDbg.TypeLevelDbg.DBG_INSPECT_ALL)
            {
                levelDbg = (int)CVideoDbg.TypeLevelDbg.DBG_GEN_DEBUG_ALL;
            }
            _hFileRec = CFileRecDSW.FILERECDS_W_Open(fileName, levelDbg);

            // A zero handle aborts construction, so no instance exists with an unopened file.
            if (_hFileRec == IntPtr.Zero)
            {
                throw new Exception("Unable to open file : " + fileName);
            }

            int nbIncidents, nbIncidentsReels = 0;
            // A failed count query also aborts construction, after the handle has already been
            // opened.
            if (FILERECDS_W_FileGetNbrIncidents(_hFileRec, out nbIncidents, out nbIncidentsReels) == 0)
            {
                throw new Exception("error FILEREC_DS_FileGetNbrIncidents() == 0");
            }
            this.incidentList = new List<IncidentFileRec>();
            for (int i = 0; i < nbIncidents; i++)
            {
                // A null result from GetIncident is still added, so incidentList keeps one slot
                // per native index.
                IncidentFileRec inc = GetIncident(i);
                try
                {
                    incidentList.Add(inc);
                }
                catch
                {
                    ;
                }
            }
            // A 65536-character buffer receives the mask XML. The mask is parsed only when the
            // native call reports success and the text is non-empty.
            StringBuilder rStr = new StringBuilder(65536);
            if (FILERECDS_W_GetXmlMask(_hFileRec, rStr) > 0 && rStr.ToString().Length > 0)
            {
                this.mask = new CT_Mask(-1, rStr.ToString());
            }
            // Each length query falls back to -1 on its own, so one failed query does not affect
            // the others.
            if (CFileRecDSW.FILERECDS_W_GetFileLengthInImages(_hFileRec, out fileLengthIm) == 0)
            {
                fileLengthIm = -1;
            }
            if (CFileRecDSW.FILERECDS_W_GetFileLengthInSeconds(_hFileRec, out _fileLengthSec) == 0)
            {
                _fileLengthSec = -1;
            }
            if (CFileRecDSW.FILERECDS_W_GetTotalFileLengthInImages(_hFileRec, out totalFileLengthIm) == 0)
            {
                totalFileLengthIm = -1;
            }
            if (CFileRecDSW.FILERECDS_W_GetFirstAndLastImageNumber(_hFileRec, out firstImageValid, out lastImageValid) == 0)
            {
                firstImageValid = -1;
                lastImageValid = -1;
            }
            // Positions playback at the first valid image, which may be -1 after a failed bounds
            // query; the return value is not checked.
            CFileRecDSW.FILERECDS_W_GotoImage(_hFileRec, firstImageValid);
            startDateTime = this.GetCurrentDateTime();

            // A debug index list, when given, is applied last, once the handle and position are
            // set.
            if (debugIndex != null)
            {
                this.SetDebugIndex(debugIndex);
            }
        }

        /// <summary>
        /// Opens from a native memory object and repeats the steps of OpenFileRec, except that
        /// levelDbg is passed through unclamped and no XML mask is read.
        /// </summary>
        public CFileRecDSW(IntPtr fileRecMem, int levelDbg, List<string> debugIndex)
        {
            _hFileRec = CFileRecDSW.FILERECDS_W_OpenEx(fileRecMem, levelDbg);
            if (_hFileRec == IntPtr.Zero)
            {
                throw new Exception("FILEREC_DS_OpenEx FAILED!");
            }

            int nbIncidents, nbIncidentsReels = 0;
            if (FILERECDS_W_FileGetNbrIncidents(_hFileRec, out nbIncidents, out nbIncidentsReels) == 0)
            {
                throw new Exception("error FILEREC_DS_FileGetNbrIncidents() == 0");
            }
            this.incidentList = new List<IncidentFileRec>();
            for (int i = 0; i < nbIncidents; i++)
            {
                IncidentFileRec inc = GetIncident(i);
                try
                {
                    incidentList.Add(inc);
                }
                catch
                {
                    ;
                }
            }
            if (CFileRecDSW.FILERECDS_W_GetFileLengthInImages(_hFileRec, out fileLengthIm) == 0)
            {
                fileLengthIm = -1;
            }
            if (CFileRecDSW.FILERECDS_W_GetFileLengthInSeconds(_hFileRec, out _fileLengthSec) == 0)
            {
                _fileLengthSec = -1;
            }
            if (CFileRecDSW.FILERECDS_W_GetTotalFileLengthInImages(_hFileRec, out totalFileLengthIm) == 0)
            {
                totalFileLengthIm = -1;
            }
            if (CFileRecDSW.FILERECDS_W_GetFirstAndLastImageNumber(_hFileRec, out firstImageValid, out lastImageValid) == 0)
            {
                firstImageValid = -1;
                lastImageValid = -1;
            }
            CFileRecDSW.FILERECDS_W_GotoImage(_hFileRec, firstImageValid);
            startDateTime = this.GetCurrentDateTime();
            if (debugIndex != null)
            {
                this.SetDebugIndex(debugIndex);
            }
        }

        /// <summary>
        /// Re-reads the open file and refreshes the length and bounds fields. incidentList, mask
        /// and startDateTime keep their values from construction. Returns false, leaving all fields
        /// unchanged, when the native reopen returns 0.
        /// </summary>
        public bool ReLoad()
        {
            if (0 == CFileRecDSW.FILERECDS_W_ReOpen(_hFileRec))
                return false;
            if (CFileRecDSW.FILERECDS_W_GetFileLengthInImages(_hFileRec, out fileLengthIm) == 0)
            {
                fileLengthIm = -1;
            }
            if (CFileRecDSW.FILERECDS_W_GetFileLengthInSeconds(_hFileRec, out _fileLengthSec) == 0)
            {
                _fileLengthSec = -1;
            }
            if (CFileRecDSW.FILERECDS_W_GetTotalFileLengthInImages(_hFileRec, out totalFileLengthIm) == 0)
            {
                totalFileLengthIm = -1;
            }
            if (CFileRecDSW.FILERECDS_W_GetFirstAndLastImageNumber(_hFileRec, out firstImageValid, out lastImageValid) == 0)
            {
                firstImageValid = -1;
                lastImageValid = -1;
            }
            return true;
        }

        /// <summary>
        /// Hands the target window and its size to the native renderer; the native result is not
        /// reported.
        /// </summary>
        public void SetHWnd(IntPtr hWnd, int sizeX, int sizeY)
        {
            CFileRecDSW.FILERECDS_W_SetHWndParams(_hFileRec, hWnd, sizeX, sizeY);
        }

        /// <summary>
        /// Also passes a source rectangle (srcX, srcY, srcWidth, srcHeight) that selects part of
        /// the image to draw.
        /// </summary>
        public void SetHWnd(IntPtr hWnd, int hWndWidth, int hWndHeight, int srcX, int srcY, int srcWidth, int srcHeight)
        {
            CFileRecDSW.FILERECDS_W_SetHWndParamsEx1(_hFileRec, hWnd, hWndWidth, hWndHeight, srcX, srcY, srcWidth, srcHeight);
        }

        /// <summary>
        /// Adds a picture-in-picture rectangle and its own window handle on top of the
        /// source-rectangle overload.
        /// </summary>
        public void SetHWnd(IntPtr hWnd, int hWndWidth, int hWndHeight, int srcX, int srcY, int srcWidth, int srcHeight,
                                                               int pipX, int pipY, int pipWidth, int pipHeight, IntPtr hWndPip)
        {
            CFileRecDSW.FILERECDS_W_SetHWndParamsEx2(_hFileRec, hWnd, hWndWidth, hWndHeight, srcX, srcY, srcWidth, srcHeight, pipX, pipY, pipWidth, pipHeight, hWndPip);
        }

        // ============================================= mode play

        public bool PlayHwnd(IntPtr hWnd, int width, int height)
        {
            // Always returns true; the native result is not checked.
            CFileRecDSW.FILERECDS_W_Play(_hFileRec, hWnd, width, height);
            return true;
        }

        public bool PlayHwnd(IntPtr hWnd, int width, int height, int playSpeed, bool createJpeg)
        {
            // The bool is turned into the int flag the native signature expects, 1 for true and 0
            // for false.
            if (createJpeg)
            {
                CFileRecDSW.FILERECDS_W_PlayEx(_hFileRec, hWnd, width, height, playSpeed, 1);
            }
            else
            {
                CFileRecDSW.FILERECDS_W_PlayEx(_hFileRec, hWnd, width, height, playSpeed, 0);
            }
            return true;
        }

        /// <summary>
        /// Always returns true whatever the native pause returns.
        /// </summary>
        public bool Pause()
        {
            CFileRecDSW.FILERECDS_W_Pause(_hFileRec);
            return true;
        }

        /// <summary>
        /// Closes the native handle and frees any debug overlay objects stored by ApplyOverlay. The
        /// handle field is not cleared, so the instance must not be used afterwards.
        /// </summary>
        public bool Dispose()
        {
            CFileRecDSW.FILERECDS_W_Close(_hFileRec);

            if (_pObjetDebugRefImage != IntPtr.Zero)
            {
                CVideoDbg.FreeObjet(_pObjetDebugRefImage);
            }
            if (_pObjetDebugRefWindow != IntPtr.Zero)
            {
                CVideoDbg.FreeObjet(_pObjetDebugRefWindow);
            }

            return true;
        }

        /// <summary>
        /// The name comes from the native call in up to 256 characters. It is decoded with
        /// Compression.CTBase64_To_UTF8, and the raw text is returned when decoding throws.
        /// </summary>
        public string GetCameraName()
        {
            try
            {
                StringBuilder rStr = new StringBuilder(256);
                // A native failure gives "?", while an exception from the native call itself gives
                // "" through the outer catch.
                if (CFileRecDSW.FILERECDS_W_GetCameraName(_hFileRec, rStr) == 0)
                {
                    return "?";
                }

                try
                {
                    return Compression.CTBase64_To_UTF8(rStr.ToString());
                }
                catch
                {
                    return rStr.ToString();
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// True only when the native seek returns non-zero; exceptions become false.
        /// </summary>
        public bool GotoImage(int position)
        {
            try
            {
                if (0 == CFileRecDSW.FILERECDS_W_GotoImage(_hFileRec, position))
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the native current image number, or -1 when the native query returns 0.
        /// </summary>
        public int GetCurrentImagePosition()
        {
            int currentImage;
            if (CFileRecDSW.FILERECDS_W_GetCurrentImage(_hFileRec, out currentImage) != 0)
            {
                return currentImage;
            }
            return -1;
        }

        /// <summary>
        /// True unless the native state flag reads exactly 1. When the native call throws, the flag
        /// stays 0 and the property reports true.
        /// </summary>
        public bool complete
        {
            get
            {
                int openForReadFlag = 0;
                try
                {
                    CFileRecDSW.FILERECDS_W_GetFileState(_hFileRec, out openForReadFlag);
                }
                catch { }
                return (openForReadFlag != 1);
            }
        }

        /// <summary>
        /// True only when the native call succeeds and sets isRequested. Otherwise invalidPosition
        /// keeps whatever value it holds at that point, starting from -1.
        /// </summary>
        public bool IsInvalidImagePositionRequested(out int invalidPosition)
        {
            bool isRequested = false;
            invalidPosition = -1;
            if (0 != CFileRecDSW.FILERECDS_W_IsInvalidImagePositionRequested(_hFileRec, out isRequested, out invalidPosition))
            {
                if (isRequested)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The time is read only when the native call succeeds and sets isRequested. In every other
        /// case the out value is DateTime.Now and the method returns false.
        /// </summary>
        public bool IsInvalidImageTimeRequested(out DateTime invalidImageTime)
        {
            bool isRequested = false;
            // A 28-byte unmanaged buffer receives the native time. It is freed on both return
            // paths below.
            IntPtr time = Marshal.AllocHGlobal(28);
            invalidImageTime = DateTime.Now;
            if (0 != CFileRecDSW.FILERECDS_W_IsInvalidImageTimeRequested(_hFileRec, out isRequested, time))
            {
                if (isRequested)
                {
                    invalidImageTime = ApiTypes.CT_TimeToDateTime(time);
                    Marshal.FreeHGlobal(time);
                    return true;
                }
            }
            Marshal.FreeHGlobal(time);
            return false;
        }


        /// <summary>
        /// Takes the next JPEG frame from the native player and copies its bytes into a managed
        /// CT_Image. Returns null when no frame is available or the object is not of type
        /// OBJET_IMG_WAVE.
        /// </summary>
        public CT_Image GetNewJpegImage()
        {
            IntPtr pObjet = CFileRecDSW.FILERECDS_W_GetNewJpegImage(_hFileRec);
            if (pObjet == IntPtr.Zero)
            {
                return null;
            }

            try
            {
                // Objects of any other type are freed here before returning null.
                if (CImage.CT_GetImageType(pObjet) != CImage.CT_TYPE_OBJETS.OBJET_IMG_WAVE)
                {
                    CImage.CT_FreeObjet(out pObjet);
                    return null;
                }

                IntPtr imgDd = CImage.CT_GetImageBits(pObjet);
                int cxImg = CImage.CT_GetImageWidth(pObjet);
                int cyImg = CImage.CT_GetImageHeigth(pObjet);
                int sizeImg = CImage.CT_GetImageSize(pObjet);
                int reduction = CImage.CT_GetImageReduction(pObjet);
                // sizeImg bytes are copied out, so the CT_Image no longer depends on native memory
                // once pObjet is freed.
                byte[] imageJpegTable = new byte[sizeImg];
                Marshal.Copy(imgDd, imageJpegTable, 0, sizeImg);
                // The constructor takes height before width, followed by the reduction factor and
                // the copied bytes.
                CT_Image img = new CT_Image(cyImg, cxImg, reduction, imageJpegTable, CT_Image.ImgFormats.Jpeg);
                CImage.CT_FreeObjet(out pObjet);

                return img;
            }
            catch
            {
                // Every exception in the copy path is replaced by this generic one, losing the
                // original message.
                throw new Exception("FileRec.GetIncidentImage : CT_GetImageBits");
            }
        }

        /// <summary>
        /// Returns the native RGB image pointer unchanged, or zero, waiting up to timeOutMs. This
        /// class keeps no reference to the pointer.
        /// </summary>
        public IntPtr GetNewRgbImage(int timeOutMs)
        {
            return CFileRecDSW.FILERECDS_W_GetNewRgbImage(_hFileRec,timeOutMs);
        }

        // ============================================= debug mode

        public List<string> GetDebugIndex()
        {
            try
            {
                // The native side writes the list into a 65536-character buffer; a positive result
                // is split on ';' into strings.
                StringBuilder rStr = new StringBuilder(65536);

                if (CFileRecDSW.FILERECDS_W_GetIndexListDebug(_hFileRec, rStr, 65536) > 0)
                {
                    // Returns null both when the native call reports 0 and when anything throws.
                    return ListTools.StringListFromString(rStr.ToString(), ';');
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        public bool SetDebugIndex(List<string> indexList)
        {
            try
            {
                string json = ListTools.StringListToString(indexList);
                // The list is joined into one string by ListTools.StringListToString. The result
                // is true only when the native call returns a positive value.
                return (0 < CFileRecDSW.FILERECDS_W_SetSelectedIndexListDebug(_hFileRec, json));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads one native incident record and maps it to an IncidentFileRec. It allocates four
        /// unmanaged buffers, three 28-byte time buffers and one bounding-box struct, and frees all
        /// of them on both the failure and success paths.
        /// </summary>
        private IncidentFileRec GetIncident(int incNumber)
        {
            Byte enCours;
            int idCamera, idVoie, incType, ligCroix, colCroix, incFilter;
            int imgHeight = -1, imgWidth = -1;
            IntPtr pDateTimeStartEvt = Marshal.AllocHGlobal(28);
            IntPtr pDateTimeStartInc = Marshal.AllocHGlobal(28);
            IntPtr pDateTimeStopInc = Marshal.AllocHGlobal(28);
            IntPtr pTmpBoundingBoxes = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CT_BOUNDING_BOXES)));
            StringBuilder tag = new StringBuilder(256);

            // The out arguments ligCroix and colCroix receive the native row and column of the
            // cross, in the order of the native signature.
            if (CFileRecDSW.FILERECDS_W_FileGetIncidentsEx4(_hFileRec, incNumber, out idCamera, out idVoie, out incType, out enCours, out incFilter,
                                    pDateTimeStartEvt, pDateTimeStartInc, pDateTimeStopInc,
                                    out ligCroix, out colCroix, out imgHeight, out imgWidth, tag, pTmpBoundingBoxes) == 0)
            {
                // All four buffers are released before the null return, since the caller only sees
                // the null.
                Marshal.FreeHGlobal(pDateTimeStartEvt);
                Marshal.FreeHGlobal(pDateTimeStartInc);
                Marshal.FreeHGlobal(pDateTimeStopInc);
                Marshal.FreeHGlobal(pTmpBoundingBoxes);
                return null;
            }
            int intIncident = incType;
            IncType incident = null;
            // A Custom incident type takes its name from the native tag text. Any other value is
            // cast directly to IncType.INCTYPE.
            if (intIncident == (int)IncType.INCTYPE.Custom)
            {
                incident = IncType.CUSTOM(tag.ToString());
            }
            else
            {
                incident = new IncType((IncType.INCTYPE)incType);
            }

            IncFilter filter = IncFilter.NotFiltered();
            // The top bit of incFilter marks the incident as filtered, and masking with
            // Int32.MaxValue removes that bit to get the filter value. For example, 0x80000003
            // gives filter value 3. Without the top bit the incident is NotFiltered, whatever the
            // low bits hold.
            if ((incFilter & unchecked((int)0x80000000)) != 0)
            {
                filter = new IncFilter((IncFilter.INCFILTER)((Int32.MaxValue) & incFilter));
            }
            /* incident timing */
            DateTime start = ApiTypes.CT_TimeToDateTime(pDateTimeStartEvt);
            DateTime startInc = ApiTypes.CT_TimeToDateTime(pDateTimeStartInc);
            DateTime stopInc = ApiTypes.CT_TimeToDateTime(pDateTimeStopInc);
            Marshal.FreeHGlobal(pDateTimeStartEvt);
            Marshal.FreeHGlobal(pDateTimeStartInc);
            Marshal.FreeHGlobal(pDateTimeStopInc);
            // The bounding box buffer is marshalled into a managed struct before it is freed
            // below.
            CT_BOUNDING_BOXES dTmpBoundingBoxes = (CT_BOUNDING_BOXES)Marshal.PtrToStructure(pTmpBoundingBoxes, typeof(CT_BOUNDING_BOXES));

            Direction dir;
            // The direction is read from the bounding-box struct. Values other than approach and
            // moving away map to Direction.NA.
            if (dTmpBoundingBoxes.incDirection == (int)CT_INC_DIRECTION.INC_DIR_APPROCHE)
            {
                dir = Direction.APPROACHING();
            }
            else if (dTmpBoundingBoxes.incDirection == (int)CT_INC_DIRECTION.INC_DIR_ELOIGNEMENT)
            {
                dir = Direction.OUTGOING();
            }
            else
            {
                dir = Direction.NA();
            }

            List<BoundingBox> boundingBoxes = new List<BoundingBox>();
            // Only the first nbBoundingBox entries of the fixed rect array are copied, each into a
            // managed BoundingBox.
            for (int idxBox = 0; idxBox < dTmpBoundingBoxes.nbBoundingBox; idxBox++)
            {
                BoundingBox tmpBox = new BoundingBox() { Left = dTmpBoundingBoxes.rect[idxBox].left, Right = dTmpBoundingBoxes.rect[idxBox].right,
                                                         Top = dTmpBoundingBoxes.rect[idxBox].top, Bottom = dTmpBoundingBoxes.rect[idxBox].bottom };
                boundingBoxes.Add(tmpBox);
            }

            // Freed only after PtrToStructure and the box loop have copied everything needed.
            Marshal.FreeHGlobal(pTmpBoundingBoxes);

            // The constructor takes the column before the row, and the width before the height.
            // Both cross coordinates keep only their low 16 bits, so 0x00010005 becomes 5.
            return new IncidentFileRec(idCamera, idVoie, incident, start, startInc, stopInc, filter, colCroix & 0xFFFF, ligCroix & 0xFFFF, dir, boundingBoxes, imgWidth, imgHeight);
        }

        /// <summary>
        /// Requested times earlier than startDateTime are raised to startDateTime before seeking.
        /// True when the native seek returns non-zero.
        /// </summary>
        public bool GotoImageByTime(DateTime time)
        {
            IntPtr pTime;
            if (startDateTime.CompareTo(time) > 0)
            {
                pTime = ApiTypes.DateTimeToCT_Time(startDateTime);
            }
            else
            {
                pTime = ApiTypes.DateTimeToCT_Time(time);
            }

            bool ret = (CFileRecDSW.FILERECDS_W_GotoImageByTime(_hFileRec, pTime) != 0);

            // The native time buffer from DateTimeToCT_Time is freed after the call, whatever the
            // result.
            Marshal.FreeHGlobal(pTime);

            return ret;
        }

        /// <summary>
        /// Reads the time of the current image. A native failure gives the same fixed fallback date
        /// used by ExtractDateTimeFromFileName, and exceptions are rethrown with the method name
        /// prefixed.
        /// </summary>
        public DateTime GetCurrentDateTime()
        {
            try
            {
                IntPtr pdate = Marshal.AllocHGlobal(28);
                if (CFileRecDSW.FILERECDS_W_GetCurrentDateTime(_hFileRec, pdate) == 0)
                {
                    Marshal.FreeHGlobal(pdate);
                    return new DateTime(1997, 8, 1, 0, 0, 0);
                }
                DateTime d = ApiTypes.CT_TimeToDateTime(pdate);
                Marshal.FreeHGlobal(pdate);
                return d;
            }
            catch (Exception e)
            {
                throw new Exception("GetCurrentDateTime : " + e.Message);
            }
        }

        /// <summary>
        /// The out values default to -1, -1 and "" before the call. The codec name, up to 256
        /// characters, is copied out only when the native call succeeds.
        /// </summary>
        public bool GetImageSizeAndCodec(out int sizeX, out int sizeY, out string strCodec)
        {
            sizeX = -1;
            sizeY = -1;
            strCodec = "";
            try
            {
                StringBuilder tmpStr = new StringBuilder(256);
                if (CFileRecDSW.FILERECDS_W_GetImageSizeAndCodecName(_hFileRec, out sizeX, out sizeY, tmpStr) != 0)
                {
                    strCodec = tmpStr.ToString();
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Draws the next new image into the device context; native zero or an exception gives
        /// false.
        /// </summary>
        public bool DisplayNewImage(IntPtr hDC, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight)
        {
            try
            {
                return CFileRecDSW.FILERECDS_W_DisplayNewImage(_hFileRec, hDC, hDcWidth, hDcHeight, srcX, srcY, srcWidth, srcHeight) != 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Redraws the most recent image with the same rectangle parameters as DisplayNewImage.
        /// </summary>
        public bool DisplayLastImage(IntPtr hDC, int hDcWidth, int hDcHeight, int srcX, int srcY, int srcWidth, int srcHeight)
        {
            try
            {
                return CFileRecDSW.FILERECDS_W_DisplayLastImage(_hFileRec, hDC, hDcWidth, hDcHeight, srcX, srcY, srcWidth, srcHeight) != 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Frees any overlay objects held from an earlier call before taking new ones from the two
        /// CVideoDbg instances. This instance then holds them until the next ApplyOverlay or
        /// Dispose frees them. True when the native overlay call returns a positive value.
        /// </summary>
        public bool ApplyOverlay(CVideoDbg videoDbgRefImage, CVideoDbg videoDbgRefWindow, int transparency)
        {
            if (_pObjetDebugRefImage != IntPtr.Zero)
            {
                CVideoDbg.FreeObjet(_pObjetDebugRefImage);
            }
            if (_pObjetDebugRefWindow != IntPtr.Zero)
            {
                CVideoDbg.FreeObjet(_pObjetDebugRefWindow);
            }
            _pObjetDebugRefImage = videoDbgRefImage.GetObjet();
            _pObjetDebugRefWindow = videoDbgRefWindow.GetObjet();
            return (CFileRecDSW.FILERECDS_W_DisplayOverlay(_hFileRec, _pObjetDebugRefImage, _pObjetDebugRefWindow) > 0);
        }


    }
}
