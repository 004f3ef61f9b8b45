/*
 * Describes one item of machine or device information as a category, a subcategory and an ordered
 * list of named values with units, and converts it to and from plain or compressed XML text. The
 * nested InfoCat, InfoSubCat and InfoUnit classes each wrap a private enum. The last member of
 * each enum doubles as an unknown marker, and each class writes itself to XML as the bare enum
 * name. ObjectProperty holds one Name, Value and Unit triple, and InfoObject collects these in
 * PropertyList under a Cat and SubCat. The static Create_ factories build fixed shapes that the
 * static Get...FromInfoObjectList helpers later find by Cat, SubCat and property Name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;
using Ralvero.Core.Syst;

namespace Ralvero.Core.Types.Syst.Base
{
    /// <summary>
    /// Raises PropertyChanged when Cat, SubCat or PropertyList is replaced. Two instances are equal
    /// when their full XML serializations match, so property order and every serialized field
    /// affect equality.
    /// </summary>
    public class InfoObject : INotifyPropertyChanged
    {
        //! Internal class: InfoCat
        //! Represents the category of the info
        public class InfoCat: System.Xml.Serialization.IXmlSerializable
        {
            /// <summary>
            /// The last member, INFO_CAT_COUNT, bounds every loop over the enum and also stands for
            /// an unknown category: ToString turns it into an empty string, and string parsing
            /// falls back to it. New categories must go before it so the loops still reach them.
            /// </summary>
            protected enum INFO_CAT
            {
                HARDWARE,
                SOFTWARE,
                EQUIPMENT,
                NA,
                INFO_CAT_COUNT,
            };
          
            /// <summary>
            /// An InfoCat built with the parameterless constructor keeps the enum default of 0,
            /// which is HARDWARE, until ReadXml or another assignment changes it.
            /// </summary>
            private INFO_CAT _infoCat;

            /// <summary>
            /// Returns one new instance per real category, HARDWARE through NA in enum order (4
            /// items), without the unknown marker. Each call builds a new list, so changing it
            /// affects no other caller.
            /// </summary>
            public static List<InfoCat> GetCollection()
            {
                List<InfoCat> myRes = new List<InfoCat>();
                for (INFO_CAT myCounter = 0; myCounter < INFO_CAT.INFO_CAT_COUNT; myCounter++)
                {
                    myRes.Add(new InfoCat(myCounter));
                }
                return myRes;
            }

            /// <summary>
            /// Each named factory goes through the string constructor with the enum name, so it
            /// yields the same value as parsing that name.
            /// </summary>
            public static InfoCat HARDWARE()
            {
                return new InfoCat(INFO_CAT.HARDWARE.ToString());
            }

            public static InfoCat SOFTWARE()
            {
                return new InfoCat(INFO_CAT.SOFTWARE.ToString());
            }

            public static InfoCat EQUIPMENT()
            {
                return new InfoCat(INFO_CAT.EQUIPMENT.ToString());
            }

            public static InfoCat NA()
            {
                return new InfoCat(INFO_CAT.NA.ToString());
            }

            /// <summary>
            /// The string constructor's loop stops before INFO_CAT_COUNT and never matches it, so
            /// the constructor reaches its fallback. The result is the unknown marker, whose
            /// ToString is empty.
            /// </summary>
            public static InfoCat UNKNOWN()
            {
                return new InfoCat(INFO_CAT.INFO_CAT_COUNT.ToString());
            }

            #region comparison operators
            /// <summary>
            /// Casting to Object makes the null checks use reference comparison instead of calling
            /// this operator again. Two nulls are equal and one null is unequal; otherwise only the
            /// wrapped enum values are compared, so separate HARDWARE() instances compare equal.
            /// </summary>
            public static bool operator ==(InfoCat a, InfoCat b)
            {
                // If both are null, or both are same instance, return true.
                if ((Object)a != null && (Object)b == null)
                {
                    return false;
                }
                if ((Object)a == null && (Object)b != null)
                {
                    return false;
                }
                if ((Object)a == null && (Object)b == null)
                {
                    return true;
                }
                else
                {
                    return a._infoCat == b._infoCat;
                }
            }
            /// <summary>
            /// Mirrors operator == case by case and returns the opposite result.
            /// </summary>
            public static bool operator !=(InfoCat a, InfoCat b)
            {
                if ((Object)a != null && (Object)b == null)
                {
                    return true;
                }
                if ((Object)a == null && (Object)b != null)
                {
                    return true;
                }
                if ((Object)a == null && (Object)b == null)
                {
                    return false;
                }
                else
                {
                    return !(a._infoCat == b._infoCat);
                }
            }
            /// <summary>
            /// Null and DBNull give false. Any other type that is not an InfoCat makes the cast
            /// throw InvalidCastException, which the catch turns into false.
            /// </summary>
            public override bool Equals(Object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return (this._infoCat == ((InfoObject.InfoCat)obj)._infoCat);
                }
                catch
                {
                    return false;
                }
            }
            /// <summary>
            /// Hashes the enum value, so instances that are equal under Equals land in the same
            /// bucket.
            /// </summary>
            public override int GetHashCode()
            {
                return (_infoCat.GetHashCode());
            }
            #endregion

            /// <summary>
            /// XmlSerializer needs this constructor: it creates the instance and then calls ReadXml
            /// to fill it.
            /// </summary>
            public InfoCat()
            {
            }
            private InfoCat(INFO_CAT eType)
            {
                _infoCat = eType;
            }
            /// <summary>
            /// Matches the text against each enum name with a culture-aware, case-sensitive
            /// CompareTo. For example, "SOFTWARE" yields SOFTWARE, while "Software", "" or an
            /// unknown word yields INFO_CAT_COUNT. A null str throws on CompareTo, and the catch
            /// also gives the unknown marker.
            /// </summary>
            public InfoCat(String str)
            {
                try
                {
                    for (INFO_CAT myCounter = 0; myCounter < INFO_CAT.INFO_CAT_COUNT; myCounter++)
                    {
                        if (str.CompareTo(myCounter.ToString()) == 0)
                        {
                            _infoCat = myCounter;
                            return;
                        }
                    }
                    _infoCat = INFO_CAT.INFO_CAT_COUNT;
                }
                catch
                {
                    _infoCat = INFO_CAT.INFO_CAT_COUNT;
                }
            }

            /// <summary>
            /// The unknown marker prints as an empty string; NA prints as "NA".
            /// </summary>
            public override String ToString()
            {
                if (_infoCat == INFO_CAT.INFO_CAT_COUNT)
                {
                    return "";
                }
                return _infoCat.ToString();
            }

            #region IXmlSerializable Members

            /// <summary>
            /// No schema is given; XmlSerializer relies only on WriteXml and ReadXml for this type.
            /// </summary>
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Writes the enum name directly, so the unknown marker is written as INFO_CAT_COUNT,
            /// not as an empty string. Reading that text back still gives the unknown marker,
            /// because parsing falls back to it.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(_infoCat.ToString());
            }

            /// <summary>
            /// Expects the reader on this element's start tag. ReadString consumes the text
            /// content, and ReadEndElement then steps past the closing tag so the serializer can
            /// continue with the next sibling. The loop has no break, but enum names are distinct,
            /// so at most one member matches. With no match, bFound stays false and the unknown
            /// marker is stored.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                Boolean bFound = false;
                String str = reader.ReadString();
                for (INFO_CAT myCounter = 0; myCounter < INFO_CAT.INFO_CAT_COUNT; myCounter++)
                {
                    if (str.CompareTo(myCounter.ToString()) == 0)
                    {
                        this._infoCat = myCounter;
                        bFound = true;
                    }
                }
                if (!bFound)
                {
                    this._infoCat = INFO_CAT.INFO_CAT_COUNT;
                }
                reader.ReadEndElement();
            }

            #endregion
        }

        //! Internal class: InfoSubCat
        //! Represents the sub-category of the info
        public class InfoSubCat: System.Xml.Serialization.IXmlSerializable
        {
            /// <summary>
            /// Uses the same scheme as INFO_CAT: INFO_SUBCAT_COUNT bounds the loops and marks an
            /// unknown subcategory, so new members go before it. NA is a real value, distinct from
            /// unknown, and InfoObject uses it when no subcategory applies.
            /// </summary>
            protected enum INFO_SUBCAT
            {
                CPU,
                HDD,
                RAM,
                OS,
                FRAMEWORK,
                DATABASE,
                LICENSE,
                NAME,
                PATH,
                NAND,
                SD,
                FIRMWARE,
                NETWORKINTERFACES,
                DONGLEKEY,
                SERIAL,
                VAPIX,
                NA,
                INFO_SUBCAT_COUNT
            };
          
            /// <summary>
            /// Defaults to 0, which is CPU, on an instance built with the parameterless
            /// constructor, until ReadXml or an assignment sets it.
            /// </summary>
            private INFO_SUBCAT _infoSubCat;

            /// <summary>
            /// Yields the 17 real subcategories, CPU through NA in enum order, without the unknown
            /// marker.
            /// </summary>
            public static List<InfoSubCat> GetCollection()
            {
                List<InfoSubCat> myRes = new List<InfoSubCat>();
                for (INFO_SUBCAT myCounter = 0; myCounter < INFO_SUBCAT.INFO_SUBCAT_COUNT; myCounter++)
                {
                    myRes.Add(new InfoSubCat(myCounter));
                }
                return myRes;
            }

            /// <summary>
            /// The factories build through the string constructor, so each one equals parsing its
            /// enum name. Their order here differs from the enum order, which has no effect.
            /// </summary>
            public static InfoSubCat CPU()
            {
                return new InfoSubCat(INFO_SUBCAT.CPU.ToString());
            }

            public static InfoSubCat HDD()
            {
                return new InfoSubCat(INFO_SUBCAT.HDD.ToString());

            }

            public static InfoSubCat RAM()
            {
                return new InfoSubCat(INFO_SUBCAT.RAM.ToString());
            }

            public static InfoSubCat OS()
            {
                return new InfoSubCat(INFO_SUBCAT.OS.ToString());
            }

            public static InfoSubCat FRAMEWORK()
            {
                return new InfoSubCat(INFO_SUBCAT.FRAMEWORK.ToString());
            }

            public static InfoSubCat DATABASE()
            {
                return new InfoSubCat(INFO_SUBCAT.DATABASE.ToString());
            }

            public static InfoSubCat LICENSE()
            {
                return new InfoSubCat(INFO_SUBCAT.LICENSE.ToString());
            }

            public static InfoSubCat NAME()
            {
                return new InfoSubCat(INFO_SUBCAT.NAME.ToString());
            }

            public static InfoSubCat PATH()
            {
                return new InfoSubCat(INFO_SUBCAT.PATH.ToString());
            }

            public static InfoSubCat NETWORKINTERFACES()
            {
                return new InfoSubCat(INFO_SUBCAT.NETWORKINTERFACES.ToString());
            }

            public static InfoSubCat DONGLEKEY()
            {
                return new InfoSubCat(INFO_SUBCAT.DONGLEKEY.ToString());
            }

            public static InfoSubCat SERIAL()
            {
                return new InfoSubCat(INFO_SUBCAT.SERIAL.ToString());
            }

            public static InfoSubCat NAND()
            {
                return new InfoSubCat(INFO_SUBCAT.NAND.ToString());
            }

            public static InfoSubCat SD()
            {
                return new InfoSubCat(INFO_SUBCAT.SD.ToString());
            }

            public static InfoSubCat FIRMWARE()
            {
                return new InfoSubCat(INFO_SUBCAT.FIRMWARE.ToString());
            }

            public static InfoSubCat VAPIX()
            {
                return new InfoSubCat(INFO_SUBCAT.VAPIX.ToString());
            }

            public static InfoSubCat NA()
            {
                return new InfoSubCat(INFO_SUBCAT.NA.ToString());
            }

            /// <summary>
            /// Resolves to the unknown marker through the parsing fallback, since the loop never
            /// tests INFO_SUBCAT_COUNT.
            /// </summary>
            public static InfoSubCat UNKNOWN()
            {
                return new InfoSubCat(INFO_SUBCAT.INFO_SUBCAT_COUNT.ToString());
            }

            #region comparison operators
            /// <summary>
            /// Null handling and value comparison work as in InfoCat; the Object casts keep the
            /// null checks from calling this operator again.
            /// </summary>
            public static bool operator ==(InfoSubCat a, InfoSubCat b)
            {
                // If both are null, or both are same instance, return true.
                if ((Object)a != null && (Object)b == null)
                {
                    return false;
                }
                if ((Object)a == null && (Object)b != null)
                {
                    return false;
                }
                if ((Object)a == null && (Object)b == null)
                {
                    return true;
                }
                else
                {
                    return a._infoSubCat == b._infoSubCat;
                }
            }
            /// <summary>
            /// Returns the opposite of operator == in each case.
            /// </summary>
            public static bool operator !=(InfoSubCat a, InfoSubCat b)
            {
                if ((Object)a != null && (Object)b == null)
                {
                    return true;
                }
                if ((Object)a == null && (Object)b != null)
                {
                    return true;
                }
                if ((Object)a == null && (Object)b == null)
                {
                    return false;
                }
                else
                {
                    return !(a._infoSubCat == b._infoSubCat);
                }
            }
            /// <summary>
            /// Any argument that is not an InfoSubCat, including an InfoCat with the same numeric
            /// value, fails the cast, and the catch returns false.
            /// </summary>
            public override bool Equals(Object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return (this._infoSubCat == ((InfoObject.InfoSubCat)obj)._infoSubCat);
                }
                catch
                {
                    return false;
                }
            }
            public override int GetHashCode()
            {
                return (_infoSubCat.GetHashCode());
            }
            #endregion

            public InfoSubCat()
            {
            }
            private InfoSubCat(INFO_SUBCAT eType)
            {
                _infoSubCat = eType;
            }
            /// <summary>
            /// Matches the enum name exactly and case-sensitively. For example, "HDD" yields HDD,
            /// while "hdd" or null yields INFO_SUBCAT_COUNT.
            /// </summary>
            public InfoSubCat(String str)
            {
                try
                {
                    for (INFO_SUBCAT myCounter = 0; myCounter < INFO_SUBCAT.INFO_SUBCAT_COUNT; myCounter++)
                    {
                        if (str.CompareTo(myCounter.ToString()) == 0)
                        {
                            _infoSubCat = myCounter;
                            return;
                        }
                    }
                    _infoSubCat = INFO_SUBCAT.INFO_SUBCAT_COUNT;
                }
                catch
                {
                    _infoSubCat = INFO_SUBCAT.INFO_SUBCAT_COUNT;
                }
            }

            /// <summary>
            /// The unknown marker prints as an empty string, and every real member prints its
            /// upper-case name.
            /// </summary>
            public override String ToString()
            {
                if (_infoSubCat == INFO_SUBCAT.INFO_SUBCAT_COUNT)
                {
                    return "";
                }
                return _infoSubCat.ToString();
            }

            #region IXmlSerializable Members

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Writes the enum name even for the unknown marker, giving INFO_SUBCAT_COUNT in the
            /// XML, which ReadXml maps back to unknown.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(_infoSubCat.ToString());
            }

            /// <summary>
            /// Must be called with the reader on the element's start tag; it consumes the text and
            /// the closing tag. Text that matches no name yields the unknown marker.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                Boolean bFound = false;
                String str = reader.ReadString();
                for (INFO_SUBCAT myCounter = 0; myCounter < INFO_SUBCAT.INFO_SUBCAT_COUNT; myCounter++)
                {
                    if (str.CompareTo(myCounter.ToString()) == 0)
                    {
                        this._infoSubCat = myCounter;
                        bFound = true;
                    }
                }
                if (!bFound)
                {
                    this._infoSubCat = INFO_SUBCAT.INFO_SUBCAT_COUNT;
                }
                reader.ReadEndElement();
            }

            #endregion
        }

        //! Internal class: InfoUnit
        //! Represents the unit of the info
        public class InfoUnit: System.Xml.Serialization.IXmlSerializable
        {
            /// <summary>
            /// INFO_UNIT_COUNT bounds the loops and marks an unknown unit. The members are labels
            /// only: nothing here converts between GB, MB and KB or between the frequency units.
            /// </summary>
            protected enum INFO_UNIT
            {
                GB,
                MB,
                KB,
                HZ,
                MHZ,
                GHZ,
                DAY,
                NA,
                INFO_UNIT_COUNT
            };
          
            /// <summary>
            /// Holds the unit. An instance built with the parameterless constructor starts at 0,
            /// which is GB, until ReadXml sets it.
            /// </summary>
            private INFO_UNIT _infoType;

            /// <summary>
            /// Returns the 8 real units, GB through NA in enum order, without the unknown marker.
            /// </summary>
            public static List<InfoUnit> GetCollection()
            {
                List<InfoUnit> myRes = new List<InfoUnit>();
                for (INFO_UNIT myCounter = 0; myCounter < INFO_UNIT.INFO_UNIT_COUNT; myCounter++)
                {
                    myRes.Add(new InfoUnit(myCounter));
                }
                return myRes;
            }

            /// <summary>
            /// Each factory parses its own enum name through the string constructor.
            /// </summary>
            public static InfoUnit GB()
            {
                return new InfoUnit(INFO_UNIT.GB.ToString());
            }

            public static InfoUnit MB()
            {
                return new InfoUnit(INFO_UNIT.MB.ToString());

            }

            public static InfoUnit KB()
            {
                return new InfoUnit(INFO_UNIT.KB.ToString());
            }

            public static InfoUnit HZ()
            {
                return new InfoUnit(INFO_UNIT.HZ.ToString());
            }

            public static InfoUnit MHZ()
            {
                return new InfoUnit(INFO_UNIT.MHZ.ToString());
            }

            public static InfoUnit GHZ()
            {
                return new InfoUnit(INFO_UNIT.GHZ.ToString());
            }

            public static InfoUnit DAY()
            {
                return new InfoUnit(INFO_UNIT.DAY.ToString());
            }

            public static InfoUnit NA()
            {
                return new InfoUnit(INFO_UNIT.NA.ToString());
            }

            /// <summary>
            /// Gives the unknown marker through the parsing fallback. It is not equal to NA(), so
            /// ToTooltipString takes its unit branch but appends nothing, because ToString is
            /// empty.
            /// </summary>
            public static InfoUnit UNKNOWN()
            {
                return new InfoUnit(INFO_UNIT.INFO_UNIT_COUNT.ToString());
            }

            #region comparison operators
            /// <summary>
            /// Compares units by value. This lets the ObjectProperty.Unit setter and
            /// ToTooltipString test against new NA() instances.
            /// </summary>
            public static bool operator ==(InfoUnit a, InfoUnit b)
            {
                // If both are null, or both are same instance, return true.
                if ((Object)a != null && (Object)b == null)
                {
                    return false;
                }
                if ((Object)a == null && (Object)b != null)
                {
                    return false;
                }
                if ((Object)a == null && (Object)b == null)
                {
                    return true;
                }
                else
                {
                    return a._infoType == b._infoType;
                }
            }
            /// <summary>
            /// Returns the opposite of operator == in each case.
            /// </summary>
            public static bool operator !=(InfoUnit a, InfoUnit b)
            {
                if ((Object)a != null && (Object)b == null)
                {
                    return true;
                }
                if ((Object)a == null && (Object)b != null)
                {
                    return true;
                }
                if ((Object)a == null && (Object)b == null)
                {
                    return false;
                }
                else
                {
                    return !(a._infoType == b._infoType);
                }
            }
            /// <summary>
            /// Arguments that are not an InfoUnit fail the cast, and the catch returns false.
            /// </summary>
            public override bool Equals(Object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return (this._infoType == ((InfoObject.InfoUnit)obj)._infoType);
                }
                catch
                {
                    return false;
                }
            }
            /// <summary>
            /// The hash follows the enum value, consistent with Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return (_infoType.GetHashCode());
            }
            #endregion

            public InfoUnit()
            {
            }
            private InfoUnit(INFO_UNIT eType)
            {
                _infoType = eType;
            }
            /// <summary>
            /// Matches the enum name exactly and case-sensitively: "MHZ" yields MHZ, while "MHz"
            /// yields INFO_UNIT_COUNT.
            /// </summary>
            public InfoUnit(String str)
            {
                try
                {
                    for (INFO_UNIT myCounter = 0; myCounter < INFO_UNIT.INFO_UNIT_COUNT; myCounter++)
                    {
                        if (str.CompareTo(myCounter.ToString()) == 0)
                        {
                            _infoType = myCounter;
                            return;
                        }
                    }
                    _infoType = INFO_UNIT.INFO_UNIT_COUNT;
                }
                catch
                {
                    _infoType = INFO_UNIT.INFO_UNIT_COUNT;
                }
            }

            /// <summary>
            /// Units print in upper case as declared, for example "GB", and the unknown marker
            /// prints empty. ToTooltipString appends this text directly after a value.
            /// </summary>
            public override String ToString()
            {
                if (_infoType == INFO_UNIT.INFO_UNIT_COUNT)
                {
                    return "";
                }
                return _infoType.ToString();
            }

            #region IXmlSerializable Members

            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Writes the raw enum name as the element text.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteString(_infoType.ToString());
            }

            /// <summary>
            /// Reads the element text, maps it to a unit or to the unknown marker, and consumes the
            /// closing tag, so the reader must start on this element's start tag.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                Boolean bFound = false;
                String str = reader.ReadString();
                for (INFO_UNIT myCounter = 0; myCounter < INFO_UNIT.INFO_UNIT_COUNT; myCounter++)
                {
                    if (str.CompareTo(myCounter.ToString()) == 0)
                    {
                        this._infoType = myCounter;
                        bFound = true;
                    }
                }
                if (!bFound)
                {
                    this._infoType = INFO_UNIT.INFO_UNIT_COUNT;
                }
                reader.ReadEndElement();
            }

            #endregion
        }

        //! Internal class: ObjectProperty
        //! Represents one property of an InfoObject
        public class ObjectProperty : INotifyPropertyChanged
        {
            /// <summary>
            /// Raised by the three setters only when they detect a change; handlers receive the
            /// PROP_ names.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;
            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
            /// <summary>
            /// These names equal the literal property names that the InfoObject factories write and
            /// the lookup helpers search for. For example, TRIALCOUNT equals the "TrialCount" name
            /// read by GetTrialCountFromInfoObjectList.
            /// </summary>
            public const string NAME = "Name";
            public const string PATH = "Path";
            public const string TRIALCOUNT = "TrialCount";
            public const string NETWORKINTERFACESVALUES = "NetworkInterfacesValues";
            public const string DONGLEVALUE = "DongleValue";

            /// <summary>
            /// Starts as an empty string rather than null.
            /// </summary>
            private String _name = "";

            /// <summary>
            /// Starts as an empty string, so ToString and ToTooltipString can call Value.ToString()
            /// on a new property.
            /// </summary>
            private Object _value = "";
            public const string PROP_VALUE = "Value"; 

            /// <summary>
            /// Defaults to NA, which ToTooltipString treats as no unit to print.
            /// </summary>
            private InfoObject.InfoUnit _unit = InfoObject.InfoUnit.NA();
            public const string PROP_UNIT = "Unit"; 

            public const string PROP_NAME = "Name"; 

            /// <summary>
            /// Raises PROP_NAME only when the text changes, because string == compares contents.
            /// </summary>
            public String Name
            {
                get { return _name; }
                set
                {
                    if (_name != value)
                    {
                        _name = value;
                        NotifyPropertyChanged(PROP_NAME);
                    }
                }
            }

            /// <summary>
            /// Both sides are typed Object, so != compares references. Assigning a newly boxed int
            /// equal to the current one still counts as a change and raises PROP_VALUE.
            /// </summary>
            public Object Value
            {
                get { return _value; }
                set
                {
                    if (_value != value)
                    {
                        _value = value;
                        NotifyPropertyChanged(PROP_VALUE);
                    }
                }
            }

            /// <summary>
            /// Uses InfoUnit's value operator, so assigning another instance of the same unit
            /// neither replaces the stored instance nor raises PROP_UNIT.
            /// </summary>
            public InfoObject.InfoUnit Unit
            {
                get { return _unit; }
                set
                {
                    if (_unit != value)
                    {
                        _unit = value;
                        NotifyPropertyChanged(PROP_UNIT);
                    }
                }
            }

            /// <summary>
            /// XmlSerializer needs this constructor. It leaves Name and Value empty and Unit as NA.
            /// </summary>
            public ObjectProperty()
            {
            }

            /// <summary>
            /// Parses XML produced by ToXmlString. Null, empty or unreadable input all yield a
            /// default property instead of an exception, so callers cannot tell a failed parse from
            /// an empty one.
            /// </summary>
            public static ObjectProperty FileInfoFromXmlStr(string xmlStr)
            {
                try
                {
                    if ((xmlStr == null) || (xmlStr == ""))
                    {
                        return new ObjectProperty();
                    }
                    System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(typeof(ObjectProperty));
                    // deserialize xmlStr
                    System.IO.StringReader r = new System.IO.StringReader(xmlStr);
                    return (ObjectProperty)s.Deserialize(r);
                }
                catch
                {
                    return new ObjectProperty(); // default constructor in case of not being able to deserialize
                }
            }

            /// <summary>
            /// Reverses ToXmlEncodedString: the text first goes through
            /// Compression.Decompress_String, and any failure there or in deserialization returns a
            /// default property.
            /// </summary>
            public static ObjectProperty FileInfoFromXmlEncodedStr(String xmlEncodedStr)
            {
                try
                {
                    if ((xmlEncodedStr == null) || (xmlEncodedStr == ""))
                    {
                        return new ObjectProperty();
                    }
                    // decompress xmlString
                    String xmlString = Compression.Decompress_String(xmlEncodedStr);

                    System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(typeof(ObjectProperty));
                    // deserialize xmlString
                    System.IO.StringReader r = new System.IO.StringReader(xmlString);
                    return (ObjectProperty)s.Deserialize(r);
                }
                catch
                {
                    return new ObjectProperty(); // default constructor in case of not being able to deserialize
                }
            }

            /// <summary>
            /// Serializes with the runtime type through a StringWriter. The equality operators
            /// compare this text.
            /// </summary>
            public String ToXmlString()
            {
                System.IO.StringWriter myWriter = new System.IO.StringWriter();
                System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(this.GetType());
                s.Serialize(myWriter, this);
                return myWriter.ToString();
            }

            /// <summary>
            /// Produces the same XML as ToXmlString and passes it through
            /// Compression.Compress_String; FileInfoFromXmlEncodedStr reads it back.
            /// </summary>
            public String ToXmlEncodedString()
            {
                System.IO.StringWriter myWriter = new System.IO.StringWriter();
                System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(this.GetType());
                s.Serialize(myWriter, this);
                return Compression.Compress_String(myWriter.ToString());
            }

            #region comparison operators
            /// <summary>
            /// Two non-null properties are equal exactly when their serialized XML texts match, so
            /// Name, Value and Unit must all serialize the same. Every comparison serializes both
            /// sides again.
            /// </summary>
            public static bool operator ==(ObjectProperty a, ObjectProperty b)
            {
                // If both are null, or both are same instance, return true.
                if ((Object)a != null && (Object)b == null)
                {
                    return false;
                }
                if ((Object)a == null && (Object)b != null)
                {
                    return false;
                }
                if ((Object)a == null && (Object)b == null)
                {
                    return true;
                }
                else
                {
                    return (a.ToXmlString() == b.ToXmlString());
                }
            }
            /// <summary>
            /// Returns the opposite of operator ==, using the same XML comparison.
            /// </summary>
            public static bool operator !=(ObjectProperty a, ObjectProperty b)
            {
                if ((Object)a != null && (Object)b == null)
                {
                    return true;
                }
                if ((Object)a == null && (Object)b != null)
                {
                    return true;
                }
                if ((Object)a == null && (Object)b == null)
                {
                    return false;
                }
                else
                {
                    return (a.ToXmlString() != b.ToXmlString());
                }
            }
            /// <summary>
            /// Arguments that are not an ObjectProperty fail the cast and return false. Otherwise
            /// equality is decided by serialized XML, as in operator ==.
            /// </summary>
            public override bool Equals(Object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return (this.ToXmlString() == ((InfoObject.ObjectProperty)obj).ToXmlString());
                }
                catch
                {
                    return false;
                }
            }
            public override int GetHashCode()
            {
                return (base.GetHashCode());
            }
            #endregion

            /// <summary>
            /// Produces, for example, "Name=Size Value=2048 Unit=MB". The unit part is empty for
            /// the unknown unit.
            /// </summary>
            public override String ToString()
            {
                return ("Name=" + Name + " Value=" + Value.ToString() + " Unit=" + Unit.ToString());
            }
        }

        /// <summary>
        /// Rebuilds an InfoObject from ToXmlString output, with Cat and SubCat read through their
        /// own ReadXml. Null, empty or unparsable text returns a new default object: Cat NA, SubCat
        /// NA and an empty PropertyList.
        /// </summary>
        public static InfoObject FileInfoFromXmlStr(string xmlStr)
        {
            try
            {
                if ((xmlStr == null) || (xmlStr == ""))
                {
                    return new InfoObject();
                }
                System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(typeof(InfoObject));
                // deserialize xmlStr
                System.IO.StringReader r = new System.IO.StringReader(xmlStr);
                return (InfoObject)s.Deserialize(r);
            }
            catch
            {
                return new InfoObject(); // default constructor in case of not being able to deserialize
            }
        }

        /// <summary>
        /// Decompresses with Compression.Decompress_String, then deserializes; any failure along
        /// the way returns a default InfoObject.
        /// </summary>
        public static InfoObject FileInfoFromXmlEncodedStr(String xmlEncodedStr)
        {
            try
            {
                if ((xmlEncodedStr == null) || (xmlEncodedStr == ""))
                {
                    return new InfoObject();
                }
                // decompress xmlString
                String xmlString = Compression.Decompress_String(xmlEncodedStr);

                System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(typeof(InfoObject));
                // deserialize xmlString
                System.IO.StringReader r = new System.IO.StringReader(xmlString);
                return (InfoObject)s.Deserialize(r);
            }
            catch
            {
                return new InfoObject(); // default constructor in case of not being able to deserialize
            }
        }

        /// <summary>
        /// Builds HARDWARE/HDD with four properties in a fixed order: Name and Type with no unit,
        /// then TotalSpace and FreeSpace stored as boxed ints in GB. For example, ("C:", "SSD",
        /// 500, 120) gives the tooltip "HDD: Name = C: Type = SSD TotalSpace = 500GB FreeSpace =
        /// 120GB ". Equality compares serialized XML, so the order matters.
        /// </summary>
        public static InfoObject Create_HDD_InfoObject(String diskName, String diskType, int diskTotalSpaceGB, int diskFreeSpaceGB)
        {
            var info = new InfoObject();
            info.Cat = InfoObject.InfoCat.HARDWARE();
            info.SubCat = InfoObject.InfoSubCat.HDD();
            var pName = new InfoObject.ObjectProperty();
            pName.Name = "Name";
            pName.Value = diskName;
            pName.Unit = InfoObject.InfoUnit.NA();
            var pType = new InfoObject.ObjectProperty();
            pType.Name = "Type";
            pType.Value = diskType;
            pType.Unit = InfoObject.InfoUnit.NA();
            var pTotalSpace = new InfoObject.ObjectProperty();
            pTotalSpace.Name = "TotalSpace";
            pTotalSpace.Value = diskTotalSpaceGB;
            pTotalSpace.Unit = InfoObject.InfoUnit.GB();
            var pFreeSpace = new InfoObject.ObjectProperty();
            pFreeSpace.Name = "FreeSpace";
            pFreeSpace.Value = diskFreeSpaceGB;
            pFreeSpace.Unit = InfoObject.InfoUnit.GB();
            info.PropertyList.Add(pName);
            info.PropertyList.Add(pType);
            info.PropertyList.Add(pTotalSpace);
            info.PropertyList.Add(pFreeSpace);
            return info;
        }

        /// <summary>
        /// Builds HARDWARE/RAM with one Size property that holds the int in MB. For example, 2048
        /// gives the tooltip "RAM: Size = 2048MB " followed by a newline.
        /// </summary>
        public static InfoObject Create_RAM_InfoObject(int ramSizeMb)
        {
            var info = new InfoObject();
            info.Cat = InfoObject.InfoCat.HARDWARE();
            info.SubCat = InfoObject.InfoSubCat.RAM();
            var pSize = new InfoObject.ObjectProperty();
            pSize.Name = "Size";
            pSize.Value = ramSizeMb;
            pSize.Unit = InfoObject.InfoUnit.MB();
            info.PropertyList.Add(pSize);
            return info;
        }

        /// <summary>
        /// Builds HARDWARE/CPU with a single Model property that has no unit.
        /// </summary>
        public static InfoObject Create_CPU_InfoObject(String cpuModel)
        {
            var info = new InfoObject();
            info.Cat = InfoObject.InfoCat.HARDWARE();
            info.SubCat = InfoObject.InfoSubCat.CPU();
            var pModel = new InfoObject.ObjectProperty();
            pModel.Name = "Model";
            pModel.Value = cpuModel;
            pModel.Unit = InfoObject.InfoUnit.NA();
            info.PropertyList.Add(pModel);
            return info;
        }

        /// <summary>
        /// Builds SOFTWARE/OS with a single Version property that has no unit.
        /// </summary>
        public static InfoObject Create_OS_InfoObject(String osVersion)
        {
            var info = new InfoObject();
            info.Cat = InfoObject.InfoCat.SOFTWARE();
            info.SubCat = InfoObject.InfoSubCat.OS();
            var pVersion = new InfoObject.ObjectProperty();
            pVersion.Name = "Version";
            pVersion.Value = osVersion;
            pVersion.Unit = InfoObject.InfoUnit.NA();
            info.PropertyList.Add(pVersion);
            return info;
        }

        /// <summary>
        /// Builds SOFTWARE/DATABASE with a single Engine property that has no unit.
        /// </summary>
        public static InfoObject Create_DATABASE_InfoObject(String dbEngine)
        {
            var info = new InfoObject();
            info.Cat = InfoObject.InfoCat.SOFTWARE();
            info.SubCat = InfoObject.InfoSubCat.DATABASE();
            var pEngine = new InfoObject.ObjectProperty();
            pEngine.Name = "Engine";
            pEngine.Value = dbEngine;
            pEngine.Unit = InfoObject.InfoUnit.NA();
            info.PropertyList.Add(pEngine);
            return info;
        }

        /// <summary>
        /// Builds SOFTWARE/FRAMEWORK with two properties: Name fixed to "DotNet", then Version from
        /// the argument.
        /// </summary>
        public static InfoObject Create_FWK_InfoObject(String fwkVersion)
        {
            var info = new InfoObject();
            info.Cat = InfoObject.InfoCat.SOFTWARE();
            info.SubCat = InfoObject.InfoSubCat.FRAMEWORK();
            var pName = new InfoObject.ObjectProperty();
            pName.Name = "Name";
            pName.Value = "DotNet";
            pName.Unit = InfoObject.InfoUnit.NA();
            var pVersion = new InfoObject.ObjectProperty();
            pVersion.Name = "Version";
            pVersion.Value = fwkVersion;
            pVersion.Unit = InfoObject.InfoUnit.NA();
            info.PropertyList.Add(pName);
            info.PropertyList.Add(pVersion);
            return info;
        }

        /// <summary>
        /// Builds EQUIPMENT/NAME with a "Name" property, the exact shape
        /// GetDeviceNameFromInfoObjectList looks for.
        /// </summary>
        public static InfoObject Create_NAME_InfoObject(String name)
        {
            var info = new InfoObject();
            info.Cat = InfoObject.InfoCat.EQUIPMENT();
            info.SubCat = InfoObject.InfoSubCat.NAME();
            var pName = new InfoObject.ObjectProperty();
            pName.Name = "Name";
            pName.Value = name;
            pName.Unit = InfoObject.InfoUnit.NA();
            info.PropertyList.Add(pName);
            return info;
        }

        /// <summary>
        /// Builds EQUIPMENT/PATH with a "Path" property, the shape GetDevicePathFromInfoObjectList
        /// searches for.
        /// </summary>
        public static InfoObject Create_PATH_InfoObject(String path)
        {
            var info = new InfoObject();
            info.Cat = InfoObject.InfoCat.EQUIPMENT();
            info.SubCat = InfoObject.InfoSubCat.PATH();
            var pPath = new InfoObject.ObjectProperty();
            pPath.Name = "Path";
            pPath.Value = path;
            pPath.Unit = InfoObject.InfoUnit.NA();
            info.PropertyList.Add(pPath);
            return info;
        }

        /// <summary>
        /// Builds EQUIPMENT/LICENSE and stores the count as a string with unit DAY.
        /// GetTrialCountFromInfoObjectList parses it back, so 30 is stored as "30" and read as 30.
        /// </summary>
        public static InfoObject Create_LICENSE_InfoObject(Int32 trialCount)
        {
            var info = new InfoObject();
            info.Cat = InfoObject.InfoCat.EQUIPMENT();
            info.SubCat = InfoObject.InfoSubCat.LICENSE();
            var pTrialCount = new InfoObject.ObjectProperty();
            pTrialCount.Name = "TrialCount";
            pTrialCount.Value = trialCount.ToString();
            pTrialCount.Unit = InfoObject.InfoUnit.DAY();
            info.PropertyList.Add(pTrialCount);
            return info;
        }

        /// <summary>
        /// Builds EQUIPMENT/NETWORKINTERFACES and stores the whole argument as one value with no
        /// unit.
        /// </summary>
        public static InfoObject Create_NETWORKINTERFACES_InfoObject(String networkvalue)
        {
            var info = new InfoObject();
            info.Cat = InfoObject.InfoCat.EQUIPMENT();
            info.SubCat = InfoObject.InfoSubCat.NETWORKINTERFACES();
            var pNetwork = new InfoObject.ObjectProperty();
            pNetwork.Name = "NetworkInterfacesValues";
            pNetwork.Value = networkvalue;
            pNetwork.Unit = InfoObject.InfoUnit.NA();
            info.PropertyList.Add(pNetwork);
            return info;
        }

        /// <summary>
        /// Builds EQUIPMENT/DONGLEKEY with one property named DongleValue that has no unit.
        /// </summary>
        public static InfoObject Create_DONGLE_InfoObject(String dongleKey)
        {
            var info = new InfoObject();
            info.Cat = InfoObject.InfoCat.EQUIPMENT();
            info.SubCat = InfoObject.InfoSubCat.DONGLEKEY();
            var pName = new InfoObject.ObjectProperty();
            pName.Name = "DongleValue";
            pName.Value = dongleKey;
            pName.Unit = InfoObject.InfoUnit.NA();
            info.PropertyList.Add(pName);
            return info;
        }

        //SOFT INFO object
        public static InfoObject Create_SOFT_InfoObject(String name, String version)
        {
            // Builds SOFTWARE with SubCat NA, so ToTooltipString prints no subcategory prefix.
            // Name and Version are each added only when non-null and non-empty, so the list may
            // hold zero, one or two properties.
            var info = new InfoObject();
            info.Cat = InfoObject.InfoCat.SOFTWARE();
            info.SubCat = InfoObject.InfoSubCat.NA();
            if (!String.IsNullOrEmpty(name))
            {
                var pName = new InfoObject.ObjectProperty();
                pName.Name = "Name";
                pName.Value = name;
                pName.Unit = InfoObject.InfoUnit.NA();
                info.PropertyList.Add(pName);
            }

            if (!String.IsNullOrEmpty(version))
            {
                var pVersion = new InfoObject.ObjectProperty();
                pVersion.Name = "Version";
                pVersion.Value = version;
                pVersion.Unit = InfoObject.InfoUnit.NA();
                info.PropertyList.Add(pVersion);
            }

            return info;
        }

        //SENSOR MODEL info object
        public static InfoObject Create_SENSORMODEL_InfoObject(String sensorModel)
        {
            // Builds HARDWARE with SubCat NA and a Model property that has no unit. Unlike
            // Create_CPU_InfoObject, it carries no subcategory.
            var info = new InfoObject();
            info.Cat = InfoObject.InfoCat.HARDWARE();
            info.SubCat = InfoObject.InfoSubCat.NA();
            var pModel = new InfoObject.ObjectProperty();
            pModel.Name = "Model";
            pModel.Value = sensorModel;
            pModel.Unit = InfoObject.InfoUnit.NA();
            info.PropertyList.Add(pModel);
            return info;
        }

        //SENSOR FIRMWARE info object
        public static InfoObject Create_SENSORFIRMWARE_InfoObject(String sensorFw)
        {
            // Builds SOFTWARE/FIRMWARE with a Version property that has no unit.
            var info = new InfoObject();
            info.Cat = InfoObject.InfoCat.SOFTWARE();
            info.SubCat = InfoObject.InfoSubCat.FIRMWARE();
            var pVersion = new InfoObject.ObjectProperty();
            pVersion.Name = "Version";
            pVersion.Value = sensorFw;
            pVersion.Unit = InfoObject.InfoUnit.NA();
            info.PropertyList.Add(pVersion);
            return info;
        }

        //SENSOR VAPIX info object
        public static InfoObject Create_VAPIX_InfoObject(String vapixVer)
        {
            // Builds SOFTWARE/VAPIX with a Version property that has no unit.
            var info = new InfoObject();
            info.Cat = InfoObject.InfoCat.SOFTWARE();
            info.SubCat = InfoObject.InfoSubCat.VAPIX();
            var pVersion = new InfoObject.ObjectProperty();
            pVersion.Name = "Version";
            pVersion.Value = vapixVer;
            pVersion.Unit = InfoObject.InfoUnit.NA();
            info.PropertyList.Add(pVersion);
            return info;
        }

        //Serial info object
        public static InfoObject Create_Serial_InfoObject(String serial)
        {
            // Builds HARDWARE/SERIAL. The single property is named "Value", so its tooltip reads
            // "SERIAL: Value = " followed by the serial.
            var info = new InfoObject();
            info.Cat = InfoObject.InfoCat.HARDWARE();
            info.SubCat = InfoObject.InfoSubCat.SERIAL();
            var pValue = new InfoObject.ObjectProperty();
            pValue.Name = "Value";
            pValue.Value = serial;
            pValue.Unit = InfoObject.InfoUnit.NA();
            info.PropertyList.Add(pValue);
            return info;
        }

        /// <summary>
        /// Used by XmlSerializer and the factories. A new object starts with Cat NA, SubCat NA and
        /// an empty PropertyList.
        /// </summary>
        public InfoObject()
        {
        }

        /// <summary>
        /// Returns the XML text of Cat, SubCat and every property in list order; equality is based
        /// on this text.
        /// </summary>
        public String ToXmlString()
        {
            System.IO.StringWriter myWriter = new System.IO.StringWriter();
            System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(this.GetType());
            s.Serialize(myWriter, this);
            return myWriter.ToString();
        }

        /// <summary>
        /// Returns the compressed form via Compression.Compress_String; FileInfoFromXmlEncodedStr
        /// reverses it.
        /// </summary>
        public String ToXmlEncodedString()
        {
            System.IO.StringWriter myWriter = new System.IO.StringWriter();
            System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(this.GetType());
            s.Serialize(myWriter, this);
            return Compression.Compress_String(myWriter.ToString());
        }

        #region comparison operators
        /// <summary>
        /// Non-null objects are equal when their whole XML matches, so the same properties in a
        /// different order make two objects unequal. Each comparison serializes both objects in
        /// full.
        /// </summary>
        public static bool operator ==(InfoObject a, InfoObject b)
        {
            // If both are null, or both are same instance, return true.
            if ((Object)a != null && (Object)b == null)
            {
                return false;
            }
            if ((Object)a == null && (Object)b != null)
            {
                return false;
            }
            if ((Object)a == null && (Object)b == null)
            {
                return true;
            }
            else
            {
                return (a.ToXmlString() == b.ToXmlString());
            }
        }
        /// <summary>
        /// Returns the opposite of operator ==, using the same XML comparison.
        /// </summary>
        public static bool operator !=(InfoObject a, InfoObject b)
        {
            if ((Object)a != null && (Object)b == null)
            {
                return true;
            }
            if ((Object)a == null && (Object)b != null)
            {
                return true;
            }
            if ((Object)a == null && (Object)b == null)
            {
                return false;
            }
            else
            {
                return (a.ToXmlString() != b.ToXmlString());
            }
        }
        /// <summary>
        /// Any argument that is not an InfoObject fails the cast and returns false; otherwise this
        /// compares XML as operator == does.
        /// </summary>
        public override bool Equals(Object obj)
        {
            try
            {
                if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                {
                    return false;
                }
                return (this.ToXmlString() == ((InfoObject)obj).ToXmlString());
            }
            catch
            {
                return false;
            }
        }
        public override int GetHashCode()
        {
            return (base.GetHashCode());
        }
        #endregion

        /// <summary>
        /// Produces, for example, "Cat=HARDWARE SubCat=RAM PropertyList has 1 element(s)". Only the
        /// number of properties is shown, not their contents.
        /// </summary>
        public override String ToString()
        {
            return ("Cat=" + Cat.ToString() + " SubCat=" + SubCat.ToString() + " PropertyList has " + PropertyList.Count.ToString() + " element(s)");
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called only from the setters below, after the field has been replaced.
        /// </summary>
        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        public const string PROP_CAT = "Cat";
        /// <summary>
        /// Starts as NA, so a new InfoObject has a real category rather than the unknown marker.
        /// </summary>
        private InfoObject.InfoCat _cat = InfoObject.InfoCat.NA();

        /// <summary>
        /// Compares by category value, so assigning an equal InfoCat neither replaces the instance
        /// nor notifies.
        /// </summary>
        public InfoObject.InfoCat Cat
        {
            get { return _cat; }
            set
            {
                if (_cat != value)
                {
                    _cat = value;
                    NotifyPropertyChanged(PROP_CAT);
                }
            }
        }
        public const string PROP_SUBCAT = "SubCat";
        /// <summary>
        /// Starts as NA, which ToTooltipString leaves out of its output.
        /// </summary>
        private InfoObject.InfoSubCat _subCat = InfoObject.InfoSubCat.NA();

        public InfoObject.InfoSubCat SubCat
        {
            get { return _subCat; }
            set
            {
                // Uses InfoSubCat's value operator, so an equal subcategory from a factory does
                // not raise PROP_SUBCAT.
                if (_subCat != value)
                {
                    _subCat = value;
                    NotifyPropertyChanged(PROP_SUBCAT);
                }
            }
         }
        public const string PROP_PROPERTYLIST = "PropertyList";
        private List<InfoObject.ObjectProperty> _propertyList = new List<InfoObject.ObjectProperty>();

        /// <summary>
        /// The setter compares list references only. Adding to or removing from the list raises no
        /// PropertyChanged, because List&lt;T&gt; reports no changes.
        /// </summary>
        public List<InfoObject.ObjectProperty> PropertyList
        {
            get { return _propertyList; }
            set
            {
                if (_propertyList != value)
                {
                    _propertyList = value;
                    NotifyPropertyChanged(PROP_PROPERTYLIST);
                }
            }
         }

        /// <summary>
        /// Builds one line: a "SUBCAT: " prefix unless SubCat is NA, then "Name = Value" for each
        /// property. The unit is appended with no space unless it is NA, each property is followed
        /// by a space, and the line ends in a newline. For example, a license of 30 gives "LICENSE:
        /// TrialCount = 30DAY " plus the newline.
        /// </summary>
        public String ToTooltipString()
        {
            String str = "";

            // Compares by value, so a new NA() instance matches the stored one.
            if (this.SubCat != InfoObject.InfoSubCat.NA())
            {
                str += (this.SubCat.ToString() + ": ");
            }

            foreach (ObjectProperty prop in this.PropertyList)
            {
                string propString = prop.Name + " = " + prop.Value.ToString();
                // An unknown unit is not NA, so this branch runs but appends an empty string.
                if (prop.Unit != InfoObject.InfoUnit.NA())
                {
                    propString += prop.Unit.ToString();
                }
                str += (propString + " ");
            }

            str += "\n";

            return str;
        }

        /// <summary>
        /// Returns the Value text of a "Name" property on EQUIPMENT/NAME entries. Neither loop
        /// breaks, so the last match wins; a null list or no match gives "".
        /// </summary>
        public static String GetDeviceNameFromInfoObjectList(List<InfoObject> inputList)
        {
            string deviceName = "";
            if (inputList != null)
            {
                foreach (InfoObject info in inputList)
                {
                    // The == operators compare enum values, so the new EQUIPMENT() and NAME()
                    // instances match the stored ones.
                    if ((info.Cat == InfoObject.InfoCat.EQUIPMENT()) && (info.SubCat == InfoObject.InfoSubCat.NAME()))
                    {
                        foreach (InfoObject.ObjectProperty prop in info._propertyList)
                        {
                            if (prop.Name == "Name")
                            {
                                deviceName = prop.Value.ToString();
                            }
                        }
                    }
                }
            }
            return deviceName;
        }

        /// <summary>
        /// Runs the same search as GetDeviceNameFromInfoObjectList, for EQUIPMENT/PATH and a "Path"
        /// property. The last match wins, and no match gives "".
        /// </summary>
        public static String GetDevicePathFromInfoObjectList(List<InfoObject> inputList)
        {
            string devicePath = "";
            if (inputList != null)
            {
                foreach (InfoObject info in inputList)
                {
                    if ((info.Cat == InfoObject.InfoCat.EQUIPMENT()) && (info.SubCat == InfoObject.InfoSubCat.PATH()))
                    {
                        foreach (InfoObject.ObjectProperty prop in info._propertyList)
                        {
                            if (prop.Name == "Path")
                            {
                                devicePath = prop.Value.ToString();
                            }
                        }
                    }
                }
            }
            return devicePath;
        }

        /// <summary>
        /// Scans for EQUIPMENT/LICENSE entries and parses each "TrialCount" value, keeping the last
        /// one; -1 means a null list or no match.
        /// </summary>
        public static Int32 GetTrialCountFromInfoObjectList(List<InfoObject> inputList)
        {
            Int32 trialCount = -1;
            if (inputList != null)
            {
                foreach (InfoObject info in inputList)
                {
                    if ((info.Cat == InfoObject.InfoCat.EQUIPMENT()) && (info.SubCat == InfoObject.InfoSubCat.LICENSE()))
                    {
                        foreach (InfoObject.ObjectProperty prop in info._propertyList)
                        {
                            if (prop.Name == "TrialCount")
                            {
                                // Int32.Parse is not inside a try, so a non-numeric stored value
                                // throws FormatException to the caller. The string "30" written by
                                // Create_LICENSE_InfoObject parses to 30.
                                trialCount = Int32.Parse(prop.Value.ToString());
                            }
                        }
                    }
                }
            }
            return trialCount;
        }
    }
}
