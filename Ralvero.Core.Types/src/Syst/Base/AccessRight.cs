/*
 * Wraps a value of a private enum as a type that parses from its enum name, prints to it, writes
 * itself to XML as plain element text and compares by that value. String input goes through the
 * constructor or LoadFromLanguageString, which both match names against the enum and fall back to
 * ACCESSRIGHT_COUNT, the value that also stands for unknown. ReadXml and WriteXml let
 * XmlSerializer embed an instance as one text element. The ==, != and Equals members all come down
 * to comparing _right.
 */
namespace Ralvero.Core.Types.Syst.Base
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Schema;

    public class AccessRight : IXmlSerializable
    {
        /// <summary>
        /// ACCESSRIGHT_COUNT is 0, the enum's default, so a freshly built instance and every failed
        /// parse hold this same value.
        /// </summary>
        enum ACCESSRIGHT
        {
            ACCESSRIGHT_COUNT = 0
        }
        private ACCESSRIGHT _right;

        public static List<AccessRight> GetCollection()
        {
            List<AccessRight> all = new List<AccessRight>();
            for (ACCESSRIGHT right = ACCESSRIGHT.ACCESSRIGHT_COUNT; right < 0; right++)
            {
                AccessRight cclass = new AccessRight(right.ToString());
                all.Add(cclass);
            }
            return all;
        }


        /// <summary>
        /// Builds through the string constructor, passing ACCESSRIGHT_COUNT's name, so the result
        /// holds that value.
        /// </summary>
        public static AccessRight ALL()
        {
            return new AccessRight(ACCESSRIGHT.ACCESSRIGHT_COUNT.ToString());
        }

        public AccessRight() { }

        /// <summary>
        /// A null classif makes CompareTo throw, and the catch then leaves _right at
        /// ACCESSRIGHT_COUNT, the same as for a name that matches nothing.
        /// </summary>
        public AccessRight(string classif)
        {
            try
            {
                for (ACCESSRIGHT right = ACCESSRIGHT.ACCESSRIGHT_COUNT; right < 0; right++)
                {
                    if (classif.CompareTo(right.ToString()) == 0)
                    {
                        _right = right;
                        return;
                    }
                }

                _right = ACCESSRIGHT.ACCESSRIGHT_COUNT; // Unknow
            }
            catch
            {
                _right = ACCESSRIGHT.ACCESSRIGHT_COUNT; // Unknow
            }
        }

        /// <summary>
        /// Because ACCESSRIGHT_COUNT equals 0, it prints here as an empty string, while WriteXml
        /// writes its name in full.
        /// </summary>
        public override string ToString()
        {
            if (_right == 0)
            {
                return ("");
            }
            else
            {
                return _right.ToString();
            }
        }

        Ralvero.Core.Controls.Languages.Languages _languages = null;
        /// <summary>
        /// Lets a caller supply the Languages instance; otherwise ToLanguageString creates one on
        /// first use and keeps it.
        /// </summary>
        public Ralvero.Core.Controls.Languages.Languages languages { set { _languages = value; } }
        public string ToLanguageString()
        {
            if (_languages == null)
            {
                _languages = new Ralvero.Core.Controls.Languages.Languages();
            }
            switch (_right)
            {
                default:
                    return _right.ToString();
            }
        }

        /// <summary>
        /// _right is reset before the search, so a string that matches nothing, or an error during
        /// matching, leaves the unknown value rather than the previous one.
        /// </summary>
        public void LoadFromLanguageString(string strTypeML)
        {
            _right = AccessRight.ACCESSRIGHT.ACCESSRIGHT_COUNT;
            // Initialize at unknown
            try
            {
                for (ACCESSRIGHT right = ACCESSRIGHT.ACCESSRIGHT_COUNT; right < 0; right++)
                {
                    AccessRight cclass = new AccessRight(right.ToString());
                    if (cclass.ToLanguageString() == strTypeML)
                    {
                        _right = right;
                        return;
                    }
                }
            }
            catch
            {
                // catch all error
            }
        }

        /// <summary>
        /// A non-null object that is not an AccessRight fails the cast, and the catch turns that
        /// into false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == System.Type.GetType("System.DBNull"))
                {
                    return (false);
                }

                return (this._right == ((AccessRight)obj)._right);
            }
            catch
            {
                return (false);
            }
        }

        public override int GetHashCode()
        {
            return _right.GetHashCode();
        }

        public XmlSchema GetSchema() { return (null); }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteString(_right.ToString());
        }

        /// <summary>
        /// Expects the reader on the element's start tag: ReadString takes its text content and
        /// ReadEndElement consumes the closing tag, so the element must hold only text.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            bool fgTrouve = false;
            string val = reader.ReadString();
            // Empty text skips matching and falls through to the unknown value below.
            if (val != "")
            {
                for (ACCESSRIGHT right = ACCESSRIGHT.ACCESSRIGHT_COUNT; right < 0; right++)
                {
                    if (val.CompareTo(right.ToString()) == 0)
                    {
                        _right = right;
                        fgTrouve = true;
                    }
                }
            }
            if (fgTrouve == false)
            {
                _right = ACCESSRIGHT.ACCESSRIGHT_COUNT;
            }
            reader.ReadEndElement();
        }

        //Comparison 
        public static bool operator ==(AccessRight a, AccessRight b)
        {
            // The casts to object force reference comparison, so these null checks do not recurse
            // into this operator; two nulls are equal, and one null against a value is not.
            if (((object)a != null) && ((object)b == null))
            {
                return (false);
            }
            if (((object)a == null) && ((object)b != null))
            {
                return (false);
            }
            if (((object)a == null) && ((object)b == null))
            {
                return (true);
            }

            return (a._right == b._right);
        }
        public static bool operator !=(AccessRight a, AccessRight b)
        {
            if (((object)a != null) && ((object)b == null))
            {
                return (true);
            }
            if (((object)a == null) && ((object)b != null))
            {
                return (true);
            }
            if (((object)a == null) && ((object)b == null))
            {
                return (false);
            }

            return (!(a._right == b._right));
        }
    }
}
