/*
 * Holds one of six filter categories, or a sentinel that stands for "all" or for an unknown value.
 * It converts that value between the enum, plain names, XML text and localized display text.
 * Equality, inequality and the hash all compare only the stored enum value, so two separately
 * built instances of the same kind are equal. Display text comes from a Languages object that can
 * be set through the write-only property, or else is created on first use.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml;

namespace Ralvero.Core.Types.Settings.AidFilter
{
	using Languages = Ralvero.Core.Controls.Languages.Languages;

    [Serializable()]
    public class FilterType : IXmlSerializable
    {
        protected enum FILTERTYPE
        {
            /// <summary>
            /// FILTERTYPE_COUNT is both the loop bound for every scan over the real kinds and the
            /// stored value for "all" or unmatched input, so any new kind must go before it.
            /// </summary>
            Combination, Elimination, Confirmation, Calendar, Redundancy, Creation, FILTERTYPE_COUNT
        }

        private FILTERTYPE _type;
        /// <summary>
        /// Stays null until assigned or until ToLanguageString first needs it.
        /// </summary>
        private Languages _languages = null;

        public static List<FilterType> GetCollection()
        {
            List<FilterType> items = new List<FilterType>();
            for (FILTERTYPE itemType = FILTERTYPE.Combination; itemType < FILTERTYPE.FILTERTYPE_COUNT; itemType++)
                items.Add(new FilterType(itemType));
            return items;
        }
        /// <summary>
        /// The string "FILTERTYPE_COUNT" matches no kind in the constructor's loop, because the
        /// loop stops before the sentinel, so the result falls through to the sentinel value.
        /// </summary>
        public static FilterType ALL() { return new FilterType(FILTERTYPE.FILTERTYPE_COUNT.ToString()); }
        public static FilterType REDUNDANCY() { return new FilterType(FILTERTYPE.Redundancy.ToString()); }
        public static FilterType COMBINATION() { return new FilterType(FILTERTYPE.Combination.ToString()); }
        public static FilterType ELIMINATION() { return new FilterType(FILTERTYPE.Elimination.ToString());}
        public static FilterType CONFIRMATION() { return new FilterType(FILTERTYPE.Confirmation.ToString()); }
        public static FilterType CALENDAR() { return new FilterType(FILTERTYPE.Calendar.ToString()); }
        public static FilterType CREATION() { return new FilterType(FILTERTYPE.Creation.ToString()); }

        public static bool operator== (FilterType a, FilterType b)
 		{
            // The casts to object keep these null checks from calling this overloaded operator
            // again.
            if ((object)a != null && (object)b == null)
                return false;
            if ((object)a == null && (object)b != null)
                return false;
            if ((object)a == null && (object)b == null)
                return true;

			return a._type == b._type;
		}
		public static bool operator!= (FilterType a, FilterType b)
		{
            if ((object)a != null && (object)b == null)
                return true;
            if ((object)a == null && (object)b != null)
                return true;
            if ((object)a == null && (object)b == null)
                return false;

            return !(a._type == b._type);
		}

        /// <summary>
        /// Null, empty or unparsable input returns "all", like the other parsers.
        /// </summary>
        public static FilterType FilterTypeFromXmlStr(string xmlFilterType)
        {
            try
            {
                if (xmlFilterType == null || xmlFilterType == "")
                    return ALL();

                XmlSerializer serializer = new XmlSerializer(typeof(FilterType));
                StringReader reader = new StringReader(xmlFilterType);
                return (FilterType)serializer.Deserialize(reader);
            }
            catch
            {
                return ALL();
            }
        }

        public Languages languages
        {
            set
            {
                _languages = value;
            }
        }

        /// <summary>
        /// A null obj throws on GetType, and a non-FilterType throws on the cast; the catch turns
        /// both into false.
        /// </summary>
        public override bool Equals(object obj) 
        {
            try
            {
                // A DBNull value counts as unequal rather than reaching the cast.
                if (obj.GetType() == System.Type.GetType("System.DBNull"))
                    return false;
                else
                    return this._type == ((FilterType)obj)._type;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Hashing the enum keeps equal instances in the same dictionary bucket, matching Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return _type.GetHashCode();
        }

        public FilterType(){}
        protected FilterType(FILTERTYPE type)
        {
            _type = type;
        }
        /// <summary>
        /// Matching is exact and case-sensitive: "Calendar" matches, but "calendar" gives the
        /// sentinel. A null type throws inside the try and also gives the sentinel.
        /// </summary>
        public FilterType(string type)
        {
            try
            {
                for (FILTERTYPE itemType = FILTERTYPE.Combination; itemType < FILTERTYPE.FILTERTYPE_COUNT; itemType++)
                    if (type.CompareTo(itemType.ToString()) == 0)
                    {
                        _type = itemType;
                        return;
                    }

                _type = FILTERTYPE.FILTERTYPE_COUNT;
            }
            catch
            {
                _type = FILTERTYPE.FILTERTYPE_COUNT;
            }
        }

        /// <summary>
        /// The sentinel prints as an empty string, while WriteXml writes its enum name instead.
        /// </summary>
        public override string ToString()
        {
            if (_type == FILTERTYPE.FILTERTYPE_COUNT)
                return "";
            else
                return _type.ToString();
        }
        public string ToXmlString()
        {
            StringWriter sw = new StringWriter();
            // Serialization goes through WriteXml, so the output holds just the enum name inside a
            // root element.
            XmlSerializer xmls = new XmlSerializer(this.GetType());
            xmls.Serialize(sw, this);
            return sw.ToString();
        }

        public string ToLanguageString()
        {
            // Builds a Languages object on first use when none was assigned, then keeps it for
            // later calls.
            if (_languages == null) _languages = new Languages();

            switch (_type)
            {
                case FILTERTYPE.Calendar:
                    return _languages.types.filterType.GetString_GLOBAL_STRING_FILTERTYPE_CALENDAR();

                case FILTERTYPE.Combination:
                    return _languages.types.filterType.GetString_GLOBAL_STRING_FILTERTYPE_COMBINATION();

                case FILTERTYPE.Confirmation:
                    return _languages.types.filterType.GetString_GLOBAL_STRING_FILTERTYPE_CONFIRMATION();

                case FILTERTYPE.Creation:
                    return _languages.types.filterType.GetString_GLOBAL_STRING_FILTERTYPE_CREATION();

                case FILTERTYPE.Elimination:
                    return _languages.types.filterType.GetString_GLOBAL_STRING_FILTERTYPE_ELIMINATION();

                case FILTERTYPE.Redundancy:
                    return _languages.types.filterType.GetString_GLOBAL_STRING_FILTERTYPE_REDUNDANCY();
            }
            // Reached only for the sentinel, so "all" has no display text.
            return "";
        }
        public void LoadFromLanguageString(string strTypeML)
        {
            // Set first so that a failed or unmatched search leaves the sentinel.
            _type = FILTERTYPE.FILTERTYPE_COUNT;
            try
            {
                for (FILTERTYPE itemType = FILTERTYPE.Combination; itemType < FILTERTYPE.FILTERTYPE_COUNT; itemType++)
                {
                    // Each candidate is a fresh instance with no languages assigned, so its text
                    // comes from its own new Languages object, not from this instance's one.
                    FilterType typeTemp = new FilterType(itemType.ToString());
                    if (typeTemp.ToLanguageString() == strTypeML)
                    {
                        _type = itemType;
                        return;
                    }
                }
            }
            catch
            {
            }
        }

        public XmlSchema GetSchema()
		{
			return null;
		}
		/// <summary>
		/// Writes the enum name as text content, so even the sentinel is written by name.
		/// </summary>
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteString(_type.ToString());
		}
		/// <summary>
		/// Reads the text written by WriteXml. The name "FILTERTYPE_COUNT" matches no kind, so
		/// "all" reads back as the sentinel.
		/// </summary>
		public void ReadXml(XmlReader reader)
		{
			bool find = false;
			// ReadString consumes the element's text and leaves the reader at its end tag.
			string type = reader.ReadString();
			for (FILTERTYPE itemType = FILTERTYPE.Combination; itemType < FILTERTYPE.FILTERTYPE_COUNT; itemType++)
				if (type.CompareTo(itemType.ToString()) == 0)
				{
					_type = itemType;
					find = true;
				}
			if (!find)
				_type = FILTERTYPE.FILTERTYPE_COUNT;

			// Consumes the end tag, which the deserializer needs before it continues past this
			// element.
			reader.ReadEndElement();
		}
	}
}
