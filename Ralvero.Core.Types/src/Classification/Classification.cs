/*
 * Wraps a protected enum of vehicle classes as an object. Static factories such as TRUCK() or C3()
 * build instances, equality and hashing go by the enum value, and ToLanguageString turns the value
 * into display text taken from a Languages instance. The enum's CLASSIFICATION_COUNT member
 * doubles as the value for ALL() and for any unrecognised name. Through IXmlSerializable, WriteXml
 * stores the enum name as element text and ReadXml parses it back, falling back to that same
 * sentinel.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml.Schema;

namespace Ralvero.Core.Types.Classification
{
    public class Classification : IXmlSerializable
    {
        /// <summary>
        /// Members run from NA = 0 upward. CLASSIFICATION_COUNT must stay last because each loop
        /// below runs from NA up to, but not including, it.
        /// </summary>
        protected enum CLASSIFICATION
        {
            NA = 0,
            MotorCycle,
            LightVehicle,
            Truck,
            C1,
            C2,
            C3,
            C4,
            C5,
            Unknown,
            CLASSIFICATION_COUNT
        };
        CLASSIFICATION _classif;
        private Ralvero.Core.Controls.Languages.Languages _languages;
        /// <summary>
        /// Yields ten entries, NA through Unknown, in enum order; the CLASSIFICATION_COUNT sentinel
        /// is left out.
        /// </summary>
        public static List<Classification> GetCollection()
        {
            List<Classification> lst = new List<Classification>();
            for (CLASSIFICATION v = CLASSIFICATION.NA; v < CLASSIFICATION.CLASSIFICATION_COUNT; ++v)
                lst.Add(new Classification(v));
            return lst;
        }
        /// <summary>
        /// The string "CLASSIFICATION_COUNT" matches no name in the constructor's loop, which stops
        /// before that member, so the constructor's fallback assigns the sentinel.
        /// </summary>
        public static Classification ALL()
        {
            return new Classification(Classification.CLASSIFICATION.CLASSIFICATION_COUNT.ToString());
        }
        public static Classification NA()
        {
            return new Classification(Classification.CLASSIFICATION.NA.ToString());
        }
        public static Classification LIGHTVEHICLE()
        {
            return new Classification(Classification.CLASSIFICATION.LightVehicle.ToString());
        }
        public static Classification TRUCK()
        {
            return new Classification(Classification.CLASSIFICATION.Truck.ToString());
        }
        public static Classification MOTORCYCLE()
        {
            return new Classification(Classification.CLASSIFICATION.MotorCycle.ToString());
        }
        public static Classification C1()
        {
            return new Classification(Classification.CLASSIFICATION.C1.ToString());
        }
        public static Classification C2()
        {
            return new Classification(Classification.CLASSIFICATION.C2.ToString());
        }
        public static Classification C3()
        {
            return new Classification(Classification.CLASSIFICATION.C3.ToString());
        }
        public static Classification C4()
        {
            return new Classification(Classification.CLASSIFICATION.C4.ToString());
        }
        public static Classification C5()
        {
            return new Classification(Classification.CLASSIFICATION.C5.ToString());
        }
        public static Classification UNKNOWN()
        {
            return new Classification(Classification.CLASSIFICATION.Unknown.ToString());
        }

        /// <summary>
        /// The Object casts keep the null checks off this operator. Two instances are equal when
        /// they hold the same enum value, whatever Languages is set on each.
        /// </summary>
        public static bool operator ==(Classification a, Classification b)
        {
            if (a as Object != null && (Object)b == null)
                return false;
            if (a as Object == null && (Object)b != null)
                return false;
            if (a as Object == null && (Object)b == null)
                return true;
            return (a._classif == b._classif);
        }
        public static bool operator !=(Classification a, Classification b)
        {
            if (a as Object != null && (Object)b == null)
                return true;
            if (a as Object == null && (Object)b != null)
                return true;
            if (a as Object == null && (Object)b == null)
                return false;
            return (a._classif == b._classif)==false;
        }
        /// <summary>
        /// Write-only and not serialized; the instance stored here is the one ToLanguageString uses
        /// when it is called without an argument.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Ralvero.Core.Controls.Languages.Languages languages
        {
            set
            {
                _languages = value;
            }
        }

        /// <summary>
        /// A non-Classification argument makes the cast throw, and the catch returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                    return false;
                return (_classif == ((Classification)obj)._classif);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the enum's integer, so Truck gives 3; this matches Equals, which compares the
        /// same value.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)_classif;
        }
        /// <summary>
        /// Leaves _classif at its default 0, which is NA, whereas an unknown name passed to the
        /// string constructor gives CLASSIFICATION_COUNT.
        /// </summary>
        public Classification()
        {
            // sérialize
        }
        /// <summary>
        /// Looks for the exact, case-sensitive enum name through CompareTo. "Truck" sets Truck,
        /// while "truck" or "" falls through to CLASSIFICATION_COUNT; a null argument throws inside
        /// the try and ends there too.
        /// </summary>
        public Classification(string classif)
        {
            try
            {
                for (CLASSIFICATION v = CLASSIFICATION.NA; v < CLASSIFICATION.CLASSIFICATION_COUNT; ++v)
                {
                    if (classif.CompareTo(v.ToString()) == 0)
                    {
                        _classif = v;
                        return;
                    }
                }
                _classif = CLASSIFICATION.CLASSIFICATION_COUNT;
            }
            catch
            {
                _classif = CLASSIFICATION.CLASSIFICATION_COUNT;

            }
        }
        protected Classification(CLASSIFICATION classif)
        {
            _classif = classif;
        }
        /// <summary>
        /// The sentinel prints as an empty string, so ALL() and unrecognised values show nothing;
        /// every other value prints its enum name.
        /// </summary>
        public override string ToString()
        {
            if (_classif == CLASSIFICATION.CLASSIFICATION_COUNT)
                return "";
            return _classif.ToString();
        }
        public string ToLanguageString()
        {
            return (ToLanguageString(null));
        }
        /// <summary>
        /// A non-null argument replaces the stored Languages for later calls; when none is stored,
        /// a default Languages is created and kept. NA, MotorCycle and the sentinel have no
        /// localized case and return their enum names, so here the sentinel gives
        /// "CLASSIFICATION_COUNT" even though ToString gives an empty string.
        /// </summary>
        public string ToLanguageString(Ralvero.Core.Controls.Languages.Languages language)
        {
            if(language!=null)
                _languages = language;
            if (_languages == null)
                _languages = new Ralvero.Core.Controls.Languages.Languages();
            switch(_classif)
            {
                case CLASSIFICATION.LightVehicle:
                    return _languages.types.classif.GetString_GLOBAL_STRING_CLASSIFICATION_LightVehicle();
                case CLASSIFICATION.Truck:
                    return _languages.types.classif.GetString_GLOBAL_STRING_CLASSIFICATION_Truck();
                case CLASSIFICATION.Unknown:
                    return _languages.types.classif.GetString_GLOBAL_STRING_CLASSIFICATION_Unknown();
                case CLASSIFICATION.C1:
                    return _languages.types.classif.GetString_GLOBAL_STRING_CLASSIFICATION_C1();
                case CLASSIFICATION.C2:
                    return _languages.types.classif.GetString_GLOBAL_STRING_CLASSIFICATION_C2();
                case CLASSIFICATION.C3:
                    return _languages.types.classif.GetString_GLOBAL_STRING_CLASSIFICATION_C3();
                case CLASSIFICATION.C4:
                    return _languages.types.classif.GetString_GLOBAL_STRING_CLASSIFICATION_C4();
                case CLASSIFICATION.C5:
                    return _languages.types.classif.GetString_GLOBAL_STRING_CLASSIFICATION_C5();
                default:
                    return _classif.ToString();
                    
            }
        }
        /// <summary>
        /// Reverses ToLanguageString by trying each value from NA to Unknown and keeping the first
        /// whose text equals the argument. Each candidate is a new instance that builds its own
        /// default Languages, so the Languages stored on this instance is not used. No match, or an
        /// exception, leaves CLASSIFICATION_COUNT, which is set before the loop.
        /// </summary>
        public void LoadFromLanguageString(string strClassifML)
        {
            _classif = CLASSIFICATION.CLASSIFICATION_COUNT;
            try
            {
                for (CLASSIFICATION v = CLASSIFICATION.NA; v < CLASSIFICATION.CLASSIFICATION_COUNT; ++v)
                {
                    Classification c = new Classification(v.ToString());
                    if (c.ToLanguageString() == strClassifML)
                    {
                        _classif = v;
                        return;
                    }
                }
            }
            catch
            {
            }
        }

#region IXmlSerializable 

        public System.Xml.Schema.XmlSchema GetSchema()
        {

            return null;
        }
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // Writes the bare enum name as element text; the sentinel is written as
            // "CLASSIFICATION_COUNT", which ReadXml maps back to the sentinel.
            writer.WriteString(_classif.ToString());
        }
        public void ReadXml(System.Xml.XmlReader reader)
        {
            bool bFound = false;
            // Empty text and names outside NA..Unknown leave bFound false and end in
            // CLASSIFICATION_COUNT.
            string strClassif = reader.ReadString();
            if (strClassif != "")
            {
                for (CLASSIFICATION v = CLASSIFICATION.NA; v < CLASSIFICATION.CLASSIFICATION_COUNT; ++v)
                {
                    if (strClassif.CompareTo(v.ToString()) == 0)
                    {
                        _classif = v;
                        bFound = true;
                    }
                }
            }
            if(!bFound)
            {
                _classif = CLASSIFICATION.CLASSIFICATION_COUNT;
            }
            // Consumes the closing tag so that the enclosing deserializer resumes at the following
            // node.
            reader.ReadEndElement();

       }
#endregion

    }
}
