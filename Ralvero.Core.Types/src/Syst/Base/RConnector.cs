/*
 * Represents a device connector kind as a class wrapping one EConnector value, with equality based
 * on that value. Instances can be built from the enum, parsed from a name string, or taken from
 * the static factories, which round-trip through the string constructor. Count is what a name that
 * does not parse produces, while Unknown is the default for the parameterless constructor.
 */
using System;
using System.Collections.Generic;
using Ralvero.Core.Types.Syst.Base;

namespace Ralvero.Core.Types.Syst.Base
{
    public class RConnector
    {
        /// <summary>
        /// Count must stay last, because GetCollection and the string constructor loop up to it.
        /// </summary>
        public enum EConnector { RControl2, RXControl, Vapix, Unknown, Count };
        public EConnector Connector = EConnector.Unknown;

        public static List<RConnector> GetCollection()
        {
            List<RConnector> list = new List<RConnector>();
            // Returns four instances, RControl2 through Unknown, and skips the Count sentinel.
            for (EConnector type = EConnector.RControl2; type < EConnector.Count; ++type)
            {
                RConnector Rc = new RConnector(type);
                list.Add(Rc);
            }
            return list;
        }

        /// <summary>
        /// Constructeurs
        /// </summary>
        public RConnector() { }
        public RConnector(EConnector connector)
        {
            Connector = connector;
        }
        /// <summary>
        /// Compares the text with each enum name using string CompareTo, which is culture-sensitive
        /// and case-sensitive; for example "Vapix" gives Vapix, while "vapix" or "Other" fall
        /// through to Count rather than Unknown.
        /// </summary>
        public RConnector(string connectorStr)
        {
            try
            {
                for (EConnector eType = EConnector.RControl2; eType < EConnector.Count; ++eType)
                {
                    if (connectorStr.CompareTo(eType.ToString()) == 0)
                    {
                        Connector = eType;
                        return;
                    }
                }
                Connector = EConnector.Count;
            }
            catch
            {
                // A null string throws on CompareTo and ends up here, which also gives Count.
                Connector = EConnector.Count;
            }
        }

        /// <summary>
        /// Factory methods
        /// </summary>
        public static RConnector RCONTROL2() { return new RConnector(EConnector.RControl2.ToString()); }
        public static RConnector RXCONTROL() { return new RConnector(EConnector.RXControl.ToString()); }
        public static RConnector VAPIX() { return new RConnector(EConnector.Vapix.ToString()); }
        public static RConnector UNKNOWN() { return new RConnector(EConnector.Unknown.ToString()); }

        /// <summary>
        /// Define EQUALITY operator
        /// </summary>
        public static bool operator ==(RConnector a, RConnector b)
        {
            // Casting to object keeps these null tests from calling this operator again; two null
            // references compare equal.
            if ((object)a != null && (object)b == null) return false;
            if ((object)a == null && (object)b != null) return false;
            if ((object)a == null && (object)b == null) return true;
            return a.Connector == b.Connector;
        }
        /// <summary>
        /// Define INEQUALITY operator
        /// </summary>
        public static bool operator !=(RConnector a, RConnector b)
        {
            if ((object)a != null && (object)b == null) return true;
            if ((object)a == null && (object)b != null) return true;
            if ((object)a == null && (object)b == null) return false;
            return !(a.Connector == b.Connector);
        }

        /// <summary>
        /// Override to allow equality comparison against objects.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Null, DBNull and any argument that is not an RConnector return false here.
            if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull") || !(obj is RConnector))
                return false;

            return Connector == ((RConnector)obj).Connector;
        }
        /// <summary>
        /// to remove warning : The 'Object.Equals(object o)' method was overridden but 'Object.GetHashCode()' was not. 
        /// These methods should be overridden in pairs.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash follows the public, writable Connector field, so reassigning it while the
            // instance is a key in a hashed collection changes the hash it was stored under.
            return Connector.GetHashCode();
        }

        /// <summary>
        /// return string description
        /// </summary>
        public override string ToString() { return Connector.ToString(); }
    }
}
