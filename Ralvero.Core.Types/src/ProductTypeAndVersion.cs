/*
 * Pairs a ProductType with a ProductVersion, parses both from a '_' separated product code, writes
 * them back as type_version, and compares pairs by value through the operators, Equals and
 * GetHashCode.
 */
using System;

namespace Ralvero.Core.Types
{
    public class ProductTypeAndVersion
    {
        private const char Separator = '_';
        public ProductType productType;
        public ProductVersion productVersion = new ProductVersion();

        /// <summary>
        /// Part 0 gives the type and part 1 the version. With three or more parts, if part 1 gives
        /// a version that fails IsValidProductVersion, part 2 is tried instead, so "T_x_V1.2R2E3"
        /// takes its version from part 2. A null productCode throws from Split.
        /// </summary>
        public static ProductTypeAndVersion FromProductCode(string productCode)
        {
            ProductTypeAndVersion productTypeAndVersion = new ProductTypeAndVersion();
            string[] valeurs = productCode.Split(new char[] { Separator });
            if (valeurs.Length != 0)
            {
                productTypeAndVersion.productType = ProductType.ProductTypeFromProductCode(valeurs[0]);
                if (valeurs.Length >= 2)
                {
                    productTypeAndVersion.productVersion = ProductVersion.FromProductVersionString(valeurs[1]);
                }
                if (valeurs.Length >= 3)
                {
                    if ((productTypeAndVersion.productVersion == null)
                        || (productTypeAndVersion.productVersion.IsValidProductVersion() == false))
                    {
                        productTypeAndVersion.productVersion = ProductVersion.FromProductVersionString(valeurs[2]);
                    }

                }
            }
            return productTypeAndVersion;
        }
        /// <summary>
        /// A new instance gets a fixed default product type and a default version.
        /// </summary>
        public ProductTypeAndVersion()
        {
            this.productType = ProductType.ProductType_MediaTunnel();
        }
        public ProductTypeAndVersion(ProductType productType)
        {
            this.productType = productType;
        }
        public override string ToString()
        {
            return productType.ToString() + Separator + productVersion.ToString();
        }
        public static bool operator ==(ProductTypeAndVersion a, ProductTypeAndVersion b)
        {
            if (System.Object.ReferenceEquals(a, null) && System.Object.ReferenceEquals(b, null))
            {
                return true;
            }
            if (System.Object.ReferenceEquals(a, null) || System.Object.ReferenceEquals(b, null))
            {
                return false;
            }
            return (a.productType == b.productType) &&
                (a.productVersion == b.productVersion);
        }
        public static bool operator !=(ProductTypeAndVersion a, ProductTypeAndVersion b)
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
               (a.productType != b.productType) ||
                (a.productVersion != b.productVersion);
        }
        /// <summary>
        /// Any other type fails the cast, and null fails on the field access; both are caught and
        /// give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                return (
                    (this.productType == ((ProductTypeAndVersion)obj).productType) &&
                    (this.productVersion == ((ProductTypeAndVersion)obj).productVersion));
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Hashes the concatenation of type, separator and version, which is the same text ToString
        /// produces.
        /// </summary>
        public override int GetHashCode()
        {
            return string.Concat(productType, Separator, productVersion).GetHashCode();
        }
    }
}
