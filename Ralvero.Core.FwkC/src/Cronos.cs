/*
 * Wraps a native Cronos library through P/Invoke, holding one handle that is created in the
 * constructor and released by Close. Exec pushes each camera's input, either an anomaly or
 * measured values. It then runs Execution and reports false if any native call returned zero or
 * less. GetTraficLights and GetConfig copy an ANSI string from a buffer the library allocates,
 * then release that buffer with DeleteBuffer. Every native exception is rethrown as a plain
 * Exception with a short message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ralvero.Core.FwkC
{
	public class Cronos
	{
		#region DLL assembleur
		[DllImport("CT_Cronos.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr CreateCronos();
		[DllImport("CT_Cronos.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern int CloseCronos(IntPtr pCronos);
		[DllImport("CT_Cronos.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern int SetValeurs(IntPtr pCronos, int cameraid, int tocc, int queue, int debit, int laneid);
		[DllImport("CT_Cronos.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern int Execution(IntPtr pCronos);
		[DllImport("CT_Cronos.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr GetLights(IntPtr pCronos);
		[DllImport("CT_Cronos.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern int SendAnomalieCamera(IntPtr pCronos, int cameraid);
		[DllImport("CT_Cronos.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr GetConfiguration(IntPtr pCronos);
		[DllImport("CT_Cronos.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern int SetConfiguration(IntPtr pCronos, string config);
		[DllImport("CT_Cronos.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern int LectureCorrespondance(IntPtr pCronos, string xmlTroncons);
		[DllImport("CT_Cronos.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern int DeleteBuffer(IntPtr pBuffer);
		#endregion

		IntPtr _hCronos;

		public Cronos()
		{
			_hCronos = CreateCronos();
			if (_hCronos == IntPtr.Zero)
			{
				// A zero handle means creation failed, so every constructed instance starts with a
				// non-zero handle.
				throw new Exception("Can't CreateCronos");
			}
		}

		public void Close()
		{
			try
			{
				CloseCronos(_hCronos);
			}
			catch { throw new Exception("Can't CloseCronos"); }
		}

		/// <summary>
		/// When cameraError is true, only cameraId is sent and the other fields are ignored.
		/// </summary>
		public class CronosCameraMeasure
		{
			public int cameraId;
			public bool cameraError;
			public int queue;
			public int occ;
			public int Q;
		}

		public bool Exec(List<CronosCameraMeasure> measures)
		{
			try
			{
				// ret only moves from true to false, so a failing call does not stop the other
				// cameras or Execution. With three measures where the second SetValeurs returns 0,
				// all three are sent, Execution still runs, and Exec returns false.
				bool ret = true;

				foreach (CronosCameraMeasure measure in measures)
				{
					if (measure.cameraError)
					{
						if (SendAnomalieCamera(_hCronos, measure.cameraId) <= 0)
						{
							ret = false;
						}
					}
					else
					{
						// The arguments go in a different order from the fields: occ goes to tocc,
						// then queue, then Q to debit. The lane id is always 1.
						if (SetValeurs(_hCronos, measure.cameraId, measure.occ, measure.queue, measure.Q, 1) <= 0)
						{
							ret = false;
						}
					}
				}

				// Execution runs after all inputs are sent, even for an empty list.
				if (Execution(_hCronos) <= 0)
				{
					ret = false;
				}

				return ret;
			}
			catch { throw new Exception("Can't Execute Cronos"); }
		}

		public string GetTraficLights()
		{
			try
			{
				IntPtr pBuff = GetLights(_hCronos);
				// A zero pointer returns null without calling DeleteBuffer.
				if (pBuff == IntPtr.Zero)
				{
					return null;
				}
				// The string is copied into managed memory before DeleteBuffer gets the pointer,
				// so ret stays valid.
				string ret = Marshal.PtrToStringAnsi(pBuff);
				DeleteBuffer(pBuff);
				return ret;
			}
			catch { throw new Exception("Can't Get Trafic Lights"); }
		}

		public string GetConfig()
		{
			try
			{
				IntPtr pBuff = GetConfiguration(_hCronos);
				if (pBuff == IntPtr.Zero)
				{
					return null;
				}
				string ret = Marshal.PtrToStringAnsi(pBuff);
				DeleteBuffer(pBuff);
				return ret;
			}
			catch { throw new Exception("Can't Get Config"); }
		}

		public bool SetConfig(string config)
		{
			try
			{
				// Only a positive native result counts as success.
				if (SetConfiguration(_hCronos, config) <= 0)
				{
					return false;
				}
				return true;
			}
			catch { throw new Exception("Can't Set Config"); }
		}
	}
}
