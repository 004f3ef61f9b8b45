/*
 * Queries a hardware protection dongle through DDProtCheck32.DDProtCheck. A request record is
 * filled, scrambled with CryptDRIS and sent, then unscrambled again before its serial, product
 * code and dongle number are compared with this class's constants. ProtCheckEnc returns 0 on a
 * match, the API's own nonzero code, -1 on a mismatch or -2 on an exception; the public methods
 * reduce that to booleans or read out the dongle number.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using System.Windows.Forms;

using Ralvero.Core.TypesBase;

namespace Ralvero.Core.Syst
{
  /// <summary>
  /// Summary description for Dongle.
  /// </summary>
  public class Dongle
  {

    protected const int MY_SDSN = 0x00002E15; // SDSN number configured in DIP (0x2E is decimal 46)
    protected const string MY_PRODUCT_CODE = "RALVERO1";
    protected const int PROTECTION_CHECK = 1;


    #region Datalock API 4.40.00

    /// <summary>
    /// Builds a 256-byte table from seed1 and seed2 repeated, shuffles a 0 to 255 state with it,
    /// then XORs a byte stream drawn from that state into every byte from offset 16 to the end of
    /// the record, leaving the first 16 bytes as they are. The stream depends only on the seeds and
    /// the record length, so a second call with unchanged seeds undoes the first.
    /// </summary>
    static void CryptDRIS(DRIS dris)
    {
        int loop, i, j;

        // create permutation table
        byte[] tp = new byte[256];
        byte[] state = new byte[256];

        int drislen = Marshal.SizeOf(dris);

        // use the serial number as a key to create a bit string
        byte[] drisbits = new byte[drislen];
        dris.DrisToByteArray(dris, drisbits);

        loop = 0;
        while (loop < 256)
        {
            dris.Set4Bytes(tp, loop, dris.seed1);
            dris.Set4Bytes(tp, loop + 4, dris.seed2);
            loop += 8;
        }

        loop = 0;
        while (loop < 256)
        {
            state[loop] = (byte)(loop);
            loop++;
        }

        loop = 0;
        j = 0;
        while (loop < 256)
        {
            j = (int)((j + state[loop] + tp[loop] + 0x3E) % 256);
            byte temp = state[loop];
            state[loop] = state[j];
            state[j] = temp;
            loop++;
        }

        loop = 0;
        i = 0;
        j = 0;
        for (int k = 16; k < drislen; k++)
        {
            loop = (int)((loop + 1) % 256);
            j = (int)((j + state[loop] + 0x30) % 256);
            byte temp = state[loop];
            state[loop] = state[j];
            state[j] = temp;

            i = (int)((state[loop] + state[j] + 0x4F) % 256);
            byte z = state[i];
            drisbits[k] = (byte)(drisbits[k] ^ z);
        }

        dris.ByteArrayToDris(drisbits, dris);
    }

    protected static int ProtCheckEnc(uint key)
    {
        try
        {
            DRIS dris = new DRIS();

            dris.size = Marshal.SizeOf(dris);
            dris.function = PROTECTION_CHECK;
            dris.flags = 0;

            CryptDRIS(dris);

            int result = DDProtCheck32.DDProtCheck(dris, null);

            CryptDRIS(dris);

            if (result != 0)
                return result;

            if (dris.sdsn != MY_SDSN)
                return -1;

            // A key of 0 skips the dongle-number comparison, which IsDongleAvailable relies on.
            if (dris.dongle_number != key && key!=0)
                return -1;

            if (string.Compare(dris.prodcode, MY_PRODUCT_CODE) != 0)
                return (-1);

            return 0; //success            
        }
        catch
        {
            return -2;
        }
    }
    #endregion

    public static bool IsDongleAvailable()
    {
      return Dongle.ProtCheckEnc(0)==0; 
    }



    public static bool IsDongleDllExist()
    {
      // Searches each PATH entry, then the current directory, for the DLL file.
      string[] paths = Environment.GetEnvironmentVariable("PATH").Split(';');
      foreach (string path in paths)
      {
        if (File.Exists(Path.Combine(path,"dpwin32.dll")))
          return true;
      }
      return File.Exists("dpwin32.dll");
    }

    public static bool IsDongleValidForLicenseKey(List<string> keys)
    {
        if (keys == null)
            return false;

        foreach (string s in keys)
        {
            try
            {
                // Keys that are not valid unsigned integers throw in Parse and are skipped; the
                // first key the dongle accepts returns true.
                if (Dongle.ProtCheckEnc(uint.Parse(s)) == 0)
                {
                    //Correct key:
                    return true;
                }
            }
            catch
            {
            }
        }
        return false;

    }


    public static bool GetDongleKey(out string key)
    {
        key = "?";

        try
        {
            DRIS dris = new DRIS();

            dris.size = Marshal.SizeOf(dris);
            dris.function = PROTECTION_CHECK;
            dris.flags = 0;

            CryptDRIS(dris);

            int result = DDProtCheck32.DDProtCheck(dris, null);

            CryptDRIS(dris);

            if (result != 0)
                return false;

            uint keydongle = dris.dongle_number;

            // A dongle number of 0 counts as failure, and key stays "?" on every failure path.
            if (keydongle == 0)
                return false;

            key = keydongle.ToString();
            return true;
        }
        catch
        {
            return false;
        }
    }

  }
}
