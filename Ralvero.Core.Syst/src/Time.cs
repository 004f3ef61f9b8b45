/*
 * Sets the Windows clock from a DateTime by copying its fields into a SYSTEMTIME struct and
 * passing that to kernel32's SetSystemTime, which takes UTC.
 */
using System;
using System.Runtime.InteropServices;


namespace Ralvero.Core.Syst
{
    public class Time
    {
        /// <summary>
        /// Eight consecutive 16-bit fields in the order the native struct expects; reordering them
        /// would shift every value the API reads.
        /// </summary>
        private struct SYSTEMTIME
        {
            [MarshalAs(UnmanagedType.U2)]
            public short Year;
            [MarshalAs(UnmanagedType.U2)]
            public short Month;
            [MarshalAs(UnmanagedType.U2)]
            public short DayOfWeek;
            [MarshalAs(UnmanagedType.U2)]
            public short Day;
            [MarshalAs(UnmanagedType.U2)]
            public short Hour;
            [MarshalAs(UnmanagedType.U2)]
            public short Minute;
            [MarshalAs(UnmanagedType.U2)]
            public short Second;
            [MarshalAs(UnmanagedType.U2)]
            public short Milliseconds;

            public SYSTEMTIME(DateTime dt)
            {
                Year = (short)dt.Year;
                Month = (short)dt.Month;
                // The DayOfWeek cast counts Sunday as 0, the same numbering the native struct
                // uses.
                DayOfWeek = (short)dt.DayOfWeek;
                Day = (short)dt.Day;
                Hour = (short)dt.Hour;
                Minute = (short)dt.Minute;
                Second = (short)dt.Second;
                Milliseconds = (short)dt.Millisecond;
            }
        }

        [DllImport("kernel32.dll")]
        private static extern bool SetSystemTime(ref SYSTEMTIME time);
        [DllImport("kernel32.dll")]
        private static extern void GetSystemTime(ref SYSTEMTIME lpSystemTime);


        public static bool SetTimeFromUtcTime(System.DateTime utcTime)
        {
            try
            {
                // Fields are copied without ToUniversalTime, so a local DateTime would set the
                // clock off by the zone offset. A false from the API is returned as is.
                SYSTEMTIME st = new SYSTEMTIME(utcTime);
                return SetSystemTime(ref st);
            }
            catch
            {
                return false;
            }
        }


        private static SYSTEMTIME GetSystemTime()
        {
            SYSTEMTIME time = new SYSTEMTIME();
            GetSystemTime(ref time);

            return time;
        }

    }
}
