/*
 * Converts a video file into a CFileRec recording. A native library reads the frames, and each
 * frame is wrapped in an unmanaged buffer that starts with a fixed binary header. Convert opens
 * the source through the MKV_ imports. For every frame it uses AllocateImage when the track
 * returns codec private data and AllocateJpegImage otherwise, then passes the buffer to
 * CFileRec.WriteImage and frees it. Frame timestamps start at realStartTime and advance by
 * 1000/fps milliseconds. After the last frame, incidents inside the covered time span are
 * attached, or one default incident if none matched.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

using Ralvero.Core.Controls.Bitmaps;

using Ralvero.Core.Types;
using static Ralvero.Core.Types.Aid;

using Ralvero.Core.Syst;

namespace Ralvero.Core.FwkC
{
	public class Mkv
	{
		#region import library

		/// <summary>
		/// MKV_init is called before MKV_open, and the handle MKV_open returns is passed to every
		/// other import until MKV_close releases it.
		/// </summary>
		[DllImport("libmkv.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
		protected static extern void MKV_init();

		[DllImport("libmkv.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
		protected static extern IntPtr MKV_open(string filename);

		[DllImport("libmkv.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
		protected static extern void MKV_close(IntPtr ptr);

		[DllImport("libmkv.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
		protected static extern Int64 MKV_getDuration(IntPtr ptr);

		[DllImport("libmkv.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
		protected static extern Int64 MKV_getFrameSize(IntPtr ptr, out Int32 width, out Int32 height);

		[DllImport("libmkv.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
		protected static extern Int64 MKV_getFrameRate(IntPtr ptr, out float framerate);

		[DllImport("libmkv.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
		protected static extern IntPtr MKV_readFrame(IntPtr ptr, out Int32 size, out Int32 keyframe);

		[DllImport("libmkv.dll", CallingConvention=CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
		protected static extern IntPtr MKV_readCodecPrivate(IntPtr ptr, out Int32 size);

		#endregion

		#region struct

		/// <summary>
		/// Marshaled inline, through VideoInfoHeader, into the header that AllocateImage builds;
		/// fields are laid out sequentially with 2-byte packing.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack=2)]
		[ComVisible(false)]
		protected class BitmapInfoHeader
		{
			public int Size;
			public int Width;
			public int Height;
			public short Planes;
			public short BitCount;
			public int Compression;
			public int ImageSize;
			public int XPelsPerMeter;
			public int YPelsPerMeter;
			public int ClrUsed;
			public int ClrImportant;

			public BitmapInfoHeader()
			{
				// Size starts as the marshaled byte size of this class, so a new header describes
				// itself; AllocateImage sets its own value instead.
				Size = System.Runtime.InteropServices.Marshal.SizeOf(this.GetType());

				Width = 0;
				Height = 0;
				Planes = 0;
				BitCount = 0;
				Compression = 0;
				ImageSize = 0;
				XPelsPerMeter = 0;
				YPelsPerMeter = 0;
				ClrUsed = 0;
				ClrImportant = 0;
			}

			/// <summary>
			/// Multiplies width by the absolute height and bytes per pixel, so a negative height
			/// gives the same size as a positive one; e.g. Width 640, Height -480, BitCount 24
			/// gives 640*480*24/8 = 921600.
			/// </summary>
			public int GetBitmapSize()
			{
				// For uncompressed RGB formats, the image is always bottom-up.
				// The biHeight field is negative for top-down bitmaps.
				return Width * Math.Abs(Height) * (BitCount + BitCount % 8) / 8;
			}
		}

		[StructLayout(LayoutKind.Sequential)]
		[ComVisible(false)]
		protected class DsRect
		{
			public int left;
			public int top;
			public int right;
			public int bottom;

			public DsRect()
			{
				left = 0;
				top = 0;
				right = 0;
				bottom = 0;
			}
		}

		/// <summary>
		/// Written by StructureToPtr at offset 104 of the buffer AllocateImage builds, with its
		/// rectangles and BmiHeader marshaled in place.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		[ComVisible(false)]
		protected class VideoInfoHeader
		{
			public DsRect SrcRect;                  // video rect
			public DsRect TargetRect;               // video rect
			public int BitRate;
			public int BitErrorRate;
			public long AvgTimePerFrame;            // in 100 nanosecond units
			public BitmapInfoHeader BmiHeader;

			public VideoInfoHeader()
			{
				BitRate = 0;
				BitErrorRate = 0;
				AvgTimePerFrame = 0;
				SrcRect = new DsRect();
				TargetRect = new DsRect();
				BmiHeader = new BitmapInfoHeader();
			}
		}

		#endregion

		#region protected methods

		/// <summary>
		/// Returns a new HGlobal block of 40 + jpegSize bytes: a 40-byte header holding the size
		/// fields, height, width, a four-byte tag, the reduction and the total length, followed by
		/// a copy of jpegSize bytes read from ptr. The caller owns the block and must release it
		/// with Marshal.FreeHGlobal, as Convert does after WriteImage.
		/// </summary>
		protected static IntPtr AllocateJpegImage(IntPtr ptr, int width, int height, int reduction, int jpegSize)
		{
			IntPtr outPtr = Marshal.AllocHGlobal(40 + jpegSize);

			Marshal.WriteInt32(outPtr, 0, 1);
			Marshal.WriteInt32(outPtr, 4, jpegSize);
			Marshal.WriteInt32(outPtr, 8, height);
			Marshal.WriteInt32(outPtr, 12, width);
			Marshal.WriteInt32(outPtr, 16, 0);
			Marshal.WriteByte(outPtr, 20, 0x6a);
			Marshal.WriteByte(outPtr, 21, 0x70);
			Marshal.WriteByte(outPtr, 22, 0x65);
			Marshal.WriteByte(outPtr, 23, 0x67);
			Marshal.WriteInt32(outPtr, 24, reduction);
			Marshal.WriteByte(outPtr, 28, 0);
			Marshal.WriteByte(outPtr, 29, 0);
			Marshal.WriteByte(outPtr, 30, 0);
			Marshal.WriteByte(outPtr, 31, 0);
			// Offset 32 holds the whole block length; e.g. a 5000-byte frame gives 5040.
			Marshal.WriteInt32(outPtr, 32, jpegSize + 40);
			Marshal.WriteInt32(outPtr, 36, 0);

			// ptr must point to at least jpegSize readable bytes, which are copied one at a time.
			for (int i = 0; i < jpegSize; i++)
			{
				Marshal.WriteByte(outPtr, 40 + i, Marshal.ReadByte(ptr, i));
			}

			return outPtr;
		}

		/// <summary>
		/// Builds one unmanaged buffer with a 360-byte header followed by the frame payload. The
		/// header holds the media type GUIDs, a VideoInfoHeader at offset 104 followed by the
		/// parameter sets, a keyframe flag at 354 and the fps bits at 356. From 360, a keyframe
		/// repeats both parameter sets, each behind a 00 00 00 01 start code, before the frame. The
		/// frame's first four bytes are replaced by a start code. The caller frees the result with
		/// Marshal.FreeHGlobal.
		/// </summary>
		protected static IntPtr AllocateImage(IntPtr ptr, int sizeImage, float fps, IntPtr privateCodec, int privateCodecSize, int width, int height, int keyframe)
		{
			if (privateCodec == IntPtr.Zero || privateCodecSize < 8)
				throw new InvalidDataException("Mkv.AllocateImage : codec private data is too short");

			// The SPS length is the byte at offset 7, and the SPS bytes start at offset 8. The PPS
			// length is the byte two past the end of the SPS, and the PPS bytes follow one byte
			// later.
			Int32 val = Marshal.ReadByte(privateCodec, 7);

			// These checks keep every read inside privateCodecSize; e.g. with a size of 40 and an
			// SPS length of 20, the PPS length is read at 30, and a PPS length of 4 ends at 35,
			// which passes.
			if (8 + val + 3 > privateCodecSize)
				throw new InvalidDataException("Mkv.AllocateImage : SPS length exceeds codec private data");

			Int32 pps = Marshal.ReadByte(privateCodec, 8 + val + 2);

			if (8 + val + 3 + pps > privateCodecSize)
				throw new InvalidDataException("Mkv.AllocateImage : PPS length exceeds codec private data");

			// The copy placed after the VideoInfoHeader, with its two 4-byte start codes, must end
			// before offset 354, where the keyframe flag is written.
			if (104 + Marshal.SizeOf(typeof(VideoInfoHeader)) + 8 + val + pps > 354)
				throw new InvalidDataException("Mkv.AllocateImage : SPS/PPS do not fit in the media type header");

			// The first four frame bytes are replaced by a start code, so a frame needs at least
			// four bytes.
			if (sizeImage < 4)
				throw new InvalidDataException("Mkv.AllocateImage : frame is too short");

			int allocSize = sizeImage;

			// A keyframe grows the payload by both parameter sets plus their two start codes; e.g.
			// a 1000-byte keyframe with SPS 20 and PPS 4 gives allocSize 1032 and a 1392-byte
			// block, which the writes below fill exactly.
			if (keyframe == 1) 
				allocSize = sizeImage + val + pps + 8;

			IntPtr outPtr = Marshal.AllocHGlobal(360 + allocSize);

			Int64 it;

			// AllocHGlobal does not zero memory, so every byte is cleared first; this leaves
			// header gaps, and any space between the parameter sets and offset 354, at zero.
			for (it = 0; it < 360 + allocSize; it++)
			{
				Marshal.WriteByte(outPtr, (int)it, 0x00);
			}

			Marshal.WriteInt32(outPtr, 0, 19);
			// Offsets 4 and 32 hold length fields derived from allocSize; offset 32 equals the
			// full allocation of 360 + allocSize.
			Marshal.WriteInt32(outPtr, 4, 320 + allocSize);

			Marshal.WriteInt32(outPtr, 8, 0);
			Marshal.WriteInt32(outPtr, 12, 0);
			Marshal.WriteInt32(outPtr, 16, 0);
			Marshal.WriteInt32(outPtr, 20, 15);
			Marshal.WriteInt32(outPtr, 24, 1);
			Marshal.WriteInt32(outPtr, 28, 0);
			Marshal.WriteInt32(outPtr, 32, 40 + allocSize + 320);

			// The GUIDs below are written in the byte order that Guid.ToByteArray returns.
			Guid MEDIATYPE_Video = Guid.Parse("{73646976-0000-0010-8000-00AA00389B71}");
			Guid MEDIASUBTYPE_H264_AVC1 = Guid.Parse("{31637661-0000-0010-8000-00AA00389B71}");
			Guid FORMAT_VideoInfo = Guid.Parse("{05589f80-c356-11ce-bf01-00aa0055595a}");

			byte[] MEDIATYPE_Video_Array = MEDIATYPE_Video.ToByteArray();
			byte[] MEDIASUBTYPE_H264_AVC1_Array = MEDIASUBTYPE_H264_AVC1.ToByteArray();
			byte[] FORMAT_VideoInfo_Array = FORMAT_VideoInfo.ToByteArray();

			for (it = 0; it < 16; it++)
			{
				Marshal.WriteByte(outPtr, 40 + (int)it, MEDIATYPE_Video_Array[it]);
			}

			for (it = 0; it < 16; it++)
			{
				Marshal.WriteByte(outPtr, 56 + (int)it, MEDIASUBTYPE_H264_AVC1_Array[it]);
			}

			Marshal.WriteInt32(outPtr, 72, 0);
			Marshal.WriteInt32(outPtr, 76, 0);
			Marshal.WriteInt32(outPtr, 80, 1);


			for (it = 0; it < 16; it++)
			{
				Marshal.WriteByte(outPtr, 84 + (int)it, FORMAT_VideoInfo_Array[it]);
			}

			Marshal.WriteInt32(outPtr, 100, 120);

			// AvgTimePerFrame is fixed at 333333, about 33.3 ms, whatever fps is passed; the fps
			// argument is stored separately at offset 356.
			Marshal.StructureToPtr(new VideoInfoHeader()
			{
				SrcRect = new DsRect() { left = 0, right = 0, top = 0, bottom = 0 },
				TargetRect = new DsRect() { left = 0, right = 0, top = 0, bottom = 0 },
				BitRate = 0,
				BitErrorRate = 0,
				AvgTimePerFrame = 333333,
				BmiHeader = new BitmapInfoHeader()
				{
					Size = 40+31,
					Width = width,
					Height = height,
					Planes = 1,
					BitCount = 24,
					Compression = 828601953,
					ImageSize = 0,
					XPelsPerMeter = 0,
					YPelsPerMeter = 0,
					ClrUsed = 0,
					ClrImportant = 0
				}
			}, outPtr + 104, false);

			// The parameter sets are appended right after the marshaled VideoInfoHeader, each
			// behind its own start code.
			int itPrivate = 104 + Marshal.SizeOf(typeof(VideoInfoHeader));

			Marshal.WriteByte(outPtr, itPrivate++, 0);
			Marshal.WriteByte(outPtr, itPrivate++, 0);
			Marshal.WriteByte(outPtr, itPrivate++, 0);
			Marshal.WriteByte(outPtr, itPrivate++, 0x01);

			for (int j = 0; j < val; j++)
				Marshal.WriteByte(outPtr, itPrivate++, Marshal.ReadByte(privateCodec, 8 + j));

			Marshal.WriteByte(outPtr, itPrivate++, 0);
			Marshal.WriteByte(outPtr, itPrivate++, 0);
			Marshal.WriteByte(outPtr, itPrivate++, 0);
			Marshal.WriteByte(outPtr, itPrivate++, 0x01);

			for (int j = 0; j < pps; j++)
				Marshal.WriteByte(outPtr, itPrivate++, Marshal.ReadByte(privateCodec, 8 + val + 3 + j));


			if (keyframe == 1)
			{
				// The short at 354 is 4 for a keyframe and 0 otherwise.
				Marshal.WriteInt16(outPtr, 354, 4);
			}
			else
				Marshal.WriteInt16(outPtr, 354, 0);


            // Stores the raw IEEE 754 bits of the float as an Int32, not a rounded integer.
            Marshal.WriteInt32(outPtr, 356, BitConverter.ToInt32(BitConverter.GetBytes(fps), 0));

			itPrivate = 360;
			if( keyframe == 1)
			{
				Marshal.WriteByte(outPtr, itPrivate++, 0);
				Marshal.WriteByte(outPtr, itPrivate++, 0);
				Marshal.WriteByte(outPtr, itPrivate++, 0);
				Marshal.WriteByte(outPtr, itPrivate++, 0x01);

				for (int j = 0; j < val; j++)
					Marshal.WriteByte(outPtr, itPrivate++, Marshal.ReadByte(privateCodec, 8 + j));

				Marshal.WriteByte(outPtr, itPrivate++, 0);
				Marshal.WriteByte(outPtr, itPrivate++, 0);
				Marshal.WriteByte(outPtr, itPrivate++, 0);
				Marshal.WriteByte(outPtr, itPrivate++, 0x01);

				for (int j = 0; j < pps; j++)
					Marshal.WriteByte(outPtr, itPrivate++, Marshal.ReadByte(privateCodec, 8 + val + 3 + j));
			}

			// Every frame gets a start code and then its bytes from index 4 onward, so the total
			// written matches allocSize.
			Marshal.WriteByte(outPtr, itPrivate++, 0);
			Marshal.WriteByte(outPtr, itPrivate++, 0);
			Marshal.WriteByte(outPtr, itPrivate++, 0);
			Marshal.WriteByte(outPtr, itPrivate++, 0x01);

			for (int i = 4; i < sizeImage; i++)
			{
				Marshal.WriteByte(outPtr, itPrivate++, Marshal.ReadByte(ptr, i));
			}

			return outPtr;
		}
		#endregion

		#region public methods

		/// <summary>
		/// Returns true only when the frame loop and the incident step both complete. An empty
		/// source, a missing file or any exception is logged and returns false. An existing
		/// destination file is deleted before writing starts.
		/// </summary>
		public static bool Convert(string source, string destination, DateTime realStartTime, int cameraId, string cameraName, IncType incTypeGenerator, List<IncidentsEx2> incidents, string xmlMask)
		{
			if( (source == null) || (source == "" ))
			{
				CLog.Log("Ralvero.Core.FwkC", CLog.CT_EVT_TYPE.ERROR, CLog.CT_EVT_CODE.technical, CLog.CT_FUNCTION._600_COREBASE_MKV, "", "Mkv.Convert : source is null or empty");
				return false;
			}

			try
			{
				if (!File.Exists(source))
				{
					CLog.Log("Ralvero.Core.FwkC", CLog.CT_EVT_TYPE.ERROR, CLog.CT_EVT_CODE.technical, CLog.CT_FUNCTION._600_COREBASE_MKV, "", "Mkv.Convert : '" + source + "' file does not exist");
					return false;
				}
			}
			catch(Exception x)
			{
				CLog.Log("Ralvero.Core.FwkC", CLog.CT_EVT_TYPE.ERROR, CLog.CT_EVT_CODE.technical, CLog.CT_FUNCTION._600_COREBASE_MKV, "", "Mkv.Convert : '" + source + "' error = "+x.Message);
				return false;
			}

			IntPtr ptr = IntPtr.Zero;
			CFileRec recordMedia = null;

			try
			{
				if (File.Exists(destination))
					File.Delete(destination);

				DateTime currentDateTime = realStartTime;

				MKV_init();

				ptr = MKV_open(source);

				// get this information from header

				int width, height;

				MKV_getFrameSize(ptr, out width, out height);

				float fps;

				MKV_getFrameRate(ptr, out fps);

				recordMedia = new CFileRec(destination, cameraId, cameraName, currentDateTime);

				Int32 ms;
				Int32 val;
				Int32 k;

				int it = 0;

				// Each pass reads one frame and the codec private data; a frame size of zero or
				// less ends the loop, and the running index it serves as the image offset.
				for (; ; )
				{
					IntPtr outFrame = MKV_readFrame(ptr, out val, out k);
					IntPtr wr_per = MKV_readCodecPrivate(ptr, out ms);

					if (val <= 0) // End of File
						break;

					IntPtr hAlloc;

					// When codec private data is present, the frame gets the start-code framing;
					// otherwise it is wrapped with the 40-byte header and a reduction of 1.
					if (ms > 0)
					{
						hAlloc = AllocateImage(outFrame, val, fps, wr_per, ms, width, height, k);
					}
					else
					{
						hAlloc = AllocateJpegImage(outFrame, width, height, 1, val);
					}

					recordMedia.OpenImageOffset(it, currentDateTime);

					// Timestamps step by 1000/fps ms; at 25 fps, frame 0 is stamped realStartTime,
					// frame 1 realStartTime + 40 ms, and so on.
					currentDateTime = currentDateTime.AddMilliseconds(1000d / fps);

					// write the parameters
					if ((it == 0) && (xmlMask != null))
						{
							// The XML mask is written once, inside the first image offset and
							// before the first image.
							recordMedia.WriteConfig(xmlMask);
						}

						recordMedia.WriteImage(hAlloc);

						// The buffer is freed right after WriteImage, so each frame's allocation
						// lasts one iteration only.
						Marshal.FreeHGlobal(hAlloc);

						recordMedia.CloseImageOffset();

					it++;
				}

				// ptr is zeroed after closing so that the catch block does not close it a second
				// time.
				MKV_close(ptr);
				ptr = IntPtr.Zero;

				// realEndTime is one frame step past the timestamp of the last written frame.
				DateTime realEndTime = currentDateTime;

				bool bIncToGenerateExits = false;

				if (incidents != null)
				{
					foreach (IncidentsEx2 incidentToGenerate in incidents)
					{
						// Only incidents whose StartInc lies inside realStartTime to realEndTime,
						// both ends included, are added, and every match sets the flag.
						if ((incidentToGenerate.StartInc >= realStartTime) && (incidentToGenerate.StartInc <= realEndTime))
						{
							// For type Custom the incident's type text is passed as an extra argument;
							// other types use the overload without it.
							if (incidentToGenerate.IncType._incType == IncType.INCTYPE.Custom)
							{
								recordMedia.AddIncident(cameraId, incidentToGenerate.LaneId, true, incidentToGenerate.IncType, incidentToGenerate.FilteredState, incidentToGenerate.StartEvt,
								incidentToGenerate.StartInc,
								incidentToGenerate.StopInc,
								incidentToGenerate.IncY,
								incidentToGenerate.IncX,
								incidentToGenerate.ImgHeight,
								incidentToGenerate.ImgWidth,
								incidentToGenerate.IncType.ToString());
							}
							else
							{
								recordMedia.AddIncident(cameraId, incidentToGenerate.LaneId, true, incidentToGenerate.IncType, incidentToGenerate.FilteredState, incidentToGenerate.StartEvt,
								incidentToGenerate.StartInc,
								incidentToGenerate.StopInc,
								incidentToGenerate.IncY,
								incidentToGenerate.IncX,
								incidentToGenerate.ImgHeight,
								incidentToGenerate.ImgWidth);
							}
							bIncToGenerateExits = true;
						}
					}
				}

				// When a generator type is given and no listed incident matched, one incident is
				// added at realStartTime with lane 100, approved filter, and coordinates and image
				// size of -1; the event is then logged.
				if ((incTypeGenerator != null) && (bIncToGenerateExits == false))
				{
					if (incTypeGenerator._incType == IncType.INCTYPE.Custom)
					{

						recordMedia.AddIncident(cameraId, 100, true, incTypeGenerator, IncFilter.Approved(""),
							realStartTime,
							realStartTime,
							realStartTime,
							-1,
							-1,
							-1,
							-1,
							incTypeGenerator.ToString());
					}
					else
					{
						recordMedia.AddIncident(cameraId, 100, true, incTypeGenerator, IncFilter.Approved(""),
							realStartTime,
							realStartTime,
							realStartTime,
							-1,
							-1,
							-1,
							-1);
					}
					CLog.Log("Ralvero.Core.FwkC", CLog.CT_EVT_TYPE.ERROR, CLog.CT_EVT_CODE.operational, CLog.CT_FUNCTION._600_COREBASE_MKV, "", "Mkv.Convert : '" + source + "Empty incident list");
				}

				// Disposing and nulling recordMedia here keeps the catch block from disposing it
				// again.
				recordMedia.Dispose();
				recordMedia = null;

				CLog.Log("Ralvero.Core.FwkC", CLog.CT_EVT_TYPE.INFO, CLog.CT_EVT_CODE.operational, CLog.CT_FUNCTION._600_COREBASE_MKV, "", "Mkv.Convert : '" + source + "' to '" + destination + "'");

				return true;

			}
			catch (Exception x)
			{
				CLog.Log("Ralvero.Core.FwkC", CLog.CT_EVT_TYPE.ERROR, CLog.CT_EVT_CODE.technical, CLog.CT_FUNCTION._600_COREBASE_MKV, "", "Mkv.Convert : '" + source + "' error = " + x.Message);
				try
				{
					// Cleanup errors are swallowed, so the original failure, already logged, still
					// returns false.
					if (ptr != IntPtr.Zero)
						MKV_close(ptr);
					if (recordMedia != null)
						recordMedia.Dispose();
				}
				catch (Exception)
				{
				}
				return false;
			}
		}

		#endregion


	}
}
