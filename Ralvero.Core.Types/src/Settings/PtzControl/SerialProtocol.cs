/*
 * Wraps one serial protocol enum value, with a factory per protocol, a string constructor that
 * maps an enum name back to its value, and equality based only on that value. The Count member
 * doubles as the value NONE() stores, and both the protocol collection and the string lookup stop
 * before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.Core.Types.Settings.PtzControl
{
    #region Serial Protocol

    public class SerialProtocol
    {
        public enum ESerialProtocol
        {
            PelcoD = 0,
            PelcoAscii,
            Cohu696x,
            /// <summary>
            /// Count comes after the three protocols, so its value is 3, and the loops below use it
            /// as their upper bound.
            /// </summary>
            Count
        };

        // Protected to force use of mean defines
        protected ESerialProtocol eProtocol;
        public static SerialProtocol NONE()
        {
            // The parameterless constructor and an unmatched string both leave eProtocol at 0,
            // which is PelcoD, not this Count value.
            return new SerialProtocol(ESerialProtocol.Count);
        }
        public static SerialProtocol PELCOD()
        {
            return new SerialProtocol(ESerialProtocol.PelcoD);
        }
        public static SerialProtocol PELCOASCII()
        {
            return new SerialProtocol(ESerialProtocol.PelcoAscii);
        }
        public static SerialProtocol COHU696x()
        {
            return new SerialProtocol(ESerialProtocol.Cohu696x);
        }


        public static List<SerialProtocol> GetSerialProtocolCollection()
        {
            List<SerialProtocol> serialProtocols = new List<SerialProtocol>();

            // Yields three entries, PelcoD, PelcoAscii and Cohu696x, without the NONE value.
            for (ESerialProtocol c = 0; c < ESerialProtocol.Count; c++)
            {
                serialProtocols.Add(new SerialProtocol(c));
            }

            return serialProtocols;
        }

        public SerialProtocol()
        {
        }
        protected SerialProtocol(ESerialProtocol proto)
        {
            this.eProtocol = proto;
        }
        /// <summary>
        /// Matching is exact and case-sensitive on enum names. Because the loop stops before Count,
        /// the text "Count" that NONE() prints is not matched, and the result stays PelcoD like any
        /// other unmatched text.
        /// </summary>
        public SerialProtocol(string strProtocol)
        {
            for (ESerialProtocol val = 0; val < ESerialProtocol.Count; val++)
            {
                if (strProtocol == val.ToString())
                {
                    eProtocol = val;
                    break;
                }
            }
        }

        public override string ToString()
        {
            return eProtocol.ToString();
        }

        public static bool operator ==(SerialProtocol a, SerialProtocol b)
        {
            // Return true if the comparisons are the same object or both null
            if (object.ReferenceEquals(a, null) && object.ReferenceEquals(b, null))
                return true;

            // Return false if the comparisons are not equal or not null
            if (object.ReferenceEquals(a, null) || object.ReferenceEquals(b, null))
                return false;

            return (a.eProtocol == b.eProtocol);
        }

        public static bool operator !=(SerialProtocol a, SerialProtocol b)
        {
            // Return true if the comparisons are both null
            if (object.ReferenceEquals(a, null) && object.ReferenceEquals(b, null))
                return false;

            // Return false if the comparisons are not equal
            if (object.ReferenceEquals(a, null) || object.ReferenceEquals(b, null))
                return true;

            return !(a.eProtocol == b.eProtocol);
        }
        /// <summary>
        /// A null obj throws on the field read and another type throws in the cast; both return
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                return (this.eProtocol == ((SerialProtocol)obj).eProtocol);
            }
            catch
            {
                return false;
            }
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
    #endregion

}
