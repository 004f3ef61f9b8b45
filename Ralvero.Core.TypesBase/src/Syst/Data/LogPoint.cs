/*
 * Describes one logged measurement (name, numeric value, unit) that the XmlSerializer writes as a
 * Point element with the short attributes n, v and u, for example n="T" v="21.5" u="C". Equality
 * compares all three properties by value.
 */
using System.Xml.Serialization;

namespace Ralvero.Core.TypesBase.Syst.Data
{
    [XmlRoot("Point")]
    public class LogPoint
    {
        #region Constructors

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances while
        /// deserializing.
        /// </summary>
        public LogPoint() { }

        public LogPoint(string name, double value, string unit)
        {
            this.Name = name;
            this.Value = value;
            this.Unit = unit;
        }
        #endregion

        #region Properties

        [XmlAttribute(AttributeName = "n")]
        public string Name { get; set; }

        [XmlAttribute(AttributeName = "v")]
        public double Value { get; set; }

        [XmlAttribute(AttributeName = "u")]
        public string Unit { get; set; }

        #endregion

        #region operators

        public static bool operator ==(LogPoint a, LogPoint b)
        {
            // The object casts keep these checks as reference comparisons instead of recursing
            // into this operator.
            if ((object)a != null && (object)b == null)
                return false;
            if ((object)a == null && (object)b != null)
                return false;
            if ((object)a == null && (object)b == null)
                return true;
            return a.MyEquals(b);
        }

        public static bool operator !=(LogPoint a, LogPoint b)
        {
            if ((object)a != null && (object)b == null)
                return true;
            if ((object)a == null && (object)b != null)
                return true;
            if ((object)a == null && (object)b == null)
                return false;
            return !a.MyEquals(b);
        }
        #endregion

        #region Methods
        public override bool Equals(object obj)
        {
            return this.MyEquals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Formats with the current culture, e.g. T=21.5 C; a null Name or Unit becomes empty text.
        /// </summary>
        public override string ToString() => $"{Name}={Value} {Unit}";

        private bool MyEquals(object obj)
        {
            try
            {
                // An object of another type makes GetValue below throw, and the catch turns that
                // into false.
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull")) { return false; }
                System.Type myType = typeof(LogPoint);
                System.Reflection.PropertyInfo[] props = myType.GetProperties();
                foreach (System.Reflection.PropertyInfo prop in props)
                {
                    if (prop.CanRead && prop.CanWrite)
                    {
                        object value1 = myType.GetProperty(prop.Name).GetValue(this, null); // if property type is a class, it must implements this method too.
                        object value2 = myType.GetProperty(prop.Name).GetValue(obj, null);
                        // Checking both directions treats two nulls as equal and a null against a
                        // non-null as unequal; boxed doubles use Double.Equals, so two NaN values
                        // count as equal.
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
}
