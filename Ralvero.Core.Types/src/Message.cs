/*
 * Represents one command or reply exchanged as a small XML document. The document has a root
 * <message> element whose first child is named after the message kind and carries the payload as
 * attributes. Outgoing messages come from the static Create...Msg factories. Each one starts from
 * the empty <message> document of the default constructor, records the kind in _typeMessage and
 * _strMessage, and hands a new element to the xml helper. Incoming text goes through
 * CreateMsgFromXmlStr into the parsing constructor, which switches on the child element's name to
 * fill the matching fields. Receivers test the kind with the is...Msg methods and read the payload
 * through the Get accessors, which return whatever the constructor or factory put into the fields.
 */
using Ralvero.Core.Syst;
using Ralvero.Core.Syst.MsiInstall;
using Ralvero.Core.Types.CT_Registry;
using System;
using System.Collections.Generic;
using System.Xml;

namespace Ralvero.Core.Types
{
    /// <summary>
    /// Class Message.
    /// </summary>
    public class Message
    {
        /// <summary>
        /// Two-valued state carried by AidState messages; the trailing count member equals the
        /// number of real states, 2. AidActive is the first member (value 0), so it is also the
        /// default value of any AidState field that is never assigned.
        /// </summary>
        public enum AidState
        {
            AidActive,
            AidInactive,
            count
        }

        /// <summary>
        /// Every message kind, named in the same spelling as the element names the parsing
        /// constructor handles. Requests sit next to their replies, for example GetDiskSpace and
        /// DiskSpace. The trailing count (value 20) marks an element name the parser does not know.
        /// </summary>
        public enum TypeMessage
        {
            StartAid,
            AidStarted,
            StopAid,
            AidStopped,
            GetAidState,
            AidState,
            GetCitiPath,
            CitiPath,
            GetDiskSpace,
            DiskSpace,
            Reset,
            Reboot,
            UpdateMacAddr,
            GetMsiMsaInstalled,
            InstallMsiMsa,
            UninstallMsiMsa,
            UninstallAllMsiMsa,
            InstalledMsiMsa,
            AckCommand,
            Test,
            count
        }

        #region membres

        /// <summary>
        /// Kind of the message. It is public and writable, so a caller can change it without
        /// touching _strMessage or the XML, and the is...Msg methods then follow this field, not
        /// the document.
        /// </summary>
        public TypeMessage _typeMessage;

        /// <summary>
        /// Assigned only by the AidState parse case and by CreateAidStateMsg; read by IsAidActive.
        /// </summary>
        private AidState _state;

        private const int _buffMaxSize = 32768;

        /// <summary>
        /// Backing document. The default constructor gives it a bare &lt;message&gt; root; the
        /// parsing constructor keeps the caller's document object itself, so later changes to that
        /// object show in ToXmlString.
        /// </summary>
        private XmlDocument _xmlMsg;

        /// <summary>
        /// Element name of the message kind, returned by GetStrMsg; stays null when the parser
        /// meets an unknown element name or fails before the switch.
        /// </summary>
        private string _strMessage;

        /// <summary>
        /// Filled only when an InstalledMsiMsa message is parsed. CreateInstalledMsiMsaMsg writes
        /// its list into the XML but leaves this field null.
        /// </summary>
        private List<CMsiManagement> _msiInstalled;

        /// <summary>
        /// Filled only when an UninstallMsiMsa message is parsed, from the attributes of its
        /// element.
        /// </summary>
        private CMsiManagement _msiToUnInstall;

        /// <summary>
        /// Name of the acknowledged command, from the cmdName attribute or from the cmdName
        /// argument of CreateAckCmdMsg.
        /// </summary>
        private string _ackedCmd;

        /// <summary>
        /// Free text of an acknowledgement; set only by parsing the info attribute.
        /// </summary>
        private string _info;

        /// <summary>
        /// Parsed from the idBuff attribute of an AckCommand; stays 0 for every other path.
        /// </summary>
        private int _idBuff;

        /// <summary>
        /// Kind of computer reported by an AidState message, converted from its attribute text
        /// through Computer.StringToComputerType.
        /// </summary>
        private Computer.ComputerType _computerType;

        private string _computerName;

        private string _product;

        private string _version;

        private string _grabber;

        /// <summary>
        /// Raw ack attribute text, kept beside the bool _ackedResult derived from it.
        /// </summary>
        private string _cmdResult;

        /// <summary>
        /// Path carried by a CitiPath message: either parsed from its path attribute or read from
        /// the registry path object when building one.
        /// </summary>
        private string _path;

        private string _msiName;

        /// <summary>
        /// Shared by three kinds. InstallMsiMsa, UninstallMsiMsa and UninstallAllMsiMsa all parse
        /// their target attribute into it, and both GetMsiToInstall and GetPathMsiToUnInstall
        /// return it.
        /// </summary>
        private string _msiTarget;

        private string _msiTargetWww;

        private string _msiLocation;

        /// <summary>
        /// True only when the parsed ack attribute is exactly "True", or when CreateAckCmdMsg is
        /// given true.
        /// </summary>
        private bool _ackedResult;

        /// <summary>
        /// Parsed from the size attribute of an AckCommand; 0 otherwise.
        /// </summary>
        private int _msgSize;

        /// <summary>
        /// Integer from the diskSpace attribute or from the argument of CreateDiskSpaceMsg. Being
        /// an int, it is limited to int.MaxValue, and int.Parse throws on anything larger.
        /// </summary>
        private int _diskSpace;

        /// <summary>
        /// Disk name requested by a GetDiskSpace message, whether parsed or built.
        /// </summary>
        private string _diskName;

        #endregion membres

        #region constructeurs

        /// <summary>
        /// Initializes a new instance of the <see cref="Message"/> class.
        /// Constructeur par défaut.
        /// </summary>
        public Message()
        {
            // Every factory starts from this constructor, so built messages share the <message>
            // root that the parsing constructor searches for.
            _xmlMsg = new XmlDocument();
            _xmlMsg.LoadXml("<message></message>");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Message"/> class.
        /// Crée un message à partir d'un document xml.
        /// </summary>
        /// <param name="xmlDoc">The XML document.</param>
        public Message(XmlDocument xmlDoc)
        {
            // Any exception in this body is swallowed by the empty catch, for example a missing
            // element or a failed int.Parse. The fields assigned so far stay as they are and the
            // rest keep their defaults; callers get no signal beyond GetStrMsg and the is...Msg
            // checks.
            try
            {
                XmlNodeList nodeList;
                // The document is stored before anything is read, so even when parsing fails
                // ToXmlString still returns the received XML.
                _xmlMsg = xmlDoc;
                // Takes the children of the root <message> element. Only the first child,
                // nodeList[0], decides the message kind; any further children are ignored.
                nodeList = xml.XML_NODE_GetChilds(xml.XML_NODE_FindFromRoot(_xmlMsg, "message"));

                string _nomNode = "";
                // Only the element name picks the case, and string switch labels compare
                // case-sensitively, so an element named test falls to the default.
                _nomNode = xml.XML_NODE_GetNodeName(nodeList[0]);
                // Unknown element names fall to the default case, so _strMessage stays null and
                // _typeMessage is set to count, which matches no is...Msg check.
                switch (_nomNode)
                {
                    case "AidStarted":
                        {
                            _strMessage = "AidStarted";
                            _typeMessage = TypeMessage.AidStarted;
                            break;
                        }
                    case "AidStopped":
                        {
                            _strMessage = "AidStopped";
                            _typeMessage = TypeMessage.AidStopped;
                            break;
                        }
                    default:
                        {
                            _typeMessage = TypeMessage.count;
                            break;
                        }
                    case "Test":
                        {
                            _strMessage = "Test";
                            _typeMessage = TypeMessage.Test;
                            break;
                        }
                    case "Reset":
                        {
                            _strMessage = "Reset";
                            _typeMessage = TypeMessage.Reset;
                            break;
                        }
                    case "StartAid":
                        {
                            _strMessage = "StartAid";
                            _typeMessage = TypeMessage.StartAid;
                            break;
                        }
                    case "StopAid":
                        {
                            _strMessage = "StopAid";
                            _typeMessage = TypeMessage.StopAid;
                            break;
                        }
                    case "GetCitiPath":
                        {
                            _strMessage = "GetCitiPath";
                            _typeMessage = TypeMessage.GetCitiPath;
                            break;
                        }
                    case "CitiPath":
                        {
                            _strMessage = "CitiPath";
                            _typeMessage = TypeMessage.CitiPath;
                            // The path attribute is the only payload of CitiPath; GetRalveroPath
                            // returns it.
                            _path = xml.XML_ATTR_Get(nodeList[0], "path");
                            break;
                        }
                    case "GetAidState":
                        {
                            _strMessage = "GetAidState";
                            _typeMessage = TypeMessage.GetAidState;
                            break;
                        }
                    case "GetDiskSpace":
                        {
                            _strMessage = "GetDiskSpace";
                            _typeMessage = TypeMessage.GetDiskSpace;
                            // The requested disk name, later returned by GetDiskName.
                            _diskName = xml.XML_ATTR_Get(nodeList[0], "diskName");
                            break;
                        }
                    case "DiskSpace":
                        {
                            _strMessage = "DiskSpace";
                            _typeMessage = TypeMessage.DiskSpace;
                            // diskSpace="512" gives 512. A non-numeric value makes int.Parse
                            // throw, the catch swallows it, and the message still reports
                            // DiskSpace with a size of 0.
                            _diskSpace = int.Parse(xml.XML_ATTR_Get(nodeList[0], "diskSpace"));
                            break;
                        }
                    case "AidState":
                        {
                            _strMessage = "AidState";
                            _typeMessage = TypeMessage.AidState;
                            // Only the exact text AidActive counts as active. Any other value,
                            // including a different letter case or a missing attribute, gives
                            // AidInactive.
                            if (xml.XML_ATTR_Get(nodeList[0], "state") == "AidActive")
                            {
                                _state = AidState.AidActive;
                            }
                            else
                            {
                                _state = AidState.AidInactive;
                            }
                            // Attributes are read by name, so their order in the element does not
                            // matter. grabber may be absent when the sender passed a null grabber.
                            _computerName = xml.XML_ATTR_Get(nodeList[0], "name");
                            // Converts the type attribute text back into a ComputerType through
                            // Computer.
                            _computerType = Computer.StringToComputerType(xml.XML_ATTR_Get(nodeList[0], "type"));
                            _product = xml.XML_ATTR_Get(nodeList[0], "product");
                            _version = xml.XML_ATTR_Get(nodeList[0], "version");
                            _grabber = xml.XML_ATTR_Get(nodeList[0], "grabber");
                            break;
                        }
                    case "Reboot":
                        {
                            _strMessage = "Reboot";
                            _typeMessage = TypeMessage.Reboot;
                            break;
                        }
                    case "UpdateMacAddr":
                        {
                            _strMessage = "UpdateMacAddr";
                            _typeMessage = TypeMessage.UpdateMacAddr;
                            break;
                        }
                    case "GetMsiMsaInstalled":
                        {
                            _strMessage = "GetMsiMsaInstalled";
                            _typeMessage = TypeMessage.GetMsiMsaInstalled;
                            break;
                        }
                    case "InstallMsiMsa":
                        {
                            _strMessage = "InstallMsiMsa";
                            _typeMessage = TypeMessage.InstallMsiMsa;
                            // These four attributes fill the fields that GetMsiToInstall hands
                            // back; target goes into the shared _msiTarget.
                            _msiName = xml.XML_ATTR_Get(nodeList[0], "name");
                            _msiTarget = xml.XML_ATTR_Get(nodeList[0], "target");
                            _msiTargetWww = xml.XML_ATTR_Get(nodeList[0], "targetWWW");
                            _msiLocation = xml.XML_ATTR_Get(nodeList[0], "location");
                            break;
                        }
                    case "UninstallMsiMsa":
                        {
                            _strMessage = "UninstallMsiMsa";
                            _typeMessage = TypeMessage.UninstallMsiMsa;
                            // A fresh CMsiManagement is built from the element's attributes.
                            // target is not part of it; it goes into the shared _msiTarget read by
                            // GetPathMsiToUnInstall.
                            _msiToUnInstall = new CMsiManagement();
                            _msiToUnInstall.name = xml.XML_ATTR_Get(nodeList[0], "name");
                            _msiTarget = xml.XML_ATTR_Get(nodeList[0], "target");
                            _msiToUnInstall.patchGUID = xml.XML_ATTR_Get(nodeList[0], "patchGUID");
                            _msiToUnInstall.patchLocation = xml.XML_ATTR_Get(nodeList[0], "patchLocation");
                            _msiToUnInstall.path = xml.XML_ATTR_Get(nodeList[0], "path");
                            _msiToUnInstall.productGUID = xml.XML_ATTR_Get(nodeList[0], "productGUID");
                            _msiToUnInstall.vendor = xml.XML_ATTR_Get(nodeList[0], "vendor");
                            _msiToUnInstall.version = xml.XML_ATTR_Get(nodeList[0], "version");
                            // installed is set to true here, not read from the installed attribute
                            // that CreateUninstallMsiMsaMsg writes.
                            _msiToUnInstall.installed = true;
                            break;
                        }
                    case "UninstallAllMsiMsa":
                        {
                            _strMessage = "UninstallAllMsiMsa";
                            _typeMessage = TypeMessage.UninstallAllMsiMsa;
                            // The only payload of this kind; it is returned by
                            // GetPathMsiToUnInstall.
                            _msiTarget = xml.XML_ATTR_Get(nodeList[0], "target");
                            break;
                        }
                    case "InstalledMsiMsa":
                        {
                            _strMessage = "InstalledMsiMsa";
                            _typeMessage = TypeMessage.InstalledMsiMsa;
                            _msiInstalled = new List<CMsiManagement>();
                            // Each child of the InstalledMsiMsa element becomes one
                            // CMsiManagement, whatever the child's element name. An element with
                            // no children gives an empty list, not null.
                            XmlNodeList listNode = xml.XML_NODE_GetChilds(nodeList[0]);
                            for (int i = 0; i < listNode.Count; i++)
                            {
                                CMsiManagement msi = new CMsiManagement();
                                msi.name = xml.XML_ATTR_Get(listNode[i], "name");
                                msi.patchGUID = xml.XML_ATTR_Get(listNode[i], "patchGUID");
                                msi.patchLocation = xml.XML_ATTR_Get(listNode[i], "patchLocation");
                                msi.path = xml.XML_ATTR_Get(listNode[i], "path");
                                msi.productGUID = xml.XML_ATTR_Get(listNode[i], "productGUID");
                                msi.vendor = xml.XML_ATTR_Get(listNode[i], "vendor");
                                msi.version = xml.XML_ATTR_Get(listNode[i], "version");
                                // As in the uninstall case, installed is set to true without
                                // reading the installed attribute.
                                msi.installed = true;
                                _msiInstalled.Add(msi);
                            }
                            break;
                        }
                    case "AckCommand":
                        {
                            _strMessage = "AckCommand";
                            _typeMessage = TypeMessage.AckCommand;
                            _ackedCmd = xml.XML_ATTR_Get(nodeList[0], "cmdName");
                            _cmdResult = xml.XML_ATTR_Get(nodeList[0], "ack");
                            // The comparison is exact and case-sensitive: ack="True" gives true,
                            // while "true", "1" or a missing attribute give false.
                            if (_cmdResult == "True")
                            {
                                _ackedResult = true;
                            }
                            else
                            {
                                _ackedResult = false;
                            }
                            _info = xml.XML_ATTR_Get(nodeList[0], "info");
                            // size is parsed before idBuff. A bad size leaves both at 0 while
                            // cmdName, ack and info are already set, and the catch hides the
                            // exception.
                            _msgSize = int.Parse(xml.XML_ATTR_Get(nodeList[0], "size"));
                            _idBuff = int.Parse(xml.XML_ATTR_Get(nodeList[0], "idBuff"));
                            break;
                        }
                }
            }
            catch
            {
            }
        }

        #endregion constructeurs

        #region methodes

        #region CreateMessage

        /// <summary>
        /// Create a Test Message.
        /// </summary>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateTestMsg()
        {
            // The basic factory shape, repeated by every parameterless factory: set both kind
            // fields, create the element named after _strMessage, then attach it to the document.
            Message msg = new Message();
            msg._strMessage = "Test";
            msg._typeMessage = TypeMessage.Test;
            // The element name comes from _strMessage, so this string must match the case label
            // the parsing constructor uses for the same kind.
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        /// <summary>
        /// Create Message From XML Document.
        /// </summary>
        /// <param name="xmlStr">The XML string.</param>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateMsgFromXmlStr(string xmlStr)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // LoadXml runs outside the constructor's try, so malformed text throws XmlException to
            // the caller. Well-formed XML with unexpected content is instead absorbed silently by
            // the constructor.
            xmlDoc.LoadXml(xmlStr);
            // The new document object is passed on and kept by the message as its _xmlMsg.
            return new Message(xmlDoc);
        }

        /// <summary>
        /// Create an acknowledge command message.
        /// </summary>
        /// <param name="cmdName">Name of the command.</param>
        /// <param name="info">Message.</param>
        /// <param name="size">Size of the message.</param>
        /// <param name="result">Command result.</param>
        /// <param name="idBuff">Station id.</param>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateAckCmdMsg(string cmdName, string info, int size, bool result, int idBuff)
        {
            Message msg = new Message();
            msg._strMessage = "AckCommand";
            msg._typeMessage = TypeMessage.AckCommand;
            // Only cmdName and result are stored in fields; info, size and idBuff go only into the
            // XML. GetInfo, GetMsgSize and GetIdBuff on this object therefore return null and 0
            // until the text is parsed again.
            msg._ackedCmd = cmdName;
            msg._ackedResult = result;
            // Attribute names must match those the parsing constructor reads: cmdName, ack, info,
            // size and idBuff.
            XmlNode xmlCmdNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            XmlAttribute xmlAttrCmd = xml.XML_ATTR_Create(msg._xmlMsg, "cmdName", cmdName);
            // The ack attribute is built from the bool result, and the parser treats only the
            // exact text True as success.
            XmlAttribute xmlAttrAck = xml.XML_ATTR_Create(msg._xmlMsg, "ack", result);
            XmlAttribute xmlAttrInfo = xml.XML_ATTR_Create(msg._xmlMsg, "info", info);
            XmlAttribute xmlAttrMsgSize = xml.XML_ATTR_Create(msg._xmlMsg, "size", size);
            XmlAttribute xmlAttrIdBuff = xml.XML_ATTR_Create(msg._xmlMsg, "idBuff", idBuff);
            xml.XML_NODE_AppendAttribute(xmlCmdNode, xmlAttrCmd);
            xml.XML_NODE_AppendAttribute(xmlCmdNode, xmlAttrAck);
            xml.XML_NODE_AppendAttribute(xmlCmdNode, xmlAttrInfo);
            xml.XML_NODE_AppendAttribute(xmlCmdNode, xmlAttrMsgSize);
            xml.XML_NODE_AppendAttribute(xmlCmdNode, xmlAttrIdBuff);
            xml.AddNodeToDocument(msg._xmlMsg, xmlCmdNode);
            return msg;
        }

        /// <summary>
        /// Create a Reset message.
        /// </summary>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateResetMsg()
        {
            Message msg = new Message();
            msg._strMessage = "Reset";
            msg._typeMessage = TypeMessage.Reset;
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        /// <summary>
        /// Create a GetAidState message.
        /// </summary>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateGetAidStateMsg()
        {
            Message msg = new Message();
            msg._strMessage = "GetAidState";
            msg._typeMessage = TypeMessage.GetAidState;
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        /// <summary>
        /// Create a StartAid message.
        /// </summary>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateStartAidMsg()
        {
            Message msg = new Message();
            msg._strMessage = "StartAid";
            msg._typeMessage = TypeMessage.StartAid;
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        /// <summary>
        /// Create a StartedAid message.
        /// </summary>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateStartedAidMsg()
        {
            Message msg = new Message();
            // The element name is AidStarted, matching the parser's case label, although the
            // factory name reads StartedAid.
            msg._strMessage = "AidStarted";
            msg._typeMessage = TypeMessage.AidStarted;
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        /// <summary>
        /// Create a StopAid message.
        /// </summary>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateStopAidMsg()
        {
            Message msg = new Message();
            msg._strMessage = "StopAid";
            msg._typeMessage = TypeMessage.StopAid;
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        /// <summary>
        /// Create a StopedAid message.
        /// </summary>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateStopedAidMsg()
        {
            Message msg = new Message();
            // The element name is AidStopped, matching the parser's case label, although the
            // factory name reads StopedAid.
            msg._strMessage = "AidStopped";
            msg._typeMessage = TypeMessage.AidStopped;
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        /// <summary>
        /// Create a GetCitiPath message.
        /// </summary>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateGetCitiPathMsg()
        {
            Message msg = new Message();
            msg._strMessage = "GetCitiPath";
            msg._typeMessage = TypeMessage.GetCitiPath;
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        /// <summary>
        /// Create a CitiPath message.
        /// </summary>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateCitiPathMsg()
        {
            Message msg = new Message();
            msg._strMessage = "CitiPath";
            msg._typeMessage = TypeMessage.CitiPath;
            // Reads the path from a new CT_Registry_Path at build time and sends whatever
            // ralveroBinPath holds in the path attribute.
            CT_Registry_Path regPath = new CT_Registry_Path();
            msg._path = regPath.ralveroBinPath;
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            XmlAttribute xmlAttrPath = xml.XML_ATTR_Create(msg._xmlMsg, "path", msg._path);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrPath);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        /// <summary>
        /// Create a DiskSpace message.
        /// </summary>
        /// <param name="diskSpace"></param>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateDiskSpaceMsg(int diskSpace)
        {
            Message msg = new Message();
            msg._strMessage = "DiskSpace";
            msg._typeMessage = TypeMessage.DiskSpace;
            msg._diskSpace = diskSpace;
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            // Written as the diskSpace attribute, which the parser reads back with int.Parse.
            XmlAttribute xmlAttrDiskSpace = xml.XML_ATTR_Create(msg._xmlMsg, "diskSpace", msg._diskSpace);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrDiskSpace);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        /// <summary>
        /// Create a GetDiskSpace message.
        /// </summary>
        /// <param name="diskName"></param>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateGetDiskSpaceMsg(string diskName)
        {
            Message msg = new Message();
            msg._strMessage = "GetDiskSpace";
            msg._typeMessage = TypeMessage.GetDiskSpace;
            // Kept in the field as well, so GetDiskName works on the built message as well as on a
            // parsed one.
            msg._diskName = diskName;
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            XmlAttribute xmlAttrDiskName = xml.XML_ATTR_Create(msg._xmlMsg, "diskName", msg._diskName);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrDiskName);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        /// <summary>
        /// Create a Reboot message.
        /// </summary>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateRebootMsg()
        {
            Message msg = new Message();
            msg._strMessage = "Reboot";
            msg._typeMessage = TypeMessage.Reboot;
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        /// <summary>
        /// Create an UpdateMacAddr message.
        /// </summary>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateUpdateMacAddrMsg()
        {
            Message msg = new Message();
            msg._strMessage = "UpdateMacAddr";
            msg._typeMessage = TypeMessage.UpdateMacAddr;
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        /// <summary>
        /// Create a GetMsiMsaInstalled message.
        /// </summary>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateGetMsiMsaInstalledMsg()
        {
            Message msg = new Message();
            msg._strMessage = "GetMsiMsaInstalled";
            msg._typeMessage = TypeMessage.GetMsiMsaInstalled;
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        /// <summary>
        /// Create an AidState message.
        /// </summary>
        /// <param name="stateAid"></param>
        /// <param name="computerName"></param>
        /// <param name="computerType"></param>
        /// <param name="version"></param>
        /// <param name="grabber"></param>
        /// <param name="product"></param>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateAidStateMsg(AidState stateAid, string computerName, Computer.ComputerType computerType,
                                                string version, string grabber, string product)
        {
            Message msg = new Message();
            msg._strMessage = "AidState";
            msg._typeMessage = TypeMessage.AidState;
            // Unlike most factories, this one fills every payload field as well as the XML, so the
            // getters work on the built object without reparsing.
            msg._state = stateAid;
            msg._computerType = computerType;
            msg._computerName = computerName;
            msg._version = version;
            msg._grabber = grabber;
            msg._product = product;

            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            XmlAttribute xmlAttrState;
            // Any value other than AidActive, count included, is written as AidInactive, matching
            // the parser's two-way reading.
            if (stateAid == AidState.AidActive)
            {
                xmlAttrState = xml.XML_ATTR_Create(msg._xmlMsg, "state", "AidActive");
            }
            else
            {
                xmlAttrState = xml.XML_ATTR_Create(msg._xmlMsg, "state", "AidInactive");
            }
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrState);

            XmlAttribute xmlAttrVersion = xml.XML_ATTR_Create(msg._xmlMsg, "version", msg._version);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrVersion);

            XmlAttribute xmlAttrproduct, xmlAttrComputerType, xmlAttrComputerName;
            // grabber is the one optional attribute: a null grabber leaves it out, and a parser
            // then gets whatever XML_ATTR_Get returns for a missing attribute.
            if (msg._grabber != null)
            {
                XmlAttribute xmlAttr = xml.XML_ATTR_Create(msg._xmlMsg, "grabber", msg._grabber);
                xml.XML_NODE_AppendAttribute(xmlNode, xmlAttr);
            }
            xmlAttrproduct = xml.XML_ATTR_Create(msg._xmlMsg, "product", msg._product);

            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrproduct);

            // The ComputerType value is passed as is; the parser converts the attribute text back
            // with Computer.StringToComputerType.
            xmlAttrComputerType = xml.XML_ATTR_Create(msg._xmlMsg, "type", msg._computerType);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrComputerType);

            xmlAttrComputerName = xml.XML_ATTR_Create(msg._xmlMsg, "name", msg._computerName);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrComputerName);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        /// <summary>
        /// Create a list InstalledMsi message.
        /// </summary>
        /// <param name="listMsi"></param>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateInstalledMsiMsaMsg(List<CMsiManagement> listMsi)
        {
            Message msg = new Message();
            // _msiInstalled is not filled here; the list exists only in the XML, so
            // GetInstalledList on this object returns null.
            msg._strMessage = "InstalledMsiMsa";
            msg._typeMessage = TypeMessage.InstalledMsiMsa;
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            // The parent element is handed to the document first, and the msi children are
            // appended to the same node object afterwards.
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            // listMsi must not be null, since its Count is read. An empty list yields an
            // InstalledMsiMsa element with no children, which the parser turns into an empty list.
            for (int i = 0; i < listMsi.Count; i++)
            {
                XmlNode xmlMsiNode = xml.XML_NODE_Create(msg._xmlMsg, "msi");
                XmlAttribute xmlAttrName = xml.XML_ATTR_Create(msg._xmlMsg, "name", listMsi[i].name);
                xml.XML_NODE_AppendAttribute(xmlMsiNode, xmlAttrName);
                XmlAttribute xmlAttrVersion = xml.XML_ATTR_Create(msg._xmlMsg, "version", listMsi[i].version);
                xml.XML_NODE_AppendAttribute(xmlMsiNode, xmlAttrVersion);
                XmlAttribute xmlAttrVendor = xml.XML_ATTR_Create(msg._xmlMsg, "vendor", listMsi[i].vendor);
                xml.XML_NODE_AppendAttribute(xmlMsiNode, xmlAttrVendor);
                XmlAttribute xmlAttrproductGUID = xml.XML_ATTR_Create(msg._xmlMsg, "productGUID", listMsi[i].productGUID);
                xml.XML_NODE_AppendAttribute(xmlMsiNode, xmlAttrproductGUID);
                XmlAttribute xmlAttrPatchGUID = xml.XML_ATTR_Create(msg._xmlMsg, "patchGUID", listMsi[i].patchGUID);
                xml.XML_NODE_AppendAttribute(xmlMsiNode, xmlAttrPatchGUID);
                XmlAttribute xmlAttrPatchLocalPackage = xml.XML_ATTR_Create(msg._xmlMsg, "patchLocation",
                                                                            listMsi[i].patchLocation);
                xml.XML_NODE_AppendAttribute(xmlMsiNode, xmlAttrPatchLocalPackage);
                XmlAttribute xmlAttrPath = xml.XML_ATTR_Create(msg._xmlMsg, "path", listMsi[i].path);
                xml.XML_NODE_AppendAttribute(xmlMsiNode, xmlAttrPath);
                // installed is always written as true; the parser ignores this attribute and sets
                // installed to true itself.
                XmlAttribute xmlAttrInstalled = xml.XML_ATTR_Create(msg._xmlMsg, "installed", true);
                xml.XML_NODE_AppendAttribute(xmlMsiNode, xmlAttrInstalled);
                xmlNode.AppendChild(xmlMsiNode);
            }
            return msg;
        }

        /// <summary>
        /// Create an UninstallMsi message.
        /// </summary>
        /// <param name="msi"></param>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateUninstallMsiMsaMsg(CMsiManagement msi)
        {
            // msi must not be null, because its fields are read directly.
            Message msg = new Message();
            msg._strMessage = "UninstallMsiMsa";
            msg._typeMessage = TypeMessage.UninstallMsiMsa;
            // No target attribute is written here, and _msiToUnInstall stays null on this object;
            // GetMsiToUnInstall returns a package only after the XML is parsed.
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            XmlAttribute xmlAttrName = xml.XML_ATTR_Create(msg._xmlMsg, "name", msi.name);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrName);
            XmlAttribute xmlAttrVersion = xml.XML_ATTR_Create(msg._xmlMsg, "version", msi.version);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrVersion);
            XmlAttribute xmlAttrVendor = xml.XML_ATTR_Create(msg._xmlMsg, "vendor", msi.vendor);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrVendor);
            XmlAttribute xmlAttrproductGUID = xml.XML_ATTR_Create(msg._xmlMsg, "productGUID", msi.productGUID);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrproductGUID);
            XmlAttribute xmlAttrPatchGUID = xml.XML_ATTR_Create(msg._xmlMsg, "patchGUID", msi.patchGUID);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrPatchGUID);
            XmlAttribute xmlAttrPatchLocalPackage = xml.XML_ATTR_Create(msg._xmlMsg, "patchLocation", msi.patchLocation);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrPatchLocalPackage);
            XmlAttribute xmlAttrPath = xml.XML_ATTR_Create(msg._xmlMsg, "path", msi.path);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrPath);
            XmlAttribute xmlAttrInstalled = xml.XML_ATTR_Create(msg._xmlMsg, "installed", true);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrInstalled);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        /// <summary>
        /// Create an UninstallAllMsi message.
        /// </summary>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateUninstallAllMsiMsaMsg()
        {
            Message msg = new Message();
            msg._strMessage = "UninstallAllMsiMsa";
            msg._typeMessage = TypeMessage.UninstallAllMsiMsa;
            // Carries no attributes; the parser reads a target attribute for this kind into
            // _msiTarget.
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        /// <summary>
        /// Create an InstallMsi message.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="target"></param>
        /// <param name="targetWWW"></param>
        /// <param name="location"></param>
        /// <returns>Message.</returns>
        /// <exception cref="System.Exception"></exception>
        public static Message CreateInstallMsiMsaMsg(string name, string target, string targetWWW, string location)
        {
            Message msg = new Message();
            msg._strMessage = "InstallMsiMsa";
            msg._typeMessage = TypeMessage.InstallMsiMsa;
            // The four arguments go only into attributes, so GetMsiToInstall on this object
            // returns the unset fields until the XML is parsed again.
            XmlNode xmlNode = xml.XML_NODE_Create(msg._xmlMsg, msg._strMessage);
            XmlAttribute xmlAttrName = xml.XML_ATTR_Create(msg._xmlMsg, "name", name);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrName);
            XmlAttribute xmlAttrTarget = xml.XML_ATTR_Create(msg._xmlMsg, "target", target);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrTarget);
            XmlAttribute xmlAttrTargetWWW = xml.XML_ATTR_Create(msg._xmlMsg, "targetWWW", targetWWW);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrTargetWWW);
            XmlAttribute xmlAttrLocation = xml.XML_ATTR_Create(msg._xmlMsg, "location", location);
            xml.XML_NODE_AppendAttribute(xmlNode, xmlAttrLocation);
            xml.AddNodeToDocument(msg._xmlMsg, xmlNode);
            return msg;
        }

        #endregion CreateMessage

        #region Method class

        /// <summary>
        /// Determines whether this instance is start aid message.
        /// </summary>
        /// <returns></returns>
        public bool isStartAidMsg()
        {
            // Each is...Msg method compares _typeMessage with one kind. None exists for
            // AidStarted, AidStopped or Test; for those, read the public _typeMessage.
            if (_typeMessage == TypeMessage.StartAid)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether this instance is stop aid message.
        /// </summary>
        /// <returns></returns>
        public bool isStopAidMsg()
        {
            if (_typeMessage == TypeMessage.StopAid)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether this instance is get citi path message.
        /// </summary>
        /// <returns></returns>
        public bool isGetCitiPathMsg()
        {
            if (_typeMessage == TypeMessage.GetCitiPath)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether this instance is Citi path message.
        /// </summary>
        /// <returns></returns>
        public bool isCitiPathMsg()
        {
            if (_typeMessage == TypeMessage.CitiPath)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether this instance is GetAidState message.
        /// </summary>
        /// <returns></returns>
        public bool isGetAidStateMsg()
        {
            if (_typeMessage == TypeMessage.GetAidState)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether this instance is AidState message.
        /// </summary>
        /// <returns></returns>
        public bool isAidStateMsg()
        {
            if (_typeMessage == TypeMessage.AidState)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether this instance is GetDiskSpace message.
        /// </summary>
        /// <returns></returns>
        public bool isGetDiskSpaceMsg()
        {
            if (_typeMessage == TypeMessage.GetDiskSpace)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether this instance is DiskSpace message.
        /// </summary>
        /// <returns></returns>
        public bool isDiskSpaceMsg()
        {
            if (_typeMessage == TypeMessage.DiskSpace)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether this instance is an acknowledge command message .
        /// </summary>
        /// <returns></returns>
        public bool isAckCommandMsg()
        {
            if (_typeMessage == TypeMessage.AckCommand)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether this instance is a reboot message.
        /// </summary>
        /// <returns></returns>
        public bool isRebootMsg()
        {
            if (_typeMessage == TypeMessage.Reboot)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether this instance is update MacAddr message.
        /// </summary>
        /// <returns></returns>
        public bool isUpdateMacAddrMsg()
        {
            if (_typeMessage == TypeMessage.UpdateMacAddr)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether this instance is GetMsiMsaInstalled message.
        /// </summary>
        /// <returns></returns>
        public bool isGetMsiMsaInstalled()
        {
            // Named without the Msg suffix used by the other checks; it tests for the
            // GetMsiMsaInstalled request.
            if (_typeMessage == TypeMessage.GetMsiMsaInstalled)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether this instance is a list of Msi installed message.
        /// </summary>
        /// <returns></returns>
        public bool isMsiMsaInstalled()
        {
            // Tests for the InstalledMsiMsa reply, whose list comes from GetInstalledList.
            if (_typeMessage == TypeMessage.InstalledMsiMsa)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether this instance is InstallMsi message.
        /// </summary>
        /// <returns></returns>
        public bool isInstallMsiMsaMsg()
        {
            if (_typeMessage == TypeMessage.InstallMsiMsa)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether this instance is UninstallMsi message.
        /// </summary>
        /// <returns></returns>
        public bool isUninstallMsiMsaMsg()
        {
            if (_typeMessage == TypeMessage.UninstallMsiMsa)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether this instance is UninstallAllMsi message.
        /// </summary>
        /// <returns></returns>
        public bool isUninstallAllMsiMsaMsg()
        {
            if (_typeMessage == TypeMessage.UninstallAllMsiMsa)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines whether this instance is Reset message.
        /// </summary>
        /// <returns></returns>
        public bool isResetMsg()
        {
            if (_typeMessage == TypeMessage.Reset)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Converts to XmlString. Message converted from an XML document.
        /// </summary>
        /// <returns></returns>
        public string ToXmlString()
        {
            // _xmlMsg is null only when null was passed to the parsing constructor, and this
            // method then returns an empty string.
            if (_xmlMsg == null)
                return "";
            else
                return _xmlMsg.InnerXml;
        }

        /// <summary>
        /// Converts to message look like an XML string.
        /// </summary>
        /// <returns></returns>
        public string ToMessage()
        {
            // Same text as ToXmlString but without the null check, so it throws
            // NullReferenceException for a message parsed from a null document.
            return _xmlMsg.InnerXml;
        }

        /// <summary>
        /// Gets the MSI to install.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="target">The target.</param>
        /// <param name="targetWww">The target WWW.</param>
        /// <param name="location">The location.</param>
        public void GetMsiToInstall(out string name, out string target, out string targetWww, out string location)
        {
            // Fields come only from parsing an InstallMsiMsa message. target may hold an uninstall
            // target instead, since _msiTarget is shared.
            name = _msiName;
            target = _msiTarget;
            targetWww = _msiTargetWww;
            location = _msiLocation;
        }

        /// <summary>
        /// Gets the list of installed MSI.
        /// </summary>
        /// <returns></returns>
        public List<CMsiManagement> GetInstalledList()
        {
            // Returns the list object itself, so changes made by the caller show in later calls.
            // It is null unless an InstalledMsiMsa message was parsed.
            return _msiInstalled;
        }

        /// <summary>
        /// Gets Msi package to uninstall.
        /// </summary>
        /// <returns></returns>
        public CMsiManagement GetMsiToUnInstall()
        {
            // Null unless an UninstallMsiMsa message was parsed.
            return _msiToUnInstall;
        }

        /// <summary>
        /// Gets the path of the MSI to uninstall.
        /// </summary>
        /// <param name="target">The target.</param>
        public void GetPathMsiToUnInstall(out string target)
        {
            // Reads the shared _msiTarget, set by parsing InstallMsiMsa, UninstallMsiMsa or
            // UninstallAllMsiMsa.
            target = _msiTarget;
        }

        /// <summary>
        /// Gets message type.
        /// </summary>
        /// <returns></returns>
        public string GetStrMsg()
        {
            // Returns the element name of the kind, for example "DiskSpace", or null when the
            // parser met an unknown name or failed before the switch.
            return _strMessage;
        }

        /// <summary>
        /// Gets computer type.
        /// </summary>
        /// <returns></returns>
        public Computer.ComputerType GetComputerType()
        {
            // Meaningful only for AidState messages; for other kinds it is the enum's default
            // value.
            return _computerType;
        }

        /// <summary>
        /// Gets computerName.
        /// </summary>
        /// <returns></returns>
        public string GetComputerName()
        {
            return _computerName;
        }

        /// <summary>
        /// Gets product.
        /// </summary>
        /// <returns></returns>
        public string GetProduct()
        {
            return _product;
        }

        /// <summary>
        /// Gets AID version.
        /// </summary>
        /// <returns></returns>
        public string GetVersion()
        {
            return _version;
        }

        /// <summary>
        /// Gets the grabber number.
        /// For multi-grabber ID and MV100.
        /// </summary>
        /// <returns></returns>
        public string GetGrabber()
        {
            // On a built AidState message this is the grabber argument, possibly null; on a parsed
            // one it is whatever the grabber attribute yielded.
            return _grabber;
        }

        /// <summary>
        /// Gets station ID.
        /// </summary>
        /// <returns></returns>
        public int GetIdBuff()
        {
            // Set only by parsing an AckCommand; CreateAckCmdMsg does not store it.
            return _idBuff;
        }

        /// <summary>
        /// Gets acknowledge command.
        /// </summary>
        /// <returns></returns>
        public string GetAckedCommand()
        {
            return _ackedCmd;
        }

        /// <summary>
        /// Gets information message.
        /// </summary>
        /// <returns></returns>
        public string GetInfo()
        {
            return _info;
        }

        /// <summary>
        /// Gets size message.
        /// </summary>
        /// <returns></returns>
        public int GetMsgSize()
        {
            // Set only by parsing the size attribute of an AckCommand; 0 otherwise.
            return _msgSize;
        }

        /// <summary>
        /// Determines whether AID is active.
        /// </summary>
        /// <returns></returns>
        public bool IsAidActive()
        {
            // Reads _state, which is assigned only for AidState messages. Since AidActive is the
            // enum's first member, an unassigned _state also reads as active.
            if (_state == AidState.AidActive)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Gets the Ralvero path.
        /// </summary>
        /// <returns></returns>
        public string GetRalveroPath()
        {
            // Filled by parsing or building a CitiPath message; null for other kinds.
            return _path;
        }

        /// <summary>
        /// Gets the size of the disk.
        /// </summary>
        /// <returns>The size of disk</returns>
        public int GetDiskSpace()
        {
            // Comes from int.Parse of diskSpace or from the CreateDiskSpaceMsg argument; 0 when
            // unset or when the parse failed.
            return _diskSpace;
        }

        /// <summary>
        /// Gets the an acknowledge command result.
        /// </summary>
        /// <returns></returns>
        public bool GetAckResult()
        {
            // Derived from the ack text when parsed, or taken from the result argument when built.
            return _ackedResult;
        }

        /// <summary>
        /// Gets the name of the disk.
        /// </summary>
        /// <returns>The name of the disk</returns>
        public string GetDiskName()
        {
            // Set by parsing or building a GetDiskSpace message; null for other kinds.
            return _diskName;
        }

        #endregion Method class

        #endregion methodes
    }
}
