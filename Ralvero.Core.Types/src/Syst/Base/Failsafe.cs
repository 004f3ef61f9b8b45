/*
 * Decodes an integer failsafe value as a set of bit flags. Each static test masks one flag and
 * reports whether it is set, and FailsafeToString joins the names of all flags that are set. Zero
 * alone means nominal; any other value is reported flag by flag.
 */
namespace Ralvero.Core.Types.Syst.Base
{
    public class Failsafe
    {
        /// <summary>
        /// Each flag has its own bit, so one value can carry several at once; for example 0x5 is
        /// NoPresenceChange plus Init.
        /// </summary>
        private enum XCamFlags
        {
            Nominal = 0,
            NoPresenceChange = 0x1,
            LowImgQuality = 0x2,
            Init = 0x4,
            IncorrectCfg = 0x8,
            OngoingVibration = 0x10,
            OngoingMovement = 0x20,
            LowFPS = 0x40,
            PtzPresetFailsafe = 0x80,
            ViewAreaFailsafe = 0x100
        };

        public static bool IsNominal(int failsafeValue)
        {
            return (failsafeValue == (int)XCamFlags.Nominal);
        }

        public static bool HasNoPresenceChange(int failsafeValue)
        {
            // Each mask is a single positive bit, so the masked result is greater than zero
            // exactly when that bit is set, negative inputs included.
            return ((failsafeValue & (int)XCamFlags.NoPresenceChange) > 0);
        }

        public static bool HasLowImgQuality(int failsafeValue)
        {
            return ((failsafeValue & (int)XCamFlags.LowImgQuality) > 0);
        }

        public static bool IsInit(int failsafeValue)
        {
            return ((failsafeValue & (int)XCamFlags.Init) > 0);
        }

        public static bool HasIncorrectConfig(int failsafeValue)
        {
            return ((failsafeValue & (int)XCamFlags.IncorrectCfg) > 0);
        }

        public static bool HasOngoingMovement(int failsafeValue)
        {
            return ((failsafeValue & (int)XCamFlags.OngoingMovement) > 0);
        }

        public static bool HasOngoingVibration(int failsafeValue)
        {
            return ((failsafeValue & (int)XCamFlags.OngoingVibration) > 0);
        }

        public static bool IsLowFPS(int failsafeValue)
        {
            return ((failsafeValue & (int)XCamFlags.LowFPS) > 0);
        }

        public static bool HasPtzPresetFailsafe(int failsafeValue)
        {
            return ((failsafeValue & (int)XCamFlags.PtzPresetFailsafe) > 0);
        }

        public static bool HasViewAreaFailsafe(int failsafeValue)
        {
            return ((failsafeValue & (int)XCamFlags.ViewAreaFailsafe) > 0);
        }

        /// <summary>
        /// Example: 0x5 gives "NoPresenceChange | Init", and 0x30 gives "OngoingMovement |
        /// OngoingVibration" because movement is tested before vibration, whatever their bit order.
        /// A value whose set bits all lie outside the listed masks, such as 0x200, is not nominal
        /// and still yields an empty string.
        /// </summary>
        public static string FailsafeToString(int failsafeValue)
        {
            string result = "";
            if (IsNominal(failsafeValue) == false)
            {
                if (HasNoPresenceChange(failsafeValue) == true)
                {
                    // The separator is added only once result already holds a name, so the text
                    // never starts with " | ".
                    if (result.Length > 0) result += " | ";
                    result += XCamFlags.NoPresenceChange.ToString();
                }
                if (HasLowImgQuality(failsafeValue) == true)
                {
                    if (result.Length > 0) result += " | ";
                    result += XCamFlags.LowImgQuality.ToString();
                }
                if (IsInit(failsafeValue) == true)
                {
                    if (result.Length > 0) result += " | ";
                    result += XCamFlags.Init.ToString();
                }
                if (HasIncorrectConfig(failsafeValue) == true)
                {
                    if (result.Length > 0) result += " | ";
                    result += XCamFlags.IncorrectCfg.ToString();
                }
                if (HasOngoingMovement(failsafeValue) == true)
                {
                    if (result.Length > 0) result += " | ";
                    result += XCamFlags.OngoingMovement.ToString();
                }
                if (HasOngoingVibration(failsafeValue) == true)
                {
                    if (result.Length > 0) result += " | ";
                    result += XCamFlags.OngoingVibration.ToString();
                }
                if (IsLowFPS(failsafeValue) == true)
                {
                    if (result.Length > 0) result += " | ";
                    result += XCamFlags.LowFPS.ToString();
                }
                if (HasPtzPresetFailsafe(failsafeValue) == true)
                {
                    if (result.Length > 0) result += " | ";
                    result += XCamFlags.PtzPresetFailsafe.ToString();
                }
                if (HasViewAreaFailsafe(failsafeValue) == true)
                {
                    if (result.Length > 0) result += " | ";
                    result += XCamFlags.ViewAreaFailsafe.ToString();
                }
            }
            else
                result = XCamFlags.Nominal.ToString();

            return result;
        }
    }
}
