/*
 * Represents a four-part version number (Major, Minor, Edition, PatchOrRC) that can be parsed from
 * several string notations, ordered, compared for equality and round-tripped through XML
 * attributes. The string constructor validates the text against three regular expressions before
 * splitting it into numbers. A PatchOrRC above 100 marks a release candidate rather than a patch.
 * Ordering goes through IsSuperior, which compares the zero-padded Major.Minor.Edition prefix from
 * GetCompareValue and then PatchOrRC; the relational operators and CompareTo are built on it.
 * Equality and the hash use only the four numeric properties.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace Ralvero.Core.TypesBase.Syst.Base
{
    public class Version : IComparable<Version>
    {
        #region Attributs
        private int major = 0;
        private int minor = 0;
        private int edition = 0;
        /// <summary>
        /// Values 1 to 99 are patch numbers, values above 100 hold release candidate n as 100 + n,
        /// and 0 means neither.
        /// </summary>
        private int patchOrRC;
        #endregion

        #region Constructors
        public Version() { }

        /// <summary>
        /// IsValidFormat either returns true or throws, so a null, empty or unrecognised string
        /// makes this constructor throw instead of leaving a 0.0-0-0 version.
        /// </summary>
        public Version(string input)
        {
            if (IsValidFormat(input))
            {
                SetVersionProperties(input);
            }
        }
        #endregion

        #region Properties
        [XmlAttribute]
        public int Major
        {
            get => major;
            // Negative values throw ArgumentOutOfRangeException; the same rule guards Minor,
            // Edition and PatchOrRC, also when SetVersionProperties or the XmlSerializer assign
            // them.
            set
            {
                if (value >= 0)
                    major = value;
                else
                    throw new ArgumentOutOfRangeException("{0} value cannot be negative (value use ='{1}')", nameof(Major), value.ToString());

            }
        }

        [XmlAttribute]
        public int Minor
        {
            get => minor;
            set
            {
                if (value >= 0)
                    minor = value;
                else
                    throw new ArgumentOutOfRangeException("{0} value cannot be negative (value use ='{1}')", nameof(Minor), value.ToString());
            }
        }

        [XmlAttribute]
        public int Edition
        {
            get => edition;
            set
            {
                if (value >= 0)
                    edition = value;
                else
                    throw new ArgumentOutOfRangeException("{0} value cannot be negative (value use ='{1}')", nameof(Edition), value.ToString());
            }
        }

        [XmlAttribute]
        public int PatchOrRC
        {
            get => patchOrRC;
            set
            {
                if (value >= 0)
                    patchOrRC = value;
                else
                    throw new ArgumentOutOfRangeException("{0} value cannot be negative (value use ='{1}')", nameof(PatchOrRC), value.ToString());
            }
        }

        /// <summary>
        /// Having no setter, Micro is neither serialized nor compared by MyEquals.
        /// </summary>
        public string Micro
        {
            get => $"{Edition}-{PatchOrRC}";
        }

        #endregion

        #region inhertited and interface implementation methods and operators

        /// <summary>
        /// Builds a new instance on each call; 1.0-1-101 is read as Major 1, Minor 0, Edition 1,
        /// PatchOrRC 101, i.e. release candidate 1 of edition 1.
        /// </summary>
        public static Version MIN_VERSION()
        {
            return new Version("1.0-1-101");
        }
        public static bool operator !=(Version a, Version b)
        {
            // Casting to object keeps these null checks as reference comparisons instead of
            // recursing into this operator.
            if ((object)a != null && (object)b == null)
                return true;
            if ((object)a == null && (object)b != null)
                return true;
            if ((object)a == null && (object)b == null)
                return false;
            return !a.MyEquals(b);
        }

        public static bool operator ==(Version a, Version b)
        {
            if ((object)a != null && (object)b == null)
                return false;
            if ((object)a == null && (object)b != null)
                return false;
            if ((object)a == null && (object)b == null)
                return true;
            return a.MyEquals(b);
        }

        public static bool operator >(Version a, Version b)
        {
            if (a != null && b != null)
            {
                return a.IsSuperior(b);
            }
            throw new ArgumentNullException();
        }

        public static bool operator <(Version a, Version b)
        {
            if (a != null && b != null)
            {
                // Not superior and not equal: with a = 1.0-1-5 and b = 1.0-1-101, a.IsSuperior(b)
                // is true because the patch outranks the release candidate, so a < b is false and
                // b < a is true.
                return a.IsSuperior(b) == false && a != b;
            }
            throw new ArgumentNullException();
        }

        public static bool operator >=(Version a, Version b)
        {
            if (a != null && b != null)
            {
                return a > b || a == b;
            }
            throw new ArgumentNullException();
        }
        public static bool operator <=(Version a, Version b)
        {
            if (a != null && b != null)
            {
                return a < b || a == b;
            }
            throw new ArgumentNullException();
        }

        /// <summary>
        /// Null, empty or unparseable XML, including attributes a setter rejects as negative,
        /// yields a default 0.0-0-0 version instead of an exception.
        /// </summary>
        public static Version FromXmlString(string xmlStr)
        {
            try
            {
                if (string.IsNullOrEmpty(xmlStr)) { return new Version(); }
                XmlSerializer serializer = new XmlSerializer(typeof(Version));
                StringReader reader = new StringReader(xmlStr);
                return (Version)serializer.Deserialize(reader);
            }
            catch
            {
                return new Version();
            }
        }
        #endregion

        #region IComparable implementation method
        /// <summary>
        /// A null other throws ArgumentNullException from IsSuperior.
        /// </summary>
        public int CompareTo(Version other)
        {
            if (this.IsSuperior(other)) { return 1; }
            if (other.IsSuperior(this)) { return -1; }
            return 0;
        }
        #endregion

        #region public methods
        /// <param name="versionToCompare">"""The version to compare with current version"""</param>
        /// <exception cref="System.ArgumentNullException">"""Throws when null verionToCompare"""</exception>
        /// <returns> "true if version is superior to the version to compare with else false" </returns>
        public bool IsSuperior(string versionToCompare)
        {
            return this.IsSuperior(new Version(versionToCompare));
        }
        /// <param name="versionToCompare">"""The version to compare with current version"""</param>
        /// <param name="comparisonType">"""The type of comparison ( Major,Minor,Edition,PatchOrRC)"""</param>
        /// <exception cref="System.ArgumentNullException">"""Throws when null verionToCompare"""</exception>
        /// <returns> "true if version is superior to the version to compare with else false" </returns>
        public bool IsSuperior(Version versionToCompare, VersionComparisonType comparisonType = VersionComparisonType.All)
        {
            bool isSuperior = false;
            if (versionToCompare == null) { throw new ArgumentNullException(); }
            // For All both values are 0 and go unused; the All branch compares the Edition prefix
            // and then PatchOrRC instead.
            int thisCompareValue = this.GetCompareValue(comparisonType);
            int compareToCompareValue = versionToCompare.GetCompareValue(comparisonType);

            if (comparisonType == VersionComparisonType.All)
            {
                if (GetCompareValue(VersionComparisonType.Edition) == versionToCompare.GetCompareValue(VersionComparisonType.Edition))
                {
                    isSuperior = IsPatchOrRCSuperior(versionToCompare.PatchOrRC);
                }
                else
                {
                    int thisEditionCompareValue = this.GetCompareValue(VersionComparisonType.Edition);
                    int comareToEditionCompareValue = versionToCompare.GetCompareValue(VersionComparisonType.Edition);
                    isSuperior = thisEditionCompareValue > comareToEditionCompareValue;
                }
            }
            else
            {
                // With Minor, 2.3 against 2.1 compares 00020003 with 00020001, so 2.3 is superior
                // whatever its Edition or PatchOrRC.
                isSuperior = thisCompareValue > compareToCompareValue;
            }
            return isSuperior;
        }
        public override bool Equals(object obj)
        {
            return this.MyEquals(obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Mixes the same four values MyEquals compares, so equal versions hash alike;
                // unchecked lets the multiplications wrap instead of throwing in a checked build.
                return ((Major * 397 ^ Minor) * 397 ^ Edition) * 397 ^ PatchOrRC;
            }
        }

        public string ToXmlString()
        {
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(writer, this);
            return writer.ToString();
        }

        public override string ToString() => $"{ToTelvonexString()}";


        public string ToTelvonexString()
        {
            // Gives Major.Minor-Edition-PatchOrRC, e.g. 1.0-1-101 for MIN_VERSION, the dash
            // notation IsValidFormat accepts when Edition is at least 1.
            return $"{Major.ToString()}.{Minor.ToString()}-{Micro}";
        }

        public string ToRalveroString()
        {
            string version = $"{Major.ToString()}.{Minor.ToString()}R2E{Edition.ToString()}";
            // Above 100 becomes RC(n minus 100), 1 to 99 becomes P(n), and 0 or exactly 100 adds
            // nothing; Major 2, Minor 3, Edition 4, PatchOrRC 105 gives 2.3R2E4.RC5.
            if (PatchOrRC > 100)
            {
                version += $".RC{PatchOrRC - 100}";
            }
            else if (PatchOrRC > 0 && PatchOrRC < 100)
            {
                version += $".P{PatchOrRC}";
            }
            return version;
        }
        #endregion

        #region protected methods

        protected int GetCompareValue(VersionComparisonType comparisonType)
        {
            int versionCompareValue = 0;
            // Each field is zero-padded to four digits and the enum value says how many groups to
            // keep: for 1.0-1-101 the string is 0001000000010101 and Edition keeps twelve
            // characters, giving 100000001.
            string versionCompareString = $"{Major.ToString("0000")}{Minor.ToString("0000")}{Edition.ToString("0000")}{PatchOrRC.ToString("0000")}";
            if (comparisonType != VersionComparisonType.All)
            {
                // The Edition prefix equals Major times 100000000 plus Minor times 10000 plus
                // Edition, so from Major 22 on it exceeds Int32.MaxValue and int.Parse throws
                // OverflowException.
                versionCompareValue = int.Parse(versionCompareString.Substring(0, 4 * (int)comparisonType));
            }
            return versionCompareValue;
        }

        #endregion

        #region private methods

        private bool IsValidFormat(string input)
        {
            // Three notations are accepted, each with an optional leading V and in any letter
            // case: an R2E or E form such as 2.3R2E4.RC5, a dash form such as 1.0-1-101, and a
            // form such as 1.2-E3P4.
            var regexV2 = new Regex(@"^((V\d{1,2})|(\d{1,2}))(\.\d{1,2})((((R2E[1-9]\d?)|(E[1-9]\d?))((\.P\d{1,2})|(\.RC[1-9]\d?)|(\.\d{1,2})|))|(\.\d{1,2})|(\.[1-9]{1,2}\.[1-9]{1,2})|(\.\d{1,2}\.[1-9]{1,2})|R2|)$", RegexOptions.IgnoreCase);
            var regexACORDE = new Regex(@"^((V[1-9]\d?)|([1-9]\d?))(.)(\d{1,2})(-)([1-9]\d?)((-\d)|(-[1-9]\d?)|(-1\d[1-9])|(-1[1-9]\d)|(-[1-9]\d?)|)$", RegexOptions.IgnoreCase);
            var regexGlitchAccord = new Regex(@"^((V\d{1,2})|(\d{1,2}))(.)(\d)(-E[1-9]\d?)((P\d{1,3})|)$", RegexOptions.IgnoreCase);
            // Null or empty input throws ArgumentNullException and non-matching input throws
            // ArgumentException, so false is never returned.
            if (string.IsNullOrEmpty(input))
                throw new ArgumentNullException();
            if (regexV2.IsMatch(input) || regexACORDE.IsMatch(input) || regexGlitchAccord.IsMatch(input))
                return true;
            throw new ArgumentException("{0} does not  respect version format", input);
        }

        private void SetVersionProperties(string input)
        {
            // A V or R2 is removed in any case, as the format check ignores case.
            var inputNormalized = Regex.Replace(input, "V|R2", string.Empty, RegexOptions.IgnoreCase);
            // Splitting on runs of non-digits keeps just the numbers in order: 2.3R2E4.RC5 becomes
            // 2.3E4.RC5 and then 2, 3, 4, 5.
            var splittedString = Regex.Split(inputNormalized, @"[\D]+");
            this.Major = int.Parse(splittedString[0]);
            this.Minor = int.Parse(splittedString[1]);
            // Edition and PatchOrRC stay 0 when the text ends after Minor, as in 1.2.
            if (splittedString.Length > 2)
                this.Edition = int.Parse(splittedString[2]);
            if (splittedString.Length > 3)
                this.PatchOrRC = int.Parse(splittedString[3]);
            // An RC marker moves the number into the release-candidate range, so RC5 is stored as
            // 105; the dash notation writes that offset in its digits, as in 1.0-1-101.
            if (inputNormalized.IndexOf("RC", StringComparison.OrdinalIgnoreCase) >= 0)
                PatchOrRC += 100;
        }

        // if patchOrRCTocompare or PatchOrRC are > to 100 their are valeurs de rc and not of patch.
        private bool IsPatchOrRCSuperior(int patchOrRCTocompare)
        {
            // This side a release candidate, the other a patch: for 105 against 3, 105 > 203 is
            // false, so RC 5 ranks below patch 3.
            if (PatchOrRC > 100 && patchOrRCTocompare < 100)
                return PatchOrRC > patchOrRCTocompare + 200;
            // The mirror case: patch 3 against 105 gives 203 > 105, true, and PatchOrRC 0 gives
            // 200 > 105, so a release outranks its release candidate.
            if (patchOrRCTocompare > 100 && PatchOrRC < 100)
                return PatchOrRC + 200 > patchOrRCTocompare;
            // Two patches, two release candidates, or a value of exactly 100 on either side: plain
            // numeric comparison.
            return PatchOrRC > patchOrRCTocompare;
        }
        private bool MyEquals(object obj)
        {
            try
            {
                // An object that is not a Version makes GetValue below throw, and the catch turns
                // that into false.
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull")) { return false; }
                System.Type myType = typeof(Version);
                System.Reflection.PropertyInfo[] props = myType.GetProperties();
                foreach (System.Reflection.PropertyInfo prop in props)
                {
                    // Only properties with both getter and setter count, which here are Major,
                    // Minor, Edition and PatchOrRC.
                    if (prop.CanRead && prop.CanWrite)
                    {
                        object value1 = myType.GetProperty(prop.Name).GetValue(this, null); // if property type is a class, it must implements this method too.
                        object value2 = myType.GetProperty(prop.Name).GetValue(obj, null);
                        if ((value1 != null) && !value1.Equals(value2)) { return false; }
                        if ((value2 != null) && !value2.Equals(value1)) { return false; }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
           
        }
        #endregion
    }



    /// <summary>
    /// The values are the number of four-digit groups GetCompareValue keeps, 1 for Major up to 3
    /// for Edition; All keeps none there and instead selects the Edition-then-PatchOrRC path in
    /// IsSuperior.
    /// </summary>
    public enum VersionComparisonType
    {
        Major = 1,
        Minor = 2,
        Edition = 3,
        All = 4
    }
}
