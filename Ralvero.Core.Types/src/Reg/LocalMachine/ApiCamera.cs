/*
 * Keeps the list of camera ids under the API CONFIGURATION key of HKLM, one DWORD per camera named
 * camera0, camera1 and so on, plus an optional nbCamera count. Each method opens the key for
 * writing, creating it when it is absent, and closes it before returning. The counted reader takes
 * its length from the caller and seeds missing entries. The parameterless reader takes its length
 * from nbCamera and writes nothing back. Only the List overload of SetCameraId updates nbCamera,
 * so the parameterless reader sees a new count only after that overload has run.
 */
using System;
using System.Collections.Generic;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    public class ApiCamera
    {
        /// <summary>
        /// Slot i defaults to i + 1 and is replaced by the stored camera{i} when that parses; a
        /// missing or unparsable entry is written back with the default. For nbCamera 3 with only
        /// camera1 = 12 stored, it returns [1, 12, 3] and creates camera0 = 1 and camera2 = 3. Zero
        /// gives an empty array. A negative count makes the allocation throw, and the outer catch
        /// turns that into an empty array.
        /// </summary>
        public static Int32[] GetCameraId(Int32 nbCamera)
        {
            Microsoft.Win32.RegistryKey Key;
            try
            {
                Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\API\\CONFIGURATION", true);
                if (Key == null)
                {
                    Key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\API\\CONFIGURATION");
                }
            }
            catch
            {
                // If creation fails here as well, the exception leaves the method, because this
                // catch sits outside the later try.
                Key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\API\\CONFIGURATION");
            }

            try
            {
                Int32[] idCamera = new Int32[nbCamera];
                for (Int32 i = 0; i < nbCamera; i++)
                {
                    idCamera[i] = i + 1;
                    try
                    {
                        idCamera[i] = Int32.Parse(Key.GetValue("camera" + i).ToString());
                    }
                    catch
                    {
                        Key.SetValue("camera" + i, idCamera[i], Microsoft.Win32.RegistryValueKind.DWord);
                    }
                }
                Key.Close();
                return idCamera;
            }
            catch
            {
                Key.Close();
                return new Int32[] { };
            }
        }
        /// <summary>
        /// The length comes from nbCamera and is 0 when that value is missing or unparsable, which
        /// gives an empty array. A missing camera{i} keeps its default i + 1 and is not written, so
        /// with nbCamera 2 and only camera0 = 5 stored the result is [5, 2].
        /// </summary>
        public static Int32[] GetCameraId()
        {
            Microsoft.Win32.RegistryKey Key;
            try
            {
                Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\API\\CONFIGURATION", true);
                if (Key == null)
                {
                    Key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\API\\CONFIGURATION");
                }
            }
            catch
            {
                Key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\API\\CONFIGURATION");
            }

            try
            {
                Int32 nbCameras = 0;
                try
                {
                    nbCameras = Int32.Parse(Key.GetValue("nbCamera").ToString());
                }
                catch
                {
                }
                Int32[] idCamera = new Int32[nbCameras];
                for (Int32 i = 0; i < nbCameras; i++)
                {
                    idCamera[i] = i + 1;
                    try
                    {
                        idCamera[i] = Int32.Parse(Key.GetValue("camera" + i).ToString());
                    }
                    catch
                    {
                    }
                }
                Key.Close();
                return idCamera;
            }
            catch
            {
                Key.Close();
                return new Int32[] { };
            }
        }
        /// <summary>
        /// Writes camera0 onward from the array but leaves nbCamera untouched, and entries past the
        /// array's length keep their old values.
        /// </summary>
        public static void SetCameraId(Int32[] cameraId)
        {
            Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\API\\CONFIGURATION", true);
            if (Key == null)
            {
                Key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\API\\CONFIGURATION");
            }

            for (Int32 i = 0; i < cameraId.Length; i++)
            {
                Key.SetValue("camera" + i, cameraId[i], Microsoft.Win32.RegistryValueKind.DWord);
            }
            Key.Close();
        }
        /// <summary>
        /// Writes the count before the entries, so nbCamera always matches this list. Older
        /// camera{i} entries beyond the count remain, but the parameterless reader never reaches
        /// them.
        /// </summary>
        public static void SetCameraId(List<Int32> cameraIds)
        {
            Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\RALVERO\\API\\CONFIGURATION", true);
            if (Key == null)
            {
                Key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\RALVERO\\API\\CONFIGURATION");
            }

            Key.SetValue("nbCamera", cameraIds.Count, Microsoft.Win32.RegistryValueKind.DWord);
            for (Int32 i = 0; i < cameraIds.Count; i++)
            {
                Key.SetValue("camera" + i, cameraIds[i], Microsoft.Win32.RegistryValueKind.DWord);
            }
            Key.Close();
        }
    }
}
