/*
 * Pairs a ProductType with a ProductOption and gives the pair value semantics: ==, !=, Equals and
 * GetHashCode all compare both parts through those classes' own operators. ToString writes
 * "Type;Option", dropping the option when it is No, and the string constructor reads that same
 * form back, so a product built from non-null parts survives a round trip through text. A static
 * method lists the type and option pairs offered with measures, each call building new instances.
 */
using System;
using System.Collections.Generic;

namespace Ralvero.Core.Types
{
    public class Product
    {
        /// <summary>
        /// Both fields are public and can be reassigned at any time; equality and hashing read them
        /// on every call, so changing one after the product is used as a dictionary or set key
        /// changes its hash.
        /// </summary>
        public ProductType productType;
        public ProductOption productOption;

        /// <summary>
        /// Builds a new list of ten pairs on each call, so callers may change it freely. MediaTD,
        /// IMAnalytics, MediaTunnel and MediaRoad each appear twice with different options;
        /// MediaCity and MediaPro appear once, with No.
        /// </summary>
        public static List<Product> GetCollectionProductWithMeasures()
        {
            List<Product> collection = new List<Product>();

            collection.Add(new Product(ProductType.ProductType_MediaCity(), ProductOption.ProductOption_No()));
            collection.Add(new Product(ProductType.ProductType_MediaTD(), ProductOption.ProductOption_No()));
            collection.Add(new Product(ProductType.ProductType_MediaTD(), ProductOption.ProductOption_ATD()));
            collection.Add(new Product(ProductType.ProductType_IMAnalytics(), ProductOption.ProductOption_STD()));
            collection.Add(new Product(ProductType.ProductType_IMAnalytics(), ProductOption.ProductOption_ATD()));
            collection.Add(new Product(ProductType.ProductType_MediaTunnel(), ProductOption.ProductOption_STD()));
            collection.Add(new Product(ProductType.ProductType_MediaTunnel(), ProductOption.ProductOption_ATD()));
            collection.Add(new Product(ProductType.ProductType_MediaRoad(), ProductOption.ProductOption_STD()));
            collection.Add(new Product(ProductType.ProductType_MediaRoad(), ProductOption.ProductOption_ATD()));
            collection.Add(new Product(ProductType.ProductType_MediaPro(), ProductOption.ProductOption_No()));
            
            return collection;
        }

        /// <summary>
        /// Gives the same value as the parameterless constructor: MediaTunnel with option No.
        /// </summary>
        public static Product MediaTunnel()
        {
            return new Product();
        }

        public Product()
        {
            this.productType = ProductType.ProductType_MediaTunnel();
            this.productOption = ProductOption.ProductOption_No();
        }

        public Product(ProductType productType, ProductOption productOption)
        {
            this.productType = productType;
            this.productOption = productOption;
        }

        /// <summary>
        /// Parses the ToString form. For example, "MediaRoad;ATD" splits into two fields giving
        /// MediaRoad and ATD, and "MediaRoad" alone leaves the option at No. Text after a second
        /// ';' is ignored. A name that matches nothing becomes Unknown for the type and Count for
        /// the option, as those constructors decide.
        /// </summary>
        public Product(string strProductAndOption)
        {
            // Defaults are assigned first so that the early return still leaves both fields set.
            this.productType = ProductType.ProductType_Unknown();
            this.productOption = ProductOption.ProductOption_No();
            string[] fields = strProductAndOption.Split(';');
            if (fields.Length == 0) return;
            this.productType = new ProductType(fields[0]);
            if (fields.Length > 1) this.productOption = new ProductOption(fields[1]);
        }

        /// <summary>
        /// For example, MediaTunnel with ATD gives "MediaTunnel;ATD", while MediaTunnel with No
        /// gives just "MediaTunnel", which the string constructor reads back with option No.
        /// </summary>
        public override string ToString()
        {
            // The null test goes through ProductOption's overloaded !=, which handles null, so a
            // null option prints only the type.
            if ((productOption != null) && (this.productOption != ProductOption.ProductOption_No()))
            {
                return this.productType.ToString() + ";" + this.productOption.ToString();
            }
            else
            {
                return this.productType.ToString();
            }
        }

        /// <summary>
        /// The casts to object make the null checks compare references instead of calling this
        /// operator again.
        /// </summary>
        public static bool operator ==(Product a, Product b)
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
                // The fields are compared with the ProductType and ProductOption operators, so two
                // products built from separate but equal parts are equal.
                return ((a.productType == b.productType) && (a.productOption == b.productOption));
            }
        }

        public static bool operator !=(Product a, Product b)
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
                return ((a.productType != b.productType) || (a.productOption != b.productOption));
            }
        }

        /// <summary>
        /// A null argument throws at GetType, and any type other than Product throws at the cast;
        /// both exceptions are caught and give false. DBNull is tested first so it returns false
        /// without an exception.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                    if (obj.GetType() == typeof(System.DBNull))
                            return false;
                return ((this.productType == ((Product)obj).productType) && (this.productOption == ((Product)obj).productOption));
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Equal products have equal part hashes, so they also get equal results here. The option
        /// hash is shifted 8 bits before the XOR: a type hash of 9 and an option hash of 2 give 9 ^
        /// 512 = 521. A null part counts as 0.
        /// </summary>
        public override int GetHashCode()
        {
            int typeHash = ((object)this.productType == null) ? 0 : this.productType.GetHashCode();
            int optionHash = ((object)this.productOption == null) ? 0 : this.productOption.GetHashCode();
            return typeHash ^ (optionHash << 8);
        }
    }
}
