/*
 * Describes which functions a mask may offer and, for each lane type, which incidents and
 * measurements apply. CT_PossibleFunctions holds four flags and an ordered list of CT_PossibleLane
 * entries. The static PossibleFunctions_MTU builds one filled preset: it creates the object
 * through the parameterless constructor, sets flags, then appends one lane entry per lane type.
 * The constructor must run first because it creates the possibleLane list that the preset fills.
 */
using System.Collections.Generic;
using Ralvero.Core.Syst;
using Aid = Ralvero.Core.Types.Aid;


namespace Ralvero.Core.Types
{
    public partial class CT_Mask
    {
        public partial class CT_PossibleFunctions
        {
            /// <summary>
            /// Attribute names that pair by name with the four flags declared below.
            /// </summary>
            private const string CFG_ATTR_USEADJACENCIES = "UseAdjacendies";
            private const string CFG_ATTR_CAMERAMOVING = "CameraMoving";
            private const string CFG_ATTR_STANDARDTRAFICDATA = "STD";
            private const string CFG_ATTR_ADVANCEDTRAFICDATA = "ATD";

            /// <summary>
            /// All four flags start false, so a new instance offers no function until a caller or a
            /// preset sets them.
            /// </summary>
            public bool useAdjacendies = false;
            public bool cameraMoving = false;
            public bool standardTraficData = false;
            public bool advancedTraficData = false;

            /// <summary>
            /// Ordered list of per-lane-type capabilities. The constructor creates it empty, and
            /// entries keep the order they are appended in. Nothing here stops two entries for the
            /// same lane type.
            /// </summary>
            public List<CT_PossibleLane> possibleLane;

            /// <summary>
            /// Builds the MTU preset. Each call returns a new instance, so a caller can change the
            /// result without affecting what other callers receive.
            /// </summary>
            public static CT_PossibleFunctions PossibleFunctions_MTU()
            {
                var pf = new CT_PossibleFunctions();

                // Only advanced traffic data and camera moving are enabled; useAdjacendies and
                // standardTraficData keep their false defaults.
                pf.advancedTraficData = true;
                pf.cameraMoving = true;

                // The main traffic lane gets the widest set: six incident types and eight
                // measurements. Slowdown and slow vehicle appear only on this lane in the preset.
                var lane0Data = new CT_PossibleFunctions.CT_PossibleLane();
                lane0Data.laneType = Mask.LaneType.LANE();
                lane0Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.STOP_F()));
                lane0Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.STOP_C()));
                lane0Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.SLOWDOWN()));
                lane0Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.SLOWVEH()));
                lane0Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.PEDESTRIAN()));
                lane0Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.WRONGWAY()));

                // Measurements are identified only by these strings, so "speedM" and "Speed" are
                // two separate entries.
                lane0Data.possibleMeasurement.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleMeasurement("#C1"));
                lane0Data.possibleMeasurement.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleMeasurement("#C2"));
                lane0Data.possibleMeasurement.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleMeasurement("#C3"));
                lane0Data.possibleMeasurement.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleMeasurement("Headway"));
                lane0Data.possibleMeasurement.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleMeasurement("Occupancy"));
                lane0Data.possibleMeasurement.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleMeasurement("speedM"));
                lane0Data.possibleMeasurement.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleMeasurement("Speed"));
                lane0Data.possibleMeasurement.Add(new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleMeasurement("tp"));
                pf.possibleLane.Add(lane0Data);

                // Shoulder gets four incidents and no measurements are added, so its
                // possibleMeasurement stays as the CT_PossibleLane constructor left it.
                var lane128Data = new CT_PossibleFunctions.CT_PossibleLane();
                lane128Data.laneType = Mask.LaneType.SHOULDER();
                lane128Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.STOP_F()));
                lane128Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.STOP_C()));
                lane128Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.PEDESTRIAN()));
                lane128Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.WRONGWAY()));
                pf.possibleLane.Add(lane128Data);

                // Ramp gets the same eight measurements as the main lane but only four incidents,
                // without slowdown or slow vehicle.
                var lane2048Data = new CT_PossibleFunctions.CT_PossibleLane();
                lane2048Data.laneType = Mask.LaneType.RAMP();
                lane2048Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.STOP_F()));
                lane2048Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.STOP_C()));
                lane2048Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.PEDESTRIAN()));
                lane2048Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.WRONGWAY()));

                lane2048Data.possibleMeasurement.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleMeasurement("#C1"));
                lane2048Data.possibleMeasurement.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleMeasurement("#C2"));
                lane2048Data.possibleMeasurement.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleMeasurement("#C3"));
                lane2048Data.possibleMeasurement.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleMeasurement("Headway"));
                lane2048Data.possibleMeasurement.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleMeasurement("Occupancy"));
                lane2048Data.possibleMeasurement.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleMeasurement("speedM"));
                lane2048Data.possibleMeasurement.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleMeasurement("Speed"));
                lane2048Data.possibleMeasurement.Add(new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleMeasurement("tp"));
                pf.possibleLane.Add(lane2048Data);

                // Refuge gets three incidents. Wrong-way is not listed here, unlike the lane,
                // shoulder and ramp entries.
                var lane4096Data = new CT_PossibleFunctions.CT_PossibleLane();
                lane4096Data.laneType = Mask.LaneType.REFUGE();
                lane4096Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.STOP_F()));
                lane4096Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.STOP_C()));
                lane4096Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.PEDESTRIAN()));
                pf.possibleLane.Add(lane4096Data);

                // The system entry has no road-traffic incidents, only visibility and user
                // incident types, and no measurements.
                var lane8192Data = new CT_PossibleFunctions.CT_PossibleLane();
                lane8192Data.laneType = Mask.LaneType.SYSTEM();
                lane8192Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.VISIBILITY()));
                lane8192Data.possibleIncident.Add(
                    new CT_PossibleFunctions.CT_PossibleLane.CT_PossibleIncident(Aid.IncType.USER()));
                pf.possibleLane.Add(lane8192Data);

                return pf;
            }

            /// <summary>
            /// Creates the empty lane list. Every instance needs it because PossibleFunctions_MTU
            /// calls Add on possibleLane directly.
            /// </summary>
            public CT_PossibleFunctions()
            {
                possibleLane = new List<CT_PossibleLane>();
            }
        }
    }
}
