/*
 * Wraps one value of the nested enum in an object that can only be made through the static factory
 * methods, because the constructor is private, and no member changes it afterwards. ToString gives
 * the enum member's name, so ALARM().ToString() returns "ALARM".
 */
using System;

namespace Ralvero.Core.Types.Gui
{
    /// <summary>
    /// The one state a camera shows, picked by Camera.StateToDisplay.
    /// </summary>
    public class StateToDisplay
    {
        /// <summary>
        /// NORMAL is fixed at 0 and the rest count up from it, so ALARM is 1 and ERROR is 5.
        /// </summary>
        public enum STATETODISPLAY
        {
            NORMAL = 0,
            ALARM,
            USER,
            INHIBITION,
            INITIALIZATION,
            ERROR
        };
        private STATETODISPLAY _state;

        /// <summary>
        /// Each factory returns a new instance, so two calls are never the same reference, and this
        /// class defines no equality.
        /// </summary>
        public static StateToDisplay NORMAL() { return new StateToDisplay(STATETODISPLAY.NORMAL); }
        public static StateToDisplay ALARM() { return new StateToDisplay(STATETODISPLAY.ALARM); }
        public static StateToDisplay USER() { return new StateToDisplay(STATETODISPLAY.USER); }
        public static StateToDisplay INHIBITION() { return new StateToDisplay(STATETODISPLAY.INHIBITION); }
        public static StateToDisplay INITIALIZATION() { return new StateToDisplay(STATETODISPLAY.INITIALIZATION); }
        public static StateToDisplay ERROR() { return new StateToDisplay(STATETODISPLAY.ERROR); }

        private StateToDisplay(STATETODISPLAY state) { _state = state; }

        public override string ToString()
        {
            return _state.ToString();
        }
    }
}
