/*
 * Wraps one of four value kinds, String, Numeric, Boolean or List, from a private enum as a
 * comparable, XML-serializable object. A name given to the string constructor is matched
 * ordinally, and anything unmatched becomes the SETTINGTYPE_COUNT sentinel, which ALL() also
 * returns. The factories and GetCollection build instances through that constructor. Equality,
 * hashing and the operators look only at the stored value. LoadFromLanguageString finds the value
 * whose ToLanguageString output equals the given text.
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
    public class SettingType : IXmlSerializable
    {
        //********************************************************************
        private enum SETTINGTYPE
        {
            String,
            Numeric,
            Boolean,
            List,
            /// <summary>
            /// Sentinel with value 4, kept last so the loops, which stop before it, never match it
            /// by name.
            /// </summary>
            SETTINGTYPE_COUNT
        }

        /// <summary>
        /// Starts as String, the enum's zero value, so a parameterless instance is String until
        /// ReadXml or LoadFromLanguageString changes it.
        /// </summary>
        private SETTINGTYPE _type;
        private Languages _languages;

        //********************************************************************
        public static List<SettingType> GetCollection()
        {
            List<SettingType> collectionList = new List<SettingType>();
            // Builds a new list on each call with the four real kinds in declaration order, each
            // created from its name.
            for (SETTINGTYPE itr = SETTINGTYPE.String; itr < SETTINGTYPE.SETTINGTYPE_COUNT; itr++)
            {
                SettingType tp = new SettingType(itr.ToString());

                collectionList.Add(tp);
            }

            return collectionList;
        }

        //********************************************************************
        public static SettingType ALL()
        {
            // The constructor's loop never checks the sentinel's name, so the fallback stores the
            // sentinel.
            return new SettingType(SETTINGTYPE.SETTINGTYPE_COUNT.ToString());
        }
        //********************************************************************
        public static SettingType STRING()
        {
            return new SettingType(SETTINGTYPE.String.ToString());
        }
        //********************************************************************
        public static SettingType NUMERIC()
        {
            return new SettingType(SETTINGTYPE.Numeric.ToString());
        }
        //********************************************************************
        public static SettingType BOOLEAN()
        {
            return new SettingType(SETTINGTYPE.Boolean.ToString());
        }
        //********************************************************************
        public static SettingType LIST()
        {
            return new SettingType(SETTINGTYPE.List.ToString());
        }

        //********************************************************************
        public static bool operator ==(SettingType a, SettingType b)
        {
            // Operands are cast to object so the null checks compare references without
            // re-entering this operator. One null gives false; two nulls give true.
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

            return ((SettingType)a)._type == ((SettingType)b)._type;
        }
        //********************************************************************
        public static bool operator !=(SettingType a, SettingType b)
        {
            // Mirrors == with inverted results in every case.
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

            return ((SettingType)a)._type != ((SettingType)b)._type;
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

                // An object of another type makes the cast throw, which the catch reports as
                // false.
                return (_type == ((SettingType)obj)._type);
            }
            catch
            {
                return false;
            }
        }
        //********************************************************************
        public override int GetHashCode()
        {
            // Hashes the integer value of the enum, consistent with Equals comparing that same
            // value.
            return ((int)_type).GetHashCode();
        }
        //********************************************************************
        public SettingType() { }
        //********************************************************************
        public SettingType(string classif)
        {
            try
            {
                for (SETTINGTYPE itr = SETTINGTYPE.String; itr < SETTINGTYPE.SETTINGTYPE_COUNT; itr++)
                {
                    // Case-sensitive ordinal match: "Numeric" matches, "numeric" does not. Null
                    // matches nothing, so both end at the sentinel.
                    if (string.Compare(classif, itr.ToString(), StringComparison.Ordinal) == 0)
                    {
                        _type = itr;
                        return;
                    }
                }

                // Reached when no name matched.
                _type = SETTINGTYPE.SETTINGTYPE_COUNT;
            }
            catch
            {
                _type = SETTINGTYPE.SETTINGTYPE_COUNT;
            }
        }

        //********************************************************************
        public override string ToString()
        {
            // The sentinel prints as an empty string, which the string constructor maps back to
            // the sentinel.
            return (_type == SETTINGTYPE.SETTINGTYPE_COUNT) ? "" : _type.ToString();
        }
        //********************************************************************
        public string ToLanguageString()
        {
            // Creates a Languages object on first use when none was set, and keeps it on the
            // instance.
            if (_languages == null)
            {
                _languages = new Languages();
            }

            switch (_type)
            {
                case SETTINGTYPE.String:
                    break;
                case SETTINGTYPE.Numeric:
                    break;
                case SETTINGTYPE.Boolean:
                    break;
                case SETTINGTYPE.List:
                    break;
            }

            // Returns the enum name in every case, so the sentinel yields "SETTINGTYPE_COUNT" here
            // but an empty string from ToString.
            return _type.ToString();
        }
        //********************************************************************
        public void LoadFromLanguageString(string strTypeML)
        {
            // Reset first, so text that matches nothing, or a caught exception, leaves the
            // sentinel.
            _type = SETTINGTYPE.SETTINGTYPE_COUNT;

            try
            {
                for (SETTINGTYPE itr = SETTINGTYPE.String; itr < SETTINGTYPE.SETTINGTYPE_COUNT; itr++)
                {
                    // Each candidate is a fresh instance, and its ToLanguageString builds its own
                    // Languages object. For example, "Boolean" matches on the third pass.
                    SettingType tp = new SettingType(itr.ToString());

                    if (tp.ToLanguageString() == strTypeML)
                    {
                        _type = itr;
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
            // Writes the enum name even for the sentinel, which ReadXml reads back as the
            // sentinel.
            writer.WriteString(_type.ToString());
        }
        //********************************************************************
        public void ReadXml(XmlReader reader)
        {
            bool assigned = false;

            string type = reader.ReadString();

            // Empty text skips the search and ends at the sentinel.
            if (type != "")
            {
                // No break is needed, since the names are unique and at most one pass assigns.
                for (SETTINGTYPE itr = SETTINGTYPE.String; itr < SETTINGTYPE.SETTINGTYPE_COUNT; itr++)
                {
                    if (string.Compare(type, itr.ToString(), StringComparison.Ordinal) == 0)
                    {
                        _type = itr;
                        assigned = true;
                    }
                }
            }

            if (!assigned)
            {
                _type = SETTINGTYPE.SETTINGTYPE_COUNT;
            }

            // Consumes the closing tag. Only the element's text is read here.
            reader.ReadEndElement();
        }
    }
}
