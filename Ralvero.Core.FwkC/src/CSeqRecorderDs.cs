/*
 * Wraps a native recorder library that converts between SEQ and AVI files through an opaque
 * handle. Each constructor starts a conversion and keeps the returned handle; most of them throw
 * if the handle is null. The caller then polls GetState and calls UpdateOverlay repeatedly, and
 * must call Dispose to stop the native recorder. For SEQ-to-AVI, the richest constructor reads
 * incident data from the source file. UpdateOverlay uses that data to draw date/time, caption text
 * and an incident arrow. It pushes the overlay to the native side only when it differs from the
 * last one sent.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Ralvero.Core.Types;
using Ralvero.Core.Types.Base;
using Ralvero.Core.Types.Gui;
using static Ralvero.Core.Types.Gui.Align;
using static Ralvero.Core.Types.Gui.ImgNames;
using Ralvero.Core.Types.Streams;

using Ralvero.Core.Syst;

using Ralvero.Core.FwkC;


namespace Ralvero.Core.FwkC
{
	public class CSeqRecorderDS
	{
		#region Private / Public Type
		/// <summary>
		/// These values come back from native code through an out parameter, so their numbers must
		/// match the native side.
		/// </summary>
		public enum CONVERSION_STATE { CONV_UNKNOWN = 0 , CONV_ERROR = 1 , CONV_PROGRESS = 2 , CONV_OK = 3 }
        public enum CONVERSION_CODEC { ORIGINAL = 0, MJPEG = 1, MPEG4 = 2, H264 = 3, UNKNOWN = 4 };

        /// <summary>
        /// The first constructor casts this to int and passes it as the reduction argument.
        /// </summary>
        public enum IMAGE_FORMAT
        {
            UNKNOWN = 0,
            FULL = 1,
            TWO_CIF_COL = 2,
            TWO_CIF_LIG = 3,
            CIF = 4,
            QCIF = 5,
            QQCIF = 6,
            CIF_RALVERO = 7
        }

		public enum FILE_FORMAT { SEQ = 0, AVI = 1, UNKNOWN = 2 };

		#endregion
		#region dllimport DsSeqRecorder.dll

        /// <summary>
        /// Every import uses Cdecl and ANSI strings. The callers in this class treat a nonzero int
        /// return as success.
        /// </summary>
        [DllImport("DsSeqRecorder.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
        private static extern int SEQRECORDER_GetFileParams(string aviSourceFileName, out int durationSec , out int frameRate, out IMAGE_FORMAT format);

		[DllImport("DsSeqRecorder.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
		private static extern IntPtr SEQRECORDER_Start(string aviSourceFileName, string seqDestFileName, IntPtr pStartTime, int samplingFactor, int reduction, int cprFactor);

		[DllImport("DsSeqRecorder.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
		private static extern IntPtr SEQRECORDER_StartEx(string sourceFileName ,FILE_FORMAT sourceFileFormat ,string destFileName ,FILE_FORMAT destFileFormat ,IntPtr pSourceFromTime ,IntPtr pSourceToTime ,IntPtr pDestStartTime ,IntPtr pSamplingFactor ,IntPtr destImageFormat, IntPtr pCprFactor);

        /// <summary>
        /// The SEQ-to-AVI constructor passes IntPtr.Zero for all of the optional time, sampling,
        /// format and compression pointers.
        /// </summary>
        [DllImport("DsSeqRecorder.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern IntPtr SEQRECORDER_StartEx1(string sourceFileName, FILE_FORMAT sourceFileFormat, string destFileName, FILE_FORMAT destFileFormat, IntPtr pSourceFromTime, IntPtr pSourceToTime, IntPtr pDestStartTime, IntPtr pSamplingFactor, IntPtr destImageFormat, IntPtr pCprFactor, bool multiThread);

        [DllImport("DsSeqRecorder.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
        private static extern IntPtr SEQRECORDER_StartSeqToAviEx(string sourceFileName, string destFileName, IntPtr pSourceFromTime, IntPtr pSourceToTime, int timeSamplingFactor, int spaceSamplingFactor, CONVERSION_CODEC destEncoder, int CprFactor, bool multiThread);

        [DllImport("DsSeqRecorder.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern IntPtr SEQRECORDER_StartAviToSeq(string sourceFileName, string destFileName, int timeSamplingFactor, int spaceSamplingFactor, CONVERSION_CODEC destEncoder, int CprFactor, bool multiThread);

		[DllImport("DsSeqRecorder.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
		private static extern int SEQRECORDER_Stop(IntPtr pSeqRecorderDs);
		
		[DllImport("DsSeqRecorder.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
		private static extern int SEQRECORDER_GetRecordingState(IntPtr pSeqRecorderDs , out int currentTimeSec , out int endTimeSec);

        [DllImport("DsSeqRecorder.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern int SEQRECORDER_GetRecordingStateEx(IntPtr pSseqRecorderDs, out int currentTimeSec, out int endTimeSec, out CONVERSION_STATE convState);

        /// <summary>
        /// The native side writes error text into the StringBuilder; GetState gives it a capacity
        /// of 256 characters.
        /// </summary>
        [DllImport("DsSeqRecorder.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern int SEQRECORDER_GetRecordingStateEx1(IntPtr pSseqRecorderDs, out int currentTimeSec, out int endTimeSec, out CONVERSION_STATE convState, System.Text.StringBuilder strErrorCode);

        /// <summary>
        /// The second argument is the object pointer obtained from CVideoDbg.GetObjet.
        /// </summary>
        [DllImport("DsSeqRecorder.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern int SEQRECORDER_UpdateOverlay(IntPtr pSseqRecorderDs, IntPtr pObjetDebug);

		/// <summary>
		/// The native side fills a caller-allocated time buffer; GetCurrentDateTime allocates and
		/// frees that buffer.
		/// </summary>
		[DllImport("DsSeqRecorder.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
		private static extern int SEQRECORDER_GetCurrentDateTime(IntPtr pSseqRecorderDs , IntPtr dateTime);
		
		#endregion

		#region MakeParams
		/// <summary>
		/// The out values are set to zero and UNKNOWN first, so they are defined even when the
		/// native call throws. The method returns true only when the native call returns nonzero.
		/// </summary>
		public static bool GetAviFileInfo(string aviFileName , out int fileDurationSec , out int frameRate , out IMAGE_FORMAT format)
		{
			fileDurationSec = 0;
			frameRate		= 0;
			format			= IMAGE_FORMAT.UNKNOWN;
			
			try
			{
                if ( SEQRECORDER_GetFileParams ( aviFileName , out fileDurationSec , out frameRate , out format ) != 0 )
				{
					return true ;
				}
				return false;
			}
			catch
			{
				return false;
			}
		}
		#endregion

		#region Members
		/// <summary>
		/// A zero handle means no active conversion; Dispose resets it to zero, and the query
		/// methods return defaults while it is zero.
		/// </summary>
		private IntPtr	_pSeqRecorderDs		= IntPtr.Zero;

        private bool _osd_Date;
        private bool _osd_Time;
        private HorzAlignement _osd_hAlignDateTime;
        private VertAlignement _osd_vAlignDateTime;
        /// <summary>
        /// _osd_Text_format keeps the raw caption with its %A, %D and %T placeholders; _osd_Text
        /// holds the expanded caption that gets drawn.
        /// </summary>
        private string _osd_Text_format = "";
        private string _osd_Text = "";
        private HorzAlignement _osd_hAlignText;
        private VertAlignement _osd_vAlignText;
        private bool _osd_Arrow;
        private SettingUserGui.EOsdIncidentLocation _osd_incidentLocation;
        private SettingUserGui.EOsdStyle _osd_style;

        private List<BitmapName> _osd_incBitmaps;

        /// <summary>
        /// These stay -1 until GetImageSizeAndCodec fills them in the OSD constructor.
        /// </summary>
        private int _osd_imageWidth = -1, _osd_imageHeight = -1;
        private string _osd_codec = "Unknown Codec";

        /// <summary>
        /// This is the overlay last sent to native code. UpdateOverlay compares against it to skip
        /// identical updates and owns and disposes it when it is replaced.
        /// </summary>
        private CVideoDbg _osd_videoDbgImage;
        private List<IncidentFileRec> _osd_incidentList;
        private CT_Mask _osd_mask;
		#endregion
		
		#region Constructor
		/// <summary>
		/// This constructor converts the start time to a native time buffer and passes it with the
		/// sampling, format and compression values.
		/// </summary>
		public CSeqRecorderDS(string aviSourceFileName , string seqDestFileName , DateTime _startConvertDateTime , int subSamplingRate , IMAGE_FORMAT imgFormat , int comprRate)
		{
			IntPtr pStartTime	= ApiTypes.DateTimeToCT_Time ( _startConvertDateTime );
			_pSeqRecorderDs		= SEQRECORDER_Start(aviSourceFileName , seqDestFileName , pStartTime , subSamplingRate , (int)imgFormat , comprRate);
		}

        /// <summary>
        /// Only an MJPEG encoder maps to CONVERSION_CODEC.MJPEG; any other encoder becomes
        /// ORIGINAL.
        /// </summary>
        public CSeqRecorderDS(string aviSourceFileName, string seqDestFileName, int timeSamplingFactor, int spaceSamplingFactor, StreamCodec encoder, int compressionRate, bool multiThread)
        {
            CONVERSION_CODEC c = CONVERSION_CODEC.MJPEG;
            if (encoder == StreamCodec.MJPEG())
            {
                c = CONVERSION_CODEC.MJPEG;
            }
            else
                c = CONVERSION_CODEC.ORIGINAL;
            _pSeqRecorderDs = SEQRECORDER_StartAviToSeq(aviSourceFileName, seqDestFileName, timeSamplingFactor, spaceSamplingFactor, c, compressionRate, multiThread);
            if (_pSeqRecorderDs == IntPtr.Zero)   throw new Exception("SEQRECORDER_StartAviToSeq = NULL");
        }

        /// <summary>
        /// This overload does a plain SEQ-to-AVI conversion with no time window, sampling, format
        /// or compression overrides.
        /// </summary>
        public CSeqRecorderDS(string seqSourceFileName, string aviDestFileName, bool multiThread)
        {
            _pSeqRecorderDs = SEQRECORDER_StartEx1(seqSourceFileName, FILE_FORMAT.SEQ, aviDestFileName, FILE_FORMAT.AVI, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, multiThread);
            if (_pSeqRecorderDs == IntPtr.Zero)   throw new Exception("SEQRECORDER_StartEx = NULL");
        }

        /// <summary>
        /// Order matters here: OSD settings and incident data are read from the source file before
        /// the native conversion starts. That way the expanded caption, mask and image size are
        /// ready for the first UpdateOverlay.
        /// </summary>
        public CSeqRecorderDS(string seqSourceFileName, string aviDestFileName, DateTime startConvertDateTime, DateTime stopConvertDateTime, int timeSamplingFactor, int spaceSamplingFactor, StreamCodec encoder, int compressionRate, bool osdDate, bool osdTime, HorzAlignement hAlignDateTime, VertAlignement vAlignDateTime, string osdText, HorzAlignement hAlignText, VertAlignement vAlignText, bool osdArrow, SettingUserGui.EOsdIncidentLocation osdIncidentLocation, SettingUserGui.EOsdStyle osdStyle, List<BitmapName> incBitmaps, bool multiThread)
        {
            _osd_Date = osdDate;
            _osd_Time = osdTime;
            _osd_hAlignDateTime = hAlignDateTime;
            _osd_vAlignDateTime = vAlignDateTime;
            _osd_hAlignText = hAlignText;
            _osd_vAlignText = vAlignText;
            _osd_Arrow = osdArrow;
            _osd_incidentLocation = osdIncidentLocation;
            _osd_style = osdStyle;
            _osd_incBitmaps = incBitmaps;

            _osd_Text_format = osdText;
            _osd_Text = osdText;
            CFileRecDSW fileRec = new CFileRecDSW(seqSourceFileName);
            // The first incident expands the caption up front; %A is replaced only when incType is
            // set. Example: "%A at %T" becomes the incident type name, then " at ", then its start
            // time.
            if (fileRec.incidentList != null && fileRec.incidentList.Count > 0)
            {
                if (fileRec.incidentList[0].incType != null)
                    _osd_Text = _osd_Text.Replace("%A", fileRec.incidentList[0].incType.ToLanguageString());
                _osd_Text = _osd_Text.Replace("%D", fileRec.incidentList[0].startEvt.ToShortDateString());
                _osd_Text = _osd_Text.Replace("%T", fileRec.incidentList[0].startEvt.ToLongTimeString());
            }

            _osd_incidentList = fileRec.incidentList;
            _osd_mask = fileRec.mask;
            // This image size is the fallback for arrow percentages and the scale for bounding
            // boxes in UpdateOverlay.
            fileRec.GetImageSizeAndCodec(out _osd_imageWidth, out _osd_imageHeight, out _osd_codec);
            fileRec.Dispose();

            CONVERSION_CODEC c = CONVERSION_CODEC.MJPEG;
            if (encoder == StreamCodec.MJPEG())
            {
                c = CONVERSION_CODEC.MJPEG;
            }
            else
                c = CONVERSION_CODEC.ORIGINAL;

            // A sentinel date leaves its pointer at IntPtr.Zero, which is passed to native code as
            // an open bound.
            IntPtr pStartTime = IntPtr.Zero;
            if (startConvertDateTime != DateTime.MinValue)
                pStartTime = ApiTypes.DateTimeToCT_Time(startConvertDateTime);
            IntPtr pStopTime = IntPtr.Zero;
            if (stopConvertDateTime != DateTime.MaxValue)
                pStopTime = ApiTypes.DateTimeToCT_Time(stopConvertDateTime);

            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            string format = "";
            if (osdDate)
                format += ci.DateTimeFormat.ShortDatePattern;
            if (format != "")
                format += " ";
            if (osdTime)
                format += ci.DateTimeFormat.LongTimePattern;

            _pSeqRecorderDs = SEQRECORDER_StartSeqToAviEx(seqSourceFileName, aviDestFileName, pStartTime, pStopTime, timeSamplingFactor, spaceSamplingFactor, c, compressionRate, multiThread);
            // Both time buffers are released right after the start call, before the null-handle
            // check can throw.
            ApiTypes.FreeCT_Time(pStartTime);
            ApiTypes.FreeCT_Time(pStopTime);
            if (_pSeqRecorderDs == IntPtr.Zero)   throw new Exception("SEQRECORDER_StartEx = NULL");
        }

        /// <summary>
        /// This overload has no time window; it delegates with the MinValue/MaxValue sentinels, so
        /// the whole source is converted.
        /// </summary>
        public CSeqRecorderDS(string seqSourceFileName, string aviDestFileName, int timeSamplingFactor, int spaceSamplingFactor, StreamCodec encoder, int compressionRate, bool osdDate, bool osdTime, HorzAlignement hAlignDateTime, VertAlignement vAlignDateTime, string osdText, HorzAlignement hAlignText, VertAlignement vAlignText, bool osdArrow, SettingUserGui.EOsdIncidentLocation osdIncidentLocation, SettingUserGui.EOsdStyle osdStyle, List<BitmapName> incBitmaps, bool multiThread)
            : this(seqSourceFileName, aviDestFileName, DateTime.MinValue, DateTime.MaxValue, timeSamplingFactor, spaceSamplingFactor, encoder, compressionRate, osdDate, osdTime, hAlignDateTime, vAlignDateTime, osdText, hAlignText, vAlignText, osdArrow, osdIncidentLocation, osdStyle, incBitmaps, multiThread) { }

		#endregion
		#region Methods
		/// <summary>
		/// It returns 0 both when there is no handle and when the native query fails, so 0 alone
		/// does not tell those cases apart.
		/// </summary>
		public int GetCurrentTime()
		{
			if ( _pSeqRecorderDs == IntPtr.Zero )
			{
				return 0;
			}
			int currenTimeSec = 0;
            int endTimeSec = 0;
            if (SEQRECORDER_GetRecordingState(_pSeqRecorderDs, out currenTimeSec, out endTimeSec) != 0)
			{
				return currenTimeSec;
			}
			return 0;
		}
		
		/// <summary>
		/// This uses the same native query as GetCurrentTime but returns the end time, with the
		/// same 0 fallbacks.
		/// </summary>
		public int GetTotalTime()
		{
			if ( _pSeqRecorderDs == IntPtr.Zero )
			{
				return 0;
			}
			int currenTimeSec = 0;
			int endTimeSec = 0;
			if ( SEQRECORDER_GetRecordingState(_pSeqRecorderDs , out currenTimeSec , out endTimeSec ) != 0 )
			{
				return endTimeSec;
			}
			return 0;
		}
		
		/// <summary>
		/// Mapping: no handle or an exception gives CONV_UNKNOWN; a native failure gives
		/// CONV_ERROR; otherwise the native state and its error text are returned.
		/// </summary>
		public CONVERSION_STATE GetState(out string strErrorCode)
		{
            strErrorCode = "";
            try
            {
                if (_pSeqRecorderDs == IntPtr.Zero)  return CONVERSION_STATE.CONV_UNKNOWN ;

                int currenTimeSec = 0;
                int endTimeSec = 0;
                CONVERSION_STATE convState = CONVERSION_STATE.CONV_UNKNOWN;
                System.Text.StringBuilder sb = new System.Text.StringBuilder(256);
                if (SEQRECORDER_GetRecordingStateEx1(_pSeqRecorderDs, out currenTimeSec, out endTimeSec, out convState, sb) != 0)
                {
                    strErrorCode = sb.ToString();
                    return convState;
                }
                return CONVERSION_STATE.CONV_ERROR;
            }
            catch {
                return CONVERSION_STATE.CONV_UNKNOWN;
            }
		}
		
		/// <summary>
		/// A fresh overlay is built on every call, then compared with the previous one before it is
		/// sent.
		/// </summary>
		public void UpdateOverlay()
		{
            CVideoDbg debugGraphics = new CVideoDbg((List<string>)null);

            int _imageWidth = _osd_imageWidth, _imageHeight = _osd_imageHeight;

            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The format is built from the current culture. Date plus time gives "ShortDate
            // LongTime"; time alone gets no leading space, because the separator is added only
            // after a non-empty date part.
            string format = "";
            if (_osd_Date)
                format += ci.DateTimeFormat.ShortDatePattern;
            if (format != "")
                format += " ";
            if (_osd_Time)
                format += ci.DateTimeFormat.LongTimePattern;

            if (format != "")
            {
                DateTime dt = GetCurrentDateTime();
                debugGraphics.DrawText((int)_osd_hAlignDateTime, (int)_osd_vAlignDateTime, dt.ToString(format), System.Drawing.Color.Red, Color.Transparent, 18, CVideoDbg.FontStyle.Normal);
            }
            // Only null skips the caption; an empty string is still drawn.
            if (_osd_Text != null)
            {
                debugGraphics.DrawText((int)_osd_hAlignText, (int)_osd_vAlignText, _osd_Text, System.Drawing.Color.Red, Color.Transparent, 18, CVideoDbg.FontStyle.Normal);
            }

            // The active incident is one where startEvt <= dt <= stopInc. Among several, the one
            // with the latest startEvt wins; on equal starts the one earlier in the list is kept.
            if (_osd_Arrow && _osd_incidentList != null)
            {
                IncidentFileRec incOsd = null;
                DateTime dt = GetCurrentDateTime();

                foreach (IncidentFileRec inc in _osd_incidentList)
                {
                    if (inc.startEvt <= dt && inc.stopInc >= dt)
                    {
                        if (incOsd == null)
                        {
                            incOsd = inc;
                        }
                        else
                        {
                            if (inc.startEvt > incOsd.startEvt)
                            {
                                incOsd = inc;
                                // The text is also refilled from the raw format when a later
                                // incident replaces the first active one found.
                                _osd_Text = _osd_Text_format.Replace("%A", incOsd.incType.ToLanguageString());
                                _osd_Text = _osd_Text.Replace("%D", incOsd.startEvt.ToShortDateString());
                                _osd_Text = _osd_Text.Replace("%T", incOsd.startEvt.ToLongTimeString());
                            }
                        }
                    }
                }
                if (incOsd != null)
                {
                    // The caption is expanded again from the raw format each time an incident is
                    // active, so it follows the current incident. When no incident is active, the
                    // last expanded caption stays.
                    _osd_Text = _osd_Text_format;
                    if (incOsd.incType != null)
                        _osd_Text = _osd_Text.Replace("%A", incOsd.incType.ToLanguageString());
                    _osd_Text = _osd_Text.Replace("%D", incOsd.startEvt.ToShortDateString());
                    _osd_Text = _osd_Text.Replace("%T", incOsd.startEvt.ToLongTimeString());
                    float incX = -1, incY = -1;

                    // The arrow position is converted to a percentage of the image. Example:
                    // incArrowX 320 with imgWidth 640 gives 50. When the incident has no size of
                    // its own, the file's image size is used instead.
                    if (incOsd.imgWidth > 0 && incOsd.imgHeight > 0)
                    {
                        incX = (100 * incOsd.incArrowX) / incOsd.imgWidth;
                        incY = (100 * incOsd.incArrowY) / incOsd.imgHeight;
                    }
                    else
                    {
                        incX = (100 * incOsd.incArrowX) / _imageWidth;
                        incY = (100 * incOsd.incArrowY) / _imageHeight;
                    }
                    List<BoundingBoxPc> bbPc = new List<BoundingBoxPc>();
                    // Bounding boxes are always scaled with the file's image size, not with the
                    // incident's own size.
                    foreach (BoundingBox bb in incOsd.BoundingBoxes)
                        bbPc.Add(new BoundingBoxPc(bb, _imageWidth, _imageHeight));

                    OsdConvert.Osd.ArrowIncToVideoDebug(debugGraphics, Color.Red, _osd_imageWidth, _osd_imageHeight, incOsd.incType,
                                                      _osd_mask, incX, incY, incOsd.direction, bbPc, incOsd.laneId, false,
                                                      _osd_incidentLocation, _osd_style, 2, _osd_incBitmaps);
                }
            }
            // The native overlay is updated only on change. The new overlay becomes the stored
            // one, and its native object pointer is freed right after the push. An identical
            // overlay is disposed instead.
            if (_osd_videoDbgImage == null || !_osd_videoDbgImage.Compare(debugGraphics))
            {
                if (_osd_videoDbgImage != null)
                    _osd_videoDbgImage.Dispose();
                _osd_videoDbgImage = debugGraphics;
                IntPtr p = debugGraphics.GetObjet();
                SEQRECORDER_UpdateOverlay(_pSeqRecorderDs, p);
                CVideoDbg.FreeObjet(p);
            }
            else
                debugGraphics.Dispose();
		}

		/// <summary>
		/// When the native call returns 0, a fixed fallback date is returned. Any exception is
		/// rethrown with the method name as a prefix, and the buffer is freed on both normal paths.
		/// </summary>
		public DateTime GetCurrentDateTime()
		{
			try
			{

                System.IntPtr pCT_Time = Marshal.AllocHGlobal(28);

                if (SEQRECORDER_GetCurrentDateTime(_pSeqRecorderDs ,  pCT_Time) == 0)
				{
					Marshal.FreeHGlobal(pCT_Time);
					return new DateTime (1997,8,1,0,0,0);
				}

                DateTime dt = ApiTypes.CT_TimeToDateTime(pCT_Time);
				Marshal.FreeHGlobal(pCT_Time);
				return dt;
			}
			catch(Exception e)
			{
				throw new Exception("GetCurrentDateTime : " + e.Message );
			}
		}
			
		// -------------------------------------------------------------------------
		// dispose
		// -------------------------------------------------------------------------
		public bool Dispose()
		{
			// The handle is zeroed even if Stop throws, with the error only logged. Repeated calls
			// are therefore no-ops, and later queries return their defaults. The method always
			// returns true.
			if ( _pSeqRecorderDs != IntPtr.Zero )
			{
				try			{    SEQRECORDER_Stop(_pSeqRecorderDs);	}
				catch(Exception e)
				{
                    CLog.Log("FwkC", CLog.CT_EVT_TYPE.Error, CLog.CT_EVT_CODE.E1, CLog.CT_FUNCTION.SEQRECORDER, "", "DsSeqRecorder.SEQRECORDER_Stop : " + e.Message);
				}
				_pSeqRecorderDs = IntPtr.Zero;
			}
			return true;
		}
		#endregion
	}
}
