/*
 * Holds one named equipment value along with its category, protocol and a list of threshold
 * triggers, and judges error, warning and communication states by running those triggers against
 * the current Value. It can be built from the older equipment-state tag, which turns each non-null
 * threshold into a trigger. It can also be stored as a "Tag" element whose "Xml" attribute holds
 * the whole object as an XmlSerializer string, and read back from one. Four nested classes wrap a
 * private enum whose last member serves as the unknown value; each offers factory methods,
 * equality by enum value and name-based XML text. Static helpers search a tag list by name to
 * derive PTZ, view-area and license states, and return Unknown on any miss or failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Reflection;
using Ralvero.Core.Syst;
using static Ralvero.Core.Types.Equipment.EqtInfoState;
using EqtTag = Ralvero.Core.Types.Equipment.EqtInfoState.Tag;

namespace Ralvero.Core.Types.Syst.Base
{
    /// <summary>
    /// The parameterless constructor and the public read/write members let XmlSerializer round-trip
    /// this class through ToXmlString and FromXmlStrWithEx.
    /// </summary>
    [Serializable]
    public class Tag
    {
        /// <summary>
        /// ToXmlNode writes these element and attribute names and FromXmlNode reads them, so
        /// renaming either stops nodes stored under the old names from being read.
        /// </summary>
        public const string TAG_NODE = "Tag";
        public const string TAG_ATTRIBUTE_XML = "Xml";

        /// <summary>
        /// Name values that GetStrValue checks to pick a time or failsafe formatting; tags with
        /// these names must hold an int Value.
        /// </summary>
        private const string TAG_FAILSAFE = "Failsafe";
        private const string TAG_UPTIME = "UpTime";
        private const string TAG_SOFTUPTIME = "SoftUpTime";
        private const string TAG_HARDUPTIME = "HardUpTime";

        /// <summary>
        /// Tag names that GetPtzStatus, GetViewAreaStatus and GetLicenseState search for with an
        /// exact, case-sensitive string match.
        /// </summary>
        private const string TAG_PTZSTATUS = "PtzStatus";
        private const string TAG_VIEWAREASTATUS = "ViewAreaStatus";
        private const string TAG_LICENSEVALID = "LicenseValid";

        /// <summary>
        /// GetPtzStatus gets this by Enum.Parse on the tag value's text, so either the name
        /// ("OutOfPreset") or the number ("2") works; a number with no member, such as "9", is
        /// returned as that raw value and does not fail.
        /// </summary>
        public enum EPtzStatus
        {
            OK = 0,
            PresetLocationChanged = 1,
            OutOfPreset = 2,

            Unknown = 3
        }

        /// <summary>
        /// Parsed the same way as EPtzStatus, by GetViewAreaStatus; Unknown is its fallback when
        /// the tag is missing or cannot be parsed.
        /// </summary>
        public enum EViewAreaStatus
        {
            OK = 0,
            ViewAreaPropertiesChanged = 1,
            ViewAreaInvalidDimension = 2,

            Unknown = 3
        }

        /// <summary>
        /// GetLicenseState produces this from a boxed bool Value; Unknown covers a missing tag and
        /// any Value that is not a bool.
        /// </summary>
        public enum ELicenseState
        {
            Valid = 0,
            Invalid = 1,

            Unknown = 2
        }


        /// <summary>
        /// Name selects the formatting in GetStrValue and is the key the static status helpers use
        /// to find a tag.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// When converted from the equipment tag, this holds the name of that tag's DataType enum
        /// member, such as "Bool".
        /// </summary>
        public string DataType { get; set; }
        /// <summary>
        /// Value's runtime type matters: GetStrValue unboxes it as int for the time and failsafe
        /// names, and the ordered trigger operators only fire for an int.
        /// </summary>
        public object Value { get; set; }
        /// <summary>
        /// The converting constructor always sets this to TagCategory.NA().
        /// </summary>
        public TagCategory Category { get; set; }
        public TagProtocol Protocol { get; set; }

        /// <summary>
        /// A public field rather than a property, so XmlSerializer still writes it but MyEquals,
        /// which walks only properties, never compares it.
        /// </summary>
        public List<TagTrigger> TriggerList = new List<TagTrigger>();

        /// <summary>
        /// XmlSerializer needs this constructor; TriggerList stays an empty list and the other
        /// members stay null.
        /// </summary>
        public Tag()
        {
        }

        /// <summary>
        /// Copies name, value and protocol from the equipment tag and adds up to three triggers,
        /// always in the order communication, error, warning, one for each threshold that is not
        /// null.
        /// </summary>
        public Tag(EqtTag oldTag)
        {
            Name = oldTag.Name;
            // TagProtocol matches the old protocol by member name; a name it does not know becomes
            // the unknown protocol, which ToString shows as "".
            Protocol = new TagProtocol(oldTag.protocol);
            DataType = oldTag.dataType.ToString();
            Value = oldTag.Value;
            Category = TagCategory.NA();

            // Bool and Boolean tags get an EQUAL test against the threshold; every other type gets
            // GREATERTHANEQUAL. For example, a commValue of 3 on an int tag makes HasCommunication
            // true once Value is 3 or more.
            if (oldTag.commValue != null)
            {
                TagTrigger triCom = new TagTrigger();
                triCom.TriggerCat = TriggerCategory.COMMUNICATION();
                if (oldTag.dataType == EqtTag.DataType.Bool || oldTag.dataType == EqtTag.DataType.Boolean)
                    triCom.TriggerOperator = OperatorType.EQUAL();
                else
                    triCom.TriggerOperator = OperatorType.GREATERTHANEQUAL();
                triCom.TriggerValue = oldTag.commValue;
                TriggerList.Add(triCom);
            }

            // Built the same way as the communication trigger; HasError later reads only triggers
            // in the ERROR category.
            if (oldTag.errorValue != null)
            {
                TagTrigger triErr = new TagTrigger();
                triErr.TriggerCat = TriggerCategory.ERROR();
                if (oldTag.dataType == EqtTag.DataType.Bool || oldTag.dataType == EqtTag.DataType.Boolean)
                    triErr.TriggerOperator = OperatorType.EQUAL();
                else
                    triErr.TriggerOperator = OperatorType.GREATERTHANEQUAL();
                triErr.TriggerValue = oldTag.errorValue;
                TriggerList.Add(triErr);
            }

            // Built the same way again, for HasWarning; a tag with no thresholds ends up with an
            // empty TriggerList.
            if (oldTag.warningValue != null)
            {
                TagTrigger triWarn = new TagTrigger();
                triWarn.TriggerCat = TriggerCategory.WARNING();
                if (oldTag.dataType == EqtTag.DataType.Bool || oldTag.dataType == EqtTag.DataType.Boolean)
                    triWarn.TriggerOperator = OperatorType.EQUAL();
                else
                    triWarn.TriggerOperator = OperatorType.GREATERTHANEQUAL();
                triWarn.TriggerValue = oldTag.warningValue;
                TriggerList.Add(triWarn);
            }
        }



        // Conversion helpers
        public static Tag FromXmlNode(XmlNode node)
        {
            // Returns null when the node lacks the "Xml" attribute or the attribute is empty. By
            // contrast, FromXmlStr returns an empty Tag for empty text.
            string strXml = xml.XML_ATTR_Get(node, TAG_ATTRIBUTE_XML);
            if(!string.IsNullOrEmpty(strXml))
            {
                return FromXmlStr(strXml);
            }
            return null;
        }

        /// <summary>
        /// Any exception from deserialization, such as malformed XML, gives back a fresh empty Tag
        /// instead of null, so callers cannot tell a bad string from an empty one by the result
        /// alone.
        /// </summary>
        public static Tag FromXmlStr(string xmlStr)
        {
            try
            {                
                return FromXmlStrWithEx(xmlStr);
            }
            catch
            {
                return new Tag();
            }
        }

        public static Tag FromXmlStrWithEx(string xmlStr)
        {
            // Only null and "" take this shortcut. Whitespace-only text still goes to the
            // deserializer and throws there.
            if (xmlStr == null || xmlStr == "")
            {
                return new Tag();
            }

            // The XML must have the root element XmlSerializer writes for this class, as
            // ToXmlString does; a mismatch throws InvalidOperationException out of this method.
            XmlSerializer serializer = new XmlSerializer(typeof(Tag));
            StringReader reader = new StringReader(xmlStr);
            return (Tag)serializer.Deserialize(reader);
        }

        /// <summary>
        /// The casts to object keep the null checks from calling this operator again. Two nulls are
        /// equal, a null and a non-null are not, and two instances go to MyEquals.
        /// </summary>
        public static bool operator ==(Tag a, Tag b)
        {
            if (((object)a != null) && ((object)b == null))
                return false;

            if (((object)a == null) && ((object)b != null))
                return false;

            if (((object)a == null) && ((object)b == null))
                return true;

            return (a.MyEquals(b));
        }
        /// <summary>
        /// Mirrors operator == case by case and negates MyEquals for two non-null tags.
        /// </summary>
        public static bool operator !=(Tag a, Tag b)
        {
            if (((object)a != null) && ((object)b == null))
                return true;

            if (((object)a == null) && ((object)b != null))
                return true;

            if (((object)a == null) && ((object)b == null))
                return false;

            return !(a.MyEquals(b));
        }
        /// <summary>
        /// Uses the same reflective comparison as ==, so Equals and == agree.
        /// </summary>
        public override bool Equals(object obj)
        {
            return MyEquals(obj);
        }

        /// <summary>
        /// Two tags are equal when every public read/write property matches in both directions.
        /// TriggerList is a field, so tags that differ only in their triggers count as equal.
        /// </summary>
        private bool MyEquals(object obj)
        {
            try
            {
                // A DBNull argument, such as a database null cell, is treated like null.
                if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                {
                    return false;
                }


                Type typ = typeof(Tag);
                // The properties compared are Name, DataType, Value, Category and Protocol.
                // Category and Protocol compare by their enum through their own Equals, and Value
                // by boxed Equals, so int 5 equals int 5 but not long 5.
                foreach (PropertyInfo info in typ.GetProperties())
                {
                    if (info.CanRead && info.CanWrite)
                    {
                        object valueAtt = typ.GetProperty(info.Name).GetValue(this, null);
                        // If obj is not a Tag, GetValue throws; the catch below turns that into
                        // false.
                        object valueObj = typ.GetProperty(info.Name).GetValue(obj, null);

                        // Checking both ways covers a null on one side only: null against "x"
                        // skips this test, but "x".Equals(null) in the next line gives false. Two
                        // nulls pass both tests.
                        if (valueAtt != null && valueAtt.Equals(valueObj) == false)
                            return false;
                        if (valueObj != null && valueObj.Equals(valueAtt) == false)
                            return false;
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Null Name or Value show as empty text in the concatenation.
        /// </summary>
        public override string ToString()
        {
            return "Tag Name=" + Name + " Value=" + Value;
        }

        /// <summary>
        /// Writes the whole object, TriggerList included, as an XML document string;
        /// FromXmlStrWithEx reads that same form back.
        /// </summary>
        public string ToXmlString()
        {
            // le parametre retour la string XML qui pourra etre convertie en objet appli
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(writer, this);
            return writer.ToString();
        }

        /// <summary>
        /// Makes a "Tag" element with the serialized object in its "Xml" attribute. If
        /// serialization throws, the empty element is still returned, and FromXmlNode later reads
        /// it back as null.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            XmlNode nNode = xml.XML_NODE_Create(xmlDoc, TAG_NODE);
            try
            {
                xml.XML_NODE_AppendAttribute(nNode, xml.XML_ATTR_Create(xmlDoc, TAG_ATTRIBUTE_XML, ToXmlString()));
            }
            catch 
            { }
            return nNode;
        }

        /// <summary>
        /// Goes through every trigger without stopping early and is true when any ERROR trigger
        /// matches Value. With no triggers the result is false.
        /// </summary>
        public bool HasError()
        {
            bool hasError = false;

            foreach (TagTrigger trig in TriggerList)
                if (trig.TriggerCat == TriggerCategory.ERROR() && trig.EvaluateTrigger(Value))
                    hasError = true;

            return hasError;
        }

        /// <summary>
        /// Same scan as HasError, limited to WARNING triggers.
        /// </summary>
        public bool HasWarning()
        {
            bool hasWarning = false;

            foreach (TagTrigger trig in TriggerList)
                if (trig.TriggerCat == TriggerCategory.WARNING() && trig.EvaluateTrigger(Value))
                    hasWarning = true;

            return hasWarning;
        }

        /// <summary>
        /// Same scan as HasError, limited to COMMUNICATION triggers.
        /// </summary>
        public bool HasCommunication()
        {
            bool hasComm = false;

            foreach (TagTrigger trig in TriggerList)
                if (trig.TriggerCat == TriggerCategory.COMMUNICATION() && trig.EvaluateTrigger(Value))
                    hasComm = true;

            return hasComm;
        }

        /// <summary>
        /// Chooses the text by Name. The failsafe and uptime names unbox Value as int and throw
        /// InvalidCastException for any other type; every other name uses Value.ToString().
        /// </summary>
        public string GetStrValue()
        {
            string strRet = "";

            switch (Name)
            {
                case TAG_FAILSAFE:
                    strRet = GetFormattedFailsafe((int)Value);
                    break;
                case TAG_HARDUPTIME:
                case TAG_SOFTUPTIME:
                case TAG_UPTIME:
                    strRet = GetFormattedUpTime((int)Value);
                    break;

                default:
                    strRet = Value.ToString();
                    break;
            }

            return strRet;
        }

        private string GetFormattedFailsafe(int fsValue)
        {
            return Failsafe.FailsafeToString(fsValue);
        }

        /// <summary>
        /// Turns a count of seconds into one unit of text. Examples traced: 7200 gives "2 H"; 3661
        /// gives "&gt;1 H"; 120 gives "2 mn"; 90 gives "&gt;1 mn " with a trailing space; 45 gives
        /// "45 sec"; 0 gives "".
        /// </summary>
        private string GetFormattedUpTime(int upTimeValue)
        {
            // The count is taken as seconds only, and TimeSpan carries any overflow into minutes,
            // hours and days.
            TimeSpan uptimeTs = new TimeSpan(0,0,upTimeValue);
            string strRet = string.Empty;

            // TotalHours includes days, so 90000 seconds gives "25 H" rather than a day count. The
            // cast truncates, so 3599 seconds falls through to the minutes branch.
            if ((int)uptimeTs.TotalHours > 0)
            {
                strRet = string.Format(">{0} {1}", (int)uptimeTs.TotalHours,"H");
                // Only the minutes part decides the ">" prefix here, so 3605 seconds (1 h 0 min 5
                // s) prints "1 H" with no prefix.
                if (uptimeTs.Minutes == 0)
                    strRet = string.Format("{0} {1}", (int)uptimeTs.TotalHours, "H");
                return strRet;
            }

            if (uptimeTs.Minutes > 0)
            {
                // Minutes is the part below one hour; ">" is added when leftover seconds exist, so
                // 61 seconds gives ">1 mn ".
                strRet = string.Format(">{0} {1} ", uptimeTs.Minutes, "mn");
                if (uptimeTs.Seconds == 0)
                    strRet = string.Format("{0} {1}", uptimeTs.Minutes, "mn");
                return strRet;
            }

            // For zero or negative counts every part is at most zero, so the result stays "".
            if (uptimeTs.Seconds > 0)
            { 
                strRet = string.Format("{0} {1}", uptimeTs.Seconds, "sec");
            }

            return strRet;
        }

        /// <summary>
        /// Uses the first tag named "PtzStatus". A null list, a missing tag, a null Value or
        /// unparsable text all end as Unknown, the last two through the empty catch.
        /// </summary>
        public static EPtzStatus GetPtzStatus(List<Tag> tags)
        {
            EPtzStatus ptzStatus = EPtzStatus.Unknown;

            try
            {
                if (tags != null)
                {
                    Tag ptzTag = tags.FirstOrDefault(t => t.Name == TAG_PTZSTATUS);

                    if (ptzTag != null)
                    {
                        // Enum.Parse here is case-sensitive, so "outofpreset" throws and gives
                        // Unknown, while "OutOfPreset" or "2" gives OutOfPreset.
                        ptzStatus = (EPtzStatus)Enum.Parse(typeof(EPtzStatus), ptzTag.Value.ToString());
                    }
                }
            }
            catch { }

            return ptzStatus;
        }

        /// <summary>
        /// Same lookup and fallback as GetPtzStatus, for the "ViewAreaStatus" tag.
        /// </summary>
        public static EViewAreaStatus GetViewAreaStatus(List<Tag> tags)
        {
            EViewAreaStatus ViewAreaStatus = EViewAreaStatus.Unknown;

            try
            {
                if (tags != null)
                {
                    Tag ViewAreaTag = tags.FirstOrDefault(t => t.Name == TAG_VIEWAREASTATUS);

                    if (ViewAreaTag != null)
                    {
                        ViewAreaStatus = (EViewAreaStatus)Enum.Parse(typeof(EViewAreaStatus), ViewAreaTag.Value.ToString());
                    }
                }
            }
            catch { }

            return ViewAreaStatus;
        }

        /// <summary>
        /// Uses the first tag named "LicenseValid".
        /// </summary>
        public static ELicenseState GetLicenseState(List<Tag> tags)
        {
            ELicenseState licenseState = ELicenseState.Unknown;

            try
            {
                if (tags != null)
                {
                    Tag licenseTag = tags.FirstOrDefault(t => t.Name == TAG_LICENSEVALID);

                    if (licenseTag != null)
                    {
                        // Value must be a boxed bool. A string such as "true" fails the cast and
                        // the result stays Unknown.
                        licenseState = (bool)licenseTag.Value ? ELicenseState.Valid : ELicenseState.Invalid;
                    }
                }
            }
            catch { }

            return licenseState;
        }


        /// <summary>
        /// Wraps TAG_CATEGORY. The COUNT member doubles as the unknown value; ToString shows it as
        /// "", while XML writes its full name. XML content is the bare enum name, written as
        /// element text through IXmlSerializable.
        /// </summary>
        public class TagCategory : IXmlSerializable
        {



            /// <summary>
            /// The loops here run from NA up to TAG_CATEGORY_COUNT, so new members must come before
            /// the COUNT member or they will never be listed or parsed.
            /// </summary>
            protected enum TAG_CATEGORY
            {
                NA,
                System,
                Supervision,
                IP,
                TAG_CATEGORY_COUNT
            }

            /// <summary>
            /// A default-constructed instance holds NA, the enum's zero value.
            /// </summary>
            private TAG_CATEGORY _tagCat;


            /// <summary>
            /// Returns one instance per real category, NA included, in declaration order, and
            /// leaves out the unknown value.
            /// </summary>
            public static List<TagCategory> GetCollection()
            {
                List<TagCategory> lCategories = new List<TagCategory>();

                for (TAG_CATEGORY i = TAG_CATEGORY.NA; i < TAG_CATEGORY.TAG_CATEGORY_COUNT; i++)
                    lCategories.Add(new TagCategory(i));

                return lCategories;
            }

            /// <summary>
            /// Each factory goes through the string constructor with the member's own name. UNKNOWN
            /// passes "TAG_CATEGORY_COUNT", which the loop never reaches, so it lands on the
            /// fallback and gives the same result.
            /// </summary>
            public static TagCategory NA() { return new TagCategory(TAG_CATEGORY.NA.ToString()); }
            public static TagCategory SYSTEM() { return new TagCategory(TAG_CATEGORY.System.ToString()); }
            public static TagCategory SUPERVISION() { return new TagCategory(TAG_CATEGORY.Supervision.ToString()); }
            public static TagCategory IP() { return new TagCategory(TAG_CATEGORY.IP.ToString()); }
            public static TagCategory UNKNOWN() { return new TagCategory(TAG_CATEGORY.TAG_CATEGORY_COUNT.ToString()); }

            /// <summary>
            /// Compares by enum value, so instances made separately by the same factory are equal.
            /// </summary>
            public static bool operator ==(TagCategory a, TagCategory b)
            {
                if (((object)a != null) && ((object)b == null))
                    return false;

                if (((object)a == null) && ((object)b != null))
                    return false;

                if (((object)a == null) && ((object)b == null))
                    return true;

                return (a._tagCat == b._tagCat);
            }
            public static bool operator !=(TagCategory a, TagCategory b)
            {
                if (((object)a != null) && ((object)b == null))
                    return true;

                if (((object)a == null) && ((object)b != null))
                    return true;

                if (((object)a == null) && ((object)b == null))
                    return false;

                return (a._tagCat != b._tagCat);
            }
            /// <summary>
            /// A non-TagCategory argument makes the cast throw InvalidCastException, and the catch
            /// turns that into false.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                    {
                        return false;
                    }

                    return (this._tagCat == ((TagCategory)obj)._tagCat);
                }
                catch
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <summary>
            /// XmlSerializer uses this constructor before calling ReadXml.
            /// </summary>
            public TagCategory()
            {
            }

            private TagCategory(TAG_CATEGORY eCat)
            {
                this._tagCat = eCat;
            }

            /// <summary>
            /// Matching is case-sensitive: "System" gives System, but "system" or any unknown text
            /// gives the unknown value. A null string throws inside the try and also gives the
            /// unknown value.
            /// </summary>
            public TagCategory(string str)
            {
                try
                {
                    for (TAG_CATEGORY i = TAG_CATEGORY.NA; i < TAG_CATEGORY.TAG_CATEGORY_COUNT; i++)
                        if (str.CompareTo(i.ToString()) == 0)
                        {
                            this._tagCat = i;
                            return;
                        }
                    this._tagCat = TAG_CATEGORY.TAG_CATEGORY_COUNT;
                }
                catch
                {
                    this._tagCat = TAG_CATEGORY.TAG_CATEGORY_COUNT;
                }
            }

            /// <summary>
            /// The unknown value shows as "", so an unknown category and an empty name print the
            /// same.
            /// </summary>
            public override string ToString()
            {
                if (this._tagCat == TAG_CATEGORY.TAG_CATEGORY_COUNT)
                    return "";

                return this._tagCat.ToString();
            }


            //---------------------		
            // Interface IXmlSerializable			
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                // Returning null is the usual choice for IXmlSerializable when no schema is given.
                return (null);
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // The unknown value is written as "TAG_CATEGORY_COUNT". ReadXml does not match
                // that name in its loop and so maps it back to the unknown value.
                writer.WriteString(this._tagCat.ToString());
            }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                bool found;
                // Reads the text content of the current element; text matching no real member
                // becomes the unknown value.
                string readStr = reader.ReadString();
                found = false;

                for (TAG_CATEGORY i = TAG_CATEGORY.NA; i < TAG_CATEGORY.TAG_CATEGORY_COUNT; i++)
                {
                    if (readStr.CompareTo(i.ToString()) == 0)
                    {
                        this._tagCat = i;
                        found = true;
                    }
                }
                if (!found)
                    this._tagCat = TAG_CATEGORY.TAG_CATEGORY_COUNT;

                // Consumes the closing tag so the enclosing deserializer goes on at the next
                // sibling element.
                reader.ReadEndElement();
            }

        }

        /// <summary>
        /// Same pattern as TagCategory, for the comparison that TagTrigger.EvaluateTrigger applies.
        /// </summary>
        public class OperatorType : IXmlSerializable
        {



            /// <summary>
            /// EvaluateTrigger handles every member except NA; NA and the COUNT member make a
            /// trigger always evaluate false. New members must come before OPERATOR_TYPE_COUNT.
            /// </summary>
            protected enum OPERATOR_TYPE
            {
                NA,
                EQUAL,
                LESSTHAN,
                LESSTHANEQUAL,
                GREATERTHAN,
                GREATERTHANEQUAL,
                CONTAIN,
                DIFFERENT,
                OPERATOR_TYPE_COUNT
            }

            private OPERATOR_TYPE _operator;


            public static List<OperatorType> GetCollection()
            {
                List<OperatorType> lCategories = new List<OperatorType>();

                for (OPERATOR_TYPE i = OPERATOR_TYPE.NA; i < OPERATOR_TYPE.OPERATOR_TYPE_COUNT; i++)
                    lCategories.Add(new OperatorType(i));

                return lCategories;
            }

            /// <summary>
            /// Each factory builds a new instance; EvaluateTrigger compares against these with ==,
            /// which works by enum value and not by reference.
            /// </summary>
            public static OperatorType NA()                     { return new OperatorType(OPERATOR_TYPE.NA.ToString());                }
            public static OperatorType EQUAL()                  { return new OperatorType(OPERATOR_TYPE.EQUAL.ToString());             }
            public static OperatorType DIFFERENT()              { return new OperatorType(OPERATOR_TYPE.DIFFERENT.ToString());         }
            public static OperatorType CONTAIN()                { return new OperatorType(OPERATOR_TYPE.CONTAIN.ToString());           }
            public static OperatorType GREATERTHAN()            { return new OperatorType(OPERATOR_TYPE.GREATERTHAN.ToString());       }
            public static OperatorType GREATERTHANEQUAL()       { return new OperatorType(OPERATOR_TYPE.GREATERTHANEQUAL.ToString());  }
            public static OperatorType LESSTHAN()               { return new OperatorType(OPERATOR_TYPE.LESSTHAN.ToString());          }
            public static OperatorType LESSTHANEQUAL()          { return new OperatorType(OPERATOR_TYPE.LESSTHANEQUAL.ToString());     }
            public static OperatorType UNKNOWN()                { return new OperatorType(OPERATOR_TYPE.OPERATOR_TYPE_COUNT.ToString());}

            public static bool operator ==(OperatorType a, OperatorType b)
            {
                if (((object)a != null) && ((object)b == null))
                    return false;

                if (((object)a == null) && ((object)b != null))
                    return false;

                if (((object)a == null) && ((object)b == null))
                    return true;

                // Two operators are equal when they wrap the same OPERATOR_TYPE.
                return (a._operator == b._operator);
            }
            public static bool operator !=(OperatorType a, OperatorType b)
            {
                if (((object)a != null) && ((object)b == null))
                    return true;

                if (((object)a == null) && ((object)b != null))
                    return true;

                if (((object)a == null) && ((object)b == null))
                    return false;

                return (a._operator != b._operator);
            }
            /// <summary>
            /// An argument of another type throws in the cast and gives false.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                    {
                        return false;
                    }

                    return (this._operator == ((OperatorType)obj)._operator);
                }
                catch
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            public OperatorType()
            {
            }

            private OperatorType(OPERATOR_TYPE eCat)
            {
                this._operator = eCat;
            }

            /// <summary>
            /// Matches the name case-sensitively, as "GREATERTHANEQUAL". Anything else, null
            /// included, gives the unknown value.
            /// </summary>
            public OperatorType(string str)
            {
                try
                {
                    for (OPERATOR_TYPE i = OPERATOR_TYPE.NA; i < OPERATOR_TYPE.OPERATOR_TYPE_COUNT; i++)
                        if (str.CompareTo(i.ToString()) == 0)
                        {
                            this._operator = i;
                            return;
                        }
                    this._operator = OPERATOR_TYPE.OPERATOR_TYPE_COUNT;
                }
                catch
                {
                    this._operator = OPERATOR_TYPE.OPERATOR_TYPE_COUNT;
                }
            }

            /// <summary>
            /// The unknown operator prints as "", which is what TagTrigger.ToString shows for it.
            /// </summary>
            public override string ToString()
            {
                if (this._operator == OPERATOR_TYPE.OPERATOR_TYPE_COUNT)
                    return "";

                return this._operator.ToString();
            }


            //---------------------		
            // Interface IXmlSerializable			
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return (null);
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes the member name, and writes "OPERATOR_TYPE_COUNT" for the unknown value.
                writer.WriteString(this._operator.ToString());
            }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                bool found;
                // A name matching no real member leaves the operator unknown, and such a trigger
                // never fires.
                string readStr = reader.ReadString();
                found = false;

                for (OPERATOR_TYPE i = OPERATOR_TYPE.NA; i < OPERATOR_TYPE.OPERATOR_TYPE_COUNT; i++)
                {
                    if (readStr.CompareTo(i.ToString()) == 0)
                    {
                        this._operator = i;
                        found = true;
                    }
                }
                if (!found)
                    this._operator = OPERATOR_TYPE.OPERATOR_TYPE_COUNT;

                reader.ReadEndElement();
            }

        }

        /// <summary>
        /// Same pattern as TagCategory, for the transport a tag's value is read over.
        /// </summary>
        public class TagProtocol : IXmlSerializable
        {
            /// <summary>
            /// The names must spell exactly like the equipment tag's Protocol members for the
            /// converting constructor to match them. New members go before TAG_PROTOCOL_COUNT.
            /// </summary>
            protected enum TAG_PROTOCOL
            {
                NA,
                Icmp,
                Http,
                Snmp,
                OnVif,
                Other,
                TAG_PROTOCOL_COUNT
            }

            private TAG_PROTOCOL _protocol;
             
            public static List<TagProtocol> GetCollection()
            {
                List<TagProtocol> lCategories = new List<TagProtocol>();

                for (TAG_PROTOCOL i = TAG_PROTOCOL.NA; i < TAG_PROTOCOL.TAG_PROTOCOL_COUNT; i++)
                    lCategories.Add(new TagProtocol(i));

                return lCategories;
            }

            /// <summary>
            /// Each factory builds a new instance by name; ToString shows UNKNOWN as "".
            /// </summary>
            public static TagProtocol NA() { return new TagProtocol(TAG_PROTOCOL.NA.ToString()); }
            public static TagProtocol ICMP() { return new TagProtocol(TAG_PROTOCOL.Icmp.ToString()); }
            public static TagProtocol HTTP() { return new TagProtocol(TAG_PROTOCOL.Http.ToString()); }
            public static TagProtocol SNMP() { return new TagProtocol(TAG_PROTOCOL.Snmp.ToString()); }
            public static TagProtocol ONVIF() { return new TagProtocol(TAG_PROTOCOL.OnVif.ToString()); }
            public static TagProtocol OTHER() { return new TagProtocol(TAG_PROTOCOL.Other.ToString()); }
            public static TagProtocol UNKNOWN() { return new TagProtocol(TAG_PROTOCOL.TAG_PROTOCOL_COUNT.ToString()); }

            public static bool operator ==(TagProtocol a, TagProtocol b)
            {
                if (((object)a != null) && ((object)b == null))
                    return false;

                if (((object)a == null) && ((object)b != null))
                    return false;

                if (((object)a == null) && ((object)b == null))
                    return true;

                // Two protocols are equal when they wrap the same TAG_PROTOCOL.
                return (a._protocol == b._protocol);
            }
            public static bool operator !=(TagProtocol a, TagProtocol b)
            {
                if (((object)a != null) && ((object)b == null))
                    return true;

                if (((object)a == null) && ((object)b != null))
                    return true;

                if (((object)a == null) && ((object)b == null))
                    return false;

                return (a._protocol != b._protocol);
            }
            /// <summary>
            /// An argument of another type throws in the cast and gives false.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                    {
                        return false;
                    }

                    return (this._protocol == ((TagProtocol)obj)._protocol);
                }
                catch
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            public TagProtocol()
            {
            }

            private TagProtocol(TAG_PROTOCOL eCat)
            {
                this._protocol = eCat;
            }

            /// <summary>
            /// Case-sensitive name match; unknown text or null gives the unknown value.
            /// </summary>
            public TagProtocol(string str)
            {
                try
                {
                    for (TAG_PROTOCOL i = TAG_PROTOCOL.NA; i < TAG_PROTOCOL.TAG_PROTOCOL_COUNT; i++)
                        if (str.CompareTo(i.ToString()) == 0)
                        {
                            this._protocol = i;
                            return;
                        }
                    this._protocol = TAG_PROTOCOL.TAG_PROTOCOL_COUNT;
                }
                catch
                {
                    this._protocol = TAG_PROTOCOL.TAG_PROTOCOL_COUNT;
                }
            }

            /// <summary>
            /// Converts by name: the old member's ToString must equal a TAG_PROTOCOL name exactly,
            /// so "Http" maps to Http and "HTTP" becomes the unknown value.
            /// </summary>
            public TagProtocol(EqtTag.Protocol proto)
            {
                try
                {
                    for (TAG_PROTOCOL i = TAG_PROTOCOL.NA; i < TAG_PROTOCOL.TAG_PROTOCOL_COUNT; i++)
                        if (proto.ToString().CompareTo(i.ToString()) == 0)
                        {
                            this._protocol = i;
                            return;
                        }
                    this._protocol = TAG_PROTOCOL.TAG_PROTOCOL_COUNT;
                }
                catch
                {
                    this._protocol = TAG_PROTOCOL.TAG_PROTOCOL_COUNT;
                }
            }

            public override string ToString()
            {
                if (this._protocol == TAG_PROTOCOL.TAG_PROTOCOL_COUNT)
                    return "";

                return this._protocol.ToString();
            }


            //---------------------		
            // Interface IXmlSerializable			
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return (null);
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // The unknown value is written as "TAG_PROTOCOL_COUNT" and ReadXml reads it back
                // as the unknown value.
                writer.WriteString(this._protocol.ToString());
            }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                bool found;
                // Text matching no real protocol leaves the unknown value; ReadEndElement then
                // moves past the closing tag.
                string readStr = reader.ReadString();
                found = false;

                for (TAG_PROTOCOL i = TAG_PROTOCOL.NA; i < TAG_PROTOCOL.TAG_PROTOCOL_COUNT; i++)
                {
                    if (readStr.CompareTo(i.ToString()) == 0)
                    {
                        this._protocol = i;
                        found = true;
                    }
                }
                if (!found)
                    this._protocol = TAG_PROTOCOL.TAG_PROTOCOL_COUNT;

                reader.ReadEndElement();
            }
        }

        /// <summary>
        /// One threshold test: a value, an operator and the category that decides which Has* method
        /// on Tag reads it. Unlike the enum wrappers, it is serialized by XmlSerializer member by
        /// member.
        /// </summary>
        public class TagTrigger
        {
            /// <summary>
            /// EvaluateTrigger compares this against the tag value with Equals or ToString, or
            /// unboxes it as int for the ordered operators.
            /// </summary>
            public object TriggerValue { get; set; }
            public OperatorType TriggerOperator { get; set; }
            public TriggerCategory TriggerCat { get; set; }

            public static bool operator ==(TagTrigger a, TagTrigger b)
            {
                if (((object)a != null) && ((object)b == null))
                    return false;

                if (((object)a == null) && ((object)b != null))
                    return false;

                if (((object)a == null) && ((object)b == null))
                    return true;

                // The null cases match Tag's operator; two instances go to the reflective
                // MyEquals.
                return (a.MyEquals(b));
            }
            public static bool operator !=(TagTrigger a, TagTrigger b)
            {
                if (((object)a != null) && ((object)b == null))
                    return true;

                if (((object)a == null) && ((object)b != null))
                    return true;

                if (((object)a == null) && ((object)b == null))
                    return false;

                return !(a.MyEquals(b));
            }
            public override bool Equals(object obj)
            {
                return MyEquals(obj);
            }

            /// <summary>
            /// Compares TriggerValue, TriggerOperator and TriggerCat in both directions, the same
            /// way Tag.MyEquals does. Operator and category compare by enum value, and the value by
            /// boxed Equals.
            /// </summary>
            private bool MyEquals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                    {
                        return false;
                    }


                    Type typ = typeof(TagTrigger);
                    foreach (PropertyInfo info in typ.GetProperties())
                    {
                        if (info.CanRead && info.CanWrite)
                        {
                            object valueAtt = typ.GetProperty(info.Name).GetValue(this, null);
                            // A non-TagTrigger argument makes GetValue throw, and the catch gives
                            // false.
                            object valueObj = typ.GetProperty(info.Name).GetValue(obj, null);

                            if (valueAtt != null && valueAtt.Equals(valueObj) == false)
                                return false;
                            if (valueObj != null && valueObj.Equals(valueAtt) == false)
                                return false;
                        }
                    }

                    return true;
                }
                catch
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            public TagTrigger()
            {
            }

            // Conversion helpers
            public static TagTrigger FromXmlStrWithEx(string xmlStr)
            {
                // Null or empty text gives an empty trigger whose operator and category are null,
                // and such a trigger never fires. Other text that does not parse throws to the
                // caller.
                if (xmlStr == null || xmlStr == "")
                {
                    return new TagTrigger();
                }

                XmlSerializer serializer = new XmlSerializer(typeof(TagTrigger));
                StringReader reader = new StringReader(xmlStr);
                return (TagTrigger)serializer.Deserialize(reader);
            }

            public override string ToString()
            {
                // A null operator or category prints as empty text, and so does an unknown one.
                return "Trigger Cat=" + TriggerCat + " Value=" + TriggerValue + " Oper=" + TriggerOperator;
            }

            public string ToXmlString()
            {
                // le parametre retour la string XML qui pourra etre convertie en objet appli
                StringWriter writer = new StringWriter();
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(writer, this);
                return writer.ToString();
            }

            /// <summary>
            /// Picks the branch by comparing TriggerOperator with fresh factory instances by enum
            /// value. A null operator or NA matches no branch and gives false. For example, with
            /// Value 5, GREATERTHANEQUAL and TriggerValue 3 the result is true.
            /// </summary>
            public bool EvaluateTrigger(object value)
            {
                bool bRet = false;

                if (TriggerOperator == OperatorType.EQUAL())
                {
                    // Boxed Equals needs the same type: int 1 does not equal long 1, and true
                    // equals true.
                    if (value.Equals(TriggerValue))
                        bRet = true;
                }
                else if (TriggerOperator == OperatorType.DIFFERENT())
                {
                    if (value.Equals(TriggerValue) == false)
                        bRet = true;
                }
                else if (TriggerOperator == OperatorType.CONTAIN())
                {
                    // Substring test on the text forms: a value "Camera01" with trigger "01" gives
                    // true. The test is case-sensitive and ordinal.
                    if (value.ToString().Contains(TriggerValue.ToString()))
                        bRet = true;
                }
                else if (TriggerOperator == OperatorType.GREATERTHAN())
                {
                    // The ordered operators act only on an int value; any other type, a double
                    // included, gives false. If the value is an int but TriggerValue is not, the
                    // unboxing cast throws to the caller, such as HasError.
                    if (value is int)
                    {
                        if ((int)value > (int)TriggerValue)
                            bRet = true;
                    }
                }
                else if (TriggerOperator == OperatorType.GREATERTHANEQUAL())
                {
                    if (value is int)
                    {
                        if ((int)value >= (int)TriggerValue)
                            bRet = true;
                    }
                }
                else if (TriggerOperator == OperatorType.LESSTHAN())
                {
                    if (value is int)
                    {
                        if ((int)value < (int)TriggerValue)
                            bRet = true;
                    }
                }
                else if (TriggerOperator == OperatorType.LESSTHANEQUAL())
                {
                    if (value is int)
                    {
                        if ((int)value <= (int)TriggerValue)
                            bRet = true;
                    }
                }

                return bRet;
            }

        }

        /// <summary>
        /// Same pattern as TagCategory; the category decides which of Tag's HasError, HasWarning
        /// and HasCommunication reads a trigger.
        /// </summary>
        public class TriggerCategory : IXmlSerializable
        {



            /// <summary>
            /// The converting constructor on Tag uses only WARNING, ERROR and COMMUNICATION; new
            /// members go before TRIGGER_CATEGORY_COUNT.
            /// </summary>
            protected enum TRIGGER_CATEGORY
            {
                NA,
                WARNING,
                ERROR,
                COMMUNICATION,
                TRIGGER_CATEGORY_COUNT
            }

            private TRIGGER_CATEGORY _triggerCat;


            public static List<TriggerCategory> GetCollection()
            {
                List<TriggerCategory> lCategories = new List<TriggerCategory>();

                for (TRIGGER_CATEGORY i = TRIGGER_CATEGORY.NA; i < TRIGGER_CATEGORY.TRIGGER_CATEGORY_COUNT; i++)
                    lCategories.Add(new TriggerCategory(i));

                return lCategories;
            }

            /// <summary>
            /// Each factory builds a new instance; the Has* methods compare against these by enum
            /// value.
            /// </summary>
            public static TriggerCategory NA()              { return new TriggerCategory(TRIGGER_CATEGORY.NA.ToString()); }
            public static TriggerCategory WARNING()         { return new TriggerCategory(TRIGGER_CATEGORY.WARNING.ToString()); }
            public static TriggerCategory ERROR()           { return new TriggerCategory(TRIGGER_CATEGORY.ERROR.ToString()); }
            public static TriggerCategory COMMUNICATION()   { return new TriggerCategory(TRIGGER_CATEGORY.COMMUNICATION.ToString()); }
            public static TriggerCategory UNKNOWN()         { return new TriggerCategory(TRIGGER_CATEGORY.TRIGGER_CATEGORY_COUNT.ToString()); }
             
            
            public static bool operator ==(TriggerCategory a, TriggerCategory b)
            {
                if (((object)a != null) && ((object)b == null))
                    return false;

                if (((object)a == null) && ((object)b != null))
                    return false;

                if (((object)a == null) && ((object)b == null))
                    return true;

                // Two categories are equal when they wrap the same TRIGGER_CATEGORY.
                return (a._triggerCat == b._triggerCat);
            }
            public static bool operator !=(TriggerCategory a, TriggerCategory b)
            {
                if (((object)a != null) && ((object)b == null))
                    return true;

                if (((object)a == null) && ((object)b != null))
                    return true;

                if (((object)a == null) && ((object)b == null))
                    return false;
 
                return (a._triggerCat != b._triggerCat);
            }
            /// <summary>
            /// An argument of another type throws in the cast and gives false.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                    {
                        return false;
                    }

                    return (this._triggerCat == ((TriggerCategory)obj)._triggerCat);
                }
                catch
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            public TriggerCategory()
            {
            }

            private TriggerCategory(TRIGGER_CATEGORY eCat)
            {
                this._triggerCat = eCat;
            }

            /// <summary>
            /// Case-sensitive name match such as "ERROR"; unknown text or null gives the unknown
            /// value.
            /// </summary>
            public TriggerCategory(string str)
            {
                try
                {
                    for (TRIGGER_CATEGORY i = TRIGGER_CATEGORY.NA; i < TRIGGER_CATEGORY.TRIGGER_CATEGORY_COUNT; i++)
                        if (str.CompareTo(i.ToString()) == 0)
                        {
                            this._triggerCat = i;
                            return;
                        }
                    this._triggerCat = TRIGGER_CATEGORY.TRIGGER_CATEGORY_COUNT;
                }
                catch
                {
                    this._triggerCat = TRIGGER_CATEGORY.TRIGGER_CATEGORY_COUNT;
                }
            }

            /// <summary>
            /// The unknown category prints as "".
            /// </summary>
            public override string ToString()
            {
                if (this._triggerCat == TRIGGER_CATEGORY.TRIGGER_CATEGORY_COUNT)
                    return "";

                return this._triggerCat.ToString();
            }


            //---------------------		
            // Interface IXmlSerializable			
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return (null);
            }
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                // Writes the member name, and writes "TRIGGER_CATEGORY_COUNT" for the unknown
                // value, which ReadXml maps back to the unknown value.
                writer.WriteString(this._triggerCat.ToString());
            }
            public void ReadXml(System.Xml.XmlReader reader)
            {
                bool found;
                // Text matching no real category gives the unknown value, so none of Tag's Has*
                // methods would read that trigger.
                string readStr = reader.ReadString();
                found = false;

                for (TRIGGER_CATEGORY i = TRIGGER_CATEGORY.NA; i < TRIGGER_CATEGORY.TRIGGER_CATEGORY_COUNT; i++)
                {
                    if (readStr.CompareTo(i.ToString()) == 0)
                    {
                        this._triggerCat = i;
                        found = true;
                    }
                }
                if (!found)
                    this._triggerCat = TRIGGER_CATEGORY.TRIGGER_CATEGORY_COUNT;

                // Consumes the closing tag so deserialization of the enclosing trigger goes on
                // correctly.
                reader.ReadEndElement();
            }

        }
    }
}
