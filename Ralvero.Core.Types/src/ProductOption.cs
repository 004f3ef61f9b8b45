/*
 * Wraps a three-valued option (No, STD, ATD) in a class with value equality, so instances from the
 * static factories compare by value, not by reference. The string constructor matches the enum
 * names exactly and ToString writes them back; Product uses this text after its ';'. Text that
 * names no option becomes the Count sentinel.
 */
using System.Collections.Generic;

namespace Ralvero.Core.Types
{
    public class ProductOption
    {
        /// <summary>
        /// Count is a sentinel. It bounds the parsing loop and marks text that named no option, and
        /// it prints as "Count".
        /// </summary>
        protected enum EProductOption
        {
            No,
            STD,
            ATD,
            Count
        }

        private EProductOption eProductOption;

        /// <summary>
        /// Each factory returns a new instance, so compare results with == or Equals, not by
        /// reference.
        /// </summary>
        public static ProductOption ProductOption_No() { return new ProductOption(EProductOption.No); }
        public static ProductOption ProductOption_STD() { return new ProductOption(EProductOption.STD); }
        public static ProductOption ProductOption_ATD() { return new ProductOption(EProductOption.ATD); }

        /// <summary>
        /// Returns a new list of the three real options; Count is left out.
        /// </summary>
        public static List<ProductOption> GetCollectionOption()
        {
            return new List<ProductOption>() { ProductOption_No(), ProductOption_STD(), ProductOption_ATD() };
        }

        protected ProductOption(EProductOption eProductOption)
        {
            this.eProductOption = eProductOption;
        }

        /// <summary>
        /// Compares the text with each name from No up to, but not including, Count, with
        /// case-sensitive matching. "ATD" matches the third name and gives ATD, while "atd" or null
        /// match nothing and leave Count.
        /// </summary>
        public ProductOption(string strProductOption)
        {
            this.eProductOption = EProductOption.Count;
            for (EProductOption iter = EProductOption.No; iter < EProductOption.Count; iter++)
            {
                if (iter.ToString() == strProductOption) this.eProductOption = iter;
            }
        }

        public override string ToString()
        {
            return this.eProductOption.ToString();
        }

        /// <summary>
        /// The casts to object keep the null checks from calling this operator again.
        /// </summary>
        public static bool operator ==(ProductOption a, ProductOption b)
        {
            if (((object)a == null) && ((object)b == null))
            {
                return true;
            }
            else if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
            else
            {
                return a.eProductOption == b.eProductOption;
            }
        }

        public static bool operator !=(ProductOption a, ProductOption b)
        {
            if (((object)a == null) && ((object)b == null))
            {
                return false;
            }
            else if (((object)a == null) || ((object)b == null))
            {
                return true;
            }
            else
            {
                return a.eProductOption != b.eProductOption;
            }
        }

        /// <summary>
        /// A null argument throws when the field is read, and any other type throws at the cast;
        /// both are caught and return false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                return ((ProductOption)obj).eProductOption == this.eProductOption;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Equal options share an enum value and therefore a hash, which keeps this consistent with
        /// Equals and ==.
        /// </summary>
        public override int GetHashCode()
        {
            return this.eProductOption.GetHashCode();
        }
    }
}
