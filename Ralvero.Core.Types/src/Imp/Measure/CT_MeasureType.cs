using Ralvero.Core.Controls.Languages;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.Core.Types.Imp.Measure
{
    /// <summary>
    /// Wraps one measure type code string. Two instances are equal by ==, != and Equals when their
    /// codes match ignoring case. The codes are the TypeMeasure_ constants below, but the
    /// constructor accepts any string.
    /// </summary>
    public class CT_MeasureType
    {
        /// <summary>
        /// type count. Movements on all lanes traffic of the camera
        /// </summary>
        public const string TypeMeasure_Count = "Count";
        /// <summary>
        /// type occupancy. Occupancy times on all lanes traffic of the camera
        /// </summary>
        public const string TypeMeasure_Occupancy = "Occupancy";
        /// <summary>
        /// type queue. Standing traffic time on the queue detection line of the camera
        /// </summary>
        public const string TypeMeasure_Queue = "Queue";
        /// <summary>
        /// type Count on zones. Movements inside the zone
        /// </summary>
        public const string TypeMeasure_Count_Z   = "Count_Z";
        /// <summary>
        /// type occupancy on zones. Occupancy times on the zone
        /// </summary>
        public const string TypeMeasure_Occupancy_Z = "Occupancy_Z";
        /// <summary>
        /// type queue lenght on zones. Distance of the queue inside the zone
        /// </summary>
        public const string TypeMeasure_QueueLght  = "QueueLght";
        /// <summary>
        /// type presence on zones. Occupancy times on detection zone (full version only)
        /// </summary>
        public const string TypeMeasure_Pres_Z      = "Pres_Z";
        /// <summary>
        ///  type stop on zones. Standing traffic time on the stop zone (full version only)
        /// </summary>
        public const string TypeMeasure_Stop_Z      = "Stop_Z";
        /// <summary>
        /// type space occupancy on zones. Space occupancy times on the zone (full version only)
        /// </summary>
        public const string TypeMeasure_SpaceOcc_Z  = "SpaceOcc_Z";
        /// <summary>
        /// traffic congestion. Indicator of a slow traffic
        /// </summary>
        public const string TypeMeasure_TrafficCongestion  = "cng";
        /// <summary>
        /// trafic congestion density, used to evaluate the probable presence of congestion
        /// </summary>
        public const string TypeMeasure_TrafficCongestionDensity  = "CngDensity";
        /// <summary>
        /// type inter-vehicle time on the queue detection line
        /// </summary>
        public const string TypeMeasure_IVTime = "iv";
        /// <summary>
        /// type time measured on the detection line (or on the detection zone in the case of time zones presence). Value stored as milliseconds
        /// </summary>
        public const string TypeMeasure_Dt = "dt";
        /// <summary>
        /// type space measured on the detection line (or on the detection zone in the case of time zones presence). Value stored as decimeters
        /// </summary>
        public const string TypeMeasure_Dx = "dx";
        /// <summary>
        /// type count C1
        /// </summary>
        public const string TypeMeasure_C1         = "#C1";
        /// <summary>
        /// type count C2
        /// </summary>
        public const string TypeMeasure_C2         = "#C2";
        /// <summary>
        /// type count C3
        /// </summary>
        public const string TypeMeasure_C3         = "#C3";
        /// <summary>
        /// type count C4
        /// </summary>
        public const string TypeMeasure_C4         = "#C4";
        /// <summary>
        /// type count C5
        /// </summary>
        public const string TypeMeasure_C5         = "#C5";
        /// <summary>
        /// type speed
        /// </summary>
        public const string TypeMeasure_Speed      = "Speed";
        /// <summary>
        ///  type speed except for trucks
        /// </summary>
        public const string TypeMeasure_SpeedM      = "speedM";
        /// <summary>
        /// Travel time code. GetDefaultUnit maps it to seconds.
        /// </summary>
        public const string TypeMeasure_TravelT = "tp";
        /// <summary>
        /// Speed code whose default display unit is km/h, the same as Speed and SpeedM.
        /// </summary>
        public const string TypeMeasure_vitMn      = "vitMn";
        /// <summary>
        ///   type level of service
        /// </summary>
        public const string TypeMeasure_Los        = "Los";
        /// <summary>
        /// type headway
        /// </summary>
        public const string TypeMeasure_Headway    = "Headway";
        /// <summary>
        /// type summation counts C1 C2 C3
        /// </summary>
        public const string TypeMeasure_SCount     = "SCount";
        /// <summary>
        /// type summation counts C1 C2
        /// </summary>
        public const string TypeMeasure_SCountC1   = "SCountC1";
        /// <summary>
        /// type summation counts C2 C3
        /// </summary>
        public const string TypeMeasure_SCountC2   = "SCountC2";
        /// <summary>
        /// type summation counts C1 C3
        /// </summary>
        public const string TypeMeasure_SCountC3   = "SCountC3";
        /// <summary>
        /// type density
        /// </summary>
        public const string TypeMeasure_VehDensity = "densiteVEH";
        /// <summary>
        /// type density LOS
        /// </summary>
        public const string TypeMeasure_LosDensity = "densiteLos";
        /// <summary>
        ///  type accumulated queue (in vehicle)
        /// </summary>
        public const string TypeMeasure_QAcc         = "qacc";
        /// <summary>
        /// type accumulated queue for vehicle category count 1 (in vehicle)
        /// </summary>
        public const string TypeMeasure_QAccC1       = "qaccC1";
        /// <summary>
        /// type accumulated queue for vehicle category count 2 (in vehicle)
        /// </summary>
        public const string TypeMeasure_QAccC2       = "qaccC2";
        /// <summary>
        /// type accumulated queue for vehicle category count 3 (in vehicle)
        /// </summary>
        public const string TypeMeasure_QAccC3       = "qaccC3";
        /// <summary>
        /// type accumulated queue for vehicle category count 4 (in vehicle)
        /// </summary>
        public const string TypeMeasure_QAccC4       = "qaccC4";
        /// <summary>
        /// type accumulated queue for vehicle category count 5 (in vehicle)
        /// </summary>
        public const string TypeMeasure_QAccC5       = "qaccC5";
        /// <summary>
        /// type accumulated queue for all of the lanes of the camera (in vehicle)
        /// </summary>
        public const string TypeMeasure_QAccLane     = "QAccLane";
        /// <summary>
        /// type accumulated queue for all of the lanes of the camera (in vehicle)
        /// </summary>
        public const string TypeMeasure_QAccCam      = "QAccCam";
        /// <summary>
        /// movements towards incoming (in vehicle)
        /// </summary>
        public const string TypeMeasure_Fox_CountIn  = "CountIn";
        /// <summary>
        /// movements towards outgoing (in vehicle)
        /// </summary>
        public const string TypeMeasure_Fox_CountOut = "CountOut";
        /// <summary>
        /// displacements towards INCOMING (in vehicle)
        /// </summary>
        public const string TypeMeasure_KeeneoEntry = "KeeneoEntry";
        /// <summary>
        /// displacements towards OUTGOING (in vehicle)
        /// </summary>
        public const string TypeMeasure_KeeneoExit = "KeeneoExit";
        /// <summary>
        /// Total of the entry and exit displacement counts. GetDefaultUnit gives it no unit, like
        /// the other counts.
        /// </summary>
        public const string TypeMeasure_KeeneoTotal = "KeeneoTotal";
        /// <summary>
        /// presence over 24 h (in vehicle)
        /// </summary>
        public const string TypeMeasure_PVis24H = "pVis24H";
        /// <summary>
        /// Specificity for SimpleScan based on a deprecated way to store measurments. Don't use
        /// </summary>
        public const string TypeMeasure_Presence = "Presence";
        /// <summary>
        /// Specificity for SimpleScan based on a deprecated way to store measurments. Don't use
        /// </summary>
        public const string TypeMeasure_Stop = "Stop";
        /// <summary>
        /// Specificity for SimpleScan based on a deprecated way to store measurments. Don't use
        /// </summary>
        public const string TypeMeasure_QueueLength = "QueueLength";
        /// <summary>
        /// Specificity for SimpleScan based on a deprecated way to store measurments. Don't use
        /// </summary>
        public const string TypeMeasure_QueueEnd = "QueueEnd";
        /// <summary>
        /// Specificity for SimpleScan based on a deprecated way to store measurments. Don't use
        /// </summary>
        public const string TypeMeasure_QueueSpace = "QueueSpace";
        /// <summary>
        /// Specificity for SimpleScan based on a deprecated way to store measurments. Don't use
        /// </summary>
        public const string TypeMeasure_FailSafe = "FailSafe";
        /// <summary>
        /// The string value is "LoopOn", not "Loop". GetMeasureTypeFromString also maps the input
        /// "loop" to this type.
        /// </summary>
        public const string TypeMeasure_Loop = "LoopOn";

        /// <summary>
        /// Static function to get the list of the mesure type
        /// </summary>
        /// <returns></returns>
        public static List<string> GetListMeasureAllTypes()
        {
            // Every code listed here is recognised by GetMeasureTypeFromString and
            // ExistsMeasureType. C4, C5, QAccC4, QAccC5, Fox CountIn/Out, PVis24H and the _Z
            // presence, stop and space-occupancy codes are not in the list, so neither lookup
            // finds them.
            return new List<string>()
            {
                TypeMeasure_Count,
                TypeMeasure_C1, TypeMeasure_C2, TypeMeasure_C3, TypeMeasure_C4, TypeMeasure_C5,
                TypeMeasure_Los,
                TypeMeasure_Speed, TypeMeasure_SpeedM, TypeMeasure_TravelT, TypeMeasure_vitMn,
                TypeMeasure_SCount, TypeMeasure_SCountC1, TypeMeasure_SCountC2, TypeMeasure_SCountC3,
                TypeMeasure_LosDensity, TypeMeasure_VehDensity,
                TypeMeasure_QAcc, TypeMeasure_QAccC1, TypeMeasure_QAccC2, TypeMeasure_QAccC3,
                TypeMeasure_Headway, TypeMeasure_Occupancy, TypeMeasure_Queue,
                TypeMeasure_Count_Z, TypeMeasure_Occupancy_Z, TypeMeasure_QueueLght,
                TypeMeasure_Dx, TypeMeasure_Dt,
                TypeMeasure_TrafficCongestion, TypeMeasure_TrafficCongestionDensity, TypeMeasure_IVTime,
                TypeMeasure_KeeneoEntry, TypeMeasure_KeeneoExit, TypeMeasure_KeeneoTotal,
                TypeMeasure_QAccLane, TypeMeasure_QAccCam,
                TypeMeasure_Presence, TypeMeasure_Stop, TypeMeasure_QueueLength, TypeMeasure_QueueEnd, TypeMeasure_QueueSpace, TypeMeasure_FailSafe, TypeMeasure_Loop
            };
        }
        /// <summary>
        /// return a measure type from the string measure type
        /// </summary>
        /// <param name="strMeasureType"></param>
        /// <returns></returns>
        public static CT_MeasureType GetMeasureTypeFromString(string strMeasureType, bool matchCase)
        {
            // These short aliases are compared case-sensitively before the general lookup. They
            // match only in lower case and take no notice of matchCase. A null input throws here,
            // before any check.
            if (strMeasureType == "loop")
                return CT_MeasureType.CT_MeasureTypeLoopOn();
            if (strMeasureType == "length")
                return CT_MeasureType.CT_MeasureTypeQueueLength();
            if (strMeasureType == "end")
                return CT_MeasureType.CT_MeasureTypeQueueEnd();
            if (strMeasureType == "space")
                return CT_MeasureType.CT_MeasureTypeQueueSpace();

            // Plain "C1" to "C3" in any case map to the "#C1" to "#C3" codes, which a direct
            // lookup would never match.
            if (strMeasureType.ToUpper() == "C1")
                return CT_MeasureType.CT_MeasureTypeCountC1();
            if (strMeasureType.ToUpper() == "C2")
                return CT_MeasureType.CT_MeasureTypeCountC2();
            if (strMeasureType.ToUpper() == "C3")
                return CT_MeasureType.CT_MeasureTypeCountC3();

            // Count, Speed, Occupancy and FailSafe are always matched ignoring case, even when
            // matchCase is true.
            if (strMeasureType.ToUpper() == TypeMeasure_Count.ToUpper())
                return CT_MeasureType.CT_MeasureTypeCount();
            if (strMeasureType.ToUpper() == TypeMeasure_Speed.ToUpper())
                return CT_MeasureType.CT_MeasureTypeSpeed();
            if (strMeasureType.ToUpper() == TypeMeasure_Occupancy.ToUpper())
                return CT_MeasureType.CT_MeasureTypeOccupancy();
            if (strMeasureType.ToUpper() == "Failsafe".ToUpper())
                return CT_MeasureType.CT_MeasureTypeFailSafe();

            // General lookup over GetListMeasureAllTypes. The returned object always holds the
            // canonical spelling from the list, not the caller's casing. For example, "speedm"
            // with matchCase false gives "speedM".
            foreach (string s in GetListMeasureAllTypes())
            {
                if (matchCase == true)
                {
                    if (s == strMeasureType)
                        return new CT_MeasureType(s);
                }
                else
                {
                    if (s.ToLower() == strMeasureType.ToLower())
                        return new CT_MeasureType(s);
                }


            }

            // Unknown codes return null, not CT_MeasureTypeNull(). Callers must check for null.
            return null;
        }

        /// <summary>
        /// Permet d'obtenir l'unité à utiliser pour afficher les measures correspondant au type spécifié
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static CT_Units.Unit GetDefaultUnit(CT_MeasureType type)
        {
            // A null type and any code not in the switch both give Unit.None.
            CT_Units.Unit unit = CT_Units.Unit.None;
            if (type == null)
                return CT_Units.Unit.None;

            // The switch compares case-sensitively, so a type built with non-canonical casing (for
            // example "COUNT") falls to the default and gets Unit.None.
            switch (type._strMeasureType)
            {
                // Counts, queues in vehicles, flags and indexes have no physical unit.
                case CT_MeasureType.TypeMeasure_Count:
                case CT_MeasureType.TypeMeasure_C1:
                case CT_MeasureType.TypeMeasure_C2:
                case CT_MeasureType.TypeMeasure_C3:
                case CT_MeasureType.TypeMeasure_C4:
                case CT_MeasureType.TypeMeasure_C5:
                case CT_MeasureType.TypeMeasure_QAcc:
                case CT_MeasureType.TypeMeasure_QAccC1:
                case CT_MeasureType.TypeMeasure_QAccC2:
                case CT_MeasureType.TypeMeasure_QAccC3:
                case CT_MeasureType.TypeMeasure_QAccC4:
                case CT_MeasureType.TypeMeasure_QAccC5:
                case CT_MeasureType.TypeMeasure_QAccLane:
                case CT_MeasureType.TypeMeasure_QAccCam:
                case CT_MeasureType.TypeMeasure_Fox_CountIn:
                case CT_MeasureType.TypeMeasure_Fox_CountOut:
                case CT_MeasureType.TypeMeasure_KeeneoEntry:
                case CT_MeasureType.TypeMeasure_KeeneoExit:
                case CT_MeasureType.TypeMeasure_KeeneoTotal:
                case CT_MeasureType.TypeMeasure_Count_Z:
                case CT_MeasureType.TypeMeasure_SCount:
                case CT_MeasureType.TypeMeasure_SCountC1:
                case CT_MeasureType.TypeMeasure_SCountC2:
                case CT_MeasureType.TypeMeasure_SCountC3:
                case CT_MeasureType.TypeMeasure_Pres_Z:
                case CT_MeasureType.TypeMeasure_Stop_Z:
                case CT_MeasureType.TypeMeasure_Loop:
                case CT_MeasureType.TypeMeasure_FailSafe:
                case CT_MeasureType.TypeMeasure_Presence:
                case CT_MeasureType.TypeMeasure_Stop:
                case CT_MeasureType.TypeMeasure_TrafficCongestion:
                case CT_MeasureType.TypeMeasure_TrafficCongestionDensity:
                case CT_MeasureType.TypeMeasure_Los:
                case CT_MeasureType.TypeMeasure_Queue:
                case CT_MeasureType.TypeMeasure_VehDensity:
                case CT_MeasureType.TypeMeasure_LosDensity:

                    unit = CT_Units.Unit.None; break;

                // Occupancy-style ratios are shown in percent.
                case CT_MeasureType.TypeMeasure_Occupancy:
                case CT_MeasureType.TypeMeasure_Occupancy_Z:
                case CT_MeasureType.TypeMeasure_PVis24H:
                case CT_MeasureType.TypeMeasure_SpaceOcc_Z:
                    unit = CT_Units.Unit.pc; break;

                case CT_MeasureType.TypeMeasure_Speed:
                case CT_MeasureType.TypeMeasure_SpeedM:
                case CT_MeasureType.TypeMeasure_vitMn:
                    unit = CT_Units.Unit.Kmh; break;

                // Dt is stored in milliseconds, per its constant's comment. Inter-vehicle time and
                // headway share that unit.
                case CT_MeasureType.TypeMeasure_Dt:
                case CT_MeasureType.TypeMeasure_IVTime:
                case CT_MeasureType.TypeMeasure_Headway:
                    unit = CT_Units.Unit.Ms; break;

                // Dx is stored in decimeters, per its constant's comment. Queue lengths are in
                // meters.
                case CT_MeasureType.TypeMeasure_Dx: unit = CT_Units.Unit.Dm; break;
                case CT_MeasureType.TypeMeasure_QueueLght:
                case CT_MeasureType.TypeMeasure_QueueSpace:
                case CT_MeasureType.TypeMeasure_QueueEnd:
                case CT_MeasureType.TypeMeasure_QueueLength:
                    unit = CT_Units.Unit.M; break;

                case CT_MeasureType.TypeMeasure_TravelT:
                    unit = CT_Units.Unit.Sec; break;
                default:
                    break;
            }


            return unit;
        }

        /// <summary>
        /// Measure types sent by the TCP server. Compared with GetListMeasureAllTypes, this list
        /// leaves out C4/C5 from lookup but includes them here. It also omits QAccC4/C5, densities,
        /// Dt, Dx, congestion density, IV time, FailSafe and Loop.
        /// </summary>
        public static List<CT_MeasureType> GetListMeasureSentByTcpSrv()
        {
            return new List<CT_MeasureType>()
            {

                CT_MeasureTypeCount(), CT_MeasureTypeCountC1(), CT_MeasureTypeCountC2(), CT_MeasureTypeCountC3(), CT_MeasureTypeCountC4(), CT_MeasureTypeCountC5(),
                CT_MeasureTypeLos(),
                CT_MeasureTypeSpeed(), CT_MeasureTypeSpeedM(), CT_MeasureTypeTravelTime(), CT_MeasureTypeSpeedMn(),
                CT_MeasureTypeSCount(), CT_MeasureTypeSCountC1(), CT_MeasureTypeSCountC2(), CT_MeasureTypeSCountC3(),
                CT_MeasureTypeQAcc(), CT_MeasureTypeQAccC1(), CT_MeasureTypeQAccC2(), CT_MeasureTypeQAccC3(),
                new CT_MeasureType(TypeMeasure_Headway), 
                new CT_MeasureType(TypeMeasure_Occupancy), new CT_MeasureType(TypeMeasure_Queue),
                new CT_MeasureType(TypeMeasure_Count_Z),  new  CT_MeasureType(TypeMeasure_Occupancy_Z), new CT_MeasureType(TypeMeasure_QueueLght),
                CT_TrafficCongestion(),
                new CT_MeasureType(TypeMeasure_KeeneoEntry), new CT_MeasureType(TypeMeasure_KeeneoExit), new CT_MeasureType(TypeMeasure_KeeneoTotal),
                CT_MeasureTypeQAccLane(), CT_MeasureTypeQAccCam(),
                CT_MeasureTypePresence(), CT_MeasureTypeStop(), CT_MeasureTypeQueueLength(), CT_MeasureTypeQueueEnd(), CT_MeasureTypeQueueSpace()
            };
        }

        /// <summary>
        /// Permet de savoir si un MeasureType existe dans une liste donnée
        /// </summary>
        /// <param name="sTypeMeasure"></param>
        /// <param name="stypeV6"></param>
        /// <returns></returns>
        public static bool ExistsMeasureType(string sTypeMeasure, out string stypeV6)
        {
            // stypeV6 is set to "" on a miss and to the list's canonical spelling on a hit. The
            // match ignores case. A null sTypeMeasure throws.
            stypeV6 = "";
            foreach (string sType in GetListMeasureAllTypes())
            {
                if (sTypeMeasure.ToLower() == sType.ToLower())
                {
                    stypeV6 = sType;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// type traffic congestion
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_TrafficCongestion()
        {
            return new CT_MeasureType(TypeMeasure_TrafficCongestion);
        }
        /// <summary>
        /// type inter-vehicle time
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_IVTime()
        {
            return new CT_MeasureType(TypeMeasure_IVTime);
        }
        /// <summary>
        /// type time
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_Dt()
        {
            return new CT_MeasureType(TypeMeasure_Dt);
        }
        /// <summary>
        /// type space
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_Dx()
        {
            return new CT_MeasureType(TypeMeasure_Dx);
        }
        /// <summary>
        /// class type null
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeNull()
        {
            // Holds an empty code. It is distinct from a null reference, and == against null
            // returns false for it.
            return new CT_MeasureType("");
        }
        public static CT_MeasureType CT_MeasureTypeFoxCountIn()
        {
            return new CT_MeasureType(TypeMeasure_Fox_CountIn);
        }
        public static CT_MeasureType CT_MeasureTypeFoxCountOut()
        {
            return new CT_MeasureType(TypeMeasure_Fox_CountOut);
        }
        public static CT_MeasureType CT_MeasureTypeKeeneoEntry()
        {
            return new CT_MeasureType(TypeMeasure_KeeneoEntry);
        }
        public static CT_MeasureType CT_MeasureTypeKeeneoExit()
        {
            return new CT_MeasureType(TypeMeasure_KeeneoExit);
        }
        public static CT_MeasureType CT_MeasureTypeKeeneoTotal()
        {
            return new CT_MeasureType(TypeMeasure_KeeneoTotal);
        }
        /// <summary>
        /// type density
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeVehDensity()
        {
            return new CT_MeasureType(TypeMeasure_VehDensity);
        }
        /// <summary>
        /// type density  LOS
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeLosDensity()
        {
            return new CT_MeasureType(TypeMeasure_LosDensity);
        }
        /// <summary>
        /// type occupancy
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeOccupancy()
        {
            return new CT_MeasureType(TypeMeasure_Occupancy);
        }
        /// <summary>
        /// type accumulated queue (in vehicle)
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeQAcc()
        {
            return new CT_MeasureType(TypeMeasure_QAcc);
        }
        /// <summary>
        /// type accumulated queue for vehicle category count 1 (in vehicle)
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeQAccC1()
        {
            return new CT_MeasureType(TypeMeasure_QAccC1);
        }
        /// <summary>
        /// type accumulated queue for vehicle category count 2 (in vehicle)
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeQAccC2()
        {
            return new CT_MeasureType(TypeMeasure_QAccC2);
        }
        /// <summary>
        /// type accumulated queue for vehicle category count 3 (in vehicle)
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeQAccC3()
        {
            return new CT_MeasureType(TypeMeasure_QAccC3);
        }
        /// <summary>
        /// type accumulated queue for vehicle category count 4 (in vehicle)
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeQAccC4()
        {
            return new CT_MeasureType(TypeMeasure_QAccC4);
        }
        /// <summary>
        /// type accumulated queue for vehicle category count 5 (in vehicle)
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeQAccC5()
        {
            return new CT_MeasureType(TypeMeasure_QAccC5);
        }
        /// <summary>
        /// type server count
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeCount()
        {
            return new CT_MeasureType(TypeMeasure_Count);
        }
        /// <summary>
        /// type accumulated queue for all of the lanes of the camera (in vehicle)
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeQAccLane()
        {
            return new CT_MeasureType(TypeMeasure_QAccLane);
        }
        /// <summary>
        /// type accumulated queue for all of the lanes of the camera (in vehicle)
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeQAccCam()
        {
            return new CT_MeasureType(TypeMeasure_QAccCam);
        }
        /// <summary>
        /// type queue
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeQueue()
        {
            return new CT_MeasureType(TypeMeasure_Queue);
        }
        /// <summary>
        /// type count C1
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeCountC1()
        {
            return new CT_MeasureType(TypeMeasure_C1);
        }
        /// <summary>
        /// type count C2
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeCountC2()
        {
            return new CT_MeasureType(TypeMeasure_C2);
        }
        /// <summary>
        /// type count C3
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeCountC3()
        {
            return new CT_MeasureType(TypeMeasure_C3);
        }
        /// <summary>
        /// type count C4
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeCountC4()
        {
            return new CT_MeasureType(TypeMeasure_C4);
        }
        /// <summary>
        /// type count C5
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeCountC5()
        {
            return new CT_MeasureType(TypeMeasure_C5);
        }
        /// <summary>
        /// type speed
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeSpeed()
        {
            return new CT_MeasureType(TypeMeasure_Speed);
        }
        /// <summary>
        /// type speed except for tracks
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeSpeedM()
        {
            return new CT_MeasureType(TypeMeasure_SpeedM);
        }
        /// <summary>
        /// type traffic congestion
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeTrafficCongestion()
        {
            return new CT_MeasureType(TypeMeasure_TrafficCongestion);
        }
        /// <summary>
        /// type speedmn
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeSpeedMn()
        {
            return new CT_MeasureType(TypeMeasure_vitMn);
        }
        public static CT_MeasureType CT_MeasureTypeTravelTime()
        {
            return new CT_MeasureType(TypeMeasure_TravelT);
        }
        /// <summary>
        /// type headway
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeHeadWay()
        {
            return new CT_MeasureType(TypeMeasure_Headway);
        }
        /// <summary>
        /// type level of service
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeLos()
        {
            return new CT_MeasureType(TypeMeasure_Los);
        }
        /// <summary>
        /// type summation counts C1 C2 C3
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeSCount()
        {
            return new CT_MeasureType(TypeMeasure_SCount);
        }
        /// <summary>
        /// type summation counts C1 C2 
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeSCountC1()
        {
            return new CT_MeasureType(TypeMeasure_SCountC1);
        }
        /// <summary>
        /// type summation counts C2 C3
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeSCountC2()
        {
            return new CT_MeasureType(TypeMeasure_SCountC2);
        }
        /// <summary>
        /// type summation counts C1 C3
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeSCountC3()
        {
            return new CT_MeasureType(TypeMeasure_SCountC3);
        }
        /// <summary>
        /// type presence over 24 h (in vehicle)
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypePVis24H()
        {
            return new CT_MeasureType(TypeMeasure_PVis24H);
        }
        /// <summary>
        /// Specificity for SimpleScan based on a deprecated way to store measurments. Don't use
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypePresence()
        {
            return new CT_MeasureType(TypeMeasure_Presence);
        }
        /// <summary>
        /// Specificity for SimpleScan based on a deprecated way to store measurments. Don't use
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeStop()
        {
            return new CT_MeasureType(TypeMeasure_Stop);
        }
        /// <summary>
        /// Specificity for SimpleScan based on a deprecated way to store measurments. Don't use
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeQueueLength()
        {
            return new CT_MeasureType(TypeMeasure_QueueLength);
        }
        /// <summary>
        /// Specificity for SimpleScan based on a deprecated way to store measurments. Don't use
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeQueueEnd()
        {
            return new CT_MeasureType(TypeMeasure_QueueEnd);
        }
        /// <summary>
        /// Specificity for SimpleScan based on a deprecated way to store measurments. Don't use
        /// </summary>
        /// <returns></returns>
        public static CT_MeasureType CT_MeasureTypeQueueSpace()
        {
            return new CT_MeasureType(TypeMeasure_QueueSpace);
        }
        public static CT_MeasureType CT_MeasureTypePres_Z()
        {
            return new CT_MeasureType(TypeMeasure_Pres_Z);
        }
        public static CT_MeasureType CT_MeasureTypeStop_Z()
        {
            return new CT_MeasureType(TypeMeasure_Stop_Z);
        }
        public static CT_MeasureType CT_MeasureTypeSpaceOcc_Z()
        {
            return new CT_MeasureType(TypeMeasure_SpaceOcc_Z);
        }
        public static CT_MeasureType CT_MeasureTypeLoopOn()
        {
            return new CT_MeasureType(TypeMeasure_Loop);
        }
        public static CT_MeasureType CT_MeasureTypeFailSafe()
        {
            return new CT_MeasureType(TypeMeasure_FailSafe);
        }

        //attribute of measure type
        public string _strMeasureType = "?";
        /// <summary>
        /// Culture source for ToLanguageString. It can only be set, and ToLanguageString replaces
        /// it with whatever it is given.
        /// </summary>
        private Languages _languages;
        /// <summary>
        /// Write-only, used by CT_MeasureTypeML to pick the language before ToString.
        /// </summary>
        public Languages languages
        {
            set
            {
                _languages = value;
            }
        }

        /// <summary>
        /// constructor class measure type with one parameter
        /// </summary>
        /// <param name="strMeasureType"></param>
        public CT_MeasureType(string strMeasureType)
        {
            this._strMeasureType = strMeasureType;
        }
        /// <summary>
        /// constructor classe measue type withou parameter
        /// </summary>
        public CT_MeasureType()
        {
        }
        /// <summary>
        /// overloaded comparison operator of measure type
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator ==(CT_MeasureType a, CT_MeasureType b)
        {
            // Reference checks are cast to object so they do not recurse into this operator.
            if ((object)a != null && (object)b == null) return false;
            if ((object)a == null && (object)b != null) return false;
            if ((object)a == null && (object)b == null) return true;
            // Two types that both hold a null code are equal. A null code never equals a non-null
            // one.
            if (a._strMeasureType != null && b._strMeasureType == null) return false;
            if (a._strMeasureType == null && b._strMeasureType != null) return false;
            if (a._strMeasureType == null && b._strMeasureType == null) return true;
            // Equality ignores case: "count" == "Count" is true.
            return (a._strMeasureType.ToLower().CompareTo(b._strMeasureType.ToLower()) == 0);
        }
        /// <summary>
        /// overloaded dissimilarity operator of mesure type
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator !=(CT_MeasureType a, CT_MeasureType b)
        {
            // Exact negation of operator ==, written out case by case. Keep both in step when
            // either changes.
            if ((object)a != null && (object)b == null) return true;
            if ((object)a == null && (object)b != null) return true;
            if ((object)a == null && (object)b == null) return false;
            if (a._strMeasureType != null && b._strMeasureType == null) return true;
            if (a._strMeasureType == null && b._strMeasureType != null) return true;
            if (a._strMeasureType == null && b._strMeasureType == null) return false;
            return (a._strMeasureType.ToLower().CompareTo(b._strMeasureType.ToLower()) != 0);
        }
        /// <summary>
        /// overloaded equal method with a obj parameter
        /// </summary>
        /// <param name="obj"></param>
        public override bool Equals(object obj)
        {
            // Any failure, such as a null obj, an obj of another type, or a null code on either
            // side, is caught and reported as not equal.
            try
            {
                if (obj.GetType() == System.Type.GetType("System.DBNull")) return false;
                CT_MeasureType Ins = (CT_MeasureType)obj;
                return (Ins._strMeasureType.ToLower().CompareTo(_strMeasureType.ToLower()) == 0);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// overloaded GetHashCode method
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash comes from the code ignoring case, in step with Equals. A null code hashes
            // to 0.
            return _strMeasureType == null ? 0 : _strMeasureType.ToLower().GetHashCode();
        }
        public string GetMeasureType()
        {
            return _strMeasureType;
        }

        /// <summary>
        /// Convert to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A null code is shown as "?", the same text as the field's default.
            if (_strMeasureType != null)
                return _strMeasureType;
            else
                return "?";
        }

        /// <summary>
        /// convert to language string
        /// </summary>
        /// <param name="language"></param>
        /// <returns></returns>
        public string ToLanguageString(Languages language)
        {
            // The given language is stored on the instance, so a later parameterless call reuses
            // it. A null argument falls back to a new default Languages.
            _languages = language;
            if (_languages == null) _languages = new Languages();

            // Comparisons are exact and case-sensitive. Only these codes have localized names, and
            // every other code is returned unchanged.
            if (_strMeasureType == TypeMeasure_Count) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_Count();
            if (_strMeasureType == TypeMeasure_Occupancy) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_Occupancy();
            if (_strMeasureType == TypeMeasure_C1) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_C1();
            if (_strMeasureType == TypeMeasure_C2) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_C2();
            if (_strMeasureType == TypeMeasure_C3) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_C3();
            if (_strMeasureType == TypeMeasure_C4) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_C4();
            if (_strMeasureType == TypeMeasure_C5) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_C5();
            if (_strMeasureType == TypeMeasure_QueueLght) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_QueueLght();
            if (_strMeasureType == TypeMeasure_Speed) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_Speed();
            if (_strMeasureType == TypeMeasure_Headway) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_Headway();
            if (_strMeasureType == TypeMeasure_SpeedM) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_SpeedM();
            if (_strMeasureType == TypeMeasure_TravelT) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_TravelT();
            if (_strMeasureType == TypeMeasure_Los) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_Los();
            if (_strMeasureType == TypeMeasure_SCount) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_SCount();
            if (_strMeasureType == TypeMeasure_SCountC1) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_SCountC1();
            if (_strMeasureType == TypeMeasure_SCountC2) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_SCountC2();
            if (_strMeasureType == TypeMeasure_SCountC3) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_SCountC3();
            if (_strMeasureType == TypeMeasure_QAccLane) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_QAccLane();
            if (_strMeasureType == TypeMeasure_QAccCam) return _languages.types.mesName.GetString_GLOBAL_STRING_MESNAME_QAccCam();

            return _strMeasureType;
        }
        /// <summary>
        /// convert to language string
        /// </summary>
        /// <returns></returns>
        public string ToLanguageString()
        {
            // Uses the language set earlier through the languages setter or a previous call, or a
            // default one.
            if (_languages == null) _languages = new Languages();
            return ToLanguageString(_languages);
        }
    }

    /// <summary>
    /// Measure type whose ToString gives the localized name instead of the raw code. Equality still
    /// works on the raw code.
    /// </summary>
    public class CT_MeasureTypeML : CT_MeasureType
    {
        public CT_MeasureTypeML(string strMeasureType) : base()
        {
            this._strMeasureType = strMeasureType;
        }
        public CT_MeasureTypeML(string strMeasureType, Languages languages) : base()
        {
            // The language is set before the code, so ToString uses it from the start.
            this.languages = languages;
            this._strMeasureType = strMeasureType;
        }
        /// <summary>
        /// Convert to string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Localized text, so do not use ToString to serialize or compare this type. Use
            // GetMeasureType instead.
            return ToLanguageString();
        }
    }
}
