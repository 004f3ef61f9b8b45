/*
 * Wraps one LANETYPE value in a reference type that compares by value under ==, != and Equals and
 * hashes by that value. Instances come from named factories, the enum, or its name as a string.
 * LANETYPE_COUNT stands for no lane type: NA() returns it, unknown or null strings parse to it,
 * and ToString prints it as "NA". Two tests sort values into obsolete and traffic lanes, and two
 * ToLanguageString overloads give display text, falling back to the enum name where no translation
 * is fetched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Ralvero.Core.Controls.Languages;

namespace Ralvero.Core.Types.Mask
{
    public class LaneType
    {
        #region public const
        public const int SystemLaneId = 100;
        #endregion

        #region public data member
        /// <summary>
        /// The only state of an instance, read by every comparison, test and conversion below.
        /// </summary>
        public LANETYPE _laneType;
        #endregion

        #region Members
        /// <summary>
        /// Declaration order sets ToInt: LANE 0, SHOULDER 1, REFUGE 2, RAMP 3, LIGHNING 4,
        /// AFFICHAGE 5, SYSTEM 6, LOOP 7, QUEUE 8, the three CT values 9 to 11, PRESENCE 12, STOP
        /// 13, MIXED 14, SIDEWALK 15, LANETYPE_COUNT 16. Inserting a member before the end shifts
        /// every later number.
        /// </summary>
        public enum LANETYPE
        {
            LANE = 0,
            SHOULDER,
            REFUGE,
            RAMP,
            LIGHNING,
            AFFICHAGE,
            SYSTEM,
            LOOP,
            QUEUE,
            VOIE_PRESENCE,          //lang:CT,     obsolete
            VOIE_PRESENCE_DIRECT,   //lang:CT,     obsolete
            VOIE_URB_ARRET,         //lang:CT,     obsolete
            PRESENCE,
            STOP,
            MIXED,
            SIDEWALK,

            LANETYPE_COUNT,
        }
        #endregion

        #region static method

        /// <summary>
        /// Returns six new instances in the order shown; the last, NA(), holds LANETYPE_COUNT, so
        /// one entry carries no real lane type.
        /// </summary>
        public static List<LaneType> GetAidCollection()
        {
            return new List<LaneType>() { LANE(), RAMP(), SHOULDER(), REFUGE(), SYSTEM(), NA() };
        }

        /// <summary>
        /// True for LIGHNING and AFFICHAGE as well as the three values marked in the enum; every
        /// other value, LANETYPE_COUNT included, gives false.
        /// </summary>
        public bool IsObsolete()
        {
            switch( this._laneType )
            {
                case LANETYPE.AFFICHAGE:
                case LANETYPE.LIGHNING:
                case LANETYPE.VOIE_PRESENCE:
                case LANETYPE.VOIE_PRESENCE_DIRECT:
                case LANETYPE.VOIE_URB_ARRET: 
                    return true;

                default: 
                    return false;
            }
        }

        /// <summary>
        /// Seven values count as traffic lanes; SYSTEM, PRESENCE, STOP, MIXED, the obsolete values
        /// and LANETYPE_COUNT do not, so a value such as SYSTEM can be neither obsolete nor a
        /// traffic lane.
        /// </summary>
        public bool IsTrafficLane()
        {
            switch (this._laneType)
            {
                case LANETYPE.LANE:
                case LANETYPE.SHOULDER:
                case LANETYPE.REFUGE:
                case LANETYPE.RAMP:
                case LANETYPE.LOOP:
                case LANETYPE.QUEUE:
                case LANETYPE.SIDEWALK:
                    return true;

                default:
                    return false;
            }
        }

        #endregion

        #region constructor
        /// <summary>
        /// Each factory returns a new instance. None exists for the obsolete values; build those
        /// through the LANETYPE constructor.
        /// </summary>
        public static LaneType LANE()
        {
            return new LaneType(LANETYPE.LANE);
        }

        public static LaneType RAMP()
        {
            return new LaneType(LANETYPE.RAMP);
        }

        public static LaneType REFUGE()
        {
            return new LaneType(LANETYPE.REFUGE);
        }

        public static LaneType SHOULDER()
        {
            return new LaneType(LANETYPE.SHOULDER);
        }

        public static LaneType SYSTEM()
        {
            return new LaneType(LANETYPE.SYSTEM);
        }

        public static LaneType QUEUE()
        {
            return new LaneType(LANETYPE.QUEUE);
        }

        public static LaneType LOOP()
        {
            return new LaneType(LANETYPE.LOOP);
        }

        public static LaneType SIDEWALK()
        {
            return new LaneType(LANETYPE.SIDEWALK);
        }

        public static LaneType PRESENCE()
        {
            return new LaneType(LANETYPE.PRESENCE);
        }

        public static LaneType STOP()
        {
            return new LaneType(LANETYPE.STOP);
        }

        public static LaneType MIXED()
        {
            return new LaneType(LANETYPE.MIXED);
        }

        /// <summary>
        /// NA has no enum member of its own, so LANETYPE_COUNT holds it and ToString prints it as
        /// "NA".
        /// </summary>
        public static LaneType NA()
        {
            return new LaneType(LANETYPE.LANETYPE_COUNT);
        }
        #endregion
        
        #region override operands
        /// <summary>
        /// The casts to object make the null checks compare references instead of calling this
        /// operator again. Two nulls are equal, a single null is unequal, otherwise the enum values
        /// decide.
        /// </summary>
        public static bool operator ==(LaneType a, LaneType b)
        {
     	    if( ((object)a != null) && ((object)b == null) )
			{
				return false;
			}

			if ( ((object)a == null) && ((object)b != null) )
			{
				return false;
			}

			if ( ((object)a == null) && ((object)b == null) )
			{
				return true;
			}
        	
                return a._laneType == b._laneType;
        }

        /// <summary>
        /// Mirrors operator == so that a != b always equals !(a == b), also with null operands.
        /// </summary>
        public static bool operator !=(LaneType a, LaneType b)
        {
    	    if( ((object)a != null) && ((object)b == null) )
			{
				return true;
			}

			if ( ((object)a == null) && ((object)b != null) )
			{
				return true;
			}

			if ( ((object)a == null) && ((object)b == null) )
			{
				return false;
			}
        	
                return (a._laneType != b._laneType);
        }

        /// <summary>
        /// Every failure path gives false: a null obj throws NullReferenceException on GetType and
        /// is caught, DBNull is rejected explicitly, and any other non-LaneType object fails the
        /// cast and is caught.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj.GetType() == DBNull.Value.GetType())
                {
                    return false;
                }

                return (this._laneType == ((LaneType)obj)._laneType);
            }

            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The hash is taken from the enum value only, so two equal LaneTypes hash the same.
        /// </summary>
        public override int GetHashCode()
        {
            return _laneType.GetHashCode();
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves _laneType at its default 0, which is LANE, not the NA value that NA() gives.
        /// </summary>
        public LaneType()
        {
        }

        public LaneType(LANETYPE laneType) // --> constructor for Count
        {
            _laneType = laneType;
        }

        /// <summary>
        /// Matches the exact enum name with String.CompareTo, so case matters. Only LANE, SHOULDER,
        /// REFUGE, RAMP, SYSTEM, SIDEWALK, LOOP, QUEUE, PRESENCE, STOP and MIXED are recognized;
        /// any other name, including "NA" and the obsolete names, falls to LANETYPE_COUNT, and a
        /// null string throws on CompareTo and is caught with the same result. Thus new
        /// LaneType(NA().ToString()) gives back NA.
        /// </summary>
        public LaneType(string laneType)
        {
            try
            {
                if (laneType.CompareTo(LANETYPE.LANE.ToString()) == 0)
                {
                    _laneType = LANETYPE.LANE;
                }

                else if (laneType.CompareTo(LANETYPE.SHOULDER.ToString()) == 0)
                {
                    _laneType = LANETYPE.SHOULDER;
                }

                else if (laneType.CompareTo(LANETYPE.REFUGE.ToString()) == 0)
                {
                    _laneType = LANETYPE.REFUGE;
                }

                else if (laneType.CompareTo(LANETYPE.RAMP.ToString()) == 0)
                {
                    _laneType = LANETYPE.RAMP;
                }

                else if (laneType.CompareTo(LANETYPE.SYSTEM.ToString()) == 0)
                {
                    _laneType = LANETYPE.SYSTEM;
                }
                else if (laneType.CompareTo(LANETYPE.SIDEWALK.ToString()) == 0)
                {
                    _laneType = LANETYPE.SIDEWALK;
                }
                else if (laneType.CompareTo(LANETYPE.LOOP.ToString()) == 0)
                {
                    _laneType = LANETYPE.LOOP;
                }
                else if (laneType.CompareTo(LANETYPE.QUEUE.ToString()) == 0)
                {
                    _laneType = LANETYPE.QUEUE;
                }
                else if (laneType.CompareTo(LANETYPE.PRESENCE.ToString()) == 0)
                {
                    _laneType = LANETYPE.PRESENCE;
                }
                else if (laneType.CompareTo(LANETYPE.STOP.ToString()) == 0)
                {
                    _laneType = LANETYPE.STOP;
                }
                else if (laneType.CompareTo(LANETYPE.MIXED.ToString()) == 0)
                {
                    _laneType = LANETYPE.MIXED;
                }

                else
                {
                    _laneType = LANETYPE.LANETYPE_COUNT;
                }
            }

            catch
            {
                _laneType = LANETYPE.LANETYPE_COUNT;
            }
        }
        #endregion

        #region public method
        /// <summary>
        /// Returns a string representation for this object.
        /// </summary>
        /// <returns> [string] A string representation for this object.</returns>
        public override string ToString()
        {
            // LANETYPE_COUNT prints as "NA" instead of its enum name, and the string constructor
            // maps "NA" back to LANETYPE_COUNT through its fallback branch.
            if ( _laneType == LANETYPE.LANETYPE_COUNT )
            {
				return "NA";
			}
			
			return _laneType.ToString();
        }
        #endregion

        /// <summary>
        /// Returns the numeric value of the lane type.
        /// </summary>
        /// <returns></returns>
        public int ToInt()
        {
            // Casts the enum, so NA() gives 16 and LANE gives 0.
            return (int)_laneType;
        }

        #region language convertion
        public string ToLanguageString()
        {
            // Builds a new default Languages on each call; the overload below takes one from the
            // caller instead.
            Languages ml = new Languages();

            if (_laneType == LaneType.LANETYPE.LANE)
            {
                return ml.types.laneType.GetString_GLOBAL_STRING_MASK_LANE_TYPE_Lane();
            }

            if (_laneType == LaneType.LANETYPE.SHOULDER)
            {
                return ml.types.laneType.GetString_GLOBAL_STRING_MASK_LANE_TYPE_Emergency();
            }

            if (_laneType == LaneType.LANETYPE.RAMP)
            {
                return ml.types.laneType.GetString_GLOBAL_STRING_MASK_LANE_TYPE_Ramp();
            }

            if (_laneType == LaneType.LANETYPE.LIGHNING)
            {
                // LIGHNING and AFFICHAGE return their enum name as fixed text without going
                // through Languages.
                return "LIGHNING";
            }

            if (_laneType == LaneType.LANETYPE.AFFICHAGE)
            {
                return "AFFICHAGE";
            }

            if (_laneType == LaneType.LANETYPE.REFUGE)
            {
                return ml.types.laneType.GetString_GLOBAL_STRING_MASK_LANE_TYPE_Refuge();
            }

            if (_laneType == LaneType.LANETYPE.SYSTEM)
            {
                return ml.types.laneType.GetString_GLOBAL_STRING_MASK_LANE_TYPE_System();
            }

            if (_laneType == LaneType.LANETYPE.SIDEWALK)
            {
                return ml.types.laneType.GetString_GLOBAL_STRING_MASK_LANE_TYPE_Sidewalk();
            }

            if (_laneType == LaneType.LANETYPE.LOOP)
            {
                return ml.types.laneType.GetString_GLOBAL_STRING_MASK_LANE_TYPE_Loop();
            }

            if (_laneType == LaneType.LANETYPE.QUEUE)
            {
                return ml.types.laneType.GetString_GLOBAL_STRING_MASK_LANE_TYPE_Queue();
            }

            // PRESENCE, STOP, MIXED, the three CT values and LANETYPE_COUNT fall through to the
            // raw enum name, so NA gives "LANETYPE_COUNT" here, unlike ToString.
            return _laneType.ToString();
        }


        /// <summary>
        /// Same mapping as the parameterless overload, but language is used directly and not
        /// replaced when null, so it must be non-null whenever the value has a translated string.
        /// </summary>
        public string ToLanguageString(Languages language)
        {
            if (_laneType == LaneType.LANETYPE.LANE)
            {
                return language.types.laneType.GetString_GLOBAL_STRING_MASK_LANE_TYPE_Lane();
            }

            if (_laneType == LaneType.LANETYPE.SHOULDER)
            {
                return language.types.laneType.GetString_GLOBAL_STRING_MASK_LANE_TYPE_Emergency();
            }

            if (_laneType == LaneType.LANETYPE.RAMP)
            {
                return language.types.laneType.GetString_GLOBAL_STRING_MASK_LANE_TYPE_Ramp();
            }

            if (_laneType == LaneType.LANETYPE.LIGHNING)
            {
                return "LIGHNING";
            }

            if (_laneType == LaneType.LANETYPE.AFFICHAGE)
            {
                return "AFFICHAGE";
            }

            if (_laneType == LaneType.LANETYPE.REFUGE)
            {
                return language.types.laneType.GetString_GLOBAL_STRING_MASK_LANE_TYPE_Refuge();
            }

            if (_laneType == LaneType.LANETYPE.SYSTEM)
            {
                return language.types.laneType.GetString_GLOBAL_STRING_MASK_LANE_TYPE_System();
            }

            if (_laneType == LaneType.LANETYPE.SIDEWALK)
            {
                return language.types.laneType.GetString_GLOBAL_STRING_MASK_LANE_TYPE_Sidewalk();
            }

            if (_laneType == LaneType.LANETYPE.LOOP)
            {
                return language.types.laneType.GetString_GLOBAL_STRING_MASK_LANE_TYPE_Loop();
            }

            if (_laneType == LaneType.LANETYPE.QUEUE)
            {
                return language.types.laneType.GetString_GLOBAL_STRING_MASK_LANE_TYPE_Queue();
            }

            return _laneType.ToString();
        }
        #endregion

    }

}
