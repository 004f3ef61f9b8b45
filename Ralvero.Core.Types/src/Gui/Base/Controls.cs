/*
 * Groups two public enums: one chooses which incidents a view shows, the other names a side or
 * edge position, with None meaning no position.
 */
namespace Ralvero.Core.Types.Gui.Base
{
    public class Controls
    {
        /// <summary>
        /// enumeration describing the display Event mode 
        /// </summary>
        public enum EIncidentDisplayMode
        {
            OnlyOngoingIncidents,
            OnlyNotAckedIncidents,
            OnlyOngoingAndNotAckedIncidents,
            AllIncidents
        }
        public enum EPosition
        {
            None,
            Left,
            Right,
            Top,
            Bottom
        };

    }
}
