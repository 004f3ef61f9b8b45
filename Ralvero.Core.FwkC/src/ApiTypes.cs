using System;
using System.Runtime.InteropServices;

namespace Ralvero.Core.FwkC
{
	/// <summary>
	/// CT_TIME, the date the native libraries take and give: seven ints (28 bytes) in the order
	/// year, month, day, hour, minute, second, millisecond, held in unmanaged memory.
	/// </summary>
	public static class ApiTypes
	{
		const int CT_TIME_FIELDS = 7;

		/// <summary>
		/// Allocates the CT_TIME with AllocHGlobal: free it with FreeCT_Time (or Marshal.FreeHGlobal).
		/// </summary>
		public static IntPtr DateTimeToCT_Time(DateTime dateTime)
		{
			int[] fields = { dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second, dateTime.Millisecond };
			IntPtr pTime = Marshal.AllocHGlobal(CT_TIME_FIELDS * sizeof(int));
			Marshal.Copy(fields, 0, pTime, CT_TIME_FIELDS);
			return pTime;
		}

		public static DateTime CT_TimeToDateTime(IntPtr pTime)
		{
			int[] f = new int[CT_TIME_FIELDS];
			Marshal.Copy(pTime, f, 0, CT_TIME_FIELDS);
			return new DateTime(f[0], f[1], f[2], f[3], f[4], f[5], f[6]);
		}

		public static void FreeCT_Time(IntPtr pTime)
		{
			Marshal.FreeHGlobal(pTime);
		}
	}
}
