/*
 * Wraps one lane direction from the DIRECTION enum in a reference type that compares by value, so
 * separate instances with the same value are equal under ==, != and Equals and hash alike.
 * Instances come from named factories, from the enum, or from its exact name as a string.
 * DIRECTION_COUNT marks an unset or unrecognized value: the parameterless constructor, an unknown
 * string and unreadable XML all produce it. The value round-trips through XML with XmlSerializer
 * and becomes display text through a Languages instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Ralvero.Core.Controls.Languages;

namespace Ralvero.Core.Types.Mask
{
    /// <summary>
    /// Lane direction management
    /// </summary>
    [Serializable()]
    public class Direction
    {
        #region Members
        /// <summary>
        /// Declaration order fixes the numbers ToInt returns: NA 0, APPROACHING 1, OUTGOING 2,
        /// APPROACHING_INVERTED 3, OUTGOING_INVERTED 4, Nominal 5, Inverse 6. DIRECTION_COUNT, 7,
        /// is not a direction; it marks an unset value and bounds the loop in
        /// DirectionML.FromLanguageString.
        /// </summary>
        public enum DIRECTION
        {
            NA = 0,
            APPROACHING,
            OUTGOING,
            APPROACHING_INVERTED,
            OUTGOING_INVERTED,
            Nominal,
            Inverse,

            DIRECTION_COUNT,
        }
        #endregion

        #region public data member
        /// <summary>
        /// The only state of an instance, read by equality, hashing, text and XML alike; being a
        /// public field, it is what XmlSerializer writes and reads.
        /// </summary>
        public DIRECTION _direction;
        #endregion

        #region static method
        /// <summary>
        /// Returns fresh instances of only the two plain directions, APPROACHING then OUTGOING; the
        /// inverted, Nominal, Inverse and NA values are left out.
        /// </summary>
        public static List<Direction> GetCollection()
        {
            return new List<Direction>() { Direction.APPROACHING(), Direction.OUTGOING() };
        }
        #endregion

        #region constructor
        /// <summary>
        /// Each factory returns a new instance, so results must be compared with == or Equals
        /// rather than by reference.
        /// </summary>
        public static Direction NA()
        {
            return new Direction(DIRECTION.NA);
        }

        public static Direction APPROACHING()
        {
            return new Direction(DIRECTION.APPROACHING);
        }

        public static Direction APPROACHING_INVERTED()
        {
            return new Direction(DIRECTION.APPROACHING_INVERTED);
        }
        public static Direction OUTGOING()
        {
            return new Direction(DIRECTION.OUTGOING);
        }

        public static Direction OUTGOING_INVERTED()
        {
            return new Direction(DIRECTION.OUTGOING_INVERTED);
        }

        public static Direction NOMINAL()
        {
            return new Direction(DIRECTION.Nominal);
        }

        public static Direction INVERSE()
        {
            return new Direction(DIRECTION.Inverse);
        }
        #endregion

        #region override Operands
        /// <summary>
        /// Both operands are cast to object so the null checks compare references instead of
        /// calling this operator again recursively. Two nulls are equal, a single null is unequal,
        /// otherwise the enum values decide.
        /// </summary>
        public static bool operator ==(Direction a, Direction b)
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
        	
                return a._direction == b._direction;
        }

        /// <summary>
        /// Mirrors operator == case by case, so a != b always equals !(a == b), also with null
        /// operands.
        /// </summary>
        public static bool operator !=(Direction a, Direction b)
        {
            if (((object)a != null) && ((object)b == null))
            {
                return true;
            }

            if (((object)a == null) && ((object)b != null))
            {
                return true;
            }

            if (((object)a == null) && ((object)b == null))
            {
                return false;
            }

            return (a._direction != b._direction);
        }

        /// <summary>
        /// Unlike LaneType.Equals, there is no try here. A null obj or a type other than Direction
        /// returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            Direction other = obj as Direction;
            if ((object)other == null)
            {
                return false;
            }
            return (this._direction == other._direction);
        }

        /// <summary>
        /// The hash follows the direction value, matching the value-based Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return _direction.GetHashCode();
        }
        #endregion

        #region constructors
        /// <summary>
        /// Starts unset as DIRECTION_COUNT, not NA (the enum default 0). XmlSerializer needs this
        /// public parameterless constructor to create instances.
        /// </summary>
        public Direction()
        {
            _direction = DIRECTION.DIRECTION_COUNT;
        }

        public Direction(DIRECTION direction)
        {
            _direction = direction;
        }

        /// <summary>
        /// Matches an exact enum name with String.CompareTo, so case matters: "OUTGOING" gives
        /// OUTGOING, while "outgoing", null, an empty string or any other text gives
        /// DIRECTION_COUNT. Localized text from DirectionML.ToString does not match; pass
        /// ToUniversalString instead.
        /// </summary>
        public Direction(string direction)
        {
            try
            {
                if (( direction == null ) || ( direction == "" ))
                {
                    _direction = DIRECTION.DIRECTION_COUNT;
                }

                else if (direction.CompareTo(DIRECTION.NA.ToString()) == 0)
                {
                    _direction = DIRECTION.NA;
                }

                else if (direction.CompareTo(DIRECTION.APPROACHING.ToString()) == 0)
                {
                    _direction = DIRECTION.APPROACHING;
                }

                else if (direction.CompareTo(DIRECTION.APPROACHING_INVERTED.ToString()) == 0)
                {
                    _direction = DIRECTION.APPROACHING_INVERTED;
                }

                else if (direction.CompareTo(DIRECTION.OUTGOING.ToString()) == 0)
                {
                    _direction = DIRECTION.OUTGOING;
                }

                else if (direction.CompareTo(DIRECTION.OUTGOING_INVERTED.ToString()) == 0)
                {
                    _direction = DIRECTION.OUTGOING_INVERTED;
                }

                else if (direction.CompareTo(DIRECTION.Inverse.ToString()) == 0)
                {
                    _direction = DIRECTION.Inverse;
                }

                else if (direction.CompareTo(DIRECTION.Nominal.ToString()) == 0)
                {
                    _direction = DIRECTION.Nominal;
                }

                else
                {
                    _direction = DIRECTION.DIRECTION_COUNT;
                }
            }

            catch
            {
                _direction = DIRECTION.DIRECTION_COUNT;
            }
        }

        /// <summary>
        /// Null, empty or malformed XML all yield a new unset Direction instead of an exception, so
        /// callers cannot tell bad input from an unset value.
        /// </summary>
        public static Direction DirectionFromXmlStr( string xmlSettings )
        {
            try
            {
                if ((xmlSettings == null) || (xmlSettings == ""))
                {
                    return new Direction();
                }

                System.Xml.Serialization.XmlSerializer xmlSer = new System.Xml.Serialization.XmlSerializer(typeof(Direction));
                System.IO.StringReader stringReader = new System.IO.StringReader(xmlSettings);

                return (Direction)xmlSer.Deserialize(stringReader);
            }

            catch
            {
                return new Direction();
            }
        }

        /// <summary>
        /// The serializer is built for the runtime type and writes _direction as its enum name; for
        /// a plain Direction, DirectionFromXmlStr reads this text back.
        /// </summary>
        public string ToXmlString()
        {
            System.IO.StringWriter txtWriter = new System.IO.StringWriter();

            System.Xml.Serialization.XmlSerializer ddlSer = new System.Xml.Serialization.XmlSerializer(GetType());
            
            ddlSer.Serialize(txtWriter, this);
            return txtWriter.ToString();

        }
        #endregion

        #region public method
        /// <summary>
        /// Gives the enum name, such as APPROACHING or DIRECTION_COUNT, which is the form the
        /// string constructor parses.
        /// </summary>
        public override string ToString()
        {
            return _direction.ToString();
        }

        public bool CompareTo(DIRECTION direction)
        {
            return (this._direction == direction);
        }
        /// <summary>
        /// Returns the numeric value of the direction.
        /// </summary>
        /// <returns></returns>
        public int ToInt()
        {
            // Casts the enum, so OUTGOING_INVERTED gives 4 and an unset value gives 7.
            return (int)_direction;
        }
        public string ToLanguageString()
        {
            return ToLanguageString(null);
        }
        public string ToLanguageString(Languages language)
        {
            // A missing language falls back to a new default Languages, so callers without one
            // still get text.
            if (language == null)
                language = new Languages();

            if (_direction == Direction.DIRECTION.APPROACHING)
            {
                return language.types.laneDirection.GetString_GLOBAL_STRING_MASK_LANE_DIR_Approaching();
            }

            if (_direction == Direction.DIRECTION.OUTGOING)
            {
                return language.types.laneDirection.GetString_GLOBAL_STRING_MASK_LANE_DIR_Outgoing();
            }

            if (_direction == Direction.DIRECTION.APPROACHING_INVERTED)
            {
                return language.types.laneDirection.GetString_GLOBAL_STRING_MASK_LANE_DIR_ApproachingInverted();
            }

            if (_direction == Direction.DIRECTION.OUTGOING_INVERTED)
            {
                return language.types.laneDirection.GetString_GLOBAL_STRING_MASK_LANE_DIR_OutgoingInverted();
            }

            if (_direction == Direction.DIRECTION.Inverse)
            {
                return language.types.laneDirection.GetString_GLOBAL_STRING_MASK_LANE_DIR_Inverted();
            }

            if (_direction == Direction.DIRECTION.Nominal)
            {
                return language.types.laneDirection.GetString_GLOBAL_STRING_MASK_LANE_DIR_Nominal();
            }

            // NA, DIRECTION_COUNT and any other unmatched value all share the NA string.
            return language.types.laneDirection.GetString_GLOBAL_STRING_MASK_LANE_DIR_NA();
        }
        #endregion
    }

}
