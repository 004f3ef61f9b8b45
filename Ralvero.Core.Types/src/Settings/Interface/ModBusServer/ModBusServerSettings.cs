/*
 * Holds the settings of a Modbus server: TCP port, Id, coil and register base addresses, a list of
 * registers each tying a camera id to a register kind, and a list of coils each carrying camera
 * ids and commands triggered by an edge or level action. The settings are loaded from and saved to
 * XML with XmlSerializer, as a string or a file, and two settings objects are equal when their XML
 * text is equal. The nested wrappers RegisterType, ActionType and CommandType turn an enum value
 * into a comparable object and list their choices through GetCollection. Setters on Register,
 * CCameraId and CCommand raise PropertyChanged, and the item lists are BindingLists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Ralvero.Core.Types.Settings.Interface;
using System.ComponentModel;
using static Ralvero.Core.Types.CT_Commands;

namespace Ralvero.Core.Types.Settings.Interface.ModBusServer
{
    /// <summary>
    /// Root type for XmlSerializer: its public fields and read-write properties, including the
    /// nested lists, make up the XML that loading, saving and equality all rely on.
    /// </summary>
    [Serializable]
    public class ModBusServerSettings
    {
        #region Class Register
        /// <summary>
        /// One register entry, pairing a camera id with the kind of data the register holds.
        /// </summary>
        [Serializable]
        public class Register
        {
            #region INotifyPropertyChanged Members
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Raises the event synchronously on the caller's thread, and does nothing when no
            /// handler is attached.
            /// </summary>
            private void NotifyPropertyChanged(string name)
            { // Deprecated, must be synchonise using Invoke...
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
            #endregion        
            /// <summary>
            /// Count is a loop bound, not a real kind, so GetCollection never returns it.
            /// </summary>
            public enum ERegType
            {
                Nothing,
                Trafic,
                Technical,
                Count
            }
            /// <summary>
            /// Wraps an ERegType in an object that compares by value, so a selection can be matched
            /// against the list GetCollection builds.
            /// </summary>
            [Serializable]
            public class RegisterType
            {
                public const string PROP_RType = "RType";
                private ERegType _rType;
                /// <summary>
                /// Each call builds a new instance, so compare results with == or Equals, never by
                /// reference.
                /// </summary>
                static public RegisterType Nothing() { return new RegisterType(ERegType.Nothing); }
                static public RegisterType Trafic() { return new RegisterType(ERegType.Trafic); }
                static public RegisterType Technical() { return new RegisterType(ERegType.Technical); }

                /// <summary>
                /// Yields one wrapper per member, from Nothing up to but not including Count, in
                /// enum order: Nothing, Trafic, Technical.
                /// </summary>
                static public List<RegisterType> GetCollection()
                {
                    List<RegisterType> list = new List<RegisterType>();
                    // The loop assumes the members run contiguously from Nothing to Count; a
                    // member placed after Count would be left out.
                    for (ERegType type = ERegType.Nothing; type < ERegType.Count; type++)
                        list.Add(new RegisterType(type));
                    return list;
                }
                public ERegType RType { get { return _rType; } set { _rType = value; } }

                public RegisterType(ERegType aType) { _rType = aType; }
                /// <summary>
                /// Returns the member name, for example "Technical", as the text shown for the
                /// wrapper.
                /// </summary>
                public override string ToString() { return _rType.ToString(); }
                #region Overrides of operators
                /// <summary>
                /// Two nulls are equal, exactly one null is unequal, and otherwise the wrapped enum
                /// values decide.
                /// </summary>
                static public bool operator ==(RegisterType a, RegisterType b)
                {
                    // Both cast to object to prevent the StackOverflow-Exception: a null check would call == operator leading to recursion...
                    if ((object)a != null && (object)b == null)
                        return false;
                    if ((object)a == null && (object)b != null)
                        return false;
                    if ((object)a == null && (object)b == null)
                        return true;
                    // For example, Trafic() == new RegisterType(ERegType.Trafic) is true although
                    // they are two distinct objects.
                    return a._rType == b._rType;
                }
                static public bool operator !=(RegisterType a, RegisterType b)
                {
                    // Both cast to object to prevent the StackOverflow-Exception: a null check would call == operator leading to recursion...
                    if ((object)a != null && (object)b == null)
                        return true;
                    if ((object)a == null && (object)b != null)
                        return true;
                    if ((object)a == null && (object)b == null)
                        return false;
                    return !(a._rType == b._rType);
                }
                /// <summary>
                /// Null and DBNull compare unequal; any other type makes the cast throw
                /// InvalidCastException, which the catch turns into false.
                /// </summary>
                public override bool Equals(object obj)
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                        return false;
                    try
                    {
                        return _rType == ((RegisterType)obj)._rType;
                    }
                    catch { return false; }
                }
                public override int GetHashCode()
                {
                    return base.GetHashCode();
                }
                #endregion
            }

            #region Class Attributes
            public const string PROP_CameraId = "CameraId";
            private Int32 _cameraId;
            /// <summary>
            /// The value "RegType" matches the property name RegType, and that is the name
            /// listeners receive, even though the constant is named PROP_RegisterType.
            /// </summary>
            public const string PROP_RegisterType = "RegType";
            private ERegType _regType;
            #endregion  

            #region Class Properties
            public Int32 CameraId
            {
                // Notifies on every assignment, even when the value does not change.
                set { _cameraId = value; NotifyPropertyChanged(Register.PROP_CameraId); }
                get { return _cameraId; }
            }
            public ERegType RegType
            {
                set { _regType = value; NotifyPropertyChanged(Register.PROP_RegisterType); }
                get { return _regType; }
            }
            #endregion
        }
        #endregion
        #region Class Coil
        /// <summary>
        /// One coil: the cameras to act on and the commands to run when the coil's action occurs.
        /// </summary>
        [Serializable]
        public class Coil
        {
            #region INotifyPropertyChanged Members
            public event PropertyChangedEventHandler PropertyChanged;
            private void NotifyPropertyChanged(string name)
            { // Deprecated, must be synchonise using Invoke...
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
            #endregion
            /// <summary>
            /// Wraps the trigger condition of a coil: falling edge, rising edge, high level or low
            /// level, with Count only as the loop bound.
            /// </summary>
            [Serializable]
            public class ActionType
            {
                public enum EActionType
                {
                    FallingEdge,
                    RisingEdge,
                    LevelHight,
                    LevelLow,
                    Count
                }
                public const string PROP_AType = "AType";
                /// <summary>
                /// The RisingEdge initializer is always overwritten, because the only constructor
                /// assigns the field.
                /// </summary>
                private EActionType _aType = EActionType.RisingEdge;
                static public ActionType RisingEdge() { return new ActionType(EActionType.RisingEdge); }
                static public List<ActionType> GetCollection()
                {
                    List<ActionType> list = new List<ActionType>();
                    // Inside the loop the local named ActionType is the enum counter, while new
                    // ActionType(...) still names this class; the list gets the four triggers in
                    // enum order.
                    for (EActionType ActionType = EActionType.FallingEdge; ActionType < EActionType.Count; ActionType++)
                        list.Add(new ActionType(ActionType));
                    return list;
                }
                public EActionType AType { get { return _aType; } set { _aType = value; } }

                public ActionType(EActionType actionType) { _aType = actionType; }
                public override string ToString() { return _aType.ToString(); }
                #region Overrides of operators
                static public bool operator ==(ActionType a, ActionType b)
                {
                    // Both cast to object to prevent the StackOverflow-Exception: a null check would call == operator leading to recursion...
                    if ((object)a != null && (object)b == null)
                        return false;
                    if ((object)a == null && (object)b != null)
                        return false;
                    if ((object)a == null && (object)b == null)
                        return true;
                    return a._aType == b._aType;
                }
                static public bool operator !=(ActionType a, ActionType b)
                {
                    // Both cast to object to prevent the StackOverflow-Exception: a null check would call == operator leading to recursion...
                    if ((object)a != null && (object)b == null)
                        return true;
                    if ((object)a == null && (object)b != null)
                        return true;
                    if ((object)a == null && (object)b == null)
                        return false;
                    return !(a._aType == b._aType);
                }
                public override bool Equals(object obj)
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                        return false;
                    try
                    {
                        return _aType == ((ActionType)obj)._aType;
                    }
                    catch { return false; }
                }
                public override int GetHashCode()
                {
                    return base.GetHashCode();
                }
                #endregion
            }

            [Serializable]
            public class CommandType
            {
                public const String PROP_CommandType = "CmdType";
                /// <summary>
                /// InhibitCamera is only the initializer; the constructor always replaces it.
                /// </summary>
                private CT_Command_Base.CommandType.ECommandType _cmdType = CT_Command_Base.CommandType.ECommandType.InhibitCamera;
                /// <summary>
                /// The choices are only these five, written out by hand, so a command added to
                /// ECommandType shows up here only once it is added to this list.
                /// </summary>
                static public List<CommandType> GetCollection()
                {
                    return new List<CommandType>
                    {
                        new CommandType(CT_Command_Base.CommandType.ECommandType.ReInitIP),

                        new CommandType(CT_Command_Base.CommandType.ECommandType.StartIncRecord),
                        new CommandType(CT_Command_Base.CommandType.ECommandType.StopIncRecord),
                        new CommandType(CT_Command_Base.CommandType.ECommandType.InhibitCamera),
                        new CommandType(CT_Command_Base.CommandType.ECommandType.UnInhibitCamera)
                    };
                }
                public CT_Command_Base.CommandType.ECommandType CmdType { get { return _cmdType; } set { _cmdType = value; } }

                public CommandType(CT_Command_Base.CommandType.ECommandType commandType) { _cmdType = commandType; }
                public override String ToString() { return _cmdType.ToString(); }
                #region Overrides of operators
                /// <summary>
                /// Same null rules as RegisterType's ==: two nulls equal, one null unequal,
                /// otherwise the wrapped command values are compared.
                /// </summary>
                static public bool operator ==(CommandType a, CommandType b)
                {
                    // Both cast to object to prevent the StackOverflow-Exception: a null check would call == operator leading to recursion...
                    if ((object)a != null && (object)b == null)
                        return false;
                    if ((object)a == null && (object)b != null)
                        return false;
                    if ((object)a == null && (object)b == null)
                        return true;
                    return a._cmdType == b._cmdType;
                }
                static public bool operator !=(CommandType a, CommandType b)
                {
                    // Both cast to object to prevent the StackOverflow-Exception: a null check would call == operator leading to recursion...
                    if ((object)a != null && (object)b == null)
                        return true;
                    if ((object)a == null && (object)b != null)
                        return true;
                    if ((object)a == null && (object)b == null)
                        return false;
                    return !(a._cmdType == b._cmdType);
                }
                public override bool Equals(object obj)
                {
                    if (obj == null || obj.GetType() == Type.GetType("System.DBNull"))
                        return false;
                    try
                    {
                        return _cmdType == ((CommandType)obj)._cmdType;
                    }
                    catch { return false; }
                }
                public override int GetHashCode()
                {
                    return base.GetHashCode();
                }
                #endregion
            }

            /// <summary>
            /// Wraps a single camera id as an object with change notification, held in
            /// Coil.CameraIds.
            /// </summary>
            [Serializable]
            public class CCameraId
            {
                public const String PROP_CameraId = "CameraId";
                private Int32 _cameraId;
                public Int32 CameraId { get { return _cameraId; } set { _cameraId = value; NotifyPropertyChanged(PROP_CameraId); } }

                #region INotifyPropertyChanged Members
                public event PropertyChangedEventHandler PropertyChanged;
                private void NotifyPropertyChanged(String name)
                { // Deprecated, must be synchonise using Invoke...
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
                #endregion
            }
            /// <summary>
            /// One command run on a coil action: which trigger starts it, which command, an IncType
            /// and a recording duration. It stores the raw enums, not the ActionType or CommandType
            /// wrappers.
            /// </summary>
            [Serializable]
            public class CCommand
            {
                #region Class Attributes
                public const String PROP_Action = "Action";
                public const String PROP_Command = "Command";
                public const String PROP_EIncType = "IncType";
                public const String PROP_RecDurationSec = "RecDurationSec";

                /// <summary>
                /// Defaults for a new row: RisingEdge, InhibitCamera, User and 60 seconds.
                /// </summary>
                private ActionType.EActionType _actionType = ActionType.EActionType.RisingEdge;
                private CT_Command_Base.CommandType.ECommandType _command = CT_Command_Base.CommandType.ECommandType.InhibitCamera;
                private Aid.IncType.INCTYPE _eIncType = Aid.IncType.INCTYPE.User;
                private int _recDurationSec = 60;
                #endregion
                #region INotifyPropertyChanged Members
                public event PropertyChangedEventHandler PropertyChanged;
                private void NotifyPropertyChanged(string name)
                { // Deprecated, must be synchonise using Invoke...
                    if (PropertyChanged != null)
                        PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
                #endregion
                public ActionType.EActionType Action { get { return _actionType; } set { _actionType = value; NotifyPropertyChanged(PROP_Action); } }
                public CT_Command_Base.CommandType.ECommandType Command { get { return _command; } set { _command = value; NotifyPropertyChanged(PROP_Command); } }
                public Aid.IncType.INCTYPE IncType { get { return _eIncType; } set { _eIncType = value; NotifyPropertyChanged(PROP_EIncType); } }
                /// <summary>
                /// Durée de l'enregistrement en seconde
                /// </summary>
                public int RecDurationSec { get { return _recDurationSec; } set { _recDurationSec = value; NotifyPropertyChanged(PROP_RecDurationSec); } }


            }
            #region Class properties
            /// <summary>
            /// Liste des id caméra pour les quelles agir à réception de l'action sur la bobine (voiture en Tour / voiture hors de Tour)
            /// </summary>
            public BindingList<CCameraId> CameraIds = new BindingList<CCameraId>();
            /// <summary>
            /// Liste des commandes à effectuer à réception de l'action sur la bobine (voiture en Tour / voiture hors de Tour)
            /// </summary>
            public BindingList<CCommand> Commands = new BindingList<CCommand>();
            #endregion
            #region Class read only properties
            /// <summary>
            /// Builds a new list on every read, so adding to or removing from it leaves CameraIds
            /// unchanged.
            /// </summary>
            public List<Int32> CameraIdList
            {
                get
                {
                    List<Int32> list = new List<Int32>();
                    foreach (CCameraId cCamID in CameraIds)
                        list.Add(cCamID.CameraId);
                    return list;
                }
            }
            /// <summary>
            /// Etat de la variable bobine pour représentation dans le datagridview
            /// </summary>
            public const string PROP_CoilInputActions = "CoilInputActions";
            /// <summary>
            /// Example: cameras 3 and 5 plus one InhibitCamera command on RisingEdge give
            /// "CameraIds=3,5 Commands=InhibitCamera[RisingEdge]"; empty lists give "". As a
            /// get-only string it is left out of the XML by XmlSerializer.
            /// </summary>
            public string CoilInputActions
            {
                get
                {
                    string CommandsString = "";
                    // Cameraes
                    for (Int32 i = 0; i < CameraIds.Count; i++)
                    {
                        // The first item gets the label and each later one a comma, so no comma
                        // trails or leads.
                        if (i > 0)
                            CommandsString += ",";
                        else
                            CommandsString += "CameraIds=";
                        CommandsString += CameraIds[i].CameraId;
                    }
                    // At this point only the camera part has been written, so the space goes in
                    // only when cameras exist; with no cameras the text starts straight with
                    // "Commands=".
                    if (CommandsString != "")
                        CommandsString += " ";
                    // Commands
                    for (Int32 i = 0; i < Commands.Count; i++)
                    {
                        if (i > 0)
                            CommandsString += ",";
                        else
                            CommandsString += "Commands=";
                        // Each command appears as its command name followed by its trigger in
                        // brackets, for example StopIncRecord[FallingEdge].
                        CommandsString += Commands[i].Command + "[" + Commands[i].Action + "]";
                    }
                    return CommandsString;
                }
            }
            #endregion
        }
        #endregion

        #region OverRide Operators
        /// <summary>
        /// Equality covers everything that is serialized, nested lists included, and both objects
        /// are serialized again on every comparison.
        /// </summary>
        public static bool operator ==(ModBusServerSettings a, ModBusServerSettings b)
        {
            // Both cast to object to prevent the StackOverflow-Exception: a null check would call == operator leading to recursion...
            if ((object)a != null && (object)b == null)
                return false;
            if ((object)a == null && (object)b != null)
                return false;
            if ((object)a == null && (object)b == null)
                return true;

            // Because lists serialize in order, two settings holding the same coils in a different
            // order compare unequal.
            return a.ToXmlString() == b.ToXmlString();
        }
        public static bool operator !=(ModBusServerSettings a, ModBusServerSettings b)
        {
            // Both cast to object to prevent the StackOverflow-Exception: a null check would call == operator leading to recursion...
            if ((object)a != null && (object)b == null)
                return true;
            if ((object)a == null && (object)b != null)
                return true;
            if ((object)a == null && (object)b == null)
                return false;
            return a.ToXmlString() != b.ToXmlString();
        }
        /// <summary>
        /// Uses the same XML comparison as ==, so the two agree for any pair of non-null settings.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null obj, or one that is not a ModBusServerSettings, compares unequal, as with
            // the == operator, which handles null.
            ModBusServerSettings other = obj as ModBusServerSettings;
            if ((object)other == null)
                return false;
            return ToXmlString() == other.ToXmlString();
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion Overrride operator
        #region Methods
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor; the defaults come from the
        /// field initializers: port 502, Id 1, both base addresses 1 and empty lists.
        /// </summary>
        public ModBusServerSettings() {}

        /// <summary>
        /// Null or empty input, and any deserialization failure, both return a default instance, so
        /// a caller cannot tell bad XML from no XML.
        /// </summary>
        public static ModBusServerSettings FromXmlStr(string xmlSettings)
        {
            try
            {
                if (xmlSettings == null || xmlSettings == "")
                    return new ModBusServerSettings();

                XmlSerializer serializer = new XmlSerializer(typeof(ModBusServerSettings));
                StringReader target = new StringReader(xmlSettings);
                return (ModBusServerSettings)serializer.Deserialize(target);
            }
            catch { return new ModBusServerSettings(); }
        }

        /// <summary>
        /// Any exception, such as a missing file or malformed XML, yields a default instance
        /// instead of an error.
        /// </summary>
        public static ModBusServerSettings FromXmlFile(string fileName)
        {
            //Crée un object et le charge à partir du fichier détérminé
            try
            {
                StreamReader xmlFile = new StreamReader(fileName);
                XmlSerializer serializer = new XmlSerializer(typeof(ModBusServerSettings));
                ModBusServerSettings config = (ModBusServerSettings)serializer.Deserialize(xmlFile);
                xmlFile.Close();
                return config;
            }
            catch { return new ModBusServerSettings(); }
        }
        /// <summary>
        /// Serializes the runtime type from GetType(), and unlike the loaders it lets exceptions
        /// propagate. The declaration names UTF-16, the encoding of StringWriter.
        /// </summary>
        public string ToXmlString()
        {
            //Converti l'object courant en flux xml
            StringWriter target = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(GetType());
            serializer.Serialize(target, this);
            return target.ToString();
        }

        /// <summary>
        /// Returns true once written and false on any exception; an existing file is overwritten,
        /// not appended to.
        /// </summary>
        public bool ToXmlFile(string fileName)
        {
            //Converti l'object courant en fichier xml
            try
            {
                TextWriter xmlFile = new StreamWriter(fileName);
                XmlSerializer serializer = new XmlSerializer(GetType());
                serializer.Serialize(xmlFile, this);
                xmlFile.Close();
                return true;
            }
            catch { return false; }
        }
        #endregion

        #region Attributes
        /// <summary>
        /// 502 is the standard Modbus TCP port.
        /// </summary>
        public Int32 TcpPort = 502;
        public Int32 Id = 1;

        /// <summary>
        /// Both base addresses start at 1 and are not validated when set.
        /// </summary>
        private Int32 _coilBaseAddress = 1;
        private Int32 _registerBaseAddress = 1;

        /// <summary>
        /// These names are declared here, but the setters below raise no change event.
        /// </summary>
        public const string PROP_CoilBaseAddress = "CoilBaseAddress";
        public const string PROP_RegisterBaseAddress = "RegisterBaseAddress";

        /// <summary>
        /// Public fields, so XmlSerializer writes each list as a sequence of item elements, and
        /// BindingList raises ListChanged when items are added or removed.
        /// </summary>
        public BindingList<Register> Registers = new BindingList<Register>();
        public BindingList<Coil> Coils = new BindingList<Coil>();
        #endregion
        
        #region Property
        /// <summary>
        /// Exposing the private fields through properties makes the XML elements carry the property
        /// names CoilBaseAddress and RegisterBaseAddress.
        /// </summary>
        public int CoilBaseAddress { get { return _coilBaseAddress; } set { _coilBaseAddress = value; } }
        public int RegisterBaseAddress { get { return _registerBaseAddress; } set { _registerBaseAddress = value; } }
        #endregion
    }        
}
