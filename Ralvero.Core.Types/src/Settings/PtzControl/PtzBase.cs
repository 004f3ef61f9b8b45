/*
 * Declares the focus mode choices, with Na as the zero default.
 */
namespace Ralvero.Core.Types.Settings.PtzControl
{
    public class PtzBase
    {
        public enum EFocusMode
        {
            Na = 0,
            Auto,
            Manual
        }
    }
}
