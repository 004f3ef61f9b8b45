/*
 * Reads eight equipment-supervision switches from a local-machine registry key, each stored as the
 * text of a boolean. Every getter obtains the key from GetEqtSupervisionAdvancedKey, which creates
 * the key if it is absent, and then parses the value with bool.TryParse. If the value is missing
 * or is not "True" or "False" in some letter case, it is overwritten with the switch's default,
 * and that default is returned. Performance logging defaults to off, and the seven check switches
 * default to on. There are only getters, so values other than the defaults are set outside this
 * class.
 */
namespace Ralvero.Core.Types.Reg.LocalMachine
{
    using Microsoft.Win32;

	/// <summary>
	/// Static accessors for equipment-check switches kept under
	/// SOFTWARE\RALVERO\SYSTEM\EqtSupervision\Advanced in the local machine hive. Each getter opens
	/// the key afresh and closes it before returning on the paths that reach Close.
	/// </summary>
	public class EqtSupervisionAdvanced
	{
		/// <summary>
		/// A writable open is tried first, and the key is created only if it is absent. An
		/// exception from either call returns null, and each getter answers null with its default
		/// without writing anything.
		/// </summary>
		private static RegistryKey GetEqtSupervisionAdvancedKey()
		{
			try
			{
                RegistryKey eqtSupervisionAdvancedKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RALVERO\SYSTEM\EqtSupervision\Advanced", true);
                if (eqtSupervisionAdvancedKey != null)
                    return eqtSupervisionAdvancedKey;
                else
                    return Registry.LocalMachine.CreateSubKey(@"SOFTWARE\RALVERO\SYSTEM\EqtSupervision\Advanced");
			    
			}
			catch
			{
				return null;
			}
		}

        #region Enable logs performance
        /// <summary>
        /// This constant is the registry value name, used both for the read and for the fallback
        /// write of the default.
        /// </summary>
        private const string EnablePerformanceLogs = "EnablePerformanceLogs";
        public static bool enablePerformanceLogs
        {
            get
            {
                RegistryKey eqtSupervisionAdvancedKey = GetEqtSupervisionAdvancedKey();

                // With no key at all this switch reads as false, matching the default a missing
                // or unreadable value yields below.
                if (eqtSupervisionAdvancedKey == null)
                    return false;

                try
                {
                    // A missing value gives null from GetValue, so ToString throws and the catch
                    // writes "False".
                    string ret = eqtSupervisionAdvancedKey.GetValue(EnablePerformanceLogs).ToString();
                    bool b = false;
                    // For example, a stored "true" returns true, while a stored "1" fails TryParse
                    // and is rewritten as "False".
                    if (!bool.TryParse(ret, out b))
                    {
                        eqtSupervisionAdvancedKey.SetValue(EnablePerformanceLogs, false.ToString());
                        eqtSupervisionAdvancedKey.Close();
                        return false;
                    }

                    eqtSupervisionAdvancedKey.Close();
                    return b;
                }
                catch
                {
                    // This fallback write is not inside a try, so an exception here propagates to
                    // the caller and false is not returned.
                    eqtSupervisionAdvancedKey.SetValue(EnablePerformanceLogs, false.ToString());
                    eqtSupervisionAdvancedKey.Close();
                    return false;
                }
            }
        }
        #endregion

        #region Enable check Ping
        private const string EnableCheckPing = "EnableCheckPing";
        /// <summary>
        /// This switch defaults to true. With no key, a missing value or unparseable text, the
        /// getter returns true, and in the last two cases it also writes "True" back.
        /// </summary>
        public static bool enableCheckPing
        {
            get
            {
                RegistryKey eqtSupervisionAdvancedKey = GetEqtSupervisionAdvancedKey();

                if (eqtSupervisionAdvancedKey == null)
                    return true;

                try
                {
                    string ret = eqtSupervisionAdvancedKey.GetValue(EnableCheckPing).ToString();
                    bool b = false;
                    if (!bool.TryParse(ret, out b))
                    {
                        // The value written here is "True", not the "False" used for performance
                        // logs, so a corrupted value turns ping checking on.
                        eqtSupervisionAdvancedKey.SetValue(EnableCheckPing, true.ToString());
                        eqtSupervisionAdvancedKey.Close();
                        return true;
                    }

                    eqtSupervisionAdvancedKey.Close();
                    return b;
                }
                catch
                {
                    eqtSupervisionAdvancedKey.SetValue(EnableCheckPing, true.ToString());
                    eqtSupervisionAdvancedKey.Close();
                    return true;
                }
            }
        }
        #endregion

        #region Enable RT Info states
        private const string EnableCheckInfoStateRT = "EnableCheckInfoStateRT";
        /// <summary>
        /// Same read-and-repair pattern with a default of true. A stored "False" in any letter case
        /// is the only way this getter returns false.
        /// </summary>
        public static bool enableCheckInfoStateRT
        {
            get
            {
                RegistryKey eqtSupervisionAdvancedKey = GetEqtSupervisionAdvancedKey();

                if (eqtSupervisionAdvancedKey == null)
                    return true;

                try
                {
                    string ret = eqtSupervisionAdvancedKey.GetValue(EnableCheckInfoStateRT).ToString();
                    bool b = false;
                    if (!bool.TryParse(ret, out b))
                    {
                        eqtSupervisionAdvancedKey.SetValue(EnableCheckInfoStateRT, true.ToString());
                        eqtSupervisionAdvancedKey.Close();
                        return true;
                    }

                    eqtSupervisionAdvancedKey.Close();
                    return b;
                }
                catch
                {
                    // A missing value ends here. It is seeded with "True", and an exception from
                    // that write is not caught.
                    eqtSupervisionAdvancedKey.SetValue(EnableCheckInfoStateRT, true.ToString());
                    eqtSupervisionAdvancedKey.Close();
                    return true;
                }
            }
        }
        #endregion

        #region Enable Fast Info states
        private const string EnableCheckInfoStateFast = "EnableCheckInfoStateFast";
        /// <summary>
        /// The fast info-state check follows the same rule. For example, a stored "FALSE" parses
        /// and returns false, while "no" is reset to "True".
        /// </summary>
        public static bool enableCheckInfoStateFast
        {
            get
            {
                RegistryKey eqtSupervisionAdvancedKey = GetEqtSupervisionAdvancedKey();

                if (eqtSupervisionAdvancedKey == null)
                    return true;

                try
                {
                    string ret = eqtSupervisionAdvancedKey.GetValue(EnableCheckInfoStateFast).ToString();
                    bool b = false;
                    if (!bool.TryParse(ret, out b))
                    {
                        eqtSupervisionAdvancedKey.SetValue(EnableCheckInfoStateFast, true.ToString());
                        eqtSupervisionAdvancedKey.Close();
                        return true;
                    }

                    eqtSupervisionAdvancedKey.Close();
                    return b;
                }
                catch
                {
                    eqtSupervisionAdvancedKey.SetValue(EnableCheckInfoStateFast, true.ToString());
                    eqtSupervisionAdvancedKey.Close();
                    return true;
                }
            }
        }
        #endregion

        #region Enable Fast Remote settings
        private const string EnableCheckRemoteSettingsFast = "EnableCheckRemoteSettingsFast";
        /// <summary>
        /// The fast remote-settings check defaults to on. The key is closed before returning on
        /// both the parse-success and parse-failure paths.
        /// </summary>
        public static bool enableCheckRemoteSettingsFast
        {
            get
            {
                RegistryKey eqtSupervisionAdvancedKey = GetEqtSupervisionAdvancedKey();

                if (eqtSupervisionAdvancedKey == null)
                    return true;

                try
                {
                    string ret = eqtSupervisionAdvancedKey.GetValue(EnableCheckRemoteSettingsFast).ToString();
                    bool b = false;
                    if (!bool.TryParse(ret, out b))
                    {
                        eqtSupervisionAdvancedKey.SetValue(EnableCheckRemoteSettingsFast, true.ToString());
                        eqtSupervisionAdvancedKey.Close();
                        return true;
                    }

                    eqtSupervisionAdvancedKey.Close();
                    return b;
                }
                catch
                {
                    // Seeding "True" here makes the next read take the TryParse path and return
                    // true.
                    eqtSupervisionAdvancedKey.SetValue(EnableCheckRemoteSettingsFast, true.ToString());
                    eqtSupervisionAdvancedKey.Close();
                    return true;
                }
            }
        }
        #endregion

        #region Enable Low Info states
        private const string EnableCheckInfoStateSlow = "EnableCheckInfoStateSlow";
        /// <summary>
        /// The slow info-state check uses the same default of true and repairs bad values the same
        /// way.
        /// </summary>
        public static bool enableCheckInfoStateSlow
        {
            get
            {
                RegistryKey eqtSupervisionAdvancedKey = GetEqtSupervisionAdvancedKey();

                if (eqtSupervisionAdvancedKey == null)
                    return true;

                try
                {
                    string ret = eqtSupervisionAdvancedKey.GetValue(EnableCheckInfoStateSlow).ToString();
                    bool b = false;
                    if (!bool.TryParse(ret, out b))
                    {
                        eqtSupervisionAdvancedKey.SetValue(EnableCheckInfoStateSlow, true.ToString());
                        eqtSupervisionAdvancedKey.Close();
                        return true;
                    }

                    eqtSupervisionAdvancedKey.Close();
                    return b;
                }
                catch
                {
                    eqtSupervisionAdvancedKey.SetValue(EnableCheckInfoStateSlow, true.ToString());
                    eqtSupervisionAdvancedKey.Close();
                    return true;
                }
            }
        }
        #endregion

        #region Enable Low Remote settings
        private const string EnableCheckRemoteSettingsSlow = "EnableCheckRemoteSettingsSlow";
        /// <summary>
        /// The slow remote-settings check defaults to on. Only a stored value that parses to false
        /// disables it.
        /// </summary>
        public static bool enableCheckRemoteSettingsSlow
        {
            get
            {
                RegistryKey eqtSupervisionAdvancedKey = GetEqtSupervisionAdvancedKey();

                if (eqtSupervisionAdvancedKey == null)
                    return true;

                try
                {
                    string ret = eqtSupervisionAdvancedKey.GetValue(EnableCheckRemoteSettingsSlow).ToString();
                    bool b = false;
                    if (!bool.TryParse(ret, out b))
                    {
                        eqtSupervisionAdvancedKey.SetValue(EnableCheckRemoteSettingsSlow, true.ToString());
                        eqtSupervisionAdvancedKey.Close();
                        return true;
                    }

                    eqtSupervisionAdvancedKey.Close();
                    return b;
                }
                catch
                {
                    eqtSupervisionAdvancedKey.SetValue(EnableCheckRemoteSettingsSlow, true.ToString());
                    eqtSupervisionAdvancedKey.Close();
                    return true;
                }
            }
        }
        #endregion

		#region Enable Grab image
		/// <summary>
		/// This constant doubles as the registry value name, which the getter both reads and seeds.
		/// </summary>
		private const string EnableCheckGrabImages = "EnableCheckGrabImages";
		public static bool enableCheckGrabImages
		{
			get
			{
				RegistryKey eqtSupervisionAdvancedKey = GetEqtSupervisionAdvancedKey();

				if (eqtSupervisionAdvancedKey == null)
					return true;

				try
				{
					string ret = eqtSupervisionAdvancedKey.GetValue(EnableCheckGrabImages).ToString();
					bool b = false;
					// A value that fails to parse, for example "enabled", is replaced with "True"
					// and the image-grab check reads as on.
					if (!bool.TryParse(ret, out b))
					{
						eqtSupervisionAdvancedKey.SetValue(EnableCheckGrabImages, true.ToString());
						eqtSupervisionAdvancedKey.Close();
						return true;
					}

					eqtSupervisionAdvancedKey.Close();
					return b;
				}
				catch
				{
					// If the value is missing, the catch seeds "True" and returns true, and any
					// exception from this write propagates to the caller.
					eqtSupervisionAdvancedKey.SetValue(EnableCheckGrabImages, true.ToString());
					eqtSupervisionAdvancedKey.Close();
					return true;
				}
			}
		}
		#endregion
	}

}
