/*
 * Declares the CT_Api5 library's entry points for native image objects. Each creating or
 * converting call returns a pointer to a native object, which must later go to CT_FreeObjet, and
 * the getters read that object's type, bits and dimensions. All of them use the C calling
 * convention and pass strings as ANSI.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralvero.Core.FwkC
{
	/// <summary>
	/// Native image objects (raw, compressed, vector, mask) of the CT API: create, convert, read
	/// and free. Every object returned must be freed with CT_FreeObjet.
	/// </summary>
	public class CImage
	{
		/// <summary>
		/// Object types of an image slot; a slot holds up to 32 of them, from OBJET_IMG_NORMALE (0).
		/// </summary>
		public enum CT_TYPE_OBJETS
		{
			/// <summary>
			/// The values follow declaration order from 0, and CT_GetImageType returns its result
			/// as this type.
			/// </summary>
			OBJET_IMG_NORMALE = 0,
			OBJET_IMG_WAVE,
			OBJET_IMG_VECTOR
		}

		/// <summary>
		/// Each create call returns a new native object pointer that is owned by the caller.
		/// </summary>
		[DllImport("CT_Api5.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr CreateImageJpegFromBuffer(int height, int width, int reduction, int imgId, int jpegSize, byte[] jpeg);
		[DllImport("CT_Api5.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr CT_CreateTestPatternImage(int height, int width, int reduction, int red, int green, int blue);
		/// <summary>
		/// Builds a mask object from an XML string marshalled as ANSI.
		/// </summary>
		[DllImport("CT_Api5.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr CT_CreateObjetMask(string xmlMask);
		/// <summary>
		/// Compression, decompression and RGB conversion each take an object pointer and return a
		/// pointer of their own, which must be freed as well.
		/// </summary>
		[DllImport("CT_Api5.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr CT_CompressionImageWave(IntPtr pObjet, int quality);
		[DllImport("CT_Api5.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr CT_DeCompressionImage(IntPtr pObjet);
		[DllImport("CT_Api5.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr CT_ConvertImageToRGB(IntPtr pObjet);
		/// <summary>
		/// The pointer is passed by reference, so the caller's variable holds whatever the native
		/// side writes back.
		/// </summary>
		[DllImport("CT_Api5.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern void CT_FreeObjet(out IntPtr pObjet);
		[DllImport("CT_Api5.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern CT_TYPE_OBJETS CT_GetImageType(IntPtr pObjet);
		[DllImport("CT_Api5.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern IntPtr CT_GetImageBits(IntPtr pObjet);
		[DllImport("CT_Api5.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int CT_GetImageWidth(IntPtr pObjet);
		/// <summary>
		/// No EntryPoint is given, so each method name is also the export name, and renaming any
		/// method here breaks the lookup; this one is spelled Heigth.
		/// </summary>
		[DllImport("CT_Api5.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int CT_GetImageHeigth(IntPtr pObjet);
		[DllImport("CT_Api5.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int CT_GetImageSize(IntPtr pObjet);
		[DllImport("CT_Api5.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int CT_GetImageReduction(IntPtr pObjet);
		[DllImport("CT_Api5.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		public static extern int CT_GetImageBytesPerPixel(IntPtr pObjet);
	}
}
