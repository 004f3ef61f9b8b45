/*
 * Describes an XML server's settings: a connection address and port, the protocol version, log and
 * PTZ speed options, lists of local and allowed IP strings, on/off filters per message kind, and
 * which incident and measure types are forwarded under which names and periods. The whole object
 * round-trips through XmlSerializer to strings or files, and FromXmlStr fills empty incident and
 * measure lists with defaults after reading. The nested IncsToTransmit and MesToTransmit classes
 * translate between internal types and the names to transmit. Their entry classes raise
 * PropertyChanged, so BindingList can report item edits. Two settings objects are judged similar
 * by comparing their serialized XML.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;
using Ralvero.Core.Types.Imp.Measure;
using System.ComponentModel;

namespace Ralvero.Core.Types.Settings.Interface.XmlServerSettings
{
    /// <summary>
    /// Class XmlServerSettings.	
    /// </summary>
    /// <stereotype type="data" />
    [Serializable()]
    public class XmlServerSettings
    {
        #region [Enum]
        /// <summary>
        /// The values start at 0 and run in order, so Count evaluates to 2, the number of real
        /// protocol versions. ProtocolVersion defaults to V8_0.
        /// </summary>
        public enum EProtocolVersion
        {
            /// <summary>
            /// Version 6, 8, 9, 2, 4
            /// </summary>
            V6_4 = 0,
            /// <summary>
            /// Version 8.0
            /// </summary>
            V8_0 = 1,
            /// <summary>
            /// Count.
            /// </summary>
            Count
        }
        #endregion [Enum]
        #region [Param]
        // ==========================Settings globaux ==========================
        /// <summary>
        /// Adresse pour établir la connexion.
        /// </summary>
        public string RalveroConnection = "127.0.0.1";
        /// <summary>
        /// Port du serveur XML.
        /// </summary>
        public int Port = 44000;
        /// <summary>
        /// La version du protocole XML à utiliser par le serveur (8.0, 6.9.2.4...)
        /// </summary>
        public EProtocolVersion ProtocolVersion = EProtocolVersion.V8_0;
        /// <summary>
        /// Messages log à afficher.
        /// </summary>
        public Logs Log = new Logs();
        /// <summary>
        /// Les settings du controle PTZ.
        /// </summary>
        public Ptz PtzSettings = new Ptz();
        /// <summary>
        /// liste des adresses ip de la machine.
        /// </summary>
        public List<string> LocalIps = new List<string>();
        /// <summary>
        /// Liste des ips qui sont autorisées à communiquer avec le serveur.
        /// </summary>
        public List<string> AllowedIp = new List<string>();
        // ==========================Filtres de messages ==========================
        /// <summary>
        /// filter for device status messages.
        /// </summary>
        public bool MsgDevices = true;
        /// <summary>
        /// filter for config messages.
        /// </summary>
        public bool MsgConfig = true;
        /// <summary>
        /// filter for incidents messages.
        /// </summary>
        public bool MsgIncidents = true;
        /// <summary>
        /// filter for plate's incidents messages.
        /// </summary>
        public bool MsgPlate = false;
        /// <summary>
        /// filter for plate's top inc (with picture) messages.
        /// </summary>
        public bool MsgPlateImg = false;
        /// <summary>
        /// filter for measures messages.
        /// </summary>
        public bool MsgMeasures = true;
        /// <summary>
        /// filter for video clip status messages.
        /// </summary>
        public bool MsgVideoClips = true;
        /// <summary>
        /// filter for video stream status messages.
        /// </summary>
        public bool MsgVideoStreams = true;
        /// <summary>
        /// filter for video monitor status messages.
        /// </summary>
        public bool MsgMonitors = true;
        /// <summary>
        /// filter for Ptz status messages.
        /// </summary>
        public bool MsgPtz = true;
        /// <summary>
        /// filter for Joystick status messages.
        /// </summary>
        public bool MsgJoystick = true;
        // ==========================Incidents à transmettre ==========================
        /// <summary>
        /// liste des incidents à transmettre si le filtre MsgIncidents est sélectionné.
        /// </summary>
        public IncsToTransmit IncidentsToTransmit = new IncsToTransmit();
        // ==========================Measures à transmettre ==========================
        /// <summary>
        /// liste des measures à transmettre si le filtre MsgMeasures est sélectionné.
        /// </summary>
        public MesToTransmit MeasuresToTransmit = new MesToTransmit();
        #endregion [Param]
        #region [Cstor]
        /// <summary>
        /// Default constructor.
        /// </summary>
        public XmlServerSettings()
        {

        }

        /// <summary>
        /// Reads settings from XML text and never throws. Null or empty input, or any failure while
        /// deserializing, gives a fresh default object, so one malformed element discards every
        /// value in the text.
        /// </summary>
        public static XmlServerSettings FromXmlStr(string xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "")
                {
                    return new XmlServerSettings();
                }

                XmlServerSettings xmlServerSettings = new XmlServerSettings();
                // XmlSerializer creates the object through the public parameterless constructor,
                // so field initializers run first and any element absent from the XML keeps its
                // default. For example, text without a Port element yields Port 44000.
                XmlSerializer deserializer = new XmlSerializer(typeof(XmlServerSettings));
                StringReader stringReader = new StringReader(xmlSettings);
                xmlServerSettings = (XmlServerSettings)deserializer.Deserialize(stringReader);

                // add default si la liste est vide
                if (xmlServerSettings.IncidentsToTransmit.IncList.Count == 0)
                {
                    // The lists are filled only here. A default-constructed object, including the
                    // fallbacks returned for empty input and in the catch, keeps both lists empty.
                    // AddMtu adds USER, USER24H and the MTU incident set.
                    XmlServerSettings.IncsToTransmit.AddMtu(xmlServerSettings.IncidentsToTransmit.IncList);
                }
                if (xmlServerSettings.MeasuresToTransmit.MesList.Count == 0)
                {
                    // AddStdTd adds speed, occupancy, count and travel time, each with an empty
                    // name and all three period flags off. TransmitByPeriod therefore returns
                    // false for them until a flag is set.
                    XmlServerSettings.MesToTransmit.AddStdTd(xmlServerSettings.MeasuresToTransmit.MesList);
                }

                return xmlServerSettings;
            }
            catch
            {
                return new XmlServerSettings();
            }
        }

        /// <summary>
        /// Loads settings from a file with the same fallback to defaults on any failure, such as a
        /// missing file or malformed XML. Unlike FromXmlStr, it leaves empty incident and measure
        /// lists empty instead of filling them.
        /// </summary>
        public static XmlServerSettings FromXmlFile(string fileName)
        {
            try
            {
                StreamReader sr = new StreamReader(fileName);
                XmlSerializer deserializer = new XmlSerializer(typeof(XmlServerSettings));
                XmlServerSettings Settings = (XmlServerSettings)deserializer.Deserialize(sr);
                sr.Close();
                return Settings;
            }
            catch { return new XmlServerSettings(); }
        }
        #endregion [Cstor]
        #region [XML]
        /// <summary>
        /// Writes every public field, nested object and list entry, in list order, using the
        /// runtime type from GetType. IsSimilarTo relies on this exact text.
        /// </summary>
        public string ToXmlString()
        {
            var stringWriter = new StringWriter();
            var serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(stringWriter, this);

            return stringWriter.ToString();
        }

        /// <summary>
        /// Writes the XML to the file, creating or overwriting it, and returns true. Any exception,
        /// for example from an unwritable path, is swallowed and returns false.
        /// </summary>
        public bool ToXmlFile(string fileName)
        {
            try
            {
                TextWriter tw = new StreamWriter(fileName);
                XmlSerializer serializer = new XmlSerializer(this.GetType());
                serializer.Serialize(tw, this);
                tw.Close();
                return true;
            }
            catch { return false; }
        }
        
        /// <summary>
        /// Two settings are similar only when their full XML text is identical. A different
        /// AllowedIp order, a renamed incident or one changed period flag makes them differ. A null
        /// argument returns false.
        /// </summary>
        public bool IsSimilarTo(XmlServerSettings settings)
        {
            if (settings == null)
                return false;

            if (this.ToXmlString() == settings.ToXmlString())
                return true;

            return false;
        }
        #endregion [XML]
        #region [Sub Class]
        /// <summary>
        /// class IncsToTransmit.	
        /// </summary>
        /// <stereotype type="data" />
        [Serializable()]
        public class IncsToTransmit
        {
            /// <summary>
            /// transmet les incidents filtres.
            /// </summary>
            public bool TransmitFilteredIncidents = false;

            /// <summary>
            /// liste des incidents à transmettre si le filtre MsgIncidents est sélectionné.
            /// </summary>
            public BindingList<IncidentToTransmit> IncList = new BindingList<IncidentToTransmit>();

            /// <summary>
            /// Convert incident name to the right incident type.
            /// </summary>
            /// <param name="name">The incident name to convert.</param>
            public Aid.IncType TransmitNameToIncType(string name)
            {
                // Null or empty names map to null rather than to a type.
                if (name == null || name == "")
                    return null;

                // The first entry whose TransmitName equals the name wins; with the AddMtu
                // defaults, "StopFluid" returns STOP_F(). An entry with an empty TransmitName is
                // never matched by a non-empty name.
                foreach (IncidentToTransmit item in IncList)
                {
                    if (item.TransmitName == name)
                        return item.Type;
                }

                // An unmatched name becomes a new IncType built from the name itself. With the
                // defaults, "USER" reaches this line, because the USER entry has an empty
                // TransmitName.
                return new Aid.IncType(name);
            }

            /// <summary>
            /// Convert incident type to the right incident name to transmit.
            /// </summary>
            /// <param name="incType">The incident type to convert.</param>
            /// <returns>name</returns>
            public string IncTypeToNameTransmit(Aid.IncType incType)
            {
                // Entries are matched with IncType's == operator, and the first match decides. A
                // type with no entry yields null at the end.
                foreach (IncidentToTransmit item in IncList)
                {
                    if (item.Type == incType)
                    {
                        // An empty TransmitName falls back to the type's ToString. With the
                        // defaults, USER() is sent under its own string form, while STOP_F() is
                        // sent as "StopFluid".
                        if (item.TransmitName == null || item.TransmitName == "")
                            return item.Type.ToString();
                        return item.TransmitName;
                    }
                }

                return null;
            }

            /// <summary>
            /// Adds USER and USER24H entries with empty names unless an equal entry is already
            /// present. Contains goes through Equals, which compares Type and TransmitName
            /// together, so an existing USER entry with a custom name does not block the add.
            /// </summary>
            public static void AddCommon(BindingList<IncidentToTransmit> incList)
            {
                IncidentToTransmit incUser = new IncidentToTransmit(Aid.IncType.USER(), "");
                if (!incList.Contains(incUser))
                    incList.Add(incUser);

                IncidentToTransmit incUser24h = new IncidentToTransmit(Aid.IncType.USER24H(), "");
                if (!incList.Contains(incUser24h))
                    incList.Add(incUser24h);
            }

            /// <summary>
            /// add specific MTU incident
            /// </summary>
            /// <param name="incList"></param>
            public static void AddMtu(BindingList<IncidentToTransmit> incList)
            {
                // The common entries come first, then the MTU set in a fixed order. Each candidate
                // is checked with Contains, so calling this twice on the same list adds each
                // default entry only once.
                AddCommon(incList);

                // Only STOP_F, STOP_C and SLOWVEH carry a transmit name. The others are sent under
                // their ToString form through IncTypeToNameTransmit.
                IncidentToTransmit incStopF = new IncidentToTransmit(Aid.IncType.STOP_F(), "StopFluid");
                if (!incList.Contains(incStopF))
                    incList.Add(incStopF);

                IncidentToTransmit incStopC = new IncidentToTransmit(Aid.IncType.STOP_C(), "StopCongested");
                if (!incList.Contains(incStopC))
                    incList.Add(incStopC);

                IncidentToTransmit incSlowVeh = new IncidentToTransmit(Aid.IncType.SLOWVEH(), "SlowVehicle");
                if (!incList.Contains(incSlowVeh))
                    incList.Add(incSlowVeh);

                IncidentToTransmit incPedestrian = new IncidentToTransmit(Aid.IncType.PEDESTRIAN(), "");
                if (!incList.Contains(incPedestrian))
                    incList.Add(incPedestrian);

                IncidentToTransmit incWrongWay = new IncidentToTransmit(Aid.IncType.WRONGWAY(), "");
                if (!incList.Contains(incWrongWay))
                    incList.Add(incWrongWay);

                IncidentToTransmit incVisib = new IncidentToTransmit(Aid.IncType.VISIBILITY(), "");
                if (!incList.Contains(incVisib))
                    incList.Add(incVisib);

                IncidentToTransmit incDebris = new IncidentToTransmit(Aid.IncType.DEBRIS(), "");
                if (!incList.Contains(incDebris))
                    incList.Add(incDebris);

                IncidentToTransmit incSlowDown = new IncidentToTransmit(Aid.IncType.SLOWDOWN(), "");
                if (!incList.Contains(incSlowDown))
                    incList.Add(incSlowDown);
            }

            /// <summary>
            /// add specific MRO incident
            /// </summary>
            /// <param name="incList"></param>
            public static void AddMro(BindingList<IncidentToTransmit> incList)
            {
                // Adds the same entries as AddMtu, except VISIBILITY, which this set leaves out.
                AddCommon(incList);

                IncidentToTransmit incStopF = new IncidentToTransmit(Aid.IncType.STOP_F(), "StopFluid");
                if (!incList.Contains(incStopF))
                    incList.Add(incStopF);

                IncidentToTransmit incStopC = new IncidentToTransmit(Aid.IncType.STOP_C(), "StopCongested");
                if (!incList.Contains(incStopC))
                    incList.Add(incStopC);

                IncidentToTransmit incSlowVeh = new IncidentToTransmit(Aid.IncType.SLOWVEH(), "SlowVehicle");
                if (!incList.Contains(incSlowVeh))
                    incList.Add(incSlowVeh);

                IncidentToTransmit incPedestrian = new IncidentToTransmit(Aid.IncType.PEDESTRIAN(), "");
                if (!incList.Contains(incPedestrian))
                    incList.Add(incPedestrian);

                IncidentToTransmit incWrongWay = new IncidentToTransmit(Aid.IncType.WRONGWAY(), "");
                if (!incList.Contains(incWrongWay))
                    incList.Add(incWrongWay);

                IncidentToTransmit incDebris = new IncidentToTransmit(Aid.IncType.DEBRIS(), "");
                if (!incList.Contains(incDebris))
                    incList.Add(incDebris);

                IncidentToTransmit incSlowDown = new IncidentToTransmit(Aid.IncType.SLOWDOWN(), "");
                if (!incList.Contains(incSlowDown))
                    incList.Add(incSlowDown);
            }

            /// <summary>
            /// Adds the common entries plus STOP_VISIO. STOP_VISIO has an empty name, so it is sent
            /// under its ToString form.
            /// </summary>
            public static void AddVp(BindingList<IncidentToTransmit> incList)
            {
                AddCommon(incList);

                IncidentToTransmit incStopVisio = new IncidentToTransmit(Aid.IncType.STOP_VISIO(), "");
                if (!incList.Contains(incStopVisio))
                    incList.Add(incStopVisio);
            }

            /// <summary>
            /// Adds the common entries plus MOVEMENT, again with an empty name.
            /// </summary>
            public static void AddOther(BindingList<IncidentToTransmit> incList)
            {
                AddCommon(incList);
                IncidentToTransmit incMovement = new IncidentToTransmit(Aid.IncType.MOVEMENT(), "");
                if (!incList.Contains(incMovement))
                    incList.Add(incMovement);
            }

            /// <summary>
            /// class IncidentToTransmit.	
            /// </summary>
            /// <stereotype type="data" />
            [Serializable()]
            public class IncidentToTransmit : System.ComponentModel.INotifyPropertyChanged
            {
                #region [Param]
                /// <summary>
                /// Each PROP_ constant equals its property's name. That string is passed to
                /// PropertyChanged, so a binding that listens for the property is notified.
                /// </summary>
                public const string PROP_Type = "Type";
                /// <summary>
                /// ALL() is the type kept by a parameterless construction, including one made by
                /// XmlSerializer, when no Type element is read.
                /// </summary>
                private Aid.IncType _type = Aid.IncType.ALL();
                public Aid.IncType Type
                {
                    get { return _type; }
                    set
                    {
                        // The setter raises PropertyChanged on every assignment, even when the
                        // value is unchanged.
                        _type = value;
                        NotifyPropertyChanged(PROP_Type);
                    }
                }

                public const string PROP_TransmitName = "TransmitName";
                private string _transmitName = "";
                public string TransmitName
                {
                    get { return _transmitName; }
                    set
                    {
                        _transmitName = value;
                        NotifyPropertyChanged(PROP_TransmitName);
                    }
                }
                #endregion [Param]
                #region [Cstor]
                /// <summary>
                /// Default constructor.
                /// </summary>
                public IncidentToTransmit()
                {
                }

                /// <summary>
                /// Values go through the property setters. No handler can be attached during
                /// construction, so the notifications find PropertyChanged null and raise nothing.
                /// </summary>
                public IncidentToTransmit(Aid.IncType Type, string TransmitName)
                {
                    this.Type = Type;
                    this.TransmitName = TransmitName;
                }
                #endregion [Cstor]
                #region [Operator]

                /// <summary>
                /// Equality by value on Type and TransmitName. The null cases are settled first
                /// through object casts, so this operator never calls itself.
                /// </summary>
                public static bool operator ==(IncidentToTransmit a, IncidentToTransmit b)
                {
                    // If both are null, or both are same instance, return true.
                    if (((object)a != null) && ((object)b == null))
                        return false;
                    if (((object)a == null) && ((object)b != null))
                        return false;
                    if (((object)a == null) && ((object)b == null))
                        return true;

                    // Type is compared with IncType's own == operator, so whether two separately
                    // created types match depends on that operator.
                    return (a.Type == b.Type && a.TransmitName == b.TransmitName);
                }

                /// <summary>
                /// Mirrors == case by case with each result inverted, relying on IncType's != for
                /// the type part.
                /// </summary>
                public static bool operator !=(IncidentToTransmit a, IncidentToTransmit b)
                {
                    // If both are null, or both are same instance, return true.
                    if (((object)a != null) && ((object)b == null))
                        return true;
                    if (((object)a == null) && ((object)b != null))
                        return true;
                    if (((object)a == null) && ((object)b == null))
                        return false;

                    return (a.Type != b.Type || a.TransmitName != b.TransmitName);
                }

                /// <summary>
                /// Compares the same two values as ==. A null obj throws on GetType and a non-entry
                /// object throws on the cast; both land in the catch and return false, and DBNull
                /// returns false explicitly. BindingList.Contains goes through this method.
                /// </summary>
                public override bool Equals(object obj)
                {
                    try
                    {
                        if (obj.GetType() == System.Type.GetType("System.DBNull"))
                            return false;

                        return (Type == ((IncidentToTransmit)obj).Type && 
                            TransmitName == ((IncidentToTransmit)obj).TransmitName);
                    }
                    catch { return false; }
                }

                public override int GetHashCode()
                {
                    return base.GetHashCode();
                }
                #endregion [Operator]
                /// <summary>
                /// BindingList subscribes to this event on items that implement
                /// INotifyPropertyChanged. It turns each notification into an ItemChanged event for
                /// IncList.
                /// </summary>
                public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

                /// <summary>
                /// Checks for a handler before raising, so setting a property on an unobserved
                /// entry only stores the value.
                /// </summary>
                private void NotifyPropertyChanged(String name)
                {
                    if (PropertyChanged != null)
                        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
                }
            }
        }
        /// <summary>
        /// class MesToTransmit.	
        /// </summary>
        /// <stereotype type="data" />
        [Serializable()]
        public class MesToTransmit
        {
            // temps en sec pour les périodes de transmit
            public int Period1Sec = 60;
            /// <summary>
            /// TransmitByPeriod compares these lengths with the caller's period by exact equality
            /// in seconds. For example, with the defaults, a call with 300 matches Period2Sec.
            /// </summary>
            public int Period2Sec = 300;
            public int Period3Sec = 3600;

            /// <summary>
            /// liste des Measures à transmettre si le filtre MsgMeasures est sélectionné.
            /// </summary>
            public BindingList<MeasureToTransmit> MesList = new BindingList<MeasureToTransmit>();

            /// <summary>
            /// Convert Measures name to the right Measures type.
            /// </summary>
            /// <param name="name">The Measures name to convert.</param>
            public CT_MeasureType TransmitNameToMesType(string name)
            {
                // Null or empty names return null. Otherwise the first entry whose TransmitName
                // matches supplies the type, and an unmatched name builds a new CT_MeasureType
                // from the name.
                if (name == null || name == "")
                    return null;

                foreach (MeasureToTransmit item in MesList)
                {
                    if (item.TransmitName == name)
                        return item.Type;
                }

                return new CT_MeasureType(name);
            }

            /// <summary>
            /// Convert Measures type to the right Measures name to transmit.
            /// </summary>
            /// <param name="mesType">The Measures type to convert.</param>
            /// <returns>name</returns>
            public string MesTypeToNameTransmit(CT_MeasureType mesType)
            {
                // The first entry whose Type compares equal decides. An empty TransmitName falls
                // back to the type's ToString, and a type without an entry yields null. With the
                // AddStdTd defaults every name is empty, so each measure goes out under its
                // ToString form.
                foreach (MeasureToTransmit item in MesList)
                {
                    if (item.Type == mesType)
                    {
                        if (item.TransmitName == null || item.TransmitName == "")
                            return item.Type.ToString();
                        return item.TransmitName;
                    }
                }

                return null;
            }

            /// <param name="periodSec">periode en sec</param>
            /// <param name="type">type de measure</param>
            public bool TransmitByPeriod(int periodSec, CT_MeasureType type)
            {
                // Only the first entry with the given type is consulted. The result is true when
                // one of its enabled flags belongs to a period whose length equals periodSec.
                // Example with the defaults 60/300/3600: an entry with only TransmitPeriod2 set
                // returns true for 300 and false for 60 or 3600.
                foreach (MeasureToTransmit item in MesList)
                {
                    if (item.Type == type)
                    {
                        if (item.TransmitPeriod1 && this.Period1Sec == periodSec)
                            return true;

                        if (item.TransmitPeriod2 && this.Period2Sec == periodSec)
                            return true;

                        if (item.TransmitPeriod3 && this.Period3Sec == periodSec)
                            return true;

                        // A matched entry ends the search even when none of its flags fit, so a
                        // later entry of the same type is not consulted.
                        return false;
                    }
                }
                // A type with no entry in MesList gives false for every period.
                return false;
            }

            /// <summary>
            /// Adds speed, occupancy, count and travel time, each unnamed and with all period flags
            /// off. Contains compares type, name and all three flags, so an existing speed entry
            /// with a period enabled does not block a second speed entry.
            /// </summary>
            public static void AddStdTd(BindingList<MeasureToTransmit> mesList)
            {
                MeasureToTransmit MesSpeed = new MeasureToTransmit(CT_MeasureType.CT_MeasureTypeSpeed(), "");
                if (!mesList.Contains(MesSpeed))
                    mesList.Add(MesSpeed);

                MeasureToTransmit MesOcc = new MeasureToTransmit(CT_MeasureType.CT_MeasureTypeOccupancy(), "");
                if (!mesList.Contains(MesOcc))
                    mesList.Add(MesOcc);

                MeasureToTransmit MesCount = new MeasureToTransmit(CT_MeasureType.CT_MeasureTypeCount(), "");
                if (!mesList.Contains(MesCount))
                    mesList.Add(MesCount);

                MeasureToTransmit MesTravelTime = new MeasureToTransmit(CT_MeasureType.CT_MeasureTypeTravelTime(), "");
                if (!mesList.Contains(MesTravelTime))
                    mesList.Add(MesTravelTime);
            }

            /// <summary>
            /// Same as AddStdTd, but the single count is replaced by CountC1, CountC2 and CountC3,
            /// giving six entries on an empty list.
            /// </summary>
            public static void AddAdvTd(BindingList<MeasureToTransmit> mesList)
            {
                MeasureToTransmit MesSpeed = new MeasureToTransmit(CT_MeasureType.CT_MeasureTypeSpeed(), "");
                if (!mesList.Contains(MesSpeed))
                    mesList.Add(MesSpeed);

                MeasureToTransmit MesOcc = new MeasureToTransmit(CT_MeasureType.CT_MeasureTypeOccupancy(), "");
                if (!mesList.Contains(MesOcc))
                    mesList.Add(MesOcc);

                MeasureToTransmit MesCountC1 = new MeasureToTransmit(CT_MeasureType.CT_MeasureTypeCountC1(), "");
                if (!mesList.Contains(MesCountC1))
                    mesList.Add(MesCountC1);

                MeasureToTransmit MesCountC2 = new MeasureToTransmit(CT_MeasureType.CT_MeasureTypeCountC2(), "");
                if (!mesList.Contains(MesCountC2))
                    mesList.Add(MesCountC2);
                
                MeasureToTransmit MesCountC3 = new MeasureToTransmit(CT_MeasureType.CT_MeasureTypeCountC3(), "");
                if (!mesList.Contains(MesCountC3))
                    mesList.Add(MesCountC3);

                MeasureToTransmit MesTravelTime = new MeasureToTransmit(CT_MeasureType.CT_MeasureTypeTravelTime(), "");
                if (!mesList.Contains(MesTravelTime))
                    mesList.Add(MesTravelTime);
            }

            /// <summary>
            /// class MeasureToTransmit.	
            /// </summary>
            /// <stereotype type="data" />
            [Serializable()]
            public class MeasureToTransmit : System.ComponentModel.INotifyPropertyChanged
            {
                #region [Param]
                public const string PROP_Type = "Type";
                /// <summary>
                /// SpeedM() is the type kept by a parameterless construction, including
                /// XmlSerializer's, when no Type element is read.
                /// </summary>
                private CT_MeasureType _type = CT_MeasureType.CT_MeasureTypeSpeedM();
                public CT_MeasureType Type
                {
                    get { return _type; }
                    set
                    {
                        _type = value;
                        NotifyPropertyChanged(PROP_Type);
                    }
                }

                public const string PROP_TransmitName = "TransmitName";
                private string _transmitName = "";
                public string TransmitName
                {
                    get { return _transmitName; }
                    set
                    {
                        _transmitName = value;
                        NotifyPropertyChanged(PROP_TransmitName);
                    }
                }

                /// <summary>
                /// The three flags pair with Period1Sec, Period2Sec and Period3Sec of the owning
                /// MesToTransmit. The entry itself stores no durations.
                /// </summary>
                public const string PROP_TransmitPeriod1 = "TransmitPeriod1";
                private bool _transmitPeriod1 = false;
                public bool TransmitPeriod1
                {
                    get { return _transmitPeriod1; }
                    set
                    {
                        _transmitPeriod1 = value;
                        NotifyPropertyChanged(PROP_TransmitPeriod1);
                    }
                }

                public const string PROP_TransmitPeriod2 = "TransmitPeriod2";
                private bool _transmitPeriod2 = false;
                public bool TransmitPeriod2
                {
                    get { return _transmitPeriod2; }
                    set
                    {
                        _transmitPeriod2 = value;
                        NotifyPropertyChanged(PROP_TransmitPeriod2);
                    }
                }

                public const string PROP_TransmitPeriod3 = "TransmitPeriod3";
                private bool _transmitPeriod3 = false;
                public bool TransmitPeriod3
                {
                    get { return _transmitPeriod3; }
                    set
                    {
                        _transmitPeriod3 = value;
                        NotifyPropertyChanged(PROP_TransmitPeriod3);
                    }
                }
                #endregion [Param]
                #region [Cstor]
                /// <summary>
                /// Default constructor.
                /// </summary>
                public MeasureToTransmit()
                {
                }

                /// <summary>
                /// The period flags keep their false defaults. As in the other entry class, no
                /// handler is attached yet, so the setters raise nothing here.
                /// </summary>
                public MeasureToTransmit(CT_MeasureType Type, string TransmitName)
                {
                    this.Type = Type;
                    this.TransmitName = TransmitName;
                }
                #endregion [Cstor]
                #region [Operator]

                /// <summary>
                /// Equal only when type, name and all three period flags match. The null cases are
                /// settled first through object casts.
                /// </summary>
                public static bool operator ==(MeasureToTransmit a, MeasureToTransmit b)
                {
                    // If both are null, or both are same instance, return true.
                    if (((object)a != null) && ((object)b == null))
                        return false;
                    if (((object)a == null) && ((object)b != null))
                        return false;
                    if (((object)a == null) && ((object)b == null))
                        return true;

                    return (a.Type == b.Type && a.TransmitName == b.TransmitName && a.TransmitPeriod1 == b.TransmitPeriod1 && a.TransmitPeriod2 == b.TransmitPeriod2 && a.TransmitPeriod3 == b.TransmitPeriod3);
                }

                /// <summary>
                /// Mirrors == case by case with each result inverted, relying on CT_MeasureType's
                /// != for the type part.
                /// </summary>
                public static bool operator !=(MeasureToTransmit a, MeasureToTransmit b)
                {
                    // If both are null, or both are same instance, return true.
                    if (((object)a != null) && ((object)b == null))
                        return true;
                    if (((object)a == null) && ((object)b != null))
                        return true;
                    if (((object)a == null) && ((object)b == null))
                        return false;

                    return (a.Type != b.Type || a.TransmitName != b.TransmitName || a.TransmitPeriod1 != b.TransmitPeriod1 || a.TransmitPeriod2 != b.TransmitPeriod2 || a.TransmitPeriod3 != b.TransmitPeriod3);
                }

                /// <summary>
                /// Compares the same five values as ==. Null, DBNull and any object that is not a
                /// MeasureToTransmit all give false; null and non-entry objects reach false through
                /// the caught exception.
                /// </summary>
                public override bool Equals(object obj)
                {
                    try
                    {
                        if (obj.GetType() == System.Type.GetType("System.DBNull"))
                            return false;

                        return (Type == ((MeasureToTransmit)obj).Type && TransmitName == ((MeasureToTransmit)obj).TransmitName && TransmitPeriod1 == ((MeasureToTransmit)obj).TransmitPeriod1 && TransmitPeriod2 == ((MeasureToTransmit)obj).TransmitPeriod2 && TransmitPeriod3 == ((MeasureToTransmit)obj).TransmitPeriod3);
                    }
                    catch { return false; }
                }

                public override int GetHashCode()
                {
                    return base.GetHashCode();
                }
                #endregion [Operator]
                /// <summary>
                /// BindingList subscribes to this event on items that implement
                /// INotifyPropertyChanged. It turns each notification into an ItemChanged event for
                /// MesList.
                /// </summary>
                public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

                private void NotifyPropertyChanged(String name)
                {
                    if (PropertyChanged != null)
                        PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
                }
            }
        }
        /// <summary>
        /// class Logs.	
        /// </summary>
        /// <stereotype type="data" />
        [Serializable()]
        public class Logs
        {
            /// <summary>
            /// affiche les messages sortant.
            /// </summary>
            public bool LogXmlSendToAll = false;
            /// <summary>
            /// affiche les messages lifesign sortant.
            /// </summary>
            public bool LogXmlLifeSign = false;
            /// <summary>
            /// affiche les messages entrant.
            /// </summary>
            public bool LogXmlReceived = true;
            /// <summary>
            /// affiche les messages sortant.
            /// </summary>
            public bool LogXmlSendToClient = true;

            /// <summary>
            /// class Logs.
            /// </summary>            
            public Logs()
            {

            }
        }
        /// <summary>
        /// Classe Ptz.
        /// </summary>
        [Serializable()]
        public class Ptz
        {
            /// <summary>
            /// vitesse de pan et tilt.
            /// </summary>
            public int PanTiltSpeed = 50;
            /// <summary>
            /// vitesse du zoom.
            /// </summary>
            public int ZoomSpeed = 50;

            /// <summary>
            /// class Ptz.
            /// </summary>            
            public Ptz()
            {

            }
        }
        #endregion [Sub Class]    
    }
}
