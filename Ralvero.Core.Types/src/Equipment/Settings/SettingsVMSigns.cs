/*
 * Holds the settings of one sign device and converts them to and from XML. The XmlNode constructor
 * reads each attribute in its own try/catch, so an attribute that is missing or does not parse
 * leaves that field at its initializer. ToXmlNode writes the same attribute names back, so a node
 * it produces can be read again by that constructor. Nested IncCfg entries and Msg entries travel
 * as child nodes. Messages and Msg can also be written to and read from files or strings through
 * XmlSerializer. GetClone copies the whole tree so an editor can work on a copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;
using static Ralvero.Core.Types.Equipment.Settings.SettingsVMSigns;

namespace Ralvero.Core.Types.Equipment.Settings
{
    public class SettingsVMSigns
    {
        /// <summary>
        /// Leaves every field at its initializer, so a new instance has IpPort 6002, NbCharacters
        /// 15, Rgs "AI1", addresses "1.1" to "1.3", and empty incCfgs and messages.
        /// </summary>
        public SettingsVMSigns()
        {
        }

        /// <summary>
        /// Reads each field from the attributes and children of node. Each read has its own
        /// try/catch, so one bad value only loses that field. The outer catch covers the model
        /// read, which has no inner try: if that read throws, none of the later fields are read and
        /// all of them keep their defaults.
        /// </summary>
        public SettingsVMSigns(XmlNode node)
        {
            try
            {
                // This runs before every other read, inside the outer try only, so a failure here
                // skips the rest of the constructor.
                eqtModel = new EqtModel(xml.XML_ATTR_Get(node, CFG_ATTR_MODEL));
                // If the parsed model comes out as the EQTMODEL_COUNT value, the model is set to
                // the JOYSTICK_PELCOD model, not to the field's VMSIGNS_LCR initializer.
                if (eqtModel._eqtModel == EqtModel.EQTMODEL.EQTMODEL_COUNT)
                {
                    eqtModel = EqtModel.JOYSTICK_PELCOD();
                }
                try
                {
                    // A port text the ComPort constructor rejects leaves the COM1 default.
                    ComPort = new Ralvero.Core.Types.Base.ComPort(xml.XML_ATTR_Get(node, CFG_ATTR_COMMPORT));
                }
                catch { }
                try
                {
                    // A rate text the BaudRate constructor rejects leaves the 9600 default.
                    BaudRate = new Base.BaudRate(xml.XML_ATTR_Get(node, CFG_ATTR_BAUDRATE));
                }
                catch { }
                try
                {
                    // bool.Parse accepts "True" or "False" in any letter case, which matches what
                    // bool.ToString writes in ToXmlNode; any other text leaves false.
                    ModeTerminal = bool.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_MODETERMINAL));
                }
                catch { }
                try
                {
                    Rgs = xml.XML_ATTR_Get(node, CFG_ATTR_RGS);
                }
                catch { }
                try
                {
                    IdPassword = xml.XML_ATTR_Get(node, CFG_ATTR_IDPASSWORD);
                }
                catch { }
                try
                {
                    // TryParse writes 0 into ResetAfterSec when the text is not an integer, so a
                    // bad value resets the field instead of keeping its earlier value. Here that
                    // is the same as the 0 default.
                    int.TryParse(xml.XML_ATTR_Get(node, CFG_ATTR_RESETAFTER), out this.ResetAfterSec);
                }
                catch { }
                try
                {
                    DefaultText1 = xml.XML_ATTR_Get(node, CFG_ATTR_DEFAULTTEXT1);
                }
                catch { }
                try
                {
                    DefaultText2 = xml.XML_ATTR_Get(node, CFG_ATTR_DEFAULTTEXT2);
                }
                catch { }
                try
                {
                    DefaultText3 = xml.XML_ATTR_Get(node, CFG_ATTR_DEFAULTTEXT3);
                }
                catch { }
                try
                {
                    CurrentText1 = xml.XML_ATTR_Get(node, CFG_ATTR_CURRENTTEXT1);
                }
                catch { }
                try
                {
                    CurrentText2 = xml.XML_ATTR_Get(node, CFG_ATTR_CURRENTTEXT2);
                }
                catch { }
                try
                {
                    CurrentText3 = xml.XML_ATTR_Get(node, CFG_ATTR_CURRENTTEXT3);
                }
                catch { }
                try
                {
                    AddressText1 = xml.XML_ATTR_Get(node, CFG_ATTR_ADDRESS_TEXT1);
                }
                catch { }
                try
                {
                    AddressText2 = xml.XML_ATTR_Get(node, CFG_ATTR_ADDRESS_TEXT2);
                }
                catch { }
                try
                {
                    AddressText3 = xml.XML_ATTR_Get(node, CFG_ATTR_ADDRESS_TEXT3);
                }
                catch { }
                try
                {
                    // Walks the direct children once and sorts them by element name. Children with
                    // other names are ignored, and entries are added in document order. An
                    // exception inside the loop stops it, so children after a failing entry are
                    // not read.
                    XmlNodeList nodes = Ralvero.Core.Syst.xml.XML_NODE_GetChilds(node);
                    if (nodes != null)
                    {
                        foreach (XmlNode child in nodes)
                        {
                            // "IncCfg" elements become alarm configurations. Duplicates of the
                            // same incType are all kept, but GetCfgFromIncType only returns the
                            // first one.
                            if (child.Name == IncCfg.CFG_NODE_INCCFG)
                            {
                                incCfgs.Add(new IncCfg(child));
                            }
                            // Elements named "Msg" (Msg.CFG_NODE_MSG, not Messages.CFG_NODE_MSG)
                            // are added straight to messages.list.
                            if (child.Name == Msg.CFG_NODE_MSG)
                            {
                                messages.list.Add(new Msg(child));
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    // int.Parse throws on bad or missing text, so IpPort keeps 6002 in that case.
                    // A stored "0" gives 0, which switches ToString to the serial form.
                    IpPort = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_IPPORT));
                }
                catch { }
                try
                {
                    // Bad or missing text keeps the default of 15.
                    NbCharacters = int.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_NBCHARACTERS));
                }
                catch { }
                try
                {
                    // Text DateTime.Parse cannot read leaves DateTime.MinValue.
                    LastSetTextTimeUtc = DateTime.Parse(xml.XML_ATTR_Get(node, CFG_ATTR_LAST_SETTEXT_TIME));
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Builds a "SettingsVMSigns" element holding one attribute per field and one child per
        /// IncCfg and Msg. Each append is wrapped separately, so a value that fails to write is
        /// left out and the rest is still written. The node is always returned, even if it is
        /// empty.
        /// </summary>
        public XmlNode ToXmlNode(XmlDocument xmlDoc)
        {
            XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_VMSIGNS);
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MODEL, eqtModel));
            }
            catch { }
            try
            {
                // ComPort and BaudRate are written through ToString. The constructor reads them
                // back through their string constructors, so the two must stay compatible.
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_COMMPORT, ComPort.ToString()));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_BAUDRATE, BaudRate.ToString()));
            }
            catch { }
            try
            {
                // bool.ToString writes "True" or "False", which bool.Parse in the constructor
                // reads back.
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_MODETERMINAL, ModeTerminal.ToString()));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_RGS, Rgs));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IDPASSWORD, IdPassword));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_RESETAFTER, ResetAfterSec));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DEFAULTTEXT1, DefaultText1));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DEFAULTTEXT2, DefaultText2));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DEFAULTTEXT3, DefaultText3));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ADDRESS_TEXT1, AddressText1));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ADDRESS_TEXT2, AddressText2));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ADDRESS_TEXT3, AddressText3));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CURRENTTEXT1, CurrentText1));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CURRENTTEXT2, CurrentText2));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CURRENTTEXT3, CurrentText3));
            }
            catch { }
            // Each IncCfg becomes a child element. A child that fails to build is skipped and the
            // loop goes on to the next one.
            foreach (IncCfg incCfg in incCfgs)
            {
                try
                {
                    xml.XML_NODE_AppendChildNode(node, incCfg.ToXmlNode(xmlDoc));
                }
                catch { }
            }
            // Messages are written as individual "Msg" children directly under this node, with no
            // "Messages" wrapper. This matches what the constructor looks for.
            foreach (Msg msg in messages.list)
            {
                try
                {
                    xml.XML_NODE_AppendChildNode(node, msg.ToXmlNode(xmlDoc));
                }
                catch { }
            }
            // These attributes are appended after the children. In XML, attributes are kept apart
            // from child nodes, so this order does not change the result.
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_IPPORT, IpPort));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_NBCHARACTERS, NbCharacters));
            }
            catch { }
            try
            {
                xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_LAST_SETTEXT_TIME, LastSetTextTimeUtc));
            }
            catch { }
            return node;
        }

        /// <summary>
        /// Shows the network form when IpPort is non-zero, e.g. "&lt;model&gt; - 6002". Only an
        /// IpPort of 0 gives "&lt;model&gt; - &lt;port&gt; - &lt;rate&gt;". Because the default is
        /// 6002, a default instance shows the network form.
        /// </summary>
        public override string ToString()
        {
            if (IpPort != 0)
            {
                return eqtModel.ToString() + " - " + IpPort;
            }
            return eqtModel.ToString() + " - " + ComPort + " - " + BaudRate;
        }

        /// <summary>
        /// Linear search comparing incType with IncType's == operator. With duplicates the first
        /// one in list order wins. Returns null when none match or the list is empty.
        /// </summary>
        public IncCfg GetCfgFromIncType(Aid.IncType incType)
        {
            foreach (IncCfg incCfg in incCfgs)
            {
                if (incCfg.incType == incType)
                {
                    return incCfg;
                }
            }
            return null;
        }

        /// <summary>
        /// Copies every field into a fresh instance. Strings and value fields are copied by
        /// assignment, and incCfgs and messages are rebuilt through their own GetClone. If anything
        /// throws, a default instance is returned instead, so callers never receive null.
        /// </summary>
        public SettingsVMSigns GetClone()
        {
            try
            {
                SettingsVMSigns setting = new SettingsVMSigns();
                setting.AddressText1 = this.AddressText1;
                setting.AddressText2 = this.AddressText2;
                setting.AddressText3 = this.AddressText3;
                setting.BaudRate = this.BaudRate;
                // eqtModel, ComPort and BaudRate are assigned, not cloned, so the copy holds the
                // same values the source holds.
                setting.ComPort = this.ComPort;
                setting.CurrentText1 = this.CurrentText1;
                setting.CurrentText2 = this.CurrentText2;
                setting.CurrentText3 = this.CurrentText3;
                setting.DefaultText1 = this.DefaultText1;
                setting.DefaultText2 = this.DefaultText2;
                setting.DefaultText3 = this.DefaultText3;
                setting.eqtModel = this.eqtModel;
                setting.IdPassword = this.IdPassword;
                // Each entry is cloned, so editing a cloned IncCfg's texts does not touch the
                // source's list.
                foreach (IncCfg incCfg in incCfgs)
                {
                    setting.incCfgs.Add(incCfg.GetClone());
                }
                setting.IpPort = this.IpPort;
                setting.LastSetTextTimeUtc = this.LastSetTextTimeUtc;
                // Messages.GetClone returns null when it fails, and that null would be stored
                // here.
                setting.messages = this.messages.GetClone();
                setting.ModeTerminal = this.ModeTerminal;
                setting.NbCharacters = this.NbCharacters;
                setting.ResetAfterSec = this.ResetAfterSec;
                setting.Rgs = this.Rgs;
                return setting;
            }
            catch
            {
                return new SettingsVMSigns();
            }
        }

        /// <summary>
        /// Element name that ToXmlNode gives this node. Callers that locate these settings in a
        /// larger document can match on it.
        /// </summary>
        public const string CFG_NODE_VMSIGNS = "SettingsVMSigns";

        private const string CFG_ATTR_MODEL = "Model";
        private const string CFG_ATTR_COMMPORT = "CommPort";
        private const string CFG_ATTR_BAUDRATE = "BaudRate";
        private const string CFG_ATTR_MODETERMINAL = "ModeTerminal";
        private const string CFG_ATTR_RGS = "Rgs";
        private const string CFG_ATTR_IDPASSWORD = "IdPassWord";
        private const string CFG_ATTR_VALIDITY_SEC = "ValiditySec";
        private const string CFG_ATTR_ADDRESS_TEXT1 = "AddressText1";
        private const string CFG_ATTR_ADDRESS_TEXT2 = "AddressText2";
        private const string CFG_ATTR_ADDRESS_TEXT3 = "AddressText3";
        private const string CFG_ATTR_DEFAULTTEXT1 = "DefaultText1";
        private const string CFG_ATTR_DEFAULTTEXT2 = "DefaultText2";
        private const string CFG_ATTR_DEFAULTTEXT3 = "DefaultText3";
        private const string CFG_ATTR_CURRENTTEXT1 = "CurrentText1";
        private const string CFG_ATTR_CURRENTTEXT2 = "CurrentText2";
        private const string CFG_ATTR_CURRENTTEXT3 = "CurrentText3";
        private const string CFG_ATTR_RESETAFTER = "ResetAfter";
        private const string CFG_NODE_ALARMS = "Alarms";
        private const string CFG_ATTR_INCTYPE = "IncType";
        private const string CFG_ATTR_IPPORT = "IpPort";
        private const string CFG_ATTR_NBCHARACTERS = "NbCharacters";
        private const string CFG_ATTR_LAST_SETTEXT_TIME = "LastSetTextTime";

        /// <summary>
        /// Defaults used by the parameterless constructor and kept by the XML constructor for any
        /// attribute it cannot read.
        /// </summary>
        public EqtModel eqtModel = EqtModel.VMSIGNS_LCR();
        public Ralvero.Core.Types.Base.ComPort ComPort = Ralvero.Core.Types.Base.ComPort.COM1();
        public Base.BaudRate BaudRate = Base.BaudRate.BR_9600();
        public bool ModeTerminal = false;
        public string Rgs = "AI1";
        public string IdPassword = "";
        public string DefaultText1 = "";
        public string DefaultText2 = "";
        public string DefaultText3 = "";
        public string CurrentText1 = "";
        public string CurrentText2 = "";
        public string CurrentText3 = "";
        public string AddressText1 = "1.1";
        public string AddressText2 = "1.2";
        public string AddressText3 = "1.3";
        /// <summary>
        /// Stored as whole seconds and read with TryParse, so a non-integer value becomes 0.
        /// </summary>
        public int ResetAfterSec = 0;
        /// <summary>
        /// Alarm text sets, at most one looked up per IncType; order decides which duplicate
        /// GetCfgFromIncType finds.
        /// </summary>
        public List<IncCfg> incCfgs = new List<IncCfg>();
        public int IpPort = 6002;
        public int NbCharacters = 15;
        /// <summary>
        /// MinValue means no time was read or set.
        /// </summary>
        public DateTime LastSetTextTimeUtc = DateTime.MinValue;
        /// <summary>
        /// Holds the message list that ToXmlNode writes as "Msg" children.
        /// </summary>
        public Messages messages = new Messages();

        /// <summary>
        /// Three alarm texts bound to one IncType. Equality with == and Equals looks at incType
        /// only, so two entries with different texts but the same type compare equal.
        /// </summary>
        public class IncCfg
        {
            public IncCfg()
            {
            }

            public IncCfg(Aid.IncType incType, string text1, string text2, string text3)
            {
                this.incType = incType;
                this.text1 = text1;
                this.text2 = text2;
                this.text3 = text3;
            }

            /// <summary>
            /// Reads the type and three texts, each on its own. A text whose read throws stays
            /// null, because these fields have no initializer.
            /// </summary>
            public IncCfg(System.Xml.XmlNode node)
            {
                try
                {
                    incType = new Aid.IncType(xml.XML_ATTR_Get(node, CFG_ATTR_INCTYPE));
                }
                catch { }

                try
                {
                    text1 = xml.XML_ATTR_Get(node, CFG_ATTR_ALARM_TEXT1);
                }
                catch { }

                try
                {
                    text2 = xml.XML_ATTR_Get(node, CFG_ATTR_ALARM_TEXT2);
                }
                catch { }

                try
                {
                    text3 = xml.XML_ATTR_Get(node, CFG_ATTR_ALARM_TEXT3);
                }
                catch { }
            }

            /// <summary>
            /// Writes an "IncCfg" element with IncType and AlarmText1 to AlarmText3. These are the
            /// same names the XmlNode constructor reads.
            /// </summary>
            public System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument xmlDoc)
            {
                System.Xml.XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_INCCFG);
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_INCTYPE, incType));
                }
                catch { }
                
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ALARM_TEXT1, text1));
                }
                catch { }
                
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ALARM_TEXT2, text2));
                }
                catch { }
                
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ALARM_TEXT3, text3));
                }
                catch { }
                
                return node;
            }

            public override string ToString()
            {
                return incType.ToString();
            }

            /// <summary>
            /// Static but not const. The parent constructor compares child names against it, and
            /// ToXmlNode uses it as the element name, so reassigning it changes both.
            /// </summary>
            public static string CFG_NODE_INCCFG = "IncCfg";

            private const string CFG_ATTR_INCTYPE = "IncType";
            private const string CFG_ATTR_ALARM_TEXT1 = "AlarmText1";
            private const string CFG_ATTR_ALARM_TEXT2 = "AlarmText2";
            private const string CFG_ATTR_ALARM_TEXT3 = "AlarmText3";

            public Ralvero.Core.Types.Aid.IncType incType;
            public string text1;
            public string text2;
            public string text3;

            /// <summary>
            /// The casts to object make the null tests use reference comparison, so the operator
            /// does not call itself. Two nulls are equal, one null is unequal, otherwise only
            /// incType decides.
            /// </summary>
            public static bool operator ==(IncCfg a, IncCfg b)
            {
                if ((object)a != null && (object)b == null)
                {
                    return false;
                }
                if ((object)a == null && (object)b != null)
                {
                    return false;
                }
                if ((object)a == null && (object)b == null)
                {
                    return true;
                }
                // Compares with IncType's == operator; the text fields are ignored.
                return a.incType == b.incType;
            }

            /// <summary>
            /// Mirror of ==: true exactly when == would be false, using the same null cases.
            /// </summary>
            public static bool operator !=(IncCfg a, IncCfg b)
            {
                if ((object)a != null && (object)b == null)
                {
                    return true;
                }
                if ((object)a == null && (object)b != null)
                {
                    return true;
                }
                if ((object)a == null && (object)b == null)
                {
                    return false;
                }
                return a.incType != b.incType;
            }

            /// <summary>
            /// Any failure counts as not equal. A null obj throws on GetType and returns false, and
            /// an obj that is not an IncCfg throws on the cast and returns false.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    // A DBNull value is treated as unequal before the cast is tried.
                    if (obj.GetType() == Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    return this.incType == ((IncCfg)obj).incType;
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
            /// Builds a new entry with the same type and texts; the strings can be shared because
            /// strings are immutable. Returns null if construction throws.
            /// </summary>
            public IncCfg GetClone()
            {
                try
                {
                    return new IncCfg(this.incType, this.text1, this.text2, this.text3);
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Wrapper around a list of Msg that XmlSerializer can write and read as a whole. In this
        /// form its public list is the serialized content.
        /// </summary>
        [Serializable]
        public class Messages
        {
            public static string CFG_NODE_MSG = "Messages";

            public Messages()
            {
            }
            /// <summary>
            /// Deserializes a whole file. Any failure (missing file, bad XML) returns an empty
            /// Messages, so callers always get an object.
            /// </summary>
            public static Messages FromXmlFile(string fileName)
            {
                try
                {
                    StreamReader stream = new StreamReader(fileName);
                    XmlSerializer serializer = new XmlSerializer(typeof(Messages));
                    Messages res = (Messages)serializer.Deserialize(stream);
                    stream.Close();
                    return res;
                }
                catch
                {
                    return new Messages();
                }
            }
            /// <summary>
            /// Null or empty text gives an empty Messages without calling the serializer, and text
            /// that fails to deserialize gives one too.
            /// </summary>
            public static Messages FromXmlStr(string xmlStr)
            {
                try
                {
                    if (xmlStr == null || xmlStr == "")
                    {
                        return new Messages();
                    }
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(Messages));
                    StringReader tr = new StringReader(xmlStr);
                    return (Messages)xmlSerializer.Deserialize(tr);
                }

                catch
                {
                    return new Messages();
                }
            }
            /// <summary>
            /// Not wrapped in try/catch, so a serializer failure reaches the caller.
            /// </summary>
            public string ToXmlString()
            {
                StringWriter sw = new StringWriter();
                XmlSerializer ser = new XmlSerializer(this.GetType());
                ser.Serialize(sw, this);
                return sw.ToString();
            }

            /// <summary>
            /// Returns true only when the whole file was written. Any exception returns false.
            /// </summary>
            public bool ToXmlFile(string fileName)
            {
                try
                {
                    TextWriter writer = new StreamWriter(fileName);
                    XmlSerializer serializer = new XmlSerializer(this.GetType());
                    serializer.Serialize(writer, this);
                    writer.Close();
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// Builds a new list of cloned messages, so edits on the copy do not reach this
            /// instance's Msg objects. Returns null if any clone step throws.
            /// </summary>
            public Messages GetClone()
            {
                try
                {
                    Messages msgs = new Messages();
                    foreach (Msg msg in this.list)
                    {
                        msgs.list.Add(msg.GetClone());
                    }
                    return msgs;
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Public so XmlSerializer includes it. It is the only data this class holds.
            /// </summary>
            public List<Msg> list = new List<Msg>();
        }

        /// <summary>
        /// One named message with a category and three text lines. Property setters raise
        /// PropertyChanged so bound views update. Equals compares the full XmlSerializer output, so
        /// all serialized properties must match.
        /// </summary>
        [Serializable]
        public class Msg : INotifyPropertyChanged
        {
            /// <summary>
            /// Used both as the DisplayName of each property and as the name passed to
            /// PropertyChanged. Changing one changes both.
            /// </summary>
            public const string PROP_Name = "Name";
            public const string PROP_Category = "Category";
            public const string PROP_Text1 = "Text1";
            public const string PROP_Text2 = "Text2";
            public const string PROP_Text3 = "Text3";

            public Msg()
            {
            }

            /// <summary>
            /// Sets the backing fields directly, so no PropertyChanged event is raised during
            /// construction.
            /// </summary>
            public Msg(string name, string category, string text1, string text2, string text3)
            {
                _name = name;
                _category = category;
                _text1 = text1;
                _text2 = text2;
                _text3 = text3;
            }

            /// <summary>
            /// Reads the five attributes written by ToXmlNode. An attribute whose read throws
            /// leaves that field at its "" initializer.
            /// </summary>
            public Msg(System.Xml.XmlNode node)
            {
                try
                {
                    _name = xml.XML_ATTR_Get(node, CFG_ATTR_NAME);
                }
                catch { }

                try
                {
                    _category = xml.XML_ATTR_Get(node, CFG_ATTR_CATEGORY);
                }
                catch { }

                try
                {
                    _text1 = xml.XML_ATTR_Get(node, CFG_ATTR_TEXT1);
                }
                catch { }

                try
                {
                    _text2 = xml.XML_ATTR_Get(node, CFG_ATTR_TEXT2);
                }
                catch { }

                try
                {
                    _text3 = xml.XML_ATTR_Get(node, CFG_ATTR_TEXT3);
                }
                catch { }
            }

            /// <summary>
            /// Writes a "Msg" element with Name, Category and Text1 to Text3. These are the names
            /// the XmlNode constructor and the parent's child loop expect.
            /// </summary>
            public System.Xml.XmlNode ToXmlNode(System.Xml.XmlDocument xmlDoc)
            {
                System.Xml.XmlNode node = xml.XML_NODE_Create(xmlDoc, CFG_NODE_MSG);
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_NAME, _name));
                }
                catch { }
                
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CATEGORY, _category));
                }
                catch { }
                
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TEXT1, _text1));
                }
                catch { }
                
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TEXT2, _text2));
                }
                catch { }
                
                try
                {
                    xml.XML_NODE_AppendAttribute(node, xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_TEXT3, _text3));
                }
                catch { }

                return node;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            private string _name = "";
            /// <summary>
            /// Each setter stores the value and then raises PropertyChanged, even when the new
            /// value equals the old one.
            /// </summary>
            [DisplayName(PROP_Name)]
            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                    NotifyPropertyChanged(PROP_Name);
                }
            }

            private string _category = "";
            [DisplayName(PROP_Category)]
            public string Category
            {
                get
                {
                    return _category;
                }
                set
                {
                    _category = value;
                    NotifyPropertyChanged(PROP_Category);
                }
            }

            private string _text1 = "";
            [DisplayName(PROP_Text1)]
            public string Text1
            {
                get
                {
                    return _text1;
                }
                set
                {
                    _text1 = value;
                    NotifyPropertyChanged(PROP_Text1);
                }
            }

            private string _text2 = "";
            [DisplayName(PROP_Text2)]
            public string Text2
            {
                get
                {
                    return _text2;
                }
                set
                {
                    _text2 = value;
                    NotifyPropertyChanged(PROP_Text2);
                }
            }

            private string _text3 = "";
            [DisplayName(PROP_Text3)]
            public string Text3
            {
                get
                {
                    return _text3;
                }
                set
                {
                    _text3 = value;
                    NotifyPropertyChanged(PROP_Text3);
                }
            }

            /// <summary>
            /// Deserializes a single Msg. Unlike Messages.FromXmlStr, empty input or a failure
            /// returns null, not an empty object.
            /// </summary>
            public static Msg FromXmlStr(string xmlSettings)
            {
                try
                {
                    if (xmlSettings == null || xmlSettings == "")
                    {
                        return null;
                    }
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(Msg));
                    StringReader tr = new StringReader(xmlSettings);
                    return (Msg)xmlSerializer.Deserialize(tr);
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Static, not const. The parent constructor matches child element names against it and
            /// ToXmlNode uses it as the element name.
            /// </summary>
            public static string CFG_NODE_MSG = "Msg";

            private const string CFG_ATTR_NAME = "Name";
            private const string CFG_ATTR_CATEGORY = "Category";
            private const string CFG_ATTR_TEXT1 = "Text1";
            private const string CFG_ATTR_TEXT2 = "Text2";
            private const string CFG_ATTR_TEXT3 = "Text3";

            /// <summary>
            /// Virtual and serialized with the runtime type, so a derived class's extra public
            /// members appear in the output and affect Equals.
            /// </summary>
            public virtual string ToXmlString()
            {
                StringWriter sw = new StringWriter();
                XmlSerializer ser = new XmlSerializer(this.GetType());
                ser.Serialize(sw, this);
                return sw.ToString();
            }

            public override string ToString()
            {
                return _name;
            }

            /// <summary>
            /// A null or DBNull argument returns false before serializing. Any other failure,
            /// including an argument that is not a Msg, is caught and returns false.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                    {
                        return false;
                    }
                    // Two messages are equal when their serialized XML strings are identical, e.g.
                    // two messages with the same Name but different Text2 are unequal.
                    return this.ToXmlString() == ((Msg)obj).ToXmlString();
                }
                catch
                {
                    return false;
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Copies nothing and raises the event on the calling thread; with no subscribers it
            /// does nothing.
            /// </summary>
            private void NotifyPropertyChanged(String name)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }

            /// <summary>
            /// Reads through the getters, which raise no events. The new Msg has no subscribers,
            /// because the constructor sets fields only. Returns null if construction throws.
            /// </summary>
            public Msg GetClone()
            {
                try
                {
                    return new Msg(this.Name, this.Category, this.Text1, this.Text2, this.Text3);
                }
                catch
                {
                    return null;
                }
            }
        }
    }
}
