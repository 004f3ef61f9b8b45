/*
 * A Direction whose ToString returns the localized name from the default Languages instead of the
 * enum name, while ToUniversalString keeps the enum name. FromLanguageString reverses display text
 * by comparing it with the localized name of each value from NA up to, but not including,
 * DIRECTION_COUNT; null or unmatched input gives an unset instance.
 */
using System;
using System.Windows.Forms;

namespace Ralvero.Core.Types.Mask
{
    public class DirectionML : Direction
    {
        #region constructor
        public DirectionML()
        {
            _direction = DIRECTION.DIRECTION_COUNT;
        }

        /// <summary>
        /// Copies only the enum value; direction must not be null.
        /// </summary>
        public DirectionML(Direction direction)
        {
            _direction = direction._direction;
        }

        public DirectionML(DIRECTION direction)
        {
            _direction = direction;
        }

        public static DirectionML FromLanguageString(string directionML)
        {
            try
            {

                for (DIRECTION i = DIRECTION.NA; i < DIRECTION.DIRECTION_COUNT; i++)
                {
                    DirectionML dirML = new DirectionML(i);

                    if (directionML.CompareTo(dirML.ToString()) == 0)
                    {
                        return dirML;
                    }
                }
                return new DirectionML();
            }

            catch
            {
                return new DirectionML();
            }
        }

        #endregion

        #region public method
        public override string ToString()
        {
            return ToLanguageString();
        }

        public string ToUniversalString()
        {
            return base.ToString();
        }
        #endregion
    }

}
