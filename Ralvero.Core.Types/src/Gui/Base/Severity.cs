/*
 * Wraps one of the severity levels None, Low, Medium or High as a comparable, XML-serializable
 * object. A name is matched ordinally by the string constructor, and anything unmatched becomes
 * the SEVERITY_COUNT sentinel, which ALL() also returns. The factories go through that
 * constructor, while GetCollection uses the protected enum constructor. Equality, hashing and the
 * operators compare only the stored level. LoadFromLanguageString reverses ToLanguageString by
 * trying each level in turn.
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
    public class Severity : IXmlSerializable
    {
        //********************************************************************
        public enum SEVERITY
        {
            None,
            Low,
            Medium,
            High,
            /// <summary>
            /// Sentinel with value 4, kept last so every loop stops before it and no name lookup
            /// can match it.
            /// </summary>
            SEVERITY_COUNT
        }

        /// <summary>
        /// Protected so derived types can read or set it. It stays None, the enum's zero, until
        /// assigned.
        /// </summary>
        protected SEVERITY _severity;
        private Languages _languages;
        //********************************************************************
        public Languages languages { set { _languages = value; } }
        //********************************************************************
        public Severity()  { }
        //********************************************************************
        protected Severity(SEVERITY severity)
        {
            // Stores the level as given, with no name lookup.
            _severity = severity;
        }
        //********************************************************************
        public Severity(string severity)
        {
            try
            {
                for (SEVERITY itr = SEVERITY.None; itr < SEVERITY.SEVERITY_COUNT; itr++)
                {
                    // Ordinal and case-sensitive: "High" matches, "high" does not. Null matches
                    // nothing, so both end at the sentinel.
                    if (string.Compare(severity, itr.ToString(), StringComparison.Ordinal) == 0)
                    {
                        _severity = itr;
                        return;
                    }
                }

                _severity = SEVERITY.SEVERITY_COUNT;
            }
            catch
            {
                _severity = SEVERITY.SEVERITY_COUNT;
            }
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

            switch (_severity)
            {
                case SEVERITY.Low:
                    break;
                case SEVERITY.Medium:
                    break;
                case SEVERITY.High:
                    break;
            }

            // Always the enum name, None included, so the sentinel yields "SEVERITY_COUNT" here,
            // while ToString yields an empty string.
            return _severity.ToString();
        }
        //********************************************************************
        public override string ToString()
        {
            // The sentinel prints as an empty string.
            return (_severity == SEVERITY.SEVERITY_COUNT) ? string.Empty : _severity.ToString();
        }
        //********************************************************************
        public override int GetHashCode()
        {
            return _severity.GetHashCode();
        }
        //********************************************************************
        public override bool Equals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == typeof(DBNull))
                {
                    return false;
                }

                // The cast throws for an object of another type, and the catch below reports that
                // as false.
                return ((_severity == ((Severity)obj)._severity) ? true : false);
            }
            catch
            {
                return false;
            }
        }
        //********************************************************************
        public int ToInt()
        {
            // Declaration position: None 0, Low 1, Medium 2, High 3, and 4 for the sentinel.
            return (int)_severity;
        }

        //********************************************************************
        public static List<Severity> GetCollection()
        {
            // Builds a new list on each call with four levels, None through High, using the enum
            // constructor directly.
            List<Severity> collectionList = new List<Severity>();

            for (SEVERITY itr = SEVERITY.None; itr < SEVERITY.SEVERITY_COUNT; itr++)
            {
                collectionList.Add(new Severity(itr));
            }

            return collectionList;
        }

        //********************************************************************
        public static bool operator ==(Severity a, Severity b)
        {
            // Casting to object makes these null tests compare references rather than recursing
            // into this operator. One null gives false; two nulls give true.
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

            return (((Severity)a)._severity == ((Severity)b)._severity) ? true : false;
        }
        //********************************************************************
        public static bool operator !=(Severity a, Severity b)
        {
            // Inverse of == in every case: one null gives true, two nulls give false.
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

            return (((Severity)a)._severity != ((Severity)b)._severity) ? true : false;
        }

        //********************************************************************
        public static Severity ALL()
        {
            // The constructor never checks the sentinel's name, so the fallback stores the
            // sentinel.
            return new Severity(SEVERITY.SEVERITY_COUNT.ToString());
        }
        //********************************************************************
        public static Severity NONE()
        {
            return new Severity(SEVERITY.None.ToString());
        }
        //********************************************************************
        public static Severity LOW()
        {
            return new Severity(SEVERITY.Low.ToString());
        }
        //********************************************************************
        public static Severity MEDIUM()
        {
            return new Severity(SEVERITY.Medium.ToString());
        }
        //********************************************************************
        public static Severity HIGH()
        {
            return new Severity(SEVERITY.High.ToString());
        }

        //********************************************************************
        public XmlSchema GetSchema()
        {
            return null;
        }
        //********************************************************************
        public void LoadFromLanguageString(string strTypeML)
        {
            // Reset first, so unmatched text or a caught exception leaves the sentinel.
            _severity = SEVERITY.SEVERITY_COUNT;

            try
            {
                for (SEVERITY itr = SEVERITY.None; itr < SEVERITY.SEVERITY_COUNT; itr++)
                {
                    // A fresh instance per level, each creating its own Languages object. For
                    // example, "Medium" matches on the third pass.
                    Severity sev = new Severity(itr.ToString());

                    if (sev.ToLanguageString() == strTypeML)
                    {
                        _severity = itr;
                        return;
                    }
                }

            }
            catch
            {
            }
        }
        //********************************************************************
        public void WriteXml(XmlWriter writer)
        {
            // Writes the enum name even for the sentinel, which ReadXml maps back to the sentinel.
            writer.WriteString(_severity.ToString());
        }
        //********************************************************************
        public void ReadXml(XmlReader reader)
        {
            bool assigned = false;

            string severity = reader.ReadString();

            // Empty text skips the search and ends at the sentinel.
            if (severity != "")
            {
                for (SEVERITY itr = SEVERITY.None; itr < SEVERITY.SEVERITY_COUNT; itr++)
                {
                    if (string.Compare(severity, itr.ToString(), StringComparison.Ordinal) == 0)
                    {
                        _severity = itr;
                        assigned = true;
                    }
                }
            }

            if (!assigned)
            {
                _severity = SEVERITY.SEVERITY_COUNT;
            }

            // Consumes the closing tag. Only the element's text is read here.
            reader.ReadEndElement();
        }
    }
}
