using System;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Equipment
{
    /// <summary>
    /// Adresse du materiel
    /// </summary>
    public class EqtAddress
    {
        /// <summary>
        /// Sentinel for an unset IP. Equality compares only the ip when the left side holds it, and
        /// IsValid rejects it.
        /// </summary>
        public const string IpNotDefined = "0.0.0.0";
        public const int IndexNotDefined = -1;
        
        /// <summary>
        /// Adresse ip
        /// </summary>
        public string ip = IpNotDefined;

        /// <summary>
        /// Index dans un materiel multi-signes
        /// </summary>
        public int index = IndexNotDefined;

        /// <summary>
        /// Returns a fresh instance on each call, built from a null string, so ip stays
        /// IpNotDefined and index stays IndexNotDefined.
        /// </summary>
        public static EqtAddress INVALID_EQTADDRESS()
        {
            return new EqtAddress(null);
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public EqtAddress()
        { }

        /// <summary>
        /// Constructeur a partir d'une adresse ip et index
        /// </summary>
        /// <param name="ip">Adresse ip</param>
        /// <param name="index">Index</param>
        public EqtAddress(string ip, int index)
        {
            this.ip = ip;
            this.index = index;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="strAddress">String comportant L'adresse IP (obligatoire) et l'adresse Index (optionnel)</param>
        public EqtAddress(string strAddress)
        {
            try
            {
                if (strAddress == null || strAddress == "")
                {
                    return;
                }

                string[] addresses;
                if (strAddress.Contains(":"))
                {
                    addresses = strAddress.Split(':');
                }
                else
                {
                    addresses = strAddress.Split(';');
                }

                if (addresses.Length == 0)
                {
                    return;
                }

                ip = addresses[0];
                // A bare IP with no separator keeps index at IndexNotDefined.
                if (addresses.Length == 1)
                {
                    return;
                }

                index = Int32.Parse(addresses[1]);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Operation d'égalité
        /// </summary>
        /// <param name="a">Première adresse</param>
        /// <param name="b">Deuxième adresse</param>
        /// <returns>vrai si les adresses sont égales,faux sinon</returns>
        public static bool operator==(EqtAddress a, EqtAddress b)
        {
            if(a as object != null && b as object == null)
            {
                return false;
            }
            if (a as object == null && b as object != null)
            {
                return false;
            }
            if (a as object == null && b as object == null)
            {
                return true;
            }

            // When the left ip is unset, index is ignored, so the result depends on operand order.
            if (a.ip == EqtAddress.IpNotDefined)
            {
                return (a.ip == b.ip);
            }
            
            return (a.ip == b.ip && a.index == b.index) ? (true) : (false);

        }


        /// <summary>
        /// Operation d'inégalité
        /// </summary>
        /// <param name="a">Première adresse</param>
        /// <param name="b">Deuxième adresse</param>
        /// <returns>vrai si les adresses ne sont pas égales,faux sinon</returns>
        public static bool operator!=(EqtAddress a, EqtAddress b)
        {
            if (a as object != null && b as object == null)
            {
                return true;
            }
            if (a as object == null && b as object != null)
            {
                return true;
            }
            if (a as object == null && b as object == null)
            {
                return false;
            }

            // Mirrors operator== so that a != b is always !(a == b), including the unset-ip case.
            if (a.ip == EqtAddress.IpNotDefined)
            {
                return (a.ip != b.ip);
            }

            return (a.ip != b.ip || a.index != b.index) ? (true) : (false);
        }

        /// <summary>
        /// Operation d'égalité (pour list.contains)
        /// </summary>
        /// <param name="obj">Adresse à comparer</param>
        /// <returns>vrai si les adresses sont égales,faux sinon</returns>
        public override bool Equals(object obj)
        {
            try
            {
                // DBNull is compared by type before the cast, so a DBNull argument gives false
                // rather than going through the cast.
                if (obj.GetType() == Type.GetType("System.DBNull"))
                {
                    return false;
                }

                // A non-EqtAddress or null argument throws here or above and ends in the catch,
                // returning false.
                EqtAddress b = (EqtAddress)obj;

                if (ip == EqtAddress.IpNotDefined)
                {
                    return (ip == b.ip);
                }

                return (ip == b.ip && index == b.index) ? (true) : (false);
            }
            catch
            {
                return false;
            }
            
            }
        

        /// <summary>
        /// Obtention du code de hachage
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return (ip ?? "").GetHashCode();
        }
        
        /// <summary>
        /// Retourne l'adresse sous forme String
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (index>-1)
			{
                return ip + ";" + index;
			}
            else if (ip != IpNotDefined)
            {
                return ip;
            }
            return "";
        }

        public string ToLogString()
        {
            // Uses ':' for logs. Unlike ToString, the unset ip is returned as is.
            if (index > -1)
            {
                return ip + ":" + index;
            }
            return ip;
        }

        /// <summary>
        /// An empty ip and the unset sentinel are rejected before the IPv4 format check.
        /// </summary>
        public bool IsValid()
        {
            if(ip == "") return false;
            if (ip == IpNotDefined) return false;
            return Net.LocalHost.IsIpAddressV4(ip);
        }
    }
}
