/*
 * Models a computer's status for exchange as XML, wrapped under a ComputerState root element. The
 * Info record holds a run state, a pending action, current and default server modes, a camera id
 * string, a list of spare target IPs and a cible string. State, Action and PublicState wrap enums
 * with value equality, factory methods and parsing from the enum member name; unrecognised text
 * becomes the trailing *_COUNT sentinel, which ToString turns back into an empty string.
 * ServerState follows the same pattern for a RedMode from the registry types. State.GetPublicState
 * folds the detailed run state into a coarser public state. The string constructor falls back to a
 * default Info whenever the text is empty or any parsing step throws, and ToXmlString and ToXmlDoc
 * write Info back as a child node.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using Ralvero.Core.Syst;
using Ralvero.Core.Types.Base;
using Ralvero.Core.Types.CT_Registry;

namespace Ralvero.Core.Types
{
	public class ComputerState
	{
        #region XML

        /// <summary>
        /// This root name is used only when writing. The string constructor finds the Info node
        /// through XML_NODE_FindFromRoot and never checks this name.
        /// </summary>
        private const string CFG_NODE_ROOT_NAME = "ComputerState";

        #endregion

        #region States

        public class State
        {
            /// <summary>
            /// The string constructor walks these values with ++ from On up to STATE_COUNT. Members
            /// must therefore stay contiguous, with STATE_COUNT last, because that last member is
            /// the sentinel for "any state" and for unrecognised text.
            /// </summary>
            public enum STATE
            {
                On=0,
                Off,
                NotConnected,
                /// <summary>
                /// Connexion0 has no factory method below. Obtain it with new
                /// State(STATE.Connexion0) or by parsing the text "Connexion0".
                /// </summary>
                Connexion0,
                Connexion1,
                Connexion2,
                Connexion3,
                Switch0,
                Switch1,
                Switch2,
                Switch3,
                Switch4,
                Switch5,
                Switch6,
                Switch7,
                Switch8,
                Switch9,

                STATE_COUNT
            }
            /// <summary>
            /// This is a public field; the parameterless constructor leaves it at 0, which is
            /// STATE.On.
            /// </summary>
            public STATE stateType;

            /// <summary>
            /// Returns the STATE_COUNT sentinel. ToString writes it as an empty string, and
            /// GetPublicState maps it to READY through its default branch.
            /// </summary>
            public static State ALL()  { return new State(STATE.STATE_COUNT); }
            public static State ON()   { return new State(STATE.On); }
            public static State OFF()  { return new State(STATE.Off); }
            public static State NOTCONNECTED()          { return new State(STATE.NotConnected); }
            public static State CONNEXION_1() { return new State(STATE.Connexion1); }
            public static State CONNEXION_2() { return new State(STATE.Connexion2); }
            public static State CONNEXION_3() { return new State(STATE.Connexion3); }
            public static State SWITCH_0()    { return new State(STATE.Switch0); }
            public static State SWITCH_1()    { return new State(STATE.Switch1); }
            public static State SWITCH_2()    { return new State(STATE.Switch2); }
            public static State SWITCH_3()    { return new State(STATE.Switch3); }
            public static State SWITCH_4()    { return new State(STATE.Switch4); }
            public static State SWITCH_5()    { return new State(STATE.Switch5); }
            public static State SWITCH_6()    { return new State(STATE.Switch6); }
            public static State SWITCH_7()    { return new State(STATE.Switch7); }
            public static State SWITCH_8()    { return new State(STATE.Switch8); }
            public static State SWITCH_9()    { return new State(STATE.Switch9); }
            /// <summary>
            /// Both operands are cast to Object so that the null tests compare references and do
            /// not call back into this operator. Two nulls are equal and one null is not; otherwise
            /// the enum values decide.
            /// </summary>
            public static bool operator==(State a, State b) 
            {
                if (((Object)a == null)&&((Object)b == null)) { return true; }
                if (((Object)a == null)||((Object)b == null)) { return false; }
                return (a.stateType == b.stateType);
            }

            /// <summary>
            /// Mirrors operator== case by case and returns the negation for every combination of
            /// null and non-null operands.
            /// </summary>
            public static bool operator!=(State a, State b) 
            {
                if (((Object)a == null)&&((Object)b == null)) { return false; }
                if (((Object)a == null)||((Object)b == null)) { return true; }
                return !(a.stateType == b.stateType);
            }
			
    		/// <summary>
    		/// A null obj makes the field access throw, and an object of another type makes the
    		/// cast throw; the catch turns either into false.
    		/// </summary>
    		public override bool Equals(Object obj)
            {
                try
                {
                    return (this.stateType == ((State)obj).stateType);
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

            public State()
            {
            }

            public State(STATE stateType)
            {
                this.stateType = stateType;
            }

            /// <summary>
            /// Compares the text against each member name with String.CompareTo, which is
            /// case-sensitive. So "Switch3" gives Switch3, while "switch3", an empty string or any
            /// unknown name runs through the whole loop and gives STATE_COUNT. A null argument
            /// throws on CompareTo and is caught into the same sentinel, so the empty output of
            /// ToString parses back to STATE_COUNT.
            /// </summary>
            public State(string strStateType)
            {
                try
                {
                    for(STATE stateStr=STATE.On;stateStr<STATE.STATE_COUNT;stateStr++)
                    {
                        if (strStateType.CompareTo(stateStr.ToString())==0)
                        {
                            this.stateType = stateStr;
                            return;
                        }
                    }
                    this.stateType = STATE.STATE_COUNT;
                }
                catch
                {
                    this.stateType = STATE.STATE_COUNT;
                }
            }

            /// <summary>
            /// The sentinel is written as an empty string rather than "STATE_COUNT". Every other
            /// value is written as its enum member name, which the string constructor accepts back.
            /// </summary>
            public override string ToString()
            {
                if (this.stateType == STATE.STATE_COUNT) { return ""; }
                return this.stateType.ToString();
            }

            public State.STATE ToType()
            {
                return this.stateType;
            }

            /// <summary>
            /// Groups detailed states into public ones. NotConnected gives Unknown; On and
            /// Connexion0 to Connexion3 give Processing; Switch0 to Switch9 give Busy. Everything
            /// else, which is Off and the STATE_COUNT sentinel, falls to Ready, and Master and
            /// Slave are never produced here. For example, State.SWITCH_4().GetPublicState()
            /// returns a PublicState equal to BUSY().
            /// </summary>
            public Info.PublicState GetPublicState()
            {
                ComputerState.Info.PublicState pbState;
                switch(this.stateType)
                {
                    case State.STATE.NotConnected:
                        pbState = ComputerState.Info.PublicState.UNKNOWN();
                        break;

                    case State.STATE.On:
                    case State.STATE.Connexion0:
                    case State.STATE.Connexion1:
                    case State.STATE.Connexion2:
                    case State.STATE.Connexion3:
                        pbState = ComputerState.Info.PublicState.PROCESSING();
                        break;

                    case State.STATE.Switch0:
                    case State.STATE.Switch1:
                    case State.STATE.Switch2:
                    case State.STATE.Switch3:
                    case State.STATE.Switch4:
                    case State.STATE.Switch5:
                    case State.STATE.Switch6:
                    case State.STATE.Switch7:
                    case State.STATE.Switch8:
                    case State.STATE.Switch9:
                        pbState = ComputerState.Info.PublicState.BUSY();
                        break;

                    default:
                        pbState = ComputerState.Info.PublicState.READY();
                        break;
                }
                return pbState;
            }
        }

        #endregion

        #region Actions

        /// <summary>
        /// Applies the same wrapper pattern as State to ACTION, with ACTION_COUNT as the sentinel
        /// for "any action" or unrecognised text.
        /// </summary>
        public class Action
        {
            /// <summary>
            /// The values must stay contiguous from None with ACTION_COUNT last, because the string
            /// constructor steps through them with ++ up to that sentinel.
            /// </summary>
            public enum ACTION
            {
                None=0,
                Switch,
                Reset,

                ACTION_COUNT
            }

            /// <summary>
            /// This field is None (0) when the object is built by the parameterless constructor.
            /// </summary>
            public ACTION _actionType;

            public static Action ALL()     { return new Action(ACTION.ACTION_COUNT); }
            public static Action NONE()    { return new Action(ACTION.None); }
            public static Action SWITCH()  { return new Action(ACTION.Switch); }
            public static Action RESET()   { return new Action(ACTION.Reset); }
            public static bool operator==(Action a, Action b) 
            {
                if (((Object)a == null)&&((Object)b == null)) { return true; }
                if (((Object)a == null)||((Object)b == null)) { return false; }
                return (a._actionType == b._actionType);
            }

            public static bool operator!=(Action a, Action b) 
            {
                if (((Object)a == null)&&((Object)b == null)) { return false; }
                if (((Object)a == null)||((Object)b == null)) { return true; }
                return !(a._actionType == b._actionType);
            }
			
    		public override bool Equals(Object obj)
            {
                try
                {
                    return (this._actionType == ((Action)obj)._actionType);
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

            public Action()
            {
            }

            public Action(ACTION actionType)
            {
                this._actionType = actionType;
            }

            /// <summary>
            /// Matches the name case-sensitively, as State does. "Reset" gives Reset, while null,
            /// empty or unknown text gives ACTION_COUNT, which ToString writes back as an empty
            /// string.
            /// </summary>
            public Action(string strActionType)
            {
                try
                {
                    for(ACTION actionStr=ACTION.None;actionStr<ACTION.ACTION_COUNT;actionStr++)
                    {
                        if (strActionType.CompareTo(actionStr.ToString())==0)
                        {
                            this._actionType = actionStr;
                            return;
                        }
                    }
                    this._actionType = ACTION.ACTION_COUNT;
                }
                catch
                {
                    this._actionType = ACTION.ACTION_COUNT;
                }
            }

            public override string ToString()
            {
                if (this._actionType == ACTION.ACTION_COUNT) { return ""; }
                return this._actionType.ToString();
            }

            /// <summary>
            /// Returns the underlying enum number: None is 0, Switch 1, Reset 2, and the
            /// ACTION_COUNT sentinel 3.
            /// </summary>
            public int ToInt()
            {
                return (int)this._actionType;
            }

            public Action.ACTION ToType()
            {
                return this._actionType;
            }

        }

        #endregion

        #region Info


        public class Info
        {
            #region XML

            /// <summary>
            /// These are the element and attribute names of the Info node; note that cameraId is
            /// stored under "listIdCam". The XmlNode constructor and ToXmlNode both use these
            /// constants, so renaming one changes the XML read and written alike.
            /// </summary>
            public const string CFG_NODE_INFO     = "Info";
            public const string CFG_ATTR_STATE    = "state";
            public const string CFG_ATTR_PUBLICSTATE = "publicstate";
            public const string CFG_ATTR_SERVERSTATE = "serverState";
            public const string CFG_ATTR_DEFAULTSERVERSTATE = "defaultServerState";
            public const string CFG_ATTR_CAMERAID = "listIdCam";
            public const string CFG_ATTR_ACTION   = "action";
            public const string CFG_ATTR_SPARETARGETIPS = "spareTargetIps";
            public const string CFG_ATTR_CIBLE    = "cible";

            #endregion


            #region PublicStates

            /// <summary>
            /// A coarser state produced by State.GetPublicState, using the same wrapper pattern
            /// with PUBLIC_STATE_COUNT as its sentinel. Ready is the first member, so it is also
            /// the value the parameterless constructor leaves.
            /// </summary>
            public class PublicState
            {
                public enum PUBLICSTATE
                {
                    Ready,
                    Busy,
                    Processing,
                    Master,
                    Slave,
                    Unknown,

                    PUBLIC_STATE_COUNT
                }

                public PUBLICSTATE _publicStateType;

                public static PublicState ALL()         { return new PublicState(PUBLICSTATE.PUBLIC_STATE_COUNT); }
                public static PublicState READY()       { return new PublicState(PUBLICSTATE.Ready); }
                public static PublicState BUSY()        { return new PublicState(PUBLICSTATE.Busy); }
                public static PublicState PROCESSING()  { return new PublicState(PUBLICSTATE.Processing); }
                public static PublicState MASTER()      { return new PublicState(PUBLICSTATE.Master); }
                public static PublicState SLAVE()      { return new PublicState(PUBLICSTATE.Slave); }
                public static PublicState UNKNOWN()     { return new PublicState(PUBLICSTATE.Unknown); }

                public static bool operator==(PublicState a, PublicState b) 
                {
                    if (((Object)a == null)&&((Object)b == null)) { return true; }
                    if (((Object)a == null)||((Object)b == null)) { return false; }
                    return (a._publicStateType == b._publicStateType);
                }

                public static bool operator!=(PublicState a, PublicState b) 
                {
                    if (((Object)a == null)&&((Object)b == null)) { return false; }
                    if (((Object)a == null)||((Object)b == null)) { return true; }
                    return !(a._publicStateType == b._publicStateType);
                }
			
    			public override bool Equals(Object obj)
                {
                    try
                    {
                        return (this._publicStateType == ((PublicState)obj)._publicStateType);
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

                public PublicState()
                {
                }

                public PublicState(PUBLICSTATE publicstatetype)
                {
                    this._publicStateType = publicstatetype;
                }

                /// <summary>
                /// The loop runs from Ready up to PUBLIC_STATE_COUNT, so the members must stay
                /// contiguous. "Busy" gives Busy, while null, empty or unknown text gives the
                /// sentinel.
                /// </summary>
                public PublicState(string strPublicStateType)
                {
                    try
                    {
                        for(PUBLICSTATE state=PUBLICSTATE.Ready;state<PUBLICSTATE.PUBLIC_STATE_COUNT;state++)
                        {
                            if (strPublicStateType.CompareTo(state.ToString())==0)
                            {
                                this._publicStateType = state;
                                return;
                            }
                        }
                        this._publicStateType = PUBLICSTATE.PUBLIC_STATE_COUNT;
                    }
                    catch
                    {
                        this._publicStateType = PUBLICSTATE.PUBLIC_STATE_COUNT;
                    }
                }

                public override string ToString()
                {
                    if (this._publicStateType == PUBLICSTATE.PUBLIC_STATE_COUNT) { return ""; }
                    return this._publicStateType.ToString();
                }

                /// <summary>
                /// Returns the enum number: Ready 0, Busy 1, Processing 2, Master 3, Slave 4,
                /// Unknown 5, and the sentinel 6.
                /// </summary>
                public int ToInt()
                {
                    return (int)this._publicStateType;
                }

                public PUBLICSTATE ToType()
                {
                    return this._publicStateType;
                }

            }

            #endregion


            #region ServerStates

            /// <summary>
            /// Wraps a CT_Registry_DataBase.RedMode rather than a local enum, with Unknown in the
            /// sentinel role, so ToString writes Unknown as an empty string. The parameterless
            /// constructor leaves the field at the enum's zero value.
            /// </summary>
            public class ServerState
            {
                public CT_Registry_DataBase.RedMode _serverState;

                public static ServerState UNKNOWN()     { return new ServerState(CT_Registry_DataBase.RedMode.Unknown); }
                public static ServerState MASTER()      { return new ServerState(CT_Registry_DataBase.RedMode.MasterRun); }
                public static ServerState SLAVE()      { return new ServerState(CT_Registry_DataBase.RedMode.SlaveRun); }

                public static bool operator==(ServerState a, ServerState b) 
                {
                    if (((Object)a == null)&&((Object)b == null)) { return true; }
                    if (((Object)a == null)||((Object)b == null)) { return false; }
                    return (a._serverState == b._serverState);
                }

                public static bool operator!=(ServerState a, ServerState b) 
                {
                    if (((Object)a == null)&&((Object)b == null)) { return false; }
                    if (((Object)a == null)||((Object)b == null)) { return true; }
                    return !(a._serverState == b._serverState);
                }
			
    			public override bool Equals(Object obj)
                {
                    try
                    {
                        return (this._serverState == ((ServerState)obj)._serverState);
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

                public ServerState()
                {
                }

                public ServerState(CT_Registry_DataBase.RedMode serverState)
                {
                    this._serverState = serverState;
                }

                /// <summary>
                /// Parsing is delegated to CT_Registry_DataBase.StrModeToMode, and the mode falls
                /// back to Unknown only if that call throws. What an empty or unrecognised string
                /// yields is therefore decided inside StrModeToMode.
                /// </summary>
                public ServerState(string strServerState)
                {
                    try
                    {
                        this._serverState = CT_Registry_DataBase.StrModeToMode(strServerState);
                    }
                    catch
                    {
                        this._serverState = CT_Registry_DataBase.RedMode.Unknown;
                    }
                }

                /// <summary>
                /// Any mode other than Unknown is written as its RedMode member name, and that text
                /// is what StrModeToMode receives when the attribute is read back.
                /// </summary>
                public override string ToString()
                {
                    if (this._serverState == CT_Registry_DataBase.RedMode.Unknown) { return ""; }
                    return this._serverState.ToString();
                }

                public int ToInt()
                {
                    return (int)this._serverState;
                }

                public CT_Registry_DataBase.RedMode ToType()
                {
                    return this._serverState;
                }
            }

            #endregion


            /// <summary>
            /// state, action, serverState and defaultServerState are reference fields that may be
            /// null. ToXmlNode skips a null one instead of writing its attribute.
            /// </summary>
            public State state;
            public ServerState serverState;
            public ServerState defaultServerState;
            /// <summary>
            /// Holds the whole "listIdCam" attribute text as one string, without splitting it.
            /// </summary>
            public string cameraId="";
            public Action action;
            /// <summary>
            /// Filled from the spareTargetIps attribute through ListTools.StringListFromString, and
            /// written back with ListTools.StringListToString.
            /// </summary>
            public List<string> spareTargetIps;

            public string cible="";

            /// <summary>
            /// Builds the default record: state Off, action None, both server states Unknown and an
            /// empty spare list, with cameraId and cible left empty by their initializers.
            /// ComputerState uses this record whenever parsing fails.
            /// </summary>
            public Info()
            {
                this.action = Action.NONE();
                this.serverState = ServerState.UNKNOWN();
                this.defaultServerState = ServerState.UNKNOWN();
                this.state = State.OFF();
                this.spareTargetIps = new List<string>();
            }

            /// <summary>
            /// This constructor has no try block of its own, so an exception from any attribute
            /// read propagates, and ComputerState(string) catches it and substitutes a default
            /// Info. The State and Action text goes through their string constructors, which turn
            /// null or unknown text into the sentinel.
            /// </summary>
            public Info(XmlNode xmlNode)
            {
                this.cible = xml.XML_ATTR_Get(xmlNode, CFG_ATTR_CIBLE);
                string strState = xml.XML_ATTR_Get(xmlNode, CFG_ATTR_STATE);
                this.state = new State(strState);

                string strSpareTargetIps = xml.XML_ATTR_Get(xmlNode, CFG_ATTR_SPARETARGETIPS);
                this.spareTargetIps = ListTools.StringListFromString(strSpareTargetIps);

                string strAction = xml.XML_ATTR_Get(xmlNode, CFG_ATTR_ACTION);
                this.action = new Action(strAction);

                string strServerState = xml.XML_ATTR_Get(xmlNode, CFG_ATTR_SERVERSTATE);
                // A null attribute value gives Unknown directly instead of passing null to
                // ServerState's string constructor.
                if (strServerState != null)
                {
                    this.serverState = new ServerState(strServerState);
                }
                else
                {
                    this.serverState = ServerState.UNKNOWN();
                }

                string strDefaultServerState = xml.XML_ATTR_Get(xmlNode, CFG_ATTR_DEFAULTSERVERSTATE);
                if (strDefaultServerState != null)
                {
                    this.defaultServerState = new ServerState(strDefaultServerState);
                }
                else
                {
                    this.defaultServerState = ServerState.UNKNOWN();
                }
                this.cameraId = xml.XML_ATTR_Get(xmlNode, CFG_ATTR_CAMERAID);
            }

            /// <summary>
            /// Builds an Info node owned by xmlDoc, which must be the document the node is later
            /// added to, because a .NET XmlNode can only be inserted into the document that created
            /// it. Each attribute is added in its own try block, so one failure drops only that
            /// attribute. Null wrapper fields are skipped, and sentinel values are written as empty
            /// strings. The order is listIdCam, state, spareTargetIps, action, cible, serverState,
            /// defaultServerState.
            /// </summary>
            public XmlNode ToXmlNode(XmlDocument xmlDoc)
            {
                XmlNode infoNode =  xml.XML_NODE_Create(xmlDoc, CFG_NODE_INFO);

                try
                {
                    XmlAttribute camIdAttr = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CAMERAID, this.cameraId);
                    xml.XML_NODE_AppendAttribute(infoNode, camIdAttr);
                }
                catch
                {
                }

                try
                {
                    if (this.state != null)
                    {
                        XmlAttribute stateAttr = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_STATE, this.state.ToString());
                        xml.XML_NODE_AppendAttribute(infoNode, stateAttr);
                    }
                }
                catch
                {
                }

                try
                {
                    if (this.spareTargetIps != null)
                    {
                        XmlAttribute spareTargetIpsAttr = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SPARETARGETIPS, ListTools.StringListToString(this.spareTargetIps));
                        xml.XML_NODE_AppendAttribute(infoNode, spareTargetIpsAttr);
                    }
                }
                catch
                {
                }

                try
                {
                    if (this.action != null)
                    {
                        XmlAttribute actionAttr = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_ACTION, this.action.ToString());
                        xml.XML_NODE_AppendAttribute(infoNode, actionAttr);
                    }
                }
                catch
                {
                }
               
                try
                {
                    XmlAttribute cibleAttr = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_CIBLE, this.cible);
                    xml.XML_NODE_AppendAttribute(infoNode, cibleAttr);
                }
                catch
                {
                }

                try
                {
                    if (this.serverState != null)
                    {
                        XmlAttribute serverStateAttr = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_SERVERSTATE, this.serverState.ToString());
                        xml.XML_NODE_AppendAttribute(infoNode, serverStateAttr);
                    }
                }
                catch
                {
                }

                try
                {
                    if (this.defaultServerState != null)
                    {
                        XmlAttribute defaultServerStateAttr = xml.XML_ATTR_Create(xmlDoc, CFG_ATTR_DEFAULTSERVERSTATE, this.defaultServerState.ToString());
                        xml.XML_NODE_AppendAttribute(infoNode, defaultServerStateAttr);
                    }
                }
                catch
                {
                }

                return infoNode;
            }
        }


        #endregion

        /// <summary>
        /// Both constructors set this field on every path, so ToXmlString and ToXmlDoc call
        /// info.ToXmlNode without a null check. That holds unless a caller assigns null to this
        /// public field.
        /// </summary>
        public ComputerState.Info info;

        public ComputerState()
        {
            this.info = new Info();
        }
        /// <summary>
        /// A null string throws on Length and lands in the catch, which installs a default Info.
        /// Malformed XML, an Info constructor that throws on a missing node, or any failing
        /// attribute read lands there too. An empty string takes the same default without being
        /// parsed.
        /// </summary>
        public ComputerState(string xmlString)
        {
            try
            {
                if (xmlString.Length>0)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(xmlString);

                    XmlNode xmlNodeInfo = xml.XML_NODE_FindFromRoot(xmlDoc, Info.CFG_NODE_INFO);
                    this.info = new Info(xmlNodeInfo);
                }
                else
                {
                    this.info = new Info();
                }
            }
            catch
            {
                this.info = new Info();
            }
        }

        /// <summary>
        /// Creates a fresh document on each call because the Info node must be created by the
        /// document it is appended to. Returns that document's InnerXml, which is the form the
        /// string constructor parses.
        /// </summary>
        public string ToXmlString()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<" + CFG_NODE_ROOT_NAME + "></" + CFG_NODE_ROOT_NAME + ">");
            xml.AddNodeToDocument(xmlDoc, this.info.ToXmlNode(xmlDoc));
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Builds the same document as ToXmlString but returns the document itself instead of its
        /// text.
        /// </summary>
        public XmlDocument ToXmlDoc()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<" + CFG_NODE_ROOT_NAME + "></" + CFG_NODE_ROOT_NAME + ">");
            xml.AddNodeToDocument(xmlDoc, this.info.ToXmlNode(xmlDoc));
            return xmlDoc;
        }
    }
}
