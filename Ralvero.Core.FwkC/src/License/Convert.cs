/*
 * Reads a zero-terminated byte string from unmanaged memory and widens each byte to one char,
 * stopping at the first zero byte.
 */
namespace Ralvero.Core.FwkC.License;
using System;
using System.Runtime.InteropServices;

public class Convert
{
	public static void IntPtrToString(IntPtr ptrStr, out string str) {
        str = "";
        int i = 0;
        byte b;
		char c;

        do {
            b = Marshal.ReadByte(ptrStr, i);

            if (b != 0) {
                c = (char)b;

                str = str + c;
                i++;
            }
        } while (b != 0);
    }
}
