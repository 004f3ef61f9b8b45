/*
 * Wraps one native camera plugin handle. The constructor creates it, SetImage pushes a frame into
 * it either from a JPEG buffer or from ready native image objects, and Dispose deletes it. Once
 * disposed, or if creation returned zero, both SetImage overloads return false without calling the
 * plugin.
 */
using System;
using System.Runtime.InteropServices;
using Ralvero.Core.Types.Base;

namespace Ralvero.Core.FwkC
{
	/// <summary>
	/// Camera plugin management
	/// </summary>
    public class CLoadImp : IDisposable
    {
		#region DLLIMPORT
		// Camera plugin functions
		[DllImport("CT_Api5.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern IntPtr CT_CreateCamPlugIn(int idCamera, int numCamera, int streamPeriodMSec, int imageCompr);

        [DllImport("CT_Api5.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern int CT_CamPlugInSetImage(IntPtr hLoadImp, IntPtr pObjetImage, IntPtr pObjetImageCompressed, IntPtr pImageTime);

        [DllImport("CT_Api5.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern int CT_DeleteCamPlugIn(IntPtr hLoadImp);
        #endregion

        // plugin handle
        private IntPtr _hLoadImp = IntPtr.Zero;

        public CLoadImp(int cameraIndex, int cameraId, int streamPeriodMSec)
        {
			// cameraId goes to the native idCamera parameter and cameraIndex to numCamera, the
			// reverse of this constructor's order; the last argument is fixed at 1.
			_hLoadImp = CT_CreateCamPlugIn(cameraId, cameraIndex, streamPeriodMSec, 1);
        }

        public void Dispose()
        {
            if (_hLoadImp != IntPtr.Zero)
            {
                CT_DeleteCamPlugIn(_hLoadImp);
            }
            // Zeroing the handle makes a second Dispose do nothing and makes later SetImage calls
            // return false.
            _hLoadImp = IntPtr.Zero;
        }

        /// <summary>
        /// Set image
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="reduction"></param>
        /// <param name="jpeg"></param>
        /// <param name="imgId"></param>
        /// <param name="imageTime"></param>
        /// <returns></returns>
		public bool SetImage(int width, int height, int reduction, byte[] jpeg, int imgId, DateTime imageTime)
		{
			// Builds the native time, the compressed image from the JPEG bytes and its
			// decompressed RGB form; all three are freed below whether or not the push succeeds.
			IntPtr ctTime = ApiTypes.DateTimeToCT_Time(imageTime);
			IntPtr objCpr = IntPtr.Zero;
			IntPtr objRgb = IntPtr.Zero;

			// Height is passed before width here. With a null buffer both image objects stay zero,
			// and the plugin still receives the time with zero image pointers.
			if (jpeg != null)
				objCpr = CImage.CreateImageJpegFromBuffer(height, width, reduction, imgId, jpeg.Length, jpeg);

			if (objCpr != IntPtr.Zero)
				objRgb = CImage.CT_DeCompressionImage(objCpr);

			bool ok = false;
			if (_hLoadImp != IntPtr.Zero)
				ok = (CT_CamPlugInSetImage(_hLoadImp, objRgb, objCpr, ctTime) > 0);

			if (objCpr != IntPtr.Zero)
				CImage.CT_FreeObjet(out objCpr);

			if (objRgb != IntPtr.Zero)
				CImage.CT_FreeObjet(out objRgb);

			if (ctTime != IntPtr.Zero)
				ApiTypes.FreeCT_Time(ctTime);
			return ok;
		}

		public bool SetImage(IntPtr rgbImage, IntPtr cprImage, IntPtr imageTime)
		{
			// The caller keeps ownership of all three objects; nothing is freed here.
			if (_hLoadImp == IntPtr.Zero)
				return false;
			else
				return (CT_CamPlugInSetImage(_hLoadImp, rgbImage, cprImage, imageTime) > 0);
		}
	}
}
