/*
 * Wraps one value of a private enum, Design or Feature, as a comparable, XML-serializable object.
 * A string constructor matches names ordinally and falls back to the SETTINGCATEGORY_COUNT
 * sentinel, and the static factories and GetCollection all go through that constructor. Because
 * the enum is private, callers obtain values only through those members, ReadXml or
 * LoadFromLanguageString. LoadFromLanguageString inverts ToLanguageString by trying each value
 * until the outputs match.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections.Generic;

using Ralvero.Core.Controls.Languages;

#pragma warning disable 1591

namespace Ralvero.Core.Types.Gui.Base
{
    public class SettingCategory : IXmlSerializable
    {
        //********************************************************************
        private enum SETTINGCATEGORY
        {
            Design,
            Feature,
            /// <summary>
            /// Sentinel with value 2, kept last so every loop stops before it and no name lookup
            /// ever matches it.
            /// </summary>
            SETTINGCATEGORY_COUNT
        }

        /// <summary>
        /// Starts as Design, the enum's zero value, so a parameterless instance is Design and not
        /// the sentinel.
        /// </summary>
        private SETTINGCATEGORY _category;
        private Languages _languages;

        //********************************************************************
        public static List<SettingCategory> GetCollection()
        {
            List<SettingCategory> collectionList = new List<SettingCategory>();
            // Builds a new list on each call from the names in order, giving Design then Feature.
            for (SETTINGCATEGORY itr = SETTINGCATEGORY.Design; itr < SETTINGCATEGORY.SETTINGCATEGORY_COUNT; itr++)
            {
                SettingCategory cat = new SettingCategory(itr.ToString());

                collectionList.Add(cat);
            }

            return collectionList;
        }

        //********************************************************************
        public static SettingCategory ALL()
        {
            // The sentinel's name is not checked by the constructor's loop, so the fallback
            // assigns the sentinel.
            return new SettingCategory(SETTINGCATEGORY.SETTINGCATEGORY_COUNT.ToString());
        }
        //********************************************************************
        public static SettingCategory DESIGN()
        {
            return new SettingCategory(SETTINGCATEGORY.Design.ToString());
        }
        //********************************************************************
        public static SettingCategory FEATURE()
        {
            return new SettingCategory(SETTINGCATEGORY.Feature.ToString());
        }

        //********************************************************************
        public static bool operator ==(SettingCategory a, SettingCategory b)
        {
            // Casting to object makes these null tests compare references rather than calling this
            // operator recursively. One null gives false; two nulls give true.
            if ((object)a != null && (object)b == null)
            {
                return false;
            }
            else if ((object)a == null && (object)b != null)
            {
                return false;
            }
            else if ((object)a == null && (object)b == null)
            {
                return true;
            }

            return ((SettingCategory)a)._category == ((SettingCategory)b)._category;
        }
        //********************************************************************
        public static bool operator !=(SettingCategory a, SettingCategory b)
        {
            // The exact inverse of ==: one null gives true, two nulls give false.
            if ((object)a != null && (object)b == null)
            {
                return true;
            }
            else if ((object)a == null && (object)b != null)
            {
                return true;
            }
            else if ((object)a == null && (object)b == null)
            {
                return false;
            }

            return ((SettingCategory)a)._category != ((SettingCategory)b)._category;
        }

        //********************************************************************
        public Languages languages { set { _languages = value; } }
        //********************************************************************
        public override bool Equals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == typeof(DBNull))
                {
                    return false;
                }

                // The cast throws for any other type, and the catch turns that into false.
                return (_category == ((SettingCategory)obj)._category);
            }
            catch
            {
                return false;
            }
        }
        //********************************************************************
        public override int GetHashCode()
        {
            // Uses only the enum value, matching Equals.
            return _category.GetHashCode();
        }
        //********************************************************************
        public SettingCategory() { }
        //********************************************************************
        public SettingCategory(string classif)
        {
            try
            {
                for (SETTINGCATEGORY itr = SETTINGCATEGORY.Design; itr < SETTINGCATEGORY.SETTINGCATEGORY_COUNT; itr++)
                {
                    // Ordinal and case-sensitive: "design" does not match. Null matches nothing,
                    // so both end at the sentinel.
                    if (string.Compare(classif, itr.ToString(), StringComparison.Ordinal) == 0)
                    {
                        _category = itr;
                        return;
                    }
                }

                _category = SETTINGCATEGORY.SETTINGCATEGORY_COUNT;
            }
            catch
            {
                _category = SETTINGCATEGORY.SETTINGCATEGORY_COUNT;
            }
        }

        //********************************************************************
        public override string ToString()
        {
            // The sentinel prints as an empty string.
            return (_category == SETTINGCATEGORY.SETTINGCATEGORY_COUNT) ? "" : _category.ToString();
        }
        //********************************************************************
        public string ToLanguageString()
        {
            // Creates a Languages object on first use when none was set through the property, and
            // keeps it for later calls.
            if (_languages == null)
            {
                _languages = new Languages();
            }

            switch (_category)
            {
                case SETTINGCATEGORY.Design:
                    break;
                case SETTINGCATEGORY.Feature:
                    break;
            }

            // The result is always the enum name, so the sentinel gives "SETTINGCATEGORY_COUNT"
            // here, whereas ToString gives an empty string.
            return _category.ToString();
        }
        //********************************************************************
        public void LoadFromLanguageString(string strCatML)
        {
            // Starts at the sentinel, so unmatched text or a caught exception leaves it there.
            _category = SETTINGCATEGORY.SETTINGCATEGORY_COUNT;

            try
            {
                for (SETTINGCATEGORY itr = SETTINGCATEGORY.Design; itr < SETTINGCATEGORY.SETTINGCATEGORY_COUNT; itr++)
                {
                    // A fresh instance is built per candidate, and each creates its own Languages
                    // object inside ToLanguageString. For example, "Feature" matches on the second
                    // pass.
                    SettingCategory cat = new SettingCategory(itr.ToString());

                    // String equality is ordinal and case-sensitive.
                    if (cat.ToLanguageString() == strCatML)
                    {
                        _category = itr;
                        return;
                    }
                }

            }
            catch
            {
            }
        }

        //********************************************************************
        public XmlSchema GetSchema()
        {
            return null;
        }
        //********************************************************************
        public void WriteXml(XmlWriter writer)
        {
            // Writes the enum name even for the sentinel, and ReadXml maps that name back to the
            // sentinel.
            writer.WriteString(_category.ToString());
        }
        //********************************************************************
        public void ReadXml(XmlReader reader)
        {
            bool assigned = false;

            string category = reader.ReadString();

            // Empty text skips the search and ends at the sentinel.
            if (category != "")
            {
                for (SETTINGCATEGORY itr = SETTINGCATEGORY.Design; itr < SETTINGCATEGORY.SETTINGCATEGORY_COUNT; itr++)
                {
                    if (string.Compare(category, itr.ToString(), StringComparison.Ordinal) == 0)
                    {
                        _category = itr;
                        assigned = true;
                    }
                }
            }

            if (!assigned)
            {
                _category = SETTINGCATEGORY.SETTINGCATEGORY_COUNT;
            }

            // Consumes the closing tag. Only text is written and read here, because the caller
            // handles the element itself.
            reader.ReadEndElement();
        }
    }
}
