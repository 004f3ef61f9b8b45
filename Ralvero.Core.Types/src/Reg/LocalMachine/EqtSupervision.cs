/*
 * Reads and writes supervision settings kept as values of SOFTWARE\RALVERO\SYSTEM\EqtSupervision
 * in HKLM. Each property opens the key through GetEqtSupervisionKey, works on one value and closes
 * it, so nothing is cached and every read sees the current registry content. The getters repair
 * the registry: a value that is missing or cannot be parsed is overwritten with its default before
 * that default is returned, and the two integer getters also clamp what they read. Only
 * encoderErrorCount and baseCheckPeriodSec have setters; the Enable flags are read as text.
 */
using System;
using System.Data;
using Microsoft.Win32;
using System.Security.AccessControl;

namespace Ralvero.Core.Types.Reg.LocalMachine
{
    //
    // Clefs de configuration pour l'equtSupervisor
    //
    public class EqtSupervision
    {
        /// <summary>
        /// Each registry value name is paired with its default. The period is kept under the name
        /// BaseCheckPeriodSec2, so a value stored as BaseCheckPeriodSec is not read.
        /// </summary>
        private const string EncoderErrorCount = "EncoderErrorCount";
        private const int DefaultEncoderErrorCount = 2;

        private const string BaseCheckPeriodSec = "BaseCheckPeriodSec2";
        private const int DefaultBaseCheckPeriodSec = 10;

        /// <summary>
        /// These names are for the flags read by the Enable properties; each value holds the text
        /// of a bool.
        /// </summary>
        private const string EnableAnalyzer = "EnableAnalyzer";
        private const string EnableRecorder = "EnableRecorder";
        private const string EnableEncoder = "EnableEncoder";
        private const string EnableIpCamera = "EnableIpCamera";
        private const string EnableOther = "EnableOther";
        private const string EnableFunctionnalIncidents = "EnableFunctionnalIncidents";
        private const string EnableCheckStreams = "EnableCheckStreams";
        private const string EnableSnmpTraps = "EnableSnmpTraps";
        private const string EnablePerformanceLogs = "EnablePerformanceLogs";


        #region GetEqtSupervisionKey
        /// <summary>
        /// Opens the key writable in the process's default registry view and creates it if absent;
        /// unlike the AdlCore and camera keys, no access rule is applied. It returns null on any
        /// failure, and each caller then falls back to its default without writing.
        /// </summary>
        private static RegistryKey GetEqtSupervisionKey()
        {
            RegistryKey ret;

            try
            {
                ret = Microsoft.Win32.Registry.LocalMachine .OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\EqtSupervision", true);
                if (ret == null)
                {
                    ret = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\EqtSupervision");
                }
            }
            catch
            {
                ret = null;
            }

            return ret;
        }
        #endregion

        #region encoderErrorCount
        public static int encoderErrorCount
        {
            get
            {
                int ret;
                RegistryKey key;
                key = GetEqtSupervisionKey();
                // A null key returns the default 2, with no clamping.
                if (key == null)
                {
                    return DefaultEncoderErrorCount;
                }

                try
                {
                    // A missing value (ToString on null) or non-numeric text goes to the catch,
                    // which stores the default 2 as a DWORD.
                    ret = Int32.Parse(key.GetValue(EncoderErrorCount).ToString());
                    key.Close();

                    // plaffonement
                    if (ret > DefaultBaseCheckPeriodSec)
                    {
                        ret = DefaultBaseCheckPeriodSec;
                    }
                }
                catch
                {
                    key.SetValue(EncoderErrorCount, DefaultEncoderErrorCount, RegistryValueKind.DWord);
                    key.Close();
                    ret = DefaultEncoderErrorCount;
                }
                return ret;
            }

            set
            {
                RegistryKey key;
                key = GetEqtSupervisionKey();
                if (key == null)
                {
                    return;
                }

                try
                {
                    // Stores the value as a DWORD without range checks, and the getter caps it on
                    // read. Failures are swallowed, so a caller cannot tell whether the write
                    // happened.
                    key.SetValue(EncoderErrorCount, value, RegistryValueKind.DWord);
                    key.Close();
                }
                catch
                {
                }
                return;
            }
        }
        #endregion

        #region baseCheckPeriodSec
        public static int baseCheckPeriodSec
        {
            get
            {
                int ret;
                RegistryKey key;
                key = GetEqtSupervisionKey();
                if (key == null)
                {
                    // fix 20150122 : Période de 10s au minimum
                    return DefaultBaseCheckPeriodSec;
                }

                try
                {
                    // Reads the period in seconds. Values below 10 are raised to 10, and the
                    // raised value is written back, so the registry never keeps a smaller period
                    // after a read. Example: a stored 4 returns 10 and stores 10; a stored 30
                    // returns 30 untouched.
                    ret = Int32.Parse(key.GetValue(BaseCheckPeriodSec).ToString());

                    // fix 20150122 : Période de 10s au minimum
                    if (ret < DefaultBaseCheckPeriodSec)
                    {
                        ret = DefaultBaseCheckPeriodSec;
                        key.SetValue(BaseCheckPeriodSec, ret, RegistryValueKind.DWord);
                    }
                    key.Close();
                }
                catch
                {
                    // fix 20150122 : Période de 10s au minimum
                    key.SetValue(BaseCheckPeriodSec, DefaultBaseCheckPeriodSec, RegistryValueKind.DWord);
                    key.Close();
                    // Missing or non-numeric text has just been replaced in the registry by 10.
                    ret = DefaultBaseCheckPeriodSec;
                }
                return ret;
            }

            set
            {
                RegistryKey key;
                key = GetEqtSupervisionKey();
                if (key == null)
                {
                    return;
                }

                try
                {
                    // Any value is written as given, but the getter raises anything under 10 on
                    // the next read and persists that.
                    key.SetValue(BaseCheckPeriodSec, value, RegistryValueKind.DWord);
                    key.Close();
                }
                catch
                {
                }
                return;
            }
        }
        #endregion

        #region enableAnalyzer
        /// <summary>
        /// Each Enable property follows this pattern. The value is read as text and parsed with
        /// Boolean.TryParse, which accepts "True" or "false" in any case and ignores surrounding
        /// blanks. Unparsable text, such as a DWORD 1 read back as "1", is replaced by the default
        /// as a string value. A missing value makes ToString throw and reaches the catch, which
        /// does the same.
        /// </summary>
        public static bool enableAnalyzer
        {
            get
            {
                bool ret;
                RegistryKey key;
                key = GetEqtSupervisionKey();
                // With the key unavailable, the getter returns true and writes nothing.
                if (key == null)
                {
                    return true;
                }

                try
                {
                    string val = key.GetValue(EnableAnalyzer).ToString();
                    // TryParse sets its out value to false on failure, so this assignment does not
                    // survive; the default must be set again in the failure branch.
                    ret = true;
                    if (false == Boolean.TryParse(val, out ret))
                    {
                        // SetValue with a string and no kind stores a REG_SZ, which matches the
                        // text that TryParse reads.
                        key.SetValue(EnableAnalyzer, true.ToString());
                        key.Close();
                        ret = true;
                    }
                    else
                    {
                        key.Close();
                    }
                }
                catch
                {
                    // This is reached when the value is missing; writing "True" creates it, so
                    // later reads take the TryParse path.
                    key.SetValue(EnableAnalyzer, true.ToString());
                    key.Close();
                    ret = true;
                }
                return ret;
            }
        }
        #endregion

        #region enableRecorder
        public static bool enableRecorder
        {
            get
            {
                bool ret;
                RegistryKey key;
                key = GetEqtSupervisionKey();
                if (key == null)
                {
                    return true;
                }

                try
                {
                    // This uses the same read-and-repair path as enableAnalyzer, for
                    // EnableRecorder: missing or invalid text is rewritten as "True", and true is
                    // returned.
                    string val = key.GetValue(EnableRecorder).ToString();
                    ret = true;
                    if (false == Boolean.TryParse(val, out ret))
                    {
                        key.SetValue(EnableRecorder, true.ToString());
                        key.Close();
                        ret = true;
                    }
                    else
                    {
                        key.Close();
                    }
                }
                catch
                {
                    key.SetValue(EnableRecorder, true.ToString());
                    key.Close();
                    ret = true;
                }
                return ret;
            }
        }
        #endregion

        #region enableEncoder
        public static bool enableEncoder
        {
            get
            {
                bool ret;
                RegistryKey key;
                key = GetEqtSupervisionKey();
                if (key == null)
                {
                    return true;
                }

                try
                {
                    // This uses the same read-and-repair path as enableAnalyzer, for
                    // EnableEncoder, with default true.
                    string val = key.GetValue(EnableEncoder).ToString();
                    ret = true;
                    if (false == Boolean.TryParse(val, out ret))
                    {
                        key.SetValue(EnableEncoder, true.ToString());
                        key.Close();
                        ret = true;
                    }
                    else
                    {
                        key.Close();
                    }
                }
                catch
                {
                    key.SetValue(EnableEncoder, true.ToString());
                    key.Close();
                    ret = true;
                }
                return ret;
            }
        }
        #endregion

        #region enableIpCamera
        public static bool enableIpCamera
        {
            get
            {
                bool ret;
                RegistryKey key;
                key = GetEqtSupervisionKey();
                if (key == null)
                {
                    return true;
                }

                try
                {
                    // This uses the same read-and-repair path as enableAnalyzer, for
                    // EnableIpCamera, with default true.
                    string val = key.GetValue(EnableIpCamera).ToString();
                    ret = true;
                    if (false == Boolean.TryParse(val, out ret))
                    {
                        key.SetValue(EnableIpCamera, true.ToString());
                        key.Close();
                        ret = true;
                    }
                    else
                    {
                        key.Close();
                    }
                }
                catch
                {
                    key.SetValue(EnableIpCamera, true.ToString());
                    key.Close();
                    ret = true;
                }
                return ret;
            }
        }
        #endregion

        #region enableOther
        public static bool enableOther
        {
            get
            {
                bool ret;
                RegistryKey key;
                key = GetEqtSupervisionKey();
                if (key == null)
                {
                    return true;
                }

                try
                {
                    // This uses the same read-and-repair path as enableAnalyzer, for EnableOther,
                    // with default true.
                    string val = key.GetValue(EnableOther).ToString();
                    ret = true;
                    if (false == Boolean.TryParse(val, out ret))
                    {
                        key.SetValue(EnableOther, true.ToString());
                        key.Close();
                        ret = true;
                    }
                    else
                    {
                        key.Close();
                    }
                }
                catch
                {
                    key.SetValue(EnableOther, true.ToString());
                    key.Close();
                    ret = true;
                }
                return ret;
            }
        }
        #endregion

        #region enableFunctionnalIncidents
        public static bool enableFunctionnalIncidents
        {
            get
            {
                bool ret;
                RegistryKey key;
                key = GetEqtSupervisionKey();
                if (key == null)
                {
                    return true;
                }

                try
                {
                    // This uses the same path, but a missing or unparsable
                    // EnableFunctionnalIncidents value is rewritten as "False" and false is
                    // returned; readable text is returned as stored.
                    string val = key.GetValue(EnableFunctionnalIncidents).ToString();
                    ret = false;
                    if (false == Boolean.TryParse(val, out ret))
                    {
                        key.SetValue(EnableFunctionnalIncidents, false.ToString());
                        key.Close();
                        ret = false;
                    }
                    else
                    {
                        key.Close();
                    }
                }
                catch
                {
                    key.SetValue(EnableFunctionnalIncidents, false.ToString());
                    key.Close();
                    ret = false;
                }
                return ret;
            }
        }
        #endregion

        #region enableCheckStreams
        public static bool enableCheckStreams
        {
            get
            {
                bool ret;
                RegistryKey key;
                key = GetEqtSupervisionKey();
                if (key == null)
                {
                    return true;
                }

                try
                {
                    // This uses the same read-and-repair path as enableAnalyzer, for
                    // EnableCheckStreams, with default true.
                    string val = key.GetValue(EnableCheckStreams).ToString();
                    ret = true;
                    if (false == Boolean.TryParse(val, out ret))
                    {
                        key.SetValue(EnableCheckStreams, true.ToString());
                        key.Close();
                        ret = true;
                    }
                    else
                    {
                        key.Close();
                    }
                }
                catch
                {
                    key.SetValue(EnableCheckStreams, true.ToString());
                    key.Close();
                    ret = true;
                }
                return ret;
            }
        }
        #endregion

        #region enableSnmpTraps
        public static bool enableSnmpTraps
        {
            get
            {
                bool ret;
                RegistryKey key;
                key = GetEqtSupervisionKey();
                if (key == null)
                {
                    return true;
                }

                try
                {
                    // This uses the same path with a default of false: a missing or unparsable
                    // EnableSnmpTraps value is rewritten as "False" and false is returned.
                    string val = key.GetValue(EnableSnmpTraps).ToString();
                    ret = false;
                    if (false == Boolean.TryParse(val, out ret))
                    {
                        key.SetValue(EnableSnmpTraps, false.ToString());
                        key.Close();
                        ret = false;
                    }
                    else
                    {
                        key.Close();
                    }
                }
                catch
                {
                    key.SetValue(EnableSnmpTraps, false.ToString());
                    key.Close();
                    ret = false;
                }
                return ret;
            }
        }
        #endregion
    }
}
