/*
 * Models a version written as V<major>.<minor>R<release>E<edition> with an optional .P, .S, .RC or
 * bare-number suffix: it parses that text, writes it back, and compares versions by value.
 * ReleaseType and EditionType each map short codes to a private enum and back, and ProductVersion
 * holds one of each beside its three integer fields. Parsing never throws: malformed text yields a
 * default version, which IsValidProductVersion rejects because major and edition are 0.
 */
using System;

namespace Ralvero.Core.Types
{
    public class ProductVersion
    {
        #region Field
        /// <summary>
        /// The release code is "0", "1" or "2". Any other text, such as "9", becomes Alpha, so the
        /// code ToString writes back can differ from the one read.
        /// </summary>
        public class ReleaseType
        {
            private enum EReleaseType: int
            {
                Alpha,
                Beta,
                Final
            };
            private EReleaseType eReleaseType;
            public static ReleaseType Alpha()
            {
                return new ReleaseType("0");
            }
            public static ReleaseType Beta()
            {
                return new ReleaseType("1");
            }
            public static ReleaseType Final()
            {
                return new ReleaseType("2");
            }

            /// <summary>
            /// A null strRelease throws NullReferenceException from Equals.
            /// </summary>
            public ReleaseType(string strRelease)
            {
                if (strRelease.Equals("2"))
                {
                    this.eReleaseType = EReleaseType.Final;
                }
                else if (strRelease.Equals("1"))
                {
                    this.eReleaseType = EReleaseType.Beta;
                }
                else
                {
                    this.eReleaseType = EReleaseType.Alpha;
                }
            }
            public override string ToString()
            {
                if (this.eReleaseType == EReleaseType.Final)
                {
                    return "2";
                }
                else if (this.eReleaseType == EReleaseType.Beta)
                {
                    return "1";
                }
                return "0";
            }
            public static bool operator ==(ReleaseType a, ReleaseType b)
            {
                if (System.Object.ReferenceEquals(a, null) && System.Object.ReferenceEquals(b, null))
                {
                    return true;
                }
                if (System.Object.ReferenceEquals(a, null) || System.Object.ReferenceEquals(b, null))
                {
                    return false;
                }
                // Only the enum is compared, so two separately created Final() instances are
                // equal.
                return (a.eReleaseType == b.eReleaseType);
            }
            public static bool operator !=(ReleaseType a, ReleaseType b)
            {

                if (System.Object.ReferenceEquals(a, null) && System.Object.ReferenceEquals(b, null))
                {
                    return false;
                }
                if (System.Object.ReferenceEquals(a, null) || System.Object.ReferenceEquals(b, null))
                {
                    return true;
                }
                return !(a.eReleaseType == b.eReleaseType);
            }
            public override bool Equals(object obj)
            {
                try
                {
                    return
                        (this.eReleaseType == ((ReleaseType)obj).eReleaseType);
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
        public class EditionType
        {
            private enum EEditionType : int
            {
                None,
                ReleaseCandidate,
                Patch,
                Specific,
                OldSpecific,
            }
            private EEditionType eEditionType;
            private int number;
            public EditionType()
            {
                this.number = 0;
                this.eEditionType = EEditionType.None;
            }

            /// <summary>
            /// The prefixes "RC", "P", "S" and "." select the kind. Null, empty or any other text
            /// gives None while still keeping the number.
            /// </summary>
            public EditionType(string strType, int number)
            {
                this.number = number;
                if (String.IsNullOrEmpty(strType))
                {
                    this.eEditionType = EEditionType.None;
                }
                else if (strType.Equals("RC"))
                {
                    this.eEditionType = EEditionType.ReleaseCandidate;
                }
                else if (strType.Equals("P"))
                {
                    this.eEditionType = EEditionType.Patch;
                }
                else if (strType.Equals("S"))
                {
                    this.eEditionType = EEditionType.Specific;
                }
                else if (strType.Equals("."))
                {
                    this.eEditionType = EEditionType.OldSpecific;
                }
                else
                {
                    this.eEditionType = EEditionType.None;
                }
            }

            /// <summary>
            /// RC 3 gives ".RC3", Patch 2 gives ".P2", OldSpecific 7 gives ".7", and None gives ""
            /// whatever its number.
            /// </summary>
            public override string ToString()
            {
                if (this.eEditionType == EEditionType.None)
                {
                    return "";
                }
                else if (this.eEditionType == EEditionType.ReleaseCandidate)
                {
                    return ".RC" + this.number.ToString();
                }
                else if (this.eEditionType == EEditionType.Patch)
                {
                    return ".P" + this.number.ToString();
                }
                else if (this.eEditionType == EEditionType.Specific)
                {
                    return ".S" + this.number.ToString();
                }
                else if (this.eEditionType == EEditionType.OldSpecific)
                {
                    return "." + this.number.ToString();
                }
                return "";
            }
            public static bool operator ==(EditionType a, EditionType b)
            {
                if (System.Object.ReferenceEquals(a, null) && System.Object.ReferenceEquals(b, null))
                {
                    return true;
                }
                if (System.Object.ReferenceEquals(a, null) || System.Object.ReferenceEquals(b, null))
                {
                    return false;
                }
                // Both the kind and the number must match.
                return (a.eEditionType == b.eEditionType) &&
                        (a.number == b.number);
            }
            public static bool operator !=(EditionType a, EditionType b)
            {
                if (System.Object.ReferenceEquals(a, null) && System.Object.ReferenceEquals(b, null))
                {
                    return false;
                }
                if (System.Object.ReferenceEquals(a, null) || System.Object.ReferenceEquals(b, null))
                {
                    return true;
                }
                return
                !((a.eEditionType == b.eEditionType) &&
                        (a.number == b.number));
            }
            public override bool Equals(object obj)
            {
                try
                {
                    return (this.eEditionType == ((EditionType)obj).eEditionType) &&
                        (this.number == ((EditionType)obj).number);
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
        public int major;
        public int minor;
        public int edition;
        /// <summary>
        /// With these defaults and zero integers, a new version prints as "V0.0R0E0".
        /// </summary>
        public ReleaseType releaseType = ReleaseType.Alpha();
        public EditionType infoEdition = new EditionType("", 0);
        #endregion Field

        #region Methods
        public ProductVersion()
        {
        }
        /// <summary>
        /// Copies through a print-and-parse round trip, which keeps the values only while major and
        /// minor are single digits. Major 12 prints "V12.0..." and fails the position checks,
        /// giving a default version.
        /// </summary>
        public ProductVersion GetClone()
        {
            return FromProductVersionString(this.ToString());
        }
        /// <summary>
        /// Ignores edition and infoEdition, so V1.2R2E3 and V1.2R2E9.P1 count as the same. A null
        /// argument throws inside the try and gives false.
        /// </summary>
        public bool SameVersion(ProductVersion productVersion)
        {
            try
            {
                return ((major == productVersion.major) &&
                        (minor == productVersion.minor) &&
                        (releaseType == productVersion.releaseType));
            }
            catch
            {
                return false;
            }
        }
        public override string ToString()
        {
            // Major 1, minor 2, release Final, edition 3 and Patch 4 print as "V1.2R2E3.P4".
            return "V" + major.ToString() + "." + minor.ToString() + "R" + releaseType.ToString() + "E" + edition.ToString() + infoEdition.ToString();
        }
        public static ProductVersion FromProductVersionString(string strVersion)
        {
            try
            {
                string strV = strVersion;
                // Everything up to and including the first '_' is dropped, so a full product code
                // such as "T_V1.2R2E3" is accepted.
                int index = strVersion.IndexOf('_');
                if (index >= 0)
                {
                    strV = strVersion.Remove(0,index+1);
                }
                

                //On doit avoir une version formatée pour retourner une version.
                if (strV.Length < 8)
                {
                    // Eight characters is the shortest "V#.#R#E#" form; shorter text gives a
                    // default version.
                    return new ProductVersion();
                }
                // The fixed positions mean major, minor and release are each exactly one
                // character.
                if (strV[0] != 'V' || strV[2] != '.' || strV[4] != 'R' || strV[6] != 'E')
                {
                    return new ProductVersion();
                }
                ProductVersion pv = new ProductVersion();
                pv.major = Int32.Parse(strV[1].ToString());
                pv.minor = Int32.Parse(strV[3].ToString());
                pv.releaseType = new ReleaseType(strV[5].ToString());

                // Removing the first seven characters leaves the edition and any '.' suffix, so
                // "3.P4" splits into "3" and "P4".
                string[] split = strV.Remove(0, 7).ToString().Split(new char[] { '.' });
                pv.edition = Int32.Parse(split[0]);
                //Version Previous et Build
                if (split.Length > 1)
                {
                    // The suffix's first letter picks Patch or Specific. Otherwise, text
                    // containing "RC" is read as a release candidate after its first two
                    // characters are removed, and anything else must be a bare number. An empty
                    // suffix, as in "E3.", throws on strEdition[0] and is caught.
                    string strEdition = split[1];
                    //Patch
                    if (strEdition[0] == 'P')
                    {
                        string strNumber = strEdition.Remove(0, 1).ToString();
                        pv.infoEdition = new EditionType("P", Int32.Parse(strNumber));
                    }
                    //Specific
                    else if (strEdition[0] == 'S')
                    {
                        string strNumber = strEdition.Remove(0, 1).ToString();
                        pv.infoEdition = new EditionType("S", Int32.Parse(strNumber));
                    }
                    //ReleaseCandidate
                    else if (strEdition.Contains("RC"))
                    {
                        string strNumber = strEdition.Remove(0, 2).ToString();
                        pv.infoEdition = new EditionType("RC", Int32.Parse(strNumber));
                    }
                    else//Ancienne Version
                    {
                        pv.infoEdition = new EditionType(".", Int32.Parse(strEdition));
                    }
                }
                return pv;
            }
            catch
            {
                // Any parse failure, including a null input, discards the partly filled version
                // and returns a default one.
                return new ProductVersion();
            }
        }
        /// <summary>
        /// Requires major and edition above 0; minor may be 0, so V1.0R0E1 is valid but V0.5R2E1 is
        /// not.
        /// </summary>
        public bool IsValidProductVersion()
        {
            return !((major <= 0) || (edition <= 0));
        }

        public static bool operator ==(ProductVersion a, ProductVersion b)
        {
            if (System.Object.ReferenceEquals(a, null) && System.Object.ReferenceEquals(b, null))
            {
                return true;
            }
            if (System.Object.ReferenceEquals(a, null) || System.Object.ReferenceEquals(b, null))
            {
                return false;
            }
            // All five parts must match, unlike SameVersion.
            return (a.major == b.major) &&
                (a.minor == b.minor) &&
                   (a.edition == b.edition) &&
                   (a.releaseType == b.releaseType) &&
                   (a.infoEdition == b.infoEdition);
        }
        public static bool operator !=(ProductVersion a, ProductVersion b)
        {
            if (System.Object.ReferenceEquals(a, null) && System.Object.ReferenceEquals(b, null))
            {
                return false;
            }
            if (System.Object.ReferenceEquals(a, null) || System.Object.ReferenceEquals(b, null))
            {
                return true;
            }
            return
               (a.major != b.major) ||
                (a.minor != b.minor) ||
                   (a.edition != b.edition) ||
                   (a.releaseType != b.releaseType) ||
                   (a.infoEdition != b.infoEdition);
        }
        public override bool Equals(object obj)
        {
            // Null and DBNull give false before the cast; any other type that is not a
            // ProductVersion fails the cast and is caught as false.
            if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
            {//Si null le code est géré coté client afin d'afficher une valeur specifique.
              return false;
            }
            try
            {
                return (
                    (this.major == ((ProductVersion)obj).major) &&
                    (this.minor == ((ProductVersion)obj).minor) &&
                    (this.edition == ((ProductVersion)obj).edition) &&
                    (this.releaseType == ((ProductVersion)obj).releaseType) &&
                    (this.infoEdition == ((ProductVersion)obj).infoEdition));
            }
            catch
            {
                return false;
            }
        }
        public override int GetHashCode()
        {
            // Hashes only major, minor and edition, all of which equality compares, so equal
            // versions hash alike; unchecked lets the multiplication wrap. For 1, 2 and 3: (397 ^
            // 2) * 397 ^ 3 = 399 * 397 ^ 3 = 158403 ^ 3 = 158400.
            unchecked
            {
                return ((major * 397) ^ minor) * 397 ^ edition;
            }
        }

        #endregion Methods
    }
}
